/*
 * Carries the exam ID for exam events; it stays null until set.
 */
using System;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 检查事件
    /// </summary>
    public class ExamEventArgs : EventArgs
    {
        private string examID;
        public string ExamID
        {
            get { return examID; }
            set { examID = value; }
        }
    }
}
