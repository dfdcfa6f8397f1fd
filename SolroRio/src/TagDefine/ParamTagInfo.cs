namespace SolroRio.TagDefine
{
#pragma warning disable IDE1006 // 命名样式
    /// <summary>
    /// 报警标签异常复位属性
    /// </summary>
    enum TAG_ALARM_INFO_ATTRIBUTE
    {
        /// <summary>
        /// 开关
        /// </summary>
        TAG_ALARM_ATTRIBUTE_SWITCH = 0x0,

        /// <summary>
        /// 类型
        /// </summary>
        TAG_ALARM_ATTRIBUTE_TYPE = 0x1,

        /// <summary>
        /// 级别
        /// </summary>
        TAG_ALARM_ATTRIBUTE_LEVEL = 0x2,

        /// <summary>
        /// 关联文件 - 字符串
        /// </summary>
        TAG_ALARM_ATTRIBUTE_STRING = 0x3,

        /// <summary>
        /// 低
        /// </summary>
        TAG_ALARM_ATTRIBUTE_LEVEL_LOW = 24,

        /// <summary>
        /// 中
        /// </summary>
        TAG_ALARM_ATTRIBUTE_LEVEL_MID = 25,

        /// <summary>
        /// 高
        /// </summary>
        TAG_ALARM_ATTRIBUTE_LEVEL_HIGH = 26,

        /// <summary>
        /// 提示信息
        /// </summary>
        TAG_ALARM_ATTRIBUTE_LEVEL_HINT_INFO = 27,

        /// <summary>
        /// 关闭
        /// </summary>
        TAG_ALARM_ATTRIBUTE_SWITCH_DISABLE = 32,
        /// <summary>
        /// 开启
        /// </summary>
        TAG_ALARM_ATTRIBUTE_SWITCH_ENABLE = 33,

        /// <summary>
        /// 生理报警持续时间
        /// </summary>
        TAG_PHYSI_ALARM_GE_KEEP_TIME = 100,

        /// <summary>
        /// 生理报警持续最大时间
        /// </summary>
        TAG_PHYSI_ALARM_GE_KEEP_MAX_TIME = 101,

        /// <summary>
        /// 生理报警持续最小时间
        /// </summary>
        TAG_PHYSI_ALARM_GE_KEEP_MIN_TIME = 102,

        /// <summary>
        /// 生理报警铃声标题
        /// </summary>
        TAG_PHYSI_ALARM_GE_LEVEL = 110,

        /// <summary>
        /// 生理报警铃声标题
        /// </summary>
        TAG_PHYSI_ALARM_GE_LEVEL_MAX = 111,

        /// <summary>
        /// 生理报警铃声标题
        /// </summary>
        TAG_PHYSI_ALARM_GE_LEVEL_MIN = 112,

        /// <summary>
        /// 技术报警铃声标题
        /// </summary>
        TAG_TECH_ALARM_GE_LEVEL = 120,

        /// <summary>
        /// 技术报警铃声标题
        /// </summary>
        TAG_TECH_ALARM_GE_MAX_LEVEL = 121,

        /// <summary>
        /// 技术报警铃声标题
        /// </summary>
        TAG_TECH_ALARM_GE_MIN_LEVEL = 122,

        /// <summary>
        /// 技术报警持续时间
        /// </summary>
        TAG_TECH_ALARM_GE_KEEP_TIME = 130,

        /// <summary>
        /// 技术报警持续最大时间
        /// </summary>
        TAG_TECH_ALARM_GE_KEEP_MAX_TIME = 131,

        /// <summary>
        /// 技术报警持续最小时间
        /// </summary>
        TAG_TECH_ALARM_GE_KEEP_MIN_TIME = 132,

        /// <summary>
        /// 是否关闭声音
        /// </summary>
        TAG_TECH_ALARM_GE_ENABLE = 140,

        /// <summary>
        /// 胎心率上限报警
        /// </summary>
        TAG_ALARM_FHR_ENABLE = 0xc8,
        /// <summary>
        /// 胎心率上限报警启用状态
        /// </summary>
        TAG_ALARM_FHR_ALARM_LEVEL = 0xc9,
        /// <summary>
        /// 胎心率上限报警
        /// </summary>
        TAG_ALARM_FHR_DEFAULT_KEEP = 0xca,
        /// <summary>
        /// 胎心率上限报警
        /// </summary>
        TAG_ALARM_FHR_KEEP_MAX = 300,
        /// <summary>
        /// 胎心率上限报警
        /// </summary>
        TAG_ALARM_FHR_KEEP_MIN = 301,
        /// <summary>
        /// 胎心率上限报警
        /// </summary>
        TAG_ALARM_FHR_LOW_LIMIT_VALUE = 0xcb,
        /// <summary>
        /// 胎心率上限报警
        /// </summary>
        TAG_ALARM_FHR_LOW_LIMIT_MIN = 0xcc,
        /// <summary>
        /// 胎心率上限报警
        /// </summary>
        TAG_ALARM_FHR_LOW_LIMIT_MAX = 0xcd,
        /// <summary>
        /// 胎心率上限报警
        /// </summary>
        TAG_ALARM_FHR_HIGH_LIMIT_VALUE = 0xce,
        /// <summary>
        /// 胎心率上限报警
        /// </summary>
        TAG_ALARM_FHR_HIGH_LIMIT_MIN = 0xcf,
        /// <summary>
        /// 胎心率上限报警
        /// </summary>
        TAG_ALARM_FHR_HIGH_LIMIT_MAX = 0xd0,

        /// <summary>
        /// 心率上限报警
        /// </summary>
        TAG_ALARM_HR_ENABLE = 210,
        /// <summary>
        /// 心率上限报警
        /// </summary>
        TAG_ALARM_HR_ALARM_LEVEL = 211,
        /// <summary>
        /// 心率上限报警
        /// </summary>
        TAG_ALARM_HR_DEFAULT_KEEP = 212,
        /// <summary>
        /// 心率下限报警
        /// </summary>
        TAG_ALARM_HR_LOW_LIMIT_VALUE = 213,
        /// <summary>
        /// 心率上限报警
        /// </summary>
        TAG_ALARM_HR_LOW_LIMIT_MIN = 214,
        /// <summary>
        /// 心率上限报警
        /// </summary>
        TAG_ALARM_HR_LOW_LIMIT_MAX = 215,
        /// <summary>
        /// 心率上限报警
        /// </summary>
        TAG_ALARM_HR_HIGH_LIMIT_VALUE = 216,
        /// <summary>
        /// 心率上限报警
        /// </summary>
        TAG_ALARM_HR_HIGH_LIMIT_MIN = 217,
        /// <summary>
        /// 心率上限报警
        /// </summary>
        TAG_ALARM_HR_HIGH_LIMIT_MAX = 218,

        /// <summary>
        /// 血氧上限报警
        /// </summary>
        TAG_ALARM_SPO2_ENABLE = 220,
        /// <summary>
        /// 血氧上限报警
        /// </summary>
        TAG_ALARM_SPO2_ALARM_LEVEL = 221,
        /// <summary>
        /// 血氧上限报警
        /// </summary>
        TAG_ALARM_SPO2_DEFAULT_KEEP = 222,
        /// <summary>
        /// 血氧上限报警
        /// </summary>
        TAG_ALARM_SPO2_LOW_LIMIT_VALUE = 223,
        /// <summary>
        /// 血氧上限报警
        /// </summary>
        TAG_ALARM_SPO2_LOW_LIMIT_MIN = 224,
        /// <summary>
        /// 血氧上限报警
        /// </summary>
        TAG_ALARM_SPO2_LOW_LIMIT_MAX = 225,
        /// <summary>
        /// 血氧上限报警
        /// </summary>
        TAG_ALARM_SPO2_HIGH_LIMIT_VALUE = 226,
        /// <summary>
        /// 血氧上限报警
        /// </summary>
        TAG_ALARM_SPO2_HIGH_LIMIT_MIN = 227,
        /// <summary>
        /// 血氧上限报警
        /// </summary>
        TAG_ALARM_SPO2_HIGH_LIMIT_MAX = 228,

        /// <summary>
        /// 呼吸率上限报警
        /// </summary>
        TAG_ALARM_RR_ENABLE = 230,
        /// <summary>
        /// 呼吸率上限报警
        /// </summary>
        TAG_ALARM_RR_ALARM_LEVEL = 231,
        /// <summary>
        /// 呼吸率上限报警
        /// </summary>
        TAG_ALARM_RR_DEFAULT_KEEP = 232,
        /// <summary>
        /// 呼吸率上限报警
        /// </summary>
        TAG_ALARM_RR_LOW_LIMIT_VALUE = 233,
        /// <summary>
        /// 呼吸率上限报警
        /// </summary>
        TAG_ALARM_RR_LOW_LIMIT_MIN = 234,
        /// <summary>
        /// 呼吸率上限报警
        /// </summary>
        TAG_ALARM_RR_LOW_LIMIT_MAX = 235,
        /// <summary>
        /// 呼吸率上限报警
        /// </summary>
        TAG_ALARM_RR_HIGH_LIMIT_VALUE = 236,
        /// <summary>
        /// 呼吸率上限报警
        /// </summary>
        TAG_ALARM_RR_HIGH_LIMIT_MIN = 237,
        /// <summary>
        /// 呼吸率上限报警
        /// </summary>
        TAG_ALARM_RR_HIGH_LIMIT_MAX = 238,

        /// <summary>
        /// 体温上限报警
        /// </summary>
        TAG_ALARM_TEMP_ENABLE = 240,
        /// <summary>
        /// 体温上限报警
        /// </summary>
        TAG_ALARM_TEMP_ALARM_LEVEL = 241,
        /// <summary>
        /// 体温上限报警
        /// </summary>
        TAG_ALARM_TEMP_DEFAULT_KEEP = 242,
        /// <summary>
        /// 体温上限报警
        /// </summary>
        TAG_ALARM_TEMP_LOW_LIMIT_VALUE = 243,
        /// <summary>
        /// 体温上限报警
        /// </summary>
        TAG_ALARM_TEMP_LOW_LIMIT_MIN = 244,
        /// <summary>
        /// 体温上限报警
        /// </summary>
        TAG_ALARM_TEMP_LOW_LIMIT_MAX = 245,
        /// <summary>
        /// 体温上限报警
        /// </summary>
        TAG_ALARM_TEMP_HIGH_LIMIT_VALUE = 246,
        /// <summary>
        /// 体温上限报警
        /// </summary>
        TAG_ALARM_TEMP_HIGH_LIMIT_MIN = 247,
        /// <summary>
        /// 体温上限报警
        /// </summary>
        TAG_ALARM_TEMP_HIGH_LIMIT_MAX = 248,

        /// <summary>
        /// 收缩压上限报警
        /// </summary>
        TAG_ALARM_SYS_ENABLE = 250,
        /// <summary>
        /// 收缩压上限报警
        /// </summary>
        TAG_ALARM_SYS_ALARM_LEVEL = 251,
        /// <summary>
        /// 收缩压上限报警
        /// </summary>
        TAG_ALARM_SYS_DEFAULT_KEEP = 252,
        /// <summary>
        /// 收缩压上限报警
        /// </summary>
        TAG_ALARM_SYS_LOW_LIMIT_VALUE = 253,
        /// <summary>
        /// 收缩压上限报警
        /// </summary>
        TAG_ALARM_SYS_LOW_LIMIT_MIN = 254,
        /// <summary>
        /// 收缩压上限报警
        /// </summary>
        TAG_ALARM_SYS_LOW_LIMIT_MAX = 255,
        /// <summary>
        /// 收缩压上限报警
        /// </summary>
        TAG_ALARM_SYS_HIGH_LIMIT_VALUE = 256,
        /// <summary>
        /// 收缩压上限报警
        /// </summary>
        TAG_ALARM_SYS_HIGH_LIMIT_MIN = 257,
        /// <summary>
        /// 收缩压上限报警
        /// </summary>
        TAG_ALARM_SYS_HIGH_LIMIT_MAX = 258,

        /// <summary>
        /// 舒张压上限报警
        /// </summary>
        TAG_ALARM_DIA_ENABLE = 260,
        /// <summary>
        /// 舒张压上限报警
        /// </summary>
        TAG_ALARM_DIA_ALARM_LEVEL = 261,
        /// <summary>
        /// 舒张压上限报警
        /// </summary>
        TAG_ALARM_DIA_DEFAULT_KEEP = 262,
        /// <summary>
        /// 舒张压上限报警
        /// </summary>
        TAG_ALARM_DIA_LOW_LIMIT_VALUE = 263,
        /// <summary>
        /// 舒张压上限报警
        /// </summary>
        TAG_ALARM_DIA_LOW_LIMIT_MIN = 264,
        /// <summary>
        /// 舒张压上限报警
        /// </summary>
        TAG_ALARM_DIA_LOW_LIMIT_MAX = 265,
        /// <summary>
        /// 舒张压上限报警
        /// </summary>
        TAG_ALARM_DIA_HIGH_LIMIT_VALUE = 266,
        /// <summary>
        /// 舒张压上限报警
        /// </summary>
        TAG_ALARM_DIA_HIGH_LIMIT_MIN = 267,
        /// <summary>
        /// 舒张压上限报警
        /// </summary>
        TAG_ALARM_DIA_HIGH_LIMIT_MAX = 268,

        /// <summary>
        /// 平均压上限报警
        /// </summary>
        TAG_ALARM_MEAN_ENABLE = 270,
        /// <summary>
        /// 平均压上限报警
        /// </summary>
        TAG_ALARM_MEAN_ALARM_LEVEL = 271,
        /// <summary>
        /// 平均压上限报警
        /// </summary>
        TAG_ALARM_MEAN_DEFAULT_KEEP = 272,
        /// <summary>
        /// 平均压上限报警
        /// </summary>
        TAG_ALARM_MEAN_LOW_LIMIT_VALUE = 273,
        /// <summary>
        /// 平均压上限报警
        /// </summary>
        TAG_ALARM_MEAN_LOW_LIMIT_MIN = 274,
        /// <summary>
        /// 平均压上限报警
        /// </summary>
        TAG_ALARM_MEAN_LOW_LIMIT_MAX = 275,
        /// <summary>
        /// 平均压上限报警
        /// </summary>
        TAG_ALARM_MEAN_HIGH_LIMIT_VALUE = 276,
        /// <summary>
        /// 平均压上限报警
        /// </summary>
        TAG_ALARM_MEAN_HIGH_LIMIT_MIN = 277,
        /// <summary>
        /// 平均压上限报警
        /// </summary>
        TAG_ALARM_MEAN_HIGH_LIMIT_MAX = 278,

        /// <summary>
        /// 胎心率变异性上限报警
        /// </summary>
        TAG_ALARM_FHRVARIAILITY_ENABLE = 281,
        /// <summary>
        /// 胎心率变异性上限报警
        /// </summary>
        TAG_ALARM_FHRVARIAILITY_ALARM_LEVEL = 282,
        /// <summary>
        /// 胎心率变异性上限报警
        /// </summary>
        TAG_ALARM_FHRVARIAILITY_DEFAULT_KEEP = 283,
        /// <summary>
        /// 胎心率变异性上限报警
        /// </summary>
        TAG_ALARM_FHRVARIAILITY_LOW_LIMIT_VALUE = 284,
        /// <summary>
        /// 胎心率变异性上限报警
        /// </summary>
        TAG_ALARM_FHRVARIAILITY_LOW_LIMIT_MIN = 285,
        /// <summary>
        /// 胎心率变异性上限报警
        /// </summary>
        TAG_ALARM_FHRVARIAILITY_LOW_LIMIT_MAX = 286,
        /// <summary>
        /// 胎心率变异性上限报警
        /// </summary>
        TAG_ALARM_FHRVARIAILITY_HIGH_LIMIT_VALUE = 287,
        /// <summary>
        /// 胎心率变异性上限报警
        /// </summary>
        TAG_ALARM_FHRVARIAILITY_HIGH_LIMIT_MIN = 288,
        /// <summary>
        /// 胎心率变异性上限报警
        /// </summary>
        TAG_ALARM_FHRVARIAILITY_HIGH_LIMIT_MAX = 289,

        /// <summary>
        /// 报警延迟低
        /// </summary>
        TAG_ALARM_DELAY_LOW = 80,
        /// <summary>
        /// 报警延迟中
        /// </summary>
        TAG_ALARM_DELAY_MID = 81,
        /// <summary>
        /// 报警延迟高
        /// </summary>
        TAG_ALARM_DELAY_HIGH = 82,

        /// <summary>
        /// 报警音量
        /// </summary>
        TAG_ALARM_ATTRIBUTE_VOLUME = 90,
        /// <summary>
        /// 报警音模式
        /// </summary>
        TAG_ALARM_ATTRIBUTE_SOUND_MODEL = 91
    }



    /// <summary>
    /// 基本设备信息协议体
    /// </summary>
    internal enum TAG_BASE_DEVICE_INFO
    {
        /// <summary>
        /// 设备ID号
        /// </summary>
        TAG_BASE_DEVICE_INFO_BED_ID = 0
    }

    /// <summary>
    /// 显示状态信息
    /// </summary>
    enum TAG_CHECK_STATUS_INFO
    {
        /// <summary>
        /// 数据库磁盘空间不足信息
        /// </summary>
        TAG_DATABASE_DISK_LOW = 0
    }


    /// <summary>
    /// 生理参数 - 子数据包类型
    /// </summary>
    enum TAG_GENERAL_PROTOCOL_SUBPACKET_TYPE
    {
        /// <summary>
        /// 设备基本信息子包
        /// </summary>
        TAG_PRO_SUB_PACKET_DEVICE_INFO = 0,
        /// <summary>
        /// 模块信息子包
        /// </summary>
        TAG_PRO_SUB_PACKET_MODULE_INFO = 1,
        /// <summary>
        /// 参数数据子包
        /// </summary>
        TAG_PRO_SUB_PACKET_PARAMETER = 16,
        /// <summary>
        /// 波形数据子包
        /// </summary>
        TAG_PRO_SUB_PACKET_WAVE = 17,
        /// <summary>
        /// 技术报警状态子包
        /// </summary>
        TAG_PRO_SUB_PACKET_TECH_ALARM = 18,
        /// <summary>
        /// 生理参数报警子包
        /// </summary>
        TAG_PRO_SUB_PACKET_PHYSIO_ALARM = 19,
        /// <summary>
        /// 报警参数配置子包
        /// </summary>
        TAG_PRO_SUB_PACKET_CONFIG = 20
    }


    /// <summary>
    /// HL7 远程控制报告类型定义
    /// </summary>
    enum TAG_HL7_REPORT_TYPE
    {
        /// <summary>
        /// 检查结果报警
        /// </summary>
        TAG_RPT_SAMPLE_RES,
        /// <summary>
        /// 每日质控报告
        /// </summary>
        TAG_RPT_DAILY_QC = 0x01,
        /// <summary>
        /// 线性质控报告
        /// </summary>
        TAG_RPT_LINE_QC,
        /// <summary>
        /// 诊断结果报告
        /// </summary>
        TAG_RPT_DIAGNOSIS_RES,
        /// <summary>
        /// 历史记录
        /// </summary>
        TAG_RPT_ARCHIVE_DATA
    }



    /// <summary>
    /// 单度定义
    /// </summary>
    enum TAG_PARA_UNIT
    {
        /// <summary>
        /// 未知
        /// </summary>
        TAG_PARA_UNI_NONE = 0,

        /// <summary>
        /// Kg
        /// </summary>
        TAG_PARA_UNIT_KG = 1,

        /// <summary>
        /// 毫克
        /// </summary>
        TAG_PARA_UNIT_MG = 2,

        /// <summary>
        /// 次数
        /// </summary>
        TAG_PARA_UNIT_LN = 3,

        /// <summary>
        /// 厘米
        /// </summary>
        TAG_PARA_UNIT_CM = 20,
        /// <summary>
        /// 分米
        /// </summary>
        TAG_PARA_UNIT_DM = 21,
        /// <summary>
        /// 米
        /// </summary>
        TAG_PARA_UNIT_M = 22,
        /// <summary>
        /// 英寸
        /// </summary>
        TAG_PARA_UNIT_INCH = 23,
        /// <summary>
        /// 百分比
        /// </summary>
        TAG_PARA_UNIT_PERCENT = 24,

        /// <summary>
        /// mmHg
        /// </summary>
        TAG_PARA_UNIT_MMHG = 70,
        /// <summary>
        /// Kpa
        /// </summary>
        TAG_PARA_UNIT_KPA = 71,

        /// <summary>
        /// 摄氏度
        /// </summary>
        TAG_PARA_UNIT_C = 100,
        /// <summary>
        /// 华氏度
        /// </summary>
        TAG_PARA_UNIT_F = 101,
        /// <summary>
        /// bmp
        /// </summary>
        TAG_PARA_UNIT_BPM = 102,
        /// <summary>
        /// mv
        /// </summary>
        TAG_PARA_UNIT_MV = 103,
        /// <summary>
        /// rpm
        /// </summary>
        TAG_PARA_UNIT_RPM = 104,
        /// <summary>
        /// 米/每分钟
        /// </summary>
        TAG_PARA_UNIT_PERMINIT = 105,
        /// <summary>
        /// 升/每分钟
        /// </summary>
        TAG_PARA_UNIT_LPERMINIT = 106
    }

}
#pragma warning restore IDE1006 // 命名样式
