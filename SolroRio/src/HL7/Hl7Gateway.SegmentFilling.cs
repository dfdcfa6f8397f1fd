/*
 * Fills HL7 v2.5 PID, PV1, OBR and OBX segments from the gateway's patient, report-request and
 * report-result objects. Most fields are routed by a position string taken from
 * PersonInforSetting.Default or ReportSetting.Default. The string's prefix picks the segment, and
 * SetContentToSegment writes the value there. A null or empty value, or an empty position, is
 * skipped and counted as success. Patient filling ignores per-field failures and carries on, while
 * the OBR and OBX fillers stop at the first failed write and return false. Exceptions are logged
 * through logger and turned into a false result.
 */
using SolroRio.ParameterDefine;
using SolroRio.SystemConfigure;
using NHapi.Base.Model;
using NHapi.Model.V25.Segment;
using System;

namespace SolroRio.HL7
{
    public partial class Hl7Gateway : Gateway
    {
        /// <summary>
        /// Writes every known patient attribute into pid and pv1 and returns true unless an
        /// exception is thrown. The results of SetContentToPIDOrPV1 are discarded, so a field that
        /// cannot be placed does not stop the remaining fields. Only the name parts, alias, maiden
        /// name, sex, race, religion, doctors and last-update time are written directly; everything
        /// else goes where the settings say.
        /// </summary>
        private bool SetPatientInfo(PatInfor patientInfor, PID pid, PV1 pv1)
        {
            // Each property of settingpos is a position string for one patient attribute. An empty
            // or null one makes SetContentToPIDOrPV1 skip that attribute and report success, so
            // configuration alone decides which attributes appear.
            PersonInforSetting settingpos = PersonInforSetting.Default;
            try
            {
                // A missing patient or PID segment means there is nothing to write, and it is
                // reported as success rather than failure. Callers therefore cannot tell "filled"
                // from "skipped" by the return value.
                if (patientInfor == null || pid == null)
                {
                    return true;
                }
                // PID-1 is always set to "1", so one PID per message is assumed.
                pid.SetIDPID.Value = "1";
                #region Se PID
                if (patientInfor.PatientIDList != null && patientInfor.PatientIDList.Count > 0)
                {
                    // Each identifier goes into its own repetition of PID-3, in list order: entry
                    // 0 into repetition 0, entry 1 into repetition 1, and so on. An empty or null
                    // list leaves PID-3 untouched.
                    for (int i = 0; i < patientInfor.PatientIDList.Count; i++)
                    {
                        SetPatientIDListToCX(patientInfor.PatientIDList[i], pid.GetPatientIdentifierList(i));
                    }
                }
                //姓名
                if (!string.IsNullOrEmpty(settingpos.FirstPosForName) && settingpos.FirstPosForName.Equals("GivenName"))
                {
                    // With FirstPosForName set to "GivenName", the two parts are swapped. The
                    // given name fills the surname component of PID-5 and the family name fills
                    // the given-name component. For example, GivenName "A" and FamilyName "B" give
                    // "A^B". Any other setting, including empty, takes the else branch and gives
                    // "B^A".
                    if (!string.IsNullOrEmpty(patientInfor.GivenName))
                    {
                        pid.GetPatientName(0).FamilyName.Surname.Value = patientInfor.GivenName;
                    }
                    if (!string.IsNullOrEmpty(patientInfor.FamilyName))
                    {
                        pid.GetPatientName(0).GivenName.Value = patientInfor.FamilyName;
                    }
                }
                else
                {
                    // Default order: the family name goes to the surname component and the given
                    // name to the given-name component. An empty part leaves its component as it
                    // was.
                    if (!string.IsNullOrEmpty(patientInfor.FamilyName))
                    {
                        pid.GetPatientName(0).FamilyName.Surname.Value = patientInfor.FamilyName;
                    }
                    if (!string.IsNullOrEmpty(patientInfor.GivenName))
                    {
                        pid.GetPatientName(0).GivenName.Value = patientInfor.GivenName;
                    }
                }
                // The remaining name parts all go into the first PID-5 repetition, next to the
                // surname and given name written above. Each is written only when non-empty, so
                // empty input never clears a component.
                if (!string.IsNullOrEmpty(patientInfor.MiddleName))
                {
                    pid.GetPatientName(0).SecondAndFurtherGivenNamesOrInitialsThereof.Value
                        = patientInfor.MiddleName;
                }
                if (!string.IsNullOrEmpty(patientInfor.Suffix))
                {
                    pid.GetPatientName(0).SuffixEgJRorIII.Value = patientInfor.Suffix;
                }
                if (!string.IsNullOrEmpty(patientInfor.Prefix))
                {
                    pid.GetPatientName(0).PrefixEgDR.Value = patientInfor.Prefix;
                }
                if (!string.IsNullOrEmpty(patientInfor.Degree))
                {
                    pid.GetPatientName(0).DegreeEgMD.Value = patientInfor.Degree;
                }
                if (!string.IsNullOrEmpty(patientInfor.NameTypeCode))
                {
                    pid.GetPatientName(0).NameTypeCode.Value = patientInfor.NameTypeCode;
                }
                //姓名数据类型
                if (patientInfor.Alias != null)
                {
                    // The alias and mother's maiden name are whole name objects and are written as
                    // XPN into the first repetition of PID-9 and PID-6. They bypass the position
                    // settings.
                    SetPatientNameToXPN(patientInfor.Alias, pid.GetPatientAlias(0));
                }
                if (patientInfor.MotherSMaidenName != null)
                {
                    SetPatientNameToXPN(patientInfor.MotherSMaidenName, pid.GetMotherSMaidenName(0));
                }
                // EncodeGender is evaluated twice, once for the test and once for the value. An
                // empty encoding leaves PID-8 unset instead of writing an empty code.
                if (!string.IsNullOrEmpty(EncodeGender(patientInfor.Gender)))
                {
                    pid.AdministrativeSex.Value =
                        EncodeGender(patientInfor.Gender);
                }
                // Race fills only the identifier component of the first PID-10 repetition, and
                // religion fills only the identifier of PID-17.
                if (!string.IsNullOrEmpty(patientInfor.Race))
                {
                    pid.GetRace(0).Identifier.Value = patientInfor.Race;
                }
                if (!string.IsNullOrEmpty(patientInfor.Religion))
                {
                    pid.Religion.Identifier.Value = patientInfor.Religion;
                }
                //地址
                if (patientInfor.Address != null)
                {
                    // Each address part is routed by its own position setting. The parts can
                    // therefore be spread over PID and PV1 fields however the configuration places
                    // them, rather than forming one address field. A null Address object skips all
                    // six parts.
                    if (!string.IsNullOrEmpty(patientInfor.Address.StreetAddress))
                    {
                        SetContentToPIDOrPV1(patientInfor.Address.StreetAddress, settingpos.StreetAddress, pid, pv1);
                    }
                    if (!string.IsNullOrEmpty(patientInfor.Address.Country))
                    {
                        SetContentToPIDOrPV1(patientInfor.Address.Country, settingpos.Country, pid, pv1);
                    }
                    if (!string.IsNullOrEmpty(patientInfor.Address.ZipCode))
                    {
                        SetContentToPIDOrPV1(patientInfor.Address.ZipCode, settingpos.ZipCode, pid, pv1);
                    }
                    if (!string.IsNullOrEmpty(patientInfor.Address.StateOrProvince))
                    {
                        SetContentToPIDOrPV1(patientInfor.Address.StateOrProvince, settingpos.StateOrProvince, pid, pv1);
                    }
                    if (!string.IsNullOrEmpty(patientInfor.Address.CountyOrParishCode))
                    {
                        SetContentToPIDOrPV1(patientInfor.Address.CountyOrParishCode, settingpos.CountyOrParishCode, pid, pv1);
                    }
                    if (!string.IsNullOrEmpty(patientInfor.Address.City))
                    {
                        SetContentToPIDOrPV1(patientInfor.Address.City, settingpos.City, pid, pv1);
                    }
                }
                // From here on, almost every attribute is routed through SetContentToPIDOrPV1 with
                // the matching position setting. A non-empty value whose position is empty, or
                // points at neither PID nor PV1, is silently dropped.
                if (!string.IsNullOrEmpty(patientInfor.PatientID))
                {
                    SetContentToPIDOrPV1(patientInfor.PatientID, settingpos.PatientID, pid, pv1);
                }
                if (!string.IsNullOrEmpty(patientInfor.Email))
                {
                    SetContentToPIDOrPV1(patientInfor.Email, settingpos.Email, pid, pv1);
                }
                if (!string.IsNullOrEmpty(patientInfor.AccountNumber))
                {
                    SetContentToPIDOrPV1(patientInfor.AccountNumber, settingpos.AccountNumber, pid, pv1);
                }
                if (!string.IsNullOrEmpty(patientInfor.SSNNumber))
                {
                    SetContentToPIDOrPV1(patientInfor.SSNNumber, settingpos.SsnNumber, pid, pv1);
                }
                if (!string.IsNullOrEmpty(patientInfor.PhoneOfBusiness))
                {
                    SetContentToPIDOrPV1(patientInfor.PhoneOfBusiness, settingpos.PhoneOfBusiness, pid, pv1);
                }
                if (!string.IsNullOrEmpty(patientInfor.PhoneOfHome))
                {
                    SetContentToPIDOrPV1(patientInfor.PhoneOfHome, settingpos.PhoneOfHome, pid, pv1);
                }
                // The date of birth is passed as the DateTime itself rather than as text. The
                // object-typed value therefore reaches SetContentToSegment with its type intact.
                if (patientInfor.DoB != null)
                {
                    SetContentToPIDOrPV1(patientInfor.DoB.Value, settingpos.DoB, pid, pv1);
                }
                // Age, weight and height are nullable and are turned into text with ToString().
                // The text follows that type's default formatting, and their units are routed
                // separately by their own settings.
                if (patientInfor.Age != null)
                {
                    SetContentToPIDOrPV1(patientInfor.Age.ToString(), settingpos.Age, pid, pv1);
                }
                if (!string.IsNullOrEmpty(patientInfor.AgeUnit))
                {
                    SetContentToPIDOrPV1(patientInfor.AgeUnit, settingpos.AgeUnit, pid, pv1);
                }
                if (patientInfor.Weight != null)
                {
                    SetContentToPIDOrPV1(patientInfor.Weight.ToString(), settingpos.Weight, pid, pv1);
                }
                if (!string.IsNullOrEmpty(patientInfor.WeightUnit))
                {
                    SetContentToPIDOrPV1(patientInfor.WeightUnit, settingpos.WeightUnit, pid, pv1);
                }
                if (patientInfor.Height != null)
                {
                    SetContentToPIDOrPV1(patientInfor.Height.ToString(), settingpos.Height, pid, pv1);
                }
                if (!string.IsNullOrEmpty(patientInfor.HeightUnit))
                {
                    SetContentToPIDOrPV1(patientInfor.HeightUnit, settingpos.HeightUnit, pid, pv1);
                }


                if (!string.IsNullOrEmpty(patientInfor.MaritalStatus))
                {
                    SetContentToPIDOrPV1(patientInfor.MaritalStatus, settingpos.MaritalStatus, pid, pv1);
                }
                if (!string.IsNullOrEmpty(patientInfor.PrimaryLanguage))
                {
                    SetContentToPIDOrPV1(patientInfor.PrimaryLanguage, settingpos.PrimaryLanguage, pid, pv1);
                }
                // The admit time and the expected date (Edc) are passed as DateTime values, like
                // the date of birth.
                if (patientInfor.AdmitDataTime != null)
                {
                    SetContentToPIDOrPV1(patientInfor.AdmitDataTime.Value, settingpos.AdmitDataTime, pid, pv1);
                }
                if (!string.IsNullOrEmpty(patientInfor.AdmissionType))
                {
                    SetContentToPIDOrPV1(patientInfor.AdmissionType, settingpos.AdmissionType, pid, pv1);
                }
                if (patientInfor.Edc != null)
                {
                    SetContentToPIDOrPV1(patientInfor.Edc.Value, settingpos.Edc, pid, pv1);
                }
                if (patientInfor.Fetationtimes != null)
                {
                    // The count is cast to int before ToString, so the written text is a whole
                    // number with no decimal part. The same cast is used for Labortimes, GesWeek
                    // and GesDay below.
                    int fetTIMES = (int)patientInfor.Fetationtimes;
                    SetContentToPIDOrPV1(fetTIMES.ToString(), settingpos.Fetationtimes, pid, pv1);
                }
                if (patientInfor.Labortimes != null)
                {
                    int labortimes = (int)patientInfor.Labortimes;
                    // Labortimes is routed by the setting named Labortime (singular); the property
                    // names differ, but they are the same attribute.
                    SetContentToPIDOrPV1(labortimes.ToString(), settingpos.Labortime, pid, pv1);
                }
                if (patientInfor.GesWeek != null)
                {
                    int gesweek = (int)patientInfor.GesWeek;
                    SetContentToPIDOrPV1(gesweek.ToString(), settingpos.Gesweek, pid, pv1);
                }
                if (patientInfor.GesDay != null)
                {
                    int gesday = (int)patientInfor.GesDay;
                    SetContentToPIDOrPV1(gesday.ToString(), settingpos.Gesday, pid, pv1);
                }
                // The in-hospital and clinic identifiers use the HospitalID and ClinicID settings.
                if (!string.IsNullOrEmpty(patientInfor.InhospId))
                {
                    SetContentToPIDOrPV1(patientInfor.InhospId, settingpos.HospitalID, pid, pv1);
                }
                if (!string.IsNullOrEmpty(patientInfor.ClinicId))
                {
                    SetContentToPIDOrPV1(patientInfor.ClinicId, settingpos.ClinicID, pid, pv1);
                }
                //AssignLocation
                if (patientInfor.AssignedLocation != null)
                {
                    // Each of the seven assigned-location parts has its own *_Assigned position. A
                    // null AssignedLocation skips them all, and empty parts are skipped one by
                    // one.
                    if (!string.IsNullOrEmpty(patientInfor.AssignedLocation.PointOfCare))
                    {
                        SetContentToPIDOrPV1(patientInfor.AssignedLocation.PointOfCare, settingpos.PointOfCare_Assigned, pid, pv1);
                    }
                    if (!string.IsNullOrEmpty(patientInfor.AssignedLocation.Region))
                    {
                        SetContentToPIDOrPV1(patientInfor.AssignedLocation.Region, settingpos.Region_Assigned, pid, pv1);
                    }
                    if (!string.IsNullOrEmpty(patientInfor.AssignedLocation.Department))
                    {
                        SetContentToPIDOrPV1(patientInfor.AssignedLocation.Department, settingpos.Department_Assigned, pid, pv1);
                    }
                    if (!string.IsNullOrEmpty(patientInfor.AssignedLocation.RoomNo))
                    {
                        SetContentToPIDOrPV1(patientInfor.AssignedLocation.RoomNo, settingpos.Room_Assigned, pid, pv1);
                    }
                    if (!string.IsNullOrEmpty(patientInfor.AssignedLocation.BedNo))
                    {
                        SetContentToPIDOrPV1(patientInfor.AssignedLocation.BedNo, settingpos.BedNo_Assigned, pid, pv1);
                    }
                    if (!string.IsNullOrEmpty(patientInfor.AssignedLocation.Floor))
                    {
                        SetContentToPIDOrPV1(patientInfor.AssignedLocation.Floor, settingpos.Floor_Assigned, pid, pv1);
                    }
                    if (!string.IsNullOrEmpty(patientInfor.AssignedLocation.Building))
                    {
                        SetContentToPIDOrPV1(patientInfor.AssignedLocation.Building, settingpos.Building_Assigned, pid, pv1);
                    }
                }
                //PriorLocation
                if (patientInfor.PriorLocation != null)
                {
                    // The prior location mirrors the assigned location with the *_Prior positions,
                    // so the two can be configured into different segments or components
                    // independently.
                    if (!string.IsNullOrEmpty(patientInfor.PriorLocation.PointOfCare))
                    {
                        SetContentToPIDOrPV1(patientInfor.PriorLocation.PointOfCare, settingpos.PointOfCare_Prior, pid, pv1);
                    }
                    if (!string.IsNullOrEmpty(patientInfor.PriorLocation.Region))
                    {
                        SetContentToPIDOrPV1(patientInfor.PriorLocation.Region, settingpos.Region_Prior, pid, pv1);
                    }
                    if (!string.IsNullOrEmpty(patientInfor.PriorLocation.Department))
                    {
                        SetContentToPIDOrPV1(patientInfor.PriorLocation.Department, settingpos.Department_Prior, pid, pv1);
                    }
                    if (!string.IsNullOrEmpty(patientInfor.PriorLocation.RoomNo))
                    {
                        SetContentToPIDOrPV1(patientInfor.PriorLocation.RoomNo, settingpos.Room_Prior, pid, pv1);
                    }
                    if (!string.IsNullOrEmpty(patientInfor.PriorLocation.BedNo))
                    {
                        SetContentToPIDOrPV1(patientInfor.PriorLocation.BedNo, settingpos.BedNo_Prior, pid, pv1);
                    }
                    if (!string.IsNullOrEmpty(patientInfor.PriorLocation.Floor))
                    {
                        SetContentToPIDOrPV1(patientInfor.PriorLocation.Floor, settingpos.Floor_Prior, pid, pv1);
                    }
                    if (!string.IsNullOrEmpty(patientInfor.PriorLocation.Building))
                    {
                        SetContentToPIDOrPV1(patientInfor.PriorLocation.Building, settingpos.Building_Prior, pid, pv1);
                    }
                }
                if (!string.IsNullOrEmpty(patientInfor.PatientHistory))
                {
                    SetContentToPIDOrPV1(patientInfor.PatientHistory, settingpos.PatientHistory, pid, pv1);
                }
                if (!string.IsNullOrEmpty(patientInfor.DruggeryHistory))
                {
                    SetContentToPIDOrPV1(patientInfor.DruggeryHistory, settingpos.DruggeryHistory, pid, pv1);
                }
                if (!string.IsNullOrEmpty(patientInfor.AssayResult))
                {
                    SetContentToPIDOrPV1(patientInfor.AssayResult, settingpos.AssayResult, pid, pv1);
                }
                if (!string.IsNullOrEmpty(patientInfor.Symptom))
                {
                    // Symptom needs both a non-empty value and a non-empty position. With an empty
                    // position the call is not made at all.
                    if (settingpos.Symptom.Length > 0)
                    {
                        SetContentToPIDOrPV1(patientInfor.Symptom, settingpos.Symptom, pid, pv1);
                    }
                }
                if (!string.IsNullOrEmpty(patientInfor.PayType))
                {
                    SetContentToPIDOrPV1(patientInfor.PayType, settingpos.PayType, pid, pv1);
                }
                // The patient class is first encoded; an empty encoding means nothing is written.
                string pclass = EncodePatientClass(patientInfor.PatientClass);
                if (!string.IsNullOrEmpty(pclass))
                {
                    SetContentToPIDOrPV1(pclass, settingpos.PatientClass, pid, pv1);
                }
                if (!string.IsNullOrEmpty(patientInfor.PatientStatus))
                {
                    SetContentToPIDOrPV1(patientInfor.PatientStatus, settingpos.PatientStatus, pid, pv1);
                }
                if (!string.IsNullOrEmpty(patientInfor.PatientOrigin))
                {
                    SetContentToPIDOrPV1(patientInfor.PatientOrigin, settingpos.PatientOrigin, pid, pv1);
                }
                if (!string.IsNullOrEmpty(patientInfor.PatientType))
                {
                    SetContentToPIDOrPV1(patientInfor.PatientType, settingpos.PatientType, pid, pv1);
                }
                // The pacing state is always mapped to a one-letter code and written, even when
                // nothing is known: ON becomes "Y", OFF becomes "N", and NONE or any other value
                // becomes "U". Only an empty Pace position keeps it out of the message.
                string cardiacPacing = string.Empty;
                switch (patientInfor.Pace)
                {
                    case PACED.NONE:
                        cardiacPacing = "U";
                        break;
                    case PACED.OFF:
                        cardiacPacing = "N";
                        break;
                    case PACED.ON:
                        cardiacPacing = "Y";
                        break;
                    default:
                        cardiacPacing = "U";
                        break;
                }
                // No empty check is needed here, because cardiacPacing is always one of the three
                // letters.
                SetContentToPIDOrPV1(cardiacPacing, settingpos.Pace, pid, pv1);
                if (!string.IsNullOrEmpty(patientInfor.OhterDiagnose))
                {
                    SetContentToPIDOrPV1(patientInfor.OhterDiagnose, settingpos.OhterDiagnose, pid, pv1);
                }
                // The doctors bypass the position settings and go straight into the first
                // repetition of PV1-7 (attending), PV1-8 (referring) and PV1-17 (admitting) as XCN
                // values.
                if (patientInfor.AttendDoctor != null)
                {
                    SetPatientNameToXCN(patientInfor.AttendDoctor, pv1.GetAttendingDoctor(0));
                }
                if (patientInfor.ReferDoctor != null)
                {
                    SetPatientNameToXCN(patientInfor.ReferDoctor, pv1.GetReferringDoctor(0));
                }
                if (patientInfor.AdmitDoctor != null)
                {
                    SetPatientNameToXCN(patientInfor.AdmitDoctor, pv1.GetAdmittingDoctor(0));
                }
                // The blood type is written whenever a position is configured, whatever its value,
                // using the ToString text of patientInfor.blood.
                if (settingpos.BloodType.Length > 0)
                {
                    SetContentToPIDOrPV1(patientInfor.blood.ToString(), settingpos.BloodType, pid, pv1);
                }
                // The remark, like the symptom, needs both a value and a configured position.
                if (!string.IsNullOrEmpty(patientInfor.Remark) && settingpos.Remark.Length > 0)
                {
                    SetContentToPIDOrPV1(patientInfor.Remark, settingpos.Remark, pid, pv1);
                }
                if (patientInfor.LastUpdateTime != null)
                {
                    // The last-update time goes straight to PID-33 as a timestamp with second
                    // precision, independent of any position setting.
                    pid.LastUpdateDateTime.Time.SetLongDateWithSecond(patientInfor.LastUpdateTime.Value);
                }

                // Two free-form attributes are placed wherever their TemporaryDefine positions
                // point.
                if (!string.IsNullOrEmpty(patientInfor.TemporaryDefine1))
                {
                    SetContentToPIDOrPV1(patientInfor.TemporaryDefine1, settingpos.TemporaryDefine1, pid, pv1);
                }
                if (!string.IsNullOrEmpty(patientInfor.TemporaryDefine2))
                {
                    SetContentToPIDOrPV1(patientInfor.TemporaryDefine2, settingpos.TemporaryDefine2, pid, pv1);
                }
                #endregion
            }
            catch (Exception e)
            {
                // Fields written before the exception stay on pid and pv1. The caller gets false
                // with a partly filled segment, and the exception message goes to the error log.
                logger.DataLog(GatewayLogLevels.errError, string.Format("SetPatientInfor Function Error,\n{0}", e.Message.ToString()));
                return false;
            }
            return true;
        }


