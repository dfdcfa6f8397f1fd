/*
 * Checks the appointment query that devices send, both against the Local back end and through the
 * HL7 gateway. The type initializer recreates the ixsanix_appoint_test database from InitDB.sql
 * and the en-US data script once, and every test shares it. Each test therefore uses a fresh
 * patient ID. Exams are registered with AcRgExam and then queried through
 * UIxsanixAppointAgent.GetQueryData, either directly or as a framed packet through
 * IxsanixTcpServer and UEcgAgent. The gateway tests rewrite GatewayLib.dll.config, start
 * HisIntegrate, and may set UI.Common.IsHL7; they stop and reset these in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;
using IXSANIX.Core.DbSql;
using IXSANIX.Core.Listener;
using IXSANIX.Core.UI;
using Xunit;

namespace IXSANIX.Core.Appoint.Tests
{
    /// <summary>
    /// The devices' appointment query: an exam registered in the Local back end (a fresh
    /// ixsanix_appoint_test database built from the program's scripts) is asked for by patient ID,
    /// straight from UIxsanixAppointAgent and as a command packet through the listener to UEcgAgent.
    /// </summary>
    public partial class AppointAgentTests
    {
        private static readonly string Conn = IXSANIX.Core.Data.DbType.GetConnectionStr();

        static AppointAgentTests()
        {
            DbCommon db = new DbCommon("Local");
            // Only the database name is swapped, which relies on Conn naming ixsanix_appoint_test.
            // The maintenance database postgres is used because PostgreSQL cannot drop the
            // database a session is connected to.
            string server = Conn.Replace("Database=ixsanix_appoint_test", "Database=postgres");
            db.ExecuteSqlTran("DROP DATABASE IF EXISTS ixsanix_appoint_test", server);
            db.ExecuteSqlTran("CREATE DATABASE ixsanix_appoint_test", server);
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "database");
            // The script is the file whose name contains DBData and whose path contains en-US;
            // First throws if there is none.
            string data = Directory.GetFiles(folder).First(f => Path.GetFileName(f).Contains("DBData") && f.Contains("en-US"));
            foreach (string script in new[] { Path.Combine(folder, "InitDB.sql"), data })
            {
                // A false result throws inside the type initializer, which makes every test in the
                // class fail rather than run against a half-built database.
                if (!db.ExecuteSqlTran(File.ReadAllText(script), Conn))
                    throw new InvalidOperationException(script + " failed");
            }
            IXSANIXDataCenter.Default.User = "ECG";
        }

        /// <summary>Registers an exam (status registered) in the ECG department, as the register dialog does.</summary>
        private static string RegisterExam(string patientId, DateTime ordered)
        {
            // The return value is the exam's serial number, which the tests match against
            // SerialNO. The fixed arguments are the ones read back later: request ID A-<id>, age
            // 56 Y, height 165 cm, weight unit kg, systolic 120, ward W3 and bed B7.
            return AcRgExam.GetAcRgExam().InsertExamMasterRow(
                "", "A-" + patientId, "1", "1", "1", patientId, "Test^Patient", "F", new DateTime(1970, 1, 2), "", "", "", "", "",
                56, "Y", 165, "cm", 60, "kg", 120, 80, "mmHg", "", "", "", "", "", "2", "V1", "W3", "B7",
                0m, "", DateTime.Now, "", "", "", "1", "", "1", "", "", "", "", "", "admin", "", "", "",
                ordered, "", "", "admin", "", "", "", "R", "", "", "", "", "", "", "", "", "",
                "", "", "", "", "", "", "", "", "", "", "", "");
        }

        private static string Query(string patientId)
        {
            // Every query element is written even when empty. The last test shows that a query
            // missing them is sent back unchanged as the failure.
            return "<root><query><DeviceNo></DeviceNo><ExamStartDate></ExamStartDate><ExamEndDate></ExamEndDate>"
                + "<Modality></Modality><ExamDepartment></ExamDepartment><PerformingPhysician></PerformingPhysician>"
                + "<PatientName></PatientName><PatientID>" + patientId + "</PatientID></query></root>";
        }

        private static XmlDocument Load(byte[] xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(new MemoryStream(xml));
            return doc;
        }

        private static string NewPatientId()
        {
            // This gives P followed by 10 hex characters, 11 characters in all, so a test never
            // finds exams that other tests left in the shared database.
            return "P" + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        [Fact]
        public void RegisteredPatientIsAnsweredWithItsLatestRegistration()
        {
            string patientId = NewPatientId();
            RegisterExam(patientId, new DateTime(2026, 12, 1, 9, 0, 0));
            // Two orders for one patient on Dec 1 and Dec 13; only the later serial number is
            // expected in the answer.
            string examId = RegisterExam(patientId, new DateTime(2026, 12, 13, 10, 30, 0));

            XmlDocument answer = Load(new UIxsanixAppointAgent().GetQueryData(Encoding.UTF8.GetBytes(Query(patientId))));

            // The request comes back with the result and one record: the latest of the two orders.
            Assert.Equal(patientId, answer.SelectSingleNode("root/query/PatientID").InnerText);
            Assert.Equal("Success", answer.SelectSingleNode("root/result/Code").InnerText);
            // Message carries the record count: "1" here and "0" for an unknown patient.
            Assert.Equal("1", answer.SelectSingleNode("root/result/Message").InnerText);
            XmlNodeList records = answer.SelectNodes("root/records/record");
            Assert.Equal(1, records.Count);
            XmlNode record = records[0];
            Assert.Equal(examId, record["SerialNO"].InnerText);
            Assert.Equal(patientId, record["PatientID"].InnerText);
            Assert.Equal("Test^Patient", record["PatientName"].InnerText);
            Assert.Equal("F", record["PatientSex"].InnerText);
            Assert.Equal("56", record["PatientAge"].InnerText);
            Assert.Equal("Y", record["PatientAgeUnit"].InnerText);
            // Birth dates come back as yyyy-MM-dd and request times as yyyy-MM-dd HH:mm:ss.
            Assert.Equal("1970-01-02", record["PatientBirthDate"].InnerText);
            Assert.Equal("ECG Department", record["ExamDepartment"].InnerText);
            Assert.Equal("2026-12-13 10:30:00", record["RequestDate"].InnerText);
            Assert.Equal("A-" + patientId, record["RequestID"].InnerText);
            Assert.Equal("1", record["ExamItem"].InnerText);
            Assert.Equal("W3", record["WardNo"].InnerText);
            Assert.Equal("B7", record["SickBedNo"].InnerText);
            Assert.Equal("165", record["Height"].InnerText);
            Assert.Equal("kg", record["WeightUnit"].InnerText);
            Assert.Equal("120", record["SystolicBP"].InnerText);
        }

        [Fact]
        public void UnknownPatientGetsTheEmptyAnswer()
        {
            XmlDocument answer = Load(new UIxsanixAppointAgent().GetQueryData(Encoding.UTF8.GetBytes(Query(NewPatientId()))));

            Assert.Equal("Success", answer.SelectSingleNode("root/result/Code").InnerText);
            Assert.Equal("0", answer.SelectSingleNode("root/result/Message").InnerText);
            // Even with no match, the records element is present and only empty.
            Assert.NotNull(answer.SelectSingleNode("root/records"));
            Assert.Empty(answer.SelectNodes("root/records/record").Cast<XmlNode>());
        }

        private static int FreePort()
        {
            // Port 0 lets the system choose a free loopback port; the listener is stopped at once
            // and only the number is kept.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int offset = 0;
            while (offset < count)
            {
                // Read may return fewer bytes than asked for, so the loop continues until count
                // bytes have arrived. A 0 means the peer closed early.
                int read = stream.Read(buffer, offset, count - offset);
                if (read == 0) throw new EndOfStreamException();
                offset += read;
            }
            return buffer;
        }

        /// <summary>
        /// Sends the query as a device does (command 1, length, Base64 content) to the plain port,
        /// whose callback hands the connection to UEcgAgent as the program does, and returns the
        /// answer's command and content.
        /// </summary>
        private static Tuple<int, byte[]> Send(string xml)
        {
            IxsanixTcpServer server = new IxsanixTcpServer { NoneCiperOn = true, Port = FreePort() };
            // The server runs this once per accepted connection: the connection goes to a
            // UEcgAgent whose appointment agent answers the query.
            server.ExeCallBack = connection =>
            {
                UEcgAgent agent = new UEcgAgent(connection);
                agent.IAppointAgent = new UIxsanixAppointAgent();
                agent.Deal();
            };
            server.Init();
            server.Start();
            try
            {
                using (TcpClient client = new TcpClient("127.0.0.1", server.Port))
                {
                    NetworkStream stream = client.GetStream();
                    stream.ReadTimeout = 20000;
                    // The frame is a 4-byte command, a 4-byte length and the content. The length
                    // counts the Base64 characters, not the XML bytes: 3 UTF-8 bytes become 4
                    // characters, so the length is 4.
                    byte[] data = Encoding.ASCII.GetBytes(Convert.ToBase64String(Encoding.UTF8.GetBytes(xml)));
                    stream.Write(BitConverter.GetBytes((int)CmdType.Appoint), 0, 4);
                    stream.Write(BitConverter.GetBytes(data.Length), 0, 4);
                    stream.Write(data, 0, data.Length);
                    byte[] header = ReadExactly(stream, 8);
                    // The header's first int is the command and its second the content length,
                    // which tells how much more to read.
                    byte[] content = ReadExactly(stream, BitConverter.ToInt32(header, 4));
                    // the agent closes the connection after its answer
                    Assert.Equal(0, stream.Read(new byte[1], 0, 1));
                    // The content is reversed in the same order it was built: ASCII text, then
                    // Base64 decoding back to the XML bytes.
                    return Tuple.Create(BitConverter.ToInt32(header, 0), Convert.FromBase64String(Encoding.ASCII.GetString(content)));
                }
            }
            finally
            {
                // The server stops in finally, so the port is released even when an assert fails.
                server.Stop();
            }
        }

        [Fact]
        public void DeviceQueryThroughTheListenerIsAnsweredByTheAgent()
        {
            string patientId = NewPatientId();
            string examId = RegisterExam(patientId, DateTime.Now);

            Tuple<int, byte[]> answer = Send(Query(patientId));

            Assert.Equal((int)CmdType.AppointResponse, answer.Item1);
            XmlDocument doc = Load(answer.Item2);
            Assert.Equal("1", doc.SelectSingleNode("root/result/Message").InnerText);
            Assert.Equal(examId, doc.SelectSingleNode("root/records/record/SerialNO").InnerText);
        }

        [Fact]
        public void QueryThatCannotBeReadIsSentBackAsTheFailure()
        {
            // no ExamStartDate and the other fields that a query carries
            string query = "<root><query><PatientID>P1</PatientID></query></root>";

            // The agent answers an unreadable query with AppointResponse and returns the request's
            // own bytes unchanged.
            Tuple<int, byte[]> answer = Send(query);

            Assert.Equal((int)CmdType.AppointResponse, answer.Item1);
            Assert.Equal(query, Encoding.UTF8.GetString(answer.Item2));
        }

        /// <summary>
        /// These are the HL7 MLLP frame bytes: VT starts a message, and FS followed by CR ends it.
        /// </summary>
        private const char VT = '\u000b', FS = '\u001c', CR = '\r';

        /// <summary>
        /// Points the shipped HL7Config\GatewayLib.dll.config beside the tests at free ports of this
        /// machine (the gateway's and the HIS's) and turns the gateway on; returns the HIS's port.
        /// </summary>
        private static int ConfigureGateway(out int gatewayPort)
        {
            gatewayPort = FreePort();
            int hisPort = FreePort();
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HL7Config", "GatewayLib.dll.config");
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode group = doc.SelectSingleNode("//SolroRio.SystemSettings");
            foreach (var setting in new[] { Tuple.Create("GatewayPort", gatewayPort.ToString()), Tuple.Create("OutboundHisInfor", "127.0.0.1:" + hisPort), Tuple.Create("EnableHL7Gateway", "True") })
            {
                // A setting that the shipped file lacks is added as a setting element with the
                // name attribute and an empty value child before its text is set.
                XmlNode value = group.SelectSingleNode("setting[@name='" + setting.Item1 + "']/value");
                if (value == null)
                {
                    XmlElement added = (XmlElement)group.AppendChild(doc.CreateElement("setting"));
                    added.SetAttribute("name", setting.Item1);
                    value = added.AppendChild(doc.CreateElement("value"));
                }
                value.InnerText = setting.Item2;
            }
            // The file beside the tests is overwritten, so every later gateway start reads these
            // ports until another call changes them.
            doc.Save(path);
            return hisPort;
        }

        private static string ReadFrame(NetworkStream stream)
        {
            stream.ReadTimeout = 20000;
            StringBuilder text = new StringBuilder();
            int b;
            // Bytes are collected up to FS, and the VT start byte is dropped. A -1 from ReadByte
            // means the stream closed before a whole frame arrived.
            while ((b = stream.ReadByte()) != FS)
            {
                if (b < 0) throw new EndOfStreamException();
                if (b != VT) text.Append((char)b);
            }
            // This consumes the CR that follows FS, so the next read starts at the next frame's
            // VT.
            stream.ReadByte();
            return text.ToString();
        }

        private static void WriteFrame(NetworkStream stream, string message)
        {
            byte[] data = Encoding.UTF8.GetBytes(VT + message + FS + CR);
            stream.Write(data, 0, data.Length);
        }

        private static string Field(string message, string segment, int number)
        {
            string[] fields = message.Split(CR).First(s => s.StartsWith(segment + "|")).Split('|');
            // In MSH the field separator is itself field 1, so field n sits at index n-1; in other
            // segments index 0 is the segment name. For example, MSH-10 is fields[9] and QPD-2 is
            // fields[2].
            return segment == "MSH" ? fields[number - 1] : fields[number];
        }

        /// <summary>
        /// Sends the HIS's orders for the patient to the gateway, which hands them on as the register
        /// pane does when they are accepted automatically; the acknowledgement code of each answer.
        /// </summary>
        private static string[] AnswersToOrders(string patientId, string patientClass, params string[] controls)
        {
            int gatewayPort;
            ConfigureGateway(out gatewayPort);
            // Orders the gateway accepts are handed to HL7Common.InsertAppointList, as when the
            // register pane accepts them automatically.
            HisIntegrate.GetInstance().SetAppointProcess(HL7Common.InsertAppointList);
            try
            {
                using (TcpClient client = new TcpClient("127.0.0.1", gatewayPort))
                {
                    NetworkStream stream = client.GetStream();
                    // ToArray runs each write and read in order while the client is still open. A
                    // lazy Select would only run after the using and the finally had closed
                    // everything.
                    return controls.Select(control =>
                    {
                        // This is an ORM^O01 message with the given control ID, the patient's PID,
                        // PV1 with the patient class, and ORC/OBR with order number ORD-<id>, the
                        // value later read back as RequestID.
                        WriteFrame(stream, "MSH|^~\\&|HIS|HOSP|ECG|ECG|20261214120000||ORM^O01^ORM_O01|" + control + "|P|2.5\r"
                            + "PID|1|" + patientId + "|||Li^Si||19700304|M\rPV1|1|" + patientClass + "\rORC|NW|ORD-" + patientId + "\rOBR|1|ORD-" + patientId + "\r");
                        // MSA-1 is the acknowledgement code, such as AA or AR.
                        return Field(ReadFrame(stream), "MSA", 1);
                    }).ToArray();
                }
            }
            finally
            {
                // HisIntegrate.Stop runs in finally so the gateway does not keep its port into the
                // next test.
                HisIntegrate.Stop();
            }
        }

        [Fact]
        public void DeviceQueryForAPatientOnlyTheHisKnowsIsAnsweredWithThatPatient()
        {
            int gatewayPort;
            // The fake HIS listens on the port that ConfigureGateway wrote into OutboundHisInfor.
            TcpListener his = new TcpListener(IPAddress.Loopback, ConfigureGateway(out gatewayPort));
            his.Start();
            string patientId = NewPatientId();
            // The HIS answers the gateway's patient query with the patient, keeping the connection.
            var done = new System.Threading.ManualResetEventSlim();
            // The fake HIS reads the gateway's query and answers RSP^K22. MSA echoes the query's
            // MSH-10, QAK and QPD echo its QPD-2 tag, and PID carries the patient. It then waits
            // on done, so the connection stays open until the agent has its answer, and returns
            // QPD-3 for checking.
            Task<string> hisAnswers = Task.Run(() =>
            {
                using (TcpClient client = his.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    string query = ReadFrame(stream);
                    string tag = Field(query, "QPD", 2);
                    WriteFrame(stream, "MSH|^~\\&|HIS|HOSP|ECG|ECG|20261214120000||RSP^K22^RSP_K21|R1|P|2.5\r"
                        + "MSA|AA|" + Field(query, "MSH", 10) + "\rQAK|" + tag + "|OK\rQPD|IHE PDQ Query|" + tag + "\r"
                        + "PID|1|" + patientId + "|||Zhang^San||19800102|F\r");
                    done.Wait(20000);
                    return Field(query, "QPD", 3);
                }
            });
            // IsHL7 is static and shared by all tests, so the finally block sets it back to false.
            UI.Common.IsHL7 = true;   // the HL7 licence flag: the test begins behind the licence
            try
            {
                XmlDocument answer = Load(new UIxsanixAppointAgent().GetQueryData(Encoding.UTF8.GetBytes(Query(patientId))));
                // Setting done releases the HIS task, which then closes its client.
                done.Set();

                // The gateway asks by patient ID using the parameter @PID.2.1^<id>.
                Assert.Equal("@PID.2.1^" + patientId, hisAnswers.Result);
                Assert.Equal("1", answer.SelectSingleNode("root/result/Message").InnerText);
                XmlNode record = answer.SelectSingleNode("root/records/record");
                Assert.Equal(patientId, record["PatientID"].InnerText);
                Assert.Equal("Zhang^San", record["PatientName"].InnerText);
                Assert.Equal("1980-01-02", record["PatientBirthDate"].InnerText);
            }
            finally
            {
                UI.Common.IsHL7 = false;
                HisIntegrate.Stop();
                his.Stop();
            }
        }

        [Fact]
        public void AnOrderTheHisSendsTwiceRegistersOneExam()
        {
            string patientId = NewPatientId();
            // The two messages carry different control IDs (M1, M2) but the same order number.
            // Both are answered AA, yet the query still finds one record.
            Assert.Equal(new[] { "AA", "AA" }, AnswersToOrders(patientId, "O", "M1", "M2"));

            XmlDocument answer = Load(new UIxsanixAppointAgent().GetQueryData(Encoding.UTF8.GetBytes(Query(patientId))));
            XmlNode record = answer.SelectSingleNode("root/records/record");
            Assert.Equal("1", answer.SelectSingleNode("root/result/Message").InnerText);
            Assert.Equal("ORD-" + patientId, record["RequestID"].InnerText);
        }

        [Fact]
        public void AnOrderThatCannotBeStoredIsAnsweredAR()
        {
            string patientId = NewPatientId();
            RegisterExam(patientId, DateTime.Now);
            // The exam number serial set back one: the order's exam takes the number just stored.
            new DbCommon("Local").ExecuteSqlTran("UPDATE exam_id_serial SET queue_serial_number = queue_serial_number - 1 WHERE serial_no = (SELECT max(serial_no) FROM exam_id_serial)", Conn);
            Assert.Equal(new[] { "AR" }, AnswersToOrders(patientId, "O", "M1"));
        }
    }
}
