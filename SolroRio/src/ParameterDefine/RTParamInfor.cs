/*
 * Bundles one real-time parameter upload: patient, device, observation request header and the
 * per-module parameter lists. The constructor creates every reference field, so callers can set
 * members directly; cmdId stays null until assigned.
 */
using System.Collections.Generic;
using SolroRio.TagDefine;

namespace SolroRio.ParameterDefine
{
    /// <summary>
    /// 实时参数数据
    /// </summary>
    public class RTParamInfor
    {
        public RTParamInfor()
        {
            PatientInfor = new PatInfor();
            DeviceInfor = new DeviceData();
            ObservationRequest = new ObservationInfor();
            PhyModuleList = new List<ParaModule>();
        }
        public PatInfor PatientInfor;
        public DeviceData DeviceInfor;
        public ObservationInfor ObservationRequest;
        public List<ParaModule> PhyModuleList;
        /// <summary>
        /// cmdid 指令id，用于同一设备多服务通讯时，设备回复数据区分
        /// </summary>
        public string cmdId
        { get; set; }
    }
}
