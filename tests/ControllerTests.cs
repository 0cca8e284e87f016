/*
 * Checks the serial connection from the main window against the process started from
 * stubs/controller. Connecting and disconnecting each raise OnConnectionChanged once, and a
 * successful connect saves the port name. A port that cannot be opened shows a single error box
 * and leaves the window disconnected. The power button sends "#PE 1" and then "#PE 0". The presets
 * window's Add and Select buttons follow the connection state.
 */
using System.Windows.Forms;
using Xunit;

namespace PulserGUI.Tests
{
    public class ControllerTests : PulserTest
    {
        [Fact]
        public void ConnectOpensTheControllerPortAndDisconnectClosesIt()
        {
            int changes = 0;
            ShowMain().OnConnectionChanged += delegate { changes++; };

            Connect();

            Assert.Equal(1, changes);
            // The name is saved only after a successful open, so the setting must equal the combo
            // box text.
            Assert.Equal(Field<ComboBox>(Main, "cbPort").Text, Settings["LastComPort"]);
            Click(Main, "butConnect");
            Assert.False(Main.ControllerConnected);
            Assert.Equal(2, changes);
        }

        [Fact]
        public void PortThatCannotBeOpenedLeavesTheWindowDisconnected()
        {
            int changes = 0;
            ShowMain().OnConnectionChanged += delegate { changes++; };
            Field<ComboBox>(Main, "cbPort").Text = "/nonexistent/port";

            // Exactly one modal window is expected, the error box; OK closes it, and an empty
            // queue shows it appeared.
            var unanswered = Answer(Reply(DialogResult.OK));
            Click(Main, "butConnect");

            Assert.Empty(unanswered);
            Assert.False(Main.ControllerConnected);
            // Stays zero because the failed open returns before the event is raised.
            Assert.Equal(0, changes);
        }

        [Fact]
        public void PowerButtonTurnsThePulserOnAndOff()
        {
            ShowMain();
            Connect();

            Click(Main, "tbPower");
            Assert.Equal("#PE 1", ReadCommand());
            Assert.Equal("On", Main.tbPower.Tag);
            Click(Main, "tbPower");
            Assert.Equal("#PE 0", ReadCommand());
            Assert.Equal("Off", Main.tbPower.Tag);
        }

        [Fact]
        public void PresetsWindowFollowsTheConnection()
        {
            WritePresets(First);
            ShowMain();
            frmPresets presets = OpenPresets();
            Assert.False(Field<Button>(presets, "butAddPreset").Enabled);
            Assert.False(Field<Button>(presets, "butSelectPreset").Enabled);

            Connect();
            Assert.True(Field<Button>(presets, "butAddPreset").Enabled);
            Assert.True(Field<Button>(presets, "butSelectPreset").Enabled);

            Click(Main, "butConnect");
            Assert.False(Field<Button>(presets, "butAddPreset").Enabled);
            Assert.False(Field<Button>(presets, "butSelectPreset").Enabled);
        }
    }
}
