/*
 * Uploads a list of files for one exam. UploadFile hands the paths and exam ID to the inherited
 * AddFile, then runs UploadFiles and returns its result. A WebException is logged with its message
 * and stack trace and reported as false.
 */
using System.Collections.Generic;
using System.Net;
using IXSANIX.Core.Error;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 文件上传
    /// </summary>
    public partial class FileUploader : FileTransmission
    {
        public FileUploader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="filePaths">路径</param>
        /// <param name="examID">检查ID</param>
        /// <returns>返回上传是否成功</returns>
        public bool UploadFile(List<string> filePaths ,string examID)
        {
            try
            {
                AddFile(filePaths,examID);
                return UploadFiles();
            }
            catch (WebException web)
            {
                // Only WebException is caught here, so any other exception from AddFile or
                // UploadFiles reaches the caller.
                ErrorProcessing.WriteErrorLog(web.Message + web.StackTrace);
                return false;
            }
        }
    }
}
