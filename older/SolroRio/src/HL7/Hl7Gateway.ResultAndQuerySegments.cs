/*
 * Fills nHapi v2.5 result segments (OBR, OBX, NTE) and query segments (QPD) from a position string
 * plus a value, and builds and sends a QBP_Q21 patient query. The setters share one addressing
 * scheme: the position is split on '-', the first part must name the segment, and the later parts
 * pick the field, component and sub-component, so "OBR-26-1-2" reaches the text of OBR-26's first
 * component. Unknown positions are logged as warnings, not thrown. Library exceptions are logged
 * and rethrown. A setter returns false only when a required argument is null, or, for QPD, also
 * when the prefix does not match. SendQBPMessage fills MSH, QPD and RCP from a QueryCondition,
 * records the condition in _queryList, encodes the message with _parser and passes the bytes to
 * SendMessage.
 */
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Model.V25.Datatype;
using NHapi.Model.V25.Message;
using NHapi.Model.V25.Segment;
using System;

namespace SolroRio.HL7
{
    public partial class Hl7Gateway : Gateway
    {
        /// <summary>
        /// Writes one string into the OBR segment at the field, component or sub-component named by
        /// position, for example "OBR-4-2" for the text of the universal service identifier. obr is
        /// passed by ref, but the method only assigns through it and never replaces the reference.
        /// Only the first repetition of a repeating field is written, and each value lands in the
        /// component's Value property.
        /// </summary>
        private bool SetContentToOBR(string value, string position, ref OBR obr)
        {
            bool res = false;
            try
            {
                // If any argument is null, nothing is written and the method returns false. Every
                // other outcome returns true or throws.
                if (value != null && position != null && obr != null)
                {
                    // Only '-' separates levels. "OBR-4-2" gives ["OBR","4","2"]. A dot is not
                    // split, so "OBR-4.2" gives ["OBR","4.2"]; the field part "4.2" then matches
                    // no case and is only logged as a warning.
                    string[] list = position.Split('-');
                    // The prefix comparison is case-sensitive. A position for another segment, or
                    // a bare "OBR", writes nothing but still falls through to res = true.
                    if (list[0].Equals("OBR") && list.Length > 1)
                    {
                        // Field numbers are matched as exact strings, so "04" or " 4" reach the
                        // default warning. Fields with no case here, such as 7, 14 or 22, are
                        // logged and not written.
                        switch (list[1])
                        {
                            //OBR-2.1
                            case "2":
                                obr.PlacerOrderNumber.EntityIdentifier.Value = Convert.ToString(value);
                                break;
                            //OBR-3.1
                            case "3":
                                obr.FillerOrderNumber.EntityIdentifier.Value = Convert.ToString(value);
                                break;
                            //OBR-4.1~OBR-4.2
                            case "4":
                                // Fields with components read only list[2]. Any deeper part is
                                // ignored, so "OBR-4-1-9" still writes the identifier. Components
                                // other than 1 and 2 are logged and skipped.
                                if (list.Length > 2)
                                {
                                    switch (list[2])
                                    {
                                        //OBR-4.1
                                        case "1":
                                            obr.UniversalServiceIdentifier.Identifier.Value = Convert.ToString(value);
                                            break;
                                        //OBR-4.2
                                        case "2":
                                            obr.UniversalServiceIdentifier.Text.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            _logger.logger.Warn("Can not find the:" + position);
                                            break;
                                    }
                                }
                                else
                                {
                                    // A bare field position such as "OBR-4" always has exactly two
                                    // parts at this point, and it writes the first component, the
                                    // identifier.
                                    switch (list.Length)
                                    {
                                        //OBR-4.1
                                        case 2:
                                            obr.UniversalServiceIdentifier.Identifier.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                break;
                            //OBR-5
                            case "5":
                                obr.PriorityOBR.Value = Convert.ToString(value);
                                break;
                            //OBR-10.1~OBR-10.2
                            case "10":
                                if (list.Length > 2)
                                {
                                    switch (list[2])
                                    {
                                        //OBR-10.1
                                        case "1":
                                            // GetCollectorIdentifier(0) addresses the first
                                            // repetition of OBR-10. Component 1 sets its ID number
                                            // and component 2 its family name's surname.
                                            obr.GetCollectorIdentifier(0).IDNumber.Value = Convert.ToString(value);
                                            break;
                                        //OBR-10.2
                                        case "2":
                                            obr.GetCollectorIdentifier(0).FamilyName.Surname.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            _logger.logger.Warn("Can not find the:" + position);
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (list.Length)
                                    {
                                        //OBR-10.1
                                        case 2:
                                            obr.GetCollectorIdentifier(0).IDNumber.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                break;
                            //OBR-11
                            case "11":
                                obr.SpecimenActionCode.Value = Convert.ToString(value);
                                break;
                            //OBR-12.1
                            case "12":
                                obr.DangerCode.Identifier.Value = Convert.ToString(value);
                                break;
                            //OBR-13.1
                            case "13":
                                obr.RelevantClinicalInformation.Value = Convert.ToString(value);
                                break;
                            //OBR-15.1
                            case "15":
                                obr.SpecimenSource.SpecimenSourceNameOrCode.Identifier.Value = Convert.ToString(value);
                                break;
                            //OBR-16.1
                            case "16":
                                obr.GetOrderingProvider(0).IDNumber.Value = Convert.ToString(value);
                                break;
                            //OBR-17.1
                            case "17":
                                obr.GetOrderCallbackPhoneNumber(0).TelephoneNumber.Value = Convert.ToString(value);
                                break;
                            //OBR-18
                            case "18":
                                obr.PlacerField1.Value = Convert.ToString(value);
                                break;
                            //OBR-19
                            case "19":
                                obr.PlacerField2.Value = Convert.ToString(value);
                                break;
                            //OBR-20
                            case "20":
                                obr.FillerField1.Value = Convert.ToString(value);
                                break;
                            //OBR-21
                            case "21":
                                obr.FillerField2.Value = Convert.ToString(value);
                                break;
                            //OBR-24
                            case "24":
                                obr.DiagnosticServSectID.Value = Convert.ToString(value);
                                break;
                            //OBR-25
                            case "25":
                                obr.ResultStatus.Value = Convert.ToString(value);
                                break;
                            //OBR-26.1~OBR-26.3
                            case "26":
                                // OBR-26 goes down to the sub-component level. "OBR-26-1-2" sets
                                // the text of the parent observation identifier. "OBR-26-2" sets
                                // the sub-identifier and "OBR-26-3" sets the value descriptor.
                                if (list.Length > 2)
                                {
                                    switch (list[2])
                                    {
                                        //OBR-26.1
                                        case "1":
                                            // A fourth part picks inside the parent observation
                                            // identifier: 1 sets the identifier, 2 sets the text,
                                            // and anything else is logged.
                                            if (list.Length > 3)
                                            {
                                                switch (list[3])
                                                {
                                                    //OBR-26.1.1
                                                    case "1":
                                                        obr.ParentResult.ParentObservationIdentifier.Identifier.Value = Convert.ToString(value);
                                                        break;
                                                    //OBR-26.1.2
                                                    case "2":
                                                        obr.ParentResult.ParentObservationIdentifier.Text.Value = Convert.ToString(value);
                                                        break;
                                                    default:
                                                        _logger.logger.Warn("Can not find the:" + position);
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                // "OBR-26-1" with no fourth part has three parts and
                                                // defaults to the identifier sub-component.
                                                switch (list.Length)
                                                {
                                                    //OBR-26.1
                                                    case 3:
                                                        obr.ParentResult.ParentObservationIdentifier.Identifier.Value = Convert.ToString(value);
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            break;
                                        //OBR-26.2
                                        case "2":
                                            obr.ParentResult.ParentObservationSubIdentifier.Value = Convert.ToString(value);
                                            break;
                                        //OBR-26.3
                                        case "3":
                                            obr.ParentResult.ParentObservationValueDescriptor.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            _logger.logger.Warn("Can not find the:" + position);
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (list.Length)
                                    {
                                        //OBR-26
                                        case 2:
                                            // "OBR-26" alone also defaults to the parent
                                            // observation identifier's identifier. This gives the
                                            // same result as "OBR-26-1" and "OBR-26-1-1".
                                            obr.ParentResult.ParentObservationIdentifier.Identifier.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                break;
                            //OBR-31.1~OBR-31.2
                            case "31":
                                if (list.Length > 2)
                                {
                                    switch (list[2])
                                    {
                                        //OBR-31.1
                                        case "1":
                                            // Only the first repetition of OBR-31 is set.
                                            // "OBR-31-1" and "OBR-31" write the identifier, and
                                            // "OBR-31-2" writes the text.
                                            obr.GetReasonForStudy(0).Identifier.Value = Convert.ToString(value);
                                            break;
                                        //OBR-31.2
                                        case "2":
                                            obr.GetReasonForStudy(0).Text.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            _logger.logger.Warn("Can not find the:" + position);
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (list.Length)
                                    {
                                        //OBR-31.1
                                        case 2:
                                            obr.GetReasonForStudy(0).Identifier.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                break;
                            //OBR-34.1～OBR.34.6
                            case "34":
                                // OBR-34 handles components 1, 5 and 6 only. "OBR-34-2" through
                                // "OBR-34-4" reach the default warning, and nothing is written for
                                // them.
                                if (list.Length > 2)
                                {
                                    switch (list[2])
                                    {
                                        //OBR-34.1
                                        case "1":
                                            if (list.Length > 3)
                                            {
                                                switch (list[3])
                                                {
                                                    //OBR-34.1.1
                                                    case "1":
                                                        // Inside the first technician's name, sub-components
                                                        // 1 to 4 map to the ID number, family name, given
                                                        // name and further given names. For example,
                                                        // "OBR-34-1-3" sets the given name.
                                                        obr.GetTechnician(0).Name.IDNumber.Value = Convert.ToString(value);
                                                        break;
                                                    //OBR-34.1.2
                                                    case "2":
                                                        obr.GetTechnician(0).Name.FamilyName.Value = Convert.ToString(value);
                                                        break;
                                                    //OBR-34.1.3
                                                    case "3":
                                                        obr.GetTechnician(0).Name.GivenName.Value = Convert.ToString(value);
                                                        break;
                                                    //OBR-34.1.4
                                                    case "4":
                                                        obr.GetTechnician(0).Name.SecondAndFurtherGivenNamesOrInitialsThereof.Value = Convert.ToString(value);
                                                        break;
                                                    default:
                                                        _logger.logger.Warn("Can not find the:" + position);
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                switch (list.Length)
                                                {
                                                    //OBR-34.1
                                                    case 3:
                                                        obr.GetTechnician(0).Name.IDNumber.Value = Convert.ToString(value);
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            break;
                                        //OBR-34.5
                                        case "5":
                                            // Components 5 and 6 set the room and bed of the first
                                            // technician repetition.
                                            obr.GetTechnician(0).Room.Value = Convert.ToString(value);
                                            break;
                                        //OBR-34.6
                                        case "6":
                                            obr.GetTechnician(0).Bed.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            _logger.logger.Warn("Can not find:" + position);
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (list.Length)
                                    {
                                        //OBR-34
                                        case 2:
                                            obr.GetTechnician(0).Name.IDNumber.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                break;
                            // Any field number without a case is logged here, and the method still
                            // returns true.
                            default:
                                _logger.logger.Warn("Can not find:" + position);
                                break;
                        }
                    }
                    // Success means only that the arguments were non-null. A wrong prefix or an
                    // unmatched position also yields true, so callers cannot tell from the result
                    // whether anything was written.
                    res = true;
                }

            }
            catch (Exception ex)
            {
                // The error log line joins position, value and the exception message. The bare
                // throw then rethrows the same exception with its original stack trace.
                _logger.logger.Error(position + ":" + value + ex.Message.ToString());
                throw;
            }
            return res;
        }

        /// <summary>
        /// Entry point for non-string, non-DateTime values aimed at OBX. It forwards to the
        /// four-argument overload with repetition 0, so it only ever fills the first OBX-5
        /// observation value.
        /// </summary>
        private bool SetContentToOBX(object value, string position, ref OBX obx)
        {
            bool res = false;
            try
            {
                if (value != null && position != null && obx != null)
                {
                    // Repetition index 0 is passed on as num and selects the first OBX-5
                    // repetition.
                    int num = 0;  //The value used to locate the Observation Value 
                    // The inner call's return value is not used. After the null check above it
                    // would be true anyway, and any failure reaches the catch below as an
                    // exception.
                    SetContentToOBX(value, position, ref obx, num);
                    res = true;
                }
            }
            catch (Exception ex)
            {
                _logger.logger.Error(ex.Message.ToString());
                // Unlike the bare throw in the other setters, throw ex restarts the exception's
                // stack trace at this method.
                throw ex;
            }
            return res;
        }

        /// <summary>
        /// Sets repetition num of OBX-5 to a ready-made HL7 data type. Only the field part "5" is
        /// handled, and any other field number is logged as a warning. A string argument whose
        /// compile-time type is string binds to the string overload instead, which has no case for
        /// field 5.
        /// </summary>
        private bool SetContentToOBX(object value, string position, ref OBX obx, int num)
        {
            bool res = false;
            try
            {
                if (value != null && position != null && obx != null)
                {
                    string[] list = position.Split('-');
                    if (list[0].Equals("OBX") && list.Length > 1)
                    {
                        switch (list[1])
                        {
                            //OBX-5
                            case "5":
                                // The value must already be an nHapi IType, such as an ST or NM
                                // built for this message. Any other object makes the cast throw
                                // InvalidCastException, which is logged with the position and
                                // rethrown.
                                obx.GetObservationValue(num).Data = (IType)value;
                                break;
                            default:
                                _logger.logger.Warn("Can not find:" + position);
                                break;
                        }
                    }
                    // As in the OBR setter, true is returned for a wrong prefix or an unknown
                    // field too.
                    res = true;
                }
            }
            catch (Exception ex)
            {
                _logger.logger.Error(position + ":" + ex.Message.ToString());
                throw;
            }
            return res;
        }

        /// <summary>
        /// Sets the timestamp fields OBX-12, OBX-14 and OBX-19 from a DateTime. Because DateTime is
        /// a value type, only position and obx are null-checked, and a default DateTime is written
        /// like any other value.
        /// </summary>
        private bool SetContentToOBX(DateTime value, string position, ref OBX obx)
        {
            bool res = false;
            try
            {
                if (position != null && obx != null)
                {
                    string[] list = position.Split('-');
                    if (list[0].Equals("OBX") && list.Length > 1)
                    {
                        switch (list[1])
                        {
                            //OBX-12
                            case "12":
                                // Each case writes into the Time component of the timestamp
                                // through the library's SetLongDateWithSecond, and leaves the
                                // other components of the field untouched.
                                obx.EffectiveDateOfReferenceRange.Time.SetLongDateWithSecond(value);
                                break;
                            //OBX-14
                            case "14":
                                obx.DateTimeOfTheObservation.Time.SetLongDateWithSecond(value);
                                break;
                            //OBX-19
                            case "19":
                                obx.DateTimeOfTheAnalysis.Time.SetLongDateWithSecond(value);
                                break;
                            default:
                                _logger.logger.Warn("Can not find:" + position);
                                break;
                        }
                    }
                    res = true;
                }
            }
            catch (Exception ex)
            {
                _logger.logger.Error(position + ":" + ex.Message.ToString());
                throw ex;
            }
            return res;
        }

        /// <summary>
        /// Handles the plain string OBX fields 1 to 4, 6 to 11, 13 and 15 to 17. Fields 5, 12, 14
        /// and 19 are not covered here and only produce a warning; the object and DateTime
        /// overloads handle those. C# overload resolution picks this version whenever the
        /// argument's static type is string.
        /// </summary>
        private bool SetContentToOBX(string value, string position, ref OBX obx)
        {
            bool res = false;
            try
            {
                if (value != null && position != null && obx != null)
                {
                    string[] list = position.Split('-');
                    if (list[0].Equals("OBX") && list.Length > 1)
                    {
                        switch (list[1])
                        {
                            //OBX-1
                            case "1":
                                obx.SetIDOBX.Value = Convert.ToString(value);
                                break;
                            //OBX-2
                            case "2":
                                obx.ValueType.Value = Convert.ToString(value);
                                break;
                            //OBX-3
                            case "3":
                                obx.ObservationIdentifier.Identifier.Value = Convert.ToString(value);
                                break;
                            //OBX-4
                            case "4":
                                obx.ObservationSubID.Value = Convert.ToString(value);
                                break;
                            //OBX-6
                            case "6":
                                obx.Units.Identifier.Value = Convert.ToString(value);
                                break;
                            //OBX-7
                            case "7":
                                obx.ReferencesRange.Value = Convert.ToString(value);
                                break;
                            //OBX-8
                            case "8":
                                // Repeating fields such as OBX-8, OBX-10, OBX-16 and OBX-17 are
                                // written only at repetition 0. A second call for the same
                                // position overwrites the first value rather than adding a
                                // repetition.
                                obx.GetAbnormalFlags(0).Value = Convert.ToString(value);
                                break;
                            //OBX-9
                            case "9":
                                obx.Probability.Value = Convert.ToString(value);
                                break;
                            //OBX-10
                            case "10":
                                obx.GetNatureOfAbnormalTest(0).Value = Convert.ToString(value);
                                break;
                            //OBX-11
                            case "11":
                                obx.ObservationResultStatus.Value = Convert.ToString(value);
                                break;
                            //OBX-13
                            case "13":
                                obx.UserDefinedAccessChecks.Value = Convert.ToString(value);
                                break;
                            //OBX-15
                            case "15":
                                obx.ProducerSID.Identifier.Value = Convert.ToString(value);
                                break;
                            //OBX-16
                            case "16":
                                obx.GetResponsibleObserver(0).IDNumber.Value = Convert.ToString(value);
                                break;
                            //OBX-17
                            case "17":
                                obx.GetObservationMethod(0).Identifier.Value = Convert.ToString(value);
                                break;
                            default:
                                _logger.logger.Warn("Can not find:" + position);
                                break;
                        }
                    }
                    // True is returned for any non-null input, including positions that were only
                    // logged.
                    res = true;
                }
            }
            catch (Exception ex)
            {
                _logger.logger.Error(position + ":" + value + ex.Message.ToString());
                throw;
            }
            return res;
        }

        /// <summary>
        /// Fills NTE-3, the first comment repetition, or the identifier of NTE-4, the comment type.
        /// The value is converted with Convert.ToString, so any object is accepted and stored as
        /// its string form.
        /// </summary>
        private bool SetContentToNTE(object value, string position, ref NTE nte)
        {
            bool res = false;
            try
            {
                if (value != null && position != null && nte != null)
                {
                    string[] list = position.Split('-');
                    if (list[0].Equals("NTE") && list.Length > 1)
                    {
                        switch (list[1])
                        {
                            //NTE-3
                            case "3":
                                // Only GetComment(0) is written, so a later call with "NTE-3"
                                // replaces the earlier comment rather than adding a second line.
                                nte.GetComment(0).Value = Convert.ToString(value);
                                break;
                            //NTE-4
                            case "4":
                                nte.CommentType.Identifier.Value = Convert.ToString(value);
                                break;
                            default:
                                _logger.logger.Warn("Can not find:" + position);
                                break;
                        }
                    }
                    res = true;
                }
            }
            catch (Exception ex)
            {
                _logger.logger.Error("Encoding the NTE Error:" + ex.Message.ToString());
                throw ex;
            }
            return res;
        }

        /// <summary>
        /// Writes QPD-1 components or QPD-2 from a value converted to string. Unlike the other
        /// setters, res is set only after the prefix check, so a position that does not start with
        /// "QPD", or has no field part, returns false.
        /// </summary>
        private bool SetContentToQPD(object value, string position, ref QPD qpd)
        {
            bool res = false;
            try
            {
                if (value != null && position != null && qpd != null)
                {
                    string[] list = position.Split('-');
                    
                    if (list[0].Equals("QPD") && list.Length > 1)
                    {
                        switch (list[1])
                        {
                            case "1":
                                if (list.Length > 2)
                                {
                                    // The sub-index here is zero-based, unlike the one-based
                                    // component numbers in the OBR setter. "QPD-1-0" sets the
                                    // identifier, "QPD-1-1" the text and "QPD-1-2" the name of the
                                    // coding system.
                                    switch (list[2])
                                    {
                                        //QPD-1.1
                                        case "0":
                                            qpd.MessageQueryName.Identifier.Value = Convert.ToString(value);
                                            break;
                                        //QPD-1.2
                                        case "1":
                                            qpd.MessageQueryName.Text.Value = Convert.ToString(value);
                                            break;
                                        //QPD-1.3
                                        case "2":
                                            qpd.MessageQueryName.NameOfCodingSystem.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            // Any other sub-index is ignored without a warning,
                                            // and the method still returns true.
                                            break;
                                    }
                                }
                                else
                                {
                                    // "QPD-1" with no sub-index writes the identifier. This branch
                                    // always sees exactly two parts, because of the length checks
                                    // above.
                                    if (list.Length.Equals(2))
                                    {
                                        qpd.MessageQueryName.Identifier.Value = Convert.ToString(value);
                                    }
                                }
                                break;
                            //QPD-2
                            case "2":
                                qpd.QueryTag.Value = Convert.ToString(value);
                                break;
                            default:
                                // Unknown QPD fields are logged. Control then still reaches res =
                                // true, because that assignment follows the switch.
                                _logger.logger.Warn("Can not find:" + position);
                                break;
                        }
                        // Reached for every position that starts with "QPD-", whether or not a
                        // field was written.
                        res = true;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.logger.Error("Encoder the QPD error:" + ex.Message.ToString());
                throw ex;
            }
            return res;
        }

        /// <summary>
        /// Builds a QBP_Q21 query from condtion, registers it in _queryList and sends it. Returns
        /// false if validation fails, if any exception occurs while building or encoding, or if
        /// SendMessage reports failure. A null condition still sends a message, but one carrying
        /// only the MSH fields set before the null check.
        /// </summary>
        private bool SendQBPMessage(QueryCondition condtion)
        {
            string sendPacket = null;
            try
            {
                QBP_Q21 msg = new QBP_Q21();
                QPD qpd = msg.QPD;
                // The message code is set before SetContentInforToMSH runs, and the trigger event
                // and structure are set after it and only when a condition exists.
                msg.MSH.MessageType.MessageCode.Value = "QBP";
                // Fills the remaining MSH fields using the version taken from the _config setting
                // EncodeQBP_Q21_Version.
                SetContentInforToMSH(msg.MSH, _config.EncodeQBP_Q21_Version);
                // All QPD and RCP content, and the registration in _queryList, depend on a
                // non-null condition.
                if (condtion != null)
                {
                    // QueryTime is taken in UTC just before it is used in the query tag below, so
                    // the stored condition and the sent tag carry the same instant.
                    condtion.QueryTime = DateTime.UtcNow;
                    // The trigger is Q21 only when the query has exactly one criterion and it is
                    // the patient identifier. Any other mix, including an empty list, uses Q22.
                    if (condtion.queryType.Count == 1 && condtion.queryType[0].Equals(QueyType.PatientIdentifierID))
                    {
                        msg.MSH.MessageType.TriggerEvent.Value = "Q21";
                    }
                    else
                    {
                        msg.MSH.MessageType.TriggerEvent.Value = "Q22";
                    }
                    // The structure is QBP_Q21 for both triggers, because the message object is
                    // always a QBP_Q21.
                    msg.MSH.MessageType.MessageStructure.Value = "QBP_Q21";
                    qpd.MessageQueryName.Identifier.Value = "IHE PDQ Query";
                    // The tag is queryId, an underscore, and the UTC time to milliseconds as 17
                    // digits. For example, queryId 42 gives "42_" followed by yyyyMMddHHmmssfff.
                    qpd.QueryTag.Value = string.Format("{0}_{1}", condtion.queryId, condtion.QueryTime.ToString("yyyyMMddHHmmssfff"));

                    // With no criteria, no user parameters are added, and the message still
                    // carries the query name, tag, domains and priority.
                    if (condtion.queryType.Count > 0)
                    {
                        IType[] userPara = new IType[condtion.queryType.Count];
                        for (int i = 0; i < condtion.queryType.Count; i++)
                        {
                            // One QIP per criterion pairs an HL7 field path such as "@PID.5.2"
                            // with the value to search for.
                            QIP inforValues = new QIP(msg);
                            // There is no default case. A query type not listed leaves its QIP
                            // empty, but that QIP is still stored at position i below.
                            switch (condtion.queryType[i])
                            {
                                //PID-2.1.1
                                case (QueyType.ID):
                                    inforValues.SegmentFieldName.Value = "@PID.2.1";
                                    // queryContent is read at the same index as queryType, so the
                                    // two lists must line up entry for entry. A shorter
                                    // queryContent throws inside the try and ends up as a
                                    // SendFailed error.
                                    inforValues.Values.Value = condtion.queryContent[i];
                                    break;
                                //PID-3.1
                                case (QueyType.PatientIdentifierID):
                                    inforValues.SegmentFieldName.Value = "@PID.3.1";
                                    inforValues.Values.Value = condtion.queryContent[i];
                                    break;
                                //PID-5.2
                                case (QueyType.GivenName):
                                    inforValues.SegmentFieldName.Value = "@PID.5.2";
                                    inforValues.Values.Value = condtion.queryContent[i];
                                    break;
                                //PID-5.3
                                case (QueyType.MiddleName):
                                    inforValues.SegmentFieldName.Value = "@PID.5.3";
                                    inforValues.Values.Value = condtion.queryContent[i];
                                    break;
                                //PID-5.1.1
                                case (QueyType.FamilyName):
                                    inforValues.SegmentFieldName.Value = "@PID.5.1.1";
                                    inforValues.Values.Value = condtion.queryContent[i];
                                    break;
                                //PID-6.1.1
                                case (QueyType.MothersMaidenName):
                                    inforValues.SegmentFieldName.Value = "@PID.6.1.1";
                                    inforValues.Values.Value = condtion.queryContent[i];
                                    break;
                                //PID-7.1
                                case (QueyType.DOB):
                                    inforValues.SegmentFieldName.Value = "@PID.7.1";
                                    // DOB must pass IsDateTime. The original string is sent
                                    // unchanged, not reformatted.
                                    if (IsDateTime(condtion.queryContent[i]))
                                    {
                                        inforValues.Values.Value = condtion.queryContent[i];
                                    }
                                    else
                                    {
                                        // A bad date aborts the whole query: nothing is added to
                                        // _queryList and no message is encoded or sent.
                                        SendError(ErrorType.GatewayError, "", "DOB is invalid!");
                                        return false;
                                    }
                                    break;
                                //PID-8
                                case (QueyType.Gender):
                                    inforValues.SegmentFieldName.Value = "@PID.8";
                                    // Gender must be exactly one of the upper-case codes F, M, U
                                    // or O. The comparison is case-sensitive, so "f" is rejected.
                                    if (condtion.queryContent[i].Equals("F") || condtion.queryContent[i].Equals("M") || condtion.queryContent[i].Equals("U") || condtion.queryContent[i].Equals("O"))
                                    {
                                        inforValues.Values.Value = condtion.queryContent[i];
                                    }
                                    else
                                    {
                                        SendError(ErrorType.GatewayError, "", "Gender is invalid!");
                                        return false;
                                    }
                                    break;
                                //PID-13.9.1
                                case (QueyType.PhoneNumberHome):
                                    inforValues.SegmentFieldName.Value = "@PID.13.9";
                                    inforValues.Values.Value = condtion.queryContent[i];
                                    break;
                                //PID-18.1
                                case (QueyType.PatientAccountNumber):
                                    inforValues.SegmentFieldName.Value = "@PID.18.1";
                                    inforValues.Values.Value = condtion.queryContent[i];
                                    break;
                                //PID-11.1
                                case (QueyType.Address_Street):
                                    inforValues.SegmentFieldName.Value = "@PID.11.1";
                                    inforValues.Values.Value = condtion.queryContent[i];
                                    break;
                                //PID-11.5
                                case (QueyType.ZipCode):
                                    inforValues.SegmentFieldName.Value = "@PID.11.5";
                                    inforValues.Values.Value = condtion.queryContent[i];
                                    break;
                                //PID-11.3
                                case QueyType.City:
                                    inforValues.SegmentFieldName.Value = "@PID.11.3";
                                    inforValues.Values.Value = condtion.queryContent[i];
                                    break;
                                //PID-11.4
                                case QueyType.State:
                                    inforValues.SegmentFieldName.Value = "@PID.11.4";
                                    inforValues.Values.Value = condtion.queryContent[i];
                                    break;
                                //PID-11.6
                                case QueyType.Countrycode:
                                    inforValues.SegmentFieldName.Value = "@PID.11.6";
                                    inforValues.Values.Value = condtion.queryContent[i];
                                    break;
                                //PV1-2
                                case (QueyType.PatientClass):
                                    inforValues.SegmentFieldName.Value = "@PV1.2";
                                    inforValues.Values.Value = condtion.queryContent[i];
                                    break;
                                //PV1-3
                                case QueyType.AssignedPatientLocation:
                                    inforValues.SegmentFieldName.Value = "@PV1.3";
                                    inforValues.Values.Value = condtion.queryContent[i];
                                    break;
                                //PV1-7
                                case QueyType.AttendingDoctor:
                                    inforValues.SegmentFieldName.Value = "@PV1.7";
                                    inforValues.Values.Value = condtion.queryContent[i];
                                    break;
                                //PV1-8
                                case QueyType.ReferringDoctor:
                                    inforValues.SegmentFieldName.Value = "@PV1.8";
                                    inforValues.Values.Value = condtion.queryContent[i];
                                    break;
                                //PV1-9
                                case QueyType.ConsultingDoctor:
                                    inforValues.SegmentFieldName.Value = "@PV1.9";
                                    inforValues.Values.Value = condtion.queryContent[i];
                                    break;
                                //PV1-10
                                case QueyType.HospitalService:
                                    inforValues.SegmentFieldName.Value = "@PV1.10";
                                    inforValues.Values.Value = condtion.queryContent[i];
                                    break;
                                //PV1-17
                                case (QueyType.AdmittingDoctor):
                                    inforValues.SegmentFieldName.Value = "@PV1.17";
                                    inforValues.Values.Value = condtion.queryContent[i];
                                    break;
                                //PV1-19
                                case (QueyType.VisitNumber):
                                    inforValues.SegmentFieldName.Value = "@PV1.19";
                                    inforValues.Values.Value = condtion.queryContent[i];
                                    break;
                            }
                            // userPara only stages each QIP. What goes into the message is the
                            // assignment on the next line.
                            userPara[i] = inforValues;
                            // Each criterion fills repetition i of the QPD user-parameter field,
                            // in the same order as queryType.
                            qpd.UserParametersInsuccessivefields(i).Data = userPara[i];
                        }
                    }

                    // MPI and its AssigningAuthority are dereferenced without null checks. Only
                    // non-empty parts are copied into the WhatDomainsReturned field, and each is
                    // checked independently.
                    if (!string.IsNullOrEmpty(condtion.MPI.Id))
                    {
                        qpd.WhatDomainsReturned.IDNumber.Value = condtion.MPI.Id;
                    }
                    if (!string.IsNullOrEmpty(condtion.MPI.CheckDigit))
                    {
                        qpd.WhatDomainsReturned.CheckDigit.Value = condtion.MPI.CheckDigit;
                    }
                    if (!string.IsNullOrEmpty(condtion.MPI.CheckDigitSchemeEmployed))
                    {
                        qpd.WhatDomainsReturned.CheckDigitScheme.Value = condtion.MPI.CheckDigitSchemeEmployed;
                    }
                    // The three assigning-authority components are also copied one by one, so a
                    // partly filled authority produces a partly filled component.
                    if (!string.IsNullOrEmpty(condtion.MPI.AssigningAuthority.NameSpaceId))
                    {
                        qpd.WhatDomainsReturned.AssigningAuthority.NamespaceID.Value = condtion.MPI.AssigningAuthority.NameSpaceId;
                    }
                    if (!string.IsNullOrEmpty(condtion.MPI.AssigningAuthority.UniversalId))
                    {
                        qpd.WhatDomainsReturned.AssigningAuthority.UniversalID.Value = condtion.MPI.AssigningAuthority.UniversalId;
                    }
                    if (!string.IsNullOrEmpty(condtion.MPI.AssigningAuthority.UniversalIdType))
                    {
                        qpd.WhatDomainsReturned.AssigningAuthority.UniversalIDType.Value = condtion.MPI.AssigningAuthority.UniversalIdType;
                    }

                    // In HL7, query priority "I" asks for an immediate response.
                    msg.RCP.QueryPriority.Value = "I";

                    // The condition is registered only after every criterion has passed
                    // validation. Registration happens before encoding and sending, so a failure
                    // in either of those steps leaves it in the list.
                    _queryList.Add(condtion);
                }

                // sendPacket stays null unless encoding finishes, and the check below relies on
                // that to detect any failure in this block.
                sendPacket = _parser.Encode(msg);
            }
            catch (Exception)
            {
                // All exceptions from building or encoding are swallowed here. They are reported
                // through SendError, if one is attached, as a send failure tagged "QBP_Q21".
                if (SendError != null)
                {
                    SendError(ErrorType.SendFailed, "", "QBP_Q21");
                }
            }
            // A null packet means an exception occurred above, so nothing is sent.
            if (sendPacket == null)
            {
                return false;
            }
            // The encoded text is converted to bytes with _messagEncoding, and the result of
            // SendMessage becomes this method's result.
            return SendMessage(_messagEncoding.GetBytes(sendPacket));
        }
    }
}
