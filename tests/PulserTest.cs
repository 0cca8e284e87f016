/*
 * Base class for the window tests. It points the per-user data and settings folders at a temporary
 * folder for each process and clears the presets file before each test. After each test it
 * disconnects and disposes the main window and kills the controller process. Helpers reach private
 * fields by reflection, click buttons, write preset files, and start stubs/controller, whose
 * standard output lines are the commands it received. Because modal dialogs block the test thread,
 * Answer queues replies that a timer applies from inside their message loops. Parallel runs are
 * off because tests share static settings, files and the open-forms list.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PulserGUI.Tests
{
    /// <summary>
    /// Runs the program's windows as Program makes them, with the data folder in a temporary
    /// folder and, where a test connects, the controller stand-in (stubs/controller) as device.
    /// </summary>
    public class PulserTest : IDisposable
    {
        /// <summary>
        /// The process id keeps separate test runs out of each other's folders.
        /// </summary>
        protected static readonly string DataFolder = Path.Combine(Path.GetTempPath(), "PulserGUI.Tests." + Process.GetCurrentProcess().Id);
        protected static readonly string PresetsFile = Path.Combine(DataFolder, "HVPulseGen", "Presets.xml");
        // Name, Voltage, Frequency, BurstInterval, NumberOfPulses, Delay, Enabled, Source
        protected static readonly string[] First = { "First", "100", "10", "2.4", "3", "1.5", "1", "Internal" };
        /// <summary>
        /// Second differs from First in every field, so copied values show which preset was used.
        /// </summary>
        protected static readonly string[] Second = { "Second", "200", "20", "4", "5", "2", "0", "External" };
        protected frmMain Main;
        Process controller;

        /// <summary>
        /// Runs before any PulserTest instance or static member is used, so the variables are set
        /// before any window is created.
        /// </summary>
        static PulserTest()
        {
            // Mono takes ApplicationData from XDG_CONFIG_HOME and the user settings from XDG_DATA_HOME.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", DataFolder);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataFolder);
            Directory.CreateDirectory(DataFolder);
        }

        public PulserTest()
        {
            // Each test starts without a presets file; the presets window is expected to create an
            // empty one.
            if (File.Exists(PresetsFile))
            {
                File.Delete(PresetsFile);
            }
        }

        public void Dispose()
        {
            if (Main != null)
            {
                if (Main.ControllerConnected)
                {
                    Click(Main, "butConnect");
                }
                Main.Dispose();
            }
            if (controller != null)
            {
                // Killing and awaiting the process keeps it from overlapping the next test's
                // StartController.
                controller.Kill();
                controller.WaitForExit();
            }
        }

        protected static ApplicationSettingsBase Settings
        {
            get
            {
                Type settings = typeof(frmMain).Assembly.GetType("PulserGUI.Properties.Settings");
                // Returns the same Settings.Default instance the window reads, so tests can set or
                // check LastComPort by name.
                return (ApplicationSettingsBase)settings.GetProperty("Default").GetValue(null, null);
            }
        }

        protected static T Field<T>(object form, string name)
        {
            // Non-public fields are included so designer controls such as cbPort are reachable. A
            // wrong name makes GetField return null, and the call then throws.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(form);
        }

        protected static void Click(object form, string button)
        {
            Field<Button>(form, button).PerformClick();
        }

        protected frmMain ShowMain()
        {
            Main = new frmMain();
            Main.Show();
            return Main;
        }

        protected frmPresets OpenPresets()
        {
            Click(Main, "butPresets");
            // Reads the window's own PresetsForm field, so tests get the instance the window
            // reuses.
            return Field<frmPresets>(Main, "PresetsForm");
        }

        protected static void WritePresets(params string[][] presets)
        {
            XElement root = new XElement("Presets");
            foreach (string[] p in presets)
            {
                root.Add(new XElement("Preset", new XElement("Name", p[0]), new XElement("Voltage", p[1]),
                    new XElement("Frequency", p[2]), new XElement("BurstInterval", p[3]), new XElement("NumberOfPulses", p[4]),
                    new XElement("Delay", p[5]), new XElement("Enabled", p[6]), new XElement("Source", p[7])));
            }
            // XElement.Save does not create folders, so the HVPulseGen folder is made first.
            Directory.CreateDirectory(Path.GetDirectoryName(PresetsFile));
            root.Save(PresetsFile);
        }

        /// <summary>Starts the controller stand-in and returns the path of its port.</summary>
        protected string StartController()
        {
            string path = Path.Combine(DataFolder, "pulser-pty");
            // Deleting the old path means the wait below sees only the file made by the new
            // process.
            File.Delete(path);
            ProcessStartInfo start = new ProcessStartInfo(Path.Combine(Root, "stubs", "controller"), path);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            controller = Process.Start(start);
            // Polls up to 100 times at 50 ms, about 5 seconds. The path is returned even if it
            // never appears, and Connect's assertion then fails.
            for (int i = 0; i < 100 && !File.Exists(path); i++)
            {
                System.Threading.Thread.Sleep(50);
            }
            return path;
        }

        /// <summary>Starts the stand-in and connects the main window to it.</summary>
        protected void Connect()
        {
            Field<ComboBox>(Main, "cbPort").Text = StartController();
            Click(Main, "butConnect");
            Assert.True(Main.ControllerConnected);
        }

        /// <summary>The next command line that the stand-in received.</summary>
        protected string ReadCommand()
        {
            // The asynchronous read lets a missing command fail after 5 seconds instead of
            // blocking.
            var line = controller.StandardOutput.ReadLineAsync();
            Assert.True(line.Wait(5000), "the controller stand-in received no command");
            return line.Result;
        }

        /// <summary>
        /// Answers the modal windows that open next, one step each, from a timer that runs inside
        /// their message loops. Returns the steps that are still to come.
        /// </summary>
        protected static Queue<Action<Form>> Answer(params Action<Form>[] steps)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            Timer timer = new Timer();
            Form last = null;
            timer.Interval = 100;
            // Each tick answers at most one modal window and skips the one answered last, which
            // may still be open.
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal && form.Visible && form != last && queue.Count > 0)
                    {
                        last = form;
                        queue.Dequeue()(form);
                        break;
                    }
                }
                // Leftover steps stay in the returned queue, so an empty queue means every
                // expected window appeared.
                if (queue.Count == 0)
                {
                    timer.Stop();
                }
            };
            timer.Start();
            return queue;
        }

        protected static Action<Form> Reply(DialogResult result)
        {
            return delegate(Form form) { form.DialogResult = result; };
        }

        protected static Action<Form> Type(string text)
        {
            return delegate(Form form)
            {
                form.Controls[0].Text = text;
                form.DialogResult = DialogResult.OK;
            };
        }

        static string Root
        {
            get
            {
                string folder = AppDomain.CurrentDomain.BaseDirectory;
                // Walks up from the test binaries' folder to the first folder containing stubs.
                while (!Directory.Exists(Path.Combine(folder, "stubs")))
                {
                    folder = Path.GetDirectoryName(folder);
                }
                return folder;
            }
        }
    }
}
