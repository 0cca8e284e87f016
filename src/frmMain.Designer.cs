namespace PulserGUI
{
    partial class frmMain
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbPort = new System.Windows.Forms.ComboBox();
            this.butConnect = new System.Windows.Forms.Button();
            this.txtPower = new System.Windows.Forms.TextBox();
            this.txtFrequency = new System.Windows.Forms.TextBox();
            this.txtDelay = new System.Windows.Forms.TextBox();
            this.txtBurstInterval = new System.Windows.Forms.TextBox();
            this.txtNumberOfPulses = new System.Windows.Forms.TextBox();
            this.tbPower = new System.Windows.Forms.Button();
            this.rbInternal = new System.Windows.Forms.RadioButton();
            this.rbExternal = new System.Windows.Forms.RadioButton();
            this.butPresets = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Port:";
            // 
            // cbPort
            // 
            this.cbPort.Location = new System.Drawing.Point(120, 12);
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new System.Drawing.Size(120, 21);
            this.cbPort.TabIndex = 1;
            // 
            // butConnect
            // 
            this.butConnect.Location = new System.Drawing.Point(250, 10);
            this.butConnect.Name = "butConnect";
            this.butConnect.Size = new System.Drawing.Size(90, 25);
            this.butConnect.TabIndex = 2;
            this.butConnect.Text = "Connect";
            this.butConnect.UseVisualStyleBackColor = true;
            this.butConnect.Click += new System.EventHandler(this.butConnect_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Voltage:";
            // 
            // txtPower
            // 
            this.txtPower.Location = new System.Drawing.Point(120, 47);
            this.txtPower.Name = "txtPower";
            this.txtPower.Size = new System.Drawing.Size(100, 20);
            this.txtPower.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Frequency:";
            // 
            // txtFrequency
            // 
            this.txtFrequency.Location = new System.Drawing.Point(120, 77);
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.Size = new System.Drawing.Size(100, 20);
            this.txtFrequency.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Delay:";
            // 
            // txtDelay
            // 
            this.txtDelay.Location = new System.Drawing.Point(120, 107);
            this.txtDelay.Name = "txtDelay";
            this.txtDelay.Size = new System.Drawing.Size(100, 20);
            this.txtDelay.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 140);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Burst interval:";
            // 
            // txtBurstInterval
            // 
            this.txtBurstInterval.Location = new System.Drawing.Point(120, 137);
            this.txtBurstInterval.Name = "txtBurstInterval";
            this.txtBurstInterval.Size = new System.Drawing.Size(100, 20);
            this.txtBurstInterval.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 170);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Number of pulses:";
            // 
            // txtNumberOfPulses
            // 
            this.txtNumberOfPulses.Location = new System.Drawing.Point(120, 167);
            this.txtNumberOfPulses.Name = "txtNumberOfPulses";
            this.txtNumberOfPulses.Size = new System.Drawing.Size(100, 20);
            this.txtNumberOfPulses.TabIndex = 12;
            // 
            // tbPower
            // 
            this.tbPower.Location = new System.Drawing.Point(250, 47);
            this.tbPower.Name = "tbPower";
            this.tbPower.Size = new System.Drawing.Size(90, 40);
            this.tbPower.TabIndex = 13;
            this.tbPower.Text = "Power Off";
            this.tbPower.UseVisualStyleBackColor = true;
            this.tbPower.Click += new System.EventHandler(this.tbPower_Click);
            // 
            // rbInternal
            // 
            this.rbInternal.AutoSize = true;
            this.rbInternal.Checked = true;
            this.rbInternal.Location = new System.Drawing.Point(250, 100);
            this.rbInternal.Name = "rbInternal";
            this.rbInternal.Size = new System.Drawing.Size(90, 17);
            this.rbInternal.TabIndex = 14;
            this.rbInternal.Text = "Internal";
            this.rbInternal.UseVisualStyleBackColor = true;
            // 
            // rbExternal
            // 
            this.rbExternal.AutoSize = true;
            this.rbExternal.Location = new System.Drawing.Point(250, 123);
            this.rbExternal.Name = "rbExternal";
            this.rbExternal.Size = new System.Drawing.Size(90, 17);
            this.rbExternal.TabIndex = 15;
            this.rbExternal.Text = "External";
            this.rbExternal.UseVisualStyleBackColor = true;
            // 
            // butPresets
            // 
            this.butPresets.Location = new System.Drawing.Point(250, 162);
            this.butPresets.Name = "butPresets";
            this.butPresets.Size = new System.Drawing.Size(90, 25);
            this.butPresets.TabIndex = 16;
            this.butPresets.Text = "Presets";
            this.butPresets.UseVisualStyleBackColor = true;
            this.butPresets.Click += new System.EventHandler(this.butPresets_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 208);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(354, 22);
            this.statusStrip1.TabIndex = 17;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 230);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.butPresets);
            this.Controls.Add(this.rbExternal);
            this.Controls.Add(this.rbInternal);
            this.Controls.Add(this.tbPower);
            this.Controls.Add(this.txtNumberOfPulses);
            this.Controls.Add(this.txtBurstInterval);
            this.Controls.Add(this.txtDelay);
            this.Controls.Add(this.txtFrequency);
            this.Controls.Add(this.txtPower);
            this.Controls.Add(this.butConnect);
            this.Controls.Add(this.cbPort);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Text = "Pulser";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbPort;
        private System.Windows.Forms.Button butConnect;
        public System.Windows.Forms.TextBox txtPower;
        public System.Windows.Forms.TextBox txtFrequency;
        public System.Windows.Forms.TextBox txtDelay;
        public System.Windows.Forms.TextBox txtBurstInterval;
        public System.Windows.Forms.TextBox txtNumberOfPulses;
        public System.Windows.Forms.Button tbPower;
        public System.Windows.Forms.RadioButton rbInternal;
        private System.Windows.Forms.RadioButton rbExternal;
        private System.Windows.Forms.Button butPresets;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
    }
}
