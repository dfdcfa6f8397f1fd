/*
 * Builds HL7 v2.5 messages with NHapi and hands each one to SendHl7Message. It covers three
 * groups: patient queries (QBP with trigger Q22 or ZV1, and QRY^Q01), appointment notifications
 * (SIU with trigger S12, S13 or S15) and an order message (ORM^O01). Every sender fills the MSH
 * message type, calls SetContentInforToMSH, and then reads the MSH control ID back as the
 * identifier it passes to SendHl7Message. The query senders also stamp the QueryCondition with a
 * UTC QueryTime and that control ID, and add it to the shared queryList before encoding with the
 * shared parser. Build or validation failures are logged and return false without sending; some
 * paths also notify through SendError or SendExceptionErrorNotify.
 */
using System;
using System.Text;
using System.Net.Sockets;

using SolroRio;
using SolroRio.ParameterDefine;

using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Util;
using NHapi.Model.V25.Message;
using NHapi.Model.V25.Segment;
using NHapi.Model.V25.Group;
using NHapi.Model.V25.Datatype;

namespace SolroRio.HL7
{
    public partial class Hl7Gateway : Gateway
    {

        #region Queries

        /// <summary>
        /// Sends a patient demographics query as QBP with trigger Q22, using the QBP_Q21 structure.
        /// It returns false if a DOB or Gender value fails validation or if building or encoding
        /// throws. Otherwise it returns whatever SendHl7Message returns.
        /// </summary>
        private bool SendQBP_Q22(QueryCondition condition)
        {
            string message = null;
            QBP_Q21 query = new QBP_Q21();
            QPD qpd = query.QPD;

            try
            {
                if (condition != null)
                {
                    // QueryTime is set before the query tag is built because the tag embeds it. It
                    // is UTC, not local time.
                    condition.QueryTime = DateTime.UtcNow;
                    query.MSH.MessageType.MessageCode.Value = "QBP";
                    query.MSH.MessageType.TriggerEvent.Value = "Q22";
                    query.MSH.MessageType.MessageStructure.Value = "QBP_Q21";
                    // The version comes from config.SendQueryPatient.Version. The control ID is
                    // read only after this call, so moving the next line above it would capture
                    // whatever MSH-10 held beforehand.
                    SetContentInforToMSH(query.MSH, config.SendQueryPatient.Version);
                    condition.queryMessageId = query.MSH.MessageControlID.Value;

                    qpd.MessageQueryName.Identifier.Value = "IHE PDQ Query";
                    // The tag is the queryId, an underscore and 17 digits running from the year
                    // down to milliseconds. For example, queryId "P7" gives "P7_" plus those
                    // digits. Two queries with the same ID get the same tag only if they are
                    // issued in the same millisecond.
                    qpd.QueryTag.Value = string.Format("{0}_{1}", condition.queryId, condition.QueryTime.ToString("yyyyMMddHHmmssfff"));

                    if (condition.queryInfor.Count > 0)
                    {
                        // This array only mirrors the QIP objects locally; the parameters that are
                        // actually encoded are the ones assigned to the QPD below.
                        IType[] queryIType = new IType[condition.queryInfor.Count];
                        for (int i = 0; i < condition.queryInfor.Count; ++i)
                        {
                            // One QIP is created per condition entry, bound to this message so it
                            // can be placed in its QPD.
                            QIP userDefineP = new QIP(query);

                            // Each QueryType maps to an HL7 field path written as "@" plus
                            // segment, field and component; for example, FamilyName becomes
                            // "@PID.5.1.1" and VisitNumber becomes "@PV1.19". Values are copied
                            // unchanged, except for DOB and Gender, which are checked first.
                            switch (condition.queryInfor[i].queryType)
                            {
                                case QueryType.ID: userDefineP.SegmentFieldName.Value = "@PID.2.1"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                case QueryType.PatientIdentifierID: userDefineP.SegmentFieldName.Value = "@PID.3.1"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                case QueryType.GivenName: userDefineP.SegmentFieldName.Value = "@PID.5.2"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                case QueryType.MiddleName: userDefineP.SegmentFieldName.Value = "@PID.5.3"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                case QueryType.FamilyName: userDefineP.SegmentFieldName.Value = "@PID.5.1.1"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                case QueryType.MothersMaidenName: userDefineP.SegmentFieldName.Value = "@PID.6.1.1"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                case QueryType.DOB:
                                    userDefineP.SegmentFieldName.Value = "@PID.7.1";
                                    // A DOB that IsDateTime rejects aborts the whole query. The
                                    // condition is not added to queryList, nothing is encoded or
                                    // sent, and the caller is told with the fixed ID
                                    // "IHE_PDQ_Query" rather than the condition's queryId.
                                    if (IsDateTime(condition.queryInfor[i].Value))
                                    {
                                        userDefineP.Values.Value = condition.queryInfor[i].Value;
                                    }
                                    else
                                    {
                                        logger.DataLog(GatewayLogLevels.errError, "Send QBP message DOB is invalid!");
                                        if (SendError != null)
                                        {
                                            this.SendError(ErrorType.SendMessageFailed, "IHE_PDQ_Query", GetEncodeExceptionInfo("QBP_Q21") );
                                        }
                                        return false;
                                    }
                                    break;
                                case QueryType.Gender:
                                    userDefineP.SegmentFieldName.Value = "@PID.8";
                                    // The comparison is ordinal and case-sensitive, so "F" passes
                                    // while "f" or "Female" aborts the query the same way a bad
                                    // DOB does. A null Value throws here and is handled by the
                                    // catch below.
                                    if ( condition.queryInfor[i].Value.Equals("F") || condition.queryInfor[i].Value.Equals("M") || condition.queryInfor[i].Value.Equals("U") || condition.queryInfor[i].Value.Equals("O") )
                                    {
                                        userDefineP.Values.Value = condition.queryInfor[i].Value;
                                    }
                                    else
                                    {
                                        logger.DataLog(GatewayLogLevels.errError, "Send QBP message Gender is invalid!");
                                        if (SendError != null)
                                        {
                                            this.SendError(ErrorType.SendMessageFailed, "IHE_PDQ_Query", GetEncodeExceptionInfo("QBP_Q21"));
                                        }
                                        return false;
                                    }
                                    break;
                                case QueryType.PhoneNumberHome: userDefineP.SegmentFieldName.Value = "@PID.13.9"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                case QueryType.PatientAccountNumber: userDefineP.SegmentFieldName.Value = "@PID.18.1"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                case QueryType.Address_Street: userDefineP.SegmentFieldName.Value = "@PID.11.1"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                case QueryType.ZipCode: userDefineP.SegmentFieldName.Value = "@PID.11.5"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                case QueryType.City: userDefineP.SegmentFieldName.Value = "@PID.11.3"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                case QueryType.State: userDefineP.SegmentFieldName.Value = "@PID.11.4"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                case QueryType.Countrycode: userDefineP.SegmentFieldName.Value = "@PID.11.6"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                case QueryType.LastUpdateDate: userDefineP.SegmentFieldName.Value = "@PID.33"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                case QueryType.PatientClass: userDefineP.SegmentFieldName.Value = "@PV1.2"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                case QueryType.AssignedPatientLocation: userDefineP.SegmentFieldName.Value = "@PV1.3"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                case QueryType.AttendingDoctor: userDefineP.SegmentFieldName.Value = "@PV1.7"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                case QueryType.ReferringDoctor: userDefineP.SegmentFieldName.Value = "@PV1.8"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                case QueryType.ConsultingDoctor: userDefineP.SegmentFieldName.Value = "@PV1.9"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                case QueryType.HospitalService: userDefineP.SegmentFieldName.Value = "@PV1.10"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                case QueryType.AdmittingDoctor: userDefineP.SegmentFieldName.Value = "@PV1.17"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                case QueryType.VisitNumber: userDefineP.SegmentFieldName.Value = "@PV1.19"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                                // An unlisted QueryType leaves its QIP empty, but the QIP still
                                // occupies parameter position i. That keeps QPD positions aligned
                                // with queryInfor indexes.
                                default: break;
                            }

                            queryIType[i] = (IType)userDefineP;
                            // Entry i goes into the i-th user parameter of the QPD; three entries
                            // fill positions 0, 1 and 2 in list order.
                            qpd.UserParametersInsuccessivefields(i).Data = queryIType[i];
                        }
                    }
                    // Only Immediately ("I") and Detention ("D") set RCP priority; any other
                    // queryProperty leaves it empty.
                    switch (condition.queryProperty)
                    {
                        case QueryProperty.Immediately: query.RCP.QueryPriority.Value = "I"; break;
                        case QueryProperty.Detention: query.RCP.QueryPriority.Value = "D"; break;
                        default: break;
                    }
                    // For example, a maxQuantity of 50 becomes Quantity "50" with units "RD". A
                    // null maxQuantity leaves the quantity request empty.
                    if (condition.maxQuantity != null)
                    {
                        query.RCP.QuantityLimitedRequest.Quantity.Value = condition.maxQuantity.ToString();
                        query.RCP.QuantityLimitedRequest.Units.Identifier.Value = "RD";
                    }

                    // The condition is recorded in queryList only after every entry has passed
                    // validation.
                    queryList.Add(condition);
                }
                // The parser turns the populated message into its HL7 text form; the bytes for
                // sending are produced from this string.
                message = parser.Encode(query);
                query = null;
            }
            catch (Exception e)
            {
                // After an exception, nothing is sent and false is returned.
                query = null;
                if (SendError != null)
                {
                    // Unlike the validation failures above, this notification carries the
                    // condition's own queryId.
                    SendError(ErrorType.SendMessageFailed, condition.queryId, GetEncodeExceptionInfo("QBP_Q21"));
                }
                logger.DataLog(GatewayLogLevels.errError, string.Format("send query message error:{0}", e.Message.ToString()));
                return false;
            }
            logger.DataLog(GatewayLogLevels.logInfo, string.Format("send{0}message to his system...", condition.queryMessageId));

            // messagEncoding converts the text to bytes. The control ID stored on the condition is
            // passed along so the send can be tied back to this query.
            return SendHl7Message(messagEncoding.GetBytes(message), condition.queryMessageId, config.SendQueryPatient.Address);
        }

