// Stand-in for the OpenNETCF.Desktop.Communication device library: a Windows CE device in its
// cradle is not rebuilt here. The device's file system is the folder named by the environment
// variable RAPI_DEVICE_ROOT (default: "device" in the current directory), and the device is
// present while that folder exists.
using System;
using System.IO;

namespace OpenNETCF.Desktop.Communication
{
    /// <summary>
    /// Stand-in for the remote API connection to the device.
    /// </summary>
    public class RAPI : IDisposable
    {
        private readonly string root;
        private readonly ActiveSync activeSync;
        private bool connected;

        public RAPI()
        {
            root = Environment.GetEnvironmentVariable("RAPI_DEVICE_ROOT");
            if (string.IsNullOrEmpty(root))
            {
                root = Path.Combine(Environment.CurrentDirectory, "device");
            }
            activeSync = new ActiveSync(root);
        }

        public bool Connected
        {
            get { return connected; }
        }

        /// <summary>True while the device is in its cradle, that is while the device folder exists.</summary>
        public bool DevicePresent
        {
            get { return Directory.Exists(root); }
        }

        public ActiveSync ActiveSync
        {
            get { return activeSync; }
        }

        /// <summary>Connects when the device is present; otherwise stays unconnected.</summary>
        public void Connect()
        {
            connected = DevicePresent;
        }

        public void Disconnect()
        {
            connected = false;
        }

        public void Dispose()
        {
            connected = false;
        }

        public bool DeviceFileExists(string remoteFileName)
        {
            return File.Exists(DevicePath(remoteFileName));
        }

        public void CopyFileFromDevice(string localFileName, string remoteFileName, bool overwrite)
        {
            File.Copy(DevicePath(remoteFileName), localFileName, overwrite);
        }

        public void CopyFileToDevice(string localFileName, string remoteFileName, bool overwrite)
        {
            File.Copy(localFileName, DevicePath(remoteFileName), overwrite);
        }

        public void DeleteDeviceFile(string fileName)
        {
            File.Delete(DevicePath(fileName));
        }

        public void MoveDeviceFile(string existingFileName, string newFileName)
        {
            File.Move(DevicePath(existingFileName), DevicePath(newFileName));
        }

        /// <summary>Maps a device path such as \Application\Inventory.txt into the device folder.</summary>
        private string DevicePath(string devicePath)
        {
            string relative = devicePath.Replace('\\', Path.DirectorySeparatorChar).TrimStart(Path.DirectorySeparatorChar);
            return Path.Combine(root, relative);
        }
    }
}
