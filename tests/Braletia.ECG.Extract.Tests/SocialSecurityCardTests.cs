/*
 * Checks that opening the serial interface with no card reader present answers a negative handle,
 * and exactly -1 for an empty port name.
 */
using Braletia.ECG.Extract.SocialSecurityCard;
using Xunit;

namespace Braletia.ECG.Extract.Tests
{
    public class SocialSecurityCardTests
    {
        [Fact]
        public void NoReaderAnswersANegativeHandle()
        {
            var card = new SocialSecurityCard.SocialSecurityCard();
            Assert.Equal(-1, card.OpenSerialInterface(""));
            Assert.True(card.OpenSerialInterface("1") < 0);
        }
    }
}
