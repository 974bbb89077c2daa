using System;
using System.IO;
using OpenNETCF.Desktop.Communication;
using System.Collections.Generic;
using System.Linq;

namespace SYLAVEL.RenraTec.MTCopy.Common
{
    /// <summary>
    /// This class contains wrapper methods to OpenNETCF.Desktop.Communication.
    /// </summary>
    public class OpenNETCFCommunicationService : IDisposable
    {
        #region Fields

        /// <summary>Private variable for the RAPI object of type OpenNETCF.Desktop.Communication.RAPI.</summary>
        private RAPI rapi = null;

        #endregion

        #region Constructor and Destructor

        /// <summary>
        /// Default constructor that initialize the RAPI object.
        /// </summary>
        public OpenNETCFCommunicationService()
        {
            // Creating the RAPI object does not connect. Callers must check Connected and call
            // Connect themselves.
            rapi = new OpenNETCF.Desktop.Communication.RAPI();
        }

        /// <summary>
        /// Finalizer that calls the Dispose method.
        /// </summary>
        ~OpenNETCFCommunicationService()
        {
            Dispose();
        }

        #endregion

        #region Property



        /// <summary>
        /// Gets the RAPI object.
        /// </summary>
        public RAPI RAPI
        {
            get
            {
                return rapi;
            }
        }

        /// <summary>
        /// Calls the Desktop.RAPI.Connected property and returns the result.
        /// </summary>
        public bool Connected
        {
            get
            {
                return rapi.Connected;
            }
        }
	
        #endregion
        #region Methods

        /// <summary>
        /// Calls the Desktop.RAPI.Connect method.
        /// </summary>
        public void Connect()
        {
            rapi.Connect();
        }

        /// <summary>
        /// This exposes the underlying ActiveSync object directly, with no wrapping.
        /// </summary>
        public ActiveSync ActiveSync
        {
            get
            {
                return rapi.ActiveSync;
            }
        }

        /// <summary>
        /// Calls the Desktop.RAPI.CopyFileFromDevice method and sets the source and destination.
        /// </summary>
        /// <param name="source">String value from.</param>
        /// <param name="destination">String value to.</param>
        /// <param name="overwrite">Boolean value to know if the target should be overwritten.</param>
        public void CopyFileFromDevice(string source, string destination, bool overwrite)
        {
            // check that the file is present before copy procedure
            if (rapi.DeviceFileExists(source))
            {
                // get the filename
                string inventoryFileName = Path.GetFileName(source);
                // Destination is a folder, and the device file name is appended to it. For
                // example, source "\Inv\count.txt" with destination "C:\In" gives
                // "C:\In\count.txt".
                destination = Path.Combine(destination, inventoryFileName);

                // copies file from device to destination
                rapi.CopyFileFromDevice(destination, source, overwrite);
            }
            else
            {
                // file is not present for some reason, throw user an exception
                throw new FileNotFoundException(SYLAVEL.RenraTec.MTCopy.Common.Properties.Resource.InventoryFileNotFoundOnDevice);
            }
        }

        /// <summary>
        /// Calls the Desktop.RAPI.CopyFileToDevice method and sets the source and destination.
        /// </summary>
        /// <param name="source">String value from.</param>
        /// <param name="destination">String value to.</param>
        /// <param name="overwrite">Boolean value to know if the target should be overwritten.</param>
        public void CopyFileToDevice(string source, string destination, bool overwrite)
        {
            // copies file from destination to device
            rapi.CopyFileToDevice(source, destination, overwrite);
        }

        /// <summary>
        /// Calls the Desktop.RAPI.DeleteDeviceFile method for the source.
        /// </summary>
        /// <param name="source">String value from.</param>
        public void DeleteFileFromDevice(string source)
        {
            // check that the file is present before removing procedure
            if (rapi.DeviceFileExists(source))
            {
                // deletes the file on the device
                rapi.DeleteDeviceFile(source);
            }
            else
            {
                // file is not present for some reason, throw user an exception
                throw new FileNotFoundException(SYLAVEL.RenraTec.MTCopy.Common.Properties.Resource.InventoryFileNotFoundOnDevice);
            }
        }

