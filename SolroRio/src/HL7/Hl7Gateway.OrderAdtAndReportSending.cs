/*
 * Builds outbound HL7 v2.5 messages with NHapi and sends them: order messages (ORM^O01, OMG^O19,
 * OMI^O23), ADT patient events, and result reports (ORU^R01, OUL^R21). Every sender follows the
 * same path. It creates an empty NHapi message and sets MSH-9 by hand, fills the header through a
 * shared helper, and reads back the control ID. Shared setter helpers then fill PID, PV1 and the
 * order or observation segments, and the class's parser encodes the message. The text is turned
 * into bytes with messagEncoding and passed, with the control ID and a target address, to
 * SendHl7Message. Building and encoding sit inside a try block while the send runs after it, and
 * each family reports failures in its own way.
 */
using System;
using System.Text;
using System.Net.Sockets;
using SolroRio.HL7;
using SolroRio.ParameterDefine;
using NHapi.Model.V25.Datatype;
using NHapi.Model.V25.Message;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Util;
using NHapi.Model.V25.Group;

namespace SolroRio.HL7
{
    public partial class Hl7Gateway : Gateway
    {
        #region ------- Procedure Scheduled Message Private Methods --------
        /// <summary>
        /// Builds an ORM^O01 order message from appointInfo and sends it with an empty address
        /// argument. ORC and OBR come from the first ORDER group; in the v2.5 ORM_O01 layout, OBR
        /// sits under ORDER_DETAIL rather than directly under ORDER. It returns false if the order
        /// setter rejects the data or if building or encoding throws. The first case also raises a
        /// notification, while an exception is only logged.
        /// </summary>
        private bool SendProcedureScheduled_ORM_O01(SolroRio.ParameterDefine.AppointInfor appointInfo)
        {
            string msgControlId = null;
            string msgStr = null;

            try
            {
                NHapi.Model.V25.Message.ORM_O01 orm = new NHapi.Model.V25.Message.ORM_O01();
                NHapi.Model.V25.Segment.PID pid = orm.PATIENT.PID;
                NHapi.Model.V25.Segment.PV1 pv1 = orm.PATIENT.PATIENT_VISIT.PV1;
                NHapi.Model.V25.Segment.ORC orc = orm.GetORDER().ORC;
                NHapi.Model.V25.Segment.OBR obr = orm.GetORDER().ORDER_DETAIL.OBR;
                // The MSH-9 triple must agree with the NHapi class in use: code ORM, trigger O01,
                // structure ORM_O01, the structure v2.5 defines for this event.
                orm.MSH.MessageType.MessageCode.Value = "ORM";
                orm.MSH.MessageType.TriggerEvent.Value = "O01";
                orm.MSH.MessageType.MessageStructure.Value = "ORM_O01";

                //Fill MSH
                SetContentInforToMSH(orm.MSH, string.Empty);
                // The control ID is read only after SetContentInforToMSH has run, so it holds
                // whatever that call left in MSH-10; the same value goes with the bytes to
                // SendHl7Message.
                msgControlId = orm.MSH.MessageControlID.Value;

                // The order-type handling on ORC runs before the shared setter fills PID, PV1, ORC
                // and OBR. The OMI^O23 sender uses this same helper, while the OMG^O19 sender uses
                // SetOrderManagementAppointType instead.
                SetProcedureScheduledAppointType(appointInfo.OrderType, orc);
                // The shared setter signals a failure by returning false. On that path listeners
                // are notified through SendExceptionErrorNotify with an empty ID argument, and
                // nothing is encoded or sent.
                if (!SetOrderManagmentInfo(appointInfo, pid, pv1, orc, obr))
                {
                    SendExceptionErrorNotify(ErrorType.SendMessageFailed, string.Empty, "Encode ORM^O01 message error");
                    return false;
                }

                // Encoding stays inside the try so that parser errors reach the catch below;
                // msgStr becomes non-null only once this line succeeds.
                msgStr = this.parser.Encode(orm);
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, not the stack trace, and no notification is raised,
                // unlike the failed-setter path above.
                logger.DataLog(GatewayLogLevels.errError, string.Format("Send ORM^O01 message error,\n{0}", ex.Message));
                return false;
            }
            // This line is outside the try, so it is reached only after a successful encode, and
            // exceptions from the send are not handled by the catch above. An empty string is
            // passed as the address, while the ADT and report senders forward one from their
            // caller.
            return SendHl7Message(messagEncoding.GetBytes(msgStr), msgControlId, "");
        }

