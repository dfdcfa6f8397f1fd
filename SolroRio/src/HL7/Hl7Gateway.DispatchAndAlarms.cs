/*
 * Handles the HL7 v2.5 traffic of the gateway through NHapi. Inbound messages are routed by
 * trigger event to per-structure parsers, and each routing method reports an AcknownledgemenType
 * that stays Reject unless a parser runs. A timer handler expires pending patient queries held in
 * queryList and, every CheckHisPeriod ticks, probes the HIS links, recording the result in
 * connStateInServ and connStateInClient. Segment fields are read and written through
 * dash-separated position strings. Outbound patient data goes out as ADT messages, while real-time
 * values and monitor alarms are turned into ObsDataInfo and sent as ORU_R01 or ORU_R40, chosen by
 * the config entries.
 */
#pragma warning disable 0168

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Timers;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Linq;

using SolroRio.SystemConfigure;

using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Model.V25.Message;
using NHapi.Model.V25.Segment;
using NHapi.Model.V25.Datatype;

using SolroRio.ParameterDefine;

namespace SolroRio.HL7
{
	public partial class Hl7Gateway : Gateway
	{
		//对医院系统发送的病人的一些信息改变消息进行解析
		private AcknownledgemenType DoParseAdmitVisit(IMessage msgIn, string destInfor, ref string errorInfor)
		{
			// Stays Reject when the trigger event is unknown, is A52/A53, or when the message is
			// not of the structure the case expects, because the `as` cast then yields null and no
			// parser runs.
			AcknownledgemenType result = AcknownledgemenType.Reject;
			switch (GetTrigerEvent(msgIn))
			{
				// A01, A04, A08 and A13 all share the ADT_A01 structure and the same parser.
				case"A01":		//ADT_A01		
				case"A04":
				case"A08":
				case"A13":		//ADT_A01
					ADT_A01 adt_A01 = msgIn as ADT_A01;
					if (adt_A01 != null)
					{
						result = ParseAdtA01(adt_A01, destInfor, ref errorInfor);
					}
					break;
				case"A02":
					ADT_A02 msg_A02 = msgIn as ADT_A02;
					if (msg_A02 != null)
					{
						// A fresh AdmitInfor is handed to the A02 parser on every call, so nothing
						// from earlier messages carries over.
						AdmitInfor admitInformation = new AdmitInfor();
						result = ParseAdtA02(msg_A02, destInfor, admitInformation, ref errorInfor);
					}
					break;
				case"A03":
					ADT_A03 adt_A03 = msgIn as ADT_A03;
					if (adt_A03 != null)
					{
						result = ParseAdtA03(adt_A03, destInfor, ref errorInfor);
					}
					break;
				// An A05 message may arrive either as an ADT_A05 or as an ADT_A01 structure, so
				// the structure name decides which cast and parser are used.
				case"A05":
					if (msgIn.GetStructureName().Equals("ADT_A05"))
					{
						ADT_A05 msg_A05 = msgIn as ADT_A05;
						if (msg_A05 != null)
						{
							result = ParseAdtA05(msg_A05, destInfor, ref errorInfor);
						}
					}
					else
					{
						ADT_A01 msg_A05_01 = msgIn as ADT_A01;
						if (msg_A05_01 != null)
						{
							result = ParseAdtA01(msg_A05_01, destInfor, ref errorInfor);
						}
					}
					break;
				// A06 and A07 share the ADT_A06 structure and parser, and each call also gets a
				// new AdmitInfor.
				case "A06":			//ADT_A06
				case "A07":
					ADT_A06 msg_A07 = msgIn as ADT_A06;
					if (msg_A07 != null)
					{
						AdmitInfor admitInfor = new AdmitInfor();
						result = ParseAdtA06(msg_A07, destInfor, admitInfor, ref errorInfor);
					}
					break;
				case "A09":		//ADT_A09
					ADT_A09 msg_A09 = msgIn as ADT_A09;
					if (msg_A09 != null)
					{
						result = ParseAdtA09(msg_A09, destInfor, ref errorInfor);
					}
					break;
				// A09, A10 and A11 each use the ADT_A09 structure and go to the same parser.
				case "A10":		//ADT_A09
					ADT_A09 msg_A10 = msgIn as ADT_A09;
					if (msg_A10 != null)
					{
						result = ParseAdtA09(msg_A10, destInfor, ref errorInfor);
					}
					break;
				case "A11":		//ADT_A09
					ADT_A09 msg_A11 = msgIn as ADT_A09;
					if (msg_A11 != null)
					{
						result = ParseAdtA09(msg_A11, destInfor, ref errorInfor);
					}
					break;
				case "A12":		//ADT_A12
					ADT_A12 msg_A12 = msgIn as ADT_A12;
					if (msg_A12 != null)
					{
						result = ParseAdtA12(msg_A12, destInfor, ref errorInfor);
					}
					break;
				case"A21":
				case"A22":              //ADT_A21
					ADT_A21 adt_A21 = msgIn as ADT_A21;
					if (adt_A21 != null)
					{
						result = ParseAdtA21(adt_A21, destInfor, ref errorInfor);
					}
					break;
				// A28 and A31 are parsed as ADT_A05, the same as an ADT_A05-structured A05.
				case"A28":              //ADT_A05
					ADT_A05 adt_A05_21 = msgIn as ADT_A05;
					if (adt_A05_21 != null)
					{
						result = ParseAdtA05(adt_A05_21, destInfor, ref errorInfor);
					}
					break;
				case "A31":             //ADT_A05
					ADT_A05 msg_A31 = msgIn as ADT_A05;
					if (msg_A31 != null)
					{
						result = ParseAdtA05(msg_A31, destInfor, ref errorInfor);
					}
					break;
				case"A38":		//ADT_A38
					ADT_A38 adt_A38 = msgIn as ADT_A38;
					if (adt_A38 != null)
					{
						result = ParseAdtA38(adt_A38, destInfor, ref errorInfor);
					}
					break;
				// Trigger A34 is carried in the ADT_A30 structure.
				case"A34":            //ADT_A30
					ADT_A30 adt_A30 = msgIn as ADT_A30;
					if (adt_A30 != null)
					{
						result = ParseAdtA30(adt_A30, destInfor, ref errorInfor);
					}
					break;
				// A39 to A42 all share the ADT_A39 structure and one parser.
				case"A39":
				case"A40":
				case"A41":
				case"A42":
					ADT_A39 adt_A39 = msgIn as ADT_A39;
					if (adt_A39 != null)
					{
						result = ParseAdtA39(adt_A39, destInfor, ref errorInfor);
					}
					break;
				case"A52":
				case"A53":
					break;
				default:
					break;
			}
			return result;
		}

