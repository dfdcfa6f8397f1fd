/*
 * Loads user settings from an XML config file under the application's HL7Config folder. It copies
 * them into four settings singletons by reflection. The code finds the userSettings element and
 * checks each of its children against four section names. For each named entry of a known section
 * it sets the property of the same name to the entry's text. Unknown sections and entries without
 * a matching property are skipped. Any exception stops the whole load and is logged, so settings
 * applied before the failure stay applied.
 */
using System;
using System.Xml;

using System.Reflection;

namespace SolroRio.SystemConfigure
{
    /// <summary>
    /// 系统功能配置
    /// </summary>
    public class HL7ModuleSysConfig
    {

        /// <summary>
        /// 初始化
        /// </summary>
        public static void InitGatewaySysConfig()
        {
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory;
                // This path names GatewayLib.dll.config, although both log messages name
                // SolroRio.dll.config.
                string xmlPath = System.IO.Path.Combine(path, @"HL7Config\GatewayLib.dll.config");

                XmlDocument xmlDoc = new XmlDocument();
                // A missing file is logged and leaves every setting at its current value.
                if (!System.IO.File.Exists(xmlPath))
                {

                    GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "Gateway can not find the SolroRio.dll.config file!");
                    return;
                }
                xmlDoc.Load(xmlPath);
                XmlNode xNode;
                // SelectSingleNode with a bare name only matches the document element here, so the
                // root element must be named configuration; otherwise xNode is null and the next
                // line throws into the catch.
                xNode = xmlDoc.SelectSingleNode("configuration");
                XmlNodeList xNodeLst = xNode.ChildNodes;

                XmlNode xNode1 = null;
                // 遍历所有子节点   
                for (int i = 0; i < xNodeLst.Count; i++)
                {
                    XmlNode xe = xNodeLst.Item(i);
                    if (xe.Name == "userSettings")
                    {
                        xNode1 = xNodeLst.Item(i);
                    }

                }
                // If no userSettings child exists, xNode1 is still null here and the exception
                // lands in the catch, which logs it.
                XmlNodeList childrenNode = xNode1.ChildNodes;
                foreach (XmlNode node in childrenNode)
                {
                    switch (node.Name)
                    {
                        case "SolroRio.AppointSetting":
                            // This looks the section up again by name, so with duplicate section
                            // elements the first one is processed once for each duplicate.
                            XmlNodeList xmlNodeList = xNode1.SelectSingleNode("SolroRio.AppointSetting").ChildNodes;
                            foreach (XmlNode itemNode in xmlNodeList)
                            {
                                // Text and comment nodes have a non-empty Value and are skipped;
                                // elements have a null Value and go on.
                                if (!string.IsNullOrEmpty(itemNode.Value))
                                {
                                    continue;
                                }
                                if (itemNode.Attributes == null)
                                {
                                    continue;
                                }
                                // Needs a name attribute on each entry; without one the indexer
                                // returns null and .Value throws, aborting the load.
                                PropertyInfo sPro = AppointSetting.Default.GetType().GetProperty(itemNode.Attributes["name"].Value);
                                if (sPro != null)
                                {
                                    // The value is passed as a string, so a property of another
                                    // type makes SetValue throw and ends the load.
                                    sPro.SetValue(AppointSetting.Default, itemNode.InnerText, null);
                                }
                            }
                            break;
                        case "SolroRio.SystemSettings":
                            XmlNodeList xmlNodeList1 = xNode1.SelectSingleNode("SolroRio.SystemSettings").ChildNodes;
                            foreach (XmlNode itemNode in xmlNodeList1)
                            {
                                if (!string.IsNullOrEmpty(itemNode.Value))
                                {
                                    continue;
                                }
                                if (itemNode.Attributes == null)
                                {
                                    continue;
                                }
                                // Same steps as the AppointSetting branch, applied to
                                // SystemSettings.
                                string attribute = itemNode.Attributes["name"].Value;
                                PropertyInfo sPro = SystemSettings.Default.GetType().GetProperty(attribute);
                                if (sPro != null)
                                {
                                    sPro.SetValue(SystemSettings.Default, itemNode.InnerText, null);
                                }
                            }
                            break;
                        case "SolroRio.PersonInforSetting":
                            XmlNodeList xmlNodeList2 = xNode1.SelectSingleNode("SolroRio.PersonInforSetting").ChildNodes;
                            foreach (XmlNode itemNode in xmlNodeList2)
                            {
                                if (!string.IsNullOrEmpty(itemNode.Value))
                                {
                                    continue;
                                }
                                if (itemNode.Attributes == null)
                                {
                                    continue;
                                }
                                // Same steps, applied to PersonInforSetting.
                                PropertyInfo sPro = PersonInforSetting.Default.GetType().GetProperty(itemNode.Attributes["name"].Value);
                                if (sPro != null)
                                {
                                    sPro.SetValue(PersonInforSetting.Default, itemNode.InnerText, null);
                                }
                            }
                            break;
                        case "SolroRio.ReportSetting":
                            XmlNodeList xmlNodeList3 = xNode1.SelectSingleNode("SolroRio.ReportSetting").ChildNodes;
                            foreach (XmlNode itemNode in xmlNodeList3)
                            {
                                if (!string.IsNullOrEmpty(itemNode.Value))
                                {
                                    continue;
                                }
                                if (itemNode.Attributes == null)
                                {
                                    continue;
                                }
                                // Same steps, applied to ReportSetting.
                                PropertyInfo sPro = ReportSetting.Default.GetType().GetProperty(itemNode.Attributes["name"].Value);
                                if (sPro != null)
                                {
                                    sPro.SetValue(ReportSetting.Default, itemNode.InnerText, null);
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the stack trace followed by the message.
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "Loading SolroRio.dll.config error" + ex.StackTrace + ex.Message);
                return;
            }
        }
    }
}
