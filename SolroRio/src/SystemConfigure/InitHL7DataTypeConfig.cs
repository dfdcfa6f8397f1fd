/*
 * Reads a message-definition XML file once into a nested dictionary of HL7 field data types.
 * GetInstance builds the single instance on first use, and its constructor loads the file. The
 * lookup goes segment name, then the pos attribute, then the ver attribute, giving the type
 * attribute. The file is read only once, so if it is missing or faulty the dictionary stays empty
 * or partial for the life of the process.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace SolroRio.SystemConfigure
{
    public class InitHL7DataTypeConfig
    {
        private static readonly object Hl7DTsyncRoot = new Object();
        private static InitHL7DataTypeConfig instance = null;
        /// <summary>
        /// The outer check skips the lock once an instance exists; the inner check stops two racing
        /// threads from both constructing one.
        /// </summary>
        public static InitHL7DataTypeConfig GetInstance()
        {
            if (instance == null)
            {
                // 确保在同一时刻只有一个线程可以进入
                lock (Hl7DTsyncRoot)
                {
                    if (instance == null)
                    {
                        instance = new InitHL7DataTypeConfig();
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// HL7各个类型定义字典
        /// 第一个key：HL7类型，比如MSH
        /// 第二个key：字段位置(pos)
        /// 第三个key：HL7版本号(ver)
        /// 值：该位置的数据类型(type)
        /// </summary>
        public Dictionary<string, Dictionary<string, Dictionary<string, string>>> hl7TypeDic = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();

        private InitHL7DataTypeConfig()
        {
            LoadHl7DataType();
        }

        private void LoadHl7DataType()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory;
            string xmlPath = Path.Combine(path, @"HL7Config\HL7messageDefine.xml");
            // Returns with an empty dictionary, and the instance is still cached, so later calls
            // never retry.
            if (!File.Exists(xmlPath))
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "Loading error,HL7messageDefine xml file not exist!");
                return;
            }
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(xmlPath);
                // Takes the root element of the document, passing over any XML declaration or
                // comment before it.
                XmlNode node = xml.DocumentElement;
                foreach (XmlNode item in node.ChildNodes)
                {
                    // Children with no child nodes, such as empty elements, are not added.
                    if (item.ChildNodes.Count > 0)
                    {
                        Dictionary<string, Dictionary<string, string>> versionDic = new Dictionary<string, Dictionary<string, string>>();
                        foreach (XmlNode item1 in item.ChildNodes)
                        {
                            Dictionary<string, string> posDic = new Dictionary<string, string>();
                            // ver here holds the pos attribute; for example, a child of a segment
                            // element named MSH with pos="9" whose child has ver="2.4" and
                            // type="MSG" gives hl7TypeDic["MSH"]["9"]["2.4"] == "MSG".
                            string ver = item1.Attributes["pos"].Value;
                            foreach (XmlNode item2 in item1.ChildNodes)
                            {
                                // Dictionary.Add throws on a repeated ver within one pos, or a
                                // repeated pos within one segment; the catch then ends loading,
                                // keeping the segments already added.
                                posDic.Add(item2.Attributes["ver"].Value, item2.Attributes["type"].Value);
                            }
                            versionDic.Add(ver, posDic);
                            posDic = null;
                        }
                        // A segment name that appears twice also throws here, so each segment name
                        // must occur once.
                        hl7TypeDic.Add(item.Name, versionDic);
                        versionDic = null;
                    }
                }
            }
            catch (Exception ex)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError,String.Format( "Loading HL7messageDefine file error,\n {0}",ex.Message.ToString()));
            }
        }
    }
}
