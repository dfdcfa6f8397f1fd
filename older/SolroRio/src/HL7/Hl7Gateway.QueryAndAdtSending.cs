/*
 * Builds outbound HL7 v2.5 messages with NHapi and sends them: four query messages (QRY^A19,
 * QRY^Q02, QRY^Q01, QCN^J01), ten ADT patient events and ORU^R01 result reports. Each sender
 * follows the same path. It creates the message object, fills MSH through SetContentInforToMSH
 * using a version taken from _config, and fills the remaining segments. It then encodes the
 * message with the shared _parser, logs the text at debug level, turns it into bytes with
 * _messagEncoding and returns the result of SendMessage. The query senders also stamp their
 * QueryCondition with a UTC time and add it to the shared _queryList. A failure while building or
 * encoding is reported through SendError; the private senders then return false, while SendORU_R01
 * logs the error and rethrows.
 */
using System;
using System.Text;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Model.V25.Datatype;
using NHapi.Model.V25.Group;
using NHapi.Model.V25.Message;
using NHapi.Model.V25.Segment;
using SolroRio.Utility;

namespace SolroRio.HL7
{
    public partial class Hl7Gateway : Gateway
    {
    	/// <summary>
    	/// Sends a QRY^A19 that carries only MSH. The condition adds nothing to the message itself;
    	/// it only receives a timestamp and is queued in _queryList. If condtion is null, the bare
    	/// message is still sent and nothing is recorded.
    	/// </summary>
    	private bool SendQRY_A19(QueryCondition condtion){
    		// Declared outside the try because the logging and sending steps after the try need
    		// the encoded text.
    		string sendString=null;
            try
            {
                QRY_A19 qryA19 = new QRY_A19();
                // Uses the two-argument form of SetContentInforToMSH. The ADT senders pass an
                // extra false argument.
                SetContentInforToMSH(qryA19.MSH, _config.EncodeQRY_A19_Version);
                sendString = _parser.Encode(qryA19);
                
                if (condtion != null)
                {
                	// The timestamp is UTC, not local time. Later uses of QueryTime, such as the
                	// IDs built in the other query senders, are therefore UTC as well.
                	condtion.QueryTime = DateTime.UtcNow;
                	// The condition is recorded only after Encode has succeeded, so a failed
                	// encode leaves no pending query behind.
                	_queryList.Add(condtion);
                }
            }
            catch (Exception ex)
            {
                // Copying the event to a local first means a listener removed on another thread
                // between the null check and the call cannot cause a NullReferenceException.
                var handle = SendError;
                if (handle != null)
                {
                    // Only this sender adds the exception's ToString text to the error message.
                    // The other senders pass just the message name, so their failure details do
                    // not reach the handler.
                    handle(ErrorType.SendFailed, "", "QRY_A19" + ex);
                }
                // Returning here means SendMessage is never called for a message that could not be
                // built.
                return false;
            }
    		// Logging and sending sit outside the try, so an exception thrown by either one is not
    		// turned into SendError or false. It propagates to the caller.
    		_logger.logger.Debug(String.Format("Send QRY^A19\n{0}", sendString));
    		// The encoded text is turned into bytes with the gateway's configured encoding, and
    		// the bool returned by SendMessage becomes this method's result.
    		return SendMessage(_messagEncoding.GetBytes(sendString));
    	}
    	
    	/// <summary>
    	/// Same shape as SendQRY_A19: an MSH-only QRY^Q02, with the condition stamped and queued
    	/// after a successful encode and false returned when building fails.
    	/// </summary>
    	private bool SendQRY_Q02(QueryCondition condtion){
    		string sendString=null;
            try
            {
            	QRY_Q02 qryQ02 = new QRY_Q02();
                // The version comes from its own setting, EncodeQRY_Q02_Version, so each query
                // type can be encoded with a different version.
                SetContentInforToMSH(qryQ02.MSH, _config.EncodeQRY_Q02_Version);
                sendString = _parser.Encode(qryQ02);
                
                if (condtion != null)
                {
                	condtion.QueryTime = DateTime.UtcNow;
                	_queryList.Add(condtion);
                }
            }
            catch (Exception)
            {
                // Unlike the QRY_A19 handler, this one ignores the exception object and passes
                // only the fixed name "QRY_Q02".
                var handle = SendError;
                if (handle != null)
                {
                    handle(ErrorType.SendFailed, "", "QRY_Q02");
                }
                return false;
            }
    		_logger.logger.Debug(String.Format("Send QRY^Q02\n{0}", sendString));
    		return SendMessage(_messagEncoding.GetBytes(sendString));
    	}
    	
