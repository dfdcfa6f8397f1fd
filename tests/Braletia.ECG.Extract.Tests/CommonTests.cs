/*
 * Tests the Common helpers of Braletia.ECG.Extract. They map the HIS's names to the system's
 * codes, count an age from a birth date, and turn an Appoint into XML. A fourth test fetches the
 * card number over a SOAP call answered by an HttpListener on a free local port. That test first
 * rewrites the HisService setting in the library's .config file in the base directory, so later
 * code that reads the file sees the listener's URL.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using Braletia.ECG.Extract;
using Xunit;

namespace Braletia.ECG.Extract.Tests
{
    public class CommonTests
    {
        [Fact]
        public void HisNamesAreMappedToTheSystemsCodes()
        {
            var common = new Common();
            Assert.Equal("M", common.IsSex("男"));
            Assert.Equal("F", common.IsSex("女"));
            Assert.Equal("O", common.IsSex("未知"));
            Assert.Equal("1", common.GetPatientSource("住院"));
            // A name with no mapping gives an empty string rather than a default code.
            Assert.Equal("", common.GetPatientSource("急诊"));
            Assert.Equal("13", common.GetPerformedBy("体检中心"));
            Assert.Equal("", common.GetPerformedBy("外科"));
        }

        [Fact]
        public void AgeIsCountedInWholeYearsFromAyyyyMMddBirthDate()
        {
            var common = new Common();
            // Here 365*30+10 = 10960 days. Thirty years hold at most eight leap days, or 10958
            // days, so the date lies past the 30th birthday and short of the 31st.
            string birth = DateTime.Now.AddDays(-(365 * 30 + 10)).ToString("yyyyMMdd");
            Assert.Equal(30, common.TimeToAge(birth));
            // A date that isn't in yyyyMMdd form counts as age 0, not as an error.
            Assert.Equal(0, common.TimeToAge("1990-01-01"));
        }

        [Fact]
        public void AnAppointBecomesAppointXml()
        {
            var app = new Appoint { AppointId = "A1", PatientId = "P1", Name = "Li", Age = 42, Birth = new DateTime(1980, 5, 6), Fee = 12.5m };
            XElement xml = XElement.Parse(new Common().ListToXml(app));

            Assert.Equal("Appoint", xml.Name.LocalName);
            Assert.Equal("A1", (string)xml.Element("AppointId"));
            Assert.Equal("42", (string)xml.Element("Age"));
            Assert.Equal(new DateTime(1980, 5, 6), (DateTime)xml.Element("Birth"));
            Assert.Equal("12.5", (string)xml.Element("Fee"));
            // VisitId is not set on this Appoint, so the XML holds no element for it.
            Assert.Null(xml.Element("VisitId"));
        }

        [Fact]
        public void TheCardNumberIsTheHisAnswersMessageWhenItsStatusIsT()
        {
            // The URL is written into the config before Common is created and called, so the call
            // goes to this port.
            int port = FreePort();
            SetHisServiceUrl("http://localhost:" + port + "/HisService.asmx");
            string request = null;
            var listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            // GetContext blocks until the request comes, so the server runs on a worker thread
            // while the test thread makes the call.
            Task serve = Task.Run(() =>
            {
                HttpListenerContext ctx = listener.GetContext();
                request = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                // The SOAP result carries the HIS message as text, so its XML is escaped inside
                // GetCardResult.
                string answer = SecurityElement.Escape("<message><Status>T</Status><Msg>6222001</Msg></message>");
                byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                    + "<GetCardResponse xmlns=\"http://tempuri.org/\"><GetCardResult>" + answer + "</GetCardResult></GetCardResponse></soap:Body></soap:Envelope>");
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            });
            try
            {
                // With Status T, the card number is the message's Msg value, 6222001.
                Assert.Equal("6222001", new Common().GetSbCardNo());
                // The wait makes sure the worker has finished writing request before it is read.
                serve.Wait();
                // The request carries its own XML escaped, with a CardNo element.
                Assert.Contains("&lt;CardNo&gt;", request);
            }
            finally
            {
                // Closing in finally frees the prefix even when an assertion fails.
                listener.Close();
            }
        }

        /// <summary>
        /// Port 0 lets the system pick a free port; it is read and then released for the listener.
        /// </summary>
        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static void SetHisServiceUrl(string url)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Braletia.ECG.Extract.dll.config");
            var doc = new XmlDocument();
            doc.Load(path);
            doc.SelectSingleNode("/configuration/appSettings/add[@key='HisService']").Attributes["value"].Value = url;
            doc.Save(path);
        }
    }
}
