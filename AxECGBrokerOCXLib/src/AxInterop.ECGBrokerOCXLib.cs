/*
 * Wraps an ActiveX control in a Windows Forms host so managed code can call its methods and
 * receive its completion event. AttachInterfaces casts the created control to its COM interface,
 * and each public method forwards to that reference or throws InvalidActiveXStateException while
 * it is still null. CreateSink connects a multicaster object to the control's event connection
 * point. When the control fires, the multicaster hands the call back to the host, which raises its
 * own .NET event. DetachSink disconnects that connection.
 */
namespace AxECGBrokerOCXLib
{


    [System.ComponentModel.DefaultEvent("EventReceiveCompleted")]
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{f051c787-8360-490f-8505-1034e32e4bf5}")]
    public class AxECGBrokerOCX : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces succeeds; every forwarding method tests it first.
        /// </summary>
        private ECGBrokerOCXLib._DECGBrokerOCX ocx;
        private AxECGBrokerOCXEventMulticaster eventMulticaster;
        /// <summary>
        /// Kept so DetachSink can disconnect the same connection CreateSink made.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// The CLSID string matches ClsidAttribute, so AxHost creates that control.
        /// </summary>
        public AxECGBrokerOCX() : 
                base("f051c787-8360-490f-8505-1034e32e4bf5")
        {
        }
        public event System.EventHandler EventReceiveCompleted;
        /// <summary>
        /// The int result comes straight from the control and is not interpreted here.
        /// </summary>
        public virtual int Open(string szPara)
        {
            if ((this.ocx == null))
            {
                // Raised when the control has not been created or attached yet, for example when a
                // method is called before the host has created its control.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Open", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Open(szPara);
            return retVal;
        }

        public virtual int Close()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Close", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Close();
            return retVal;
        }

        public virtual int SyncScan(string strModuleName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SyncScan", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SyncScan(strModuleName);
            return retVal;
        }

        public virtual int PauseAsyncScan()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PauseAsyncScan", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.PauseAsyncScan();
            return retVal;
        }

        public virtual int StartAsyncScan()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartAsyncScan", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.StartAsyncScan();
            return retVal;
        }

        public virtual string ConvertToDicomGuidIfPossible(string szGuid)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ConvertToDicomGuidIfPossible", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.ConvertToDicomGuidIfPossible(szGuid);
            return retVal;
        }

        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxECGBrokerOCXEventMulticaster(this);
                // If connecting fails, the exception is swallowed. The host stays usable, but
                // EventReceiveCompleted is never raised.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(ECGBrokerOCXLib._DECGBrokerOCXEvents));
            }
            catch (System.Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // Any failure here is caught and ignored, including cookie never having been set
                // because CreateSink failed.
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
                // If GetOcx or the cast fails, ocx stays null and later method calls throw
                // InvalidActiveXStateException.
                this.ocx = ((ECGBrokerOCXLib._DECGBrokerOCX)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// The null check skips raising the event when no handler is subscribed.
        /// </summary>
        internal void RaiseOnEventReceiveCompleted(object sender, System.EventArgs e)
        {
            if ((this.EventReceiveCompleted != null))
            {
                this.EventReceiveCompleted(sender, e);
            }
        }
    }

    /// <summary>
    /// ClassInterfaceType.None means COM sees only the implemented event interface, not a generated
    /// class interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxECGBrokerOCXEventMulticaster : ECGBrokerOCXLib._DECGBrokerOCXEvents
    {
        private AxECGBrokerOCX parent;
        public AxECGBrokerOCXEventMulticaster(AxECGBrokerOCX parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// The control calls this through the connection point. It passes fresh empty EventArgs and
        /// reports the host, not this multicaster, as the sender.
        /// </summary>
        public virtual void EventReceiveCompleted()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnEventReceiveCompleted(this.parent, e);
        }
    }
}
