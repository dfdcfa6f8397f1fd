/*
 * Delegate signature of IRegex.TextInvalidEvent, passing the sender and TextInvalidEventArgs.
 */
namespace IXSANIX.Core.Controls
{
    public delegate void TextInvalidEventHandler(object source, TextInvalidEventArgs args);
}
