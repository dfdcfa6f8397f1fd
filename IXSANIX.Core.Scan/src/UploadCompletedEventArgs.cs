/*
 * Event argument types that carry results to handlers: details of a finished upload, an exception
 * from reading a file, and a code with a reason for a failed match. Each holds only settable
 * values, with no checks or logic.
 */
using System.Collections.Generic;
using System;

namespace IXSANIX.Core.Scan
{
    public class UploadCompletedEventArgs : System.EventArgs
    {
        private string examID;
        public string ExamID
        {
            set { examID = value; }
            get { return examID; }
        }
        /// <summary>
        /// Starts as an empty string, so a handler that reads it before it is set gets empty text
        /// rather than null, unlike the other strings here.
        /// </summary>
        private string printStatus="";
        public string PrintStatus
        {
            set { printStatus = value; }
            get { return printStatus; }
        }
        private string examClass;
        public string ExamClass
        {
            set { examClass = value; }
            get { return examClass; }
        }
        /// <summary>
        /// 记录由其他设备传来(不是本机接收采集的)
        /// </summary>
        public bool IsUploadFromOtherDevice { get; set; }
        private bool isMatchError;
        public bool IsMatchError
        {
            set { isMatchError = value; }
            get { return isMatchError; }
        }
        /// <summary>
        /// 生成Flag的文件名
        /// </summary>
        private  List<string> listFileNames;
        /// <summary>
        /// Null until assigned; the getter returns the stored list itself, so a handler's changes
        /// are seen by every holder.
        /// </summary>
        public List<string> ListFileNames
        {
            set { listFileNames = value; }
            get { return listFileNames; }
        }
    }
    public class ReadFileEventArgs : System.EventArgs
    {
        public Exception exceptionArgs;
    }
    public class MatchFailedEventArgs : System.EventArgs
    {
        private int resultCode; 
        private string failReason;
        public int ResultCode
        {
            set { resultCode = value; }
            get { return resultCode; }
        }

        public string FailReason
        {
            set { failReason = value; }
            get { return failReason; }
        }
    }
}