		//对医院系统发来的医嘱信息进行解析
		private AcknownledgemenType DoParseAppointNotification(IMessage msgIn, string destData,ref string errorInfor)
		{
			// Each SIU trigger is parsed with the SIU_S12 structure, and only the OrderType
			// differs: S12 is New, S13 is Modify and S15 is Cancel.
			AcknownledgemenType result = AcknownledgemenType.Reject;
			switch (GetTrigerEvent(msgIn))
			{
				case "S12":		//SIU_S12
					SIU_S12 siu_S12 = msgIn as SIU_S12;
					result = ParseSIU_S12(siu_S12, destData, OrderType.New, ref errorInfor);
					break;
				case "S13":		//SIU_S12
					SIU_S12 siu_S13 = msgIn as SIU_S12;
					result = ParseSIU_S12(siu_S13, destData, OrderType.Modify, ref errorInfor);
					break;
				case "S15":		//SIU_S12
					SIU_S12 siu_S15 = msgIn as SIU_S12;
					result = ParseSIU_S12(siu_S15, destData, OrderType.Cancel, ref errorInfor);
					break;
				default:
					break;
			}
			return result;
		}

		//对医嘱申请消息的解析
		private AcknownledgemenType DoParseOrderManagment(IMessage msgIn,string destInfor, ref string errorInfor)
		{
			// Only O01, parsed as ORM_O01, and O19, parsed as OMG_O19, are handled; any other
			// trigger is answered with Reject.
			AcknownledgemenType result = AcknownledgemenType.Reject;
			switch (GetTrigerEvent(msgIn))
			{
				case "O01":		//ORM_O01
					ORM_O01 orm_O01 = msgIn as ORM_O01;
					result = ParseORM_O01(orm_O01, destInfor, ref errorInfor);
					break;
				case "O19":		//OMG_O19
					OMG_O19 omg_O19 = msgIn as OMG_O19;
					result = ParseOmgO19(omg_O19, destInfor, ref errorInfor);
					break;
				default:
					break;
			}
			return result;
		}

		//对医嘱检查消息进行解析
		private AcknownledgemenType DoParseOrderManageLab(IMessage msgIn, string destInfor, ref string errorInfor)
		{
			// O21, parsed as OML_O21, is the only trigger this method accepts; all others return
			// Reject.
			AcknownledgemenType result = AcknownledgemenType.Reject;
			switch (GetTrigerEvent(msgIn))
			{
				case "O21":		//OML_O21
					OML_O21 oml_O21 = msgIn as OML_O21;
					result = ParseOmlO21(oml_O21, destInfor, ref errorInfor);
					break;
				default:
					break;
			}
			return result;
		}

