/*
 * Checks that removing one of two invalid-message callbacks registered under key 0 leaves the
 * other one called. The test enqueues an invalid message on the engine's queue while holding its
 * lock, pulses it, and waits up to 5 s on a BlockingCollection for the remaining callback.
 */
using System.Collections.Concurrent;
using System.Threading;
using XDOP;
using XDOP.DataTypes;
using Xunit;

namespace XDOP.Tests
{
    public class ProtocolEngineTests
    {
        // Removing one of two invalid-message callbacks must leave the other one notified.
        [Fact]
        public void InvalidMessageReachesTheCallbackLeftAfterAnotherIsRemoved()
        {
            var got = new BlockingCollection<string>();
            // Filtering on the message text keeps invalid messages from elsewhere from ending the
            // wait.
            XDOPCore.InvalidMessageCallback kept = (message, error) => { if (message == "*X1*Z") got.Add(error); };
            XDOPCore.InvalidMessageCallback removed = (message, error) => { };
            XDOPCore core = XDOPCore.GetInstance();
            core.AddInvalidMessageCallback(0, kept);
            core.AddInvalidMessageCallback(0, removed);
            try
            {
                core.RemoveInvalidMessageCallback(0, removed);
                ProtocolEngine engine = ProtocolEngine.GetInstance();
                lock (engine.IncorrectMessages)
                {
                    engine.IncorrectMessages.Enqueue(InvalidMessageMessage.makeMessage("*X1*Z", "unknown message type"));
                    // PulseAll must be called while holding the queue's lock, or Monitor throws.
                    Monitor.PulseAll(engine.IncorrectMessages);
                }

                Assert.True(got.TryTake(out string description, 5000));
                Assert.Equal("unknown message type", description);
            }
            finally
            {
                // Removed in finally because the core is one shared instance used by later tests.
                core.RemoveInvalidMessageCallback(0, kept);
            }
        }
    }
}
