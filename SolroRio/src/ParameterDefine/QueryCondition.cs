using System;
using System.Collections.Generic;

namespace SolroRio.ParameterDefine
{
    /// <summary>
    /// 查询黑盒数据时的条件
    /// </summary>
    public class QueryCondition
    {
        /// <summary>
        /// Only the condition list is created. maxQuantity null means no limit was given.
        /// </summary>
        public QueryCondition()
        {
            queryInfor = new List<QueryInfor>();
        }
        /// <summary>
        /// 消息查询到的时间
        /// </summary>
        public DateTime QueryTime;
        /// <summary>
        /// 查询ID
        /// </summary>
        public string queryId;
        /// <summary>
        /// 查询属性(0到所有1时间范围)
        /// </summary>
        public QueryProperty queryProperty;
        /// <summary>
        /// 从永久日志中最多查询多少条数据
        /// </summary>
        public int? maxQuantity;
        /// <summary>
        /// 查询条件
        /// </summary>
        public List<QueryInfor> queryInfor;

        /// <summary>
        /// Stays null until a caller sets it.
        /// </summary>
        public string queryMessageId;


    }
    /// <summary>
    /// 具体查询条件
    /// </summary>
    public class QueryInfor
    {
        /// <summary>
        /// 查询类型
        /// </summary>
        public QueryType queryType;
        /// <summary>
        /// The value to match for queryType.
        /// </summary>
        public string Value
        { get; set; }
        /// <summary>
        /// 目的域
        /// </summary>
        public string Domain
        { get; set; }
        /// <summary>
        /// 其他域(空/所有域，除目的域)
        /// </summary>
        public List<string> UnDomains
        { get; set; }

        /// <summary>
        /// Starts with an empty list, which per the remark above means all domains except the
        /// target one.
        /// </summary>
        public QueryInfor()
        {
            UnDomains = new List<string>();
        }
    }

    /// <summary>
    /// 查询参数
    /// </summary>
    public class QueryParameter
    {
        /// <summary>
        /// Creates the composite members, so only the plain strings and the two timestamps start
        /// null.
        /// </summary>
        public QueryParameter()
        {
            MessageQueryName=new ObservationID();
            DeviceClass=new List<ObservationID>();
            ParameterClass=new List<ObservationID>();
            this.PatientLocation = new PatientLocation();
            messageData=new HL7BaseInfo();
        }
        /// <summary>
        /// 查询名称 MSH 9.2
        /// </summary>
        public ObservationID MessageQueryName;
        /// <summary>
        /// 查询标签 QRD段1处
        /// </summary>
        public string QueryTag;
        /// <summary>
        /// 病人ID QRD段8处
        /// </summary>
        public string PatientId;
        /// <summary>
        /// 病人位置信息 QRD段8处
        /// </summary>
        public PatientLocation PatientLocation;
        /// <summary>
        /// 操作起始时间 0-查询开始时间 0-k服务中订阅开始时间
        /// QRF段1处
        /// </summary>
        public DateTime? StartDateTime;
        /// <summary>
        /// 操作码 QRF段8处 C/D UUID/T 
        /// 添加delete：点击确认按钮
        /// UUID：ALL
        /// </summary>
        public string ActionCode;
        /// <summary>
        /// 操作结束时间 0-当前结束时间 0-k服务中订阅结束时间
        /// QRF段9处
        /// </summary>
        public DateTime? EndDateTime;
        /// <summary>
        /// 操作间隔（天、时、分、秒） QRF段12处
        /// 查询或k服务筛选用不到
        /// </summary>
        public string Interval;
        /// <summary>
        /// 参数分类 OBX段15.5
        /// 若不为空、则不用OBX的0-ALL
        /// 0-ALL
        /// </summary>
        public List<ObservationID> ParameterClass;
        /// <summary>
        /// 设备分类 RCP段1.9.5处
        /// 若不为空、则不用OBX查询的DEV-ALL
        /// DEV-ALL
        /// </summary>
        public List<ObservationID> DeviceClass;

        /// <summary>
        /// Both stay null until a caller sets them.
        /// </summary>
        public string DeviceStatus;
        public string DeviceSettings;

        /// <summary>
        /// Header data for the reply. It is created in the constructor.
        /// </summary>
        public HL7BaseInfo messageData;
    }
    /// <summary>
    /// 检索特定参数数据
    /// </summary>
    public class RetrieveSpecificInfo
    {
        /// <summary>
        /// 病人ID
        /// </summary>
        public PatientIdentifier patientID
        { get; set; }
        /// <summary>
        /// 下边界时间
        /// </summary>
        public DateTime? lowerDateTime
        { get; set; }
        /// <summary>
        /// 上边界时间
        /// </summary>
        public DateTime? upperDateTime { get; set; }
        /// <summary>
        /// 最近多少次结果
        /// </summary>
        public int? mostRecentResults
        { get; set; }
        /// <summary>
        /// Only patientID is created. Null bounds or a null count mean the caller gave none.
        /// </summary>
        public RetrieveSpecificInfo()
        {
            patientID=new PatientIdentifier();
        }

    }
    /// <summary>
    /// 检索文档
    /// </summary>
    public class RetrieveDocumentInfo
    {
        /// <summary>
        /// 文档ID/ALL
        /// </summary>
        public string documentUID
        { get; set; }
        /// <summary>
        /// 期望格式
        /// </summary>
        public string preferredContentType
        { get; set; }
    }
}
