/*
 * Uploads, downloads, lists, renames and deletes files on an FTP server through FtpWebRequest.
 * Every request URL is built from the IP, Port and SubFolder settings plus a file name by
 * IpAandPort and MakeUri, and every request object comes from MakeFtpRequest, which attaches
 * credentials and picks active or passive mode. The public entry methods store their inputs in
 * fields and then run a private worker, either on the calling thread or, when IsBackgroundExec is
 * true, on a background thread that reports only through ErrorEvent, ProgessEvent and
 * CompletedEvent. Results travel as negative integer codes in the shared nReturn field. The
 * subFolder field is also shared: several methods rewrite it from a folder part inside a server
 * file name, and MakeUri reads it on every later call. A resumable upload appends to a server file
 * ending in .old and tracks the local file's creation time in a sibling .txt file.
 */
#region using
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Threading;

#endregion
namespace IXSANIX.Core.AccessFile
{
    /// <summary>
    /// AccessFileFtp：访问FTP服务器类
    /// </summary>
    public class AccessFileFtp : IAccessFile
    {
        #region 变量

        /// <summary>
        /// 缓冲区大小
        /// </summary>
        private const int BUFFER_SIZE = 4096;

        /// <summary>
        /// 默认目录
        /// </summary>
        private string defaultFolder = "";

        /// <summary>
        /// 值是否为后台 execution
        /// </summary>
        private bool isBackgroundExec = false;

        /// <summary>
        /// 进度事件
        /// </summary>
        public event ProgessEventHandler ProgessEvent;

        /// <summary>
        /// 完成事件
        /// </summary>
        public event CompletedEventHandler CompletedEvent;

        /// <summary>
        /// 错误事件
        /// </summary>
        public event ErrorEventHandler ErrorEvent;

        /// <summary>
        /// 传输模式
        /// </summary>
        private static string transportMode = "";

        /// <summary>
        /// 上传或下载文件的名称
        /// </summary>
        private string fileName = null;

        /// <summary>
        /// 文件名集合
        /// </summary>
        private List<String> fileNames;

        /// <summary>
        /// 返回文件码
        /// </summary>
        private int nReturn = 0;

        /// <summary>
        /// FTP服务器IP
        /// </summary>
        private string ip = null;

        /// <summary>
        /// 登陆FTP服务器的用户名
        /// </summary>
        private string user = null;

        /// <summary>
        /// 登陆FTP服务器的密码
        /// </summary>
        private string password = null;

        /// <summary>
        /// 上传文件到FTP的子目录
        /// </summary>
        private string subFolder = null;

        /// <summary>
        /// FTP服务器端口号
        /// </summary>
        private string port = null;

        /// <summary>
        /// ProgressEventArgs
        /// </summary>
        private ProgressEventArgs args;

        /// <summary>
        /// FileErrorEventArgs
        /// </summary>
        private FileErrorEventArgs errorArgs;

        /// <summary>
        /// networkCrential
        /// </summary>
        private static NetworkCredential networkCrential = null;

        #endregion

        #region 方法

        #region 构造函数
        /// <summary>
        /// 初始化AccessFileFtp类实例
        /// </summary>
        public AccessFileFtp()
        {

        }

        #endregion

        #region 公共方法

        #region IAccessFile成员

        /// <summary>
        /// 上传文件至子文件夹
        /// </summary>
        /// <param name="fileName">欲上传文件的路径</param>
        /// <param name="folderName">上传至服务器路径</param>
        /// <returns>上传成功返回0;失败返回负数</returns>
        public int UploadFileToFolder(string fileName, string folderName)
        {
            // nReturn is shared by every operation, so it is reset here; on the foreground path
            // its value after UploadFile is what this method returns.
            this.nReturn = 0;
            // Only the empty string is rejected here. A null path passes on, and
            // UploadFile(string, string) then returns -1 because IsValidatedDirectory rejects
            // null.
            if (fileName == string.Empty)
            {
                this.nReturn = -1;
                return nReturn;
            }

            // The worker takes no arguments, so the path and the target folder are handed over
            // through these fields; MakeUri reads subFolder when it builds the server URL.
            this.fileName = fileName;
            this.subFolder = folderName;

            // In background mode the method returns right after starting the thread, so the caller
            // gets the 0 set above and learns the outcome only from the events.
            if (this.isBackgroundExec)
            {
                //后台执行
                Thread thread = new Thread(UploadFile);
                // A background thread does not keep the process alive, so a transfer still running
                // when the application exits is abandoned.
                thread.IsBackground = true;
                thread.Start();
            }
            else
            {
                // The private UploadFile uses the local file's name as the server name, so
                // C:\in\a.txt is stored as a.txt inside subFolder.
                UploadFile();
            }
            return this.nReturn;
        }

        /// <summary>
        /// 文件下载
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>下载成功返回0;失败返回负数</returns>
        public int DownloadFile(string filePath)
        {
            this.nReturn = 0;
            // DownloadFile(string, string) replaces args with its own fresh instance, so the
            // object created here is not the one that progress handlers receive.
            this.args = new ProgressEventArgs();
            // filePath is both the local destination and, through its file name, the name
            // requested from the server; D:\out\b.dat downloads b.dat from subFolder into that
            // path.
            this.fileName = filePath;

            if (this.isBackgroundExec)
            {
                //后台执行
                Thread thread = new Thread(DownloadFile);
                thread.IsBackground = true;
                thread.Start();
            }
            else
            {
                DownloadFile();
            }

            return this.nReturn;
        }

        /// <summary>
        /// 多文件上传
        /// </summary>
        /// <param name="fileNames">上传的文件集合</param>
        /// <param name="folderName">上传至服务器文件夹名</param>
        /// <returns>上传成功返回0;失败返回负数</returns>
        public int UploadFiles(List<String> fileNames, string folderName)
        {
            this.nReturn = 0;
            this.args = new ProgressEventArgs();
            // A null or empty list fails at once with -1 and starts no thread.
            if (fileNames == null || fileNames.Count == 0)
            {
                this.nReturn = -1;
                return this.nReturn;
            }
            // Storing the list matters beyond passing it on: UploadFile compares fileNames.Count
            // with args.TotalNumber to decide whether to keep the batch's progress counters
            // between files.
            this.fileNames = fileNames;
            this.subFolder = folderName;

            if (this.isBackgroundExec)
            {
                //后台执行
                Thread thread = new Thread(UploadFiles);
                thread.IsBackground = true;
                thread.Start();
            }
            else
            {
                UploadFiles();
            }
            // After a failed batch, the same negative code is also held in the static
            // AccessFile.UploadFileErrorCode.
            return nReturn;
        }

        /// <summary>
        /// 后台执行
        /// </summary>
        public bool IsBackgroundExec
        {
            // Read by every error path: when true, failures are mostly reported through ErrorEvent
            // and turned into return values; when false, most exceptions reach the caller or
            // become a return code.
            get
            {
                return this.isBackgroundExec;
            }
            set
            {
                this.isBackgroundExec = value;
            }
        }

