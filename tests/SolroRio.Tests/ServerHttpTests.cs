/*
 * Checks that ServerHttp answers two overlapping requests, each with its own text, even though
 * SendHttpResponse is given no request. The handlers wait on each other: request n=1 holds until
 * n=2 has arrived and then answers one, and n=2 answers two only after that. Both requests are
 * therefore open when the first answer is sent.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using SolroRio.Net.Http;
using Xunit;

namespace SolroRio.Tests
{
    public class ServerHttpTests
    {
        private static string Get(string url)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            // With no proxy, the requests go straight to the loopback listener. Each request gets
            // up to 20 seconds.
            request.Proxy = null;
            request.Timeout = 20000;
            using (WebResponse response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void OverlappingRequestsAreEachAnsweredWithTheirOwnResponse()
        {
            string url = "http://127.0.0.1:" + Hl7GatewayTests.FreePort() + "/";
            var server = new ServerHttp();
            var secondArrived = new ManualResetEventSlim();
            var firstAnswered = new ManualResetEventSlim();
            server.GetHttpRequest += list =>
            {
                // Single throws if the query string does not contain exactly one n.
                if (list.Single(r => r.Key == "n").Value == "1")
                {
                    secondArrived.Wait(20000);
                    server.SendHttpResponse("one");
                    firstAnswered.Set();
                }
                else
                {
                    secondArrived.Set();
                    firstAnswered.Wait(20000);
                    server.SendHttpResponse("two");
                }
            };
            server.HttpStart(new[] { url });

            // Both requests run at the same time on the thread pool; .Result blocks until each one
            // has its body.
            Task<string> first = Task.Run(() => Get(url + "?n=1"));
            Task<string> second = Task.Run(() => Get(url + "?n=2"));

            Assert.Contains("<h1>one</h1>", first.Result);
            Assert.Contains("<h1>two</h1>", second.Result);
        }
    }
}
