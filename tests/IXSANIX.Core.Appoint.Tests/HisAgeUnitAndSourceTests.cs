using System.Net.Sockets;
using System.Text;
using System.Xml;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.UI;
using Xunit;

namespace IXSANIX.Core.Appoint.Tests
{
    public partial class AppointAgentTests
    {
        [Fact]
        public void AnEmergencyOrderFromTheHisIsStoredWithItsAgeUnitAndSource()
        {
            int gatewayPort;
            ConfigureGateway(out gatewayPort);
            string patientId = NewPatientId();
            HisIntegrate.GetInstance().SetAppointProcess(HL7Common.InsertAppointList);
            try
            {
                using (TcpClient client = new TcpClient("127.0.0.1", gatewayPort))
                {
                    NetworkStream stream = client.GetStream();
                    WriteFrame(stream, "MSH|^~\\&|HIS|HOSP|ECG|ECG|20261214120000||ORM^O01^ORM_O01|M1|P|2.5\r"
                        + "PID|1|" + patientId + "|||Li^Si||19750304|M\rPV1|1|E\rORC|NW|ORD-" + patientId + "\rOBR|1|ORD-" + patientId + "\r");
                    Assert.Equal("AA", Field(ReadFrame(stream), "MSA", 1));
                }
            }
            finally
            {
                HisIntegrate.Stop();
            }

            XmlDocument answer = Load(new UIxsanixAppointAgent().GetQueryData(Encoding.UTF8.GetBytes(Query(patientId))));
            Assert.Equal("Y", answer.SelectSingleNode("root/records/record/PatientAgeUnit").InnerText);
            System.Data.DataRow exam = AcUcExam.GetUcExamInstance().GetExamMasterTableByAppointID("ORD-" + patientId).Rows[0];
            Assert.Equal("4", exam["patient_source"]);
            // An order with no exam class or item is the default one: the lists select by item name.
            Assert.Equal("ECG", exam["exam_class_name"]);
            Assert.Equal("Resting ECG", exam["exam_item_name"]);
        }
    }
}