        /// <summary>
        /// Calls the Desktop.RAPI.MoveDeviceFile method and sets the source and destination.
        /// </summary>
        /// <param name="source">String value from.</param>
        /// <param name="destination">String value to.</param>
        public void RenameFileFromDevice(string source, string destination)
        {
            // check that the file is present before moving procedure
            if (rapi.DeviceFileExists(source))
            {
                // moves the Device File to another location and or renames the file
                rapi.MoveDeviceFile(source, destination);
            }
            else
            {
                // file is not present for some reason, throw user an exception
                throw new FileNotFoundException(SYLAVEL.RenraTec.MTCopy.Common.Properties.Resource.InventoryFileNotFoundOnDevice);
            }
        }

        /// <summary>
        /// Moves, renames and finally backups to the destination given the backup destination given.
        /// </summary>
        /// <param name="source">String value from.</param>
        /// <param name="destination">String value to.</param>
        public void BackupFile(string source, string destination, string backupPath, string searchPattern, out string backupFileName)
        {
            // This method copies from the local destination folder into backupPath. The source
            // argument is not read.
            try
            {
                // name the output variable
                backupFileName = string.Empty;

                // get the file(s) from the destination according to the searchPattern
                string[] files = GetFiles(destination, searchPattern, SearchOption.TopDirectoryOnly);
                // A backup is made only when exactly one file matches. With zero or several
                // matches, nothing is copied and backupFileName stays empty.
                if (files.Length == 1)
                {
                    DirectoryInfo backupFolder = new DirectoryInfo(backupPath);

                    // string ext
                    string fileExt = Path.GetExtension(files[0]);
                    string fileName = Path.GetFileNameWithoutExtension(files[0]);
                    string fromFile = Path.Combine(destination, fileName + fileExt);

                    // build filename in backupfolder
                    string[] backupFiles = Directory.GetFiles(backupPath);
                    // The number is the count of all files already in backupPath plus one. For
                    // example, 8 files give "09" and 12 give "12", so it counts files rather than
                    // finding the highest number. When a backup of that name exists, for example
                    // after an earlier one was deleted, the next free number is taken.
                    int i = backupFiles.Length;
                    do
                    {
                        i++;
                        // BackupFileName is a format string that needs a {0} placeholder for the
                        // number. If it has none, every backup gets the same name.
                        fileName = string.Format(SYLAVEL.RenraTec.MTCopy.Common.Options.BackupFileName, i < 10 ? "0" + i : i.ToString());
                        fileName = Path.Combine(backupFolder.FullName, fileName + fileExt);
                    }
                    while (File.Exists(fileName) && SYLAVEL.RenraTec.MTCopy.Common.Options.BackupFileName.Contains("{0}"));

                    // copy the file found to that name
                    File.Copy(fromFile, fileName);

                    // save the value in the output variable
                    backupFileName = fileName;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// You can not use DirectoryInfo.GetFiles(...) with a delimiter.
        /// This method gets around that.
        /// </summary>
        public string[] GetFiles(string path, string searchPattern, SearchOption searchOption)
        {
            // Patterns are separated by '|', for example "*.txt|*.csv". A file matching two
            // patterns appears once.
            string[] searchPatterns = searchPattern.Split('|');
             List<string> files = new List<string>();
            foreach (string sp in searchPatterns)
                files.AddRange(System.IO.Directory.GetFiles(path, sp, searchOption));

            // Sorting merges the results of the separate patterns into one ordered list.
            files.Sort();
            return files.Distinct().ToArray();
        }

        #endregion
        #region IDisposable Members

        /// <summary>
        /// Closes and disconnects the RAPI object after usage.
        /// </summary>
        public void Dispose()
        {
            // Disconnects only while connected; the RAPI object is disposed either way.
            if (rapi != null && rapi.Connected)
            {
                rapi.Disconnect();
            }
            if (rapi != null)
            {
                rapi.Dispose();
            }
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
