using System;

namespace SolroRio.ParameterDefine
{
    /// <summary>
    /// 唯一ID结构体
    /// </summary>
    public class ObservationID
    {
        /// <summary>
        /// 标识符
        /// </summary>
        public string Id;
        /// <summary>
        /// 含义
        /// </summary>
        public string Test;
        /// <summary>
        /// Coding system
        /// </summary>
        public string CodingSystem;
    }
    /// <summary>
    /// 范围
    /// </summary>
    public class ObservationRange
    {
        /// <summary>
        /// 上限
        /// </summary>
        public string UpperLimit;
        /// <summary>
        /// 下限
        /// </summary>
        public string LowerLimit;
    }
    /// <summary>
    /// 组
    /// </summary>
    public class OrderGroup
    {
        /// <summary>
        /// 订单控制
        /// </summary>
        public string OrderControl;
        /// <summary>
        /// 组标识符
        /// </summary>
        public string PlacerGroupNumber;
        /// <summary>
        /// 订单的实际事务处理时间
        /// </summary>
        public DateTime? DateTimeofTransaction;
    }
    /// <summary>
    /// 病人地址
    /// </summary>
    public class PatientAddress
    {
        /// <summary>
        /// Street Address/序号
        /// </summary>
        public string StreetAddress
        { get; set; }
        /// <summary>
        /// address
        /// </summary>
        public string OtherDesignation
        { get; set; }
        /// <summary>
        /// 城市
        /// </summary>
        public string City
        { get; set; }
        /// <summary>
        ///州或省
        /// </summary>
        public string StateOrProvince
        { get; set; }
        /// <summary>
        ///Zip or City 邮政编码
        /// </summary>
        public string ZipCode
        { get; set; }
        /// <summary>
        ///国家 //患者的SSN（SSN Number - Patient）（Optional）家里电话 事件1均为空
        /// </summary>
        public string Country
        { get; set; }
        /// <summary>
        ///县或教区代码
        /// </summary>
        public string CountyOrParishCode
        { get; set; }
    }
    /// <summary>
    /// 病人标识
    /// </summary>
    public class PatientIdentifier
    {
        /// <summary>
        /// 标识
        /// </summary>
        public string Id
        { get; set; }
        /// <summary>
        /// 校验位
        /// </summary>
        public string CheckDigit
        { get; set; }
        /// <summary>
        /// 执法当局的代码
        /// </summary>
        public string CodeID
        { get; set; }
        /// <summary>
        /// 接收认证人员 唯一标识/加密秘钥
        /// </summary>
        public DeviceData AssignAuthority
        { get; set; }
        /// <summary>
        /// TYPE 类型 默认“PT”
        /// </summary>
        public string IDTypeCode
        { get; set; }
        /// <summary>
        /// facility 设备
        /// </summary>
        public DeviceData AssignFacility
        { get; set; }
        /// <summary>
        /// Both authority and facility are created, so nested ID and Info can be set without null
        /// checks.
        /// </summary>
        public PatientIdentifier()
        {
            AssignAuthority=new DeviceData();
            AssignFacility=new DeviceData();
        }
    }
   /// <summary>
    /// 病人位置信息
   /// </summary>
    public class PatientLocation
    {
        /// <summary>
        /// 建筑物
        /// </summary>
        public string Building;
        /// <summary>
        /// 楼层
        /// </summary>
         public string Floor;
        /// <summary>
        /// 区域
        /// </summary>
         public string Region;
        /// <summary>
        /// 普通病房
        /// </summary>
        public string PointOfCare
        { get; set; }
        /// <summary>
        /// 房间号
        /// </summary>
        public string RoomNo
        { get; set; }
        /// <summary>
        /// 床位号
        /// </summary>
        public string BedNo
        { get; set; }
        /// <summary>
        /// 科室
        /// </summary>
        public string Department
        { get; set; }
    }
}