        /// <summary>
        /// 传输模式("active"表示主动模式,其余为被动模式)
        /// </summary>
        /// <value>The transport mode.</value>
        public string TransportMode
        {
            get
            {
                return transportMode;
            }
            set
            {
                // transportMode is static, so setting it on one instance changes the mode for
                // every AccessFileFtp; MakeFtpRequest compares it with "active" after lowercasing.
                transportMode = value;
            }
        }

        /// <summary>
        /// FTP服务器IP或隐藏端口号后的IP
        /// </summary>
        public string IP
        {
            get
            {
                return this.ip;
            }
            set
            {
                // May already include a port, as in host:2121; IpAandPort then ignores Port.
                this.ip = value;
            }
        }

        /// <summary>
        /// 登陆FTP服务器用户名
        /// </summary>
        public string User
        {
            get
            {
                return this.user;
            }
            set
            {
                this.user = value;
            }
        }

        /// <summary>
        /// 登陆FTP服务器密码
        /// </summary>
        public string Password
        {
            get
            {
                return this.password;
            }
            set
            {
                this.password = value;
            }
        }

        /// <summary>
        /// 上传文件在服务器子目录
        /// </summary>
        public string SubFolder
        {
            get
            {
                return this.subFolder;
            }
            set
            {
                // UploadFile, UploadFiles_BreakPoint and DownloadFile overwrite this when the
                // server file name contains a folder part, so its value after such a call may
                // differ from what was set here.
                this.subFolder = value;
            }
        }

        /// <summary>
        /// 端口号
        /// </summary>
        public string Port
        {
            get
            {
                return this.port;
            }
            set
            {
                // Kept as text and only concatenated into URLs by IpAandPort; it is ignored when
                // IP already contains a colon.
                this.port = value;
            }
        }

        /// <summary>
        /// FTP缺省目录
        /// </summary>
        public string DefaultFolder
        {
            get
            {
                return this.defaultFolder;
            }
            set
            {
                this.defaultFolder = value;
            }
        }
        #endregion

        #endregion

        #region 内部方法

        #region 事件触发第三方的事件

        /// <summary>
        /// 上传单个文件至ftp服务器
        /// </summary>
        private void UploadFile()
        {
            // errorArgs is created before any request because MakeUri, MakeFtpRequest and the
            // transfer itself write into it when raising ErrorEvent.
            errorArgs = new FileErrorEventArgs();
            // This local shadows the field: the field keeps the full local path, while the local
            // holds only its file name, which becomes the server name.
            string fileName = Path.GetFileName(this.fileName);

            this.UploadFile(this.fileName, fileName);

        }

        /// <summary>
        /// 下载单个文件至本地
        /// </summary>
        private void DownloadFile()
        {
            // An empty or null path is rejected with -1 before any server call; in background mode
            // this is set after the entry method has already returned.
            if (string.IsNullOrEmpty(this.fileName))
            {
                nReturn = -1;
                return;
            }
            errorArgs = new FileErrorEventArgs();
            string fileName = Path.GetFileName(this.fileName);
            this.DownloadFile(this.fileName, fileName);

        }

        /// <summary>
        /// 上传多个文件至ftp服务器
        /// </summary>
        private void UploadFiles()
        {
            List<String> listFileNamesInServer;
            // Only success changes nReturn here; on failure it keeps the negative code left by the
            // last UploadFile call for the file that stopped the batch.
            if (this.UploadFiles(this.fileNames, out listFileNamesInServer))
            {
                this.nReturn = 0;
            }
        }

        /// <summary>
        /// 上传多个文件至ftp服务器
        /// </summary>
        /// <param name="listFileNames">上传的文件列表</param>
        /// <param name="listFileNamesInServer">上传完成后的文件列表</param>
        /// <returns></returns>
        private bool UploadFiles(List<String> listFileNames,
            out List<String> listFileNamesInServer)
        {
            bool bReturn;
            try
            {
                errorArgs = new FileErrorEventArgs();
                this.args = new ProgressEventArgs();
                // TotalNumber and CurrentNumber drive CompletedEvent: with three files TotalNumber
                // is 3, each successful UploadFile adds one to CurrentNumber, and the event fires
                // after the third file.
                this.args.TotalNumber = listFileNames.Count;
                this.args.CurrentNumber = 0;

                listFileNamesInServer = new List<string>();
                bReturn = true;
                int nRet;
                foreach (string strLocalPath in listFileNames)
                {
                    // Cleared per file so that AccessFile.UploadFileErrorCode only holds the code
                    // of the file that stopped the batch.
                    AccessFile.UploadFileErrorCode = 0;
                    // Each file gets one retry after a 200 ms pause; only a second failure stops
                    // the batch.
                    nRet = UploadFile(strLocalPath);
                    if (nRet != 0)
                    {
                        Thread.Sleep(200);
                        nRet = UploadFile(strLocalPath);
                    }

                    if (nRet == 0)
                    {
                        listFileNamesInServer.Add(nRet.ToString());
                    }
                    else
                    {
                        AccessFile.UploadFileErrorCode = nRet;
                        bReturn = false;
                        // The loop stops at the first file that fails twice, so later files in the
                        // list are not attempted and the files already sent stay on the server.
                        break;
                    }
                }

                // A run in which every file succeeds returns true; the count check also makes an
                // empty input list return false.
                if (listFileNamesInServer.Count > 0 && bReturn)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                // The exception is recorded in errorArgs and rethrown without raising ErrorEvent,
                // in both modes.
                errorArgs.AccessException = ex;
                throw ex;
            }

        }

        #endregion

        #region 文件上传

        /// <summary>
        /// Uploads the file.
        /// </summary>
        /// <param name="filePathInLocal">The file path in local.</param>
        /// <returns></returns>
        private int UploadFile(string filePathInLocal)
        {
            // The server name is the local file name alone, so it has no folder part and
            // UploadFile leaves subFolder unchanged.
            string fileNameInServer = Path.GetFileName(filePathInLocal);
            return UploadFile(filePathInLocal, fileNameInServer);
        }

