/*
 * Carries an error from AccessFileLocal to ErrorEvent handlers: a negative code, a message (a file
 * path or exception text) and, for copy failures, the exception itself.
 */
using System;

namespace IXSANIX.Core.AccessFile
{
    /// <summary>
    /// 错误事件
    /// </summary>
    public class FileErrorEventArgs : EventArgs
    {
        private int errorCode;
        private string message;
        private Exception accessException;

        public int ErrorCode
        {
            get { return errorCode; }
            set { errorCode = value; }
        }

        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        public Exception AccessException
        {
            get { return accessException; }
            set { accessException = value; }
        }
    }
}
