using System;
using System.IO;
using System.Xml;
using SolroRio;
using SolroRio.HL7;
using SolroRio.ParameterDefine;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// The workstation's one HL7 gateway to the HIS (SolroRio's Hl7Gateway, set up by
    /// HL7Config\GatewayLib.dll.config, with the values the settings dialog keeps). The register
    /// dialog starts it when EnableHL7Gateway is on and hands it the HL7Common handlers; MainFrame
    /// stops it at exit.
    /// </summary>
    public class HisIntegrate
    {
        private static readonly object locker = new object();
        private static HisIntegrate instance;
        private readonly Gateway gateway;

        private HisIntegrate(Gateway gateway)
        {
            this.gateway = gateway;
        }

        /// <summary>Starts the gateway once; later calls keep the running one.</summary>
        public static void Init()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    TakeDialogSettings();
                    Hl7Gateway hl7Gateway = new Hl7Gateway();
                    hl7Gateway.Init();
                    instance = new HisIntegrate(hl7Gateway);
                }
            }
        }

        /// <summary>
        /// The gateway reads HL7Config\GatewayLib.dll.config as it is created; the settings dialog
        /// writes its values (port, IDs, HIS addresses, encoding) into ECG Workstation.exe.config.
        /// Those are written into the gateway's file first.
        /// </summary>
        private static void TakeDialogSettings()
        {
            string gatewayFile = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HL7Config"), "GatewayLib.dll.config");
            XmlDocument gatewayConfig = new XmlDocument();
            gatewayConfig.Load(gatewayFile);
            string dialogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ECG Workstation.exe.config");
            if (!File.Exists(dialogFile))
            {
                return;
            }
            XmlDocument dialogConfig = new XmlDocument();
            dialogConfig.Load(dialogFile);
            foreach (XmlElement setting in dialogConfig.SelectNodes("//SolroRio.SystemSettings/setting"))
            {
                XmlNode value = gatewayConfig.SelectSingleNode("//SolroRio.SystemSettings/setting[@name='" + setting.GetAttribute("name") + "']/value");
                if (value != null)
                {
                    value.InnerText = setting.InnerText;
                }
            }
            gatewayConfig.Save(gatewayFile);
        }

        public static HisIntegrate GetInstance()
        {
            Init();
            return instance;
        }

        /// <summary>Stops the gateway if it runs.</summary>
        public static bool Stop()
        {
            lock (locker)
            {
                if (instance != null)
                {
                    instance.gateway.Stop();
                    instance = null;
                }
            }
            return true;
        }

        /// <summary>Asks the HIS for patients; the answer comes to the query-result handler.</summary>
        public bool QueryPatientInfor(QueryCondition condition)
        {
            return gateway.SendQueryInfor(condition);
        }

        /// <summary>Sends a report of an exam to the HIS.</summary>
        public bool SendReport(ReportInfor report)
        {
            return gateway.SendReport(report);
        }

        public void SetQueryResultProcess(GetQueryResultHandler handler)
        {
            gateway.GetQueryResult = handler;
        }

        public void SetAppointProcess(GetAppointInforHandler handler)
        {
            gateway.GetAppointInfor = handler;
        }

        public void SetPatientInforProcess(GetPatientInforHandler handler)
        {
            gateway.GetPatientInfor = handler;
        }
    }
}
