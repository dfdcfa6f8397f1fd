using System;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using IXSANIX.Core.Error;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// The outcome of packing or unpacking the settings archive.
    /// </summary>
    public class CompressionResult
    {
        public bool Errors;
        public int FileCount;
        public string Message = "";
    }

    /// <summary>
    /// Export and import of the settings: the program folder's setting files are packed into one
    /// archive (zip format) and unpacked over the program folder again.
    /// </summary>
    public static class GZip
    {
        /// <summary>
        /// Packs the files, and the files below the folders, into destFolder\zipName; entry names
        /// are relative to baseFolder. Files that don't exist are left out.
        /// </summary>
        public static CompressionResult Compress(FileInfo[] files, string[] folders, string baseFolder, string destFolder, string zipName)
        {
            CompressionResult result = new CompressionResult();
            try
            {
                string target = Path.Combine(destFolder, zipName);
                if (File.Exists(target))
                {
                    File.Delete(target);
                }
                using (ZipArchive zip = ZipFile.Open(target, ZipArchiveMode.Create))
                {
                    if (files != null)
                    {
                        foreach (FileInfo file in files)
                        {
                            if (file != null && file.Exists)
                            {
                                zip.CreateEntryFromFile(file.FullName, EntryName(baseFolder, file.FullName));
                                result.FileCount++;
                            }
                        }
                    }
                    if (folders != null)
                    {
                        foreach (string folder in folders)
                        {
                            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                            {
                                zip.CreateEntryFromFile(file, EntryName(baseFolder, file));
                                result.FileCount++;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result.Errors = true;
                result.Message = ex.Message;
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
            return result;
        }

        private static string EntryName(string baseFolder, string file)
        {
            string full = Path.GetFullPath(file);
            string root = Path.GetFullPath(baseFolder);
            string name = full.StartsWith(root, StringComparison.OrdinalIgnoreCase) ? full.Substring(root.Length) : Path.GetFileName(full);
            return name.TrimStart('\\', '/').Replace('\\', '/');
        }

        /// <summary>
        /// Unpacks an exported settings archive over the program folder. The user settings in it
        /// (importusersetting001.config) replace the user's own at the next exit.
        /// </summary>
        public static CompressionResult ImportSetting(string fileName)
        {
            CompressionResult result = new CompressionResult();
            try
            {
                string baseFolder = AppDomain.CurrentDomain.BaseDirectory;
                using (ZipArchive zip = ZipFile.OpenRead(fileName))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        if (entry.Name == "")
                        {
                            continue;
                        }
                        string dest = Path.GetFullPath(Path.Combine(baseFolder, entry.FullName));
                        if (!dest.StartsWith(Path.GetFullPath(baseFolder), StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        Directory.CreateDirectory(Path.GetDirectoryName(dest));
                        entry.ExtractToFile(dest, true);
                        result.FileCount++;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Errors = true;
                result.Message = ex.Message;
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// At login: user settings imported for a user who had none yet become the working
        /// user.config.
        /// </summary>
        public static void ImportCurrentUserSetting()
        {
            try
            {
                string staged = AppDomain.CurrentDomain.BaseDirectory + "importusersetting001.config";
                if (!File.Exists(staged) || File.Exists(IXSANIX.Core.Data.IXSANIXDataCenter.Default.UserConfigFilePath))
                {
                    return;
                }
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                Directory.CreateDirectory(Path.GetDirectoryName(config.FilePath));
                File.Copy(staged, config.FilePath, true);
                File.Delete(staged);
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }
    }
}
