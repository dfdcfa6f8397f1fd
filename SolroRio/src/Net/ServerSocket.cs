/*
 * Runs a TCP gateway that accepts device connections and sends commands out. It listens either on
 * one port with a blocking accept thread, or on several ports, each with its own CreateServer
 * socket and thread. Each accepted socket becomes a ChildrenSocket stored in socket_list under its
 * remote endpoint text, and its frames are raised through OnSoceketConnect. Outgoing commands use
 * a new ClientSocket kept in fileConect_list, or an untracked ClientUdp; their replies go to
 * OnCmdResponse. A background thread checks stored connections for idleness each second until
 * stopChecklist is set.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.Linq;
using SolroRio;
using SolroRio.Const;

namespace SolroRio.Net
{
    /// <summary>
    /// 网络数据服务类，负责接收数据报文并向上层推送
    /// </summary>
    public class ServerSocket
    {
        /// <summary>
        /// Frame start marker, copied into each connection when it is created; SetHL7PacketFlag can
        /// replace it for later connections.
        /// </summary>
        private int headFlag = Hl7ConstData.VT;                                  // begin
        /// <summary>
        /// Two-byte frame end marker, also copied into each new connection.
        /// </summary>
        private byte[] tailFlag = { Hl7ConstData.FS, Hl7ConstData.CR };                     // end

        /// <summary>
        /// Outbound TCP command connections. Each is added before it sends and is removed on
        /// timeout or by removeFileCmd_newConnect; access goes through fileConectLock.
        /// </summary>
        private readonly List<ClientSocket> fileConect_list;                    // 向远端发送报文，发送后再新开连接并关闭
        /// <summary>
        /// Accepted device connections. AddSocket keeps at most one per remote endpoint text, and
        /// the endpoint searches take socket_listLock.
        /// </summary>
        private readonly List<ChildrenSocket> socket_list = null;               // 网关侦听新连接，生成的连接通道，保存到这个集合中
        private readonly object socket_listLock = new object();                 //list的保护对象
        /// <summary>
        /// Replaced in the constructor by the ServiceName text and used in log lines.
        /// </summary>
        public string currentSvrName = "server1";                               //当前的网络服务名称

        /// <summary>
        /// Idle timeout in seconds, handed to every ChildrenSocket, ClientSocket and ClientUdp
        /// created afterwards; existing connections keep the value they were built with.
        /// </summary>
        public int freeTimeout = 6;                                             //超时时间（秒）
        private readonly object fileConectLock = new object();                  //list的保护对象
        /// <summary>
        /// Port of the single-port listener; also recorded as ParentPort for the connections it
        /// accepts.
        /// </summary>
        public int m_boss_port = 9000;                                          //默认的端口号
        /// <summary>
        /// Serializes connection creation inside the single-port accept loop.
        /// </summary>
        private readonly object CreateLock = new object();                      //多线程创建并发连接时，如果并发，出现异常，需要加线程同步 ；
        /// <summary>
        /// Text of the bound local endpoint, set only by the single-port open and used in log
        /// lines.
        /// </summary>
        private string currentBind = string.Empty;                              //当前的绑定IP和端口号
        private System.Net.Sockets.Socket m_socket_listen = null;               // 接收新连接的Socket ；
        private Thread mainListenThead;                                         // 监听新连接的线程；
        /// <summary>
        /// Both accept loops test this before each Accept. Clearing it alone does not wake a thread
        /// blocked in Accept, so StopAllConnects also closes the listening sockets.
        /// </summary>
        private bool mainLooplisten = true;                                     // 主循环load可执行flag
        /// <summary>
        /// The idle-check loop ends when this is true; the open methods reset it to false.
        /// </summary>
        private bool stopChecklist = false;                                      // 结束最上层循环的flag；解决程序不能良好退出的问题；只能退出线程的遍历，退出网络连接，退出监听线程等；
        /// <summary>
        /// Set by the multi-port open; tells StopAllConnects to close the CreateServer sockets
        /// instead of m_socket_listen.
        /// </summary>
        private bool startWithListPort = false;                                  // 同步启动的标志，是否启动多个端口监听

        /// <summary>
        /// One entry per port of the multi-port open; each such call creates a new list.
        /// </summary>
        private List<CreateServer> cserverList = null;

        #region 委托
        //下面是事件
        public delegate void OnSoceketConnectHandler(DataInfo mdinfo);
        //网络断开的事件处理
        public delegate void OnSoceketDisConnectHandler(string socketIP);
        //网络数据接收到后事件处理
        public delegate void OnCmdResponseHandler(DataInfo mdinfo);

        //server服务启动中，网络异常时，对原因进行通知；
        public delegate void OnServerStartFailHandler(string msg);
        #endregion

        #region 事件
        /// <summary>
        /// Raised with every frame received from an accepted device connection, not when the
        /// connection is made.
        /// </summary>
        public event OnSoceketConnectHandler OnSoceketConnect;
        /// <summary>
        /// Raised with endpoint text when a device connection or an outbound command connection is
        /// stopped or drops.
        /// </summary>
        public event OnSoceketDisConnectHandler OnSoceketDisConnect;
        /// <summary>
        /// Raised with replies from outbound TCP and UDP command connections.
        /// </summary>
        public event OnCmdResponseHandler OnCmdResponse;
        /// <summary>
        /// Raised only when the single-port open fails to bind, listen or start its threads.
        /// </summary>
        public event OnServerStartFailHandler OnServerStartFail;
        #endregion

        #region 主动去定义名称，有利于排错
        #region 定义名称
        /// <summary>
        /// The member name becomes currentSvrName; for example StatService gives "StatService".
        /// </summary>
        public enum ServiceName
        {
            BedDataServeice,
            DownDataService,
            StatService,
            Other
        }
        #endregion

        #region 定义Socket参数
        /// <summary>
        /// Carries a listening socket and its port to a per-port accept thread as one object.
        /// </summary>
        internal class SocketPara
        {
            public Socket current_server = null;
            public int current_port = 0;

            public SocketPara(Socket server, int port)
            {
                current_server = server;
                current_port = port;
            }
        }

        /// <summary>
        /// Binds and listens on one port in its constructor; the caller assigns the accept thread
        /// afterwards.
        /// </summary>
        internal class CreateServer
        {
            public Thread WkThread = null;
            public Socket current_listen = null;
            private int currentPort = 0;

            public CreateServer(string serName, int port)
            {
                currentPort = port;

                // Port 0 is refused, leaving current_listen null, so the accept loop never calls
                // Accept on it.
                if (currentPort == 0)
                {
                    GatewayLog.Instance.DataLog(GatewayLogLevels.logInfo, "port can't is 0,return.");
                    return;
                }

                try
                {
                    IPAddress current_Ip = IPAddress.Any;
                    current_listen = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    IPEndPoint boss_ep = new IPEndPoint(current_Ip, currentPort);
                    current_listen.Bind(boss_ep);
                    // Listens on all IPv4 interfaces with a backlog of 100 pending connections.
                    current_listen.Listen(100);
                    GatewayLog.Instance.DataLog(GatewayLogLevels.logInfo, serName + port + " Start listening at: " + boss_ep.ToString());
                }
                catch (Exception e)
                {
                    // Bind and listen errors are logged, not thrown, so the caller still gets an
                    // object. An unbound socket then fails the IsBound test in the accept loop.
                    GatewayLog.Instance.DataLog(GatewayLogLevels.errError, e.Message);
                }
            }
        }

        #endregion
        #endregion

        #region 触发事件

        /// <summary>
        /// Public so callers can raise the disconnect event themselves; handlers run on the calling
        /// thread.
        /// </summary>
        public void OnSoceketDisConnectHandlerFire(string socketIP)
        {
            if (OnSoceketDisConnect != null)
            {
                OnSoceketDisConnect(socketIP);
            }
        }

        /// <summary>
        /// 触发连接事件
        /// </summary>
        /// <param name="mdinfo"></param>
        public void OnSoceketConnectHandlerFire(DataInfo mdinfo)
        {
            if (OnSoceketConnect != null)
            {
                OnSoceketConnect(mdinfo);
            }
        }

        /// <summary>
        /// 触发命令数据响应事件
        /// </summary>
        /// <param name="mdinfo"></param>
        public void OnCmdResponseHandlerFire(DataInfo mdinfo)
        {
            if (OnCmdResponse != null)
            {
                OnCmdResponse(mdinfo);
            }
        }
        #endregion

        #region 说明
        /// <summary>
        /// 设置包头标志和包尾标志；包尾标志为两个字节；
        /// </summary>
        /// <param name="headF"></param>
        /// <param name="tailF"></param>
        public void SetHL7PacketFlag(int headF, byte[] tailF)
        {
            headFlag = headF;

            // A null tail, or a tail of any length other than two, is ignored and the previous
            // tail is kept; the head is always replaced.
            if (tailF != null && tailF.Length == 2)
            {
                tailFlag = tailF;
            }
        }

        /// <summary>
        /// 重新启动侦听Socket，这样接客一段时间后就可以响应其他的请求，不用限制接客个数（卡口设备）
        /// </summary>
        /// <param name="litenPort"></param>
        public void ResetServerListening(int litenPort)
        {
            // Closes the listeners and all device connections first, so the port is free to bind
            // again.
            StopAllConnects();
            // The idle-check thread sleeps 1000 ms per pass. Waiting 1500 ms lets it see
            // stopChecklist = true and exit before the next line clears the flag.
            Thread.Sleep(1500);
            stopChecklist = false;
            mainLooplisten = false;

            // Always reopens in single-port mode with the current freeTimeout, which starts a new
            // accept thread and a new idle-check thread.
            OpenServerListening(litenPort);//重新启动监听
        }
        #endregion

        #region 构造
        public ServerSocket(ServiceName nameService)
        {
            currentSvrName = nameService.ToString();

            socket_list = new List<ChildrenSocket>();
            fileConect_list = new List<ClientSocket>();
        }

        ~ServerSocket()
        {
            stopChecklist = false;
            mainLooplisten = false;
        }
        #endregion

        #region 启动网关侦听，等待设备的连接
        /// <summary>
        /// 开启侦听,设置超时时间
        /// </summary>
        /// <param name="Liten_port">开启的端口号</param>
        public void OpenServerListening(int Liten_port, int timeoutL)
        {
            // Stored before opening, so connections accepted right away get the new timeout.
            freeTimeout = timeoutL;
            OpenServerListening(Liten_port);
        }

        public void OpenServerListening(int[] Liten_port, int timeoutL)
        {
            try
            {
                freeTimeout = timeoutL;

                // Only two or more ports are opened here. A null, empty or one-element array just
                // updates freeTimeout, so a single port must use the int overload.
                if ((Liten_port != null) && (Liten_port.Length > 1))
                {
                    cserverList = new List<CreateServer>();
                    mainLooplisten = true;
                    stopChecklist = false;
                    for (int i = 0; i < Liten_port.Length; i++)
                    {
                        CreateServer Cserver = new CreateServer(currentSvrName, Liten_port[i]);
                        // Each port gets its own thread running ConnetAcceptWithPara, named
                        // "ThreadListen" plus the port, for example "ThreadListen9001".
                        Cserver.WkThread = new Thread(new ParameterizedThreadStart(ConnetAcceptWithPara));
                        Cserver.WkThread.Name = "ThreadListen" + Liten_port[i];
                        Cserver.WkThread.Priority = ThreadPriority.AboveNormal;
                        // SocketPara holds a reference to the same socket that StopAllConnects
                        // later closes through cserverList, which is what ends this thread's
                        // blocking Accept.
                        Cserver.WkThread.Start(new SocketPara(Cserver.current_listen, Liten_port[i]));

                        cserverList.Add(Cserver);
                    }

                    // One idle-check thread serves all the ports opened by this call.
                    Thread th = new Thread(new ThreadStart(printSocket_list));
                    th.Start();

                    startWithListPort = true;
                }
            }
            catch (Exception ex)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, ex.Message);
            }
        }

        /// <summary>
        /// 开启侦听
        /// </summary>
        /// <param name="Liten_port">开启的端口号</param>
        public void OpenServerListening(int Liten_port)
        {
            try
            {
                m_boss_port = Liten_port;

                IPAddress current_Ip = IPAddress.Any;
                // Same setup as CreateServer, except that failures here are reported through
                // OnServerStartFail as well as logged.
                m_socket_listen = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                IPEndPoint boss_ep = new IPEndPoint(current_Ip, m_boss_port);
                m_socket_listen.Bind(boss_ep);
                m_socket_listen.Listen(100);
                // The flags are set before the accept thread starts; otherwise its while test
                // could see false and exit at once.
                mainLooplisten = true;
                stopChecklist = false;
                mainListenThead = new Thread(ConnetAccept);
                mainListenThead.Start();

                currentBind = boss_ep.ToString();
                GatewayLog.Instance.DataLog(GatewayLogLevels.logInfo, currentSvrName + " Start listening at: " + currentBind);

                // Each successful call starts another idle-check thread; ResetServerListening
                // relies on StopAllConnects having stopped the previous one.
                Thread th = new Thread(new ThreadStart(printSocket_list));
                th.Start();
            }
            catch (Exception e)
            {
                OnServerStartFail?.Invoke(e.Message);
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "An error occured in start listening:" + e.Message);
            }
        }

        /// <summary>
        /// 发送网络命令；网络连接已经建立；数据交换方式采用的设备主动连接
        /// </summary>
        /// <param name="strEndPoint"></param>
        /// <param name="sendCmd"></param>
        public void SendCmdFixIPmachine_SelfConnect(string strEndPoint, string sendCmd)
        {
            // The endpoint must have the "ip:port" form produced by RemoteEndPoint.ToString. A
            // null command passes this test, then fails in GetBytes, and the catch logs it.
            if ((string.IsNullOrEmpty(strEndPoint) || strEndPoint.IndexOf(":") < 0) || sendCmd == string.Empty)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.logDebug, "The paras of CMD send are not right,don't  deal it. ");
                return;
            }

            try
            {
                // Encoding.Default depends on the platform, so the bytes sent for non-ASCII text
                // vary with it.
                byte[] bytesSend = Encoding.Default.GetBytes(sendCmd);
                SendCmdFixIPmachine_SelfConnect(strEndPoint, bytesSend);
            }
            catch (Exception e)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "An error occured in send CMD:" + e.Message);
            }
        }

        /// <summary>
        /// 发送网络命令；网络连接已经建立；数据交换方式采用的设备主动连接
        /// </summary>
        /// <param name="strEndPoint"></param>
        /// <param name="sendCmd"></param>
        public void SendCmdFixIPmachine_SelfConnect(string strEndPoint, byte[] sendCmd)
        {
            try
            {
                // Same checks as the string overload, plus null or empty byte arrays.
                if ((string.IsNullOrEmpty(strEndPoint) || strEndPoint.IndexOf(":") < 0) || sendCmd == null || sendCmd.Length == 0)
                {
                    sendCmd = null;
                    GatewayLog.Instance.DataLog(GatewayLogLevels.logDebug, "The paras of CMD send are not right,don't  deal it.");
                    return;
                }

                if ((socket_list != null) && (socket_list.Count > 0))
                {
                    ChildrenSocket current_socket = null;

                    lock (socket_listLock)
                    {
                        // Exact text match against the endpoint stored at accept time; for an
                        // unknown endpoint nothing is sent and nothing is logged.
                        current_socket = socket_list.Where(c => c.strRemoteEndPoint == strEndPoint).FirstOrDefault();
                    }

                    if (current_socket != null)
                    {
                        // Sent outside the lock, so a slow send does not hold up accepts or the
                        // idle check.
                        current_socket.BeginSendCMD(sendCmd);
                    }
                }
            }
            catch (Exception e)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "Stoping connnect " + strEndPoint + ",An error occured:" + e.Message);
            }
            finally
            {
                // Clears only the local parameter; the caller's array is left unchanged.
                sendCmd = null;
            }
        }

        /// <summary>
        /// 停止指定的连入，根据 IP和端口号；从内存中删除网络连接
        /// </summary>
        /// <param name="strEndPoint"></param>
        public void StopFixIPmachine(string strEndPoint)
        {
            if (strEndPoint == string.Empty || strEndPoint.IndexOf(":") < 0)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.logDebug, "The paras of stop fix machine are not right,don't deal it。");
                return;
            }

            try
            {
                if ((socket_list != null) && (socket_list.Count > 0))
                {
                    ChildrenSocket current_socket = null;
                    lock (socket_listLock)
                    {
                        current_socket = socket_list.Where(c => c.strRemoteEndPoint == strEndPoint).FirstOrDefault();
                    }

                    if (current_socket != null)
                    {
                        // The endpoint text is copied before the connection is closed, for the
                        // disconnect event below.
                        string strmdid = current_socket.strRemoteEndPoint;
                        // Order: stop the connection's loops, close its socket, remove it from
                        // socket_list, then notify subscribers.
                        current_socket.loopCheck = false;
                        current_socket.ForceExitFlag = true;
                        current_socket.CloseSelf();
                        removeSocket(current_socket);
                        OnSoceketDisConnectHandlerFire(strmdid);
                        current_socket = null;
                    }
                    else
                    {
                        // Logged at error level when no stored connection has this endpoint.
                        GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "want to stop not exit device,paras=" + strEndPoint);
                    }
                }
            }
            catch (Exception e)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "Stoping Connect " + strEndPoint + ",an error occured:" + e.Message);
            }
        }
        #endregion

        #region 同步开启侦听，继而触发监听设备
        /// <summary>
        /// 侦听线程，配合同步启动，侦听不同端口，接收指定端口的网络发送者
        /// </summary>
        /// <param name="Pserver"></param>
        private void ConnetAcceptWithPara(object Pserver)
        {
            // Accept loop for one port of the multi-port open; each accepted socket becomes a
            // ChildrenSocket whose ParentPort is this port.
            try
            {
                SocketPara currentServer = (SocketPara)Pserver;

                if (currentServer == null)
                {
                    GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "SocketPara is null.return.");
                    return;
                }

                object lockmain = new object();

                while (mainLooplisten)
                {
                    if (currentServer != null && currentServer.current_server != null && currentServer.current_server.IsBound)
                    {
                        // Blocks until a client connects. StopAllConnects ends the wait by closing
                        // the socket, which throws and leaves the loop through the catch.
                        Socket conn = currentServer.current_server.Accept(); // 阻塞同步
                        if (conn != null && conn.Connected)
                        {
                            lock (lockmain)
                            {
                                string clientinfo = conn.RemoteEndPoint.ToString();
                                GatewayLog.Instance.DataLog(GatewayLogLevels.logInfo, "&& from port " + currentServer.current_port + " ," + clientinfo + " Connecting," + currentSvrName + " procedure ......");
                                createFactChennal(conn, clientinfo, currentServer.current_port); // 处理并创建异步连接；
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The interrupted Accept caused by closing the listener reports
                // WSACancelBlockingCall; only other failures are logged.
                if (e.Message.IndexOf("WSACancelBlockingCall") < 0)
                {
                    GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "Accept fail.error message is:" + e.Message);
                }
            }
        }

        /// <summary>
        /// 停止所有的已经建立的网络连接；偶尔有交互异常的情况下使用
        /// </summary>
        public void StopAllConnects()
        {
            // Both flags are set first, so the idle-check thread and the accept loops stop at
            // their next test.
            stopChecklist = true;

            mainLooplisten = false;

            try
            {
                // Closes only the listener or listeners of the mode that was last opened.
                if (!startWithListPort)
                {
                    if (m_socket_listen != null)
                    {
                        m_socket_listen.Close();
                        m_socket_listen = null;
                    }
                }
                else
                {
                    if (cserverList != null && cserverList.Count > 0)
                    {
                        for (int i = 0; i < cserverList.Count; i++)
                        {
                            if (cserverList[i].current_listen != null)
                            {
                                cserverList[i].current_listen.Close();
                                // Each listener is closed, disposed and set to null, so a second
                                // call skips it.
                                cserverList[i].current_listen.Dispose();
                                cserverList[i].current_listen = null;
                            }
                        }

                        cserverList.Clear();
                    }
                }

                // Each device connection is closed three times with 50 ms pauses while
                // socket_listLock is held, so ten connections keep the lock for about 1.5 s.
                // Outbound command connections in fileConect_list are not touched here.
                if (socket_list.Count > 0)
                {
                    lock (socket_listLock)
                    {
                        foreach (ChildrenSocket itemsock in socket_list)
                        {
                            if (itemsock != null)
                            {
                                itemsock.loopCheck = false;
                                itemsock.ForceExitFlag = true;
                                for (int i = 0; i < 3; i++)
                                {
                                    itemsock.CloseSelf();
                                    System.Threading.Thread.Sleep(50);
                                }
                            }
                        }
                        // The list is cleared without raising OnSoceketDisConnect for these
                        // connections.
                        socket_list.Clear();
                    }

                    m_socket_listen = null;
                }
            }
            catch (Exception e)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "The error of this style don't need to deal with id,message:" + e.Message);
            }
        }
        #endregion

        #region 通知客户端结果
        /// <summary>
        /// 发送命令到对方IP；数据在超时时间和命令发送后返回的字节大于设置的最小长度时，推送一个事件
        /// 调用者指需要编写事件接收；
        /// </summary>
        public void SendCMDgetData_newConnect(string servIP, int servPort, string strCMD)
        {
            // The command text doubles as the message id for the four-argument overload, so
            // identical commands sent to the same server share one id in removeFileCmd_newConnect.
            if ((servIP == string.Empty || servPort == 0 || strCMD == null) || strCMD == string.Empty)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.logDebug, "The paras of CMD send are not right,don't  deal with it");
                return;
            }

            try
            {
                byte[] bytesSend = Encoding.Default.GetBytes(strCMD);
                SendCMDgetData_newConnect(servIP, servPort, strCMD, bytesSend);
            }
            catch (Exception e)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "An error of send  cmd:" + e.Message);
            }
        }

        /// <summary>
        /// 数据接收线程委托的方法
        /// </summary>
        /// <param name="dataResult"></param>
        private void clientSocket_OnSoceketDataReceive(DataInfo dataResult)
        {
            // Passes replies from outbound TCP command connections to OnCmdResponse.
            OnCmdResponseHandlerFire(dataResult);
        }

        /// <summary>
        /// 主动发送网络命令
        /// </summary>
        /// <param name="servIP"></param>
        /// <param name="servPort"></param>
        /// <param name="byteCMD"></param>
        public void SendCMDgetData_newConnect(string servIP, int servPort, string msgid, byte[] byteCMD)
        {
            if ((servIP == string.Empty || servPort == 0 || byteCMD == null || byteCMD.Length == 0) || string.IsNullOrEmpty(msgid))
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.logDebug, "The paras of CMD send are not right,don't  deal it");
                return;
            }

            try
            {
                // A new ClientSocket for each command, built with the current freeTimeout and the
                // message id.
                ClientSocket currentClient = new ClientSocket(servIP, servPort, freeTimeout, msgid);

                // The framing markers are copied so the reply is split the same way as device
                // data.
                currentClient.headFlag = this.headFlag;
                currentClient.tailFlag = this.tailFlag;
                currentClient.str_serial = msgid;

                // Handlers are attached before DataExchange, so the reply or timeout reaches this
                // class.
                currentClient.OnSoceketDataReceive += new BaseSocket.OnSoceketDataReceiveHandler(clientSocket_OnSoceketDataReceive);
                currentClient.OnSoceketFreeTimeout += new BaseSocket.OnSoceketFreeTimeoutHandler(clientSocket_OnSoceketFreeTimeout);
                // Stored before sending, so the idle-check thread can time it out and
                // removeFileCmd_newConnect can find it by IP, port and message id.
                AddFileSocket(currentClient); // 添加到list集合，防止过多

                currentClient.DataExchange(byteCMD);//创建子线程，发送命令，并异步接收数据
            }
            catch (Exception e)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "An error of send cmd:" + e.Message);
            }
        }

        /// <summary>
        /// 发送命令到对方IP；数据在超时时间和命令发送后返回的字节大于设置的最小长度时，推送一个事件
        /// 调用者指需要编写事件接收；
        /// </summary>
        public void SendUDPCMDgetData_newConnect(string servIP, int servPort, string strCMD)
        {
            // Same checks as the TCP string overload, but no message id is used.
            if ((servIP == string.Empty || servPort == 0 || strCMD == null) || strCMD == string.Empty)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.logDebug, "The paras of CMD which will send in UDP are not right,don't  deal it");
                return;
            }

            try
            {
                byte[] bytesSend = Encoding.Default.GetBytes(strCMD);
                SendUDPCMDgetData_newConnect(servIP, servPort, bytesSend);
            }
            catch (Exception e)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "An error of send UDP cmd:" + e.Message);
            }
        }

        /// <summary>
        /// 主动发送网络命令；也就是构建指定的IP，端口的远端连接对象；
        /// </summary>
        /// <param name="servIP"></param>
        /// <param name="servPort"></param>
        /// <param name="byteCMD"></param>
        public void SendUDPCMDgetData_newConnect(string servIP, int servPort, byte[] byteCMD)
        {
            if ((servIP == string.Empty || servPort == 0 || byteCMD == null || byteCMD.Length == 0))
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.logDebug, "The paras of CMD which will send in UDP are not right,don't  deal it");
                return;
            }

            try
            {
                // ClientUdp is not stored in any list and gets no timeout handler; only its
                // receive event is wired.
                ClientUdp currentClient = new ClientUdp(servIP, servPort, freeTimeout);

                currentClient.OnSoceketDataReceive += new BaseSocket.OnSoceketDataReceiveHandler(udpSocket_OnSoceketDataReceive);

                currentClient.UdpDataExchange(byteCMD);//创建子线程，发送命令，并异步接收数据

                currentClient = null;
            }
            catch (Exception e)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "An error of send UDP cmd:" + e.Message);
            }
        }

        /// <summary>
        /// 数据接收线程委托的方法
        /// </summary>
        /// <param name="mdinfo"></param>
        private void udpSocket_OnSoceketDataReceive(DataInfo mdinfo)
        {
            // Passes UDP replies to OnCmdResponse.
            OnCmdResponseHandlerFire(mdinfo);
        }

        /// <summary>
        /// 出现问题，通知;这里是非设备连接过来的网络
        /// </summary>
        /// <param name="msocket"></param>
        private void clientSocket_OnSoceketFreeTimeout(BaseSocket msocket)
        {
            try
            {
                // The timeout event is attached only to ClientSocket objects in the four-argument
                // send, so the cast matches them; any other type throws and the catch logs it.
                ClientSocket mdsocket = (ClientSocket)msocket;
                mdsocket.loopCheck = false;

                if ((fileConect_list != null) && (fileConect_list.Count > 0))
                {
                    // Closed and removed under fileConectLock, so the idle-check thread never
                    // snapshots the list in the middle of a change.
                    lock (fileConectLock)
                    {
                        mdsocket.CloseSelf();
                        fileConect_list.Remove(mdsocket);
                    }
                }
                mdsocket = null;
            }
            catch (Exception e)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "when notify the message ---Send cmd hava been timeout,occured an error:" + e.Message);
            }
        }
        #endregion

        #region list集合定时报表，检查超时或者在适当的时机释放释放内存对象资源
        /// <summary>
        /// Idle-check loop: each pass snapshots both lists, calls idleSccketCheck on every entry,
        /// then sleeps one second, until stopChecklist is true.
        /// </summary>
        private void printSocket_list()
        {
            int currentCount = 0;
            int savedLastCount = 0;

            try
            {
                while (!stopChecklist)
                {
                    if (DateTime.Now.Second % 2 == 0)
                    {
                        currentCount = socket_list.Count;
                        if (savedLastCount != currentCount)
                        {
                            savedLastCount = currentCount;
                        }
                    }

                    lock (socket_listLock)
                    {
                        // The ToArray snapshot lets a connection leave socket_list during its own
                        // check without breaking the loop. C# lock is re-entrant, so a removal
                        // through StopFixIPmachine on this same thread does not deadlock.
                        ChildrenSocket[] Sockets = socket_list.ToArray();
                        for (int i = 0; i < Sockets.Length; i++)
                        {
                            if (Sockets[i] != null)
                            {
                                Sockets[i].idleSccketCheck();
                            }
                        }
                    } //  end lock

                    // The outbound command connections are checked next, under their own lock.
                    lock (fileConectLock)
                    {
                        ClientSocket[] fileConects = this.fileConect_list.ToArray();

                        for (int i = 0; i < fileConects.Length; i++)
                        {
                            if (fileConects[i] != null)
                            {
                                fileConects[i].idleSccketCheck();
                            }
                        }
                    } //  end lock

                    Thread.Sleep(1000);
                } //  end while

                // Logged once, when the loop ends after stopChecklist is set.
                GatewayLog.Instance.DataLog(GatewayLogLevels.logDebug, "stop check the number of connects");
            }
            catch (Exception e)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, e.ToString());
            }
        }
        #endregion

        #region 接鉴设备数据
        /// <summary>
        /// 侦听，生成子连接执行线程，针对指定的连贯活动，阻塞同步 ；线程中动态接收网络传来的内容
        /// </summary>
        private void ConnetAccept()
        {
            // Single-port accept loop started by OpenServerListening; each accepted socket becomes
            // a ChildrenSocket tagged with m_boss_port.
            try
            {
                while (mainLooplisten)
                {
                    if (m_socket_listen != null && m_socket_listen.IsBound)
                    {
                        // Blocks. Closing m_socket_listen in StopAllConnects ends the wait with an
                        // exception that is handled below.
                        Socket conn = m_socket_listen.Accept(); // 阻塞同步

                        if (conn != null && conn.Connected)
                        {
                            lock (CreateLock)
                            {
                                string clientinfo = conn.RemoteEndPoint.ToString();
                                GatewayLog.Instance.DataLog(GatewayLogLevels.logInfo, clientinfo + " Connecting," + currentSvrName + " procedure ......");
                                createFactChennal(conn, clientinfo, m_boss_port); // 处理并创建异步连接；
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (e.Message.IndexOf("WSACancelBlockingCall") < 0)
                {
                    GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "Accept fail.error message is:" + e.Message);
                }
            }
        }

        /// <summary>
        /// Arms one asynchronous accept on the single-port listener. AsyncCallbackAccept arms the
        /// next one, so the chain runs until the listener is null or unbound.
        /// </summary>
        private void BeginAccept()
        {
            try
            {
                if (m_socket_listen != null && m_socket_listen.IsBound)
                {
                    //异步接收连接。当有客户机启动连接请求时，调用回调方法AsyncCallbackAccept
                    m_socket_listen.BeginAccept(new AsyncCallback(AsyncCallbackAccept), m_socket_listen);
                }
            }
            catch (Exception e)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "BeginAccept fail.error message is:" + e.Message);
            }
        }

        /// <summary>
        /// 异步侦听接收的回掉
        /// </summary>
        /// <param name="ar"></param>
        private void AsyncCallbackAccept(IAsyncResult ar)
        {
            Socket conn = null;
            string strClientInfo = string.Empty;
            try
            {
                // Skips EndAccept once the listener is gone or unbound; the re-arm at the end
                // still runs.
                if (m_socket_listen != null && m_socket_listen.IsBound && ar.IsCompleted)
                {
                    try
                    {
                        conn = m_socket_listen.EndAccept(ar);

                        if (conn != null)
                        {
                            strClientInfo = conn.RemoteEndPoint.ToString();
                        }
                    }
                    catch (ObjectDisposedException oex)
                    {
                        GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "Accept server children connect for relogin fail." + oex);
                    }
                }
            }
            catch (Exception ex)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "Accept server children connect for relogin fail." + ex.Message);
            }

            // A failed or disposed accept leaves conn null, and no connection is created.
            if ((conn != null) && (conn.Connected))
            {
                createFactChennal(conn, strClientInfo, m_boss_port);
            }

            // Re-armed even after a failure; the check in BeginAccept ends the chain when
            // m_socket_listen is null or unbound.
            BeginAccept();
        }
        #endregion

        #region 定制化的方法
        /// <summary>
        /// get current connects by the fixed local port number
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public String[] GetConnectsByFixPort(int port)
        {
            try
            {
                // Compares the text of the local listening port; for example port 9000 matches
                // ParentPort "9000". Returns the remote endpoints, an empty array when none match,
                // or null if the query throws.
                return socket_list.Where(link => link.ParentPort == port.ToString()).Select(link => link.strRemoteEndPoint).ToArray();
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region 创建子连接
        /// <summary>
        /// 建立网关和送呼器通信的子线程，初始化子线程状态对象，触发子线程通知
        /// </summary>
        /// <param name="socket">状态检查对象，开辟异步子进程，专门利用子连接检查是否接收到了客户端发送的消息</param>
        private void createFactChennal(Socket socket, string clientinfo, int serverPort)
        {
            // Wraps an accepted socket in a ChildrenSocket, stores it under its endpoint text and
            // starts receiving.
            ChildrenSocket msocket = null;

            try
            {
                if (socket != null && socket.Connected)
                {
                    // The idle timeout is taken from freeTimeout at this moment.
                    msocket = new ChildrenSocket(socket, freeTimeout);
                    //记录本地侦听的端口号
                    msocket.ParentPort = serverPort.ToString();
                    //socket的事件回掉
                    msocket.headFlag = this.headFlag;
                    // Markers and handlers are set before AddSocket and BeginReceive, so the first
                    // frame, drop or idle timeout reaches this class.
                    msocket.tailFlag = this.tailFlag;
                    msocket.OnSoceketDataReceive += new BaseSocket.OnSoceketDataReceiveHandler(mysocket_OnSoceketDataReceive);
                    msocket.OnSoceketDisConnect += new BaseSocket.OnSoceketDisConnectHandler(mysocket_OnSoceketDisConnect);
                    //无动作超时超时
                    msocket.OnSoceketFreeTimeout += new BaseSocket.OnSoceketFreeTimeoutHandler(mysocket_OnSoceketFreeTimeout);

                    GatewayLog.Instance.DataLog(GatewayLogLevels.logDebug, "from " + currentBind + " create connect for a remote machine:" + clientinfo);
                    // This text is the key used by every endpoint lookup in this class.
                    msocket.strRemoteEndPoint = clientinfo;//已经创建了网络连接
                    // If a connection with the same endpoint is already stored, this one is not
                    // added, but receiving still starts on it below.
                    AddSocket(msocket);
                    msocket.BeginReceive();
                }
            }
            catch (Exception e)
            {
                if (msocket != null)
                {
                    msocket.loopCheck = false;
                    msocket.ForceExitFlag = true;
                    // On failure the connection is stopped through its endpoint, which closes it
                    // and removes it if it was stored.
                    StopFixIPmachine(msocket.strRemoteEndPoint);
                }

                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "when createFactChennal,there having an error:" + e.Message);
            }
        }

        /// <summary>
        /// Idle timeout of a device connection: StopFixIPmachine closes it, removes it from
        /// socket_list and raises OnSoceketDisConnect.
        /// </summary>
        private void mysocket_OnSoceketFreeTimeout(BaseSocket msocket)
        {
            msocket.loopCheck = false;
            StopFixIPmachine(msocket.strRemoteEndPoint);
            msocket = null;
        }

        /// <summary>
        /// 当终端关闭网络连线时，执行这个委托关联的方法体；（删除保存在list的连接）
        /// </summary>
        /// <param name="msocket">终端设备的连接</param>
        private void removeSocket(ChildrenSocket msocket)
        {
            try
            {
                if (socket_list != null && socket_list.Count > 0)
                {
                    lock (socket_listLock)
                    {
                        // List.Remove returns false for an entry that is not present, so a second
                        // removal does nothing.
                        socket_list.Remove(msocket);
                    }

                    GatewayLog.Instance.DataLog(GatewayLogLevels.logDebug, "Remove the connect which ip=" + msocket.strRemoteEndPoint);
                }
            }catch(Exception e) 
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "Remove the connect occurred error:" + e.Message); 
            }
        }

        /// <summary>
        /// Adds an outbound command connection under fileConectLock; duplicates are not checked.
        /// </summary>
        private void AddFileSocket(ClientSocket msocket)
        {
            try
            {
                if (fileConect_list != null)
                {
                    lock (fileConectLock)
                    {
                        fileConect_list.Add(msocket);
                    }

                    GatewayLog.Instance.DataLog(GatewayLogLevels.logDebug, "Save the connect which ip=" + msocket.serverIP + ":" + msocket.serverPort);
                }
            }
            catch (Exception e)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "An error occurred when Saveing the connect :" + e.Message);
            }
        }

        /// <summary>
        /// Stops every outbound command connection whose IP, port and message id all match; several
        /// can match because adds are not deduplicated.
        /// </summary>
        public void removeFileCmd_newConnect(string servIP, int servPort, string msgid)
        {
            if ((servIP == string.Empty || servPort == 0) || string.IsNullOrEmpty(msgid))
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.logDebug, "The paras of stop connect are not right。");
                return;
            }

            try
            {
                if ((fileConect_list != null) && (fileConect_list.Count > 0))
                {
                    List<ClientSocket> clients = null;

                    lock (fileConectLock)
                    {
                        // Matches are copied to a new list under the lock; each is then stopped
                        // outside it, and the lock is retaken only for the removal.
                        clients = fileConect_list.Where(c => c.serverIP == servIP && c.serverPort == servPort && c.str_serial == msgid).ToList();
                    }

                    if (clients != null && clients.Count > 0)
                    {
                        foreach (ClientSocket client in clients)
                        {
                            // The connection's worker is ended first, then its socket is closed.
                            client.SetEndToThread();
                            string strStop = client.strRemoteEndPoint;

                            client.CloseSelf();
                            lock (fileConectLock)
                            {
                                fileConect_list.Remove(client);
                            }
                            // The event text is the endpoint plus ":" and the message id, for
                            // example "host:port:id", unlike device disconnects, which send only
                            // the endpoint.
                            OnSoceketDisConnectHandlerFire(strStop + ":" + client.str_serial);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "Stopping connect of " + servIP + ":" + servPort + ",an error is:" + e.Message);
            }
        }

        /// <summary>
        /// Stores a device connection unless its endpoint text is already present.
        /// </summary>
        private void AddSocket(ChildrenSocket msocket)
        {
            try
            {
                if (socket_list != null)
                {
                    lock (socket_listLock)
                    {
                        string strEndPoint = msocket.strRemoteEndPoint;
                        ChildrenSocket current_socket = socket_list.Where(c => c.strRemoteEndPoint == strEndPoint).FirstOrDefault();
                        if (current_socket == null)
                        {
                            socket_list.Add(msocket);
                        }
                    }
                    GatewayLog.Instance.DataLog(GatewayLogLevels.logDebug, "Saveing connect from " + currentBind + ",the connect ip info=" + msocket.strRemoteEndPoint);
                }
            }
            catch (Exception e)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "An error occurred when Saving the connect :" + e.Message);
            }
        }
        #endregion

        #region 当终端关闭网络连线时，执行这个委托关联的方法体；（删除保存在list的连接）
        /// <summary>
        /// 当终端关闭网络连线时，执行这个委托关联的方法体；（删除保存在list的连接）
        /// </summary>
        /// <param name="msocket">终端设备的连接</param>
        private void mysocket_OnSoceketDisConnect(ChildrenSocket msocket)
        {
            // Subscribers are notified before the entry is removed from socket_list.
            OnSoceketDisConnectHandlerFire(msocket.strRemoteEndPoint);
            removeSocket(msocket);
        }


        /// <summary>
        /// 子线程接收到的新消息通知前端显示
        /// </summary>
        /// <param name="mdinfo"></param>
        private void mysocket_OnSoceketDataReceive(DataInfo mdinfo)
        {
            GatewayLog.Instance.DataLog(GatewayLogLevels.logDebug, currentSvrName + " post data from  :" + mdinfo.ClientIP + " ,length=" + mdinfo.Original_Buff.Length);
            // Device frames are raised through OnSoceketConnect, not OnCmdResponse, which carries
            // only outbound replies.
            OnSoceketConnectHandlerFire(mdinfo);
        }

        #endregion
    }
}
