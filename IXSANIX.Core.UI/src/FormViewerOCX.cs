using System.Text;
using System.Windows.Forms;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// A window around the ECG viewer control (AxECGViewerOCX, part 023). Unshown, it turns a
    /// recording into a report file (PDF, JPG or BMP) without the user: after an upload
    /// (MainFrame), before a DICOM export (FileTransformerOutput, FormExamExport). FormECGViewer
    /// shows it to the user. The viewer takes its arguments as the same small XML documents that
    /// FormSaveReport hands to it.
    /// </summary>
    public partial class FormViewerOCX : Form
    {
        public FormViewerOCX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the window of the viewer control, which an unshown form does not do.
        /// </summary>
        protected void EnsureViewerCreated()
        {
            if (!viewerOcx.IsHandleCreated)
            {
                System.IntPtr handle = this.Handle;
                handle = viewerOcx.Handle;
            }
        }

        /// <summary>
        /// Opens a recording (its .dat file and the .xml beside it) in the viewer; 0 is success.
        /// </summary>
        protected int OpenFile(string examClass, string examItem, string examID, string datPath, string reporter)
        {
            EnsureViewerCreated();
            string xmlPath = datPath.Replace(".dat", ".xml").Replace(".DAT", ".xml");
            StringBuilder xml = new StringBuilder();
            xml.Append("<?xml version=\"1.0\" encoding=\"UTF-16\" ?><root>");
            AppendElement(xml, "ExamID", examID);
            AppendElement(xml, "ExamClass", examClass);
            AppendElement(xml, "ExamItem", examItem);
            AppendElement(xml, "Reporter", reporter);
            AppendElement(xml, "DATFile", datPath);
            AppendElement(xml, "XMLFile", xmlPath);
            xml.Append("</root>");
            return viewerOcx.Open(xml.ToString());
        }

        protected static void AppendElement(StringBuilder xml, string name, string value)
        {
            xml.Append("<").Append(name).Append(">");
            xml.Append(System.Security.SecurityElement.Escape(value ?? ""));
            xml.Append("</").Append(name).Append(">");
        }

        /// <summary>
        /// Saves the report of a recording in the report format(s) set for output after sampling
        /// (SystemSetting.OutputType).
        /// </summary>
        public void SaveFile(string examClass, string examItem, string examID, string datPath, string reporter)
        {
            SaveFile(examClass, examItem, examID, datPath, reporter, new SystemSetting().OutputType);
        }

        /// <summary>
        /// Saves the report of a recording as reportFormat ("1" PDF, "2" JPG, "4" BMP, "8" WORD)
        /// into FileOutputPath\&lt;format&gt;, named as the exports are
        /// (FileTransformerOutput.GetFileName), where FileTransformerOutput.GetPDFFileName looks for it.
        /// </summary>
        public void SaveFile(string examClass, string examItem, string examID, string datPath, string reporter, string reportFormat)
        {
            if (string.IsNullOrEmpty(reportFormat))
            {
                reportFormat = "1";
            }
            if (OpenFile(examClass, examItem, examID, datPath, reporter) != 0)
            {
                ErrorProcessing.WriteErrorLog("FormViewerOCX.SaveFile: the viewer cannot open " + datPath);
                return;
            }
            string folder = new SystemSetting().FileOutputPath + "\\" + Common.ReportType(reportFormat);
            if (!System.IO.Directory.Exists(folder))
            {
                System.IO.Directory.CreateDirectory(folder);
            }
            StringBuilder xml = new StringBuilder();
            xml.Append("<?xml version=\"1.0\" encoding=\"UTF-16\" ?><root>");
            AppendElement(xml, "ReportFormat", reportFormat);
            AppendElement(xml, "FilePath", folder);
            AppendElement(xml, "FileName", new FileTransformerOutput().GetFileName(examID));
            AppendElement(xml, "Sync", "TRUE");
            xml.Append("</root>");
            if (viewerOcx.SaveReport(xml.ToString()) != 0)
            {
                ErrorProcessing.WriteErrorLog("FormViewerOCX.SaveFile: the report of " + examID + " was not saved");
            }
            viewerOcx.Close();
        }
    }
}
