/*
 * Checks the signing path end to end by hashing a temporary XML file and signing the hash with a
 * new 1024-bit RSA private key. The signature goes through hex text and back, and DecryptHash then
 * checks it with the public key. Verification has to pass for the unchanged file. It has to fail
 * once the file gains a byte, and it has to fail under another key pair's public key.
 */
using System.IO;
using System.Security.Cryptography;
using IXSANIX.Core.ElectronicSignature;
using Xunit;

namespace IXSANIX.Core.ElectronicSignature.Tests
{
    public class ValidateElecSignTests
    {
        [Fact]
        public void SignedFileVerifiesAndAChangedFileIsRejected()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "<root><ExamInfo><ExamID>E1</ExamID></ExamInfo></root>");
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024);
                string privateKey = rsa.ToXmlString(true);
                string publicKey = rsa.ToXmlString(false);

                // As AddElecSign stores it: the signature of the file's hash, as hex text.
                string stored = ValidateElecSign.ConvertBytesToString(
                    ValidateElecSign.EncryptHash(privateKey, ValidateElecSign.GetFileHash(file)));
                // Going through the hex string and back tests that ConvertStrToBytes reverses
                // ConvertBytesToString. Any difference in the bytes would make the first check
                // fail.
                byte[] signature = ValidateElecSign.ConvertStrToBytes(stored);

                Assert.True(ValidateElecSign.DecryptHash(publicKey, ValidateElecSign.GetFileHash(file), signature));

                File.AppendAllText(file, " ");
                Assert.False(ValidateElecSign.DecryptHash(publicKey, ValidateElecSign.GetFileHash(file), signature));
                // Another user's key does not verify the signature either.
                string otherKey = new RSACryptoServiceProvider(1024).ToXmlString(false);
                // The original content is written back so that only the key differs in the last
                // check. With the added space still there, that check would fail for the wrong
                // reason.
                File.WriteAllText(file, "<root><ExamInfo><ExamID>E1</ExamID></ExamInfo></root>");
                Assert.False(ValidateElecSign.DecryptHash(otherKey, ValidateElecSign.GetFileHash(file), signature));
            }
            finally
            {
                // This runs even when an assertion throws, so the file from GetTempFileName is
                // always deleted.
                File.Delete(file);
            }
        }
    }
}
