using System.Drawing;
using System.Windows.Forms;

namespace IXSANIX.Core.Controls
{
    /// <summary>
    /// Contract for a text field that checks its text against either a preset pattern or a custom
    /// regex string. Implementers report invalid input through colours, a tooltip, an exception or
    /// TextInvalidEvent, each switched on by its own flag.
    /// </summary>
    public interface IRegex
    {
        #region Properties

        /// <summary>
        /// Set value if null should be OK
        /// </summary>
        bool AllowEmpty { get; set; }

        /// <summary>
        /// Message used when UseInvalidTextException is set; it has no effect when that flag is
        /// off.
        /// </summary>
        string ExceptionMessage { get; set; }

        /// <summary>
        /// Specify text box input length.
        /// </summary>
        int InputLength { get; set; }

        /// <summary>
        /// Change the BackColor of the input filed if text was invalid.
        /// </summary>
        Color InvalidTextBackColor { get; set; }

        /// <summary>
        /// Check if text value is valid related to the checking string.
        /// </summary>
        bool IsTextValid();

        /// <summary>
        /// Selecting a predefined pattern
        /// </summary>
        RegexCheck.Patterns Pattern { get; set; }

        /// <summary>
        /// Specifying a pattern by a regex string
        /// </summary>
        string PatternString { get; set; }

        /// <summary>
        /// Reset control to default values
        /// </summary>
        void Refresh();

        /// <summary>
        /// Get or set text to check or is checked
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// TextBox is invalid with input
        /// </summary>
        event TextInvalidEventHandler TextInvalidEvent;

        /// <summary>
        /// Get validated text
        /// </summary>
        string TextValidated { get; }

        /// <summary>
        /// Define error message for tooltip
        /// </summary>
        string TooltipMessage { get; set; }

        /// <summary>
        /// Enable/disable the use of color
        /// </summary>
        bool UseColors { get; set; }

        /// <summary>
        /// Use invalid text exception
        /// </summary>
        bool UseInvalidTextException { get; set; }

        /// <summary>
        /// Use the tooltip for error message
        /// </summary>
        bool UseTooltip { get; set; }

        /// <summary>
        /// Change the BackColor of the input filed if text valid with input.
        /// </summary>
        Color ValidTextBackColor { get; set; }

        /// <summary>
        /// User property, hold a ID, object
        /// </summary>
        object Tag { get; set; }

        #endregion Properties
    }
}
