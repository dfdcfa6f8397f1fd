#pragma warning disable 1591

namespace IXSANIX.Core.UI
{
    partial class ReportSaveDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Declaration
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Controls.IXSANIXButton button_path;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label label_place;
        private System.Windows.Forms.ComboBox comboBox_Format;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label_nameList;
        private System.Windows.Forms.Panel panel1;
        private Controls.IXSANIXButton button_cancel;
        private Controls.IXSANIXButton button_ok;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label_path;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label_textPath;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private Controls.TextBoxRegex textBox_Path;
        private Controls.TextBoxRegex textBox_Name;

        private Controls.IXSANIXGroupBox groupBox1;

        #endregion Declaration

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportSaveDialog));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.button_path = new IXSANIX.Core.Controls.IXSANIXButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label_nameList = new System.Windows.Forms.Label();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.label_place = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label_path = new System.Windows.Forms.Label();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label_textPath = new System.Windows.Forms.Label();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_Path = new IXSANIX.Core.Controls.TextBoxRegex();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_Name = new IXSANIX.Core.Controls.TextBoxRegex();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_Format = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_cancel = new IXSANIX.Core.Controls.IXSANIXButton();
            this.button_ok = new IXSANIX.Core.Controls.IXSANIXButton();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel9, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel7, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel8, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.button_path, 0, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // button_path
            // 
            this.button_path.AutoEllipsis = true;
            this.button_path.BackgroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.button_path, "button_path");
            this.button_path.FocusImage = null;
            this.button_path.ForegroundColor = System.Drawing.Color.Empty;
            this.button_path.IsPaintImage = false;
            this.button_path.Name = "button_path";
            this.button_path.NormalImage = null;
            this.button_path.Click += new System.EventHandler(this.button_path_Click);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label_nameList, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label_nameList
            // 
            resources.ApplyResources(this.label_nameList, "label_nameList");
            this.label_nameList.Name = "label_nameList";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.label_place, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // label_place
            // 
            resources.ApplyResources(this.label_place, "label_place");
            this.label_place.Name = "label_place";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label_path, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label_path
            // 
            resources.ApplyResources(this.label_path, "label_path");
            this.label_path.Name = "label_path";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.label_textPath, 0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // label_textPath
            // 
            resources.ApplyResources(this.label_textPath, "label_textPath");
            this.label_textPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.label_textPath.Name = "label_textPath";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.textBox_Path, 0, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // textBox_Path
            // 
            this.textBox_Path.AllowEmpty = true;
            this.textBox_Path.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_Path, "textBox_Path");
            this.textBox_Path.InputLength = 0;
            this.textBox_Path.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBox_Path.Name = "textBox_Path";
            this.textBox_Path.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.FOLDER_PATH;
            this.textBox_Path.PatternString = "";
            this.textBox_Path.Tag = 2;
            this.textBox_Path.UseColors = true;
            this.textBox_Path.UseInvalidTextException = true;
            this.textBox_Path.UseTooltip = true;
            this.textBox_Path.ValidTextBackColor = System.Drawing.Color.White;
            this.textBox_Path.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.textBox_Path.TextChanged += new System.EventHandler(this.textBox_Path_TextChanged);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.textBox_Name, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // textBox_Name
            // 
            this.textBox_Name.AllowEmpty = true;
            this.textBox_Name.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_Name, "textBox_Name");
            this.textBox_Name.InputLength = 0;
            this.textBox_Name.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.FILENAME;
            this.textBox_Name.PatternString = "";
            this.textBox_Name.Tag = 1;
            this.textBox_Name.UseColors = true;
            this.textBox_Name.UseInvalidTextException = true;
            this.textBox_Name.UseTooltip = true;
            this.textBox_Name.ValidTextBackColor = System.Drawing.Color.White;
            this.textBox_Name.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.textBox_Name.TextChanged += new System.EventHandler(this.textBox_Name_TextChanged);
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.comboBox_Format, 0, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // comboBox_Format
            // 
            this.comboBox_Format.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBox_Format.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            resources.ApplyResources(this.comboBox_Format, "comboBox_Format");
            this.comboBox_Format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Format.FormattingEnabled = true;
            this.comboBox_Format.Items.AddRange(new object[] {
                resources.GetString("comboBox_Format.Items"),
                resources.GetString("comboBox_Format.Items1"),
                resources.GetString("comboBox_Format.Items2"),
                resources.GetString("comboBox_Format.Items3"),
                resources.GetString("comboBox_Format.Items4")});
            this.comboBox_Format.Name = "comboBox_Format";
            this.comboBox_Format.SelectedIndexChanged += new System.EventHandler(this.comboBox_Format_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // button_cancel
            // 
            this.button_cancel.AutoEllipsis = true;
            this.button_cancel.BackgroundColor = System.Drawing.Color.Empty;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.FocusImage = null;
            this.button_cancel.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.IsPaintImage = false;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.NormalImage = null;
            // 
            // button_ok
            // 
            this.button_ok.AutoEllipsis = true;
            this.button_ok.BackgroundColor = System.Drawing.Color.Empty;
            this.button_ok.FocusImage = null;
            this.button_ok.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.IsPaintImage = false;
            this.button_ok.Name = "button_ok";
            this.button_ok.NormalImage = null;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(92)))), ((int)(((byte)(125)))));
            this.groupBox1.FontColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.IsPaintBorder = true;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ReportSaveDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportSaveDialog";
            this.ShowInTaskbar = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
#pragma warning restore 1591
