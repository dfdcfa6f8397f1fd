/*
 * xUnit tests that build XDOP messages or take literal frames, turn them into text with
 * ToString(true), parse them with XDOPMessageFactory, the description FromString parsers or
 * XDOPParser, and check the fields or results. Some tests append a checksum with AddChecksum
 * before parsing. Each test builds its own input, so no state is shared and the tests can run in
 * any order.
 */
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
            // The first argument holds "*Z", the same text that ends every frame here, so decoding
            // must keep it as data.
            var request = new ActionRequestMessage(2, 1, 3, new List<Argument> { new Argument(0, "a*Zb"), new Argument(1, "7") }, null);
            string text = request.ToString(true);
            // AddChecksum rewrites text in place, and the factory then parses the checksummed
            // frame.
            Assert.True(XDOPMessage.AddChecksum(ref text));

            var decoded = Assert.IsType<ActionRequestMessage>(XDOPMessageFactory.createRequestMessage(text));

            // The assertions show the constructor's first three numbers are service 2, device 1
            // and action 3, in that order.
            Assert.Equal(3, decoded.ActionIndex);
            Assert.Equal(2, decoded.ServiceIndex);
            Assert.Equal(1, decoded.DeviceIndex);
            Assert.Equal(new[] { "a*Zb", "7" }, decoded.InArgs.ConvertAll(a => a.Value));
        }

        [Fact]
        public void QueryReplyWithoutValueRaisesQueryResponseParseError()
        {
            // "*Q0*Z" gives an index but no value, which must raise QueryResponseParseError.
            var e = Assert.ThrowsAny<XDOPException>(() => XDOPMessageFactory.createResponseMessage("*Q0*Z"));

            Assert.Equal((int)XDOPException.ErrorCodes.QueryResponseParseError, e.ErrorCode);
        }

        [Fact]
        public void ReceivedDeviceDescriptionSerializesBackToTheSameFrame()
        {
            // The literal includes its CRLF line breaks, so serialization must reproduce it
            // character for character.
            string text = "*D1d0:\r\n0:X_DeviceIndex=0\r\n1:deviceType=t\r\n*Z";

            var decoded = Assert.IsType<DeviceDescriptionResponseMessage>(XDOPMessageFactory.createResponseMessage(text));

            Assert.Equal(text, decoded.ToString(true));
        }

        [Fact]
        public void QueryResponseValueWithStarDecodesBackUnchanged()
        {
            // Unlike the action test, the star here is followed by a lowercase letter.
            string text = new QueryResponseMessage(1, "a*b", 0, 0, null).ToString(true);

            var decoded = Assert.IsType<QueryResponseMessage>(XDOPMessageFactory.createResponseMessage(text));

            Assert.Equal("a*b", decoded.VariableWert);
        }

        [Fact]
        public void RejectedResponseTextStopsBeforeVendorExtensions()
        {
            // The *K5 section comes after the *F1 text and must not be appended to ErrorText.
            var decoded = Assert.IsType<RejectedResponseMessage>(XDOPMessageFactory.createResponseMessage("*R1*F0:110*F1:busy*K5:abc*Z"));

            Assert.Equal("busy", decoded.ErrorText);
        }

        [Fact]
        public void ChecksumOfMessageWithLeadingEscapedSectionIsAccepted()
        {
            // The frame begins with an *X section and is checked in place after the checksum is
            // added.
            string text = "*Xv*U1:5*Z";
            string error = null;

            Assert.True(XDOPMessage.AddChecksum(ref text));
            Assert.True(XDOPMessage.CheckChecksum(ref text, ref error, false), error);
        }

        [Fact]
        public void SecondServiceWithoutUtvDoesNotTakeTheFirstServicesUtv()
        {
            // Only the first service has a UTV line, so the second must end with an empty string,
            // not "v1".
            var description = DeviceDescription.FromString("*D1:\r\n0:X_DeviceIndex=0\r\n1:deviceType=t\r\n2:UDN=u\r\n3:friendlyName=f\r\n4:manufacturer=m\r\n6:modelName=n\r\n12:serviceList=\r\n"
                + " 0:X_ServiceIndex=0\r\n 1:serviceType=a\r\n 2:serviceId=b\r\n 3:UTV=v1\r\n 0:X_ServiceIndex=1\r\n 1:serviceType=c\r\n 2:serviceId=d\r\n*Z", null);

            Assert.Equal("", description.ServiceList[1].ServiceUTV);
        }

        [Fact]
        public void DeviceVendorExtensionsWithoutServiceListAddNoService()
        {
            // Entry 100 is a vendor extension with no serviceList, so no service may be created.
            var description = DeviceDescription.FromString("*D1:\r\n0:X_DeviceIndex=0\r\n1:deviceType=t\r\n2:UDN=u\r\n3:friendlyName=f\r\n4:manufacturer=m\r\n6:modelName=n\r\n100:X_acme=1\r\n*Z", null);

            Assert.Empty(description.ServiceList);
        }

        [Fact]
        public void EventWithServiceIndexWithoutDigitsIsRejected()
        {
            // "s" is followed directly by "*V" with no index digits, so parseMessage must return
            // false.
            string text = "*E0s*V1:on*Z";
            string error;

            Assert.False(XDOP.General.XDOPParser.parseMessage(ref text, out error, false));
        }

        [Fact]
        public void TextWithDoubleStarBeforeUppercaseSurvivesEscapeRoundTrip()
        {
            // "**Bold**" has a star before the uppercase B, which is the case the escaping has to
            // survive.
            string escaped = XDOP.General.XDOPParser.insertEscape("**Bold**");

            Assert.Equal("**Bold**", XDOP.General.XDOPParser.deleteEscape(escaped));
        }

        [Fact]
        public void ActionWithVendorExtensionsButNoArgumentListGetsNoArgument()
        {
            // Action 0 has a vendor extension where its argument list would be, and the next
            // action follows right after it.
            var description = ServiceDescription.FromString("*D1d0s0:\r\n0:X_ServiceIndex=0\r\n1:serviceType=t\r\n2:serviceId=i\r\n4:majorVersion=1\r\n5:minorVersion=0\r\n"
                + "6:actionList=\r\n 0:X_ActionIndex=0\r\n 1:name=Reset\r\n 100:X_acme=1\r\n 0:X_ActionIndex=1\r\n 1:name=Stop\r\n"
                + "7:variableList=\r\n 0:X_VariableIndex=0\r\n 1:name=Speed\r\n 2:dataType=r4\r\n 3:defaultValue=0\r\n 4:flags=\r\n*Z", new ProtocolParameter(false, false, 1000, 1000, 1000, 0, 0));

            Assert.Empty(description.ActionList[0].ArgumentList);
        }
    }
}
