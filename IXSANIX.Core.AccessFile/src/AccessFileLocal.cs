/*
 * Implements the file-access interface on the local file system, where "upload" and "download" are
 * both copies between a caller's path and a storage root made of DefaultFolder, plus SubFolder for
 * some calls. Each public method checks its input and stores its arguments in instance fields,
 * which every call overwrites. It then runs a private worker, either on the calling thread or on a
 * new background thread when IsBackgroundExec is set. The workers hand each file to CopyFileSync,
 * which copies in 1 MB chunks and raises the progress, completion and error events. Results come
 * back as negative error codes held in nReturn.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using IXSANIX.Core.Error;

namespace IXSANIX.Core.AccessFile
{
    /// <summary>
    /// 本地接口
    /// </summary>
    public class AccessFileLocal : IAccessFile
    {
        /// <summary>
        /// Read size for every copy chunk (1,048,576 bytes). A 2.5 MB source is written as 1 MB, 1
        /// MB and then 0.5 MB, with one progress event after each write.
        /// </summary>
        private const int BUFFER_SIZE = 1024*1024;
        private string defaultFolder = "";//默认文件目录
        private bool isBackgroundExec;//是否后台执行
        private string subFolder;//自定义子目录
        private string fileName;//要下载的文件名
        private List<string> fileNames;//要上传的多个文件名
        /// <summary>
        /// Set by UploadFileToFolder (as given), UploadFile (empty) and UploadFiles (prefixed with
        /// DefaultFolder), and later read by RenameFile and the upload workers.
        /// </summary>
        private string folderName;//要上传的文件夹
        /// <summary>
        /// An empty value tells the private UploadFile worker to build the target as folderName +
        /// "\" + source file name.
        /// </summary>
        private string newFileName = "";//下载的新文件名称
	    /// <summary>
	    /// Result shared between the public methods and the workers: 0 for success, -1 missing or
	    /// empty input, -2 source cannot be opened, -3 existing target cannot be deleted, -9
	    /// failure during the copy.
	    /// </summary>
	    private int nReturn;

        /// <summary>
        /// totalSize, position, buffer and stream carry a copy's state between CopyFileAsync and
        /// its AsyncCopyFile callback; CopyFileSync also sets totalSize and stream.
        /// </summary>
        private long totalSize;
        private long position;
        private byte[] buffer;
        private Stream stream;

        /// <summary>
        /// Recreated at the start of each operation. errorArgs is only created when
        /// IsBackgroundExec is set, which is why the ErrorEvent raises below test that flag first.
        /// </summary>
        private ProgressEventArgs args;//进度事件参数
        private FileErrorEventArgs errorArgs;//错误事件

        public AccessFileLocal()
        {
        }

        #region IAccessFile 成员

        /// <summary>
        /// Forwards to UploadFile, so it shares that method's target path and return codes.
        /// </summary>
        public int UploadFiles_BreakPoint(string filePathInLocal, string fileNameInServer)
        {
            return this.UploadFile(filePathInLocal, fileNameInServer);
        }

        #endregion

        /// <summary>
        /// 是否后台执行
        /// </summary>
        public bool IsBackgroundExec
        {
            get { return isBackgroundExec; }
            set { isBackgroundExec = value; }
        }

        /// <summary>
        /// 默认目录
        /// </summary>
        public string DefaultFolder
        {
            get { return defaultFolder; }
            set
            {
                // Keeps exactly one trailing backslash so later concatenation works, e.g.
                // "D:\store" becomes "D:\store\", while "D:\store\" is kept as is.
                if( value.EndsWith(@"\") == false)
                {
                    defaultFolder = value + @"\";
                }
                else
                {
                    defaultFolder = value;
                }
            }
        }

        /// <summary>
        /// 子目录
        /// </summary>
        public string SubFolder
        {
            get { return subFolder; }
            set { subFolder = value; }
        }

        /// <summary>
        /// 上传文件到文件夹
        /// </summary>
        /// <param name="fileName">文件</param>
        /// <param name="folderName">服务器目录</param>
        /// <returns>小于0错误</returns>
        public int UploadFileToFolder(string fileName, string folderName)
        {
            // Reset before validation so an earlier call's error code does not leak into this
            // result.
            nReturn = 0;
            if (fileName == string.Empty)
            {
                nReturn = -1;
                return nReturn;
            }

            this.fileName = fileName;
            this.folderName = folderName;
            this.newFileName = "";
            // In background mode the method returns as soon as the thread starts, so the value
            // returned may still be the 0 set above; callers learn the outcome from the events.
            if (isBackgroundExec)
            {
                Thread t = new Thread(new ThreadStart(UploadFile));
                t.IsBackground = true;
                t.Start();
            }
            else
            {
                UploadFile();
            }

            return nReturn;
        }

        /// <summary>
        /// 上传文件到文件夹
        /// </summary>
        /// <param name="filePathInLocal">绝对路径文件</param>
        /// <param name="fileNameInServer">新名文件</param>
        /// <returns>小于0错误</returns>
        public int UploadFile(string filePathInLocal,string fileNameInServer)
        {
            nReturn = 0;
            if (filePathInLocal == string.Empty)
            {
                nReturn = -1;
                return nReturn;
            }

            // folderName is cleared and the server name is used as a path relative to
            // DefaultFolder, e.g. "image/pic.jpg" with DefaultFolder "D:\store\" targets
            // "D:\store\image/pic.jpg".
            this.fileName = filePathInLocal;
            this.folderName = "";
            this.newFileName = fileNameInServer;
            
            if (isBackgroundExec)
            {
                Thread t = new Thread(new ThreadStart(UploadFile));
                t.IsBackground = true;
                t.Start();
            }
            else
            {
                UploadFile();
            }
            return nReturn;
        }

        /// <summary>
        /// 下载文件，以默认目录为源
        /// </summary>
        /// <param name="filePath">文件</param>
        /// <returns>大于0 字节数,小于0错误代码;</returns>
        public int DownloadFile(string filePath)
        {
            nReturn = 0;
            if (filePath == string.Empty)
            {
                nReturn = -1;
                return nReturn;
            }
            // Only the path is stored; the private DownloadFile worker derives both source and
            // destination from it.
            this.fileName = filePath;
            if (isBackgroundExec)
            {
                Thread t = new Thread(new ThreadStart(DownloadFile));
                t.IsBackground = true;
                t.Start();
            }
            else
            {
                DownloadFile();
            }
            return nReturn;
        }

        /// <summary>
        /// 自定义源和目标下载文件
        /// </summary>
        /// <param name="filePathInLocal">本地文件自定义路径</param>
        /// <param name="fileNameInServer">服务器源文件自定义路径</param>
        /// <returns>小于0错误</returns>
        public int DownloadFile(string filePathInLocal,string fileNameInServer)
        {
            nReturn = 0;
            // Unlike the one-argument overload, this runs the copy on the calling thread even when
            // IsBackgroundExec is set.
            if (fileNameInServer == string.Empty)
            {
                nReturn = -1;
                return nReturn;
            }
            args = new ProgressEventArgs();
            if (isBackgroundExec)
            {
                errorArgs = new FileErrorEventArgs();
            }
            //检查本地临时文件夹中是否有需要的文件,先调用defaultFolder-专用
            FileInfo fi = new FileInfo(defaultFolder + fileNameInServer);
            // The source is DefaultFolder + fileNameInServer (SubFolder is not used here); if it
            // is missing, -1 is returned before any stream is opened.
            if (fi.Exists == false)
            {
                if (isBackgroundExec && ErrorEvent != null)
                {
                    errorArgs.ErrorCode = -1;
                    errorArgs.Message = fileName;
                    ErrorEvent(errorArgs);
                }
                nReturn = -1;
                return nReturn;
            }

            //从专用复制文件到指定的output目录
            nReturn = this.CopyFileSync(defaultFolder + fileNameInServer, filePathInLocal);

            // Holds CopyFileSync's code: 0, -2, -3 or -9.
            return nReturn;
        }

        /// <summary>
        /// 重命名文件
        /// </summary>
        /// <param name="oldName">原文件名</param>
        /// <param name="newName">新文件名</param>
        /// <returns>小于0错误</returns>
        public int RenameFile(string oldName, string newName)
        {
            FileInfo fi = null;
            try
            {
                // The lookup folder is whatever folderName the last upload call left behind: empty
                // after UploadFile, DefaultFolder-prefixed after UploadFiles.
                fi = new FileInfo(folderName + @"\" + oldName);
            }
            catch
            {
                throw;
            }
            if (fi.Exists == false)
            {
                nReturn = -1;
                return nReturn;
            }

            //判断文件是否存在
            newName = fi.DirectoryName + "\\" + newName;
            // The new name is placed in the old file's directory, so only the file name changes,
            // never its location.
            FileInfo n = new FileInfo(newName);
            // Returns -3 rather than overwriting an existing target.
            if (n.Exists == true)
            {
                nReturn = -3;
                return nReturn;
            }
            //修改文件名
            try
            {
                File.Move(fi.FullName, newName);
            }
            catch (IOException)
            {
                // An IOException from the move gives -2; other exception types are not caught here
                // and reach the caller.
                nReturn = -2;
                return nReturn;
            }
            return 0;
        }

        /// <summary>
        /// 上传文件到文件夹
        /// </summary>
        /// <param name="fileNames">文件</param>
        /// <param name="folderName">服务器目录</param>
        /// <returns>小于0错误</returns>
        public int UploadFiles(List<string> fileNames, string folderName)
        {
            nReturn = 0;
            if (fileNames == null || fileNames.Count == 0)
            {
                nReturn = -1;
                return nReturn;
            }
            this.fileNames = fileNames;
            // The target folder becomes DefaultFolder + folderName, e.g. "D:\store\" + "img" gives
            // "D:\store\img", and each file then goes to "D:\store\img\<name>".
            this.folderName = defaultFolder + folderName;
            if (isBackgroundExec)
            {
                Thread t = new Thread(new ThreadStart(UploadFiles));
                t.IsBackground = true;
                t.Start();
            }
            else
            {
                UploadFiles();
            }

            return nReturn;
        }

        /// <summary>
        /// 删除指定文件
        /// </summary>
        /// <param name="fileName">文件名或绝对路径文件名</param>
        /// <returns>成功或失败</returns>
        public bool RemoveFile(string fileName)
        {
            bool ret = false;
            // Returns false on null or empty input without touching the disk.
            if (string.IsNullOrEmpty(fileName))
            {
                return ret;
            }
            try
            {
                //先当绝对路径文件删除
                FileInfo fi = new FileInfo(fileName);
                // The path is first tried as given, then relative to DefaultFolder. The result is
                // false when neither exists or when any exception is raised during the lookup or
                // delete.
                if (fi.Exists == true)
                {
                    fi.Delete();
                    ret = true;
                }
                else
                {
                    //绝对路径文件不存在，试图当成相对路径文件删除
                    fi = new FileInfo(defaultFolder + fileName);
                    if (fi.Exists == true)
                    {
                        fi.Delete();
                        ret = true;
                    }
                }
            }
            catch
            {
                return false;
            }
            return ret;
        }

        public int DownloadFileBackUp(string filePathInLocal, string fileNameInServer, long LocalFileLeng)
        {
            return this.DownloadFile(filePathInLocal, fileNameInServer);
        }

        /// <summary>
        /// 文件列表
        /// </summary>
        /// <param name="filePath">指定目录</param>
        /// <returns>文件子目录文件名.自定义目录配合filePathInLocal下载到本地</returns>
        public string[] GetFileList(string filePath)
        {
            string[] fileList = null;
            //本目录
            DirectoryInfo dir = new DirectoryInfo(DefaultFolder + subFolder);
            //存放文件
            FileInfo[] fileInfo = dir.GetFiles();
            //存放目录
            DirectoryInfo[] subDirInfo = dir.GetDirectories();
            // Sized to exactly files plus subdirectories from DefaultFolder + SubFolder. File
            // names fill the first slots and directory names follow, names only without paths.
            fileList = new string[fileInfo.Length + subDirInfo.Length];

            int i = 0;
            foreach (FileInfo info in fileInfo)
            {
                fileList[i++] = info.Name;
            }

            foreach (DirectoryInfo info in subDirInfo)
            {
                fileList[i++] = info.Name;
            }

            return fileList; 
        }

        /// <summary>
        /// 执行进度
        /// </summary>
        public event ProgessEventHandler ProgessEvent;

        /// <summary>
        /// 执行完毕
        /// </summary>
        public event CompletedEventHandler CompletedEvent;

        /// <summary>
        /// 执行中出错
        /// </summary>
        public event ErrorEventHandler ErrorEvent;

        /// <summary>
        /// 下载文件
        /// </summary>
        private void DownloadFile()
        {
            // Worker for the one-argument DownloadFile; it runs on the caller's thread or on a
            // background thread.
            if (string.IsNullOrEmpty(fileName))
            {
                nReturn = -1;
                return;
            }
            args = new ProgressEventArgs();
            if (isBackgroundExec)
            {
                errorArgs = new FileErrorEventArgs();
            }
            //检查本地临时文件夹中是否有需要的文件
           FileInfo fi = new FileInfo(fileName);
           // With DefaultFolder "D:\store\", SubFolder "docs" and fileName "C:\out\a.txt", this
           // copies "D:\store\docs\a.txt" to "C:\out\a.txt": the source takes only the name part
           // of the caller's path.
           nReturn = this.CopyFileSync(defaultFolder + subFolder + @"\" + fi.Name, fileName);
        }

        /// <summary>
        /// 上传多个文件
        /// </summary>
        private void UploadFiles()
        {
            args = new ProgressEventArgs();
            // TotalNumber is the file count and CurrentNumber starts at 0. CopyFileSync adds one
            // per fully copied file, so CompletedEvent fires once the count reaches the list
            // length.
            args.TotalNumber = fileNames.Count;
            args.CurrentNumber = 0;
            if (isBackgroundExec)
            {
                errorArgs = new FileErrorEventArgs();
            }
            // Each file is copied in list order, and nReturn ends up holding the code from the
            // last file's copy.
            foreach (string fileName in fileNames)
            {
                //查找本地指定文件
                FileInfo fi = new FileInfo(fileName);
                if (fi.Exists == false)
                {
                    if (isBackgroundExec && ErrorEvent != null)
                    {
                        errorArgs.ErrorCode = -1;
                        errorArgs.Message = fileName;
                        ErrorEvent(errorArgs);
                    }
                }
                //向指定目录复制
                nReturn = this.CopyFileSync(fileName, folderName + @"\" + fi.Name);

            }
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        private void UploadFile()
        {
            args = new ProgressEventArgs();
            // CurrentNumber 0 against the default TotalNumber of 1 makes this single copy the one
            // that raises CompletedEvent.
            args.CurrentNumber = 0;

            if (isBackgroundExec)
            {
                errorArgs = new FileErrorEventArgs();
            }
            //查找本地指定文件
            FileInfo fi = new FileInfo(fileName);
            if (fi.Exists == false)
            {
                if (isBackgroundExec && ErrorEvent != null)
                {
                    errorArgs.ErrorCode = -1;
                    errorArgs.Message = fileName;
                    ErrorEvent(errorArgs);
                }
                nReturn = -1;
                return;
            }
            // With folderName "img" and source "C:\a\p.jpg", the target becomes "img\p.jpg", which
            // is then prefixed with DefaultFolder below.
            if (newFileName == string.Empty)
            {
                newFileName = folderName + @"\" + fi.Name;
            }
            //向指定目录复制
            nReturn = this.CopyFileSync(fileName, DefaultFolder + newFileName);
        }

        /// <summary>
        /// 同步复制文件
        /// </summary>
        /// <param name="fileName">原名称</param>
        /// <param name="newFileName">新名称</param>
        /// <returns>小于0错误</returns>
        private int CopyFileSync(string fileName, string newFileName)
        {
            // Copies fileName to newFileName through two FileStreams. It returns -2 if the source
            // cannot be opened, -3 if an existing target cannot be deleted and -9 if the copy
            // itself throws. On success it returns nReturn as the caller left it.
            bool authTran = false;

            FileStream stream = null;
            try
            {
                // Opened for reading only; a source that cannot be opened fails with -2.
                stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            }
            catch (IOException ex)
            {
                // Only IOException maps to -2; any other exception from opening the source is
                // rethrown to the caller.
                if (isBackgroundExec && ErrorEvent != null)
                {
                    errorArgs.ErrorCode = -2;
                    errorArgs.Message = ex.Message;
                    ErrorEvent(errorArgs);
                }
                nReturn = -2;
                return nReturn;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Taken once at open; the completion check below compares the bytes actually copied
            // against this length.
            totalSize = stream.Length;//唯一的前提条件源文件存在
            args.TotalBytes = stream.Length;
            this.stream = stream;


            // 路径不存在创建一个
            FileInfo destFile = new FileInfo(newFileName);
            DirectoryInfo destFileParentFolder = destFile.Directory;
            // A failure to create the target folder is only logged. A missing folder then makes
            // the output open below throw, which ends as -9.
            if (!destFileParentFolder.Exists)
            {
                try
                {
                    destFileParentFolder.Create();
                }
                catch (IOException ex)
                {
                    ErrorProcessing.WriteErrorLog(string.Format("'{0}:{1}'", newFileName, ex.Message));
                }
                
            }



            //先删除新文件内的内容-重写
            if (File.Exists(newFileName))
            {
                // The target is deleted first so that the Append open below starts from an empty
                // file rather than adding to old content.
                try
                {
                    File.Delete(newFileName);
                }
                catch (IOException ex)
                {
                    if (isBackgroundExec && ErrorEvent != null)
                    {
                        errorArgs.ErrorCode = -3;
                        errorArgs.Message = ex.Message;
                        ErrorEvent(errorArgs);
                    }
                    stream.Close();
                    nReturn = -3;
                    return nReturn;
                }
            }

            //复制文件
            FileStream output = null;
            try
            {
                // Append on a file that was just deleted or never existed starts writing at offset
                // 0.
                output = new FileStream(newFileName, FileMode.Append, FileAccess.Write);
	            // Read and write the data
                byte[] buffer = new byte[BUFFER_SIZE];
                long total = 0;
                int bytesread = 0;

                // Read returns 0 at end of stream, which ends the loop. Short reads are written
                // with their real length.
                while ((bytesread = stream.Read(buffer, 0, buffer.Length)) > 0)
	            {
                    output.Write(buffer, 0, bytesread);
                    total += bytesread;

                    // Progress is reported after each chunk is written, with the running total and
                    // the length taken at open.
                    if (ProgessEvent != null)
                    {
                        args.CurrentBytes = total;
                        args.TotalBytes = totalSize;
                        ProgessEvent(this, args);
                    }
	            }

                output.Close();
                stream.Close();

                //判断完成数量并增加
                args.CurrentNumber += 1;
                // Completion requires the copied byte count to equal the length taken at open.
                // CompletedEvent fires only when CurrentNumber has reached TotalNumber, i.e. after
                // the last file of a batch.
                if (total == totalSize)
                {
                    authTran = true;

                    //统计完成，执行完成事件
                    if (CompletedEvent != null && args.CurrentNumber == args.TotalNumber)
                    {
                        CompletedEvent();
                    }
                }
            }
            catch (Exception ex)
            {
                // In background mode the exception goes out through ErrorEvent; otherwise it is
                // only written to the error log. Either way the result is -9.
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
                    ErrorProcessing.WriteErrorLog(string.Format("'{0}:{1}'", newFileName, ex.Message));
                }

                nReturn = -9;
                return nReturn;
            }
            finally
            {
                // Both streams are closed here on every path. A second Close after the close in
                // the try block has no further effect on a FileStream.
                if (output != null)
                {
                    output.Close();
                }
                if (stream != null)
                {
                    // Always closes the source, whether or not the transfer completed.
                    stream.Close();
                }
            }


            return nReturn;
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>修改时间</returns>
        public DateTime? GetLastModified(string fileName)
        {
            return null;
        }

        /// <summary>
        /// 异步复制文件
        /// </summary>
        /// <param name="fileName">原名称</param>
        /// <param name="newFileName">新名称</param>
        /// <returns>-2文件删除失败，0正常</returns>
        private int CopyFileAsync(string fileName, string newFileName)
        {
            // Starts a chained asynchronous copy: this method issues the first read and
            // AsyncCopyFile issues the rest. It uses the shared fields buffer, stream, totalSize,
            // position and newFileName, so only one such copy can use them at a time.
            int nReturn = 0;

            this.newFileName = newFileName;
            //获取源路径
            FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            totalSize = stream.Length;
            args.TotalBytes = stream.Length;
            this.stream = stream;
            //先删除新文件内的内容-重写
            if (File.Exists(newFileName))
            {
               try
               {
                   File.Delete(newFileName);
               }
                catch (IOException ex)
                {
                    nReturn = -2;
                    errorArgs.Message = ex.Message;
                    stream.Close();
                    return nReturn;
                }
            }

            // The buffer is one chunk or the whole file if smaller, e.g. 300 KB gives a 300 KB
            // buffer and a single read.
            if (totalSize > BUFFER_SIZE)//1M
            {
                buffer = new byte[BUFFER_SIZE];
            }
            else
            {
                buffer = new byte[totalSize];
            }
            stream.BeginRead(buffer, 0, buffer.Length, new AsyncCallback(AsyncCopyFile), null);
            return nReturn;
        }

        /// <summary>
        /// 异步复制回调函数
        /// </summary>
        /// <param name="ar">异步结果</param>
        private void AsyncCopyFile(IAsyncResult ar)
        {
            int length;

            // EndRead and the follow-up BeginRead are done under a lock on the shared stream.
            lock (stream)
            {
                length = stream.EndRead(ar);
            }

            // The target is opened in Append mode for each chunk and closed again. Chunks arrive
            // in order because the next read starts only after this write.
            using (FileStream output = new FileStream(newFileName, FileMode.Append, FileAccess.Write))
            {
                output.Write(buffer, 0, length);
            }

            position += length;
            
            if (ProgessEvent != null)
            {
                args.CurrentBytes = position;
                ProgessEvent(this, args);
            }
            
            // Once position reaches totalSize, the source is closed and no further read is issued,
            // which ends the chain.
            if (position >= totalSize)
            {
                stream.Close();

                //判断完成数量并增加
                args.CurrentNumber += 1;

                //统计完成，执行完成事件
                if (CompletedEvent != null && args.CurrentNumber == args.TotalNumber)
                {
                    CompletedEvent();
                }

                return;
            }

            //继续复制
            lock (stream)
            {
                // The last read is sized to the remainder: for a 2.5 MB file, after two 1 MB reads
                // the buffer is reallocated to 0.5 MB so the read stops at the end of the file.
                long remainLength = totalSize - position;
                if (remainLength < BUFFER_SIZE)
                {
                    buffer = new byte[remainLength];
                }

                stream.BeginRead(buffer, 0, buffer.Length, new AsyncCallback(AsyncCopyFile), null);
            }
        }



    }
}
