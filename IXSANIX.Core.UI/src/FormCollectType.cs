/*
 * Lets the user file one exam under a collection category. On load, the categories read through
 * AcUcSearch fill the drop-down, and known serial numbers get localized names. Selecting serial
 * "6" shows a free-text name box. OK looks up the exam row and adds a collecttype column holding
 * the chosen or typed name. It asks before overwriting an existing entry, copies the exam's files
 * through AccessFile before inserting the record, and closes only when both steps succeed. IsOther
 * is shared by the selection and OK handlers and is passed to InsertCollectionData as its last
 * argument.
 */
using System;
using System.Data;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.Error;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 选择收藏类型窗体
    /// </summary>
    public partial class FormCollectType : Form
    {
        /// <summary>
        /// Exam whose record is collected. It is set once by the constructor and used for the exam
        /// lookup, the existence check and the file copy.
        /// </summary>
        private string ExamId = "";
        /// <summary>
        /// True while serial "6" is selected. Load clears it, and OK clears it again when a
        /// built-in type is chosen or the custom name is blank.
        /// </summary>
        private bool IsOther;

        public FormCollectType(string examId)
        {
            InitializeComponent();
            this.ExamId = examId;
        }


        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormCollectType_Load(object sender, EventArgs e)
        {
            ReloadControlStringForLanguage();
            IsOther = false;
            // If the query returns null, the combo stays empty and OK can only save whatever
            // cboType.Text holds.
            DataTable types = AcUcSearch.GetacUcSearchInstance().GetCollectionType();
            if (types!=null)
            {
                for (int i = 0; i < types.Rows.Count; i++)
                {
                    // Names are rewritten in the DataTable before binding. As a result
                    // cboType.Text, which OK later stores as collecttype, is the localized name
                    // and not the name read from the database.
                    types.Rows[i]["type_name"] = GetCollectionType(types.Rows[i]["serial_no"].ToString(), types.Rows[i]["type_name"].ToString());
                }
                this.cboType.DataSource = types;
                this.cboType.DisplayMember = "type_name";
                this.cboType.ValueMember = "serial_no";
            }
            
        }

        /// <summary>
        /// 获取收藏的类型名称
        /// </summary>
        /// <param name="code"></param>
        /// <param name="oldName"></param>
        private string GetCollectionType(string code,string oldName)
        {
            string name = "";
            
            // Codes "1" to "6" map to localized strings, and any other code keeps its database
            // name. For example, code "6" gives the "OtherPatient" text, while code "7" returns
            // oldName unchanged.
            switch (code)
            {
                case "1":
                    name = MultiLanguageSet.GetString("collection1", "正常心电图");
                    break;
                case "2":
                    name = MultiLanguageSet.GetString("collection2", "心律失常");
                    break;
                case "3":
                    name = MultiLanguageSet.GetString("collection3", "传导阻滞");
                    break;
                case "4":
                    name = MultiLanguageSet.GetString("collection5", "心肌梗死");
                    break;
                case "6":
                    name = MultiLanguageSet.GetString("OtherPatient", "其他");
                    break;
                case "5":
                    name = MultiLanguageSet.GetString("collection4", "正常心电图");
                    break;
                default:
                    return oldName;
            }
            return name;
        }

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
           // A null value or any value other than "6" hides the name box and clears IsOther.
           // Hiding the box does not clear its text, but OK only reads that text while IsOther is
           // true.
           if (this.cboType.SelectedValue != null && this.cboType.SelectedValue.ToString() =="6")
            {
                IsOther = true;
                this.lbltypename.Visible = true;
                this.txtTypeName.Visible = true;
            }
           else
            {
                IsOther = false;
                this.lbltypename.Visible = false;
                this.txtTypeName.Visible = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // If no exam row is found, nothing is saved, no message is shown and the form
                // stays open.
                DataTable examInfo = AcUcSearch.GetacUcSearchInstance().GetExamInfoById(this.ExamId);
                if (examInfo != null && examInfo.Rows.Count > 0)
                {
                    // The column is added only to this in-memory table, so InsertCollectionData
                    // receives the category together with the exam fields.
                    examInfo.Columns.Add("collecttype");

                    // A custom name is used only if it is non-blank after trimming, and it is
                    // stored untrimmed. A blank name falls back to the combo text, and IsOther is
                    // cleared so the save is treated as a built-in category.
                    if (IsOther)
                    {
                        if (this.txtTypeName.Text.Trim() != "")
                        {
                            examInfo.Rows[0]["collecttype"] = this.txtTypeName.Text;
                        }
                        else
                        {
                            examInfo.Rows[0]["collecttype"] = this.cboType.Text;
                            IsOther = false;
                        }
                    }
                    else
                    {
                        examInfo.Rows[0]["collecttype"] = this.cboType.Text;
                        IsOther = false;
                    }
                    // An existing entry sends the save through the overwrite path, which calls
                    // InsertCollectionData with true as its second argument.
                    bool IsExist = false;
                    if (AcUcSearch.GetacUcSearchInstance().CollectionDataExist(this.ExamId))
                    {
                        IsExist = true;
                    }
                    if (IsExist)
                    {
                        string message = MultiLanguageSet.GetString("collectionmsg", " 该检查记录已经被收藏，是否覆盖");
                        string title = MultiLanguageSet.GetString("Hint", "提示");
                        DialogResult result = MessageBox.Show(message, title, MessageBoxButtons.YesNo);
                        // Every branch here returns, so the code below runs only for exams not yet
                        // collected. Answering No closes the form without saving anything.
                        if (result == DialogResult.Yes)
                        {
                            string failmessage = MultiLanguageSet.GetString("collectionFail", " 收藏失败！");
                            // The files are copied before the record is inserted, and a negative
                            // copy result stops the insert. The insert counts as successful only
                            // when it returns more than zero.
                            if (new AccessFile.AccessFile().CopyToCollectionData(this.ExamId) >= 0)
                            {
                                if (AcUcSearch.GetacUcSearchInstance().InsertCollectionData(examInfo, true, IsOther) > 0)
                                {
                                    this.Close();
                                    return;
                                }
                                else
                                {
                                    ErrorProcessing.ShowErrorDialog(failmessage, "");
                                    return;
                                }
                            }
                            else
                            {
                                ErrorProcessing.ShowErrorDialog(failmessage, "");
                                return;
                            }
                        }
                        else
                        {
                            this.Close();
                            return;
                        }
                     
                    }

                    // A new entry follows the same order with false as the second argument. On
                    // either failure the error is shown and the form stays open for another try.
                    if (new AccessFile.AccessFile().CopyToCollectionData(this.ExamId) >= 0)
                    {
                        if (AcUcSearch.GetacUcSearchInstance().InsertCollectionData(examInfo, false, IsOther) > 0)
                        {
                            this.Close();
                        }
                        else
                        {
                            ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("collectionFail", "收藏失败！"), "");
                        }
                    }
                    else
                    {
                        ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("collectionFail", "收藏失败！"), "");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the save is passed to ProcessError, and the form is left open.
                ErrorProcessing.ProcessError(ex.Message, ex);
            }
        }

        #region 多语言

        /// <summary>
        /// Called at the start of Load. It sets the title and button text and appends a colon to
        /// the localized label text.
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            this.Text = MultiLanguageSet.GetString("SelectCollType", "选择收藏类型");
            this.lbltypename.Text = MultiLanguageSet.GetString("lbltypename", "  类别") + ":";
            this.btnOK.Text = MultiLanguageSet.GetString("Btn_Ok", "确定");
        }

        #endregion
    }
}
