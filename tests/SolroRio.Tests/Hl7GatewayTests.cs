/*
 * Runs the gateway on real loopback sockets with MLLP framing, where each frame is VT, the
 * message, then FS and CR. Each test writes two free ports into the settings file before it
 * constructs the gateway, and attaches any callbacks before Init. The test then either connects to
 * the gateway as a sending HIS and reads its acknowledgement, or listens on the HIS port and reads
 * what the gateway sends. ReadFrame and WriteFrame move whole frames, and Field picks single
 * fields out of the result for the assertions. Every test stops the gateway in a finally block, so
 * a failed assertion does not leave it running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Model.V25.Message;
using SolroRio;
using SolroRio.HL7;
using SolroRio.ParameterDefine;
using Xunit;

namespace SolroRio.Tests
{
    /// <summary>
    /// The gateway on 127.0.0.1 with the test playing the HIS over MLLP. The gateway reads its
    /// settings from HL7Config\GatewayLib.dll.config beside the assembly; each test points the
    /// gateway's and the HIS's ports at free ports of this machine.
    /// </summary>
    public class Hl7GatewayTests
    {
        /// <summary>
        /// These are the MLLP framing bytes: VT opens a frame, and FS followed by CR closes it.
        /// </summary>
        private const char VT = '\u000b', FS = '\u001c', CR = '\r';

        /// <summary>
        /// Binding to port 0 lets the operating system choose an unused port, which is read back
        /// and then released for the gateway or the HIS listener. ServerHttpTests calls this too,
        /// which is why it is internal.
        /// </summary>
        internal static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Sets the gateway's listening port and the HIS's address in the shipped settings file.</summary>
        private static void Configure(int gatewayPort, int hisPort)
        {
            // The edit is saved into the file beside the test assembly, so it outlasts the test;
            // each call overwrites both values.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HL7Config", "GatewayLib.dll.config");
            var doc = new XmlDocument();
            doc.Load(path);
            // The XPath selects the value element of the named setting. If no such setting exists,
            // SelectSingleNode returns null and the assignment throws a NullReferenceException.
            void Set(string name, string value) =>
                doc.SelectSingleNode("//SolroRio.SystemSettings/setting[@name='" + name + "']/value").InnerText = value;
            Set("GatewayPort", gatewayPort.ToString());
            Set("OutboundHisInfor", "127.0.0.1:" + hisPort);
            doc.Save(path);
        }

        private static TcpClient Accept(TcpListener listener)
        {
            // If the gateway never opens its outbound connection, the test fails after 20 seconds
            // instead of hanging.
            var accept = listener.AcceptTcpClientAsync();
            Assert.True(accept.Wait(20000), "The gateway did not connect");
            return accept.Result;
        }

        /// <summary>
        /// Reading one byte at a time never consumes anything past the closing FS CR, so a second
        /// frame on the same stream is left for the next call.
        /// </summary>
        private static string ReadFrame(NetworkStream stream)
        {
            // After 20 seconds without data, ReadByte throws an IOException.
            stream.ReadTimeout = 20000;
            var bytes = new List<byte>();
            while (true)
            {
                int b = stream.ReadByte();
                if (b < 0) throw new IOException("The connection closed before the frame ended");
                bytes.Add((byte)b);
                int n = bytes.Count;
                if (n >= 2 && bytes[n - 2] == FS && bytes[n - 1] == CR) break;
            }
            Assert.Equal((byte)VT, bytes[0]);
            // This strips the leading VT and the trailing FS CR. For the bytes VT A B C FS CR the
            // count is 6, so 3 bytes are decoded starting at index 1, giving ABC. UTF-8 multi-byte
            // sequences use only bytes of 0x80 and above, so they can never contain FS.
            return Encoding.UTF8.GetString(bytes.ToArray(), 1, bytes.Count - 3);
        }

        private static void WriteFrame(NetworkStream stream, string message)
        {
            // The whole frame goes out in a single Write.
            byte[] data = Encoding.UTF8.GetBytes(VT + message + FS + CR);
            stream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Takes the first segment line that starts with the name followed by '|', and throws if
        /// there is none. No HL7 escape sequences are decoded.
        /// </summary>
        private static string Field(string message, string segment, int number)
        {
            string line = message.Split('\r').First(s => s.StartsWith(segment + "|"));
            string[] fields = line.Split('|');
            // In MSH the first '|' is itself field 1, so MSH-n sits at index n-1: in MSH|^~\&|HIS,
            // index 1 holds MSH-2. In every other segment, index n is field n.
            return segment == "MSH" ? fields[number - 1] : fields[number];
        }

        /// <summary>Starts a gateway with the given handlers, sends it one message and returns its answer.</summary>
        private static string Exchange(Action<Hl7Gateway> handlers, string message)
        {
            int gatewayPort = FreePort(), hisPort = FreePort();
            Configure(gatewayPort, hisPort);
            var gateway = new Hl7Gateway();
            // Callbacks are attached here, before Init starts the gateway.
            handlers(gateway);
            gateway.Init();
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, gatewayPort);
                    NetworkStream stream = client.GetStream();
                    WriteFrame(stream, message);
                    // Only the first frame the gateway answers with is returned.
                    return ReadFrame(stream);
                }
            }
            finally
            {
                gateway.Stop();
            }
        }

        [Fact]
        public void PatientQueryIsAnsweredAndTheHisPatientReachesGetQueryResult()
        {
            int gatewayPort = FreePort(), hisPort = FreePort();
            Configure(gatewayPort, hisPort);
            // The HIS listener is started before anything is sent, so the gateway's outbound
            // connect finds a listening port.
            var his = new TcpListener(IPAddress.Loopback, hisPort);
            his.Start();
            var gateway = new Hl7Gateway();
            QueryResult received = null;
            var done = new ManualResetEventSlim();
            // The callback stores the result and signals the event that the test waits on after
            // sending the reply.
            gateway.GetQueryResult = r => { received = r; done.Set(); return true; };
            gateway.Init();
            try
            {
                var condition = new QueryCondition { queryId = "Q1" };
                condition.queryInfor.Add(new QueryInfor { queryType = QueryType.PatientId, Value = "P100" });
                Assert.True(gateway.SendQueryInfor(condition));

                using (TcpClient client = Accept(his))
                {
                    NetworkStream stream = client.GetStream();
                    string query = ReadFrame(stream);
                    Assert.Equal("QBP^Q22^QBP_Q21", Field(query, "MSH", 9));
                    // A patient-ID condition is expected to become QPD-3 in the form @PID.2.1^
                    // followed by the value.
                    Assert.Equal("@PID.2.1^P100", Field(query, "QPD", 3));
                    // The reply echoes the query tag in QAK-1 and QPD-2, and the query's MSH-10
                    // control ID in MSA-2.
                    string tag = Field(query, "QPD", 2);
                    WriteFrame(stream, "MSH|^~\\&|HIS|HOSP|ECG|ECG|20240101120000||RSP^K22^RSP_K21|R1|P|2.5\r"
                        + "MSA|AA|" + Field(query, "MSH", 10) + "\r"
                        + "QAK|" + tag + "|OK\r"
                        + "QPD|IHE PDQ Query|" + tag + "|@PID.2.1^P100\r"
                        + "PID|1|P100|||Zhang^San||19800102|F\r");
                    Assert.True(done.Wait(20000), "GetQueryResult was not called");
                }
            }
            finally
            {
                gateway.Stop();
                his.Stop();
            }

            // PID-5 Zhang^San is expected to be split into family and given name, PID-8 F to
            // become Gender.Female, and PID-7 19800102 to become 2 January 1980.
            PatInfor patient = Assert.Single(received.patientInfor);
            Assert.Equal("Q1", received.queryId);
            Assert.Equal("P100", patient.PatientID);
            Assert.Equal("Zhang", patient.FamilyName);
            Assert.Equal("San", patient.GivenName);
            Assert.Equal(Gender.Female, patient.Gender);
            Assert.Equal(new DateTime(1980, 1, 2), patient.DoB);
        }

        [Fact]
        public void ReportArrivesFramedAndParsesBackToTheExamValues()
        {
            int gatewayPort = FreePort(), hisPort = FreePort();
            Configure(gatewayPort, hisPort);
            var his = new TcpListener(IPAddress.Loopback, hisPort);
            his.Start();
            var gateway = new Hl7Gateway();
            gateway.Init();
            string text;
            try
            {
                var report = new ReportInfor();
                report.PatientInfor.PatientID = "P200";
                report.PatientInfor.FamilyName = "Li";
                report.PatientInfor.GivenName = "Si";
                report.PatientInfor.Gender = Gender.Male;
                report.ReportRequest.PlacerID = "EX-7";
                report.ReportRequest.ExamTime = new DateTime(2024, 3, 4, 5, 6, 7);
                var heartRate = new ReportResult { ObservationSubID = "1", CharacterType = "NM" };
                heartRate.ParameterName.Id = "HR";
                heartRate.ParameterName.Test = "Heart rate";
                heartRate.ValueList.Add("72");
                heartRate.Units.Id = "/min";
                report.ResultList.Add(heartRate);
                var conclusion = new ReportResult { ObservationSubID = "2", CharacterType = "ST" };
                conclusion.ParameterName.Id = "DIAG";
                // The value contains the HL7 field and component separators. The parse below only
                // returns it intact if the gateway escaped them in the message.
                conclusion.ValueList.Add("Sinus rhythm | normal ^ ECG");
                report.ResultList.Add(conclusion);
                Assert.True(gateway.SendReport(report));

                using (TcpClient client = Accept(his))
                {
                    text = ReadFrame(client.GetStream());
                }
            }
            finally
            {
                gateway.Stop();
                his.Stop();
            }

            // NHapi's PipeParser reads the frame back as a v2.5 ORU^R01, so the assertions check
            // the message's structure and not just its text.
            var oru = (ORU_R01)new PipeParser().Parse(text);
            var patient = oru.GetPATIENT_RESULT(0).PATIENT.PID;
            Assert.Equal("P200", patient.PatientID.IDNumber.Value);
            Assert.Equal("Li", patient.GetPatientName(0).FamilyName.Surname.Value);
            Assert.Equal("Si", patient.GetPatientName(0).GivenName.Value);
            Assert.Equal("M", patient.AdministrativeSex.Value);
            var order = oru.GetPATIENT_RESULT(0).GetORDER_OBSERVATION(0);
            Assert.Equal("EX-7", order.OBR.PlacerOrderNumber.EntityIdentifier.Value);
            Assert.Equal(new DateTime(2024, 3, 4, 5, 6, 7), order.OBR.ObservationDateTime.Time.GetAsDate());
            // Each ReportResult is expected to produce its own OBX, in the same order as the
            // ResultList.
            Assert.Equal(2, order.OBSERVATIONRepetitionsUsed);
            var hr = order.GetOBSERVATION(0).OBX;
            Assert.Equal("NM", hr.ValueType.Value);
            Assert.Equal("HR", hr.ObservationIdentifier.Identifier.Value);
            Assert.Equal("72", hr.GetObservationValue(0).ToString());
            Assert.Equal("/min", hr.Units.Identifier.Value);
            var diag = order.GetOBSERVATION(1).OBX;
            Assert.Equal("ST", diag.ValueType.Value);
            // The ST value is read through its primitive, so it is compared as the unescaped text.
            Assert.Equal("Sinus rhythm | normal ^ ECG", ((IPrimitive)diag.GetObservationValue(0).Data).Value);
        }

        [Fact]
        public void MalformedPatientMessageIsRefusedWithAnErrorAck()
        {
            bool handedOn = false;
            // The flag records whether the malformed message reached the patient callback.
            string ack = Exchange(gateway => gateway.GetPatientInfor = p => handedOn = true,
                "MSH|^~\\&|HIS|HOSP|ECG|ECG|20240101120000||ADT^A01^ADT_A01|M42|P|2.5\r"
                + "EVN|A01|20240101120000\r"
                + "PID|1|P300|||Wang^Wu||19700101|X\r"
                + "PV1|1|I\r");

            Assert.StartsWith("ACK", Field(ack, "MSH", 9));
            Assert.Equal("AE", Field(ack, "MSA", 1));
            Assert.Equal("M42", Field(ack, "MSA", 2));
            // The test expects the gateway to reject PID-8 X, name that field in the MSA-3 text,
            // echo MSH-10 M42 in MSA-2, and not call the callback.
            Assert.Contains("PID-8", Field(ack, "MSA", 3));
            Assert.False(handedOn);
        }
        [Fact]
        public void LeaveOfAbsenceIsAcceptedAndItsPatientHandedOn()
        {
            PatInfor patient = null;
            // An A21 leave of absence is expected to be acknowledged with AA and its PID passed to
            // the patient callback.
            string ack = Exchange(gateway => gateway.GetPatientInfor = a => { patient = a.patientInfor; return true; },
                "MSH|^~\\&|HIS|HOSP|ECG|ECG|20240101120000||ADT^A21^ADT_A21|L21|P|2.5\r"
                + "EVN|A21|20240101120000\r"
                + "PID|1|P600|||Sun^Qi||19750101|M\r"
                + "PV1|1|I\r");

            Assert.Equal("AA", Field(ack, "MSA", 1));
            Assert.Equal("P600", patient.PatientID);
        }
        [Fact]
        public void TwoFramesInOneReadAreBothAcknowledged()
        {
            int gatewayPort = FreePort(), hisPort = FreePort();
            Configure(gatewayPort, hisPort);
            var gateway = new Hl7Gateway();
            gateway.GetPatientInfor = p => true;
            gateway.Init();
            string first, second;
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, gatewayPort);
                    NetworkStream stream = client.GetStream();
                    string body = "|P|2.5\rEVN|A01|20240101120000\rPID|1|P400|||Zhao^Liu||19700101|M\rPV1|1|I\r";
                    byte[] one = Encoding.UTF8.GetBytes(VT + "MSH|^~\\&|HIS|HOSP|ECG|ECG|20240101120000||ADT^A01^ADT_A01|M1" + body + FS + CR);
                    byte[] two = Encoding.UTF8.GetBytes(VT + "MSH|^~\\&|HIS|HOSP|ECG|ECG|20240101120000||ADT^A01^ADT_A01|M2" + body + FS + CR);
                    // The first frame is joined to the first 10 bytes of the second, which are VT
                    // plus MSH|^~\&|, so one write carries a complete frame and the start of
                    // another.
                    byte[] joined = one.Concat(two.Take(10)).ToArray();
                    stream.Write(joined, 0, joined.Length);
                    // The pause gives the gateway time to read the first part before the rest of
                    // the second frame arrives.
                    Thread.Sleep(500);
                    stream.Write(two, 10, two.Length - 10);
                    first = ReadFrame(stream);
                    second = ReadFrame(stream);
                }
            }
            finally
            {
                gateway.Stop();
            }

            // MSA-1 and MSA-2 are checked together, so each frame must be accepted and the
            // acknowledgements must come back in the order sent: AA|M1 first, then AA|M2.
            Assert.Equal("AA|M1", Field(first, "MSA", 1) + "|" + Field(first, "MSA", 2));
            Assert.Equal("AA|M2", Field(second, "MSA", 1) + "|" + Field(second, "MSA", 2));
        }

        [Fact]
        public void DeviceQueryHandsOnThePatientIdOfQpd3()
        {
            string patientId = null;
            // Only the callback's result is checked; the acknowledgement that Exchange returns is
            // ignored.
            Exchange(gateway => gateway.GetDataSubscribeOrQuery = q => { patientId = q.PatientId; return true; },
                "MSH|^~\\&|HIS|HOSP|ECG|ECG|20240101120000||QSB^Z02^QSB_Q16|Q9|P|2.5\r"
                + "QPD|Z02^Device Query|T1|P500\r"
                + "RCP|I||R\r");

            Assert.Equal("P500", patientId);
        }
    }
}
