/*
 * Downloads an exam's files from the server into a local folder for that exam, then refreshes the
 * exam's XML with database values. A download method asks AcFtpDownload for the exam's media rows
 * and turns each PATH into a UriInfo. It maps each one to a path under UserDataFolder\examID,
 * queues it with AddFile, and runs the whole queue with the base class's DownloadFiles. When that
 * succeeds, the first downloaded XML file is loaded as ExamInformation, merged with database data
 * through MergeFiles.UpdateDbToXml, and saved. The exam-ID downloads write failures to the error
 * log and return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using MultiLanguageLibrary;
using IXSANIX.Core.Scan;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.AccessData;

namespace IXSANIX.Core.UI
{
    public class FileDownloader : FileTransmission
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        System.ComponentModel.IContainer components;
        string hostUrl = string.Empty;
        string hostPort = string.Empty;

        public FileDownloader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 记录同步数据的日志
        /// </summary>
        /// <param name="time">时间</param>
        /// <param name="localPath">客户端访问服务器路径</param>
        private void WriteLog(string time, string localPath)
        {
            try
            {
                // Append is false, so any earlier content is replaced and the file holds only the
                // latest time string, written in Encoding.Default.
                System.IO.StreamWriter writer = new System.IO.StreamWriter(localPath, false, System.Text.Encoding.Default);
                writer.WriteLine(time);
                writer.Flush();
                writer.Close();
            }
            catch (Exception ex)
            {
                // The path is logged with the exception so the failing file can be found; no
                // exception leaves this method.
                ErrorProcessing.WriteErrorLog(localPath + "\r\n" + ex.ToString());
            }

        }
        /// <summary>
        /// 根据Report.ID通过ftp上下载文件
        /// </summary>
        /// <param name="examID"></param>
        /// <returns></returns>
        public bool DownloadFilesByExamID(string examID, out List<string> listFileNames)
        {
            // Assigned before the try so the out value is always set. After an exception it keeps
            // the paths queued so far, and on a false result it still lists every queued path.
            listFileNames = new List<string>();
            try
            {
                // Each UriInfo from this query has only its path set, so the host, user and
                // password passed to AddFile are whatever UriBuilder and UriInfo hold by default.
                List<UriInfo> uris = GetFileUrInfo(examID);

                string localPath = "";
                string dataPath = "";
                string fileName;
                foreach (UriInfo uri in uris)
                {
                    localPath = GetLocaleDataPath(examID, uri.uriBuilder.Uri.LocalPath);
                    // Splits the server path into folder and file. For example, LocalPath
                    // "/exam/E1/a.xml" gives dataPath "/exam/E1" and a local path of
                    // UserDataFolder\E1\a.xml when examID is "E1". A file at the server root,
                    // "/a.xml", gives an empty dataPath.
                    dataPath = uri.uriBuilder.Uri.LocalPath.Substring(0, uri.uriBuilder.Uri.LocalPath.LastIndexOf('/'));
                    // Builds the progress caption from the translated "DownloadingFile" text, with
                    // the extension (for example ".pdf") as its format argument. A text without a
                    // {0} placeholder ignores it.
                    fileName = string.Format(MultiLanguageSet.GetString("DownloadingFile", "正在下载文件..."), Path.GetExtension(localPath));
                    AddFile(uri.uriBuilder.Host, uri.user, uri.password, dataPath, localPath, fileName);
                    listFileNames.Add(localPath);
                }
                // All AddFile calls must come first, because this single call transfers the whole
                // queue.
                bool result = DownloadFiles();



                if (result)
                {
                    string xmlPath = "";
                    // Find returns the first matching path. If no XML file was listed, xmlPath is
                    // null and that null goes straight to LoadXMLFile.
                    xmlPath = listFileNames.Find(ExamInformation.IsXmlFile);
                    string binPath = listFileNames.Find(ExamInformation.IsDat);
                    ExamInformation examInfo = new ExamInformation();
                    examInfo.LoadXMLFile(xmlPath);
                    // The merge returns a new object that replaces examInfo, and SaveXMLFile
                    // persists that merged result.
                    examInfo = new MergeFiles().UpdateDbToXml(examInfo, AutoMatch.MATCH_TYPE.straitForward);
                    examInfo.SaveXMLFile();
                }
                // True means both the downloads and the XML update finished. An exception during
                // the merge turns a successful download into false.
                return result;
            }
            catch (Exception e)
            {
                ErrorProcessing.WriteErrorLog(e.Message + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Same flow as the single-argument overload; the flag only selects which media rows are
        /// queried.
        /// </summary>
        public bool DownloadFilesByExamID(string examID, bool isGetPDF_JPG_BMP, out List<string> listFileNames)
        {
            listFileNames = new List<string>();
            try
            {
                // With the flag set, files are listed in type order PDF, JPG, BMP, XML, arc, zarc.
                // Two rows with the same file name share one local path.
                List<UriInfo> uris = GetFileUrInfo(examID, isGetPDF_JPG_BMP);

                string localPath = "";
                string dataPath = "";
                string fileName;
                foreach (UriInfo uri in uris)
                {
                    localPath = GetLocaleDataPath(examID, uri.uriBuilder.Uri.LocalPath);
                    dataPath = uri.uriBuilder.Uri.LocalPath.Substring(0, uri.uriBuilder.Uri.LocalPath.LastIndexOf('/'));
                    fileName = string.Format(MultiLanguageSet.GetString("DownloadingFile", "正在下载文件..."), Path.GetExtension(localPath));
                    AddFile(uri.uriBuilder.Host, uri.user, uri.password, dataPath, localPath, fileName);
                    listFileNames.Add(localPath);
                }
                bool result = DownloadFiles();
                if (result)
                {
                    string xmlPath = "";
                    xmlPath = listFileNames.Find(ExamInformation.IsXmlFile);
                    string binPath = listFileNames.Find(ExamInformation.IsDat);

                    ExamInformation examInfo = new ExamInformation();
                    examInfo.LoadXMLFile(xmlPath);
                    examInfo = new MergeFiles().UpdateDbToXml(examInfo, AutoMatch.MATCH_TYPE.straitForward);
                    examInfo.SaveXMLFile();
                }
                return result;
            }
            catch (Exception e)
            {
                ErrorProcessing.WriteErrorLog(e.Message + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Fetches one XML file by guid directly, outside the AddFile queue, into a local folder
        /// named after the guid.
        /// </summary>
        public bool DownloadXmlFile(string guid, out string xmlPath)
        {
            xmlPath = string.Empty;
            try
            {
                UriBuilder uri = GetFileUriBuilderByGuid(guid, IXSANIXDataCenter.DataType.XmlFile);
                // Without a builder it returns false and xmlPath stays empty.
                if (uri != null)
                {
                    xmlPath = GetLocaleDataPath(guid, uri.Uri.LocalPath);
                    return DownloadFiles(uri, xmlPath);
                }
                return false;
            }
            catch (WebException e)
            {
                ErrorProcessing.WriteErrorLog(e.Message + e.StackTrace);
                return false;

            }
        }

        private Uri GetFileUri(string examID, IXSANIXDataCenter.DataType fileType)
        {
            return null;
        }

        private List<Uri> GetFileUris(string examID)
        {
            return new List<Uri>();
        }

        /// <summary>
        /// 取文件的URL 返回UriInfo类的列表
        /// 注:显示机上有数据,用户信息可为空
        /// </summary>
        /// <param name="examID"></param>
        /// <returns>
        /// List_UriInfo类的列表
        /// </returns>
        private List<UriInfo> GetFileUrInfo(string examID)
        {
            List<UriInfo> listUriInfo = new List<UriInfo>();
            // An empty type with "download" selects the rows. A null or empty table yields an
            // empty list, so nothing is queued.
            DataTable dt = AcFtpDownload.GetInstance().GetMediaInfo(examID, "", "download");
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    UriBuilder uri = new UriBuilder();
                    // DataRow values are converted with ToString, so a DBNull PATH becomes an
                    // empty path.
                    uri.Path = dr["PATH"].ToString();
                    UriInfo uriinfo = new UriInfo();
                    uriinfo.uriBuilder = uri;
                    listUriInfo.Add(uriinfo);
                }
            }
            return listUriInfo;
        }

        private List<UriInfo> GetFileUrInfo(string examID, bool isGetPDF_JPD_BMP)
        {
            List<UriInfo> listUriInfo = new List<UriInfo>();

            #region AC层
            AcFtpDownload acFtpDownload = AcFtpDownload.GetInstance();
            // True runs six separate type queries with an empty third argument. False runs the
            // same single "download" query as the one-argument overload.
            if (isGetPDF_JPD_BMP)
            {
                DataTable dt = acFtpDownload.GetMediaInfo(examID, "PDF", "");
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        UriBuilder uri = new UriBuilder();
                        uri.Path = dr["PATH"].ToString();
                        UriInfo uriinfo = new UriInfo();
                        uriinfo.uriBuilder = uri;
                        listUriInfo.Add(uriinfo);
                    }
                }
                // Clear is called on the previous table before the next query replaces it, and is
                // skipped when that query returned no table, so the remaining types are still
                // queried.
                if (dt != null) dt.Clear();
                dt = acFtpDownload.GetMediaInfo(examID, "JPG", "");
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        UriBuilder uri = new UriBuilder();
                        uri.Path = dr["PATH"].ToString();
                        UriInfo uriinfo = new UriInfo();
                        uriinfo.uriBuilder = uri;
                        listUriInfo.Add(uriinfo);
                    }
                }
                if (dt != null) dt.Clear();
                dt = acFtpDownload.GetMediaInfo(examID, "BMP", "");
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        UriBuilder uri = new UriBuilder();
                        uri.Path = dr["PATH"].ToString();
                        UriInfo uriinfo = new UriInfo();
                        uriinfo.uriBuilder = uri;
                        listUriInfo.Add(uriinfo);
                    }
                }
                if (dt != null) dt.Clear();
                dt = acFtpDownload.GetMediaInfo(examID, "XML", "");
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        UriBuilder uri = new UriBuilder();
                        uri.Path = dr["PATH"].ToString();
                        UriInfo uriinfo = new UriInfo();
                        uriinfo.uriBuilder = uri;
                        listUriInfo.Add(uriinfo);
                    }
                }
                if (dt != null) dt.Clear();
                dt = acFtpDownload.GetMediaInfo(examID, "arc", "");
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        UriBuilder uri = new UriBuilder();
                        uri.Path = dr["PATH"].ToString();
                        UriInfo uriinfo = new UriInfo();
                        uriinfo.uriBuilder = uri;
                        listUriInfo.Add(uriinfo);
                    }
                }
                if (dt != null) dt.Clear();
                dt = acFtpDownload.GetMediaInfo(examID, "zarc", "");
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        UriBuilder uri = new UriBuilder();
                        uri.Path = dr["PATH"].ToString();
                        UriInfo uriinfo = new UriInfo();
                        uriinfo.uriBuilder = uri;
                        listUriInfo.Add(uriinfo);
                    }
                }
            }
            else
            {
                // Matches the one-argument GetFileUrInfo, so both DownloadFilesByExamID overloads
                // fetch the same files when the flag is false.
                DataTable dt = acFtpDownload.GetMediaInfo(examID, "", "download");
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        UriBuilder uri = new UriBuilder();
                        uri.Path = dr["PATH"].ToString();
                        UriInfo uriinfo = new UriInfo();
                        uriinfo.uriBuilder = uri;
                        listUriInfo.Add(uriinfo);
                    }
                }
            }
            #endregion
            return listUriInfo;
        }

        /// <summary>
        /// Queries one media type and maps its rows the same way as the other overloads.
        /// </summary>
        private List<UriInfo> GetFileUrInfo(string examID, string type)
        {
            List<UriInfo> listUriInfo = new List<UriInfo>();
            DataTable dt = AcFtpDownload.GetInstance().GetMediaInfo(examID, type, "");
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    UriBuilder uri = new UriBuilder();
                    uri.Path = dr["PATH"].ToString();
                    UriInfo uriinfo = new UriInfo();
                    uriinfo.uriBuilder = uri;
                    listUriInfo.Add(uriinfo);
                }
            }
            return listUriInfo;
        }

        /// <summary>
        /// 将服务器文件路径，映射为客户端文件路径
        /// 在gPath目录下，新建以examID为名的文件夹，xml文件存放于此
        /// </summary>
        /// <param name="examID"></param>
        /// <param name="filePath">服务器xml文件路径</param>
        /// <returns>返回；将服务器文件路径，映射为客户端文件路径</returns>
        private string GetLocaleDataPath(string examID, string filePath)
        {
            // For examID "E1" this is UserDataFolder\E1\. DirectoryInfo.Create also creates any
            // missing parent folders.
            string dirPath = IXSANIXDataCenter.Default.UserDataFolder + "\\" + examID + "\\";
            DirectoryInfo dirInfo = new DirectoryInfo(dirPath);
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }

            // Path.GetFileName keeps only the last segment, so "/exam/E1/a.xml" becomes "a.xml"
            // and the server's folder structure is flattened into one folder per exam.
            return dirPath + Path.GetFileName(filePath);
        }

        private Uri GetFileUriByGuid(string guid, IXSANIXDataCenter.DataType fileType)
        {
            return null;
        }

        /// <summary>
        /// Returns null for every argument, which sends DownloadXmlFile down its false branch.
        /// </summary>
        public UriBuilder GetFileUriBuilderByGuid(string guid, IXSANIXDataCenter.DataType fileType)
        {
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer layout: a 373×170 client area scaled against a 6×12 font unit, with layout
        /// suspended while properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FileDownloader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(373, 170);
            this.Name = "FileDownloader";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
