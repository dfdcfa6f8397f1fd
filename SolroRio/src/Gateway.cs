/*
 * Declares the contract of the HIS gateway: abstract outbound methods, most of them returning
 * bool, which a derived class implements, and eleven public delegate fields through which that
 * class hands received data, acknowledgements and errors on to the application. The delegates that
 * return bool, string or DeviceInforList carry the application's answer back to the gateway, so a
 * handler's return value is part of the exchange rather than a bare notification. Nothing here
 * fixes when the handlers are invoked or whether Init must run before the Send calls; that is left
 * to the derived class.
 */
using System.Collections.Generic;
using SolroRio.ParameterDefine;

namespace SolroRio
{
    public delegate void SendErrorHandler(ErrorType errorType, string id, string errorInfo);
    public delegate bool GetQueryResultHandler(QueryResult result);
    public delegate bool GetPatientInforHandler(AdmitInfor admitInfor);
    public delegate bool GetAppointInforHandler(AppointInfor appointInfor);
    public delegate string GetSummaryInforHandler(RetrieveSpecificInfo summaryInfo);
    public delegate string GetDocumentInforHandler(RetrieveDocumentInfo documentInfo);
    public delegate bool GetDataSubscribeOrQueryHandler(QueryParameter queryParameter);
    public delegate DeviceInforList QueryDevicListHandler();
    public delegate DeviceInforList QueryDevicDataListHandler(DeviceQueryList queryParameter);
    public delegate void ReceiveReportDataHandler(ReportInfor reportInfor);
    public delegate void ReceiveAcknowledgeHandler(AcknownledgemenType ackType, string cmdId, string textMessage);

    /// <summary>
    /// The gateway between the workstation and the HIS: what a caller sends through it, and the
    /// handlers through which it hands on what it receives. The handlers are fields, as the
    /// gateway that derives from this class calls them itself.
    /// </summary>
    public abstract class Gateway
    {
        /// <summary>
        /// These are plain fields, not events: any holder of the gateway may assign or invoke them,
        /// = replaces whatever handler was there, and an unassigned field is null, so invoking it
        /// without a check throws NullReferenceException. If several handlers are combined with +=,
        /// a delegate with a return value yields only the last handler's result.
        /// </summary>
        public SendErrorHandler SendError;
        public GetQueryResultHandler GetQueryResult;
        public GetPatientInforHandler GetPatientInfor;
        public GetAppointInforHandler GetAppointInfor;
        public GetSummaryInforHandler GetSummaryInfor;
        public GetDocumentInforHandler GetDocumentInfor;
        public GetDataSubscribeOrQueryHandler GetDataSubscribeOrQuery;
        public QueryDevicListHandler QueryDevicList;
        public QueryDevicDataListHandler QueryDevicDataList;
        public ReceiveReportDataHandler ReceiveReportData;
        public ReceiveAcknowledgeHandler ReceiveAcknowledge;

        public abstract void Init();
        public abstract void Stop();
        public abstract bool SendReport(ReportInfor report);
        public abstract bool SendRealTimeData(RTParamInfor dataInfor);
        /// <summary>
        /// Generic so any alarm type can be passed in; an override must itself be generic over T
        /// and may not add constraints, so the implementation has to handle whatever T it receives.
        /// </summary>
        public abstract bool SendAlarmData<T>(T alarmData);
        public abstract bool SendQueryInfor(QueryCondition condition);
        public abstract bool SendPatientInfo(AdmitInfor admitInfor);
        public abstract bool SendAppointOrderResponse(OrderResponseInfor orderResponseInfor);
        public abstract bool SendAppointmentNotification(AppointInfor appointInfo);
        public abstract bool SendOrderManagement(AppointInfor appointInfo);
        public abstract bool SendProcedureScheduled(AppointInfor appointInfo);
        public abstract bool SendChargePosted();
        public abstract bool SendAcknowledgeInfo(HL7BaseInfo message, AcknownledgemenType ackType, string textMessage);
        public abstract void SendFailedDisConnected();
        public abstract bool ChangeServerSetting(Dictionary<string, string> hisInfo);
        public abstract bool DisplayServerSetting(Dictionary<string, string> hisInfo);
        public abstract bool GetConnectStatus();
    }
}
