/*
 * Checks that CertificateSignForm, used through ICertificateService without a USB key, answers "0"
 * for the user name, certificate ID and PIN check, and "-1" for verifying a signed value.
 */
using CaInterface;
using Xunit;

namespace CaInterface.Tests
{
    public class CertificateSignFormTests
    {
        [Fact]
        public void WithoutAKeyEveryAnswerIsAFailure()
        {
            using (var form = new CertificateSignForm())
            {
                ICertificateService ca = form;
                Assert.Equal("0", ca.GetUserName());
                Assert.Equal("0", ca.GetUserCertId());
                Assert.Equal("0", ca.VerifyCredential("123456"));
                Assert.Equal("-1", ca.VerifySignedValue("data", System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("a,b")), ""));
            }
        }
    }
}