    	/// <summary>
    	/// Builds a QRY^Q01 whose QRD and QRF segments are filled from the condition and asks for
    	/// one demographic record about one subject. With a null condition, only MSH and its
    	/// structure field are set before encoding.
    	/// </summary>
    	private bool SendQRY_Q01(QueryCondition condtion){
    		string sendString=null;
            try
            {
                QRY_Q01 qryQ01 = new QRY_Q01();
                SetContentInforToMSH(qryQ01.MSH, _config.EncodeQRY_Q01_Version);
                // This line runs after SetContentInforToMSH, so the encoded MSH structure
                // component is "QRY_Q01" whatever that call wrote there.
                qryQ01.MSH.MessageType.MessageStructure.Value = "QRY_Q01";
                
                if (condtion != null)
                {
                    condtion.QueryTime = DateTime.UtcNow;
                    qryQ01.QRD.QueryDateTime.Time.SetLongDate(DateTime.UtcNow);
                    qryQ01.QRD.QueryFormatCode.Value = "R";
                    qryQ01.QRD.QueryPriority.Value = "I";
                    // Because QueryTime is set just above, the ID is queryId, an underscore, then
                    // a 17-digit UTC stamp down to milliseconds. For example, queryId "P7" gives
                    // "P7_" followed by 17 digits. The QRD time is taken from a second UtcNow
                    // call, so it can differ from this stamp by a few milliseconds.
                    qryQ01.QRD.QueryID.Value = string.Format("{0}_{1}", condtion.queryId, condtion.QueryTime.ToString("yyyyMMddHHmmssfff"));
                    // Asks for at most one record (quantity 1, unit RD).
                    qryQ01.QRD.QuantityLimitedRequest.Quantity.Value = "1";
                    qryQ01.QRD.QuantityLimitedRequest.Units.Identifier.Value = "RD";
                    
                    // Only the first entry of queryContent is used as the subject ID. If the list
                    // is empty, the who-filter is left unset and the query still goes out.
                    if (condtion.queryContent.Count>0)
                    {
	                	// The value goes into the ID number of the first who-subject-filter
	                	// repetition. Any later entries in queryContent are ignored.
	                	qryQ01.QRD.GetWhoSubjectFilter(0).IDNumber.Value = condtion.queryContent[0];
                    }
                    // DEM is the HL7 what-subject code for demographics, written into the first
                    // what-subject-filter repetition.
                    qryQ01.QRD.GetWhatSubjectFilter(0).Identifier.Value = "DEM";
                    // In this query the condition is added before Encode runs, so it remains in
                    // _queryList even if encoding throws.
                    _queryList.Add(condtion);
    
                    // The QRF where-subject filter is a fixed literal and, like the QRD fields, is
                    // only set when a condition exists.
                    qryQ01.QRF.GetWhereSubjectFilter(0).Value = "MUSE";
                }
                
                // Encoding happens once, after both branches, so a null condition still produces a
                // valid MSH-only message.
                sendString = _parser.Encode(qryQ01);
            }
            catch (Exception)
            {
                var handle = SendError;
                if (handle != null)
                {
                    handle(ErrorType.SendFailed, "", "QRY_Q01");
                }
                return false;
            }
    		_logger.logger.Debug(String.Format("Send QRY^Q01\n{0}", sendString));
    		return SendMessage(_messagEncoding.GetBytes(sendString));
    	}
    	
