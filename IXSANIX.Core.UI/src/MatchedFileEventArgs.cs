/*
 * Carries the exam ID for MatchedFile events; it stays null until set.
 */
using System;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// MatchedFile事件
    /// </summary>
    public class MatchedFileEventArgs : EventArgs
    {
        private string examID;
        public string ExamID
        {
            get { return examID; }
            set { examID = value; }
        }
    }
}