        /// <summary>
        /// Procedure Scheduled  OMG^O19/Message
        /// </summary>
        private bool SendOMG_O19(SolroRio.ParameterDefine.AppointInfor appointInfo)
        {
            string msgControlId = null;
            string msgStr = null;

            try
            {
                // OMG_O19 follows the ORM flow but differs in layout: OBR is reached directly as
                // ORDER.OBR, not through ORDER_DETAIL.
                NHapi.Model.V25.Message.OMG_O19 omg = new NHapi.Model.V25.Message.OMG_O19();
                NHapi.Model.V25.Segment.PID pid = omg.PATIENT.PID;
                NHapi.Model.V25.Segment.PV1 pv1 = omg.PATIENT.PATIENT_VISIT.PV1;
                NHapi.Model.V25.Segment.ORC orc = omg.GetORDER().ORC;
                NHapi.Model.V25.Segment.OBR obr = omg.GetORDER().OBR;
                omg.MSH.MessageType.MessageCode.Value = "OMG";
                omg.MSH.MessageType.TriggerEvent.Value = "O19";
                omg.MSH.MessageType.MessageStructure.Value = "OMG_O19";

                // The header is filled with an empty second argument, as in the ORM and OMI
                // senders; the ADT senders pass a caller-supplied version string instead.
                SetContentInforToMSH(omg.MSH, string.Empty);
                msgControlId = omg.MSH.MessageControlID.Value;

                // Of the three order senders, only this one fills ORC through
                // SetOrderManagementAppointType.
                SetOrderManagementAppointType(appointInfo.OrderType, orc);

                // A false return from the setter is reported with the OMG_O19 message name in the
                // notification text and ends the method before encoding.
                if (!SetOrderManagmentInfo(appointInfo, pid, pv1, orc, obr))
                {
                    SendExceptionErrorNotify(ErrorType.SendMessageFailed, string.Empty, "Encode OMG_O19 message error");
                    return false;
                }

                msgStr = this.parser.Encode(omg);
            }
            catch (Exception ex)
            {
                logger.DataLog(GatewayLogLevels.errError, string.Format("Send OMG_O19 message error,\n{0}", ex.Message));
                return false;
            }
            // Sent with an empty address, the same as the other order senders.
            return SendHl7Message(messagEncoding.GetBytes(msgStr), msgControlId, "");
        }

        /// <summary>
        /// Procedure Scheduled  OMI^O23/Message
        /// </summary>
        private bool SendOMI_O23(SolroRio.ParameterDefine.AppointInfor appointInfo)
        {
            string msgControlId = null;
            string msgStr = null;

            try
            {
                // OMI_O23 takes OBR directly from ORDER, like OMG_O19, but fills ORC through the
                // same appoint-type helper as ORM_O01.
                NHapi.Model.V25.Message.OMI_O23 omi = new NHapi.Model.V25.Message.OMI_O23();
                NHapi.Model.V25.Segment.PID pid = omi.PATIENT.PID;
                NHapi.Model.V25.Segment.PV1 pv1 = omi.PATIENT.PATIENT_VISIT.PV1;
                NHapi.Model.V25.Segment.ORC orc = omi.GetORDER().ORC;
                NHapi.Model.V25.Segment.OBR obr = omi.GetORDER().OBR;
                omi.MSH.MessageType.MessageCode.Value = "OMI";
                omi.MSH.MessageType.TriggerEvent.Value = "O23";
                omi.MSH.MessageType.MessageStructure.Value = "OMI_O23";

                SetContentInforToMSH(omi.MSH, string.Empty);
                msgControlId = omi.MSH.MessageControlID.Value;
                SetProcedureScheduledAppointType(appointInfo.OrderType, orc);

                if (!SetOrderManagmentInfo(appointInfo, pid, pv1, orc, obr))
                {
                    SendExceptionErrorNotify(ErrorType.SendMessageFailed, string.Empty, "Encode OMI_O23 message error");
                    return false;
                }

                msgStr = this.parser.Encode(omi);
            }
            catch (Exception ex)
            {
                logger.DataLog(GatewayLogLevels.errError, string.Format("Send OMI_O23 message error,\n{0}", ex.Message));
                return false;
            }
            // Reached only after the OMI message has encoded without error.
            return SendHl7Message(messagEncoding.GetBytes(msgStr), msgControlId, "");
        }

