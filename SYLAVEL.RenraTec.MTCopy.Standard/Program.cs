/*
 * Starts the application: it makes sure two fixed directories on drive C exist, each with Backup
 * and Log subfolders, and then runs the standard main form until it closes. SetAccessControl
 * grants the local Users group access to a directory, first on the directory itself and then on
 * everything that inherits from it. It writes the new rules back only when both rule changes
 * succeed.
 */
using System;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.IO;

namespace SYLAVEL.RenraTec.MTCopy.Standard
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string overforDirectory = @"C:\Overfor\";
            string sylavelDirectory = @"C:\SYLAVEL\";
            // The subfolders are created only together with a missing top folder. If C:\Overfor
            // exists without its Backup or Log folder, neither is created here.
            if (!Directory.Exists(overforDirectory))
            {
                Directory.CreateDirectory(overforDirectory);
                Directory.CreateDirectory(overforDirectory + @"\Backup");
                Directory.CreateDirectory(overforDirectory + @"\Log");
            }
            if (!Directory.Exists(sylavelDirectory))
            {
                Directory.CreateDirectory(sylavelDirectory);
                Directory.CreateDirectory(sylavelDirectory + @"\Backup");
                Directory.CreateDirectory(sylavelDirectory + @"\Log");
            }
            // Blocks until the main form closes.
            Application.Run(new MTCopyStandard());
        }

        /// <summary>
        /// Sets FullControl RWX access for Users
        /// </summary>
        /// <param name="destinationDirectory">Path of the directory</param>
        /// <returns>Returns true if completed</returns>
        private static bool SetAccessControl(string destinationDirectory)
        {
            // FullControl already contains the read, write and execute rights, so the combined
            // value equals FullControl.
            FileSystemRights rights = FileSystemRights.Read | FileSystemRights.Write | FileSystemRights.FullControl | FileSystemRights.ExecuteFile;
            // This first rule has no inheritance flags, so it covers only the directory itself.
            FileSystemAccessRule ac = new FileSystemAccessRule("Users", rights,
                InheritanceFlags.None,
                PropagationFlags.NoPropagateInherit,
                AccessControlType.Allow);

            DirectoryInfo folder = new DirectoryInfo(destinationDirectory);
            DirectorySecurity access = folder.GetAccessControl(AccessControlSections.Access);

            bool resultBool = false;
            // Set replaces the Users Allow rules already in the access list with this rule; only
            // the in-memory copy changes at this point.
            access.ModifyAccessRule(AccessControlModification.Set, ac, out resultBool); //Set
            if (resultBool)
            {
                InheritanceFlags inheritance = InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit;
                // InheritOnly with container and object inheritance makes this second rule apply
                // to subfolders and files but not to the directory itself. Together with the first
                // rule, it extends the access to the whole tree.
                ac = new FileSystemAccessRule("Users", rights, inheritance, PropagationFlags.InheritOnly, AccessControlType.Allow);

                resultBool = false;
                access.ModifyAccessRule(AccessControlModification.Add, ac, out resultBool); //Add
                if (!resultBool)
                {
                    return false;
                }
                // The changes reach the directory only here, after both modifications report
                // success. Either failure returns false with nothing written.
                folder.SetAccessControl(access);
            }
            else
            {
                return false;
            }
            return true;
        }
    }
}