        /// <summary>
        /// Builds the same QBP_Q21-structured query with trigger ZV1 and query name "IHE PDVQ
        /// Query". Unlike the Q22 sender, it rejects a null condition up front and passes an empty
        /// version to SetContentInforToMSH. It also has no try/catch, so exceptions from field
        /// access or encoding reach the caller.
        /// </summary>
        private bool SendQBP_ZV1(QueryCondition condition)
        {
            QBP_Q21 query = new QBP_Q21();
            MSH msh = query.MSH;
            QPD qpd = query.QPD;
            string message = null;

            // A null condition is rejected before any state is touched, so nothing is added to
            // queryList.
            if (condition == null)
            {
                return false;
            }
            condition.QueryTime = DateTime.UtcNow;

            // msh refers to the query's own MSH segment, so setting fields here is the same as
            // setting them through query.MSH.
            if (msh != null)
            {
                msh.MessageType.MessageCode.Value = "QBP";
                msh.MessageType.TriggerEvent.Value = "ZV1";
                msh.MessageType.MessageStructure.Value = "QBP_Q21";
            }
            // An empty version string is passed here, where the Q22 sender uses
            // config.SendQueryPatient.Version.
            SetContentInforToMSH(query.MSH, "");
            condition.queryMessageId = query.MSH.MessageControlID.Value;

            qpd.MessageQueryName.Identifier.Value = "IHE PDVQ Query";
            // The tag uses the same queryId plus millisecond UTC timestamp format as the Q22
            // query.
            qpd.QueryTag.Value = string.Format("{0}_{1}", condition.queryId,condition.QueryTime.ToString("yyyyMMddHHmmssfff"));

            if ( condition.queryInfor.Count > 0 )
            {
                IType[] queryIType = new IType[condition.queryInfor.Count];
                for ( int i=0; i < condition.queryInfor.Count; ++i )
                {
                    QIP userDefineP = new QIP(query);

                    // This mapping to HL7 field paths is the same as in SendQBP_Q22; a new
                    // QueryType has to be added in both places to behave the same.
                    switch (condition.queryInfor[i].queryType)
                    {
                        case QueryType.ID: userDefineP.SegmentFieldName.Value = "@PID.2.1"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        case QueryType.PatientIdentifierID: userDefineP.SegmentFieldName.Value = "@PID.3.1"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        case QueryType.GivenName: userDefineP.SegmentFieldName.Value = "@PID.5.2"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        case QueryType.MiddleName: userDefineP.SegmentFieldName.Value = "@PID.5.3"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        case QueryType.FamilyName: userDefineP.SegmentFieldName.Value = "@PID.5.1.1"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        case QueryType.MothersMaidenName: userDefineP.SegmentFieldName.Value = "@PID.6.1.1"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        case QueryType.DOB:
                            userDefineP.SegmentFieldName.Value = "@PID.7.1";
                            // An invalid DOB aborts the send with nothing recorded or sent.
                            if (IsDateTime(condition.queryInfor[i].Value))
                            {
                                userDefineP.Values.Value = condition.queryInfor[i].Value;
                            }
                            else
                            {
                                logger.DataLog(GatewayLogLevels.errError, "Send QBP message DOB is invalid!");
                                if (SendError != null)
                                {
                                    // The failure is reported with the same "IHE_PDQ_Query" and
                                    // "QBP_Q21" labels the Q22 sender uses.
                                    this.SendError(ErrorType.SendMessageFailed, "IHE_PDQ_Query", GetEncodeExceptionInfo("QBP_Q21"));
                                }
                                return false;
                            }
                            break;
                        case QueryType.Gender:
                            userDefineP.SegmentFieldName.Value = "@PID.8";
                            // As in Q22, only the exact uppercase codes F, M, U and O are
                            // accepted.
                            if (condition.queryInfor[i].Value.Equals("F") || condition.queryInfor[i].Value.Equals("M") || condition.queryInfor[i].Value.Equals("U") || condition.queryInfor[i].Value.Equals("O"))
                            {
                                userDefineP.Values.Value = condition.queryInfor[i].Value;
                            }
                            else
                            {
                                logger.DataLog(GatewayLogLevels.errError, "Send QBP message Gender is invalid!");
                                if (SendError != null)
                                {
                                    this.SendError(ErrorType.SendMessageFailed, "IHE_PDQ_Query", GetEncodeExceptionInfo("QBP_Q21"));
                                }
                                return false;
                            }
                            break;
                        case QueryType.PhoneNumberHome: userDefineP.SegmentFieldName.Value = "@PID.13.9"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        case QueryType.PatientAccountNumber: userDefineP.SegmentFieldName.Value = "@PID.18.1"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        case QueryType.Address_Street: userDefineP.SegmentFieldName.Value = "@PID.11.1"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        case QueryType.ZipCode: userDefineP.SegmentFieldName.Value = "@PID.11.5"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        case QueryType.City: userDefineP.SegmentFieldName.Value = "@PID.11.3"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        case QueryType.State: userDefineP.SegmentFieldName.Value = "@PID.11.4"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        case QueryType.Countrycode: userDefineP.SegmentFieldName.Value = "@PID.11.6"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        case QueryType.LastUpdateDate: userDefineP.SegmentFieldName.Value = "@PID.33"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        case QueryType.PatientClass: userDefineP.SegmentFieldName.Value = "@PV1.2"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        case QueryType.AssignedPatientLocation: userDefineP.SegmentFieldName.Value = "@PV1.3"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        case QueryType.AttendingDoctor: userDefineP.SegmentFieldName.Value = "@PV1.7"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        case QueryType.ReferringDoctor: userDefineP.SegmentFieldName.Value = "@PV1.8"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        case QueryType.ConsultingDoctor: userDefineP.SegmentFieldName.Value = "@PV1.9"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        case QueryType.HospitalService: userDefineP.SegmentFieldName.Value = "@PV1.10"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        case QueryType.AdmittingDoctor: userDefineP.SegmentFieldName.Value = "@PV1.17"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        case QueryType.VisitNumber: userDefineP.SegmentFieldName.Value = "@PV1.19"; userDefineP.Values.Value = condition.queryInfor[i].Value; break;
                        default: break;
                    }

                    queryIType[i] = (IType)userDefineP;
                    // Parameters keep the order of queryInfor, with empty QIPs for unmapped types.
                    qpd.UserParametersInsuccessivefields(i).Data = queryIType[i];
                }
            }
            switch (condition.queryProperty)
            {
                case QueryProperty.Immediately: query.RCP.QueryPriority.Value = "I"; break;
                case QueryProperty.Detention: query.RCP.QueryPriority.Value = "D"; break;
                default: break;
            }
            if (condition.maxQuantity != null)
            {
                query.RCP.QuantityLimitedRequest.Quantity.Value = condition.maxQuantity.ToString();
                query.RCP.QuantityLimitedRequest.Units.Identifier.Value = "RD";
            }
            // The condition is recorded after validation and before encoding.
            queryList.Add(condition);

            // Without a catch here, a parser exception propagates out of this method instead of
            // returning false.
            message = parser.Encode(query);

            // condition.queryMessageId holds the MSH control ID read back above.
            return SendHl7Message(messagEncoding.GetBytes(message), condition.queryMessageId, config.SendQueryPatient.Address );
        }


