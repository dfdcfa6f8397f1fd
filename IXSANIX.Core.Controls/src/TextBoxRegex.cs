/*
 * Wraps one RegexCheck in a WinForms TextBox. Most settings are pass-through properties over
 * regexCheckMember, and validity is not stored but worked out again by IsTextValid each time it is
 * asked. Text changes, key-ups and changes of colour or pattern all go through Refresh, which
 * recolours with SetBackColor and then raises TextInvalidEvent. Key-ups also call DisplayTooltip,
 * and enabling or disabling only recolours. Callers that need the value read TextValidated, which
 * returns the text, throws, or returns empty text, depending on validity and
 * UseInvalidTextException.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IXSANIX.Core.Controls
{
    /// <summary>
    /// Text box that checks its text against a RegexCheck pattern and a length limit, then
    /// colours its background, can show a tooltip, and raises TextInvalidEvent on each refresh;
    /// built like ComboBoxRegex.
    /// </summary>
    public class TextBoxRegex : TextBox, IRegex
    {
        /// <summary>
        /// Fires on every Refresh, valid or not. A typed character that changes the text fires it
        /// twice, once from TextChanged and once from KeyUp, so handlers must cope with repeats.
        /// </summary>
        public event TextInvalidEventHandler TextInvalidEvent;

        /// <summary>
        /// Holds every Regex setting; the properties below only forward to it.
        /// </summary>
        private RegexCheck regexCheckMember = new RegexCheck();

        /// <summary>
        /// The defaults are set on the member directly, not through the properties, so building the
        /// box calls no Refresh and raises no event.
        /// </summary>
        public TextBoxRegex()
        {
            // Same defaults as ComboBoxRegex.
            regexCheckMember.UseColors = true;
            regexCheckMember.UseInvalidTextException = true;
            regexCheckMember.UseTooltip = true;
        }

        [Category("Regex")]
        public Color ValidTextBackColor
        {
            get { return regexCheckMember.ValidTextBackColor; }
            // Colour and pattern setters call Refresh so the change shows at once and the event
            // fires. The setters of the tooltip, exception, AllowEmpty and InputLength settings do
            // not.
            set { regexCheckMember.ValidTextBackColor = value; Refresh(); }
        }

        [Category("Regex")]
        public Color InvalidTextBackColor
        {
            get { return regexCheckMember.InvalidTextBackColor; }
            set { regexCheckMember.InvalidTextBackColor = value; Refresh(); }
        }

        [Category("Regex")]
        public bool UseColors
        {
            get { return regexCheckMember.UseColors; }
            set { regexCheckMember.UseColors = value; Refresh(); }
        }

        [Category("Regex"), Localizable(true)]
        public string TooltipMessage
        {
            get { return regexCheckMember.TooltipMessage; }
            set { regexCheckMember.TooltipMessage = value; }
        }

        [Category("Regex")]
        public bool UseTooltip
        {
            get { return regexCheckMember.UseTooltip; }
            set { regexCheckMember.UseTooltip = value; }
        }

        [Category("Regex"), Localizable(true)]
        public string ExceptionMessage
        {
            get { return regexCheckMember.ExceptionMessage; }
            set { regexCheckMember.ExceptionMessage = value; }
        }

        [Category("Regex")]
        public RegexCheck.Patterns Pattern
        {
            get { return regexCheckMember.Pattern; }
            set { regexCheckMember.Pattern = value; Refresh(); }
        }

        [Category("Regex")]
        public string PatternString
        {
            get { return regexCheckMember.PatternString; }
            set { regexCheckMember.PatternString = value; Refresh(); }
        }

        [Category("Regex")]
        public bool UseInvalidTextException
        {
            get { return regexCheckMember.UseInvalidTextException; }
            set { regexCheckMember.UseInvalidTextException = value; }
        }

        [Category("Regex")]
        public bool AllowEmpty
        {
            get { return regexCheckMember.AllowEmpty; }
            // A new AllowEmpty shows in the colour only after the next text change, key-up or
            // Refresh.
            set { regexCheckMember.AllowEmpty = value; }
        }

        /// <summary>
        /// 0 means no limit; otherwise the most bytes allowed (a double-byte character counts 2).
        /// </summary>
        [Category("Regex")]
        public int InputLength
        {
            get { return regexCheckMember.InputLength; }
            // No Refresh here either. If the text "abcdef" was valid, setting the limit to 4
            // leaves the valid colour in place until the next refresh.
            set { regexCheckMember.InputLength = value; }
        }

        /// <summary>
        /// The text when valid. Otherwise InvalidTextException with ExceptionMessage when
        /// UseInvalidTextException is set, else an empty string.
        /// </summary>
        [Browsable(false)]
        public string TextValidated
        {
            get
            {
                // Validity is checked again on every read.
                if (IsTextValid())
                {
                    return this.Text;
                }
                if (UseInvalidTextException)
                {
                    throw new InvalidTextException(ExceptionMessage);
                }
                return String.Empty;
            }
        }

        /// <summary>
        /// Forwards to Control.Tag, so code that holds the box as IRegex sees the same Tag as
        /// everyone else.
        /// </summary>
        object IRegex.Tag
        {
            get { return this.Tag; }
            set { this.Tag = value; }
        }

        /// <summary>
        /// Empty or blank text is decided by AllowEmpty alone; then the length and the pattern.
        /// </summary>
        public bool IsTextValid()
        {
            // Whitespace-only text such as "   " counts as empty. It skips the length and pattern
            // checks and is valid exactly when AllowEmpty is true.
            if (this.Text.Trim().Length == 0)
            {
                return AllowEmpty;
            }
            // With InputLength 5, "ab中中" measures 1+1+2+2 = 6 when each 中 encodes to more than one
            // byte, so it is invalid. InputLength 0 skips this check.
            if (0 != InputLength && InputLength < Text_length(this.Text))
            {
                return false;
            }
            return regexCheckMember.IsValid(this.Text);
        }

        /// <summary>
        /// Recolours the box and raises TextInvalidEvent with this box as ErrorControl, whether
        /// the text is valid or not (the handlers ask IsTextValid).
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            SetBackColor();
            if (TextInvalidEvent != null)
            {
                TextInvalidEventArgs textInvalidArgs = new TextInvalidEventArgs();
                textInvalidArgs.ErrorControl = this;
                TextInvalidEvent(this, textInvalidArgs);
            }
        }

        private void SetBackColor()
        {
            // A disabled box gets the Control colour whatever its text or UseColors.
            if (!this.Enabled)
            {
                this.BackColor = SystemColors.Control;
            }
            else if (UseColors)
            {
                this.BackColor = IsTextValid() ? ValidTextBackColor : InvalidTextBackColor;
            }
            else
            {
                // Resetting to Window keeps an old valid or invalid colour from lingering after
                // colours are turned off.
                this.BackColor = SystemColors.Window;
            }
        }

        private void DisplayTooltip()
        {
            // Only OnKeyUp calls this, so text set in code never shows the tooltip.
            if (this.Enabled && UseTooltip && !IsTextValid())
            {
                regexCheckMember.TooltipControl.Show(TooltipMessage, this, 2000);
            }
        }

        // 计算字符长度（汉字长度算2）
        private int Text_length(string text)
        {
            int iLength = 0;
            for (int i = 0; i < text.Length; i++)
            {
                // Each character is encoded alone; anything taking more than one byte counts 2,
                // else 1. "a中" gives 1 + 2 = 3 when 中 is multibyte.
                iLength += System.Text.Encoding.Default.GetBytes(text.Substring(i, 1)).Length > 1 ? 2 : 1;
            }
            return iLength;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            Refresh();
            DisplayTooltip();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Text set in code also refreshes and so raises TextInvalidEvent.
            Refresh();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Only recolours; no event is raised here.
            SetBackColor();
        }
    }
}
