/*
 * Implements the AcAutoMatch operations by calling helper classes from the DbSql function-module
 * and dictionary namespaces, and each of them is constructed with the dbType string. The eight
 * exam and registration lookups share one AutoMatch object built in the constructor. The update,
 * insert, media, count and code/name translation methods build a fresh helper on every call and
 * keep no reference to it. Only GetSpecifiedMedia changes an argument, turning its int ID into a
 * string. Results and exceptions from the helpers reach the caller unchanged.
 */
using System;
using System.Data;
using IXSANIX.Core.DbSql.FunctionModule;
using IXSANIX.Core.Data;
using IXSANIX.Core.DbSql.Dictionary;

namespace IXSANIX.Core.AccessData
{
    /// <summary>
    /// Data access that queries the database directly through the DbSql helper classes instead of
    /// the web service. Its helpers always get "Local", the PostgreSQL type.
    /// </summary>
    public class AcAutoMatchByPostgreSQl : AcAutoMatch
    {
        /// <summary>
        /// Created once in the constructor and reused by the eight lookup methods, so those calls
        /// share one AutoMatch for the life of this instance.
        /// </summary>
        AutoMatch autoMatch;
        /// <summary>
        /// Handed to the constructor of every helper this class creates, so all of them receive the
        /// same setting; nothing here changes it after construction.
        /// </summary>
        private string dbType = "Local";
        /// <summary>
        /// Field initialisers run before the constructor body, so dbType already holds its value
        /// when the shared AutoMatch is built here.
        /// </summary>
        public AcAutoMatchByPostgreSQl()
        {
            autoMatch = new AutoMatch(dbType);
        }

        /// <summary>
        /// Passes the exam ID to the shared AutoMatch with no checks, so a null or empty ID reaches
        /// the helper as is, and its DataTable is returned directly.
        /// </summary>
        public override DataTable GetExamMasterTableByExamID(string examID)
        {
            return autoMatch.GetDataByExamId(examID);
        }

        public override DataTable GetExamMasterTableByPatientID(string patientID)
        {
            return autoMatch.GetDataByPatientId(patientID);
        }

        /// <summary>
        /// The GetRegisted lookups differ only in which key they pass to the shared AutoMatch and
        /// in the AutoMatch method they call.
        /// </summary>
        public override DataTable GetRegistedByExamID(string examID)
        {
            return autoMatch.GetRegistedByExamID(examID);
        }
        public override DataTable GetRegistedByPatientID(string patientID)
        {
            return autoMatch.GetRegistedByPatientID(patientID);
        }

        public override DataTable GetRegistedByPatientName(string patientName)
        {
            return autoMatch.GetRegistedByPatientName(patientName);
        }

        /// <summary>
        /// Sends the patient source together with the visit ID, whereas the _NoSource variant below
        /// calls a separate AutoMatch method with the visit ID alone.
        /// </summary>
        public override DataTable GetRegistedByVisitID(string visitID, string patientSource)
        {
            return autoMatch.GetRegistedByVisitID(visitID, patientSource);
        }

        public override DataTable GetRegistedByVisitID_NoSource(string visitID)
        {
            return autoMatch.GetRegistedByVisitID_NoSource(visitID);
        }

        public override DataTable GetRegistedByAppointID(string appointID)
        {
            return autoMatch.GetRegistedByAppointID(appointID);
        }

        /// <summary>
        /// Status updates go through an ExamMaster helper instead of AutoMatch; it is built for
        /// this call only, and its int result is returned unchanged.
        /// </summary>
        public override int UpdateStatusByExamID(string examID, string resultStatus)
        {
            ExamMaster master = new ExamMaster(dbType);
            return master.UpdateStatusByExamID(examID, resultStatus);
        }

