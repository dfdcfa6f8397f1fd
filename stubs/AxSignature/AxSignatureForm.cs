// Stand-in for the USB-key CA's signature ActiveX control AxSignature.AxSignatureForm, used by
// CaInterface's CertificateSignForm. There is no COM here, so it is a plain invisible control; no USB key
// is present, so signing, verifying and reading the seal image fail with a COMException.
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxSignature
{
    public class AxSignatureForm : Control, ISupportInitialize
    {
        private const string NoKey = "No USB key present.";

        public AxSignatureForm() { Visible = false; }

        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        public void XJCAGetSignImg(ref string picBase64) { throw new COMException(NoKey); }

        public void XJCASowSignInSvr(string orgData, ref string signData) { throw new COMException(NoKey); }

        public void XJCASowVerifySignInSvr(string orgData, string signData, ref int result) { throw new COMException(NoKey); }
    }
}
