/*
 * Holds one process-wide set of web-service client proxies and controls where they point. The
 * proxies sit in static fields created when the class is first used, so every caller of the static
 * properties shares the same objects, and ReSetDataSystemSettingUrl, though an instance method,
 * redirects all of them at once. The config-file methods work separately:
 * GetIXSANIXWebServiceAddress reads an address back from the program's config file, and
 * SaveIXSANIXWebServiceConfig writes the URLs given through WsPath into it. Saving changes only
 * the file, not the Url of any live proxy.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Web;
using System.IO;
using System.Reflection;
using System.Xml;
using IXSANIX.Core.AccessData.WsSystemSettingHost;
using IXSANIX.Core.AccessData.WsAppointHost;
using IXSANIX.Core.AccessData.WsDiagnosingHost;
using IXSANIX.Core.AccessData.WsServerConfigBasicSettingHost;
using IXSANIX.Core.AccessData.WsUcLoginDialogHost;
using IXSANIX.Core.AccessData.WsServerConfigHost;
using IXSANIX.Core.AccessData.WsUcStatisticHost;
using IXSANIX.Core.AccessData.WsHisHost;
using IXSANIX.Core.AccessData.WsFtpDownloadHost;
using IXSANIX.Core.AccessData.WsAutoMatchHost;
using IXSANIX.Core.AccessData.WsUcDataSyncUpdateHost;
using IXSANIX.Core.AccessData.WsUserManagementHost;
using IXSANIX.Core.AccessData.WsUcSearchHost;
using IXSANIX.Core.AccessData.WsUcExamHost;
using IXSANIX.Core.AccessData.WsRgExamHost;
using IXSANIX.Core.AccessData.WsUcMatchHost;
using IXSANIX.Core.AccessData.WsInstantMessageHost;

namespace IXSANIX.Core.AccessData
{
    public class IXSANIXWebServiceConfig
    {
        /// <summary>
        /// These static initializers run once per process, before the class is first used; if any
        /// of these constructors throws, every later use of the type fails with
        /// TypeInitializationException.
        /// </summary>
        private static WsSystemSetting wsSystemSetting = new WsSystemSetting();
        private static WsAppoint dataAppoint = new WsAppoint();
        private static WsDiagnosing dataDiagnosing = new WsDiagnosing();
        private static WsServerConfigBasicSetting dataServerConfigBasicSetting= new WsServerConfigBasicSetting();
        private static WsUcLogin dataUcLogin = new WsUcLogin();
        private static WsServerConfig dataServerConfig = new WsServerConfig();
        private static WsUcStatistic dataUcStatistic = new WsUcStatistic();
        private static WsHis dataHis = new WsHis();
        private static WsFtpDownload dataFtpDownload = new WsFtpDownload();
        private static WsAutoMatch dataAutoMatch = new WsAutoMatch();
        private static WsUcDataSync dataSyncUpdate = new WsUcDataSync();
        private static WsUserManagement dataUserManagement = new WsUserManagement();
        private static WsUcSearch dataUcSearch = new WsUcSearch();
        private static WsUcExam dataUcExam = new WsUcExam();
        private static WsRgExam dataRgExam = new WsRgExam();
        private static WsUcMatch dataUcMatch = new WsUcMatch();
        private static WsInstantMessage instantMsg = new WsInstantMessage();

        /// <summary>
        /// Maps setting names to the URLs that SaveIXSANIXWebServiceConfig writes. It needs a key
        /// for every setting name being saved, or the indexer throws KeyNotFoundException. Fill it
        /// through WsPath before saving.
        /// </summary>
        private Dictionary<string, string> wsPath = new Dictionary<string, string>();

        /// <summary>
        /// Setter only; the dictionary is kept by reference, so entries the caller adds after
        /// setting it are still seen by the next save.
        /// </summary>
        public Dictionary<string, string> WsPath {
            set {
                wsPath = value;
            }
        }

        /// <summary>
        /// Each getter hands out the shared proxy itself, so a change to its Url or other state is
        /// seen by every code path using that property.
        /// </summary>
        public static WsSystemSetting WsSystemSetting {
            get {
                return wsSystemSetting;
            }
            set {
                wsSystemSetting = value;
            }
        }

        public static WsAppoint DataAppoint {
            get {
                return dataAppoint;
            }
            set {
                dataAppoint = value;
            }
        }

        public static WsDiagnosing DataDiagnosing
        {
            get {
                return dataDiagnosing;
            }
            set {
                dataDiagnosing = value;
            }
        }


        public static WsServerConfigBasicSetting DataServerConfigBasicSetting
        {
            get {
                return dataServerConfigBasicSetting;
            }
            set {
            }
        }

        public static WsUcLogin DataUcLogin
        {
            get {
                return dataUcLogin;
            }
            set {
            }
        }

        public static WsServerConfig DataServerConfig
        {
            get {
                return dataServerConfig;
            }
            set {
                dataServerConfig = value;
            }
        }

        public static WsUcStatistic DataUcStatistic
        {
            get {
                return dataUcStatistic;
            }
            set {
                dataUcStatistic = value;
            }
        }

        public static WsHis DataHis
        {
            get
            {
                return dataHis;
            }
            set
            {
                dataHis = value;
            }
        }

        public static WsFtpDownload DataFtpDownload {
            get {
                return dataFtpDownload;
            }
            set {
                dataFtpDownload = value;
            }
        }

        public static WsAutoMatch DataAutoMatch
        {
            get {
                return dataAutoMatch;
            }
            set {
                dataAutoMatch = value;
            }
        }

        public static WsUcDataSync DataSyncUpdate
        {
            get {
                return dataSyncUpdate;
            }
            set {
                dataSyncUpdate = value;
            }
        }

        public static WsUserManagement DataUserManagement
        {
            get {
                return dataUserManagement;
            }
            set {
                dataUserManagement = value;
            }
        }

        public static WsUcSearch DataUcSearch
        {
            get {
                return dataUcSearch;
            }
            set {
                dataUcSearch = value;
            }
        }

        public static WsUcExam DataUcExam
        {
            get {
                return dataUcExam;
            }
            set {
                dataUcExam = value;
            }
        }

        public static WsRgExam DataRgExam
        {
            get {
                return dataRgExam;
            }
            set {
                dataRgExam = value;
            }
        }
        public static WsUcMatch DataUcMatch {
            get {
                return dataUcMatch;
            }
            set {
                dataUcMatch = value;
            }

        }

        public static WsInstantMessage InstantMsg
        {
            get {
                return instantMsg;
            }
            set {
                instantMsg = value;
            }
        }

        /// <summary>
        /// Covers all 17 static proxies. Because they are shared, proxies fetched through the
        /// properties before this call are redirected too. A proxy field added to the class is not
        /// redirected unless a line is added here.
        /// </summary>
        public void ReSetDataSystemSettingUrl(string newUrl)
        {
            wsSystemSetting.Url = replaceUrl(wsSystemSetting.Url, newUrl);
            dataAppoint.Url = replaceUrl(dataAppoint.Url, newUrl);
            dataDiagnosing.Url = replaceUrl(dataDiagnosing.Url, newUrl);
            dataServerConfigBasicSetting.Url = replaceUrl(dataServerConfigBasicSetting.Url, newUrl);
            dataUcLogin.Url = replaceUrl(dataUcLogin.Url, newUrl);
            dataServerConfig.Url = replaceUrl(dataServerConfig.Url, newUrl);
            dataUcStatistic.Url = replaceUrl(dataUcStatistic.Url, newUrl);
            dataHis.Url = replaceUrl(dataHis.Url, newUrl);
            dataFtpDownload.Url = replaceUrl(dataFtpDownload.Url, newUrl);
            dataAutoMatch.Url = replaceUrl(dataAutoMatch.Url, newUrl);
            dataUserManagement.Url = replaceUrl(dataUserManagement.Url, newUrl);
            dataUcSearch.Url = replaceUrl(dataUcSearch.Url, newUrl);
            dataUcExam.Url = replaceUrl(dataUcExam.Url, newUrl);
            dataRgExam.Url = replaceUrl(dataRgExam.Url, newUrl);
            dataUcMatch.Url = replaceUrl(dataUcMatch.Url, newUrl);
            instantMsg.Url = replaceUrl(instantMsg.Url, newUrl);
            dataSyncUpdate.Url = replaceUrl(dataSyncUpdate.Url, newUrl);
        }

        /// <summary>
        /// Exposes the compiled settings' values; SaveIXSANIXWebServiceConfig iterates this
        /// collection to decide which setting names to write.
        /// </summary>
        public SettingsPropertyValueCollection DataSettingsPropertyValues
        {
            get
            {
                // ApplicationSettingsBase fills PropertyValues lazily, on the first read of a
                // setting; reading one setting here loads all of them, so the save loop sees every
                // setting rather than none. A failure in that read is swallowed, and the possibly
                // empty collection is returned.
                if (Properties.Settings.Default.PropertyValues.Count == 0)
                {
                    try
                    {
                         string searchUrl = Properties.Settings.Default.IXSANIX_Core_AccessData_WsUcSearchHost_WsUcSearch;
                    }
                    catch (Exception)
                    {
                    }
                }
                return Properties.Settings.Default.PropertyValues;
            }
        }

         public string GetIXSANIXWebServiceAddress()
        {
            // The entry program's file path plus ".config" is where a .NET desktop program keeps
            // its configuration.
            string xmlFile = Assembly.GetEntryAssembly().Location + ".config";
            if (File.Exists(xmlFile))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(xmlFile);
                string xpath = "/configuration/applicationSettings/\r\n                                        IXSANIX.Core.AccessData.Properties.Settings/setting/value";

                XmlNode node = doc.SelectSingleNode(xpath);
                // A value with no '/' makes LastIndexOf return -1, and Substring(0, -1) throws
                // ArgumentOutOfRangeException. A missing file or node gives string.Empty below.
                if(node != null)
                    return node.InnerText.Substring(0, node.InnerText.LastIndexOf('/'));
            }
            return string.Empty;
        }


        /// <summary>
        /// Writes each setting's URL from wsPath into the program's config file (written from the
        /// embedded Resource.app template where there is none); its other sections stay. Always
        /// returns true; failures surface only as exceptions.
        /// </summary>
        public bool SaveIXSANIXWebServiceConfig()
        {
            XmlDocument docXml = new XmlDocument();
            XmlDocument docXmlNew = new XmlDocument();
            string xmlFile = Assembly.GetEntryAssembly().Location + ".config";
            // Writing the embedded template first means the Load below always has a file to read,
            // even on a first run.
            if (!File.Exists(xmlFile))
                File.WriteAllText(xmlFile, Resource.app);
            docXml.Load(xmlFile);
            // This second, detached copy of the template supplies setting nodes that the file
            // lacks. Nodes from it must go through ImportNode, because a node from another
            // document can't be appended directly.
            docXmlNew.LoadXml(Resource.app);
            
            string xpath = @"/configuration/applicationSettings/IXSANIX.Core.AccessData.Properties.Settings";

            // If the file has no such settings section, nodeOld is null and no setting is written,
            // yet the file is still saved and true returned.
            XmlNode nodeOld = docXml.SelectSingleNode(xpath);
            XmlNode nodeNew = docXmlNew.SelectSingleNode(xpath);
            

            // Setting names come from the compiled settings class, not from wsPath, so wsPath
            // entries with other names are never written.
            foreach (SettingsPropertyValue value in DataSettingsPropertyValues)
            {
                bool found = false;
                if (nodeOld != null)
                {
                    foreach (XmlNode node in nodeOld.ChildNodes)
                    {
                        // Matches on any attribute's value, not just the name attribute.
                        // XmlDocument drops insignificant whitespace by default, so FirstChild is
                        // normally the value element itself.
                        foreach (XmlAttribute attr in node.Attributes)
                        {
                            if (attr.Value == value.Name)
                            {
                                if (node.FirstChild is XmlElement)
                                {
                                    found = true;
                                    (node.FirstChild as XmlElement).InnerText = wsPath[value.Name];
                                }
                                else
                                {
                                    // A matching node without an element child is removed and
                                    // found stays false, so unless another matching node sets it,
                                    // a fresh copy from the template is appended below.
                                    nodeOld.RemoveChild(node);
                                }
                            }
                        }
                    }
                    // Only setting nodes that the file lacked, or that were just removed, are
                    // taken from the template.
                    if (!found)
                    {
                        foreach (XmlNode nodeInfo in nodeNew.ChildNodes)
                        {
                            foreach (XmlAttribute attr in nodeInfo.Attributes)
                            {
                                if (attr.Value == value.Name)
                                {
                                    if (nodeInfo.FirstChild is XmlElement)
                                    {
                                        (nodeInfo.FirstChild as XmlElement).InnerText = wsPath[value.Name];
                                    }
                                    // The template node's text is set before importing, so the
                                    // copy carries the new URL; a deep import also brings its
                                    // value element. The template's own node needs to be matched
                                    // here, or the setting is silently skipped.
                                    nodeOld.AppendChild(docXml.ImportNode(nodeInfo, true));
                                }
                            }
                        }
                    }
                }
            }
            
            
            // Only this call writes the URLs. If anything throws before it, the file on disk is
            // unchanged.
            docXml.Save(xmlFile);
            return true;
        }

        private string replaceUrl(string oldUrl, string newUrl)
        {
            string[] tmp = oldUrl.Split('/');

            return "http://" + newUrl + "/" + tmp[tmp.Length - 1];
        }
    }
}
