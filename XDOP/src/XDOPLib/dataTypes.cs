/*
 * Lists data type identifiers, each given an explicit consecutive value from 0 to 26, so their
 * numeric values are fixed.
 */
namespace XDOPLib
{
    public enum dataTypes
    {
        /// <summary>
        /// Explicit numbers keep existing values stable if members are reordered or inserted.
        /// </summary>
        dt_ui1 = 0,
        dt_ui2 = 1,
        dt_ui4 = 2,
        dt_i1 = 3,
        dt_i2 = 4,
        dt_i4 = 5,
        dt_int = 6,
        dt_r4 = 7,
        dt_r8 = 8,
        dt_number = 9,
        dt_fixed_14_4 = 10,
        dt_float = 11,
        dt_char = 12,
        dt_string = 13,
        dt_date = 14,
        dt_dateTime = 15,
        dt_dateTime_tz = 16,
        dt_time = 17,
        dt_time_tz = 18,
        dt_boolean = 19,
        dt_bin_base64 = 20,
        dt_bin_hex = 21,
        dt_uri = 22,
        dt_uuid = 23,
        dt_relatedStateVariable = 24,
        dt_xml = 25,
        dt_custom = 26
    }
}