        /// <summary>
        /// Sends a QRY^Q01 demographic query. Only the first queryInfor value is used, as the QRD
        /// who-subject ID; that entry's queryType is not consulted.
        /// </summary>
        private bool SendQRY_Q01(QueryCondition condtion)
        {
            string queryMessage = null;
            try
            {
                QRY_Q01 query = new QRY_Q01();
                // Only MessageStructure is set explicitly here; unlike the QBP senders, this
                // method assigns no message code or trigger event.
                SetContentInforToMSH(query.MSH, config.SendQueryPatient.Version);
                query.MSH.MessageType.MessageStructure.Value = "QRY_Q01";
                // The control ID is captured right after SetContentInforToMSH, as in the other
                // senders.
                condtion.queryMessageId = query.MSH.MessageControlID.Value;

                if (condtion != null)
                {
                    condtion.QueryTime = DateTime.UtcNow;
                    // QueryDateTime takes its own DateTime.UtcNow reading, so it can differ
                    // slightly from QueryTime, which is what the query ID uses.
                    query.QRD.QueryDateTime.Time.SetLongDate(DateTime.UtcNow);
                    // Format "R", priority "I" and a limit of 1 record are fixed; the condition's
                    // queryProperty and maxQuantity are ignored.
                    query.QRD.QueryFormatCode.Value = "R";
                    query.QRD.QueryPriority.Value = "I";
                    query.QRD.QueryID.Value = string.Format("{0}_{1}", condtion.queryId, condtion.QueryTime.ToString("yyyyMMddHHmmssfff"));
                    query.QRD.QuantityLimitedRequest.Quantity.Value = "1";
                    query.QRD.QuantityLimitedRequest.Units.Identifier.Value = "RD";
                    if (condtion.queryInfor.Count > 0)
                    {
                        // With an empty queryInfor the who-subject filter stays empty. With
                        // several entries, only index 0 is sent.
                        query.QRD.GetWhoSubjectFilter(0).IDNumber.Value = condtion.queryInfor[0].Value;
                    }
                    // The what-subject filter "DEM" and the where-subject filter "MUSE" are
                    // constant for every request.
                    query.QRD.GetWhatSubjectFilter(0).Identifier.Value = "DEM";

                    // The condition is recorded in queryList before encoding, as in the QBP
                    // senders.
                    queryList.Add(condtion);
                    query.QRF.GetWhereSubjectFilter(0).Value = "MUSE";
                }
                queryMessage =parser.Encode(query);
                
            }
            catch (Exception e)
            {
                if ( SendError != null ) 
                {
                    // On failure the caller is notified with an empty query ID, and nothing is
                    // sent.
                    this.SendError(ErrorType.SendMessageFailed, "", "QRY_Q01");
                }
                logger.DataLog(GatewayLogLevels.errError, string.Format("Send QRY^Q01 message error,\n{0}", e.Message.ToString()));
                return false;
            }
            // The full encoded message, including the patient identifier, goes to the debug log.
            logger.DataLog(GatewayLogLevels.logDebug, string.Format("Send QRY^Q01\n{0}", queryMessage));
            return SendHl7Message(messagEncoding.GetBytes(queryMessage), condtion.queryMessageId, config.SendQueryPatient.Address);
        }

