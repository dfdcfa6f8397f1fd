/*
 * Shows a list of exam records in a read-only grid and lets the user delete selected records
 * together with their files on disk. The constructor fills one row per record. The delete handler
 * removes each selected row and its files. On close, Flag reports whether the grid ended up empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;

namespace IXSANIX.Core.UI
{
    public partial class FormErrorData : Form
    {
        /// <summary>
        /// Set to true on close only when no rows remain. That includes a form built from a null or
        /// empty list; otherwise it stays false.
        /// </summary>
        public bool Flag = false;
        
        public FormErrorData(List<ExamInformation> list)
        {
            InitializeComponent();
            if(list!=null&&list.Count>0)
            {
                // Adds all rows up front so that grid row k lines up with list index k. No extra
                // new-row is appended, because AllowUserToAddRows is off.
                dgErrorData.Rows.Add(list.Count);
                for(int k=0;k<list.Count;k++)
                {
                    ExamInformation exam = list[k];
                    // A missing name is shown as an empty cell rather than being passed to
                    // Common.ChangeName.
                    string patientName = "";
                    if(!string.IsNullOrEmpty(exam.PatientName))
                    {
                        patientName= Common.ChangeName(exam.PatientName);
                    }
                    dgErrorData.Rows[k].Cells["cellname"].Value = patientName;
                    dgErrorData.Rows[k].Cells["cellsex"].Value = Common.GetSexName(exam.PatientSex);                    
                    dgErrorData.Rows[k].Cells["cellpatientid"].Value = exam.PatientID;
                    dgErrorData.Rows[k].Cells["cellexamid"].Value = exam.ExamID;
                    dgErrorData.Rows[k].Cells["cellexamclass"].Value = Common.GetExamClassName(exam.ExamClass);
                    dgErrorData.Rows[k].Cells["cellexamitem"].Value = Common.GetExamItemName(exam.ExamItem);
                    // The hidden cellpath column keeps the XML path that the delete handler reads
                    // back; it holds an empty string when there is no path.
                    dgErrorData.Rows[k].Cells["cellpath"].Value = string.IsNullOrEmpty(exam.XmlFileName) ? "" : exam.XmlFileName;
                }
            }
        }
        
        private void btndelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(MultiLanguageLibrary.MultiLanguageSet.GetString("deleteHint", "确定需要删除选中的记录"), 
                    MultiLanguageLibrary.MultiLanguageSet.GetString("Hint", "提示"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (dgErrorData.SelectedRows != null)
                    {
                        // Walks the selection from last to first because each RemoveAt also drops
                        // that row from SelectedRows. Going forward would shift the remaining
                        // indices and skip rows.
                        for (int k = dgErrorData.SelectedRows.Count - 1; k >= 0; k--)
                        {
                            string xmlPath = dgErrorData.SelectedRows[k].Cells["cellpath"].Value.ToString();
                            // For example, C:\d\a.xml gives C:\d\a.dat here and C:\d\a.end on the
                            // next line.
                            string datPath = Path.ChangeExtension(xmlPath, "dat");
                            string endPath = Path.ChangeExtension(xmlPath, "end");
                            DeleteFile(xmlPath);
                            DeleteFile(datPath);
                            DeleteFile(endPath);
                            // Removes by the row's grid index, since k is only a position within
                            // SelectedRows.
                            dgErrorData.Rows.RemoveAt(dgErrorData.SelectedRows[k].Index);
                        }
                    } 
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed file delete, ends the loop and is only logged.
                // Rows handled before the failure stay removed.
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }

        private void DeleteFile(string path)
        {
            // Files that do not exist are skipped, so a record with only some of its files can
            // still be deleted.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        private void FormErrorData_Load(object sender, EventArgs e)
        {
            btndelete.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnDelete", "删除");
            // Without a skin instance, the button keeps its designer appearance.
            if (IXSANIX.Core.Skin.ControlsSkin.GetInstance != null)
            {
                Common.InitButton(this.btndelete, IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FormBgColor);
            }
            cellexamclass.HeaderText= MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Type_Name", "检查类别");
            cellexamitem.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Item_Name", "检查项目");
            cellexamid.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("ExamID", "检查号");
            cellname.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("PatientName", "姓名");
            cellsex.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("Sex", "性别");
            cellpatientid.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("PatientID", "病人ID");
            this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("errorDataMsg", "匹配错误数据");
        }

        private void FormErrorData_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.dgErrorData.Rows.Count <= 0)
            {
                Flag = true;
            }
        }
    }
}
