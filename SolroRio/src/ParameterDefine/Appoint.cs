using System;
using System.Collections;

namespace SolroRio.ParameterDefine
{
    /// <summary>
    /// 病人预约信息
    /// </summary>
    public class AppointInfor
    {
        /// <summary>
        /// Default order: type New, appointment type Normal, with every person object and the
        /// header already created so callers can set fields at once.
        /// </summary>
        public AppointInfor()
        {
            patientInfor=new PatInfor();
            AppointDoctor = new Person();
            DiagnoseDoctor = new Person();
            ExamDoctor = new Person();
            Technician = new Person();
            // The fully qualified enum name is needed because the property OrderType hides the
            // type of the same name here.
            this.OrderType = SolroRio.OrderType.New;
            this.AppointType=SolroRio.AppointType.Normal;
            messageData=new HL7BaseInfo();
        }
        /// <summary>
        /// Same as the default constructor but with the given order type. Any later change to the
        /// defaults must be made in both.
        /// </summary>
        public AppointInfor(OrderType orderTypeIn)
        {
            patientInfor = new PatInfor();
            AppointDoctor = new Person();
            DiagnoseDoctor = new Person();
            ExamDoctor = new Person();
            Technician = new Person();
            this.OrderType = orderTypeIn;
            this.AppointType = SolroRio.AppointType.Normal;
            messageData = new HL7BaseInfo();
        }
        /// <summary>
        /// 订单类型
        /// </summary>
        public OrderType OrderType
        { get; set; }
        /// <summary>
        /// 预约类型
        /// </summary>
        public AppointType AppointType
        { get; set; }
        /// <summary>
        /// 病人信息
        /// </summary>
        public PatInfor patientInfor
        {
            // Set in both constructors, but a caller can still assign null through the public
            // setter.
            get; set; 
        }
        /// <summary>
        /// 预约单ID
        /// </summary>
        public string appointId
        {
            // Left null until a caller sets it.
            get; set;
        }
        /// <summary>
        /// 预约检查时长
        /// </summary>
        public double? ExamDuration { get; set; }
        /// <summary>
        /// 预约检查时长单位
        /// </summary>
        public string ExamDurationUnit { get; set; }
        /// <summary>
        /// 预约医生 开单医师
        /// </summary>
        public Person AppointDoctor
        { get; set; }
        /// <summary>
        /// 预约原因
        /// </summary>
        public string AppointReason { get; set; }
        /// <summary>
        /// 申请科室
        /// </summary>
        public string RequestDept { get; set; }
        /// <summary>
        /// 检查科室
        /// </summary>
        public string ExamDept { get; set; }
        /// <summary>
        /// 预约时间
        /// </summary>
        public DateTime? ExamTime { get; set; }
        /// <summary>
        /// 预约检查类型
        /// </summary>
        public string ExamType { get; set; }
        /// <summary>
        /// 预约检查项目
        /// </summary>
        public string ExamItem { get; set; }
        /// <summary>
        /// 楼层信息
        /// </summary>
        public string Floor { get; set; }
        /// <summary>
        /// 房间号
        /// </summary>
        public string RoomNo { get; set; }
        /// <summary>
        /// 床位号
        /// </summary>
        public string BedNo { get; set; }
        /// <summary>
        /// 预约检查设备
        /// </summary>
        public string ExamDevice { get; set; }
        /// <summary>
        /// 生效时间
        /// </summary>
        public DateTime? EffectiveDate { get; set; }
        /// <summary>
        /// 失效时间
        /// </summary>
        public DateTime? ExpirationDate { get; set; }
        /// <summary>
        /// 血压 无创/有创
        /// </summary>
        public string BloodPressure { get; set; }
        /// <summary>
        /// 备档唯一标志
        /// </summary>
        public string Testament { get; set; }
        /// <summary>
        /// 费用 收费明细
        /// </summary>
        public string Charge { get; set; }
        /// <summary>
        /// 保留字段1
        /// </summary>
        public string Define1 { get; set; }
        /// <summary>
        /// 保留字段2
        /// </summary>
        public string Define2 { get; set; }
        /// <summary>
        /// 补充注释
        /// </summary>
        public string Comment { get; set; }
        
        /// <summary>
        /// 其他属性 备用
        /// </summary>
        public Hashtable OtherInfor { get; set; }
        /// <summary>
        /// 信息头
        /// </summary>
        public HL7BaseInfo messageData { get; set; }
        /// <summary>
        /// 诊断医师
        /// </summary>
        public Person DiagnoseDoctor;
        /// <summary>
        /// 检查医师
        /// </summary>
        public Person ExamDoctor;
        /// <summary>
        /// 技师
        /// </summary>
        public Person Technician;
    }
    /// <summary>
    /// Empty placeholder type.
    /// </summary>
    public class OrderResponseInfor
    {
        public OrderResponseInfor()
        {

        }
    }
}
