/*
 * Builds HL7 v2.5 result messages with NHapi from a ReportInfor and sends them through the base
 * gateway. Both public senders take the same path. They create the message and fill MSH through
 * SetContentInforToMSH with a configured version. They copy each non-empty report field into OBR
 * and each ReportResult into its own OBX repetition. Then they encode with _parser, turn the text
 * into bytes with _messagEncoding and pass them to base.SendMessage. Every value is handed to
 * SetContentToOBR or SetContentToOBX together with the matching entry of ReportSetting.Default.
 * The public senders report, log and rethrow on failure, while the private RSP_K21 sender returns
 * false instead.
 */
using System;
using System.Text;
using NHapi.Model.V25.Message;
using NHapi.Model.V25.Datatype;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Model.V25.Segment;
using NHapi.Base.Model;

namespace SolroRio.HL7
{
    public partial class Hl7Gateway : Gateway
    {
        /// <summary>
        /// Builds and sends an ORU^W01 whose patient, visit and order live inside the
        /// PATIENT_RESULT group. It returns whatever base.SendMessage returns. Any exception,
        /// including one raised by a null ResultList on a non-null report, goes through the catch
        /// below and reaches the caller.
        /// </summary>
        public bool SendORU_W01(ReportInfor report)
        {
            try
            {
                ORU_W01 msg = new ORU_W01();
                ReportSetting rs = ReportSetting.Default;
                MSH msh = msg.MSH;
                // These parameterless getters reach the first repetition of PATIENT_RESULT and
                // ORDER_OBSERVATION, so everything below writes into that one patient and one
                // order.
                NHapi.Model.V25.Segment.PID pid = msg.GetPATIENT_RESULT().PATIENT.PID;
                PV1 pv1 = msg.GetPATIENT_RESULT().PATIENT.VISIT.PV1;
                OBR obr = msg.GetPATIENT_RESULT().GetORDER_OBSERVATION().OBR;
                NHapi.Model.V25.Group.ORU_W01_ORDER_OBSERVATION oobr = msg.GetPATIENT_RESULT().GetORDER_OBSERVATION();
                // MSH-9 message structure is set here before SetContentInforToMSH runs with the
                // ORU-specific version setting from _config.
                msg.MSH.MessageType.MessageStructure.Value = "ORU_W01";
                SetContentInforToMSH(msh, _config.EncodeORU_W01_Version);

                // With a null report no patient, OBR or OBX content is added, and the message
                // holding only its header content is still encoded and sent.
                if (report != null)
                {
                    SetPersonInforToPatient(report.PatientInfor, pid, pv1);
                    // Each report field is written only when it has text, so null or empty strings
                    // leave their OBR position untouched. The second argument is the ReportSetting
                    // entry for that field.
                    if (!string.IsNullOrEmpty(report.AppointId)) { SetContentToOBR(report.AppointId, rs.AppointId, ref obr); }
                    if (!string.IsNullOrEmpty(report.RequestDept)) { SetContentToOBR(report.RequestDept, rs.RequestDept, ref obr); }
                    if (!string.IsNullOrEmpty(report.ExamDept)) { SetContentToOBR(report.ExamDept, rs.ExamDept, ref obr); }
                    if (!string.IsNullOrEmpty(report.Reporter)) { SetContentToOBR(report.Reporter, rs.Reporter, ref obr); }
                    if (!string.IsNullOrEmpty(report.Technician)) { SetContentToOBR(report.Technician, rs.Technician, ref obr); }
                    if (!string.IsNullOrEmpty(report.ExamDoctor)) { SetContentToOBR(report.ExamDoctor, rs.ExamDoctor, ref obr); }
                    // If ExamTime is a nullable value, ToString gives an empty string when no
                    // value is set, so this test keeps the .Value read from running on a missing
                    // time.
                    if (!string.IsNullOrEmpty(report.ExamTime.ToString())) { SetContentToOBR(report.ExamTime.Value, rs.ExamTime, ref obr); }
                    if (!string.IsNullOrEmpty(report.ReasonForStudy)) { SetContentToOBR(report.ReasonForStudy, rs.ReasonForStudy, ref obr); }
                    if (!string.IsNullOrEmpty(report.ExamBed)) { SetContentToOBR(report.ExamBed, rs.ExamBed, ref obr); }
                    if (!string.IsNullOrEmpty(report.ContentName)) { SetContentToOBR(report.ContentName, rs.ContentName, ref obr); }
                    if (!string.IsNullOrEmpty(rs.SystemId)) { SetContentToOBR(report.SystemId, rs.SystemId, ref obr); }
                    if (!string.IsNullOrEmpty(report.SampleType)) { SetContentToOBR(report.SampleType, rs.SampleType, ref obr); }
                    if (!string.IsNullOrEmpty(report.SampleStatus)) { SetContentToOBR(report.SampleStatus, rs.SampleStatus, ref obr); }
                    if (!string.IsNullOrEmpty(report.ExamInstrument)) { SetContentToOBR(report.ExamInstrument, rs.ExamInstrument, ref obr); }
                    if (!string.IsNullOrEmpty(report.CheckPhy)) { SetContentToOBR(report.CheckPhy, rs.CheckPhy, ref obr); }
                    if (!string.IsNullOrEmpty(report.BarcodeNo)) { SetContentToOBR(report.BarcodeNo, rs.BarcodeNo, ref obr); }
                    if (!string.IsNullOrEmpty(report.SendingDep)) { SetContentToOBR(report.SendingDep, rs.SendingDep, ref obr); }
                    if (!string.IsNullOrEmpty(report.SendingPhy)) { SetContentToOBR(report.SendingPhy, rs.SendingPhy, ref obr); }
                    // Same presence test as for ExamTime, here guarding the CheckTimes.Value read.
                    if (!string.IsNullOrEmpty(report.CheckTimes.ToString())) { SetContentToOBR(report.CheckTimes.Value, rs.CheckTimes, ref obr); }
                    if (!string.IsNullOrEmpty(report.ReportFilePath)) { SetContentToOBR(report.ReportFilePath, rs.ReportFilePath, ref obr); }
                    if (!string.IsNullOrEmpty(report.DeviceId)) { SetContentToOBR(report.DeviceId, rs.DeviceId, ref obr); }
                    if (!string.IsNullOrEmpty(report.Identifier)) { SetContentToOBR(report.Identifier, rs.Identifier, ref obr); }
                    if (!string.IsNullOrEmpty(report.DiagnosisResult)) { SetContentToOBR(report.DiagnosisResult, rs.DiagnosisResult, ref obr); }

                    // An empty ResultList leaves the order with no OBX content at all.
                    if (report.ResultList.Count > 0)
                    {
                        // Result i goes into OBSERVATION repetition i, and the indexes run 0, 1, 2
                        // without gaps, so each GetOBSERVATION call reaches the next repetition in
                        // turn.
                        for (int i = 0; i < report.ResultList.Count; i++)
                        {
                            OBX obx = oobr.GetOBSERVATION(i).OBX;
                            ReportResult result = report.ResultList[i];
                            // OBX fields follow the same rule as OBR: only non-empty values are
                            // passed, each with its own ReportSetting entry.
                            if (!string.IsNullOrEmpty(result.OrdinalNumber)) { SetContentToOBX(result.OrdinalNumber, rs.OrdinalNumber, ref obx); }
                            if (!string.IsNullOrEmpty(result.CharacterType)) { SetContentToOBX(result.CharacterType, rs.CharacterType, ref obx); }
                            if (!string.IsNullOrEmpty(result.MeasureParameterName)) { SetContentToOBX(result.MeasureParameterName, rs.MeasureParameterName, ref obx); }
                            if (!string.IsNullOrEmpty(result.ItemName)) { SetContentToOBX(result.ItemName, rs.ItemName, ref obx); }
                            if (result.MeasureResults != null)
                            {
                                // All measure values go into one PBW composite, one slot per value
                                // through Values(j). A list of "12" and "15" fills slots 0 and 1
                                // and the whole composite is passed on. A non-null empty list
                                // still passes a PBW with nothing set.
                                PBW l_pbw = new PBW(msg);
                                for (int j = 0; j < result.MeasureResults.Count; j++)
                                {
                                    l_pbw.Values(j).Value = result.MeasureResults[j];
                                }
                                SetContentToOBX(l_pbw, rs.MeasureResults, ref obx);
                            }
                            if (!string.IsNullOrEmpty(result.MeasureUnits)) { SetContentToOBX(result.MeasureUnits, rs.MeasureUnits, ref obx); }
                            // The reference range is written in one of three forms. Lower "3.5"
                            // with upper "5.1" gives "3.5-5.1", only lower "3.5" gives ">3.5" and
                            // only upper "5.1" gives "<5.1". With neither limit nothing is
                            // written.
                            if (!string.IsNullOrEmpty(result.LowerLimit) && !string.IsNullOrEmpty(result.UpperLimit))
                            {
                                string value = result.LowerLimit + "-" + result.UpperLimit;
                                SetContentToOBX(value, rs.ReferencesRange, ref obx);
                            }
                            else if (!string.IsNullOrEmpty(result.LowerLimit))
                            {
                                string value = ">" + result.LowerLimit;
                                SetContentToOBX(value, rs.ReferencesRange, ref obx);
                            }
                            else if (!string.IsNullOrEmpty(result.UpperLimit))
                            {
                                string value = "<" + result.UpperLimit;
                                SetContentToOBX(value, rs.ReferencesRange, ref obx);
                            }
                            if (!string.IsNullOrEmpty(result.QualityResult)) { SetContentToOBX(result.QualityResult, rs.QualityResult, ref obx); }
                            if (!string.IsNullOrEmpty(result.ExceptionTag)) { SetContentToOBX(result.ExceptionTag, rs.ExceptionTag, ref obx); }
                            // DataAsTimes is tested for null, not by string, before its Value is
                            // passed on.
                            if (result.DataAsTimes!=null) { SetContentToOBX(result.DataAsTimes.Value, rs.DataAsTimes, ref obx); }
                            if (!string.IsNullOrEmpty(result.Doctor)) { SetContentToOBX(result.Doctor, rs.Doctor, ref obx); }
                        }
                    }
                }
                // Encoding runs only after every segment is filled. The resulting HL7 text becomes
                // bytes through _messagEncoding, and the bool from base.SendMessage is the
                // method's result.
                string text = _parser.Encode(msg);
                return base.SendMessage(_messagEncoding.GetBytes(text));
            }
            catch (Exception e)
            {
                // SendError is raised only when a handler is attached. It receives
                // ErrorType.SendFailed, an empty second argument and the message type name, then
                // the full exception text is logged and the same exception object is thrown on.
                if (SendError != null) {SendError(ErrorType.SendFailed, "", "ORU_W01"); }
                _logger.logger.Error(e.ToString());
                throw e;
            }
        }

