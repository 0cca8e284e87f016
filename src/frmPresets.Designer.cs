namespace PulserGUI
{
    partial class frmPresets
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPresets));
            this.label1 = new System.Windows.Forms.Label();
            this.lbPresets = new System.Windows.Forms.ListBox();
            this.butAddPreset = new System.Windows.Forms.Button();
            this.butDeletePreset = new System.Windows.Forms.Button();
            this.butClose = new System.Windows.Forms.Button();
            this.butSelectPreset = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "Presets:";
            // 
            // lbPresets
            // 
            this.lbPresets.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbPresets.FormattingEnabled = true;
            this.lbPresets.Location = new System.Drawing.Point(17, 59);
            this.lbPresets.Name = "lbPresets";
            this.lbPresets.Size = new System.Drawing.Size(383, 212);
            this.lbPresets.TabIndex = 1;
            // 
            // butAddPreset
            // 
            this.butAddPreset.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.butAddPreset.Enabled = false;
            this.butAddPreset.Location = new System.Drawing.Point(17, 295);
            this.butAddPreset.Name = "butAddPreset";
            this.butAddPreset.Size = new System.Drawing.Size(87, 32);
            this.butAddPreset.TabIndex = 2;
            this.butAddPreset.Text = "Add";
            this.butAddPreset.UseVisualStyleBackColor = true;
            this.butAddPreset.Click += new System.EventHandler(this.butAddPreset_Click);
            // 
            // butDeletePreset
            // 
            this.butDeletePreset.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.butDeletePreset.Location = new System.Drawing.Point(110, 295);
            this.butDeletePreset.Name = "butDeletePreset";
            this.butDeletePreset.Size = new System.Drawing.Size(87, 32);
            this.butDeletePreset.TabIndex = 3;
            this.butDeletePreset.Text = "Delete";
            this.butDeletePreset.UseVisualStyleBackColor = true;
            this.butDeletePreset.Click += new System.EventHandler(this.butDeletePreset_Click);
            // 
            // butClose
            // 
            this.butClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.butClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butClose.Location = new System.Drawing.Point(313, 295);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(87, 32);
            this.butClose.TabIndex = 5;
            this.butClose.Text = "Close";
            this.butClose.UseVisualStyleBackColor = true;
            this.butClose.Click += new System.EventHandler(this.butClose_Click);
            // 
            // butSelectPreset
            // 
            this.butSelectPreset.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.butSelectPreset.BackColor = System.Drawing.SystemColors.ControlLight;
            this.butSelectPreset.Enabled = false;
            this.butSelectPreset.Location = new System.Drawing.Point(220, 295);
            this.butSelectPreset.Name = "butSelectPreset";
            this.butSelectPreset.Size = new System.Drawing.Size(87, 32);
            this.butSelectPreset.TabIndex = 4;
            this.butSelectPreset.Text = "Select";
            this.butSelectPreset.UseVisualStyleBackColor = false;
            this.butSelectPreset.Click += new System.EventHandler(this.butSelectPreset_Click);
            // 
            // frmPresets
            // 
            this.AcceptButton = this.butSelectPreset;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butClose;
            this.ClientSize = new System.Drawing.Size(412, 342);
            this.Controls.Add(this.butClose);
            this.Controls.Add(this.butSelectPreset);
            this.Controls.Add(this.butDeletePreset);
            this.Controls.Add(this.butAddPreset);
            this.Controls.Add(this.lbPresets);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(428, 381);
            this.Name = "frmPresets";
            this.Text = "Presets";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lbPresets;
        private System.Windows.Forms.Button butAddPreset;
        private System.Windows.Forms.Button butDeletePreset;
        private System.Windows.Forms.Button butClose;
        private System.Windows.Forms.Button butSelectPreset;
    }
}
