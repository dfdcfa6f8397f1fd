/*
 * Moves data between the gateway's own objects and HL7 v2.5 structures built with NHapi. It fills
 * OBX-5 observation values by a type code and copies patient identifiers and names into CX, XPN
 * and XCN datatypes. It also turns a TS with a GMT offset into local time, handles incoming ACKs,
 * and parses SIU^S12 scheduling messages. SetObservationValue builds one typed datatype and hands
 * it to SetOBX5field, which stores it in the first OBX-5 repetition before OBX-2 is given the
 * datatype's name. For ACKs, control IDs starting "CNS-RTD" raise ReceiveAcknowledge, while IDs
 * matching a pending query raise SendError and drop that query. For SIU, each AppointSetting
 * path's prefix picks the segment to read, and the GetAppointInfor handler's answer decides
 * between accept and reject.
 */
using System;
using System.Collections.Generic;
using NHapi.Base.Model;
using NHapi.Base.Util;
using NHapi.Base.Parser;
using NHapi.Model.V25.Group;
using NHapi.Model.V25.Message;
using NHapi.Model.V25.Datatype;
using NHapi.Model.V25.Segment;
using NLog;
using Microsoft.Win32;
using SolroRio.ParameterDefine;
using System.Net.Sockets;

namespace SolroRio.HL7
{
    public partial class Hl7Gateway : Gateway
    {
        /// <summary>
        /// Returns false only when the list is over the limit or a setter fails; an unknown
        /// CharacterType matches no case and returns true with the OBX unchanged. The single-value
        /// types read only ValueList[0], so extra entries are ignored. When that entry is null or
        /// empty, neither OBX-5 nor OBX-2 is written.
        /// </summary>
        private bool SetObservationValue(ReportResult reportResult, OBX obxObject, string errorInfo)
        {
            bool ok = true;
            // The 65535 limit counts list entries, not characters. An empty list passes this
            // check; the single-value cases then leave the OBX untouched and return true.
            if (reportResult.ValueList.Count <= 65535)
            {
                // WAV and CE are kept out of this early return. An empty WAV list still builds an
                // empty waveform and sets OBX-5, while an empty CE list reaches SetCeFiledValue,
                // which returns false.
                if (reportResult.ValueList.Count == 0 && reportResult.CharacterType != "WAV" && reportResult.CharacterType != "CE")
                {
                    return ok;
                }
                switch (reportResult.CharacterType)
                {
                    case "NM":
                        // Each datatype is built on obxObject.Message so it belongs to the same
                        // message as the segment it is stored in.
                        NM nm = new NM(obxObject.Message);
                        if (reportResult.ValueList[0] != null && reportResult.ValueList[0] != "")
                        {
                            nm.Value = reportResult.ValueList[0];
                            ok = SetOBX5field(nm, obxObject);

                            if (!ok)
                            {
                                return ok;
                            }
                            // OBX-2 is written only after OBX-5 succeeded, so the value type
                            // always names a value that was actually placed, e.g. "NM".
                            obxObject.ValueType.Value = nm.TypeName;
                        }
                        break;
                    case "NA": //数值数组
                        NA na = new NA(obxObject.Message);
                        if (reportResult.ValueList[0] != null && reportResult.ValueList[0] != "")
                        {
                            // Only the first component of the numeric array is filled.
                            na.Value1.Value = reportResult.ValueList[0];
                            ok = SetOBX5field(na, obxObject);
                            if (!ok)
                            {
                                return ok;
                            }
                            obxObject.ValueType.Value = na.TypeName;
                        }
                        break;

                    case "MA": //通道1的第一个样本
                        MA ma = new MA(obxObject.Message);
                        if (reportResult.ValueList[0] != null && reportResult.ValueList[0] != "")
                        {
                            // Only the first sample of channel 1 is filled; other samples and
                            // channels stay empty.
                            ma.Sample1FromChannel1.Value = reportResult.ValueList[0];
                            ok = SetOBX5field(ma, obxObject);
                            if (!ok)
                            {
                                return ok;
                            }
                            obxObject.ValueType.Value = ma.TypeName;
                        }
                        break;		//数值通道

                    case "WAV":  //模拟波形样本
                        WAV wav = new WAV(obxObject.Message);
                        // Each non-empty entry goes to position i, and null or empty ones leave a
                        // gap, so positions stay aligned with the list: ["1","","3"] fills
                        // positions 0 and 2.
                        for (int i = 0; i < reportResult.ValueList.Count; i++)
                        {
                            if (reportResult.ValueList[i] != null && reportResult.ValueList[i] != "")
                            {
                                wav.Values(i).Value = reportResult.ValueList[i];
                            }
                        }
                        // Unlike the other cases, OBX-5 is set even when no entry was filled.
                        ok = SetOBX5field(wav, obxObject);
                        if (!ok)
                        {
                            return ok;
                        }
                        obxObject.ValueType.Value = wav.TypeName;
                        break;//原始波形

                    case "RP": //检查报告本身作为参考数据指针
                        RP rp = new RP(obxObject.Message);
                        if (reportResult.ValueList[0] != null && reportResult.ValueList[0] != "")
                        {
                            rp.Pointer.Value = reportResult.ValueList[0];
                            ok = SetOBX5field(rp, obxObject);
                            if (!ok)
                            {
                                return ok;
                            }
                            obxObject.ValueType.Value = rp.TypeName;
                        }
                        break;//报告指针

                    case "ST":
                        ST st = new ST(obxObject.Message);
                        if (reportResult.ValueList[0] != null && reportResult.ValueList[0] != "")
                        {
                            st.Value = reportResult.ValueList[0];
                            ok = SetOBX5field(st, obxObject);
                            if (!ok)
                            {
                                return ok;
                            }
                            obxObject.ValueType.Value = st.TypeName;
                        }
                        break;

                    case "TS":  // 时间
                        TS ts = new TS(obxObject.Message);
                        if (reportResult.ValueList[0] != null && reportResult.ValueList[0] != "")
                        {
                            // DateTime.Parse throws FormatException on text it cannot read;
                            // nothing here catches it, so it reaches the caller. The stored time
                            // keeps second precision.
                            ts.Time.SetLongDateWithSecond(DateTime.Parse(reportResult.ValueList[0]));
                            ok = SetOBX5field(ts, obxObject);
                            if (!ok)
                            {
                                return ok;
                            }
                            obxObject.ValueType.Value = ts.TypeName;
                        }
                        break;

                    case "TX":
                        TX tx = new TX(obxObject.Message);
                        if (reportResult.ValueList[0] != null && reportResult.ValueList[0] != "")
                        {
                            tx.Value = reportResult.ValueList[0];
                            ok = SetOBX5field(tx, obxObject);
                            if (!ok)
                            {
                                return ok;
                            }
                            obxObject.ValueType.Value = tx.TypeName;
                        }
                        break;//文本数据

                    case "CE":
                        CE ce = new CE(obxObject.Message);
                        // The whole list is mapped into CE, and a mapping failure returns before
                        // OBX-5 is touched.
                        ok = SetCeFiledValue(ce, reportResult.ValueList);
                        if (!ok)
                        {
                            return ok;
                        }
                        ok = SetOBX5field(ce, obxObject);
                        if (!ok)
                        {
                            return ok;
                        }
                        obxObject.ValueType.Value = ce.TypeName;
                        break;
                }
            }
            else
            {
                // The message reports the entry count, which is what the 65535 check above
                // measures.
                errorInfo = string.Format("Set OBX-5 Value to exceed max limit(max length == 65535)");
                return false;
            }
            return ok;
        }

