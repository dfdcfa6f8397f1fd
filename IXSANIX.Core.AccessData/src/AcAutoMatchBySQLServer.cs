/*
 * Implements the AcAutoMatch operations by passing most calls straight to a WsAutoMatch service
 * proxy from the WsAutoMatchHost namespace. The constructor makes sure a proxy is stored in
 * IXSANIXWebServiceConfig.DataAutoMatch, creating one if the property is null, and copies that
 * reference into the instance field used by the forwarding methods. No argument is checked or
 * converted, results are returned as received, and nothing catches exceptions, so any error raised
 * by the proxy reaches the caller. The proxy lives in a static configuration property, and no
 * instance disposes of it.
 */
using System;
using System.Data;
using IXSANIX.Core.AccessData.WsAutoMatchHost;

namespace IXSANIX.Core.AccessData
{
    /// <summary>
    /// 用于自动匹配的sqlserver数据库访问
    /// </summary>
    public class AcAutoMatchBySQLServer : AcAutoMatch
    {
        /// <summary>
        /// Set once in the constructor from the shared configuration property and never reassigned
        /// in this class; each forwarding method calls through it.
        /// </summary>
        WsAutoMatch WsAutoMatch;
        /// <summary>
        /// Reuses one proxy held in IXSANIXWebServiceConfig.DataAutoMatch, so every instance of this
        /// class shares the same service endpoint and its settings.
        /// </summary>
        public AcAutoMatchBySQLServer()
        {
            // A proxy is created only when the property is null. Normally the first construction
            // creates it, and later instances skip this block and reuse the stored object.
            if (IXSANIXWebServiceConfig.DataAutoMatch == null)
            {
                // The proxy built here uses its default settings. Configure any endpoint or
                // timeout on IXSANIXWebServiceConfig.DataAutoMatch before the first instance is built,
                // or it takes no effect.
                IXSANIXWebServiceConfig.DataAutoMatch = new IXSANIX.Core.AccessData.WsAutoMatchHost.WsAutoMatch();
            }
            // Copies the shared reference. Replacing IXSANIXWebServiceConfig.DataAutoMatch afterwards
            // does not affect instances that already exist.
            this.WsAutoMatch = IXSANIXWebServiceConfig.DataAutoMatch;
        }

        /// <summary>
        /// Forwards to the proxy method of the same name with the same argument, and the returned
        /// DataTable is passed back as received.
        /// </summary>
        public override DataTable GetExamMasterTableByExamID(string examID)
        {
            return WsAutoMatch.GetExamMasterTableByExamID(examID);
        }

        public override DataTable GetExamMasterTableByPatientID(string patientID)
        {
            return WsAutoMatch.GetExamMasterTableByPatientID(patientID);
        }

        /// <summary>
        /// Each GetRegisted lookup maps one-to-one onto the proxy method with the same name and
        /// arguments, so a change to one lookup's signature needs a matching proxy method.
        /// </summary>
        public override DataTable GetRegistedByExamID(string examID)
        {
            return WsAutoMatch.GetRegistedByExamID(examID);
        }
        public override DataTable GetRegistedByPatientID(string patientID)
        {
            return WsAutoMatch.GetRegistedByPatientID(patientID);
        }

        public override DataTable GetRegistedByPatientName(string patientName)
        {
            return WsAutoMatch.GetRegistedByPatientName(patientName);
        }

        /// <summary>
        /// Sends the patient source with the visit ID, whereas the _NoSource variant below calls a
        /// separate proxy method with the visit ID alone.
        /// </summary>
        public override DataTable GetRegistedByVisitID(string visitID, string patientSource)
        {
            return WsAutoMatch.GetRegistedByVisitID(visitID, patientSource);
        }

        public override DataTable GetRegistedByVisitID_NoSource(string visitID)
        {
            return WsAutoMatch.GetRegistedByVisitID_NoSource(visitID);
        }

        public override DataTable GetRegistedByAppointID(string appointID)
        {
            return WsAutoMatch.GetRegistedByAppointID(appointID);
        }

        /// <summary>
        /// The service's int result is returned unchanged. No helper object is created here, unlike
        /// the database-backed class, which builds an ExamMaster for this call.
        /// </summary>
        public override int UpdateStatusByExamID(string examID, string resultStatus)
        {
            return WsAutoMatch.UpdateStatusByExamID(examID, resultStatus);
        }

        /// <summary>
        /// Arguments are handed to the proxy positionally, and most are strings, so any parameter
        /// moved in this signature must move in the proxy call too; a swap still compiles but sends
        /// values to the wrong parameters.
        /// </summary>
        public override bool UpdateByExamID(string appointID, string examID, string patientID, string visitID, string patientName, string deviceID, DateTime? examDateTime, int? age, string ageUnit, int? bodyHeight, string bodyHeightUnit, int? bodyWeight, string bodyWeightUnit, int? systolicPressure,
            int? diastolicPressure, string pressureUnit, DateTime? dateOfBirth, string medicineHistory, string patientStatement, string diseaseHistory, string performedBy, string examClass, string examItem, string sex, string race,
            string patientSource, string wardNo, string sickbedNo, DateTime? requestDateTime, string requestDeptName, string requestPhysician, string technician, DateTime? reportDateTime, string reporter, string severityCode, string diagResult, string fileGUID, string heartRate,
            string PDuration, string PRInterval, string QRSDuration, string QTInterval, string QTcInterval, string PAxis, string QRSAxis, string TAxis, string SV1, string SV2, string RV5, string RV6, string pacemaker, string doctorAdvice, string priority, string examReason, string clinDiag, string custom1, string custom2, string phone_number, string mailing_address)
        {
            return WsAutoMatch.UpdateByExamID(appointID, examID, patientID, visitID, patientName, deviceID, examDateTime, age, ageUnit, bodyHeight, bodyHeightUnit, bodyWeight, bodyWeightUnit, systolicPressure, diastolicPressure, pressureUnit, dateOfBirth, medicineHistory,
                patientStatement, diseaseHistory, performedBy, examClass, examItem, sex, race, patientSource, wardNo, sickbedNo, requestDateTime, requestDeptName, requestPhysician, technician, reportDateTime, reporter, severityCode, diagResult, fileGUID, heartRate,
                PDuration, PRInterval, QRSDuration, QTInterval, QTcInterval, PAxis, QRSAxis, TAxis, SV1, SV2, RV5, RV6, pacemaker, doctorAdvice, priority, examReason, clinDiag, custom1, custom2);
        }

