/*
 * Drives the presets window while the main window is connected, and checks the presets file. Add
 * asks for a name, rejects a name already in use with an Error box, stores the main window's
 * values and lists the new name; when cancelled it adds nothing. Select copies a preset into the
 * main window, sends its six commands in order and shows its name in the status bar. Delete
 * removes the selected preset only on Yes, and disables Select and Delete once the list is empty.
 * Close only hides the window.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace PulserGUI.Tests
{
    public class PresetsTests : PulserTest
    {
        [Fact]
        public void AddStoresTheMainWindowValuesUnderANewName()
        {
            WritePresets(First);
            ShowMain();
            Connect();
            Main.txtPower.Text = "150";
            Main.txtFrequency.Text = "15";
            Main.txtDelay.Text = "0.5";
            Main.txtBurstInterval.Text = "2";
            Main.txtNumberOfPulses.Text = "4";
            Click(Main, "tbPower");
            Field<RadioButton>(Main, "rbExternal").Checked = true;
            frmPresets presets = OpenPresets();
            string warning = null;

            // Three modal windows in order: the name prompt gets the duplicate "First", the error
            // box's title is recorded before it closes, then the prompt opens again and gets
            // "Added".
            var unanswered = Answer(Type("First"), delegate(Form box) { warning = box.Text; box.DialogResult = DialogResult.OK; }, Type("Added"));
            Click(presets, "butAddPreset");

            Assert.Empty(unanswered);
            Assert.Equal("Error", warning);
            // The file order is Name, Voltage, Frequency, BurstInterval, NumberOfPulses, Delay,
            // Enabled, Source. Enabled is 1 because tbPower was clicked once from off.
            Assert.Equal(new[] { "Added", "150", "15", "2", "4", "0.5", "1", "External" },
                XDocument.Load(PresetsFile).Root.Elements().Last().Elements().Select(e => e.Value));
            Assert.Equal(new[] { "First", "Added" }, Field<ListBox>(presets, "lbPresets").Items.Cast<string>());

            unanswered = Answer(Reply(DialogResult.Cancel));
            Click(presets, "butAddPreset");

            Assert.Empty(unanswered);
            Assert.Equal(2, XDocument.Load(PresetsFile).Root.Elements().Count());
        }

        [Fact]
        public void SelectSendsThePresetAndShowsItsName()
        {
            WritePresets(First, Second);
            ShowMain();
            Connect();
            Field<RadioButton>(Main, "rbExternal").Checked = true;
            frmPresets presets = OpenPresets();

            Click(presets, "butSelectPreset");

            // First's Delay 1.5 and BurstInterval 2.4 go out as 75 and 60, that is times 50 and
            // times 25. Its Internal source overrides the External choice made before.
            Assert.Equal(new[] { "100", "10", "1.5", "2.4", "3" }, new[] { Main.txtPower.Text, Main.txtFrequency.Text,
                Main.txtDelay.Text, Main.txtBurstInterval.Text, Main.txtNumberOfPulses.Text });
            Assert.True(Main.rbInternal.Checked);
            Assert.Equal("On", Main.tbPower.Tag);
            foreach (string command in new[] { "#PA 100", "#PF 10", "#PD 75", "#BI 60", "#NP 3", "#PE 1" })
            {
                Assert.Equal(command, ReadCommand());
            }
            Assert.Equal("First", Field<ToolStripStatusLabel>(Main, "lblStatus").Text);
        }

        [Fact]
        public void DeleteRemovesTheSelectedPresetOnlyWhenConfirmed()
        {
            WritePresets(First, Second);
            ShowMain();
            Connect();
            frmPresets presets = OpenPresets();
            ListBox list = Field<ListBox>(presets, "lbPresets");

            // First is the item removed below, so it is the one selected when the window opens.
            Answer(Reply(DialogResult.No));
            Click(presets, "butDeletePreset");
            Assert.Equal(2, list.Items.Count);

            Answer(Reply(DialogResult.Yes));
            Click(presets, "butDeletePreset");
            Assert.Equal(new[] { "Second" }, list.Items.Cast<string>());
            Assert.Equal("Second", XDocument.Load(PresetsFile).Root.Element("Preset").Element("Name").Value);

            Answer(Reply(DialogResult.Yes));
            Click(presets, "butDeletePreset");
            Assert.Empty(list.Items);
            Assert.False(Field<Button>(presets, "butSelectPreset").Enabled);
            Assert.False(Field<Button>(presets, "butDeletePreset").Enabled);
        }

        [Fact]
        public void CloseHidesThePresetsWindowAndPresetsShowsItAgain()
        {
            ShowMain();
            frmPresets presets = OpenPresets();

            Click(presets, "butClose");
            Assert.False(presets.Visible);

            Assert.Same(presets, OpenPresets());
            Assert.True(presets.Visible);
        }
    }
}