        /// <summary>
        /// Builds an ADT^A01 event from admitInfor. patientInfor fills PID and PV1, then
        /// deviceInfor writes into the same PV1 and PID. version goes to the header helper with a
        /// false flag, and address is forwarded to SendHl7Message. If either setter returns false,
        /// the method ends with no log and no event. If an exception is thrown, SendError is raised
        /// when it has subscribers.
        /// </summary>
        private bool SendADT_A01(SolroRio.ParameterDefine.AdmitInfor admitInfor, string version, string address)
        {
            SolroRio.ParameterDefine.PatInfor patInfor = admitInfor.patientInfor;
            string msg = null;
            string msgId = null;
            ADT_A01 adt_msg = new ADT_A01();
            try
            {
                NHapi.Model.V25.Segment.PID pid = adt_msg.PID;
                NHapi.Model.V25.Segment.PV1 pv1 = adt_msg.PV1;

                adt_msg.MSH.MessageType.MessageCode.Value = "ADT";
                adt_msg.MSH.MessageType.TriggerEvent.Value = "A01";
                adt_msg.MSH.MessageType.MessageStructure.Value = "ADT_A01";

                // Unlike the order senders, this call passes the caller's version string and a
                // third false argument to SetContentInforToMSH.
                SetContentInforToMSH(adt_msg.MSH, version, false);
                msgId = adt_msg.MSH.MessageControlID.Value;

                // EVN-1 carries the same trigger as MSH-9.2; every ADT sender in this file keeps
                // the two equal.
                adt_msg.EVN.EventTypeCode.Value = "A01";

                // Patient data is written before device data, and both setters receive the same
                // PV1 and PID objects. Where both write the same field, the device value is the
                // one that gets encoded.
                if (!SetPatientInfo(patInfor, pid, pv1))
                {
                    adt_msg = null;
                    return false;
                }

                if (!SetDeviceBaseInfor(admitInfor.deviceInfor, pv1, pid))
                {
                    adt_msg = null;
                    return false;
                }

                msg = this.parser.Encode(adt_msg);
                adt_msg = null;
            }
            catch (Exception ex)
            {
                adt_msg = null;
                // SendError is invoked as a delegate, so the null check skips it when nothing is
                // attached; in that case the failure shows only in the false return.
                if (SendError != null)
                {
                    SendError(ErrorType.SendMessageFailed, string.Empty, "ADT_A01");
                }
                return false;
            }

            // This log line and the send run after the try/catch, on the success path only.
            logger.DataLog(GatewayLogLevels.logInfo, string.Format("Send ADT_A01\n{0}", msgId));
            // A successful encode is logged with its control ID at info level before the bytes are
            // handed to SendHl7Message with the caller's address.
            return SendHl7Message(messagEncoding.GetBytes(msg), msgId, address);
        }

        /// <summary>
        /// A02 uses its own ADT_A02 structure; otherwise the steps, the failure handling and the
        /// send match the A01 sender.
        /// </summary>
        private bool SendADT_A02(SolroRio.ParameterDefine.AdmitInfor admitInfor, string version, string address)
        {
            SolroRio.ParameterDefine.PatInfor patInfor = admitInfor.patientInfor;
            string msg = null;
            string msgId = null;
            ADT_A02 adt_msg = new ADT_A02();
            try
            {
                NHapi.Model.V25.Segment.PID pid = adt_msg.PID;
                NHapi.Model.V25.Segment.PV1 pv1 = adt_msg.PV1;

                adt_msg.MSH.MessageType.MessageCode.Value = "ADT";
                adt_msg.MSH.MessageType.TriggerEvent.Value = "A02";
                adt_msg.MSH.MessageType.MessageStructure.Value = "ADT_A02";

                SetContentInforToMSH(adt_msg.MSH, version, false);
                msgId = adt_msg.MSH.MessageControlID.Value;

                adt_msg.EVN.EventTypeCode.Value = "A02";

                if (!SetPatientInfo(patInfor, pid, pv1))
                {
                    adt_msg = null;
                    return false;
                }
                if (!SetDeviceBaseInfor(admitInfor.deviceInfor, pv1, pid))
                {
                    adt_msg = null;
                    return false;
                }

                msg = this.parser.Encode(adt_msg);
                adt_msg = null;
            }
            catch (Exception ex)
            {
                adt_msg = null;
                if (SendError != null)
                {
                    SendError(ErrorType.SendMessageFailed, string.Empty, "ADT_A02");
                }
                return false;
            }

            logger.DataLog(GatewayLogLevels.logInfo, string.Format("Send ADT_A02\n{0}", msgId));
            return SendHl7Message(messagEncoding.GetBytes(msg), msgId, address);
        }

