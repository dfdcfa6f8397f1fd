/*
 * Drives IxsanixTcpServer over loopback the way a client does. A packet is a 4-byte command type
 * and a 4-byte length, followed by that many bytes of ASCII Base64 text holding UTF-8 content.
 * Packet builds packets and ReadAnswer parses replies. Each test picks a free port, sets
 * ExeCallBack, calls Init then Start, and calls Stop in its finally block. The cases are a split
 * packet, two packets in one write, a negative length that has to close the connection without a
 * callback, and a TLS port whose certificate is found by serial number.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Xunit;

namespace IXSANIX.Core.Listener.Tests
{
    public class ListenerTests
    {
        // Answers an appointment request the way the program's handlers do: read the command
        // from the connection's pack, write the response command on the same connection.
        static void Answer(UIConnection connection)
        {
            // The server calls this once it has a whole packet. Read fills CmdContent with the
            // decoded content, and a second command written on the same connection carries the
            // reply. For example, content "A" comes back as "answer to A".
            UEcgCommand request = new UEcgCommand(connection);
            request.Read();
            UEcgCommand response = new UEcgCommand(connection);
            response.CmdType = CmdType.AppointResponse;
            response.CmdContent = Encoding.UTF8.GetBytes("answer to " + Encoding.UTF8.GetString(request.CmdContent));
            response.Write();
        }

        static int FreePort()
        {
            // Binding port 0 lets the system pick an unused port. The probe is stopped so the
            // server can bind that port, which is known to be free only at that moment.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        static byte[] Packet(CmdType cmd, string content)
        {
            // The content is UTF-8 encoded and then Base64 encoded, so the length field counts
            // Base64 characters rather than content bytes. For example, "A" becomes "QQ==", the
            // length field is 4 and the whole packet is 12 bytes.
            byte[] data = Encoding.ASCII.GetBytes(Convert.ToBase64String(Encoding.UTF8.GetBytes(content)));
            MemoryStream packet = new MemoryStream();
            // Both header ints use BitConverter's byte order. ReadAnswer reads them back with
            // BitConverter too, so the order matches on both sides.
            packet.Write(BitConverter.GetBytes((int)cmd), 0, 4);
            packet.Write(BitConverter.GetBytes(data.Length), 0, 4);
            packet.Write(data, 0, data.Length);
            return packet.ToArray();
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            // A stream read can return fewer bytes than asked for, so this loops until count bytes
            // have arrived. A read of 0 means the peer closed early, and the method throws
            // EndOfStreamException instead of looping forever.
            byte[] buffer = new byte[count];
            int offset = 0;
            while (offset < count)
            {
                int read = stream.Read(buffer, offset, count - offset);
                if (read == 0) throw new EndOfStreamException();
                offset += read;
            }
            return buffer;
        }

        static string ReadAnswer(Stream stream)
        {
            // Reads the 8-byte header first and requires AppointResponse as the command. It then
            // reads exactly the length the header declares and removes the Base64 and UTF-8
            // layers.
            byte[] header = ReadExactly(stream, 8);
            Assert.Equal(CmdType.AppointResponse, (CmdType)BitConverter.ToInt32(header, 0));
            byte[] data = ReadExactly(stream, BitConverter.ToInt32(header, 4));
            return Encoding.UTF8.GetString(Convert.FromBase64String(Encoding.ASCII.GetString(data)));
        }

        [Fact]
        public void PlainPortAnswersACommandThroughTheCallback()
        {
            IxsanixTcpServer server = new IxsanixTcpServer { NoneCiperOn = true, Port = FreePort() };
            server.ExeCallBack = new ExecuteDelegates.ExecuteCallbackDelegate(Answer);
            server.Init();
            server.Start();
            try
            {
                using (TcpClient client = new TcpClient("127.0.0.1", server.Port))
                {
                    NetworkStream stream = client.GetStream();
                    stream.ReadTimeout = 10000;
                    byte[] packet = Packet(CmdType.Appoint, "<root><PatientID>P1</PatientID></root>");
                    // a packet that arrives in two pieces is put together before it is handed on
                    stream.Write(packet, 0, 6);
                    // The pause makes it likely that the server first gets only 6 bytes, fewer
                    // than the 8-byte header. This tests that it waits for the rest before calling
                    // back.
                    System.Threading.Thread.Sleep(200);
                    stream.Write(packet, 6, packet.Length - 6);
                    Assert.Equal("answer to <root><PatientID>P1</PatientID></root>", ReadAnswer(stream));
                    // two packets that arrive in one piece are both answered
                    byte[] first = Packet(CmdType.Appoint, "A");
                    byte[] second = Packet(CmdType.Appoint, "B");
                    // Both packets go out in a single write. The server has to split them by their
                    // length fields and call back once for each, in order.
                    byte[] both = new byte[first.Length + second.Length];
                    first.CopyTo(both, 0);
                    second.CopyTo(both, first.Length);
                    stream.Write(both, 0, both.Length);
                    Assert.Equal("answer to A", ReadAnswer(stream));
                    Assert.Equal("answer to B", ReadAnswer(stream));
                }
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void PlainPortDropsAPacketWithANegativeLength()
        {
            bool called = false;
            IxsanixTcpServer server = new IxsanixTcpServer { NoneCiperOn = true, Port = FreePort() };
            server.ExeCallBack = connection => called = true;
            server.Init();
            server.Start();
            try
            {
                using (TcpClient client = new TcpClient("127.0.0.1", server.Port))
                {
                    NetworkStream stream = client.GetStream();
                    stream.ReadTimeout = 10000;
                    byte[] packet = Packet(CmdType.Appoint, "x");
                    // Overwrites the length field (bytes 4 to 7) with -1, while the command and
                    // payload stay valid.
                    Array.Copy(BitConverter.GetBytes(-1), 0, packet, 4, 4);
                    stream.Write(packet, 0, packet.Length);
                    // the server closes the connection without calling back
                    Assert.Equal(0, stream.Read(new byte[8], 0, 8));
                    Assert.False(called);
                }
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void TlsPortAnswersACommandThroughTheCallback()
        {
            // a self-signed test certificate for CN=localhost
            X509Certificate2 certificate = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "listener-test.pfx"), "test", X509KeyStorageFlags.Exportable);
            // The server finds its certificate by serial number, so the test certificate is added
            // to the current user's personal store. The finally block removes it again.
            X509Store my = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            my.Open(OpenFlags.ReadWrite);
            my.Add(certificate);
            // Mono keeps the private key of a store certificate in a key container named by the
            // SHA-256 hash of the certificate's to-be-signed part (this certificate's signature hash)
            byte[] der = certificate.RawData;
            // Under DER the outer sequence header takes bytes 0 to 3. The to-be-signed sequence
            // starts at byte 4, and bytes 6 and 7 give its two-byte length. The hash therefore
            // covers that sequence's 4 header bytes plus its length, which holds when both lengths
            // use the two-byte long form.
            string container = BitConverter.ToString(SHA256.Create().ComputeHash(der, 4, 4 + ((der[6] << 8) | der[7]))).Replace("-", "");
            RSACryptoServiceProvider key = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = container });
            // Copies the certificate's private key into the container with that name, so the key
            // can be found under the name Mono looks for.
            key.ImportParameters(((RSA)certificate.PrivateKey).ExportParameters(true));
            key.PersistKeyInCsp = true; // saves the imported key
            // the program takes only a valid certificate: Mono trusts the roots found by subject hash here
            string trusted = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono", "new-certs", "Trust", "ce275665.0");
            Directory.CreateDirectory(Path.GetDirectoryName(trusted));
            // The certificate is written as PEM into the trust folder, and the finally block
            // deletes that file.
            File.WriteAllText(trusted, "-----BEGIN CERTIFICATE-----\n" + Convert.ToBase64String(der, Base64FormattingOptions.InsertLineBreaks) + "\n-----END CERTIFICATE-----\n");

            IxsanixTcpServer server = new IxsanixTcpServer { CiperOn = true, CiperPort = FreePort(), CertificateSerialNo = certificate.SerialNumber };
            server.ExeCallBack = new ExecuteDelegates.ExecuteCallbackDelegate(Answer);
            try
            {
                server.Init();
                server.Start();
                using (TcpClient client = new TcpClient("127.0.0.1", server.CiperPort))
                using (SslStream stream = new SslStream(client.GetStream(), false, (sender, cert, chain, errors) => cert.GetCertHashString() == certificate.Thumbprint))
                {
                    stream.ReadTimeout = 10000;
                    // The client callback accepts only a server certificate whose hash equals this
                    // certificate's thumbprint. The handshake is limited to TLS 1.2, with no
                    // revocation check.
                    stream.AuthenticateAsClient("localhost", null, SslProtocols.Tls12, false);
                    byte[] packet = Packet(CmdType.Appoint, "<root><PatientID>P2</PatientID></root>");
                    stream.Write(packet, 0, packet.Length);
                    Assert.Equal("answer to <root><PatientID>P2</PatientID></root>", ReadAnswer(stream));
                }
            }
            finally
            {
                server.Stop();
                File.Delete(trusted);
                // Turning persistence off before Clear deletes the key container instead of
                // leaving the imported key stored.
                key.PersistKeyInCsp = false;
                key.Clear();
                my.Remove(certificate);
                my.Close();
            }
        }
    }
}
