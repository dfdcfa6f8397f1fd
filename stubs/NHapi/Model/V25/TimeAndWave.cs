// Stand-in for the nHapi library's HL7 v2.5 DTM (date and time) and WAV (waveform values) types,
// as far as the SolroRio gateway calls them. Written from the gateway's calls.
using System;
using System.Globalization;
using NHapi.Base;
using NHapi.Base.Model;

namespace NHapi.Model.V25.Datatype
{
    /// <summary>A date and time: YYYY[MM[DD[HH[MM[SS[.S[S[S[S]]]]]]]]][+/-ZZZZ].</summary>
    public class DTM : AbstractPrimitive
    {
        public DTM(IMessage message) : base(message) { }

        /// <summary>Sets the value to the minute: yyyyMMddHHmm.</summary>
        public void SetLongDate(DateTime value)
        {
            Value = value.ToString("yyyyMMddHHmm", CultureInfo.InvariantCulture);
        }

        /// <summary>Sets the value to the second: yyyyMMddHHmmss.</summary>
        public void SetLongDateWithSecond(DateTime value)
        {
            Value = value.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
        }

        /// <summary>The zone offset as a signed number HHMM (+0800 gives 800); 0 when none is given.</summary>
        public int GMTOffset
        {
            get
            {
                string text = Value?.Trim() ?? "";
                int zone = text.IndexOfAny(new[] { '+', '-' });
                return zone > 0 && int.TryParse(text.Substring(zone), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out int offset) ? offset : 0;
            }
        }

        /// <summary>Reads the value, whatever its precision; a zone offset, if given, is taken off.</summary>
        public DateTime GetAsDate()
        {
            string text = Value?.Trim();
            if (string.IsNullOrEmpty(text)) throw new HL7Exception("The date and time is empty");
            int zone = text.IndexOfAny(new[] { '+', '-' });
            if (zone > 0) text = text.Substring(0, zone);
            string[] formats = { "yyyy", "yyyyMM", "yyyyMMdd", "yyyyMMddHH", "yyyyMMddHHmm", "yyyyMMddHHmmss", "yyyyMMddHHmmss.F", "yyyyMMddHHmmss.FF", "yyyyMMddHHmmss.FFF", "yyyyMMddHHmmss.FFFF" };
            if (DateTime.TryParseExact(text, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime result)) return result;
            throw new HL7Exception("'" + Value + "' is no HL7 date and time");
        }
    }

    /// <summary>Waveform values: any number of numeric components.</summary>
    public class WAV : GenericComposite
    {
        public WAV(IMessage message) : base(message) { }

        public override string TypeName => "WAV";

        protected override IType NewComponent() => new NM(Message);

        public NM Values(int rep) => (NM)this[rep];
    }
}
