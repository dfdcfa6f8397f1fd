/*
 * Runs a simulated treadmill device and client wrappers on loopback TCP inside the test process.
 * FreePort obtains an unused port number for each test. Each test starts the device, connects
 * through a TCP transport, and disconnects and disposes in finally. The tests cover an action with
 * a variable query, ordered speed events, wrapper type checks, and a TCP server opened twice.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using XDOP;
using XDOPLib;
using XDOP.schemas_galdevia_org.device;
using XDOP.schemas_galdevia_org.service;
using XDOPTreadmill;
using Xunit;

namespace XDOP.Tests
{
    public class TreadmillOverTcpTests
    {
        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Port 0 lets the system pick a free port; stopping the listener frees it for the
            // device to bind.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        // The README example: find the treadmill on 127.0.0.1, invoke an action, query variables.
        [Fact]
        public void TreadmillFoundOverTcpInvokesActionAndAnswersQueryVariable()
        {
            int port = FreePort();
            // Setting the speed before Start means a query later reads 3.5.
            var device = new TreadmillDevice(IPAddress.Loopback, port) { Speed = 3.5f };
            device.Start(new ProtocolParameter(false, true, 6000, 6000, 6000, 0, 0));
            var treadmill = new MCU5Treadmill();
            try
            {
                var transport = new TransportObjectTCP { TCPParameter = new ConnectionParameterTCP(IPAddress.Loopback, port) };
                treadmill.Connect(transport, new ProtocolParameter(false, true, 6000, 6000, 6000, 0, 0));
                // The service is looked up by its ID string and cast to the Measures interface;
                // the cast throws if the service is of another type.
                var measures = (ISTreadmillMeasures)treadmill["urn:schemas-galdevia-org:serviceId:Measures"];

                measures.SetDistance(1.25f);

                // Reading Distance after SetDistance shows the action reached the device and the
                // query returns the new value.
                Assert.Equal(1.25f, measures.Distance);
                Assert.Equal(3.5f, measures.Speed);
            }
            finally
            {
                treadmill.Disconnect();
                device.Dispose();
            }
        }

        [Fact]
        public void SpeedChangesArriveInOrderAsSpeedChangedEvents()
        {
            int port = FreePort();
            var device = new TreadmillDevice(IPAddress.Loopback, port);
            device.Start(new ProtocolParameter(false, true, 6000, 6000, 6000, 0, 0));
            var treadmill = new MCU5Treadmill();
            try
            {
                treadmill.Connect(new TransportObjectTCP { TCPParameter = new ConnectionParameterTCP(IPAddress.Loopback, port) }, new ProtocolParameter(false, true, 6000, 6000, 6000, 0, 0));
                var measures = (ISTreadmillMeasures)treadmill["urn:schemas-galdevia-org:serviceId:Measures"];
                var got = new BlockingCollection<float>();
                // Subscribing before the changes catches both, and the BlockingCollection keeps
                // them in arrival order.
                measures.SpeedChanged += v => got.Add(v);
                device.Speed = 4.5f;
                device.Speed = 5.5f;
                Assert.True(got.TryTake(out float a, 5000));
                Assert.True(got.TryTake(out float b, 5000));
                Assert.Equal(new[] { 4.5f, 5.5f }, new[] { a, b });
            }
            finally
            {
                treadmill.Disconnect();
                device.Dispose();
            }
        }

        [Fact]
        public void WrappersRejectDevicesAndServicesOfAnotherType()
        {
            int port = FreePort();
            var device = new TreadmillDevice(IPAddress.Loopback, port);
            device.Start(new ProtocolParameter(false, true, 6000, 6000, 6000, 0, 0));
            var transport = new TransportObjectTCP { TCPParameter = new ConnectionParameterTCP(IPAddress.Loopback, port) };
            var mcu4 = new MCU4Treadmill();
            var mcu5 = new MCU5Treadmill();
            try
            {
                // Assert.Throws requires exactly Exception, not a subclass, when the MCU4 wrapper
                // refuses this device.
                Assert.Throws<Exception>(() => mcu4.Connect(transport, new ProtocolParameter(false, true, 6000, 6000, 6000, 0, 0)));

                mcu5.Connect(transport, new ProtocolParameter(false, true, 6000, 6000, 6000, 0, 0));
                // Single requires the device to expose exactly one service.
                IService measures = mcu5.XDOPDevice.Services.Cast<IService>().Single();
                // Wrapping the Measures service in the flash-update wrapper must throw
                // SERVICE_NOT_COMPATIBLE.
                var e = Assert.Throws<XDOPAPIException>(() => new MCU5FlashUpdate(measures));
                Assert.Equal(Result.SERVICE_NOT_COMPATIBLE, e.ErrorCode);
            }
            finally
            {
                mcu5.Disconnect();
                device.Dispose();
            }
        }

        // Opening the device's TCP server twice before a client connects must not bind the port a second time.
        [Fact]
        public void TcpServerOpenedTwiceBeforeAClientKeepsOneListener()
        {
            int port = FreePort();
            var server = new TransportObjectTCPServer { TCPParameter = new ConnectionParameterTCP(IPAddress.Loopback, port) };
            try
            {
                // The test passes as long as the second Open and the Close both complete without
                // throwing.
                server.Open();
                server.Open();
            }
            finally
            {
                server.Close();
            }
        }
    }
}
