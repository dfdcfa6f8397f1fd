// Stand-in for the licence library Cipher.ULicense, which encrypts and decrypts the registration
// codes (014 FunctionModule/SystemSetting.cs). The licence stays in force: this stand-in always
// refuses, so every Encrypt and Decrypt sets the error and yields nothing, and no registration can
// be made or read.
namespace Cipher
{
    public class ULicense
    {
        private const string Refused = "The licence library is not available: no registration can be made or read.";

        public string Encrypt(string text, string key, ref string error)
        {
            error = Refused;
            return "";
        }

        public string Decrypt(string text, string key, ref string error)
        {
            error = Refused;
            return "";
        }
    }
}