        #endregion

        #region Scheduls

        /// <summary>
        /// Sends an appointment notification as SIU with trigger S12. The MSH is filled first, then
        /// SetAppointNotificationDataInfo fills the rest from appointInfo.
        /// </summary>
        private bool SendSIU_S12(AppointInfor appointInfo)
        {
            string message = null;
            string requestMessageId = null;

            try
            {
                SIU_S12 scheduleMessage = new SIU_S12();
                scheduleMessage.MSH.MessageType.MessageCode.Value = "SIU";
                scheduleMessage.MSH.MessageType.TriggerEvent.Value = "S12";
                scheduleMessage.MSH.MessageType.MessageStructure.Value = "SIU_S12";
                // The version argument is empty, and the control ID is read back afterwards to
                // identify the send.
                SetContentInforToMSH(scheduleMessage.MSH, string.Empty);
                requestMessageId = scheduleMessage.MSH.MessageControlID.Value;

                // A false result from the helper is reported with an empty ID, and nothing is
                // encoded or sent.
                if (!SetAppointNotificationDataInfo(scheduleMessage, appointInfo))
                {
                    SendExceptionErrorNotify(ErrorType.SendMessageFailed, string.Empty, "Encode SIU^S12 message error");
                    return false;
                }
                message = parser.Encode(scheduleMessage);
            }
            catch (Exception e)
            {
                // Exceptions are only logged here, with no SendError or SendExceptionErrorNotify
                // call, so the caller learns of them only from the false return.
                logger.DataLog(GatewayLogLevels.errError, string.Format("Send SIU^S12 message error,\n{0}", e.Message.ToString()));
                return false;
            }
            // The address argument is empty, where the query senders pass
            // config.SendQueryPatient.Address.
            return SendHl7Message(messagEncoding.GetBytes(message), requestMessageId, string.Empty);
        }