        /// <summary>
        /// All seventeen arguments go to the proxy in declaration order; nullable values such as
        /// dateOfBirth, age and examDateTime are passed without substitution.
        /// </summary>
        public override int InsertToMatch(string appointID, string examID, string performedBy, string examClass, string examItem, string patientID, string name, string sex, DateTime? dateOfBirth, int? age, string ageUnit, string visitID, string deviceID, DateTime? examDateTime, string cause, string guid, string resultStatus)
        {
            return WsAutoMatch.InsertToMatch(appointID, examID, performedBy, examClass, examItem, patientID, name, sex, dateOfBirth, age, ageUnit, visitID, deviceID, examDateTime, cause, guid, resultStatus);
        }

        /// <summary>
        /// The media number stays an int and goes to the proxy with the path, data type and guid
        /// exactly as given.
        /// </summary>
        public override int InsertToMedia(string examID, int media, string path, string dataType, string guid)
        {
            return WsAutoMatch.InsertToMedia(examID, media, path, dataType, guid);
        }

        public override DataTable GetMediaByIdAndType(string examID, string dataType)
        {
            return WsAutoMatch.GetMediaByIdAndType(examID, dataType);
        }

        public override DataTable GetCurrentMedia()
        {
            return WsAutoMatch.GetCurrentMedia();
        }

        /// <summary>
        /// The int ID is passed to the proxy as an int, whereas the database-backed class converts
        /// it to a string first.
        /// </summary>
        public override DataTable GetSpecifiedMedia(int ID)
        {
            return WsAutoMatch.GetSpecifiedMedia(ID);
        }

        /// <summary>
        /// Returns the proxy's count for the guid directly, with no check on the value.
        /// </summary>
        public override int GetSpecificGUIDCount(string guid)
        {
            return WsAutoMatch.GetSpecificGUIDCount(guid);
        }

        /// <summary>
        /// From here on each code/name translation forwards its single string to the proxy method
        /// of the same name, and the string that comes back is returned unchanged.
        /// </summary>
        public override string GetDeptCodeByName(string deptName)
        {
            return WsAutoMatch.GetDeptCodeByName(deptName);
        }

        public override string GetDeptNameByCode(string deptCode)
        {
            return WsAutoMatch.GetDeptNameByCode(deptCode);
        }

        public override string GetExamClassCodeByName(string examClassName)
        {
            return WsAutoMatch.GetExamClassCodeByName(examClassName);
        }

        public override string GetExamClassNameByCode(string examClassCode)
        {
            return WsAutoMatch.GetExamClassNameByCode(examClassCode);
        }

        public override string GetExamItemCodeByName(string examItemName)
        {
            return WsAutoMatch.GetExamItemCodeByName(examItemName);
        }

        public override string GetExamItemNameByCode(string examItemCode)
        {
            return WsAutoMatch.GetExamItemNameByCode(examItemCode);
        }

        public override string GetDeviceNameByID(string DeviceID)
        {
            return "";
        }

        /// <summary>
        /// The patient source, age, body-height, body-weight and pressure unit pairs below follow
        /// the same one-to-one pattern.
        /// </summary>
        public override string GetPatientSourceCodeByName(string patientSourceName)
        {
            return WsAutoMatch.GetPatientSourceCodeByName(patientSourceName);
        }

        public override string GetPatientSourceNameByCode(string patientSourceCode)
        {
            return WsAutoMatch.GetPatientSourceNameByCode(patientSourceCode);
        }

        public override string GetAgeUnitCodeByName(string ageUnitName)
        {
            return WsAutoMatch.GetAgeUnitCodeByName(ageUnitName);
        }

        public override string GetAgeUnitNameByCode(string ageUnitCode)
        {
            return WsAutoMatch.GetAgeUnitNameByCode(ageUnitCode);
        }

        public override string GetBodyHeightUnitCodeByName(string bodyHeightUnitName)
        {
            return WsAutoMatch.GetBodyHeightUnitCodeByName(bodyHeightUnitName);
        }

        public override string GetBodyHeightUnitNameByCode(string bodyHeightUnitCode)
        {
            return WsAutoMatch.GetBodyHeightUnitNameByCode(bodyHeightUnitCode);
        }

        public override string GetBodyWeightUnitCodeByName(string bodyWeightUnitName)
        {
            return WsAutoMatch.GetBodyWeightUnitCodeByName(bodyWeightUnitName);
        }

        public override string GetBodyWeightUnitNameByCode(string bodyWeightUnitCode)
        {
            return WsAutoMatch.GetBodyWeightUnitNameByCode(bodyWeightUnitCode);
        }

        public override string GetPressureUnitCodeByName(string pressureUnitName)
        {
            return WsAutoMatch.GetPressureUnitCodeByName(pressureUnitName);
        }

        public override string GetPressureUnitNameByCode(string pressureUnitCode)
        {
            return WsAutoMatch.GetPressureUnitNameByCode(pressureUnitCode);
        }
    }
}
