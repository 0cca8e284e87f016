/*
 * Checks the main window at startup: it shows the saved last port. On first open, the Presets
 * button creates an empty presets file. After Close and reopen, the presets window lists what the
 * file then holds.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace PulserGUI.Tests
{
    public class MainWindowTests : PulserTest
    {
        [Fact]
        public void MainWindowShowsLastComPort()
        {
            Settings["LastComPort"] = "/dev/ttyS7";
            ShowMain();

            Assert.Equal("/dev/ttyS7", Field<ComboBox>(Main, "cbPort").Text);
        }

        [Fact]
        public void PresetsButtonMakesAnEmptyFileThenListsThePresets()
        {
            ShowMain();
            frmPresets presets = OpenPresets();

            Assert.True(presets.Visible);
            Assert.Empty(Field<ListBox>(presets, "lbPresets").Items);
            Assert.Empty(XDocument.Load(PresetsFile).Root.Elements());

            WritePresets(First, Second);
            // Close only hides the window, yet the reopened window lists the presets written
            // meanwhile.
            presets.Close();
            presets = OpenPresets();

            Assert.Equal(new[] { "First", "Second" }, Field<ListBox>(presets, "lbPresets").Items.Cast<string>());
        }
    }
}