        /// <summary>
        /// 上传文件至ftp指定的位置
        /// </summary>
        /// <param name="filePathInLocal">本地文件路径。</param>
        /// <param name="fileNameInServer">服务器上传文件名.(命名方式无规定).</param>
        /// <returns>0表示成功上传</returns>
        public int UploadFile(string filePathInLocal, string fileNameInServer)
        {
            // Return codes: 0 success; -1 missing local folder or file, or empty server name; -2
            // local file cannot be opened, or a 550 reply; -3 server folder cannot be made, or an
            // I/O error during transfer; -4 a 530 reply; -5 another error while preparing the
            // request in background mode.
            nReturn = 0;
            // args is kept only inside a batch from UploadFiles, where fileNames.Count equals
            // args.TotalNumber; any other call starts fresh counters so that counts from an
            // earlier batch do not carry over.
            if (args == null)
            {
                args = new ProgressEventArgs();
                args.CurrentNumber = 0;
            }
            else if (fileNames == null || fileNames.Count != args.TotalNumber)
            {
                args = new ProgressEventArgs();
                args.CurrentNumber = 0;
            }
            //判别文件是否存在
            if (!IsValidatedDirectory(filePathInLocal) || String.IsNullOrEmpty(fileNameInServer))
            {
                nReturn = -1;
                return nReturn;
            }

            if (!File.Exists(filePathInLocal))
            {
                nReturn = -1;
                return nReturn;
            }

            // Backslashes become slashes so a Windows-style server path splits the same way. For
            // example, a\b\c.txt becomes a/b/c.txt, subFolder becomes a/b/ and the server name
            // becomes c.txt. The field keeps that folder for later calls on this instance.
            fileNameInServer = fileNameInServer.Replace("\\", "/");
            if (fileNameInServer.IndexOf('/') >= 0)
            {
                //fileNameInServer在这里既含有文件名又包含有子目录
                subFolder = fileNameInServer.Remove(fileNameInServer.LastIndexOf('/') + 1);
                fileNameInServer = fileNameInServer.Remove(0,
                    fileNameInServer.LastIndexOf('/') + 1);
            }

            // The target directory tree is created, or confirmed, before uploading. A null or
            // empty subFolder means the server root.
            if (false == MakeDir(subFolder))
            {
                nReturn = -3;
                return nReturn;
            }

            //此文件实现上传功能
            string tempFileNameInServer = fileNameInServer;
            // MakeUri joins subFolder and the plain name; with subFolder empty, the name follows
            // the host and port directly.
            Uri uri = MakeUri(tempFileNameInServer);
            new FileInfo(filePathInLocal); //文件信息
            FtpWebRequest reqFTP = null;
            FileStream fs = null;
            if (uri != null)
            {
                try
                {
                    // 根据uri创建FtpWebRequest对象   
                    reqFTP = MakeFtpRequest(uri, WebRequestMethods.Ftp.UploadFile);
                    // FileShare.ReadWrite lets the file be read while another process still has it
                    // open for writing.
                    fs = new FileStream(filePathInLocal, FileMode.Open,
                        FileAccess.Read, FileShare.ReadWrite);
                }
                catch (IOException ioex)
                {
                    // Open failures map to -2 and are reported through ErrorEvent only in
                    // background mode; in the foreground the caller sees just the code.
                    if (isBackgroundExec && ErrorEvent != null)
                    {
                        errorArgs.ErrorCode = -2;
                        errorArgs.Message = ioex.Message;
                        ErrorEvent(errorArgs);
                    }
                    nReturn = -2;
                    return nReturn;
                }
                catch (Exception ex)
                {
                    if (isBackgroundExec)
                    {
                        if (ErrorEvent != null)
                        {
                            errorArgs.AccessException = ex;
                            ErrorEvent(errorArgs);
                        }
                    }
                    else
                    {
                        // Foreground callers receive any other failure from creating the request
                        // or opening the file as an exception rather than as a code.
                        throw ex;
                    }
                    return -5;
                }

                Stream strmFTP = null;
                bool isSuccess = false;
                try
                {
                    // reqFTP is null if MakeFtpRequest turned an error into a null result; this
                    // call then throws and lands in the general catch below.
                    strmFTP = reqFTP.GetRequestStream(); //获取上传输出流
                    var buffer = new byte[BUFFER_SIZE]; //定义发送的缓冲区
                    long currentNumber = 0;
                    long totalBytes = fs.Length;
                    int nLength;
                    while (true)
                    {
                        // Reads up to 4096 bytes per pass. A 10000-byte file is sent as 4096, 4096
                        // and 1808 bytes, raising progress with CurrentBytes 4096, 8192 and 10000,
                        // and the next Read returning 0 ends the loop.
                        nLength = fs.Read(buffer, 0, BUFFER_SIZE);
                        if (nLength <= 0)
                        {
                            break;
                        }
                        strmFTP.Write(buffer, 0, nLength);
                        currentNumber = currentNumber + nLength;
                        // Handlers receive the same args instance on every chunk; TotalBytes is
                        // the local file length, so CurrentBytes divided by TotalBytes gives the
                        // fraction sent.
                        if (this.ProgessEvent != null)
                        {
                            args.CurrentBytes = currentNumber;
                            args.TotalBytes = totalBytes;
                            ProgessEvent(this, args);
                        }

                    }
                    // Closing the request stream ends the data transfer for this request, so both
                    // streams are closed before the byte count is checked.
                    fs.Close();
                    strmFTP.Close();
                    // The file is counted as done even when the byte count check below fails; only
                    // isSuccess and CompletedEvent depend on that check.
                    args.CurrentNumber = args.CurrentNumber + 1;
                    if (currentNumber == totalBytes)
                    {
                        isSuccess = true;
                        // CompletedEvent fires only when this file brings CurrentNumber up to
                        // TotalNumber, that is, after the last file of a batch.
                        if (CompletedEvent != null && args.CurrentNumber == args.TotalNumber)
                        {
                            CompletedEvent();
                        }
                    }
                    return nReturn;

                }
                catch (WebException webEx)
                {
                    if (isBackgroundExec)
                    {
                        if (ErrorEvent != null)
                        {
                            errorArgs.AccessException = webEx;
                            ErrorEvent(errorArgs);
                        }
                    }
                    else
                    {
                        // The reply code is found by searching the exception message for the
                        // bracketed number: (530) gives -4 and (550) gives -2, and any other
                        // WebException is rethrown.
                        var resp = webEx.Response;
                        if (webEx.Message.Contains("(530)"))
                        {
                            nReturn = -4;
                        }
                        else if (webEx.Message.Contains("(550)"))
                        {
                            nReturn = -2;
                        }
                        else
                        {
                            throw webEx;
                        }
                    }
                    return nReturn;
                }
                catch (IOException ioex)
                {
                    if (isBackgroundExec && ErrorEvent != null)
                    {
                        errorArgs.ErrorCode = -3;
                        errorArgs.Message = ioex.Message;
                        ErrorEvent(errorArgs);
                    }
                    // An I/O error during the transfer maps to -3, the same code used when MakeDir
                    // fails.
                    nReturn = -3;
                    return nReturn;

                }
                catch (Exception ex)
                {
                    if (isBackgroundExec)
                    {
                        if (ErrorEvent != null)
                        {
                            errorArgs.AccessException = ex;
                            ErrorEvent(errorArgs);
                        }
                    }
                    else
                    {
                        throw ex;
                    }
                    return nReturn;
                }
                finally
                {
                    // The request stream is closed here only after a full transfer, while fs is
                    // always closed; on the success path both were already closed, and Close may
                    // be called more than once on a stream.
                    if (strmFTP != null)
                    {
                        if (isSuccess)
                        {
                            strmFTP.Close(); //关闭连接
                        }
                    }
                    if (fs != null)
                    {
                        fs.Close(); //关闭文件流
                    }
                }
            }
            return nReturn;
        }

