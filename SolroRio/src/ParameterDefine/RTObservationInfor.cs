using System;
using System.Collections.Generic;

namespace SolroRio.ParameterDefine
{
    /// <summary>
    /// 观察请求信息
    /// </summary>
    public class ObservationInfor
    {
        /// <summary>
        /// Creates the person objects and service identifier. All other OBR fields start null.
        /// </summary>
        public ObservationInfor()
        {
            Technician = new Person();
            OrderingProvider = new Person();
            UniversalServerName = new ObservationID();
        }
        /// <summary>
        /// 顺序号（方法论表202内编码）OBR段1
        /// </summary>
        public string Set_Id
        { get; set; }
        /// <summary>
        /// 申请单号
        /// 由设备产生(编码和体温单对应）deviceName+membership+serialNumber+"_"+tempNo OBR段2
        /// </summary>
        public string PlacerOrderNumber
        { get; set; }
        /// <summary>
        /// 请求模式（翻页/内容）参考edi安全方式规范 OBR段3
        /// </summary>
        public string FillerOrderNumber
        { get; set; }
        /// <summary>
        /// 服务标识符通用的产品服务数据字典 OBR段4
        /// </summary>
        public ObservationID UniversalServerName
        { get; set; }
        /// <summary>
        /// 优先级 OBR段5
        /// </summary>
        public string Priority_OBR
        { get; set; }
        /// <summary>
        /// 请求日期时间 OBR段6
        /// 插入/选择相应内容的测量时间（问题是WD的时间和记录模式实时时间要相同）
        /// </summary>
        public DateTime? RequestedDataOrTime
        { get; set; }
        /// <summary>
        /// 观察日期/时间
        /// </summary>
        public DateTime? ObservDataOrTime
        { get; set; }
        /// <summary>
        /// 观察结束日期/时间 OBR段8
        /// </summary>
        public DateTime? ObservEndDataOrTime
        { get; set; }
        /// <summary>
        ///  收集体积 OBR段10
        /// </summary>
        public string CollectionVolume
        { get; set; }
        /// <summary>
        /// 收集者标识符 OBR段11
        /// </summary>
        public string CollectorIdentifier
        { get; set; }
        /// <summary>
        /// 标本行动代码——New Order Discontinued 订单取消——Reduce Order OBR段12
        /// </summary>
        public string SpecimenActionCode
        { get; set; }
        /// <summary>
        /// OBR段13
        /// </summary>
        public string DangerCode
        { get; set; }
        /// <summary>
        /// 相关临床资料 OBR段14
        /// </summary>
        public string RelevClinicalInfo
        { get; set; }
        /// <summary>
        /// 收到标本日期时间 OBR段15 
        /// </summary>
        public DateTime? SpecimenReceivedDateOrTime
        { get; set; }
        /// <summary>
        /// 标本来源 OBR段16
        /// </summary>
        public string SpecimenSource
        { get; set; }
        /// <summary>
        /// 订购提供者 OBR段17 
        /// 16 OBR填写什么?字段类型:XCN医生姓名+ID（按事件八XCN输入规范输入）
        /// //第一个OBX的DataTime必须对应整个List的最大值，依次访问每个OBX的datatime，使first OBX最大
        /// </summary>
        public Person OrderingProvider
        { get; set; }
        /// <summary>
        /// 订单呼叫电话号码 OBR段18
        /// </summary>
        public string OrderCallbackPhoneNumber
        { get; set; }
        /// <summary>
        /// 下订单者字段1 OBR段19
        /// </summary>
        public string PlacerField1
        { get; set; }
        /// <summary>
        /// 从日志中删除数据控制 OBR段19 选择病人传档数据
        /// </summary>
        public string PlacerField2
        { get; set; }
        /// <summary>
        /// 下单者字段2 OBR段20
        /// </summary>
        public string FillerField1
        { get; set; }
        /// <summary>
        /// 检索特定参数上下边界时间判断符
        /// </summary>
        public string FillerField2
        { get; set; }

        /// <summary>
        /// These OBR fields are carried as given. The nullable time is null when missing.
        /// </summary>
        public DateTime? ResultStatusDataOrTime
        { get; set; }