        //给CE类型的数据赋值
        private bool SetCeFiledValue(CE ce, List<string> values)
        {
            // Maps one to three entries by position: identifier, then text, then coding system
            // name. A null ce, an empty list or four or more entries set nothing and return false.
            bool ok = false;
            if (ce != null && values.Count > 0)
            {
                if (values.Count == 1)
                {
                    ce.Identifier.Value = values[0];
                    ok = true;
                }
                else if (values.Count == 2)
                {
                    ce.Identifier.Value = values[0];
                    ce.Text.Value = values[1];
                    ok = true;
                }
                else if (values.Count == 3)
                {
                    ce.Identifier.Value = values[0];
                    ce.Text.Value = values[1];
                    ce.NameOfCodingSystem.Value = values[2];
                    ok = true;
                }
            }
            return ok;
        }


        //将应用数据赋值给Segment内部的数据
        private bool SetOBX5field(object value, OBX obx)
        {
            // Null arguments are rejected here; otherwise the value goes to OBX-5 repetition 0.
            if (value == null || obx == null)
            {
                return false;
            }
            else
            {
                return SetOBX5field(value, obx, 0);
            }
        }
        private bool SetOBX5field(object value, OBX obx, int num)
        {
            try
            {
                if (value == null || obx == null)
                {
                    return false;
                }
                // num selects the OBX-5 repetition. The cast throws InvalidCastException when
                // value is not an HL7 type, and that is logged and turned into false like any
                // other exception.
                obx.GetObservationValue(num).Data = (IType)value;
            }
            catch (Exception er)
            {
                logger.DataLog(GatewayLogLevels.errError,
                    string.Format("SetOBX5field Error,\n{0}", er.Message.ToString()));
                return false;
            }
            return true;
        }

