namespace IXSANIX.Core.Controls
{
    partial class TurnPageControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TurnPageControl));
            this.label1 = new System.Windows.Forms.Label();
            this.GoPageButton = new System.Windows.Forms.PictureBox();
            this.FirstPageButton = new System.Windows.Forms.PictureBox();
            this.TotalPageNumberLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LastPageButton = new System.Windows.Forms.PictureBox();
            this.PrePageButton = new System.Windows.Forms.PictureBox();
            this.NextPageButton = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Pages = new System.Windows.Forms.Label();
            this.lbl_Records = new System.Windows.Forms.Label();
            this.CurPageNumberTextBox = new IXSANIX.Core.Controls.TextBoxRegex();
            ((System.ComponentModel.ISupportInitialize)(this.GoPageButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FirstPageButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastPageButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrePageButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NextPageButton)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // GoPageButton
            // 
            resources.ApplyResources(this.GoPageButton, "GoPageButton");
            this.GoPageButton.Name = "GoPageButton";
            this.GoPageButton.TabStop = false;
            this.GoPageButton.Click += new System.EventHandler(this.GoPageButton_Click);
            // 
            // FirstPageButton
            // 
            this.FirstPageButton.BackColor = System.Drawing.Color.Transparent;
            this.FirstPageButton.BackgroundImage = global::IXSANIX.Core.Controls.Properties.Resources.first_1;
            resources.ApplyResources(this.FirstPageButton, "FirstPageButton");
            this.FirstPageButton.Name = "FirstPageButton";
            this.FirstPageButton.TabStop = false;
            this.FirstPageButton.Click += new System.EventHandler(this.FirstPageButton_Click);
            // 
            // TotalPageNumberLabel
            // 
            resources.ApplyResources(this.TotalPageNumberLabel, "TotalPageNumberLabel");
            this.TotalPageNumberLabel.Name = "TotalPageNumberLabel";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // LastPageButton
            // 
            this.LastPageButton.BackColor = System.Drawing.Color.Transparent;
            this.LastPageButton.BackgroundImage = global::IXSANIX.Core.Controls.Properties.Resources.lastpage_1;
            resources.ApplyResources(this.LastPageButton, "LastPageButton");
            this.LastPageButton.Name = "LastPageButton";
            this.LastPageButton.TabStop = false;
            this.LastPageButton.Click += new System.EventHandler(this.LastPageButton_Click);
            // 
            // PrePageButton
            // 
            this.PrePageButton.BackColor = System.Drawing.Color.Transparent;
            this.PrePageButton.BackgroundImage = global::IXSANIX.Core.Controls.Properties.Resources.preview_1;
            resources.ApplyResources(this.PrePageButton, "PrePageButton");
            this.PrePageButton.Name = "PrePageButton";
            this.PrePageButton.TabStop = false;
            this.PrePageButton.Click += new System.EventHandler(this.PrePageButton_Click);
            // 
            // NextPageButton
            // 
            this.NextPageButton.BackColor = System.Drawing.Color.Transparent;
            this.NextPageButton.BackgroundImage = global::IXSANIX.Core.Controls.Properties.Resources.next_1;
            resources.ApplyResources(this.NextPageButton, "NextPageButton");
            this.NextPageButton.Name = "NextPageButton";
            this.NextPageButton.TabStop = false;
            this.NextPageButton.Click += new System.EventHandler(this.NextPageButton_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lbl_Pages, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Records, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.NextPageButton, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.FirstPageButton, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.PrePageButton, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.LastPageButton, 6, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lbl_Pages
            // 
            resources.ApplyResources(this.lbl_Pages, "lbl_Pages");
            this.lbl_Pages.ForeColor = System.Drawing.Color.Green;
            this.lbl_Pages.Name = "lbl_Pages";
            // 
            // lbl_Records
            // 
            resources.ApplyResources(this.lbl_Records, "lbl_Records");
            this.lbl_Records.ForeColor = System.Drawing.Color.Green;
            this.lbl_Records.Name = "lbl_Records";
            // 
            // CurPageNumberTextBox
            // 
            this.CurPageNumberTextBox.AllowEmpty = false;
            resources.ApplyResources(this.CurPageNumberTextBox, "CurPageNumberTextBox");
            this.CurPageNumberTextBox.BackColor = System.Drawing.Color.LightPink;
            this.CurPageNumberTextBox.InputLength = 0;
            this.CurPageNumberTextBox.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.CurPageNumberTextBox.Name = "CurPageNumberTextBox";
            this.CurPageNumberTextBox.Pattern = RegexCheck.Patterns.NumericalRange;
            this.CurPageNumberTextBox.PatternString = " ";
            this.CurPageNumberTextBox.UseColors = true;
            this.CurPageNumberTextBox.UseInvalidTextException = true;
            this.CurPageNumberTextBox.UseTooltip = true;
            this.CurPageNumberTextBox.ValidTextBackColor = System.Drawing.Color.LightGreen;
            this.CurPageNumberTextBox.TextChanged += new System.EventHandler(this.CurPageNumberTextBox_TextChanged);
            // 
            // TurnPageControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CurPageNumberTextBox);
            this.Controls.Add(this.GoPageButton);
            this.Controls.Add(this.TotalPageNumberLabel);
            this.Controls.Add(this.label2);
            this.Name = "TurnPageControl";
            ((System.ComponentModel.ISupportInitialize)(this.GoPageButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FirstPageButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastPageButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrePageButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NextPageButton)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private TextBoxRegex CurPageNumberTextBox;
        private System.Windows.Forms.PictureBox GoPageButton;
        private System.Windows.Forms.PictureBox FirstPageButton;
        private System.Windows.Forms.Label TotalPageNumberLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox LastPageButton;
        private System.Windows.Forms.PictureBox PrePageButton;
        private System.Windows.Forms.PictureBox NextPageButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbl_Pages;
        private System.Windows.Forms.Label lbl_Records;
    }
}