        /// <summary>
        /// This is the same as the S12 sender except for the trigger S13. The message keeps the
        /// SIU_S12 structure, which HL7 v2.5 uses for this event as well.
        /// </summary>
        private bool SendSIU_S13(AppointInfor appointInfo)
        {
            string message = null;
            string requestMessageId = null;

            try
            {
                SIU_S12 scheduleMessage = new SIU_S12();
                scheduleMessage.MSH.MessageType.MessageCode.Value = "SIU";
                // Only the trigger differs from S12; the content still comes from
                // SetAppointNotificationDataInfo.
                scheduleMessage.MSH.MessageType.TriggerEvent.Value = "S13";
                scheduleMessage.MSH.MessageType.MessageStructure.Value = "SIU_S12";
                SetContentInforToMSH(scheduleMessage.MSH, string.Empty);
                requestMessageId = scheduleMessage.MSH.MessageControlID.Value;

                if (!SetAppointNotificationDataInfo(scheduleMessage, appointInfo))
                {
                    SendExceptionErrorNotify(ErrorType.SendMessageFailed, string.Empty, "Encode SIU^S13 message error");
                    return false;
                }
                message = parser.Encode(scheduleMessage);
            }
            catch (Exception e)
            {
                logger.DataLog(GatewayLogLevels.errError, string.Format("Send SIU^S13 message error,\n{0}", e.Message.ToString()));
                return false;
            }
            // This is sent with an empty address argument, like the other SIU messages.
            return SendHl7Message(messagEncoding.GetBytes(message), requestMessageId, string.Empty);
        }
        /// <summary>
        /// This is the same as the S12 sender except for the trigger S15, again in the SIU_S12
        /// structure.
        /// </summary>
        private bool SendSIU_S15(AppointInfor appointInfo)
        {
            string message = null;
            string requestMessageId = null;

            try
            {
                SIU_S12 scheduleMessage = new SIU_S12();
                scheduleMessage.MSH.MessageType.MessageCode.Value = "SIU";
                scheduleMessage.MSH.MessageType.TriggerEvent.Value = "S15";
                scheduleMessage.MSH.MessageType.MessageStructure.Value = "SIU_S12";
                SetContentInforToMSH(scheduleMessage.MSH, string.Empty);
                requestMessageId = scheduleMessage.MSH.MessageControlID.Value;

                if (!SetAppointNotificationDataInfo(scheduleMessage, appointInfo))
                {
                    // A helper failure is reported with an empty ID, and nothing is encoded or
                    // sent.
                    SendExceptionErrorNotify(ErrorType.SendMessageFailed, string.Empty, "Encode SIU^S15 message error");
                    return false;
                }
                message = parser.Encode(scheduleMessage);
            }
            catch (Exception e)
            {
                logger.DataLog(GatewayLogLevels.errError, string.Format("Send SIU^S15 message error,\n{0}", e.Message.ToString()));
                return false;
            }
            // This is sent with the control ID captured above and an empty address argument.
            return SendHl7Message(messagEncoding.GetBytes(message), requestMessageId, string.Empty);
        }