        //将应用中PatientIdentifier的数据赋值给CX类型的数据--扩展类型
        private bool SetPatientIDListToCX(PatientIdentifier Identifier, CX cx)
        {
            // Returns false only for a null argument; otherwise it returns true. Only non-empty
            // source fields are copied, so fields of cx that are left blank keep whatever they
            // held before. CodeID is written to the check digit scheme.
            if (Identifier == null || cx == null)
            {
                return false;
            }
            else
            {
                if (!String.IsNullOrEmpty(Identifier.Id))
                {
                    cx.IDNumber.Value = Identifier.Id;
                }
                if (!String.IsNullOrEmpty(Identifier.CheckDigit))
                {
                    cx.CheckDigit.Value = Identifier.CheckDigit;
                }
                if (!String.IsNullOrEmpty(Identifier.CodeID))
                {
                    cx.CheckDigitScheme.Value = Identifier.CodeID;
                }

                // The guard checks the cx component; the AssignAuthority subfields are then read
                // from Identifier.
                if (cx.AssigningAuthority != null)
                {
                    if (!String.IsNullOrEmpty(Identifier.AssignAuthority.ID))
                    {
                        cx.AssigningAuthority.NamespaceID.Value = Identifier.AssignAuthority.ID;
                    }
                    if (!String.IsNullOrEmpty(Identifier.AssignAuthority.Info))
                    {
                        cx.AssigningAuthority.UniversalID.Value = Identifier.AssignAuthority.Info;
                    }
                    if (!String.IsNullOrEmpty(Identifier.AssignAuthority.Type))
                    {
                        cx.AssigningAuthority.UniversalIDType.Value = Identifier.AssignAuthority.Type;
                    }
                }

                if (!String.IsNullOrEmpty(Identifier.IDTypeCode))
                {
                    cx.IdentifierTypeCode.Value = Identifier.IDTypeCode;
                }

                // The assigning facility follows the same pattern, taking namespace, universal ID
                // and type from Identifier.AssignFacility.
                if (cx.AssigningFacility != null)
                {
                    if (!String.IsNullOrEmpty(Identifier.AssignFacility.ID))
                    {
                        cx.AssigningFacility.NamespaceID.Value = Identifier.AssignFacility.ID;
                    }
                    if (!String.IsNullOrEmpty(Identifier.AssignFacility.Info))
                    {
                        cx.AssigningFacility.UniversalID.Value = Identifier.AssignFacility.Info;
                    }
                    if (!String.IsNullOrEmpty(Identifier.AssignFacility.Type))
                    {
                        cx.AssigningFacility.UniversalIDType.Value = Identifier.AssignFacility.Type;
                    }
                }
            }
            return true;

        }
        private bool SetPatientNameToXPN(Person patient, XPN xcn)
        {
            // The setting is read on every call, so a change to FirstPosForName applies to the
            // next name built.
            PersonInforSetting pis = PersonInforSetting.Default;
            try
            {
                if (patient == null || xcn == null)
                {
                    return false;
                }
                // The comparison is case-sensitive. On an exact "GivenName" the two names swap
                // places: FamilyName goes into the XPN given name and GivenName into the surname;
                // any other value maps them directly.
                if (!String.IsNullOrEmpty(pis.FirstPosForName) && pis.FirstPosForName.Equals("GivenName"))
                {
                    if (!String.IsNullOrEmpty(patient.FamilyName))
                    {
                        xcn.GivenName.Value = patient.FamilyName;
                    }
                    if (!String.IsNullOrEmpty(patient.GivenName))
                    {
                        xcn.FamilyName.Surname.Value = patient.GivenName;
                    }
                }
                else
                {
                    if (!String.IsNullOrEmpty(patient.FamilyName))
                    {
                        xcn.FamilyName.Surname.Value = patient.FamilyName;
                    }
                    if (!String.IsNullOrEmpty(patient.GivenName))
                    {
                        xcn.GivenName.Value = patient.GivenName;
                    }
                }
                // The remaining name parts are copied the same way in both orders, and only when
                // non-empty.
                if (!String.IsNullOrEmpty(patient.MiddleName))
                {
                    xcn.SecondAndFurtherGivenNamesOrInitialsThereof.Value = patient.MiddleName;
                }
                if (!String.IsNullOrEmpty(patient.Suffix))
                {
                    xcn.SuffixEgJRorIII.Value = patient.Suffix;
                }
                if (!String.IsNullOrEmpty(patient.Prefix))
                {
                    xcn.PrefixEgDR.Value = patient.Prefix;
                }
                if (!String.IsNullOrEmpty(patient.Degree))
                {
                    xcn.DegreeEgMD.Value = patient.Degree;
                }
                if (!String.IsNullOrEmpty(patient.NameTypeCode))
                {
                    xcn.NameTypeCode.Value = patient.NameTypeCode;
                }
            }
            catch (Exception er)
            {
                // Any exception while filling the name is logged, and false is returned with the
                // XPN possibly partly filled.
                logger.DataLog(GatewayLogLevels.errError,
                    "SetPatientNameToXPN Error,\n" + er.Message.ToString());
                return false;
            }
            return true;
        }
        private bool SetPatientNameToXCN(Person patient, XCN xcn)
        {
            // Same mapping as SetPatientNameToXPN, plus PatientID written to the XCN ID number;
            // the swap rule for FirstPosForName is identical.
            PersonInforSetting pis = PersonInforSetting.Default;
            try
            {
                if (patient == null || xcn == null)
                {
                    return false;
                }
                // The ID is copied before the names, so it is kept even if a later name field
                // throws.
                if (!String.IsNullOrEmpty(patient.PatientID))
                {
                    xcn.IDNumber.Value = patient.PatientID;
                }
                if (!String.IsNullOrEmpty(pis.FirstPosForName) && pis.FirstPosForName.Equals("GivenName"))
                {
                    if (!String.IsNullOrEmpty(patient.FamilyName))
                    {
                        xcn.GivenName.Value = patient.FamilyName;
                    }
                    if (!String.IsNullOrEmpty(patient.GivenName))
                    {
                        xcn.FamilyName.Surname.Value = patient.GivenName;
                    }
                }
                else
                {
                    if (!String.IsNullOrEmpty(patient.FamilyName))
                    {
                        xcn.FamilyName.Surname.Value = patient.FamilyName;
                    }
                    if (!String.IsNullOrEmpty(patient.GivenName))
                    {
                        xcn.GivenName.Value = patient.GivenName;
                    }
                }
                if (!String.IsNullOrEmpty(patient.MiddleName))
                {
                    xcn.SecondAndFurtherGivenNamesOrInitialsThereof.Value = patient.MiddleName;
                }
                if (!String.IsNullOrEmpty(patient.Suffix))
                {
                    xcn.SuffixEgJRorIII.Value = patient.Suffix;
                }
                if (!String.IsNullOrEmpty(patient.Prefix))
                {
                    xcn.PrefixEgDR.Value = patient.Prefix;
                }
                if (!String.IsNullOrEmpty(patient.Degree))
                {
                    xcn.DegreeEgMD.Value = patient.Degree;
                }
                if (!String.IsNullOrEmpty(patient.NameTypeCode))
                {
                    xcn.NameTypeCode.Value = patient.NameTypeCode;
                }
            }
            catch (Exception er)
            {
                logger.DataLog(GatewayLogLevels.errError,
                    "SetPatientNameToXCN Error,\n" + er.Message.ToString());
                return false;
            }
            return true;
        }

