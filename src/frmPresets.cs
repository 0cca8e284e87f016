/*
 * Keeps named pulser presets in an XML file under the user's application data folder and applies
 * them to the main form. FillOutCurrentValues creates the file if it is missing and reloads the
 * list box from it; Add, Delete and Select each read or rewrite the file and then refresh the
 * list. Selecting a preset copies its values into MainForm.CurrentSettings, refreshes the main
 * form and sends one command per setting to the controller. Add and Select are enabled only while
 * MainForm reports a connected controller, and OnConnectionChanged keeps that in step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.IO;

namespace PulserGUI
{
    public partial class frmPresets : Form
    {
        /// <summary>
        /// Path shared by every instance method here; the static CheckIfNameExists builds the same
        /// path itself because it cannot read this field.
        /// </summary>
        string fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "HVPulseGen\\Presets.xml");
        frmMain MainForm;

        /// <summary>
        /// parentForm must be a frmMain, because MainForm is used without a null check, first in
        /// FillOutCurrentValues.
        /// </summary>
        public frmPresets(Form parentForm)
        {
            InitializeComponent();

            MainForm = parentForm as frmMain;
            FillOutCurrentValues();

            // ConnectionChanged re-applies the same enable rules that follow whenever the main
            // form's connection state changes.
            MainForm.OnConnectionChanged += new EventHandler(ConnectionChanged);

            if (MainForm.ControllerConnected)
            {
                butAddPreset.Enabled = true;
                butSelectPreset.Enabled = true;
            }
            else
            {
                butAddPreset.Enabled = false;
                butSelectPreset.Enabled = false;
            }

            // An empty list disables Select and Delete whatever the connection state; otherwise
            // the first entry is selected so both buttons have an item to act on.
            if (lbPresets.Items.Count < 1)
            {
                butSelectPreset.Enabled = false;
                butDeletePreset.Enabled = false;
            }
            else
            {
                lbPresets.SetSelected(0, true);
            }
        }

        /// <summary>
        /// Mirrors the constructor's enable rules, except that it leaves the current list selection
        /// alone.
        /// </summary>
        private void ConnectionChanged(object sender, EventArgs e)
        {
            if (MainForm.ControllerConnected)
            {
                butAddPreset.Enabled = true;
                butSelectPreset.Enabled = true;
            }
            else
            {
                butAddPreset.Enabled = false;
                butSelectPreset.Enabled = false;
            }

            if (lbPresets.Items.Count < 1)
            {
                butSelectPreset.Enabled = false;
                butDeletePreset.Enabled = false;
            }
        }
    
        /// <summary>
        /// Shows preset names in file order. Every Preset element needs a Name child, or InnerText
        /// is read on a null node and throws.
        /// </summary>
        private void FillOutCurrentValues()
        {
            XmlDocument Rootdoc = new XmlDocument();
            // A null XmlResolver stops the loader from fetching external resources that the XML
            // refers to.
            Rootdoc.XmlResolver = null;
            XmlDocument doc = new XmlDocument();

            lbPresets.Items.Clear();

            // A missing file is replaced by one holding only an empty Presets root, creating the
            // HVPulseGen folder first, so later loads and Add always find that root.
            if (File.Exists(fileName) == false)
            {
                XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                XmlNode root = doc.CreateElement("Presets");
                doc.InsertBefore(xmldecl, doc.DocumentElement);
                doc.AppendChild(root);
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                doc.Save(fileName);
            }
            
            if (File.Exists(fileName) == true)
            {
                Rootdoc.Load(fileName);
                foreach (XmlNode node in Rootdoc.SelectNodes("/Presets/Preset"))
                {
                    string strName = node.SelectSingleNode("Name").InnerText;
                    lbPresets.Items.Add(strName);
                }
            }
        }

        /// <summary>
        /// Hides rather than closes, so this instance and its OnConnectionChanged handler stay
        /// alive and the form can be shown again.
        /// </summary>
        private void butClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void butSelectPreset_Click(object sender, EventArgs e)
        {
            XmlDocument Rootdoc = new XmlDocument();
            Rootdoc.XmlResolver = null;
            string strName = "";

            // The button is darkened while the preset is applied and restored afterwards.
            butSelectPreset.BackColor = Color.DarkGray;

            if (File.Exists(fileName) == true)
            {
                Rootdoc.Load(fileName);
                // Every preset is parsed, but only those whose name matches the selected entry are
                // applied.
                foreach (XmlNode node in Rootdoc.SelectNodes("/Presets/Preset"))
                {
                    strName = node.SelectSingleNode("Name").InnerText;
                    string Voltage = node.SelectSingleNode("Voltage").InnerText;
                    string Frequency = node.SelectSingleNode("Frequency").InnerText;
                    string BurstInterval = node.SelectSingleNode("BurstInterval").InnerText;
                    string NumberOfPulses = node.SelectSingleNode("NumberOfPulses").InnerText;
                    string Delay = node.SelectSingleNode("Delay").InnerText;
                    string Source = node.SelectSingleNode("Source").InnerText;
                    string Enabled = node.SelectSingleNode("Enabled").InnerText;

                    int nSource;
                    // Case-insensitive, so "Internal" written by AddPresetToFile gives 0; any
                    // other text, including "External", gives 1.
                    if (string.Equals(Source, "internal", StringComparison.OrdinalIgnoreCase))
                    {
                        nSource = 0;
                    }
                    else
                    {
                        nSource = 1;
                    }

                    if (strName == lbPresets.SelectedItem.ToString())
                    {
                        MainForm.CurrentSettings.Frequency = Convert.ToInt32(Frequency);
                        MainForm.CurrentSettings.NumberOfPulses = Convert.ToInt32(NumberOfPulses);
                        MainForm.CurrentSettings.PulserEnabled = 1;
                        MainForm.CurrentSettings.Power = Convert.ToInt32(Voltage);
                        MainForm.CurrentSettings.TriggerSource = nSource;
                        // Burst interval and delay are stored as the decimal text typed by the
                        // user and scaled here; for example a BurstInterval of "2" becomes 50 and
                        // a Delay of "1.5" becomes 75.
                        MainForm.CurrentSettings.BurstInterval = Convert.ToInt32(Convert.ToDouble(BurstInterval) * 25);
                        MainForm.CurrentSettings.Delay = Convert.ToInt32(Convert.ToDouble(Delay) * 50);
                        MainForm.CurrentSettings.PulserEnabled = Convert.ToInt32(Enabled);

                        // The commands below take their values from the main form's text boxes,
                        // not from the strings parsed above, so they are sent only after
                        // UpdateDisplayedValues and setSource have run.
                        MainForm.UpdateDisplayedValues();
                        MainForm.setSource(Source);

                        MainForm.SendCommand("#PA " + MainForm.txtPower.Text);
                        MainForm.SendCommand("#PF " + MainForm.txtFrequency.Text);
                        // Delay and burst interval are scaled again by 50 and 25, the same factors
                        // used for CurrentSettings.
                        MainForm.SendCommand("#PD " + Convert.ToInt32(Convert.ToDouble(MainForm.txtDelay.Text) * 50));
                        MainForm.SendCommand("#BI " + Convert.ToInt32(Convert.ToDouble(MainForm.txtBurstInterval.Text) * 25));
                        MainForm.SendCommand("#NP " + MainForm.txtNumberOfPulses.Text);
                        MainForm.SendCommand("#PE " + MainForm.CurrentSettings.PulserEnabled);
                    }
                }
            }

            butSelectPreset.BackColor = SystemColors.ControlLight;

            MainForm.setStatusBar(lbPresets.SelectedItem.ToString());
        }

        /// <summary>
        /// The new preset is appended to the end of the file, but after the reload the first entry
        /// is the one selected.
        /// </summary>
        private void butAddPreset_Click(object sender, EventArgs e)
        {
            string strName = "";

            if (ShowInputDialog(ref strName) == DialogResult.OK)
            {
                AddPresetToFile(strName);
                FillOutCurrentValues();

                if (MainForm.ControllerConnected)
                {
                    butAddPreset.Enabled = true;
                    butSelectPreset.Enabled = true;
                }
                else
                {
                    butAddPreset.Enabled = false;
                    butSelectPreset.Enabled = false;
                }
                butDeletePreset.Enabled = true;
                lbPresets.SetSelected(0, true);
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on Name; the loop keeps scanning after a hit, and the result
        /// is simply whether any preset matched.
        /// </summary>
        private static bool CheckIfNameExists(string strName)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            
            bool stat = false;
            doc.Load(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "HVPulseGen\\Presets.xml"));

            foreach (XmlNode node in doc.SelectNodes("/Presets/Preset"))
            {
                if (node.SelectSingleNode("Name").InnerText == strName)
                {
                    stat = true;
                }
            }

            return stat;
        }

        /// <summary>
        /// GetElementsByTagName finds Preset elements at any depth. The file is saved even when no
        /// name matches, in which case it is left unchanged.
        /// </summary>
        public void RemovePreset(string strName)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(fileName);

            XmlNodeList xmlNodeList = doc.GetElementsByTagName("Preset");
            bool bFound = false;

            foreach (XmlNode node in xmlNodeList)
            {
                foreach (XmlNode subnode in node)
                {
                    if ((subnode.Name == "Name") && (subnode.InnerText == strName))
                    {
                        bFound = true;
                    }
                    if (bFound) break;
                }

                // The loop stops right after the removal, so only the first preset with that name
                // is deleted and the live node list is not walked again after it changes.
                if (bFound)
                    node.ParentNode.RemoveChild(node);
                if (bFound) break;
            }
            doc.Save(fileName);
        }

        /// <summary>
        /// Stores the main form's text box contents exactly as typed, so burst interval and delay
        /// stay unscaled here and are scaled only when the preset is selected.
        /// </summary>
        private void AddPresetToFile(string strName)
        {
            XDocument xmlFile = XDocument.Load(fileName);

            XElement xmlPreset = new XElement("Preset",
            new XElement("Name", strName),
            new XElement("Voltage", MainForm.txtPower.Text),
            new XElement("Frequency", MainForm.txtFrequency.Text),
            new XElement("BurstInterval", MainForm.txtBurstInterval.Text),
            new XElement("NumberOfPulses", MainForm.txtNumberOfPulses.Text),
            new XElement("Delay", MainForm.txtDelay.Text));

            // Enabled is written as 1 or 0 from the power control's Tag, and Source as "Internal"
            // or "External" from the internal radio button.
            if (MainForm.tbPower.Tag == "On")
            {
                xmlPreset.Add(new XElement("Enabled", 1));
            }
            else
            {
                xmlPreset.Add(new XElement("Enabled", 0));
            }

            if (MainForm.rbInternal.Checked == true)
            {
                xmlPreset.Add(new XElement("Source", "Internal"));
            }
            else
            {
                xmlPreset.Add(new XElement("Source", "External"));
            }

            // Relies on the Presets root that FillOutCurrentValues guarantees.
            xmlFile.Element("Presets").Add(xmlPreset);
            xmlFile.Save(fileName);
        }

        /// <summary>
        /// Builds a small modal name prompt in code and shows it again until the user cancels or
        /// enters a name not already in the file. An empty name is accepted if no preset has that
        /// name.
        /// </summary>
        static DialogResult ShowInputDialog(ref string input)
        {
            Size size = new Size(200, 70);
            Form inputBox = new Form();

            inputBox.FormBorderStyle = FormBorderStyle.FixedDialog;
            inputBox.ClientSize = size;
            inputBox.Text = "Name";

            TextBox textBox = new TextBox();
            textBox.Size = new Size(size.Width - 10, 23);
            textBox.Location = new Point(5, 5);
            textBox.Text = input;
            inputBox.Controls.Add(textBox);

            Button okButton = new Button();
            okButton.DialogResult = DialogResult.OK;
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.Text = "&OK";
            // With a 200-pixel client width this puts OK at x 40 and Cancel at x 120, both 75
            // pixels wide.
            okButton.Location = new Point(size.Width - 80 - 80, 39);
            inputBox.Controls.Add(okButton);

            Button cancelButton = new Button();
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.Text = "&Cancel";
            cancelButton.Location = new Point(size.Width - 80, 39);
            inputBox.Controls.Add(cancelButton);

            inputBox.AcceptButton = okButton;
            inputBox.CancelButton = cancelButton;

            inputBox.StartPosition = FormStartPosition.CenterParent;
          
            // Cancel is the default result; closing the prompt with the title-bar button also
            // returns Cancel and ends the loop.
            DialogResult result = System.Windows.Forms.DialogResult.Cancel;
            bool nameExists = true;

            while (nameExists == true)
            {
                result = inputBox.ShowDialog();
                // input is updated even on Cancel, but callers act on it only when the result is
                // OK.
                input = textBox.Text;
                
                if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    break;
                }

                nameExists = CheckIfNameExists(input);

                // A duplicate name shows the warning and then reopens the prompt with the same
                // text still in the box.
                if (nameExists == true)
                {
                    System.Windows.Forms.MessageBox.Show("Name allready Exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            inputBox.Dispose();
            return result;
        }

        private void butDeletePreset_Click(object sender, EventArgs e)
        {
            DialogResult Result;

            // Deletes the selected name after a Yes/No confirmation, then reloads the list and
            // selects its first entry if any remain.
            Result = System.Windows.Forms.MessageBox.Show("Are you sure you want to delete: " + lbPresets.SelectedItem.ToString(), "Delete Preset", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (Result == DialogResult.Yes)
            {
                RemovePreset(lbPresets.SelectedItem.ToString());
                FillOutCurrentValues();

                if (lbPresets.Items.Count < 1)
                {
                    butSelectPreset.Enabled = false;
                    butDeletePreset.Enabled = false;
                }
                else
                {
                    lbPresets.SetSelected(0, true);
                }
            }
        }
    }
}
