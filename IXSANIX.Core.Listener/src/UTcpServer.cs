/*
 * Runs a TCP listener on all local addresses and serves one client at a time, passing every chunk
 * read from it to ReceivePack. Setting Active to true checks the port and starts a thread whose
 * loop begins an asynchronous accept and then blocks on a shared ManualResetEvent. The accept
 * callback reads the client on its own thread and sets the event only when it finishes, so the
 * next accept starts only after the previous client is done. Setting Active to false clears the
 * flag and sets the event so the loop wakes, exits and stops the listener.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace IXSANIX.Core.Listener
{
    public class UTcpServer : TcpServerBase
    {
        public UTcpServer(int iPort)
        {
            m_TcpListenerAsyn = CreateListener(iPort);            
        }
        public IPAddress IP
        {
            get
            {
                IPEndPoint localEP = (IPEndPoint)TcpListenerAsyn.LocalEndpoint;
                return localEP.Address;
            }
        }
        public int Port
        {
            get
            {
                IPEndPoint localEP = (IPEndPoint)TcpListenerAsyn.LocalEndpoint;
                return localEP.Port;
            }
            // Changing the port is only allowed while not listening and only for values
            // ValidatePort accepts; otherwise a localized exception is thrown.
            set 
            {
                if (!Active)
                {
                    if (ValidatePort(value))
                    {
                        IPEndPoint localEP = (IPEndPoint)TcpListenerAsyn.LocalEndpoint;
                        localEP.Port = value;
                    }
                    else
                    {
                        throw new Exception(MultiLanguageLibrary.MultiLanguageSet.GetString("InvalidationPort", "无效端口"));
                    }                    
                }
                else
                {
                    throw new Exception(MultiLanguageLibrary.MultiLanguageSet.GetString("ListeningNotSetPort", "服务器正在监听中，不能设置端口。"));
                }               
            }
        }
        private bool m_Active;
        public bool Active
        {
            get
            {
                return m_Active;
            }
            set
            {
                if (m_Active == value)
                    return;
                if (value)
                {
                    try
                    {
                        // The flag is set before the thread starts so the listen loop sees Active
                        // as true on its first check.
                        if (ValidatePort(this.Port))
                        {
                            m_Active = value;
                            StartListen(); 
                        }
                        else
                        {
                            throw new Exception(MultiLanguageLibrary.MultiLanguageSet.GetString("InvalidationPort", "无效端口"));
                        }
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }

                }
                else
                {
                    this.StopListen();
                }
            }
        }

        private TcpListener m_TcpListenerAsyn = null;
        private TcpListener TcpListenerAsyn
        {
            get
            {
                return m_TcpListenerAsyn;
            }
        }
        private TcpListener CreateListener(int iPort)
        {
            return new TcpListener(IPAddress.Any, iPort);
        }
        /// <summary>
        /// Accepts 1025 through 65534; 1024 and 65535 both fail.
        /// </summary>
        private bool ValidatePort(int port)
        {
            return (port >1024 && port < 65535);
        }
        /// <summary>
        /// 启动监听
        /// </summary>
        private void StartListen()
        {
            m_Active = true;

            Thread newWorkThread = new Thread(new ThreadStart(ListenThread));
            newWorkThread.Start();
        }
        /// <summary>
        /// 停止监听
        /// </summary>
        private void StopListen()
        {
            m_Active = false;

            // Releases the wait in DoBeginAcceptTcpClient so the loop can re-check Active and
            // stop.
            m_tcpClientConnected.Set();
        }
        /// <summary>
        /// 监听
        /// </summary>
        private void ListenThread()
        {
            try
            {
                TcpListenerAsyn.Start();

                while (this.Active)
                {
                    DoBeginAcceptTcpClient(TcpListenerAsyn);
                }

                TcpListenerAsyn.Stop();

            }
            catch
            {
                // Any failure, such as Start being unable to bind, leaves the server reported as
                // inactive.
                m_Active = false;
            }
        }
        private void DoBeginAcceptTcpClient(TcpListener listener)
        {
            //常截阎 m_tcpClientConnected 设置为非終止状态。
            m_tcpClientConnected.Reset();

            //等侍从客户端的连接，并收择为终止状态        
            listener.BeginAcceptTcpClient(new AsyncCallback(DoAcceptTcpClientCallback), listener);

            //常m_tcpClientConnected 设置为终止状态，直等到接收到一个接。
            m_tcpClientConnected.WaitOne();//这里要WaitOne，否则将异步方法变为同步了
        }
        /// <summary>
        /// Static, so it is shared by every UTcpServer instance.
        /// </summary>
        private static ManualResetEvent m_tcpClientConnected = new ManualResetEvent(false);
        private TcpClient currClient = null;
        string strCurrClientIP = null;
        /// <summary>
        /// Runs on the accept callback's thread and handles the whole client session before
        /// returning; the remote endpoint string is the key under which its bytes are buffered.
        /// </summary>
        private void DoAcceptTcpClientCallback(IAsyncResult ar)
        {
            TcpClient acceptedClient = null;
            try
            {
                TcpListener listener = (TcpListener)ar.AsyncState;
                currClient = acceptedClient = listener.EndAcceptTcpClient(ar);
                strCurrClientIP = currClient.Client.RemoteEndPoint.ToString();

                NetworkStream stream = currClient.GetStream();      

                
                stream.ReadTimeout = 10; // 10 milliseconds                
                var btBuf = new byte[1024];
                var i32Read = 0;
                var i32ReadNoData = 0;

                // Each empty poll sleeps about 10 ms and counts up; 500 in a row, roughly 5
                // seconds of silence, ends the session, while any data resets the count to zero.
                while (stream.CanRead && i32ReadNoData < 500)// 5 seconds
                {
                    if (stream.DataAvailable)
                    {
                        i32Read = stream.Read(btBuf, 0, 1024);
                    }
                    else
                    {                        
                        Thread.Sleep(10);//10 milliseconds
                        i32Read = 0;
                    }
                    
                    if (i32Read == 0)
                    {
                        i32ReadNoData++;                        
                        continue;
                    }
                    else
                    {
                        i32ReadNoData = 0;
                        var btData = new byte[i32Read];
                        // Only the bytes actually read are copied, since the 1024-byte buffer is
                        // reused on every pass.
                        Array.Copy(btBuf, btData, i32Read);
                        this.ReceivePack(strCurrClientIP, btData);
                    }
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                // Setting the event lets the listen loop start the next accept; the client's
                // partial frame buffer is then dropped and the connection closed.
                m_tcpClientConnected.Set();

                if (strCurrClientIP != null)
                {
                    this.ReleasePack(strCurrClientIP);
                    strCurrClientIP = null;
                }

                if (acceptedClient != null)
                {
                    acceptedClient.Close();
                }
            }           
        }    

        public override UIConnection GetConnection()
        {
            // Wraps the stream of the client stored by the most recent accept.
            return new UClrConnection(currClient.GetStream());
        }       
    }
}
