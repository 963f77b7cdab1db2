/*
 * Static helpers that delete items inside a given folder and return 1 if anything was removed, or
 * 0 otherwise. Any exception is swallowed and the result reached so far is returned. Access adds a
 * read right on a file and then removes it again.
 */
using System.IO;
using System.Security.AccessControl;

namespace zenteVo
{
    class Quickscan
    {
        public static int Filedelete(string filename, string file_path)
        {
            int result = 0;
            try
            {

                DirectoryInfo dinfo = new DirectoryInfo(file_path);
                FileInfo[] Files = dinfo.GetFiles();
                foreach (FileInfo file in Files)
                {
                    string full_file_name = file.Name.ToString();
                    // Names shorter than three characters are used whole so Substring cannot
                    // throw. "Default.ini" gives "Def" and is kept, while "ab" gives "ab".
                    string filter_file_name = full_file_name.Length >= 3 ? full_file_name.Substring(0, 3) : full_file_name;
                    // Only an exact, case-sensitive name match in the top level is deleted;
                    // subfolders are not searched.
                    if (filename == full_file_name)
                    {
                        if (filter_file_name != "Def")
                        {
                            file.Delete();
                            result = 1;
                        }
                    }
                }
                return result;
            }
            catch
            {
                return result;
            }

        }

        public static int folderdelete(string folder)
        {
            int result = 0;
            try
            {

                DirectoryInfo dinfo = new DirectoryInfo(folder);
                // Resets only the folder's own attributes; the subfolders and their contents keep
                // theirs.
                File.SetAttributes(folder, FileAttributes.Normal);
                DirectoryInfo[] dir = dinfo.GetDirectories();
                foreach (DirectoryInfo d in dir)
                {
                    // Each subfolder is deleted recursively, while files lying directly in the
                    // folder stay. If the third of five deletes throws, the result is still 1 from
                    // the first two.
                    d.Delete(true);
                    result = 1;
                }
                return result;
            }
            catch
            {
                return result;
            }
        }
        public void Access(string fileName)
        {
            // Get a FileSecurity object that represents the  
            // current security settings.
            FileSecurity fSecurity = File.GetAccessControl(fileName);

            // Add the FileSystemAccessRule to the security settings. 
            fSecurity.AddAccessRule(new FileSystemAccessRule("DomainName\\AccountName", FileSystemRights.ReadData, AccessControlType.Allow));

            // Set the new access settings.
            File.SetAccessControl(fileName, fSecurity);

            // Remove the FileSystemAccessRule from the security settings. 
            fSecurity.RemoveAccessRule(new FileSystemAccessRule("DomainName\\AccountName", FileSystemRights.ReadData, AccessControlType.Allow));

            // Set the new access settings.
            File.SetAccessControl(fileName, fSecurity);
        }
    }
}
