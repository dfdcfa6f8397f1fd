/*
 * Writes single values into NHapi v2.5 PID, PV1, ORC and OBR segment objects. Each target is named
 * by a hyphenated position string made of a segment, a field number and an optional component
 * number, such as "PID-11-3". Each method splits the position on '-', checks the segment prefix
 * (the ORC writer does not), switches on the field and, for some composite fields, on the
 * component, then assigns the matching NHapi property; a bare field form such as "PID-11" writes
 * one fixed component. Positions that are not recognised log a warning and leave the segment
 * unchanged. A method returns false only when one of its reference arguments is null and true
 * otherwise, whether or not a field was written; exceptions are logged and rethrown, and separate
 * DateTime overloads handle the PV1 and OBR timestamp fields.
 */
using System;
using System.Text;
using NHapi.Base.Parser;
using NHapi.Base.Util;
using NHapi.Base.Model;
using NHapi.Model.V25.Message;
using NHapi.Model.V25.Segment;
using NHapi.Model.V25.Group;


namespace SolroRio.HL7
{
    public partial class Hl7Gateway : Gateway
    {
        /// <summary>
        /// Writes value into the PID field that position names. For example, "PID-11-5" splits into
        /// ["PID","11","5"], so field "11" and then component "5" select
        /// GetPatientAddress(0).ZipOrPostalCode, while a bare "PID-11" writes the street line
        /// instead. Parts after the third, as in "PID-11-5-2", are never looked at. The caller's
        /// PID object is changed in place, and the ref parameter itself is never reassigned.
        /// </summary>
        private bool SetContentToPID(string value, string position, ref PID pid)
        {
            // Stays false only when the null check below fails; every other path that returns
            // normally sets it to true.
            var returnValue = false;
            try
            {
                // If any argument is null, all work is skipped and false is returned without a log
                // entry.
                if (value != null && position != null && pid != null)
                {
                    // Split always returns at least one element, so index 0 exists even for an
                    // empty string; "PID" alone gives one part and writes nothing.
                    string[] tempPosition = position.Split('-');
                    // The prefix test is an ordinal, case-sensitive match, so "pid-5" or "PV1-5"
                    // is not applied here, and the method still returns true for such positions
                    // without any warning.
                    if (tempPosition[0].Equals("PID") && tempPosition.Length > 1)
                    {
                        // Field numbers are matched as exact text, so "05" or " 5" fall to the
                        // default warning. Fields 6 to 10, 12, 29, 33 and anything above 38 have
                        // no case and end at that warning too.
                        switch (tempPosition[1])
                        {
                            case "1":
                                // Convert.ToString of a string returns the same string, so this
                                // and the similar calls below store value exactly as given.
                                pid.SetIDPID.Value = Convert.ToString(value);
                                break;
                            case "2":
                                // The component form "PID-2-1" and the bare form "PID-2" both
                                // reach IDNumber; any other component, such as "PID-2-4", only
                                // logs a warning.
                                if (tempPosition.Length > 2)
                                {
                                    switch (tempPosition[2])
                                    {
                                        case "1":
                                            pid.PatientID.IDNumber.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            _logger.logger.Warn("Can not find:" + position);
                                            break;
                                    }
                                }
                                else
                                {
                                    // In this branch there are always exactly two parts, because
                                    // the outer test needs more than one and this is the else of
                                    // more than two, so case 2 always matches.
                                    switch (tempPosition.Length)
                                    {
                                        case 2:
                                            pid.PatientID.IDNumber.Value = Convert.ToString(value);
                                            break;
                                    }
                                }
                                break;
                            case "3":
                                // Repeating fields are written through repetition index 0, so only
                                // the first repetition is ever set, and a second call for the same
                                // position overwrites it.
                                pid.GetPatientIdentifierList(0).IDNumber.Value = Convert.ToString(value);
                                break;
                            case "4":
                                pid.GetAlternatePatientIDPID(0).IDNumber.Value = Convert.ToString(value);
                                break;
                            case "5":
                                // Only the surname of the first name repetition can be set; a
                                // component part is not examined for this field, so "PID-5-2" also
                                // writes the surname.
                                pid.GetPatientName(0).FamilyName.Surname.Value = Convert.ToString(value);
                                break;
                            case "11":
                                // PID-11 maps components 1, 3, 5 and 6; component 2, 4 or any
                                // other logs a warning. All of them target the first address
                                // repetition, so separate calls for street, city, postal code and
                                // country build up one address.
                                if (tempPosition.Length > 2)
                                {
                                    switch (tempPosition[2])
                                    {
                                        case "1":
                                            pid.GetPatientAddress(0).StreetAddress.StreetOrMailingAddress.Value = Convert.ToString(value);
                                            break;
                                        case "3":
                                            pid.GetPatientAddress(0).City.Value = Convert.ToString(value);
                                            break;
                                        case "5":
                                            pid.GetPatientAddress(0).ZipOrPostalCode.Value = Convert.ToString(value);
                                            break;
                                        case "6":
                                            pid.GetPatientAddress(0).Country.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            _logger.logger.Warn("Can not find:" + position);
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (tempPosition.Length)
                                    {
                                        case 2:
                                            // A bare "PID-11" is treated as the street line, the
                                            // same target as "PID-11-1".
                                            pid.GetPatientAddress(0).StreetAddress.StreetOrMailingAddress.Value = Convert.ToString(value);
                                            break;
                                    }
                                }
                                break;
                            case "13":
                                // Components 1 through 12 map one to one onto the
                                // telecommunication parts of the first home phone repetition.
                                // Values are assigned without Convert.ToString, which has the same
                                // effect because value is already a string.
                                if (tempPosition.Length > 2)
                                {
                                    switch (tempPosition[2])
                                    {
                                        case "1":
                                            pid.GetPhoneNumberHome(0).TelephoneNumber.Value = value;
                                            break;
                                        case "2":
                                            pid.GetPhoneNumberHome(0).TelecommunicationUseCode.Value = value;
                                            break;
                                        case "3":
                                            pid.GetPhoneNumberHome(0).TelecommunicationEquipmentType.Value = value;
                                            break;
                                        case "4":
                                            pid.GetPhoneNumberHome(0).EmailAddress.Value = value;
                                            break;
                                        case "5":
                                            pid.GetPhoneNumberHome(0).CountryCode.Value = value;
                                            break;
                                        case "6":
                                            pid.GetPhoneNumberHome(0).AreaCityCode.Value = value;
                                            break;
                                        case "7":
                                            pid.GetPhoneNumberHome(0).LocalNumber.Value = value;
                                            break;
                                        case "8":
                                            pid.GetPhoneNumberHome(0).Extension.Value = value;
                                            break;
                                        case "9":
                                            pid.GetPhoneNumberHome(0).AnyText.Value = value;
                                            break;
                                        case "10":
                                            pid.GetPhoneNumberHome(0).ExtensionPrefix.Value = value;
                                            break;
                                        case "11":
                                            pid.GetPhoneNumberHome(0).SpeedDialCode.Value = value;
                                            break;
                                        case "12":
                                            pid.GetPhoneNumberHome(0).UnformattedTelephoneNumber.Value = value;
                                            break;
                                        default:
                                            _logger.logger.Warn("Can not find:" + position);
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (tempPosition.Length)
                                    {
                                        case 2:
                                            // A bare "PID-13" writes the telephone number, the
                                            // same target as "PID-13-1".
                                            pid.GetPhoneNumberHome(0).TelephoneNumber.Value = Convert.ToString(value);
                                            break;
                                    }
                                }
                                break;
                            case "14":
                                // Uses the same component table as PID-13, applied to the first
                                // business phone repetition.
                                if (tempPosition.Length > 2)
                                {
                                    switch (tempPosition[2])
                                    {
                                        case "1":
                                            pid.GetPhoneNumberBusiness(0).TelephoneNumber.Value = value;
                                            break;
                                        case "2":
                                            pid.GetPhoneNumberBusiness(0).TelecommunicationUseCode.Value = value;
                                            break;
                                        case "3":
                                            pid.GetPhoneNumberBusiness(0).TelecommunicationEquipmentType.Value = value;
                                            break;
                                        case "4":
                                            pid.GetPhoneNumberBusiness(0).EmailAddress.Value = value;
                                            break;
                                        case "5":
                                            pid.GetPhoneNumberBusiness(0).CountryCode.Value = value;
                                            break;
                                        case "6":
                                            pid.GetPhoneNumberBusiness(0).AreaCityCode.Value = value;
                                            break;
                                        case "7":
                                            pid.GetPhoneNumberBusiness(0).LocalNumber.Value = value;
                                            break;
                                        case "8":
                                            pid.GetPhoneNumberBusiness(0).Extension.Value = value;
                                            break;
                                        case "9":
                                            pid.GetPhoneNumberBusiness(0).AnyText.Value = value;
                                            break;
                                        case "10":
                                            pid.GetPhoneNumberBusiness(0).ExtensionPrefix.Value = value;
                                            break;
                                        case "11":
                                            pid.GetPhoneNumberBusiness(0).SpeedDialCode.Value = value;
                                            break;
                                        case "12":
                                            pid.GetPhoneNumberBusiness(0).UnformattedTelephoneNumber.Value = value;
                                            break;
                                        default:
                                            _logger.logger.Warn("Can not find:" + position);
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (tempPosition.Length)
                                    {
                                        case 2:
                                            pid.GetPhoneNumberBusiness(0).TelephoneNumber.Value = Convert.ToString(value);
                                            break;
                                    }
                                }
                                break;
                            case "15":
                                // PID-15 and PID-16 accept component 1 for the identifier and 2
                                // for the text; the bare field form writes the identifier.
                                if (tempPosition.Length > 2)
                                {
                                    switch (tempPosition[2])
                                    {
                                        case "1":
                                            pid.PrimaryLanguage.Identifier.Value = Convert.ToString(value);
                                            break;
                                        case "2":
                                            pid.PrimaryLanguage.Text.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            _logger.logger.Warn("Can not find:" + position);
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (tempPosition.Length)
                                    {
                                        case 2:
                                            pid.PrimaryLanguage.Identifier.Value = Convert.ToString(value);
                                            break;
                                    }
                                }
                                break;
                            case "16":
                                if (tempPosition.Length > 2)
                                {
                                    switch (tempPosition[2])
                                    {
                                        case "1":
                                            pid.MaritalStatus.Identifier.Value = Convert.ToString(value);
                                            break;
                                        case "2":
                                            pid.MaritalStatus.Text.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            _logger.logger.Warn("Can not find:" + position);
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (tempPosition.Length)
                                    {
                                        case 2:
                                            pid.MaritalStatus.Identifier.Value = Convert.ToString(value);
                                            break;
                                    }
                                }
                                break;
                            // PID-17 and PID-18 accept only component 1. For example, "PID-18-2"
                            // logs a warning and leaves the account number unchanged.
                            case "17":
                                if (tempPosition.Length > 2)
                                {
                                    switch (tempPosition[2])
                                    {
                                        case "1":
                                            pid.Religion.Identifier.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            _logger.logger.Warn("Can not find:" + position);
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (tempPosition.Length)
                                    {
                                        case 2:
                                            pid.Religion.Identifier.Value = Convert.ToString(value);
                                            break;
                                    }
                                }
                                break;
                            case "18":
                                if (tempPosition.Length > 2)
                                {
                                    switch (tempPosition[2])
                                    {
                                        case "1":
                                            pid.PatientAccountNumber.IDNumber.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            _logger.logger.Warn("Can not find:" + position);
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (tempPosition.Length)
                                    {
                                        case 2:
                                            pid.PatientAccountNumber.IDNumber.Value = Convert.ToString(value);
                                            break;
                                    }
                                }
                                break;
                            // From here through field 38, no component switch is used: each field
                            // writes one fixed component, and any component part in the position
                            // is ignored.
                            case "19":
                                pid.SSNNumberPatient.Value = Convert.ToString(value);
                                break;
                            case "20":
                                pid.DriverSLicenseNumberPatient.LicenseNumber.Value = Convert.ToString(value);
                                break;
                            case "21":
                                pid.GetMotherSIdentifier(0).IDNumber.Value = Convert.ToString(value);
                                break;
                            case "22":
                                pid.GetEthnicGroup(0).Identifier.Value = Convert.ToString(value);
                                break;
                            case "23":
                                pid.BirthPlace.Value = Convert.ToString(value);
                                break;
                            case "24":
                                pid.MultipleBirthIndicator.Value = Convert.ToString(value);
                                break;
                            case "25":
                                pid.BirthOrder.Value = Convert.ToString(value);
                                break;
                            case "26":
                                // Works like PID-15 but on the first citizenship repetition.
                                if (tempPosition.Length > 2)
                                {
                                    switch (tempPosition[2])
                                    {
                                        case "1":
                                            pid.GetCitizenship(0).Identifier.Value = Convert.ToString(value);
                                            break;
                                        case "2":
                                            pid.GetCitizenship(0).Text.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            _logger.logger.Warn("Can not find:" + position);
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (tempPosition.Length)
                                    {
                                        case 2:
                                            pid.GetCitizenship(0).Identifier.Value = Convert.ToString(value);
                                            break;
                                    }
                                }
                                break;
                            case "27":
                                pid.VeteransMilitaryStatus.Identifier.Value = Convert.ToString(value);
                                break;
                            case "28":
                                pid.Nationality.Identifier.Value = Convert.ToString(value);
                                break;
                            // Field 29 has no case between 28 and 30, so "PID-29" falls to the
                            // default warning.
                            case "30":
                                pid.PatientDeathIndicator.Value = Convert.ToString(value);
                                break;
                            case "31":
                                pid.IdentityUnknownIndicator.Value = Convert.ToString(value);
                                break;
                            case "32":
                                pid.GetIdentityReliabilityCode(0).Value = Convert.ToString(value);
                                break;
                            case "34":
                                pid.LastUpdateFacility.NamespaceID.Value = Convert.ToString(value);
                                break;
                            case "35":
                                pid.SpeciesCode.Identifier.Value = Convert.ToString(value);
                                break;
                            case "36":
                                pid.BreedCode.Identifier.Value = Convert.ToString(value);
                                break;
                            case "37":
                                pid.Strain.Value = Convert.ToString(value);
                                break;
                            case "38":
                                pid.ProductionClassCode.Identifier.Value = Convert.ToString(value);
                                break;
                            // Unknown field numbers are logged and skipped, and the method still
                            // reports true.
                            default:
                                _logger.logger.Warn("Can not find:" + position);
                                break;
                        }

                    }
                    // This is reached whether or not a field matched, so true means only that the
                    // arguments were non-null, not that anything was written.
                    returnValue = true;
                }

            }
            catch (Exception ex)
            {
                // The log line joins position, a literal colon, value, message and stack trace
                // with commas; for "PID-5" and "abc" it starts "error PID-5,:,abc,". The bare
                // throw passes the exception on to the caller, so a failure never becomes a false
                // result.
                _logger.logger.Error(string.Format("error {0},{1},{2},{3},{4}", position, ":", value, ex.Message.ToString(), ex.StackTrace));
                throw;
            }
            return returnValue;
        }

        /// <summary>
        /// Writes a timestamp into PV1-44, the admit time, or into the first repetition of PV1-45,
        /// the discharge time. DateTime is a value type and cannot be null, so only position and
        /// pv1 are checked. Parts after the field number are ignored, so "PV1-44-1" also writes the
        /// admit time.
        /// </summary>
        private bool SetContentToPV1(DateTime value, string position, ref PV1 pv1)
        {
            var returnValue = false;
            try
            {
                if (position != null && pv1 != null)
                {
                    string[] tempPosition = position.Split('-');
                    // Uses the same case-sensitive prefix test as the PID writer: positions for
                    // other segments return true with no warning.
                    if (tempPosition[0].Equals("PV1") && tempPosition.Length > 1)
                    {
                        switch (tempPosition[1])
                        {
                            case "44":
                                // SetLongDateWithSecond fills the timestamp component from value,
                                // with the time of day down to seconds.
                                pv1.AdmitDateTime.Time.SetLongDateWithSecond(value);
                                break;
                            case "45":
                                pv1.GetDischargeDateTime(0).Time.SetLongDateWithSecond(value);
                                break;
                            default:
                                // Any other field, including text fields such as "PV1-2", is only
                                // logged here; those fields are handled by the string overload.
                                _logger.logger.Warn("Can not find:" + position);
                                break;
                        }
                    }
                    // True even when no field matched, as in the PID writer.
                    returnValue = true;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged here, without the position, before the
                // exception goes to the caller.
                _logger.logger.Error(ex.Message.ToString());
                throw ex;
            }
            return returnValue;
        }

        /// <summary>
        /// String overload of the PV1 writer; overload resolution picks it when a string is passed,
        /// so a null string reaches this method and returns false. For example, "PV1-3-2" selects
        /// AssignedPatientLocation.Room, and a bare "PV1-3" writes the point of care.
        /// </summary>
        private bool SetContentToPV1(string value, string position, ref PV1 pv1)
        {
            var returnValue = false;
            try
            {
                if (value != null && position != null && pv1 != null)
                {
                    string[] tempPosition = position.Split('-');
                    if (tempPosition[0].Equals("PV1") && tempPosition.Length > 1)
                    {
                        // The matched fields are 2, 3, 4, 5, 7, 14, 15, 17, 18, 19, 20, 21 and 22;
                        // all others, including 44 and 45 passed as text, reach the default
                        // warning.
                        switch (tempPosition[1])
                        {
                            case "2":
                                pv1.PatientClass.Value = Convert.ToString(value);
                                break;
                            case "3":
                                // PV1-3 maps components 1 through 9 onto the assigned location,
                                // with component 4 going to the namespace part of the facility;
                                // component 10 or higher logs a warning.
                                if (tempPosition.Length > 2)
                                {
                                    switch (tempPosition[2])
                                    {
                                        case "1":
                                            pv1.AssignedPatientLocation.PointOfCare.Value = Convert.ToString(value);
                                            break;
                                        case "2":
                                            pv1.AssignedPatientLocation.Room.Value = Convert.ToString(value);
                                            break;
                                        case "3":
                                            pv1.AssignedPatientLocation.Bed.Value = Convert.ToString(value);
                                            break;
                                        case "4":
                                            pv1.AssignedPatientLocation.Facility.NamespaceID.Value = Convert.ToString(value);
                                            break;
                                        case "5":
                                            pv1.AssignedPatientLocation.LocationStatus.Value = Convert.ToString(value);
                                            break;
                                        case "6":
                                            pv1.AssignedPatientLocation.PersonLocationType.Value = Convert.ToString(value);
                                            break;
                                        case "7":
                                            pv1.AssignedPatientLocation.Building.Value = Convert.ToString(value);
                                            break;
                                        case "8":
                                            pv1.AssignedPatientLocation.Floor.Value = Convert.ToString(value);
                                            break;
                                        case "9":
                                            pv1.AssignedPatientLocation.LocationDescription.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            _logger.logger.Warn("can not find the:" + position);
                                            break;
                                    }
                                }
                                else
                                {
                                    // As in the PID writer, only the two-part form reaches this
                                    // switch, so case 2 always matches.
                                    switch (tempPosition.Length)
                                    {
                                        case 2:
                                            pv1.AssignedPatientLocation.PointOfCare.Value = Convert.ToString(value);
                                            break;
                                    }
                                }
                                break;
                            case "4":
                                pv1.AdmissionType.Value = Convert.ToString(value);
                                break;
                            case "5":
                                if (tempPosition.Length > 2)
                                {
                                    switch (tempPosition[2])
                                    {
                                        case "1":
                                            pv1.PreadmitNumber.IDNumber.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            _logger.logger.Warn("can not find the:" + position);
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (tempPosition.Length)
                                    {
                                        case 2:
                                            pv1.PreadmitNumber.IDNumber.Value = Convert.ToString(value);
                                            break;
                                    }
                                }
                                break;
                            case "7":
                                // Only the ID number of the first attending doctor repetition is
                                // written, and any component part in the position is ignored.
                                pv1.GetAttendingDoctor(0).IDNumber.Value = Convert.ToString(value);
                                break;
                            case "14":
                                pv1.AdmitSource.Value = Convert.ToString(value);
                                break;
                            case "15":
                                // Writes the first repetition of the ambulatory status list.
                                pv1.GetAmbulatoryStatus(0).Value = Convert.ToString(value);
                                break;
                            case "17":
                                // PV1-17 and PV1-19 accept only component 1, or the bare field
                                // form; any other component logs a warning.
                                if (tempPosition.Length > 2)
                                {
                                    switch (tempPosition[2])
                                    {
                                        case "1":
                                            pv1.GetAdmittingDoctor(0).IDNumber.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            _logger.logger.Warn("can not find the:" + position);
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (tempPosition.Length)
                                    {
                                        case 2:
                                            pv1.GetAdmittingDoctor(0).IDNumber.Value = Convert.ToString(value);
                                            break;
                                    }
                                }
                                break;
                            case "18":
                                pv1.PatientType.Value = Convert.ToString(value);
                                break;
                            case "19":
                                if (tempPosition.Length > 2)
                                {
                                    switch (tempPosition[2])
                                    {
                                        case "1":
                                            pv1.VisitNumber.IDNumber.Value = Convert.ToString(value);
                                            break;
                                        default:
                                            _logger.logger.Warn("can not find the:" + position);
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (tempPosition.Length)
                                    {
                                        case 2:
                                            pv1.VisitNumber.IDNumber.Value = Convert.ToString(value);
                                            break;
                                    }
                                }
                                break;
                            case "20":
                                // This component switch has no default case, so "PV1-20-2" writes
                                // nothing and logs nothing, yet the method still returns true.
                                if (tempPosition.Length > 2)
                                {
                                    switch (tempPosition[2])
                                    {
                                        case "1":
                                            pv1.GetFinancialClass(0).FinancialClassCode.Value = Convert.ToString(value);
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (tempPosition.Length)
                                    {
                                        case 2:
                                            pv1.GetFinancialClass(0).FinancialClassCode.Value = Convert.ToString(value);
                                            break;
                                    }
                                }
                                break;
                            case "21":
                                pv1.ChargePriceIndicator.Value = Convert.ToString(value);
                                break;
                            case "22":
                                pv1.CourtesyCode.Value = Convert.ToString(value);
                                break;
                            default:
                                _logger.logger.Warn("Can not find:" + position);
                                break;
                        }
                    }
                    // Set for matched and unmatched fields alike.
                    returnValue = true;
                }
            }
            catch (Exception ex)
            {
                // Position, a colon, value and message are joined with no separator between value
                // and message; for example, "PV1-2", "I" and the message "boom" log "PV1-2:Iboom".
                _logger.logger.Error(position + ":" + value + ex.Message.ToString());
                throw ex;
            }
            return returnValue;
        }

        /// <summary>
        /// Writes ORC values, with field 2, the entity identifier of the placer order number, as
        /// the only mapped field. value is an object converted with Convert.ToString, so the
        /// integer 42 is stored as "42". Any component part after the field number is ignored.
        /// </summary>
        private bool SetContentToORC(object value, string position, ref ORC orc)
        {
            var returnvalue = false;
            try
            {
                if (value != null && position != null && orc != null)
                {
                    string[] tempPosition = position.Split('-');
                    // Only the part count is checked: tempPosition[0] is not compared with "ORC",
                    // so "OBR-2" or "X-2" also writes ORC-2.
                    if (tempPosition.Length > 1)
                    {
                        switch (tempPosition[1])
                        {
                            case "2":
                                orc.PlacerOrderNumber.EntityIdentifier.Value = Convert.ToString(value);
                                break;
                            default:
                                _logger.logger.Warn("Can not find:" + position);
                                break;
                        }
                    }
                    // True whether or not field 2 was matched.
                    returnvalue = true;
                }

            }
            catch (Exception ex)
            {
                // Logs a fixed text, the position and the message, then passes the exception to
                // the caller.
                _logger.logger.Error("Encoder the message error:" + position + ex.Message.ToString());
                throw ex;
            }
            return returnvalue;
        }

        /// <summary>
        /// Writes a timestamp into one of six OBR date and time fields: 6, 7, 8, 14, 22 or 36. As
        /// in the PV1 timestamp overload, only position and obr are null-checked, and any component
        /// part after the field number is ignored.
        /// </summary>
        private bool SetContentToOBR(DateTime value, string position, ref OBR obr)
        {
            var returnValue = false;
            try
            {
                if (position != null && obr != null)
                {
                    string[] tempPosition = position.Split('-');
                    // Ordinal, case-sensitive prefix test; a position for another segment returns
                    // true and writes nothing.
                    if (tempPosition[0].Equals("OBR") && tempPosition.Length > 1)
                    {
                        // For example, "OBR-7" sets ObservationDateTime from value, while "OBR-4"
                        // has no timestamp case and only logs a warning.
                        switch (tempPosition[1])
                        {
                            case "6":
                                obr.RequestedDateTime.Time.SetLongDateWithSecond(value);
                                break;
                            case "7":
                                obr.ObservationDateTime.Time.SetLongDateWithSecond(value);
                                break;
                            case "8":
                                obr.ObservationEndDateTime.Time.SetLongDateWithSecond(value);
                                break;
                            case "14":
                                obr.SpecimenReceivedDateTime.Time.SetLongDateWithSecond(value);
                                break;
                            case "22":
                                obr.ResultsRptStatusChngDateTime.Time.SetLongDateWithSecond(value);
                                break;
                            case "36":
                                obr.ScheduledDateTime.Time.SetLongDateWithSecond(value);
                                break;
                            default:
                                _logger.logger.Warn("Can not find:" + position);
                                break;
                        }
                    }
                    // True for matched and unmatched fields alike; false comes only from a null
                    // position or segment.
                    returnValue = true;
                }
            }
            catch (Exception ex)
            {
                // Logs position and message, then passes the exception on to the caller.
                _logger.logger.Error(position + ":" + ex.Message.ToString());
                throw ex;
            }
            return returnValue;
        }
    }
}