		/// <summary>
		/// This method is made to check reply timeout after querying pt information last time,
		/// and to check the connection to HIS.
		/// </summary>
		private void CheckTimeOut(Object sender, ElapsedEventArgs e)
		{
			// Runs on every timer tick: query expiry comes first and is not throttled, and then
			// the connection check applies its own period counter.
			QueryTimeOut();
			CheckHisConnect();
		}

		/// <summary>
		/// This method is made to check wheter Socket connections between Host and HIS are available once per check period.
		/// if connection is refused, send error info"ConnectHISFailed".
		/// </summary>
		private void CheckHisConnect()
		{
			try
			{
				// When checking is turned off in config, the counter is left alone and no state
				// changes.
				if (!config.IsCheckHis)
				{
					return;
				}

				// Post-increment means the probe runs only on ticks that find counter at 0. With
				// CheckHisPeriod 3: tick 1 probes (counter becomes 1), tick 2 returns (2), tick 3
				// returns and resets to 0 (3 equals the period), and tick 4 probes again.
				if (this.counter++ != 0)
				{
					if (config.CheckHisPeriod == counter)
					{
						counter = 0;
					}
					return;
				}
				// check incomming connection
				if (config.SendReportMode == NetMode.server)
				{
					// Any other-system link found on the local port counts as the HIS being
					// connected inbound.
					if(CheckOtherSystemLinks(config.LocalPort).Count > 0)
					{
						this.connStateInServ = true;
					}
					else
					{
						this.connStateInServ = false;
					}		
				}
				// check outgoing connection
				if (IsCanConnectHisServer())
				{
					this.connStateInClient = true;
				}
				else
				{
					this.connStateInClient = false;
				}

				// The error is raised only when both directions are down, so one working link is
				// enough to suppress it.
				if (!connStateInServ && !connStateInClient)
				{
					SendExceptionErrorNotify(ErrorType.NetworkConnectError, "ConnectHISFailed", "Can not connect HIS");
				}
			}
			catch(Exception ex)
			{
				// Exceptions from the probes are logged and dropped, so the timer keeps running.
				logger.DataLog(GatewayLogLevels.errError, string.Format("Check his Serv error,\n{0}", ex.Message.ToString()));
			}
		}

		/// <summary>
		/// This method is made to check reply timeout after querying pt information last time.
		/// </summary>
		private void QueryTimeOut()
		{
			if(queryList.Count > 0)
			{
				// Walks backwards so that removing an expired entry does not shift the indices
				// still to be visited.
				for(int i = queryList.Count - 1; i >= 0; i--)
				{
					// Re-checks the bound on each pass because the list size is read again after
					// every removal.
					if(queryList.Count > i)
					{
						//判断当前发送的消息是否超时，超过设定时长就人工发起一个错误回应
						var query = queryList[i];
						// Expired means QueryTime is earlier than now minus GateTimeOut seconds,
						// measured against UTC, so QueryTime must also be UTC. With GateTimeOut
						// 30, a query sent 35 seconds ago expires and one sent 20 seconds ago
						// stays.
						if (query.QueryTime.CompareTo(DateTime.UtcNow.AddSeconds(-config.GateTimeOut)) < 0)
						{
							// The timeout error is reported on a separate task so a slow SendError
							// handler does not hold up the timer. `query` is declared inside the
							// loop, so each task captures its own entry.
							var task = Task.Factory.StartNew(() =>
							{
								if (SendError != null)
									this.SendError(ErrorType.QueryTimeOut, query.queryId, "Time-out in patient information query.");
							}).ContinueWith((tt) =>
							{
								// With OnlyOnFaulted this continuation runs only when the report
								// threw, and it only logs the exception.
								if (tt.Exception != null)
								{
									GatewayLog.Instance.logger.Error(string.Format("Executive ReportError Error:{0}", tt.Exception.Message));
								}
							}, TaskContinuationOptions.OnlyOnFaulted);
							// The entry is removed at once, without waiting for the report task,
							// so each query times out at most once.
							queryList.Remove(query);
						}
					}
				}
			}
		}


		/// <summary>
		/// This method is made to find the query condition via messageId.
		/// </summary>
		private QueryCondition GetQueryConditionFromMsgId(string msgId)
		{
			// Returns the first pending query whose queryMessageId matches. A null or empty id, no
			// match, or any exception while scanning all give null.
			QueryCondition query = null;

			if (string.IsNullOrEmpty(msgId)) return query;
			try
			{
				query = queryList.Where(c => c.queryMessageId == msgId).FirstOrDefault();
			}
			catch
			{
				query = null;
			}

			return query;
		}

