/*
 * Moves exam media files between a file store and the local machine, using path rows that
 * AcFtpDownload.GetMediaInfo returns for an exam, file type and direction. AccessFileBase builds
 * the store object, an FTP client or a local folder, from AccessFileSetting. The AccessFile
 * methods then loop over the rows and call UploadFile, DownloadFile, RemoveFile or RenameFile on
 * it, most of them stopping at the first failure. The instance field accessFile is shared by the
 * upload methods and the local-FTP download methods. AccessFileBase also keeps FTP credentials in
 * static fields once they are read from the database.
 */
using System;
using System.Collections.Generic;
using IXSANIX.Core.AccessData;
using System.Data;
using System.IO;
using IXSANIX.Core.Data;
using System.Runtime.InteropServices;
namespace IXSANIX.Core.AccessFile
{
    public class AccessFile
    {
        /// <summary>
        /// Store object shared by UploadFiles, UploadFiles_BreakPoint and both DownloadToLocalFtp
        /// overloads. The upload methods set it back to null when they finish, so a later call with
        /// no access model builds a fresh default instance. The DownloadToLocalFtp overloads
        /// overwrite it and leave it set.
        /// </summary>
        IAccessFile accessFile;
        public static int UploadFileErrorCode = 0;
        /// <summary>
        /// Backing delegate for ProgessEvent. accessFile_ProgessEvent forwards the store's progress
        /// notifications to it.
        /// </summary>
        event ProgessEventHandler progessEvent;
        /// <summary>
        /// Native entry point in Transformer.dll that takes four strings marshalled as LPTStr and
        /// returns a uint. No method in this class calls it.
        /// </summary>
        [DllImport(@"Transformer.dll")]
        public static extern uint UpdateXMLToDAT110([In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpDAT110SrcFileName,
                                                             [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpXmlSrcFileName, [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpDAT110DestFileName, [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpAdjustmentInfo);

        public event ProgessEventHandler ProgessEvent
        {
            add { progessEvent += value; }
            remove { progessEvent -= value; }
        }

        #region Normal File
        /// <summary>
        /// Downloads one DAT file of the exam to the local path. When several rows come back, the
        /// loop keeps only the path of the last one. It returns the DownloadFile result, or -1 when
        /// the exam has no DAT rows.
        /// </summary>
        int Download(string examID, string path)
        {
            IAccessFile accessFile = AccessFileBase.GetInstance();
            AcFtpDownload downLoad = AcFtpDownload.GetInstance();
            string strFilename = null;

            DataTable dt = downLoad.GetMediaInfo(examID, "DAT", "download");
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    strFilename = dr["path"].ToString();
                }
                return accessFile.DownloadFile(path, strFilename);
            }
            return -1;
        }

        /// <summary>
        /// Uploads one file to the path of the last "download" row that matches its upper-cased
        /// extension. Path.GetExtension keeps the leading dot, so a file named a.dat queries the
        /// type ".DAT". Returns the UploadFile result, or -1 when no row matches.
        /// </summary>
        int Upload(string filename, string examID)
        {

            IAccessFile accessFile = AccessFileBase.GetInstance();
            AcFtpDownload downLoad = AcFtpDownload.GetInstance();
            string remotePath = null;

            DataTable dt = downLoad.GetMediaInfo(examID, Path.GetExtension(filename).ToUpper(), "download");
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    remotePath = dr["path"].ToString();
                }
                return accessFile.UploadFile(filename, remotePath);
            }

            return -1;
        }

        /// <summary>
        /// Picks the store by the given access model ("Network" or "Local") before delegating. The
        /// next overload only creates a default instance when the field is still null, so the store
        /// chosen here is the one it uses.
        /// </summary>
        public int UploadFiles(string examID, List<string> fileNames, out List<string> listFileNamesInServer, string accessModel)
        {
            accessFile = AccessFileBase.GetInstance(accessModel);
            return UploadFiles(examID, fileNames, out listFileNamesInServer);

        }

