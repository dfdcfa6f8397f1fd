// Stand-in for the USB-key CA's COM class xjcaTechATLLibClass (xjcaTechATLLib), used by
// CaInterface's CertificateSignForm. No USB key is present here: reading the certificate or
// authenticating fails with a COMException, and the PIN check answers with a failure code
// (the library's success code is 10000).
using System.Runtime.InteropServices;

namespace xjcaTechATLLib
{
    public class xjcaTechATLLibClass
    {
        private const string NoKey = "No USB key present.";

        public string XJCA_GetCertDN() { throw new COMException(NoKey); }

        public string XJCA_GetCertSN() { throw new COMException(NoKey); }

        public int XJCA_VerifyPin(string pin, int length) { return -1; }

        public string XJCA_CertAuth(string url, string appId, string userName) { throw new COMException(NoKey); }
    }
}