		/// <summary>
		/// This method is made to find the query condition via queryId.
		/// </summary>
		private QueryCondition GetQueryConditionFromQueryId(string queryId)
		{
			// Same lookup keyed on queryId; null or empty input, no match and exceptions all give
			// null.
			QueryCondition query = null;

			if (string.IsNullOrEmpty(queryId)) return query;
			try
			{
				query = queryList.Where(c => c.queryId == queryId).FirstOrDefault();
			}
			catch
			{
				query = null;
			}
			return query;
		}

		//Get object from segment via the postion
		private object GetContentFromSegment(ISegment segment, string postion)
		{
			// The position is split on '-', and the first part, which names the segment, is
			// ignored because the segment is passed in. "PID-3-1-2" reads field 3, component "1",
			// subcomponent "2"; "PID-3-1" reads field 3, component "1"; "PID-3" reads the whole
			// field 3; a bare "5" reads field 5. Repetition is always 0.
			if (segment == null) return null;

			object value = null;
			if (segment != null)
			{
				string[] postionCollect = postion.Split(new char[] { '-' });
				if (postionCollect.Length == 4)
				{
					value = GetContentFromSegment(segment, int.Parse(postionCollect[1]), postionCollect[2], postionCollect[3]);
				}

				if (postionCollect.Length == 3)
				{
					value = GetContentFromSegment(segment, int.Parse(postionCollect[1]), postionCollect[2]);
				}

				if (postionCollect.Length == 2)
				{
					value = GetContentFromSegment(segment, int.Parse(postionCollect[1]));
				}

				// An empty position splits into one empty part and is skipped here, so it yields
				// null. A non-numeric field part makes int.Parse throw, and that exception is not
				// caught here.
				if (postionCollect.Length == 1 && postion.Length > 0)
				{
					value = GetContentFromSegment(segment, int.Parse(postion));
				}
			}

			return value;
		}

        /// <summary>
        /// Each shorter overload fills in the missing parts with defaults (repetition 0, empty
        /// component and subcomponent) and forwards to the five-argument version.
        /// </summary>
        private object GetContentFromSegment(ISegment segment, int fieldIndex)
        {
			return GetContentFromSegment(segment, fieldIndex, 0, string.Empty, string.Empty);
		}

        private object GetContentFromSegment(ISegment segment, int fieldIndex, string postion)
        {
			return GetContentFromSegment(segment, fieldIndex, 0, postion, string.Empty);
		}

        private object GetContentFromSegment(ISegment segment, int fieldIndex, int rep, string postion)
		{
			return GetContentFromSegment(segment, fieldIndex, rep, postion, string.Empty);
		}

		private object GetContentFromSegment(ISegment segment, int fieldIndex, string postion, string subposition)
        {
			return GetContentFromSegment(segment, fieldIndex, 0, postion, subposition);
		}

		private object GetContentFromSegment(ISegment segment, int fieldIndex, int rep, string postion, string subposition)
		{
			// Fetches the requested repetition of the field, and GetContentFromField then resolves
			// the component and subcomponent inside it; a null field gives null.
			IType iType = segment.GetField(fieldIndex, rep);
			object obj = null;;
			if (iType != null)
			{
				obj = GetContentFromField(iType, postion, subposition);
			}
			return obj;
		}

		//Set the content to segment via the posion.
		private bool SetContentToSegment(object value, string position, ISegment segment)
		{
			// Takes the same dash format as the reader, but a position with no '-' (a bare field
			// number) is rejected with false instead of being parsed. Repetition is always 0.
			if (segment == null) return false;

			string[] postionCollect = position.Split(new char[] { '-' });
			if (postionCollect.Length == 4)
			{
				return SetContentToSegment(value, int.Parse(postionCollect[1]), postionCollect[2], postionCollect[3], ref segment);
			}

			if (postionCollect.Length == 3)
			{
				return SetContentToSegment(value, int.Parse(postionCollect[1]), postionCollect[2], ref segment);
			}

			if (postionCollect.Length == 2)
			{
				return SetContentToSegment(value, int.Parse(postionCollect[1]), ref segment);
			}

			return false;
		}
		
		/// <summary>
		/// These overloads fill in repetition 0 and empty component and subcomponent before
		/// forwarding to the full setter.
		/// </summary>
		private bool SetContentToSegment(object value, int fieldIndex, ref ISegment segment)
        {
			return SetContentToSegment(value, fieldIndex, 0, string.Empty, string.Empty, ref segment);
		}

        private bool SetContentToSegment(object value, int fieldIndex, string position, ref ISegment segment)
        {
			return SetContentToSegment(value, fieldIndex, 0, position, string.Empty, ref segment);
        }

        private bool SetContentToSegment(object value, int fieldIndex, string position, string subcomponent, ref ISegment segment)
        {
			return SetContentToSegment(value, fieldIndex, 0, position, subcomponent, ref segment);
		}