    	/// <summary>
    	/// Sends a QCN^J01 with a QID segment built from the condition. Unlike the other query
    	/// senders, MSH is filled only inside the null check.
    	/// </summary>
    	private bool SendQCN_J01(QueryCondition condtion){
    		string sendString=null;
    		try
            {
                QCN_J01 qcnJ01 = new QCN_J01();
                // With no condition, MSH is not filled and only the bare message is encoded.
                if (condtion!=null)
                {
                	// The stamp is taken before the tag is built below, so the tag's timestamp and
                	// QueryTime are the same instant.
                	condtion.QueryTime = DateTime.UtcNow;
                	SetContentInforToMSH(qcnJ01.MSH, _config.EncodeQCN_J01_Version);
                    // The three components of QID-1 (identifier, text and coding-system name) are
                    // fixed literals and do not depend on the condition.
                    qcnJ01.QID.MessageQueryName.Identifier.Value = "J01";
                    qcnJ01.QID.MessageQueryName.Text.Value = "Find Candidates";
                    qcnJ01.QID.MessageQueryName.NameOfCodingSystem.Value = "HL7nnnn";
                    // The tag takes the form "QCN" plus queryId, an underscore and a 17-digit UTC
                    // stamp. The extra prefix keeps these tags apart from the Q01 query IDs built
                    // from the same parts.
                    qcnJ01.QID.QueryTag.Value = string.Format("QCN{0}_{1}", condtion.queryId, condtion.QueryTime.ToString("yyyyMMddHHmmssfff"));
                    // As in SendQRY_Q01, the condition is queued before Encode runs, so a failed
                    // encode still leaves it in _queryList.
                    _queryList.Add(condtion);
                }
                // With a null condition, the message is encoded with an empty MSH, because
                // SetContentInforToMSH was skipped.
                sendString = _parser.Encode(qcnJ01);
            }
            catch (Exception)
            {
                var handle = SendError;
                if (handle != null)
                {
                    handle(ErrorType.SendFailed, "", "QCN_J01");
                }
                return false;
            }
    		_logger.logger.Debug(String.Format("Send QCN^J01\n{0}", sendString));
    		return SendMessage(_messagEncoding.GetBytes(sendString));
    	}
        
        /// <summary>
        /// Sends an ADT^A01 built from patientInfor. SetPersonInforToPatient fills PID and PV1, and
        /// this method only fixes the MSH message type and version.
        /// </summary>
        private bool SendADT_A01(PatInfor patientInfor)
        {
            string sendString = null;
            try
            {
                // pid and pv1 are the message's own segment objects, so whatever
                // SetPersonInforToPatient writes into them ends up in the encoded message.
                var msg = new ADT_A01();
                var pid = msg.PID;
                var pv1 = msg.PV1;
                // The message type fields are set before SetContentInforToMSH runs, and the false
                // argument is passed on every ADT send.
                msg.MSH.MessageType.MessageCode.Value = "ADT";
                msg.MSH.MessageType.TriggerEvent.Value = "A01";
                msg.MSH.MessageType.MessageStructure.Value = "ADT_A01";
                // All ADT senders read the same EncodeSendAdmit_Version setting, whatever the
                // trigger event.
                SetContentInforToMSH(msg.MSH, _config.EncodeSendAdmit_Version,false);
                SetPersonInforToPatient(patientInfor, pid, pv1);
                sendString = _parser.Encode(msg);
            }
            catch (Exception)
            {
                var handle = SendError;
                if (handle != null)
                {
                    handle(ErrorType.SendFailed, "", "ADT_A01");
                }
                return false;
            }
            _logger.logger.Debug(String.Format("Send ADT_A01\n{0}", sendString));
            // Logging and sending run outside the try, so exceptions from them reach the caller
            // instead of SendError.
            return SendMessage(_messagEncoding.GetBytes(sendString));
        }
        
        /// <summary>
        /// Sends an ADT^A02 using NHapi's own ADT_A02 structure, so the trigger, structure name and
        /// class all match.
        /// </summary>
        private bool SendADT_A02(PatInfor patientInfor)
        {
            string sendString = null;
            try
            {
                var msg = new ADT_A02();
                var pid = msg.PID;
                var pv1 = msg.PV1;
                msg.MSH.MessageType.MessageCode.Value = "ADT";
                msg.MSH.MessageType.TriggerEvent.Value = "A02";
                msg.MSH.MessageType.MessageStructure.Value = "ADT_A02";
                // The same setup order as the other ADT senders: MSH type fields first, then the
                // MSH version, then the patient data.
                SetContentInforToMSH(msg.MSH, _config.EncodeSendAdmit_Version,false);
                SetPersonInforToPatient(patientInfor, pid, pv1);
                sendString = _parser.Encode(msg);
            }
            catch (Exception)
            {
                var handle = SendError;
                if (handle != null)
                {
                    handle(ErrorType.SendFailed, "", "ADT_A02");
                }
                return false;
            }
            _logger.logger.Debug(String.Format("Send ADT_A02\n{0}", sendString));
            return SendMessage(_messagEncoding.GetBytes(sendString));
        }
        
