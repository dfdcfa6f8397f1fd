/*
 * Converts HL7 v2.5 field datatypes into plain values and writes some values back. The
 * GetContentFromField overloads each take a composite field and a position string, such as "1" or
 * "2-1" for component and subcomponent, and return the selected piece. Datetime components are
 * passed to the TS overload, and person components go to GetOperatorInforFromCNN. Other methods
 * fill a PatInfor from DSP lines and PID name repetitions, stamp MSH headers from _config, and set
 * PID datetime fields addressed as "PID-n". Failures are written to _logger; some methods return
 * null or false, and others rethrow.
 */
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Util;
using NHapi.Model.V25.Message;
using NHapi.Model.V25.Segment;
using System;
using System.Net.Sockets;
using SolroRio.HIS;
using NHapi.Model.V25.Datatype;

namespace SolroRio.HL7
{
    public partial class Hl7Gateway:Gateway
    {
        #region 获取DateTime字段
        /// <summary>
        /// Returns null both when ts is null and when its time string is empty, so callers cannot
        /// tell a missing field from a blank one. A failure inside GetAsDate is logged and also
        /// turned into null.
        /// </summary>
        private DateTime? GetContentFromField(TS ts)
        {
            DateTime? value=null;
            try
            {
                if (ts != null)
                {
                    // Checking the raw string first means GetAsDate is only reached when there is
                    // text to parse.
                    if (!string.IsNullOrEmpty(ts.Time.Value))
                    {
                        value = ts.Time.GetAsDate();
                    }
                    else
                    {
                        value = null;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.logger.Error(string.Format("Parse DateTime Error:{0} {1}", ex.Message, ex.StackTrace));
                return null;
            }
            return value;

        }
        #endregion

        #region 获取TQ字段
        /// <summary>
        /// A position names a TQ component, optionally followed by a dash and a subcomponent; for
        /// example "2-2" is the explicit time interval inside the interval component. The return
        /// type is Object because results differ: most cases return a string, "4" and "5" return a
        /// boxed DateTime? from the TS overload, and "8" returns the Text datatype object itself
        /// rather than its string value.
        /// </summary>
        private Object GetContentFromField(TQ tq, string position)
        {
            try
            {
                if (tq != null)
                {
                    switch (position)
                    {
                        // Empty, "1" and "1-1" are treated alike, so a caller that gives no
                        // position gets the quantity.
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
                            // Delegating to the TS overload means an empty start time yields null
                            // rather than an empty string.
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
                // Reached for a null tq, for a position with no case (such as "6"), or for a
                // matched case whose component is absent.
                return null;
            }
            catch (Exception ex)
            {
                // Any exception from component access is logged and converted to null.
                _logger.logger.Error(string.Format("Parse DateTime Error:{0} {1}", ex.Message, ex.StackTrace));
                return null;
            }
        }
        #endregion

        #region 获取ID字段
        /// <summary>
        /// Splits an ID value on '^' and picks one piece by 1-based position. For example, value
        /// "A^B^C" with position "2" reads temp[1] and gives "B". An empty position returns the
        /// whole value unsplit, and an empty value is returned without splitting.
        /// </summary>
        private Object GetContentFromField(ID id, string postion)
        {
            Object result = null;
            if (id != null)
            {
                result = id.Value;
                // position is read through Length directly, so it must not be null.
                if (postion.Length > 0)
                {
                    if (!string.IsNullOrEmpty(id.Value))
                    {
                    string[] temp = id.Value.Split(new char[] { '^' });
                    // The position must parse as an integer from 1 up to the number of pieces.
                    // Otherwise int.Parse or the array index throws, and nothing in this method
                    // catches it.
                    result = temp[int.Parse(postion) - 1];
                    }
                }
            }
            return result;
        } 
        #endregion

        #region 获取DLN字段
        /// <summary>
        /// "0" is accepted as another name for the first component, alongside "" and "1". Any other
        /// position reaches default and returns null.
        /// </summary>
        private string GetContentFromField(NHapi.Model.V25.Datatype.DLN dln, string position)
        {
            string result = null;
            if (dln != null)
            {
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
                    default:
                        break;
                }
            }
            return result;
        }
        #endregion

        #region DLN+XPN+PPN
        #region 获取XPN字段
        /// <summary>
        /// Only the surname is ever read. Positions "" and "0" return it when it is non-empty, and
        /// every other position returns null.
        /// </summary>
        private string GetContentFromField(XPN xpn, string position)
        {
            string result = null;
            if (xpn != null)
            {
                // Equals is called on position itself, so a null position throws instead of
                // counting as empty.
                if ((position.Equals("0") || position.Length == 0) && !string.IsNullOrEmpty(xpn.FamilyName.Surname.Value))
                {
                    result = xpn.FamilyName.Surname.Value;
                }
            }
            return result;
        }
        #endregion

        #region 获取NDL字段
        /// <summary>
        /// Position "1" yields a Person built by GetOperatorInforFromCNN, "2" and "3" yield
        /// DateTime? values through the TS overload, and the other handled positions yield strings.
        /// Positions 7, 8 and 9, and any unlisted value, give null.
        /// </summary>
        private Object GetContentFromField(NDL ndl, string position)
        {
            Object result = null;
            if (ndl != null)
            {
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
                    default:
                        break;
                }

            }
            return result;
        }
        #endregion
        #region 获取PL字段
        /// <summary>
        /// A null pl returns null at once, so the switch can assume pl is present; each case still
        /// checks its own component.
        /// </summary>
        private string GetContentFromField(PL pl, string position)
        {
            string result = null;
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
                case "4":
                // "4" and "4-1" both read the namespace ID of the facility component.
                case "4-1":
                    if (pl.Facility != null && pl.Facility.NamespaceID != null)
                    {
                        result = pl.Facility.NamespaceID.Value;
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
                default:
                    break;
            }
            return result;
        }
        #endregion
        #endregion

        #region 获取XAD字段
        /// <summary>
        /// Unlike several other overloads, an empty position has no case here and returns null. The
        /// first street-address part needs "1" or "1-1".
        /// </summary>
        private string GetContentFromField(XAD xad, string position)
        {
            string result = null;
            if (xad != null)
            {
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
                    case "11":
                        result = xad.AddressRepresentationCode.Value;
                        break;
                    case "all":
                        // "all" joins street or mailing address, street name, city, state and
                        // country with a comma and a space. string.Format writes a null argument
                        // as an empty string, so a missing city gives a result shaped like "A, B,
                        // , D, E".
                        result = string.Format("{0}, {1}, {2}, {3}, {4}", xad.StreetAddress.StreetOrMailingAddress.Value, xad.StreetAddress.StreetName.Value, xad.City.Value, xad.StateOrProvince.Value, xad.Country.Value);
                        break;
                    default:
                        break;
                }
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Fills one PatInfor property from one DSP segment, using the set ID as the key. For
        /// example, set ID "2" writes the data line into BedNo. A missing set ID or data line
        /// leaves patientInfor unchanged.
        /// </summary>
        private void GetContentFromField(ref PatInfor patientInfor, DSP dsp)
        {

            // The null checks on SetIDDSP come before its Value is read, so the short-circuit
            // order of these tests matters.
            if (dsp.SetIDDSP == null || dsp.DataLine == null || string.IsNullOrEmpty(dsp.SetIDDSP.Value))
            {
                return;
            }
            switch (dsp.SetIDDSP.Value)
            {
                case "1":
                    patientInfor.InhospId = dsp.DataLine.Value;
                    break;
                case "2":
                    patientInfor.BedNo = dsp.DataLine.Value;
                    break;
                case "3":
                    // SetName receives the whole data line; how it is split into name parts is up
                    // to PatInfor.
                    patientInfor.SetName(dsp.DataLine.Value);
                    break;
                case "4":
                    // DateTime.Parse uses the current culture and throws on text it cannot read.
                    // No catch exists here, so the exception reaches the caller.
                    patientInfor.DoB = DateTime.Parse(dsp.DataLine.Value);
                    break;
                case "5":
                    patientInfor.Gender = dsp.DataLine.Value;
                    break;
                case "6":
                    patientInfor.Alias = dsp.DataLine.Value;
                    break;
                case "7":
                    patientInfor.Race = dsp.DataLine.Value;
                    break;
                case "8":
                    patientInfor.Address = dsp.DataLine.Value;
                    break;
                case "9":
                    patientInfor.Country = dsp.DataLine.Value;
                    break;
                case "10":
                    patientInfor.PhoneOfHome = dsp.DataLine.Value;
                    break;
                case "11":
                    patientInfor.PhoneOfBusiness = dsp.DataLine.Value;
                    break;
                case "12":
                    patientInfor.PhoneOfBusiness = dsp.DataLine.Value;
                    break;
                // Set IDs outside 1 to 12 are ignored.
                default:
                    break;
            }
        }

        /// <summary>
        /// Works in two modes. A non-empty position returns one component's string: 1 ID, 2
        /// surname, 3 given name, 4 further given names, 5 suffix, 6 prefix, 9 assigning-authority
        /// namespace. An empty position builds a Person from the ID and three name parts. Callers
        /// must cast the Object result to match the position they passed.
        /// </summary>
        public Object GetContentFromField(XCN xcn, string position)
        {
            Person person = null;
            if (xcn != null)
            {
                {

                    if (position.Length > 0)
                    {
                        switch (position)
                        {
                            case "1":
                                if (xcn.IDNumber != null)
                                {
                                    return xcn.IDNumber.Value;
                                }
                                break;
                            case "2":
                                if (xcn.FamilyName != null && xcn.FamilyName.Surname != null)
                                {
                                    return xcn.FamilyName.Surname.Value;
                                }
                                break;
                            case "3":
                                if (xcn.GivenName != null)
                                {
                                    return xcn.GivenName.Value;
                                }
                                break;
                            case "4":
                                if (xcn.SecondAndFurtherGivenNamesOrInitialsThereof != null)
                                {
                                    return xcn.SecondAndFurtherGivenNamesOrInitialsThereof.Value;
                                }
                                break;
                            case "5":
                                if (xcn.SuffixEgJRorIII != null)
                                {
                                    return xcn.SuffixEgJRorIII.Value;
                                }
                                break;
                            case "6":
                                if (xcn.PrefixEgDR != null)
                                {
                                    return xcn.PrefixEgDR.Value;
                                }
                                break;
                            case "9":
                                if (xcn.AssigningAuthority != null && xcn.AssigningAuthority.NamespaceID != null)
                                {
                                    return xcn.AssigningAuthority.NamespaceID.Value;
                                }
                                break;
                            default:
                                // An unhandled position, or a handled one whose component is null,
                                // drops out of the switch and returns person, which is still null.
                                break;
                        }
                    }
                    else
                    {
                        // The XCN ID number goes into PatientID. Suffix, prefix and assigning
                        // authority are not copied into the Person.
                        person = new Person();
                        if (xcn.IDNumber != null)
                        {
                            person.PatientID = xcn.IDNumber.Value;
                        }
                        if (xcn.FamilyName != null && xcn.FamilyName.Surname != null)
                        {
                            person.FamilyName = xcn.FamilyName.Surname.Value;
                        }
                        if (xcn.GivenName != null)
                        {
                            person.GivenName = xcn.GivenName.Value;
                        }
                        if (xcn.SecondAndFurtherGivenNamesOrInitialsThereof != null)
                        {
                            person.MiddleName = xcn.SecondAndFurtherGivenNamesOrInitialsThereof.Value;
                        }
                    }
                }
            }
            return person;
        }

        /// <summary>
        /// Builds a Person whenever cnn is non-null, even if every component is null, so a non-null
        /// result does not mean any field was set. FamilyName is read here as a direct value,
        /// whereas the XCN overload reads it through Surname.
        /// </summary>
        public Person GetOperatorInforFromCNN(CNN cnn)
        {
            Person person = null;
            if (cnn != null)
            {
                person = new Person();
                if (cnn.IDNumber != null)
                {
                    person.PatientID = cnn.IDNumber.Value;
                }
                if (cnn.FamilyName != null && cnn.FamilyName != null)
                {
                    person.FamilyName = cnn.FamilyName.Value;
                }
                if (cnn.GivenName != null)
                {
                    person.GivenName = cnn.GivenName.Value;
                }
                if (cnn.SecondAndFurtherGivenNamesOrInitialsThereof != null)
                {
                    person.MiddleName = cnn.SecondAndFurtherGivenNamesOrInitialsThereof.Value;
                }

            }
            return person;
        }

        /// <summary>
        /// Reads only the first repetition of patient name, alias and mother's maiden name; later
        /// repetitions are ignored. Returns true on success, or false after logging an exception.
        /// Properties assigned before the failure stay in place.
        /// </summary>
        public bool GetPatientInforFromXPN(ref PatInfor patientInfor, PID pid)
        {
            PersonInforSetting PerSetting = PersonInforSetting.Default;
            try
            {
                if (pid.PatientNameRepetitionsUsed > 0)
                {
                    // Name parts are copied separately and unformatted, while the alias and maiden
                    // name below are each joined into one string.
                    patientInfor.FamilyName = pid.GetPatientName(0).FamilyName.Surname.Value;
                    patientInfor.GivenName = pid.GetPatientName(0).GivenName.Value;
                    patientInfor.MiddleName = pid.GetPatientName(0).SecondAndFurtherGivenNamesOrInitialsThereof.Value;
                }

                if (pid.PatientAliasRepetitionsUsed > 0)
                {
                    // firstPosForName sets the word order. "GivenName" gives given, middle,
                    // family; any other value gives family, given, middle.
                    if (PerSetting.firstPosForName.Equals("GivenName"))
                    {
                        // Trim removes only outer spaces. Given "Ann", an empty middle name and
                        // family "Lee" give "Ann  Lee", with two inner spaces. With the family
                        // name also empty, "Ann  " trims to "Ann".
                        patientInfor.Alias = string.Format("{0} {1} {2}",
                            pid.GetPatientAlias(0).GivenName.Value,
                            pid.GetPatientAlias(0).SecondAndFurtherGivenNamesOrInitialsThereof.Value,
                            pid.GetPatientAlias(0).FamilyName.Surname.Value).Trim();
                    }
                    else
                    {
                        patientInfor.Alias = string.Format("{0} {1} {2}",
                            pid.GetPatientAlias(0).FamilyName.Surname.Value,
                            pid.GetPatientAlias(0).GivenName.Value,
                            pid.GetPatientAlias(0).SecondAndFurtherGivenNamesOrInitialsThereof.Value).Trim();
                    }
                }
                
                if (pid.MotherSMaidenNameRepetitionsUsed > 0)
                {
                    if (PerSetting.firstPosForName.Equals("GivenName"))
                    {
                        patientInfor.MotherSMaidenName = string.Format("{0} {1} {2}",
                            pid.GetMotherSMaidenName(0).GivenName.Value,
                            pid.GetMotherSMaidenName(0).SecondAndFurtherGivenNamesOrInitialsThereof.Value,
                            pid.GetMotherSMaidenName(0).FamilyName.Surname.Value).Trim();
                    }
                    else
                    {
                        patientInfor.MotherSMaidenName = string.Format("{0} {1} {2}",
                            pid.GetMotherSMaidenName(0).FamilyName.Surname.Value,
                            pid.GetMotherSMaidenName(0).GivenName.Value,
                            pid.GetMotherSMaidenName(0).SecondAndFurtherGivenNamesOrInitialsThereof.Value).Trim();
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                _logger.logger.Error(ex.Message + "\n" + ex.StackTrace);
                return false;
            }
        }

        #region 写入时封装HL7数据消息
        /// <summary>
        /// Overload for messages not marked as coming from the HIS; the same as passing false.
        /// </summary>
        private bool SetContentInforToMSH(MSH msh, string Version)
        {
         return   SetContentInforToMSH(msh, Version, false);
        }
        /// <summary>
        /// Stamps routing IDs, control ID, version, separators, timestamp, processing ID and
        /// character set onto msh from _config. When isFromHis is set, the His_-prefixed sender and
        /// receiver settings are used, and the control ID is a fixed configured value instead of a
        /// generated one.
        /// </summary>
        private bool SetContentInforToMSH(MSH msh, string Version, bool isFromHis)
        {
            bool ret = false;
            // A single UTC reading feeds both the control ID and DateTimeOfMessage, so the two
            // always agree.
            DateTime dtmp = DateTime.UtcNow;
            AppSettings setting = AppSettings.Default;

            try
            {
                if (isFromHis)
                {


                    msh.SendingApplication.NamespaceID.Value = _config.His_gatewayID;
                    msh.SendingFacility.NamespaceID.Value = _config.His_gatewayFacility;
                    msh.ReceivingApplication.NamespaceID.Value = _config.His_hisID;
                    msh.ReceivingFacility.NamespaceID.Value = _config.His_hisFacility;

                    msh.MessageControlID.Value = _config.His_MessageControlID;
                   
                }
                else
                {


                     msh.SendingApplication.NamespaceID.Value = _config.gatewayID;
                    msh.SendingFacility.NamespaceID.Value = _config.gatewayFacility;
                    msh.ReceivingApplication.NamespaceID.Value = _config.hisID;
                    msh.ReceivingFacility.NamespaceID.Value = _config.hisFacility;
                    // The control ID is the UTC time down to milliseconds, 17 digits long, so two
                    // messages built in the same millisecond get the same ID.
                    msh.MessageControlID.Value = dtmp.ToString("yyyyMMddHHmmssfff");
                }
                msh.VersionID.VersionID.Value = Version;
                msh.FieldSeparator.Value = _config.FieldSeparator;
                msh.EncodingCharacters.Value = _config.EncodingCharacters;
                msh.DateTimeOfMessage.Time.SetLongDateWithSecond(dtmp);
                msh.ProcessingID.ProcessingID.Value = _config.ProcessingID;
                // Only the first repetition of the character set field is written.
                msh.GetCharacterSet(0).Value = _config.encode;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and rethrown, so the caller must handle the failure.
                _logger.logger.Error(ex.Message + ex.StackTrace);
                throw ex;
            }
            return ret;
        }
        #endregion

        #region 写入数据

        /// <summary>
        /// position has the form "SEGMENT-field", such as "PID-7". The text is split on '-', the
        /// first part must be "PID", and the second picks the field: 7 is birth, 29 is death and 33
        /// is last update. Each is written with SetLongDateWithSecond.
        /// </summary>
        private bool SetContentToPID(DateTime value, string position, ref PID pid)
        {
            bool ret = false;
            try
            {
                if (position != null && pid != null)
                {
                    string[] pos = position.Split(new char[] { '-' });
                    // A prefix other than PID, or a position with no dash, skips the switch
                    // without any warning.
                    if (pos[0].Equals("PID") && pos.Length > 1)
                    {
                        switch (pos[1])
                        {
                            case "7":
                                pid.DateTimeOfBirth.Time.SetLongDateWithSecond(value);
                                break;
                            case "29":
                                pid.PatientDeathDateAndTime.Time.SetLongDateWithSecond(value);
                                break;
                            case "33":
                                pid.LastUpdateDateTime.Time.SetLongDateWithSecond(value);
                                break;
                            default:
                                _logger.logger.Warn("Can not find:" + position);
                                break;
                        }
                    }
                    // ret becomes true whenever position and pid are non-null. This includes the
                    // cases where the prefix was not PID or the field number was only logged as
                    // unknown, so it reports that the inputs were present, not that a field was
                    // written.
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged together with the position and rethrown to the caller.
                _logger.logger.Error(position + ":" + ex.ToString());
                throw ex;
            }
            return ret;
        }

        #endregion
    }
}
