/*
 * Plain data holders for monitor alarm reports, with no logic beyond field initializers.
 * AllAlarmInfor gathers every kind of alarm for one report in four lists. TechAlarmInfor,
 * LifeAlarmInfor, ArrAlarmInfor and ParamAlarmInfor each carry one alarm of their kind. Each of
 * these classes pairs its alarm with patient, device and observation-request data and a module
 * list. Every reference field is created by its initializer, so a new object never holds a null
 * list or sub-object.
 */
using System;
using System.Collections.Generic;
using SolroRio.TagDefine;

namespace SolroRio.ParameterDefine
{
    /// <summary>
    /// 所有报警(静音报警，报警上报)
    /// </summary>
    public class AllAlarmInfor
    {

        /// <summary>
        /// 病人信息
        /// </summary>
        public PatInfor PatientInfor = new PatInfor();

        /// <summary>
        /// 设备信息
        /// </summary>
        public DeviceData DeviceIpAndPort = new DeviceData();

        /// <summary>
        /// 以前的dataPacakge和OBR一样
        /// </summary>
        public ObservationInfor AlarmReportInfor = new ObservationInfor();

        /// <summary>
        /// Module and parameter values sent with the report, kept apart from the four alarm lists
        /// below.
        /// </summary>
        public List<ParaModule> ParaModuleList=new List<ParaModule>();

        /// <summary>
        /// The four lists start empty; a report with no alarms of a kind keeps an empty list rather
        /// than null.
        /// </summary>
        public List<techAlarmData> TechAlarmDataList=new List<techAlarmData>();

        public List<lifeAlarmData> LifeAlarmDataList = new List<lifeAlarmData>();

        public List<arrAlarmData> ArrAlarmDataList = new List<arrAlarmData>();

        public List<paramAlarmData> ParamAlarmDataList=new List<paramAlarmData>();
    }
    /// <summary>
    /// Wraps one technical alarm with the same patient, device and observation context as the
    /// aggregate report.
    /// </summary>
    public class TechAlarmInfor
    {
        /// <summary>
        /// 病人信息
        /// </summary>
        public PatInfor PatientInfor = new PatInfor();

        /// <summary>
        /// 设备ip和端口号
        /// </summary>
        public DeviceData DeviceIpAndPort = new DeviceData();
        /// <summary>
        /// 报警信息
        /// </summary>
        public ObservationInfor techOtherInfo = new ObservationInfor();
        public List<ParaModule> ParaModuleList = new List<ParaModule>();
        /// <summary>
        /// Created here, so callers fill its fields in place instead of assigning a new object.
        /// </summary>
        public techAlarmData techAlarm=new techAlarmData();
    }

    /// <summary>
    /// Raw values of one technical alarm; numeric fields default to 0 and TimeStamp to
    /// DateTime.MinValue until set.
    /// </summary>
    public class techAlarmData
    {
        public int DevNo;
        public DateTime TimeStamp;
        public int ModuleType;
        public int AlarmLevel;
        public int unused;
        /// <summary>
        /// Free text carried with the alarm; null until assigned.
        /// </summary>
        public string str;
        /// <summary>
        /// Starts false and stays false unless the code that fills the alarm sets it.
        /// </summary>
        public bool IsAlarm = false;
    }

    /// <summary>
    /// Wraps one life alarm with its patient, device and observation context.
    /// </summary>
    public class LifeAlarmInfor
    {
        /// <summary>
        /// 病人信息
        /// </summary>
        public PatInfor PatientInfor = new PatInfor();

        /// <summary>
        /// 设备ip和端口号
        /// </summary>
        public DeviceData DeviceIpAndPort = new DeviceData();
        /// <summary>
        /// 报警对象
        /// </summary>
        public ObservationInfor lifeOtherInfo = new ObservationInfor();
        public List<ParaModule> ParaModuleList = new List<ParaModule>();
        public lifeAlarmData lifeAlarm=new lifeAlarmData();
    }

    public class lifeAlarmData
    {
        public int DevNo;
        public bool AddOrRemove;
        /// <summary>
        /// A new ParamAttribute, so ResultStatus starts as F and Alarm holds an empty AlarmCfg.
        /// </summary>
        public ParamAttribute LifeAlarmAttr=new ParamAttribute();
    }

    /// <summary>
    /// 波形报警信息
    /// </summary>
    public class ArrAlarmInfor
    {
        /// <summary>
        /// 病人信息
        /// </summary>
        public PatInfor PatientInfor = new PatInfor();

        /// <summary>
        /// 设备ip和端口号
        /// </summary>
        public DeviceData DeviceIpAndPort = new DeviceData();
        /// <summary>
        /// 报警对象
        /// </summary>
        public ObservationInfor arrOtherInfo = new ObservationInfor();
        public List<ParaModule> ParaModuleList = new List<ParaModule>();
        public arrAlarmData arrAlarm = new arrAlarmData();
    }
    /// <summary>
    /// One waveform alarm: the device number plus a ParamAttribute describing it.
    /// </summary>
    public class arrAlarmData
    {
        public int DevNo;
        public ParamAttribute ArrAlarmAttr = new ParamAttribute();
    }

    /// <summary>
    /// 参数报警信息
    /// </summary>
    public class ParamAlarmInfor
    {
        /// <summary>
        /// 病人信息
        /// </summary>
        public PatInfor PatientInfor = new PatInfor();

        /// <summary>
        /// 设备ip和端口号
        /// </summary>
        public DeviceData DeviceIpAndPort = new DeviceData();
        /// <summary>
        /// 报警对象
        /// </summary>
        public ObservationInfor paramOtherInfo = new ObservationInfor();
        public List<ParaModule> ParaModuleList = new List<ParaModule>();
        public paramAlarmData paramAlarm = new paramAlarmData();
    }

    /// <summary>
    /// One parameter alarm; the alarm details sit in the nested ParamAlarmStruct, which is never
    /// null after construction.
    /// </summary>
    public class paramAlarmData
    {
        public int DevNo;
        public bool AddOrRemove;
        public ParamAlarmStruct ParamAlarm=new ParamAlarmStruct();
    }

    /// <summary>
    /// Flat values of one parameter alarm; the ints hold codes whose meaning is set by the code
    /// that fills them.
    /// </summary>
    public class ParamAlarmStruct
    {
        public DateTime AlarmTime;
        public int AlarmType;
        public int ParamType;
        public int AlarmLevel;
        /// <summary>
        /// Value and Limit are floats, so they hold the measured reading and the limit it is
        /// compared with, with no unit attached here.
        /// </summary>
        public float Value;
        public float Limit;
    }
}