        /// <summary>
        /// Sends an ADT^A04. It is the same as SendADT_A01 apart from the trigger event value.
        /// </summary>
        private bool SendADT_A04(PatInfor patientInfor)
        {
            string sendString = null;
            try
            {
                // A04 uses the ADT_A01 structure, so the structure field must stay "ADT_A01" even
                // though the trigger is A04.
                var msg = new ADT_A01();
                var pid = msg.PID;
                var pv1 = msg.PV1;
                msg.MSH.MessageType.MessageCode.Value = "ADT";
                msg.MSH.MessageType.TriggerEvent.Value = "A04";
                msg.MSH.MessageType.MessageStructure.Value = "ADT_A01";
                SetContentInforToMSH(msg.MSH, _config.EncodeSendAdmit_Version,false);
                SetPersonInforToPatient(patientInfor, pid, pv1);
                sendString = _parser.Encode(msg);
            }
            catch (Exception)
            {
                var handle = SendError;
                if (handle != null)
                {
                    handle(ErrorType.SendFailed, "", "ADT_A04");
                }
                return false;
            }
            _logger.logger.Debug(String.Format("Send ADT_A04\n{0}", sendString));
            return SendMessage(_messagEncoding.GetBytes(sendString));
        }
        
        /// <summary>
        /// Sends an ADT^A05 using the ADT_A05 structure. The segments are declared with explicit
        /// types, but this has no effect on the result.
        /// </summary>
        private bool SendADT_A05(PatInfor patientInfor)
        {
            string sendString = null;
            try
            {
                ADT_A05 msg = new ADT_A05();
                PID pid = msg.PID;
                PV1 pv1 = msg.PV1;
                msg.MSH.MessageType.MessageCode.Value = "ADT";
                msg.MSH.MessageType.TriggerEvent.Value = "A05";
                msg.MSH.MessageType.MessageStructure.Value = "ADT_A05";
                SetContentInforToMSH(msg.MSH, _config.EncodeSendAdmit_Version,false);
                SetPersonInforToPatient(patientInfor, pid, pv1);
                sendString = _parser.Encode(msg);
            }
            catch (Exception)
            {
                var handle = SendError;
                if (handle != null)
                {
                    handle(ErrorType.SendFailed, "", "ADT_A05");
                }
                return false;
            }
            _logger.logger.Debug(String.Format("Send ADT_A05\n{0}", sendString));
            return SendMessage(_messagEncoding.GetBytes(sendString));
        }
        
        /// <summary>
        /// Sends an ADT^A08 with the same body as SendADT_A01; only the trigger event differs.
        /// </summary>
        private bool SendADT_A08(PatInfor patientInfor)
        {
            string sendString = null;
            try
            {
                // A08 also uses the ADT_A01 structure, and the structure field must match it.
                var msg = new ADT_A01();
                var pid = msg.PID;
                var pv1 = msg.PV1;
                msg.MSH.MessageType.MessageCode.Value = "ADT";
                msg.MSH.MessageType.TriggerEvent.Value = "A08";
                msg.MSH.MessageType.MessageStructure.Value = "ADT_A01";
                SetContentInforToMSH(msg.MSH, _config.EncodeSendAdmit_Version,false);
                SetPersonInforToPatient(patientInfor, pid, pv1);
                sendString = _parser.Encode(msg);
            }
            catch (Exception)
            {
                var handle = SendError;
                if (handle != null)
                {
                    handle(ErrorType.SendFailed, "", "ADT_A08");
                }
                return false;
            }
            _logger.logger.Debug(String.Format("Send ADT_A08\n{0}", sendString));
            return SendMessage(_messagEncoding.GetBytes(sendString));
        }
        
