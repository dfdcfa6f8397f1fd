/*
 * An abstract data-access contract, used from its two static factories, that pick a concrete back
 * end from a database-type string. Callers get an instance and then call the abstract members.
 * These cover lookups of exam and registration rows by exam, patient, visit or appointment id, a
 * status update, a full update and inserts taking many nullable fields, and media queries. They
 * also include paired code/name conversions for dictionaries such as department, exam class, exam
 * item, patient source and the unit tables.
 */
using System;
using System.Data;

namespace IXSANIX.Core.AccessData
{
    /// <summary>
    /// Data access for matching received ECG files to registered exams.
    /// </summary>
    public abstract class AcAutoMatch
    {
        /// <summary>
        /// Chooses the back end from the configured database type: "Network" gives the web-service
        /// class, "Local" the PostgreSQL one; any other value gives null.
        /// </summary>
        public static AcAutoMatch GetAutoMatch()
        {
            // The type is queried on each call rather than stored, so each new instance follows
            // the setting current at that moment.
            string dbType = IXSANIX.Core.Data.DbType.GetDbType();
            if (dbType == "Network")
            {
                return new AcAutoMatchBySQLServer();
            }
            else if (dbType == "Local")
            {
                return new AcAutoMatchByPostgreSQl();
            }
            // Callers must test for null. An empty or unrecognised value, for example "network" in
            // lower case, matches neither branch because == on strings is case-sensitive.
            return null;
        }

        /// <summary>
        /// "Local" gives the PostgreSQL class; any other value the web-service class.
        /// </summary>
        public static AcAutoMatch GetAutoMatch(string dbType)
        {
            // Unlike the parameterless factory, this one never returns null. "Network", null, an
            // empty string and "local" all fall through to the SQL Server class.
            if (dbType == "Local")
            {
                return new AcAutoMatchByPostgreSQl();
            }
            return new AcAutoMatchBySQLServer();
        }

        public abstract DataTable GetExamMasterTableByExamID(string examID);
        public abstract DataTable GetExamMasterTableByPatientID(string patientID);
        public abstract DataTable GetRegistedByExamID(string examID);
        public abstract DataTable GetRegistedByPatientID(string patientID);
        public abstract DataTable GetRegistedByPatientName(string patientName);
        /// <summary>
        /// There are two visit lookups: this one also filters by patient source, while
        /// GetRegistedByVisitID_NoSource takes only the visit id.
        /// </summary>
        public abstract DataTable GetRegistedByVisitID(string visitID, string patientSource);
        public abstract DataTable GetRegistedByVisitID_NoSource(string visitID);
        public abstract DataTable GetRegistedByAppointID(string appointID);
        /// <summary>
        /// Returns an int count, whereas UpdateByExamID returns bool, so callers test the two
        /// results differently.
        /// </summary>
        public abstract int UpdateStatusByExamID(string examID, string resultStatus);
        /// <summary>
        /// The parameters are positional and many neighbours share the string type, so swapping a
        /// pair such as examClass and examItem still compiles. The nullable DateTime? and int?
        /// parameters let callers pass null for unknown values.
        /// </summary>
        public abstract bool UpdateByExamID(string appointID, string examID, string patientID, string visitID, string patientName, string deviceID, DateTime? examDateTime, int? age, string ageUnit, int? bodyHeight, string bodyHeightUnit, int? bodyWeight, string bodyWeightUnit, int? systolicPressure, int? diastolicPressure, string pressureUnit, DateTime? dateOfBirth, string medicineHistory, string patientStatement, string diseaseHistory, string performedBy, string examClass, string examItem, string sex, string race, string patientSource, string wardNo, string sickbedNo, DateTime? requestDateTime, string requestDeptName, string requestPhysician, string technician, DateTime? reportDateTime, string reporter, string severityCode, string diagResult, string fileGUID, string heartRate, string PDuration, string PRInterval, string QRSDuration, string QTInterval, string QTcInterval, string PAxis, string QRSAxis, string TAxis, string SV1, string SV2, string RV5, string RV6, string pacemaker, string doctorAdvice, string priority, string examReason, string clinDiag, string custom1, string custom2, string phone_number, string mailing_address);
        /// <summary>
        /// InsertToMatch and InsertToMedia both return an int and take a guid, the same value type
        /// GetSpecificGUIDCount counts by.
        /// </summary>
        public abstract int InsertToMatch(string appointID, string examID, string performedBy, string examClass, string examItem, string patientID, string name, string sex, DateTime? dateOfBirth, int? age, string ageUnit, string visitID, string deviceID, DateTime? examDateTime, string cause, string guid, string resultStatus);
        public abstract int InsertToMedia(string examID, int media, string path, string dataType, string guid);
        public abstract DataTable GetMediaByIdAndType(string examID, string dataType);
        public abstract DataTable GetCurrentMedia();
        public abstract DataTable GetSpecifiedMedia(int ID);
        public abstract int GetSpecificGUIDCount(string guid);
        /// <summary>
        /// Each dictionary has a CodeByName and a NameByCode member that map in opposite
        /// directions. This holds for department, exam class, exam item, patient source, age,
        /// height, weight and pressure units; GetDeviceNameByID has no reverse.
        /// </summary>
        public abstract string GetDeptCodeByName(string deptName);
        public abstract string GetDeptNameByCode(string deptCode);
        public abstract string GetExamClassCodeByName(string examClassName);
        public abstract string GetExamClassNameByCode(string examClassCode);
        public abstract string GetExamItemCodeByName(string examItemName);
        public abstract string GetExamItemNameByCode(string examItemCode);
        public abstract string GetDeviceNameByID(string DeviceID);
        public abstract string GetPatientSourceCodeByName(string patientSourceName);
        public abstract string GetPatientSourceNameByCode(string patientSourceCode);
        public abstract string GetAgeUnitCodeByName(string ageUnitName);
        public abstract string GetAgeUnitNameByCode(string ageUnitCode);
        public abstract string GetBodyHeightUnitCodeByName(string bodyHeightUnitName);
        public abstract string GetBodyHeightUnitNameByCode(string bodyHeightUnitCode);
        public abstract string GetBodyWeightUnitCodeByName(string bodyWeightUnitName);
        public abstract string GetBodyWeightUnitNameByCode(string bodyWeightUnitCode);
        public abstract string GetPressureUnitCodeByName(string pressureUnitName);
        public abstract string GetPressureUnitNameByCode(string pressureUnitCode);
    }
}
