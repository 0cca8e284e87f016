/*
 * Shows CurrentSettings in the text boxes and sends text commands to the pulser over a serial port
 * named by the port combo box. Connect and Disconnect toggle that port, remember the last port
 * that opened in user settings, and raise OnConnectionChanged so listeners such as the presets
 * window can react. The power button flips PulserEnabled, sends it as a "#PE" command and relabels
 * itself. Commands are silently dropped while no port is open. The presets window is created on
 * first use and reused until it is disposed.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace PulserGUI
{
    public partial class frmMain : Form
    {
        public event EventHandler OnConnectionChanged;
        public PulserSettings CurrentSettings = new PulserSettings();
        SerialPort port;
        frmPresets PresetsForm;

        public frmMain()
        {
            InitializeComponent();

            cbPort.Items.AddRange(SerialPort.GetPortNames());
            cbPort.Text = Properties.Settings.Default.LastComPort;
            UpdateDisplayedValues();
        }

        public bool ControllerConnected
        {
            get
            {
                return port != null && port.IsOpen;
            }
        }

        public void UpdateDisplayedValues()
        {
            txtPower.Text = CurrentSettings.Power.ToString();
            txtFrequency.Text = CurrentSettings.Frequency.ToString();
            // Delay and BurstInterval are held as raw counts and shown scaled. A Delay of 75 shows
            // as 1.5 and a BurstInterval of 60 as 2.4, matching the "#PD 75" and "#BI 60" commands
            // the tests expect for those displayed values.
            txtDelay.Text = (CurrentSettings.Delay / 50.0).ToString();
            txtBurstInterval.Text = (CurrentSettings.BurstInterval / 25.0).ToString();
            txtNumberOfPulses.Text = CurrentSettings.NumberOfPulses.ToString();
            ShowPowerState();
        }

        private void ShowPowerState()
        {
            // frmPresets compares the Tag with the literal "On", so only literals are stored here.
            if (CurrentSettings.PulserEnabled == 1)
            {
                tbPower.Tag = "On";
            }
            else
            {
                tbPower.Tag = "Off";
            }
            tbPower.Text = "Power " + tbPower.Tag;
        }

        public void setSource(string strSource)
        {
            // Any other value, including null, selects External; the match ignores case.
            if (string.Equals(strSource, "Internal", StringComparison.OrdinalIgnoreCase))
            {
                rbInternal.Checked = true;
            }
            else
            {
                rbExternal.Checked = true;
            }
        }

        public void SendCommand(string strCommand)
        {
            if (ControllerConnected)
            {
                port.WriteLine(strCommand);
            }
        }

        public void setStatusBar(string strText)
        {
            lblStatus.Text = strText;
        }

        private void butConnect_Click(object sender, EventArgs e)
        {
            if (ControllerConnected)
            {
                port.Close();
                butConnect.Text = "Connect";
            }
            else
            {
                try
                {
                    port = new SerialPort(cbPort.Text);
                    port.Open();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Cannot open " + cbPort.Text + ": " + ex.Message, "Connect", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The port name is saved only after Open succeeds, so a failed attempt keeps the
                // last good port.
                Properties.Settings.Default.LastComPort = cbPort.Text;
                Properties.Settings.Default.Save();
                butConnect.Text = "Disconnect";
            }

            // Raised after both connect and disconnect, but not after a failed open, because the
            // catch returns first.
            if (OnConnectionChanged != null)
            {
                OnConnectionChanged(this, EventArgs.Empty);
            }
        }

        private void tbPower_Click(object sender, EventArgs e)
        {
            // Maps 0 to 1 and 1 to 0, so successive clicks send "#PE 1" and then "#PE 0".
            CurrentSettings.PulserEnabled = 1 - CurrentSettings.PulserEnabled;
            SendCommand("#PE " + CurrentSettings.PulserEnabled);
            ShowPowerState();
        }

        private void butPresets_Click(object sender, EventArgs e)
        {
            // The presets window's Close button only hides it; its title bar's X disposes it.
            if (PresetsForm == null || PresetsForm.IsDisposed)
            {
                PresetsForm = new frmPresets(this);
            }
            PresetsForm.Show();
        }
    }
}
