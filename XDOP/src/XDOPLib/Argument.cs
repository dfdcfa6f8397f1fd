/*
 * Represents one typed, indexed argument of an action and converts its value between CLR objects
 * and strings. The constructor turns a type tag string into a dataTypes value through
 * DataTypeFromString. When that value is dt_relatedStateVariable, every check and conversion uses
 * the DataType of the related Variable instead. Assigning Value checks the object's exact CLR type
 * first. ValueToString and ValueFromString always use en-US, while the display variants use the
 * current UI culture. The string parsers store their result straight into the argument without
 * that type check.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Threading;
using XDOP;
using XDOP.General;


namespace XDOPLib
{
    /// <summary>
	/// Describes a typed argument of an action.
	/// </summary>
	public class Argument
	{
        /// <summary>
        /// Per-instance logger, obtained in the constructor and used when formatting fails; the
        /// static conversion methods use SLog instead.
        /// </summary>
        private log4net.ILog Log;
        /// <summary>
        /// The name of the argument.
        /// </summary>
        private string MyName;
        /// <summary>
        /// The Index of the argument.
        /// </summary>
        private int MyIndex;
        /// <summary>
        /// The value at this argument.
        /// </summary>
        private Object MyValue;
        /// <summary>
        /// The DataType of this argument.
        /// </summary>
        private dataTypes MyDataType;

        /// <summary>
        /// The StateVariable of this Argument
        /// </summary>
        private Variable MyRelatedStateVariable;
        /// <summary>
        /// Gets a dataTypes enum from a given datatype as a string.
        /// </summary>
        /// <param name="dataType">The string datatype to change.</param>
        /// <returns>dataTypes enum.</returns>
        public static dataTypes DataTypeFromString(string dataType)
        {
            // A null tag means the argument takes its type from its related state variable, so the
            // constructor accepts null as a valid type.
            if (dataType == null)
            {
                return dataTypes.dt_relatedStateVariable;
            }

            // An optional "dt_" prefix is removed, so "dt_ui4" and "ui4" both map to dt_ui4. The
            // Length check keeps a bare "dt_" unchanged, and that string then falls to the default
            // case and throws.
            if (dataType.StartsWith("dt_") && dataType.Length > 3)
            {
                dataType = dataType.Substring(3);
            }

            // Matching is case-sensitive. Only int, float, char and string also accept a
            // capitalised spelling. Several types accept either a dot or an underscore, e.g.
            // "bin.hex" and "bin_hex".
            switch (dataType)
            {
                case "xml": 
                    return dataTypes.dt_xml;
                case "custom":
                    return dataTypes.dt_custom;
                case "ui1":
                    return dataTypes.dt_ui1;
                case "ui2":
                    return dataTypes.dt_ui2;
                case "ui4":
                    return dataTypes.dt_ui4;
                case "i1":
                    return dataTypes.dt_i1;
                case "i2":
                    return dataTypes.dt_i2;
                case "i4":
                    return dataTypes.dt_i4;
                case "int":
                case "Int":
                    return dataTypes.dt_int;
                case "r4":
                    return dataTypes.dt_r4;
                case "r8":
                    return dataTypes.dt_r8;
                case "fixed_14_4":
                case "fixed.14.4":
                    return dataTypes.dt_fixed_14_4;
                case "number":
                    return dataTypes.dt_number;
                case "float":
                case "Float":
                    return dataTypes.dt_float;
                case "char":
                case "Char":
                    return dataTypes.dt_char;
                case "string":
                case "String":
                    return dataTypes.dt_string;
                case "date":
                    return dataTypes.dt_date;
                case "dateTime":
                    return dataTypes.dt_dateTime;
                case "dateTime.tz":
                case "dateTime_tz":
                    return dataTypes.dt_dateTime_tz;
                case "time":
                    return dataTypes.dt_time;
                case "time.tz":
                case "time_tz":
                    return dataTypes.dt_time_tz;
                case "boolean":
                    return dataTypes.dt_boolean;
                case "bin_base64":
                case "bin.base64":
                    return dataTypes.dt_bin_base64;
                case "bin_hex":
                case "bin.hex":
                    return dataTypes.dt_bin_hex;
                case "uri":
                    return dataTypes.dt_uri;
                case "uuid":
                    return dataTypes.dt_uuid;
                case "relatedStateVariable":
                    return dataTypes.dt_relatedStateVariable;
                default:
                    // Any unknown tag ends here with API error 1061. The message carries the tag
                    // after its prefix was removed. The constructor logs this error and rethrows
                    // it.
                    throw new XDOPAPIException(1061, "data type value was: '"+dataType+"'");
            }
        }


        /// <summary>
        /// Whatever list the constructor receives, possibly null, is stored as is and exposed by
        /// VendorExtensions.
        /// </summary>
        private List<VendorExtensionDescription> MyVendorExtensions;
        /// <summary>
        /// Gets the vendor extensions of the Argument.
        /// </summary>
	    public List<VendorExtensionDescription> VendorExtensions
	    {
		    get { return MyVendorExtensions; }
	    }

        /// <summary>
        /// Gets the name of the Argument.
        /// </summary>
	    public string Name
	    {
		    get { return MyName; }
	    }
        
      
        /// <summary>
        /// gets the index.
        /// </summary>
	    public int Index
	    {
		    get { return MyIndex; }
	    }
        
        
       /// <summary>
        /// Gets or sets the value of this object.
        /// </summary>
	    public object Value
	    {
		    get { return MyValue; }
            // The check runs before the assignment, so a rejected object throws and the previous
            // value stays in place.
            set {
                    CheckValueType(value);
                    MyValue = value;
                }
	    }
        

        /// <summary>
        /// Gets the DataType of this object.
        /// </summary>
	    public dataTypes DataType
	    {
		    get { return MyDataType; }
	    }

        /// <summary>
        /// Compares the full CLR type name of the object with the single name (or, for dt_float,
        /// the few names) allowed for the effective data type. A derived type or any other numeric
        /// width is rejected, e.g. an Int32 for dt_int, which needs Int64.
        /// </summary>
        private void CheckValueType(Object o)
        {
            dataTypes MyDataType;
            // Resolves the effective type the same way as the string conversions below. In this
            // case the related state variable supplies the type and has to be set.
            if (DataType.Equals(dataTypes.dt_relatedStateVariable) )
            {
                MyDataType = RelatedStateVariable.DataType;
            }
            else
            {
                MyDataType = DataType;
            }

            switch (MyDataType)
            {
                case dataTypes.dt_ui1:
                    if (!o.GetType().ToString().Equals("System.Byte"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: "+o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_ui2:
                    if (!o.GetType().ToString().Equals("System.UInt16"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_ui4:
                    if (!o.GetType().ToString().Equals("System.UInt32"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_i1:
                    if (!o.GetType().ToString().Equals("System.SByte"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_i2:
                    if (!o.GetType().ToString().Equals("System.Int16"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_i4:
                    if (!o.GetType().ToString().Equals("System.Int32"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_int:
                    if (!o.GetType().ToString().Equals("System.Int64"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_r4:
                    if (!o.GetType().ToString().Equals("System.Single"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_r8:
                    if (!o.GetType().ToString().Equals("System.Double"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_number:
                    if (!o.GetType().ToString().Equals("System.Double"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_fixed_14_4:
                    if (!o.GetType().ToString().Equals("System.Decimal"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_float:
                    // dt_float is the only type that accepts more than one CLR type: Single, Int32
                    // or Double. ValueFromString produces Double for it.
                    if (!o.GetType().ToString().Equals("System.Single") && !o.GetType().ToString().Equals("System.Int32") && !o.GetType().ToString().Equals("System.Double"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_char:
                    if (!o.GetType().ToString().Equals("System.Char"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_string:
                case dataTypes.dt_xml:
                case dataTypes.dt_custom:
                    if (!o.GetType().ToString().Equals("System.String"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_date:
                    if (!o.GetType().ToString().Equals("System.DateTime"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_dateTime:
                    if (!o.GetType().ToString().Equals("System.DateTime"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_dateTime_tz:
                    // Both timezone-aware types need the library's own DateTimeAndTimeZone wrapper
                    // rather than a DateTime, because the offset is kept beside the time.
                    if (!o.GetType().ToString().Equals("XDOPLib.DateTimeAndTimeZone"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_time:
                    if (!o.GetType().ToString().Equals("System.DateTime"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_time_tz:
                    if (!o.GetType().ToString().Equals("XDOPLib.DateTimeAndTimeZone"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_boolean:
                    if (!o.GetType().ToString().Equals("System.Boolean"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_bin_base64:
                    if (!o.GetType().ToString().Equals("System.Byte[]"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_bin_hex:
                    if (!o.GetType().ToString().Equals("System.Byte[]"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_uri:
                    if (!o.GetType().ToString().Equals("System.Uri"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                case dataTypes.dt_uuid:
                    // A uuid is held as a plain string, so its format is not checked here.
                    if (!o.GetType().ToString().Equals("System.String"))
                    {
                        throw new XDOP.InvalidArgumentException("False data type: " + o.GetType().ToString());
                    }
                    break;
                default:
                    // Reached only when the effective type has no case above, e.g. when a related
                    // state variable itself reports dt_relatedStateVariable.
                    throw new XDOP.InvalidArgumentException("Systemtype \"" + MyDataType + "\" not supported");

            }
        }

        /// <summary>
        /// Gets the related state variable.
        /// </summary>
	    public Variable RelatedStateVariable
	    {
		    get { return MyRelatedStateVariable; }
	    }

        /// <summary>
        /// Set once by the constructor; marks the argument as the action's return value.
        /// </summary>
        private bool MyReturnValue;
        /// <summary>
        /// Is this argument the return value?
        /// </summary>
	    public bool ReturnValue
        {
	        get { return MyReturnValue;}
	    }


        /// <summary>
        /// Constructor. Instantiate a new <see cref="Argument"/>.
        /// </summary>
        /// <param name="name">Name of the argument.</param>
        /// <param name="index">Index of the Argument.</param>
        /// <param name="Value">Value of the argument.</param>
        /// <param name="dataType">Datatype as a string.</param>
        /// <param name="relatedStateVariable">The relatedStateVariable of the Argument</param>
        /// <param name="returnValue">specifies if this argument is the return value of the action.</param>
        /// <param name="vendorExtensions">The vendor extensions of the argument.</param>
	    public Argument(string name, int index, Object Value, string dataType, Variable relatedStateVariable, bool returnValue, System.Collections.Generic.List<VendorExtensionDescription> vendorExtensions)
	    {
            // Logging is configured and a logger fetched on every construction, including the
            // throwaway instance made by the static ValueToDisplayString.
            GeneralSources.Logging.LoggerConfig.configLogger();
            Log = GeneralSources.Logging.Logger.GetLogger(typeof(Argument));

		    MyName  = name;		
		    MyIndex  = index;
            try
            {
                
                // Only the type tag is checked here. The initial Value given to the constructor
                // goes to the field directly, so CheckValueType never sees it.
                MyDataType = DataTypeFromString(dataType);
            }
            catch (XDOPAPIException e)
            {

                Log.Error("Error in Argument ctor, dataType invalid, Arg name: " + name + " dataType: " + dataType);
                throw e;
            }
		    MyRelatedStateVariable = relatedStateVariable;
		    // Assigns the field, not the Value property, so no type check runs.
		    MyValue = Value;
            MyReturnValue = returnValue;
            MyVendorExtensions = vendorExtensions;
        }

        /// <summary>
        /// Static logger for the static parsing path, where no instance logger exists.
        /// </summary>
        private static log4net.ILog SLog = GeneralSources.Logging.Logger.GetLogger(typeof(Argument));


        /// <summary>
        /// Gets the display string representation of a value.
        /// </summary>
        /// <param name="dataType">The dataType will used.</param>
        /// <param name="value">The value will be used.</param>
        /// <returns>A string representation of the value.</returns>
        public static string ValueToDisplayString(string dataType, Object value)
        {
            // Wraps the value in a temporary Argument with an empty name, index 0 and no related
            // variable, so the instance formatter can be reused. A tag that resolves to
            // dt_relatedStateVariable therefore has no variable to take its type from.
            Argument dummy = new Argument("", 0, value, dataType, null, false, null);
            return dummy.ValueToDisplayString();
        }

        public string ValueToDisplayString()
        {
            // Uses the current UI culture, so the same value may read differently per user, e.g. a
            // double 1.5 gives "1,5" under a German UI culture.
            return MyValueToString(Thread.CurrentThread.CurrentUICulture);
        }

        
        public string ValueToString()
        {
            // A fixed en-US culture gives a machine-independent text form, e.g. a double 1.5
            // always gives "1.5". ValueFromString parses with the same culture, so the two form a
            // round trip.
            CultureInfo info = new CultureInfo("en-US");
            return MyValueToString(info);            
        }

        /// <summary>
        /// Gets a string representation of the value of this object
        /// based on the given datatype.
        /// </summary>
        /// <returns>A string representation of the value of this object.</returns>
        private string MyValueToString(CultureInfo info)
        {

            // A fresh DateTimeFormatInfo is used for all date and time cases, and its
            // ShortDatePattern is overwritten per type. Dates therefore follow fixed ISO-like
            // patterns and ignore the culture passed in.
            System.Globalization.DateTimeFormatInfo dateInfo = new System.Globalization.DateTimeFormatInfo();

            string retVal = "";


            dataTypes MyDataType;
            if (DataType.Equals(dataTypes.dt_relatedStateVariable))
            {
                MyDataType = RelatedStateVariable.DataType;
            }
            else
            {
                MyDataType = DataType;
            }
            try
            {
                switch (MyDataType)
                {
                    // The integer, number, float and char cases all go through Convert.ToString
                    // with the given culture. For dt_float, an Int32 value comes out with no
                    // decimal part.
                    case dataTypes.dt_ui1:
                    case dataTypes.dt_ui2:
                    case dataTypes.dt_ui4:
                    case dataTypes.dt_i1:
                    case dataTypes.dt_i2:
                    case dataTypes.dt_i4:
                    case dataTypes.dt_int:
                    case dataTypes.dt_number:
                    case dataTypes.dt_float:
                    case dataTypes.dt_char:
                        // These types are formatted with the info given.
                        retVal = Convert.ToString(Value, info);
                        break;
                    case dataTypes.dt_fixed_14_4:

                        // A Decimal is formatted with the culture's separator, e.g. 12.5m gives
                        // "12.5" under en-US.
                        retVal = Convert.ToString(Value, info);
                        break;
                    case dataTypes.dt_r4:
                        // A dt_r4 value may be boxed as double or float. A double is narrowed to
                        // float first, so it prints with single precision. Any other boxed type
                        // fails the cast, and the catch below wraps that failure.
                        if (Value.GetType().Equals(typeof(double)))
                        {
                            
                            double temp = (double)Value;
                            retVal = ((float)temp).ToString(info);
                        }
                        else
                        {
                            retVal = ((float)Value).ToString(info);
                        }
                        break;
                    case dataTypes.dt_r8:
                        {
                        
                        // The value is unboxed as double, which CheckValueType requires for dt_r8.
                        // Any other boxed type fails the cast, and the catch below wraps that
                        // failure.
                        double temp = (double)Value;
                        retVal = temp.ToString(info);
                        }
                        break;


                    case dataTypes.dt_string:
                    case dataTypes.dt_xml:
                    case dataTypes.dt_custom:
                        retVal = (string)Value;
                        break;
                    case dataTypes.dt_date:
                        // Backslashes make the dashes literal. The "d" format then prints this
                        // pattern, giving e.g. four-digit year, month and day joined by "-".
                        dateInfo.ShortDatePattern = "yyyy\\-MM\\-dd";
                        retVal = ((DateTime)Value).ToString("d", dateInfo);
                        break;
                    case dataTypes.dt_dateTime:
                        // The pattern is written as a short date pattern but holds the time too,
                        // so "d" prints date, a literal "T" and a 24-hour time to the second.
                        dateInfo.ShortDatePattern = "yyyy\\-MM\\-dd\\THH\\:mm\\:ss";
                        retVal = ((DateTime)Value).ToString("d", dateInfo);
                        break;
                    case dataTypes.dt_dateTime_tz:
                        dateInfo.ShortDatePattern = "yyyy\\-MM\\-dd\\THH\\:mm\\:ss";
                        // Appends the offset after the date-time. Zero or positive hours get an
                        // explicit "+", while negative hours carry their own "-" from the D2
                        // format. Minutes are printed unsigned, so an offset of -5:30 gives
                        // "-05:30".
                        retVal = ((DateTimeAndTimeZone)Value).DateTime.ToString("d", dateInfo) + (((DateTimeAndTimeZone)Value).Offset.Hours >= 0 ? "+" : "")
                                + ((DateTimeAndTimeZone)Value).Offset.Hours.ToString("D2") + ":" + Math.Abs(((DateTimeAndTimeZone)Value).Offset.Minutes).ToString("D2");
                        break;
                    case dataTypes.dt_time:
                        // Time only, 24-hour, e.g. 14:05:09 gives "14:05:09". The date part of the
                        // DateTime is dropped.
                        dateInfo.ShortDatePattern = "HH\\:mm\\:ss";
                        retVal = ((DateTime)Value).ToString("d", dateInfo);
                        break;
                    case dataTypes.dt_time_tz:
                        dateInfo.ShortDatePattern = "HH\\:mm\\:ss";
                        retVal = ((DateTimeAndTimeZone)Value).DateTime.ToString("d", dateInfo) + (((DateTimeAndTimeZone)Value).Offset.Hours >= 0 ? "+" : "")
                                + ((DateTimeAndTimeZone)Value).Offset.Hours.ToString("D2") + ":" + Math.Abs(((DateTimeAndTimeZone)Value).Offset.Minutes).ToString("D2");
                        break;
                    case dataTypes.dt_boolean:
                        // Booleans always go out as "1" or "0". The parser accepts these as well
                        // as true/false and yes/no.
                        retVal = ((bool)Value == true ? "1" : "0");
                        break;
                    case dataTypes.dt_bin_base64:
                        retVal = System.Convert.ToBase64String((byte[])Value);
                        break;
                    case dataTypes.dt_bin_hex:
                        // Each byte becomes two lowercase hex characters, high nibble first. The
                        // output length is exactly twice the input length, so an empty array gives
                        // "".
                        byte[] src = (byte[])Value;

                        int retValLen = src.Length * 2;
                        char[] ret = new char[retValLen];

                        int i3 = 0;
                        int i1 = 0;

                        for (i1 = 0; i1 < retValLen; i1++)
                        {
                            byte b = 0;
                            // Even positions take the high nibble of byte i1/2 and odd positions
                            // the low one. E.g. byte 0x3C: position 0 gives 3 and position 1 gives
                            // 12.
                            if ((i1 & 1) == 0)
                            {
                                b = (byte)((byte)(src[i1 >> 1] >> 4) & (byte)0xFF);
                            }
                            else
                            {
                                b = (byte)((byte)(src[i1 >> 1] & (byte)0x0F) & (byte)0xFF);
                            }

                            // Nibbles 10 to 15 map from 0x61 ('a') onward and 0 to 9 from 0x30
                            // ('0'), so 3 becomes '3' and 12 becomes 'c'. The byte 0x3C therefore
                            // gives "3c".
                            if (b > 9)
                            {
                                ret[i3] = (char)((b - 10) + 0x61);
                            }
                            else
                            {
                                ret[i3] = (char)(b + 0x30);
                            }
                            i3++;
                        }

                        retVal = new StringBuilder().Append(ret).ToString();
                        break;
                    case dataTypes.dt_uri:
                        // Uri.ToString gives the unescaped form of the address.
                        retVal = Value.ToString();
                        break;
                    case dataTypes.dt_uuid:
                        retVal = (string)Value;
                        break;


                    default:
                        throw new XDOP.InvalidArgumentException("Systemtype \"" + MyDataType + "\" not supported");
                }
            }
            catch (Exception e)
            {
                Log.Error("Exception in Argument.ValueToString", e);
                // An InvalidArgumentException, such as one from the default case, passes through.
                // Any other failure, such as a bad cast or a null value, is logged and wrapped
                // with the original as inner exception.
                if (e is InvalidArgumentException)
                {
                    throw e;
                }
                throw new XDOP.InvalidArgumentException("couldn't make value", e);
            }
            return retVal;
        }

        /// <summary>
        /// Gets an object from a given datatype and display string value.
        /// </summary>
        /// <param name="datatype">The dataType will used.</param>
        /// <param name="newValue">The value will be used.</param>
        /// <returns>The object representation of the value.</returns>
        public static Object ValueFromDisplayString(dataTypes datatype, string newValue)
        {
            // Uses the current UI culture for floating-point, decimal and date parsing, matching
            // ValueToDisplayString. The integer types do not use this culture; see
            // MyValueFromString.
            return MyValueFromString(datatype, newValue, Thread.CurrentThread.CurrentUICulture);
        }


        /// <summary>
        /// Gets an object from a given datatype and string value.
        /// </summary>
        /// <param name="datatype">The dataType will used.</param>
        /// <param name="newValue">The value will be used.</param>
        /// <returns>The object representation of the value.</returns>
        public static Object ValueFromString(dataTypes datatype, string newValue)
        {
                // Fixed en-US parsing, the inverse of the instance method ValueToString.
                CultureInfo info = new CultureInfo("en-US");
                return MyValueFromString(datatype, newValue, info);
        }

        /// <summary>
        /// Reads the string as a base-2 number, walking from the last character with the weight
        /// doubling each step, and returns the result in decimal text. E.g. "101" gives 1*1 + 0*2 +
        /// 1*4 = 5, so "5".
        /// </summary>
        private static string ConvertToBinBase(string decimalBase)
        {
            int pot1 = 0;
            char[] valInArray = decimalBase.ToCharArray();

            // An empty string after the "%" prefix throws. The caller's catch turns that into an
            // InvalidArgumentException.
            if (valInArray.Length == 0)
            {
                throw new Exception("binary value was to short to convert to decimal base.");
            }
            int pot = 1;
            for (int i = (valInArray.Length - 1); i >= 0; --i)
            {
                char value = valInArray[i];
                // Each character is parsed as a decimal digit. A non-digit throws FormatException,
                // and the sum is an Int32, so long inputs are limited by that range.
                pot1 += Int32.Parse(value.ToString()) * pot;
                pot = 2 * pot;
            }
            return pot1.ToString();
        }

        /// <summary>
        /// Gets an object from a given datatype and string value.
        /// </summary>
        /// <param name="datatype">The dataType will used.</param>
        /// <param name="newValue">The value will be used.</param>
        /// <param name="cultureInfo">The culture used for parsing.</param>
        /// <returns>The object representation of the value.</returns>
        private static object MyValueFromString(dataTypes datatype, string newValue, CultureInfo cultureInfo)
        {
            Object retVal = null;
            try
            {
                // Default integer style: NumberStyles.Number allows surrounding whitespace, a sign
                // and group separators. The integer parse calls below pass no culture, so they
                // follow the current thread culture whichever public entry point was used.
                NumberStyles stylesForInt = NumberStyles.Number;
                if (datatype == dataTypes.dt_i1 ||
                    datatype == dataTypes.dt_i2 ||
                    datatype == dataTypes.dt_i4 ||
                    datatype == dataTypes.dt_int ||
                    datatype == dataTypes.dt_ui1 ||
                    datatype == dataTypes.dt_ui2 ||
                    datatype == dataTypes.dt_ui4)
                {

                    // Integer types accept two prefixes. "0x1F" is parsed as hex and gives 31.
                    // "%101" is first rewritten to "5" and then parsed in the default style.
                    if (newValue.ToLower().StartsWith("0x"))
                    {
                        newValue = newValue.Substring(2);
                        stylesForInt = NumberStyles.HexNumber;
                    }
                    else if (newValue.ToLower().StartsWith("%"))
                    {
                        newValue = ConvertToBinBase(newValue.Substring(1));
                    }
                }


                switch (datatype)
                {
                    case dataTypes.dt_ui1:
                        retVal = Byte.Parse(newValue, stylesForInt );
                        break;
                    case dataTypes.dt_ui2:
                        retVal = UInt16.Parse(newValue, stylesForInt);
                        break;
                    case dataTypes.dt_ui4:
                        retVal = UInt32.Parse(newValue, stylesForInt);
                        break;
                    case dataTypes.dt_i1:
                        retVal = SByte.Parse(newValue, stylesForInt);
                        break;
                    case dataTypes.dt_i2:
                        retVal = Int16.Parse(newValue, stylesForInt);
                        break;
                    case dataTypes.dt_i4:
                        retVal = Int32.Parse(newValue, stylesForInt);
                        break;
                    case dataTypes.dt_int:
                        retVal = Int64.Parse(newValue, stylesForInt);
                        break;
                    case dataTypes.dt_r4:
                        // Floating-point and decimal values use the supplied culture, so "1,5"
                        // parses as 1.5 only under a culture with a comma decimal separator.
                        retVal = Single.Parse(newValue, cultureInfo);
                        break;
                    case dataTypes.dt_r8:
                        retVal = Double.Parse(newValue, cultureInfo);
                        break;
                    // number and float are parsed as Double and fixed.14.4 as Decimal, matching
                    // CheckValueType.
                    case dataTypes.dt_number:
                        retVal = Double.Parse(newValue, cultureInfo);
                        break;
                    case dataTypes.dt_fixed_14_4:

                        retVal = Decimal.Parse(newValue, cultureInfo);
                        break;
                    case dataTypes.dt_float:
                        retVal = Double.Parse(newValue, cultureInfo);
                        break;
                    case dataTypes.dt_char:
                        // A string longer than one character is only logged, and its first
                        // character is kept, so "ab" gives 'a'. An empty string fails at the index
                        // and ends up wrapped by the catch below.
                        if (newValue.Length != 1)
                        {
                            SLog.Error("char datatype has length 1, but newValue was: " + newValue);
                        }
                        retVal = newValue[0];
                        break;

                    case dataTypes.dt_string:
                    case dataTypes.dt_xml:
                    case dataTypes.dt_custom:
                        retVal = newValue;
                        break;
                    case dataTypes.dt_date:
				    case dataTypes.dt_dateTime:
				    case dataTypes.dt_time:
                        // NoCurrentDateDefault makes a time-only string get the default date
                        // instead of today's date. For a date-only string, the time is midnight.
                        retVal = DateTime.Parse(newValue, cultureInfo, System.Globalization.DateTimeStyles.NoCurrentDateDefault);
                        break;
				    case dataTypes.dt_dateTime_tz:
				    case dataTypes.dt_time_tz:
                        // An offset is recognised as a sign, one or two hour digits, a colon and
                        // two minute digits anywhere in the string. Without one, the zero-offset
                        // branch below is taken.
                        Regex reg = new Regex("[-+][0-9]{1,2}:[0-9]{2}");
                        if (reg.IsMatch(newValue))
                        {
                            // The last "+" is preferred as the start of the offset, and the last
                            // "-" is used only when there is no "+". E.g. "10:30:00+02:00" gives
                            // startHour 8.
                            int startHour = newValue.LastIndexOf("+");
                            if (startHour<0)
                            {
                                 startHour = newValue.LastIndexOf("-");
                            }
                            int startMinutes = newValue.LastIndexOf(":");
                            // Hours span from the sign to the last colon, sign included. In
                            // "10:30:00+02:00" that is "+02", which gives 2. Minutes are always
                            // the final two characters, so the offset has to end the string.
                            int hour=Int32.Parse(newValue.Substring(startHour,startMinutes-startHour));
                            int minutes=Int32.Parse(newValue.Substring(newValue.Length-2));
                            // The minutes take the sign of the hours. "-05:30" therefore gives -5
                            // and -30, i.e. an offset of -5:30, and not -4:30.
                            if (newValue[startHour] == '-')
                            {
                                minutes = -minutes;
                            }

                            // Only the text before the offset sign is parsed as the date-time, so
                            // "10:30:00+02:00" parses "10:30:00" with offset +2:00.
                            retVal = new DateTimeAndTimeZone(DateTime.Parse(newValue.Substring(0, startHour), cultureInfo, System.Globalization.DateTimeStyles.NoCurrentDateDefault),
                                                            new TimeSpan(hour,minutes,0));
                        }
                        else
                        {
                            retVal = new DateTimeAndTimeZone(DateTime.Parse(newValue, cultureInfo, System.Globalization.DateTimeStyles.NoCurrentDateDefault),
                                                            new TimeSpan(0));
                        }
                        break;
				    case dataTypes.dt_boolean:
                        // The comparison is exact and case-sensitive. "True" or "YES" reaches the
                        // else branch, and its InvalidArgumentException passes through the catch
                        // unchanged.
                        if (newValue.Equals("0"))
                        {
                            retVal = false;
                        }
                        else if (newValue.Equals("1"))
                        {
                            retVal = true;
                        }
                        else if (newValue.Equals("true"))
                        {
                            retVal = true;
                        }
                        else if (newValue.Equals("false"))
                        {
                            retVal = false;
                        }
                        else if (newValue.Equals("yes"))
                        {
                            retVal = true;
                        }
                        else if (newValue.Equals("no"))
                        {
                            retVal = false;
                        }
                        else
                        {
                            throw new InvalidArgumentException("boolean newValue invalid: " + newValue);
                        }
                        break;
				    case dataTypes.dt_bin_base64:
                        // Invalid Base64 throws a FormatException, which the catch wraps.
                        retVal = System.Convert.FromBase64String(newValue);
                        break;
				    case dataTypes.dt_bin_hex:

                        char[] src = newValue.ToCharArray();
                        // An odd length rounds up. E.g. "3C5" gives a 2-byte array, 0x3C then
                        // 0x50, with the last digit ending up as a high nibble.
                        byte[] ret = new byte[(newValue.Length + 1) >> 1];
                        int srclen = newValue.Length;
                        int i1 = 0;

                        // Conversion also stops at an embedded NUL character. The array keeps its
                        // full size, so the bytes after it stay zero.
                        for (i1 = 0; i1 < srclen && src[i1] != (char)0; i1++)
                        {
                            byte b = 0;
                            if (src[i1] >= '0' && src[i1] <= '9')
                            {
                                b = (byte)((src[i1] - '0') & 0xFF);
                            }
                            else if (src[i1] >= 'a' && src[i1] <= 'f')
                            {
                                b = (byte)(((src[i1] - 'a') + 10) & 0xFF);
                            }
                            else if (src[i1] >= 'A' && src[i1] <= 'F')
                            {
                                b = (byte)(((src[i1] - 'A') + 10) & 0xFF);
                            }
                            else
                            {
                                // Upper- and lower-case hex digits are both accepted. Any other
                                // character raises this API exception, which the catch wraps
                                // unless it is an InvalidArgumentException.
                                throw new XDOP.XDOPAPIException("Couldn't convert string in hex: " + newValue);
                            }


                            // Even positions start a new byte with the digit as its high nibble.
                            // Odd positions OR the low nibble into the same byte.
                            if ((i1 & 1) == 0)
                            {
                                ret[i1 >> 1] = (byte)(b << 4);
                            }
                            else
                            {
                                ret[i1 >> 1] = (byte)(ret[i1 >> 1] | b);
                            }
                        }

                        retVal = ret;
                        break;
				    case dataTypes.dt_uri:
                        // UriBuilder can take a string without a scheme and complete it, so more
                        // inputs are accepted than with Uri's constructor.
                        retVal = new UriBuilder(newValue).Uri;
                        break;
				    case dataTypes.dt_uuid:
                        retVal = newValue;
                        break;
					
                    default:
                        throw new XDOP.InvalidArgumentException("Systemtype \"" + datatype + "\" not supported");
                }
            }
            catch (Exception e)
            {
                // Every failure is logged with the raw input. The rethrow or wrap below then
                // follows the same rule as in MyValueToString.
                SLog.Error("Error in XDOPDataTyp.ValueFromtString , value was: '" + newValue + "'", e);
                if (e is InvalidArgumentException)
                {
                    throw e;
                }
                throw new XDOP.InvalidArgumentException("couldn't make value", e);
            }
            return retVal;
        }

        /// <summary>
        /// Gets an object from a given display string value and sets the value of this object.
        /// </summary>
        /// <param name="newValue">The value will be used.</param>
        /// <returns>The object representation of the value.</returns>
        public Object ValueFromDisplayString(string newValue)
        {
            dataTypes MyDataType;
            // Resolves the effective type from the related state variable when needed, then parses
            // with the current UI culture.
            if (DataType.Equals(dataTypes.dt_relatedStateVariable))
            {
                MyDataType = RelatedStateVariable.DataType;
            }
            else
            {
                MyDataType = DataType;
            }

            // Stores the parsed value without CheckValueType.
            MyValue = ValueFromDisplayString(MyDataType, newValue);
            return MyValue;
        }

        /// <summary>
        /// Gets an object from a given string value and sets the value of this object.
        /// </summary>
        /// <param name="newValue">The value will be used.</param>
        /// <returns>The object representation of the value.</returns>
        public Object ValueFromString(string newValue)
        {
            dataTypes MyDataType;
            if (DataType.Equals(dataTypes.dt_relatedStateVariable))
            {
                MyDataType = RelatedStateVariable.DataType;
            }
            else
            {
                MyDataType = DataType;
            }

            // Parses with the fixed en-US culture and stores the result in the field directly, so
            // CheckValueType does not run on it. A dt_float value therefore ends up as a Double.
            MyValue = ValueFromString(MyDataType, newValue);
            return MyValue;
        }
        
    }
}
