/*
 * Carries the exam ID and the MFER and XML file names for a finished diagnosis to handlers of the
 * DiagnosedEventHandler delegate below.
 */
using System;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 完成诊断后数据处理
    /// </summary>
    public class DiagnosedEventArgs : EventArgs
    {
        private string examID;
        private string mferFileName;
        private string xmlFileName;
        public DiagnosedEventArgs() { }
        public string ExamID
        {
            get { return examID; }
            set { examID = value; }
        }
        public string MferFileName
        {
            get { return mferFileName; }
            set { mferFileName = value; }
        }
        public string XmlFileName
        {
            get { return xmlFileName; }
            set { xmlFileName = value; }
        }
    }

    /// <summary>
    /// Handlers get the sender and these arguments; each property is null unless it was set.
    /// </summary>
    public delegate void DiagnosedEventHandler(object sender, DiagnosedEventArgs e);
}