        /// <summary>
        /// Every parameter, phone_number and mailing_address included, is forwarded positionally to
        /// AutoMatch.UpdateByExamID. Because most are strings, a parameter added or moved here must
        /// sit in the same place in the base declaration and the helper call, since a shift still
        /// compiles but hands values to the wrong parameters.
        /// </summary>
        public override bool UpdateByExamID(string appointID, string examID, string patientID, string visitID, string patientName, string deviceID, DateTime? examDateTime, int? age, string ageUnit, int? bodyHeight, string bodyHeightUnit, int? bodyWeight, string bodyWeightUnit, int? systolicPressure,
            int? diastolicPressure, string pressureUnit, DateTime? dateOfBirth, string medicineHistory, string patientStatement, string diseaseHistory, string performedBy, string examClass, string examItem, string sex, string race,
            string patientSource, string wardNo, string sickbedNo, DateTime? requestDateTime, string requestDeptName, string requestPhysician, string technician, DateTime? reportDateTime, string reporter, string severityCode, string diagResult, string fileGUID, string heartRate,
            string PDuration, string PRInterval, string QRSDuration, string QTInterval, string QTcInterval, string PAxis, string QRSAxis, string TAxis, string SV1, string SV2, string RV5, string RV6, string pacemaker, string doctorAdvice, string priority, string examReason, string clinDiag, string custom1, string custom2, string phone_number, string mailing_address)
        {
            // A new AutoMatch is built here instead of reusing the autoMatch field; both get the
            // same dbType, so they differ only in object identity.
            AutoMatch match = new AutoMatch(dbType);
            return match.UpdateByExamID(appointID, examID, patientID, visitID, patientName, deviceID, examDateTime, age, ageUnit, bodyHeight, bodyHeightUnit, bodyWeight, bodyWeightUnit, systolicPressure, diastolicPressure, pressureUnit, dateOfBirth, medicineHistory,
                patientStatement, diseaseHistory, performedBy, examClass, examItem, sex, race, patientSource, wardNo, sickbedNo, requestDateTime, requestDeptName, requestPhysician, technician, reportDateTime, reporter, severityCode, diagResult, fileGUID, heartRate,
                PDuration, PRInterval, QRSDuration, QTInterval, QTcInterval, PAxis, QRSAxis, TAxis, SV1, SV2, RV5, RV6, pacemaker, doctorAdvice, priority, examReason, clinDiag, custom1, custom2, phone_number, mailing_address);
        }

        /// <summary>
        /// All seventeen arguments go to AutoMatch.InsertToMatch in declaration order; nullable
        /// dateOfBirth, age and examDateTime are passed through, so null values reach the helper
        /// untouched.
        /// </summary>
        public override int InsertToMatch(string appointID, string examID, string performedBy, string examClass, string examItem, string patientID, string name, string sex, DateTime? dateOfBirth, int? age, string ageUnit, string visitID, string deviceID, DateTime? examDateTime, string cause, string guid, string resultStatus)
        {
            AutoMatch match = new AutoMatch(dbType);
            return match.InsertToMatch(appointID, examID, performedBy, examClass, examItem, patientID, name, sex, dateOfBirth, age, ageUnit, visitID, deviceID, examDateTime, cause, guid, resultStatus);
        }

        /// <summary>
        /// Media rows are written through ExamMasterItemData, the same helper class that
        /// GetMediaByIdAndType and GetSpecificGUIDCount use, each call building its own instance.
        /// </summary>
        public override int InsertToMedia(string examID, int media, string path, string dataType, string guid)
        {
            ExamMasterItemData examMasterItemData = new ExamMasterItemData(dbType);
            return examMasterItemData.InsertToExamMasterItemData(examID, media, path, dataType, guid);
        }

        public override DataTable GetMediaByIdAndType(string examID, string dataType)
        {
            ExamMasterItemData examMasterItemData = new ExamMasterItemData(dbType);
            return examMasterItemData.GetMediaByIdAndType(examID, dataType);
        }

        /// <summary>
        /// Calls the parameterless GetData overload of MediaDict, while GetSpecifiedMedia below
        /// calls the overload that takes a string.
        /// </summary>
        public override DataTable GetCurrentMedia()
        {
            MediaDict dict = new MediaDict(dbType);
            return dict.GetData();
        }

        public override DataTable GetSpecifiedMedia(int ID)
        {
            MediaDict dict = new MediaDict(dbType);            
            // The int ID is converted with ToString before the call, so an ID of 12 is sent as
            // "12".
            return dict.GetData(ID.ToString());
        }

        /// <summary>
        /// The count is whatever int ExamMasterItemData.GetData returns for the guid, and it is
        /// returned with no further check.
        /// </summary>
        public override int GetSpecificGUIDCount(string guid)
        {
            ExamMasterItemData dict = new ExamMasterItemData(dbType);
            return dict.GetData(guid);
        }