        /// <summary>
        /// Sends an ADT^A13 on the ADT_A01 structure; only the trigger event differs from
        /// SendADT_A01.
        /// </summary>
        private bool SendADT_A13(PatInfor patientInfor)
        {
            string sendString = null;
            try
            {
                // A13 also uses the ADT_A01 structure, and the structure field must match it.
                ADT_A01 msg = new ADT_A01();
                PID pid = msg.PID;
                var pv1 = msg.PV1;
                msg.MSH.MessageType.MessageCode.Value = "ADT";
                msg.MSH.MessageType.TriggerEvent.Value = "A13";
                msg.MSH.MessageType.MessageStructure.Value = "ADT_A01";
                SetContentInforToMSH(msg.MSH, _config.EncodeSendAdmit_Version,false);
                SetPersonInforToPatient(patientInfor, pid, pv1);
                sendString = _parser.Encode(msg);
            }
            catch (Exception)
            {
                var handle = SendError;
                if (handle != null)
                {
                    handle(ErrorType.SendFailed, "", "ADT_A13");
                }
                return false;
            }
            _logger.logger.Debug(String.Format("Send ADT_A13\n{0}", sendString));
            return SendMessage(_messagEncoding.GetBytes(sendString));
        }
        
		    
        /// <summary>
        /// Sends an ADT^A11. The trigger is A11, but the message class and structure name are
        /// ADT_A09.
        /// </summary>
        private bool SendADT_A11(PatInfor patientInfor)
        {
            string sendString = null;
            try
            {
            	// A11 is built on the ADT_A09 structure, so the structure field names ADT_A09
            	// rather than ADT_A11.
            	var msg = new ADT_A09();
            	var pid = msg.PID;
                var pv1 = msg.PV1;
                msg.MSH.MessageType.MessageCode.Value = "ADT";
                msg.MSH.MessageType.TriggerEvent.Value = "A11";
                // MessageStructure must name the class actually built (ADT_A09), not the trigger
                // event.
                msg.MSH.MessageType.MessageStructure.Value = "ADT_A09";
                SetContentInforToMSH(msg.MSH, _config.EncodeSendAdmit_Version,false);
                SetPersonInforToPatient(patientInfor, pid, pv1);
                sendString = _parser.Encode(msg);
            }
            catch (Exception)
            {
                var handle = SendError;
                if (handle != null)
                {
                    handle(ErrorType.SendFailed, "", "ADT_A11");
                }
                return false;
            }
            _logger.logger.Debug(String.Format("Send ADT_A11\n{0}", sendString));
            return SendMessage(_messagEncoding.GetBytes(sendString));
        }
        
        /// <summary>
        /// Sends an ADT^A31 on the ADT_A05 class, with the patient data filled the same way as the
        /// other ADT senders.
        /// </summary>
        private bool SendADT_A31(PatInfor patientInfor)
        {
            string sendString = null;
            try
            {
            	// A31 is built on the ADT_A05 structure, and the structure field names ADT_A05 to
            	// match.
            	var msg = new ADT_A05();
            	var pid = msg.PID;
                var pv1 = msg.PV1;
                msg.MSH.MessageType.MessageCode.Value = "ADT";
                msg.MSH.MessageType.TriggerEvent.Value = "A31";
                msg.MSH.MessageType.MessageStructure.Value = "ADT_A05";
                SetContentInforToMSH(msg.MSH, _config.EncodeSendAdmit_Version,false);
                SetPersonInforToPatient(patientInfor, pid, pv1);
                sendString = _parser.Encode(msg);
            }
            catch (Exception)
            {
                var handle = SendError;
                if (handle != null)
                {
                    handle(ErrorType.SendFailed, "", "ADT_A31");
                }
                return false;
            }
            _logger.logger.Debug(String.Format("Send ADT_A31\n{0}", sendString));
            return SendMessage(_messagEncoding.GetBytes(sendString));
        }
        
        /// <summary>
        /// Sends an ADT^A38 using NHapi's ADT_A38 structure, so trigger, class and structure name
        /// all agree.
        /// </summary>
        private bool SendADT_A38(PatInfor patientInfor)
        {
            string sendString = null;
            try
            {
                var msg = new ADT_A38();
                PID pid = msg.PID;
                PV1 pv1 = msg.PV1;
                msg.MSH.MessageType.MessageCode.Value = "ADT";
                msg.MSH.MessageType.TriggerEvent.Value = "A38";
                msg.MSH.MessageType.MessageStructure.Value = "ADT_A38";
                SetContentInforToMSH(msg.MSH, _config.EncodeSendAdmit_Version,false);
                SetPersonInforToPatient(patientInfor, pid, pv1);
                sendString = _parser.Encode(msg);
            }
            catch (Exception)
            {
                var handle = SendError;
                if (handle != null)
                {
                    handle(ErrorType.SendFailed, "", "ADT_A38");
                }
                return false;
            }
            _logger.logger.Debug(String.Format("Send ADT_A38\n{0}", sendString));
            return SendMessage(_messagEncoding.GetBytes(sendString));
        }

