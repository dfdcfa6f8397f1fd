/*
 * Abstract base for protocol data handlers: subclasses take a configuration string in SetInit and
 * encode observation data into a ref string, returning success.
 */
using SolroRio.ParameterDefine;
using System;

namespace SolroRio.HL7.ProtocolDataHandle
{
    public abstract class DataHandleBase
    {
        public abstract void SetInit(string cfgInfo);
        public abstract bool DoEncodeObservData(ref string source, ObsDataInfo oriObservInfo);

        protected static string DateTimeToString(DateTime value)
        {
            return value.ToString("yyyyMMddHHmmss");
        }
    }
}
