/*
 * UI tests of the Standard window. The window watches the device through the library's connection
 * events and switches a status label and the two buttons. It also backs up and copies the
 * inventory file, logs each step with log4net and lists the log in a viewer. Each test makes its
 * own window through Open on the test's thread, and the override of Dispose closes it. Device
 * events arrive on a timer thread about once a second, so tests wait with WaitFor from TestBench
 * instead of asserting at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using log4net.Config;
using SYLAVEL.RenraTec.MTCopy.Common;
using SYLAVEL.RenraTec.MTCopy.Standard;
using Xunit;

namespace SYLAVEL.RenraTec.MTCopy.Tests
{
    public class StandardTests : TestBench
    {
        /// <summary>
        /// Held so Dispose can release the window whether or not the test finished.
        /// </summary>
        private MTCopyStandard form;

        /// <summary>Opens the main window on this thread, whose messages WaitFor runs, as the program's UI thread.</summary>
        private MTCopyStandard Open()
        {
            form = new MTCopyStandard();
            form.Show();
            return form;
        }

        public override void Dispose()
        {
            // The window is disposed before TestBench's own teardown runs.
            if (form != null) form.Dispose();
            base.Dispose();
        }

        private string[] Messages
        {
            // Empty lines, such as the one after the final newline, are dropped so the lines
            // compare one for one with the expected messages.
            get { return Find<TextBox>(form, "textBoxData").Lines.Where(line => line.Length > 0).ToArray(); }
        }

        private static string LogFile
        {
            // The log path is read from log4net's file appender, so it follows the file when
            // ChangeLogFileName moves it.
            get { return Log4NetService.GetFileAppender().File; }
        }

        [Fact]
        public void ProgramCreatesItsFoldersAndOpensTheMainWindowIdle()
        {
            string status = null;
            bool copyEnabled = true, deleteEnabled = true;
            MethodInfo main = typeof(MTCopyStandard).Assembly.GetType("SYLAVEL.RenraTec.MTCopy.Standard.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);

            var opened = CloseWindowsOpenedBy(() => main.Invoke(null, null), window =>
            {
                status = Find<Label>(window, "labelDeviceConnectionStatus").Text;
                copyEnabled = Find<Button>(window, "buttonCopyInventory").Enabled;
                deleteEnabled = Find<Button>(window, "buttonDeleteInventory").Enabled;
            });

            Assert.IsType<MTCopyStandard>(Assert.Single(opened));
            Assert.Equal(" - Copy Inventory", opened[0].Text);
            Assert.NotNull(opened[0].Icon);
            // A new window starts Idle, with both buttons off until the device is seen.
            Assert.Equal("MT2000 Status : Idle", status);
            Assert.False(copyEnabled || deleteEnabled);
            // Starting the program is expected to create both folders on drive C.
            Assert.True(Directory.Exists(@"C:\SYLAVEL\") && Directory.Exists(@"C:\Overfor\"));
        }

        [Fact]
        public void CopyBacksUpCopiesRemovesTheOtherFormatAndDeletesTheDeviceFile()
        {
            Configure(false, true, true, false, ".txt", "");
            // An earlier inventory in the other format sits on the PC, and the copy backs it up
            // and then removes it. The backup folder is empty, so the backup's number is 01.
            File.WriteAllText(Path.Combine(pc, "Inventory.dat"), "earlier");
            string deviceFile = DeviceFile(@"\Application\SYLAVEL\Inventory.txt", "5701234|2");
            Open();
            Button copy = Find<Button>(form, "buttonCopyInventory");
            // The buttons come on only after the watch timer has seen the device folder and the
            // window has handled the event. WaitFor polls until then.
            WaitFor(() => copy.Enabled);

            copy.PerformClick();

            string backupFile = Path.Combine(backup, "Inventory01.dat");
            Assert.Equal("earlier", File.ReadAllText(backupFile));
            Assert.Equal(new[] { "Inventory.txt" }, Directory.GetFiles(pc).Select(Path.GetFileName));
            Assert.Equal("5701234|2", File.ReadAllText(Path.Combine(pc, "Inventory.txt")));
            Assert.False(File.Exists(deviceFile));
            string[] steps = { "Connected to device.", "Inventory file on PC backed up to " + backupFile + ".", "Inventory file copied from device.",
                "Connected to device.", "Inventory file deleted from device." };
            // The backup happens before the copy, and the delete reports a second connection of
            // its own.
            Assert.Equal(new[] { "Operation started." }.Concat(steps).Concat(new[] { "Operation completed." }), Messages);
            string log = File.ReadAllText(LogFile);
            // Each step is also written to the log, with the level between bars just before the
            // message.
            Assert.All(steps, step => Assert.Contains("|INFO|" + step, log));
        }

        [Fact]
        public void CopyShowsAndLogsAMissingDeviceFile()
        {
            Directory.CreateDirectory(device);
            Open();
            Button copy = Find<Button>(form, "buttonCopyInventory");
            WaitFor(() => copy.Enabled);

            copy.PerformClick();

            Assert.Contains("File not found on device", Messages);
            // The failure is the last thing logged, at ERROR level.
            Assert.EndsWith("|ERROR|File not found on device", File.ReadAllLines(LogFile).Last());
        }

        [Fact]
        public void DeleteRemovesTheDeviceFile()
        {
            string deviceFile = DeviceFile(@"\Application\SYLAVEL\Inventory.txt", "5701234|2");
            Open();
            Button delete = Find<Button>(form, "buttonDeleteInventory");
            WaitFor(() => delete.Enabled);

            delete.PerformClick();

            Assert.False(File.Exists(deviceFile));
            Assert.Equal(new[] { "Operation started.", "Connected to device.", "Inventory file deleted from device.", "Operation completed." }, Messages);
        }

        [Fact]
        public void TheDeviceComingAndGoingSwitchesTheStatusAndAutoCopyCopies()
        {
            Configure(true, false, false, false, ".txt", "");
            Open();
            Label status = Find<Label>(form, "labelDeviceConnectionStatus");
            Button copy = Find<Button>(form, "buttonCopyInventory");
            Button delete = Find<Button>(form, "buttonDeleteInventory");
            int uiThread = Thread.CurrentThread.ManagedThreadId;
            List<int> threads = new List<int>();
            // Records the thread of each change of the copy button's Enabled state. Two changes
            // are expected: on at connection and off at disconnection.
            copy.EnabledChanged += delegate { threads.Add(Thread.CurrentThread.ManagedThreadId); };

            // The device folder appears only now, after the window is open. So the Active event
            // fires, and auto copy brings the file to the PC.
            DeviceFile(@"\Application\SYLAVEL\Inventory.txt", "5701234|2");
            WaitFor(() => File.Exists(Path.Combine(pc, "Inventory.txt")));
            Assert.Equal("MT2000 Status : Connected", status.Text);
            Assert.Equal(Color.Green, status.ForeColor);
            Assert.True(copy.Enabled && delete.Enabled);

            // Deleting the device folder with its content makes the next watch tick raise
            // Disconnect.
            Directory.Delete(device, true);
            WaitFor(() => status.Text == "MT2000 Status : Disconnected");
            Assert.Equal(Color.Red, status.ForeColor);
            Assert.False(copy.Enabled || delete.Enabled);
            // The device library raises its events on a thread of its own: the window changes on the UI thread all the same.
            Assert.Equal(new[] { uiThread, uiThread }, threads);
        }

        [Fact]
        public void LogsListsEachWellFormedLogLine()
        {
            Open();
            // Log lines have the form date|time|level|message. The middle line lacks that form and
            // must not appear in the viewer.
            File.WriteAllLines(LogFile, new[] { "2026-12-14|10:00:01|INFO|Connected to device.", "a line of its own", "2026-12-14|10:00:02|ERROR|File not found on device" });
            ToolStripMenuItem tools = (ToolStripMenuItem)form.MainMenuStrip.Items["toolStripMenuItemTools"];
            string[][] rows = null;

            // The grid's empty new row is skipped. Each remaining row becomes level, then date and
            // time joined by a space, then message.
            CloseWindowsOpenedBy(() => tools.DropDownItems["toolStripMenuItemLogs"].PerformClick(), logs =>
                rows = Find<DataGridView>(logs, "dataGridViewLogs").Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow)
                    .Select(row => row.Cells.Cast<DataGridViewCell>().Select(cell => (string)cell.Value).ToArray()).ToArray());

            Assert.Equal(new[]
            {
                new[] { "INFO", "2026-12-14 10:00:01", "Connected to device." },
                new[] { "ERROR", "2026-12-14 10:00:02", "File not found on device" },
            }, rows);
        }

        [Fact]
        public void TheInspirationScannersCopyEndsInOverfor()
        {
            Configure(false, false, false, true, ".isp", "");
            File.WriteAllText(Path.Combine(pc, "Overfor"), "earlier");
            DeviceFile(@"\Application\SYLAVEL\Inventory.isp", "5701234,2");
            Open();
            Button copy = Find<Button>(form, "buttonCopyInventory");
            WaitFor(() => copy.Enabled);

            copy.PerformClick();

            // The .isp file from the device replaces the earlier Overfor file, leaving it the only
            // file on the PC.
            Assert.Equal(new[] { "Overfor" }, Directory.GetFiles(pc).Select(Path.GetFileName));
            Assert.Equal("5701234,2", File.ReadAllText(Path.Combine(pc, "Overfor")));
        }

        [Fact]
        public void ChangeLogFileNameMovesTheLogFile()
        {
            // Loads the log4net settings from the program's configuration, so the named appender
            // exists.
            XmlConfigurator.Configure();
            string moved = Path.Combine(root, "Log", "MTCopy.log");

            // An unknown appender name returns false. The rolling file appender is found and
            // moved, and the next entry is written to the new path.
            Assert.False(Log4NetService.ChangeLogFileName("NoSuchAppender", moved));
            Assert.True(Log4NetService.ChangeLogFileName("RollingLogFileAppender", moved));
            MTCopyStandard.log.Info("moved");

            Assert.Equal(moved, LogFile);
            Assert.EndsWith("|INFO|moved", File.ReadAllText(moved).Trim());
        }
    }
}