        /// <summary>
        /// A04 reuses the ADT_A01 class and declares ADT_A01 in MSH-9.3, because v2.5 defines A04
        /// on the A01 structure; only the trigger and EVN-1 differ from the A01 sender.
        /// </summary>
        private bool SendADT_A04(SolroRio.ParameterDefine.AdmitInfor admitInfor, string version, string address)
        {
            SolroRio.ParameterDefine.PatInfor patInfor = admitInfor.patientInfor;
            string msg = null;
            string msgId = null;
            ADT_A01 adt_msg = new ADT_A01();
            try
            {
                NHapi.Model.V25.Segment.PID pid = adt_msg.PID;
                NHapi.Model.V25.Segment.PV1 pv1 = adt_msg.PV1;

                adt_msg.MSH.MessageType.MessageCode.Value = "ADT";
                adt_msg.MSH.MessageType.TriggerEvent.Value = "A04";
                adt_msg.MSH.MessageType.MessageStructure.Value = "ADT_A01";

                SetContentInforToMSH(adt_msg.MSH, version, false);
                msgId = adt_msg.MSH.MessageControlID.Value;

                adt_msg.EVN.EventTypeCode.Value = "A04";

                if (!SetPatientInfo(patInfor, pid, pv1))
                {
                    adt_msg = null;
                    return false;
                }
                if (!SetDeviceBaseInfor(admitInfor.deviceInfor, pv1, pid))
                {
                    adt_msg = null;
                    return false;
                }

                msg = parser.Encode(adt_msg);
                adt_msg = null;
            }
            catch (Exception ex)
            {
                adt_msg = null;
                if (SendError != null)
                {
                    SendError(ErrorType.SendMessageFailed, string.Empty, "ADT_A04");
                }
                return false;
            }

            logger.DataLog(GatewayLogLevels.logInfo, string.Format("Send ADT_A04\n{0}", msgId));
            return SendHl7Message(messagEncoding.GetBytes(msg), msgId, address);
        }

        /// <summary>
        /// A05 has its own ADT_A05 structure, which the A31 sender below also reuses.
        /// </summary>
        private bool SendADT_A05(SolroRio.ParameterDefine.AdmitInfor admitInfor, string version, string address)
        {
            SolroRio.ParameterDefine.PatInfor patInfor = admitInfor.patientInfor;
            string msg = null;
            string msgId = null;
            ADT_A05 adt_msg = new ADT_A05();
            try
            {
                NHapi.Model.V25.Segment.PID pid = adt_msg.PID;
                NHapi.Model.V25.Segment.PV1 pv1 = adt_msg.PV1;

                adt_msg.MSH.MessageType.MessageCode.Value = "ADT";
                adt_msg.MSH.MessageType.TriggerEvent.Value = "A05";
                adt_msg.MSH.MessageType.MessageStructure.Value = "ADT_A05";

                SetContentInforToMSH(adt_msg.MSH, version, false);
                msgId = adt_msg.MSH.MessageControlID.Value;

                adt_msg.EVN.EventTypeCode.Value = "A05";

                if (!SetPatientInfo(patInfor, pid, pv1))
                {
                    adt_msg = null;
                    return false;
                }
                if (!SetDeviceBaseInfor(admitInfor.deviceInfor, pv1, pid))
                {
                    adt_msg = null;
                    return false;
                }

                msg = this.parser.Encode(adt_msg);
                adt_msg = null;
            }
            catch (Exception ex)
            {
                adt_msg = null;
                if (SendError != null)
                {
                    SendError(ErrorType.SendMessageFailed, string.Empty, "ADT_A05");
                }
                return false;
            }

            logger.DataLog(GatewayLogLevels.logInfo, string.Format("Send ADT_A05\n{0}", msgId));
            return SendHl7Message(messagEncoding.GetBytes(msg), msgId, address);
        }