		private bool SetContentToSegment(object value, int fieldIndex, int rep, string postion, string subposition, ref ISegment segment)
        {
			// The value is written into the field object returned by GetField, and the result of
			// SetContenToField becomes the return value. A missing field gives false.
			IType iType = segment.GetField(fieldIndex, rep);
			if (iType == null) return false;
			return SetContenToField(ref iType, postion, subposition, value);
		}

		//发送患者信息到HIS系统
		public bool SendPatientMessage(AdmitInfor admitInfor, string messageType, string version, string address)
		{
			// Chooses the ADT builder by message type name. Any name not listed falls back to
			// ADT_A08, so an unknown type still sends a message.
			bool result = true;
			switch (messageType)
			{
				case "ADT_A01":
					result = SendADT_A01(admitInfor, version, address);
					break;
				case "ADT_A02":
					result = SendADT_A02(admitInfor, version, address);
					break;
				case "ADT_A04":
					result = SendADT_A04(admitInfor, version, address);
					break;
				case "ADT_A05":
					result = SendADT_A05(admitInfor, version, address);
					break;
				case "ADT_A08":
					result = SendADT_A08(admitInfor, version, address);
					break;
				case "ADT_A11":
					result = SendADT_A11(admitInfor, version, address);
					break;
				case "ADT_A13":
					result = SendADT_A13(admitInfor, version, address);
					break;
				case "ADT_A31":
					result = SendADT_A31(admitInfor, version, address);
					break;
				case "ADT_A38":
					result = SendADT_A38(admitInfor, version, address);
					break;
				default:
					result = SendADT_A08(admitInfor, version, address);
					break;
			}
			return result;
		}

		//发送实时数据到HIS系统
		private bool SendRealTimeMessage(RTParamInfor paramInfor)
		{
			// Each input part is checked together with the matching slot of the newly built
			// ObsDataInfo, and a null in either ends the method with false before anything is
			// sent.
			var obsDataInfo = new ObsDataInfo();

			if (paramInfor.PatientInfor == null || obsDataInfo.PatientInfo == null)
			{
				return false;
			}
			obsDataInfo.PatientInfo = paramInfor.PatientInfor;
			if (paramInfor.DeviceInfor == null || obsDataInfo.DeviceInfo == null)
			{
				return false;
			}
			obsDataInfo.DeviceInfo = paramInfor.DeviceInfor;
			if (paramInfor.ObservationRequest == null || obsDataInfo.ObsInfo == null)
			{
				return false;
			}
			obsDataInfo.ObsInfo = paramInfor.ObservationRequest;
			if (paramInfor.PhyModuleList == null || obsDataInfo.ObsResultList == null)
			{
				return false;
			}
			// Parameter modules are converted into observation results only when the list has
			// entries.
			if(paramInfor.PhyModuleList.Count > 0)
			{
				GetObserveList(ref obsDataInfo.ObsResultList, paramInfor.PhyModuleList);
			}

			// The control ID is the facility, "RTD" and the command id, so facility "ICU1" with
			// cmdId 42 gives "ICU1-RTD-42".
			obsDataInfo.HeadInfo.MessageControlID = string.Format("{0}-RTD-{1}", config.GatewayFacility, paramInfor.cmdId);
			return SendObservationData(obsDataInfo, config.SendRealTimeData.Type, config.SendRealTimeData.Version, config.SendRealTimeData.Address);
		}

		//Send alarm to HIS
		private bool SendAlarmMessage<T>(T alarmData)
		{
			try
			{
				// The alarm kinds are tested in a fixed order (technical, arrhythmia, life,
				// parameter), and only the first match is converted. All of them are sent with the
				// SendAlarmData type, version and address.
				if (alarmData is TechAlarmInfor)
				{
					var techAlarmPara = alarmData as TechAlarmInfor;
					var obsDataInfo = TechAlarmDataExchanged(techAlarmPara);
					if (obsDataInfo != null)
					{
						return SendObservationData(obsDataInfo, this.config.SendAlarmData.Type, this.config.SendAlarmData.Version, this.config.SendAlarmData.Address);
					}
				}

				else if (alarmData is ArrAlarmInfor)
				{
					var arrAlarmPara = alarmData as ArrAlarmInfor;
					var obsDataInfo = ArrAlarmDataExchanged(arrAlarmPara);
					if (obsDataInfo != null)
					{
						return SendObservationData(obsDataInfo, this.config.SendAlarmData.Type, this.config.SendAlarmData.Version, this.config.SendAlarmData.Address);
					}
				}

				else if (alarmData is LifeAlarmInfor)
				{
					var lifeAlarmPara = alarmData as LifeAlarmInfor;
					var obsDataInfo = LifeAlarmDataExchanged(lifeAlarmPara);
					if (obsDataInfo != null)
					{
						return SendObservationData(obsDataInfo, this.config.SendAlarmData.Type, this.config.SendAlarmData.Version, this.config.SendAlarmData.Address);
					}
				}

				else if (alarmData is ParamAlarmInfor)
				{
					var paramAlarmPara = alarmData as ParamAlarmInfor;
					var obsDataInfo = ParamAlarmDataExchanged(paramAlarmPara);
					if (obsDataInfo != null)
					{
						return SendObservationData(obsDataInfo, this.config.SendAlarmData.Type, this.config.SendAlarmData.Version, this.config.SendAlarmData.Address);
					}
				}
			}
			catch (Exception ex)
			{
				logger.DataLog(GatewayLogLevels.errError, string.Format("Send alarm message error,\n{0}", ex.Message.ToString()));
			}
			
			// Reached when no alarm kind matches, when the converter returns null, or after a
			// logged exception.
			return false;
		}
		
