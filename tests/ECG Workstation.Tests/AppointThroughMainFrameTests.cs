/*
 * Sends a device's appointment query over TCP and checks that the answer lists the exam just
 * inserted. Each frame is a 4-byte command, a 4-byte length, then Base64 text of the UTF-8 XML.
 * The integers use the machine's byte order through BitConverter. The answer comes back in the
 * same framing, as AppointResponse.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Listener;
using Xunit;

namespace IXSANIX.Tests
{
    /// <summary>
    /// A device's appointment query sent to the listener on 127.0.0.1 with the main window's own
    /// callback (MainFrame.ClientExecute), as MainFrame's InitializeTcpListener joins them.
    /// </summary>
    public class AppointThroughMainFrameTests
    {
        [Fact]
        public void DeviceQueryIsAnsweredThroughTheMainWindowsCallback()
        {
            // The Local test database and the ECG login of MainFrameTests.
            RuntimeHelpers.RunClassConstructor(typeof(MainFrameTests).TypeHandle);
            // A fresh patient ID makes the exam inserted below the only one the query can match.
            string patientId = "P" + Guid.NewGuid().ToString("N").Substring(0, 10);
            string examId = AcRgExam.GetAcRgExam().InsertExamMasterRow(
                "", "A-" + patientId, "1", "1", "1", patientId, "Test^Patient", "F", new DateTime(1970, 1, 2), "", "", "", "", "",
                56, "Y", 165, "cm", 60, "kg", 120, 80, "mmHg", "", "", "", "", "", "2", "V1", "", "",
                0m, "", DateTime.Now, "", "", "", "1", "", "1", "", "", "", "", "", "admin", "", "", "",
                DateTime.Now, "", "", "admin", "", "", "", "R", "", "", "", "", "", "", "", "", "",
                "", "", "", "", "", "", "", "", "", "", "", "");

            using (MainFrame frame = new MainFrame())
            {
                // Binding port 0 yields a free port, which is released for the server.
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                IxsanixTcpServer server = new IxsanixTcpServer { NoneCiperOn = true, Port = port };
                // Binds the window's ClientExecute by name, on this frame, as the delegate type
                // the server calls.
                server.ExeCallBack = (ExecuteDelegates.ExecuteCallbackDelegate)Delegate.CreateDelegate(
                    typeof(ExecuteDelegates.ExecuteCallbackDelegate), frame, "ClientExecute");
                server.Init();
                server.Start();
                try
                {
                    using (TcpClient client = new TcpClient("127.0.0.1", port))
                    {
                        NetworkStream stream = client.GetStream();
                        // A 20-second timeout makes a missing answer fail the test instead of
                        // hanging it.
                        stream.ReadTimeout = 20000;
                        string query = "<root><query><DeviceNo></DeviceNo><ExamStartDate></ExamStartDate><ExamEndDate></ExamEndDate>"
                            + "<Modality></Modality><ExamDepartment></ExamDepartment><PerformingPhysician></PerformingPhysician>"
                            + "<PatientName></PatientName><PatientID>" + patientId + "</PatientID></query></root>";
                        // Query XML becomes UTF-8 bytes, then a Base64 string, then ASCII bytes.
                        // The length sent below counts these Base64 bytes.
                        byte[] data = Encoding.ASCII.GetBytes(Convert.ToBase64String(Encoding.UTF8.GetBytes(query)));
                        stream.Write(BitConverter.GetBytes((int)CmdType.Appoint), 0, 4);
                        stream.Write(BitConverter.GetBytes(data.Length), 0, 4);
                        stream.Write(data, 0, data.Length);

                        // The 8-byte header is read first; its bytes 4 to 7 give the content
                        // length.
                        byte[] header = Read(stream, 8);
                        byte[] content = Read(stream, BitConverter.ToInt32(header, 4));
                        Assert.Equal((int)CmdType.AppointResponse, BitConverter.ToInt32(header, 0));
                        XmlDocument answer = new XmlDocument();
                        answer.Load(new MemoryStream(Convert.FromBase64String(Encoding.ASCII.GetString(content))));
                        // Message "1" marks the query as answered.
                        Assert.Equal("1", answer.SelectSingleNode("root/result/Message").InnerText);
                        // The record's SerialNO carries the exam ID.
                        Assert.Equal(examId, answer.SelectSingleNode("root/records/record/SerialNO").InnerText);
                    }
                }
                finally
                {
                    // Stopping in finally releases the port even when an assertion fails.
                    server.Stop();
                }
            }
        }

        /// <summary>
        /// Loops because a stream read may return fewer bytes than asked for. A read of 0 means the
        /// peer closed early, which throws EndOfStreamException.
        /// </summary>
        private static byte[] Read(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int offset = 0, read; offset < count; offset += read)
            {
                read = stream.Read(buffer, offset, count - offset);
                if (read == 0) throw new EndOfStreamException();
            }
            return buffer;
        }
    }
}