        /// <summary>
        /// A08 is also built on the ADT_A01 structure, with A08 in MSH-9.2 and EVN-1; only its
        /// exception path differs from the A01 sender.
        /// </summary>
        private bool SendADT_A08(SolroRio.ParameterDefine.AdmitInfor admitInfor, string version, string address)
        {
            SolroRio.ParameterDefine.PatInfor patInfor = admitInfor.patientInfor;
            string msg = null;
            string msgId = null;

            ADT_A01 adt_msg = new ADT_A01();
            try
            {
                NHapi.Model.V25.Segment.PID pid = adt_msg.PID;
                NHapi.Model.V25.Segment.PV1 pv1 = adt_msg.PV1;

                adt_msg.MSH.MessageType.MessageCode.Value = "ADT";
                adt_msg.MSH.MessageType.TriggerEvent.Value = "A08";
                adt_msg.MSH.MessageType.MessageStructure.Value = "ADT_A01";

                SetContentInforToMSH(adt_msg.MSH, version, false);
                msgId = adt_msg.MSH.MessageControlID.Value;

                adt_msg.EVN.EventTypeCode.Value = "A08";

                if (!SetPatientInfo(patInfor, pid, pv1))
                {
                    adt_msg = null;
                    return false;
                }
                if (!SetDeviceBaseInfor(admitInfor.deviceInfor, pv1, pid))
                {
                    adt_msg = null;
                    return false;
                }

                msg = this.parser.Encode(adt_msg);
                adt_msg = null;
            }
            catch (Exception ex)
            {
                adt_msg = null;
                if (SendError != null)
                {
                    // Unlike the other ADT senders, this event passes the method name as its
                    // second argument and builds its text with GetEncodeExceptionInfo instead of
                    // the bare message name.
                    SendError(ErrorType.SendMessageFailed, "SendADT_A08", GetEncodeExceptionInfo("ADT_A08"));
                }
                return false;
            }

            logger.DataLog(GatewayLogLevels.logInfo, string.Format("Send ADT_A08\n{0}", msgId));
            return SendHl7Message(messagEncoding.GetBytes(msg), msgId, address);
        }

        /// <summary>
        /// A13 reuses the ADT_A01 structure in the same way as A04 and A08, changing only the
        /// trigger and EVN-1.
        /// </summary>
        private bool SendADT_A13(SolroRio.ParameterDefine.AdmitInfor admitInfor, string version, string address)
        {
            SolroRio.ParameterDefine.PatInfor patInfor = admitInfor.patientInfor;
            string msg = null;
            string msgId = null;

            ADT_A01 adt_msg = new ADT_A01();
            try
            {
                NHapi.Model.V25.Segment.PID pid = adt_msg.PID;
                NHapi.Model.V25.Segment.PV1 pv1 = adt_msg.PV1;

                adt_msg.MSH.MessageType.MessageCode.Value = "ADT";
                adt_msg.MSH.MessageType.TriggerEvent.Value = "A13";
                adt_msg.MSH.MessageType.MessageStructure.Value = "ADT_A01";

                SetContentInforToMSH(adt_msg.MSH, version, false);
                msgId = adt_msg.MSH.MessageControlID.Value;

                adt_msg.EVN.EventTypeCode.Value = "A13";

                if (!SetPatientInfo(patInfor, pid, pv1))
                {
                    adt_msg = null;
                    return false;
                }
                if (!SetDeviceBaseInfor(admitInfor.deviceInfor, pv1, pid))
                {
                    adt_msg = null;
                    return false;
                }

                msg = this.parser.Encode(adt_msg);
                adt_msg = null;
            }
            catch (Exception ex)
            {
                adt_msg = null;
                if (SendError != null)
                {
                    SendError(ErrorType.SendMessageFailed, string.Empty, "ADT_A13");
                }
                return false;
            }

            logger.DataLog(GatewayLogLevels.logInfo, string.Format("Send ADT_A13\n{0}", msgId));
            return SendHl7Message(messagEncoding.GetBytes(msg), msgId, address);
        }

        /// <summary>
        /// A11 is built on the ADT_A09 class, and MSH-9.3 names ADT_A09, the structure v2.5 assigns
        /// to this trigger.
        /// </summary>
        private bool SendADT_A11(SolroRio.ParameterDefine.AdmitInfor admitInfor, string version, string address)
        {
            SolroRio.ParameterDefine.PatInfor patInfor = admitInfor.patientInfor;
            string msg = null;
            string msgId = null;
            NHapi.Model.V25.Message.ADT_A09 adt_msg = new NHapi.Model.V25.Message.ADT_A09();
            try
            {
                NHapi.Model.V25.Segment.PID pid = adt_msg.PID;
                NHapi.Model.V25.Segment.PV1 pv1 = adt_msg.PV1;

                adt_msg.MSH.MessageType.MessageCode.Value = "ADT";
                adt_msg.MSH.MessageType.TriggerEvent.Value = "A11";
                adt_msg.MSH.MessageType.MessageStructure.Value = "ADT_A09";

                SetContentInforToMSH(adt_msg.MSH, version, false);
                msgId = adt_msg.MSH.MessageControlID.Value;

                adt_msg.EVN.EventTypeCode.Value = "A11";

                if (!SetPatientInfo(patInfor, pid, pv1))
                {
                    adt_msg = null;
                    return false;
                }
                if (!SetDeviceBaseInfor(admitInfor.deviceInfor, pv1, pid))
                {
                    adt_msg = null;
                    return false;
                }

                msg = this.parser.Encode(adt_msg);
                adt_msg = null;
            }
            catch (Exception ex)
            {
                adt_msg = null;
                if (SendError != null)
                {
                    SendError(ErrorType.SendMessageFailed, string.Empty, "ADT_A11");
                }
                return false;
            }

            logger.DataLog(GatewayLogLevels.logInfo, string.Format("Send ADT_A11\n{0}", msgId));
            return SendHl7Message(messagEncoding.GetBytes(msg), msgId, address);
        }

