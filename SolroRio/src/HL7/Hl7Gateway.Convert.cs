/*
 * Turns NHapi HL7 v2.5 datatype objects from received messages into plain values for the gateway.
 * The main tool is a family of private GetContentFromField overloads, one per datatype. Each takes
 * a position string that names a component, such as "1", "4-2" or "all", and returns that
 * component's value, or null when the object is null or no case matches. Some overloads hand work
 * to others: TQ and NDL route their date components through the TS overload, and PL passes its
 * facility to GetConentFromHD with a separate subposition. A Varies overload flattens every
 * non-empty component of a generic field into a list. Apart from the ST, TX, NM, IS and ID
 * overloads, positions are matched as exact strings, so "01" or " 1" select nothing.
 */
using NHapi.Base.Model;
using NHapi.Model.V25.Datatype;
using NHapi.Model.V25.Segment;
using System;
using System.Collections.Generic;

namespace SolroRio.HL7
{
    public partial class Hl7Gateway
    {
        #region 解析NHapi数据类型的数据

        /// <summary>
        /// Chooses how to read a generic Varies field from its TypeName, casts Data to that
        /// concrete NHapi type and collects the component values in component order, skipping empty
        /// ones. A type name with no case here, such as "XPN", gives an empty list. The method
        /// always returns a list, never null.
        /// </summary>
        private List<string> GetContentFromField(Varies filed)
        {
            List<string> list = new List<string>();
            // The cast in each case depends on TypeName matching the real runtime type of Data. A
            // mismatch makes the cast throw InvalidCastException, which this method does not
            // catch.
            switch (filed.TypeName)
            {
                case "ST":
                    ST st = (ST)filed.Data;
                    if (st != null && !string.IsNullOrEmpty(st.Value))
                    {
                        list.Add(st.Value);
                    }
                    break;

                case "NM":
                    NM nm = (NM)filed.Data;
                    if (nm != null && !string.IsNullOrEmpty(nm.Value))
                    {
                        list.Add(nm.Value);
                    }
                    break;

                // The structured numeric parts are added in order comparator, first number,
                // separator, second number. A ">" with "10" yields [">", "10"], and a range 1,
                // ":", 2 yields ["1", ":", "2"]. A caller can rebuild the text by joining the list
                // with no separator.
                case "SN":
                    SN sn = (SN)filed.Data;
                    if (sn != null)
                    {
                        if (!string.IsNullOrEmpty(sn.Comparator.Value))
                        {
                            list.Add(sn.Comparator.Value);
                        }
                        if (!string.IsNullOrEmpty(sn.Num1.Value))
                        {
                            list.Add(sn.Num1.Value);
                        }
                        if (!string.IsNullOrEmpty(sn.SeparatorSuffix.Value))
                        {
                            list.Add(sn.SeparatorSuffix.Value);
                        }
                        if (!string.IsNullOrEmpty(sn.Num2.Value))
                        {
                            list.Add(sn.Num2.Value);
                        }
                    }
                    break;

                case "TX":
                    TX tx = (TX)filed.Data;
                    if (tx != null && !string.IsNullOrEmpty(tx.Value))
                    {
                        list.Add(tx.Value);
                    }
                    break;

                // All six coded-element components are appended in order, skipping empty ones. The
                // list does not record which component each entry came from. A CE with only an
                // identifier and a coding system gives two entries, and these cannot be told apart
                // from an identifier plus text.
                case "CE":
                    CE ce = (CE)filed.Data;
                    if (ce != null)
                    {
                        if (!string.IsNullOrEmpty(ce.Identifier.Value))
                        {
                            list.Add(ce.Identifier.Value);
                        }
                        if (!string.IsNullOrEmpty(ce.Text.Value))
                        {
                            list.Add(ce.Text.Value);
                        }
                        if (!string.IsNullOrEmpty(ce.NameOfCodingSystem.Value))
                        {
                            list.Add(ce.NameOfCodingSystem.Value);
                        }
                        if (!string.IsNullOrEmpty(ce.AlternateIdentifier.Value))
                        {
                            list.Add(ce.AlternateIdentifier.Value);
                        }
                        if (!string.IsNullOrEmpty(ce.AlternateText.Value))
                        {
                            list.Add(ce.AlternateText.Value);
                        }
                        if (!string.IsNullOrEmpty(ce.NameOfAlternateCodingSystem.Value))
                        {
                            list.Add(ce.NameOfAlternateCodingSystem.Value);
                        }
                    }
                    break;

                // Six named sample components are read here. Empty ones are dropped, so list
                // positions do not match channel or sample numbers.
                case "MA":
                    MA ma = (MA)filed.Data;
                    if (ma != null)
                    {
                        if (!string.IsNullOrEmpty(ma.Sample1FromChannel1.Value))
                        {
                            list.Add(ma.Sample1FromChannel1.Value);
                        }
                        if (!string.IsNullOrEmpty(ma.Sample1FromChannel2.Value))
                        {
                            list.Add(ma.Sample1FromChannel2.Value);
                        }
                        if (!string.IsNullOrEmpty(ma.Sample1FromChannelN.Value))
                        {
                            list.Add(ma.Sample1FromChannelN.Value);
                        }
                        if (!string.IsNullOrEmpty(ma.Sample2FromChannel1.Value))
                        {
                            list.Add(ma.Sample2FromChannel1.Value);
                        }
                        if (!string.IsNullOrEmpty(ma.Sample2FromChannelN.Value))
                        {
                            list.Add(ma.Sample2FromChannelN.Value);
                        }
                        if (!string.IsNullOrEmpty(ma.SampleNFromChannelN.Value))
                        {
                            list.Add(ma.SampleNFromChannelN.Value);
                        }
                    }
                    break;

                // Only the ID number, check digit, check digit scheme and the assigning
                // authority's namespace are collected. Later CX components, such as the identifier
                // type code and the assigning facility, are not added to the list.
                case "CX":
                    CX cx = (CX)filed.Data;
                    if (cx != null)
                    {
                        if (!string.IsNullOrEmpty(cx.IDNumber.Value))
                        {
                            list.Add(cx.IDNumber.Value);
                        }
                        if (!string.IsNullOrEmpty(cx.CheckDigit.Value))
                        {
                            list.Add(cx.CheckDigit.Value);
                        }
                        if (!string.IsNullOrEmpty(cx.CheckDigitScheme.Value))
                        {
                            list.Add(cx.CheckDigitScheme.Value);
                        }
                        if (!string.IsNullOrEmpty(cx.AssigningAuthority.NamespaceID.Value))
                        {
                            list.Add(cx.AssigningAuthority.NamespaceID.Value);
                        }
                    }
                    break;

                // Components are read in index order, starting at the first.
                case "WAV":
                    WAV wav = (WAV)filed.Data;
                    if (wav != null && wav.Components.Length != 0)
                    {
                        for (int i = 0; i < wav.Components.Length; i++)
                        {
                            // The first empty component ends the whole method with what has been
                            // gathered so far, so values after a gap are never read. Components
                            // "5", "", "7" give ["5"].
                            if (string.IsNullOrEmpty(wav.Values(i).Value))
                            {
                                return list;
                            }

                            list.Add(wav.Values(i).Value);
                        }
                    }
                    break;
            }
            return list;
        }

