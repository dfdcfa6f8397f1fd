/*
 * Answers one transfer-confirmation request read from a UI connection. Deal parses the request's
 * XML for the file GUID and device identifiers, asks the broker to run a synchronous file scan so
 * AutoMatch can reload, then checks the GUID against AutoMatch and the exam search. It writes back
 * a response carrying the requester's own GUID and device identifiers with a Success or Failure
 * code. The acUcSearch field is only set inside Deal, so CheckIfExist relies on Deal having run
 * first.
 */
using System.Data;
using System.Text;
using System.IO;
using System.Xml;

using IXSANIX.Core.Listener;
using IXSANIX.Core.Scan;
using AxECGBrokerOCXLib;
using IXSANIX.Core.AccessData;




namespace IXSANIX
{
    class TransConfirmAgent
    {
        AxECGBrokerOCX broker;
        string strSyncFileScanModule;
        UIConnection connection;
        AcUcSearch acUcSearch;

        public TransConfirmAgent(AxECGBrokerOCX broker, string strSyncFileScanModule, UIConnection connection)
        {
            this.broker = broker;      
            this.strSyncFileScanModule = strSyncFileScanModule;
            this.connection = connection;          
        }

        public void Deal()                          
        {
            // Without either dependency the pending request is left unread and no reply is sent.
            if (broker == null || connection == null)
            {
                return;
            }

            UEcgCommand cmd = new UEcgCommand(connection);

            cmd.Read();
            // A command of any other type has already been read, so it is consumed and dropped
            // without a response.
            if (cmd.CmdType != CmdType.TransConfirmRequest)
                return;

            MemoryStream ms = new MemoryStream(cmd.CmdContent);
            XmlDocument xmlDocCmdContent = new XmlDocument();

            xmlDocCmdContent.Load(ms);

            // SelectSingleNode returns null when an element is absent, so a missing FileGUID,
            // DeviceUniqueId or DeviceId node throws here instead of producing a Failure reply.
            string strOrigFileGuid = xmlDocCmdContent.SelectSingleNode("root/execute/FileGUID").InnerText;

            string strFileGuid = strOrigFileGuid;

            if (!string.IsNullOrEmpty(strOrigFileGuid))
            {
                // The converted GUID drives the lookups below, while the original one is kept for
                // the reply so the requester gets back the value it sent.
                strFileGuid = broker.ConvertToDicomGuidIfPossible(strOrigFileGuid);
            }

            string strDevUnique = xmlDocCmdContent.SelectSingleNode("root/DeviceUniqueId").InnerText;
            string strDevId = xmlDocCmdContent.SelectSingleNode("root/DeviceId").InnerText;

            acUcSearch = AcUcSearch.GetacUcSearchInstance();

            ReadFile();

            bool bExist = CheckIfExist(strFileGuid);

            // bExist has already read HasFailReason before RemoveFailReason runs here, and the
            // code RemoveFailReason returns becomes the result code.
            Response(strOrigFileGuid, strDevId, strDevUnique, bExist, AutoMatch.Instance.RemoveFailReason(strFileGuid));
        }

        /// <summary>
        /// Reads one command and returns its FileGUID text, or null when the command is not a
        /// transfer-confirmation request.
        /// </summary>
        private string GetGuid()
        {
            UEcgCommand cmd = new UEcgCommand(connection);

            cmd.Read();
            if (cmd.CmdType != CmdType.TransConfirmRequest)
                return null;

            MemoryStream ms = new MemoryStream(cmd.CmdContent);
            XmlDocument xmlDocCmdContent = new XmlDocument();

            xmlDocCmdContent.Load(ms);

            return xmlDocCmdContent.SelectSingleNode("root/execute/FileGUID").InnerText;
        }

        private bool CheckIfExist(string strGuid) // select item from uc_bookedlist is more reasonable than select item from uc_scan(most important any non-deletable module(that is any module with the item being not "transed" can access item from uc_scan.))
        {
            // Returns true only when AutoMatch holds a fail reason for the GUID and the exam
            // lookup returns at least one row; a null table counts as absent.
            if (!AutoMatch.Instance.HasFailReason(strGuid))
                return false;

            DataTable dataTable = acUcSearch.GetExamInfoByGUID(strGuid);

            return dataTable != null && dataTable.Rows.Count > 0; 
        }

        private void ReadFile()
        {
            // The request names the configured scan module and allows the scan 5000 ms.
            string strSyncFileScanRequest = string.Format("<root><ModuleName>{0}</ModuleName><TimeoutMilliSec>5000</TimeoutMilliSec></root>", strSyncFileScanModule);

            // AutoMatch rereads its files only when SyncScan returns zero; otherwise it keeps the
            // data it already has.
            if (broker.SyncScan(strSyncFileScanRequest) == 0)
            {
                AutoMatch.Instance.ReadFiles();
            }
        }

        private void Response(string strGuid, string strDeviceID, string strDeviceUniqueID, bool bExist, AutoMatch.MATCH_CODE nResultCode)
        {
            // Both conditions are needed. For example, bExist true with any other code gives
            // Failure with Message set to that code's integer value, while success always sends
            // Message "1".
            bool bSuccess = bExist && nResultCode == AutoMatch.MATCH_CODE.MC_GUID_VALID;

            string strStatus = bSuccess ? "Success" : "Failure";
            string strMsg = "1";

            if (!bSuccess)
            {
                strMsg = ((int)nResultCode).ToString();
            }

            UEcgCommand cmd = new UEcgCommand(connection);
            cmd.CmdType = CmdType.TransConfirmResponse;
            cmd.CmdContent = GetResponseContent(strDeviceID, strDeviceUniqueID, strMsg, strGuid, strStatus);

            cmd.Write();
        }

        private byte[] GetResponseContent(string strDeviceID, string strDeviceUniqueID, string strMsg, string strGuid, string strStatus)
        {
            // The device identifiers sit directly under root and the outcome goes under result,
            // and the text is encoded as UTF-8 to match its declaration.
            string strResult =                 
                @"<?xml version=""1.0"" encoding=""UTF-8"" ?>"
                + "<root>"
                + string.Format("<DeviceId>{0}</DeviceId>", strDeviceID)
                + string.Format("<DeviceUniqueId>{0}</DeviceUniqueId>", strDeviceUniqueID)

                + "<result>"
                + string.Format("<Message>{0}</Message>", strMsg)
                + string.Format("<FileGUID>{0}</FileGUID>", strGuid)
                + string.Format("<Code>{0}</Code>", strStatus)
                + "</result>"

                + "</root>";   

            return Encoding.UTF8.GetBytes(strResult);
        }
    }
}