        /// <summary>
        /// A31 is built on the ADT_A05 class with ADT_A05 in MSH-9.3; only the trigger and EVN-1
        /// separate it from the A05 sender.
        /// </summary>
        private bool SendADT_A31(SolroRio.ParameterDefine.AdmitInfor admitInfor, string version, string address)
        {
            SolroRio.ParameterDefine.PatInfor patInfor = admitInfor.patientInfor;
            string msg = null;
            string msgId = null;

            ADT_A05 adt_msg = new ADT_A05();
            try
            {
                NHapi.Model.V25.Segment.PID pid = adt_msg.PID;
                NHapi.Model.V25.Segment.PV1 pv1 = adt_msg.PV1;

                adt_msg.MSH.MessageType.MessageCode.Value = "ADT";
                adt_msg.MSH.MessageType.TriggerEvent.Value = "A31";
                adt_msg.MSH.MessageType.MessageStructure.Value = "ADT_A05";

                SetContentInforToMSH(adt_msg.MSH, version, false);
                msgId = adt_msg.MSH.MessageControlID.Value;

                adt_msg.EVN.EventTypeCode.Value = "A31";

                if (!SetPatientInfo(patInfor, pid, pv1))
                {
                    adt_msg = null;
                    return false;
                }
                if (!SetDeviceBaseInfor(admitInfor.deviceInfor, pv1, pid))
                {
                    adt_msg = null;
                    return false;
                }
                msg = this.parser.Encode(adt_msg);
                adt_msg = null;
            }
            catch (Exception ex)
            {
                adt_msg = null;
                if (SendError != null)
                {
                    SendError(ErrorType.SendMessageFailed, string.Empty, "ADT_A31");
                }
                return false;
            }

            logger.DataLog(GatewayLogLevels.logInfo, string.Format("Send ADT_A31\n{0}", msgId));
            return SendHl7Message(messagEncoding.GetBytes(msg), msgId, address);
        }

        /// <summary>
        /// A38 uses its own ADT_A38 structure; patient and device data go into its PID and PV1
        /// exactly as in the other ADT senders.
        /// </summary>
        private bool SendADT_A38(SolroRio.ParameterDefine.AdmitInfor admitInfor, string version, string address)
        {
            SolroRio.ParameterDefine.PatInfor patInfor = admitInfor.patientInfor;
            string msg = null;
            string msgId = null;

            ADT_A38 adt_msg = new ADT_A38();
            try
            {
                NHapi.Model.V25.Segment.PID pid = adt_msg.PID;
                NHapi.Model.V25.Segment.PV1 pv1 = adt_msg.PV1;

                adt_msg.MSH.MessageType.MessageCode.Value = "ADT";
                adt_msg.MSH.MessageType.TriggerEvent.Value = "A38";
                adt_msg.MSH.MessageType.MessageStructure.Value = "ADT_A38";

                SetContentInforToMSH(adt_msg.MSH, version, false);
                msgId = adt_msg.MSH.MessageControlID.Value;

                adt_msg.EVN.EventTypeCode.Value = "A38";

                if (!SetPatientInfo(patInfor, pid, pv1))
                {
                    adt_msg = null;
                    return false;
                }
                if (!SetDeviceBaseInfor(admitInfor.deviceInfor, pv1, pid))
                {
                    adt_msg = null;
                    return false;
                }

                msg = this.parser.Encode(adt_msg);
                adt_msg = null;
            }
            catch (Exception ex)
            {
                adt_msg = null;
                if (SendError != null)
                {
                    SendError(ErrorType.SendMessageFailed, string.Empty, "ADT_A38");
                }
                return false;
            }

            logger.DataLog(GatewayLogLevels.logInfo, string.Format("Send ADT_A38\n{0}", msgId));
            return SendHl7Message(messagEncoding.GetBytes(msg), msgId, address);
        }
        #endregion      