        //时区转时间
        private DateTime GetDateTimeWithZone(TS ts, String oper)
        {
            // oper is the sign character that separates the time from its offset in ts.Time.Value.
            // The method rewrites ts.Time.Value in place, so the caller's TS loses its offset
            // text.
            DateTime dateTime = DateTime.MinValue;
            int hour = 0;
            int minute = 0;
            // The last two characters of the offset's string form are the minutes, signed by oper,
            // and anything before them is the hours. For "530" with oper "+", minute is +30 and
            // hour is 5, so 5 h 30 min are subtracted; a one-character string leaves both at zero.
            string strGMT = ts.Time.GMTOffset.ToString();
            if (strGMT.Length > 1)
            {
                minute = int.Parse(string.Format("{0}{1}", oper, strGMT.Substring(strGMT.Length - 2, 2)));
                if (strGMT.Length > 2)
                {
                    hour = int.Parse(strGMT.Substring(0, strGMT.Length - 2));
                }

            }

            // The value must contain oper; otherwise IndexOf gives -1 and Substring throws
            // ArgumentOutOfRangeException.
            ts.Time.Value = ts.Time.Value.Substring(0, ts.Time.Value.IndexOf(oper));
            dateTime = ts.Time.GetAsDate();
            // Subtracting the offset moves the local time given in the message to UTC.
            dateTime = dateTime.AddHours(0 - hour).AddMinutes(0 - minute);
            // The time is rebuilt with DateTimeKind.Utc so that ToLocalTime converts it rather
            // than treating it as already local; ticks below one second are dropped.
            dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day,
                 dateTime.Hour, dateTime.Minute, dateTime.Second, DateTimeKind.Utc);
            return dateTime.ToLocalTime();
        }