        /// <summary>
        /// 文件断点上传
        /// </summary>
        /// <param name="filePathInLocal">本地文件路径.</param>
        /// <param name="fileNameInServer">上传到服务器的文件名称.</param>
        /// <returns>0表示上传成功</returns>
        public int UploadFiles_BreakPoint(string filePathInLocal, string fileNameInServer)
        {
            Stream strmFTP = null;
            FileStream fs = null;
            FileInfo fileInf = null;
            try
            {
                // Only subFolder is taken from the path here. fileNameInServer keeps its folder
                // part, and MakeUri drops it again through Path.GetFileName whenever subFolder is
                // set.
                var temFileNameInServer = fileNameInServer.Replace("\\", "/");

                if (temFileNameInServer.IndexOf('/') >= 0)
                {
                    //fileNameInServer在这里既含有文件名又包含有子目录
                    subFolder = temFileNameInServer.Remove(
                        temFileNameInServer.LastIndexOf('/') + 1);
                }

                // A folder that cannot be made gives -3, as in UploadFile.
                if (!MakeDir(subFolder))
                {
                    nReturn = -3;
                    return nReturn;
                }

                //此文件实现上传断点功能
                string tempFileNameInServer = fileNameInServer + ".old";
                // The partial upload lives under the server name plus .old, and its current size
                // is the offset to resume from; GetFileSize returns -1 when the server cannot
                // report a size.
                long sizeTemp = GetFileSize(tempFileNameInServer);
                fileInf = new FileInfo(filePathInLocal);
                DateTime createTime = fileInf.CreationTime;

                // The marker file, the local path with .txt appended, holds the creation time
                // written at the start of the last attempt. The upload resumes only if that marker
                // has a value, the server size is not negative and the creation time still
                // matches; otherwise it restarts at 0. For example, 8192 bytes on the server with
                // a matching marker resume at byte 8192.
                string lastTimeString = GetLocalFileTime(filePathInLocal);
                if (lastTimeString != "")
                {
                    if (sizeTemp < 0 || createTime.ToString() != lastTimeString)
                    {
                        sizeTemp = 0;
                    }
                }
                else
                {
                    sizeTemp = 0;
                }

                Uri uri = MakeUri(tempFileNameInServer);
                FtpWebRequest reqFTP = null;
                if (uri != null)
                {

                    // AppendFile makes the server add the sent bytes to the end of the .old file,
                    // so the local stream must start at the same offset.
                    reqFTP = MakeFtpRequest(uri, WebRequestMethods.Ftp.AppendFile);

                    fs = new FileStream(filePathInLocal, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    int nLength = 0;
                    // A freshly opened stream is at position 0, so seeking from Current moves it
                    // to exactly sizeTemp.
                    fs.Seek(sizeTemp, SeekOrigin.Current);
                    strmFTP = reqFTP.GetRequestStream(); //获取上传输出流
                    var buffer = new byte[BUFFER_SIZE]; //定义发送的缓冲区
                    // The marker is written before any data is sent, so an interrupted upload
                    // leaves behind a marker that lets the next call resume.
                    WriteLog(fileInf.CreationTime.ToString(), fileInf.FullName + ".txt");
                    while (true)
                    {
                        nLength = fs.Read(buffer, 0, BUFFER_SIZE);
                        if (nLength <= 0)
                            break;
                        strmFTP.Write(buffer, 0, nLength);
                    }

                    fs.Close();
                    strmFTP.Close();
                }
            }
            catch
            {
                     // Any failure, including errors from the request or the network, returns -1;
                     // the finally block still closes both streams.
                     return -1;
            }
            finally
            {
                if (strmFTP != null)
                {
                    strmFTP.Close(); //关闭连接
                }
                if (fs != null)
                {
                    fs.Close(); //关闭文件流
                }
            }
            // 0 means the remaining part was sent; the data stays under the .old name on the
            // server until it is renamed, for example with RenameFile.
            return 0;
        }

        /// <summary>
        /// Writes the log.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <param name="localPath">The local path.</param>
        private void WriteLog(string time, string localPath)
        {
            try
            {
                // Overwrite mode and Encoding.Default match GetLocalFileTime, which reads the
                // first line back with the same encoding; write errors are ignored and only
                // prevent a later resume.
                var objStreamWriter = new StreamWriter(localPath, false, Encoding.Default);
                objStreamWriter.WriteLine(time);
                objStreamWriter.Flush();
                objStreamWriter.Close();
            }
            catch
            {
                return;
            }

        }

        /// <summary>
        /// Gets the local file time.
        /// </summary>
        /// <param name="localFile">The local file.</param>
        /// <returns></returns>
        private string GetLocalFileTime(string localFile)
        {
            try
            {
                string value = "";
                // A missing marker file or a read error gives an empty string, which
                // UploadFiles_BreakPoint treats as no earlier attempt and so restarts from 0.
                localFile = localFile + ".txt";
                if (File.Exists(localFile))
                {
                    var objReader = new StreamReader(localFile, Encoding.Default);
                    value = objReader.ReadLine();
                    objReader.Close();
                }
                return value;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 根据文件名获取该文件的大小
        /// 已上传文件在服务器端的大小
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>文件大小 Bytes</returns>
        private long GetFileSize(string fileName)
        {
            try
            {
                // Accepts either a full URI containing ://, as DownloadFile passes, or a name that
                // MakeUri resolves against subFolder.
                var uri = fileName.Contains("://") ? new Uri(fileName) : MakeUri(fileName);
                if (uri != null)
                {
                    FtpWebRequest reqFTP = MakeFtpRequest(uri, WebRequestMethods.Ftp.GetFileSize);
                    FtpWebResponse reponseFile = null;
                    bool isSuccess = false;
                    try
                    {
                        reponseFile = reqFTP.GetResponse() as FtpWebResponse;
                        long fileSize = reponseFile.ContentLength;
                        isSuccess = true;
                        return fileSize;
                    }
                    catch (WebException webEx)
                    {
                        // A failed size request gives -1, which UploadFiles_BreakPoint treats as
                        // nothing to resume and which DownloadFile compares with the received byte
                        // count.
                        return -1;
                    }
                    catch
                    {
                        return -1;
                    }
                    finally
                    {
                        if (reponseFile != null)
                        {
                            if (isSuccess)
                            {
                                reponseFile.Close();
                            }
                        }
                    }
                }
                // A null URI, or an error while building the request, gives 0 rather than -1.
                return 0;
            }
            catch
            {
                return 0;  //如果文件大小为0时，就意味文件为新文件
            }
        }

        #endregion

        #region 文件下载

        /// <summary>
        /// 文件下载 相对路径
        /// </summary>
        /// <param name="filePathInLocal">本地文件路径</param>
        /// <param name="fileNameInServer">远程文件名</param>
        /// <returns></returns>
        public int DownloadFile(string filePathInLocal, string fileNameInServer)
        {
            // Return codes: 0 success; -5 the local folder does not exist; -1 empty server name or
            // file not found on the server; -3 the local file cannot be created; -4 a 530 reply;
            // -2 a 550 reply.
            nReturn = 0;
            args = new ProgressEventArgs();
            //判别文件目录是否存在
            if (!IsValidatedDirectory(filePathInLocal))
            {
                nReturn = -5;
                return nReturn;
            }
            if (string.IsNullOrEmpty(fileNameInServer))
            {
                nReturn = -1;
                return nReturn;
            }
            fileNameInServer = fileNameInServer.Replace("\\", "/");
            // As in UploadFile, a folder part in the server name moves into subFolder, so in/x.dat
            // downloads x.dat from in/.
            if (fileNameInServer.IndexOf('/') >= 0)
            {
                //fileNameInServer在这里既含有文件名又包含有子目录
                subFolder = fileNameInServer.Remove(fileNameInServer.LastIndexOf('/') + 1);
                fileNameInServer = fileNameInServer.Remove(0, fileNameInServer.LastIndexOf('/') + 1);
            }
            Uri uri = MakeUri(fileNameInServer);
            // IsFileExist lists the target through the same subFolder, so the existence check and
            // the download look in the same folder.
            bool fileExist = IsFileExist(fileNameInServer);

            if (!fileExist)
            {
                nReturn = -1;
                return nReturn;
            }
            FtpWebRequest reqFtp = null;
            if (uri != null)
            {
                //指定FTP下载文件下载   FTP服务器上该文件的名称为fileNameInServer            
                reqFtp = MakeFtpRequest(uri, WebRequestMethods.Ftp.DownloadFile);
                //获得文件大小
                long fileSize = GetFileSize(uri.ToString());
                // The size comes from a separate request made before the download; if the server
                // cannot report it, TotalBytes is -1 and the completion check below cannot
                // succeed.
                args.TotalBytes = fileSize;
                FileStream fs;
                string dFilePath = filePathInLocal;

                try
                {
                    // FileMode.Create truncates any existing local file before data arrives.
                    fs = new FileStream(dFilePath, FileMode.Create, FileAccess.Write);
                }
                catch (IOException ioex)
                {
                    if (isBackgroundExec && ErrorEvent != null)
                    {
                        errorArgs.ErrorCode = -3;
                        errorArgs.Message = ioex.Message;
                        ErrorEvent(errorArgs);
                    }
                    nReturn = -3;
                    return nReturn;
                }
                catch (Exception ex)
                {
                    // Failures other than I/O, such as missing permission on the local folder, are
                    // rethrown in both modes.
                    throw ex;
                }

                Stream stream = null;
                FtpWebResponse reponseFile = null;
                bool isSuccess = false;
                try
                {
                    reponseFile = reqFtp.GetResponse() as FtpWebResponse;
                    stream = reponseFile.GetResponseStream();
                    byte[] buffer = new byte[BUFFER_SIZE];
                    long currentNumber = 0;
                    int length = 0;
                    while (true)
                    {
                        length = stream.Read(buffer, 0, buffer.Length);
                        if (length <= 0)
                        {
                            break;
                        }
                        fs.Write(buffer, 0, length);
                        currentNumber = currentNumber + length;
                        if (this.ProgessEvent != null)
                        {
                            args.CurrentBytes = currentNumber;
                            ProgessEvent(this, args);
                        }

                    }
                    fs.Close();
                    stream.Close();
                    reponseFile.Close();
                    // CompletedEvent fires only when the received count equals the size reported
                    // by GetFileSize; a mismatch ends with nReturn 0 and no event.
                    if (currentNumber == fileSize)
                    {
                        isSuccess = true;
                        if (CompletedEvent != null)
                        {
                            CompletedEvent();
                        }
                    }
                }
                catch (WebException webEx)
                {
                    if (isBackgroundExec)
                    {
                        if (ErrorEvent != null)
                        {
                            errorArgs.AccessException = webEx;
                            // In background mode the reply code goes into errorArgs.ErrorCode
                            // instead of nReturn, with the same -4 for 530 and -2 for 550.
                            if (webEx.Message.Contains("(530)"))
                            {
                                errorArgs.ErrorCode = -4;
                            }
                            else if (webEx.Message.Contains("(550)"))
                            {
                                errorArgs.ErrorCode = -2;
                            }
                            ErrorEvent(errorArgs);
                        }
                    }
                    else
                    {
                        var resp = webEx.Response;
                        if (webEx.Message.Contains("(530)"))
                        {
                            nReturn = -4;
                        }
                        else if (webEx.Message.Contains("(550)"))
                        {
                            nReturn = -2;
                        }
                        else
                        {
                            throw webEx;
                        }
                    }

                    return nReturn;
                }
                catch (Exception ex)
                {
                    if (isBackgroundExec)
                    {
                        if (ErrorEvent != null)
                        {
                            errorArgs.AccessException = ex;
                            ErrorEvent(errorArgs);
                        }
                    }
                    else
                    {
                        throw ex;
                    }
                    return nReturn;
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                    //若下载出错.则删除本地文件
                    var fileInfo = new FileInfo(filePathInLocal);
                    if (fileInfo.Exists && fileInfo.Length == 0)
                    {
                        fileInfo.Delete();
                    }
                    if (reponseFile != null)
                    {
                        if (isSuccess)
                        {
                            reponseFile.Close();
                        }
                    }
                    if (stream != null)
                    {
                        if (isSuccess)
                        {
                            stream.Close();
                        }

                    }
                }
            }
            else
            {
                nReturn = -1;
            }
            return nReturn;
        }

        /// <summary>
        /// 文件下载 相对路径
        /// </summary>
        /// <param name="filePathInLocal">本地文件路径</param>
        /// <param name="fileNameInServer">远程文件名</param>
        /// <returns></returns>
        public int DownloadFileBackUp(string filePathInLocal, string fileNameInServer, long LocalFileLeng)
        {
            // No folder part is split off here, so the name resolves against the current subFolder
            // through MakeUri and IsFileExist.
            Uri uri = MakeUri(fileNameInServer);
            bool fileExist = IsFileExist(fileNameInServer);

            if (!fileExist)
            {
                return -1;
            }
            FtpWebRequest reqFtp = null;
            if (uri != null)
            {
                //指定FTP下载文件下载   FTP服务器上该文件的名称为fileNameInServer            
                reqFtp = MakeFtpRequest(uri, WebRequestMethods.Ftp.DownloadFile);
                // LocalFileLeng is the number of bytes already on disk, and ContentOffset asks the
                // server to start sending there; with 5000 bytes saved, the transfer begins at
                // byte 5000.
                reqFtp.ContentOffset = LocalFileLeng;
                FileStream fs = null;
                // At offset 0 the local file is created or truncated; otherwise it is opened for
                // appending so the new bytes follow the saved ones.
                if (LocalFileLeng == 0)
                {
                    fs = new FileStream(filePathInLocal, FileMode.Create, FileAccess.Write);
                }
                else
                {
                    fs = new FileStream(filePathInLocal, FileMode.Append, FileAccess.Write);
                }
                Stream stream = null;
                FtpWebResponse reponseFile = null;
                bool isSuccess = false;
                try
                {
                    reponseFile = reqFtp.GetResponse() as FtpWebResponse;
                    stream = reponseFile.GetResponseStream();
                    byte[] buffer = new byte[BUFFER_SIZE];
                    int length = 0;
                    while (true)
                    {
                        length = stream.Read(buffer, 0, buffer.Length);
                        if (length <= 0)
                        {
                            break;
                        }
                        fs.Write(buffer, 0, length);
                    }
                    isSuccess = true;

                }
                catch (Exception ex)
                {
                    // Transfer errors are rethrown in both modes; only errors while closing are
                    // swallowed below.
                    throw ex;
                }
                finally
                {
                    try
                    {
                        if (fs != null)
                        {
                            fs.Close();
                        }
                        if (reponseFile != null)
                        {
                            if (isSuccess)
                            {
                                reponseFile.Close();
                            }
                        }
                        if (stream != null)
                        {
                            if (isSuccess)
                            {
                                stream.Close();
                            }

                        }
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                nReturn = -1;
            }
            return 0;
        }

        #endregion

        #region 删除文件

        /// <summary>
        /// Removes the file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns></returns>
        public bool RemoveFile(string fileName)
        {
            // A null or empty name returns false without contacting the server.
            if (!string.IsNullOrEmpty(fileName))
            {
                FtpWebResponse response = null;
                bool isSuccess = false;

                try
                {
                    // The name resolves through MakeUri, so it is looked up in the current
                    // subFolder when one is set.
                    Uri uri = MakeUri(fileName);
                    var reqFtp = MakeFtpRequest(uri, WebRequestMethods.Ftp.DeleteFile);
                    response = reqFtp.GetResponse() as FtpWebResponse;
                    isSuccess = true;
                    return true;
                }
                catch (WebException ex)
                {
                    if (isBackgroundExec)
                    {
                        if (ErrorEvent != null)
                        {
                            errorArgs.AccessException = ex;
                            ErrorEvent(errorArgs);
                        }
                    }
                    else
                    {
                        var resp = ex.Response;
                        // In the foreground a 530 or 550 reply becomes false, with the code left
                        // in nReturn; other WebExceptions are rethrown.
                        if (ex.Message.Contains("(530)"))
                        {
                            nReturn = -4;
                        }
                        else if (ex.Message.Contains("(550)"))
                        {
                            nReturn = -2;
                        }
                        else
                        {
                            throw ex;
                        }
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    if (isBackgroundExec)
                    {
                        if (ErrorEvent != null)
                        {
                            this.errorArgs.AccessException = ex;
                            ErrorEvent(errorArgs);
                        }
                    }
                    else
                    {
                        throw ex;
                    }
                    return false;
                }
                finally
                {
                    if (response != null)
                    {
                        if (isSuccess)
                        {
                            response.Close();
                        }

                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 移除空文件夹
        /// </summary>
        /// <param name="folderPath">The folder path.</param>
        public void RemoveEmptyFolders(string folderPath)
        {
            FtpWebResponse response = null;
            bool isSuccess = false;
            try
            {
                // Walks upward from folderPath, removing each level while it exists. For example,
                // /a/b removes /a/b and trims to /a, removes /a and trims to an empty string, and
                // IsDirExist on an empty string returns false, which ends the loop.
                while (folderPath != "/")
                {
                    if (this.IsDirExist(folderPath))
                    {
                        // folderPath must start with a slash, because it is appended directly
                        // after the host and port.
                        string newFolderPath = "ftp://" + this.IpAandPort + folderPath;
                        Uri uri = new Uri(newFolderPath);
                        FtpWebRequest reqFtp = MakeFtpRequest(uri, WebRequestMethods.Ftp.RemoveDirectory);
                        response = reqFtp.GetResponse() as FtpWebResponse;
                        // Cutting at the last slash removes one level; the loop ends only at
                        // exactly "/" or at a level that does not exist.
                        folderPath = folderPath.Remove(folderPath.LastIndexOf('/'));
                        isSuccess = true;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            catch (WebException ex)
            {
                var resp = ex.Response;
                // A 530 reply ends the walk quietly with -4 in nReturn; any other WebException,
                // including a refusal to remove a folder, is rethrown.
                if (ex.Message.Contains("(530)"))
                {
                    nReturn = -4;
                }
                else
                {
                    throw ex;

                }
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (response != null)
                {
                    if (isSuccess)
                    {
                        response.Close();
                    }

                }
            }
        }
        #endregion
        /// <summary>
        /// Renames the file.
        /// </summary>
        /// <param name="oldName">The old name.</param>
        /// <param name="newName">The new name.</param>
        /// <returns>-1:服务器对应文件夹不存在;-2:删除失败;-3:重命名错误;-4:权限错误</returns>
        public int RenameFile(string oldName, string newName)
        {
            nReturn = 0;
            FtpWebResponse response = null;
            bool isSuccess = false;
            try
            {
                //服务器上的原名称
                Uri uri = MakeUri(oldName);
                // When oldName carries .old, as the temporary name from UploadFiles_BreakPoint
                // does, the name without it is deleted first if it exists, so the rename can take
                // its place. Replace removes every occurrence of .old, not only a trailing one.
                if (this.IsFileExist(oldName.Replace(".old", "")))
                {
                    RemoveFile(oldName.Replace(".old", ""));
                }
                FtpWebRequest reqFtp = MakeFtpRequest(uri, WebRequestMethods.Ftp.Rename);
                // RenameTo is passed as given, without MakeUri or subFolder.
                reqFtp.RenameTo = newName;
                response = reqFtp.GetResponse() as FtpWebResponse;
                isSuccess = true;
                return nReturn;
            }
            catch (WebException ex)
            {
                // The reply code is read from the message text, and each known code becomes the
                // value listed in the summary; any other WebException is rethrown.
                if (ex.Message.Contains("(550)"))
                {
                    nReturn = -1;
                }
                else if (ex.Message.Contains("(450)"))
                {
                    nReturn = -2;
                }
                else if (ex.Message.Contains("(553)"))
                {
                    nReturn = -3;
                }
                else if (ex.Message.Contains("(530)"))
                {
                    nReturn = -4;
                }
                else
                {
                    throw ex;
                }
                return nReturn;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (response != null)
                {
                    if (isSuccess)
                    {
                        response.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 检测文件是否已存在
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>已存在:true 不存在:false</returns>
        public bool IsFileExist(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            // The name is listed through GetFileList, which uses subFolder; a null list from a
            // failed listing counts as not found.
            string[] fileList = GetFileList(fileName);
            if (fileList != null)
            {
                foreach (string fileNameInServer in fileList)
                {
                    // A match is a substring test of each listed entry within fileName, so an
                    // entry equal to fileName or to its trailing part matches, for example a.txt
                    // for dir/a.txt.
                    if (fileName.Contains(fileNameInServer))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 获取服务器文件列表
        /// </summary>
        /// <param name="path">路径名</param>
        /// <returns></returns>
        public string[] GetFileList(string path)
        {
            var result = new StringBuilder();
            Uri uri = MakeUri(path);
            if (uri != null)
            {
                FtpWebRequest reqFtp = MakeFtpRequest(uri, WebRequestMethods.Ftp.ListDirectory);

                FtpWebResponse response = null;
                StreamReader reader = null;
                bool isSuccess = false;
                try
                {
                    response = reqFtp.GetResponse() as FtpWebResponse;
                    reader = new StreamReader(response.GetResponseStream());
                    string line = reader.ReadLine();
                    // Reading stops at the first empty line as well as at the end of the stream.
                    while (!string.IsNullOrEmpty(line))
                    {
                        result.Append(line);
                        result.Append("\n");
                        line = reader.ReadLine();
                    }
                    isSuccess = true;
                    if (result.Length > 0)
                    {
                        // Each line was followed by a newline, and the final one is removed before
                        // splitting so no empty last entry appears; lines a and b give "a\nb" and
                        // then the array a, b.
                        result.Remove(result.ToString().LastIndexOf('\n'), 1);
                        return result.ToString().Split('\n');
                    }
                    // An empty listing returns an empty array while a failed request returns null,
                    // so callers can tell the two apart.
                    return new string[0];
                }
                catch (WebException ex)
                {
                    // A connection failure is rethrown with the host and port appended to its
                    // message; other WebExceptions give null in both modes.
                    if (ex.Status == WebExceptionStatus.ConnectFailure)
                    {
                        throw new WebException(ex.Message + IpAandPort, ex.InnerException, ex.Status, ex.Response);
                    }
                    return null;

                }
                catch (Exception ex)
                {
                    if (isBackgroundExec)
                    {
                        if (ErrorEvent != null)
                        {
                            errorArgs.AccessException = ex;
                            ErrorEvent(errorArgs);
                        }
                    }
                    else
                    {
                        throw ex;
                    }
                    return null;
                }
                finally
                {
                    if (response != null)
                    {
                        if (isSuccess)
                        {
                            response.Close();
                        }
                    }
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 获取指定文件的最后修改时间
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns><see cref="Nullable{DateTime}"/> instance</returns>
        public DateTime? GetLastModified(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }
            var uri = MakeUri(fileName);
            if (uri != null)
            {
                FtpWebRequest request = MakeFtpRequest(uri, WebRequestMethods.Ftp.GetDateTimestamp);
                FtpWebResponse reponseFile = null;
                bool isSuccess = false;
                try
                {
                    reponseFile = request.GetResponse() as FtpWebResponse;
                    DateTime resultTime = reponseFile.LastModified;
                    isSuccess = true;
                    return resultTime;
                }
                catch (WebException ex)
                {
                    var resp = ex.Response;
                    // 530 and 550 replies return null in both modes, setting nReturn to -4 or -2;
                    // only other WebExceptions reach the mode-dependent handling below.
                    if (ex.Message.Contains("(530)"))
                    {
                        nReturn = -4;
                        return null;
                    }
                    if (ex.Message.Contains("(550)"))
                    {
                        nReturn = -2;
                        return null;
                    }
                    if (isBackgroundExec)
                    {
                        if (ErrorEvent != null)
                        {
                            errorArgs.AccessException = ex;
                            errorArgs.ErrorCode = nReturn;
                            ErrorEvent(errorArgs);
                        }
                    }
                    else
                    {
                        throw ex;
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    if (isBackgroundExec)
                    {
                        if (ErrorEvent != null)
                        {
                            errorArgs.AccessException = ex;
                            ErrorEvent(errorArgs);
                        }
                    }
                    else
                    {
                        throw ex;
                    }
                    return null;

                }
                finally
                {
                    if (reponseFile != null)
                    {
                        if (isSuccess)
                        {
                            reponseFile.Close();
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 创建目录
        /// </summary>
        /// <param name="dir">文件目录</param>
        /// <returns></returns>
        public bool MakeDir(string dir)
        {
            // No folder means the server root, which always exists.
            if (string.IsNullOrEmpty(dir))
            {
                return true;
            }
            // A leading slash is dropped so that Split yields no empty first segment; /a/b gives
            // segments a and b, checked and created as /a and then /a/b.
            if (dir.StartsWith("/"))
            {
                dir = dir.Substring(1);
            }
            string path = string.Empty;
            string newDir = "ftp://" + this.IpAandPort;
            string[] dirs = dir.Split("/".ToCharArray());
            FtpWebResponse response = null;
            bool isSuccess = false;
            try
            {
                foreach (string d in dirs)
                {
                    path += "/" + d;
                    newDir += "/" + d;
                    // Each level is checked with IsDirExist and created only if missing, so
                    // existing parents are reused and only the missing tail is made.
                    if (!IsDirExist(path))
                    {
                        FtpWebRequest request = MakeFtpRequest(new Uri(newDir), WebRequestMethods.Ftp.MakeDirectory);
                        if (request != null)
                        {
                            response = request.GetResponse() as FtpWebResponse;
                        }
                        else
                        {
                            return false;
                        }
                        if (response != null)
                        {
                            response.Close();
                        }
                        // The response is cleared after closing so that the finally block does not
                        // close it again.
                        response = null;
                    }
                }
                isSuccess = true;
                return true;
            }
            catch (WebException ex)
            {
                var resp = ex.Response as FtpWebResponse;
                // A 550 reply whose status text contains 550 counts as success and returns true at
                // once, without visiting later segments; any other WebException returns false.
                if (resp != null && resp.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable && resp.StatusDescription.Contains("550"))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                if (isBackgroundExec)
                {
                    if (ErrorEvent != null)
                    {
                        errorArgs.AccessException = ex;
                        ErrorEvent(errorArgs);
                    }
                }
                else
                {
                    throw ex;
                }
                return false;
            }
            finally
            {
                if (response != null)
                {
                    if (isSuccess)
                    {
                        response.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 判断某目录是否存在
        /// </summary>
        /// <param name="dir">目录名(如:/Mobie)</param>
        /// <returns>true表示存在,反之不存在</returns>
        public bool IsDirExist(string dir)
        {
            bool C1 = false;
            if (string.IsNullOrEmpty(dir))
            {
                return false;
            }
            if (dir.StartsWith("/"))
            {
                dir = dir.Substring(1);
            }
            var dirIndex = dir.LastIndexOf("/");
            var dirPath = "/"; //缺省为根目录
            var dirName = dir;
            if (dirIndex >= 0)
            {
                dirPath = "/" + dir.Remove(dirIndex);
                dirName = dir.Substring(dirIndex + 1);
            }
            string path = "ftp://" + this.IpAandPort + dirPath;
            string line = null;
            FtpWebResponse response = null;
            StreamReader reader = null;
            bool isSuccess = false;
            try
            {
                FtpWebRequest request = MakeFtpRequest(new Uri(path), WebRequestMethods.Ftp.ListDirectory);
                response = request.GetResponse() as FtpWebResponse;
                reader = new StreamReader(response.GetResponseStream());
                line = reader.ReadLine();
                isSuccess = true;
                // An empty listing means the parent has no entries, so the folder is reported as
                // missing.
                if (line == null || string.IsNullOrEmpty(line.Trim()))
                {
                    C1 = false;
                }
                else
                {
                    // Servers may list bare names or names prefixed with the parent path, so the
                    // prefix of the first line is reused to build the expected entry: a first line
                    // a/x gives a/b, while a first line x gives just b.
                    dirIndex = line.LastIndexOf("/");
                    dir = line.Remove(dirIndex + 1) + dirName;
                    System.Threading.Thread.Sleep(100);
                    // The loop starts with the line already read, so every entry, the first
                    // included, is compared.
                    while (line != null)
                    {
                        if (line == dir)
                        {
                            C1 = true;
                            break;
                        }
                        line = reader.ReadLine();
                    }
                }
            }
            catch (WebException ex)
            {
                if (isBackgroundExec)
                {
                    if (ErrorEvent != null)
                    {
                        errorArgs.AccessException = ex;
                        ErrorEvent(errorArgs);
                    }
                }
                else
                {
                    var resp = ex.Response;
                    if (ex.Message.Contains("(530)"))
                    {
                        nReturn = -4;
                        C1 = false;
                    }
                    else if (ex.Message.Contains("(550)"))
                    {
                        nReturn = -2;
                        C1 = false;
                    }
                    else
                    {
                        throw ex;
                    }
                }
                // After a handled failure dir and line are compared again; when the request failed
                // before any line was read, line is null and the result is false.
                if (dir == line)
                {
                    C1 = true;
                }
                else
                {
                    C1 = false;
                }
            }
            catch (Exception ex)
            {
                if (isBackgroundExec)
                {
                    if (ErrorEvent != null)
                    {
                        errorArgs.AccessException = ex;
                        ErrorEvent(errorArgs);
                    }
                }
                else
                {
                    throw ex;
                }
                if (dir == line)
                {
                    C1 = true;
                }
                else
                {
                    C1 = false;
                }
            }
            finally
            {
                if (response != null)
                {
                    if (isSuccess)
                    {
                        response.Close();
                    }
                }
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return C1;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// FTP服务器路径
        /// </summary>
        /// <value>
        /// ip+ 端口号
        /// </value>
        private string IpAandPort
        {
            // An IP that already contains a colon is used as is, so a port given inside IP wins
            // over Port: host with Port 21 gives host:21, while host:2121 stays unchanged.
            get { return this.ip.Contains(":") ? this.ip : this.ip + ":" + this.port; }
        }

        /// <summary>
        /// 创建ftp的URI
        /// </summary>
        /// <param name="fileName">The name of the file.</param>
        /// <returns></returns>
        private Uri MakeUri(string fileName)
        {
            // With subFolder set, only the file name part of fileName is kept and joined to the
            // folder; without it, fileName is appended whole and may carry its own folder path.
            string tempFileName = Path.GetFileName(fileName); //相当于(dir\filename.ext)==filename.ext
            string path = "";
            if (!string.IsNullOrEmpty(subFolder))
            {
                path = "ftp://" + this.IpAandPort + "/" + this.subFolder + "/" + tempFileName;
                path = path.Replace("///", "/");
            }
            else
            {
                path = "ftp://" + this.IpAandPort + "/" + fileName;
            }
            Uri uri;
            try
            {
                uri = new Uri(path);
            }
            catch (UriFormatException ex)
            {
                if (isBackgroundExec)
                {
                    if (ErrorEvent != null)
                    {
                        errorArgs.AccessException = ex;
                        ErrorEvent(errorArgs);
                    }
                }
                else
                {
                    throw ex;
                }
                // An invalid URL yields null in background mode after ErrorEvent; in the
                // foreground the UriFormatException reaches the caller.
                return null;
            }
            return uri;
        }

        /// <summary>
        /// 创建ftp的URI的请求对象
        /// </summary>
        /// <param name="uri">请求对象</param>
        /// <param name="method">请求方法</param>
        /// <returns></returns>
        private FtpWebRequest MakeFtpRequest(Uri uri, string method)
        {
            try
            {
                var ftp = (FtpWebRequest)WebRequest.Create(uri);
                // The credential is cached in a static field and rebuilt whenever User or
                // Password differ from the cached one.
                NetworkCredential credential = networkCrential;
                if (credential == null || credential.UserName != this.User || credential.Password != this.password)
                {
                    credential = new NetworkCredential(this.User, this.password);
                    networkCrential = credential;
                }
                ftp.Credentials = credential;
                ftp.Method = method;
                //若为主动模式则取消ftp Passive
                if (transportMode.ToLower() == "active")
                {
                    // Passive mode is FtpWebRequest's default, so any other TransportMode value,
                    // including the empty default, keeps passive transfers.
                    ftp.UsePassive = false;
                }
                return ftp;
            }
            catch (WebException ex)
            {
                if (isBackgroundExec)
                {
                    if (ErrorEvent != null)
                    {
                        errorArgs.AccessException = ex;
                        ErrorEvent(errorArgs);
                    }
                }
                else
                {
                    var resp = ex.Response;
                    if (ex.Message.Contains("(530)"))
                    {
                        nReturn = -4; //用户名或密码错误
                        return null;
                    }
                    else if (ex.Message.Contains("(550)"))
                    {
                        nReturn = -2; //操作不成功，原因可能是可能文件或目录不存在或处于无效状态.
                        return null;
                    }
                    throw ex;
                }
                return null;
            }
            catch (Exception ex)
            {
                if (isBackgroundExec)
                {
                    if (ErrorEvent != null)
                    {
                        errorArgs.AccessException = ex;
                        ErrorEvent(errorArgs);
                    }
                }
                else
                {
                    throw ex;
                }
                return null;
            }
        }

        /// <summary>
        /// 检验路径
        /// </summary>
        /// <param name="path">路径名</param>
        /// <returns></returns>
        private bool IsValidatedDirectory(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            try
            {
                // Only the folder part is checked: C:\data\x.txt is valid when C:\data exists,
                // while a bare name such as x.txt has an empty folder part, which Directory.Exists
                // reports as missing.
                path = Path.GetDirectoryName(path);
                if (!Directory.Exists(path))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                //扑获异常
                if (isBackgroundExec)
                {
                    if (ErrorEvent != null)
                    {
                        errorArgs.AccessException = ex;
                        ErrorEvent(errorArgs);
                    }
                }
                else
                {
                    throw ex;
                }
                // An invalid path string ends up in this catch; in the foreground its exception is
                // rethrown instead of returning false.
                return false;
            }

            return true;
        }
        #endregion

        #endregion
    }


}
