/*
 * Turns parsed HL7 v2.5 messages into appointment and admission records for the host, and returns
 * the acknowledgement type to send back. SIU^S12, ORM^O01 and OML^O21 each produce one
 * AppointInfor whose fields are read from segment positions named in AppointSetting.Default, while
 * the ADT handlers fill an AdmitInfor's patient data through ParsePatientInfor. Every handler
 * works in the same order: read MSH with GetContentFromMSH, extract the fields, then pass the
 * record to the GetAppointInfor or GetPatientInfor handler, whose true or false becomes Accept or
 * Reject. The result starts as Error and stays Error when no handler is attached, when an ADT
 * message lacks sufficient patient data, or when any step throws. A throw is reported through
 * SendError with the message type and logged with its stack trace.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using SolroRio.Net;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Model.V25.Message;
using NHapi.Model.V25.Segment;
using NHapi.Model.V25.Datatype;
using NHapi.Model.V25.Group;
using System.Threading;
using System.Timers;
using NHapi.Base;

namespace SolroRio.HL7
{
    public partial class Hl7Gateway : Gateway
    {
        /// <summary>
        /// Gateway definition given to this instance. Inside the parse methods below, a local
        /// variable also named _config (an AppointSetting or a PersonInforSetting) hides this
        /// field, so those methods read the per-message settings and not this definition.
        /// </summary>
        private readonly Hl7Define _config;
        /// <summary>
        /// Wrapper whose logger member receives each parse failure as a single Info entry: the
        /// exception message, a newline, then the stack trace.
        /// </summary>
        private readonly GatewayLog _logger;
        private readonly ParserBase _parser;

        private readonly List<QueryCondition> _queryList;

        /// <summary>
        /// 定时器。
        /// </summary>
        private System.Timers.Timer _checkTimer;

        /// <summary>
        /// 消息编码方式
        /// </summary>
        private Encoding _messagEncoding;

        /// <summary>
        /// Socket Server
        /// </summary>
        private static ServerSocket _serverSocket;

        /// <summary>
        /// 解析包含患者检查信息的消息
        /// </summary>
        public AcknownledgemenType ParseSIU_S12(SIU_S12 message, OrderType orderType)
        {
            // Error is the starting value and is replaced only after the handler returns, so any
            // exit through the catch block keeps Error.
            AcknownledgemenType result = AcknownledgemenType.Error;
            // The handler takes a list, but this method always puts exactly one record in it.
            List<AppointInfor> array = new List<AppointInfor>();
            // The order type comes from the caller because this method reads no order control code
            // from the message; every other field starts at the record's defaults.
            AppointInfor _appointInfor = new AppointInfor(orderType);
            // Settings are fetched on each call, so a change to the default settings applies from
            // the next message on. Each *_SIU entry names a segment position, and its leading
            // segment name decides which segment is searched.
            AppointSetting _config = AppointSetting.Default;
            try
            {
                if (message != null)
                {
                    // The header is read first so later steps and error reports can rely on the
                    // values taken from MSH.
                    GetContentFromMSH(message.MSH);
                    // Each field below follows the same pattern: the leading segment name of the
                    // configured position picks the source segment, and a position that names no
                    // supported segment leaves the field unset. The prefix test is case-sensitive,
                    // so a position written as "sch-1" matches nothing here, unlike the ORM and
                    // OML paths.
                    if (_config.appointId_SIU.StartsWith("SCH"))
                    {
                        // The "as string" cast turns any non-string result into null, so a
                        // position that yields another type clears appointId instead of throwing.
                        _appointInfor.appointId = GetContentFromSegment(message.SCH, _config.appointId_SIU) as string;
                    }
                    // The appointing doctor is the only field that may also be read from PV1; any
                    // prefix other than SCH or PV1 leaves it null.
                    if (_config.AppointDoctor_SIU.StartsWith("SCH"))
                    {
                        // Doctor fields expect a Person object from the extractor; a result of any
                        // other type leaves the property null through the cast.
                        _appointInfor.AppointDoctor = GetContentFromSegment(message.SCH, _config.AppointDoctor_SIU) as Person;
                    }
                    else if (_config.AppointDoctor_SIU.StartsWith("PV1"))
                    {
                        // Reading the PV1 doctor only when at least one admitting-doctor
                        // repetition is present keeps an empty PV1 from being read as a doctor.
                        if (message.GetPATIENT().PV1.AdmittingDoctorRepetitionsUsed > 0)
                        {
                            // GetPATIENT() with no index returns the first PATIENT repetition, so
                            // only the first patient's PV1 can supply the doctor.
                            _appointInfor.AppointDoctor = GetContentFromSegment(message.GetPATIENT().PV1, _config.AppointDoctor_SIU) as Person;
                        }
                    }
                    // Reason, requesting department and exam department are read only from SCH.
                    if (_config.AppointReason_SIU.StartsWith("SCH"))
                    {
                        _appointInfor.AppointReason = GetContentFromSegment(message.SCH, _config.AppointReason_SIU) as string;
                    }
                    if (_config.requestDept_SIU.StartsWith("SCH"))
                    {
                        _appointInfor.RequestDept = GetContentFromSegment(message.SCH, _config.requestDept_SIU) as string;
                    }
                    if (_config.examDept_SIU.StartsWith("SCH"))
                    {
                        _appointInfor.ExamDept = GetContentFromSegment(message.SCH, _config.examDept_SIU) as string;
                    }
                    // _myObj is scratch storage for the values that need a type check or a
                    // conversion before they are stored: exam time, duration, appointment type and
                    // the two dates.
                    object _myObj = null;
                    // The exam time may come from SCH or from the AIG segment of the first general
                    // resource.
                    if (_config.ExamTime_SIU.StartsWith("SCH"))
                    {
                        _myObj = GetContentFromSegment(message.SCH, _config.ExamTime_SIU);
                    }
                    else if (_config.ExamTime_SIU.StartsWith("AIG"))
                    {
                        // The AIG branch reads only when a general-resource repetition exists;
                        // without the check, asking for the first repetition would read an empty
                        // resource rather than skip the value.
                        if (message.GetRESOURCES(0).GENERAL_RESOURCERepetitionsUsed > 0)
                        {
                            // GetRESOURCES(0) in the check above and GetRESOURCES() here address
                            // the same first RESOURCES group, and only its first general resource
                            // is read.
                            _myObj = GetContentFromSegment(message.GetRESOURCES().GetGENERAL_RESOURCE().AIG, _config.ExamTime_SIU);
                        }
                    }
                    // The exam time is set only when the extracted value passes IsDateTime, so a
                    // malformed or empty field leaves ExamTime at its default instead of throwing
                    // inside Convert.ToDateTime.
                    if (_myObj != null && IsDateTime(_myObj))
                    {
                        _appointInfor.ExamTime = Convert.ToDateTime(_myObj);
                    }
                    // The scratch value is reset here so a time read above can never be taken as
                    // the duration when the duration position names neither SCH nor AIG.
                    _myObj = null;
                    if (_config.ExamDuration_SIU.StartsWith("SCH"))
                    {
                        _myObj = GetContentFromSegment(message.SCH, _config.ExamDuration_SIU);
                    }
                    else if (_config.ExamDuration_SIU.StartsWith("AIG"))
                    {
                        if (message.GetRESOURCES().GENERAL_RESOURCERepetitionsUsed > 0)
                        {
                            // Duration also checks that AIG itself is present before reading it;
                            // the time and unit branches rely only on the repetition count.
                            if (message.GetRESOURCES().GetGENERAL_RESOURCE().AIG != null)
                            {
                                _myObj = GetContentFromSegment(message.GetRESOURCES().GetGENERAL_RESOURCE().AIG, _config.ExamDuration_SIU);
                            }
                        }
                    }
                    // Only numeric values become the duration; anything else leaves ExamDuration
                    // unchanged rather than failing the whole message.
                    if (_myObj != null && IsNumberic(_myObj))
                    {
                        _appointInfor.ExamDuration = Convert.ToDouble(_myObj);
                    }
                    // The unit is stored as text with no check, and nothing links it to the
                    // duration, so a unit can be kept while the duration stays at its default.
                    if (_config.ExamDurationUnit_SIU.StartsWith("SCH"))
                    {
                        _appointInfor.ExamDurationUnit = GetContentFromSegment(message.SCH, _config.ExamDurationUnit_SIU) as string;
                    }
                    else if (_config.ExamDurationUnit_SIU.StartsWith("AIG"))
                    {
                        // The unit branch checks the repetition count through GetRESOURCES(0), the
                        // duration branch through GetRESOURCES(); both address the first RESOURCES
                        // group.
                        if (message.GetRESOURCES(0).GENERAL_RESOURCERepetitionsUsed > 0)
                        {
                            _appointInfor.ExamDurationUnit = GetContentFromSegment(message.GetRESOURCES().GetGENERAL_RESOURCE().AIG, _config.ExamDurationUnit_SIU) as string;
                        }
                    }
                    // Unlike the other fields, the appointment type is read from SCH whenever any
                    // position is configured, whatever segment the position names.
                    if (_config.appointType_SIU.Length > 0)
                    {
                        // Reusing _myObj here loses nothing, because the duration read into it
                        // above has already been stored or discarded.
                        _myObj = GetContentFromSegment(message.SCH, _config.appointType_SIU);
                        // Only the exact texts "Normal", "Complete" and "Tentative" map to a type;
                        // any other value, or a null, leaves AppointType at its default.
                        switch (_myObj as string)
                        {
                            case "Normal":
                                _appointInfor.AppointType = AppointType.Normal;
                                break;
                            case "Complete":
                                _appointInfor.AppointType = AppointType.Complete;
                                break;
                            case "Tentative":
                                _appointInfor.AppointType = AppointType.Tentative;
                                break;
                        }
                    }
                    // ExamType, ExamItem, ExamDoctor, Technician and DiagnoseDoctor are read only
                    // from SCH; a position naming any other segment leaves them unset.
                    if (_config.ExamType_SIU.StartsWith("SCH"))
                    {
                        _appointInfor.ExamType = GetContentFromSegment(message.SCH, _config.ExamType_SIU) as string;
                    }

                    if (_config.ExamItem_SIU.StartsWith("SCH"))
                    {

                        _appointInfor.ExamItem = GetContentFromSegment(message.SCH, _config.ExamItem_SIU) as string;
                    }
                    if (_config.ExamDoctor_SIU.StartsWith("SCH"))
                    {
                        _appointInfor.ExamDoctor = GetContentFromSegment(message.SCH, _config.ExamDoctor_SIU) as Person;
                    }
                    if (_config.Technician_SIU.StartsWith("SCH"))
                    {
                        _appointInfor.Technician = GetContentFromSegment(message.SCH, _config.Technician_SIU) as Person;
                    }
                    if (_config.DiagnoseDoctor_SIU.StartsWith("SCH"))
                    {
                        _appointInfor.DiagnoseDoctor = GetContentFromSegment(message.SCH, _config.DiagnoseDoctor_SIU) as Person;
                    }
                    // Floor, room and bed accept SCH or AIL. AIL is taken from the first
                    // LOCATION_RESOURCE of the first RESOURCES group, with no repetition count
                    // test in front of it.
                    if (_config.Floor_SIU.StartsWith("SCH"))
                    {
                        _appointInfor.Floor = GetContentFromSegment(message.SCH, _config.Floor_SIU) as string;
                    }
                    else if (_config.Floor_SIU.StartsWith("AIL"))
                    {
                        _appointInfor.Floor = GetContentFromSegment(message.GetRESOURCES().GetLOCATION_RESOURCE().AIL, _config.Floor_SIU) as string;
                    }
                    if (_config.RoomNo_SIU.StartsWith("SCH"))
                    {
                        _appointInfor.RoomNo = GetContentFromSegment(message.SCH, _config.RoomNo_SIU) as string;
                    }
                    else if (_config.RoomNo_SIU.StartsWith("AIL"))
                    {
                        _appointInfor.RoomNo = GetContentFromSegment(message.GetRESOURCES().GetLOCATION_RESOURCE().AIL, _config.RoomNo_SIU) as string;
                    }
                    if (_config.BedNo_SIU.StartsWith("SCH"))
                    {
                        _appointInfor.BedNo = GetContentFromSegment(message.SCH, _config.BedNo_SIU) as string;
                    }
                    else if (_config.BedNo_SIU.StartsWith("AIL"))
                    {
                        _appointInfor.BedNo = GetContentFromSegment(message.GetRESOURCES().GetLOCATION_RESOURCE().AIL, _config.BedNo_SIU) as string;
                    }
                    // ExamDevice and every field after it are read only from SCH.
                    if (_config.ExamDevice_SIU.StartsWith("SCH"))
                    {
                        _appointInfor.ExamDevice = GetContentFromSegment(message.SCH, _config.ExamDevice_SIU) as string;
                    }
                    // Effective and expiration dates are converted whenever the value is non-null,
                    // with no IsDateTime check, so an unparsable text throws and the catch below
                    // turns the whole message into Error.
                    if (_config.EffectiveDate_SIU.StartsWith("SCH"))
                    {
                        _myObj = GetContentFromSegment(message.SCH, _config.EffectiveDate_SIU);
                        if (_myObj != null)
                        {
                            _appointInfor.EffectiveDate = Convert.ToDateTime(_myObj);
                        }
                    }
                    if (_config.ExpirationDate_SIU.StartsWith("SCH"))
                    {
                        _myObj = GetContentFromSegment(message.SCH, _config.ExpirationDate_SIU);
                        if (_myObj != null)
                        {
                            _appointInfor.ExpirationDate = Convert.ToDateTime(_myObj);
                        }
                    }
                    // BloodPressure, Testament, Charge, Define1, Define2 and Comment are copied as
                    // plain text, with no format check.
                    if (_config.BloodPressure_SIU.StartsWith("SCH"))
                    {
                        _appointInfor.BloodPressure = GetContentFromSegment(message.SCH, _config.BloodPressure_SIU) as string;
                    }
                    if (_config.Testament_SIU.StartsWith("SCH"))
                    {
                        _appointInfor.Testament = GetContentFromSegment(message.SCH, _config.Testament_SIU) as string;
                    }
                    if (_config.Charge_SIU.StartsWith("SCH"))
                    {
                        _appointInfor.Charge = GetContentFromSegment(message.SCH, _config.Charge_SIU) as string;
                    }
                    if (_config.Define1_SIU.StartsWith("SCH"))
                    {
                        _appointInfor.Define1 = GetContentFromSegment(message.SCH, _config.Define1_SIU) as string;
                    }
                    if (_config.Define2_SIU.StartsWith("SCH"))
                    {
                        _appointInfor.Define2 = GetContentFromSegment(message.SCH, _config.Define2_SIU) as string;
                    }
                    if (_config.Comment_SIU.StartsWith("SCH"))
                    {
                        _appointInfor.Comment = GetContentFromSegment(message.SCH, _config.Comment_SIU) as string;
                    }
                    // 取患者信息
                    if (message.PATIENTRepetitionsUsed > 0)
                    {
                        if (message.GetPATIENT().PID != null)
                        {
                            // Patient data is parsed last, into the record's own patientInfor,
                            // from PID and the PV1 of the first PATIENT group. The return value of
                            // ParsePatientInfor is ignored here, so incomplete patient data does
                            // not stop the record from reaching the host.
                            ParsePatientInfor(_appointInfor.patientInfor, message.GetPATIENT().PID, message.GetPATIENT().PV1);
                        }
                    }
                }
                // The record is added and handed on even when the message is null, so the host can
                // receive an appointment that holds only its order type.
                array.Add(_appointInfor);
                // With no handler attached the result stays Error, because only the handler's
                // answer turns it into Accept or Reject.
                if (GetAppointInfor != null)
                {
                    // The handler runs on the calling thread before this method returns, so a slow
                    // handler delays the return value.
                    if (GetAppointInfor(array))
                    {
                        result = AcknownledgemenType.Accept;
                    }
                    else
                    {
                        result = AcknownledgemenType.Reject;
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception during extraction or inside the handler ends here: the error is
                // reported with the message type, logged with its stack trace, and the method
                // returns Error.
                if (SendError != null) { SendError(ErrorType.ParseMessageFailed, "", "SIU^S12"); }
                // The log entry carries only the exception text and stack trace; the message type
                // is passed only to SendError.
                _logger.logger.Info(String.Format("{0}\n{1}", err.Message, err.StackTrace));
            }
            return result;
        }

        /// <summary>
        /// 解析包含患者检查信息的消息
        /// </summary>
        public AcknownledgemenType ParseORM_O01(ORM_O01 message)
        {
            // The *_ORM positions in these settings are shared with ParseOML_O21, so one
            // configuration maps ORC and OBR fields for both message types.
            AppointSetting _config = AppointSetting.Default;
            AcknownledgemenType result = AcknownledgemenType.Error;
            // Exactly one record is placed in this list on each call.
            List<AppointInfor> appointInfor = new List<AppointInfor>();
            // The parameterless constructor is used, so the order type comes from the ORC order
            // control code below or stays at the constructor's default.
            AppointInfor _appointInfor = new AppointInfor();
            // Segment handles start as null and are set only when their group is present;
            // GetAppointContentForORM receives them as they are.
            ORC _orc = null;
            OBR _obr = null;
            PID _pid = null;
            PV1 _pv1 = null;
            try
            {
                if (message != null)
                {
                    GetContentFromMSH(message.MSH);
                    // PID and PV1 are taken only when their groups exist, so a message without a
                    // visit still yields patient data from PID alone.
                    if (message.PATIENT != null)
                    {
                        if (message.PATIENT.PID != null)
                        {
                            _pid = message.PATIENT.PID;
                        }
                        if (message.PATIENT.PATIENT_VISIT != null && message.PATIENT.PATIENT_VISIT.PV1 != null)
                        {
                            _pv1 = message.PATIENT.PATIENT_VISIT.PV1;
                        }
                    }
                    // Only the first ORDER repetition is read; further orders in the same message
                    // are not turned into records.
                    if (message.ORDERRepetitionsUsed > 0)
                    {
                        _orc = message.GetORDER().ORC;
                        if (message.GetORDER().ORDER_DETAIL != null)
                        {
                            _obr = message.GetORDER().ORDER_DETAIL.OBR;
                        }
                        // The order control code sets the order type: NW is new, CA cancel, DC
                        // discontinue, and RP, RQ, RU or RO all count as a modification. Any other
                        // code leaves the default order type. When the message has no ORDER, the
                        // ORC stays null and later ORC positions are read from a null segment.
                        switch (_orc.OrderControl.Value)
                        {
                            case "NW":
                                _appointInfor.OrderType = OrderType.New;
                                break;
                            case "CA":
                                _appointInfor.OrderType = OrderType.Cancel;
                                break;
                            case "DC":
                                _appointInfor.OrderType = OrderType.DisContinue;
                                break;
                            case "RP":
                            case "RQ":
                            case "RU":
                            case "RO":
                                _appointInfor.OrderType = OrderType.Modify;
                                break;
                        }
                    }
                    // The return value of ParsePatientInfor is not used here, so the record is
                    // passed on whether or not the patient data counts as sufficient, unlike in
                    // the ADT handlers.
                    if (_pid != null)
                    {
                        // Patient data is parsed before the appointment fields, into the record's
                        // own patientInfor.
                        ParsePatientInfor(_appointInfor.patientInfor, _pid, _pv1);
                    }
                    // Each branch assigns _myObj before reading it, so a value left from an
                    // earlier field cannot carry into a later one.
                    object _myObj;
                    // Here a field is read whenever its position is non-empty, and the segment
                    // choice is left to GetAppointContentForORM. For example, "ORC-2" reads from
                    // ORC, "obr-3" reads from OBR, and "PV1-19" returns null. The settings must
                    // not be null, because reading Length on a null position throws and the catch
                    // block turns the message into Error.
                    if (_config.appointId_ORM.Length > 0)
                    {
                        _appointInfor.appointId = GetAppointContentForORM(_orc, _obr, _config.appointId_ORM) as string;
                    }
                    if (_config.AppointDoctor_ORM.Length > 0)
                    {
                        // Person fields are assigned only when the extractor returns something, so
                        // a null result leaves the field at its default; a non-Person result still
                        // stores null through the cast.
                        _myObj = GetAppointContentForORM(_orc, _obr, _config.AppointDoctor_ORM);
                        if (_myObj != null)
                        {
                            _appointInfor.AppointDoctor = _myObj as Person;
                        }

                    }
                    if (_config.requestDept_ORM.Length > 0)
                    {
                        _appointInfor.RequestDept = GetAppointContentForORM(_orc, _obr, _config.requestDept_ORM) as string;
                    }
                    if (_config.ExamDuration_ORM.Length > 0)
                    {
                        // The duration is fetched as an object and, after its text form passes
                        // IsNumberic, converted from that same object.
                        _myObj = GetAppointContentForORM(_orc, _obr, _config.ExamDuration_ORM);
                        if (_myObj != null)
                        {
                            // The duration is tested as text so that any value whose string form
                            // is numeric is accepted; for example "30" becomes 30.0, and "30min"
                            // is ignored.
                            if (IsNumberic(_myObj.ToString()))
                            {
                                _appointInfor.ExamDuration = Convert.ToDouble(_myObj);
                            }
                        }
                    }
                    if (_config.ExamDurationUnit_ORM.Length > 0)
                    {
                        // The unit is stored as text whether or not a duration was accepted above.
                        _appointInfor.ExamDurationUnit = GetAppointContentForORM(_orc, _obr, _config.ExamDurationUnit_ORM) as string;
                    }
                    if (_config.ExamDoctor_ORM.Length > 0)
                    {
                        _myObj = GetAppointContentForORM(_orc, _obr, _config.ExamDoctor_ORM);
                        if (_myObj != null)
                        {
                            _appointInfor.ExamDoctor = _myObj as Person;
                        }
                    }
                    if (_config.examDept_ORM.Length > 0)
                    {
                        _appointInfor.ExamDept = GetAppointContentForORM(_orc, _obr, _config.examDept_ORM) as string;
                    }
                    if (_config.ExamType_ORM.Length > 0)
                    {
                        _appointInfor.ExamType = GetAppointContentForORM(_orc, _obr, _config.ExamType_ORM) as string;
                    }
                    if (_config.ExamItem_ORM.Length > 0)
                    {
                        _appointInfor.ExamItem = GetAppointContentForORM(_orc, _obr, _config.ExamItem_ORM) as string;
                    }
                    if (_config.ExamDevice_ORM.Length > 0)
                    {
                        _appointInfor.ExamDevice = GetAppointContentForORM(_orc, _obr, _config.ExamDevice_ORM) as string;
                    }
                    if (_config.DiagnoseDoctor_ORM.Length > 0)
                    {
                        _myObj = GetAppointContentForORM(_orc, _obr, _config.DiagnoseDoctor_ORM);
                        if (_myObj != null)
                        {
                            _appointInfor.DiagnoseDoctor = _myObj as Person;
                        }
                    }
                    if (_config.AppointReason_ORM.Length > 0)
                    {
                        _appointInfor.AppointReason = GetAppointContentForORM(_orc, _obr, _config.AppointReason_ORM) as string;
                    }
                    if (_config.ExamTime_ORM.Length > 0)
                    {
                        _myObj = GetAppointContentForORM(_orc, _obr, _config.ExamTime_ORM);
                        if (_myObj != null)
                        {
                            // Date fields are converted only after IsDateTime accepts them, so an
                            // unparsable value leaves the field at its default instead of failing
                            // the message.
                            if (IsDateTime(_myObj))
                            {
                                _appointInfor.ExamTime = Convert.ToDateTime(_myObj);
                            }
                        }
                    }
                    // The effective and expiration dates have the same IsDateTime guard as the
                    // exam time, unlike the SIU path, so an unparsable date in an ORM message is
                    // skipped instead of failing the message.
                    if (_config.EffectiveDate_ORM.Length > 0)
                    {
                        _myObj = GetAppointContentForORM(_orc, _obr, _config.EffectiveDate_ORM);
                        if (_myObj != null)
                        {
                            if (IsDateTime(_myObj))
                            {
                                _appointInfor.EffectiveDate = Convert.ToDateTime(_myObj);
                            }
                        }
                    }
                    if (_config.ExpirationDate_ORM.Length > 0)
                    {
                        _myObj = GetAppointContentForORM(_orc, _obr, _config.ExpirationDate_ORM);
                        if (_myObj != null)
                        {
                            if (IsDateTime(_myObj))
                            {
                                _appointInfor.ExpirationDate = Convert.ToDateTime(_myObj);
                            }
                        }
                    }
                    // Location, note and free-text fields are copied as strings with no checks.
                    if (_config.Floor_ORM.Length > 0)
                    {
                        _appointInfor.Floor = GetAppointContentForORM(_orc, _obr, _config.Floor_ORM) as string;
                    }
                    if (_config.RoomNo_ORM.Length > 0)
                    {
                        _appointInfor.RoomNo = GetAppointContentForORM(_orc, _obr, _config.RoomNo_ORM) as string;
                    }
                    if (_config.BedNo_ORM.Length > 0)
                    {
                        _appointInfor.BedNo = GetAppointContentForORM(_orc, _obr, _config.BedNo_ORM) as string;
                    }
                    if (_config.BloodPressure_ORM.Length > 0)
                    {
                        _appointInfor.BloodPressure = GetAppointContentForORM(_orc, _obr, _config.BloodPressure_ORM) as string;
                    }
                    if (_config.Testament_ORM.Length > 0)
                    {
                        _appointInfor.Testament = GetAppointContentForORM(_orc, _obr, _config.Testament_ORM) as string;
                    }
                    if (_config.Charge_ORM.Length > 0)
                    {
                        _appointInfor.Charge = GetAppointContentForORM(_orc, _obr, _config.Charge_ORM) as string;
                    }
                    // Technician is read after the text fields, but these assignments are
                    // independent of each other, so their order does not affect the result.
                    if (_config.Technician_ORM.Length > 0)
                    {
                        _myObj = GetAppointContentForORM(_orc, _obr, _config.Technician_ORM);
                        if (_myObj != null)
                        {
                            _appointInfor.Technician = _myObj as Person;
                        }
                    }
                    if (_config.Define1_ORM.Length > 0)
                    {
                        _appointInfor.Define1 = GetAppointContentForORM(_orc, _obr, _config.Define1_ORM) as string;
                    }
                    if (_config.Define2_ORM.Length > 0)
                    {
                        _appointInfor.Define2 = GetAppointContentForORM(_orc, _obr, _config.Define2_ORM) as string;
                    }
                    if (_config.Comment_ORM.Length > 0)
                    {
                        _appointInfor.Comment = GetAppointContentForORM(_orc, _obr, _config.Comment_ORM) as string;
                    }

                }
                // A null message still reaches this point, so the host receives a record that
                // holds only default values and the default order type.
                appointInfor.Add(_appointInfor);
                // With no GetAppointInfor handler attached, the method returns Error even for a
                // well-formed message.
                if (GetAppointInfor != null)
                {
                    if (GetAppointInfor(appointInfor))
                    {
                        result = AcknownledgemenType.Accept;
                    }
                    else
                    {
                        result = AcknownledgemenType.Reject;
                    }
                }
            }
            catch (Exception err)
            {
                if (SendError != null)
                {
                    SendError(ErrorType.ParseMessageFailed, "", "ORM^O01");
                }
                // Same log format as the other parse methods: the exception message, a newline,
                // then the stack trace.
                _logger.logger.Info(String.Format("{0}\n{1}", err.Message, err.StackTrace));
            }
            return result;
        }

        /// <summary>
        /// Chooses the segment for an ORM/OML position by its prefix, compared without case, so
        /// "obr-4" and "OBR-4" read the same segment. A position naming any other segment returns
        /// null, which leaves the matching field unset.
        /// </summary>
        private object GetAppointContentForORM(ORC orc, OBR obr, string position)
        {
            object target = null;
            // ToUpper is applied to a copy only for the prefix test; GetContentFromSegment
            // receives the position text with its original case.
            if (position.ToUpper().StartsWith("ORC"))
            {
                // orc or obr may be null when the message had no such segment; they are passed on
                // unchanged, and whatever GetContentFromSegment does with null becomes the result.
                target = GetContentFromSegment(orc, position);
            }
            else if (position.ToUpper().StartsWith("OBR"))
            {
                target = GetContentFromSegment(obr, position);
            }
            return target;
        }

        /// <summary>
        /// 解析包含患者检查信息的消息
        /// </summary>
        public AcknownledgemenType ParseOML_O21(OML_O21 message)
        {

            // Same settings object and *_ORM positions as ParseORM_O01, so both order message
            // types are mapped by one configuration.
            AppointSetting _config = AppointSetting.Default;
            AcknownledgemenType result = AcknownledgemenType.Error;
            // As in the ORM path, one record per call goes into this list.
            List<AppointInfor> appointInfor = new List<AppointInfor>();
            AppointInfor _appointInfor = new AppointInfor();
            ORC _orc = null;
            OBR _obr = null;
            PID _pid = null;
            PV1 _pv1 = null;
            try
            {
                if (message != null)
                {
                    GetContentFromMSH(message.MSH);
                    if (message.PATIENT != null)
                    {
                        if (message.PATIENT.PID != null)
                        {
                            _pid = message.PATIENT.PID;
                        }
                        if (message.PATIENT.PATIENT_VISIT != null && message.PATIENT.PATIENT_VISIT.PV1 != null)
                        {
                            _pv1 = message.PATIENT.PATIENT_VISIT.PV1;
                        }
                    }
                    // As with ORM, only the first ORDER repetition is used, and its order control
                    // code sets the order type.
                    if (message.ORDERRepetitionsUsed > 0)
                    {
                        _orc = message.GetORDER().ORC;
                        // In OML^O21 the OBR sits in the OBSERVATION_REQUEST group of the order,
                        // while ORM^O01 keeps it in ORDER_DETAIL; this is the only segment lookup
                        // that differs from the ORM path.
                        if (message.GetORDER().OBSERVATION_REQUEST != null)
                        {
                            _obr = message.GetORDER().OBSERVATION_REQUEST.OBR;
                        }
                        switch (_orc.OrderControl.Value)
                        {
                            case "NW":
                                _appointInfor.OrderType = OrderType.New;
                                break;
                            case "CA":
                                _appointInfor.OrderType = OrderType.Cancel;
                                break;
                            case "DC":
                                _appointInfor.OrderType = OrderType.DisContinue;
                                break;
                            case "RP":
                            case "RQ":
                            case "RU":
                            case "RO":
                                _appointInfor.OrderType = OrderType.Modify;
                                break;
                        }
                    }

                    if (_pid != null)
                    {
                        // Patient data is parsed before the ORC and OBR fields, and its result is
                        // not checked, so the record is passed on even when the patient data is
                        // incomplete.
                        ParsePatientInfor(_appointInfor.patientInfor, _pid, _pv1);
                    }
                    object _myObj;
                    if (_config.appointId_ORM.Length > 0)
                    {
                        _appointInfor.appointId = GetAppointContentForORM(_orc, _obr, _config.appointId_ORM) as string;
                    }
                    if (_config.AppointDoctor_ORM.Length > 0)
                    {
                        _myObj = GetAppointContentForORM(_orc, _obr, _config.AppointDoctor_ORM);
                        if (_myObj != null)
                        {
                            _appointInfor.AppointDoctor = _myObj as Person;
                        }

                    }
                    if (_config.requestDept_ORM.Length > 0)
                    {
                        _appointInfor.RequestDept = GetAppointContentForORM(_orc, _obr, _config.requestDept_ORM) as string;
                    }
                    if (_config.ExamDuration_ORM.Length > 0)
                    {
                        _myObj = GetAppointContentForORM(_orc, _obr, _config.ExamDuration_ORM);
                        if (_myObj != null)
                        {
                            if (IsNumberic(_myObj.ToString()))
                            {
                                _appointInfor.ExamDuration = Convert.ToDouble(_myObj);
                            }
                        }
                    }
                    if (_config.ExamDurationUnit_ORM.Length > 0)
                    {
                        _appointInfor.ExamDurationUnit = GetAppointContentForORM(_orc, _obr, _config.ExamDurationUnit_ORM) as string;
                    }
                    if (_config.ExamDoctor_ORM.Length > 0)
                    {
                        _myObj = GetAppointContentForORM(_orc, _obr, _config.ExamDoctor_ORM);
                        if (_myObj != null)
                        {
                            _appointInfor.ExamDoctor = _myObj as Person;
                        }
                    }
                    if (_config.examDept_ORM.Length > 0)
                    {
                        _appointInfor.ExamDept = GetAppointContentForORM(_orc, _obr, _config.examDept_ORM) as string;
                    }
                    if (_config.ExamType_ORM.Length > 0)
                    {
                        _appointInfor.ExamType = GetAppointContentForORM(_orc, _obr, _config.ExamType_ORM) as string;
                    }
                    if (_config.ExamItem_ORM.Length > 0)
                    {
                        _appointInfor.ExamItem = GetAppointContentForORM(_orc, _obr, _config.ExamItem_ORM) as string;
                    }
                    if (_config.ExamDevice_ORM.Length > 0)
                    {
                        _appointInfor.ExamDevice = GetAppointContentForORM(_orc, _obr, _config.ExamDevice_ORM) as string;
                    }
                    if (_config.DiagnoseDoctor_ORM.Length > 0)
                    {
                        _myObj = GetAppointContentForORM(_orc, _obr, _config.DiagnoseDoctor_ORM);
                        if (_myObj != null)
                        {
                            _appointInfor.DiagnoseDoctor = _myObj as Person;
                        }
                    }
                    if (_config.AppointReason_ORM.Length > 0)
                    {
                        _appointInfor.AppointReason = GetAppointContentForORM(_orc, _obr, _config.AppointReason_ORM) as string;
                    }
                    if (_config.ExamTime_ORM.Length > 0)
                    {
                        _myObj = GetAppointContentForORM(_orc, _obr, _config.ExamTime_ORM);
                        if (_myObj != null)
                        {
                            if (IsDateTime(_myObj))
                            {
                                _appointInfor.ExamTime = Convert.ToDateTime(_myObj);
                            }
                        }
                    }
                    if (_config.EffectiveDate_ORM.Length > 0)
                    {
                        _myObj = GetAppointContentForORM(_orc, _obr, _config.EffectiveDate_ORM);
                        if (_myObj != null)
                        {
                            if (IsDateTime(_myObj))
                            {
                                _appointInfor.EffectiveDate = Convert.ToDateTime(_myObj);
                            }
                        }
                    }
                    if (_config.ExpirationDate_ORM.Length > 0)
                    {
                        _myObj = GetAppointContentForORM(_orc, _obr, _config.ExpirationDate_ORM);
                        if (_myObj != null)
                        {
                            if (IsDateTime(_myObj))
                            {
                                _appointInfor.ExpirationDate = Convert.ToDateTime(_myObj);
                            }
                        }
                    }
                    if (_config.Floor_ORM.Length > 0)
                    {
                        _appointInfor.Floor = GetAppointContentForORM(_orc, _obr, _config.Floor_ORM) as string;
                    }
                    if (_config.RoomNo_ORM.Length > 0)
                    {
                        _appointInfor.RoomNo = GetAppointContentForORM(_orc, _obr, _config.RoomNo_ORM) as string;
                    }
                    if (_config.BedNo_ORM.Length > 0)
                    {
                        _appointInfor.BedNo = GetAppointContentForORM(_orc, _obr, _config.BedNo_ORM) as string;
                    }
                    if (_config.BloodPressure_ORM.Length > 0)
                    {
                        _appointInfor.BloodPressure = GetAppointContentForORM(_orc, _obr, _config.BloodPressure_ORM) as string;
                    }
                    if (_config.Testament_ORM.Length > 0)
                    {
                        _appointInfor.Testament = GetAppointContentForORM(_orc, _obr, _config.Testament_ORM) as string;
                    }
                    if (_config.Charge_ORM.Length > 0)
                    {
                        _appointInfor.Charge = GetAppointContentForORM(_orc, _obr, _config.Charge_ORM) as string;
                    }
                    if (_config.Technician_ORM.Length > 0)
                    {
                        _myObj = GetAppointContentForORM(_orc, _obr, _config.Technician_ORM);
                        if (_myObj != null)
                        {
                            _appointInfor.Technician = _myObj as Person;
                        }
                    }
                    if (_config.Define1_ORM.Length > 0)
                    {
                        _appointInfor.Define1 = GetAppointContentForORM(_orc, _obr, _config.Define1_ORM) as string;
                    }
                    if (_config.Define2_ORM.Length > 0)
                    {
                        _appointInfor.Define2 = GetAppointContentForORM(_orc, _obr, _config.Define2_ORM) as string;
                    }
                    if (_config.Comment_ORM.Length > 0)
                    {
                        _appointInfor.Comment = GetAppointContentForORM(_orc, _obr, _config.Comment_ORM) as string;
                    }

                }
                // A null message still yields one record with default values, and that record is
                // passed to the handler.
                appointInfor.Add(_appointInfor);
                if (GetAppointInfor != null)
                {
                    if (GetAppointInfor(appointInfor))
                    {
                        result = AcknownledgemenType.Accept;
                    }
                    else
                    {
                        result = AcknownledgemenType.Reject;
                    }
                }
            }
            catch (Exception err)
            {
                if (SendError != null)
                {
                    SendError(ErrorType.ParseMessageFailed, "", "ORM^O01");
                }
                _logger.logger.Info(String.Format("{0}\n{1}", err.Message, err.StackTrace));
            }
            return result;
        }

        /// <summary>
        /// Turns an ADT^A01 message into an admission record with the default order type. The host
        /// is called only when ParsePatientInfor reports that the patient data is sufficient;
        /// otherwise the result stays Error and the host never sees the record.
        /// </summary>
        private AcknownledgemenType ParseADT_A01(ADT_A01 message)
        {
            AcknownledgemenType result = AcknownledgemenType.Error;
            // The parameterless AdmitInfor keeps its default order type; the message content does
            // not change it.
            AdmitInfor _admitInfor = new AdmitInfor();
            PersonInforSetting _config = PersonInforSetting.Default;
            // Starts as false, so a null message or a missing PID leaves the handler uncalled and
            // the result at Error.
            bool IsPatientInforEnough = false;
            try
            {
                if (message != null)
                {
                    GetContentFromMSH(message.MSH);
                    if (message.PID != null)
                    {
                        // ParsePatientInfor fills the record's patientInfor in place and returns
                        // whether enough data was found; that bool is the only gate in front of
                        // the handler.
                        IsPatientInforEnough = ParsePatientInfor(_admitInfor.patientInfor, message.PID, message.PV1);
                    }
                }

                // A missing PID or insufficient patient data skips the handler entirely rather
                // than passing on a partial record.
                if (IsPatientInforEnough)
                {
                    // A record with sufficient patient data but no handler attached still returns
                    // Error.
                    if (GetPatientInfor != null)
                    {
                        if (GetPatientInfor(_admitInfor))
                        {
                            result = AcknownledgemenType.Accept;
                        }
                        else
                        {
                            result = AcknownledgemenType.Reject;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                if (SendError != null)
                {
                    SendError(ErrorType.ParseMessageFailed, "", "ADT^A01");
                }
                _logger.logger.Info(String.Format("{0}\n{1}", err.Message, err.StackTrace));
            }
            return result;
        }

        /// <summary>
        /// Same as the overload above, but the admission record carries the given order type, so
        /// callers can route other ADT events through the A01 structure.
        /// </summary>
        private AcknownledgemenType ParseADT_A01(ADT_A01 message, OrderType orderType)
        {
            AcknownledgemenType result = AcknownledgemenType.Error;
            // The caller's order type is set on the record before any parsing, and nothing later
            // changes it.
            AdmitInfor _admitInfor = new AdmitInfor(orderType);
            PersonInforSetting _config = PersonInforSetting.Default;
            bool IsPatientInforEnough = false;
            try
            {
                if (message != null)
                {
                    GetContentFromMSH(message.MSH);
                    if (message.PID != null)
                    {
                        // The patient data rule is the same as in the parameterless overload: a
                        // false result keeps the record from the host.
                        IsPatientInforEnough = ParsePatientInfor(_admitInfor.patientInfor, message.PID, message.PV1);
                    }
                }

                if (IsPatientInforEnough)
                {
                    if (GetPatientInfor != null)
                    {
                        if (GetPatientInfor(_admitInfor))
                        {
                            result = AcknownledgemenType.Accept;
                        }
                        else
                        {
                            result = AcknownledgemenType.Reject;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                if (SendError != null)
                {
                    SendError(ErrorType.ParseMessageFailed, "", "ADT^A04");
                }
                _logger.logger.Info(String.Format("{0}\n{1}", err.Message, err.StackTrace));
            }
            return result;
        }

        /// <summary>
        /// An ADT^A02 message is always passed on as a modification of the patient record, whatever
        /// its content.
        /// </summary>
        private AcknownledgemenType ParseADT_A02(ADT_A02 message)
        {
            AcknownledgemenType result = AcknownledgemenType.Error;
            // Modify is fixed in the constructor, so no field of the message can change the order
            // type.
            AdmitInfor _admitInfor = new AdmitInfor(OrderType.Modify);
            PersonInforSetting _config = PersonInforSetting.Default;
            bool IsPatientInforEnough = false;
            try
            {
                if (message != null)
                {
                    GetContentFromMSH(message.MSH);
                    if (message.PID != null)
                    {
                        // ADT_A02 also exposes PID and PV1 at its top level, so the same lookup as
                        // for A01 applies.
                        IsPatientInforEnough = ParsePatientInfor(_admitInfor.patientInfor, message.PID, message.PV1);
                    }
                }

                if (IsPatientInforEnough)
                {
                    if (GetPatientInfor != null)
                    {
                        if (GetPatientInfor(_admitInfor))
                        {
                            result = AcknownledgemenType.Accept;
                        }
                        else
                        {
                            result = AcknownledgemenType.Reject;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                if (SendError != null)
                {
                    SendError(ErrorType.ParseMessageFailed, "", "ADT^A01");
                }
                _logger.logger.Info(String.Format("{0}\n{1}", err.Message, err.StackTrace));
            }
            return result;
        }

        /// <summary>
        /// Maps an ADT^A05 message to an admission record with the caller's order type; the host is
        /// called only when the patient data is sufficient.
        /// </summary>
        private AcknownledgemenType ParseADT_A05(ADT_A05 message, OrderType orderType)
        {
            AcknownledgemenType result = AcknownledgemenType.Error;
            // The order type is taken from the caller rather than from the message.
            AdmitInfor _admitInfor = new AdmitInfor(orderType);
            PersonInforSetting _config = PersonInforSetting.Default;
            bool IsPatientInforEnough = false;
            try
            {
                if (message != null)
                {
                    GetContentFromMSH(message.MSH);
                    if (message.PID != null)
                    {
                        // ADT_A05 exposes PID and PV1 at its top level, so patient data is read
                        // the same way as for A01.
                        IsPatientInforEnough = ParsePatientInfor(_admitInfor.patientInfor, message.PID, message.PV1);
                    }
                }

                if (IsPatientInforEnough)
                {
                    if (GetPatientInfor != null)
                    {
                        if (GetPatientInfor(_admitInfor))
                        {
                            result = AcknownledgemenType.Accept;
                        }
                        else
                        {
                            result = AcknownledgemenType.Reject;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                if (SendError != null)
                {
                    SendError(ErrorType.ParseMessageFailed, "", "ADT^A05");
                }
                _logger.logger.Info(String.Format("{0}\n{1}", err.Message, err.StackTrace));
            }
            return result;
        }

        /// <summary>
        /// Maps an ADT^A09 message to an admission record with the caller's order type, under the
        /// same sufficiency rule as the other ADT handlers.
        /// </summary>
        private AcknownledgemenType ParseADT_A09(ADT_A09 message, OrderType orderType)
        {
            AcknownledgemenType result = AcknownledgemenType.Error;
            // As with A05, the caller decides the order type of the record.
            AdmitInfor _admitInfor = new AdmitInfor(orderType);
            PersonInforSetting _config = PersonInforSetting.Default;
            bool IsPatientInforEnough = false;
            try
            {
                if (message != null)
                {
                    GetContentFromMSH(message.MSH);
                    if (message.PID != null)
                    {
                        // ADT_A09 also has PID and PV1 at its top level; only a true result from
                        // ParsePatientInfor lets the record reach GetPatientInfor.
                        IsPatientInforEnough = ParsePatientInfor(_admitInfor.patientInfor, message.PID, message.PV1);
                    }
                }

                if (IsPatientInforEnough)
                {
                    if (GetPatientInfor != null)
                    {
                        // The handler's true or false becomes Accept or Reject; any exception it
                        // throws is caught below and turns the result into Error.
                        if (GetPatientInfor(_admitInfor))
                        {
                            result = AcknownledgemenType.Accept;
                        }
                        else
                        {
                            result = AcknownledgemenType.Reject;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                if (SendError != null)
                {
                    SendError(ErrorType.ParseMessageFailed, "", "ADT^A05");
                }
                _logger.logger.Info(String.Format("{0}\n{1}", err.Message, err.StackTrace));
            }
            return result;
        }
    }
}
