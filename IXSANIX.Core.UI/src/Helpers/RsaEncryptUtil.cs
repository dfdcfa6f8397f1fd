using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// Encrypts the program's identity for the conversion library (Transformer.dll) with the RSA
    /// public key kept beside the program (RsaPublicKey.xml). Without the key the text is empty
    /// and the library refuses the call.
    /// </summary>
    public static class RsaEncryptUtil
    {
        public static string GetRSAIdentityMessage()
        {
            return "IXSANIX|" + DateTime.Now.ToString("yyyyMMddHHmmss");
        }

        public static string PublicKeyEncrypt(string text)
        {
            string keyFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RsaPublicKey.xml");
            if (!File.Exists(keyFile))
            {
                return "";
            }
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(File.ReadAllText(keyFile));
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), false));
            }
        }
    }
}