		//Send observation data to HIS.
		private bool SendObservationData(ObsDataInfo obsDataInfo, string messageType, string version, string address)
		{
			bool result = false;
			// Only ORU_R01 and ORU_R40 are supported; any other configured type sends nothing and
			// returns false.
			switch (messageType)
			{
				case "ORU_R01":
					result = SendORU_R01(obsDataInfo, version, address);
					break;
				case "ORU_R40":
					result = SendORU_R40(obsDataInfo, version, address);

					break;
			}
			return result;
		}


		//Exchange technical alarm data from monitor to HIS.
		private ObsDataInfo TechAlarmDataExchanged(TechAlarmInfor techAlarmInfor)
		{
			try
			{
				// Only an active technical alarm is converted; when IsAlarm is false the method
				// returns null and SendAlarmMessage reports false.
				if (techAlarmInfor.techAlarm.IsAlarm)
				{
					var obsDataEntity = new ObsDataInfo();
					var techAlarmEntity = new ObservationResult();
					obsDataEntity.PatientInfo = techAlarmInfor.PatientInfor;
					obsDataEntity.DeviceInfo = techAlarmInfor.DeviceIpAndPort;
					obsDataEntity.ObsInfo = techAlarmInfor.techOtherInfo;
					// A non-zero ModuleType is looked up in the coding system. If that lookup
					// fails, the result entry is still added, with time, probability and flags but
					// without a code.
					if (techAlarmInfor.techAlarm.ModuleType != 0)
					{
						var codingEntity = GetCodingSystemParameterFromTag((uint)techAlarmInfor.techAlarm.ModuleType);
						if (codingEntity == null)
						{
							logger.DataLog(GatewayLogLevels.logInfo, "tech alarm load coding system info is null..");
						}
						else
						{
							techAlarmEntity.ValueType = codingEntity.DataType;
							techAlarmEntity.ObservationCode.Id = codingEntity.EncodeTags;
							techAlarmEntity.ObservationCode.Test = codingEntity.ParameterLabel;
							techAlarmEntity.ObservationCode.CodingSystem = codingEntity.EncodeSystem;
						}

						techAlarmEntity.ObservationDataAsTime = techAlarmInfor.techAlarm.TimeStamp;
						techAlarmEntity.Probability = techAlarmInfor.techAlarm.str;
						techAlarmEntity.AbnormalFlags = techAlarmInfor.techAlarm.unused.ToString();
						obsDataEntity.ObsResultList.Add(techAlarmEntity);
					}
					else
					{
						// When ModuleType is zero the code id becomes "0" and the alarm text
						// serves as the test name. Each path adds exactly one result entry.
						techAlarmEntity.ObservationCode.Id = techAlarmInfor.techAlarm.ModuleType.ToString();
						techAlarmEntity.ObservationCode.Test = techAlarmInfor.techAlarm.str;
						techAlarmEntity.ObservationDataAsTime = techAlarmInfor.techAlarm.TimeStamp;
						techAlarmEntity.AbnormalFlags = techAlarmInfor.techAlarm.unused.ToString();
						obsDataEntity.ObsResultList.Add(techAlarmEntity);
					}
					return obsDataEntity;
				}
			}
			catch (Exception ex)
			{
				logger.DataLog(GatewayLogLevels.errError, string.Format("Tech alarm data exchanged error:{0}\n{1}", ex.Message.ToString(), ex.StackTrace.ToString()));
			}
			return null;
		}

