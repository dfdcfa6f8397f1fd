namespace SolroRio.TagDefine
{
    /// <summary>
    /// 数据类的类型定义
    /// </summary>
    public enum TAG_PROTOCOL_CLASS
    {
        /// <summary>
        /// Members 2 to 18 name a measurement class. Each class has its own zero-based index enum
        /// below (TAG_PRO_PARA_*), so a parameter value means nothing without its class. For
        /// example, index 0 is HR under class 2 (ECG) but RR under class 3 (RESP).
        /// </summary>
        TAG_CLASS_PARA_ECG = 2,                 /* ECG 波形参数的类型定义*/
        TAG_CLASS_PARA_RESP = 3,                /* RESP 波形参数的类型定义*/
        TAG_CLASS_PARA_PR = 4,                  /* PR 波形参数的类型定义*/
        TAG_CLASS_PARA_SPO2 = 5,                /* SPO2 波形参数的类型定义*/
        TAG_CLASS_PARA_NIBP = 6,                /* NIBP 波形参数的类型定义*/
        TAG_CLASS_PARA_TEMP = 7,                /* TEMP 波形参数的类型定义*/
        TAG_CLASS_PARA_SPEEDY_TEMP = 8,         /* 快速体温参数的类型定义 */
        TAG_CLASS_PARA_IBP = 9,                 /* IBP 波形参数的类型定义*/
        TAG_CLASS_PARA_CO = 10,                 /* CO 波形参数的类型定义*/
        TAG_CLASS_PARA_CO2 = 11,           /* CO2 波形参数的类型定义*/
        TAG_CLASS_PARA_AG = 12,            /* 麻醉气体 波形参数的类型定义*/
        TAG_CLASS_PARA_FHR = 13,           /* 胎心率 波形参数的类型定义 */
        TAG_CLASS_PARA_AEP = 14,                    /*AEP波形测量值           */
        TAG_CLASS_PARA_RM = 15,                     /*RM波形测量值            */
        TAG_CLASS_PARA_RMCO2 = 16,                  /*RM波形的CO2测量值       */
        TAG_CLASS_PARA_ICG = 17, 		    /*ICG波形测量值           */
        TAG_CLASS_PARA_BIS = 18,		    /*BIS波形测量值           */

        /// <summary>
        /// 255 sits between the parameter classes (at most 18) and the non-parameter classes (256
        /// and up), so it is not one of the measurement classes.
        /// </summary>
        TAG_CLASS_UNKNOWN = 255,                /* 协议的类型Tag待定义 */
        /// <summary>
        /// 256, 288, 320 and 352 are spaced 32 apart. Wave codes under this class come from
        /// TAG_PRO_WAVE_TYPE, values 0 to 37.
        /// </summary>
        TAG_CLASS_WAVE_TYPE = 256,              /* 波形的类型定义 */

        /// <summary>
        /// Codes carried under this class are read as TAG_PRO_TECH_ALARM_TYPE values. Codes under
        /// TAG_CLASS_PHYSI_ALARM (320) are read as TAG_PRO_PHYSI_ALARM values.
        /// </summary>
        TAG_CLASS_TECH_ALARM = 288,            /* 技术报警的参数的类型定义 */
        TAG_CLASS_PHYSI_ALARM = 320,            /* 生理报警（硬报警）的参数的类型定义 */

        /// <summary>
        /// The jump to 400 and then 608 leaves the values in between unassigned in this enum.
        /// </summary>
        TAG_CLASS_CONFIGRATION = 352,        /* 配置类参数的类型定义 */

        /// <summary>
        /// 672 is the class whose sub-codes are the TAG_WAVE_ATTRIBUTE values. That enum shares
        /// this member's name but is a separate type.
        /// </summary>
        TAG_CLASS_UNIT = 400,                   /* 单位的类型定义 */
        TAG_CLASS_STATUS = 608,                 /*病人属性的类型定义*/
        TAG_CLASS_ALARM_LIMIT = 640,            /*病人报警限类型定义*/
        TAG_CLASS_WAVE_ATTRIBUTE = 672,         /*病人波形属性的类型定义*/
        TAG_CLASS_BASE_DEVICE_INFO = 673,      /*终端设备基本信息的类型定义*/
        TAG_CLASS_ALARM_ATTRIBUTE = 674,         /*病人报警属性的类型定义*/
        TAG_CLASS_PATIENT_INFO = 675,          /*病例信息的类型定义*/
        /// <summary>
        /// Classes 680 to 685 use the same numbers as TAG_PRO_PHYSI_ALARM 680 to 685
        /// (TEMP/TEMP1/TEMP2 limits). The two enums are separate types, so a raw integer must first
        /// be resolved to the right enum.
        /// </summary>
        TAG_CLASS_OBSTETRIC_SYSTEM_EVENT = 680,
        //产科系统事件的类型定义,在WebB中扩展定义，仅用于协议解析，不录存储 
        TAG_CLASS_BUSINESS_MSG_TYPE = 681,
        //消息通讯协议 业务消息类型定义，在WebB中扩展定义，仅用于协议解析，不录存储 
        TAG_CLASS_DOG_MSG = 682,
        //加密狗消息类型定义，在WebB中扩展定义，仅用于协议解析，不录存储 
        TAG_CLASS_ENVIRMENT_MSG = 683,
        //环境参数消息类型定义，用于WEBB向WEBD发送请求时使用，不做存储。
        TAG_CLASS_CMSTETRIC_SYSTEM_EVENT = 684,
        //CMS产科系统事件的类型定义,在WebB中扩展定义，仅用于协议解析，不录存储 

        TAG_CLASS_HL7_REPORT = 685,   //产科的HL7 OBSERVATION 的Code定义

    }

    /// <summary>
    /// 技术报警 (NT)
    /// </summary>
    enum TAG_PRO_TECH_ALARM_TYPE
    {
        /// <summary>
        /// 0 is the catch-all for an unknown technical alarm. Codes 100 to 115 are
        /// obstetric-monitor alarms, and CMS codes start at 200.
        /// </summary>
        GENERAL = 0,                //未知技术报警
        US1_UNPLUGGED = 100,        //探头一无探头
        US1_SIGNAL_LOSS = 101,      //探头一无信号
        US2_UNPLUGGED = 102,        //探头二无探头
        US2_SIGNAL_LOSS = 103,      //探头二无信号
        TOCO_UNPLUGGED = 104,       //宫压线脱落
        DECG_UNPLUGGED = 105,       //母亲心电模块脱落（4 个通信异常）
        DECG_LEADS_OFF = 106,       //母亲心电导联脱落(3 个电极脱落)
        DECG_SIGNAL_LOSS = 107,      //母亲心电导联无信号(4 个电极脱落)
        IUP_UNPLUGGED = 108,        //宫内压线脱落
        SOV_FHR1_FHR2 = 109,        //SOV 两个通道FHR 差大于TBD
        SOV_FHR1_MHR = 110,         //SOV 一个通道FHR 一个通道MHR 差大于TBD
        SOV_FHR2_MHR = 111,         //SOV 一个通道FHR 一个通道MHR 差大于TBD

        TRENDS_OVERFLOW = 112,      //趋势表数据满
        NIBP_OVERFLOW = 113,        //NIBP表数据满
        EVENT_OVERFLOW = 114,       //事件表数据满
        /// <summary>
        /// Per its own comment, this is raised when 20 minutes pass without automatic STV/LTV
        /// values because of low FECG signal-to-noise.
        /// </summary>
        NST_TIMEOUT = 115,          // FECG信噪比不高,20分钟没有自动获取到stv和ltv的值

        //* CMS相关的定义,温度的值采用探头1的*/
        CMSGENERAL = 200,		    //CMS技术报警的开始
        //心电信号质量报警的定义
        ECG_ALARM_START = 1280,                                      //心电报警起始
        /// <summary>
        /// Each CMS block below is bracketed by a *_ALARM_START and *_ALARM_END sentinel, and real
        /// alarms lie strictly between them. For ECG that is 1280 &lt; code &lt; 1295, so 1281 to
        /// 1294. The sentinels themselves are not alarms.
        /// </summary>
        ECG_SIGNAL_WEAK = 1281,                                      //心电信号弱
        /// <summary>
        /// Its own comment states this is only judged in 3-lead mode.
        /// </summary>
        ECG_LEAD_OFF = 1282,                                         //心电导联脱落(只有在3导联下做报警判断)
        ECG_V_LEAD_OFF = 1283,                                       //V电极导联脱落
        ECG_I_LEAD_OFF = 1284,                                 //I电极导联脱落
        ECG_II_LEAD_OFF = 1285,                                //II电极导联脱落
        ECG_F_LEAD_OFF = 1286,                               //F电极导联脱落
        ECG_L_LEAD_OFF = 1287,                                       //L电极导联脱落
        ECG_R_LEAD_OFF = 1288,                                       //R电极导联脱落
        ECG_LL_LEAD_OFF = 1289,                                      //LL电极导联脱落
        ECG_C_LEAD_OFF = 1290,                                       //C电极导联脱落
        ECG_LA_LEAD_OFF = 1291,                                      //LA电极导联脱落
        ECG_RA_LEAD_OFF = 1292,                  //RA电极导联脱落
        ECG_SIGNAL_NOISE = 1293,                                      //心电信号噪声大
        ECG_SIGNAL_EXCEED = 1294,                //心电信号幅度过大溢出
        ECG_ALARM_END = 1295,                                        //心电报警结束

        /* CMS SPO2相关的定义*/
        SPO2_ALARM_START = 1536,          //SPO2报警起始
        /// <summary>
        /// SPO2 block is 1536 to 1540, so real codes are 1537 to 1539. The block starts are 0x500,
        /// 0x600, 0x700, 0x800, 0x900, 0x1000, 0x1100 and 0x1200, one high byte per module.
        /// </summary>
        SPO2_NO_SENSOR = 1537,           //SPO2探头不匹配/脱落
        SPO2_SENSOR_OFF = 1538,          //SPO2探头未插
        SPO2_WEAK_PERFUSION = 1539,      //SPO2灌注度低
        SPO2_ALARM_END = 1540,           //SPO2报警结束

        /*CMS 温度相关的定义*/
        TEMP_ALARM_START = 1792,         //温度报警起始
        /// <summary>
        /// TEMP block is 1792 to 1797. The EXCEED codes mark an invalid temperature value rather
        /// than a limit breach.
        /// </summary>
        TEMP1_SENSOR_OFF = 1793,         //温度1探头脱落
        TEMP2_SENSOR_OFF = 1794,         //温度2探头脱落
        TEMP1_EXCEED = 1795,             //温度1值超出,因为是无效的温度值。
        TEMP2_EXCEED = 1796,             //温度2值超出,因为是无效的温度值。
        TEMP_ALARM_END = 1797,           //温度报警结束

        /*CMS NIBP相关的定义*/
        NIBP_ALARM_START = 2048,         //无创血压报警起始
        /// <summary>
        /// NIBP block is 2048 to 2060, so there are eleven real codes, 2049 to 2059.
        /// </summary>
        NIBP_LOOSE_CUFF = 2049,          //NIBP袖带松脱（未绑,漏气,空气出口阻塞）
        NIBP_AIR_LEAK = 2050,            //NIBP漏气
        NIBP_WEAK_SIGNAL = 2051,         //无创血压气压阀故障
        NIBP_EXCESSIVE_MOTION = 2052,    //NIBP病人躁动
        NIBP_OVER_PRESSURE = 2053,       //NIBP超压
        NIBP_SIGNAL_SATURATED = 2054,    //NIBP气压系统饱和
        NIBP_PNEUMATIC_LEAK = 2055,      //NIBP气路系统漏气
        NIBP_TIME_OUT = 2056,            //NIBP测量超时
        NIBP_ILLEGAL_RESET = 2057,       //NIBP意外复位
        NIBP_MEASUREMENT_ABEND = 2058,   //NIBP异常终止
        NIBP_INIT_PRESSURE_HIGH = 2059,   //NIBP开始充气时袖带已充气
        NIBP_ALARM_END = 2060,           //NIBP报警结束

        /* CMS IBP相关定义 */
        IBP_ALARM_START = 2304,          //IPB报警起始
        /// <summary>
        /// IBP block is 2304 to 2313. Site order ART, PA, CVP, RAP, LAP, ICP, P1, P2 matches
        /// TAG_PRO_PARA_IBP and TAG_PRO_WAVE_TYPE 14 to 21.
        /// </summary>
        IBP_ART_LEAD_OFF = 2305,         //IPB ART管路脱落
        IBP_PA_LEAD_OFF = 2306,          //IBP PA管路脱落
        IBP_CVP_LEAD_OFF = 2307,         //IBP CVP管路脱落
        IBP_RAP_LEAD_OFF = 2308,         //IBP RAP管路脱落
        IBP_LAP_LEAD_OFF = 2309,         //IBP LAP管路脱落
        IBP_ICP_LEAD_OFF = 2310,         //IBP ICP管路脱落
        IBP_P1_LEAD_OFF = 2311,          //IPB P1 管路脱落
        IBP_P2_LEAD_OFF = 2312,          //IBP P2管路脱落
        IBP_ALARM_END = 2313,            //IBP报警结束 

        /*CMS CO2 相关定义 */
        CO2_ALARM_START = 4096,           //CO2报警起始
        /// <summary>
        /// CO2 block is 4096 to 4104. It jumps from the IBP block at 0x900 to 0x1000.
        /// </summary>
        CO2_SENSOR_LEAD_OFF = 4097,       //CO2外置探头脱落
        CO2_SENSOR_ERROR = 4098,          //CO2测量单元模块工作异常
        CO2_SENSOR_TEMP_HIGH = 4099,      //CO2传感器过热
        CO2_SENSOR_TEMP_LOW = 4100,       //CO2传感器过冷
        CO2_WATERTRAP_OFF = 4101,         //CO2气道连接异常（CO2水蒸气过滤器脱落）
        CO2_WATERTRAP_OCCLUDE = 4102,     //CO2水蒸汽过滤器堵塞
        CO2_CHECK_ADAPTER = 4103,         //CO2气道阻塞
        CO2_ALARM_END = 4104,             //CO2报警结束 

        /*CMS AG相关定义 */
        AG_ALARM_START = 4352,            //AG报警起始
        /// <summary>
        /// AG block is 4352 to 4361. Its own comment marks WATERTRAP_CHANGE as a recoverable
        /// reminder.
        /// </summary>
        AG_WATERTRAP_OFF = 4353,          //麻醉水蒸汽过滤器脱落报警 
        AG_WATERTRAP_CHANGE = 4354,       //麻醉水蒸汽过滤器更换提醒（可恢复）
        AG_WATERTRAP_TYPE_ERROR = 4355,   //麻醉-麻醉水蒸汽过滤器类型不符报警
        AG_WATERTRAP_OCCLUDE = 4356,      //麻醉水蒸汽过滤器堵塞报警
        AG_CALIBRATE_FAIL = 4357,         //麻醉气体校准失败报警
        AG_ZERO_FAIL = 4358,              //麻醉气体调零失败报警
        AG_NO_OXYGEN_SENSOR = 4359,       //麻醉没有氧传感器
        AG_CHANGE_OXYGEN_SENSOR = 4360,   //麻醉氧氧传感器取代提醒
        AG_ALARM_END = 4361,              //麻醉气体报警结束

        /* CMS CO相关定义 */
        CO_ALARM_START = 4608,            //CO报警起始
        /// <summary>
        /// CO block is 4608 to 4613, the last block in this enum.
        /// </summary>
        CO_TB_SENSOR_OFF = 4609,          //CO体温阱探头脱落
        CO_TI_SENSOR_OFF = 4610,          //CO体内探头脱落
        CO_TB_EXCEED = 4611,              //CO体温超出范围
        CO_INIT_ERR = 4612,               //CO系统错误
        CO_ALARM_END = 4613,              //CO报警结束
    }

    /// <summary>
    /// AEP测量值
    /// </summary>
    internal enum TAG_PRO_PARA_AEP
    {
        /// <summary>
        /// This is the only index under class 14.
        /// </summary>
        TAG_PARA_AEP = 0,		/*AEP*/
    }

    /// <summary>
    /// 参数类
    /// 麻醉气体参数
    /// </summary>
    internal enum TAG_PRO_PARA_AG
    {
        /// <summary>
        /// Indices pair up as even = end-tidal (Et) and odd = inspired (Fi) for the same gas. For
        /// example, 12/13 is SEV. AwRR and MAC follow at 20 and 21.
        /// </summary>
        TAG_PARA_AG_EtCO2 = 0,		/*呼气末CO2浓度*/
        TAG_PARA_AG_FiCO2 = 1,		/*吸气末CO2浓度*/
        TAG_PARA_AG_EtO2 = 2,		/*呼气末O2浓度*/
        TAG_PARA_AG_FiO2 = 3,		/*吸气末O2浓度*/
        TAG_PARA_AG_EtN2O = 4,		/*呼气末N2O浓度*/
        TAG_PARA_AG_FiN2O = 5,		/*吸气末N2O浓度*/
        TAG_PARA_AG_EtHAL = 6,		/*呼气末HAL浓度*/
        TAG_PARA_AG_FiHAL = 7,		/*吸气末HAL浓度*/
        TAG_PARA_AG_EtENF = 8,		/*呼气末ENF浓度*/
        TAG_PARA_AG_FiENF = 9,		/*吸气末ENF浓度*/
        TAG_PARA_AG_EtISO = 10,		/*呼气末ISO浓度*/
        TAG_PARA_AG_FiISO = 11,		/*吸气末ISO浓度*/
        TAG_PARA_AG_EtSEV = 12,		/*呼气末SEV浓度*/
        TAG_PARA_AG_FiSEV = 13,		/*吸气末SEV浓度*/
        TAG_PARA_AG_EtDES = 14,		/*呼气末DES浓度*/
        TAG_PARA_AG_FiDES = 15,		/*吸气末DES浓度*/
        TAG_PARA_AG_EtAX1 = 16,		/*呼气末AX1浓度*/
        TAG_PARA_AG_FiAX1 = 17,		/*吸气末AX1浓度*/
        TAG_PARA_AG_EtAX2 = 18,		/*呼气AX2浓度*/
        TAG_PARA_AG_FiAX2 = 19,		/*吸气AX2浓度*/
        TAG_PARA_AG_AwRR = 20,		/*呼吸率*/
        TAG_PARA_AG_MAC = 21,		/*麻醉药剂计算*/
    }

    /// <summary>
    /// BIS测量值
    /// </summary>
    internal enum TAG_PRO_PARA_BIS
    {
        TAG_PARA_BIS_BIS = 0,	/*BISValue*/
        TAG_PARA_BIS_SQI = 1,		/*SQIValue*/
        TAG_PARA_BIS_EMG = 2,		/*EMGValue*/
        TAG_PARA_BIS_SR = 3,		/*SR*/
        TAG_PARA_BIS_TP = 4,		/*TP*/
        TAG_PARA_BIS_SEF = 5,		/*SEF*/
        TAG_PARA_BIS_BC = 6,		/*BC*/
    }

    /// <summary>
    /// CO测量值
    /// </summary>
    internal enum TAG_PRO_PARA_CO
    {
        TAG_PARA_CO_CO = 0, //心输出量(L/min)
        TAG_PARA_CO_TB = 1, //体温(℃)
    }

    /// <summary>
    /// CO2测量值
    /// </summary>
    internal enum TAG_PRO_PARA_CO2
    {
        /// <summary>
        /// Indices 0 to 2 are sidestream and 3 to 5 are mainstream, each in the order EtCO2,
        /// INSCO2, AwRR. So the mainstream index = the sidestream index + 3.
        /// </summary>
        TAG_PARA_CO2_EtCO2 = 0,		/*侧流式CO2，呼气末浓度*/
        TAG_PARA_CO2_INSCO2 = 1,		/*侧流式CO2，吸气CO2浓度*/
        TAG_PARA_CO2_AwRR = 2,		/*呼吸率*/
        TAG_PARA_CO2_MAINSTREAM_EtCO2 = 3,/*主流式CO2，呼气末浓度*/
        TAG_PARA_CO2_MAINSTREAM_INSCO2 = 4,	 /*主流式CO2，吸气CO2浓度*/
        TAG_PARA_CO2_MAINSTREAM_AwRR = 5,     /*主流式CO2，呼吸率*/
    }

    /// <summary>
    /// ECG测量值
    /// </summary>
    internal enum TAG_PRO_PARA_ECG
    {
        /// <summary>
        /// ST indices 2 to 13 follow the same lead order as waves TAG_WAVE_ECG_I..V6 (0 to 11),
        /// shifted by 2.
        /// </summary>
        TAG_PARA_ECG_HR = 0,					/* 心率 */
        TAG_PARA_ECG_PVCs = 1,					/* 早博数目 */
        TAG_PARA_ECG_ST_I = 2,					/* ST(I)测量 */
        TAG_PARA_ECG_ST_II = 3,					/* ST(II)测量 */
        TAG_PARA_ECG_ST_III = 4,				/* ST(III)测量 */
        TAG_PARA_ECG_ST_AVR = 5,				/* ST(avR)测量 */
        TAG_PARA_ECG_ST_AVL = 6,				/* ST(avL)测量 */
        TAG_PARA_ECG_ST_AVF = 7,				/* ST(avF)测量 */
        TAG_PARA_ECG_ST_V1 = 8,					/* ST(V1)测量 */
        TAG_PARA_ECG_ST_V2 = 9,					/* ST(V2)测量 */
        TAG_PARA_ECG_ST_V3 = 10,				/* ST(V3)测量 */
        TAG_PARA_ECG_ST_V4 = 11,				/* ST(V4)测量 */
        TAG_PARA_ECG_ST_V5 = 12,				/* ST(V5)测量 */
        TAG_PARA_ECG_ST_V6 = 13,				/* ST(V6)测量 */
    }

    /// <summary>
    /// FHR测量值
    /// </summary>
    internal enum TAG_PRO_PARA_FHR
    {
        /// <summary>
        /// FHR1, FHR2 and MHR carry float values. UA, AFM, NOTE, START and END carry int values.
        /// </summary>
        TAG_PARA_FHR_FHR1 = 0,	    /*探头1测胎心数值,Value:float*/
        TAG_PARA_FHR_FHR2 = 1,	    /*探头2测胎心数值,Value:float*/
        /// <summary>
        /// For UA and AFM, a value of 0 means not displayed.
        /// </summary>
        TAG_PARA_FHR_UA = 2,	    /*普娩,Value:int,0:不显示*/
        TAG_PARA_FHR_AFM = 3,	    /*主动胎动,Value:int,0:不显示*/
        TAG_RARA_FHR_MHR = 4,	    /*母亲心率,Value:float*/
        TAG_RARA_FHR_NOTE = 5,	    /*NST备注,Value:int*/
        /// <summary>
        /// Per the comments, a value of 0 means stop and any non-zero value means start monitoring.
        /// This holds for both START and END.
        /// </summary>
        TAG_RARA_FHR_START = 6,     /*开始NST监护,0:stop,非0开始监护,Value:int*/
        TAG_RARA_FHR_END = 7	    /*停止NST监护,0:stop,非0开始监护,Value:int*/

    }

    /// <summary>
    /// IBP测量值
    /// </summary>
    internal enum TAG_PRO_PARA_IBP
    {
        /// <summary>
        /// Indices 0 to 23 are eight sites times SYS, DIA, MEAN, so index = site*3 + k. For
        /// example, LAP (site 4) MEAN = 4*3 + 2 = 14. Pulse rates start at 24 in the same site
        /// order, so LAP PR = 24 + 4 = 28.
        /// </summary>
        TAG_PARA_IBP_ART_SYS = 0,		/*动脉收缩压*/
        TAG_PARA_IBP_ART_DIA = 1,		/*动脉收舒张压*/
        TAG_PARA_IBP_ART_MEAN = 2,		/*动脉平均压*/
        TAG_PARA_IBP_PA_SYS = 3,		/*肺动脉收缩压*/
        TAG_PARA_IBP_PA_DIA = 4,		/*肺动脉舒张压*/
        TAG_PARA_IBP_PA_MEAN = 5,		/*肺动脉平均压*/
        TAG_PARA_IBP_CVP_SYS = 6,		/*中心静脉收缩压*/
        TAG_PARA_IBP_CVP_DIA = 7,		/*中心静脉舒张压*/
        TAG_PARA_IBP_CVP_MEAN = 8,		/*中心静脉平均压*/
        TAG_PARA_IBP_RAP_SYS = 9,		/*右心房收缩压*/
        TAG_PARA_IBP_RAP_DIA = 10,		/*右心房舒张压*/
        TAG_PARA_IBP_RAP_MEAN = 11,		/*右心房平均压*/
        TAG_PARA_IBP_LAP_SYS = 12,		/*左心房收缩压*/
        TAG_PARA_IBP_LAP_DIA = 13,		/*左心房舒张压*/
        TAG_PARA_IBP_LAP_MEAN = 14,		/*左心房平均压*/
        TAG_PARA_IBP_ICP_SYS = 15,		/*颅内压收缩压*/
        TAG_PARA_IBP_ICP_DIA = 16,		/*颅内压舒张压*/
        TAG_PARA_IBP_ICP_MEAN = 17,		/*颅内压平均压*/
        TAG_PARA_IBP_P1_SYS = 18,		/*PX1收缩压*/
        TAG_PARA_IBP_P1_DIA = 19,		/*PX1舒张压*/
        TAG_PARA_IBP_P1_MEAN = 20,		/*PX1平均压*/
        TAG_PARA_IBP_P2_SYS = 21,		/*PX2收缩压*/
        TAG_PARA_IBP_P2_DIA = 22,		/*PX2舒张压*/
        TAG_PARA_IBP_P2_MEAN = 23,		/*PX2平均压*/
        TAG_PARA_IBP_ART_PR = 24,		/*动脉脉搏*/
        TAG_PARA_IBP_PA_PR = 25,		/*肺动脉脉搏*/
        TAG_PARA_IBP_CVP_PR = 26,		/*中心静脉脉搏*/
        TAG_PARA_IBP_RAP_PR = 27,		/*右心房脉搏*/
        TAG_PARA_IBP_LAP_PR = 28,		/*左心房脉搏*/
        TAG_PARA_IBP_ICP_PR = 29,		/*颅内压脉搏*/
        TAG_PARA_IBP_P1_PR = 30,		/*PX1脉搏*/
        TAG_PARA_IBP_P2_PR = 31,		/*PX2脉搏*/
    }

    /// <summary>
    /// ICG测量值
    /// </summary>
    internal enum TAG_PRO_PARA_ICG
    {
        TAG_PARA_ICG_CI = 0,	/*CI 心指数(L/min/m2)*/
        TAG_PARA_ICG_HR = 1,	/*HR心率(bpm)*/
        TAG_PARA_ICG_SV = 2,	/*SV 每搏输出量(ml/beat)*/
        TAG_PARA_ICG_SVRI = 3,	/*SVRI 体循环阻力指数(dyn· s cm-5m2)*/
        TAG_PARA_ICG_SI = 4,	/*SI 每搏指数(ml/beat/m2)*/
        TAG_PARA_ICG_CO = 5,	/*CO 心输出量(L/min)*/
        TAG_PARA_ICG_TFC = 6,	/*TFC 体液丢失指数(Kohm-1)*/
        TAG_PARA_ICG_SVR = 7,	/*SVR 体循环阻力(dyn· s cm-5)*/
        TAG_PARA_ICG_QI = 8,	/*QI(L/min/m2)*/
        TAG_PARA_ICG_DO2I = 9,	/*DO2I (ml/min/m2)*/
    }

    /// <summary>
    /// NIBP测量值
    /// </summary>
    internal enum TAG_PRO_PARA_NIBP
    {
        TAG_PARA_NIBP_SYS = 0,			/* 无创血压始量测量值――收缩压 */
        TAG_PARA_NIBP_DIA = 1,			/* 无创血压始量测量值――舒张压 */
        TAG_PARA_NIBP_MEAN = 2,			/* 无创血压始量测量值――平均动脉压 */

        TAG_PARA_NIBP_PR = 3,			/* 无创血压测量值――脉率 */
        /// <summary>
        /// Per its own comment, a full NIBP result may only be received starting with this marker
        /// and is processed as a whole, not value by value.
        /// </summary>
        TAG_PARA_NIBP_ALL = 4,          /*发送全部结果,只能以这种开始标记接收，进行整体结果处理*/
    }

    /// <summary>
    /// PR测量值
    /// </summary>
    internal enum TAG_PRO_PARA_PR
    {
        TAG_PARA_PR_PR = 0,			/* 脉率 */
    }

    /// <summary>
    /// RESP测量值
    /// </summary>
    internal enum TAG_PRO_PARA_RESP
    {
        TAG_PARA_RESP_RR = 0,			/* 呼吸率 */
    }

    /// <summary>
    /// RM测量值
    /// </summary>
    internal enum TAG_PRO_PARA_RM
    {
        TAG_PARA_RM_PEEP = 0,		/*PEEP呼气末正压 cmH2O*/
        TAG_PARA_RM_PIP = 1,			/*PIP 吸气压峰压cmH2O*/
        TAG_PARA_RM_PPLAT = 2,		/*PPLAT吸气末平台压cmH2O*/
        TAG_PARA_RM_PMEAN = 3,		/*PMEAN 平均气道压cmH2O*/
        TAG_PARA_RM_AwRR = 4,		/*AwRR 呼吸率次数/分钟*/
        TAG_PARA_RM_PIF = 5,		/*PIF 吸气峰流速*/
        TAG_PARA_RM_PEF = 6,			/*PEF 呼气峰流速*/
        TAG_PARA_RM_TVI = 7,		/*TVI 吸气潮气量*/
        TAG_PARA_RM_TVE = 8,			/*TVE 呼气潮气量*/
        TAG_PARA_RM_MVI = 9,		/*MVI 吸气分钟通气量*/
        TAG_PARA_RM_MVE = 10,	/*MVE 呼气分钟通气量*/
    }

    /// <summary>
    /// RMCO2测量值
    /// </summary>
    internal enum TAG_PRO_PARA_RMCO2
    {
        TAG_PARA_RM_ETCO2 = 0,	/* ETCO2 呼末气CO2分压mmHg */
        TAG_PARA_RM_FICO2 = 1,		/* PFICO2 吸入气CO2分压mmHg */
    }

    /// <summary>
    /// SPEEDTEMP测量值
    /// </summary>
    internal enum TAG_PRO_PARA_SPEED_TEMP
    {
        TAG_PARA_SPEEDY_TEMP = 0,	/*快速体温*/
    }

    /// <summary>
    /// SPO2测量值
    /// </summary>
    internal enum TAG_PRO_PARA_SPO2
    {
        TAG_PARA_SPO2_SPO2 = 0,			/* 血氧饱和度 */
        TAG_PARA_SPO2_PR = 1,			/* 脉率 */
    }

    /// <summary>
    /// TEMP测量值
    /// </summary>
    internal enum TAG_PRO_PARA_TEMP
    {
        TAG_PARA_TEMP_T1 = 0,		/* 温度1 */
        TAG_PARA_TEMP_T2 = 1,		/* 温度2 */
        TAG_PARA_TEMP_TD = 2,		/* 温差 */
    }

    /// <summary>
    /// 生理(硬)报警
    /// </summary>
    internal enum TAG_PRO_PHYSI_ALARM
    {

        //* 以下3个是生理（硬）报警专有平台编码*/
        TAG_PHYSI_ALARM_LOW_LIMIT = 1,		/* 生理报警的低限标识 */
        /// <summary>
        /// Codes 1 to 3 are platform codes specific to physiological alarms and are separate from
        /// the ranged blocks below.
        /// </summary>
        TAG_PHYSI_ALARM_HIGH_LIMIT = 2,		/* 生理报警的高限标识 */
        TAG_PHYSI_ALARM_GENERAL = 3,		/* 生理报警的通用数据表征*/

        //* 以下是生命体征异常（生命支持）生理报警类型。编码在512～530之间 */
        TAG_PHYSI_ALARM_LIFE_ALARM_START = 512,		/* 生命体征报警开始 */
        /// <summary>
        /// Life-support block is 512 (start) to 530 (end), exclusive. Only 513 to 519 are assigned,
        /// and 520 to 529 are not.
        /// </summary>
        TAG_PHYSI_ALARM_LIFE_ALARM_RESP_APNOEA = 513,		/* 生命体征报警Resp无呼吸 */
        TAG_PHYSI_ALARM_LIFE_ALARM_CO2_APNOEA = 514,		/* 生命体征报警Co2无呼吸 */
        TAG_PHYSI_ALARM_LIFE_ALARM_AG_APNOEA = 515,		/* 生命体征报警AG无呼吸 */
        TAG_PHYSI_ALARM_LIFE_ALARM_AG_FIO2_LOW = 516,		/* 生命体征报警AG吸氧浓度低 */
        TAG_PHYSI_ALARM_LIFE_ALARM_ASYSTOLE = 517,		/* 生命体征报警心电停搏 */
        TAG_PHYSI_ALARM_LIFE_ALARM_VFIBVTAC = 518,		/* 生命体征报警心电室颤/室速 */
        TAG_PHYSI_ALARM_LIFE_ALARM_SPO2_NO_PULSE = 519,		/* 生命体征报警Spo2 无脉搏 */
        TAG_PHYSI_ALARM_LIFE_ALARM_END = 530,		/* 生命体征报警结束 */

        /// <summary>
        /// 560 to 562 are CMS category flags (life, arrhythmia, parameter) and sit outside every
        /// START/END range.
        /// </summary>
        TAG_PHYSI_ALARM_CMSLIFE_ALARM = 560,			//生命参数报警标志码
        TAG_PHYSI_ALARM_CMSARR_ALARM = 561,		//心率失常报警
        TAG_PHYSI_ALARM_CMSParam_ALARM = 562,		//参数报警

        //* 以下是心率失常（心律失常）生理报警类型。编码在600～620之间 */
        TAG_PHYSI_ALARM_ARRHYTHMIA_ALARM_START = 600,		//心律失常报警开始
        /// <summary>
        /// Arrhythmia block is 600 to 620, exclusive. 601 to 619 are the assigned codes, including
        /// a NONE code at 601.
        /// </summary>
        TAG_PHYSI_ALARM_ARRHYTHMIA_ALARM_NONE = 601,		//心律失常报警 None
        TAG_PHYSI_ALARM_ARRHYTHMIA_ALARM_ASYSTOLE = 602,		//心律失常报警 心跳停止(asys tole)
        TAG_PHYSI_ALARM_ARRHYTHMIA_ALARM_MISSED_BEATS = 603,		//心律失常报警 心搏漏搏(missed beats)
        TAG_PHYSI_ALARM_ARRHYTHMIA_ALARM_VFIBVTAC = 604,		//心律失常报警 室颤/室速(Vfib/Vtac)
        TAG_PHYSI_ALARM_ARRHYTHMIA_ALARM_VFIB = 605,		//心律失常报警 室颤(VFib)
        TAG_PHYSI_ALARM_ARRHYTHMIA_ALARM_VTACH = 606,		//心律失常报警 室速/室性心动过速(VTach)
        TAG_PHYSI_ALARM_ARRHYTHMIA_ALARM_RONT = 607,		// RonT
        TAG_PHYSI_ALARM_ARRHYTHMIA_ALARM_VT2 = 608,		//心律失常报警 2次室速（VT>2）
        TAG_PHYSI_ALARM_ARRHYTHMIA_ALARM_VRHYTHM = 609,		//心律失常报警 室速节律
        TAG_PHYSI_ALARM_ARRHYTHMIA_ALARM_COUPLET = 610,		//心律失常报警 连续室性早混顺序成对发生(couplet)
        TAG_PHYSI_ALARM_ARRHYTHMIA_ALARM_PVC = 611,		//心律失常报警 频发室性早搏（ventst）
        TAG_PHYSI_ALARM_ARRHYTHMIA_ALARM_BIGEMINY = 612,		//心律失常报警 室性早搏（bigeminy）
        TAG_PHYSI_ALARM_ARRHYTHMIA_ALARM_TRIGEMINY = 613,		//心律失常报警 二联律（Trigeminy）
        TAG_PHYSI_ALARM_ARRHYTHMIA_ALARM_TACHY = 614,		//心律失常报警 心动过速（Tachy）
        TAG_PHYSI_ALARM_ARRHYTHMIA_ALARM_BRADY = 615,		//心律失常报警 心动过缓（Brady）
        TAG_PHYSI_ALARM_ARRHYTHMIA_ALARM_VBRADY = 616,		//心律失常报警 严重心动过缓
        TAG_PHYSI_ALARM_ARRHYTHMIA_ALARM_IRR = 617,		//心律失常报警 心律不规则（IrrRNow）
        TAG_PHYSI_ALARM_ARRHYTHMIA_ALARM_PNC = 618,		//心律失常报警 无P起搏停搏（PNC）
        TAG_PHYSI_ALARM_ARRHYTHMIA_ALARM_PNP = 619,		//心律失常报警 无P不稳定节律（PNP）
        TAG_PHYSI_ALARM_ARRHYTHMIA_ALARM_END = 620,		//心律失常报警结束
                                                        //* 以下是生理数据参数超限的生理报警类型。编码在670～700之间 */

        //*产科新加的生理报警*/
        TAG_PHYSI_ALARM_FHR1_LOW_LIMIT = 670,	/*FHR1 low*/
        /// <summary>
        /// Limit block is 670 to 700. Pairs run LOW = even and HIGH = odd, so each parameter's high
        /// code is its low code + 1. The variability codes 692 and 693 have only a low limit, and
        /// 694 to 699 are not assigned.
        /// </summary>
        TAG_PHYSI_ALARM_FHR1_HIGH_LIMIT = 671,	/*FHR1 High*/
        TAG_PHYSI_ALARM_FHR2_LOW_LIMIT = 672,	/*FHR2 low*/
        TAG_PHYSI_ALARM_FHR2_HIGH_LIMIT = 673,	/*FHR2 High*/
        TAG_PHYSI_ALARM_HR_LOW_LIMIT = 674,	/*HR low*/
        TAG_PHYSI_ALARM_HR_HIGH_LIMIT = 675,	/*HR High*/
        TAG_PHYSI_ALARM_SPO2_LOW_LIMIT = 676,	/*SPO2 low*/
        TAG_PHYSI_ALARM_SPO2_HIGH_LIMIT = 677,	/*SPO2 High*/
        TAG_PHYSI_ALARM_RR_LOW_LIMIT = 678,	/*RR low*/
        TAG_PHYSI_ALARM_RR_HIGH_LIMIT = 679,	/*RR High*/
        TAG_PHYSI_ALARM_TEMP_LOW_LIMIT = 680,	/*TEMP low*/
        TAG_PHYSI_ALARM_TEMP_HIGH_LIMIT = 681,	/*TEMP High*/
        TAG_PHYSI_ALARM_TEMP1_LOW_LIMIT = 682,	/*TEMP1 low*/
        TAG_PHYSI_ALARM_TEMP1_HIGH_LIMIT = 683,	/*TEMP1 High*/
        TAG_PHYSI_ALARM_TEMP2_LOW_LIMIT = 684,	/*TEMP2 low*/
        TAG_PHYSI_ALARM_TEMP2_HIGH_LIMIT = 685,	/*TEMP2 High*/
        TAG_PHYSI_ALARM_SYS_LOW_LIMIT = 686,	/*SYS low*/
        TAG_PHYSI_ALARM_SYS_HIGH_LIMIT = 687,	/*SYS high*/
        TAG_PHYSI_ALARM_DIA_LOW_LIMIT = 688,	/*DIA low*/
        TAG_PHYSI_ALARM_DIA_HIGH_LIMIT = 689,	/*DIA high*/
        TAG_PHYSI_ALARM_MAP_LOW_LIMIT = 690,	/*MAP low*/
        TAG_PHYSI_ALARM_MAP_HIGH_LIMIT = 691,  /*MAP high*/
        TAG_PHYSI_ALARM_FHR1VARIABLITY_LOW_LIMIT = 692,  /*FHR1 variablity low*/
        TAG_PHYSI_ALARM_FHR2VARIABLITY_LOW_LIMIT = 693,  /*FHR2 variablity low*/


        /// <summary>
        /// 700 is the closing sentinel of the 670 to 700 block, not an alarm.
        /// </summary>
        TAG_PHYSI_ALARM_PHYSIOLOGY_ALARM_END = 700,		/* 生理数据参数超限的生理报警类型结束*/
    }

    /// <summary>
    /// 波形类
    /// </summary>
    internal enum TAG_PRO_WAVE_TYPE
    {

        //*以下主要是监视类的波形*/
        TAG_WAVE_ECG_I = 0,			/* ECG I 波形 */
        /// <summary>
        /// Lead order 0 to 11 (I, II, III, aVR, aVL, aVF, V1 to V6) matches the ST indices in
        /// TAG_PRO_PARA_ECG, shifted by 2.
        /// </summary>
        TAG_WAVE_ECG_II = 1,			/* ECG II 波形 */
        TAG_WAVE_ECG_III = 2,			/* ECG III 波形 */
        TAG_WAVE_ECG_AVR = 3,			/* ECG aVR 波形 */
        TAG_WAVE_ECG_AVL = 4,			/* ECG aVL 波形 */
        TAG_WAVE_ECG_AVF = 5,			/* ECG aVF 波形 */
        TAG_WAVE_ECG_V1 = 6,			/* ECG V1 波形 */
        TAG_WAVE_ECG_V2 = 7,			/* ECG V2 波形 */
        TAG_WAVE_ECG_V3 = 8,			/* ECG V3 波形 */
        TAG_WAVE_ECG_V4 = 9,			/* ECG V4 波形 */
        TAG_WAVE_ECG_V5 = 10,			/* ECG V5 波形 */
        TAG_WAVE_ECG_V6 = 11,			/* ECG V6 波形 */

        TAG_WAVE_RESP = 12,			/* 呼吸率波形 */

        TAG_WAVE_PLETH = 13,			/* 光体积波形 */

        //* 有创（直接）动脉血转换出的波形类型 */
        TAG_WAVE_IBP_ART = 14,		/*动脉压信号波形*/
        /// <summary>
        /// IBP waves 14 to 21 follow the site order ART, PA, CVP, RAP, LAP, ICP, P1, P2 used by the
        /// IBP parameter and alarm codes.
        /// </summary>
        TAG_WAVE_IBP_PA = 15,		/*肺动脉波形*/
        TAG_WAVE_IBP_CVP = 16,		/*中心静脉波形*/
        TAG_WAVE_IBP_RAP = 17,		/*右心房波形*/
        TAG_WAVE_IBP_LAP = 18,		/*左心房波形*/
        TAG_WAVE_IBP_ICP = 19,		/*颅内压波形*/
        TAG_WAVE_IBP_P1 = 20,		/*PX1波形*/
        TAG_WAVE_IBP_P2 = 21,		/*PX2波形*/

        TAG_WAVE_CO2_CO2 = 22,			/*CO2动态波形*/
        TAG_WAVE_MAINSTREAM_CO2 = 23,		/*Mainstream CO2动态波形*/

        TAG_WAVE_AG_CO2 = 24,	/*麻醉气体 CO2动态波形*/
        TAG_WAVE_AG_O2 = 25,	/*麻醉气体 O2动态波形*/
        TAG_WAVE_AG_N2O = 26,	/*麻醉气体 N2O动态波形*/
        TAG_WAVE_AG_AX1 = 27,	/*麻醉气体 AX1动态波形*/
        TAG_WAVE_AG_HAL = 28,	/*麻醉气体 HAL动态波形*/
        TAG_WAVE_AG_ENF = 29,	/*麻醉气体 ENF动态波形*/
        TAG_WAVE_AG_ISO = 30,	/*麻醉气体 ISO动态波形*/
        TAG_WAVE_AG_SEV = 31,	/*麻醉气体 SEV动态波形*/
        TAG_WAVE_AG_DES = 32,	/*麻醉气体 DES动态波形*/

        TAG_WAVE_AEP = 33,		/*AEP */

        TAG_WAVE_RM_FLOW = 34,		/*RM */
        TAG_WAVE_RM_PAW = 35,		/*RM */
        TAG_WAVE_RM_VOL = 36,		/*RM */

        TAG_WAVE_CO_MEASURE = 37,

    }

    internal enum TAG_WAVE_ATTRIBUTE
    {
        /// <summary>
        /// Attribute codes apply under class TAG_CLASS_WAVE_ATTRIBUTE (672). Per its comment, 0 is
        /// bytes per packet and 3 is the wave data.
        /// </summary>
        TAG_WAVE_ATTRIBUTE_BYTE_POINT = 0,		/* 每包字节数 */
        TAG_WAVE_ATTRIBUTE_WAVE_GAIN = 1,
        TAG_WAVE_ATTRIBUTE_WAVE_SAMPLE = 2,
        TAG_WAVE_ATTRIBUTE_WAVE_DATA = 3,		/* 波形数据 */
    }
}
