using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace IXSANIX.Core.Data
{
	/// <summary>
	/// FTP操作控制类
	/// </summary>
	public class FTPControl
	{
		#region 公共属性
		/// <summary>
		/// FTP的IP地址
		/// </summary>
		string ip;
		/// <summary>
		/// FTP的IP地址
		/// </summary>
		public string IP
		{
			get {
				return ip;
			}
			set {
				ip = value;
			}
		}
		/// <summary>
		/// FTP中登录账户
		/// </summary>
		string user;
		/// <summary>
		/// FTP中登录账户
		/// </summary>
		public string User
		{
			get {
				return user;
			}
			set {
				user = value;
			}
		}
		/// <summary>
		/// FTP中登录密码
		/// </summary>
		string password;
		/// <summary>
		/// FTP中登录密码
		/// </summary>
		public string Password
		{
			get {
				return password;
			}
			set {
				password = value;
			}
		}
		/// <summary>
		/// FTP子目录
		/// </summary>
		string subFolder;
		/// <summary>
		/// FTP子目录
		/// </summary>
		public string SubFolder
		{
			get {
				return subFolder;
			}
			set {
				subFolder = value;
			}
		}
		/// <summary>
		/// 连接的port端口
		/// </summary>
		private string port;
		/// <summary>
		/// 连接的port端口
		/// </summary>
		public string Port
		{
			get {
				return port;
			}
			set {
				port = value;
			}
		}
		#endregion
		/// <summary>
		/// 上传文件进行的事件
		/// </summary>
		public event UploadFileProgessEventHandler UploadFileProgessEvent;
		/// <summary>
		/// 上传文件完成后的事件
		/// </summary>
		public event UploadFileCompletedEventHandler UploadFileCompletedEvent;
		/// <summary>
		/// 下载文件进行的事件
		/// </summary>
		public event DownloadProgessEventHandler DownloadProgessEvent;
		/// <summary>
		/// 下载文件完成后的事件
		/// </summary>
		public event DownloadFileCompletedEventhandler DownloadFileCompletedEvent;
		/// <summary>
		/// 文件传输模式(主动"Active"和被动"Passive").
		/// </summary>
		private static String transportMode = null;
		/// <summary>
		/// FTP LOG 输出目录路径;结束符号为\
		/// </summary>
		private static string ftpLogPath = null;
		/// <summary>
		/// FTP LOG 目录;结束符号为\
		/// </summary>
		private static readonly string ftpLogDirectory = AppDomain.CurrentDomain.BaseDirectory + "FTP_Log\\";
		/// <summary>
		/// 缓冲区大小
		/// </summary>
		private static readonly int BUFFER_SIZE = 4096;
		/// <summary>
		/// FTP服務登录憑据
		/// </summary>
		private static NetworkCredential networkCrential = null;
		/// <summary>
		/// 构造函数
		/// </summary>
		public FTPControl()
		{
			// The transfer mode is stored in a static field, so a new instance changes it for all
			// existing instances. The port is kept per instance and can be overridden later
			// through Port.
			AccessFileSetting settinginfo = new AccessFileSetting();
			transportMode = settinginfo.TransportMode;
			port = settinginfo.Port;
			try
			{
				if (!Directory.Exists(ftpLogDirectory))
				{
					Directory.CreateDirectory(ftpLogDirectory);
				}
				// The existence check is repeated after the create attempt. If the folder is still
				// missing, logs go directly into the application base directory.
				if (!Directory.Exists(ftpLogDirectory))
				{
					ftpLogPath = AppDomain.CurrentDomain.BaseDirectory;
				}
				else
				{
					ftpLogPath = ftpLogDirectory;
				}
			}
			catch (Exception e)
			{
				// ftpLogPath is set before WriteErrorLog is called, because WriteErrorLog builds
				// the log file name from it.
				ftpLogPath = AppDomain.CurrentDomain.BaseDirectory;
				WriteErrorLog(e.GetType().ToString() + "\r\n" + e.Message + e.StackTrace);
			}
		}
		#region 上传方法
		/// <summary>
		/// 上传文件
		/// </summary>
		/// <param name="filePathInLocal">需上传的文件名
		/// </param>
		public bool UploadFile(string filePathInLocal)
		{
			// Only the file name is kept for the server side. For example, "C:\data\a.txt" is
			// stored as "a.txt".
			string fileNameInServer = System.IO.Path.GetFileName(filePathInLocal);
			return UploadFile(filePathInLocal, fileNameInServer);
		}
		/// <summary>
		/// 上传文件
		/// </summary>
		/// <param name="filePathInLocal">需上传的文件名
		/// </param>
		/// <param name="fileNameInServer">在FTP服务器存储的名字</param>
		public bool UploadFile(string filePathInLocal, string fileNameInServer)
		{
			// IsValidatedDirectory only checks that the parent folder of the local path exists.
			// The file itself is checked on the next test.
			if (!IsValidatedDirectory(filePathInLocal) || string.IsNullOrEmpty(fileNameInServer))
			{
				return false;
			}
			if (!File.Exists(filePathInLocal))
			{
				return false;
			}
			// Creates every level of SubFolder on the server before uploading. An empty SubFolder
			// counts as success here.
			if (!(MakeDir(subFolder)))
			{
				return false;
			}
			string fileNameInFTP = fileNameInServer;
			// MakeUri drops any folder part of fileNameInServer and places the bare name under
			// SubFolder.
			Uri uri = MakeUri(fileNameInFTP);
			FileInfo fileinfo = new FileInfo(filePathInLocal);
			FtpWebRequest req = null;
			Stream writeStream = null;
			FileStream readStream = null;
			bool Done = false;
			if (uri != null)
			{
				req = MakeFtpRequest(uri, WebRequestMethods.Ftp.UploadFile);
				// FileShare.ReadWrite lets other processes keep the local file open, even for
				// writing, while it is being uploaded.
				readStream = new FileStream(filePathInLocal, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				try
				{
					writeStream = req.GetRequestStream();
					byte[] buffer = new byte[BUFFER_SIZE];
					long sb = 0;
					long total = readStream.Length;
					// The next chunk is read before the progress event is raised, and the event
					// reports bytes written so far. For a 10000-byte file with the 4096-byte
					// buffer, the events carry 4096, 8192 and 10000.
					int count = readStream.Read(buffer, 0, BUFFER_SIZE);
					while (count > 0)
					{
						writeStream.Write(buffer, 0, count);
						sb += count;
						count = readStream.Read(buffer, 0, BUFFER_SIZE);
						if (UploadFileProgessEvent != null)
						{
							UploadProgressChangedEventArgs e = new UploadProgressChangedEventArgs();
							e.BytesReceived = sb;
							e.TotalBytesToReceive = total;
							UploadFileProgessEvent(this, e);
						}
					}
					readStream.Close();
					writeStream.Close();
					// The completion event fires only when the bytes sent equal the length
					// measured at the start. True is returned either way once the loop finishes.
					if (sb == total)
					{
						Done = true;
						if (UploadFileCompletedEvent != null)
						{
							UploadFileCompletedEvent();
						}
					}
					return true;
				}
				catch (WebException ex)
				{
					// When the server answered, its FTP status code and text are logged in
					// addition to the exception message.
					FtpWebResponse response = ex.Response as FtpWebResponse;
					if (response == null)
					{
						WriteErrorLog(ex.Message + ex.StackTrace);
						return false;
					}
					WriteErrorLog(response.StatusCode.ToString() + "\r\n" + response.StatusDescription + "\r\n" + ex.Message + ex.StackTrace);
					return false;
				}
				catch (Exception e)
				{
					WriteErrorLog(e.Message + e.StackTrace);
					return false;
				}
				finally
				{
					// In the finally block, the request stream is closed again only when Done is
					// set. The local file stream is closed on every path.
					if (writeStream != null)
					{
						if (Done)
						{
							writeStream.Close();
						}
					}
					if (readStream != null)
					{
						readStream.Close();
					}
				}
			}
			return false;
		}
		#endregion
		#region 下載方法
		/// <summary>
		/// 下载文件
		/// </summary>
		/// <param name="filePathInLocal">需下载的文件</param>
		public bool DownloadFile(string filePathInLocal)
		{
			// The local file name is reused as the name to fetch from SubFolder on the server.
			string fileNameInServer = Path.GetFileName(filePathInLocal);
			return DownloadFile(filePathInLocal, fileNameInServer);
		}
		/// <summary>
		/// 下载文件
		/// </summary>
		/// <param name="filePathInLocal">保存本地的文件名称(及路径)</param>
		/// <param name="fileNameInServer">需下载的服务器端的文件名</param>
		public bool DownloadFile(string filePathInLocal, string fileNameInServer)
		{
			if (!IsValidatedDirectory(filePathInLocal) || string.IsNullOrEmpty(fileNameInServer))
			{
				return false;
			}
			Uri uri = MakeUri(fileNameInServer);
			FtpWebRequest req = null;
			if (uri != null)
			{
				// A size query runs first so that progress events have a total. GetFileSize
				// returns -1 on failure, and then the completion check below cannot match.
				long totalSend = GetFileSize(fileNameInServer);
				string savePath = filePathInLocal;
				req = MakeFtpRequest(uri, WebRequestMethods.Ftp.DownloadFile);
				// FileMode.Create creates or truncates the local file before the server is
				// contacted. If the transfer then fails, the file is left in place as written so
				// far.
				FileStream writeStream = new FileStream(savePath, FileMode.Create, FileAccess.Write);
				Stream readStream = null;
				FtpWebResponse response = null;
				bool Done = false;
				try
				{
					response = req.GetResponse() as FtpWebResponse;
					readStream = response.GetResponseStream();
					byte[] buffer = new byte[BUFFER_SIZE];
					long sb = 0;
					int count = 0;
					while (true)
					{
						// Read returns 0 at the end of the data stream, which ends the loop.
						count = readStream.Read(buffer, 0, buffer.Length);
						if (count <= 0)
						{
							break;
						}
						writeStream.Write(buffer, 0, count);
						sb += count;
						if (DownloadProgessEvent != null)
						{
							DownloadProgessChangedEventArgs e = new DownloadProgessChangedEventArgs();
							e.BytesSent = sb;
							e.TotalBytesToSent = totalSend;
							DownloadProgessEvent(this, e);
						}
					}
					writeStream.Close();
					readStream.Close();
					response.Close();
					// The completion event fires only when the received byte count equals the size
					// the server reported. The method still returns true otherwise.
					if (sb == totalSend)
					{
						Done = true;
						if (DownloadFileCompletedEvent != null)
						{
							DownloadFileCompletedEvent();
						}
					}
					return true;
				}
				catch (WebException ex)
				{
					FtpWebResponse errorResponse = ex.Response as FtpWebResponse;
					if (errorResponse == null)
					{
						WriteErrorLog(ex.Message + ex.StackTrace);
						return false;
					}
					WriteErrorLog(errorResponse.StatusCode.ToString() + "\r\n" + errorResponse.StatusDescription + "\r\n" + ex.Message + ex.StackTrace);
					return false;
				}
				catch (Exception e)
				{
					WriteErrorLog(e.Message + e.StackTrace);
					return false;
				}
				finally
				{
					writeStream.Close();
					if (response != null)
					{
						if (Done)
						{
							response.Close();
						}
					}
					if (readStream != null)
					{
						if (Done)
						{
							readStream.Close();
						}
					}
				}
			}
			return false;
		}
		#endregion
		#region 刪除方法
		/// <summary>
		/// 从FTP服務删除指定文件
		/// </summary>
		/// <param name="fileName">文件名</param>
		public bool RemoveFile(String fileName)
		{
			if (String.IsNullOrEmpty(fileName))
			{
				return false;
			}
			FtpWebResponse response = null;
			bool Done = false;
			try
			{
				// MakeUri keeps only the file-name part, so the delete targets SubFolder/fileName.
				Uri uri = MakeUri(fileName);
				FtpWebRequest req = MakeFtpRequest(uri, WebRequestMethods.Ftp.DeleteFile);
				response = req.GetResponse() as FtpWebResponse;
				Done = true;
				return true;
			}
			catch (WebException ex)
			{
				FtpWebResponse errorResponse = ex.Response as FtpWebResponse;
				WriteErrorLog((errorResponse == null ? "" : errorResponse.StatusCode.ToString() + "\r\n" + errorResponse.StatusDescription + "\r\n") + ex.Message + ex.StackTrace);
				return false;
			}
			catch (Exception e)
			{
				WriteErrorLog(e.Message + e.StackTrace);
				return false;
			}
			finally
			{
				if (response != null)
				{
					if (Done)
					{
						response.Close();
					}
				}
			}
		}
		/// <summary>
		/// Walks from folderPath toward the root, removing each directory with RemoveDirectory
		/// while IsDirExist reports it, and stops at the first missing one or the first failure.
		/// The path is appended directly after host:port, so it needs a leading "/" and ignores
		/// SubFolder.
		/// </summary>
		public void RemoveEmptyFolders(string folderPath)
		{
			FtpWebResponse response = null;
			bool Done = false;
			try
			{
				while (folderPath != "/")
				{
					if (IsDirExist(folderPath))
					{
						// This URI includes Port the same way MakeUri does.
						string uriString = "ftp://" + (ip.Contains(":") ? ip : ip + ":" + port) + folderPath;
						Uri uri = new Uri(uriString);
						FtpWebRequest req = MakeFtpRequest(uri, WebRequestMethods.Ftp.RemoveDirectory);
						response = req.GetResponse() as FtpWebResponse;
						// Drops the last segment after each removal. For "/a/b/c" the loop tries
						// "/a/b/c", "/a/b", then "/a"; "/a" becomes "", for which IsDirExist
						// returns false, which ends the loop.
						folderPath = folderPath.Remove(folderPath.LastIndexOf('/'));
						Done = true;
					}
					else
					{
						break;
					}
				}
			}
			catch (WebException ex)
			{
				// A failure, for example a directory that still holds files, is logged and ends
				// the walk without removing its parents.
				FtpWebResponse errorResponse = ex.Response as FtpWebResponse;
				WriteErrorLog((errorResponse == null ? "" : errorResponse.StatusCode.ToString() + "\r\n" + errorResponse.StatusDescription + "\r\n") + ex.Message + ex.StackTrace);
			}
			catch (Exception e)
			{
				WriteErrorLog(e.Message + e.StackTrace);
			}
			finally
			{
				if (response != null)
				{
					if (Done)
					{
						response.Close();
					}
				}
			}
		}
		#endregion
		#region 重命名方法
		/// <summary>
		/// 从FTP服務上重命名文件
		/// </summary>
		/// <param name="fileName">文件名</param>
		/// <param name="newFileName">新的文件名</param>
		public bool RenameFile(String fileName, String newFileName)
		{
			if (String.IsNullOrEmpty(fileName) || String.IsNullOrEmpty(newFileName))
			{
				return false;
			}
			FtpWebResponse response = null;
			bool Done = false;
			try
			{
				Uri uri = MakeUri(fileName);
				FtpWebRequest req = MakeFtpRequest(uri, WebRequestMethods.Ftp.Rename);
				// RenameTo is passed unchanged, without the SubFolder prefix that MakeUri adds to
				// the source name.
				req.RenameTo = newFileName;
				response = req.GetResponse() as FtpWebResponse;
				Done = true;
				return true;
			}
			catch (WebException ex)
			{
				FtpWebResponse errorResponse = ex.Response as FtpWebResponse;
				WriteErrorLog((errorResponse == null ? "" : errorResponse.StatusCode.ToString() + "\r\n" + errorResponse.StatusDescription + "\r\n") + ex.Message + ex.StackTrace);
				return false;
			}
			catch (Exception e)
			{
				WriteErrorLog(e.Message + e.StackTrace);
				return false;
			}
			finally
			{
				if (response != null)
				{
					if (Done)
					{
						response.Close();
					}
				}
			}
		}
		#endregion
		#region 文件存在方法
		/// <summary>
		/// 判断存在文件名
		/// </summary>
		/// <param name="fileName">文件全名</param>
		public bool IsFileExist(String fileName)
		{
			if (String.IsNullOrEmpty(fileName))
			{
				return false;
			}
			// Lists the SubFolder directory and compares each entry with an exact, case-sensitive
			// string match. A null list, which means the listing failed, yields false.
			string[] fileList = GetFileList();
			if (fileList != null)
			{
				foreach (String str in fileList)
				{
					if (str == fileName)
					{
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Returns 0 for an empty name or an unbuildable URI, -1 when the request fails, and
		/// otherwise the ContentLength from the SIZE reply.
		/// </summary>
		public long GetFileSize(String fileName)
		{
			if (String.IsNullOrEmpty(fileName))
			{
				return 0;
			}
			Uri uri = MakeUri(fileName);
			if (uri != null)
			{
				FtpWebRequest req = MakeFtpRequest(uri, WebRequestMethods.Ftp.GetFileSize);
				FtpWebResponse response = null;
				bool Done = false;
				try
				{
					response = req.GetResponse() as FtpWebResponse;
					long fileSize = response.ContentLength;
					Done = true;
					return fileSize;
				}
				catch (WebException ex)
				{
					FtpWebResponse errorResponse = ex.Response as FtpWebResponse;
					WriteErrorLog((errorResponse == null ? "" : errorResponse.StatusCode.ToString() + "\r\n" + errorResponse.StatusDescription + "\r\n") + ex.Message + ex.StackTrace);
					return -1;
				}
				catch (Exception e)
				{
					WriteErrorLog(e.Message + e.StackTrace);
					return -1;
				}
				finally
				{
					if (response != null)
					{
						if (Done)
						{
							response.Close();
						}
					}
				}
			}
			return 0;
		}
		/// <summary>
		/// 获取指定文件夹内所有文件的清单
		/// </summary>
		/// <returns>文件清单</returns>
		public string[] GetFileList()
		{
			StringBuilder result = new StringBuilder();
			string fileNameInServer = "";
			Uri uri = MakeUri(fileNameInServer);
			FtpWebRequest req;
			FtpWebResponse response = null;
			StreamReader reader = null;
			bool Done = false;
			if (uri != null)
			{
				req = MakeFtpRequest(uri, WebRequestMethods.Ftp.ListDirectory);
				try
				{
					response = req.GetResponse() as FtpWebResponse;
					reader = new StreamReader(response.GetResponseStream());
					string line = reader.ReadLine();
					while (line != null)
					{
						result.Append(line);
						result.Append("\n");
						line = reader.ReadLine();
					}
					Done = true;
					if (result.Length > 0)
					{
						// The trailing "\n" is removed so that Split returns no empty last entry.
						// For example, "a\nb\n" becomes "a\nb", which splits into "a" and "b".
						result.Remove(result.ToString().LastIndexOf('\n'), 1);
						return result.ToString().Split('\n');
					}
					// An empty listing returns an empty array, while failures return null, so
					// callers can tell the two apart.
					return new string[0];
				}
				catch (WebException ex)
				{
					// A WebException here returns null without writing to the log.
					FtpWebResponse errorResponse = ex.Response as FtpWebResponse;
					return null;
				}
				catch (Exception e)
				{
					WriteErrorLog(e.Message + e.StackTrace);
					return null;
				}
				finally
				{
					if (response != null)
					{
						if (Done)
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
		#endregion
		#region 获取指定文件最后修改時间
		/// <summary>
		/// 获取指定文件最后修改時间
		/// </summary>
		/// <param name="fileName">文件名</param>
		/// <returns>指定文件最后修改時间</returns>
		public DateTime? GetLastModified(String fileName)
		{
			if (String.IsNullOrEmpty(fileName))
			{
				return null;
			}
			Uri uri = MakeUri(fileName);
			if (uri != null)
			{
				FtpWebRequest req = MakeFtpRequest(uri, WebRequestMethods.Ftp.GetDateTimestamp);
				FtpWebResponse response = null;
				bool Done = false;
				try
				{
					// LastModified comes from the server's time-stamp reply for the file under
					// SubFolder.
					response = req.GetResponse() as FtpWebResponse;
					DateTime result = response.LastModified;
					Done = true;
					return result;
				}
				catch (WebException ex)
				{
					FtpWebResponse errorResponse = ex.Response as FtpWebResponse;
					WriteErrorLog((errorResponse == null ? "" : errorResponse.StatusCode.ToString() + "\r\n" + errorResponse.StatusDescription + "\r\n") + ex.Message + ex.StackTrace);
					return null;
				}
				catch (Exception e)
				{
					WriteErrorLog(e.Message + e.StackTrace);
					return null;
				}
				finally
				{
					if (response != null)
					{
						if (Done)
						{
							response.Close();
						}
					}
				}
			}
			return null;
		}
		#endregion
		#region 创建文件夹，包括文件夹的级联建立，操作失败返回“假（false）”
		/// <summary>
		/// 创建文件夹，包括文件夹的父级文件的建立
		/// </summary>
		/// <param name="dir">目录路徑（attention：dir 只能是子級目录結构）</param>
		/// <returns>true-成功|false-失败</returns>
		public bool MakeDir(string dir)
		{
			// An empty path has nothing to create and counts as success. A leading "/" is stripped
			// so that the split below yields no empty first segment.
			if (String.IsNullOrEmpty(dir))
			{
				return true;
			}
			if (dir.StartsWith("/"))
			{
				dir = dir.Substring(1);
			}
			string folderPathProcessed = string.Empty;
			// This URI includes Port the same way MakeUri does.
			string uriString = "ftp://" + (ip.Contains(":") ? ip : ip + ":" + port);
			// The path is built one level at a time. For "a/b", "/a" is checked first and then
			// "/a/b", and MakeDirectory is sent only for levels IsDirExist does not find. The URI
			// is rooted at host:port, not at SubFolder.
			string[] folders = dir.Split("/".ToCharArray());
			FtpWebResponse response = null;
			bool Done = false;
			FtpWebRequest req = null;
			try
			{
				foreach (string folder in folders)
				{
					folderPathProcessed = folderPathProcessed + "/" + folder;
					uriString = uriString + "/" + folder;
					if (!IsDirExist(folderPathProcessed))
					{
						Uri uri = new Uri(uriString);
						req = MakeFtpRequest(uri, WebRequestMethods.Ftp.MakeDirectory);
						response = req.GetResponse() as FtpWebResponse;
						response.Close();
						response = null;
					}
				}
				Done = true;
				return true;
			}
			catch (WebException ex)
			{
				FtpWebResponse errorResponse = ex.Response as FtpWebResponse;
				if (errorResponse == null)
				{
					WriteErrorLog(ex.Message + ex.StackTrace);
					return false;
				}
				// A 550 reply is counted as success without logging. Any deeper folders left in
				// the loop are not attempted after it.
				if (errorResponse.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable && errorResponse.StatusDescription.Contains("550"))
				{
					return true;
				}
				WriteErrorLog(errorResponse.StatusCode.ToString() + "\r\n" + errorResponse.StatusDescription + "\r\n" + ex.Message + ex.StackTrace);
				return false;
			}
			catch (Exception e)
			{
				WriteErrorLog(e.Message + e.StackTrace);
				return false;
			}
			finally
			{
				if (response != null)
				{
					if (Done)
					{
						response.Close();
					}
				}
			}
		}
		#endregion
		#region 相對位置的存在方法，判斷指定位置之中是否存在指定目录
		/// <summary>
		/// 判断指定位置之中是否存在指定目录
		/// </summary>
		/// <param name="dir">只能是子级目录結构的相对路徑 - "/sys/patchid/customer"</param>
		public bool IsDirExist(string dir)
		{
			// Splits the path into a parent and a last name, lists the parent with ListDirectory,
			// and searches the lines for the name. The parent is taken from host:port directly,
			// without SubFolder.
			if (String.IsNullOrEmpty(dir))
			{
				return false;
			}
			if (dir.StartsWith("/"))
			{
				dir = dir.Substring(1);
			}
			int folderOffset = dir.LastIndexOf("/");
			string relativeFolderPath = "/";
			string folderName = dir;
			if (folderOffset >= 0)
			{
				// For example, "/sys/patchid" gives the parent "/sys" and the name "patchid". A
				// path with no "/" lists the root.
				relativeFolderPath = "/" + dir.Remove(folderOffset);
				folderName = dir.Substring(folderOffset + 1);
			}
			string uriString = "ftp://" + (ip.Contains(":") ? ip : ip + ":" + port) + relativeFolderPath;
			string folder = null;
			FtpWebResponse response = null;
			StreamReader reader = null;
			bool Done = false;
			try
			{
				Uri uri = new Uri(uriString);
				FtpWebRequest req = MakeFtpRequest(uri, WebRequestMethods.Ftp.ListDirectory);
				response = req.GetResponse() as FtpWebResponse;
				reader = new StreamReader(response.GetResponseStream());
				folder = reader.ReadLine();
				Done = true;
				// An empty listing means the parent holds nothing, so the directory cannot exist.
				if (folder == null || string.IsNullOrEmpty(folder.Trim()))
				{
					return false;
				}
				// Listing lines may carry a path prefix. The name is compared with the same prefix
				// as the first line: a first line of "sys/x" makes the target "sys/patchid", and a
				// first line of "x" gives an offset of -1 and the bare "patchid".
				folderOffset = folder.LastIndexOf("/");
				dir = folder.Remove(folderOffset + 1) + folderName;
				Thread.Sleep(100);
				while (folder != null)
				{
					if (folder == dir)
					{
						return true;
					}
					folder = reader.ReadLine();
				}
				return false;
			}
			catch (WebException ex)
			{
				FtpWebResponse errorResponse = ex.Response as FtpWebResponse;
				WriteErrorLog((errorResponse == null ? "" : errorResponse.StatusCode.ToString() + "\r\n" + errorResponse.StatusDescription + "\r\n") + ex.Message + ex.StackTrace);
				if (dir == folder)
				{
					return true;
				}
				return false;
			}
			catch (Exception e)
			{
				WriteErrorLog(e.Message + e.StackTrace);
				if (dir == folder)
				{
					return true;
				}
				return false;
			}
			finally
			{
				if (response != null)
				{
					if (Done)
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
		#endregion
		#region URI
		/// <summary>
		/// 生成指定文件在FTP服务器上的 URI
		/// </summary>
		/// <param name="fileName">文件名</param>
		public Uri MakeUri(string fileName)
		{
			string fieldNameOnly = Path.GetFileName(fileName);
			string fieldPathInFTPServer = "";
			string formattedIP = "";
			if (ip.Contains(":"))
			{
				formattedIP = ip;
			}
			else
			{
				formattedIP = ip + ":" + port;
			}
			Uri uri;
			if (!string.IsNullOrEmpty(subFolder))
			{
				fieldPathInFTPServer = "ftp://" + formattedIP + "/" + subFolder + "/" + fieldNameOnly;
			}
			else
			{
				fieldPathInFTPServer = "ftp://" + formattedIP + "/" + fieldNameOnly;
			}
			try
			{
				uri = new Uri(fieldPathInFTPServer);
			}
			catch (UriFormatException ex)
			{
				// An invalid URI is logged and returned as null. Callers check for null before
				// making a request.
				WriteErrorLog(ex.Message + " " + ex.StackTrace);
				uri = null;
			}
			return uri;
		}
		#endregion
		#region FTP
		/// <summary>
		/// 生成连接 FTP 指定 uri 的请求
		/// </summary>
		/// <param name="uri">目标 uri</param>
		/// <param name="method">FTP 方法</param>
		public FtpWebRequest MakeFtpRequest(Uri uri, string method)
		{
			try
			{
				// Every request gets a new credential from User and Password. FtpWebRequest uses
				// passive mode unless the configured mode is "active", compared without regard to
				// case.
				FtpWebRequest req = (FtpWebRequest)WebRequest.Create(uri);
				// The credential is built from the current User and Password for each request and
				// also kept in a static field.
				NetworkCredential credential = new NetworkCredential(User, password);
				networkCrential = credential;
				req.Credentials = credential;
				req.Method = method;
				if (transportMode.ToLower() == "active")
				{
					req.UsePassive = false;
				}
				return req;
			}
			catch (WebException ex)
			{
				FtpWebResponse response = ex.Response as FtpWebResponse;
				WriteErrorLog(response.StatusCode.ToString() + "\r\n" + response.StatusDescription + "\r\n" + ex.Message + ex.StackTrace);
				return null;
			}
			catch (Exception e)
			{
				WriteErrorLog(e.Message + e.StackTrace);
				return null;
			}
		}
		#endregion
		#region Path
		/// <summary>
		/// 检查路徑是否滿足規格
		/// </summary>
		/// <param name="path">需检查的路径</param>
		private bool IsValidatedDirectory(string path)
		{
			// Checks only the folder part of the path. For "C:\data\a.txt" it tests "C:\data"; a
			// bare "a.txt" gives an empty folder name, which Directory.Exists rejects.
			if (String.IsNullOrEmpty(path))
			{
				return false;
			}
			try
			{
				// 检查父级路徑是否存在
				path = Path.GetDirectoryName(path);
				if (!Directory.Exists(path))
				{
					return false;
				}
			}
			catch (Exception e)
			{
				WriteErrorLog(e.Message + e.StackTrace);
				return false;
			}
			return true;
		}
		#endregion
		#region LOG File
		/// <summary>
		/// 生成错误log文件输出到本地
		/// </summary>
		/// <param name="content">错误的文件内容</param>
		private void WriteErrorLog(string content)
		{
			// One log file per day is named by date inside ftpLogPath. Each entry starts on a new
			// line with a second-precision time stamp.
			string fileName = ftpLogPath + DateTime.Now.ToString("yyyyMMdd") + ".log";
			string logContent = "\r\n" + DateTime.Now.ToString("yyyyMMddHHmmss") + ": " + content;
			File.AppendAllText(fileName, logContent);
		}
		#endregion
	}
	/// <summary>
	/// UploadFile fills BytesReceived with the bytes written to the server so far and
	/// TotalBytesToReceive with the local file length.
	/// </summary>
	public class UploadProgressChangedEventArgs : EventArgs
	{
		private long received;
		private long total;
		public long BytesReceived
		{
			get {
				return received;
			}
			set {
				received = value;
			}
		}
		public long TotalBytesToReceive
		{
			get {
				return total;
			}
			set {
				total = value;
			}
		}
		public UploadProgressChangedEventArgs()
		{
		}
	}
	/// <summary>
	/// DownloadFile fills BytesSent with the bytes written to the local file so far and
	/// TotalBytesToSent with the server-reported size, which is -1 or 0 when the size query failed
	/// or returned nothing.
	/// </summary>
	public class DownloadProgessChangedEventArgs : EventArgs
	{
		private long sent;
		private long total;
		public long BytesSent
		{
			get {
				return sent;
			}
			set {
				sent = value;
			}
		}
		public long TotalBytesToSent
		{
			get {
				return total;
			}
			set {
				total = value;
			}
		}
		public DownloadProgessChangedEventArgs()
		{
		}
	}
}
