/*
 * UI tests of the Lite window and the options dialog. They press buttons with PerformClick and set
 * controls found by name. They then read back the message area, the files in the PC and device
 * folders and the saved configuration. CloseWindowsOpenedBy from TestBench runs an action, lets a
 * callback inspect each window it opens, then closes and returns those windows. This keeps modal
 * windows and message boxes from blocking the test.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SYLAVEL.RenraTec.MTCopy.Common;
using SYLAVEL.RenraTec.MTCopy.Lite;
using Xunit;

namespace SYLAVEL.RenraTec.MTCopy.Tests
{
    public class LiteTests : TestBench
    {
        [Fact]
        public void ProgramOpensTheLiteMainWindow()
        {
            string text = null;
            bool copyEnabled = false;
            // Main is declared without an access modifier, so it is private and is found only with
            // NonPublic.
            MethodInfo main = typeof(MTCopyLite).Assembly.GetType("SYLAVEL.RenraTec.MTCopy.Lite.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);

            var opened = CloseWindowsOpenedBy(() => main.Invoke(null, null), form =>
            {
                text = form.Text;
                copyEnabled = Find<Button>(form, "buttonCopyInventory").Enabled;
            });

            // Starting the program must open exactly one window, of the Lite type.
            Assert.IsType<MTCopyLite>(Assert.Single(opened));
            Assert.Equal(" - Copy Inventory", text);
            Assert.True(copyEnabled);
        }

        [Fact]
        public void CopyBringsTheDeviceFileToThePcAndDeleteRemovesItFromTheDevice()
        {
            string deviceFile = DeviceFile(@"\Application\SYLAVEL\Inventory.txt", "5701234|2");
            using (MTCopyLite form = new MTCopyLite())
            {
                // The form is shown because PerformClick raises Click only on a visible, enabled
                // button.
                form.Show();

                Find<Button>(form, "buttonCopyInventory").PerformClick();
                Assert.Equal("5701234|2", File.ReadAllText(Path.Combine(pc, "Inventory.txt")));
                Find<Button>(form, "buttonDeleteInventory").PerformClick();

                Assert.False(File.Exists(deviceFile));
                // Take(8) drops the empty last line left by the newline that ends every message.
                Assert.Equal(new[] { "Operation started.", "Connected to device.", "Inventory file copied from device.", "Operation completed.",
                    "Operation started.", "Connected to device.", "Inventory file deleted from device.", "Operation completed." },
                    Find<TextBox>(form, "textBoxData").Lines.Take(8));
            }
        }

        [Fact]
        public void CopyShowsWhenTheFileIsNotOnTheDevice()
        {
            // The device is present but holds no inventory file, so the connection succeeds and
            // the copy then fails. The failure's message reaches the message area through the
            // catch in CopyInventoryFile.
            Directory.CreateDirectory(device);
            using (MTCopyLite form = new MTCopyLite())
            {
                form.Show();

                Find<Button>(form, "buttonCopyInventory").PerformClick();

                Assert.Contains("File not found on device", Find<TextBox>(form, "textBoxData").Lines);
            }
        }

        [Fact]
        public void OptionsFormLoadsTheSettingsAndSwitchesDefaultsWithTheInspirationScanner()
        {
            Configure(false, false, false, true, ".isp", "1-3");
            using (OptionsForm form = new OptionsForm())
            {
                CheckedListBox menu = Find<CheckedListBox>(form, "checkedListBoxMTScanMenu");
                // Checked states of the five scan menu items, first to last, as loaded from the
                // settings.
                Assert.Equal(new[] { true, false, true, false, false }, new[] { 0, 1, 2, 3, 4 }.Select(menu.GetItemChecked));
                Assert.True(Find<RadioButton>(form, "radioButtonInventoryFileExtIsp").Checked);
                Assert.Equal(pc, Find<TextBox>(form, "textBoxCEtoPCtoPC").Text);
                Assert.Equal(backup, Find<TextBox>(form, "textBoxBackupDirectory").Text);

                // Unchecking the Inspiration scanner moves the extension to .txt, disables the
                // .isp choice and resets the backup name pattern.
                Find<CheckBox>(form, "checkBoxInspirationScanner").Checked = false;

                Assert.True(Find<RadioButton>(form, "radioButtonInventoryFileExtTxt").Checked);
                Assert.False(Find<RadioButton>(form, "radioButtonInventoryFileExtIsp").Enabled);
                Assert.Equal("Inventory{0}", Find<TextBox>(form, "textBoxBackupFileName").Text);
            }
        }

        [Fact]
        public void OptionsFormRefusesABackupFilenameWithoutItsNumber()
        {
            using (OptionsForm form = new OptionsForm())
            {
                TextBox backupFileName = Find<TextBox>(form, "textBoxBackupFileName");
                bool valid = true;

                // A name without the {0} placeholder for the backup number is refused, and the
                // refusal opens one message box.
                backupFileName.Text = "Inventory";
                var messages = CloseWindowsOpenedBy(() => valid = form.ValidateChildren(ValidationConstraints.None));
                Assert.False(valid);
                Assert.Single(messages);

                backupFileName.Text = "Inventory{0}";
                // With the placeholder in place, validation passes and no window opens.
                Assert.True(form.ValidateChildren(ValidationConstraints.None));
            }
        }

        [Fact]
        public void SaveWritesTheSettingsAndAppConfigAndUpdatesTheDevice()
        {
            string inventory = DeviceFile(@"\Application\SYLAVEL\Inventory.txt", "5701234|2");
            // The MTScan folder is made on the device so Save has a place to copy AppConfig.xml
            // into.
            Directory.CreateDirectory(Path.Combine(device, "Application", "MTScan"));
            using (OptionsForm form = new OptionsForm())
            {
                form.Show();
                Find<RadioButton>(form, "radioButtonInventoryFileExtDat").Checked = true;

                // Windows opened by Save are closed as they appear, so the click returns.
                CloseWindowsOpenedBy(() => Find<Button>(form, "buttonSave").PerformClick());

                Assert.Contains("Configuration saved.", Find<TextBox>(form, "textBoxData").Lines);
            }
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            Assert.Equal(@"\Application\SYLAVEL\Inventory.dat", configuration.AppSettings.Settings["copy_fromcetopc_from"].Value);
            Assert.Equal(".dat", ((MTScanConfiguration)configuration.GetSection("MTScanConfiguration")).InventoryFileExt);
            string appConfigFile = Path.Combine(Application.StartupPath, "AppConfig.xml");
            string appConfig = File.ReadAllText(appConfigFile);
            // AppConfig.xml is written next to the program. It is deleted here so later tests
            // start without it.
            File.Delete(appConfigFile);
            Assert.Contains("<InventoryFileExt>.dat</InventoryFileExt>", appConfig);
            Assert.Equal(appConfig, File.ReadAllText(Path.Combine(device, "Application", "MTScan", "AppConfig.xml")));
            Assert.False(File.Exists(inventory));
            // Choosing .dat also renames the inventory file already on the device, keeping its
            // content.
            Assert.Equal("5701234|2", File.ReadAllText(Path.ChangeExtension(inventory, ".dat")));
        }
    }
}
