/*
 * Sets up the HL7 gateway and turns incoming HL7 v2.5 messages into the program's patient and
 * query-result objects. The constructor picks an NHapi parser and a text encoding from the
 * Hl7Define settings, Init starts the network side and a one-second timer, and Stop tears both
 * down. Most Parse methods first read the MSH header, then walk the message's PID/PV1 or DSP
 * groups, hand the filled objects to the GetPatientInfor or GetQueryResult handlers, and turn the
 * handler's answer into an AcknownledgemenType. Replies to ADT^A19, ADR^A19 and RSP^K21 are
 * matched against the shared _queryList by a queryId_timestamp key, and matched entries are
 * removed. ParsePatientInfor pulls each patient field from whatever PID or PV1 position
 * PersonInforSetting.Default configures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHapi.Base;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Model.V25.Segment;
using NHapi.Model.V25.Message;
using NHapi.Model.V25.Datatype;
using SolroRio.Net;
using System.Net.Sockets;
using System.Timers;
using Timer = System.Timers.Timer;

namespace SolroRio.HL7
{
    public partial class Hl7Gateway : Gateway
    {
        #region 公有成员

        /// <summary>
        /// 构造函数
        /// </summary>
        public Hl7Gateway()
        {
            // _queryList holds the pending queries; the A19 and K21 parsers look entries up in it
            // and remove them, so it has to exist before any message is parsed.
            _queryList = new List<QueryCondition>();
            _config = new Hl7Define();
            // The configured parser type decides how raw messages are read: XML selects
            // DefaultXMLParser, and any other value falls through to PipeParser for the
            // pipe-delimited form.
            if (_config.parserType.Equals(ParserType.XML))
            {
                _parser = new DefaultXMLParser();
            }
            else
            {
                _parser = new PipeParser();
            }

            _logger = GatewayLog.Instance;

            //设置编码
            SetEncoding(_config.encode);

            _logger.logger.Debug("Gateway init sucess!");
        }

        /// <summary>
        /// 外围模块初始化
        /// </summary>
        public override void Init()
        {
            StartNet();

            // A fresh timer is created on each Init call; with AutoReset true and an Interval of
            // 1000 ms it raises Elapsed every second, and CheckQueyTimeOut then runs on a
            // thread-pool thread rather than the caller's thread.
            _checkTimer = new Timer();
            _checkTimer.AutoReset = true;
            _checkTimer.Interval = 1000;
            _checkTimer.Elapsed += new ElapsedEventHandler(CheckQueyTimeOut);
            _checkTimer.Start();
        }

        /// <summary>
        /// 外围模块关闭
        /// </summary>
        public override void Stop()
        {
            // Both members are null-checked so Stop can run before Init or more than once; the
            // socket reference is cleared afterwards, so a second call skips StopAllConnects.
            if (_checkTimer != null)
                _checkTimer.Stop();

            if(_serverSocket != null)
                _serverSocket.StopAllConnects();

            _serverSocket = null;
        }

        /// <summary>
        /// 改变通信设置,如:IP地址、端口号
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public override bool ChangeServerSetting(string ip, int port)
        {
            // Only the stored settings change; nothing here reconnects, and the method returns
            // true without checking the address or the port.
            _config.serverIP = ip;
            _config.serverPort = port;

            return true;
        }

        #endregion

        #region 解析程序
        /// <summary>
        ///  解析取消入院登记消息（ADT^A38）
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private AcknownledgemenType ParseADT_A38(ADT_A38 message)
        {
            // The ack starts at Error and becomes Accept or Reject only when the patient data
            // parses and a GetPatientInfor handler is attached; with no handler, even a
            // well-formed message returns Error.
            AcknownledgemenType ack = AcknownledgemenType.Error;
            // The AdmitInfor is built with OrderType.Cancel; its patientInfor member is the object
            // that ParsePatientInfor fills below.
            AdmitInfor admitInfor = new AdmitInfor(OrderType.Cancel);
            PersonInforSetting personInforSetting = PersonInforSetting.Default;
            bool parseReult = false;
            try
            {
                // The header is read before the PID check, so an exception while reading it skips
                // patient parsing and goes straight to the catch.
                GetContentFromMSH(message.MSH);

                // Without a PID segment parseReult stays false, so no handler is called and Error
                // is returned.
                if (message.PID != null)
                {
                    parseReult = ParsePatientInfor(admitInfor.patientInfor, message.PID, message.PV1);
                }
          
                if (parseReult)
                {
                    if (GetPatientInfor != null)
                    {
                        // The handler's boolean answer maps directly: true gives Accept, false
                        // gives Reject.
                        if (GetPatientInfor(admitInfor))
                        {
                            ack = AcknownledgemenType.Accept;
                        }
                        else
                        {
                            ack = AcknownledgemenType.Reject;
                        }
                    }
                }
            }
            catch(Exception except)
            {
                // A failure is reported through SendError when a listener is attached and is also
                // logged at Info level with its stack trace; the ack stays Error.
                if (SendError != null)
                {
                    SendError(ErrorType.ParseMessageFailed, "", "ADT^A05");
                }
                _logger.logger.Info(string.Format("{0}\n{1}", except.Message,except.StackTrace));
            }
            return ack;
        }


        /// <summary>
        /// 患者查询消息（QBP^Q21）：从QPD段读取查询参数；
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public AcknownledgemenType ParseQBP_Q21(QBP_Q21 message)
        {
            // Unlike the other parsers, this one starts at Reject and reaches Accept whenever the
            // QPD walk finishes without an exception, even when the segment carries no parameters
            // at all.
            AcknownledgemenType ack = AcknownledgemenType.Reject;
            List<string> queryStrings = new List<string>();
            NHapi.Model.V25.Segment.QPD qpdSeg = message.QPD;
            try
            {
                GetContentFromMSH(message.MSH);
                // Each repetition of the QPD user-parameter field holds variable-typed data;
                // GetContentFromVariesDataType turns it into zero or more strings, and only
                // non-empty results are appended.
                if (qpdSeg.UserParametersInsuccessivefieldsRepetitionsUsed > 0)
                {
                    for (int index = 0; index < qpdSeg.UserParametersInsuccessivefieldsRepetitionsUsed; index++)
                    {
                        NHapi.Base.Model.IType var = qpdSeg.UserParametersInsuccessivefields(index).Data;//Data is the variable data
                        // Length is read directly, so a null array returned here would throw and
                        // end in the catch with Reject.
                        string[] queryStr = GetContentFromVariesDataType(var);
                        if (queryStr.Length > 0)
                        {
                            queryStrings.AddRange(queryStr);
                        }
                    }
                }
                ack = AcknownledgemenType.Accept;  //return true reuslt;
            }
            catch(Exception exp)
            {
                if (SendError != null)
                {
                    SendError(ErrorType.ParseMessageFailed, "", "Parse the QBP^Q21 Error:"+exp.ToString()); //消息处理失败 
                }
                _logger.logger.Info(string.Format("{0}\n{1}", exp.Message,exp.StackTrace));
            }
            return ack;
        }

        /// <summary>
        /// 查询结果消息（ADT^A19）：院端回复查询患者数据,入院登记状态=3,或患者状态III = 在院状态;患者状态VIII=出院状态
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private AcknownledgemenType ParseADT_A19(ADT_A19 message)
        {
            // Error is kept when no pending query matches the QRD query ID, even if patient data
            // was decoded.
            AcknownledgemenType ack = AcknownledgemenType.Error;
            QueryResult queryResult=new QueryResult();
            try
            {
                GetContentFromMSH(message.MSH);
                // The result's queryId comes from GetQuerySender applied to the QRD query ID,
                // while the matching below compares the raw QRD value against each pending key.
                queryResult.queryId = GetQuerySender(message.QRD.QueryID.Value); //获取 Gateway 的 ID
                // One PatInfor is added per QUERY_RESPONSE repetition, even when that repetition
                // has no PID, so the patient count always equals the repetition count.
                if (message.QUERY_RESPONSERepetitionsUsed > 0)
                {
                    for (int index = 0; index < message.QUERY_RESPONSERepetitionsUsed; index++)
                    {
                        PatInfor patientInfor = new PatInfor();

                        if (message.GetQUERY_RESPONSE(index).PID != null)
                        {
                            ParsePatientInfor(patientInfor, message.GetQUERY_RESPONSE(index).PID, message.GetQUERY_RESPONSE(index).PV1);
                        }
                        queryResult.patientInfor.Add(patientInfor);
                    }
                }
                // Pending entries are keyed as queryId, an underscore, and QueryTime printed as
                // yyyyMMddHHmmssfff, a 17-digit stamp (4 year digits, five 2-digit fields, 3
                // millisecond digits). Walking the list from the end lets RemoveAt drop a match
                // without shifting the entries still to be visited.
                for (int index = _queryList.Count - 1; index >=0; index--)
                {
                    string str = string.Format("{0}_{1}", _queryList[index].queryId, _queryList[index].QueryTime.ToString("yyyyMMddHHmmssfff"));
                    // The loop does not stop at the first match: if two entries produce the same
                    // key, both are removed and the handler is called once for each, with the last
                    // call deciding the ack.
                    if (message.QRD.QueryID.Value == str)
                    {
                        _queryList.RemoveAt(index); //移除query record;
                        // The record is removed before the handler runs, so even with no handler
                        // attached, or one that returns false, the query is no longer pending.
                        if (GetQueryResult != null)
                        {
                            if (GetQueryResult(queryResult))
                            {
                                ack = AcknownledgemenType.Accept;
                            }
                            else
                            {
                                ack = AcknownledgemenType.Reject;
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception, including one thrown by the handler, sets the ack to Error; a
                // record removed before the throw stays removed.
                ack = AcknownledgemenType.Error;
                if (SendError != null)
                {
                    SendError(ErrorType.ParseMessageFailed, "", "ADT^A19"); //消息处理失败
                }
                _logger.logger.Info(string.Format("{0}\n{1}", exp.Message, exp.StackTrace));
            }
            return ack;
        }

        /// <summary>
        /// 异常事件消息（ADR^A19）：提供查询结果异常原因
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private AcknownledgemenType ParseADR_A19( ADR_A19 message)
        {
            // Follows the same steps as ParseADT_A19: one PatInfor per QUERY_RESPONSE repetition,
            // then removal of each pending entry whose key equals the QRD query ID, with the
            // handler's answer choosing between Accept and Reject.
            AcknownledgemenType ack = AcknownledgemenType.Error;
            QueryResult queryResult = new QueryResult();
            try
            {
                GetContentFromMSH(message.MSH);
                queryResult.queryId = GetQuerySender(message.QRD.QueryID.Value); //获取 Gateway 的 ID
                if (message.QUERY_RESPONSERepetitionsUsed > 0)
                {
                    for (int index = 0; index < message.QUERY_RESPONSERepetitionsUsed; index++)
                    {
                        PatInfor patientInfor = new PatInfor();

                        if (message.GetQUERY_RESPONSE(index).PID != null)
                        {
                            ParsePatientInfor(patientInfor, message.GetQUERY_RESPONSE(index).PID, message.GetQUERY_RESPONSE(index).PV1);
                        }
                        queryResult.patientInfor.Add(patientInfor);
                    }
                }
                // Same backward walk and key format as in ParseADT_A19; with no matching entry the
                // ack remains Error.
                for (int index = _queryList.Count - 1; index >= 0; index--)
                {
                    string str = string.Format("{0}_{1}", _queryList[index].queryId, _queryList[index].QueryTime.ToString("yyyyMMddHHmmssfff"));
                    if (message.QRD.QueryID.Value == str)
                    {
                        _queryList.RemoveAt(index); //移除query record;
                        if (GetQueryResult != null)
                        {
                            if (GetQueryResult(queryResult))
                            {
                                ack = AcknownledgemenType.Accept;
                            }
                            else
                            {
                                ack = AcknownledgemenType.Reject;
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                ack = AcknownledgemenType.Error;
                if (SendError != null)
                {
                    SendError(ErrorType.ParseMessageFailed, "", "ADR^A19"); //消息处理失败
                }
                _logger.logger.Info(string.Format("{0}\n{1}", exp.Message, exp.StackTrace)); ;
            }
            return ack;
        }


        /// <summary>
        /// 值单质控结果消息（DSR^Q03）：院端请求仪器发送最新质控报告的消息
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private AcknownledgemenType ParseDSR_Q03( DSR_Q03 message)
        {
            // This parser does not consult _queryList; the result goes straight to GetQueryResult.
            AcknownledgemenType ack = AcknownledgemenType.Error;
            QueryResult queryResult = new QueryResult();
            try
            {
                GetContentFromMSH(message.MSH);
                queryResult.queryId = GetQuerySender(message.QRD.QueryID.Value); //获取 Gateway 的 ID
                if (message.DSPRepetitionsUsed > 0)
                {
                    // A single PatInfor receives every DSP repetition by ref, so the result holds
                    // one patient entry when DSP repetitions exist and none otherwise.
                    PatInfor patientInfor = new PatInfor();
                    for (int index = 0; index < message.DSPRepetitionsUsed; index++)
                    {               
                            GetContentFromField(ref patientInfor, message.GetDSP(index));
                    }
                    queryResult.patientInfor.Add(patientInfor);
                }

                // The handler's return value is ignored here: Accept is returned whenever a
                // handler is attached and nothing throws, and with no handler the ack stays Error.
                if (GetQueryResult != null)
                {
                    GetQueryResult(queryResult);
                    ack = AcknownledgemenType.Accept;
                }
            }
            catch (Exception exp)
            {
                if (SendError != null)
                {
                    SendError(ErrorType.ParseMessageFailed, "", "DSR^Q03"); //消息处理失败
                }
                 _logger.logger.Info(string.Format("{0}\n{1}", exp.Message,exp.StackTrace));
            }
            return ack;
        }

        /// <summary>
        /// 取查询的条件
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private AcknownledgemenType GetQueryConditon(QBP_Q21 message)
        {
            AcknownledgemenType ack = AcknownledgemenType.Reject;

            return ack;
        }

        /// <summary>
        /// 检验消息返回结果解析 （RSP^K22）。
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private AcknownledgemenType ParseRSP_K21(RSP_K21 message)
        {
            // Reject is the result for a reply whose query tag matches no pending entry; a matched
            // entry gives Accept or Error depending on the handler's answer.
            AcknownledgemenType ack = AcknownledgemenType.Reject;
            try
            {
                QueryResult queryResult=new QueryResult();
                // Here the query key comes from the QPD QueryTag instead of a QRD segment.
                queryResult.queryId=GetQuerySender(message.QPD.QueryTag.Value); //获取 Gateway 的 ID
                if (message.QUERY_RESPONSERepetitionsUsed > 0)
                {
                    for (int index = 0; index < message.QUERY_RESPONSERepetitionsUsed;index++ )
                    {
                        PatInfor patientInfor = new PatInfor();
                        // PV1 is passed as null, so any patient field configured at a PV1 position
                        // resolves to null and the doctor fields are skipped; only PID-based
                        // positions get filled.
                        ParsePatientInfor(patientInfor, message.GetQUERY_RESPONSE(index).PID, null);
                        queryResult.patientInfor.Add(patientInfor);
                    }         
                }
                // The decoded count is logged before matching, so it appears even when no pending
                // query matches.
                _logger.logger.Info(string.Format("Data Decodede Patient count:{0}", queryResult.patientInfor.Count)); 
                // Same key format, queryId_yyyyMMddHHmmssfff, and the same backward removal as in
                // ParseADT_A19.
                for (int index = _queryList.Count - 1; index >= 0; index--)
                {
                    string str = string.Format("{0}_{1}", _queryList[index].queryId, _queryList[index].QueryTime.ToString("yyyyMMddHHmmssfff"));
                    if (message.QPD.QueryTag.Value == str)
                    {
                        _queryList.RemoveAt(index);
                        if (GetQueryResult != null)
                        {
                            if (!GetQueryResult(queryResult))
                            {
                                ack = AcknownledgemenType.Error;
                            }
                            else
                            {
                                ack = AcknownledgemenType.Accept;
                            }  
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                ack = AcknownledgemenType.Error;
                if (SendError != null)
                {
                    SendError(ErrorType.ParseMessageFailed, "", "RSP^K22"); //消息处理失败
                }
                _logger.logger.Info(string.Format("{0}\n{1}", exp.Message,exp.StackTrace));
            }
            return ack;
        }
 
        #endregion

      
        /// <summary>
        /// 按配置的位置从PID或PV1段取患者字段
        /// </summary>
        /// <param name="pid"></param>
        /// <param name="pv1"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        private object GetPatientItem(NHapi.Model.V25.Segment.PID pid,NHapi.Model.V25.Segment.PV1 pv1,string position)
        {
            // The position string's prefix picks the segment, and the whole string, prefix
            // included, is passed on to GetContentFromSegment. A position starting with neither
            // PID nor PV1, or naming a segment that was passed as null, yields null.
            object str = null;
            if (position.StartsWith("PID") && pid != null)
            {
                str = GetContentFromSegment(pid, position);
            }
            else if (position.StartsWith("PV1") && pv1 != null)
            {
                str = GetContentFromSegment(pv1, position);
            }
            return str;
        }

        /// <summary>
        /// 获取患者PatInfor
        /// </summary>
        /// <param name="patientInfor"></param>
        /// <param name="pid"></param>
        /// <param name="pv1"></param>
        /// <returns></returns>
        private bool ParsePatientInfor(PatInfor patientInfor, NHapi.Model.V25.Segment.PID pid, NHapi.Model.V25.Segment.PV1 pv1)
        {
            // Each optional field is read only when PersonInforSetting.Default gives it a
            // non-empty position, and the value is fetched from PID or PV1 through GetPatientItem.
            // Fields are written into the caller's object as they are read, so if a later step
            // throws, the method returns false but the fields read up to then stay set.
            bool parseResut = false;
            try
            {
                PersonInforSetting patientInforSet = PersonInforSetting.Default;
                // pid must be non-null: it is dereferenced here first, and a null pid raises an
                // exception that the catch turns into a false result.
                if (pid.PatientIdentifierListRepetitionsUsed > 0)  //Get Patient MPI;
                {
                    // MPI is component 1 of the first patient-identifier repetition; further
                    // repetitions are ignored.
                    patientInfor.MPI = GetContentFromField(pid.GetPatientIdentifierList(0), "1") as string;
                }
                // An empty configured position means the field is not read and keeps whatever
                // value the PatInfor already held.
                if (patientInforSet.PatientID.Length>0)  //Get Patient ID;
                {
                    patientInfor.PatientID = GetPatientItem(pid, pv1, patientInforSet.PatientID) as string;
                }
                if (patientInforSet.PatientType.Length > 0) //Get Patient Type 
                {
                    patientInfor.PatientType = GetPatientItem(pid, pv1, patientInforSet.PatientType) as string;
                }
                if (patientInforSet.hospitalId.Length > 0) //Get Hospital ID;
                {
                    patientInfor.InhospId = GetPatientItem(pid, pv1, patientInforSet.hospitalId) as string;
                }
                if (patientInforSet.clinicId.Length > 0)//Get Clinic ID;
                {
                    patientInfor.ClinicId = GetPatientItem(pid, pv1, patientInforSet.clinicId) as string;
                }

                // Name fields come from the XPN-typed name in PID; GetPatientInforFromXPN receives
                // the object by ref.
                GetPatientInforFromXPN(ref patientInfor, pid);  //Get  P.N the value with XPN TYPE

                if (pid.AdministrativeSex != null)                 //Get  Gender;
                {
                    patientInfor.Gender = pid.AdministrativeSex.Value;
                }
                if (pid.DateTimeOfBirth !=null )        //Get DOB;
                {
                    // The as cast leaves DoB null when the field content is not a DateTime, and
                    // then no age is derived.
                    patientInfor.DoB = GetContentFromField(pid.DateTimeOfBirth) as DateTime?;
                    // The age is the year difference, less one when this year's birthday has not
                    // yet occurred. Someone born late in the previous year gets 0.
                    if (patientInfor.DoB.HasValue && patientInforSet.GetAgeFromDOB)
                    {
                        int years = DateTime.Today.Year - patientInfor.DoB.Value.Year;
                        if (DateTime.Today < patientInfor.DoB.Value.Date.AddYears(years))
                        {
                            years--;
                        }
                        patientInfor.Age = years;
                    }
                }

                object obj;
                // A configured age position overrides the DOB-derived age because it is assigned
                // later; non-numeric content leaves the earlier value in place, while text such as
                // "37" gives 37.0.
                if (patientInforSet.age.Length > 0)  //Get Age
                {
                    obj = GetPatientItem(pid, pv1, patientInforSet.age);
                    if (obj != null && IsNumberic(obj.ToString()))
                    {
                        patientInfor.Age = Convert.ToDouble(obj.ToString());
                    }
                }
                // The age unit is kept as text with no check, so any non-null value is stored.
                if (patientInforSet.ageUnit.Length > 0) // Get Age unit
                {
                    obj = GetPatientItem(pid, pv1, patientInforSet.ageUnit);
                    if (obj != null)
                    {
                        patientInfor.AgeUnit = Convert.ToString(obj);
                    }
                }

                if (patientInforSet.weight.Length > 0) //Get Weight
                {
                    obj = GetPatientItem(pid, pv1, patientInforSet.weight);
                    if (obj != null && IsNumberic(obj.ToString()))
                    {
                        patientInfor.Weight = Convert.ToDouble(obj);
                    }
                }
                // Units use an as cast, so content that is not a string becomes null instead of
                // throwing.
                if (patientInforSet.weightUnit.Length > 0) //Get weight Unit
                {
                    patientInfor.WeightUnit = GetPatientItem(pid, pv1, patientInforSet.weightUnit) as string;
                }


                if (patientInforSet.height.Length > 0) //Get Height
                {
                    obj = GetPatientItem(pid, pv1, patientInforSet.height);
                    if (obj != null && IsNumberic(obj.ToString()))
                    {
                        patientInfor.Height = Convert.ToDouble(obj);
                    }
                }
                if (patientInforSet.heightUnit.Length > 0) // Get height Unit
                {
                    patientInfor.HeightUnit = GetPatientItem(pid, pv1, patientInforSet.heightUnit) as string;
                }

                // Race is component 1 of the first repetition and is read from PID directly rather
                // than from a configured position.
                if (pid.RaceRepetitionsUsed>0) // Race
                {
                    patientInfor.Race =  GetContentFromField(pid.GetRace(0), "1" ) as string;
                }
                if (patientInforSet.country.Length>0) // Country
                {
                    patientInfor.Country = GetPatientItem(pid, pv1, patientInforSet.country) as string;
                }
                // The address is read only when PID carries at least one address repetition, but
                // its position still comes from the configuration; an empty position makes
                // GetPatientItem return null.
                if (pid.PatientAddressRepetitionsUsed > 0) //Address
                {
                    patientInfor.Address = GetPatientItem(pid, pv1, patientInforSet.address)as string;
                }
                if (patientInforSet.ZipCode.Length > 0) //ZipCode
                {
                    patientInfor.ZipCode = GetPatientItem(pid, pv1, patientInforSet.ZipCode) as string;
                }
                if (patientInforSet.phoneOfHome.Length > 0) //PhoneOfHome
                {
                    patientInfor.PhoneOfHome = GetPatientItem(pid, pv1, patientInforSet.phoneOfHome) as string;
                }
                if (patientInforSet.phoneOfBusiness.Length > 0) //phoneOfBusiness
                {
                    patientInfor.PhoneOfBusiness = GetPatientItem(pid, pv1, patientInforSet.phoneOfBusiness) as string;
                }
                if (patientInforSet.Email.Length > 0) //Email
                {
                    patientInfor.Email = GetPatientItem(pid, pv1, patientInforSet.Email) as string;
                }
                // Religion and account number come straight from their PID fields, component 1,
                // whenever the field object is non-null.
                if(pid.Religion!=null) // Religion
                {
                    patientInfor.Religion =  GetContentFromField(pid.Religion,"1") as string;
                }
                if (pid.PatientAccountNumber != null) //Account number
                {
                    patientInfor.AccountNumber = GetContentFromField(pid.PatientAccountNumber, "1") as string;
                }
  
                // Convert.ToDateTime throws on content it cannot read; that exception ends the
                // whole parse with false, leaving every later field unread.
                if (patientInforSet.edc.Length > 0) //ExpectDateConfinement
                {
                    obj = GetPatientItem(pid, pv1, patientInforSet.edc);
                    if (obj != null )
                    {
                        patientInfor.Edc = Convert.ToDateTime(obj);
                    }
                }
                // Counts are parsed as double and then truncated toward zero by the int cast, so
                // "2.9" gives 2.
                if (patientInforSet.fetatime.Length > 0) //Fetationtimes
                {
                    obj = GetPatientItem(pid, pv1, patientInforSet.fetatime);
                    if (obj != null && IsNumberic(obj.ToString()))
                    {
                        patientInfor.Fetationtimes = (int)Convert.ToDouble(obj);
                    }
                }
                if (patientInforSet.labortime.Length > 0) //Labortimes
                {
                    obj = GetPatientItem(pid, pv1, patientInforSet.labortime);
                    if (obj != null && IsNumberic(obj.ToString()))
                    {
                        patientInfor.Labortimes = (int)Convert.ToDouble(obj);
                    }
                }

                // Gestational week and day are stored separately, each checked and truncated like
                // the counts above.
                if (patientInforSet.gesweek.Length > 0) // GesWeek
                {
                    obj = GetPatientItem(pid, pv1, patientInforSet.gesweek);
                    if (obj != null && IsNumberic(obj.ToString()))
                    {
                        patientInfor.GesWeek = (int)Convert.ToDouble(obj);
                    }
                }                
                if (patientInforSet.gesday.Length > 0) //GesDay
                {
                    obj = GetPatientItem(pid, pv1, patientInforSet.gesday);
                    if (obj != null && IsNumberic(obj.ToString()))
                    {
                        patientInfor.GesDay = (int)Convert.ToDouble(obj);
                    }
                }
                
                if (patientInforSet.region.Length > 0) //Region
                {
                    patientInfor.Region = GetPatientItem(pid, pv1, patientInforSet.region) as string;
                }
                // Floor is read only when its position starts with PV1; a PID position for floor
                // is never used, and an empty one is skipped.
                if (patientInforSet.floor.StartsWith("PV1"))// Floor
                {
                    patientInfor.Floor = GetPatientItem(pid, pv1, patientInforSet.floor) as string;
                }
                if (patientInforSet.room.Length > 0) //RoomNO
                {
                    patientInfor.RoomNo = GetPatientItem(pid, pv1, patientInforSet.room) as string;
                }
                if (patientInforSet.bedNo.Length > 0) //BedNo;
                {
                    patientInfor.BedNo = GetPatientItem(pid, pv1, patientInforSet.bedNo) as string;
                }
                // Status, origin, history and symptom take ToString of any non-null value without
                // a type check.
                if (patientInforSet.PatientStatus.Length > 0) //patientStatus;
                {
                    obj = GetPatientItem(pid, pv1, patientInforSet.PatientStatus);
                    if (obj != null)
                    {
                        patientInfor.PatientStatus = obj.ToString();
                    }
                }
                if (patientInforSet.PatientOrigin.Length > 0) //PatientOrigin;
                {

                    obj = GetPatientItem(pid, pv1, patientInforSet.PatientOrigin);
                    if (obj != null)
                    {
                        patientInfor.PatientOrigin = obj.ToString();
                    }
                }
                if (patientInforSet.IsUsedPacemaker.Length > 0) //IsUsedPacemaker
                {
                    obj = GetPatientItem(pid, pv1, patientInforSet.IsUsedPacemaker);
                    if (obj != null)
                    {
                        // Pacemaker use is true only for "1" or "true" in any letter case; every
                        // other non-null value, such as "yes", sets false, and null leaves the
                        // field unchanged.
                        if (obj.ToString().ToLower() == "1" || obj.ToString().ToLower() == "true")
                        {
                            patientInfor.IsUsedPacemaker = true;
                        }
                        else
                        {
                            patientInfor.IsUsedPacemaker = false;
                        }
                    }
                }
                if (patientInforSet.patienthistory.Length > 0) //patienthistory;
                {
                    obj = GetPatientItem(pid, pv1, patientInforSet.patienthistory);
                    if (obj != null)
                    {
                        patientInfor.PatientHistory = obj.ToString();
                    }
                }
                if (patientInforSet.DruggeryHistiry.Length > 0) //DruggeryHistiry;
                {
                    obj = GetPatientItem(pid, pv1, patientInforSet.DruggeryHistiry);
                    if (obj != null)
                    {
                        patientInfor.DruggeryHistory = obj.ToString();
                    }
                }
                if (patientInforSet.symptom.Length > 0) //symptom;
                {
                    obj = GetPatientItem(pid, pv1, patientInforSet.symptom);
                    if (obj != null)
                    {
                        patientInfor.Symptom = obj.ToString();
                    }
                }
                // As with Edc, an admission time that Convert.ToDateTime cannot read throws and
                // ends the parse with false.
                if (patientInforSet.InHospitalDataAsTime.Length > 0) //InHospitalDataAsTime;
                {
                    obj = GetPatientItem(pid, pv1, patientInforSet.InHospitalDataAsTime);
                    if (obj != null)
                    {
                        patientInfor.InHospitalDataAsTime = Convert.ToDateTime(obj);
                    }
                }
                if (patientInforSet.AssayResult.Length > 0) //AssayResult;
                {
                    //这个必须要强制准换 ，否则有报错。
                    obj = GetPatientItem(pid, pv1, patientInforSet.AssayResult);
                    if (obj != null)
                    {
                        patientInfor.AssayResult = Convert.ToString(obj);
                    }
                }
                // Other diagnosis and pay type, like the assay result, go through
                // Convert.ToString, which turns any non-null object into text.
                if (patientInforSet.OhterDiagnose.Length > 0)
                {
                    obj = GetPatientItem(pid, pv1, patientInforSet.OhterDiagnose);
                    if (obj != null)
                    {
                        patientInfor.OhterDiagnose = Convert.ToString(obj);
                    }
                }

                if (patientInforSet.PayType.Length > 0) //PayType;
                {
                    obj = GetPatientItem(pid, pv1, patientInforSet.PayType);
                    if (obj != null)
                    {
                        patientInfor.PayType = Convert.ToString(obj);
                    }
                }
               
                // Remark uses an as cast, so a non-string value becomes null, unlike the
                // Convert.ToString fields above.
                if (patientInforSet.remark.Length > 0) //remark;
                {
                    patientInfor.Remark = GetPatientItem(pid, pv1, patientInforSet.remark) as string;
                }

                // Doctor fields use the first repetition only and need a non-null PV1; the object
                // returned for an empty component path is kept only if it is a Person, otherwise
                // the field becomes null.
                if (pv1 != null && pv1.AttendingDoctorRepetitionsUsed > 0) //Attend doctor;
                {
                    patientInfor.AttendDoctor = GetContentFromField(pv1.GetAttendingDoctor(0), "") as Person;
                }
                if (pv1 != null && pv1.ReferringDoctorRepetitionsUsed > 0) // Refer doctor;
                {
                    patientInfor.ReferDoctor = GetContentFromField(pv1.GetReferringDoctor(0), "") as Person;
                }
                if (pv1 != null && pv1.AdmittingDoctorRepetitionsUsed > 0) // Admit doctor;
                {
                    patientInfor.AdmitDoctor = GetContentFromField(pv1.GetAdmittingDoctor(0), "") as Person;
                }

                // LastUpdateTime is set only when the timestamp's Time value is present; the as
                // cast to DateTime? leaves null for any other type.
                if (pid.LastUpdateDateTime.Time.Value != null)
                {
                    patientInfor.LastUpdateTime = GetContentFromField(pid.LastUpdateDateTime) as DateTime?;
                }
                // true is reached only when no step threw; errors in this method go to the Error
                // log level, unlike the Info level used by the message parsers.
                parseResut = true;
            }
            catch(Exception  ex)
            {
                _logger.logger.Error(string.Format("{0}\n{1}", ex.Message,ex.StackTrace));
            }
            return parseResut;
        }

        /// <summary>
        /// 检查是否是数字
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        protected bool IsNumberic(object message)
        {
            // message must not be null, since GetType is called on it; the callers above check for
            // null first. int, float and double values count as numbers outright, while other
            // types such as decimal or long return false.
            Type t = message.GetType();
            bool flag = false;
            //判断object 类型；
            if (t == typeof(int)|| t==typeof(float)||t==typeof(Double))
            {
                  flag = true;
            }
            else if(!string.IsNullOrEmpty(message as string ))
            {
                // Only non-empty strings reach this parse; double.Parse follows the current
                // culture's number format, so the same text can read differently on machines with
                // other regional settings, and a failed parse returns false.
                try
                {
                    double.Parse(message.ToString());
                    flag = true;
                }
                catch (Exception exception)
                {
                    // A failed check is reported to listeners, if any, and also logged.
                    if (SendError != null)
                    {
                        SendError(ErrorType.ParseMessageFailed, "", "Data Type Error" + exception.StackTrace);
                    }
                    _logger.logger.Info(string.Format("{0}\n{1}", exception.Message,exception.StackTrace));
                    //Data Type Conversion Error
                }
            }
            return flag;
        }

        /// <summary>
        /// 检查是否是时间
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        protected bool IsDateTime(object message)
        {
            bool flag=false;
            // A DateTime value returns true at once; a non-empty string counts when
            // DateTime.Parse, using the current culture, accepts it. Anything else, an empty
            // string included, returns false, and a null argument throws at GetType.
            if (typeof(DateTime)==message.GetType())
            {
                return true;
            }
             
            else if(!string.IsNullOrEmpty(message as string))
            {
                try
                {
                    DateTime.Parse(message.ToString());
                    flag = true;
                }
                catch (Exception exception)
                {
                    // A failed date parse is reported and logged the same way as in IsNumberic.
                    if (SendError != null)
                    {
                        SendError(ErrorType.ParseMessageFailed, "", "Data Type Error" + exception.StackTrace);
                    }
                    _logger.logger.Info(string.Format("{0}\n{1}", exception.Message,exception.StackTrace));
                    //Data Type Conversion Error
                }
            }

            return flag;
        }

        /// <summary>
        /// 设置消息编码
        /// </summary>
        /// <param name="encodeType"></param>
        private void SetEncoding(string encodeType)
        {
            // Names not listed, including an empty or null setting, fall to Encoding.Default,
            // whose meaning depends on the runtime: the system ANSI code page on .NET Framework,
            // UTF-8 on .NET Core and later.
            switch (encodeType)
            {
                case "UNICODE":
                    _messagEncoding = Encoding.Unicode;
                    break;
                case "ASCII":
                    _messagEncoding = Encoding.ASCII;
                    break;
                case "UNICODE UTF-8":
                    _messagEncoding = Encoding.UTF8;
                    break;
                case "UTF7":
                    _messagEncoding = Encoding.UTF7;
                    break;
                case "UNICODE UTF-32":
                    _messagEncoding = Encoding.UTF32;
                    break;
                case "BigEndianUnicode":
                    _messagEncoding = Encoding.BigEndianUnicode;
                    break;
                // Encoding.GetEncoding throws when the runtime does not know the named code page,
                // and nothing here catches it, so the exception reaches the constructor; on .NET
                // Core and later, names other than iso-8859-1 need CodePagesEncodingProvider
                // registered first.
                case "8859/1":
                    _messagEncoding = Encoding.GetEncoding("iso-8859-1");
                    break;
                case "8859/2":
                    _messagEncoding = Encoding.GetEncoding("iso-8859-2");
                    break;
                case "8859/3":
                    _messagEncoding = Encoding.GetEncoding("iso-8859-3");
                    break;
                case "8859/4":
                    _messagEncoding = Encoding.GetEncoding("iso-8859-4");
                    break;
                case "8859/5":
                    _messagEncoding = Encoding.GetEncoding("iso-8859-5");
                    break;
                case "8859/6":
                    _messagEncoding = Encoding.GetEncoding("iso-8859-6");
                    break;
                case "8859/7":
                    _messagEncoding = Encoding.GetEncoding("iso-8859-7");
                    break;
                case "8859/8":
                    _messagEncoding = Encoding.GetEncoding("iso-8859-8");
                    break;
                case "8859/9":
                    _messagEncoding = Encoding.GetEncoding("iso-8859-9");
                    break;
                case "8859/15":
                    _messagEncoding = Encoding.GetEncoding("iso-8859-15");
                    break;
                case "big5":
                    _messagEncoding = Encoding.GetEncoding("big5");
                    break;
                case "GB 18030-2000":
                    _messagEncoding = Encoding.GetEncoding("GB18030");
                    break;
                default:
                    _messagEncoding = Encoding.Default;
                    break;
            }
        }


    }
}