        //解析Q03回应ACK
        private bool DoParseAckMessageInfo(ACK ack, string destInfor)
        {
            // Always disconnects from destInfor and returns true, whichever branch runs and even
            // when the control ID matches nothing.
            string RMsgControlId = ack.MSA.MessageControlID.Value;
            if (RMsgControlId.StartsWith("CNS-RTD"))
            {
                // The acknowledgment is raised only when a handler is attached, with the MSA code
                // mapped to AcknownledgemenType and the command ID taken from the control ID.
                if (ReceiveAcknowledge != null)
                {
                    ReceiveAcknowledge(GetAckType(ack.MSA.AcknowledgmentCode.Value),
                        GetCmdId(RMsgControlId), ack.MSA.TextMessage.Value);
                }
            }
            else if (GetQueryConditionFromMsgId(ack.MSA.MessageControlID.Value) != null)
            {
                // The lookup runs again here. The matched query is reported as refused and then
                // removed from queryList, so a later reply with the same control ID no longer
                // finds it.
                QueryCondition qc = GetQueryConditionFromMsgId(ack.MSA.MessageControlID.Value);
                if (qc != null)
                {
                    if (SendError != null)
                    {
                        SendError(ErrorType.ReceiveMessageFailed, qc.queryId,
                            "HIS doesn’t support the request of Gateway for patient information query.");
                    }
                    queryList.Remove(qc);//已被拒绝请求的查询条件将被移除
                }

            }
            DisconnectFromHis(destInfor);
            return true;
        }

        //ACK类型
        private AcknownledgemenType GetAckType(string ackCode)
        {
            // Codes other than AA, AE and AR, including null, fall through every case and leave
            // the default Accept.
            AcknownledgemenType result = AcknownledgemenType.Accept;
            switch (ackCode)
            {
                case "AA":
                    result = AcknownledgemenType.Accept;
                    break;
                case "AE":
                    result = AcknownledgemenType.Error;
                    break;
                case "AR":
                    result = AcknownledgemenType.Reject;
                    break;
            }
            return result;
        }

        //根据ACK解析出事件的CmdId
        private string GetCmdId(string receiveId)
        {
            // Returns the text after the second hyphen, keeping any later hyphens. For
            // "CNS-RTD-42-7" the split gives four parts, length is 3 + 3 = 6, and Substring(8)
            // yields "42-7"; "CNS-RTD" has two parts and yields null.
            string cmdId = null;
            string[] arStr = receiveId.Split('-');
            if (arStr.Length < 3)
            {
                return cmdId;
            }
            int length = arStr[0].Length + arStr[1].Length;
            // The + 2 skips the two hyphens after the first and second parts.
            cmdId = receiveId.Substring(length + 2);
            return cmdId;
        }