        /// <summary>
        /// Builds and sends an OUL^R21 in which PATIENT, VISIT and ORDER_OBSERVATION sit directly
        /// under the message. OBR and OBX are filled as in SendORU_W01, except that ExamDept is not
        /// written and measure results are handled differently. Failures are reported, logged and
        /// rethrown the same way.
        /// </summary>
        public bool SendOUL_R21(ReportInfor report)
        {
            try
            {
                OUL_R21 msg = new OUL_R21();
                ReportSetting rs = ReportSetting.Default;
                MSH msh = msg.MSH;
                OBR obr = msg.GetORDER_OBSERVATION().OBR;
                NHapi.Model.V25.Group.OUL_R21_ORDER_OBSERVATION oobr = msg.GetORDER_OBSERVATION();
                msg.MSH.MessageType.MessageStructure.Value = "OUL_R21";
                SetContentInforToMSH(msh, _config.EncodeOUL_R21_Version);
                if (report != null)
                {
                    // ReportType decides whether patient segments are written and what MSH
                    // ApplicationAcknowledgmentType holds. SampleResult fills PID and PV1 and
                    // writes "0", DailyQC writes "1" and LinearityQC writes "2". Diagnosis,
                    // Archive and any other value leave both unset.
                    switch (report.ReportType)
                    {
                        case ReportType.Diagnosis:
                        case ReportType.Archive:
                            break;
                        case ReportType.SampleResult:
                            // Only in this case are PID and PV1 filled; for every other report
                            // type they stay empty.
                            NHapi.Model.V25.Segment.PID pid = msg.PATIENT.PID;
                            PV1 pv1 = msg.VISIT.PV1;
                            PatInfor patientInfo = report.PatientInfor;
                            msg.MSH.ApplicationAcknowledgmentType.Value = "0";
                            SetPersonInforToPatient(patientInfo, pid, pv1);
                            break;
                        case ReportType.DailyQC:
                            msg.MSH.ApplicationAcknowledgmentType.Value = "1";
                            break;
                        case ReportType.LinearityQC:
                            msg.MSH.ApplicationAcknowledgmentType.Value = "2";
                            break;
                    }
                    // From here on the OBR fields are written for every report type, with the same
                    // non-empty rule as in SendORU_W01.
                    if (!string.IsNullOrEmpty(report.AppointId)) { SetContentToOBR(report.AppointId, rs.AppointId, ref obr); }
                    if (!string.IsNullOrEmpty(report.RequestDept)) { SetContentToOBR(report.RequestDept, rs.RequestDept, ref obr); }
                    if (!string.IsNullOrEmpty(report.Reporter)) { SetContentToOBR(report.Reporter, rs.Reporter, ref obr); }
                    if (!string.IsNullOrEmpty(report.Technician)) { SetContentToOBR(report.Technician, rs.Technician, ref obr); }
                    if (!string.IsNullOrEmpty(report.ExamDoctor)) { SetContentToOBR(report.ExamDoctor, rs.ExamDoctor, ref obr); }
                    if (!string.IsNullOrEmpty(report.ExamTime.ToString())) { SetContentToOBR(report.ExamTime.Value, rs.ExamTime, ref obr); }
                    if (!string.IsNullOrEmpty(report.ReasonForStudy)) { SetContentToOBR(report.ReasonForStudy, rs.ReasonForStudy, ref obr); }
                    if (!string.IsNullOrEmpty(report.ExamBed)) { SetContentToOBR(report.ExamBed, rs.ExamBed, ref obr); }
                    if (!string.IsNullOrEmpty(report.ContentName)) { SetContentToOBR(report.ContentName, rs.ContentName, ref obr); }
                    if (!string.IsNullOrEmpty(rs.SystemId)) { SetContentToOBR(report.SystemId, rs.SystemId, ref obr); }
                    if (!string.IsNullOrEmpty(report.SampleType)) { SetContentToOBR(report.SampleType, rs.SampleType, ref obr); }
                    if (!string.IsNullOrEmpty(report.SampleStatus)) { SetContentToOBR(report.SampleStatus, rs.SampleStatus, ref obr); }
                    if (!string.IsNullOrEmpty(report.ExamInstrument)) { SetContentToOBR(report.ExamInstrument, rs.ExamInstrument, ref obr); }
                    if (!string.IsNullOrEmpty(report.CheckPhy)) { SetContentToOBR(report.CheckPhy, rs.CheckPhy, ref obr); }
                    if (!string.IsNullOrEmpty(report.BarcodeNo)) { SetContentToOBR(report.BarcodeNo, rs.BarcodeNo, ref obr); }
                    if (!string.IsNullOrEmpty(report.SendingDep)) { SetContentToOBR(report.SendingDep, rs.SendingDep, ref obr); }
                    if (!string.IsNullOrEmpty(report.SendingPhy)) { SetContentToOBR(report.SendingPhy, rs.SendingPhy, ref obr); }
                    if (!string.IsNullOrEmpty(report.CheckTimes.ToString())) { SetContentToOBR(report.CheckTimes.Value, rs.CheckTimes, ref obr); }
                    if (!string.IsNullOrEmpty(report.ReportFilePath)) { SetContentToOBR(report.ReportFilePath, rs.ReportFilePath, ref obr); }
                    if (!string.IsNullOrEmpty(report.DeviceId)) { SetContentToOBR(report.DeviceId, rs.DeviceId, ref obr); }
                    if (!string.IsNullOrEmpty(report.Identifier)) { SetContentToOBR(report.Identifier, rs.Identifier, ref obr); }
                    if (!string.IsNullOrEmpty(report.DiagnosisResult)) { SetContentToOBR(report.DiagnosisResult, rs.DiagnosisResult, ref obr); }

                    // As above, a null ResultList throws here and lands in the catch, while an
                    // empty one adds no OBX.
                    if (report.ResultList.Count > 0)
                    {
                        for (int i = 0; i < report.ResultList.Count; i++)
                        {
                            OBX obx = oobr.GetOBSERVATION(i).OBX;
                            ReportResult result = report.ResultList[i];
                            if (!string.IsNullOrEmpty(result.OrdinalNumber)) { SetContentToOBX(result.OrdinalNumber, rs.OrdinalNumber, ref obx); }
                            if (!string.IsNullOrEmpty(result.CharacterType)) { SetContentToOBX(result.CharacterType, rs.CharacterType, ref obx); }
                            if (!string.IsNullOrEmpty(result.MeasureParameterName)) { SetContentToOBX(result.MeasureParameterName, rs.MeasureParameterName, ref obx); }
                            if (!string.IsNullOrEmpty(result.ItemName)) { SetContentToOBX(result.ItemName, rs.ItemName, ref obx); }
                            // Only a list with exactly one value is written, wrapped in an ST. A
                            // null list, an empty list or a list of two or more values writes no
                            // measure result to this OBX.
                            if (result.MeasureResults != null && result.MeasureResults.Count == 1)
                            {
                                ST l_ST = new ST(msg);
                                l_ST.Value = result.MeasureResults[0];
                                SetContentToOBX(l_ST, rs.MeasureResults, ref obx);
                            }
                            if (!string.IsNullOrEmpty(result.MeasureUnits)) { SetContentToOBX(result.MeasureUnits, rs.MeasureUnits, ref obx); }
                            if (!string.IsNullOrEmpty(result.LowerLimit) && !string.IsNullOrEmpty(result.UpperLimit))
                            {
                                string value = result.LowerLimit + "-" + result.UpperLimit;
                                SetContentToOBX(value, rs.ReferencesRange, ref obx);
                            }
                            else if (!string.IsNullOrEmpty(result.LowerLimit))
                            {
                                string value = ">" + result.LowerLimit;
                                SetContentToOBX(value, rs.ReferencesRange, ref obx);
                            }
                            else if (!string.IsNullOrEmpty(result.UpperLimit))
                            {
                                string value = "<" + result.UpperLimit;
                                SetContentToOBX(value, rs.ReferencesRange, ref obx);
                            }
                            if (!string.IsNullOrEmpty(result.QualityResult)) { SetContentToOBX(result.QualityResult, rs.QualityResult, ref obx); }
                            if (!string.IsNullOrEmpty(result.ExceptionTag)) { SetContentToOBX(result.ExceptionTag, rs.ExceptionTag, ref obx); }
                            if (result.DataAsTimes != null) { SetContentToOBX(result.DataAsTimes.Value, rs.DataAsTimes, ref obx); }
                            if (!string.IsNullOrEmpty(result.Doctor)) { SetContentToOBX(result.Doctor, rs.Doctor, ref obx); }
                        }
                    }
                }
                // The message is logged through its ToString at Debug level before encoding, so
                // the log entry exists even when encoding or sending then fails.
                _logger.logger.Debug(string.Format("Send OUL^R21\n{0}", msg.ToString()));
                string text = _parser.Encode(msg);
                return base.SendMessage(_messagEncoding.GetBytes(text));
            }
            catch (Exception e)
            {
                if (SendError != null) { SendError(ErrorType.SendFailed, "", "OUL_R21"); }
                _logger.logger.Error(e.ToString());

                throw e;
            }
        }

