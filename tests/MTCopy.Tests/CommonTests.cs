/*
 * Tests the communication service's file operations, backup numbering and pattern search, and the
 * event log ordering. They run against a device whose file system is a folder in the test area.
 * The folders pc, backup, device and root and the helper DeviceFile come from TestBench. xUnit
 * makes a fresh instance for each test, so the constructor connects anew every time.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Threading;
using SYLAVEL.RenraTec.MTCopy.Common;
using Xunit;

namespace SYLAVEL.RenraTec.MTCopy.Tests
{
    public class CommonTests : TestBench
    {
        private readonly OpenNETCFCommunicationService service;

        public CommonTests()
        {
            // The folder must exist before Connect, because the connection succeeds only while the
            // device folder is present.
            Directory.CreateDirectory(device);
            service = new OpenNETCFCommunicationService();
            service.Connect();
        }

        [Fact]
        public void CopiesDeletesAndRenamesFilesOnTheDevice()
        {
            DeviceFile(@"\Application\SYLAVEL\Inventory.txt", "5701234|2");

            // The destination is the PC folder, not a file name: the copy keeps the name
            // Inventory.txt, as the next assert reads.
            service.CopyFileFromDevice(@"\Application\SYLAVEL\Inventory.txt", pc, true);
            Assert.Equal("5701234|2", File.ReadAllText(Path.Combine(pc, "Inventory.txt")));

            File.WriteAllText(Path.Combine(pc, "AppConfig.xml"), "<x/>");
            service.CopyFileToDevice(Path.Combine(pc, "AppConfig.xml"), @"\Application\SYLAVEL\AppConfig.xml", true);
            Assert.Equal("<x/>", File.ReadAllText(Path.Combine(device, "Application", "SYLAVEL", "AppConfig.xml")));

            // Renaming is checked through the service's RAPI object, which maps each backslash
            // device path into the device folder.
            service.RenameFileFromDevice(@"\Application\SYLAVEL\Inventory.txt", @"\Application\SYLAVEL\Inventory.dat");
            Assert.True(service.RAPI.DeviceFileExists(@"\Application\SYLAVEL\Inventory.dat"));
            Assert.False(service.RAPI.DeviceFileExists(@"\Application\SYLAVEL\Inventory.txt"));

            service.DeleteFileFromDevice(@"\Application\SYLAVEL\Inventory.dat");
            Assert.False(service.RAPI.DeviceFileExists(@"\Application\SYLAVEL\Inventory.dat"));
        }

        [Fact]
        public void AMissingDeviceFileIsNotFoundOnDevice()
        {
            // Each operation targets a file that was never placed on the device. All three must
            // raise FileNotFoundException carrying the same message.
            Action[] operations =
            {
                () => service.CopyFileFromDevice(@"\Application\SYLAVEL\Inventory.txt", pc, true),
                () => service.DeleteFileFromDevice(@"\Application\SYLAVEL\Inventory.txt"),
                () => service.RenameFileFromDevice(@"\Application\SYLAVEL\Inventory.txt", @"\Application\SYLAVEL\Inventory.dat"),
            };
            foreach (Action operation in operations)
            {
                Assert.Equal("File not found on device", Assert.Throws<FileNotFoundException>(operation).Message);
            }
        }

        [Fact]
        public void BackupFileNumbersTheBackupAfterTheFilesInTheBackupFolder()
        {
            File.WriteAllText(Path.Combine(pc, "Inventory.txt"), "today");
            File.WriteAllText(Path.Combine(backup, "Inventory01.txt"), "yesterday");
            string backupFileName;

            // The arguments are null, then the source folder, the backup folder and the names to
            // look for separated by |. Only Inventory.txt exists and the backup folder holds one
            // file, so the next number is 02. The backup keeps the .txt extension:
            // Inventory02.txt.
            service.BackupFile(null, pc, backup, "Inventory.txt|Inventory.dat", out backupFileName);

            Assert.Equal(Path.Combine(backup, "Inventory02.txt"), backupFileName);
            Assert.Equal("today", File.ReadAllText(backupFileName));

            // With Inventory01 deleted, the count gives 02 again, which is taken: the next free number is used.
            File.Delete(Path.Combine(backup, "Inventory01.txt"));
            service.BackupFile(null, pc, backup, "Inventory.txt|Inventory.dat", out backupFileName);
            Assert.Equal(Path.Combine(backup, "Inventory03.txt"), backupFileName);
        }

        /// <summary>
        /// A backup is made only when exactly one of the names is found. Finding none or finding
        /// both leaves the out name empty and the backup folder untouched.
        /// </summary>
        [Fact]
        public void BackupFileMakesNoBackupUnlessExactlyOneFileMatches()
        {
            string backupFileName;
            service.BackupFile(null, pc, backup, "Inventory.txt|Inventory.dat", out backupFileName);
            Assert.Equal(string.Empty, backupFileName);

            File.WriteAllText(Path.Combine(pc, "Inventory.txt"), "txt");
            File.WriteAllText(Path.Combine(pc, "Inventory.dat"), "dat");
            service.BackupFile(null, pc, backup, "Inventory.txt|Inventory.dat", out backupFileName);
            Assert.Equal(string.Empty, backupFileName);
            Assert.Empty(Directory.GetFiles(backup));
        }

        [Fact]
        public void GetFilesTakesSeveralPatterns()
        {
            foreach (string name in new[] { "Inventory.txt", "Inventory.dat", "Overfor", "Other.txt" })
            {
                File.WriteAllText(Path.Combine(pc, name), name);
            }

            // The names are separated by |. Other.txt matches none of them and is left out.
            string[] files = service.GetFiles(pc, "Overfor|Inventory.txt|Inventory.dat", SearchOption.TopDirectoryOnly);

            // The expected order is by file name, not the order in which the patterns were given.
            Assert.Equal(new[] { "Inventory.dat", "Inventory.txt", "Overfor" }, Array.ConvertAll(files, Path.GetFileName));
        }

        [Fact]
        public void EventLogComparerPutsTheNewestEntryFirst()
        {
            // Mono reads this variable to keep the event log as files under the given folder, so
            // the test writes to no system log.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(root, "eventlog"));
            EventLog.CreateEventSource("MTCopyTests", "MTCopyTests");
            using (EventLog eventLog = new EventLog("MTCopyTests", ".", "MTCopyTests"))
            {
                eventLog.WriteEntry("first");
                // Waits over a second so the two entries get different timestamps. Without that,
                // equal times would leave the order untested.
                Thread.Sleep(1100);
                eventLog.WriteEntry("second");
                ArrayList entries = new ArrayList(eventLog.Entries);

                entries.Sort(new EventLogComparer());

                Assert.Equal("second", ((EventLogEntry)entries[0]).Message);
                Assert.Equal("first", ((EventLogEntry)entries[1]).Message);
            }
        }
    }
}
