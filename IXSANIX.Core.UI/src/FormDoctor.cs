/*
 * Lets the user pick an exam or diagnosis doctor from one department. The search button fills the
 * grid from AcUserManagement by role, department and the typed name. Double-clicking a row or
 * pressing the confirm button stores the choice in DataDictionary and closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using IXSANIX.Core.Controls;
using IXSANIX.Core.AccessData;
using MultiLanguageLibrary;
using IXSANIX.Core.Error;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 医生选择窗体
    /// </summary>
    public partial class FormDoctor : System.Windows.Forms.Form
    {
        /// <summary>
        /// The department passed to every search.
        /// </summary>
        string UserDept = "";
        /// <summary>
        /// 检查还是诊断医生
        /// </summary>
        string doctorKind = "";
        /// <summary>
        /// 窗体构造器
        /// </summary>
        /// <param name="userDept"></param>
        /// <param name="doctorKind">检查还是诊断医生</param>
        
        public FormDoctor(string userDept, string doctorKind)
        {
            InitializeComponent();
            UserDept = userDept;
            this.doctorKind = doctorKind;
        }

        private void dgDoctor_DoubleClick(object sender, EventArgs e)
        {
            // With no selected row nothing is stored, but the form still closes.
            if (dgDoctor.SelectedRows != null && dgDoctor.SelectedRows.Count > 0)
            {
                // The stored table holds three rows in order: an empty row, an edit entry keyed
                // "ComboBoxEdit", then the chosen doctor's ID and name.
                DataTable dt = Common.GetDataTable();
                dt.Rows.Add(new object[] {"", ""});
                dt.Rows.Add(new object[]
                                {
                                    "ComboBoxEdit",
                                    MultiLanguageSet.GetString("ComboBoxEdit", "(编辑)")
                                });
                dt.Rows.Add(new object[]
                                {
                                    dgDoctor.SelectedRows[0].Cells["cellid"].Value,
                                    dgDoctor.SelectedRows[0].Cells["cellname"].Value
                                });
                DataDictionary.SelectExamDoctorDt = dt;
                // The selected ID is also kept on its own for callers that need only the ID.
                DataDictionary.SelectExamDoctor = dgDoctor.SelectedRows[0].Cells["cellid"].Value.ToString();
            }
            Close();
        }

        private void btnsearch_Click(object sender, EventArgs e)
        {
            AcUserManagement acUserManagement = AcUserManagement.GetInstance();
            DataTable dt = null;
            // Only "examDoctor" and "diagnoseDoctor" run a search. Any other kind leaves the table
            // null.
            if (doctorKind == "examDoctor")
            {
                dt = acUserManagement.GetExamRoleUserName(UserDept, txtdoctor.Text);
            }
            else if(doctorKind == "diagnoseDoctor")
            {
                dt = acUserManagement.GetDiagRoleUserName(UserDept, txtdoctor.Text);
            }

            // A null or empty result leaves the grid showing its previous rows.
            if (dt != null && dt.Rows.Count > 0)
            {
                dgDoctor.DataSource = dt;
            }
        }

        private void ixsanixButton1_Click(object sender, EventArgs e)
        {
            // Confirm reuses the double-click path. That handler reads neither argument, so
            // passing null is harmless.
            this.dgDoctor_DoubleClick(null, null);
        }

        private void ReloadControlStringForLanguage()
        {
            Text = MultiLanguageSet.GetString("", "选择医生");
            btnsearch.Text = MultiLanguageSet.GetString("", "查  找");
            cellid.HeaderText = MultiLanguageSet.GetString("", "医生ID");
            cellname.HeaderText = MultiLanguageSet.GetString("", "医生姓名");
            ixsanixButton1.Text = MultiLanguageSet.GetString("", "确  定");
            lbldoctor.Text = MultiLanguageSet.GetString("", "医生名称");
            lbldoctorList.Text = MultiLanguageSet.GetString("", "医生列表");
        }
    }
}