        //解析SIU消息
        public AcknownledgemenType ParseSIU_S12(SIU_S12 message, string destData,
            OrderType orderType, ref string errorInfor)
        {
            // The result stays Error on patient parse failure, on an exception, or when no
            // GetAppointInfor handler is attached. A null message skips all parsing, but the empty
            // AppointInfor is still passed to the handler.
            AcknownledgemenType ackType = AcknownledgemenType.Error;
            AppointInfor appointInfor = new AppointInfor(orderType);
            AppointSetting appointSetting = AppointSetting.Default;

            try
            {
                if (message != null)
                {
                    if (message.MSH != null)
                    {
                        // Header data is filled first and fed into appointInfor.messageData
                        // alongside destData.
                        GetMessageHeaderData(appointInfor.messageData, message.MSH, destData);
                    }
                    object value;
                    // For each field, the configured path's prefix picks the segment and the full
                    // path is passed to GetContentFromSegment. A prefix none of the branches
                    // handles leaves the field at its default, and an "as" cast of a mismatched
                    // type gives null.
                    if (appointSetting.AppointID_SIU.StartsWith("SCH"))
                    {
                        value = GetContentFromSegment(message.SCH, appointSetting.AppointID_SIU);
                        if (value != null)
                        {
                            appointInfor.appointId = value as String;
                        }
                    }
                    if (appointSetting.AppointDoctor_SIU.StartsWith("SCH"))
                    {
                        value = GetContentFromSegment(message.SCH, appointSetting.AppointDoctor_SIU);
                        if (value != null)
                        {
                            appointInfor.AppointDoctor = value as Person;
                        }
                    }
                    else if (appointSetting.AppointDoctor_SIU.StartsWith("PV1")
                        && message.GetPATIENT(0).PV1.AdmittingDoctorRepetitionsUsed > 0)
                    {
                        // PV1 is read only when at least one admitting doctor repetition is
                        // present.
                        value = GetContentFromSegment(message.GetPATIENT(0).PV1, appointSetting.AppointDoctor_SIU);
                        if (value != null)
                        {
                            appointInfor.AppointDoctor = value as Person;
                        }
                    }
                    if (appointSetting.AppointReason_SIU.StartsWith("SCH"))
                    {
                        appointInfor.AppointReason = GetContentFromSegment(message.SCH, appointSetting.AppointReason_SIU) as String;
                    }
                    if (appointSetting.RequestDept_SIU.StartsWith("SCH"))
                    {
                        appointInfor.RequestDept = GetContentFromSegment(message.SCH, appointSetting.RequestDept_SIU) as String;
                    }
                    if (appointSetting.ExamDept_SIU.StartsWith("SCH"))
                    {
                        appointInfor.ExamDept = GetContentFromSegment(message.SCH, appointSetting.ExamDept_SIU) as String;
                    }
                    // value is reset so a result left over from an earlier field is not taken as
                    // the exam time when neither branch matches.
                    value = null;
                    if (appointSetting.ExamTime_SIU.StartsWith("SCH"))
                    {
                        value = GetContentFromSegment(message.SCH, appointSetting.ExamTime_SIU);
                    }
                    else if (appointSetting.ExamTime_SIU.StartsWith("AIG")
                        && message.GetRESOURCES(0).GENERAL_RESOURCERepetitionsUsed > 0)
                    {
                        // The calls without an index read the first resource group and its first
                        // general resource.
                        value = GetContentFromSegment(message.GetRESOURCES().GetGENERAL_RESOURCE().AIG,
                            appointSetting.ExamTime_SIU);
                    }
                    // IsDateTime is checked before conversion, so an unreadable time leaves
                    // ExamTime unset instead of throwing.
                    if (value != null && IsDateTime(value))
                    {
                        appointInfor.ExamTime = Convert.ToDateTime(value);
                    }
                    value = null;
                    if (appointSetting.ExamDuration_SIU.StartsWith("SCH"))
                    {
                        value = GetContentFromSegment(message.SCH, appointSetting.ExamDuration_SIU);
                    }
                    else if (appointSetting.ExamDuration_SIU.StartsWith("AIG")
                        && message.GetRESOURCES().GENERAL_RESOURCERepetitionsUsed > 0)
                    {
                        // AIG is read here only after a further null check on the segment.
                        if (message.GetRESOURCES().GetGENERAL_RESOURCE().AIG != null)
                        {
                            value = GetContentFromSegment(message.GetRESOURCES().GetGENERAL_RESOURCE().AIG,
                                appointSetting.ExamDuration_SIU);
                        }
                    }
                    // IsNumberic guards the conversion, so a non-numeric duration leaves
                    // ExamDuration unset.
                    if (value != null && IsNumberic(value))
                    {
                        appointInfor.ExamDuration = Convert.ToDouble(value);
                    }

                    if (appointSetting.ExamDurationUnit_SIU.StartsWith("SCH"))
                    {
                        appointInfor.ExamDurationUnit = GetContentFromSegment(message.SCH, appointSetting.ExamDurationUnit_SIU) as String;
                    }
                    else if (appointSetting.ExamDurationUnit_SIU.StartsWith("AIG")
                        && message.GetRESOURCES(0).GENERAL_RESOURCERepetitionsUsed > 0)
                    {
                        appointInfor.ExamDurationUnit = GetContentFromSegment(message.GetRESOURCES().GetGENERAL_RESOURCE().AIG,
                            appointSetting.ExamDurationUnit_SIU) as String;
                    }
                    // Unlike the other fields, the appointment type is always read from SCH
                    // whenever its path is non-empty. Only "Normal", "Complete" and "Tentative"
                    // are mapped, and any other text leaves the default.
                    if (appointSetting.AppointType_SIU.Length > 0)
                    {
                        value = GetContentFromSegment(message.SCH, appointSetting.AppointType_SIU);
                        switch (value as String)
                        {
                            case "Normal":
                                appointInfor.AppointType = AppointType.Normal;
                                break;
                            case "Complete":
                                appointInfor.AppointType = AppointType.Complete;
                                break;
                            case "Tentative":
                                appointInfor.AppointType = AppointType.Tentative;
                                break;
                        }
                    }
                    if (appointSetting.ExamType_SIU.StartsWith("SCH"))
                    {
                        appointInfor.ExamType = GetContentFromSegment(message.SCH, appointSetting.ExamType_SIU) as String;
                    }
                    if (appointSetting.ExamItem_SIU.StartsWith("SCH"))
                    {
                        appointInfor.ExamItem = GetContentFromSegment(message.SCH, appointSetting.ExamItem_SIU) as String;
                    }
                    if (appointSetting.ExamDoctor_SIU.StartsWith("SCH"))
                    {
                        appointInfor.ExamDoctor = GetContentFromSegment(message.SCH, appointSetting.ExamDoctor_SIU) as Person;
                    }
                    if (appointSetting.Technician_SIU.StartsWith("SCH"))
                    {
                        appointInfor.Technician = GetContentFromSegment(message.SCH, appointSetting.Technician_SIU) as Person;
                    }
                    else if (appointSetting.Technician_SIU.StartsWith("PV1")
                        && message.GetPATIENT(0).PV1 != null)
                    {
                        // PV1 is read for the technician only when the segment is non-null; a null
                        // result keeps the earlier value.
                        value = GetContentFromSegment(message.GetPATIENT(0).PV1, appointSetting.Technician_SIU);
                        if (value != null)
                        {
                            appointInfor.Technician = value as Person;
                        }
                    }
                    if (appointSetting.DiagnoseDoctor_SIU.StartsWith("SCH"))
                    {
                        appointInfor.DiagnoseDoctor = GetContentFromSegment(message.SCH, appointSetting.DiagnoseDoctor_SIU) as Person;
                    }
                    if (appointSetting.Floor_SIU.StartsWith("SCH"))
                    {
                        appointInfor.Floor = GetContentFromSegment(message.SCH, appointSetting.Floor_SIU) as string;
                    }
                    else if (appointSetting.Floor_SIU.StartsWith("AIL"))
                    {
                        // AIL is read from the first location resource without checking whether
                        // any repetition was used.
                        appointInfor.Floor = GetContentFromSegment(message.GetRESOURCES().GetLOCATION_RESOURCE().AIL, appointSetting.Floor_SIU) as string;
                    }
                    if (appointSetting.RoomNo_SIU.StartsWith("SCH"))
                    {
                        appointInfor.RoomNo = GetContentFromSegment(message.SCH, appointSetting.RoomNo_SIU) as String;
                    }
                    else if (appointSetting.RoomNo_SIU.StartsWith("AIL"))
                    {
                        appointInfor.RoomNo = GetContentFromSegment(message.GetRESOURCES().GetLOCATION_RESOURCE().AIL, appointSetting.RoomNo_SIU) as String;
                    }
                    if (appointSetting.BedNo_SIU.StartsWith("SCH"))
                    {
                        appointInfor.BedNo = GetContentFromSegment(message.SCH, appointSetting.BedNo_SIU) as String;
                    }
                    else if (appointSetting.BedNo_SIU.StartsWith("AIL"))
                    {
                        appointInfor.BedNo = GetContentFromSegment(message.GetRESOURCES().GetLOCATION_RESOURCE().AIL, appointSetting.BedNo_SIU) as String;
                    }
                    if (appointSetting.ExamDevice_SIU.StartsWith("SCH"))
                    {
                        appointInfor.ExamDevice = GetContentFromSegment(message.SCH, appointSetting.ExamDevice_SIU) as String;
                    }
                    if (appointSetting.EffectiveDate_SIU.StartsWith("SCH"))
                    {
                        value = GetContentFromSegment(message.SCH, appointSetting.EffectiveDate_SIU);
                        if (value != null)
                        {
                            // There is no IsDateTime guard here. A value Convert.ToDateTime cannot
                            // read throws, and the outer catch then reports it as a syntax error.
                            appointInfor.EffectiveDate = Convert.ToDateTime(value);
                        }
                    }
                    if (appointSetting.ExpirationDate_SIU.StartsWith("SCH"))
                    {
                        value = GetContentFromSegment(message.SCH, appointSetting.ExpirationDate_SIU);
                        if (value != null)
                        {
                            appointInfor.ExpirationDate = Convert.ToDateTime(value);
                        }
                    }
                    if (appointSetting.BloodPressure_SIU.StartsWith("SCH"))
                    {
                        appointInfor.BloodPressure = GetContentFromSegment(message.SCH, appointSetting.BloodPressure_SIU) as String;
                    }
                    if (appointSetting.Testament_SIU.StartsWith("SCH"))
                    {
                        appointInfor.Testament = GetContentFromSegment(message.SCH, appointSetting.Testament_SIU) as String;
                    }
                    if (appointSetting.Charge_SIU.StartsWith("SCH"))
                    {
                        appointInfor.Charge = GetContentFromSegment(message.SCH, appointSetting.Charge_SIU) as String;
                    }
                    if (appointSetting.Define1_SIU.StartsWith("SCH"))
                    {
                        appointInfor.Define1 = GetContentFromSegment(message.SCH, appointSetting.Define1_SIU) as String;
                    }
                    if (appointSetting.Define2_SIU.StartsWith("SCH"))
                    {
                        appointInfor.Define2 = GetContentFromSegment(message.SCH, appointSetting.Define2_SIU) as String;
                    }
                    if (appointSetting.Comment_SIU.StartsWith("SCH"))
                    {
                        appointInfor.Comment = GetContentFromSegment(message.SCH, appointSetting.Comment_SIU) as String;
                    }

                    // Patient data is parsed only when a PATIENT group exists with a PID. PV1 is
                    // passed along, and a failure returns Error before the handler is called.
                    if (message.PATIENTRepetitionsUsed > 0)
                    {
                        if (message.GetPATIENT().PID != null)
                        {
                            if (!ParsePatientInfor(appointInfor.patientInfor, message.GetPATIENT().PID,
                                message.GetPATIENT().PV1, ref errorInfor))
                            {
                                return ackType;
                            }
                        }
                    }
                }
                if (GetAppointInfor != null)
                {
                    // The handler's boolean decides the acknowledgment: true gives Accept and
                    // false gives Reject.
                    if (GetAppointInfor(appointInfor))
                    {
                        ackType = AcknownledgemenType.Accept;
                    }
                    else
                    {
                        ackType = AcknownledgemenType.Reject;
                    }
                }
            }
            catch (Exception er)
            {
                // Every exception gets the same text in errorInfor, while the exception message
                // and stack trace go only to the log.
                errorInfor = string.Format("Parse SIU_S12 message syntax error");
                // SendError is called only when a handler is attached.
                if (SendError != null)
                {
                    // The error is reported under config.His_MessageControlID rather than an ID
                    // taken from the failed message.
                    SendError(ErrorType.ReceiveMessageFailed, config.His_MessageControlID, errorInfor);
                }
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}",
                        er.Message, er.StackTrace));
            }
            return ackType;
        }
    }
}
