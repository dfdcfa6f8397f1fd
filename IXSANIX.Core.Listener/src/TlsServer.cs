/*
 * Adapts the TLS server object to TcpServerBase. The constructor creates that object with the
 * keep-connect timeout and routes its data and disconnect events into a TlsReceiver. The receiver
 * assembles packets and raises OnExecute through this class. Start looks up the certificate by
 * certificateSerialNo in the current user's personal store. It begins listening only if a
 * certificate is found; otherwise nothing listens and no error is raised.
 */
using System.Security.Cryptography.X509Certificates;
using System.Net;
using TLSCommon;
using TLSedanxian;
namespace IXSANIX.Core.Listener
{
    /// <summary>
    /// TLS密文数据监听服务
    /// </summary>
    class TlsServer : TcpServerBase
    {
        /// <summary>
        /// 密文监听端口
        /// </summary>
        int listenPort;
        IPAddress localAddress;

        /// <summary>
        /// 与TlsServer客户端交互的对象
        /// </summary>
        EDANTLS tlsServer;
        TlsReceiver tlsReceiver;

        /// <summary>
        /// 证书序列号
        /// </summary>
        public string certificateSerialNo { get; set; }

        #region 构造函数
        public TlsServer(IPAddress localAddr, int nPort, int nKeepConnectTimeout)
        {
            listenPort = nPort;
            localAddress = localAddr;
            tlsServer = new EDANTLS(nKeepConnectTimeout);
            tlsServer.OnTLSDataHandler += new EDANTLS.OnTLSDataDelegate(OnTLSDataHandler);
            tlsServer.OnTLSDisConnectHandler += new EDANTLS.OnTLSDisConnectDelegate(OnTLSDisConnectHandler);
            tlsReceiver = new TlsReceiver(this, tlsServer);
        }
        #endregion

        #region Methods
        /// <summary>
        /// 开启监听服务
        /// </summary>
        public override void Start()
        {
            if (tlsServer != null)
            {
                // OpenExistingOnly makes Open throw if the store does not exist, instead of
                // creating it.
                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.OpenExistingOnly);
                X509Certificate2Collection collection;
                // The final true limits the search to certificates that pass validation. A
                // certificate that is expired or untrusted is not found, so Start quietly does
                // nothing.
                collection = store.Certificates.Find(X509FindType.FindBySerialNumber, certificateSerialNo, true);
                if (collection != null && collection.Count > 0)
                {
                    // Only the first matching certificate is used, and the bound address is passed
                    // as text.
                    tlsServer.StartSSLListener(localAddress.ToString(), listenPort, collection[0]);
                }
            }
        }

        /// <summary>
        /// 关闭监听服务
        /// </summary>
        public override void Stop()
        {
            if (tlsServer != null)
            {
                tlsServer.StopTLSListen();
            }
        }
        #endregion

        private void OnTLSDataHandler(UploadData uploadData)
        {
            tlsReceiver.AddPackData(uploadData.TlsIP, uploadData.Data);
        }

        /// <summary>
        /// Drops any partly received data from the disconnected client, so a later session from the
        /// same IP starts with an empty buffer.
        /// </summary>
        private void OnTLSDisConnectHandler(string tlsIP)
        {
            tlsReceiver.ReleasePack(tlsIP);
        }
    }
}
