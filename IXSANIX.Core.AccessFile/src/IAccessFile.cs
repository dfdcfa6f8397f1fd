using System;
using System.Collections.Generic;

namespace IXSANIX.Core.AccessFile
{
    /// <summary>
    /// 执行进度
    /// </summary>
    /// <param name="args">参数</param>
    public delegate void ProgessEventHandler(object source, ProgressEventArgs args);

    /// <summary>
    /// 执行完成uploadfile
    /// </summary>
    public delegate void CompletedEventHandler();

    /// <summary>
    /// 执行中出错
    /// </summary>
    /// <param name="args">错误参数</param>
    public delegate void ErrorEventHandler(FileErrorEventArgs args);

    /// <summary>
    /// 接口
    /// </summary>
    public interface IAccessFile
    {
        /// <summary>
        /// 是否后台执行
        /// </summary>
        bool IsBackgroundExec
        {
            // Write-only here; it chooses between copying on the calling thread and copying on a
            // background thread.
            set;
        }

        /// <summary>
        /// 子目录
        /// </summary>
        string SubFolder
        {
            get;
            set;
        }

        /// <summary>
        /// 执行进度
        /// </summary>
        event ProgessEventHandler ProgessEvent;

        /// <summary>
        /// 执行完毕
        /// </summary>
        event CompletedEventHandler CompletedEvent;

        /// <summary>
        /// 执行中出错
        /// </summary>
        event ErrorEventHandler ErrorEvent;

        /// <summary>
        /// 上传文件到文件夹
        /// </summary>
        /// <param name="fileName">文件</param>
        /// <param name="folderName">服务器文件夹</param>
        int UploadFileToFolder(string fileName, string folderName);

        /// <summary>
        /// 从本地上传文件到远程
        /// </summary>
        /// <param name="filePathInLocal">原名字+绝对路径-本地文件完整路径,不含</param>
        /// <param name="fileNameInServer">新文件名+相对路径，如image/pic.jpg,直接在远程新文件名中指定存储目录，如果没有，在创建</param>
        int UploadFile(string filePathInLocal,string fileNameInServer);

        /// <summary>
        /// 下载文件，以默认目录为源
        /// </summary>
        /// <param name="filePath">文件</param>
        /// <returns>大于0 字节数,小于0错误代码;</returns>
        int DownloadFile(string filePath);

        /// <summary>
        /// 下载文件，自定义路径
        /// </summary>
        /// <param name="filePathInLocal">本地文件</param>
        /// <param name="fileNameInServer">服务器文件</param>
        /// <returns>大于0 字节数,小于0错误代码;</returns>
        int DownloadFile(string filePathInLocal, string fileNameInServer);

        /// <summary>
        /// 自定义下载文件，可断点续传
        /// </summary>
        /// <returns>大于0 字节数,小于0错误代码;</returns>
        int DownloadFileBackUp(string filePathInLocal, string fileNameInServer, long LocalFileLeng);
        
        /// <summary>
        /// 重命名文件
        /// </summary>
        /// <param name="oldName">原文件名</param>
        /// <param name="newName">新文件名</param>
        int RenameFile(string oldName, string newName);


        /// <summary>
        /// 上传文件到文件夹
        /// </summary>
        /// <param name="fileNames">文件</param>
        /// <param name="folderName">服务器目录</param>
        /// <returns>小于0错误</returns>
        int UploadFiles(List<String> fileNames, string folderName);

        /// <summary>
        /// 断点上传文件
        /// </summary>
        /// <param name="filePathInLocal">上传文件</param>
        /// <param name="fileNameInServer">服务器文件</param>
        int UploadFiles_BreakPoint(string filePathInLocal,string fileNameInServer);

        /// <summary>
        /// 删除指定文件
        /// </summary>
        /// <param name="fileName">文件名，相对名字</param>
        bool RemoveFile(string fileName);

        /// <summary>
        /// 文件修改时间
        /// </summary>
        /// <param name="fileName">相对名称</param>
        DateTime? GetLastModified(string fileName);

        /// <summary>
        /// 文件列表
        /// </summary>
        /// <param name="file">指定目录</param>
        /// <returns>文件子目录文件名</returns>
        string[] GetFileList(string file);
    }
}
