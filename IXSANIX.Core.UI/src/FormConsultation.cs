/*
 * Lets a user pick consultation doctors for one exam and save the request. The caller passes an
 * exam id and three doctor tables. Ticking chkDoctor fills tvDoctor from those tables as
 * department nodes with doctor children, and each of the three level checkboxes ticks or clears
 * the doctors listed in its own table. On OK, the ids of the checked doctor nodes, the reason text
 * and the exam id are saved. The exam's priority is then looked up, a consult message is inserted
 * and the form closes. Captions are set from the language library when the form loads.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Data;
using IXSANIX.Core.UI.Resources;
using IXSANIX.Core.Data;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Error;
using IXSANIX.Core.Controls;
namespace IXSANIX.Core.UI
{
    public partial class FormConsultation : Form
    {
        #region 变量区

        //检查心电图号
        private string ExamId = "";

        #endregion

        #region 构造函数
        /// <summary>
        /// The three tables go into fields declared in the designer half of the class. DispDoctor
        /// reads their dept_name, dept_code, user_name and user_id columns, SelectDoctor reads
        /// user_id, and both skip a null table.
        /// </summary>
        public FormConsultation(string examId, DataTable dtDoctorOne, DataTable dtdoctorTwo, DataTable dtDoctorThree)
        {
            InitializeComponent();
            ExamId = examId;
            DtdoctorOne = dtDoctorOne;
            DtdoctorThree = dtDoctorThree;
            DtdoctorTwo = dtdoctorTwo;
        }
        #endregion

        #region 控件事件

        /// <summary>
        /// 确定按钮
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string[] str=null;
            ArrayList al = new ArrayList();
            // Only second-level nodes, the doctors under each department, are read, so a checked
            // department node adds nothing; each doctor node's Name holds the user id set in
            // DispDoctor or Exists.
            if (tvDoctor.Nodes != null)
            {
                for (int i = 0; i < tvDoctor.Nodes.Count; i++)
                {
                    TreeNode tnOne = tvDoctor.Nodes[i];
                    if (tnOne != null)
                    {
                        if (tnOne.Nodes.Count > 0)
                        {
                            for (int j = 0; j < tnOne.Nodes.Count; j++)
                            {
                                if (tnOne.Nodes[j].Checked == true)
                                {
                                    al.Add(tnOne.Nodes[j].Name);
                                }
                            }
                        }
                    }
                }
            }
            str = new string[al.Count];
            for (int k = 0; k < al.Count; k++)
            {
                str[k] = al[k].ToString();
            }
            // With no doctor checked, nothing is saved and a prompt is shown instead, leaving the
            // form open.
            if (str.Length > 0)
            {
                // The save must report more than zero; otherwise nothing further runs and the form
                // stays open without any message.
                if (AcUcSearch.GetacUcSearchInstance().SaveConsultationDoctor(ExamId, str, txtReason.Text, "CONSULTING", IXSANIXDataCenter.Default.User) > 0)
                {
                    DataTable dtexamid = AcRgExam.GetAcRgExam().GetDataByExamId(ExamId);
                    //获取会诊级别
                    string priority="R";
                    // Priority stays "R" when the exam lookup returns no row; otherwise the first
                    // row's Priority column is used, and that value is passed with the consult
                    // message.
                    if (dtexamid.Rows.Count > 0)
                    {
                        priority = dtexamid.Rows[0]["Priority"].ToString();
                    }       
                    //插入一条会诊消息
                    AcInstantMessage.getAcInstantMessageInstance().InsertConsultMessage(ExamId,priority);
                    ErrorProcessing.ShowInfoDialog(UCDiagnoseRes.SaveConsultation, "");
                this.Close();
                }
            }
            else
            {
                ErrorProcessing.ShowInfoDialog(UcSearchRetrieveRes.DiagnoseDoctor, "");
            }
            
        }

        /// <summary>
        /// 选择指定会诊医生
        /// </summary>
        private void chkDoctor_CheckedChanged(object sender, EventArgs e)
        {
            // The tree is filled each time the box is ticked and is not cleared when it is
            // unticked. Filling again adds nothing new because Exists only adds a department or
            // doctor whose code or id is not already present.
            gbDoctor.Enabled = chkDoctor.Checked;
            //检查有权限分诊医生
            if (chkDoctor.Checked)
            {
                // An exception in one table stops the tables after it from being shown; it is
                // reported here rather than thrown out of the event.
                try
                {
                    DispDoctor(DtdoctorOne);
                    DispDoctor(DtdoctorTwo);
                    DispDoctor(DtdoctorThree);
                }
                catch (Exception er)
                {
                    ErrorProcessing.ProcessError(er.Message, er.ToString());
                }
            }
        }

        /// <summary>
        /// Builds the department level from dept_code and dept_name and the doctor level from
        /// user_id and user_name, merging rows of the same department under one node.
        /// </summary>
        private void DispDoctor(DataTable dtDoctor)
        {
            if (dtDoctor != null)
            {
                TreeNode tn = null;
                for (int i = 0; i < dtDoctor.Rows.Count; i++)
                {
                    string deptName = dtDoctor.Rows[i]["dept_name"].ToString();
                    string deptCode = dtDoctor.Rows[i]["dept_code"].ToString();
                    string userName = dtDoctor.Rows[i]["user_name"].ToString();
                    string userId = dtDoctor.Rows[i]["user_id"].ToString();
                    TreeNode ntn = new TreeNode();
                    ntn.Name = userId;
                    ntn.Text = userName;

                    // Rows with an empty department code or name are skipped, so such a doctor
                    // never appears in the tree.
                    if (deptCode != "" && deptName != "")
                    {
                        // Exists both answers and acts: when the department is found it adds the
                        // doctor there itself, so ntn is only used for a new department. Example:
                        // rows (C1, Cardio, U1) then (C1, Cardio, U2) give one node C1 with
                        // children U1 and U2.
                        if (!Exists(deptCode, userId, userName))
                        {
                            tn = new TreeNode();
                            tn.Text = deptName;
                            tn.Name = deptCode;
                            tn.Nodes.Add(ntn);
                            tvDoctor.Nodes.Add(tn);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 存在科室树状图
        /// </summary>
        private bool Exists(string code, string nodeName, string nodeText)
        {
            // Every top-level node whose Name equals code is visited, and the flag turns true if
            // any matches. Doctors are matched by Name alone, so a user id repeated under one
            // department gives a single child.
            bool flag = false;
            TreeNode tn = null;
            for (int i = 0; i < tvDoctor.Nodes.Count; i++)
            {
                if (tvDoctor.Nodes[i].Name == code)
                {
                    bool exitsNode = false;
                    if (tvDoctor.Nodes[i].Nodes != null)
                    {

                        for (int j = 0; j < tvDoctor.Nodes[i].Nodes.Count; j++)
                        {
                            if (tvDoctor.Nodes[i].Nodes[j].Name == nodeName)
                            {
                                exitsNode = true;
                            }
                        }

                    }
                    if (!exitsNode)
                    {
                        tn = new TreeNode();
                        tn.Name = nodeName;
                        tn.Text = nodeText;
                        tvDoctor.Nodes[i].Nodes.Add(tn);
                    }
                    flag = true;
                }
            }
            return flag;
        }
       
        /// <summary>
        /// 初级会诊医生选择
        /// </summary>
        private void ChkOne_CheckedChanged(object sender, EventArgs e)
        {
            // ChkTwo and chkThree follow the same pattern with their own tables; ticking passes
            // true and unticking passes false.
            try
            {
                if (ChkOne.Checked)
                {
                    SelectDoctor(DtdoctorOne, true);
                }
                else
                {
                    SelectDoctor(DtdoctorOne, false);
                }

            }
            catch (Exception er)
            {
                ErrorProcessing.ProcessError(er.Message, er.ToString());
            }
        }

        /// <summary>
        /// Rows are matched to tree nodes by user_id across every department, so a doctor listed
        /// under several departments is ticked or cleared in each of them.
        /// </summary>
        private void SelectDoctor(DataTable dtDoctor, bool flag)
        {
            if (dtDoctor != null)
            {
                for (int i = 0; i < dtDoctor.Rows.Count; i++)
                {
                    string userId = dtDoctor.Rows[i]["user_id"].ToString();
                    // Does nothing while the tree is empty, which it is until chkDoctor has been
                    // ticked.
                    for (int j = 0; j < tvDoctor.Nodes.Count; j++)
                    {
                        TreeNode tnOne = tvDoctor.Nodes[j];
                        if (tnOne != null)
                        {
                            if (tnOne.Nodes.Count > 0)
                            {
                                // When clearing, flagNode records whether any doctor in this
                                // department is still checked after the pass, including changes
                                // made in it.
                                bool flagNode = false;
                                for (int k = 0; k < tnOne.Nodes.Count; k++)
                                {
                                    if (tnOne.Nodes[k].Name == userId)
                                    {
                                        tnOne.Nodes[k].Checked = flag;
                                    }
                                    if (flag == true)
                                    {
                                        tvDoctor.Nodes[j].Checked = flag;
                                    }
                                    else
                                    {
                                        if (tnOne.Nodes[k].Checked)
                                        {
                                            flagNode = true;
                                        }
                                    }
                                }
                                // The department node is cleared only when none of its doctors
                                // remains checked; for example, with U1 just cleared and U2 still
                                // ticked, the department stays checked.
                                if (!flag && flagNode==false)
                                {
                                    tvDoctor.Nodes[j].Checked = false;
                                }
                            }
                        }
                    }
                }
            }
        }
     

        /// <summary>
        /// 中级会诊医生
        /// </summary>
        private void ChkTwo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (ChkTwo.Checked)
                {
                    SelectDoctor(DtdoctorTwo, true);
                }
                else
                {
                    SelectDoctor(DtdoctorTwo, false);
                }

            }
            catch (Exception er)
            {
                ErrorProcessing.ProcessError(er.Message, er.ToString());
            }
        }

        /// <summary>
        /// 高级会诊医生
        /// </summary>
        private void chkThree_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkThree.Checked)
                {
                    SelectDoctor(DtdoctorThree, true);
                }
                else
                {
                    SelectDoctor(DtdoctorThree, false);
                }

            }
            catch (Exception er)
            {
                ErrorProcessing.ProcessError(er.Message, er.ToString());
            }
        }

        #endregion

        #region MultiLanguage

        /// <summary>
        /// Each caption is looked up by a key, with a built-in text passed alongside it.
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ReqConsultation", "请求会诊");
            GbReason.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ConsultationReason", "会诊目的");
            chkDoctor.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("PointConsultedDoctor", "指定会诊医生");
            ChkOne.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Junior", "初级");
            ChkTwo.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Mdeium", "中级");
            chkThree.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Senior", "高级");
            // The ampersand in "(&B)" makes B the button's keyboard access key.
            btnOk.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Ok", "确定" )+ "(&B)";
        }

        /// <summary>
        /// Runs after InitializeComponent, so these captions replace the ones applied from the
        /// resources.
        /// </summary>
        private void FormConsultation_Load(object sender, EventArgs e)
        {
            ReloadControlStringForLanguage();
        }
        #endregion   
    }
}