        // 发送检验报告
        public bool SendORU_R01(ReportInfor report)
        {
            // Builds and sends one ORU^R01 report. Unlike the private senders, SendMessage is
            // inside the try and a failure is rethrown instead of returning false. Callers must
            // therefore handle exceptions, and false can only come from SendMessage itself.
            try
            {
                ORU_R01 oru = new ORU_R01();
                // ReportSetting.Default supplies the target for each report field. Each report
                // value is passed to SetContentToOBR or SetContentToOBX together with its matching
                // setting entry.
                ReportSetting setting = ReportSetting.Default;
		            MSH msh = oru.MSH;
		            // Every report goes into the first patient-result group and its first
		            // order-observation group. obr and obox point into that same group, so writes
		            // through either land in one message.
		            OBR obr = oru.GetPATIENT_RESULT(0).GetORDER_OBSERVATION(0).OBR;
		            ORU_R01_ORDER_OBSERVATION obox = oru.GetPATIENT_RESULT(0).GetORDER_OBSERVATION(0); 
		            oru.MSH.MessageType.MessageStructure.Value = "ORU_R01";
		            // Here the structure value is set before SetContentInforToMSH, the reverse of
		            // the order in SendQRY_Q01.
		            SetContentInforToMSH(msh, _config.EncodeORU_R01_Version);
		                //判断paramater content 数据不为是空
		                if (report != null)
		                {
							//根据检验种类设置过滤值
							switch (report.ReportType)
							{
								// 检测结果⻚面
								case ReportType.SampleResult:
									//需要设置病人信息
				                    PID pid = oru.GetPATIENT_RESULT(0).PATIENT.PID;
				                    // This is the PATIENT group of the same first PATIENT_RESULT
				                    // that holds obr, so the patient and the order end up in one
				                    // result group.
				                    PV1 pv1 = oru.GetPATIENT_RESULT(0).PATIENT.VISIT.PV1;
				                    PatInfor patient = report.PatientInfor;
				                    SetPersonInforToPatient(patient, pid, pv1);
				                    // ApplicationAcknowledgmentType carries the report kind here:
				                    // "0" for sample results, "1" for daily QC and "2" for
				                    // linearity QC. Any other kind leaves it unset.
				                    oru.MSH.ApplicationAcknowledgmentType.Value = "0";
				                    // The break keeps a sample result from falling into the QC
				                    // cases, which would overwrite the kind code.
				                    break;
				                // QC reports carry no patient, so PID and PV1 are not filled for
				                // them.
				                case ReportType.DailyQC:
				                    oru.MSH.ApplicationAcknowledgmentType.Value = "1";
				                    break;
				                case ReportType.LinearityQC:
				                	oru.MSH.ApplicationAcknowledgmentType.Value = "2";
				                	break;
								// Any other report kind gets patient data the same way as a sample
								// result, but without the kind code.
								default:
				                	//需要设置病人信息
				                    pid = oru.GetPATIENT_RESULT(0).PATIENT.PID;
				                    // These are assignments, not declarations. In C#, every
				                    // section of a switch shares one scope, so pid, pv1 and
				                    // patient from the SampleResult case are reused here.
				                    pv1 = oru.GetPATIENT_RESULT(0).PATIENT.VISIT.PV1;
				                    patient = report.PatientInfor;
				                    SetPersonInforToPatient(patient, pid, pv1);
				               		break;	
							}
							
							//OBR
			                if (!string.IsNullOrEmpty(report.AppointId))
			                {
			                    //T9054
			                    SetContentToOBR(report.AppointId, setting.AppointId, ref obr);
			                }
			                if (!string.IsNullOrEmpty(report.RequestDept))
			                {
			                    //T9055
			                    SetContentToOBR(report.RequestDept, setting.RequestDept, ref obr);
			                }
			                if (!string.IsNullOrEmpty(report.ExamDept))
			                {
			                    //T9003
			                    SetContentToOBR(report.ExamDept, setting.ExamDept, ref obr);
			                }
			                if (!string.IsNullOrEmpty(report.Reporter))
			                {
			                    //T9051
			                    SetContentToOBR(report.Reporter, setting.Reporter, ref obr);
			                }
			                if (!string.IsNullOrEmpty(report.Technician))
			                {
			                    //T9081
			                    SetContentToOBR(report.Technician, setting.Technician, ref obr);
			                }
			                if (!string.IsNullOrEmpty(report.ExamDoctor))
			                {
			                    //T948
			                    SetContentToOBR(report.ExamDoctor, setting.ExamDoctor, ref obr);
			                }
			                // ExamTime is nullable, and its Value is passed to a different
			                // SetContentToOBR overload from the string fields, so no text
			                // conversion is done here.
			                if (report.ExamTime.HasValue)
			                {
			                    //T9051
			                    SetContentToOBR(report.ExamTime.Value, setting.ExamTime, ref obr);
			                }
			                if (!string.IsNullOrEmpty(report.ReasonForStudy))
			                {
			                    //T9050
			                    SetContentToOBR(report.ReasonForStudy, setting.ReasonForStudy, ref obr);
			                }
			                if (!string.IsNullOrEmpty(report.ExamBed))
			                {
			                    //T9027
			                    SetContentToOBR(report.ExamBed, setting.ExamBed, ref obr);
			                }
			                if (!string.IsNullOrEmpty(report.ContentName))
			                {
			                    //T9030
			                    SetContentToOBR(report.ContentName, setting.ContentName, ref obr);
			                }
			                // This check looks at the setting rather than the report, so SystemId
			                // is written whenever a target is configured, even if the report value
			                // is empty.
			                if (!string.IsNullOrEmpty(setting.SystemId))
			                {
			                    // report.SystemId is passed as it is, so it may be null or empty
			                    // here.
			                    SetContentToOBR(report.SystemId, setting.SystemId, ref obr);
			                }
			                if (!string.IsNullOrEmpty(report.SampleType))
			                {
			                    //T9005
			                    SetContentToOBR(report.SampleType, setting.SampleType, ref obr);
			                }
			                if (!string.IsNullOrEmpty(report.SampleStatus))
			                {
			                    //T9024
			                    SetContentToOBR(report.SampleStatus, setting.SampleStatus, ref obr);
			                }
			                if (!string.IsNullOrEmpty(report.ExamInstrument))
			                {
			                    //T9086
			                    SetContentToOBR(report.ExamInstrument, setting.ExamInstrument, ref obr);
			                }
			                if (!string.IsNullOrEmpty(report.CheckPhy))
			                {
			                    //T9056
			                    SetContentToOBR(report.CheckPhy, setting.CheckPhy, ref obr);
			                }
			                if (!string.IsNullOrEmpty(report.BarcodeNo))
			                {
			                    //T9004
			                    SetContentToOBR(report.BarcodeNo,setting.BarcodeNo,ref obr);
			                }
			                if (!string.IsNullOrEmpty(report.SendingDep))
			                {
			                    //T9031
			                    SetContentToOBR(report.SendingDep, setting.SendingDep, ref obr);
			                }
			                if (!string.IsNullOrEmpty(report.SendingPhy))
			                {
			                    //T9031
			                    SetContentToOBR(report.SendingPhy, setting.SendingPhy, ref obr);
			                }
			                // CheckTimes is nullable like ExamTime, and only a present value is
			                // passed on through its own overload.
			                if (report.CheckTimes.HasValue)
			                {
			                    //T9052
			                    SetContentToOBR(report.CheckTimes.Value, setting.CheckTimes, ref obr);
			                }
			                if (!string.IsNullOrEmpty(report.ReportFilePath))
			                {
			                    //T9026
			                    SetContentToOBR(report.ReportFilePath, setting.ReportFilePath, ref obr);
			                }
			                // DeviceId follows the same non-empty rule as the other OBR fields.
			                if (!string.IsNullOrEmpty(report.DeviceId))
			                {
			                    SetContentToOBR(report.DeviceId, setting.DeviceId, ref obr);
			                }
			                if (!string.IsNullOrEmpty(report.Identifier))
			                {
			                    //T9053
			                    SetContentToOBR(report.Identifier, setting.Identifier, ref obr);
			                }
			                // DiagnosisResult is the last OBR field written. After this, all work
			                // moves to the OBX groups.
			                if (!string.IsNullOrEmpty(report.DiagnosisResult))
			                {
			                    //T9084
			                    SetContentToOBR(report.DiagnosisResult, setting.DiagnosisResult, ref obr);
			                }
			                //OBX 项目信息
			
			                if (report.ResultList.Count > 0)
			                {
			                    //设置检测项目信息
			                    for (int i = 0; i < report.ResultList.Count; i++)
			                    {
			                        // Each result gets its own OBSERVATION repetition at the same
			                        // index, so the OBX order follows ResultList.
			                        OBX obx = obox.GetOBSERVATION(i).OBX;
			                        // Each item's fields are written into the OBX of the same
			                        // index. For example, ResultList[2] fills the third
			                        // OBSERVATION group.
			                        ReportResult item = report.ResultList[i];
			                        if (!String.IsNullOrEmpty(item.OrdinalNumber))
			                        {
			                        	//T9206
			                            SetContentToOBX(item.OrdinalNumber, setting.OrdinalNumber, ref obx);
			                        }
			                        if (!string.IsNullOrEmpty(item.CharacterType))
			                        {
			                            //T9023
			                            SetContentToOBX(item.CharacterType, setting.CharacterType, ref obx);
			                        }
			                        if (!string.IsNullOrEmpty(item.MeasureParameterName))
			                        {
			                            //T9239
			                            SetContentToOBX(item.MeasureParameterName, setting.MeasureParameterName, ref obx);
			                        }
			                        if (!string.IsNullOrEmpty(item.ItemName))
			                        {
			                            //T0015
			                            SetContentToOBX(item.ItemName, setting.ItemName, ref obx);
			                        }
			                        // A value is written only when there is exactly one measure
			                        // result. With zero or several results, the field stays empty.
			                        if (item.MeasureResults != null && item.MeasureResults.Count == 1)
			                        {
			                            //T9240
			                            ST str = new ST(oru);
			                            str.Value = item.MeasureResults[0];
			                            SetContentToOBX(str, setting.MeasureResults, ref obx);
			                        }
			                        if (!string.IsNullOrEmpty(item.MeasureUnits))
			                        {
			                            //T9042
			                            SetContentToOBX(item.MeasureUnits, setting.MeasureUnits, ref obx);
			                        }
			                        // The reference range depends on which limits are present.
			                        // Both limits give "3.5-5.1", only a lower limit gives ">3.5",
			                        // and only an upper limit gives "<5.1". With neither, nothing
			                        // is written.
			                        if (!string.IsNullOrEmpty(item.LowerLimit) && !string.IsNullOrEmpty(item.UpperLimit))
			                        {
			                            //T9037
			                            var valueString = item.LowerLimit + "-" + item.UpperLimit;
			                            SetContentToOBX(valueString, setting.ReferencesRange, ref obx);
			                        }
			                        else if (!string.IsNullOrEmpty(item.LowerLimit))
			                        {
			                        	// Because the first test failed, reaching this branch
			                        	// means UpperLimit is empty, so only the lower bound is
			                        	// shown.
			                        	var valueString = ">" + item.LowerLimit;
			                            SetContentToOBX(valueString, setting.ReferencesRange, ref obx);
			                        }
			                        else if (!string.IsNullOrEmpty(item.UpperLimit))
			                        {
			                        	var valueString = "<" + item.UpperLimit;
			                            SetContentToOBX(valueString, setting.ReferencesRange, ref obx);
			                        }
			                        // QualityResult and the fields after it are each written on
			                        // their own non-empty check, whatever happened with the
			                        // reference range.
			                        if (!string.IsNullOrEmpty(item.QualityResult))
			                        {
			                            //T9238
			                            SetContentToOBX(item.QualityResult, setting.QualityResult, ref obx);
			                        }
			                        if (!string.IsNullOrEmpty(item.ExceptionTag))
			                        {
			                            //T9235
			                            SetContentToOBX(item.ExceptionTag, setting.ExceptionTag, ref obx);
			                        }
			                        // DataAsTimes is nullable, and only a present value reaches
			                        // its SetContentToOBX overload.
			                        if (item.DataAsTimes.HasValue)
			                        {
			                            //T9067
			                            SetContentToOBX(item.DataAsTimes.Value, setting.DataAsTimes, ref obx);
			                        }
			                        if (!string.IsNullOrEmpty(item.Doctor))
			                        {
			                            //T9242
			                            SetContentToOBX(item.Doctor, setting.Doctor, ref obx);
			                        }
			                    }
			                }
		                }
		            
            	// When report is null, the switch and field filling are skipped, and a message
            	// containing only MSH is encoded and sent.
            	var sendString = _parser.Encode(oru);
                // The debug log is written after encoding succeeds and before the bytes are sent.
                _logger.logger.Debug(String.Format("Send ORU^R01\n{0}", oru));
                // The result of SendMessage is returned only when encoding succeeds. Failures
                // leave through the catch below.
                return SendMessage(_messagEncoding.GetBytes(sendString));
            }
            catch (Exception exception)
            {
                // The handler is told about the failure before the error is logged and the
                // exception is thrown again to the caller.
                var handle = SendError;
                if (handle != null)
                {
                    handle(ErrorType.SendFailed, "", "ORU_R01");
                }
                // The full exception text, including its stack, goes to the error log, while
                // SendError gets only the message name.
                _logger.logger.Error("Encode ORU^R01 with Error:"+exception.ToString());
                throw exception;
            }
        }
    }
};
