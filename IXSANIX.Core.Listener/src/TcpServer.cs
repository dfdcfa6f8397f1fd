/*
 * Accepts plain TCP connections on one local address and port and hands each accepted client to a
 * new TcpReceiver, which is started with this server as its owner. Start opens the listener and
 * queues one asynchronous accept. Each completed accept queues the next one, so only one accept is
 * pending at a time. Stop clears the shared flag before stopping the listener, so the callback
 * that then completes skips EndAcceptTcpClient.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace IXSANIX.Core.Listener
{
    /// <summary>
    /// TCP明文数据监听服务器
    /// </summary>
    public class TcpServer : TcpServerBase
    {
        TcpListener tcpListenerAsyn;
        bool bStartListen;

        /// <summary>
        /// 最长空闲连接活动时间
        /// </summary>
        public int keepConnectTimeout = 180;

        /// <summary>
        /// 明文监听端口
        /// </summary>
        /// <param name="localAddr"></param>
        /// <param name="nPort"></param>
        /// <param name="nKeepConnectTimeout"></param>
        public TcpServer(IPAddress localAddr, int nPort, int nKeepConnectTimeout)
        {
            // The timeout is held to at least 10, so 5 becomes 10 and 180 stays 180.
            keepConnectTimeout = nKeepConnectTimeout > 10 ? nKeepConnectTimeout : 10;

            tcpListenerAsyn = new TcpListener(localAddr, nPort);
            if (localAddr.AddressFamily == AddressFamily.InterNetworkV6)
            {
                // IPv6 only, as on Windows, so that the IPv6 listener can share the port with the IPv4 one
                tcpListenerAsyn.Server.DualMode = false;
            }
        }

        #region Methods
        public override void Start()
        {
            tcpListenerAsyn.Start();
            // The flag must be true before the first accept is queued, or ConnectionHandler would
            // drop that accept.
            bStartListen = true;

            WaitForConnection();
        }

        public override void Stop()
        {
            bStartListen = false;

            tcpListenerAsyn.Stop();
        }
        #endregion

        void WaitForConnection()
        {
            tcpListenerAsyn.BeginAcceptTcpClient(new AsyncCallback(ConnectionHandler), null);
        }

        void ConnectionHandler(IAsyncResult ar)
        {
            if (bStartListen)
            {
                // The next accept is queued only after this client's receiver has started.
                TcpClient tcpClient = tcpListenerAsyn.EndAcceptTcpClient(ar);
                TcpReceiver receiver = new TcpReceiver(tcpClient, this);
                receiver.Start();
                WaitForConnection();
            }
        }
    }
}