        /// <summary>
        /// 从字段里获取对应位置的数据，支持简单数据类型ST
        /// </summary>
        /// <param name="st">NHapi数据类型对象</param>
        /// <param name="position">要键入的位置</param>
        /// <returns>字段内容对应GUI里的字段</returns>
        private string GetContentFromField(ST st, string position)
        {
            // Null is the result when st is null, or when a position is given but the value is
            // empty.
            string result = null;
            if (st != null)
            {
                // An empty position means the whole value. Any other position is treated as a
                // 1-based index into the value split on '^'.
                if (position.Length > 0)
                {
                    if (!string.IsNullOrEmpty(st.Value))
                    {
                        // The value is split on '^' to reach positions packed inside a plain
                        // string. Value "A^B^C" with position "2" splits into ["A", "B", "C"].
                        // Index 1 then gives "B".
                        string[] valueArray = st.Value.Split('^');
                        // The position must be an integer from 1 up to the number of parts.
                        // Otherwise int.Parse or the array index throws, and this overload does
                        // not catch either exception.
                        result = valueArray[int.Parse(position) - 1];
                    }
                }
                else
                {
                    result = st.Value;
                }
            }
            return result;
        }

        /// <summary>
        /// 从字段里获取对应位置的数据，支持简单数据类型XTN
        /// </summary>
        /// <param name="phoneNo">NHapi数据类型对象</param>
        /// <param name="postion">要键入的位置</param>
        /// <returns>字段内容对应GUI里的字段</returns>
        private string GetContentFromField(XTN phoneNo, string postion)
        {
            // Phone numbers are read by XTN component number. Positions other than "1", "2", "4"
            // and "7" leave the result null.
            PersonInforSetting personInforSetting = PersonInforSetting.Default;
            string result = null;
            try
            {
                if (phoneNo != null)
                {
                    // Positions "1", "2" and "4" return a single component's raw value. Position
                    // "7" builds a combined number from three components.
                    switch (postion)
                    {
                        case "1":
                            if (phoneNo.TelephoneNumber != null)
                            {
                                result = phoneNo.TelephoneNumber.Value;
                            }
                            break;

                        case "2":
                            if (phoneNo.TelecommunicationUseCode != null)
                            {
                                result = phoneNo.TelecommunicationUseCode.Value;
                            }
                            break;

                        case "4":
                            if (phoneNo.EmailAddress != null)
                            {
                                result = phoneNo.EmailAddress.Value;
                            }
                            break;

                        case "7":
                            if (phoneNo.LocalNumber != null)
                            {
                                // If the country, area and local parts are all empty, the result
                                // is null rather than a string of dashes.
                                if (string.IsNullOrEmpty(phoneNo.CountryCode.Value) &&
                                    string.IsNullOrEmpty(phoneNo.AreaCityCode.Value) &&
                                    string.IsNullOrEmpty(phoneNo.LocalNumber.Value))
                                {
                                    result = null;
                                }
                                else
                                {
                                    // The three parts are joined with spaces, outer spaces are
                                    // trimmed, and the remaining spaces become dashes. Country
                                    // "86", area "10" and local "12345678" give "86-10-12345678".
                                    // With no country code, the leading space is trimmed away and
                                    // the result is "10-12345678".
                                    result = $"{phoneNo.CountryCode.Value} {phoneNo.AreaCityCode.Value} {phoneNo.LocalNumber.Value}".Trim().Replace(' ', '-');
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception is reported to SendError as a receive-message failure and logged
                // with its stack trace. The method then returns whatever result held before the
                // failure, usually null, instead of rethrowing.
                SendError.Invoke(ErrorType.ReceiveMessageFailed, string.Empty, "GetContentFromField has error");
                logger.DataLog(GatewayLogLevels.errError, $"{exp.Message}\n{exp.StackTrace}");
            }
            return result;
        }

        /// <summary>
        /// 从字段里获取对应位置的数据，支持entityIdentifier
        /// </summary>
        /// <param name="ei">NHapi数据类型对象</param>
        /// <param name="position">要键入的位置</param>
        /// <returns>字段内容对应GUI里的字段</returns>
        private string GetContentFromField(EI ei, string position)
        {
            string result = null;
            if (ei != null)
            {
                // Positions "" and "1" both select the entity identifier. "2" to "4" select the
                // namespace, the universal ID and the universal ID type. Anything else gives null.
                switch (position)
                {
                    case "":
                    case "1":
                        if (ei.EntityIdentifier != null)
                        {
                            result = ei.EntityIdentifier.Value;
                        }
                        break;

                    case "2":
                        if (ei.NamespaceID != null)
                        {
                            result = ei.NamespaceID.Value;
                        }
                        break;

                    case "3":
                        if (ei.UniversalID != null)
                        {
                            result = ei.UniversalID.Value;
                        }
                        break;

                    case "4":
                        if (ei.UniversalIDType != null)
                        {
                            result = ei.UniversalIDType.Value;
                        }
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// 从字段里获取对应位置的数据，支持身份证号CX
        /// </summary>
        /// <param name="cx">NHapi数据类型对象</param>
        /// <param name="position">要键入的位置</param>
        /// <returns>字段内容对应GUI里的字段</returns>
        private object GetContentFromField(CX cx, string position)
        {
            object result = null;
            if (cx != null)
            {
                // Unlike the EI overload, this one reads components without checking them for null
                // first. The cases rely on NHapi returning a component object even when the field
                // is empty.
                switch (position)
                {
                    // An empty position, "0" and "1" all mean the ID number.
                    case "":
                    case "0":
                    case "1":
                        result = cx.IDNumber.Value;
                        break;

                    case "2":
                        result = cx.CheckDigit.Value;
                        break;

                    case "3":
                        result = cx.CheckDigitScheme.Value;
                        break;

                    // A position of the form "n-m" picks sub-component m of the hierarchic
                    // component n. A bare "4" or "6" falls back to its first sub-component, the
                    // namespace ID.
                    case "4":
                    case "4-1":
                        result = cx.AssigningAuthority.NamespaceID.Value;
                        break;

                    case "4-2":
                        result = cx.AssigningAuthority.UniversalID.Value;
                        break;

                    case "4-3":
                        result = cx.AssigningAuthority.UniversalIDType.Value;
                        break;

                    case "5":
                        result = cx.IdentifierTypeCode.Value;
                        break;

                    case "6":
                    case "6-1":
                        result = cx.AssigningFacility.NamespaceID.Value;
                        break;

                    case "6-2":
                        result = cx.AssigningFacility.UniversalID.Value;
                        break;

                    case "6-3":
                        result = cx.AssigningFacility.UniversalIDType.Value;
                        break;

                    // The effective and expiration dates come back as their raw string values, not
                    // as DateTime. Only the TS overload does date conversion.
                    case "7":
                        result = cx.EffectiveDate.Value;
                        break;

                    case "8":
                        result = cx.ExpirationDate.Value;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// 从字段里获取对应位置的数据，支持文本数据类型TX
        /// </summary>
        /// <param name="tx">NHapi数据类型对象</param>
        /// <param name="position">要键入的位置</param>
        /// <returns>字段内容对应GUI里的字段</returns>
        private object GetContentFromField(TX tx, string position)
        {
            object result = null;
            if (tx != null)
            {
                // The raw value is assigned first. So a non-empty position with an empty value
                // still returns that raw empty or null value. The ST and IS overloads return null
                // in that case instead.
                result = tx.Value;
                if (position.Length > 0)
                {
                    if (!string.IsNullOrEmpty(tx.Value))
                    {
                        // As in the ST overload, the position is a 1-based index into the
                        // '^'-split text, and an index past the last part throws. Text "X^Y" with
                        // position "1" gives "X".
                        string[] valueArray = tx.Value.Split('^');
                        result = valueArray[int.Parse(position) - 1];
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 从字段里获取对应位置的数据，支持简单数据类型NM
        /// </summary>
        /// <param name="nm">NHapi数据类型对象</param>
        /// <param name="position">要键入的位置</param>
        /// <returns>字段内容对应GUI里的字段</returns>
        private object GetContentFromField(NM nm, string position)
        {
            object result = null;
            if (nm != null)
            {
                // The raw number text is the default result, and it is replaced only when a
                // position is given and the value is non-empty. With an empty position, the whole
                // value is returned.
                result = nm.Value;
                if (position.Length > 0)
                {
                    if (!string.IsNullOrEmpty(nm.Value))
                    {
                        // Splitting on '^' lets a numeric field carry several values. Value "5^7"
                        // with position "2" gives "7".
                        string[] valueArray = nm.Value.Split('^');
                        result = valueArray[int.Parse(position) - 1];
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 从字段里获取对应位置的数据，支持等级曲线MA
        /// </summary>
        /// <param name="ma">NHapi数据类型对象</param>
        /// <param name="position">要键入的位置</param>
        /// <returns>字段内容对应GUI里的字段</returns>
        private object GetContentFromField(MA ma, string position)
        {
            object result = null;
            if (ma != null)
            {
                // An empty position returns null here, not the whole field. Only positions "1" to
                // "6" map to samples, in the same order the Varies overload lists them.
                if (position.Length > 0)
                {
                    switch (position)
                    {
                        case "1":
                            result = ma.Sample1FromChannel1.Value;
                            break;

                        case "2":
                            result = ma.Sample1FromChannel2.Value;
                            break;

                        case "3":
                            result = ma.Sample1FromChannelN.Value;
                            break;

                        case "4":
                            result = ma.Sample2FromChannel1.Value;
                            break;

                        case "5":
                            result = ma.Sample2FromChannelN.Value;
                            break;

                        case "6":
                            result = ma.SampleNFromChannelN.Value;
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 从字段里获取对应位置的数据，支持经济分类FC
        /// </summary>
        /// <param name="fc">NHapi数据类型对象</param>
        /// <param name="position">要键入的位置</param>
        /// <returns>字段内容对应GUI里的字段</returns>
        private object GetContentFromField(FC fc, string position)
        {
            object result = null;
            if (fc != null)
            {
                // The result's type depends on the position. Position "1" or "" gives the class
                // code string, and "2" gives the value of GetAsDate on the effective date's time
                // component, not a string.
                switch (position)
                {
                    case "":
                    case "1":
                        if (fc.FinancialClassCode != null)
                        {
                            result = fc.FinancialClassCode.Value;
                        }
                        break;

                    case "2":
                        // Both the effective date and its time component must be present before
                        // the conversion is tried. Otherwise position "2" yields null.
                        if (fc.EffectiveDate != null && fc.EffectiveDate.Time != null)
                        {
                            result = fc.EffectiveDate.Time.GetAsDate();
                        }
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// 从字段里获取对应位置的数据，支持IS数据类型
        /// </summary>
        /// <param name="isType">NHapi数据类型对象</param>
        /// <param name="position">要键入的位置</param>
        /// <returns>字段内容对应GUI里的字段</returns>
        private object GetContentFromField(IS isType, string position)
        {
            object result = null;
            if (isType != null)
            {
                // The behaviour matches the ST overload. An empty position returns the whole
                // value, while a non-empty position over an empty value leaves null.
                if (position.Length > 0)
                {
                    if (!string.IsNullOrEmpty(isType.Value))
                    {
                        string[] valueArray = isType.Value.Split('^');
                        // The position must be a 1-based integer within the count of '^'-separated
                        // parts. Value "M^F" with position "2" gives "F".
                        result = valueArray[int.Parse(position) - 1];
                    }
                }
                else
                {
                    result = isType.Value;
                }
            }
            return result;
        }

        /// <summary>
        /// 从字段里获取对应位置的数据，支持TS数据类型
        /// </summary>
        /// <param name="ts">NHapi数据类型对象</param>
        /// <returns>字段内容对应GUI里的DateTime</returns>
        private DateTime? GetContentFromField(TS ts)
        {
            // Produces a nullable DateTime from a TS timestamp. Null comes back for a null TS or
            // an empty time value, and also when the no-offset branch cannot parse the text.
            DateTime? result = null;
            if (ts != null)
            {
                if (!string.IsNullOrEmpty(ts.Time.Value))
                {
                    // Checking for '-' before '+' decides which sign GetDateTimeWithZone is told
                    // to use. The text is split only to test whether the sign character occurs.
                    if (ts.Time.Value.Split('-').Length > 1)
                    {
                        result = GetDateTimeWithZone(ts, "-");
                    }
                    else if (ts.Time.Value.Split('+').Length > 1)
                    {
                        result = GetDateTimeWithZone(ts, "+");
                    }
                    else
                    {
                        // With no offset in the text, config.TimeZone decides how it is read. The
                        // exact value "UTC" treats it as universal time, and any other setting
                        // treats it as local time.
                        if (config.TimeZone == "UTC")
                        {
                            result = GetDateAssumeUniversal(ts.Time.Value);
                        }
                        else
                        {
                            result = GetDateAssumeLocal(ts.Time.Value);
                        }
                        // A parse that yields DateTime.MinValue is mapped to null, so callers see
                        // "no date" rather than the minimum date. This check applies only to this
                        // no-offset branch, not to results from GetDateTimeWithZone.
                        if (result == DateTime.MinValue || result == null)
                        {
                            result = null;
                            return result;
                        }
                    }
                }
                else
                {
                    result = null;
                }
            }
            return result;
        }

        /// <summary>
        /// 从字段里获取对应位置的数据，支持TQ数据类型
        /// </summary>
        /// <param name="tq">NHapi数据类型对象</param>
        /// <param name="position">要键入的位置</param>
        /// <returns>字段内容对应GUI里的字段</returns>
        private object GetContentFromField(TQ tq, string position)
        {
            // Every case returns directly. A missing component or an unmatched position, including
            // "6", falls through to a null return.
            try
            {
                if (tq != null)
                {
                    // Positions "", "1" and "1-1" all read the quantity. "2" and "2-1" read the
                    // repeat pattern, and "2-2" reads the explicit time interval.
                    switch (position)
                    {
                        case "":
                        case "1":
                        case "1-1":
                            if (tq.Quantity != null && tq.Quantity.Quantity != null)
                            {
                                return tq.Quantity.Quantity.Value;
                            }
                            break;

                        case "2":
                        case "2-1":
                            if (tq.Interval != null && tq.Interval.RepeatPattern != null)
                            {
                                return tq.Interval.RepeatPattern.Value;
                            }
                            break;

                        case "2-2":
                            if (tq.Interval != null && tq.Interval.ExplicitTimeInterval != null)
                            {
                                return tq.Interval.ExplicitTimeInterval.Value;
                            }
                            break;

                        case "3":
                            if (tq.Duration != null)
                            {
                                return tq.Duration.Value;
                            }
                            break;

                        case "4":
                            // Positions "4" and "5" return the nullable DateTime from the TS
                            // overload, so the result type differs from the string-valued cases.
                            return GetContentFromField(tq.StartDateTime);

                        case "5":
                            return GetContentFromField(tq.EndDateTime);

                        case "7":
                            if (tq.Condition != null)
                            {
                                return tq.Condition.Value;
                            }
                            break;

                        case "8":
                            if (tq.Text != null)
                            {
                                return tq.Text;
                            }
                            break;
                    }
                }
                return null;
            }
            catch (Exception exp)
            {
                logger.DataLog(GatewayLogLevels.errError, $"Parse DateTime Error:{exp.Message} {exp.StackTrace}");
                return null;
            }
        }

        /// <summary>
        /// 从字段里获取对应位置的数据，支持ID数据类型
        /// </summary>
        /// <param name="id">NHapi数据类型对象</param>
        /// <param name="postion">要键入的位置</param>
        /// <returns>字段内容对应GUI里的字段</returns>
        private object GetContentFromField(ID id, string postion)
        {
            object result = null;
            if (id != null)
            {
                // The whole ID value is the default result. A position is used as a 1-based index
                // into the '^'-split value only when the value is non-empty.
                result = id.Value;
                if (postion.Length > 0)
                {
                    if (!string.IsNullOrEmpty(id.Value))
                    {
                        string[] valueArray = id.Value.Split('^');
                        // A position such as "2" applied to "A^B" gives "B". A non-numeric
                        // position, or one beyond the parts, throws here.
                        result = valueArray[int.Parse(postion) - 1];
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 从字段里获取对应位置的数据，支持驾驶证DLN数据类型
        /// </summary>
        /// <param name="dln">NHapi数据类型对象</param>
        /// <param name="position">要键入的位置</param>
        /// <returns>字段内容对应GUI里位置</returns>
        private string GetContentFromField(DLN dln, string position)
        {
            string result = null;
            if (dln != null)
            {
                // An empty position, "0" and "1" all mean the licence number. "2" is the issuing
                // state, province or country, and "3" is the expiration date as raw text.
                switch (position)
                {
                    case "":
                    case "0":
                    case "1":
                        if (dln.LicenseNumber != null)
                        {
                            result = dln.LicenseNumber.Value;
                        }
                        break;

                    case "2":
                        if (dln.IssuingStateProvinceCountry != null)
                        {
                            result = dln.IssuingStateProvinceCountry.Value;
                        }
                        break;

                    case "3":
                        if (dln.ExpirationDate != null)
                        {
                            result = dln.ExpirationDate.Value;
                        }
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// 获取
        /// </summary>
        private string GetContentFromField(XPN xpn, string position)
        {
            // Only the family name's surname can be read. Any position other than "0" or empty, or
            // an empty surname, gives null.
            string result = null;
            if (xpn != null)
            {
                // 0 单位患者联系人姓名
                if ((position.Equals("0") || position.Length == 0) && !string.IsNullOrEmpty(xpn.FamilyName.Surname.Value))
                {
                    result = xpn.FamilyName.Surname.Value;
                }
            }
            return result;
        }

        /// <summary>
        /// 从字段里获取对应位置的数据，支持数组数据类型NDL
        /// </summary>
        /// <param name="ndl">NHapi数据类型对象</param>
        /// <param name="position">要键入的位置</param>
        /// <returns>字段内容对应GUI里的字段</returns>
        private object GetContentFromField(NDL ndl, string position)
        {
            object result = null;
            if (ndl != null)
            {
                // Position "1" or "" resolves the name component through GetOperatorInforFromCNN.
                // Positions "2" and "3" return nullable DateTime values from the TS overload. The
                // rest return component strings.
                switch (position)
                {
                    case "":
                    case "1":
                        result = GetOperatorInforFromCNN(ndl.Name);
                        break;

                    case "2":
                        result = GetContentFromField(ndl.StartDateTime);
                        break;

                    case "3":
                        result = GetContentFromField(ndl.EndDateTime);
                        break;

                    case "4":
                        if (ndl.PointOfCare != null)
                        {
                            result = ndl.PointOfCare.Value;
                        }
                        break;

                    case "5":
                        if (ndl.Room != null)
                        {
                            result = ndl.Room.Value;
                        }
                        break;

                    case "6":
                        if (ndl.Bed != null)
                        {
                            result = ndl.Bed.Value;
                        }
                        break;

                    // Positions "7" and "9" are matched but set nothing, so they return null just
                    // like an unmatched position.
                    case "7":
                        break;

                    case "9":
                        break;

                    case "10":
                        if (ndl.Building != null)
                        {
                            result = ndl.Building.Value;
                        }
                        break;

                    case "11":
                        if (ndl.Floor != null)
                        {
                            result = ndl.Floor.Value;
                        }
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// 从字段里获取对应位置的数据，支持位置数据类型PL
        /// </summary>
        /// <param name="pl">NHapi数据类型对象</param>
        /// <param name="position">要键入的位置</param>
        /// <param name="subposition">对子字段的描述，针对HD数据类型</param>
        /// <returns>字段内容对应GUI里的字段</returns>
        private string GetContentFromField(PL pl, string position, string subposition)
        {
            string result = null;
            // A null location returns null at once, so the switch below can assume pl exists.
            if (pl == null)
            {
                return result;
            }
            switch (position)
            {
                case "":
                case "1":
                    if (pl.PointOfCare != null)
                    {
                        result = pl.PointOfCare.Value;
                    }
                    break;

                case "2":
                    if (pl.Room != null)
                    {
                        result = pl.Room.Value;
                    }
                    break;

                case "3":
                    if (pl.Bed != null)
                    {
                        result = pl.Bed.Value;
                    }
                    break;

                // The facility is a hierarchic designator. subposition, not position, picks which
                // HD part is returned: "4" with subposition "2" gives the facility's universal ID.
                case "4":
                case "4-1":
                    if (pl.Facility != null)
                    {
                        // The object from GetConentFromHD is converted with 'as string', so any
                        // non-string result becomes null instead of throwing.
                        result = GetConentFromHD(pl.Facility, subposition) as string;
                    }
                    break;

                case "5":
                    if (pl.LocationStatus != null)
                    {
                        result = pl.LocationStatus.Value;
                    }
                    break;

                case "6":
                    if (pl.PersonLocationType != null)
                    {
                        result = pl.PersonLocationType.Value;
                    }
                    break;

                case "7":
                    if (pl.Building != null)
                    {
                        result = pl.Building.Value;
                    }
                    break;

                case "8":
                    if (pl.Floor != null)
                    {
                        result = pl.Floor.Value;
                    }
                    break;

                case "9":
                    if (pl.LocationDescription != null)
                    {
                        result = pl.LocationDescription.Value;
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// 获取HD里的数据
        /// </summary>
        /// <param name="hd">NHapi数据类型</param>
        /// <param name="position">要提取的位置</param>
        /// <returns>HD里的数据</returns>
        public object GetConentFromHD(HD hd, string position)
        {
            object result = null;
            if (hd != null)
            {
                // Positions "1" and "" give the namespace ID, "2" the universal ID, and "3" its
                // type. Any other position gives null.
                switch (position)
                {
                    case "1":
                    case "":
                        result = hd.NamespaceID.Value;
                        break;

                    case "2":
                        result = hd.UniversalID.Value;
                        break;

                    case "3":
                        result = hd.UniversalIDType.Value;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// 从字段里获取对应位置的数据，支持地址XAD
        /// </summary>
        /// <param name="xad">NHapi数据类型对象</param>
        /// <param name="position">要键入的位置</param>
        /// <returns>字段内容对应GUI里的字段</returns>
        private string GetContentFromField(XAD xad, string position)
        {
            string result = null;
            if (xad != null)
            {
                // Dashed positions reach inside the street address component. "1" and "1-1" are
                // the street or mailing address line, "1-2" the street name and "1-3" the dwelling
                // number.
                switch (position)
                {
                    case "1":
                    case "1-1":
                        result = xad.StreetAddress.StreetOrMailingAddress.Value;
                        break;

                    case "1-2":
                        result = xad.StreetAddress.StreetName.Value;
                        break;

                    case "1-3":
                        if (xad.StreetAddress != null && xad.StreetAddress.DwellingNumber != null)
                        {
                            result = xad.StreetAddress.DwellingNumber.Value;
                        }
                        break;

                    case "2":
                        if (xad.OtherDesignation != null)
                        {
                            result = xad.OtherDesignation.Value;
                        }
                        break;

                    case "3":
                        if (xad.City != null)
                        {
                            result = xad.City.Value;
                        }
                        break;

                    case "4":
                        if (xad.StateOrProvince != null)
                        {
                            result = xad.StateOrProvince.Value;
                        }
                        break;

                    case "5":
                        if (xad.ZipOrPostalCode != null)
                        {
                            result = xad.ZipOrPostalCode.Value;
                        }
                        break;

                    case "6":
                        if (xad.Country != null)
                        {
                            result = xad.Country.Value;
                        }
                        break;

                    case "7":
                        if (xad.AddressType != null)
                        {
                            result = xad.AddressType.Value;
                        }
                        break;

                    // Position "11" reads the address representation code without a null check,
                    // unlike most cases around it.
                    case "11":
                        result = xad.AddressRepresentationCode.Value;
                        break;

                    // "all" joins five parts with ", " in a fixed order: street line, street name,
                    // city, state and country. Parts A to E give "A, B, C, D, E". Empty parts are
                    // not skipped, so gaps show as adjacent commas.
                    case "all":
                        result = $"{xad.StreetAddress.StreetOrMailingAddress.Value}, {xad.StreetAddress.StreetName.Value}, {xad.City.Value}, {xad.StateOrProvince.Value}, {xad.Country.Value}";
                        break;
                }
            }
            return result;
        }

        #endregion 解析NHapi数据类型的数据
    }
}
