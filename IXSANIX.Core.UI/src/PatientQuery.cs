// PatientQuery.cs - Implementation for the PatientQuery class

namespace IXSANIX.Core.UI
{
    #region using

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using IXSANIX.Core.AccessData;
    using IXSANIX.Core.Controls;
    using IXSANIX.Core.Error;

    #endregion

    /// <summary>
    /// 宽泛查询
    /// </summary>
    public class PatientQuery : Form
    {
        /// <summary>
        /// Holds the components that need disposal. InitializeComponent creates it first and passes
        /// it to the ToolTip constructor.
        /// </summary>
        private IContainer components;
        private IXSANIXButton button1;
        private IXSANIXButton button2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Fields are matched to rows by screen position, not by number. textBox4 is the top row
        /// (label1, scheduled time). textBox1 pairs with label2 (device), textBox2 with label3
        /// (AE), and textBox3 with label4 (station).
        /// </summary>
        private TextBoxRegex textBox1;
        private TextBoxRegex textBox2;
        private TextBoxRegex textBox3;
        private TextBoxRegex textBox4;
        private ToolTip toolTip1;

        /// <summary>
        /// 取消标志
        /// </summary>
        private bool QueryCancel = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PatientQuery()
        {
            // Any exception during setup or localization is swallowed. The form then shows the
            // designer's default texts.
            try
            {
                // Must come first, because every label, button and text box field is null until
                // InitializeComponent runs inside it.
                this.Initialize();               
                // The second argument is the Chinese text that the designer also assigns.
                this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BroadQuery", "宽泛查询");
                // Labels keep their designer alignment in ru-RU and are centered in every other
                // culture.
                if (new IXSANIX.Core.Data.SystemSetting().CultureInfo != "ru-RU")
                {
                    label1.TextAlign = ContentAlignment.MiddleCenter;
                    label2.TextAlign = ContentAlignment.MiddleCenter;
                    label3.TextAlign = ContentAlignment.MiddleCenter;
                    label4.TextAlign = ContentAlignment.MiddleCenter;
                }
                // The keys label1 to label4 are looked up again in button1_Click to name invalid
                // fields, so changing a key here affects the error message too.
                label1.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("label1", "计划检查时间");
                label2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("label2", "检查设备");
                label3.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("label3", "站点AE");
                label4.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("label4", "站点位置");
                this.button1.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Ok", "确定");
                this.button2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Cancel", "取消");
                
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender">事件原</param>
        /// <param name="e">参数</param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Cleared before validation. If validation fails and the user then closes the window,
            // FormClosing sets it back to true because DialogResult is not OK.
            this.QueryCancel = false;
            // Each getter returns "" for a blank box, "False" for invalid input, or the raw text
            // otherwise.
            string scheduledCheckTime = this.getScheduledCheckTime();
            string modility = this.getModality();
            string scheduledAeTitle = this.getScheduledAETitle();
            string scheduledStation = this.getScheduledStation();
            // Invalid fields come back as "False", not "", so this fires only when every box is
            // blank. Blank fields count as valid.
            if (scheduledCheckTime=="" &&  modility == ""  && scheduledAeTitle == ""  && scheduledStation == "" )
            {
                // Returning leaves the dialog open with QueryCancel still false until the user
                // acts again.
                ErrorProcessing.ShowInfoDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("NotAllEmpty","输入框不能全为空"), string.Empty);
                return;
            }
            // The getters signal invalid input by returning the literal marker "False" instead of
            // the text, so this compares against that marker and not against user data.
            if (modility=="False" || scheduledAeTitle=="False" || scheduledStation =="False" || scheduledCheckTime=="False")
            {
                // Invalid fields are named in the order device, AE, station, time. This is not the
                // on-screen order, where time is the top row.
                string tempMsg = "";
                int count =0;
                // The device name is assigned rather than appended and gets no separator, because
                // it is the first name checked.
                if (modility =="False")
                {
                    count++;
                    tempMsg = MultiLanguageLibrary.MultiLanguageSet.GetString("label2", "检查设备");
                }
                if (scheduledAeTitle =="False")
                {
                    
                    // The first name gets a leading space and later ones get " , ". For example,
                    // if the device and position fields are invalid, the message is " label2 ,
                    // label4: PattenInvalid".
                    tempMsg += count==0?" ":" , ";
                    tempMsg += MultiLanguageLibrary.MultiLanguageSet.GetString("label3", "站点AE");
                    count++;
                }
                if (scheduledStation =="False")
                {
                    tempMsg += count == 0 ? " " : " , ";
                    tempMsg += MultiLanguageLibrary.MultiLanguageSet.GetString("label4", "站点位置");
                    count++;
                }
                // No count++ here because this is the last field appended.
                if (scheduledCheckTime =="False")
                {
                    tempMsg += count == 0 ? " " : " , ";
                    tempMsg += MultiLanguageLibrary.MultiLanguageSet.GetString("label1", "计划检查时间");
                }
                // For example, if only the time field is invalid, count is 0 and the text is "
                // 计划检查时间: " followed by the PattenInvalid string.
                ErrorProcessing.ShowErrorDialog(tempMsg +": "+ MultiLanguageLibrary.MultiLanguageSet.GetString("PattenInvalid","输入字符格式不正确！"), string.Empty);
                return;

            }
            // DialogResult must be OK before Close, so PatientQuery_FormClosing leaves QueryCancel
            // false.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender">事件原</param>
        /// <param name="e">参数</param>
        private void button2_Click(object sender, EventArgs e)
        {
            // PatientQuery_FormClosing would also set this, because the DialogResult assigned next
            // is Cancel.
            this.QueryCancel = true;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            this.InitializeComponent();
            // Set after InitializeComponent, because the designer assigns an empty PatternString
            // that would overwrite earlier values. The getters repeat these expressions
            // separately, so edit both places together.
            textBox1.PatternString = @"^[A-Z0-9][A-Z0-9_ \s]*$";
            // The class rejects backslash, Ctrl+X, form feed, newline, carriage return, tab,
            // vertical tab and any \s whitespace. So "AE_1" matches and "MY AE" fails on the
            // space. An empty string also matches because of the * quantifier.
            textBox2.PatternString = "^[^\\\\\\cx\\f\\n\\r\\s\t\\v]*$";
            textBox3.PatternString = "^[^\\\\\\cx\\f\\n\\r\\s\t\\v]*$";
            // getScheduledCheckTime does not use this pattern; it checks the text by parsing it
            // with DateTime.Parse.
            textBox4.PatternString = @"^\d{4}-\d{1,2}-\d{1,2}|\d{4} \d{1,2} \d{1,2}";
 
        }


        /// <summary>
        /// 获取计划检查时间
        /// </summary>
        /// <returns>文本</returns>
        public string getScheduledCheckTime()
        {
            // MaxLength on textBox4 is 10, which is exactly the length of a YYYY-MM-DD entry.
            string scheduledCheckTime = this.textBox4.Text;
            if (!string.IsNullOrEmpty(scheduledCheckTime))
            {
                // Only space-separated input gets its spaces turned into hyphens before parsing.
                // This copy is used just for the parse check.
                if (!scheduledCheckTime.Contains("-"))
                {
                    // For example, "YYYY MM DD" becomes "YYYY-MM-DD". Mixed input such as "YYYY-MM
                    // DD" already contains a hyphen, so it is left as is and the parse decides.
                    scheduledCheckTime = scheduledCheckTime.Replace(' ','-');
                }
                try
                {
                    // DateTime.Parse with no provider uses the current culture, so which texts
                    // parse depends on the machine's locale.
                    DateTime tempTime = DateTime.Parse(scheduledCheckTime);
                }
                catch
                {
                    // The caller recognizes the marker "False" and reports the time field.
                    return "False";
                }
            }
            // Returns the text as typed, spaces included, not the normalized copy.
            return this.textBox4.Text;
        }

        /// <summary>
        /// 获取设备类型
        /// </summary>
        /// <returns>文本</returns>
        public string getModality()
        {
            // Empty text skips the regex and is returned as "".
            if (!string.IsNullOrEmpty(this.textBox1.Text)
                && !Regex.IsMatch(this.textBox1.Text, @"^[A-Z0-9][A-Z0-9_ \s]*$"))
            {
                // Matching is case-sensitive, so "ct" fails. "_CT" also fails, because the first
                // character must be an uppercase letter or digit.
                return "False";
            }
            else
            {
                // The text is not trimmed, and the pattern allows whitespace after the first
                // character, so a value like "CT " keeps its trailing space.
                return this.textBox1.Text;
            }
            
        }

        /// <summary>
        /// 获取扫描AE
        /// </summary>
        /// <returns>文本</returns>
        public string getScheduledAETitle()
        {
            // The pattern is the same one set on textBox2. For example, "AE 1" fails on its space,
            // while "AE_1" passes and is returned unchanged.
            if (!string.IsNullOrEmpty(this.textBox2.Text)
                && !Regex.IsMatch(this.textBox2.Text, "^[^\\\\\\cx\\f\\n\\r\\s\t\\v]*$"))
            {
                return "False";
            }
            else
            {

                // A valid value contains no whitespace, because the pattern rejects it anywhere in
                // the text.
                return this.textBox2.Text;
            }
            
        }

        /// <summary>
        /// 获取扫描位置
        /// </summary>
        /// <returns>文本</returns>
        public string getScheduledStation()
        {
            // Same check as getScheduledAETitle, applied to textBox3. Changing one pattern without
            // the other makes the two fields validate differently.
            if (!string.IsNullOrEmpty(this.textBox3.Text)
                && !Regex.IsMatch(this.textBox3.Text, "^[^\\\\\\cx\\f\\n\\r\\s\t\\v]*$"))
            {
                return "False";
            }
            else
            {
                // The text is returned unchanged, so the result is either "" or the validated
                // station text.
                return this.textBox3.Text;
            }
          
        }

        /// <summary>
        /// 获取确认取消标志
        /// </summary>
        /// <returns>标志</returns>
        public bool getQueryCondition()
        {
            // True means the dialog was cancelled or closed without OK.
            return this.QueryCancel;
        }

        private void textBox4_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip is rebuilt on each hover, so it uses the current language string.
            toolTip1.ShowAlways = true;
            // The displayed format lists both forms that getScheduledCheckTime normalizes before
            // parsing.
            string strTooltip = MultiLanguageLibrary.MultiLanguageSet.GetString("label_Date162", "日期格式") + " : YYYY-MM-DD / YYYY MM DD";
            toolTip1.SetToolTip(textBox4, strTooltip);
        }
        private void textBox1_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.ShowAlways = true;
            // The tooltip lists the allowed characters loosely. The real rule also requires the
            // first character to be a letter or digit.
            string strTooltip = MultiLanguageLibrary.MultiLanguageSet.GetString("Format", "格式") +" : "+ @"[A-Z][0-9]_ ";
            toolTip1.SetToolTip(textBox1, strTooltip);
        }
        private void textBox2_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.ShowAlways = true;
            // The 1~16 range matches the MaxLength of 16 set on textBox2 and textBox3.
            string strTooltip = string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符"), "1", "16");
            // Each SetToolTip call replaces the previous text for this control, so repeated hovers
            // do not stack messages.
            toolTip1.SetToolTip(textBox2, strTooltip);
        }
        private void textBox3_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.ShowAlways = true;
            string strTooltip = string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符"), "1", "16");
            toolTip1.SetToolTip(textBox3, strTooltip);
        }

        /// <summary>
        /// Runs for every close path, including after button1_Click and button2_Click have set
        /// DialogResult.
        /// </summary>
        private void PatientQuery_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing from the title bar or with Alt+F4 leaves DialogResult other than OK, so the
            // flag is forced back to cancelled.
            if (DialogResult!=DialogResult.OK)
            {
                // After this, getQueryCondition returns true even if button1_Click had cleared the
                // flag before its validation failed.
                QueryCancel = true;
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, managed members are not touched and only the base cleanup
            // runs.
            if (disposing && this.components != null)
            {
                // components owns toolTip1, so disposing it also releases the tooltip.
                this.components.Dispose();
            }
            // The base call runs in both cases, so the form's own handle and child controls are
            // released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the Click, MouseEnter and FormClosing handlers. Each
        /// PatternString is left empty here and filled in by Initialize afterwards. textBox4 gets
        /// MaxLength 10 and InputLength 0, while the other three boxes get 16 for both.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.button1 = new IXSANIXButton();
            this.button2 = new IXSANIXButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.textBox1 = new TextBoxRegex();
            this.textBox2 = new TextBoxRegex();
            this.textBox3 = new TextBoxRegex();
            this.textBox4 = new TextBoxRegex();
            this.toolTip1 = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.AutoEllipsis = true;
            this.button1.BackgroundColor = Color.Empty;
            this.button1.FocusImage = null;
            this.button1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.button1.ForegroundColor = Color.Empty;
            this.button1.IsPaintImage = false;
            this.button1.Location = new Point(246, 185);
            this.button1.Name = "button1";
            this.button1.NormalImage = null;
            this.button1.Size = new Size(80, 30);
            this.button1.TabIndex = 10;
            this.button1.Text = "确定";
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.AutoEllipsis = true;
            this.button2.BackgroundColor = Color.Empty;
            this.button2.FocusImage = null;
            this.button2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.button2.ForegroundColor = Color.Empty;
            this.button2.IsPaintImage = false;
            this.button2.Location = new Point(421, 185);
            this.button2.Name = "button2";
            this.button2.NormalImage = null;
            this.button2.Size = new Size(81, 30);
            this.button2.TabIndex = 11;
            this.button2.Text = "取消";
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(17, 30);
            this.label1.Name = "label1";
            this.label1.Size = new Size(279, 21);
            this.label1.TabIndex = 2;
            this.label1.Text = "计划检查时间";
            // 
            // label2
            // 
            this.label2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new Point(18, 68);
            this.label2.Name = "label2";
            this.label2.Size = new Size(278, 21);
            this.label2.TabIndex = 3;
            this.label2.Text = "检查设备";
            // 
            // label3
            // 
            this.label3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new Point(20, 101);
            this.label3.Name = "label3";
            this.label3.Size = new Size(276, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "站点AE";
            // 
            // label4
            // 
            this.label4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new Point(20, 136);
            this.label4.Name = "label4";
            this.label4.Size = new Size(276, 21);
            this.label4.TabIndex = 5;
            this.label4.Text = "站点位置";
            // 
            // textBox1
            // 
            this.textBox1.AllowEmpty = true;
            this.textBox1.BackColor = Color.White;
            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox1.ExceptionMessage = "";
            this.textBox1.InputLength = 16;
            this.textBox1.InvalidTextBackColor = Color.LightPink;
            this.textBox1.Location = new Point(302, 66);
            this.textBox1.MaxLength = 16;
            this.textBox1.Name = "textBox1";
            this.textBox1.Pattern = RegexCheck.Patterns.Custom;
            this.textBox1.PatternString = "";
            this.textBox1.Size = new Size(200, 21);
            this.textBox1.TabIndex = 7;
            this.textBox1.TooltipMessage = "";
            this.textBox1.UseColors = true;
            this.textBox1.UseInvalidTextException = true;
            this.textBox1.UseTooltip = true;
            this.textBox1.ValidTextBackColor = Color.White;
            this.textBox1.MouseEnter += new EventHandler(this.textBox1_MouseEnter);
            // 
            // textBox2
            // 
            this.textBox2.AllowEmpty = true;
            this.textBox2.BackColor = Color.White;
            this.textBox2.BorderStyle = BorderStyle.FixedSingle;
            this.textBox2.ExceptionMessage = "";
            this.textBox2.InputLength = 16;
            this.textBox2.InvalidTextBackColor = Color.LightPink;
            this.textBox2.Location = new Point(302, 101);
            this.textBox2.MaxLength = 16;
            this.textBox2.Name = "textBox2";
            this.textBox2.Pattern = RegexCheck.Patterns.Custom;
            this.textBox2.PatternString = "";
            this.textBox2.Size = new Size(200, 21);
            this.textBox2.TabIndex = 8;
            this.textBox2.TooltipMessage = "";
            this.textBox2.UseColors = true;
            this.textBox2.UseInvalidTextException = true;
            this.textBox2.UseTooltip = true;
            this.textBox2.ValidTextBackColor = Color.White;
            this.textBox2.MouseEnter += new EventHandler(this.textBox2_MouseEnter);
            // 
            // textBox3
            // 
            this.textBox3.AllowEmpty = true;
            this.textBox3.BackColor = Color.White;
            this.textBox3.BorderStyle = BorderStyle.FixedSingle;
            this.textBox3.ExceptionMessage = "";
            this.textBox3.InputLength = 16;
            this.textBox3.InvalidTextBackColor = Color.LightPink;
            this.textBox3.Location = new Point(302, 134);
            this.textBox3.MaxLength = 16;
            this.textBox3.Name = "textBox3";
            this.textBox3.Pattern = RegexCheck.Patterns.Custom;
            this.textBox3.PatternString = "";
            this.textBox3.Size = new Size(200, 21);
            this.textBox3.TabIndex = 9;
            this.textBox3.TooltipMessage = "";
            this.textBox3.UseColors = true;
            this.textBox3.UseInvalidTextException = true;
            this.textBox3.UseTooltip = true;
            this.textBox3.ValidTextBackColor = Color.White;
            this.textBox3.MouseEnter += new EventHandler(this.textBox3_MouseEnter);
            // 
            // textBox4
            // 
            this.textBox4.AllowEmpty = true;
            this.textBox4.BackColor = Color.White;
            this.textBox4.ExceptionMessage = "";
            this.textBox4.InputLength = 0;
            this.textBox4.InvalidTextBackColor = Color.LightPink;
            this.textBox4.Location = new Point(302, 27);
            this.textBox4.MaxLength = 10;
            this.textBox4.Name = "textBox4";
            this.textBox4.Pattern = RegexCheck.Patterns.Custom;
            this.textBox4.PatternString = "";
            this.textBox4.Size = new Size(200, 21);
            this.textBox4.TabIndex = 6;
            this.textBox4.TooltipMessage = "";
            this.textBox4.UseColors = true;
            this.textBox4.UseInvalidTextException = true;
            this.textBox4.UseTooltip = true;
            this.textBox4.ValidTextBackColor = Color.White;
            this.textBox4.MouseEnter += new EventHandler(this.textBox4_MouseEnter);
            // 
            // PatientQuery
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(242, 248, 251);
            this.ClientSize = new Size(532, 227);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PatientQuery";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "宽泛查询";
            this.FormClosing += new FormClosingEventHandler(this.PatientQuery_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
