/*
 * Round-trips mixed Latin, Chinese and digit text through AesCiper, checking that the ciphertext
 * differs from the input and decrypts back exactly.
 */
using IXSANIX.Core.Ciper;
using Xunit;

namespace IXSANIX.Core.Ciper.Tests
{
    public class AesCiperTests
    {
        [Fact]
        public void EncryptedTextDecryptsBackToTheOriginal()
        {
            var ciper = new AesCiper();
            string encrypted = ciper.EncryptString("ECG 心电 12345");
            Assert.NotEqual("ECG 心电 12345", encrypted);
            Assert.Equal("ECG 心电 12345", ciper.DecryptString(encrypted));
        }
    }
}