        #region ------- ORM/OML/ORU Message Send Public Methods --------
        /// <summary>
        /// Builds an ORU^R01 result report and sends it to assignAddress. The header comes from
        /// SetMessageHeaderInfo with msgVersion, the patient goes into the first PATIENT_RESULT,
        /// the report request into the OBR of the first ORDER_OBSERVATION, and each ResultList
        /// entry into its own OBX, in list order. version is a scratch string passed by ref to the
        /// header, request and result helpers. When a helper fails, the text left in it is what
        /// gets reported or logged.
        /// </summary>
        public bool SendORU_R01(SolroRio.ParameterDefine.ReportInfor report, string msgVersion, string assignAddress)
        {
            bool bRet = true;
            string msgStr = null;
            string msgId = null;
            string version = null;
            // The local named OUR_R01 holds the ORU_R01 message object.
            NHapi.Model.V25.Message.ORU_R01 OUR_R01 = new NHapi.Model.V25.Message.ORU_R01();
            try
            {
                if (OUR_R01.MSH != null)
                {
                    OUR_R01.MSH.MessageType.MessageCode.Value = "ORU";
                    OUR_R01.MSH.MessageType.TriggerEvent.Value = "R01";
                    OUR_R01.MSH.MessageType.MessageStructure.Value = "ORU_R01";

                    // When the header helper returns false, the method returns at once, with
                    // nothing logged or notified here.
                    bRet = SetMessageHeaderInfo(OUR_R01.MSH, msgVersion, ref version);
                    if (!bRet)
                    {
                        return false;
                    }
                    // As in the other senders, the control ID is read only after the header helper
                    // has run.
                    msgId = OUR_R01.MSH.MessageControlID.Value;
                }

                // Only the first PATIENT_RESULT repetition is filled, so one call carries one
                // patient.
                if (OUR_R01.GetPATIENT_RESULT(0).PATIENT != null)
                {
                    ORU_R01_PATIENT PATIENT = OUR_R01.GetPATIENT_RESULT(0).PATIENT;
                    // PID is taken from the PATIENT group and PV1 from its nested VISIT group.
                    bRet = SetPatientInfo(report.PatientInfor, PATIENT.PID, PATIENT.VISIT.PV1);
                    if (!bRet)
                    {
                        logger.DataLog(GatewayLogLevels.errError, "Send report set patient info error.");
                        return false;
                    }
                }

                if (OUR_R01.GetPATIENT_RESULT(0).GetORDER_OBSERVATION(0) != null)
                {
                    ORU_R01_ORDER_OBSERVATION ORDER_OBSERVATION = OUR_R01.GetPATIENT_RESULT(0).GetORDER_OBSERVATION(0);
                    // If the OBR setter fails, listeners are notified with msgId and the text the
                    // helper left in version.
                    bRet = SetObservReportRequest(report.ReportRequest, ORDER_OBSERVATION.OBR, ref version);
                    if (!bRet)
                    {
                        SendExceptionErrorNotify(ErrorType.SendMessageFailed, msgId, version);
                        return false;
                    }
                    // Each result index maps to the OBSERVATION repetition with the same index;
                    // for example, three results fill OBSERVATION 0, 1 and 2. An empty ResultList
                    // sends the OBR with no OBX. NHapi adds a repetition when the requested index
                    // equals the current count, which these sequential indices always meet.
                    for (int item = 0; item < report.ResultList.Count; ++item)
                    {
                        bRet = SetObservReportResult(report.ResultList[item], ORDER_OBSERVATION.GetOBSERVATION(item).OBX, ref version);
                        if (!bRet)
                        {
                            // A failed result is only logged, using the helper's text in version,
                            // with no notification, unlike the OBR failure above.
                            logger.DataLog(GatewayLogLevels.errError, version);
                            return false;
                        }
                        // OBX-1 is numbered from one, and only when the result setter left it
                        // empty. Result 0 becomes "1" and result 2 becomes "3", while a Set ID
                        // written by SetObservReportResult is kept.
                        if (string.IsNullOrEmpty(ORDER_OBSERVATION.GetOBSERVATION(item).OBX.SetIDOBX.Value))
                        {
                            ORDER_OBSERVATION.GetOBSERVATION(item).OBX.SetIDOBX.Value = Convert.ToString(item + 1);
                        }
                    }

                }
                // The whole encoded message, patient segments included, is written to the trace
                // log before sending.
                msgStr = parser.Encode(OUR_R01);
                logger.DataLog(GatewayLogLevels.logTrace, string.Format("Send Report Data:\n{0}", msgStr));
                OUR_R01 = null;
            }
            catch (Exception ex)
            {
                OUR_R01 = null;
                // On an exception this sender both notifies listeners and logs the full
                // ex.ToString(), while the OUL sender only logs.
                SendExceptionErrorNotify(ErrorType.SendMessageFailed, msgId, "Encode ORU_R01 with Error.");
                logger.DataLog(GatewayLogLevels.errError, "Encode ORU^R01 with Error:" + ex.ToString());
                return false;
            }
            logger.DataLog(GatewayLogLevels.logInfo, string.Format("Send ORU_R01\n{0}", msgId));
            // The send happens only after a successful encode and forwards the caller's
            // assignAddress.
            return SendHl7Message(messagEncoding.GetBytes(msgStr), msgId, assignAddress);
        }

