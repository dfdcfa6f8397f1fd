using System.Collections.Generic;
using XDOP;
using XDOP.DataTypes;
using Xunit;

namespace XDOP.Tests
{
    public class XDOPMessageTests
    {
        [Fact]
        public void ActionRequestEncodesAndDecodesBackThroughTheFactory()
        {
            var request = new ActionRequestMessage(2, 1, 3, new List<Argument> { new Argument(0, "a*Zb"), new Argument(1, "7") }, null);
            string text = request.ToString(true);
            Assert.True(XDOPMessage.AddChecksum(ref text));

            var decoded = Assert.IsType<ActionRequestMessage>(XDOPMessageFactory.createRequestMessage(text));

            Assert.Equal(3, decoded.ActionIndex);
            Assert.Equal(2, decoded.ServiceIndex);
            Assert.Equal(1, decoded.DeviceIndex);
            Assert.Equal(new[] { "a*Zb", "7" }, decoded.InArgs.ConvertAll(a => a.Value));
        }

        [Fact]
        public void QueryReplyWithoutValueRaisesQueryResponseParseError()
        {
            var e = Assert.ThrowsAny<XDOPException>(() => XDOPMessageFactory.createResponseMessage("*Q0*Z"));

            Assert.Equal((int)XDOPException.ErrorCodes.QueryResponseParseError, e.ErrorCode);
        }
    }
}
