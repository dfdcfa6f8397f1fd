using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// The report viewer: shows an exam in the ECG viewer control for reading, diagnosis, saving
    /// (FormSaveReport) and printing. Common.ShowFormECGViewer hands it the exam ID and, when
    /// they are already on this computer, its files (Common.ExamId, Common.FileListData); the
    /// collection-data list hands the files of a collected copy (IsCollectionData). Without files
    /// it downloads the exam's files itself.
    /// </summary>
    public partial class FormECGViewer : FormViewerOCX
    {
        private readonly ViewOcxTile tile;
        private string examId = "";
        private ExamInformation examInfo;

        /// <summary>True when the files are a collected copy: the exam's records stay unchanged.</summary>
        public bool IsCollectionData { get; set; }

        public FormECGViewer(string title, ViewOcxTile tile)
        {
            InitializeComponent();
            this.tile = tile;
            this.Text = title;
            if (tile != null)
            {
                this.Text = title + " - " + tile.PatientID + " " + tile.PatientName + " " + tile.PatientSex + " " + tile.Age + tile.AgeUnit;
            }
        }

        private void FormECGViewer_Load(object sender, EventArgs e)
        {
            examId = tile != null && !string.IsNullOrEmpty(tile.ExamID) ? tile.ExamID : Common.ExamId;
            List<string> files = Common.FileListData;
            if (files == null && !DownloadFiles(examId, out files))
            {
                return;
            }
            try
            {
                OpenExam(files);
            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(ex.Message, ex);
            }
        }

        /// <summary>The exam's files, downloaded to this computer; false (reported) on failure.</summary>
        private static bool DownloadFiles(string examID, out List<string> files)
        {
            if (new IXSANIX.Core.AccessFile.AccessFile().DownloadFilesByExamID(examID, out files) != 0)
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("DownloadFail", "文件下载失败"), string.Join(Environment.NewLine, files.ToArray()));
                return false;
            }
            return true;
        }

        /// <summary>Opens the .dat and .xml files of the exam in the viewer; 0 is success.</summary>
        private int OpenExam(List<string> files)
        {
            string datFile = files.Find(ExamInformation.IsDat);
            string xmlFile = files.Find(ExamInformation.IsXmlFile);
            if (datFile == null || xmlFile == null)
            {
                ErrorProcessing.WriteErrorLog("FormECGViewer: no .dat or .xml file for exam " + examId);
                return -1;
            }
            examInfo = new ExamInformation();
            examInfo.LoadXMLFile(xmlFile);
            return OpenFile(examInfo.ExamClass, examInfo.ExamItem, examId, datFile, examInfo.Reporter);
        }

        /// <summary>
        /// Prints the report of an exam without showing the viewer (batch and automatic printing);
        /// true when the viewer printed it.
        /// </summary>
        public bool PrintReport(string examID, string examClass, string examItem, string reporter)
        {
            examId = examID;
            List<string> files;
            if (!DownloadFiles(examID, out files))
            {
                return false;
            }
            string datFile = files.Find(ExamInformation.IsDat);
            if (datFile == null || OpenFile(examClass, examItem, examID, datFile, reporter) != 0)
            {
                return false;
            }
            bool printed = viewerOcx.PrintReport("<?xml version=\"1.0\" encoding=\"UTF-16\" ?><root><Sync>TRUE</Sync></root>") == 0;
            viewerOcx.Close();
            return printed;
        }

        /// <summary>The viewer's save button: the save dialog writes the report file.</summary>
        private void viewerOcx_EventSaveReport(object sender, EventArgs e)
        {
            if (examInfo != null)
            {
                new FormSaveReport(examInfo, viewerOcx).ShowDialog(this);
            }
        }

        /// <summary>The viewer printed the report: the exam is marked printed and the print recorded.</summary>
        private void viewerOcx_EventPrinted(object sender, EventArgs e)
        {
            if (IsCollectionData || string.IsNullOrEmpty(examId))
            {
                return;
            }
            AcUcSearch.GetacUcSearchInstance().UpdatePrintStatus(examId);
            AcSystemSetting.GetInstance().InsertOperateRecord(examId, IXSANIXDataCenter.Default.User, "", "EXAM_PRINT_HISTORY");
        }

        /// <summary>A diagnosis was saved: the lists show the new status.</summary>
        private void viewerOcx_EventDiagnosed(object sender, EventArgs e)
        {
            UcSearchRetrieve.InvokingRefreshPatientDataEvent();
        }

        private void FormECGViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                viewerOcx.PreClose();
                viewerOcx.Close();
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog("FormECGViewer close: " + ex.Message);
            }
        }
    }
}
