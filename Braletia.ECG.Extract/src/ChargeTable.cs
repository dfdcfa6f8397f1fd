/*
 * A modal dialog that lists a patient's requests in a read-only grid and lets the user pick one.
 * The caller sets Id and Arraylist before showing it, and Load puts Id in the caption and binds
 * the list. A double-click on a data row or OK runs Choose, which closes the dialog with
 * DialogResult.OK only after the conversion and XML steps succeed. Cancel or Escape close it with
 * DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Braletia.ECG.Extract
{
    /// <summary>
    /// The chooser shown when a patient has several open requests. Arraylist holds them with
    /// display names in place of the dictionary codes; the chosen one goes back to codes and is
    /// left in Return_xml as &lt;Appoint&gt; XML. Closing without a choice leaves Return_xml empty.
    /// </summary>
    public class ChargeTable : Form
    {
        private DataGridView dgvAppoints;
        private Button btnOK;
        private Button btnCancel;

        public ChargeTable()
        {
            InitializeComponent();
        }

        /// <summary>The patient id the requests belong to.</summary>
        public string Id { get; set; }

        /// <summary>
        /// Load binds this list as the grid's DataSource, and Choose rewrites the chosen element in
        /// place. So after OK, that Appoint holds codes rather than names.
        /// </summary>
        public List<Appoint> Arraylist { get; set; }

        public string Return_xml { get; set; }

        /// <summary>
        /// AutoGenerateColumns is off, so only the six properties added by AddColumn appear, in
        /// that order.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvAppoints = new DataGridView();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.dgvAppoints.Location = new Point(12, 12);
            this.dgvAppoints.Size = new Size(600, 240);
            this.dgvAppoints.AutoGenerateColumns = false;
            this.dgvAppoints.AllowUserToAddRows = false;
            this.dgvAppoints.ReadOnly = true;
            this.dgvAppoints.MultiSelect = false;
            this.dgvAppoints.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AddColumn("AppointId", "申请单号");
            AddColumn("ExamClass", "检查类别");
            AddColumn("ExamItem", "检查项目");
            AddColumn("ReqDept", "申请科室");
            AddColumn("ReqDateTime", "申请时间");
            AddColumn("Fee", "费用");
            this.dgvAppoints.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Choose(); };
            this.btnOK.Location = new Point(456, 262);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += (s, e) => Choose();
            this.btnCancel.Location = new Point(537, 262);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(624, 297);
            this.Controls.AddRange(new Control[] { this.dgvAppoints, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择申请单";
            this.Load += (s, e) =>
            {
                this.Text = "选择申请单 " + Id;
                this.dgvAppoints.DataSource = Arraylist;
            };
        }

        private void AddColumn(string property, string header)
        {
            this.dgvAppoints.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header, Width = 98 });
        }

        private void Choose()
        {
            // There is no current row when Arraylist is empty, so nothing happens and the dialog
            // stays open.
            if (this.dgvAppoints.CurrentRow == null)
            {
                return;
            }
            Appoint app = (Appoint)this.dgvAppoints.CurrentRow.DataBoundItem;
            try
            {
                // Back from the display names to the codes the workstation stores.
                app.ExamClass = PartnerExtract.ConvertListForUI("EXAM_CLASS_CODE", "EXAM_CLASS_NAME", app.ExamClass, "EXAM_CLASS_DICT");
                app.ExamItem = PartnerExtract.ConvertListForUI("EXAM_ITEM_CODE", "EXAM_ITEM_NAME", app.ExamItem, "EXAM_ITEM_DICT");
                app.Sex = PartnerExtract.ConvertListForUI("SEX_FLAG", "SEX_NAME", app.Sex, "SEX_DICT");
                app.PatientSource = PartnerExtract.ConvertListForUI("PATIENT_SOURCE_CODE", "PATIENT_SOURCE_NAME", app.PatientSource, "PATIENT_SOURCE_DICT");
                app.ReqDept = PartnerExtract.ConvertListForUI("DEPT_CODE", "DEPT_NAME", app.ReqDept, "REQ_DEPT_DICT");
                Return_xml = new Common().ListToXml(app);
                // Setting DialogResult closes the modal form. This is reached only when every
                // conversion and ListToXml returned without throwing.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception e)
            {
                // On an exception the message is shown and the dialog stays open with its
                // DialogResult unchanged.
                MessageBox.Show("获取申请单异常：" + e.Message, "提示");
            }
        }
    }
}
