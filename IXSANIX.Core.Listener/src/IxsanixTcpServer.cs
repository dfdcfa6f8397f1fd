/*
 * Builds and drives up to four listeners: a TLS listener and a plain TCP listener, each bound once
 * to IPAddress.Any and once to IPv6Any. Callers set the public properties first and then call
 * Init. Init creates only the listeners whose mode flag is on and subscribes ExeCallBack to each
 * one. Start and Stop then act on whichever listeners exist. ExeCallBack must therefore be set
 * before Init, and Init must run before Start, or Start finds no listeners and does nothing.
 */
namespace IXSANIX.Core.Listener
{
    /// <summary>
    /// Ixsanix Tcp 服务器管理类
    /// 用于建立监听服务
    /// </summary>
    public class IxsanixTcpServer
    {
        /// <summary>
        /// 执行接受新连接回调函数
        /// </summary>
        public ExecuteDelegates.ExecuteCallbackDelegate ExeCallBack { get; set; }

        #region 监听相关配置 ********************************************************************************
        /// <summary>
        /// 是否启动明文通讯方式
        /// </summary>
        public bool NoneCiperOn { get; set; }

        /// <summary>
        /// 是否启动密文通讯方式
        /// </summary>
        public bool CiperOn { get; set; }

        /// <summary>
        /// 明文网口端口号
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 密文网口端口号
        /// </summary>
        public int CiperPort { get; set; }

        /// <summary>
        /// 明文通信超时时间
        /// </summary>
        public int TcpKeepConnectTimeout { get; set; }

        /// <summary>
        /// 密文通信超时时间
        /// </summary>
        public int SSLKeepConnectTimeout { get; set; }

        /// <summary>
        /// 证书序列号
        /// </summary>
        public string CertificateSerialNo { get; set; }
        #endregion

        #region 明文监听系统相关 *************************************************************************************
        /// <summary>
        /// 创建TcpServer明文监听对象
        /// </summary>
        TcpServer tcpServerIPv4;
        /// <summary>
        /// Bound to IPv6Any on the same Port as the IPv4 field above. Both fields stay null unless
        /// Init runs with NoneCiperOn set.
        /// </summary>
        TcpServer tcpServerIPv6;
        #endregion

        #region 密文监听系统相关 *****************************************************************************************
        /// <summary>
        /// 密文监听对象
        /// </summary>
        TlsServer tlsServerIPv4;
        /// <summary>
        /// Both TLS fields stay null unless Init runs with CiperOn set. Start and Stop skip null
        /// listeners, so either mode can be turned off on its own.
        /// </summary>
        TlsServer tlsServerIPv6;
        #endregion

        #region 初始化监听系统 ****************************************************************************
        /// <summary>
        /// 初始化系统
        /// </summary>
        public void Init()
        {
            //----------------------------初始化密文监听端口对象-----------------------------
            if (CiperOn)
            {
                // The IPv4 and IPv6 TLS listeners share CiperPort and SSLKeepConnectTimeout and
                // differ only in the bound address.
                tlsServerIPv4 = new TlsServer(System.Net.IPAddress.Any, CiperPort, SSLKeepConnectTimeout);
                // The serial number must be set before Start, which uses it to look up the
                // certificate in the current user's personal store. If no certificate matches,
                // that listener never starts listening and no error is raised.
                tlsServerIPv4.certificateSerialNo = CertificateSerialNo;
                // The new delegate wraps the value ExeCallBack holds at this moment. Assigning
                // ExeCallBack after Init does not change what the listeners call.
                tlsServerIPv4.OnExecute += new ExecuteDelegates.ExecuteCallbackDelegate(ExeCallBack);

                tlsServerIPv6 = new TlsServer(System.Net.IPAddress.IPv6Any, CiperPort, SSLKeepConnectTimeout);
                tlsServerIPv6.certificateSerialNo = CertificateSerialNo;
                tlsServerIPv6.OnExecute += new ExecuteDelegates.ExecuteCallbackDelegate(ExeCallBack);
            }

            //-------------------------初始化明文监听端口对象---------------------------------
            if (NoneCiperOn)
            {
                // Plain listeners take Port and TcpKeepConnectTimeout. The IPv4 and IPv6 instances
                // differ only in the bound address.
                tcpServerIPv4 = new TcpServer(System.Net.IPAddress.Any, Port, TcpKeepConnectTimeout);
                tcpServerIPv4.OnExecute += new ExecuteDelegates.ExecuteCallbackDelegate(ExeCallBack);

                tcpServerIPv6 = new TcpServer(System.Net.IPAddress.IPv6Any, Port, TcpKeepConnectTimeout);
                tcpServerIPv6.OnExecute += new ExecuteDelegates.ExecuteCallbackDelegate(ExeCallBack);
            }
        }
        #endregion

        #region 启动监听事件 *******************************************************************************
        /// <summary>
        /// 启动网络监听系统
        /// </summary>
        public void Start()
        {
            //--------------------开启密文监听--------------
            if (tlsServerIPv4 != null)
            {
                // Each listener starts only if Init created it, so calling Start before Init, or
                // with both flags off, starts nothing.
                tlsServerIPv4.Start();
            }

            if (tlsServerIPv6 != null)
            {
                tlsServerIPv6.Start();
            }

            //--------------------开启明文监听------------------
            if (tcpServerIPv4 != null)
            {
                tcpServerIPv4.Start();
            }

            if (tcpServerIPv6 != null)
            {
                tcpServerIPv6.Start();
            }
        }
        #endregion

        #region 停止监听事件 ********************************************************************************
        /// <summary>
        /// 停止监听系统服务
        /// </summary>
        public void Stop()
        {
            // Listeners that were never created are skipped, so Stop before Init has no effect.
            if (tlsServerIPv4 != null)
            {
                tlsServerIPv4.Stop();
            }

            if (tlsServerIPv6 != null)
            {
                tlsServerIPv6.Stop();
            }

            if (tcpServerIPv4 != null)
            {
                tcpServerIPv4.Stop();
            }

            if (tcpServerIPv6 != null)
            {
                tcpServerIPv6.Stop();
            }
        }
        #endregion
    }
}
