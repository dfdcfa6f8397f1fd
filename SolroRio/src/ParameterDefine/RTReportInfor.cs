/*
 * Shared parameter model: a ParaModule groups ParamAttribute entries under one protocol class, and
 * each ParamAttribute carries a value, a timestamp, a result status and an AlarmCfg holding
 * limits, switch and level.
 */
using System;
using System.Collections.Generic;
using SolroRio.ParameterDefine;
using SolroRio.TagDefine;

namespace SolroRio.ParameterDefine
{
    public class ParaModule
    {
        public TAG_PROTOCOL_CLASS ModuleType;
        public List<ParamAttribute> ParamList;

        /// <summary>
        /// Without an argument the module class is TAG_CLASS_UNKNOWN; ParamList always starts
        /// empty, never null.
        /// </summary>
        public ParaModule(TAG_PROTOCOL_CLASS moduleType = TAG_PROTOCOL_CLASS.TAG_CLASS_UNKNOWN)
        {
            ModuleType = moduleType;
            ParamList = new List<ParamAttribute>();
        }
    }

    /// <summary>
    /// 各个参数的属性
    /// </summary>
    public class ParamAttribute
    {
        public DateTime? TimeStamp;
        public uint? Type;
        
        public int? AlarmType;

        public string Val;

        public ObsResultStatus ResultStatus;

        public AlarmCfg Alarm = new AlarmCfg();

        public ParamAttribute()
        {
            // New attributes start with status F until the caller changes it.
            ResultStatus = ObsResultStatus.F;
        }
    }

    public class AlarmCfg
    {
        public string Lower;
        public string Upper;
        public string Switch;
        public int? Level;
    }
}