        /// <summary>
        /// Returns 0 on success, -1 on bad arguments, or the first negative UploadFile result.
        /// listFileNamesInServer receives the server path of each file uploaded before any failure.
        /// </summary>
        public int UploadFiles(string examID, List<string> fileNames, out List<string> listFileNamesInServer)
        {

            int iResult = 0;
            listFileNamesInServer = new List<string>();

            if (string.IsNullOrEmpty(examID) || fileNames == null || fileNames.Count == 0)
            {
                iResult = -1;
                return iResult;
            }


            if (accessFile == null)
            {
                accessFile = AccessFileBase.GetInstance();
            }

            // Subscribes to the store's progress so callers of this class's ProgessEvent see
            // upload progress.
            accessFile.ProgessEvent += new ProgessEventHandler(accessFile_ProgessEvent);
            AcFtpDownload downLoad = AcFtpDownload.GetInstance();

            string remotePath = null;
            // A query with an empty type decides which branch runs. If it returns rows, each file
            // is matched to its own server path by extension. If not, all files go into a folder
            // named after today's date.
            DataTable dt = downLoad.GetMediaInfo(examID, "", "upload");
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (string filename in fileNames)
                {
                    // A file whose extension has no "upload" rows is skipped: it is not uploaded,
                    // it is not added to the list, and iResult is left unchanged.
                    dt = downLoad.GetMediaInfo(examID, Path.GetExtension(filename).ToUpper().Trim('.'), "upload");
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // With several rows for one extension, the right row is chosen by the
                        // local file name. With exactly one row, that row is used directly.
                        if (dt.Rows.Count > 1)
                        {
                            string[] arrupdf = new string[dt.Rows.Count];
                            for (int m = 0; m < dt.Rows.Count; m++)
                            {

                                arrupdf[m] = dt.Rows[m]["path"].ToString();
                            }


                            FileInfo fileInfo = new FileInfo(filename);
                            string fileName = fileInfo.Name;
                            string fileExtension = fileInfo.Extension;


                            for (int i = 0; i < arrupdf.Length; i++)
                            {
                                // The file name without its extension must occur in the server
                                // path. For example, C:\in\rec1.pdf gives Name "rec1.pdf" and
                                // Extension ".pdf", so the search text is "rec1" and a row
                                // "/ex/rec1.pdf" matches. Every matching row gets an upload of the
                                // same local file.
                                if (arrupdf[i].ToString().Contains(fileName.Replace(fileExtension, "")))
                                {
                                    remotePath = arrupdf[i];
                                    iResult = accessFile.UploadFile(filename, remotePath);


                                    // The first failed upload stops the matching and leaves
                                    // iResult negative. The outer file loop then stops as well.
                                    if (iResult < 0)
                                    {
                                        break;
                                    }
                                    listFileNamesInServer.Add(remotePath);
                                }
                            }
                            if (iResult < 0)
                            {
                                break;
                            }
                        }
                        else
                        {

                            remotePath = dt.Rows[0]["path"].ToString();
                            iResult = accessFile.UploadFile(filename, remotePath);
                            if (iResult < 0)
                            {
                                break;
                            }
                            listFileNamesInServer.Add(remotePath);
                        }

                    }
                }
            }
            else
            {//如果当前检查ID在系统中不存在(可能为非预约检查安排的手工检查),则按 /年（4位）/月(2位,未满2位补0)/日(2位，未满2位补0) 的结构上传到服务器的此文件夹中
                // Each date part is zero-padded, so month 3 becomes "03" and the folder always has
                // the form /yyyy/MM/dd.
                string yearString = DateTime.Now.Year.ToString("0000");
                string monthString = DateTime.Now.Month.ToString("00");
                string dayString = DateTime.Now.Day.ToString("00");
                string remotePathString = "/" + yearString + "/" + monthString + "/" 
                    + dayString;
                
                // All files go up in one call to the store. On success their server names are
                // built from that folder plus each bare file name.
                iResult = accessFile.UploadFiles(fileNames, remotePathString);
                if(iResult == 0)
                {
                    foreach(string fileName in fileNames)
                    {
                        listFileNamesInServer.Add(remotePathString+"/"+Path.GetFileName(fileName));
                    }
                }
            }