		//Exchange life alarm data from monitor to HIS.
		private ObsDataInfo LifeAlarmDataExchanged(LifeAlarmInfor lifeAlarmInfor)
		{
			try
			{
				ObsDataInfo obsDataEntity = new ObsDataInfo();
				obsDataEntity.PatientInfo = lifeAlarmInfor.PatientInfor;
				obsDataEntity.DeviceInfo = lifeAlarmInfor.DeviceIpAndPort;
				obsDataEntity.ObsInfo = lifeAlarmInfor.lifeOtherInfo;

				// The Type entry is added first, but only when Type is non-zero and its coding
				// lookup succeeds. Otherwise the list starts with the alarm-value entry.
				if (lifeAlarmInfor.lifeAlarm.LifeAlarmAttr.Type == null || lifeAlarmInfor.lifeAlarm.LifeAlarmAttr.Type == 0)
				{
					logger.DataLog(GatewayLogLevels.logInfo, "life alarm type error...");
				}
				else
				{
					var codingEntity = GetCodingSystemParameterFromTag(lifeAlarmInfor.lifeAlarm.LifeAlarmAttr.Type);
					if (codingEntity != null)
					{
						var typeEntity = new ObservationResult();
						typeEntity.ValueType = codingEntity.DataType;
						typeEntity.ObservationCode.Id = codingEntity.EncodeTags;
						typeEntity.ObservationCode.Test = codingEntity.ParameterLabel;
						typeEntity.ObservationCode.CodingSystem = codingEntity.EncodeSystem;
						obsDataEntity.ObsResultList.Add(typeEntity);
					}
				}

				var alarmTypeEntity = new ObservationResult();
				// Both entries take the same code from the AlarmType lookup. When AlarmType is
				// zero or the lookup fails, they are still added, but without a code.
				var alarmStartAndEndEntity = new ObservationResult();

				if (lifeAlarmInfor.lifeAlarm.LifeAlarmAttr.AlarmType == null || lifeAlarmInfor.lifeAlarm.LifeAlarmAttr.AlarmType == 0)
				{
					logger.DataLog(GatewayLogLevels.logInfo, "life alarm AlarmType error...");
				}
				else
				{
					var codingEntity = GetCodingSystemParameterFromTag((uint)lifeAlarmInfor.lifeAlarm.LifeAlarmAttr.AlarmType);
					if (codingEntity == null)
					{
						logger.DataLog(GatewayLogLevels.logInfo, "life alarm coding system error...");
					}
					else
					{
						alarmTypeEntity.ValueType = codingEntity.DataType;
						alarmTypeEntity.ObservationCode.Id = codingEntity.EncodeTags;
						alarmTypeEntity.ObservationCode.Test = codingEntity.ParameterLabel;
						alarmTypeEntity.ObservationCode.CodingSystem = codingEntity.EncodeSystem;

						alarmStartAndEndEntity.ValueType = codingEntity.DataType;
						alarmStartAndEndEntity.ObservationCode.Id = codingEntity.EncodeTags;
						alarmStartAndEndEntity.ObservationCode.Test = codingEntity.ParameterLabel;
						alarmStartAndEndEntity.ObservationCode.CodingSystem = codingEntity.EncodeSystem;
					}
				}
				// The alarm-value entry carries the value, time, upper and lower limits, switch
				// state as abnormal flags, and the alarm level as result status.
				alarmTypeEntity.ObservationValue.Add(lifeAlarmInfor.lifeAlarm.LifeAlarmAttr.Val);
				alarmTypeEntity.ObservationDataAsTime = lifeAlarmInfor.lifeAlarm.LifeAlarmAttr.TimeStamp;
				alarmTypeEntity.ReferencesRange.UpperLimit = lifeAlarmInfor.lifeAlarm.LifeAlarmAttr.Alarm.Upper;
				alarmTypeEntity.ReferencesRange.LowerLimit = lifeAlarmInfor.lifeAlarm.LifeAlarmAttr.Alarm.Lower;
				alarmTypeEntity.AbnormalFlags = lifeAlarmInfor.lifeAlarm.LifeAlarmAttr.Alarm.Switch;
				alarmTypeEntity.ObservationResultStatus = lifeAlarmInfor.lifeAlarm.LifeAlarmAttr.Alarm.Level.ToString();
				obsDataEntity.ObsResultList.Add(alarmTypeEntity);


				// The start/end entry says whether the alarm is being raised ("start", when
				// AddOrRemove is true) or cleared ("end").
				if (lifeAlarmInfor.lifeAlarm.AddOrRemove)
				{
					alarmStartAndEndEntity.ObservationValue.Add("start");
				}
				else
				{
					alarmStartAndEndEntity.ObservationValue.Add("end");
				}
				obsDataEntity.ObsResultList.Add(alarmStartAndEndEntity);

				// Parameter module observations are appended after the alarm entries, so the alarm
				// entries always come first in the result list.
				if(lifeAlarmInfor.ParaModuleList.Count > 0)
				{
					GetObserveList(ref obsDataEntity.ObsResultList, lifeAlarmInfor.ParaModuleList);
				}
				return obsDataEntity;
			}
			catch (Exception ex)
			{
				logger.DataLog(GatewayLogLevels.errError, string.Format("Send life alarm error:{0}\n{1}", ex.Message.ToString(), ex.StackTrace.ToString()));
			}
			return null;
		}

