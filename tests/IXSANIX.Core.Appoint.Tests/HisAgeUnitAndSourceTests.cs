/*
 * Sends an order for a new patient through the agent, expects the answer AA, then checks that the
 * year age unit Y, patient source 4 and the default ECG exam class and item were stored.
 */
using System.Text;
using System.Xml;
using IXSANIX.Core.AccessData;
using Xunit;

namespace IXSANIX.Core.Appoint.Tests
{
    public partial class AppointAgentTests
    {
        [Fact]
        public void AnEmergencyOrderFromTheHisIsStoredWithItsAgeUnitAndSource()
        {
            string patientId = NewPatientId();
            Assert.Equal(new[] { "AA" }, AnswersToOrders(patientId, "E", "M1"));

            // The age unit is checked as the agent's own query answer reports it, read back as
            // XML, and not only as a database column.
            XmlDocument answer = Load(new UIxsanixAppointAgent().GetQueryData(Encoding.UTF8.GetBytes(Query(patientId))));
            Assert.Equal("Y", answer.SelectSingleNode("root/records/record/PatientAgeUnit").InnerText);
            // The exam master row is looked up by its appointment ID, which is the order ID: the
            // patient ID with ORD- in front.
            System.Data.DataRow exam = AcUcExam.GetUcExamInstance().GetExamMasterTableByAppointID("ORD-" + patientId).Rows[0];
            Assert.Equal("4", exam["patient_source"]);
            // An order with no exam class or item is the default one: the lists select by item name.
            Assert.Equal("ECG", exam["exam_class_name"]);
            Assert.Equal("Resting ECG", exam["exam_item_name"]);
        }
    }
}