        #region Set Attributes To PID Segment or PV1 Segment

        /// <summary>
        /// Routes one value by the prefix of its position string: a position beginning with "PID"
        /// goes to pid, one beginning with "PV1" goes to pv1. A null value or empty position
        /// returns true as a skip. A position with any other prefix, or one naming a null segment,
        /// returns false without writing. Otherwise the result is whatever SetContentToSegment
        /// reports.
        /// </summary>
        private bool SetContentToPIDOrPV1(object value, string position, PID pid, PV1 pv1)
        {
            bool result = false;
            if (value == null || string.IsNullOrEmpty(position))
            {
                return true;
            }
            else
            {
                if (position.StartsWith("PID") && pid != null)//set pid
                {
                    result = SetContentToSegment(value, position, pid);
                }
                else if (position.StartsWith("PV1") && pv1 != null)//set PV1
                {
                    result = SetContentToSegment(value, position, pv1);
                }
            }
            return result;
        }
        #endregion


        #region Set Parameters To OBR
        /// <summary>
        /// Writes the request attributes into OBR and returns false at the first write that fails.
        /// Fields written before that point stay on obrObject. errorInfo is assigned only when an
        /// exception is caught; an ordinary failed write leaves it as it was and relies on
        /// SetContentToOBR's log entry.
        /// </summary>
        private bool SetObservReportRequest(ReportRequest reportRequest, OBR obrObject, ref string errorInfo)
        {
            ReportSetting reportSetting = ReportSetting.Default;
            bool flag = true;
            try
            {
                //PlacerID
                if (!string.IsNullOrEmpty(reportRequest.PlacerID))
                {
                    // This is the pattern repeated below: write when the value is present, and
                    // abandon the remaining fields on the first false.
                    flag = SetContentToOBR(reportRequest.PlacerID, reportSetting.PlacerID, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //RequestDept
                if (!string.IsNullOrEmpty(reportRequest.RequestDept))
                {
                    flag = SetContentToOBR(reportRequest.RequestDept, reportSetting.RequestDept, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //Reporter
                if (reportRequest.Reporter != null)
                {
                    // Only the reporter's PatientID is written, not the whole reporter object. A
                    // null PatientID is skipped by SetContentToOBR and counts as success.
                    flag = SetContentToOBR(reportRequest.Reporter.PatientID, reportSetting.Reporter, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //Technician
                if (reportRequest.Technician != null)
                {
                    // Technician is checked only for null, not emptiness, and is passed as an
                    // object, so how it is rendered is left to SetContentToSegment.
                    flag = SetContentToOBR(reportRequest.Technician, reportSetting.Technician, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //ExamDoctor
                if (!string.IsNullOrEmpty(reportRequest.ExamDoctor))
                {
                    flag = SetContentToOBR(reportRequest.ExamDoctor, reportSetting.ExamDoctor, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //StartExameTime
                if (reportRequest.StartExameTime != null)
                {
                    // The exam start, exam and end times are passed as DateTime values rather than
                    // text.
                    flag = SetContentToOBR(reportRequest.StartExameTime.Value, reportSetting.StartExameTime, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //ExamTime
                if (reportRequest.ExamTime != null)
                {
                    flag = SetContentToOBR(reportRequest.ExamTime.Value, reportSetting.ExamTime, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //EndExameTime
                if (reportRequest.EndExameTime != null)
                {
                    flag = SetContentToOBR(reportRequest.EndExameTime.Value, reportSetting.EndExameTime, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //ReasonForStudy
                if (!string.IsNullOrEmpty(reportRequest.ReasonForStudy))
                {
                    flag = SetContentToOBR(reportRequest.ReasonForStudy, reportSetting.ReasonForStudy, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //ExamBed
                if (!string.IsNullOrEmpty(reportRequest.ExamBed))
                {
                    flag = SetContentToOBR(reportRequest.ExamBed, reportSetting.ExamBed, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //ClinicalInfo
                if (!string.IsNullOrEmpty(reportRequest.ClinicalInfo))
                {
                    flag = SetContentToOBR(reportRequest.ClinicalInfo, reportSetting.ClinicalInfo, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //ID_Co
                if (!string.IsNullOrEmpty(reportRequest.ServiceID.Id))
                {
                    //set coding system param to request
                    SetCodingSystemParamToReportRequest(reportRequest);

                    // The service ID is first run through SetCodingSystemParamToReportRequest,
                    // which can replace Id, Test and CodingSystem with the values from the
                    // coding-system table. Its result is ignored. The three components are then
                    // written directly into OBR-4, and the Test and CodingSystem checks below see
                    // the replaced values.
                    if (obrObject.UniversalServiceIdentifier != null)
                    {
                        obrObject.UniversalServiceIdentifier.Identifier.Value = reportRequest.ServiceID.Id;
                    }
                }
                //Text_Co
                if (!string.IsNullOrEmpty(reportRequest.ServiceID.Test))
                {
                    // The text and coding-system components are written even when Id was empty, in
                    // which case no table lookup took place.
                    if (obrObject.UniversalServiceIdentifier != null)
                    {
                        obrObject.UniversalServiceIdentifier.Text.Value = reportRequest.ServiceID.Test;
                    }
                }
                //NCS_CO
                if (!string.IsNullOrEmpty(reportRequest.ServiceID.CodingSystem))
                {
                    if (obrObject.UniversalServiceIdentifier != null)
                    {
                        obrObject.UniversalServiceIdentifier.NameOfCodingSystem.Value = reportRequest.ServiceID.CodingSystem;
                    }
                }
                //ProviderID
                if (!string.IsNullOrEmpty(reportSetting.ProviderID))
                {
                    // ProviderID is gated on its position setting rather than on the value. A null
                    // ProviderID is still skipped by SetContentToOBR, and an empty string is
                    // passed on to be written.
                    flag = SetContentToOBR(reportRequest.ProviderID, reportSetting.ProviderID, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //SpecimenType
                if (!string.IsNullOrEmpty(reportRequest.SpecimenType))
                {
                    // The specimen, sample, instrument, checking-physician and barcode fields
                    // follow the same present-then-write-then-stop pattern.
                    flag = SetContentToOBR(reportRequest.SpecimenType, reportSetting.SpecimenType, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //SampleStatus
                if (!string.IsNullOrEmpty(reportRequest.SampleStatus))
                {
                    flag = SetContentToOBR(reportRequest.SampleStatus, reportSetting.SampleStatus, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //ExamInstrument
                if (!string.IsNullOrEmpty(reportRequest.ExamInstrument))
                {
                    flag = SetContentToOBR(reportRequest.ExamInstrument, reportSetting.ExamInstrument, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //CheckPhy
                if (!string.IsNullOrEmpty(reportRequest.CheckPhy))
                {
                    flag = SetContentToOBR(reportRequest.CheckPhy, reportSetting.CheckPhy, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //BarcodeNo
                if (!string.IsNullOrEmpty(reportRequest.BarcodeNo))
                {
                    flag = SetContentToOBR(reportRequest.BarcodeNo, reportSetting.BarcodeNo, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                #region  被检者附加信息
                //SendingDep
                if (!string.IsNullOrEmpty(reportRequest.SendingDep))
                {
                    // The additional subject information below uses the same OBR routing and early
                    // exit.
                    flag = SetContentToOBR(reportRequest.SendingDep, reportSetting.SendingDep, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //SendingPhy
                if (reportRequest.SendingPhy != null)
                {
                    // SendingPhy is checked only for null and passed as an object, like
                    // Technician.
                    flag = SetContentToOBR(reportRequest.SendingPhy, reportSetting.SendingPhy, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //CheckTime
                if (reportRequest.SpecimenRecvDateTime != null)
                {
                    // The specimen receive time is written at the position configured as
                    // CheckTime.
                    flag = SetContentToOBR(reportRequest.SpecimenRecvDateTime.Value, reportSetting.CheckTime, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //DeviceID
                if (!string.IsNullOrEmpty(reportRequest.DeviceID))
                {
                    flag = SetContentToOBR(reportRequest.DeviceID, reportSetting.DeviceID, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //DiagnosisResult
                if (!string.IsNullOrEmpty(reportRequest.DiagnosisResult))
                {
                    flag = SetContentToOBR(reportRequest.DiagnosisResult, reportSetting.DiagnosisResult, obrObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                // This fixed message is the only thing ever placed in errorInfo here. The
                // exception text goes only to the log.
                errorInfo = "Set ObservReport Request Function Error";
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0},\n{1}", errorInfo, e.Message.ToString()));
                return false;
            }

            return true;
        }



        /// <summary>
        /// Writes one value into an OBR segment when its position begins with "OBR". A null value,
        /// an empty position, or a position with any other prefix returns true without writing, so
        /// a misconfigured position is silently ignored. A failed write is logged with its position
        /// and returns false.
        /// </summary>
        private bool SetContentToOBR(object value, string position, ISegment segment)
        {
            bool flag = true;
            if (value == null || string.IsNullOrEmpty(position))
            {
                return flag;
            }
            else
            {
                if (position.StartsWith("OBR"))
                {
                    flag = SetContentToSegment(value, position, segment);
                    if (!flag)
                    {
                        logger.DataLog(GatewayLogLevels.errError, string.Format("Set OBR Segment Error,Position:{0}", position));
                        return false;
                    }
                }
            }
            return flag;
        }
        #endregion


        #region Set Parameters To OBX

        /// <summary>
        /// Writes one result into an OBX segment, stopping at the first failed field. Unlike the
        /// patient filler, a null result or segment returns false. OBX-1 comes straight from
        /// OrdinalNumber, without any position setting.
        /// </summary>
        private bool SetObservReportResult(ReportResult reportResult, OBX obxObject, ref string errorInfo)
        {
            ReportSetting reportSetting = ReportSetting.Default;
            bool flag = true;
            try
            {
                if (reportResult == null || obxObject == null)
                {
                    return false;
                }
                //ID_CO
                if (!string.IsNullOrEmpty(reportResult.OrdinalNumber))
                {
                    obxObject.SetIDOBX.Value = reportResult.OrdinalNumber;
                }
                //ObservationSubId
                if (!string.IsNullOrEmpty(reportResult.ObservationSubID))
                {
                    // The observation sub-ID is routed by the ObservationSub_Id position.
                    flag = SetContentToOBX(reportResult.ObservationSubID, reportSetting.ObservationSub_Id, obxObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //Parameter ID_CO
                if (!string.IsNullOrEmpty(reportResult.ParameterName.Id))
                {
                    // The parameter name is first passed through
                    // SetCodingSystemDataToReportResult, and then its Id is written only when
                    // ParamName_ID is configured. The text and coding-system checks below
                    // therefore see whatever that call left in ParameterName.
                    SetCodingSystemDataToReportResult(reportResult);
                    //Set param id
                    if (!string.IsNullOrEmpty(reportSetting.ParamName_ID))
                    {
                        flag = SetContentToOBX(reportResult.ParameterName.Id, reportSetting.ParamName_ID, obxObject);
                        if (!flag)
                        {
                            return false;
                        }
                    }
                }
                //Parameter Text_CO
                if (!string.IsNullOrEmpty(reportResult.ParameterName.Test))
                {
                    // The text and coding system are written even when Id was empty.
                    flag = SetContentToOBX(reportResult.ParameterName.Test, reportSetting.ParamName_Text, obxObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //Parameter Coding System_CO
                if (!string.IsNullOrEmpty(reportResult.ParameterName.CodingSystem))
                {
                    flag = SetContentToOBX(reportResult.ParameterName.CodingSystem, reportSetting.ParamName_CodeSystem, obxObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //ObservationValue
                if (reportResult.ValueList.Count > 0)
                {
                    // Observation values are handed to SetObservationValue. errorInfo is passed
                    // without ref, so that method cannot change the caller's errorInfo; only the
                    // false result comes back.
                    flag = SetObservationValue(reportResult, obxObject, errorInfo);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //Units ID_CO
                if (!string.IsNullOrEmpty(reportResult.Units.Id))
                {
                    // The unit's identifier, text and coding system each have their own OBX
                    // position.
                    flag = SetContentToOBX(reportResult.Units.Id, reportSetting.Units_ID, obxObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //Unit Text_CO
                if (!string.IsNullOrEmpty(reportResult.Units.Test))
                {
                    flag = SetContentToOBX(reportResult.Units.Test, reportSetting.Units_Text, obxObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //Units CodingSystem_CO
                if (!string.IsNullOrEmpty(reportResult.Units.CodingSystem))
                {
                    flag = SetContentToOBX(reportResult.Units.CodingSystem, reportSetting.Units_CodeSystem, obxObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //ReferencesRange
                if (!string.IsNullOrEmpty(reportResult.LowerLimit) || !string.IsNullOrEmpty(reportResult.UpperLimit))
                {
                    // The range is written when either limit is present, and both limits are
                    // handed over as they are, so one of them may be null or empty. For example,
                    // LowerLimit "3.5" with no upper limit still reaches SetReferencesRangeData.
                    flag = SetReferencesRangeData(reportResult.LowerLimit, reportResult.UpperLimit, reportSetting.ReferencesRange, obxObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //AbnormalFlags
                if (!string.IsNullOrEmpty(reportResult.NatureOfAbnormal))
                {
                    // The abnormal-nature text is written at the AbnormalTest position.
                    flag = SetContentToOBX(reportResult.NatureOfAbnormal, reportSetting.AbnormalTest, obxObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //ResultStatus
                if (!string.IsNullOrEmpty(reportResult.ResultStatus))
                {
                    flag = SetContentToOBX(reportResult.ResultStatus, reportSetting.ResultStatus, obxObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //AccessChecks
                if (!string.IsNullOrEmpty(reportResult.DefineAccessChecks))
                {
                    flag = SetContentToOBX(reportResult.DefineAccessChecks, reportSetting.AccessChecks, obxObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //ExceptionFlags
                if (!string.IsNullOrEmpty(reportResult.ExceptionFlags))
                {
                    flag = SetContentToOBX(reportResult.ExceptionFlags, reportSetting.ExceptionFlags, obxObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //ObsDateTime
                if (reportResult.ObsDateTime != null)
                {
                    // The observation time is passed as a DateTime value.
                    flag = SetContentToOBX(reportResult.ObsDateTime.Value, reportSetting.ObsDateTime, obxObject);
                    if (!flag)
                    {
                        return false;
                    }
                }
                //ObserverID
                if (!string.IsNullOrEmpty(reportResult.ObserverID))
                {
                    flag = SetContentToOBX(reportResult.ObserverID, reportSetting.ObserverID, obxObject);
                    if (!flag)
                    {
                        return false;
                    }
                }

            }
            catch (Exception e)
            {
                errorInfo = "Set ObservReport Result Function Error";
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0},\n{1}", errorInfo, e.Message.ToString()));
                return false;
            }
            // Every failed write has already returned, so flag is true here.
            return flag;
        }

        /// <summary>
        /// This is the OBX counterpart of SetContentToOBR. Only positions beginning with "OBX" are
        /// written; anything else, a null value or an empty position returns true. A failed write
        /// is logged with its position.
        /// </summary>
        private bool SetContentToOBX(object value, string position, ISegment segment)
        {
            bool flag = true;
            if (value == null || string.IsNullOrEmpty(position))
            {
                return flag;
            }
            else
            {
                if (position.StartsWith("OBX"))
                {
                    flag = SetContentToSegment(value, position, segment);
                    if (!flag)
                    {
                        logger.DataLog(GatewayLogLevels.errError, string.Format("Set OBX Segment Error,Position:{0}", position));
                        return false;
                    }
                }
            }
            return flag;
        }
        #endregion

        #region Set Coding System Parameters To Report
        /// <summary>
        /// Set Coding System Parameters To Report
        /// </summary>
        /// <param name="report"></param>
        private bool SetCodingSystemParamToReportRequest(ReportRequest report)
        {
            // Returns false only for a null report and true in every other case, whether or not
            // anything changed. When the service Id parses as an unsigned integer and the tag is
            // found, Id, Test and CodingSystem are all replaced by the entry's EncodeTags,
            // ParameterLabel and EncodeSystem. For example, Id "1234" looks up tag 1234.
            bool flag = true;
            if (report == null)
            {
                return false;
            }

            if (!string.IsNullOrEmpty(report.ServiceID.Id))
            {
                string serviceID = report.ServiceID.Id;
                try
                {
                    // The parse only checks that the Id is numeric. A non-numeric, negative or
                    // too-large Id (above 4294967295) throws; the catch then returns true with the
                    // report unchanged.
                    uint.Parse(serviceID);
                }
                catch
                {
                    return flag;
                }
                // The string is parsed again for the lookup. A tag with no entry returns null and
                // leaves the service ID as it was.
                InitParamEntity item2 = GetCodingSystemParameterFromTag(uint.Parse(serviceID));
                if (item2 != null)
                {
                    report.ServiceID.Id = item2.EncodeTags;
                    report.ServiceID.Test = item2.ParameterLabel;
                    report.ServiceID.CodingSystem = item2.EncodeSystem;
                }
            }
            return flag;
        }
        #endregion
    }
}