        /// <summary>
        /// From here to the end the methods come in name-to-code and code-to-name pairs, with one
        /// dictionary class per pair, built anew with dbType on every call. Their strings,
        /// including whatever comes back for an unknown name or code, are returned unchanged.
        /// </summary>
        public override string GetDeptCodeByName(string deptName)
        {
            DeptDict dict = new DeptDict(dbType);
            return dict.GetDeptCodeByName(deptName);
        }

        public override string GetDeptNameByCode(string deptCode)
        {
            DeptDict dict = new DeptDict(dbType);
            return dict.GetDeptNameByCode(deptCode);
        }

        public override string GetExamClassCodeByName(string examClassName)
        {
            ExamClassDict dict = new ExamClassDict(dbType);
            return dict.GetExamClassCodeByName(examClassName);
        }

        /// <summary>
        /// The reverse of GetExamClassCodeByName calls ExamClassDict.GetDataByExamCode rather than
        /// a method named like the other pairs' name lookups.
        /// </summary>
        public override string GetExamClassNameByCode(string examClassCode)
        {
            ExamClassDict dict = new ExamClassDict(dbType);
            return dict.GetDataByExamCode(examClassCode);
        }

        public override string GetExamItemCodeByName(string examItemName)
        {
            ExamClassItemDict dict = new ExamClassItemDict(dbType);
            return dict.GetExamItemCodeByName(examItemName);
        }

        public override string GetExamItemNameByCode(string examItemCode)
        {
            ExamClassItemDict dict = new ExamClassItemDict(dbType);
            return dict.GetExamItemNameByCode(examItemCode);
        }

        /// <summary>
        /// Device names are read from EcgDevicesDict, and this class offers only the ID-to-name
        /// direction for devices.
        /// </summary>
        public override string GetDeviceNameByID(string DeviceID)
        {
            EcgDevicesDict dict = new EcgDevicesDict(dbType);
            return dict.GetDeviceNameByID(DeviceID);
        }

        public override string GetPatientSourceCodeByName(string patientSourceName)
        {
            PaitentSourceDict dict = new PaitentSourceDict(dbType);
            return dict.GetPatientSourceCodeByName(patientSourceName);
        }

        public override string GetPatientSourceNameByCode(string patientSourceCode)
        {
            PaitentSourceDict dict = new PaitentSourceDict(dbType);
            return dict.GetPatientSourceNameByCode(patientSourceCode);
        }

        /// <summary>
        /// The age, body-height, body-weight and pressure unit pairs below repeat the same shape,
        /// each pair with its own dictionary class.
        /// </summary>
        public override string GetAgeUnitCodeByName(string ageUnitName)
        {
            AgeUnitDict dict = new AgeUnitDict(dbType);
            return dict.GetAgeUnitCodeByName(ageUnitName);        
        }

        public override string GetAgeUnitNameByCode(string ageUnitCode)
        {
            AgeUnitDict dict = new AgeUnitDict(dbType);
            return dict.GetAgeUnitNameByCode(ageUnitCode);
        }

        public override string GetBodyHeightUnitCodeByName(string bodyHeightUnitName)
        {
            BodyHeightUnitDict dict = new BodyHeightUnitDict(dbType);
            return dict.GetBodyHeightUnitCodeByName(bodyHeightUnitName);
        }

        public override string GetBodyHeightUnitNameByCode(string bodyHeightUnitCode)
        {
            BodyHeightUnitDict dict = new BodyHeightUnitDict(dbType);
            return dict.GetBodyHeightUnitNameByCode(bodyHeightUnitCode);
        }

        public override string GetBodyWeightUnitCodeByName(string bodyWeightUnitName)
        {
            BodyWeightUnitDict dict = new BodyWeightUnitDict(dbType);
            return dict.GetBodyWeightUnitCodeByName(bodyWeightUnitName);
        }

        public override string GetBodyWeightUnitNameByCode(string bodyWeightUnitCode)
        {
            BodyWeightUnitDict dict = new BodyWeightUnitDict(dbType);
            return dict.GetBodyWeightUnitNameByCode(bodyWeightUnitCode);
        }

        public override string GetPressureUnitCodeByName(string pressureUnitName)
        {
            PressureUnitDict dict = new PressureUnitDict(dbType);
            return dict.GetPressureUnitCodeByName(pressureUnitName);
        }

        public override string GetPressureUnitNameByCode(string pressureUnitCode)
        {
            PressureUnitDict dict = new PressureUnitDict(dbType);
            return dict.GetPressureUnitNameByCode(pressureUnitCode);
        }
    }
}
