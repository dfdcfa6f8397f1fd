using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace SolroRio.SystemConfigure
{
    /// <summary>
    /// One entry of the coding system: the gateway's parameter tag and the code, text, coding
    /// system and value type that HL7 messages carry for it.
    /// </summary>
    public class InitParamEntity
    {
        public uint? Keytags { get; set; }
        public string EncodeTags { get; set; }
        public string ParameterLabel { get; set; }
        public string EncodeSystem { get; set; }
        public string DataType { get; set; }
        public string IsOpen { get; set; }
    }

    /// <summary>
    /// The coding system, read once from HL7Config\CodeSystemConfig.xml: a root element holding
    /// one element per parameter with the attributes keytag, encodeTag, label, encodeSystem,
    /// dataType and isOpen.
    /// </summary>
    public class InitCodeSysConfig
    {
        private static readonly object syncRoot = new Object();
        private static InitCodeSysConfig instance = null;
        private readonly Dictionary<uint, InitParamEntity> byKeyTag = new Dictionary<uint, InitParamEntity>();
        private readonly Dictionary<string, InitParamEntity> byEncodeTag = new Dictionary<string, InitParamEntity>();

        public static InitCodeSysConfig GetInstance()
        {
            if (instance == null)
            {
                lock (syncRoot)
                {
                    if (instance == null)
                    {
                        instance = new InitCodeSysConfig();
                    }
                }
            }
            return instance;
        }

        private InitCodeSysConfig()
        {
            string xmlPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"HL7Config\CodeSystemConfig.xml");
            if (!File.Exists(xmlPath))
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "Loading error,CodeSystemConfig xml file not exist!");
                return;
            }
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(xmlPath);
                foreach (XmlNode item in xml.DocumentElement.ChildNodes)
                {
                    if (item.Attributes == null || item.Attributes["keytag"] == null)
                    {
                        continue;
                    }
                    InitParamEntity entity = new InitParamEntity
                    {
                        Keytags = uint.Parse(item.Attributes["keytag"].Value),
                        EncodeTags = item.Attributes["encodeTag"]?.Value,
                        ParameterLabel = item.Attributes["label"]?.Value,
                        EncodeSystem = item.Attributes["encodeSystem"]?.Value,
                        DataType = item.Attributes["dataType"]?.Value,
                        IsOpen = item.Attributes["isOpen"]?.Value ?? bool.TrueString
                    };
                    byKeyTag[entity.Keytags.Value] = entity;
                    if (!string.IsNullOrEmpty(entity.EncodeTags))
                    {
                        byEncodeTag[entity.EncodeTags] = entity;
                    }
                }
            }
            catch (Exception ex)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, String.Format("Loading CodeSystemConfig file error,\n {0}", ex.Message));
            }
        }

        /// <summary>The entry of a parameter tag; null when the tag has none.</summary>
        public InitParamEntity GetCodeSystemInfoByKeyTag(uint? keyTag)
        {
            InitParamEntity entity = null;
            if (keyTag != null)
            {
                byKeyTag.TryGetValue(keyTag.Value, out entity);
            }
            return entity;
        }

        /// <summary>The entry of an HL7 code; null when the code has none.</summary>
        public InitParamEntity GetCodeSystemInfoByEncodeTag(string encodeTag)
        {
            InitParamEntity entity = null;
            if (encodeTag != null)
            {
                byEncodeTag.TryGetValue(encodeTag, out entity);
            }
            return entity;
        }
    }
}
