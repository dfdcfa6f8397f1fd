/*
 * Extends a combo box so its text is checked against rules held in a RegexCheck instance: a regex
 * pattern, an empty-text rule, a width-weighted length limit, a numeric range, forbidden
 * characters or an existing directory. Setters that change the pattern or colors call Refresh.
 * Text changes, selection changes and key releases also call Refresh, which recolors the control
 * through SetBackColor and raises TextInvalidEvent. A key release also shows a tooltip when the
 * text fails. TextValidated returns the text only when IsTextValid accepts it. When the list drops
 * down, its width can grow to fit the widest item.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Text;

namespace IXSANIX.Core.Controls
{
    public class ComboBoxRegex : System.Windows.Forms.ComboBox, IRegex, IDisposable
    {
        /// <summary>
        /// Raised from every Refresh, whether or not the text is valid, with this control passed as
        /// ErrorControl; handlers must check validity themselves.
        /// </summary>
        public event TextInvalidEventHandler TextInvalidEvent;

        /// <summary>
        /// Holds every validation and color setting; most public properties here just forward to
        /// it.
        /// </summary>
        private RegexCheck regexCheckMember = new RegexCheck();
        private bool adjustListWidth = true;
        public static bool IsCompleteLoad = false;

        #region "Override-methods"

        public ComboBoxRegex()
        {
            InitializeComponent();

            // Defaults: green for valid and pink for invalid text, colors on, pattern All,
            // exceptions on, empty text allowed, no length limit, tooltips on.
            comboBoxRegex(System.Drawing.Color.LightGreen, System.Drawing.Color.LightPink, true, RegexCheck.Patterns.All, String.Empty, true, true, 0, true, String.Empty);
        }

        public ComboBoxRegex(System.Drawing.Color validTextBackColor, System.Drawing.Color invalidTextBackColor, bool useColors,
        RegexCheck.Patterns pattern, string patternString, bool useInvalidTextException, bool allowEmpty, int inputLength, bool useTooltip, string exceptionMessage)
        {
            comboBoxRegex(validTextBackColor, invalidTextBackColor, useColors, pattern, patternString, useInvalidTextException, allowEmpty, inputLength, useTooltip, exceptionMessage);
        }

        private void comboBoxRegex(System.Drawing.Color validTextBackColor, System.Drawing.Color invalidTextBackColor, bool useColors,
        RegexCheck.Patterns pattern, string patternString, bool useInvalidTextException, bool allowEmpty, int inputLength, bool useTooltip, string exceptionMessage)
        {
            // PatternRegex starts as a regex that matches only the empty string, before the
            // remaining settings are copied into the RegexCheck.
            regexCheckMember.PatternRegex = new Regex("^()$");
            regexCheckMember.ValidTextBackColor = validTextBackColor;
            regexCheckMember.InvalidTextBackColor = invalidTextBackColor;
            regexCheckMember.UseColors = useColors;
            regexCheckMember.Pattern = pattern;
            regexCheckMember.PatternString = patternString;
            regexCheckMember.UseInvalidTextException = useInvalidTextException;
            regexCheckMember.AllowEmpty = allowEmpty;
            regexCheckMember.InputLength = inputLength;
            regexCheckMember.UseTooltip = useTooltip;
            regexCheckMember.ExceptionMessage = exceptionMessage;
        }

        [Description("A color used as a background color of the control when user's input matches the pattern.")]
        [Category("Regex")]
        public System.Drawing.Color ValidTextBackColor
        {
            get { return regexCheckMember.ValidTextBackColor; }
            set
            {
                regexCheckMember.ValidTextBackColor = value;
                Refresh();
            }
        }

        [Description("A color used as a background color of the control when user's input does not match the pattern.")]
        [Category("Regex")]
        public System.Drawing.Color InvalidTextBackColor
        {
            get { return regexCheckMember.InvalidTextBackColor; }
            set
            {
                regexCheckMember.InvalidTextBackColor = value;
                Refresh();
            }
        }

        [Description("When true, colors are used to indicate whether user's input matches the pattern or not.")]
        [Category("Regex")]
        public bool UseColors
        {
            get { return regexCheckMember.UseColors; }
            set
            {
                regexCheckMember.UseColors = value;
                Refresh();
            }
        }

        [Description("Gets or sets the tooltip message.")]
        [Category("Regex")]
        [Localizable(true)]
        public string TooltipMessage
        {
            get { return regexCheckMember.TooltipMessage; }
            set { regexCheckMember.TooltipMessage = value; }
        }

        [Description("Gets or sets the tooltip flag.")]
        [Category("Regex")]
        public bool UseTooltip
        {
            get { return regexCheckMember.UseTooltip; }
            set { regexCheckMember.UseTooltip = value; }
        }

        [Description("Gets or sets the exception message.")]
        [Category("Regex")]
        [Localizable(true)]
        public string ExceptionMessage
        {
            get { return regexCheckMember.ExceptionMessage; }
            set { regexCheckMember.ExceptionMessage = value; }
        }

        [Description("Gets or sets the adjust list width flag.")]
        [Category("Regex")]
        public bool AdjustListWidth
        {
            get { return adjustListWidth; }
            set { adjustListWidth = value; }
        }

        /// <summary>
        /// Checks run in order: empty-text rule, then length limit, then the check chosen by
        /// Pattern. The first failing check decides the result.
        /// </summary>
        public bool IsTextValid()
        {
            // The trimmed text is used only for the empty test, so whitespace-only text counts as
            // empty. The later checks see the untrimmed Text.
            string strText = this.Text.Trim();

            if (AllowEmpty)
            {
                if (String.Empty == strText)
                {
                    return true;
                }
            }
            else
            {
                if (String.Empty == strText)
                {
                    return false;
                }
            }

            // InputLength 0 means no limit. Otherwise the weighted length from Text_length must
            // not exceed it; with a limit of 4, a text weighing 5 fails.
            if (0 != InputLength && InputLength < Text_length(this.Text))
            {
                return false;
            }

            RegexCheck m_control;

            switch (this.Pattern)
            {
                case RegexCheck.Patterns.DigitsNumericalRange:
                    m_control = new RegexCheck();
                    m_control.Pattern = RegexCheck.Patterns.Digits;
                    // Both operands of the non-short-circuit & are evaluated: the text must match
                    // the Digits regex of a fresh RegexCheck and also lie inside the range in
                    // PatternString.
                    return (m_control.PatternRegex.IsMatch(this.Text) & CheckNumericalRangePattern());

                case RegexCheck.Patterns.NumericalRange:
                    return CheckNumericalRangePattern();

                case RegexCheck.Patterns.NonAlphaNumericCharacters:
                    m_control = new RegexCheck();
                    m_control.Pattern = RegexCheck.Patterns.NonAlphaNumericCharacters;
                    // A fresh RegexCheck configured for this pattern must match, and the trimmed
                    // text must also contain none of the characters listed in
                    // CheckAlphaNumericCharactersPattern.
                    return (m_control.PatternRegex.IsMatch(this.Text) & CheckAlphaNumericCharactersPattern());

                case RegexCheck.Patterns.ValidPath:
                    // Valid only if the trimmed text names a directory that exists when the check
                    // runs, so the result can change without any edit to the text.
                    return CheckPathPattern();

                case RegexCheck.Patterns.AlphaNumericCharacters:
                    m_control = new RegexCheck();
                    m_control.Pattern = RegexCheck.Patterns.AlphaNumericCharacters;
                    return (m_control.PatternRegex.IsMatch(this.Text) & CheckAlphaNumericCharactersPattern());

                default:
                    // Every other pattern, including All, uses the control's own RegexCheck regex
                    // against the untrimmed text.
                    return regexCheckMember.PatternRegex.IsMatch(this.Text);
            }
        }

        [Description("The pattern.")]
        [Category("Regex")]
        public RegexCheck.Patterns Pattern
        {
            get { return regexCheckMember.Pattern; }
            set
            {
                regexCheckMember.Pattern = value;
                Refresh();
            }
        }

        [Description("If using CharacterCollection, WildcardPattern or RegexPattern, specify the pattern string here.")]
        [Category("Regex")]
        public string PatternString
        {
            get { return regexCheckMember.PatternString; }
            set
            {
                regexCheckMember.PatternString = value;
                Refresh();
            }
        }

        [Description("If true, InvalidTextException is thrown by TextValidated, when Text doesn't match the pattern; else TextValidated returns an empty string in such case.")]
        [Category("Regex")]
        public bool UseInvalidTextException
        {
            get { return regexCheckMember.UseInvalidTextException; }
            set { regexCheckMember.UseInvalidTextException = value; }
        }

        [Description("Read-only. Gets the control text.\nRefer to UseInvalidTextException description before using it.")]
        [Category("Regex")]
        public string TextValidated
        {
            get
            {
                // IsTextValid runs again on each read, so the result reflects the current text. A
                // valid text is returned untrimmed.
                if (IsTextValid())
                {
                    return this.Text;
                }
                else if (UseInvalidTextException)
                {
                    throw new InvalidTextException(ExceptionMessage);
                }
                else
                {
                    return String.Empty;
                }
            }
        }

        [Description("When true, do not check empty string.")]
        [Category("Regex")]
        public bool AllowEmpty
        {
            get { return regexCheckMember.AllowEmpty; }
            set { regexCheckMember.AllowEmpty = value; }
        }

        [Description("When true, do not check empty string.")]
        [Category("Regex")]
        public int InputLength
        {
            get { return regexCheckMember.InputLength; }
            set {
                // A nonzero limit sets the combo box MaxLength to 0 (no character limit), leaving
                // the length rule to the weighted count in IsTextValid.
                regexCheckMember.InputLength = value; 
                if(regexCheckMember.InputLength != 0)
                {
                    this.MaxLength = 0;
                }
            }
        }

        /// <summary>
        /// check double
        /// </summary>
        /// <returns></returns>
        private bool CheckNumericalRangePattern()
        {
            // PatternString is split on '-' and read as "lower-upper". With "1-10", the text "5"
            // passes, "11" fails, and "abc" fails because TryParse fails. Bounds with lower
            // greater than upper always fail.
            string[] strBuff = PatternString.Split(new char[] { '-' });
            Double dblCheckValue, dblLowerValue, dblUpperValue;
            if (Double.TryParse(this.Text, out dblCheckValue)
                && Double.TryParse(strBuff[0], out dblLowerValue)
                && Double.TryParse(strBuff[1], out dblUpperValue)
                && (dblLowerValue <= dblUpperValue)
                && (dblCheckValue >= dblLowerValue && dblCheckValue <= dblUpperValue))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool CheckAlphaNumericCharactersPattern()
        {
            string strText = this.Text.Trim();

            // Fails if the trimmed text contains any of \ ? / * | < > or a double quote; any other
            // text passes, including an empty one.
            if (strText.IndexOfAny(new char[] { '\\', '?', '/', '*', '|', '<', '>', '"' }) < 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool CheckPathPattern()
        {
            string strText = this.Text.Trim();

            if (false == System.IO.Directory.Exists(strText))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 计算字符长度（汉字长度算2）
        /// </summary>
        /// <param name="Text">要计算的字符串</param>
        /// <returns>字符串长度</returns>
        private int Text_length(string Text)
        {
            // Each character counts 2 when Encoding.Default encodes it in more than one byte, else
            // 1. Under a double-byte code page, "ab" followed by one Chinese character gives 1+1+2
            // = 4.
            int iLength = 0;
            for (int i = 0; i < Text.Length; i++)
            {
                byte[] asc_b = System.Text.Encoding.Default.GetBytes(Text.Substring(i, 1));
                if (asc_b.Length > 1)
                    iLength += 2;
                else
                    iLength++;
            }

            return iLength;
        }

        void IDisposable.Dispose()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Explicit IRegex member that reads and writes the control's ordinary Tag.
        /// </summary>
        object IRegex.Tag
        {
            get { return this.Tag; }
            set { this.Tag = value; }
        }

        #endregion


        #region "Internal-methodss"

        /// <summary>
        /// set control back color according to the validation state
        /// </summary>
        internal void SetBackColor()
        {
            // A disabled control always gets the system Control color. An enabled one gets the
            // system Window color when UseColors is off, otherwise the valid or invalid color
            // according to IsTextValid.
            if (this.Enabled)
            {
                if (UseColors)
                {
                    if (IsTextValid())
                    {
                        this.BackColor = ValidTextBackColor;
                    }
                    else
                    {
                        this.BackColor = InvalidTextBackColor;
                    }
                }
                else
                {
                    this.BackColor = SystemColors.Window;
                }
            }
            else
            {
                this.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// display tooltip when the text is invalid
        /// </summary>
        internal void DisplayTooltip()
        {
            if (this.Enabled && regexCheckMember.UseTooltip)
            {
                if (!IsTextValid())
                {
                    // The tooltip shows for 2000 ms, and only while the control is enabled,
                    // tooltips are on and the text fails validation.
                    regexCheckMember.TooltipControl.Show(TooltipMessage, this, 2000);
                }
            }
        }

        private void OverrideControlBorder(Graphics g)
        {
            g.DrawRectangle(new Pen(Color.FromArgb(180, 180, 180), 1), new Rectangle(0, 0, this.Width - 1, this.Height - 1));
        }

        #endregion

        #region "Events"
        
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // Refresh recolors and raises the event before the tooltip check; both of these re-run
            // IsTextValid.
            Refresh();
            DisplayTooltip();
        }

        public override void Refresh()
        {
            base.Refresh();

            SetBackColor();

            // The event is raised only when a handler is attached.
            if (TextInvalidEvent != null)
            {
                //create a new system like messages and pass our combo box to the error control property
                TextInvalidEventArgs textInvalidArgs = new TextInvalidEventArgs();
                textInvalidArgs.ErrorControl = this;

                //call the delegated method
                TextInvalidEvent(this, textInvalidArgs);
            }
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);

            // Only the color is updated here; TextInvalidEvent is not raised on an enabled change.
            SetBackColor();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            Refresh();
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Refresh();
        }

        protected override void OnDropDown(System.EventArgs e)
        {
            base.OnDropDown(e);

            // Recomputed on every drop-down, so items added since the last opening are measured
            // too.
            if (AdjustListWidth)
            {
                AdjustComboBoxDropDownListWidth();
            }
        }
        
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                base.WndProc(ref m);
              
            }
            catch
            {
                base.WndProc(ref m);
            }

        }



        #endregion

        /// <summary>
        /// Dynamically adjusts the width of the drop down list so that all items inside the list are visible. 
        /// </summary>
        private void AdjustComboBoxDropDownListWidth()
        {
            Graphics graphics = null;

            try
            {
                // Starting from the control's own width means the list is never made narrower than
                // the box.
                int width = this.Width;
                graphics = this.CreateGraphics();

                Font font = this.Font;
                // Room for a vertical scrollbar is added only when there are more items than the
                // list shows at once.
                int iVertScrollBarWidth = (this.Items.Count > this.MaxDropDownItems)
                    ? SystemInformation.VerticalScrollBarWidth : 0;
                int iNewWidth;
                DataRowView dataRowView;
                String itemString;

                foreach (var item in this.Items)
                {
                    dataRowView = item as DataRowView;
                    itemString = item as String;

                    if (dataRowView != null)
                    {
                        // Items bound as DataRowView are measured by the value in column index 2
                        // of their row, not by their displayed member.
                        itemString = dataRowView.Row.ItemArray[2].ToString();
                    }

                    // The measured width is truncated and padded. An item measuring 150.4 px with
                    // a 17 px scrollbar gives 150 + 17 + 20 = 187.
                    iNewWidth = (int)graphics.MeasureString(itemString, font).Width + iVertScrollBarWidth + 20;

                    if (width < iNewWidth)
                    {
                        width = iNewWidth;
                    }
                }

                // Any exception during measuring is swallowed, and DropDownWidth then keeps its
                // earlier value.
                this.DropDownWidth = width;
            }
            catch
            {
            }
            finally
            {
                // The Graphics from CreateGraphics is disposed here whether or not measuring
                // failed.
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }
        }

        #region 自动生成
        /// <summary>
        /// Message sent to window
        /// </summary>
        private const int WM_ERASEBKGND = 0x0014;
        private const int WM_PAINT = 0x000F;
        private const int WM_NC_HITTEST = 0x0084;
        private const int WM_NC_PAINT = 0x0085;
        private const int WM_PRINTCLIENT = 0x0318;
        private const int WM_SETCURSOR = 0x0020;

        #region Import
        /// <summary>
        /// Sends a message to other window
        /// </summary>
        /// <param name="iHandle">The handle of the control which receive the message</param>
        /// <param name="iMsg">The message type</param>
        /// <param name="iwParam">Additionary message-specific information</param>
        /// <param name="ilParam">Additionary message-specific information</param>
        /// <returns>The return value varies depending on the message sent</returns>
        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        private static extern int SendMessage(IntPtr iHandle, int iMsg, IntPtr iwParam, IntPtr ilParam);
        #endregion


        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Sets the initial DropDownWidth of 180; OnDropDown replaces it when AdjustListWidth is
        /// on.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // ComboBoxRegex
            //
            this.DropDownWidth = 180;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
