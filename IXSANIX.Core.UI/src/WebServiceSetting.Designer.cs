namespace IXSANIX.Core.UI
{
    partial class WebServiceSetting
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
              #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebServiceSetting));
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            textBox_URL = new System.Windows.Forms.TextBox();
            tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            label1 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            button_webServiceTest = new IXSANIX.Core.Controls.IXSANIXButton();
            button_ok = new IXSANIX.Core.Controls.IXSANIXButton();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            dataGridView_result = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            Col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Col_Result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Col_Url = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            textBox_FtpUrl = new System.Windows.Forms.TextBox();
            tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            button_saveFtpSetting = new IXSANIX.Core.Controls.IXSANIXButton();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            tableLayoutPanel8.SuspendLayout();
            tableLayoutPanel9.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView_result).BeginInit();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(tableLayoutPanel6, 1, 0);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel8, 0, 0);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel9, 2, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(tableLayoutPanel6, "tableLayoutPanel6");
            tableLayoutPanel6.Controls.Add(textBox_URL, 0, 1);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // textBox_URL
            // 
            resources.ApplyResources(textBox_URL, "textBox_URL");
            textBox_URL.Name = "textBox_URL";
            textBox_URL.TextChanged += new System.EventHandler(textBox_URL_TextChanged);
            textBox_URL.KeyDown += new System.Windows.Forms.KeyEventHandler(textBox_URL_KeyDown);
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(tableLayoutPanel8, "tableLayoutPanel8");
            tableLayoutPanel8.Controls.Add(label1, 0, 0);
            tableLayoutPanel8.Controls.Add(label4, 0, 1);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(tableLayoutPanel9, "tableLayoutPanel9");
            tableLayoutPanel9.Controls.Add(button_webServiceTest, 0, 1);
            tableLayoutPanel9.Controls.Add(button_ok, 1, 1);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // button_webServiceTest
            // 
            button_webServiceTest.BackgroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(button_webServiceTest, "button_webServiceTest");
            button_webServiceTest.FocusImage = null;
            button_webServiceTest.ForegroundColor = System.Drawing.Color.Empty;
            button_webServiceTest.IsPaintImage = false;
            button_webServiceTest.Name = "button_webServiceTest";
            button_webServiceTest.NormalImage = null;
            button_webServiceTest.Click += new System.EventHandler(Button_webServiceTest_Click);
            // 
            // button_ok
            // 
            button_ok.BackgroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(button_ok, "button_ok");
            button_ok.FocusImage = null;
            button_ok.ForegroundColor = System.Drawing.Color.Empty;
            button_ok.IsPaintImage = false;
            button_ok.Name = "button_ok";
            button_ok.NormalImage = null;
            button_ok.Click += new System.EventHandler(button_ok_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Controls.Add(dataGridView_result, 0, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // dataGridView_result
            // 
            dataGridView_result.AllowUserToAddRows = false;
            dataGridView_result.AllowUserToDeleteRows = false;
            dataGridView_result.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Col_Name, Col_Result, Col_Url });
            dataGridView_result.IsShowCellmeasure = false;
            dataGridView_result.IsShowColumnDisableDoctor = false;
            dataGridView_result.IsShowColumnDisableTime = false;
            dataGridView_result.IsShowColumnHeader = true;
            dataGridView_result.IsShowColumnReason = false;
            dataGridView_result.IsShowConsultationStatus = false;
            dataGridView_result.IsShowSerialNo = false;
            resources.ApplyResources(dataGridView_result, "dataGridView_result");
            dataGridView_result.Name = "dataGridView_result";
            dataGridView_result.RowHeadersVisible = false;
            dataGridView_result.RowStatusPropertyName = null;
            dataGridView_result.RowTemplate.Height = 23;
            dataGridView_result.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridView_result.Settings = null;
            // 
            // Col_Name
            // 
            Col_Name.DataPropertyName = "Name";
            resources.ApplyResources(Col_Name, "Col_Name");
            Col_Name.Name = "Col_Name";
            Col_Name.ReadOnly = true;
            // 
            // Col_Result
            // 
            Col_Result.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            Col_Result.DataPropertyName = "Result";
            resources.ApplyResources(Col_Result, "Col_Result");
            Col_Result.Name = "Col_Result";
            Col_Result.ReadOnly = true;
            // 
            // Col_Url
            // 
            Col_Url.DataPropertyName = "Url";
            resources.ApplyResources(Col_Url, "Col_Url");
            Col_Url.Name = "Col_Url";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
            tableLayoutPanel3.Controls.Add(tableLayoutPanel4, 0, 0);
            tableLayoutPanel3.Controls.Add(tableLayoutPanel5, 1, 0);
            tableLayoutPanel3.Controls.Add(tableLayoutPanel7, 2, 0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(tableLayoutPanel4, "tableLayoutPanel4");
            tableLayoutPanel4.Controls.Add(label2, 0, 0);
            tableLayoutPanel4.Controls.Add(label3, 0, 1);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(tableLayoutPanel5, "tableLayoutPanel5");
            tableLayoutPanel5.Controls.Add(textBox_FtpUrl, 0, 1);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // textBox_FtpUrl
            // 
            resources.ApplyResources(textBox_FtpUrl, "textBox_FtpUrl");
            textBox_FtpUrl.Name = "textBox_FtpUrl";
            textBox_FtpUrl.TextChanged += new System.EventHandler(textBox_FtpUrl_TextChanged);
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(tableLayoutPanel7, "tableLayoutPanel7");
            tableLayoutPanel7.Controls.Add(button_saveFtpSetting, 0, 1);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // button_saveFtpSetting
            // 
            button_saveFtpSetting.BackgroundColor = System.Drawing.Color.Empty;
            button_saveFtpSetting.FocusImage = null;
            button_saveFtpSetting.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(button_saveFtpSetting, "button_saveFtpSetting");
            button_saveFtpSetting.IsPaintImage = false;
            button_saveFtpSetting.Name = "button_saveFtpSetting";
            button_saveFtpSetting.NormalImage = null;
            button_saveFtpSetting.Click += new System.EventHandler(button_saveFtpSetting_Click);
            // 
            // WebServiceSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            this.Controls.Add(tableLayoutPanel3);
            this.Controls.Add(tableLayoutPanel1);
            this.MaximizeBox = false;
            this.Name = "WebServiceSetting";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(WebServiceSetting_FormClosed);
            this.Load += new System.EventHandler(WebServiceSetting_Load);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel6.PerformLayout();
            tableLayoutPanel8.ResumeLayout(false);
            tableLayoutPanel8.PerformLayout();
            tableLayoutPanel9.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridView_result).EndInit();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            tableLayoutPanel7.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Controls.IXSANIXButton button_webServiceTest;
        private Controls.IXSANIXButton button_ok;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Controls.IXSANIXDataGridView dataGridView_result;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TextBox textBox_FtpUrl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private Controls.IXSANIXButton button_saveFtpSetting;
        private System.Windows.Forms.TextBox textBox_URL;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Result;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Url;
    }
}