        /// <summary>
        /// Answers a patient query with an RSP^K21 holding one PID for the given patient. Unlike
        /// the public senders it handles build failures itself. It raises SendError, logs only the
        /// exception message and returns false without sending anything.
        /// </summary>
        private bool SendRSP_K21(PatInfor patientInfor)
        {
            string text = null;
            try
            {
                RSP_K21 msg = new RSP_K21();
                NHapi.Model.V25.Segment.PID pid = msg.GetQUERY_RESPONSE().PID;
                msg.MSH.MessageType.MessageStructure.Value = "RSP_K21";
                // The header version comes from the QRY_Q02 setting rather than a setting of its
                // own.
                SetContentInforToMSH(msg.MSH, _config.EncodeQRY_Q02_Version);
                // MSA-1 is always "AA", and MSA-2 is taken from _config.His_MessageControlID, so
                // its value depends on what that setting holds when the response is built.
                msg.MSA.AcknowledgmentCode.Value = "AA";
                msg.MSA.MessageControlID.Value = _config.His_MessageControlID;
                // PV1 is passed as null because this response carries only a PID, so
                // SetPersonInforToPatient gets no visit segment to fill.
                SetPersonInforToPatient(patientInfor, pid, null);
                text = _parser.Encode(msg);
            }
            catch (Exception e)
            {
                if (SendError != null) { SendError(ErrorType.SendFailed, "", "OUL_R21"); }
                _logger.logger.Error(e.Message.ToString());
                return false;
            }
            // Logging and sending happen outside the try block. They run only after the message
            // has been built and encoded into the text variable.
            _logger.logger.Debug(string.Format("Send RSP^K21\n{0}", text));
            // The bool from base.SendMessage is returned directly, so a send that fails there
            // yields false without raising SendError.
            return base.SendMessage(_messagEncoding.GetBytes(text));
        }
    }
}