        public string ChargeToPractice
        { get; set; }

        public string DiagnosticServSectID
        { get; set; }

        public string ResultStatus
        { get; set; }

        public string ParentResult
        { get; set; }

        public string QuantityOrTiming
        { get; set; }

        public string ReasonForStudy
        { get; set; }

        /// <summary>
        /// 技师
        /// </summary>
        public Person Technician
        { get; set; }
    }

    /// <summary>
    /// 观察结果
    /// </summary>
    public class ObservationResult
    {
        /// <summary>
        /// OBX段1 索引从1开始
        /// </summary>
        public string OrdinalNumber;
       
        /// <summary>
        /// OBX段2 值类型
        /// </summary>
        public string ValueType;
       
        /// <summary>
        /// OBX段3 观察标识符
        /// </summary>
        public ObservationID ObservationCode;
        
        /// <summary>
        /// OBX段4 观察子ID
        /// </summary>
        public string ObservationSubId;
        
        /// <summary>
        /// OBX段5 观察值
        /// </summary>
        public List<string> ObservationValue;
        
        /// <summary>
        /// OBX段6 单位 代码用于几个参数
        /// </summary>
        public ObservationID Units;
        
        /// <summary>
        /// OBX段7 参考范围(可能通过补充设置)
        /// </summary>
        public ObservationRange ReferencesRange;
        
        /// <summary>
        /// OBX段8异常标志
        /// 根据参数的报警和风险级别(HL7状态标志规范格式的简短内容)
        /// </summary>
        public string AbnormalFlags;
        
        /// <summary> 
        /// OBX段9可能根据警报S(小，至少2级报警+有/无病人报警)_ M（中，一般告警+有/无3病人报警）_ L（大）
        /// //OBX9也可能不确定按等级M、L、S排序
        /// </summary>
        public string Probability;
        
        /// <summary>
        /// OBX段10测试报警标志
        /// </summary>
        public string AbnormalTest;
        
        /// <summary>
        ///            OBX段11观察结果状态
        ///           最终价值。只有有效的结果注意在过去的14天，中间报告，其次，支持/有效数字注意事项
        /// </summary>
        public string ObservationResultStatus;
        
        /// <summary>
        /// OBX段14最后观察值的日期和时间   事件1最后时间
        /// </summary>
        public DateTime? DataLastObservationValue;
        
        /// <summary>
        /// OBX段16 定义检查内容
        /// 定义该观察的可选的用户编辑对比方法，设置其他限制访问手册等
        /// 当设置时，OBR－26产物部分中的定义检查部分应予以答复与积极的病人，病人已设置或病区（年代相同）。只有（措施）。
        /// </summary>
        public string DefineCheckAccess;
        
        /// <summary>
        /// OBX段19观察数据时间 里面存value的update时刻时间
        /// </summary>
        public DateTime? ObservationDataAsTime;
        
        /// <summary>
        /// OBX段23 生产公司ID
        /// 1、参数不支持、无测量；25放空2.2系列不无效的设备和设备支持的价值3、参数已丢失，不值设置或没有接触的病人，使其在过去的14天病人退出后变得无效
        /// </summary>
        public string ProductorsId;
        
        /// <summary>
        /// OBX段25 观察用户 XCN变量输入规范，医生姓名+ID
        /// </summary>
        public Person ObservationUser;

        /// <summary>
        /// OBX段26 观察方式
        /// </summary>
        public ObservationID ObservationMethod;

        /// <summary>
        /// //一个参数的一次数据上传中OBX所有的值大小应相等，OBX本身的TIMESTAMP[0]、DATASTATE结合起来是判断该包是否为较新数据的依据，前一包数据的DataState判断是否需要更新值（确认判断方式）
        /// </summary>
        public ObservationResult()
        {
            // Every composite and the value list are created, so an empty OBX has zero values, not
            // null ones.
            ObservationCode=new ObservationID();
            Units=new ObservationID();
            ObservationMethod=new ObservationID();
            ReferencesRange = new ObservationRange();
            ObservationValue=new List<string>();
            ObservationUser=new Person();
        }
    }
}
