namespace SolroRio.ParameterDefine
{
    /// <summary>
    /// Remote control request parsed from a message. ControlMode defaults to OTHER_Mode until a
    /// known mode is set.
    /// </summary>
    public class DoubleControlResult
    {
        public string DestInfor;
        public string MessageControlId;
        public string MessageVersion;

        /// <summary>
        /// 床位号
        /// </summary>
        public string Bedno;
        /// <summary>
        /// 调整方式
        /// </summary>
        public DCType ControlMode;
        /// <summary>
        /// 参数报警
        /// </summary>
        public DCAlarmParam SetParaLevelInfor;
        public SetNIBPMeasure SetNibpInfor;
        /// <summary>
        /// Creates both setting objects, so the alarm and NIBP parts are never null whichever mode
        /// applies.
        /// </summary>
        public DoubleControlResult()
        {
            SetParaLevelInfor = new DCAlarmParam();
            SetNibpInfor = new SetNIBPMeasure();
            ControlMode = DCType.OTHER_Mode;
        }
    }

    /// <summary>
    /// Alarm-limit change. The limit and switch values stay text, as carried in the message.
    /// </summary>
    public class DCAlarmParam
    {
        /// <summary>
        /// 参数类型
        /// </summary>
        public uint? ParamType;
        /// <summary>
        /// 报警设置
        /// </summary>
        public string LevelOrVal;
        /// <summary>
        /// 报警开关 on off
        /// </summary>
        public string Enable;
        /// <summary>
        /// 低限
        /// </summary>
        public string LimitLower;
        /// <summary>
        /// 高限
        /// </summary>
        public string LimitUpper;
    }

    /// <summary>
    /// NIBP setting. The mode defaults to manual, and TimeInterval is text that stays null when not
    /// given.
    /// </summary>
    public class SetNIBPMeasure
    {
        /// <summary>
        /// 血压设置
        /// </summary>
        public SetNIBPMethod NibpMode;
        /// <summary>
        /// 测量间隔
        /// </summary>
        public string TimeInterval;
        /// <summary>
        /// Manual is the mode used unless a request sets another one.
        /// </summary>
        public SetNIBPMeasure()
        {
            NibpMode = SetNIBPMethod.MEASUREMENT_MANUAL;
        }
    }
}
