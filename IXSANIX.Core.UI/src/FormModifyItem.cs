namespace IXSANIX.Core.UI
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using IXSANIX.Core.Controls;
    using IXSANIX.Core.Error;
    using System.Collections.Generic ;
    using MultiLanguageLibrary;

    public partial class FormModifyItem : System.Windows.Forms.Form
    { 
        #region variable
        /// <summary>
        /// Maps a control's Tag index to its error message.
        /// </summary>
        private Dictionary<int, string> textboxErrors = new Dictionary<int, string>();
        /// <summary>
        /// Holds the same keys as textboxErrors, kept ascending so errors are listed in tab order.
        /// </summary>
        private List<int> textboxErrorsList = new List<int>();//Integer ASC List

        public string strModified="";
        #endregion

        #region loadForm
       
        public FormModifyItem(string strSource,TextBoxRegex tb)
        {
            InitializeComponent();
            // Tags must be in place before the textbox settings and text are assigned below,
            // because TextBoxInvalidError ignores a control whose Tag is null.
            SetControlTagIndex(this, 0);
            // Copies the caller's validation settings so the same rules apply here.
            this.textBox.AllowEmpty = tb.AllowEmpty;
            this.textBox.ExceptionMessage = tb.ExceptionMessage;
            this.textBox.InputLength = tb.InputLength;
            this.textBox.InvalidTextBackColor = tb.InvalidTextBackColor;
            this.textBox.Pattern = tb.Pattern;
            this.textBox.PatternString = tb.PatternString;
            this.textBox.TooltipMessage = tb.TooltipMessage;
            this.textBox.UseColors = tb.UseColors;
            this.textBox.UseTooltip = tb.UseTooltip;
            this.textBox.UseInvalidTextException = tb.UseInvalidTextException;
            this.textBox.ValidTextBackColor = tb.ValidTextBackColor;
            this.textBox.Text = strSource;
            this.textBox.Update();
        }

        /// <summary>
        /// set the index of each control to the tag
        /// and recursive call for children control
        /// </summary>
        /// <param name="c">the control</param>
        /// <param name="index">the control index</param>
        private void SetControlTagIndex(Control c, int index)
        {
            if (c != null)
            {
                c.Tag = index;
                // Follows tab order from the form. The form gets 0 and each next control one more;
                // recursion ends when GetNextControl returns null.
                SetControlTagIndex(this.GetNextControl(c, true), index+1);
            }
        }
        #endregion

        #region confirm information
        /// <summary>
        /// Button click event for 'Confirm' button
        /// Check user input and close current form
        /// </summary>
        /// <param name="sender">Standard parameter for Click event</param>
        /// <param name="e">Standard parameter for Click event</param>
        private void button_ok_Click(object sender, System.EventArgs e)
        {
            ErrorPromptDialog errorFormBox = new ErrorPromptDialog();

            errorFormBox.ErrorMessage = MultiLanguageSet.GetString("Failed001", "失败");
            // Chained assignment: both properties end up with the attention text, and ErrorDetail
            // then receives the numbered list.
            errorFormBox.ErrorDetail = errorFormBox.ErrorMessage = MultiLanguageSet.GetString("Attention", "请注意") + ":";
            
            if (textboxErrors.Count != 0)
            {
                int errorIndex = 1;
                // Numbered from 1 in tag order, e.g. "1.<tooltip message>".
                foreach (int errorNumber in textboxErrorsList)
                {
                    errorFormBox.ErrorDetail += (System.Environment.NewLine + errorIndex.ToString() + "." + textboxErrors[errorNumber]);
                    errorIndex++;
                }
                errorFormBox.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.Warn);
            }
            else
            {
                // strModified is set only on a confirm with no recorded errors; otherwise it keeps
                // its earlier value.
                strModified = this.textBox.Text; 
                Close();
            }
        }
        #endregion

        #region Check the Validity of Content
        /// <summary>
        /// Control event for invalid data check in text box.
        /// If invalid, record the control error.
        /// If valid, remove the exist error record.
        /// </summary>
        /// <param name="sender">TextBoxRegex</param>
        /// <param name="e">Standard parameter for textInvalidEvent</param>
        private void TextBoxInvalidError(object sender, TextInvalidEventArgs e)
        {
            TextBoxRegex txt = e.ErrorControl as TextBoxRegex;
            if (txt.Tag != null)
            {
                int errorIndex = (int)txt.Tag;
                if (txt.IsTextValid())
                {
                    textboxErrors.Remove(errorIndex);
                    textboxErrorsList.Remove(errorIndex);
                }
                else
                {
                    // A control already listed keeps its first message, so it never appears twice
                    // in the dialog.
                    if (textboxErrorsList.Contains(errorIndex))
                    {
                        return;
                    }
                    textboxErrors[errorIndex] = txt.TooltipMessage;
                    textboxErrorsList.Add(errorIndex);
                }
                textboxErrorsList.Sort();
            }
        }

        private void ReloadControlStringForLanguage()
        {
            this.Text = MultiLanguageSet.GetString("BtnModify", "修改");
            this.button_ok.Text = MultiLanguageSet.GetString("Btn_Ok", "确定");
        }              
        #endregion

        private void FormModifyItem_Load(object sender, EventArgs e)
        {
            ReloadControlStringForLanguage();
        }
    }
}
