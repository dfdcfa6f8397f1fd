/*
 * Holders for device queries and their replies. DeviceQueryList carries a request: a query id, the
 * device numbers asked for and a message header. DeviceInforList carries the reply: the same kind
 * of query id, a header and one DeviceInfor per device. Each DeviceInfor groups base data,
 * patient, parameter modules and a DeviceProperty. The constructors create every list and
 * sub-object, so only plain values start empty.
 */
using System;
using System.Collections.Generic;

namespace SolroRio.ParameterDefine
{
    /// <summary>
    /// 多设备信息
    /// </summary>
    public class DeviceInforList
    {
        public DeviceInforList()
        {
            lstDevice = new List<DeviceInfor>();
            otherInfor = new HL7BaseInfo();
        }
        /// <summary>
        /// Null until set; it relates a reply to its request only when the caller copies it across.
        /// </summary>
        public string QueryId;
        public HL7BaseInfo otherInfor;
        public List<DeviceInfor> lstDevice;
    }
    /// <summary>
    /// 单个设备信息
    /// </summary>
    public class DeviceInfor
    {
        /// <summary>
        /// Creates every reference member up front; GetPhyParaTime stays null until a time is set.
        /// </summary>
        public DeviceInfor()
        {
            ParaModules = new List<ParaModule>();
            patientInfor=new PatInfor();
            property = new DeviceProperty();
            deviceBaseInfor = new DeviceData();
        }
        /// <summary>
        /// 设备基础信息
        /// </summary>
        public DeviceData deviceBaseInfor;
        /// <summary>
        /// 病人基础信息
        /// </summary>
        public PatInfor patientInfor;
        /// <summary>
        /// 参数属性
        /// </summary>
        public List<ParaModule> ParaModules;
        /// <summary>
        /// 获取停止参数数据时间
        /// </summary>
        public DateTime? GetPhyParaTime;
        /// <summary>
        /// 设备属性
        /// </summary>
        public DeviceProperty property;
    }
    /// <summary>
    /// 各个字段含义详见OBX/属性
    /// </summary>
    public class DeviceProperty
    {
        /// <summary>
        /// The char flags default to '\0' when a property is never filled, so an unset flag cannot
        /// be told apart from a zero char.
        /// </summary>
        public char LCDType;
        public char Resolution;
        public char FaceType;
        public char AlarmLimitSwitch;
        public char StandbyStatus;
        public char SimulateSwitch;
        public char SimulateWave;
        public char BatteryStatus;
        public char BatteryType;
        public char BatteryCoulom;
        public char RecordExist;
        public char RecordPaperOut;
        public char NurseCallSwicht;
        public char NurseCallAlarmLevel;
        public char NurseCallAlarmType;
        public char LanguageType;
        public char CodingType;
        public char CharacterSet;
        public char ARRDelay;
        public char AlarmPauseTime;
        public char AlarmSilence;
        public char AlarmDisplayLimit;
        public char AlarmLatch;
        public char NewtworkType;
        public char WirelessIntensity;
        public char TelemetryType;
        public char TelemetryIntensity;
        public string DevName;
        public string DevSerialNo;
        public string DevManufacture;
        public string MainSoftVer;
        public int DevNo;
        /// <summary>
        /// Both arrays are null until assigned, unlike the lists elsewhere in this file.
        /// </summary>
        public int[] ModuleConfig;
        public bool IsDemo;
        public ulong[] ModuleColor;
        public int AlarmVoiceState;
        // Edan双通道，0：正常状态，1：故障状态，2：报警状态
        public int ProtocolVersion;
        // Edan协议版本
        public float ProtocolVerNum;
    }
    /// <summary>
    /// 多设备查询
    /// </summary>
    public class DeviceQueryList
    {
        public DeviceQueryList()
        {
            lstDeviceNo = new List<string>();
            messageData=new HL7BaseInfo();
        }
        /// <summary>
        /// The device list starts empty; queryPriority defaults to false.
        /// </summary>
        public string QueryId;
        public List<string> lstDeviceNo;
        public HL7BaseInfo messageData;
        public bool queryPriority;
    }

}
