/*
 * Turns the patient segments of a parsed HL7 v2.5 message into the gateway's patient objects. The
 * merge parser copies the prior identifiers, account, visit and name from an MRG segment into a
 * merge record. The main parser fills a patient record from PID and PV1. It reads most fields at
 * positions taken from the PersonInforSetting defaults and resolves each one through
 * GetPatientItem, which never resolves positions starting with "OBX". The OBX parser then fills
 * age, weight and height for those OBX settings. Each parser returns false at its first failure
 * and logs it, and fields filled before the failure stay set on the object.
 */
using System;
using System.Net.Sockets;
using NHapi.Model.V25.Message;
using NHapi.Model.V25.Segment;
using NHapi.Model.V25.Datatype;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using SolroRio.ParameterDefine;
using System.Collections.Generic;
using System.Linq;
namespace SolroRio.HL7
{
    public partial class Hl7Gateway : Gateway
    {
        /// <summary>
        /// Copies the prior-identity fields of an MRG segment into mergePatientInfor. A target
        /// field is left untouched when its source is empty. A null mrg is not an error: nothing is
        /// copied and true is returned. Any exception while reading the segment is logged with its
        /// stack trace, errorInfor gets a fixed message and false is returned. Identifiers already
        /// added to the lists before the exception stay there.
        /// </summary>
        private bool ParseMergePatientInfor(MrgPatInfor mergePatientInfor, MRG mrg, ref string errorInfor)
        {
            try
            {
                // All of the work sits inside this check, so a message without an MRG segment
                // passes through with the merge record unchanged.
                if (mrg != null)
                {
                    // MRG-1 may repeat, and each repetition is converted on its own.
                    if (mrg.PriorPatientIdentifierListRepetitionsUsed > 0)
                    {
                        for (int i = 0; i < mrg.PriorPatientIdentifierListRepetitionsUsed; i++)
                        {
                            // A new identifier object is made for each repetition, so every list
                            // entry is a separate instance.
                            PatientIdentifier patientID = new PatientIdentifier();
                            // A repetition that the CX helper rejects is skipped quietly. It
                            // neither fails the merge nor sets errorInfor.
                            if (GetPatientIDListFromCX(ref patientID, mrg.GetPriorPatientIdentifierList(i)))
                            {
                                mergePatientInfor.PatientIDList.Add(patientID);
                            }
                        }
                    }

                    // MRG-2, the prior alternate patient IDs, is handled like MRG-1 but collected
                    // into AlterPatientIDList.
                    if (mrg.PriorAlternatePatientIDRepetitionsUsed > 0)
                    {
                        for (int i = 0; i < mrg.PriorAlternatePatientIDRepetitionsUsed; i++)
                        {
                            PatientIdentifier patientID = new PatientIdentifier();
                            if (GetPatientIDListFromCX(ref patientID, mrg.GetPriorAlternatePatientID(i)))
                            {
                                mergePatientInfor.AlterPatientIDList.Add(patientID);
                            }
                        }
                    }

                    // MRG-3 to MRG-6 each carry a CX. Only its ID number component is kept, and
                    // only when it is non-empty, so an empty component leaves whatever the record
                    // already held.
                    if (mrg.PriorPatientAccountNumber != null)
                    {
                        if (!string.IsNullOrEmpty(mrg.PriorPatientAccountNumber.IDNumber.Value))
                        {
                            mergePatientInfor.AccountNumber = mrg.PriorPatientAccountNumber.IDNumber.Value;
                        }
                    }
                    if (mrg.PriorPatientID != null)
                    {
                        if (!string.IsNullOrEmpty(mrg.PriorPatientID.IDNumber.Value))
                        {
                            mergePatientInfor.PatientID = mrg.PriorPatientID.IDNumber.Value;
                        }
                    }
                    if (mrg.PriorVisitNumber != null)
                    {
                        if (!string.IsNullOrEmpty(mrg.PriorVisitNumber.IDNumber.Value))
                        {
                            mergePatientInfor.VisitNumber = mrg.PriorVisitNumber.IDNumber.Value;
                        }
                    }
                    if (mrg.PriorAlternateVisitID != null)
                    {
                        if (!string.IsNullOrEmpty(mrg.PriorAlternateVisitID.IDNumber.Value))
                        {
                            mergePatientInfor.AlternateVisitID = mrg.PriorAlternateVisitID.IDNumber.Value;
                        }
                    }
                    // Only the first repetition of MRG-7 is read. Further prior names in the
                    // message are ignored.
                    if (mrg.GetPriorPatientName(0) != null)
                    {
                        // The name-order setting is read from the shared default settings instance
                        // on every call.
                        PersonInforSetting PersonSettings = PersonInforSetting.Default;
                        XPN priorPatientName = mrg.GetPriorPatientName(0);
                        // Equals is case-sensitive, so only the exact text "GivenName" selects
                        // this swapped mapping. For a name sent as A^B (surname A, given name B),
                        // this branch stores B as FamilyName and A as GivenName, while the else
                        // branch stores A as FamilyName and B as GivenName.
                        if (PersonSettings.FirstPosForName.Equals("GivenName"))
                        {
                            if (!string.IsNullOrEmpty(priorPatientName.GivenName.Value))
                            {
                                mergePatientInfor.PatientName.FamilyName = priorPatientName.GivenName.Value;
                            }
                            if (!string.IsNullOrEmpty(priorPatientName.FamilyName.Surname.Value))
                            {
                                mergePatientInfor.PatientName.GivenName = priorPatientName.FamilyName.Surname.Value;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(priorPatientName.FamilyName.Surname.Value))
                            {
                                mergePatientInfor.PatientName.FamilyName = priorPatientName.FamilyName.Surname.Value;
                            }
                            if (!string.IsNullOrEmpty(priorPatientName.GivenName.Value))
                            {
                                mergePatientInfor.PatientName.GivenName = priorPatientName.GivenName.Value;
                            }
                        }
                        // The middle name is mapped the same way under either order setting.
                        if (!string.IsNullOrEmpty(priorPatientName.SecondAndFurtherGivenNamesOrInitialsThereof.Value))
                        {
                            mergePatientInfor.PatientName.MiddleName = priorPatientName.SecondAndFurtherGivenNamesOrInitialsThereof.Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The caller sees only this fixed text; the exception message and stack trace go
                // only to the log.
                errorInfor = "Parse MRG Segment error.";
                logger.DataLog(GatewayLogLevels.errError, string.Format("Parse MRG Segment error:{0}\n{1}", ex.Message, ex.StackTrace));
                return false;
            }
            return true;
        }

        // get item from class PID,PV1 object.
        private object GetPatientItem(PID pid, PV1 pv1, string position)
        {
            // Routes a configured position to the segment named by its prefix. The prefix test is
            // case-sensitive. The result is null when the position starts with neither "PID" nor
            // "PV1", or when the matching segment is null. So an "OBX…" position, an empty
            // position, or a PV1 position with no PV1 segment yields no value.
            object c = null;
            if (position.StartsWith("PID") && pid != null)
            {
                c = GetContentFromSegment(pid, position);

            }
            else if (position.StartsWith("PV1") && pv1 != null)
            {
                c = GetContentFromSegment(pv1, position);
            }
            return c;
        }

        // parse the field value of PID and PV1 to Patient Information Object.

        private bool ParsePatientInfor(PatInfor patientInfor, PID pid, PV1 pv1, ref string errorInfor)
        {
            // b holds the result of each sub-parser. Every false path returns at once, so reaching
            // the end with b still true means no check failed. Fields whose text is simply absent
            // or non-numeric are skipped, not failed. A failure part-way leaves the fields parsed
            // before it set on patientInfor.
            bool b = true;
            try
            {
                // Each setting is a position string handed to GetPatientItem. An empty string
                // switches that field off, since every block below first tests Length > 0.
                PersonInforSetting PersonSettings = PersonInforSetting.Default;

                // pid is used here without a null check. A null pid throws at this line, and the
                // outer catch turns it into a false return with the generic error text.
                if (pid.PatientIdentifierListRepetitionsUsed > 0)
                {
                    // parse the Patient IdentifierLst information in the HL7 Structure to Object.
                    for (int i = 0; i < pid.PatientIdentifierListRepetitionsUsed; i++)
                    {
                        // A fresh identifier object is made per PID-3 repetition, and repetitions
                        // the CX helper rejects are skipped without error.
                        PatientIdentifier patientID = new PatientIdentifier();
                        if (GetPatientIDListFromCX(ref patientID, pid.GetPatientIdentifierList(i)))
                        {
                            patientInfor.PatientIDList.Add(patientID);
                        }
                    }
                }
                // parse the Patient name, Maiden Name, other name information in the HL7 Structure to Object.
                b = GetPatientInforFromXPN(ref patientInfor, pid);
                // A name failure stops the parse before gender and every configured field, so none
                // of those are written.
                if (!b)
                {
                    errorInfor = string.Format("Error in patient name information (e.g. name, alias, antenuptial name, etc)");
                    return b;
                }
                // parst patient info
                if (pid.AdministrativeSex != null)
                {
                    // PID-8 is only parsed when it is present and non-empty. An empty sex field
                    // leaves Gender at whatever the record already held.
                    string temp = pid.AdministrativeSex.Value;
                    if (!string.IsNullOrEmpty(temp))
                    {
                        Gender textgender = Gender.Unknown;
                        // An unrecognised sex code fails the whole parse rather than falling back
                        // to Unknown. The received text is placed in the error message and logged.
                        b = GetGender(temp, ref textgender);
                        if (!b)
                        {
                            errorInfor = GetConcreteErrorInfo("PID-8", "Parse gender error", "Received:" + temp);
                            logger.DataLog(GatewayLogLevels.errError, errorInfor);
                            return b;
                        }
                        else
                        {
                            // Here After C# V2.0.0 Object use Male,Female,Unknown replace the string 'F','M',"U".
                            patientInfor.Gender = textgender;
                        }
                    }
                }

                // obj is reused as scratch for every lookup below. Each block assigns it before
                // testing it, so a value left over from an earlier block is never read.
                object obj = null;
                if (pid.RaceRepetitionsUsed > 0)
                {
                    // Only the first race repetition and its first component are read. If the
                    // helper returns a non-string, "as string" stores null.
                    obj = GetContentFromField(pid.GetRace(0), "1");
                    if (obj != null)
                    {
                        patientInfor.Race = obj as string;
                    }
                }
                if (pid.Religion != null)
                {
                    // Only the first component of the religion field is kept.
                    obj = GetContentFromField(pid.Religion, "1");
                    if (obj != null)
                    {
                        patientInfor.Religion = obj as string;
                    }
                }

                #region PatientInfo Setting

                if (PersonSettings.DoB.Length > 0)
                {
                    try
                    {
                        // The DoB is read from whatever position is configured, which may be in
                        // PID or PV1.
                        obj = GetPatientItem(pid, pv1, PersonSettings.DoB);
                        if (obj != null)
                        {
                            // Convert.ToDateTime on an object follows the current culture's date
                            // format. Text it cannot convert lands in the catch below and fails
                            // the parse.
                            patientInfor.DoB = Convert.ToDateTime(obj);
                            // The age here is the year difference, less one when this year's
                            // birthday has not yet occurred. For example, born 2000-12-31 and
                            // parsed in 2024-01-01 gives 23. The DoB null check is always true
                            // right after the assignment.
                            // GetAgeFromDob is compared case-insensitively with "true".
                            if (patientInfor.DoB != null && PersonSettings.GetAgeFromDob.ToLower() == "true")
                            {
                                int years = DateTime.Today.Year - patientInfor.DoB.Value.Year;
                                // AddYears moves the birthday into the current year before
                                // comparing. A birthday of 29 February maps to 28 February in a
                                // non-leap year, so that birthday counts as reached on the 28th.
                                if (DateTime.Today < patientInfor.DoB.Value.Date.AddYears(years))
                                {
                                    years--;
                                }
                                // Only whole years are stored here. AgeUnit is not touched and
                                // still comes from its own setting further down.
                                patientInfor.Age = years;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // This error always names PID-7, whichever position the DoB setting holds.
                        errorInfor = GetConcreteErrorInfo("PID-7", "Parse DoB", "Syntax error");
                        string logInfo = string.Format("{0},{1}", errorInfor, ex.Message.ToString());
                        logger.DataLog(GatewayLogLevels.errError, logInfo);
                        return false;
                    }
                }
                // Age is read from the message only when GetAgeFromDob is "false" in any letter
                // case. With "true" the DoB-derived age is used instead. With any other text,
                // including empty, neither source sets Age in this method, though the OBX parser
                // still may.
                if (PersonSettings.Age.Length > 0 && (PersonSettings.GetAgeFromDob.ToLower() == "false"))
                {
                    try
                    {
                        obj = GetPatientItem(pid, pv1, PersonSettings.Age);
                        // IsNumberic screens the text first, so a value it rejects is skipped
                        // silently. Only a value that passes that check but fails Convert.ToSingle
                        // reaches the catch.
                        if (obj != null && IsNumberic(obj.ToString()))
                        {
                            // For example, "45" becomes 45.0f; the value is converted through its
                            // text form.
                            patientInfor.Age = Convert.ToSingle(obj.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        errorInfor = GetConcreteErrorInfo(PersonSettings.Age, "Parse age", "Syntax error");
                        string logInfo = string.Format("{0},{1}", errorInfor, ex.Message.ToString());
                        logger.DataLog(GatewayLogLevels.errError, logInfo);
                        return false;
                    }
                }

                if (PersonSettings.AgeUnit.Length > 0)
                {
                    // Convert.ToString turns any returned item into text, so a non-string item is
                    // stored as its string form rather than as null.
                    obj = GetPatientItem(pid, pv1, PersonSettings.AgeUnit);
                    if (obj != null)
                    {
                        patientInfor.AgeUnit = Convert.ToString(obj);
                    }
                }
                //parse the value of weight.
                if (PersonSettings.Weight.Length > 0)
                {
                    try
                    {
                        obj = GetPatientItem(pid, pv1, PersonSettings.Weight);
                        // Same screening as for age. "72.5" passes and is stored as 72.5f, while
                        // rejected text leaves Weight unchanged.
                        if (obj != null && IsNumberic(obj.ToString()))
                        {
                            patientInfor.Weight = Convert.ToSingle(obj);
                        }
                    }
                    catch (Exception ex)
                    {
                        errorInfor = GetConcreteErrorInfo(PersonSettings.Weight, "Parse weight", "Syntax error");
                        string logInfo = string.Format("{0},{1}", errorInfor, ex.Message.ToString());
                        logger.DataLog(GatewayLogLevels.errError, logInfo);
                        return false;
                    }
                }
                //parse the value of weightunit.
                if (PersonSettings.WeightUnit.Length > 0)
                {
                    // Here "as string" is applied to a non-null item, so an item that is not a
                    // string sets WeightUnit to null.
                    obj = GetPatientItem(pid, pv1, PersonSettings.WeightUnit);
                    if (obj != null)
                    {
                        patientInfor.WeightUnit = obj as string;
                    }
                }
                //parse the value of height.
                if (PersonSettings.Height.Length > 0)
                {
                    try
                    {
                        obj = GetPatientItem(pid, pv1, PersonSettings.Height);
                        // Height follows the same numeric screening and conversion as weight.
                        if (obj != null && IsNumberic(obj.ToString()))
                        {
                            patientInfor.Height = Convert.ToSingle(obj);
                        }
                    }
                    catch (Exception ex)
                    {
                        errorInfor = GetConcreteErrorInfo(PersonSettings.Height, "Parse height", "Syntax error");
                        string logInfo = string.Format("{0},{1}", errorInfor, ex.Message.ToString());
                        logger.DataLog(GatewayLogLevels.errError, logInfo);
                        return false;
                    }
                }
                //parse the value of heightunit.
                if (PersonSettings.HeightUnit.Length > 0)
                {
                    obj = GetPatientItem(pid, pv1, PersonSettings.HeightUnit);
                    if (obj != null)
                    {
                        patientInfor.HeightUnit = obj as string;
                    }
                }
                //parse the value of PatientID.
                if (PersonSettings.PatientID.Length > 0)
                {
                    // This configured PatientID is separate from the PID-3 identifier list parsed
                    // above; both are kept on the record.
                    obj = GetPatientItem(pid, pv1, PersonSettings.PatientID);
                    if (obj != null)
                    {
                        patientInfor.PatientID = obj as string;
                    }
                }
                //parse the value of patienttype.
                if (PersonSettings.PatientType.Length > 0)
                {
                    obj = GetPatientItem(pid, pv1, PersonSettings.PatientType);
                    if (obj != null)
                    {
                        patientInfor.PatientType = obj as string;
                    }
                }
                if (PersonSettings.PatientClass.Length > 0)
                {
                    // The class text is passed through "as string", so a non-string item reaches
                    // GetParsePatClass as null.
                    obj = GetPatientItem(pid, pv1, PersonSettings.PatientClass);
                    if (obj != null)
                    {
                        PatientClass tpatientClass = PatientClass.Unknown;
                        // An unrecognised patient class fails the parse, and the received value is
                        // included in the error message.
                        b = GetParsePatClass((obj as string), ref tpatientClass);
                        if (!b)
                        {
                            errorInfor = GetConcreteErrorInfo(PersonSettings.PatientClass, "Parse Patient class", "Received:" + obj.ToString());
                            logger.DataLog(GatewayLogLevels.errError, errorInfor);
                            return b;
                        }
                        else
                        {
                            patientInfor.PatientClass = tpatientClass;
                        }
                    }
                }
                //parse the value of AdmissionType.
                if (PersonSettings.AdmissionType.Length > 0)
                {
                    // The remaining text fields below are copied as they are. Each is only written
                    // when the lookup returns non-null, so a missing item keeps the earlier value.
                    obj = GetPatientItem(pid, pv1, PersonSettings.AdmissionType);
                    if (obj != null)
                    {
                        patientInfor.AdmissionType = obj as string;
                    }
                }
                //parse the value of HospitalID.
                if (PersonSettings.HospitalID.Length > 0)
                {
                    obj = GetPatientItem(pid, pv1, PersonSettings.HospitalID);
                    if (obj != null)
                    {
                        patientInfor.InhospId = obj as string;
                    }
                }
                if (PersonSettings.ClinicID.Length > 0)
                {
                    obj = GetPatientItem(pid, pv1, PersonSettings.ClinicID);
                    if (obj != null)
                    {
                        patientInfor.ClinicId = obj as string;
                    }
                }
                //parse the value of PrimaryLanguage.
                if (PersonSettings.PrimaryLanguage.Length > 0)
                {
                    obj = GetPatientItem(pid, pv1, PersonSettings.PrimaryLanguage);
                    if (obj != null)
                    {
                        patientInfor.PrimaryLanguage = obj as string;
                    }
                }
                if (PersonSettings.MaritalStatus.Length > 0)
                {
                    obj = GetPatientItem(pid, pv1, PersonSettings.MaritalStatus);
                    if (obj != null)
                    {
                        patientInfor.MaritalStatus = obj as string;
                    }
                }
                //parse the value of country.
                if (patientInfor.Address != null)
                {
                    if (PersonSettings.Country.Length > 0)
                    {
                        patientInfor.Address.Country = GetPatientItem(pid, pv1, PersonSettings.Country) as string;
                    }
                    //parse the value of streetaddress.
                    if (pid.PatientAddressRepetitionsUsed > 0)
                    {
                        patientInfor.Address.StreetAddress = GetPatientItem(pid, pv1, PersonSettings.StreetAddress) as string;
                    }
                    //parse the the value of ZipCode
                    if (PersonSettings.ZipCode.Length > 0)
                    {
                        // Zip code, state, county and city each need their own non-empty setting.
                        patientInfor.Address.ZipCode = GetPatientItem(pid, pv1, PersonSettings.ZipCode) as string;
                    }
                    //parse the value of StateOrProvince
                    if (PersonSettings.StateOrProvince.Length > 0)
                    {
                        patientInfor.Address.StateOrProvince = GetPatientItem(pid, pv1, PersonSettings.StateOrProvince) as string;
                    }
                    //parse the value of CountyOrParishCode
                    if (PersonSettings.CountyOrParishCode.Length > 0)
                    {
                        patientInfor.Address.CountyOrParishCode = GetPatientItem(pid, pv1, PersonSettings.CountyOrParishCode) as string;
                    }
                    //parse the value of City
                    if (PersonSettings.City.Length > 0)
                    {
                        patientInfor.Address.City = GetPatientItem(pid, pv1, PersonSettings.City) as string;
                    }
                }
                //parse the value of PhoneOfHome
                if (PersonSettings.PhoneOfHome.Length > 0)
                {
                    obj = GetPatientItem(pid, pv1, PersonSettings.PhoneOfHome);
                    if (obj != null)
                    {
                        patientInfor.PhoneOfHome = obj as string;
                    }
                }
                //parse the value of PhoneOfBusiness
                if (PersonSettings.PhoneOfBusiness.Length > 0)
                {
                    obj = GetPatientItem(pid, pv1, PersonSettings.PhoneOfBusiness);
                    if (obj != null)
                    {
                        patientInfor.PhoneOfBusiness = obj as string;
                    }
                }
                //parse the value of Email
                if (PersonSettings.Email.Length > 0)
                {
                    obj = GetPatientItem(pid, pv1, PersonSettings.Email);
                    if (obj != null)
                    {
                        patientInfor.Email = obj as string;
                    }
                }
                //parse the value of BloodType
                if (PersonSettings.BloodType.Length > 0)
                {
                    // Blood type text is mapped to the BloodType enum, starting from U.
                    obj = GetPatientItem(pid, pv1, PersonSettings.BloodType);
                    if (obj != null)
                    {
                        BloodType BBloodType = BloodType.U;
                        // An unrecognised blood type fails the parse, and the received text is
                        // placed in the error message.
                        b = GetBloodType((obj as string), ref BBloodType);
                        if (!b)
                        {
                            errorInfor = GetConcreteErrorInfo(PersonSettings.BloodType, "Parse bloodType error", "Received:" + obj);
                            logger.DataLog(GatewayLogLevels.errError, errorInfor);
                            return b;
                        }
                        else
                        {
                            patientInfor.blood = BBloodType;
                        }
                    }
                }
                //parse the value of AccountNumber
                if (PersonSettings.AccountNumber.Length > 0)
                {
                    // Account and SSN numbers are copied as plain text, with no format check.
                    obj = GetPatientItem(pid, pv1, PersonSettings.AccountNumber);
                    if (obj != null)
                    {
                        patientInfor.AccountNumber = obj as string;
                    }
                }
                //parse the value of SsnNumber
                if (PersonSettings.SsnNumber.Length > 0)
                {
                    obj = GetPatientItem(pid, pv1, PersonSettings.SsnNumber);
                    if (obj != null)
                    {
                        patientInfor.SSNNumber = obj as string;
                    }
                }
                //parse the value of AdmitDataTime
                if (PersonSettings.AdmitDataTime.Length > 0)
                {
                    try
                    {
                        // The admission time is converted like the DoB, using the current
                        // culture's date format. Unconvertible text fails the parse under the
                        // configured position's name.
                        obj = GetPatientItem(pid, pv1, PersonSettings.AdmitDataTime);
                        if (obj != null)
                        {
                            patientInfor.AdmitDataTime = Convert.ToDateTime(obj);
                        }
                    }
                    catch (Exception ex)
                    {
                        errorInfor = GetConcreteErrorInfo(PersonSettings.AdmitDataTime, "Parse admission date and time", "Syntax error");
                        string logInfo = string.Format("{0},{1}", errorInfor, ex.Message.ToString());
                        logger.DataLog(GatewayLogLevels.errError, logInfo);
                        return false;
                    }
                }
                //parse the value of Edc
                if (PersonSettings.Edc.Length > 0)
                {
                    try
                    {
                        // The EDC date uses the same conversion and failure path as the admission
                        // time.
                        obj = GetPatientItem(pid, pv1, PersonSettings.Edc);
                        if (obj != null)
                        {
                            patientInfor.Edc = Convert.ToDateTime(obj);
                        }
                    }
                    catch (Exception ex)
                    {
                        errorInfor = GetConcreteErrorInfo(PersonSettings.Edc, "Parse EDC", "Syntax error");
                        string logInfo = string.Format("{0},{1}", errorInfor, ex.Message.ToString());
                        logger.DataLog(GatewayLogLevels.errError, logInfo);
                        return false;
                    }
                }
                //parse the value of Fetationtimes
                if (PersonSettings.Fetationtimes.Length > 0)
                {
                    try
                    {
                        // Counts are parsed as double and then cast to int, which truncates toward
                        // zero: "2.7" becomes 2 and "-0.5" becomes 0.
                        obj = GetPatientItem(pid, pv1, PersonSettings.Fetationtimes);
                        if (obj != null && IsNumberic(obj.ToString()))
                        {
                            patientInfor.Fetationtimes = (int)Convert.ToDouble(obj);
                        }
                    }
                    catch (Exception ex)
                    {
                        errorInfor = GetConcreteErrorInfo(PersonSettings.Fetationtimes, "Parse gravidity", "Syntax error");
                        string logInfo = string.Format("{0},{1}", errorInfor, ex.Message.ToString());
                        logger.DataLog(GatewayLogLevels.errError, logInfo);
                        return false;
                    }
                }
                //parse the value of Labortimes
                if (PersonSettings.Labortime.Length > 0)
                {
                    try
                    {
                        // Parity uses the same screening and truncation as gravidity.
                        obj = GetPatientItem(pid, pv1, PersonSettings.Labortime);
                        if (obj != null && IsNumberic(obj.ToString()))
                        {
                            patientInfor.Labortimes = (int)Convert.ToDouble(obj);
                        }
                    }
                    catch (Exception ex)
                    {
                        errorInfor = GetConcreteErrorInfo(PersonSettings.Labortime, "Parse parity", "Syntax error");
                        string logInfo = string.Format("{0},{1}", errorInfor, ex.Message.ToString());
                        logger.DataLog(GatewayLogLevels.errError, logInfo);
                        return false;
                    }
                }
                //parse the value of Gesweek
                if (PersonSettings.Gesweek.Length > 0)
                {
                    try
                    {
                        // Gestational weeks are truncated the same way, so "38.9" is stored as 38.
                        obj = GetPatientItem(pid, pv1, PersonSettings.Gesweek);
                        if (obj != null && IsNumberic(obj.ToString()))
                        {
                            patientInfor.GesWeek = (int)Convert.ToDouble(obj);
                        }
                    }
                    catch (Exception ex)
                    {
                        errorInfor = GetConcreteErrorInfo(PersonSettings.Gesweek, "Parse gesweek", "Syntax error");
                        string logInfo = string.Format("{0},{1}", errorInfor, ex.Message.ToString());
                        logger.DataLog(GatewayLogLevels.errError, logInfo);
                        return false;
                    }
                }
                //parse the value of Gesday
                if (PersonSettings.Gesday.Length > 0)
                {
                    try
                    {
                        // Gestational days follow the same path. No range is enforced, so a value
                        // such as 9 is stored as given.
                        obj = GetPatientItem(pid, pv1, PersonSettings.Gesday);
                        if (obj != null && IsNumberic(obj.ToString()))
                        {
                            patientInfor.GesDay = (int)Convert.ToDouble(obj);
                        }
                    }
                    catch (Exception ex)
                    {
                        errorInfor = GetConcreteErrorInfo(PersonSettings.Gesday, "Parse gesday", "Syntax error");
                        string logInfo = string.Format("{0},{1}", errorInfor, ex.Message.ToString());
                        logger.DataLog(GatewayLogLevels.errError, logInfo);
                        return false;
                    }
                }
                //AssignedPatientLocation information 
                if (patientInfor.AssignedLocation != null)
                {
                    // Each location part has its own setting and may come from PID or PV1.
                    if (PersonSettings.PointOfCare_Assigned.Length > 0)
                    {
                        obj = GetPatientItem(pid, pv1, PersonSettings.PointOfCare_Assigned);
                        if (obj != null)
                        {
                            patientInfor.AssignedLocation.PointOfCare = obj as string;
                        }
                    }
                    if (PersonSettings.Region_Assigned.Length > 0)
                    {
                        obj = GetPatientItem(pid, pv1, PersonSettings.Region_Assigned);
                        if (obj != null)
                        {
                            patientInfor.AssignedLocation.Region = obj as string;
                        }
                    }
                    //parse the value of Floor
                    if (PersonSettings.Floor_Assigned.Length > 0)
                    {
                        obj = GetPatientItem(pid, pv1, PersonSettings.Floor_Assigned);
                        if (obj != null)
                        {
                            patientInfor.AssignedLocation.Floor = obj as string;
                        }
                    }
                    //parse the value of Room
                    if (PersonSettings.Room_Assigned.Length > 0)
                    {
                        obj = GetPatientItem(pid, pv1, PersonSettings.Room_Assigned);
                        if (obj != null)
                        {
                            patientInfor.AssignedLocation.RoomNo = obj as string;
                        }
                    }
                    //parse the value of BedNo
                    if (PersonSettings.BedNo_Assigned.Length > 0)
                    {
                        obj = GetPatientItem(pid, pv1, PersonSettings.BedNo_Assigned);
                        if (obj != null)
                        {
                            patientInfor.AssignedLocation.BedNo = obj as string;
                        }
                    }
                    // parse the value of Department
                    if (PersonSettings.Department_Assigned.Length > 0)
                    {
                        obj = GetPatientItem(pid, pv1, PersonSettings.Department_Assigned);
                        if (obj != null)
                        {
                            patientInfor.AssignedLocation.Department = obj as string;
                        }
                    }
                    //parse the value of Building
                    if (PersonSettings.Building_Assigned.Length > 0)
                    {
                        obj = GetPatientItem(pid, pv1, PersonSettings.Building_Assigned);
                        if (obj != null)
                        {
                            patientInfor.AssignedLocation.Building = obj as string;
                        }
                    }
                }
                // Pirior Patient Location 
                if (patientInfor.PriorLocation != null)
                {
                    //parse the value of pointofcare
                    if (PersonSettings.PointOfCare_Prior.Length > 0)
                    {
                        obj = GetPatientItem(pid, pv1, PersonSettings.PointOfCare_Prior);
                        if (obj != null)
                        {
                            patientInfor.PriorLocation.PointOfCare = obj as string;
                        }
                    }
                    //parse the value of Region
                    if (PersonSettings.Region_Prior.Length > 0)
                    {
                        obj = GetPatientItem(pid, pv1, PersonSettings.Region_Prior);
                        if (obj != null)
                        {
                            patientInfor.PriorLocation.Region = obj as string;
                        }
                    }
                    //parse the value of Floor
                    if (PersonSettings.Floor_Prior.Length > 0)
                    {
                        obj = GetPatientItem(pid, pv1, PersonSettings.Floor_Prior);
                        if (obj != null)
                        {
                            patientInfor.PriorLocation.Floor = obj as string;
                        }
                    }
                    //parse the value of room
                    if (PersonSettings.Room_Prior.Length > 0)
                    {
                        obj = GetPatientItem(pid, pv1, PersonSettings.Room_Prior);
                        if (obj != null)
                        {
                            patientInfor.PriorLocation.RoomNo = obj as string;
                        }
                    }
                    //parse the value of bedno
                    if (PersonSettings.BedNo_Prior.Length > 0)
                    {
                        obj = GetPatientItem(pid, pv1, PersonSettings.BedNo_Prior);
                        if (obj != null)
                        {
                            patientInfor.PriorLocation.BedNo = obj as string;
                        }
                    }
                    // parse the value of department
                    if (PersonSettings.Department_Prior.Length > 0)
                    {
                        obj = GetPatientItem(pid, pv1, PersonSettings.Department_Prior);
                        if (obj != null)
                        {
                            patientInfor.PriorLocation.Department = obj as string;
                        }
                    }
                    //parse the value of building
                    if (PersonSettings.Building_Prior.Length > 0)
                    {
                        obj = GetPatientItem(pid, pv1, PersonSettings.Building_Prior);
                        if (obj != null)
                        {
                            patientInfor.PriorLocation.Building = obj as string;
                        }
                    }
                }
                //parse the value of PatientStatus
                if (PersonSettings.PatientStatus.Length > 0)
                {
                    // ToString is used for these history and status fields, so any item type is
                    // stored as text.
                    obj = GetPatientItem(pid, pv1, PersonSettings.PatientStatus);
                    if (obj != null)
                    {
                        patientInfor.PatientStatus = obj.ToString();
                    }
                }
                //parse the value of PatientOrigin
                if (PersonSettings.PatientOrigin.Length > 0)
                {
                    obj = GetPatientItem(pid, pv1, PersonSettings.PatientOrigin);
                    if (obj != null)
                    {
                        patientInfor.PatientOrigin = obj.ToString();
                    }
                }
                //parse the value of Pace
                if (PersonSettings.Pace.Length > 0)
                {
                    // The pace flag is mapped from text to the PACED enum, starting from NONE.
                    obj = GetPatientItem(pid, pv1, PersonSettings.Pace);
                    if (obj != null)
                    {
                        PACED paceTspd = PACED.NONE;
                        // An unrecognised pace value fails the parse, and the received text
                        // appears in the error message.
                        b = GetPace(obj.ToString(), ref paceTspd);
                        if (!b)
                        {
                            errorInfor = GetConcreteErrorInfo(PersonSettings.Pace, "Parse pace error", "Received:" + obj.ToString());
                            logger.DataLog(GatewayLogLevels.errError, errorInfor);
                            return b;
                        }
                        else
                        {
                            patientInfor.Pace = paceTspd;
                        }
                    }
                }
                //parse the value of patientHistory
                if (PersonSettings.PatientHistory.Length > 0)
                {
                    obj = GetPatientItem(pid, pv1, PersonSettings.PatientHistory);
                    if (obj != null)
                    {
                        patientInfor.PatientHistory = obj.ToString();
                    }
                }
                //parse the value of DruggeryHistory
                if (PersonSettings.DruggeryHistory.Length > 0)
                {
                    obj = GetPatientItem(pid, pv1, PersonSettings.DruggeryHistory);
                    if (obj != null)
                    {
                        patientInfor.DruggeryHistory = obj.ToString();
                    }
                }
                // parse the value of Symptom
                if (PersonSettings.Symptom.Length > 0)
                {
                    obj = GetPatientItem(pid, pv1, PersonSettings.Symptom);
                    if (obj != null)
                    {
                        patientInfor.Symptom = obj.ToString();
                    }
                }
                //parse the value of AssayResult
                if (PersonSettings.AssayResult.Length > 0)
                {
                    // These fields use Convert.ToString, so a non-string item is kept as its text
                    // form.
                    obj = GetPatientItem(pid, pv1, PersonSettings.AssayResult);
                    if (obj != null)
                    {
                        patientInfor.AssayResult = Convert.ToString(obj);
                    }
                }
                // parse the value of OhterDiagnose
                if (PersonSettings.OhterDiagnose.Length > 0)
                {
                    obj = GetPatientItem(pid, pv1, PersonSettings.OhterDiagnose);
                    if (obj != null)
                    {
                        patientInfor.OhterDiagnose = Convert.ToString(obj);
                    }
                }
                //parse the value of PayType
                if (PersonSettings.PayType.Length > 0)
                {
                    obj = GetPatientItem(pid, pv1, PersonSettings.PayType);
                    if (obj != null)
                    {
                        patientInfor.PayType = Convert.ToString(obj);
                    }
                }
                //parse the and value of Remark
                if (PersonSettings.Remark.Length > 0)
                {
                    // Remark uses "as string", so a non-string item sets it to null.
                    obj = GetPatientItem(pid, pv1, PersonSettings.Remark);
                    if (obj != null)
                    {
                        patientInfor.Remark = obj as string;
                    }
                }
                // Doctors are read only when a PV1 segment exists. Each comes from the first
                // repetition of PV1-7 (attending), PV1-8 (referring) or PV1-17 (admitting), and
                // later repetitions are ignored.
                if (pv1 != null)
                {
                    // parse the value of AttendDoctor
                    if (pv1.AttendingDoctorRepetitionsUsed > 0)
                    {
                        // The result of this call is not checked, so a doctor name that cannot be
                        // read does not stop the parse.
                        GetPatientNameFromXCN(patientInfor.AttendDoctor, pv1.GetAttendingDoctor(0));
                    }
                    // parse the value of ReferDoctor
                    if (pv1.ReferringDoctorRepetitionsUsed > 0)
                    {
                        GetPatientNameFromXCN(patientInfor.ReferDoctor, pv1.GetReferringDoctor(0));
                    }
                    //parse the value of AdmitDoctor
                    if (pv1.AdmittingDoctorRepetitionsUsed > 0)
                    {
                        GetPatientNameFromXCN(patientInfor.AdmitDoctor, pv1.GetAdmittingDoctor(0));
                    }
                }
                //PID segment lastupdatetime Parse
                if (pid != null)
                {
                    // PID-33 is converted only when its time component has a value. A conversion
                    // error fails the parse and is reported as PID-33.
                    if (pid.LastUpdateDateTime.Time.Value != null)
                    {
                        try
                        {
                            patientInfor.LastUpdateTime = GetContentFromField(pid.LastUpdateDateTime);
                        }
                        catch (Exception ex)
                        {
                            errorInfor = GetConcreteErrorInfo("PID-33", "Parse the last time data is updated", "Syntax error");
                            string logInfo = string.Format("{0},{1}", errorInfor, ex.Message.ToString());
                            logger.DataLog(GatewayLogLevels.errError, logInfo);
                            return false;
                        }
                    }
                }
                //parse the value of TemporaryDefine1
                if (PersonSettings.TemporaryDefine1.Length > 0)
                {
                    // The two free-form fields map whatever positions the settings name. "as
                    // string" stores null for a non-string item.
                    obj = GetPatientItem(pid, pv1, PersonSettings.TemporaryDefine1);
                    if (obj != null)
                    {
                        patientInfor.TemporaryDefine1 = obj as string;
                    }
                }
                //parse the value of TemporaryDefine2
                if (PersonSettings.TemporaryDefine2.Length > 0)
                {
                    obj = GetPatientItem(pid, pv1, PersonSettings.TemporaryDefine2);
                    if (obj != null)
                    {
                        patientInfor.TemporaryDefine2 = obj as string;
                    }
                }
                #endregion  // end of PatientInfoSetting.
            }
            catch (Exception ex)
            {
                // Any exception not handled by a field-level catch ends here, such as a null pid
                // or a throwing helper. The caller gets a generic message, and the detail goes to
                // the log.
                errorInfor = string.Format("Error in patient information parse.");
                logger.DataLog(GatewayLogLevels.errError, string.Format("Parse patient error:{0}\n{1}", ex.Message, ex.StackTrace));
                b = false;
            }
            return b;
        }

        //get patient's information From OBX.

        private bool ParsePatientFromOBX(PatInfor patientInfor, OBX obx, ref string errorInfor)
        {
            // This parser handles one OBX segment per call. It recognises only the identifiers
            // "age", "weight" and "height", matched exactly and case-sensitively against the first
            // component of OBX-3. Any other observation is ignored and true is returned.
            bool b = true;
            try
            {
                PersonInforSetting PersonSettings = PersonInforSetting.Default;
                if (obx.ObservationIdentifier != null)
                {

                    // A null identifier value falls through to the default case and changes
                    // nothing.
                    switch (obx.ObservationIdentifier.Identifier.Value)
                    {
                        case "age":
                            // The value is taken only when the field's setting points at OBX. With
                            // a PID or PV1 setting the main parser handles the field, and this
                            // case does nothing. Unlike the main parser, GetAgeFromDob is not
                            // consulted here.
                            if (PersonSettings.Age.Length > 0 && PersonSettings.Age.StartsWith("OBX"))
                            {
                                // Only the first OBX-5 repetition is read. If the helper returns
                                // anything other than a List<string>, listVales is null and the
                                // Count access throws, which makes the method return false.
                                object o = GetContentFromField(obx.GetObservationValue(0));
                                if (o != null)
                                {
                                    List<string> listVales = o as List<string>;
                                    if (listVales.Count > 0)
                                    {
                                        // The first entry is converted with Convert.ToSingle and
                                        // no numeric screening: "72.5" gives 72.5f, and
                                        // non-numeric text throws.
                                        patientInfor.Age = Convert.ToSingle(listVales[0]);
                                    }
                                }
                            }
                            if (PersonSettings.AgeUnit.Length > 0 && PersonSettings.AgeUnit.StartsWith("OBX"))
                            {
                                // The unit comes from the first component of OBX-6. It is read
                                // only when the unit setting also starts with "OBX", independently
                                // of the value setting.
                                if (obx.Units != null)
                                {
                                    patientInfor.AgeUnit = obx.Units.Identifier.Value;
                                }
                            }
                            break;
                        case "weight":
                            if (PersonSettings.Weight.Length > 0 && PersonSettings.Weight.StartsWith("OBX"))
                            {
                                // Weight follows the same steps as age: the first OBX-5
                                // repetition, its first list entry, and Convert.ToSingle.
                                object o = GetContentFromField(obx.GetObservationValue(0));
                                if (o != null)
                                {
                                    List<string> listVales = o as List<string>;
                                    if (listVales.Count > 0)
                                    {
                                        patientInfor.Weight = Convert.ToSingle(listVales[0]);
                                    }
                                }
                            }
                            if (PersonSettings.WeightUnit.Length > 0 && PersonSettings.WeightUnit.StartsWith("OBX"))
                            {
                                if (obx.Units != null)
                                {
                                    // The weight unit is taken from OBX-6 under the same rule as
                                    // the age unit.
                                    patientInfor.WeightUnit = obx.Units.Identifier.Value;
                                }
                            }
                            break;
                        case "height":
                            if (PersonSettings.Height.Length > 0 && PersonSettings.Height.StartsWith("OBX"))
                            {
                                // Height follows the same steps as age and weight.
                                object o = GetContentFromField(obx.GetObservationValue(0));
                                if (o != null)
                                {
                                    List<string> listVales = o as List<string>;
                                    if (listVales.Count > 0)
                                    {
                                        patientInfor.Height = Convert.ToSingle(listVales[0]);
                                    }
                                }
                            }
                            if (PersonSettings.HeightUnit.Length > 0 && PersonSettings.HeightUnit.StartsWith("OBX"))
                            {
                                if (obx.Units != null)
                                {
                                    // The height unit is taken from OBX-6 under the same rule.
                                    patientInfor.HeightUnit = obx.Units.Identifier.Value;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // errorInfor is not written here, so the caller sees only the false result. The
                // log holds the message and stack trace.
                b = false;
                logger.DataLog(GatewayLogLevels.errError, string.Format("ParsePatientFromOBX Error,{0},\n\r{1}", ex.Message.ToString(), ex.StackTrace.ToString()));
            }
            return b;
        }
    }
}
