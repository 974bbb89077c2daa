/*
 * Gives each test its own temporary device, PC and backup folders and points the program at them:
 * the device library through the RAPI_DEVICE_ROOT environment variable and the jobs through the
 * exe's saved configuration. Both are process-wide, which is why tests run one at a time. The
 * constructor sets them before any test body runs, so a RAPI created inside a test reads the
 * test's device folder. The helpers place device files, find controls, pump UI messages until a
 * condition holds and close windows an action opens.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SYLAVEL.RenraTec.MTCopy.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SYLAVEL.RenraTec.MTCopy.Tests
{
    /// <summary>
    /// A device folder (the stand-in's RAPI_DEVICE_ROOT), a PC folder and a backup folder for
    /// each test, with the program's settings pointed at them.
    /// </summary>
    public abstract class TestBench : IDisposable
    {
        /// <summary>
        /// A fresh GUID in "N" form (32 hex digits, no hyphens) keeps each test's folders apart
        /// from leftovers of earlier runs.
        /// </summary>
        protected readonly string root = Path.Combine(Path.GetTempPath(), "mtcopy-" + Guid.NewGuid().ToString("N"));
        protected readonly string device;
        protected readonly string pc;
        protected readonly string backup;

        protected TestBench()
        {
            // The device folder is not created here, so the device counts as absent until a test
            // creates it.
            device = Path.Combine(root, "device");
            pc = Path.Combine(root, "pc") + Path.DirectorySeparatorChar;
            backup = Path.Combine(root, "backup") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(pc);
            Directory.CreateDirectory(backup);
            Environment.SetEnvironmentVariable("RAPI_DEVICE_ROOT", device);
            // Defaults: every automatic option off, a non-Inspiration scanner, ".txt" files and
            // menu "1-2-3-4-5".
            Configure(false, false, false, false, ".txt", "1-2-3-4-5");
        }

        public virtual void Dispose()
        {
            // The recursive delete also removes the device folder and every file the test made.
            Directory.Delete(root, true);
        }

        /// <summary>Writes the settings that the jobs read into the running program's .config.</summary>
        protected void Configure(bool autoCopy, bool autoBackup, bool autoDelete, bool inspiration, string extension, string menu)
        {
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            KeyValueConfigurationCollection settings = configuration.AppSettings.Settings;
            // The device source follows the extension, e.g. ".txt" gives
            // \Application\SYLAVEL\Inventory.txt.
            settings["copy_fromcetopc_from"].Value = @"\Application\SYLAVEL\Inventory" + extension;
            settings["copy_fromcetopc_to"].Value = pc;
            settings["options_backupdirectory"].Value = backup;
            // The name keeps its {0} placeholder; only the prefix depends on the scanner type.
            settings["options_backupfilename"].Value = inspiration ? "Overfor{0}" : "Inventory{0}";
            settings["options_autocopy"].Value = autoCopy.ToString();
            settings["options_autobackup"].Value = autoBackup.ToString();
            settings["options_autodelete"].Value = autoDelete.ToString();
            MTScanConfiguration section = (MTScanConfiguration)configuration.GetSection("MTScanConfiguration");
            section.InspirationScanner = inspiration;
            section.InventoryFileExt = extension;
            section.MTMenu = menu;
            // Each key indexed above must already exist in the config, since a missing key yields
            // null and .Value then throws.
            configuration.Save(ConfigurationSaveMode.Modified);
            // Mono's RefreshSection keeps the configuration it has read: dropping that makes Mono read the file again.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // Clearing this cached field makes the next ConfigurationManager read load the file
            // just saved.
            system.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(system, null);
        }

        /// <summary>Puts a file on the device at a device path such as \Application\SYLAVEL\Inventory.txt.</summary>
        protected string DeviceFile(string devicePath, string content)
        {
            // E.g. \Application\SYLAVEL\Inventory.txt becomes
            // <device>/Application/SYLAVEL/Inventory.txt; creating its folder also makes the
            // device present.
            string file = Path.Combine(device, devicePath.TrimStart('\\').Replace('\\', Path.DirectorySeparatorChar));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, content);
            return file;
        }

        protected static T Find<T>(Control form, string name) where T : Control
        {
            // Searches all nested controls; no match throws on [0], and a control of another type
            // fails the cast.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>Runs the UI thread's messages until the condition holds, at most ten seconds.</summary>
        protected static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                // DoEvents lets queued messages, such as WinForms timer ticks and posted UI
                // updates, run between checks.
                Application.DoEvents();
                Thread.Sleep(50);
            }
            // Checked once more so that running out of time fails the test.
            Assert.True(condition());
        }

        /// <summary>Runs an action that opens windows, and hands each window it opens to inspect, then closes it.</summary>
        protected static List<Form> CloseWindowsOpenedBy(Action action, Action<Form> inspect = null)
        {
            // Windows already open are remembered so only new ones are inspected and closed.
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            List<Form> opened = new List<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 300;
            // This timer ticks on the UI thread, so it still runs while the action waits inside a
            // modal dialog's message loop, and closing the dialog lets the action return.
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!before.Contains(form) && !opened.Contains(form))
                    {
                        opened.Add(form);
                        if (inspect != null) inspect(form);
                        form.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Windows opened after the action returns are not caught.
                timer.Dispose();
            }
            return opened;
        }
    }
}
