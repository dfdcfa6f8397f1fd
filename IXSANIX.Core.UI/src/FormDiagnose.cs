/*
 * Shows a read-only grid of diagnosis records passed in as a DataTable, with time, doctor and
 * result columns plus a verification column. The constructor keeps a full copy of the table,
 * removes three columns from the caller's table before binding it, formats the time column from
 * system settings and filters each result text. On load, the verification column and the context
 * menu are hidden unless the CA login flag is set. The selection handler paints the current row
 * with a color that depends on the skin.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using MultiLanguageLibrary;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Skin;
using IXSANIX.Core.ElectronicSignature;

namespace IXSANIX.Core.UI
{
	/// <summary>
	/// Summary description for FormDiagnose.
	/// </summary>
	public class FormDiagnose : System.Windows.Forms.Form
	{
		/// <summary>
		/// Full copy of the input table, taken before any columns are removed, so it still holds
		/// dept_name, usercertid and ca_signature.
		/// </summary>
		private System.Data.DataTable ca_table;
		private System.ComponentModel.IContainer components;
		private IXSANIX.Core.Controls.IXSANIXDataGridView dgDiagnose;
		private IXSANIX.Core.Controls.IXSANIXButton btnok;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem MenuItemCAVerfy;
		private System.Windows.Forms.DataGridViewTextBoxColumn diagnoseTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn doctor;
		private System.Windows.Forms.DataGridViewTextBoxColumn result;
		private System.Windows.Forms.DataGridViewTextBoxColumn colVerifyCA;
		private System.Drawing.Color selectRowColor = Color.FromArgb(1,122,211);
		public FormDiagnose(System.Data.DataTable dtDiagnose)
		{
			IXSANIXDataGridView.Skin = PcecgXml.CurrentSkin;
			InitializeComponent();
			ReloadControlStringForLanguage();
			ca_table = dtDiagnose.Copy();
			// The copy must be taken first, because these removals change the caller's table
			// itself; each Remove throws if that column is absent.
			dtDiagnose.Columns.Remove("dept_name");
			dtDiagnose.Columns.Remove("usercertid");
			dtDiagnose.Columns.Remove("ca_signature");

			SystemSetting setting = new SystemSetting();
			// Replaces the "G" format set during component setup, joining the date and time
			// formats with one space.
			this.dgDiagnose.Columns["diagnoseTime"].DefaultCellStyle.Format = setting.DateFormat + " " + setting.TimeFormat;
			this.dgDiagnose.DataSource = dtDiagnose;

			// Rows exist only after the DataSource is assigned, so this loop must follow the
			// binding; cells with a null result are left as they are.
			for (int i = 0; i < this.dgDiagnose.Rows.Count; i++)
			{
				object objResult = this.dgDiagnose.Rows[i].Cells["result"].Value;
				if (objResult != null)
				{
					this.dgDiagnose.Rows[i].Cells["result"].Value = Common.FilterDiagResult(objResult.ToString());
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDiagnose));
			System.Windows.Forms.DataGridViewCellStyle diagnoseTimeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.btnok = new IXSANIX.Core.Controls.IXSANIXButton();
			this.dgDiagnose = new IXSANIX.Core.Controls.IXSANIXDataGridView();
			this.diagnoseTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.doctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.result = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colVerifyCA = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MenuItemCAVerfy = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.dgDiagnose)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnok
			// 
			this.btnok.BackgroundColor = System.Drawing.Color.Empty;
			this.btnok.FocusImage = null;
			this.btnok.ForegroundColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.btnok, "btnok");
			this.btnok.IsPaintImage = false;
			this.btnok.Name = "btnok";
			this.btnok.NormalImage = null;
			this.btnok.Click += new System.EventHandler(this.btnok_Click);
			// 
			// dgDiagnose
			// 
			this.dgDiagnose.AllowUserToAddRows = false;
			this.dgDiagnose.AllowUserToDeleteRows = false;
			this.dgDiagnose.BackgroundColor = System.Drawing.Color.FromArgb(242, 248, 251);
			this.dgDiagnose.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgDiagnose.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.diagnoseTime,
				this.doctor,
				this.result,
				this.colVerifyCA});
			this.dgDiagnose.ContextMenuStrip = this.contextMenuStrip1;
			this.dgDiagnose.IsShowCellmeasure = false;
			this.dgDiagnose.IsShowColumnDisableDoctor = false;
			this.dgDiagnose.IsShowColumnDisableTime = false;
			this.dgDiagnose.IsShowColumnHeader = true;
			this.dgDiagnose.IsShowColumnReason = false;
			this.dgDiagnose.IsShowConsultationStatus = false;
			this.dgDiagnose.IsShowSerialNo = false;
			resources.ApplyResources(this.dgDiagnose, "dgDiagnose");
			this.dgDiagnose.Name = "dgDiagnose";
			this.dgDiagnose.ReadOnly = true;
			this.dgDiagnose.RowHeadersVisible = false;
			this.dgDiagnose.RowStatusPropertyName = null;
			this.dgDiagnose.RowTemplate.Height = 23;
			this.dgDiagnose.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgDiagnose.Settings = null;
			this.dgDiagnose.SelectionChanged += new System.EventHandler(this.dgDiagnose_SelectionChanged);
			// 
			// diagnoseTime
			// 
			this.diagnoseTime.DataPropertyName = "report_date_time";
			diagnoseTimeCellStyle.Format = "G";
			diagnoseTimeCellStyle.NullValue = null;
			this.diagnoseTime.DefaultCellStyle = diagnoseTimeCellStyle;
			resources.ApplyResources(this.diagnoseTime, "diagnoseTime");
			this.diagnoseTime.Name = "diagnoseTime";
			this.diagnoseTime.ReadOnly = true;
			// 
			// doctor
			// 
			this.doctor.DataPropertyName = "user_Name";
			resources.ApplyResources(this.doctor, "doctor");
			this.doctor.Name = "doctor";
			this.doctor.ReadOnly = true;
			// 
			// result
			// 
			this.result.DataPropertyName = "diag_result";
			resources.ApplyResources(this.result, "result");
			this.result.Name = "result";
			this.result.ReadOnly = true;
			// 
			// colVerifyCA
			// 
			this.colVerifyCA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.colVerifyCA, "colVerifyCA");
			this.colVerifyCA.Name = "colVerifyCA";
			this.colVerifyCA.ReadOnly = true;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.MenuItemCAVerfy});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			// 
			// MenuItemCAVerfy
			// 
			this.MenuItemCAVerfy.Name = "MenuItemCAVerfy";
			resources.ApplyResources(this.MenuItemCAVerfy, "MenuItemCAVerfy");
			this.MenuItemCAVerfy.Click += new System.EventHandler(this.MenuItemCAVerfy_Click);
			// 
			// FormDiagnose
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.btnok);
			this.Controls.Add(this.dgDiagnose);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDiagnose";
			this.ShowIcon = false;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.FormDiagnose_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgDiagnose)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void btnok_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void MenuItemCAVerfy_Click(object sender, System.EventArgs e)
		{
		}

		private void FormDiagnose_Load(object sender, System.EventArgs e)
		{
			// Keeps the field's initial color only when the skin is "1".
			if (ControlsSkin.currentSkin != "1")
				selectRowColor = Color.FromArgb(25,112,158);
			// Without a CA login, the result column fills the width freed by the hidden
			// verification column, and right-clicking shows no menu.
			if (!Common.IsCALogin)
			{
				this.dgDiagnose.Columns["colVerifyCA"].Visible = false;
				this.dgDiagnose.Columns["result"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				this.dgDiagnose.ContextMenuStrip = null;
			}
		}

		private void ReloadControlStringForLanguage()
		{
			this.Text = MultiLanguageSet.GetString("DiagRecord", "诊断记录");
			this.btnok.Text = MultiLanguageSet.GetString("BtnExit", "退出");
			this.diagnoseTime.HeaderText = MultiLanguageSet.GetString("Diag_Time", "诊断时间");
			this.doctor.HeaderText = MultiLanguageSet.GetString("DiagPhsician", "诊断医生");
			this.result.HeaderText = MultiLanguageSet.GetString("Diag_Result", "诊断结果");
			this.colVerifyCA.HeaderText = MultiLanguageSet.GetString("CAVerify", "CA验证");
		}

		private void dgDiagnose_SelectionChanged(object sender, System.EventArgs e)
		{
			// CurrentRow is null when the grid has no rows.
			if (dgDiagnose.CurrentRow != null && dgDiagnose.CurrentRow.Selected)
				this.dgDiagnose.CurrentRow.DefaultCellStyle.SelectionBackColor = selectRowColor;
		}
	}
}
