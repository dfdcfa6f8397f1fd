namespace SolroRio.ParameterDefine
{
    /// <summary>
    /// //入院/出院/转病人
    /// </summary>
    public class AdmitInfor
    {
        /// <summary>
        /// 信息
        /// </summary>
        public HL7BaseInfo messageInfor;

        /// <summary>
        /// 病人信息
        /// </summary>
        public PatInfor patientInfor;

        /// <summary>
        /// 设备信息
        /// </summary>
        public DeviceData deviceInfor;

        /// <summary>
        /// 合并患者
        /// </summary>
        public MrgPatInfor mrgPatInfor;


        /// <summary>
        /// 初始化
        /// </summary>
        public AdmitInfor()
        {
            // All parts start non-null, so a message builder can fill fields without null checks.
            patientInfor=new PatInfor();
            deviceInfor = new DeviceData();
            messageInfor = new HL7BaseInfo();
            //合并患者初始化
            mrgPatInfor = new MrgPatInfor();
        }
    }
}
