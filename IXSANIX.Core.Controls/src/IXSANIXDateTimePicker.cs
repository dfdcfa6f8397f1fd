namespace IXSANIX.Core.Controls
{
    /// <summary>
    /// The forms' name for DateTimePickerEx (the picker that can be empty: Value DateTime.MinValue).
    /// </summary>
    public class IXSANIXDateTimePicker : DateTimePickerEx
    {
    }
}