        /// <summary>
        /// Sends an order as ORM^O01. The PID, PV1, ORC and OBR segments are taken from the patient
        /// group and the first ORDER repetition, then filled from appointInfo.
        /// </summary>
        private bool SendOrderManagement_ORM_O01(AppointInfor appointInfo)
        {
            string message = null;
            string requestMessageId = null;

            try
            {
                ORM_O01 scheduleMessage = new ORM_O01();
                PID pid = scheduleMessage.PATIENT.PID;
                PV1 pv1 = scheduleMessage.PATIENT.PATIENT_VISIT.PV1;
                // GetORDER() without an index returns the first repetition; ORC and OBR are both
                // taken from that same order.
                ORC orc = scheduleMessage.GetORDER().ORC;
                OBR obr = scheduleMessage.GetORDER().ORDER_DETAIL.OBR;

                scheduleMessage.MSH.MessageType.MessageCode.Value = "ORM";
                scheduleMessage.MSH.MessageType.TriggerEvent.Value = "O01";
                scheduleMessage.MSH.MessageType.MessageStructure.Value = "ORM_O01";
                SetContentInforToMSH(scheduleMessage.MSH, string.Empty);
                requestMessageId = scheduleMessage.MSH.MessageControlID.Value;
                // The ORC gets its order-type-dependent values before SetOrderManagmentInfo fills
                // all four segments.
                SetOrderManagementAppointType(appointInfo.OrderType, orc);

                // A false result is reported with an empty ID, and the method returns without
                // encoding or sending.
                if (!SetOrderManagmentInfo(appointInfo, pid, pv1, orc, obr))
                {
                    SendExceptionErrorNotify(ErrorType.SendMessageFailed, string.Empty, "Encode ORM^O01 message error");
                    return false;
                }
                message = parser.Encode(scheduleMessage);
            }
            catch (Exception e)
            {
                // Exceptions, including any from the two helper calls, are only logged, and false
                // is returned.
                logger.DataLog(GatewayLogLevels.errError, string.Format("Send ORM^O01 message error,\n{0}", e.Message.ToString()));
                return false;
            }
            // This is sent with the captured control ID and an empty address argument, like the
            // SIU messages.
            return SendHl7Message(messagEncoding.GetBytes(message), requestMessageId, string.Empty);
        }

        #endregion
    }
}
