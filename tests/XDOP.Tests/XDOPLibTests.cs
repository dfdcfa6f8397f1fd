/*
 * Tests the library's conversion of number arguments and its delivery of service events to
 * subscribers. WithMeasuresService starts a simulated treadmill on a free loopback port, connects
 * an MCU5 client, and gives the device and its single service to the test body. It disconnects and
 * disposes both in finally. The event tests add handlers that throw or unsubscribe themselves,
 * change the device's speed, and wait up to 5 s for the value to reach a later subscriber.
 */
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using XDOP;
using XDOPLib;
using XDOP.schemas_galdevia_org.device;
using XDOPTreadmill;
using Xunit;

namespace XDOP.Tests
{
    public class XDOPLibTests
    {
        // Runs the body with the treadmill's Measures service of a connected client.
        private static void WithMeasuresService(System.Action<TreadmillDevice, IService> body)
        {
            int port = TreadmillOverTcpTests.FreePort();
            var device = new TreadmillDevice(IPAddress.Loopback, port);
            device.Start(new ProtocolParameter(false, true, 6000, 6000, 6000, 0, 0));
            var treadmill = new MCU5Treadmill();
            try
            {
                treadmill.Connect(new TransportObjectTCP { TCPParameter = new ConnectionParameterTCP(IPAddress.Loopback, port) }, new ProtocolParameter(false, true, 6000, 6000, 6000, 0, 0));
                body(device, treadmill.XDOPDevice.Services.Cast<IService>().Single());
            }
            finally
            {
                treadmill.Disconnect();
                device.Dispose();
            }
        }

        [Fact]
        public void NumberValueIsWrittenWithAPointUnderACommaCulture()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            try
            {
                // de-DE uses a comma as its decimal separator, so culture-dependent formatting
                // would give "1,5".
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");

                Assert.Equal("1.5", new XDOPLib.Argument("distance", 0, 1.5, "number", null, false, null).ValueToString());
            }
            finally
            {
                // Restored in finally so other tests on this thread keep their culture.
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        [Fact]
        public void NumberValueIsReadAsDouble()
        {
            // The result is compared as an object, so it must be a boxed double; a float 1.5f
            // would not be equal.
            Assert.Equal(1.5, XDOPLib.Argument.ValueFromString(dataTypes.dt_number, "1.5"));
        }

        [Fact]
        public void SubscriberAfterAFailingOneAndOneThatUnsubscribesItselfStillGetsTheEvent()
        {
            WithMeasuresService((device, measures) =>
            {
                var got = new BlockingCollection<object>();
                IServiceCallback once = null;
                // Declaring once as null first lets the lambda refer to itself when it removes
                // itself.
                once = (reason, service, name, value) => measures.RemoveCallback(once);
                // Handlers are added in this order: the throwing one, the self-removing one, then
                // the collector, so the event must get past both before it is collected.
                measures.AddCallback((reason, service, name, value) => { throw new InvalidOperationException("subscriber fails"); });
                measures.AddCallback(once);
                measures.AddCallback((reason, service, name, value) => got.Add(value));

                device.Speed = 4.5f;

                Assert.True(got.TryTake(out object speed, 5000));
                // Comparing with 4.5f requires the value to arrive as a boxed float.
                Assert.Equal(4.5f, speed);
            });
        }

        [Fact]
        public void EventsStillArriveAfterAVariableChangedHandlerFails()
        {
            WithMeasuresService((device, measures) =>
            {
                var got = new BlockingCollection<object>();
                measures.VariableChanged += (reason, service, name, value) => { throw new InvalidOperationException("handler fails"); };
                measures.AddCallback((reason, service, name, value) => got.Add(value));

                device.Speed = 4.5f;
                device.Speed = 5.5f;

                Assert.True(got.TryTake(out object first, 5000));
                Assert.True(got.TryTake(out object second, 5000));
                // Getting both values in order shows the failing VariableChanged handler stopped
                // neither the first event nor the next one.
                Assert.Equal(new object[] { 4.5f, 5.5f }, new[] { first, second });
            });
        }
    }
}