            // Clears the store so the next call without an access model builds a new default
            // instance.
            accessFile = null;
            if (iResult == 0)
            {
                // Runs only when iResult is 0. iResult starts at 0, so this also runs when no file
                // found a matching row and nothing was uploaded.
                IXSANIX.Core.ElectronicSignature.AddElecSign.UpdateEXAM_MASTER(IXSANIXDataCenter.Default.User, fileNames, examID);
            }
            return iResult;
        }

        /// <summary>
        /// Uploads each file to the path of its first "upload" row, with the extension replaced by
        /// the local file's own. Each upload goes through the store's UploadFiles_BreakPoint. After
        /// that, every server file goes through a rename step. The method returns 0 only if every
        /// file was uploaded and every rename returned 0; otherwise it returns -1.
        /// </summary>
        public int UploadFiles_BreakPoint(string examID, List<string> fileNames, out List<string> listFileNamesInServer)
        {
            int iResult = 0;
            listFileNamesInServer = new List<string>();

            if (string.IsNullOrEmpty(examID) || fileNames == null || fileNames.Count == 0)
            {
                iResult = -1;
                return iResult;
            }

            if (accessFile == null)
            {
                accessFile = AccessFileBase.GetInstance();
            }

            AcFtpDownload downLoad = AcFtpDownload.GetInstance();

            string remotePathTem = "";
            string extension;
            DataTable dt;
            FileInfo fileInfo;
            foreach (string filename in fileNames)
            {
                extension = Path.GetExtension(filename).ToUpper().Trim('.');
                dt = downLoad.GetMediaInfo(examID, extension, "upload");
                if (dt != null && dt.Rows.Count >= 1)
                {
                    fileInfo = new FileInfo(filename);
                    // Path.ChangeExtension keeps the directory and base name of the row path. For
                    // example, row "/ex/r1.dat" with a local file "a.DAT" gives "/ex/r1.DAT".
                    remotePathTem = Path.ChangeExtension(dt.Rows[0]["path"].ToString(), fileInfo.Extension);

                    iResult = accessFile.UploadFiles_BreakPoint(filename, remotePathTem);

                    if (iResult < 0)
                    {
                        break;
                    }
                    listFileNamesInServer.Add(remotePathTem);
                }

            }
            accessFile = null;
            if (iResult == 0)
            {
                IXSANIX.Core.ElectronicSignature.AddElecSign.UpdateEXAM_MASTER(IXSANIXDataCenter.Default.User, fileNames, examID);
            }

            // A file with no media rows is never added to the list. The count check then fails,
            // and the method returns -1 without renaming anything.
            if (listFileNamesInServer.Count == fileNames.Count)
            {
                int suscsefileNames = 0;
                // accessFile was cleared just above, so this always builds a new default instance
                // for the renames.
                if (accessFile == null)
                {
                    accessFile = AccessFileBase.GetInstance();
                }
                for (int srvCout = 0; srvCout < listFileNamesInServer.Count; srvCout++)
                {
                    string srvstr = Path.GetFileName(listFileNamesInServer[srvCout]);
                    // RenameFile receives the server path with ".old" appended, together with the
                    // bare file name. Only calls that return 0 are counted as successes.
                    if (accessFile.RenameFile(listFileNamesInServer[srvCout] + ".old", srvstr) == 0)
                    {
                        suscsefileNames++;
                    }
                }
                if (suscsefileNames == listFileNamesInServer.Count)
                {
                    return 0;
                }
                return -1;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Re-raises store progress on this object's event. The null check skips the call when
        /// nobody has subscribed.
        /// </summary>
        void accessFile_ProgessEvent(object source, ProgressEventArgs args)
        {
            if (progessEvent != null)
            {
                progessEvent(source, args);
            }
        }

        /// <summary>
        /// Downloads every file recorded for the exam into the user data folder under the exam ID.
        /// It returns 0 on success, -1 when there are no rows, or the first nonzero DownloadFile
        /// result. listFileNames holds only the local paths that downloaded before any failure.
        /// </summary>
        public int DownloadFilesByExamID(string examID, out List<string> listFileNames)
        {
            listFileNames = new List<string>();
            int iResult = 0;
            IAccessFile accessFile = AccessFileBase.GetInstance();
            AcFtpDownload downLoad = AcFtpDownload.GetInstance();
            string remotePath = null;
            string localePath = "";

            DataTable dt = downLoad.GetMediaInfo(examID, "", "download");
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    remotePath = dr["path"].ToString();
                    localePath = GetLocaleDataPath(examID, remotePath);
                    iResult = accessFile.DownloadFile(localePath, remotePath);
                    if (iResult != 0)
                    {
                        break;
                    }
                    listFileNames.Add(localePath);
                }
            }
            else
            {
                iResult = -1;
            }
            return iResult;
        }

        /// <summary>
        /// Works like DownloadFilesByExamID, but it finds the rows by GUID and uses the GUID as the
        /// local folder name. It returns 0 when the row set is empty of failures, -1 when there are
        /// no rows, or the first nonzero DownloadFile result.
        /// </summary>
        public int DownloadFilesByGUID(string GUID, out List<string> listFileNames)
        {
            listFileNames = new List<string>();
            int iResult = 0;
            IAccessFile accessFile = AccessFileBase.GetInstance();
            AcFtpDownload downLoad = AcFtpDownload.GetInstance();
            string remotePath = null;
            string localePath = "";

            DataTable dt = downLoad.GetMediaInfoByGuid(GUID, "");
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    remotePath = dr["path"].ToString();
                    localePath = GetLocaleDataPath(GUID, remotePath);
                    iResult = accessFile.DownloadFile(localePath, remotePath);
                    if (iResult != 0)
                    {
                        break;
                    }
                    listFileNames.Add(localePath);
                }

                return iResult;
            }
            else
            {
                iResult = -1;
            }
            return iResult;
        }

        /// <summary>
        /// Builds UserDataFolder\examID\fileName and creates the folder first if it is missing. For
        /// example, UserDataFolder "D:\data", examID "E1" and remote "/x/r.dat" give
        /// "D:\data\E1\r.dat". Two rows with the same file name map to the same local path.
        /// </summary>
        string GetLocaleDataPath(string examID, string filePath)
        {
            string userDataPath = IXSANIXDataCenter.Default.UserDataFolder + "\\" + examID + "\\";
            DirectoryInfo dir = new DirectoryInfo(userDataPath);
            if (!dir.Exists)
            {
                dir.Create();
            }

            return userDataPath + Path.GetFileName(filePath);

        }

        /// <summary>
        /// Removes every server file recorded for the exam. It returns -1 at the first RemoveFile
        /// that reports false, and any files removed before that point stay removed. It also
        /// returns -1 when there are no rows, and 0 when all removals succeed.
        /// </summary>
        public int DeleteFilesByExamID(string examID)
        {
            int iResult = 0;
            IAccessFile accessFile = AccessFileBase.GetInstance();
            AcFtpDownload downLoad = AcFtpDownload.GetInstance();
            string remotePath = null;
            bool bResult = false;

            DataTable dt = downLoad.GetMediaInfo(examID, "", "download");
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    remotePath = dr["path"].ToString();
                    bResult = accessFile.RemoveFile(remotePath);
                    if (bResult == false)
                    {
                        iResult = -1;
                        return iResult;
                    }
                }
                return iResult;
            }
            else
            {
                iResult = -1;
            }
            return iResult;

        }

        /// <summary>
        /// Downloads the files listed in the caller's table into a device and patient folder under
        /// the local FTP root. It returns -2 if the root does not exist, -1 for an empty or null
        /// table, 0 when all files download, or the first nonzero DownloadFile result.
        /// </summary>
        public int DownloadToLocalFtp(DataTable dt, string deviceId, string patientId)
        {
            int iResult = 0;

            AccessFileSetting af = new AccessFileSetting();
            string localFtpPath = af.GetLocalFtpPath();

            if (!Directory.Exists(localFtpPath))
            {
                return -2;
            }

            // The files are staged under BRALETIA110DOWNLOAD\deviceId\patientId inside the local FTP
            // root.
            string strLocaleFtp = localFtpPath + "\\BRALETIA110DOWNLOAD\\" + deviceId + "\\" + patientId;
            DirectoryInfo diLocaleFtp = new DirectoryInfo(strLocaleFtp);
            if (!diLocaleFtp.Exists)
            {
                diLocaleFtp.Create();
            }


            accessFile = AccessFileBase.GetInstance();

            string remotePath = null;



            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    remotePath = dr["path"].ToString();

                    iResult = accessFile.DownloadFile(strLocaleFtp + "\\" + Path.GetFileName(remotePath), remotePath);

                    if (iResult != 0)
                    {
                        break;
                    }
                }

                return iResult;
            }
            else
            {
                iResult = -1;
            }
            return iResult;

        }

        /// <summary>
        /// Downloads the DAT files of each exam into SENDTOECG under the local FTP root and returns
        /// how many files arrived. It returns 0 for null or empty input, -2 if the root is missing,
        /// and -1 as soon as an exam has no DAT rows. A failed download returns its own code at
        /// once. Files already downloaded stay in the folder in every case.
        /// </summary>
        public int DownloadToLocalFtp(string[] examId)
        {
            if (examId == null || examId.Length == 0)
            {
                return 0;
            }

            int iResult = 0;
            int index = 0;
            AccessFileSetting af = new AccessFileSetting();
            string localFtpPath = af.GetLocalFtpPath();

            if (!Directory.Exists(localFtpPath))
            {
                return -2;
            }

            string strLocaleFtp = localFtpPath + "\\SENDTOECG";
            DirectoryInfo diLocaleFtp = new DirectoryInfo(strLocaleFtp);
            if (!diLocaleFtp.Exists)
            {
                diLocaleFtp.Create();
            }

            accessFile = AccessFileBase.GetInstance();

            AcFtpDownload downLoad = AcFtpDownload.GetInstance();
            string remotePath = null;

            for (int i = 0; i < examId.Length; i++)
            {
                DataTable dt = downLoad.GetMediaInfo(examId[i], "DAT", "download");
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        remotePath = dr["path"].ToString();

                        iResult = accessFile.DownloadFile(strLocaleFtp + "\\" + Path.GetFileName(remotePath), remotePath);

                        if (iResult == 0)
                        {
                            index++;
                        }
                        else
                        {
                            return iResult;
                        }

                    }
                }
                else
                {
                    return -1;
                }
            }

            return index;
        }

        /// <summary>
        /// Copies all files of each exam into SENDTOECG and returns the local paths of the
        /// downloaded DAT files. Exams with no rows and failed downloads are skipped without
        /// notice. Null input, empty input or a missing FTP root give an empty list.
        /// </summary>
        public List<string> DownloadToLocalFtpToBraletia(string[] examId)
        {
            List<string> result = new List<string>();
            if (examId == null || examId.Length == 0)
            {
                return result;
            }

            int iResult = 0;

            AccessFileSetting af = new AccessFileSetting();
            string localFtpPath = af.GetLocalFtpPath();

            if (!Directory.Exists(localFtpPath))
            {
                return result;
            }

            string strLocaleFtp = localFtpPath + "\\SENDTOECG";
            DirectoryInfo diLocaleFtp = new DirectoryInfo(strLocaleFtp);
            if (!diLocaleFtp.Exists)
            {
                diLocaleFtp.Create();
            }

            accessFile = AccessFileBase.GetInstance();

            AcFtpDownload downLoad = AcFtpDownload.GetInstance();
            string remotePath = null;

            for (int i = 0; i < examId.Length; i++)
            {
                DataTable dt = downLoad.GetMediaInfo(examId[i], "", "download");
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        remotePath = dr["path"].ToString();
                        string localeFileName = strLocaleFtp + "\\" + Path.GetFileName(remotePath);
                        iResult = accessFile.DownloadFile(localeFileName, remotePath);

                        if (iResult == 0)
                        {
                            // Only the exact forms ".dat" and ".DAT" are checked, so a name such
                            // as "r.Dat" is downloaded but not returned.
                            if (localeFileName.Contains(".dat") || localeFileName.Contains(".DAT"))
                            {
                                result.Add(localeFileName);
                            }

                        }
                    }
                }

            }
            return result;
        }


        /// <summary>
        /// Puts the exam's files under a "collectionData" folder on the store and records them
        /// through SaveCollectDataPath. The FTP branch downloads each file to the user data folder
        /// and uploads it again under collectionData. The local branch copies each file into
        /// DefaultFolder plus collectionData. The method returns 1 on success and a negative
        /// UploadFile or DownloadFile result as it stands. It returns -1 when the local branch
        /// finds no rows, and -9 when recording fails or no file list was built.
        /// </summary>
        public int CopyToCollectionData(string examId)
        {
            int ret = 0;
            IAccessFile accessFile = AccessFileBase.GetInstance();
            string[] filePath = null;
            string[] extension = null;
            // If GetInstance returned null or another store type, neither branch runs, extension
            // stays null, and the method returns -9.
            if (accessFile is AccessFileFtp)
            {
                List<string> listFileNames = new List<string>();
                if (DownloadFilesByExamID(examId, out listFileNames) == 0)
                {
                    filePath = new string[listFileNames.Count];
                    extension = new string[listFileNames.Count];
                    int i = 0;
                    foreach (string f in listFileNames)
                    {
                        // The stored path is relative, for example "collectionData\r.dat", and the
                        // same string is used as the upload target.
                        string fileName = "collectionData\\" + Path.GetFileName(f);
                        filePath[i] = fileName;
                        extension[i++] = Path.GetExtension(f);
                        ret = accessFile.UploadFile(f, fileName);
                        if (ret < 0)
                        {
                            return ret;
                        }
                    }
                }
                else
                {
                    extension = null;
                }
            }
            else if (accessFile is AccessFileLocal)
            {
                AccessFileLocal localFile = accessFile as AccessFileLocal;

                // DefaultFolder is joined to "collectionData" without a separator, so it has to
                // end with one for the folder to sit inside it.
                if (!Directory.Exists(localFile.DefaultFolder + "collectionData"))
                {
                    Directory.CreateDirectory(localFile.DefaultFolder + "collectionData");
                }
                AcFtpDownload downLoad = AcFtpDownload.GetInstance();
                string remotePath = null;

                DataTable dt = downLoad.GetMediaInfo(examId, "", "download");
                if (dt != null && dt.Rows.Count > 0)
                {
                    filePath = new string[dt.Rows.Count];
                    extension = new string[dt.Rows.Count];
                    int i = 0;
                    foreach (DataRow dr in dt.Rows)
                    {
                        remotePath = dr["path"].ToString();

                        string fileName = "collectionData\\" + Path.GetFileName(remotePath);

                        filePath[i] = fileName;
                        extension[i++] = Path.GetExtension(remotePath);


                        ret = localFile.DownloadFile(localFile.DefaultFolder + "collectionData\\" + Path.GetFileName(remotePath), remotePath);

                        if (ret < 0)
                        {
                            return ret;
                        }
                    }
                }
                else
                {
                    return -1;
                }
            }


            // The same filePath and extension arrays that were filled above are passed on, and "1"
            // is sent as the second argument.
            AcUcSearch ucSearch = AcUcSearch.GetacUcSearchInstance();
            if (extension != null)
            {
                ret = ucSearch.SaveCollectDataPath(examId, "1", filePath, extension);
            }
            else
                ret = -9;
            if (ret >= 0)
            {
                ret = 1;
            }
            else
                ret = -9;
            return ret;
        }

        /// <summary>
        /// Downloads the files recorded by SaveCollectDataPath, read from the "filepath" column,
        /// into the exam's user data folder. It stops at the first failure and returns its code,
        /// returns -1 when nothing is recorded, and returns 0 on success. listFileNames holds the
        /// local paths downloaded so far.
        /// </summary>
        public int DownloadFromCollectionDataByExamID(string examID, out List<string> listFileNames)
        {
            listFileNames = new List<string>();
            int iResult = 0;
            IAccessFile accessFile = AccessFileBase.GetInstance();
            AcUcSearch ucSearch = AcUcSearch.GetacUcSearchInstance();
            string remotePath = null;
            string localePath = "";

            DataTable dt = ucSearch.GetCollectDataPath(examID);
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    remotePath = dr["filepath"].ToString();
                    localePath = GetLocaleDataPath(examID, remotePath);
                    iResult = accessFile.DownloadFile(localePath, remotePath);
                    if (iResult == 0)
                    {
                        listFileNames.Add(localePath);
                    }
                    else
                    {
                        break;
                    }

                }

                return iResult;
            }
            else
            {
                iResult = -1;
            }
            return iResult;
        }

        /// <summary>
        /// Builds a fresh store for every call. In Network mode GetInstance can return null when no
        /// media row is found, and this call then throws.
        /// </summary>
        public DateTime? GetLastModified(string fileName)
        {
            IAccessFile accessFile = AccessFileBase.GetInstance();
            return accessFile.GetLastModified(fileName);
        }
        #endregion
    }

    /// <summary>
    /// Factory for the store object. It chooses by access model, returns null for any unknown
    /// model, and keeps FTP credentials read from the database in static fields.
    /// </summary>
    public abstract class AccessFileBase
    {
        /// <summary>
        /// Set back to null at the start of each GetInstance call, so every call returns a new
        /// object and never a cached one.
        /// </summary>
        static IAccessFile accessFile;
        /// <summary>
        /// Credentials read from the current media row. They are queried only while Ip is null, and
        /// they are then reused by every later Network-mode call that has no Url setting.
        /// </summary>
        public static string Ip = null;
        public static string Port = null;
        public static string User = null;
        public static string Password = null;
        /// <summary>
        /// Builds the store from the access model in the settings. For "Network", a non-empty Url
        /// means the settings supply the credentials; otherwise the static cache is used, and it is
        /// filled on first use. It returns null when no media row is found or the model is neither
        /// "Network" nor "Local".
        /// </summary>
        public static IAccessFile GetInstance()
        {
            accessFile = null;
            AccessFileSetting m_Setting = new AccessFileSetting();
            bool bflag = true;

            switch (m_Setting.AccessModel)
            {
                case "Network":
                    AccessFileFtp m_AccessFileFtp = new AccessFileFtp();

                    if (!string.IsNullOrEmpty(m_Setting.Url))
                    {
                        m_AccessFileFtp.IP = m_Setting.Url;
                        m_AccessFileFtp.Port = m_Setting.Port;
                        m_AccessFileFtp.User = m_Setting.User;
                        m_AccessFileFtp.Password = m_Setting.Password;
                    }
                    else
                    {
                        if (Ip == null)
                        {
                            Core.AccessData.AcAutoMatch autoMatch = Core.AccessData.AcAutoMatch.GetAutoMatch();
                            DataTable dt = autoMatch.GetCurrentMedia();
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                Ip = dt.Rows[0]["host_name"].ToString();
                                Port = dt.Rows[0]["port"].ToString();
                                User = dt.Rows[0]["user_name"].ToString();
                                Password = dt.Rows[0]["user_pwd"].ToString();
                            }
                            else
                            {
                                // Ip stays null here, so the next call queries the media table
                                // again instead of using empty credentials.
                                bflag = false;
                            }
                        }
                        m_AccessFileFtp.IP = Ip;
                        m_AccessFileFtp.Port = Port;
                        m_AccessFileFtp.User = User;
                        m_AccessFileFtp.Password = Password;
                    }

                    m_AccessFileFtp.SubFolder = m_Setting.SubFolder;
                    m_AccessFileFtp.TransportMode = m_Setting.TransportMode;


                    if (bflag)
                    {
                        accessFile = m_AccessFileFtp;
                    }
                    else
                    {
                        accessFile = null;
                    }

                    break;
                case "Local":
                    AccessFileLocal m_localFile = new AccessFileLocal();
                    m_localFile.DefaultFolder = m_Setting.SaveFilePath;
                    accessFile = m_localFile;

                    break;
            }
            return accessFile;
        }

        /// <summary>
        /// Builds the store for an explicit model. Unlike the overload above, "Network" always
        /// takes its credentials from the settings and has no database fallback, so an empty Url is
        /// passed through as is.
        /// </summary>
        public static IAccessFile GetInstance(string accessModel)
        {
            accessFile = null;
            AccessFileSetting m_Setting = new AccessFileSetting();

            switch (accessModel)
            {
                case "Network":
                    AccessFileFtp m_AccessFileFtp = new AccessFileFtp();
                    m_AccessFileFtp.IP = m_Setting.Url;
                    m_AccessFileFtp.Port = m_Setting.Port;
                    m_AccessFileFtp.User = m_Setting.User;
                    m_AccessFileFtp.Password = m_Setting.Password;
                    m_AccessFileFtp.SubFolder = m_Setting.SubFolder;
                    m_AccessFileFtp.TransportMode = m_Setting.TransportMode;
                    accessFile = m_AccessFileFtp;

                    break;
                case "Local":
                    AccessFileLocal accessFileLocal = new AccessFileLocal();
                    accessFileLocal.DefaultFolder = m_Setting.SaveFilePath;
                    accessFile = accessFileLocal;

                    break;
            }
            return accessFile;
        }


    }
}
