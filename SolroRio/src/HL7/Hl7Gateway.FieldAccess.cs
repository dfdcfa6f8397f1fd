/*
 * Moves data between NHapi HL7 v2.5 segment and datatype objects and the gateway's own patient and
 * person records. The reading methods copy a DSP row, an XCN or CNN, a CX identifier, or the name
 * fields of a PID into ParameterDefine.PatInfor, Person or PatientIdentifier.
 * PersonInforSetting.Default decides whether family and given name are swapped while copying. On
 * the writing side, SetContentInforToMSH fills a message header from the gateway config, and
 * SetContenToField picks a per-type setter by the field's HL7 type name and places one value at a
 * component position. In the setters here, positions are strings where "" and "1" both mean the
 * first component, and success is reported through a bool rather than an exception.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using NHapi.Model.V25.Datatype;
using NHapi.Model.V25.Group;
using NHapi.Model.V25.Segment;
using NHapi.Model.V25.Message;
using NHapi.Base.Model;
using NHapi.Base.Parser;

namespace SolroRio.HL7
{
    public partial class Hl7Gateway : Gateway
    {
        #region 协议解析
        /// <summary>
        /// Fills one field of the patient record from a single DSP row. DSP-1 (set ID) is a fixed
        /// key saying which record field DSP-3 (data line) goes to; for example, set ID "2" with
        /// data line "12" sets AssignedLocation.BedNo to "12". Rows with a missing set ID or data
        /// line, or an empty set ID, are ignored, and so are set IDs outside "1" to "12". The
        /// caller's record is updated in place, so repeated calls over many rows build up one
        /// record.
        /// </summary>
        private void GetContentFromField(ref ParameterDefine.PatInfor patientInfor, DSP dsp)
        {
            if (dsp.SetIDDSP == null ||
                dsp.DataLine == null ||
                string.IsNullOrEmpty(dsp.SetIDDSP.Value))
                return;
            switch (dsp.SetIDDSP.Value)
            {
                case "1":
                    patientInfor.InhospId = dsp.DataLine.Value;
                    break;
                case "2":
                    // Writes into the nested AssignedLocation object, so that object must already
                    // exist on the record; the same holds for Alias and Address below.
                    patientInfor.AssignedLocation.BedNo = dsp.DataLine.Value;
                    break;
                case "3":
                    patientInfor.FamilyName = dsp.DataLine.Value;
                    break;
                case "4":
                    // DateTime.Parse throws FormatException on text it cannot read, and nothing in
                    // this method catches it, so a bad birth date reaches the caller as an
                    // exception.
                    patientInfor.DoB = DateTime.Parse(dsp.DataLine.Value);
                    break;
                case "5":
                    // Sex codes are the HL7 administrative sex letters; an empty or unrecognised
                    // code leaves Gender as it was.
                    string sex = dsp.DataLine.Value;
                    if (!string.IsNullOrEmpty(sex))
                    {
                        switch (sex)
                        {
                            case "F":
                                patientInfor.Gender = Gender.Female;
                                break;
                            case "M":
                                patientInfor.Gender = Gender.Male;
                                break;
                            case "O":
                                patientInfor.Gender = Gender.Other;
                                break;
                            case "A":
                                patientInfor.Gender = Gender.Ambiguous;
                                break;
                            case "N":
                                patientInfor.Gender = Gender.NotApplicable;
                                break;
                            case "U":
                                patientInfor.Gender = Gender.Unknown;
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case "6":
                    patientInfor.Alias.PatientID = dsp.DataLine.Value;
                    break;
                case "7":
                    patientInfor.Race = dsp.DataLine.Value;
                    break;
                case "8":
                    patientInfor.Address.StreetAddress = dsp.DataLine.Value;
                    break;
                case "9":
                    patientInfor.Address.Country = dsp.DataLine.Value;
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
                default:
                    break;
            }
        }
        /// <summary>
        /// Reads an XCN either as one component or as a whole Person. With a non-empty position it
        /// returns that component's text as an object. Position "2" goes through GetContentFromFN
        /// so that subposition picks a part of the family name, and "9" returns the assigning
        /// authority's namespace ID. Any position not listed, such as "7", falls out of the switch
        /// and returns the still-null person. With an empty position it returns a new Person built
        /// from the components present. A null xcn yields null, and position must not be null
        /// because its Length is read first.
        /// </summary>
        public object GetContentFromField(XCN xcn, string position, string subposition)
        {
            ParameterDefine.Person person = null;
            if (xcn != null)
            {
                if (position.Length > 0)
                {
                    switch (position)
                    {
                        case "1":
                            if (xcn.IDNumber != null)
                                return xcn.IDNumber.Value;
                            else
                                return null;
                        case "2":
                            if (xcn.FamilyName != null)
                                return GetContentFromFN(xcn.FamilyName, subposition);
                            else
                                return null;
                        case "3":
                            if (xcn.GivenName != null)
                                return xcn.GivenName.Value;
                            else
                                return null;
                        case "4":
                            if (xcn.SecondAndFurtherGivenNamesOrInitialsThereof != null)
                                return xcn.SecondAndFurtherGivenNamesOrInitialsThereof.Value;
                            else
                                return null;
                        case "5":
                            if (xcn.SuffixEgJRorIII != null)
                                return xcn.SuffixEgJRorIII.Value;
                            else
                                return null;
                        case "6":
                            if (xcn.PrefixEgDR != null)
                                return xcn.PrefixEgDR.Value;
                            else
                                return null;
                        case "9":
                            if (xcn.AssigningAuthority != null &&
                                xcn.AssigningAuthority.NamespaceID != null)
                                return xcn.AssigningAuthority.NamespaceID.Value;
                            else
                                return null;
                        default:
                            break;
                    }
                }
                else
                {
                    // Each component is copied only when its object is non-null, so absent parts
                    // leave the Person's defaults; the surname comes from FamilyName's Surname
                    // sub-part only.
                    person = new ParameterDefine.Person();
                    if (xcn.IDNumber != null)
                        person.PatientID = xcn.IDNumber.Value;
                    if (xcn.FamilyName != null &&
                        xcn.FamilyName.Surname != null)
                        person.FamilyName = xcn.FamilyName.Surname.Value;
                    if (xcn.GivenName != null)
                        person.GivenName = xcn.GivenName.Value;
                    if (xcn.SecondAndFurtherGivenNamesOrInitialsThereof != null)
                        person.MiddleName = xcn.SecondAndFurtherGivenNamesOrInitialsThereof.Value;
                    if (xcn.SuffixEgJRorIII != null)
                        person.Suffix = xcn.SuffixEgJRorIII.Value;
                    if (xcn.PrefixEgDR != null)
                        person.Prefix = xcn.PrefixEgDR.Value;
                    if (xcn.NameTypeCode != null)
                        person.NameTypeCode = xcn.NameTypeCode.Value;
                }
            }
            return person;
        }
        /// <summary>
        /// Returns one part of an FN family name as an object, with an empty position and "1" both
        /// giving the surname; for example, position "5" returns the surname taken from the partner
        /// or spouse. A null fn or an unlisted position returns null.
        /// </summary>
        public object GetContentFromFN(FN fn, string position)
        {
            object result = null;
            if (fn != null)
            {
                // 我们默认返回的是Surname 姓
                switch (position)
                {
                    case "":
                    case "1":
                        result = fn.Surname.Value;
                        break;
                    case "2":
                        result = fn.OwnSurnamePrefix.Value;
                        break;
                    case "3":
                        result = fn.OwnSurname.Value;
                        break;
                    case "4":
                        result = fn.SurnamePrefixFromPartnerSpouse.Value;
                        break;
                    case "5":
                        result = fn.SurnameFromPartnerSpouse.Value;
                        break;
                    default:
                        break;
                }
            }

            return result;
        }
        /// <summary>
        /// Builds a Person from a CNN by copying the ID number into PatientID and the family, given
        /// and middle names. Components not set in the CNN stay at the Person's defaults. A null
        /// cnn returns null rather than an empty Person, so callers must check the result.
        /// </summary>
        public ParameterDefine.Person GetOperatorInforFromCNN(CNN cnn)
        {
            ParameterDefine.Person person = null;
            if (cnn != null)
            {
                person = new ParameterDefine.Person();
                if (cnn.IDNumber != null)
                    person.PatientID = cnn.IDNumber.Value;
                if (cnn.FamilyName != null &&
                    cnn.FamilyName != null)
                    person.FamilyName = cnn.FamilyName.Value;
                if (cnn.GivenName != null)
                    person.GivenName = cnn.GivenName.Value;
                if (cnn.SecondAndFurtherGivenNamesOrInitialsThereof != null)
                    person.MiddleName = cnn.SecondAndFurtherGivenNamesOrInitialsThereof.Value;
            }
            return person;
        }
        /// <summary>
        /// Copies the components of a CX identifier into the caller's PatientIdentifier and returns
        /// true if at least one non-empty component was copied. Empty components are skipped, so
        /// they never overwrite values already in Identifier. The assigning authority and facility
        /// are each read only when their object is non-null. Any exception is logged and makes the
        /// result false, but fields assigned before it stay assigned.
        /// </summary>
        private bool GetPatientIDListFromCX(
            ref ParameterDefine.PatientIdentifier Identifier,
            CX cx)
        {
            bool flag = false;
            try
            {
                if (cx != null)
                {
                    if (!string.IsNullOrEmpty(cx.IDNumber.Value))
                    {
                        Identifier.Id = cx.IDNumber.Value;
                        flag = true;
                    }
                    if (!string.IsNullOrEmpty(cx.CheckDigit.Value))
                    {
                        Identifier.CheckDigit = cx.CheckDigit.Value;
                        flag = true;
                    }
                    // The check digit scheme component is stored in the identifier's CodeID, not
                    // in a field named after the scheme.
                    if (!string.IsNullOrEmpty(cx.CheckDigitScheme.Value))
                    {
                        Identifier.CodeID = cx.CheckDigitScheme.Value;
                        flag = true;
                    }
                    if (cx.AssigningAuthority != null)
                    {
                        if (!string.IsNullOrEmpty(cx.AssigningAuthority.NamespaceID.Value))
                        {
                            Identifier.AssignAuthority.ID = cx.AssigningAuthority.NamespaceID.Value;
                            flag = true;
                        }
                        if (!string.IsNullOrEmpty(cx.AssigningAuthority.UniversalID.Value))
                        {
                            Identifier.AssignAuthority.Info = cx.AssigningAuthority.UniversalID.Value;
                            flag = true;
                        }
                        if (!string.IsNullOrEmpty(cx.AssigningAuthority.UniversalIDType.Value))
                        {
                            Identifier.AssignAuthority.Type = cx.AssigningAuthority.UniversalIDType.Value;
                            flag = true;
                        }
                    }
                    if (!string.IsNullOrEmpty(cx.IdentifierTypeCode.Value))
                    {
                        Identifier.IDTypeCode = cx.IdentifierTypeCode.Value;
                        flag = true;
                    }

                    // Assigning facility maps its namespace ID, universal ID and universal ID type
                    // to AssignFacility's ID, Info and Type, mirroring the assigning authority
                    // block above.
                    if (cx.AssigningFacility != null)
                    {
                        if (!string.IsNullOrEmpty(cx.AssigningFacility.NamespaceID.Value))
                        {
                            Identifier.AssignFacility.ID = cx.AssigningFacility.NamespaceID.Value;
                            flag = true;
                        }
                        if (!string.IsNullOrEmpty(cx.AssigningFacility.UniversalID.Value))
                        {
                            Identifier.AssignFacility.Info = cx.AssigningFacility.UniversalID.Value;
                            flag = true;
                        }
                        if (!string.IsNullOrEmpty(cx.AssigningFacility.UniversalIDType.Value))
                        {
                            Identifier.AssignFacility.Type = cx.AssigningFacility.UniversalIDType.Value;
                            flag = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.logger.Error(ex.StackTrace.ToString(), ex.Message.ToString());
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// Copies the first repetition of patient name, alias and mother's maiden name from a PID
        /// into the patient record; later repetitions are not read. When the FirstPosForName
        /// setting is exactly "GivenName", family and given name are swapped on the way in. For
        /// example, a name with surname "Li" and given name "Wei" gives FamilyName "Wei" and
        /// GivenName "Li". Middle name, suffix, prefix, degree and name type are copied as they
        /// are, empty values included. Returns true unless an exception occurs; in that case it
        /// logs the error and returns false, keeping any earlier assignments.
        /// </summary>
        public bool GetPatientInforFromXPN(ref ParameterDefine.PatInfor patientInfor, PID pid)
        {
            // The setting is read on every call, so a change to FirstPosForName applies from the
            // next call onward.
            PersonInforSetting pset = PersonInforSetting.Default;
            try
            {
                // Each block is guarded by its repetition count, so a PID without that field
                // leaves the matching part of the record untouched instead of writing empty text.
                if (pid.PatientNameRepetitionsUsed > 0)
                {
                    if (!string.IsNullOrEmpty(pset.FirstPosForName) &&
                        pset.FirstPosForName.Equals("GivenName"))
                    {
                        patientInfor.FamilyName = pid.GetPatientName(0).GivenName.Value;
                        patientInfor.GivenName = pid.GetPatientName(0).FamilyName.Surname.Value;
                    }
                    else
                    {
                        patientInfor.FamilyName = pid.GetPatientName(0).FamilyName.Surname.Value;
                        patientInfor.GivenName = pid.GetPatientName(0).GivenName.Value;
                    }
                    patientInfor.MiddleName = pid.GetPatientName(0).SecondAndFurtherGivenNamesOrInitialsThereof.Value;
                    patientInfor.Suffix = pid.GetPatientName(0).SuffixEgJRorIII.Value;
                    patientInfor.Prefix = pid.GetPatientName(0).PrefixEgDR.Value;
                    patientInfor.Degree = pid.GetPatientName(0).DegreeEgMD.Value;
                    patientInfor.NameTypeCode = pid.GetPatientName(0).NameTypeCode.Value;
                }
                // Alias follows the same swap rule and writes into patientInfor.Alias.
                if (pid.PatientAliasRepetitionsUsed > 0)
                {
                    if (!string.IsNullOrEmpty(pset.FirstPosForName) &&
                        pset.FirstPosForName.Equals("GivenName"))
                    {
                        patientInfor.Alias.FamilyName = pid.GetPatientAlias(0).GivenName.Value;
                        patientInfor.Alias.GivenName = pid.GetPatientAlias(0).FamilyName.Surname.Value;
                    }
                    else
                    {
                        patientInfor.Alias.FamilyName = pid.GetPatientAlias(0).FamilyName.Surname.Value;
                        patientInfor.Alias.GivenName = pid.GetPatientAlias(0).GivenName.Value;
                    }
                    patientInfor.Alias.MiddleName = pid.GetPatientAlias(0).SecondAndFurtherGivenNamesOrInitialsThereof.Value;
                    patientInfor.Alias.Suffix = pid.GetPatientAlias(0).SuffixEgJRorIII.Value;
                    patientInfor.Alias.Prefix = pid.GetPatientAlias(0).PrefixEgDR.Value;
                    patientInfor.Alias.Degree = pid.GetPatientAlias(0).DegreeEgMD.Value;
                    patientInfor.Alias.NameTypeCode = pid.GetPatientAlias(0).NameTypeCode.Value;
                }
                // Mother's maiden name follows the same swap rule and writes into
                // patientInfor.MotherSMaidenName.
                if (pid.MotherSMaidenNameRepetitionsUsed > 0)
                {
                    if (!string.IsNullOrEmpty(pset.FirstPosForName) &&
                    pset.FirstPosForName.Equals("GivenName"))
                    {
                        patientInfor.MotherSMaidenName.FamilyName = pid.GetMotherSMaidenName(0).GivenName.Value;
                        patientInfor.MotherSMaidenName.GivenName = pid.GetMotherSMaidenName(0).FamilyName.Surname.Value;
                    }
                    else
                    {
                        patientInfor.MotherSMaidenName.FamilyName = pid.GetMotherSMaidenName(0).FamilyName.Surname.Value;
                        patientInfor.MotherSMaidenName.GivenName = pid.GetMotherSMaidenName(0).GivenName.Value;
                    }
                    patientInfor.MotherSMaidenName.MiddleName = pid.GetMotherSMaidenName(0).SecondAndFurtherGivenNamesOrInitialsThereof.Value;
                    patientInfor.MotherSMaidenName.Suffix = pid.GetMotherSMaidenName(0).SuffixEgJRorIII.Value;
                    patientInfor.MotherSMaidenName.Prefix = pid.GetMotherSMaidenName(0).PrefixEgDR.Value;
                    patientInfor.MotherSMaidenName.Degree = pid.GetMotherSMaidenName(0).DegreeEgMD.Value;
                    patientInfor.MotherSMaidenName.NameTypeCode = pid.GetMotherSMaidenName(0).NameTypeCode.Value;
                }
                return true;
            }
            catch (Exception ex)
            {
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
                return false;
            }
        }
        /// <summary>
        /// Fills an existing Person from an XCN. Returns false for a null person or XCN, or when an
        /// exception is logged. The ID and the family, given and middle names are written only when
        /// the source is non-empty, so an empty component keeps the value already in personInfo.
        /// Suffix, prefix, degree and name type are always overwritten, even with empty text. The
        /// FirstPosForName swap works as in GetPatientInforFromXPN.
        /// </summary>
        public bool GetPatientNameFromXCN(ParameterDefine.Person personInfo, XCN xcn)
        {
            PersonInforSetting pset = PersonInforSetting.Default;
            try
            {
                if (personInfo == null || xcn == null)
                    return false;

                if (!string.IsNullOrEmpty(xcn.IDNumber.Value))
                {
                    personInfo.PatientID = xcn.IDNumber.Value;
                }

                // With the swap active, a surname "Li" and given name "Wei" end up as GivenName
                // "Li" and FamilyName "Wei".
                if (!string.IsNullOrEmpty(pset.FirstPosForName) &&
                    pset.FirstPosForName.Equals("GivenName"))
                {
                    if (!string.IsNullOrEmpty(xcn.FamilyName.Surname.Value))
                        personInfo.GivenName = xcn.FamilyName.Surname.Value;
                    if (!string.IsNullOrEmpty(xcn.GivenName.Value))
                        personInfo.FamilyName = xcn.GivenName.Value;
                }
                else
                {
                    if (!string.IsNullOrEmpty(xcn.GivenName.Value))
                        personInfo.GivenName = xcn.GivenName.Value;
                    if (!string.IsNullOrEmpty(xcn.FamilyName.Surname.Value))
                        personInfo.FamilyName = xcn.FamilyName.Surname.Value;
                }

                if (!string.IsNullOrEmpty(xcn.SecondAndFurtherGivenNamesOrInitialsThereof.Value))
                {
                    personInfo.MiddleName = xcn.SecondAndFurtherGivenNamesOrInitialsThereof.Value;
                }
                personInfo.Suffix = xcn.SuffixEgJRorIII.Value;
                personInfo.Prefix = xcn.PrefixEgDR.Value;
                personInfo.Degree = xcn.DegreeEgMD.Value;
                personInfo.NameTypeCode = xcn.NameTypeCode.Value;
            }
            catch (Exception ex)
            {
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
                return false;
            }
            return true;
        }
        #endregion

        #region 数据填充
        /// <summary>
        /// Shorthand for the three-argument overload with isFromHis set to false.
        /// </summary>
        private bool SetContentInforToMSH(MSH msh, string version)
        {
            return SetContentInforToMSH(msh, version, false);
        }
        /// <summary>
        /// Fills an MSH from the gateway config: sending and receiving applications and facilities,
        /// control ID, version, delimiters, timestamp, processing ID and first character set.
        /// isFromHis picks between two sets of config values. Only the non-HIS branch generates a
        /// control ID, and it builds it from the MSH-9 message code and trigger event already in
        /// the header, so MSH-9 must be set before this call. Returns true on success; any
        /// exception is logged and returns false, possibly with part of the header already written.
        /// </summary>
        private bool SetContentInforToMSH(MSH msh, string version, bool isFromHis)
        {
            bool rt = false;
            DateTime datetime = EncodeChangeDateTime(DateTime.Now);
            SystemSettings ss = SystemSettings.Default;
            try
            {
                if (isFromHis)
                {
                    msh.SendingApplication.NamespaceID.Value = this.config.His_gatewayID;
                    msh.SendingFacility.NamespaceID.Value = this.config.His_gatewayFacility;
                    msh.ReceivingApplication.NamespaceID.Value = this.config.His_hisID;
                    msh.ReceivingFacility.NamespaceID.Value = this.config.His_hisFacility;
                    msh.MessageControlID.Value = this.config.His_MessageControlID;
                }
                else
                {
                    msh.SendingApplication.NamespaceID.Value = this.config.GatewayID;
                    msh.SendingFacility.NamespaceID.Value = this.config.GatewayFacility;
                    msh.ReceivingApplication.NamespaceID.Value = this.config.HisID;
                    msh.ReceivingFacility.NamespaceID.Value = this.config.HisFacility;
                    msh.MessageControlID.Value = CreateGatewayControlId((msh.MessageType.MessageCode.Value), msh.MessageType.TriggerEvent.Value);
                }
                // A null or empty version falls back to the configured gateway version; for
                // example, passing "2.5" writes "2.5", while passing "" writes config.gwVersion.
                if (string.IsNullOrEmpty(version))
                {
                    msh.VersionID.VersionID.Value = this.config.gwVersion;
                }
                else
                {
                    msh.VersionID.VersionID.Value = version;
                }

                // MSH-1 and MSH-2 are taken from config, so the header always carries the
                // configured delimiters.
                msh.FieldSeparator.Value = this.config.FieldCharacter;
                msh.EncodingCharacters.Value = this.config.EncodingCharacters;
                msh.DateTimeOfMessage.Time.SetLongDateWithSecond(datetime);
                // The processing ID is fixed to D, the HL7 code for debugging, whatever the config
                // says.
                msh.ProcessingID.ProcessingID.Value = "D";

                // Only the first repetition of MSH-18 is written, from config.Encode.
                msh.GetCharacterSet(0).Value = this.config.Encode;
                rt = true;
            }
            catch (Exception ex)
            {
                logger.DataLog(GatewayLogLevels.errError, ex.Message + ex.StackTrace);
                rt = false;
            }
            return rt;
        }
        /// <summary>
        /// Writes one value into a field by choosing a setter from the field's HL7 type name. The
        /// field's runtime type must match that name; otherwise the as cast yields null and the
        /// setters shown here return false. Setters for simple types receive value as string, which
        /// turns any non-string value into null and makes most of them return false. CE, TS, XPN,
        /// XAD, PL, FC, EI, NDL and XCN receive the raw object instead. A null field or an unlisted
        /// type name returns false.
        /// </summary>
        private bool SetContenToField(ref IType field, string position, string subcomponent, object value)
        {
            if (field == null)
                return false;
            switch (field.TypeName)
            {
                case "ID":
                    return SetDataTypeToID(field as ID, position, value as string);
                case "SI":
                    return SetDataTypeToSI(field as SI, position, value as string);
                case "CE":
                    return SetDataTypeToCE(field as CE, position, value);
                case "ST":
                    return SetDataTypeToST(field as ST, position, value as string);
                case "NM":
                    return SetDataTypeToNM(field as NM, position, value as string);
                case "TX":
                    return SetDataTypeToTX(field as TX, position, value as string);
                case "MA":
                    return SetDataTypeToMA(field as MA, position, value as string);
                case "IS":
                    return SetDataTypeToIS(field as IS, position, value as string);
                case "TS":
                    return SetDataTypeToTS(field as TS, position, value);
                case "TQ":
                    // Only the composite types get the subcomponent argument; the single-value
                    // types ignore it.
                    return SetDataTypeToTQ(field as TQ, position, subcomponent, value as string);
                case "CX":
                    return SetDataTypeToCX(field as CX, position, subcomponent, value as string);
                case "DLN":
                    return SetDataTypeToDLN(field as DLN, position, value as string);
                case "XPN":
                    return SetDataTypeToXPN(field as XPN, position, subcomponent, value);
                case "XAD":
                    return SetDataTypeToXAD(field as XAD, position, subcomponent, value);
                case "PL":
                    return SetDataTypeToPL(field as PL, position, subcomponent, value);
                case "FC":
                    return SetDataTypeToFC(field as FC, position, subcomponent, value);
                case "EI":
                    return SetDataTypeToEI(field as EI, position, value);
                case "NDL":
                    return SetDataTypeToNDL(field as NDL, position, subcomponent, value);
                case "XTN":
                    return SetDataTypeToXTN(field as XTN, position, value as string);
                case "XCN":
                    return SetDataTypeToXCN(field as XCN, position, subcomponent, value);
                case "VR":
                    return SetDataTypeToVR(field as VR, position, value as string);
                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// A single-value setter: "" and "1" write the value, and any other position returns false.
        /// A null or empty value returns false without touching the field, so this setter cannot
        /// clear an ID.
        /// </summary>
        private bool SetDataTypeToID(ID id, string position, string value)
        {
            if (id == null || string.IsNullOrEmpty(value))
                return false;
            switch (position)
            {
                case "":
                case "1":
                    id.Value = value;
                    break;
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Position "" or "1" sets the first data code value and "2" the last, so two calls are
        /// needed to fill both ends of the range; an empty value returns false.
        /// </summary>
        private bool SetDataTypeToVR(VR vr, string position, string value)
        {
            if (vr == null || string.IsNullOrEmpty(value))
                return false;
            switch (position)
            {
                case "":
                case "1":
                    vr.FirstDataCodeValue.Value = value;
                    break;
                case "2":
                    vr.LastDataCodeValue.Value = value;
                    break;
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Works like SetDataTypeToID, so a sequence number like "3" is written as text, and an
        /// empty value leaves the field as it was.
        /// </summary>
        private bool SetDataTypeToSI(SI si, string position, string value)
        {
            if (si == null || string.IsNullOrEmpty(value))
                return false;
            switch (position)
            {
                case "":
                case "1":
                    si.Value = value;
                    break;
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Unlike the string setters, accepts any value, including null. Convert.ToString turns
        /// null into an empty string, so passing null clears the chosen component. For example,
        /// position "2" with the integer 42 writes "42" to the text component, and position "7"
        /// returns false.
        /// </summary>
        private bool SetDataTypeToCE(CE ce, string position, object value)
        {
            if (ce == null)
                return false;
            switch (position)
            {
                case "":
                case "1":
                    ce.Identifier.Value = Convert.ToString(value);
                    break;
                case "2":
                    ce.Text.Value = Convert.ToString(value);
                    break;
                case "3":
                    ce.NameOfCodingSystem.Value = Convert.ToString(value);
                    break;
                case "4":
                    ce.AlternateIdentifier.Value = Convert.ToString(value);
                    break;
                case "5":
                    ce.AlternateText.Value = Convert.ToString(value);
                    break;
                case "6":
                    ce.NameOfAlternateCodingSystem.Value = Convert.ToString(value);
                    break;
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Same rules as SetDataTypeToID; reached from SetContenToField only when the value is a
        /// non-empty string.
        /// </summary>
        private bool SetDataTypeToST(ST st, string position, string value)
        {
            if (st == null || string.IsNullOrEmpty(value))
                return false;
            switch (position)
            {
                case "":
                case "1":
                    st.Value = value;
                    break;
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// The number is written as the given text, with no parsing or formatting done here; empty
        /// text or a position past "1" returns false.
        /// </summary>
        private bool SetDataTypeToNM(NM nm, string position, string value)
        {
            if (nm == null || string.IsNullOrEmpty(value))
                return false;
            switch (position)
            {
                case "":
                case "1":
                    nm.Value = value;
                    break;
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Same rules as SetDataTypeToST, applied to a TX field.
        /// </summary>
        private bool SetDataTypeToTX(TX tx, string position, string value)
        {
            if (tx == null || string.IsNullOrEmpty(value))
                return false;
            switch (position)
            {
                case "":
                case "1":
                    tx.Value = value;
                    break;
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Positions "1" to "6" map in order to the six MA sample components, with "" treated as
        /// "1"; for example, "4" writes the second sample of channel 1. An empty value or any other
        /// position returns false.
        /// </summary>
        private bool SetDataTypeToMA(MA ma, string position, string value)
        {
            if (ma == null || string.IsNullOrEmpty(value))
                return false;
            switch (position)
            {
                case "":
                case "1":
                    ma.Sample1FromChannel1.Value = value;
                    break;
                case "2":
                    ma.Sample1FromChannel2.Value = value;
                    break;
                case "3":
                    ma.Sample1FromChannelN.Value = value;
                    break;
                case "4":
                    ma.Sample2FromChannel1.Value = value;
                    break;
                case "5":
                    ma.Sample2FromChannelN.Value = value;
                    break;
                case "6":
                    ma.SampleNFromChannelN.Value = value;
                    break;
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Unlike the other simple setters, accepts a null or empty value, so it can clear an IS
        /// field. Only a null field or a position other than "" or "1" returns false.
        /// </summary>
        private bool SetDataTypeToIS(IS content, string position, string value)
        {
            if (content == null)
                return false;
            switch (position)
            {
                case "":
                case "1":
                    content.Value = value;
                    break;
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Position "" or "1" converts value with Convert.ToDateTime and stores it to the second; a
        /// null value converts to DateTime.MinValue. Text that Convert.ToDateTime cannot read
        /// throws, and nothing here catches it. Position "2" stores the degree of precision as a
        /// string, so a non-string value there is written as null.
        /// </summary>
        private bool SetDataTypeToTS(TS ts, string position, object value)
        {
            if (ts == null)
                return false;
            switch (position)
            {
                case "":
                case "1":
                    ts.Time.SetLongDateWithSecond(Convert.ToDateTime(value));
                    break;
                case "2":
                    ts.DegreeOfPrecision.Value = value as string;
                    break;
                default:
                    return false;
            }
            return true;
        }
        #endregion


    }
}