        /// <summary>
        /// Builds an OUL^R21 report by the same steps as SendORU_R01, but PID and PV1 sit at
        /// message level in PATIENT and VISIT rather than inside a patient-result group. Patient
        /// info is set without a presence check, and exceptions are logged without a notification.
        /// </summary>
        public bool SendOUL_R21(SolroRio.ParameterDefine.ReportInfor report, string msgVersion, string assignAddress)
        {
            bool bRet = true;
            string msgStr = null;
            string msgId = null;
            string version = null;
            // oruMessage holds the OUL_R21 message object, despite its name.
            NHapi.Model.V25.Message.OUL_R21 oruMessage = new NHapi.Model.V25.Message.OUL_R21();
            try
            {
                if (oruMessage.MSH != null)
                {
                    oruMessage.MSH.MessageType.MessageCode.Value = "OUL";
                    oruMessage.MSH.MessageType.TriggerEvent.Value = "R21";
                    oruMessage.MSH.MessageType.MessageStructure.Value = "OUL_R21";

                    // A false header result returns without logging, the same as in the ORU
                    // sender.
                    bRet = SetMessageHeaderInfo(oruMessage.MSH, msgVersion, ref version);
                    if (!bRet)
                    {
                        return false;
                    }
                    msgId = oruMessage.MSH.MessageControlID.Value;
                }
                // There is no null guard here; PID and PV1 come straight from the top-level
                // PATIENT and VISIT groups.
                bRet = SetPatientInfo(report.PatientInfor, oruMessage.PATIENT.PID, oruMessage.VISIT.PV1);
                if (!bRet)
                {
                    logger.DataLog(GatewayLogLevels.errError, "Send report set patient info error.");
                    return false;
                }
                // Only the first ORDER_OBSERVATION is filled, so the request and all results
                // travel under one OBR.
                if (oruMessage.GetORDER_OBSERVATION(0) != null)
                {
                    OUL_R21_ORDER_OBSERVATION ORDER_OBSERVATION = oruMessage.GetORDER_OBSERVATION(0);
                    bRet = SetObservReportRequest(report.ReportRequest, ORDER_OBSERVATION.OBR, ref version);
                    if (!bRet)
                    {
                        SendExceptionErrorNotify(ErrorType.SendMessageFailed, msgId, version);
                        return false;
                    }
                    // Results map one to one onto OBSERVATION repetitions by index, as in the ORU
                    // sender.
                    for (int item = 0; item < report.ResultList.Count; ++item)
                    {
                        bRet = SetObservReportResult(report.ResultList[item], ORDER_OBSERVATION.GetOBSERVATION(item).OBX, ref version);
                        if (!bRet)
                        {
                            logger.DataLog(GatewayLogLevels.errError, version);
                            return false;
                        }
                        // Same numbering rule as the ORU sender: an empty OBX-1 gets its index
                        // plus one.
                        if (string.IsNullOrEmpty(ORDER_OBSERVATION.GetOBSERVATION(item).OBX.SetIDOBX.Value))
                        {
                            ORDER_OBSERVATION.GetOBSERVATION(item).OBX.SetIDOBX.Value = Convert.ToString(item + 1);
                        }
                    }
                }
                msgStr = parser.Encode(oruMessage);
                // The encoded message is traced before the send, as in the ORU sender.
                logger.DataLog(GatewayLogLevels.logTrace, string.Format("Send Data:\n{0}", msgStr));
                oruMessage = null;
            }
            catch (Exception ex)
            {
                oruMessage = null;
                // The exception is only logged here, without SendExceptionErrorNotify, so
                // listeners learn of it only through the false return.
                logger.DataLog(GatewayLogLevels.errError, ex.ToString());
                return false;
            }
            logger.DataLog(GatewayLogLevels.logInfo, string.Format("Send OUL^R21\n{0}", msgId));
            // Reached only after encoding succeeds; the bytes, msgId and assignAddress go to
            // SendHl7Message.
            return SendHl7Message(messagEncoding.GetBytes(msgStr), msgId, assignAddress);
        }
        #endregion
    }
}
