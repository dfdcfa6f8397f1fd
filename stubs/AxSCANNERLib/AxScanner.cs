// Stand-in for AxSCANNERLib.AxScanner, the aximp wrapper of the barcode scanner's ActiveX control,
// which is not in the tree: written in the style of AxECGBrokerOCXLib's AxECGBrokerOCX over stubs/SCANNERLib, with
// only the members that IXSANIX's MainFrame calls and its BarcodeArrive event. The CLSID is this
// stand-in's own. The control is Windows-only ActiveX: off Windows AxHost creates no control, and
// the methods throw InvalidActiveXStateException because ocx stays null.
namespace AxSCANNERLib
{


    [System.ComponentModel.DefaultEvent("BarcodeArrive")]
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{a9a1fb6a-3014-431d-9fdb-865b25a09eb9}")]
    public class AxScanner : System.Windows.Forms.AxHost
    {
        private SCANNERLib._DScanner ocx;
        private AxScannerEventMulticaster eventMulticaster;
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        public AxScanner() : 
                base("a9a1fb6a-3014-431d-9fdb-865b25a09eb9")
        {
        }
        public event System.EventHandler BarcodeArrive;
        public virtual bool Open(short nPort)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Open", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.Open(nPort);
            return retVal;
        }

        public virtual void Close()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Close", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Close();
        }

        public virtual int GetPortNumber()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPortNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetPortNumber();
            return retVal;
        }

        public virtual int GetItemLength(short nKey)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetItemLength", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetItemLength(nKey);
            return retVal;
        }

        public virtual string GetItemContent(short nKey, int nLength)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetItemContent", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetItemContent(nKey, nLength);
            return retVal;
        }

        public virtual void SetAttribute(string szPath, string szIndex, string szName, string szValue)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAttribute", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetAttribute(szPath, szIndex, szName, szValue);
        }

        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxScannerEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(SCANNERLib._DScannerEvents));
            }
            catch (System.Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((SCANNERLib._DScanner)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }

        internal void RaiseOnBarcodeArrive(object sender, System.EventArgs e)
        {
            if ((this.BarcodeArrive != null))
            {
                this.BarcodeArrive(sender, e);
            }
        }
    }

    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxScannerEventMulticaster : SCANNERLib._DScannerEvents
    {
        private AxScanner parent;
        public AxScannerEventMulticaster(AxScanner parent)
        {
            this.parent = parent;
        }

        public virtual void BarcodeArrive()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnBarcodeArrive(this.parent, e);
        }
    }
}