		//Exchange arr alarm data from monitor to HIS.
		private ObsDataInfo ArrAlarmDataExchanged(ArrAlarmInfor arrAlarmInfor)
		{
			try
			{
				ObsDataInfo obsDataEntity = new ObsDataInfo();
				obsDataEntity.PatientInfo = arrAlarmInfor.PatientInfor;
				obsDataEntity.DeviceInfo = arrAlarmInfor.DeviceIpAndPort;
				obsDataEntity.ObsInfo = arrAlarmInfor.arrOtherInfo;

				// Builds the same layout as the life alarm: an optional Type entry, then the value
				// entry, then the parameter module results. There is no start/end entry, and a
				// missing AlarmType is logged at error level.
				if (arrAlarmInfor.arrAlarm.ArrAlarmAttr.Type == null || arrAlarmInfor.arrAlarm.ArrAlarmAttr.Type == 0)
				{
					logger.DataLog(GatewayLogLevels.logInfo, "arr alarm type is null...");
				}
				else
				{
					var typeEntity = new ObservationResult();
					var codingEntity = GetCodingSystemParameterFromTag(arrAlarmInfor.arrAlarm.ArrAlarmAttr.Type);
					if (codingEntity != null)
					{
						typeEntity.ValueType = codingEntity.DataType;
						typeEntity.ObservationCode.Id = codingEntity.EncodeTags;
						typeEntity.ObservationCode.Test = codingEntity.ParameterLabel;
						typeEntity.ObservationCode.CodingSystem = codingEntity.EncodeSystem;
						obsDataEntity.ObsResultList.Add(typeEntity);
					}
				}

				// The value entry is added even when AlarmType is missing or has no coding; in
				// that case it has no observation code.
				var alarmTypeEntity = new ObservationResult();
				if (arrAlarmInfor.arrAlarm.ArrAlarmAttr.AlarmType == null || arrAlarmInfor.arrAlarm.ArrAlarmAttr.AlarmType == 0)
				{
					logger.DataLog(GatewayLogLevels.errError, "arr alarm AlarmType error...");
				}
				else
				{
					var codingEntity = GetCodingSystemParameterFromTag((uint)arrAlarmInfor.arrAlarm.ArrAlarmAttr.AlarmType);
					if (codingEntity == null)
					{
						logger.DataLog(GatewayLogLevels.logInfo, " arr alarm coding system error...");
					}
					else
					{
						alarmTypeEntity.ValueType = codingEntity.DataType;
						alarmTypeEntity.ObservationCode.Id = codingEntity.EncodeTags;
						alarmTypeEntity.ObservationCode.Test = codingEntity.ParameterLabel;
						alarmTypeEntity.ObservationCode.CodingSystem = codingEntity.EncodeSystem;
					}
				}
				alarmTypeEntity.ObservationValue.Add(arrAlarmInfor.arrAlarm.ArrAlarmAttr.Val);
				alarmTypeEntity.ObservationDataAsTime = arrAlarmInfor.arrAlarm.ArrAlarmAttr.TimeStamp;
				alarmTypeEntity.ReferencesRange.UpperLimit = arrAlarmInfor.arrAlarm.ArrAlarmAttr.Alarm.Upper;
				alarmTypeEntity.ReferencesRange.LowerLimit = arrAlarmInfor.arrAlarm.ArrAlarmAttr.Alarm.Lower;
				alarmTypeEntity.AbnormalFlags = arrAlarmInfor.arrAlarm.ArrAlarmAttr.Alarm.Switch;
				alarmTypeEntity.ObservationResultStatus = arrAlarmInfor.arrAlarm.ArrAlarmAttr.Alarm.Level.ToString();
				obsDataEntity.ObsResultList.Add(alarmTypeEntity);

				if (arrAlarmInfor.ParaModuleList.Count > 0)
				{
					GetObserveList(ref obsDataEntity.ObsResultList, arrAlarmInfor.ParaModuleList);
				}
				return obsDataEntity;
			}
			catch (Exception ex)
			{
				// Any exception is logged with its stack trace, and null is returned, so
				// SendAlarmMessage returns false.
				logger.DataLog(GatewayLogLevels.errError, string.Format("Send arr alarm error:{0}\n{1}", ex.Message.ToString(), ex.StackTrace.ToString()));
			}
			return null;
		}
	}
}
