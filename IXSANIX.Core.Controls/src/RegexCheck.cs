using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace IXSANIX.Core.Controls
{
    /// <summary>
    /// The validation rules behind TextBoxRegex and ComboBoxRegex: Pattern (flags, which may be
    /// combined) and PatternString build PatternRegex. A PatternString of the form "lower-upper"
    /// is a range for the numeric patterns; any other non-blank PatternString is an extra regex.
    /// </summary>
    public class RegexCheck
    {
        /// <summary>
        /// Rules by name. Several names from the forms share one rule; 0 means no rule of its own
        /// (then only PatternString applies).
        /// </summary>
        [Flags]
        public enum Patterns
        {
            None = 0, Any = 0, All = 0, Normal = 0, Default = 0, NULL = 0, Custom = 0, SMART_STRING = 0, Unreslv = 0,
            NotNullStringNotEmpty = 1, NonBlank = 1,
            LetterOrDigit = 2, cLetterOrDigital = 2, AlphaNumericCharacters = 2,
            cLetterOrDigitalChinese = 4,
            AsciiIgnoreBlank = 8,
            sOracleText = 16,
            NoComma = 32,
            NoSpace = 64,
            Digits = 128, n = 128, Number = 128,
            IsNumeric = 256, CheckNum = 256, BLOOD_PRESSURE = 256,
            IsInteger = 512,
            IsDouble = 1024, cFloat = 1024, DECIMAL = 1024, NumberWithDecimalPoint = 1024,
            CheckRange = 2048,
            Phone = 4096, PHONE_NUM = 4096, cTelephone = 4096,
            FILENAME = 8192, NonAlphaNumericCharacters = 8192,
            FOLDER_PATH = 16384, ValidPath = 16384,
            FirstName = 32768,
            sMoney10 = 65536, cIsValidRateFee = 65536,
            IntegerRange = IsInteger | CheckRange, IntNumberWithRange = IsInteger | CheckRange, AGE_INT = IsInteger | CheckRange, n3 = IsInteger | CheckRange,
            NumericalRange = IsNumeric | CheckRange, cRange = IsNumeric | CheckRange,
            DigitsNumericalRange = Digits | CheckRange
        }

        private const Patterns NumericPatterns = Patterns.IsNumeric | Patterns.IsInteger | Patterns.IsDouble | Patterns.CheckRange;
        private static readonly Regex RangeRegex = new Regex(@"^\s*(\d+(?:\.\d+)?)\s*-\s*(\d+(?:\.\d+)?)\s*$");

        private Patterns pattern = Patterns.All;
        private string patternString = String.Empty;
        private Regex patternRegex;
        private ToolTip tooltipControl;

        public RegexCheck()
        {
            AllowEmpty = true;
            ExceptionMessage = String.Empty;
            TooltipMessage = String.Empty;
            ValidTextBackColor = Color.LightGreen;
            InvalidTextBackColor = Color.LightPink;
            BuildRegex();
        }

        public Patterns Pattern
        {
            get { return pattern; }
            set { pattern = value; BuildRegex(); }
        }

        public string PatternString
        {
            get { return patternString; }
            set { patternString = value ?? String.Empty; BuildRegex(); }
        }

        /// <summary>
        /// Rebuilt whenever Pattern or PatternString changes; may also be set directly.
        /// </summary>
        public Regex PatternRegex
        {
            get { return patternRegex; }
            set { patternRegex = value; }
        }

        public bool AllowEmpty { get; set; }
        public string ExceptionMessage { get; set; }
        public int InputLength { get; set; }
        public Color ValidTextBackColor { get; set; }
        public Color InvalidTextBackColor { get; set; }
        public bool UseColors { get; set; }
        public bool UseInvalidTextException { get; set; }
        public bool UseTooltip { get; set; }
        public string TooltipMessage { get; set; }

        public ToolTip TooltipControl
        {
            get
            {
                if (tooltipControl == null)
                {
                    tooltipControl = new ToolTip();
                }
                return tooltipControl;
            }
        }

        /// <summary>
        /// True when the text matches PatternRegex and, for a numeric pattern with a
        /// "lower-upper" PatternString, lies within that range.
        /// </summary>
        internal bool IsValid(string text)
        {
            if (!patternRegex.IsMatch(text))
            {
                return false;
            }
            Match range = RangeRegex.Match(patternString);
            if ((pattern & NumericPatterns) != 0 && range.Success)
            {
                double value = Double.Parse(text, CultureInfo.InvariantCulture);
                return value >= Double.Parse(range.Groups[1].Value, CultureInfo.InvariantCulture)
                    && value <= Double.Parse(range.Groups[2].Value, CultureInfo.InvariantCulture);
            }
            return true;
        }

        private void BuildRegex()
        {
            StringBuilder sb = new StringBuilder("^");
            Add(sb, Patterns.NotNullStringNotEmpty, @"[\s\S]*\S[\s\S]*");
            Add(sb, Patterns.LetterOrDigit, "[A-Za-z0-9]*");
            Add(sb, Patterns.cLetterOrDigitalChinese, @"[A-Za-z0-9\u4e00-\u9fa5 ]*");
            Add(sb, Patterns.AsciiIgnoreBlank, @"[\x20-\x7E]*");
            Add(sb, Patterns.sOracleText, "[^']*");
            Add(sb, Patterns.NoComma, "[^,]*");
            Add(sb, Patterns.NoSpace, @"\S*");
            Add(sb, Patterns.Digits, "[0-9]*");
            if ((pattern & NumericPatterns) != 0)
            {
                // Whole numbers only when IsInteger is given without IsDouble.
                bool integerOnly = (pattern & Patterns.IsInteger) != 0 && (pattern & Patterns.IsDouble) == 0;
                sb.Append(integerOnly ? @"(?=[+-]?[0-9]+$)" : @"(?=[+-]?([0-9]+(\.[0-9]*)?|\.[0-9]+)$)");
            }
            Add(sb, Patterns.Phone, @"[0-9+\-() ]+");
            Add(sb, Patterns.FILENAME, @"[^\\/:*?""<>|]+");
            Add(sb, Patterns.FOLDER_PATH, @"([A-Za-z]:)?[^:*?""<>|]+");
            Add(sb, Patterns.FirstName, @"[\p{L} .'\-]+");
            Add(sb, Patterns.sMoney10, @"[0-9]{1,10}(\.[0-9]{1,2})?");
            if (patternString.Trim().Length > 0 && !RangeRegex.IsMatch(patternString))
            {
                sb.Append("(?=(?:").Append(patternString).Append("))");
            }
            sb.Append(@"[\s\S]*$");
            patternRegex = new Regex(sb.ToString());
        }

        private void Add(StringBuilder sb, Patterns rule, string body)
        {
            if ((pattern & rule) == rule)
            {
                sb.Append("(?=(?:").Append(body).Append(")$)");
            }
        }
    }
}
