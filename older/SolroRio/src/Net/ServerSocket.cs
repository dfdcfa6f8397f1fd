/*
 * Runs a TCP listener that accepts device connections and wraps each accepted socket in a
 * ChildrenSocket. Each child is kept in socket_list, keyed by its "ip:port" text. The class can
 * also open outbound TCP connections (ClientSocket, kept in fileConect_list) and UDP connections
 * (ClientUdp) to send commands. OpenServerListening starts two threads: ConnetAccept blocks in
 * Accept and builds a child for each connection, and printSocket_list asks every listed child to
 * check its idle time once a second. Data from children is raised as OnSoceketConnect, replies on
 * outbound connections as OnCmdResponse, and stops and timeouts end as OnSoceketDisConnect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.IO;

namespace SolroRio.Net
{
    /// <summary>
    /// TCP server socket
    /// </summary>
    public class ServerSocket
    {
        #region Delegate methods definitions 代理方法的定义
        /// <summary>
        /// Socket data communication interaction 
        /// Socket连接数据交互
        /// </summary>
        /// <param name="mdinfo"></param>
        public delegate void OnSoceketConnectHandler(DataInfo mdinfo);
        /// <summary>
        /// Events of success disconnecting
        /// Socket连接成功断开
        /// </summary>
        /// <param name="socketIP"></param>
        public delegate void OnSoceketDisConnectHandler(string socketIP);
        /// <summary>
        /// Events of send command
        /// Command:temperature,inf-red,baby weight
        /// 命令响应事件:体温,红外测温,宝宝称重
        /// </summary>
        /// <param name="mdinfo"></param>
        public delegate void OnCmdResponseHandler(DataInfo mdinfo);
        /// <summary>
        /// Events of FAIL server start 
        /// 服务启动失败事件
        /// </summary>
        /// <param name="msg"></param>
        public delegate void OnServerStartFailHandler(string msg);
        /// <summary>
        /// Raised only from OpenServerListening, with the exception message, when creating, binding
        /// or listening on the socket or starting the threads throws; with no subscriber the
        /// failure is only logged.
        /// </summary>
        public event OnServerStartFailHandler OnServerStartFail;

        /// <summary>
        /// Events of socket connection 
        /// Socket连接事件
        /// </summary>
        public event OnSoceketConnectHandler OnSoceketConnect;
        /// <summary>
        /// Events of socket disconnect
        /// Socket连接断开事件 
        /// </summary>
        public event OnSoceketDisConnectHandler OnSoceketDisConnect;
        /// <summary>
        /// Event of send  command response
        /// Command命令响应事件
        /// </summary>
        public event OnCmdResponseHandler OnCmdResponse;

        /// <summary>
        /// Fire on socket Disconnect
        /// </summary>
        /// <param name="socketIP"></param>
        public void OnSoceketDisConnectHandlerFire(string socketIP)
        {
            // With no subscriber the event is null and the call does nothing.
            if (OnSoceketDisConnect != null)
            {
                OnSoceketDisConnect(socketIP);
            }

        }

        /// <summary>
        /// Fire on socket interactive
        /// when socket recieved data,excute this
        /// socket发生数据交互的响应事件
        /// 当连接接收到数据的时候执行的方法
        /// </summary>
        /// <param name="mdinfo"></param>
        public void OnSoceketConnectHandlerFire(DataInfo mdinfo)
        {
            // This event is raised once for each received block from an accepted connection,
            // through mysocket_OnSoceketDataReceive, not once for each new connection.
            if (OnSoceketConnect != null)
            {
                OnSoceketConnect(mdinfo);
            }
        }

        /// <summary>
        /// Fire on command response event 
        /// when socket recieved data,excute this
        /// 命令响应事件将执行的方法
        /// </summary>
        /// <param name="mdinfo"></param>
        public void OnCmdResponseHandlerFire(DataInfo mdinfo)
        {
            // Carries replies from outbound connections: both clientSocket_OnSoceketDataReceive
            // (TCP) and udpSocket_OnSoceketDataReceive (UDP) end here.
            if (OnCmdResponse != null)
            {
                OnCmdResponse(mdinfo);
            }
        }

        #endregion
        /// <summary>
        /// Packet start byte and two-byte end marker. They are assigned to each ChildrenSocket and
        /// ClientSocket when it is created, so a later SetHL7PacketFlag affects only connections
        /// made afterwards.
        /// </summary>
        int headFlag = 0x0b;
        byte[] tailFlag = new byte[2] { 0x1c, 0x0d };

        /// <summary>
        /// Only the member name is used: the constructor stores nameService.ToString(), e.g.
        /// "BedDataServeice", as currentSvrName, which prefixes log lines.
        /// </summary>
        public enum ServiceName : int
        {
            /// <summary>
            /// Bed Data Service
            /// 病人床头数据交互
            /// </summary>
            BedDataServeice = 0x00,
            /// <summary>
            /// download file service
            /// 文件升级服务 
            /// </summary>
            DownDataService = 0x01,
            /// <summary>
            /// Stat Service
            /// HUB,PC的统计
            /// </summary>
            StatService = 0x02,
            Other = 0x03
        }
        string currentBind = "";
        /// <summary>
        /// Default name, replaced in the constructor by the ServiceName member name.
        /// </summary>
        public string currentSvrName = "server1";

        /// <summary>
        /// sets the flag of handl7 packet 
        /// 设置HL7报文头尾标记
        /// </summary>
        public void SetHL7PacketFlag(int headF, byte[] tailF)
        {
            // The head byte is always replaced, while a tail array is taken only when it is
            // non-null and exactly two bytes long; otherwise the previous tail stays.
            headFlag = headF;
            if (tailF != null && tailF.Length == 2)
            {
                tailFlag = tailF;
            }
        }

        /// <summary>
        /// idle time limit,after which the connect will be closed
        /// 设置连接空闲的时间上限，超时后断开
        /// </summary>
        public int freeTimeout = 6;//定时器 长时间无交互则自动断开Socket
        /// <summary>
        /// local listen port
        /// 本地监听端口
        /// </summary>
        public int m_boss_port = 9000;//用于与TCP客户端通讯
        /// <summary>
        /// The type of  null object
        /// 初始化变量列表
        /// </summary>
        private static readonly object socket_listLock = new object();
        /// <summary>
        /// Like socket_listLock, these locks are static, so every ServerSocket instance in the
        /// process serializes on the same three objects even though each instance has its own
        /// lists.
        /// </summary>
        private static readonly object fileConectLock = new object();
        private static readonly object CreateLock = new object();
        /// <summary>
        /// Accepted connections, with at most one entry per remote "ip:port" because AddSocket
        /// skips duplicates. The accept thread, the idle-check thread, socket callbacks and callers
        /// all read and change it, so changes go through socket_listLock.
        /// </summary>
        List<ChildrenSocket> socket_list;//存储连接的客户端ip与端口号 
        /// <summary>
        /// Outbound TCP connections opened by SendCMDgetData_newConnect, kept so that
        /// removeFileCmd_newConnect and the free-timeout handler can find and close them.
        /// </summary>
        private readonly List<ClientSocket> fileConect_list;//存储文件类型的连接
        /// <summary>
        /// Replaced with a new socket on each OpenServerListening and set to null by
        /// StopAllConnects.
        /// </summary>
        Socket m_socket_listen;//用于接收请求连接的TCP服务器监听
        /// <summary>
        /// Loop condition of ConnetAccept; clearing it takes effect only after the blocked Accept
        /// returns or throws.
        /// </summary>
        bool mainLooplisten = true;//是否循环监听连接 防止多次启用监用线程
        Thread mainListenThead;//主线程采用长连接监听
        /// <summary>
        /// Loop condition of printSocket_list; StopAllConnects sets it to end the idle-check
        /// thread.
        /// </summary>
        bool stopChecklist = false;

        /// <summary>
        /// The construction of server socket 
        /// 构建服务端Socket
        /// </summary>
        /// <param name="nameService"></param>
        public ServerSocket(ServiceName nameService)
        {
            currentSvrName = nameService.ToString(); ;
            // Both lists are created here and are not reassigned anywhere in this class.
            socket_list = new List<ChildrenSocket>();
            fileConect_list = new List<ClientSocket>();
        }

        ~ServerSocket()
        {
            stopChecklist = false;
            mainLooplisten = false;
        }

        #region stop main server listen 重置监听
        /// <summary>
        /// reset the listen of main server 重置Socket监听
        /// </summary>
        /// <param name="Liten_port"></param>
        public void ResetServerListening(int Liten_port)
        {
            {
                // Closes the listener and every child first. The 1.5 s pause lets the old accept
                // and idle-check threads leave their loops before a new listener is bound on the
                // port.
                StopAllConnects();
                Thread.Sleep(1500);
                stopChecklist = false;
                // OpenServerListening overwrites these values, setting mainLooplisten back to true
                // and stopChecklist to false before it starts the new threads.
                mainLooplisten = false;
                OpenServerListening(Liten_port);
            }
        }
        #endregion

        #region Open listen for main server service 打开监听服务
        /// <summary>
        /// open listen for main server service, whit session timeout parameter 
        /// 带超时机制的打开监听服务[单位：ms]
        /// </summary>
        /// <param name="Liten_port"></param>
        /// <param name="timeoutL"></param>
        public void OpenServerListening(int Liten_port, int timeoutL)
        {
            // The stored idle limit goes to every connection created afterwards; an int is passed
            // by value, so existing connections keep the value they were built with.
            freeTimeout = timeoutL;
            OpenServerListening(Liten_port);
        }

        /// <summary>
        /// open listen for main server service
        /// 打开监听服务,无超时设置
        /// </summary>
        /// <param name="Liten_port"></param>
        public void OpenServerListening(int Liten_port)
        {
            // Listens on all IPv4 interfaces; only the port can be chosen.
            IPAddress ip = IPAddress.Any;//scoket侦听IP

            try
            {
                m_boss_port = Liten_port;
                // A fresh socket is made on every start, since StopAllConnects closes and drops
                // the previous one. If the port is still in use, Bind throws and the catch below
                // raises OnServerStartFail without starting either thread.
                m_socket_listen = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                IPEndPoint point_listen = new IPEndPoint(ip, m_boss_port);
                m_socket_listen.Bind(point_listen);

                // Up to 100 pending connections can wait in the backlog while ConnetAccept is
                // handing off the previous one.
                m_socket_listen.Listen(100);

                // Must be true before the thread starts, or ConnetAccept exits at once after an
                // earlier stop. The check flag is cleared for the same reason.
                mainLooplisten = true;
                stopChecklist = false;
                // Each start creates a new accept thread and a new idle-check thread, so
                // StopAllConnects must run before the same port is opened again.
                mainListenThead = new Thread(ConnetAccept);//主线程采用长连接监听
                mainListenThead.Start();

                currentBind = point_listen.ToString();
                GatewayLog.Instance.logger.Info(currentSvrName + " Start listening at: " + currentBind);
                // The check thread runs printSocket_list until StopAllConnects sets stopChecklist.
                Thread checkThread = new Thread(printSocket_list);
                checkThread.Start();
            }
            catch (Exception ex)
            {
                if (OnServerStartFail != null)
                {
                    OnServerStartFail(ex.Message);
                }

                GatewayLog.Instance.logger.Error("An error occured in start listening:" + ex.Message);
            }
        }
        #endregion


        #region Public method about initiative send command
        /// <summary>
        /// send command to client,the connect of client is exit ,Send cmd is string
        ///  在当前服务器Socket已经连接上接收连接端发送命令 【数据命令发送】
        /// </summary>
        /// <param name="strEndPoint"></param>
        /// <param name="sendCmd"></param>
        public void SendCmdFixIPmachine_SelfConnect(string strEndPoint, string sendCmd)
        {
            if (string.IsNullOrEmpty(strEndPoint) || strEndPoint.IndexOf(":") < 0 || sendCmd == "")
            {
                GatewayLog.Instance.logger.Debug("The paras of CMD send are not right,don't  deal it. ");
                return;
            }
            try
            {
                // Encoding.Default is the platform default encoding, so the bytes sent for
                // non-ASCII text depend on the machine.
                byte[] cmdByte = Encoding.Default.GetBytes(sendCmd);
                SendCmdFixIPmachine_SelfConnect(strEndPoint, cmdByte);
            }
            catch (Exception ex)
            {
                GatewayLog.Instance.logger.Error("An error occured in send CMD:" + ex.Message);
            }
        }

        /// <summary>
        /// send command to client,the connect of client is exit .Send cmd is byte[]
        ///  在当前服务器Socket已经连接上接收连接端发送命令 【数据命令发送】
        /// </summary>
        /// <param name="strEndPoint"></param>
        /// <param name="sendCmd"></param>
        public void SendCmdFixIPmachine_SelfConnect(string strEndPoint, byte[] sendCmd)
        {
            // Null or empty payloads are rejected here, so this overload never sends an empty
            // command.
            if (string.IsNullOrEmpty(strEndPoint) || strEndPoint.IndexOf(":") < 0 || sendCmd == null || sendCmd.Length == 0)
            {
                GatewayLog.Instance.logger.Debug("The paras of CMD send are not right,don't  deal it.");
                return;
            }
            try
            {
                if (socket_list != null && socket_list.Count > 0)
                {
                    ChildrenSocket cs = null;
                    lock (socket_listLock)
                    {
                        // Only the lookup runs under the lock; the send below runs outside it, so
                        // it does not hold up AddSocket or the idle check.
                        cs = socket_list.Where(c => c.strRemoteEndPoint == strEndPoint).FirstOrDefault();
                    }
                    // An unknown endpoint is ignored silently, with nothing logged.
                    if (cs != null)
                    {
                        cs.BeginSendCMD(sendCmd);
                    }
                }
            }
            catch (Exception ex)
            {
                GatewayLog.Instance.logger.Error("Stoping connnect " + strEndPoint + ",An error occured:" + ex.Message);
            }
        }

        /// <summary>
        /// stop connect of special device ip:port
        ///  停止服务端的一个连接
        /// </summary>
        /// <param name="strEndPoint"></param>
        public void StopFixIPmachine(string strEndPoint)
        {
            // The same "ip:port" rule as the send methods applies; an empty value or one without a
            // colon is only logged.
            if (strEndPoint == "" || strEndPoint.IndexOf(":") < 0)
            {
                GatewayLog.Instance.logger.Debug("The paras of stop fix machine are not right,don't deal it。");
                return;
            }
            try
            {
                if (socket_list != null && socket_list.Count > 0)
                {
                    ChildrenSocket cs = null;
                    lock (socket_listLock)
                    {
                        cs = socket_list.Where(c => c.strRemoteEndPoint == strEndPoint).FirstOrDefault();
                    }
                    if (cs != null)
                    {
                        string fixip = cs.strRemoteEndPoint;
                        // The child is marked to stop (loopCheck false, ForceExitFlag true), then
                        // closed, removed from socket_list and reported, in that order. Idle
                        // timeouts on accepted connections take the same path through
                        // mysocket_OnSoceketFreeTimeout.
                        cs.loopCheck = false;
                        cs.ForceExitFlag = true;
                        cs.CloseSelf();
                        removeSocket(cs);
                        OnSoceketDisConnectHandlerFire(fixip);//通知界面对象断开
                        cs = null;
                    }
                    else
                    {
                        // Reached only when the list is non-empty but has no match; with an empty
                        // list the method returns without logging.
                        GatewayLog.Instance.logger.Error("want to stop not exit device,paras=" + strEndPoint);
                    }
                }
            }
            catch (Exception ex)
            {
                GatewayLog.Instance.logger.Error("Stoping Connect " + strEndPoint + ",an error occured:" + ex.Message);
            }
        }

        /// <summary>
        /// stop all connects of listening on this port
        /// 在断开所有的监听服务器的对象
        /// </summary>
        public void StopAllConnects()
        {
            // Setting stopChecklist ends printSocket_list at its next one-second pass. Clearing
            // mainLooplisten alone cannot end ConnetAccept while it is blocked in Accept, so the
            // listener is closed below to make that Accept throw.
            stopChecklist = true;
            mainLooplisten = false;
            try
            {
                if (m_socket_listen != null)
                {
                    m_socket_listen.Close();
                    m_socket_listen = null;
                }
                // Children are stopped while socket_listLock is held, so AddSocket and the idle
                // check wait until the list is empty.
                if (socket_list.Count > 0)
                {
                    lock (socket_listLock)
                    {
                        foreach (ChildrenSocket cs in socket_list)
                        {
                            if (cs != null)
                            {
                                cs.loopCheck = false;
                                cs.ForceExitFlag = true;
                                //移除所有监听线程
                                for (int i = 0; i < 3; i++)
                                {
                                    // CloseSelf is called three times, 50 ms apart, for each
                                    // child, so stopping n children holds the lock for about n ×
                                    // 150 ms; e.g. 10 children hold it for about 1.5 s.
                                    cs.CloseSelf();
                                    Thread.Sleep(50);
                                }
                            }
                        }
                        // Children are dropped from the list without raising OnSoceketDisConnect,
                        // unlike in StopFixIPmachine.
                        socket_list.Clear();
                    }
                    m_socket_listen = null;//每一次开启都是一个全新的监听对象操作
                }
            }
            catch (Exception ex)
            {
                // Any failure during the stop is only logged; the flags above stay set either way.
                GatewayLog.Instance.logger.Error("The error of this style don't need to deal with id,message:" + ex.Message);
            }
        }
        #endregion

        #region  刷新内、刷新更新服务器，连接新Socket 重新发送命令,专门用于文件发送并从内存里面清除记录,使用TCP
        /// <summary>
        /// refresh client,send command again with a new connect
        /// 重新连接文件升级服务器,发送命令【String指令】
        /// </summary>
        /// <param name="servIP"></param>
        /// <param name="servPort"></param>
        /// <param name="strCMD"></param>
        public void SendCMDgetData_newConnect(string servIP, int servPort, string strCMD)
        {
            // A port of 0 counts as missing, and servIP and strCMD must be non-empty.
            if (servIP == "" || servPort == 0 || strCMD == null || strCMD == "")
            {
                GatewayLog.Instance.logger.Debug("The paras of CMD send are not right,don't  deal with it");
                return;
            }
            try
            {
                byte[] cmdByte = Encoding.Default.GetBytes(strCMD);
                SendCMDgetData_newConnect(servIP, servPort, cmdByte);
            }
            catch (Exception ex)
            {
                GatewayLog.Instance.logger.Error("An error of send  cmd:" + ex.Message);
            }
        }

        /// <summary>
        /// handl the events of ClientSocketàOnSoceketDataReceive
        /// 处理ClientSocket里面的事件OnSoceketDataReceive
        /// </summary>
        /// <param name="dataResult"></param>
        void clientSocket_OnSoceketDataReceive(DataInfo dataResult)
        {
            // Replies on outbound TCP connections go to OnCmdResponse, not to OnSoceketConnect, so
            // subscribers can tell them apart from data on accepted connections.
            OnCmdResponseHandlerFire(dataResult);
        }

        /// <summary>
        /// refresh client,send command again with a new connect
        /// 重新连接文件升级服务器,发送命令【byte指令】
        /// </summary>
        /// <param name="servIP"></param>
        /// <param name="servPort"></param>
        /// <param name="byteCMD"></param>
        public void SendCMDgetData_newConnect(string servIP, int servPort, byte[] byteCMD)
        {
            if (servIP == "" || servPort == 0 || byteCMD == null || byteCMD.Length == 0)
            {
                GatewayLog.Instance.logger.Debug("The paras of CMD send are not right,don't  deal it");
                return;
            }
            try
            {
                // Every call opens a new ClientSocket, even when one to the same server is already
                // in fileConect_list, and gives it the current freeTimeout and packet flags.
                ClientSocket clientSocket = new ClientSocket(servIP, servPort, freeTimeout);//根据新的Ip创建新的连接
                clientSocket.headFlag = headFlag;
                clientSocket.tailFlag = tailFlag;
                // Handlers are attached and the connection is stored before DataExchange runs, so
                // clientSocket_OnSoceketFreeTimeout can find and remove it whenever the timeout
                // fires.
                clientSocket.OnSoceketDataReceive += new BaseSocket.OnSoceketDataReceiveHandler(clientSocket_OnSoceketDataReceive);
                clientSocket.OnSoceketFreeTimeout += new BaseSocket.OnSoceketFreeTimeoutHandler(clientSocket_OnSoceketFreeTimeout);

                //储存本次连接对象-Add fileconnect to List object
                AddFileSocket(clientSocket);

                //Send cmd to  Server   发送下载协议
                clientSocket.DataExchange(byteCMD);
            }
            catch (Exception ex)
            {
                GatewayLog.Instance.logger.Error("An error of send cmd:" + ex.Message);
            }
        }


        /// <summary>
        /// refresh client,send command again with a new UDP connect
        /// 重新连接服务器,发送UDP命令【String指令】
        /// </summary>
        /// <param name="servIP"></param>
        /// <param name="servPort"></param>
        /// <param name="strCMD"></param>
        public void SendUDPCMDgetData_newConnect(string servIP, int servPort, string strCMD)
        {
            if (servIP == "" || servPort == 0 || strCMD == null || strCMD == "")
            {
                GatewayLog.Instance.logger.Debug("The paras of CMD which will send in UDP are not right,don't  deal it");
                return;
            }
            try
            {
                byte[] cmdByte = Encoding.Default.GetBytes(strCMD);
                SendUDPCMDgetData_newConnect(servIP, servPort, cmdByte);
            }
            catch (Exception ex)
            {
                GatewayLog.Instance.logger.Error("An error of send UDP cmd:" + ex.Message);
            }
        }

        /// <summary>
        /// send command using UDP protocol
        /// refresh client,send command again with a new UDP connect
        /// 重新连接服务器,发送UDP命令【byte指令】
        /// </summary>
        /// <param name="servIP"></param>
        /// <param name="servPort"></param>
        /// <param name="byteCMD"></param>
        public void SendUDPCMDgetData_newConnect(string servIP, int servPort, byte[] byteCMD)
        {
            if (servIP == "" || servPort == 0 || byteCMD == null || byteCMD.Length == 0)
            {
                GatewayLog.Instance.logger.Debug("The paras of CMD which will send in UDP are not right,don't  deal it");
                return;
            }
            try
            {
                // Unlike the TCP path, the UDP client is not stored in fileConect_list and gets no
                // free-timeout handler; its replies reach OnCmdResponse through the handler
                // attached below.
                ClientUdp clientlUDP = new ClientUdp(servIP, servPort, freeTimeout);//根据新的Ip创建新的连接

                clientlUDP.OnSoceketDataReceive += new BaseSocket.OnSoceketDataReceiveHandler(udpSocket_OnSoceketDataReceive);

                //Send cmd to  Server   发送下载协议
                clientlUDP.UdpDataExchange(byteCMD);

                clientlUDP = null;//使原对象停止工作
            }
            catch (Exception ex)
            {
                GatewayLog.Instance.logger.Error("An error of send UDP cmd:" + ex.Message);
            }
        }

        /// <summary>
        /// Socket event for upd udp socket about OnSoceketDataReceive
        /// udp的Socket对象OnSoceketDataReceive事件
        /// </summary>
        /// <param name="mdinfo"></param>
        void udpSocket_OnSoceketDataReceive(DataInfo mdinfo)
        {
            // UDP replies share OnCmdResponse with outbound TCP replies.
            OnCmdResponseHandlerFire(mdinfo);
        }
        #endregion

        #region Running of  self structure module 自我结构块运行
        void clientSocket_OnSoceketFreeTimeout(BaseSocket msocket)
        {
            try
            {
                // This handler is attached only to ClientSocket instances, in
                // SendCMDgetData_newConnect; any other BaseSocket would make the cast throw, and
                // the catch below would log it.
                ClientSocket cs = (ClientSocket)msocket;

                cs.loopCheck = false;
                // The connection that timed out is the one closed and removed, even when other
                // connections to the same server are open.
                bool listed;
                lock (fileConectLock)
                {
                    listed = fileConect_list.Remove(cs);
                }
                // Remove reports whether this instance was still listed. If
                // removeFileCmd_newConnect has already closed and removed it, the close and the
                // disconnect event are not repeated.
                if (listed)
                {
                    cs.SetEndToThread();
                    string fixip = cs.strRemoteEndPoint;
                    cs.CloseSelf();//如果该对象已经超时还未释放连接资源，则直接断开
                    OnSoceketDisConnectHandlerFire(fixip);//通知界面对象断开
                }


                cs = null;
            }
            catch (Exception ex)
            {
                GatewayLog.Instance.logger.Error("when notify the message ---Send cmd hava been timeout,occured an error:" + ex.Message);
            }
        }

        /// <summary>
        /// print socket count of list periodically
        /// 周期性的打印socket列表的个数
        /// </summary>
        void printSocket_list()
        {
            int listCount = 0;
            ChildrenSocket[] childrenList;

            try
            {
                while (!stopChecklist)
                {
                    if (DateTime.Now.Second % 5 == 0)
                    {
                        listCount = socket_list.Count;
                    }

                    lock (socket_listLock)
                    {
                        // The list is copied to an array, and each non-null child is asked to
                        // check its idle time. Each pass logs one debug line per connection and
                        // then sleeps one second, so 3 connections give about 3 lines a second.
                        childrenList = socket_list.ToArray();
                        for (int i = 0; i < childrenList.Length; i++)
                        {
                            if (childrenList[i] != null)
                            {
                                childrenList[i].idleSccketCheck();
                                GatewayLog.Instance.logger.Debug(currentSvrName + "check " + childrenList[i].strRemoteEndPoint);
                            }
                        }
                    }

                    Thread.Sleep(1000);
                }

                // Reached after StopAllConnects. If an exception ends the loop instead, it is only
                // logged, and no new check thread starts until OpenServerListening runs again.
                GatewayLog.Instance.logger.Debug("stop check the number of connects");
            }
            catch (Exception e)
            {
                GatewayLog.Instance.logger.Error(e);
            }
        }
        #endregion


        #region Main connect socket of long-lived connection 主连接长连接服务【常驻连接】

        /// <summary>
        /// main server connection handller 
        /// 主服务对应连接方法 
        /// </summary>
        void ConnetAccept()
        {
            Socket mySocket;
            string clientInfo;

            try
            {
                // Each pass waits in Accept for one client. mainLooplisten is read only between
                // accepts, so in practice the loop ends when the listener is closed.
                while (mainLooplisten)
                {
                    if (m_socket_listen != null && m_socket_listen.IsBound)
                    {
                        mySocket = null;
                        // Blocks until a client connects; when StopAllConnects closes the
                        // listener, this throws and control jumps to the catch, ending the thread.
                        mySocket = m_socket_listen.Accept();// 接收客户端套接字,会自动FW握手
                        if (mySocket != null && mySocket.Connected)
                        {
                            lock (CreateLock)
                            {
                                // This endpoint text becomes the child's key in socket_list and
                                // the value callers pass to the send and stop methods.
                                clientInfo = mySocket.RemoteEndPoint.ToString();
                                GatewayLog.Instance.logger.Info(clientInfo + " Connecting," + currentSvrName + " procedure ......");

                                createFactChennal(mySocket, clientInfo);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Messages containing WSACancelBlockingCall, which a blocking Accept reports when
                // its listener is closed, are not logged; any other failure is.
                if ((ex.Message.IndexOf("WSACancelBlockingCall") < 0))
                {
                    GatewayLog.Instance.logger.Error("Accept fail.error message is:" + ex.Message);
                }
            }
        }

        /// <summary>
        /// not work in any moment ,because it only work in single thread .this is system module
        /// 该方法永远不会工作
        /// 因为当该方法运行的时候，主程序Accept会抛错
        /// 例如：：一个游客不可能同时扮演多个角色，不会成为现实
        /// </summary>
        void BeginAccept()
        {
            try
            {
                if (m_socket_listen != null && m_socket_listen.IsBound)
                {
                    m_socket_listen.BeginAccept(AsyncCallbackAccept, m_socket_listen);
                }
            }
            catch (Exception ex)
            {
                GatewayLog.Instance.logger.Error("BeginAccept fail.error message is:" + ex.Message);
            }
        }

        void AsyncCallbackAccept(IAsyncResult ar)
        {
            Socket mySocket = null;
            string clientInfo = "";
            try
            {
                if (m_socket_listen != null && m_socket_listen.IsBound && ar.IsCompleted)
                {
                    try
                    {
                        mySocket = m_socket_listen.EndAccept(ar);
                        if (mySocket != null)
                        {
                            clientInfo = mySocket.RemoteEndPoint.ToString();
                        }
                    }
                    catch (ObjectDisposedException ex)
                    {
                        GatewayLog.Instance.logger.Error("Accept server children connect for relogin fail." + ex);
                    }
                }
            }
            catch (Exception ex)
            {
                GatewayLog.Instance.logger.Error("Accept server children connect for relogin fail." + ex.Message);
            }
            if (mySocket != null && mySocket.Connected)
            {
                createFactChennal(mySocket, clientInfo);
            }
            BeginAccept();
        }

        /// <summary>
        /// create fact socket children connection 
        /// 创建服务端子连接
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="clientinfo"></param>
        void createFactChennal(Socket socket, string clientinfo)
        {
            ChildrenSocket mysocket = null;
            try
            {
                if (socket != null && socket.Connected)
                {
                    // Each child gets the current freeTimeout and packet flags when it is created.
                    mysocket = new ChildrenSocket(socket, freeTimeout);
                    mysocket.headFlag = headFlag;
                    mysocket.tailFlag = tailFlag;
                    // All three handlers are attached and the child is listed before BeginReceive,
                    // so data, a close or an idle timeout from the first read onward reaches this
                    // server.
                    mysocket.OnSoceketDataReceive += new BaseSocket.OnSoceketDataReceiveHandler(mysocket_OnSoceketDataReceive);
                    mysocket.OnSoceketDisConnect += new BaseSocket.OnSoceketDisConnectHandler(mysocket_OnSoceketDisConnect);
                    mysocket.OnSoceketFreeTimeout += new BaseSocket.OnSoceketFreeTimeoutHandler(mysocket_OnSoceketFreeTimeout);
                    GatewayLog.Instance.logger.Debug("from " + currentBind + " create connect for a remote machine:" + clientinfo);
                    // strRemoteEndPoint must be set before AddSocket, which uses it to detect
                    // duplicates.
                    mysocket.strRemoteEndPoint = clientinfo;
                    AddSocket(mysocket);
                    mysocket.BeginReceive();
                }
            }
            catch (Exception ex)
            {
                // On failure the child is marked to stop and removed by endpoint through
                // StopFixIPmachine, which also raises OnSoceketDisConnect if a child with that
                // endpoint is listed.
                if (mysocket != null)
                {
                    mysocket.loopCheck = false;
                    mysocket.ForceExitFlag = true;
                    this.StopFixIPmachine(mysocket.strRemoteEndPoint);
                }
                GatewayLog.Instance.logger.Error("when createFactChennal,there having an error:" + ex.Message);
            }
        }

        void mysocket_OnSoceketFreeTimeout(BaseSocket msocket)
        {
            // Idle timeouts on accepted connections go through StopFixIPmachine, so the child is
            // closed, unlisted and reported as disconnected just as for a manual stop.
            msocket.loopCheck = false;
            this.StopFixIPmachine(msocket.strRemoteEndPoint);
            msocket = null;
        }

        void removeSocket(ChildrenSocket msocket)
        {
            try
            {
                if (socket_list != null && socket_list.Count > 0)
                {
                    lock (socket_listLock)
                    {
                        // Removing a child that is no longer listed leaves the list unchanged, so
                        // a second removal of the same child has no effect.
                        socket_list.Remove(msocket);
                    }
                    GatewayLog.Instance.logger.Debug("Remove the connect which ip=" + msocket.strRemoteEndPoint);
                }
            }
            catch (Exception ex)
            {
                GatewayLog.Instance.logger.Error("Remove the connect occurred error:" + ex.Message);
            }

        }

        #region 储存文件升级类型的连接对象 Save fileconnect to List object
        void AddFileSocket(ClientSocket msocket)
        {
            try
            {
                if (fileConect_list != null)
                {
                    lock (fileConectLock)
                    {
                        // There is no duplicate check here: several connections to the same server
                        // and port can be listed at once.
                        fileConect_list.Add(msocket);
                    }
                    GatewayLog.Instance.logger.Debug("Save the connect which ip=" + msocket.serverIP + ":" + msocket.serverPort);
                }
            }
            catch (Exception ex)
            {
                GatewayLog.Instance.logger.Error("An error occurred when Saveing the connect :" + ex.Message);
            }
        }

        public void removeFileCmd_newConnect(string servIP, int servPort)
        {
            if (servIP == "" || servPort == 0)
            {
                GatewayLog.Instance.logger.Debug("The paras of stop connect are not right。");
                return;
            }
            try
            {
                if (fileConect_list != null && fileConect_list.Count > 0)
                {
                    ClientSocket cs = null;
                    lock (fileConectLock)
                    {
                        // If several connections to the same server and port are listed, only the
                        // first match is closed on each call.
                        cs = fileConect_list.Where(c => c.serverIP == servIP && c.serverPort == servPort).FirstOrDefault();
                    }
                    if (cs != null)
                    {

                        // The steps run in this order: end the thread, close, unlist, then report.
                        // Subscribers therefore see the event after the connection is already gone
                        // from fileConect_list.
                        cs.SetEndToThread();
                        string fixip = cs.strRemoteEndPoint;
                        cs.CloseSelf();

                        lock (fileConectLock)
                        {
                            fileConect_list.Remove(cs);
                        }
                        OnSoceketDisConnectHandlerFire(fixip);//通知界面对象断开
                        cs = null;

                    }
                }
            }
            catch (Exception ex)
            {
                GatewayLog.Instance.logger.Error("Stopping connect of " + servIP + ":" + servPort + ",an error is:" + ex.Message);
            }
        }
        #endregion

        #region 储存Socket连接对象 Save socket connect object to List 多线程并发情况
        void AddSocket(ChildrenSocket msocket)
        {
            try
            {
                if (socket_list != null)
                {
                    lock (socket_listLock)
                    {
                        // A second connection with the same remote "ip:port" text is not added, so
                        // the send and stop lookups find at most one child per endpoint.
                        var ss = socket_list.Where(c => c.strRemoteEndPoint == msocket.strRemoteEndPoint).FirstOrDefault();
                        if (ss == null)
                        {
                            socket_list.Add(msocket);
                        }
                    }
                    GatewayLog.Instance.logger.Debug("Saveing connect from " + currentBind + ",the connect ip info=" + msocket.strRemoteEndPoint);
                }
            }
            catch (Exception ex)
            {
                GatewayLog.Instance.logger.Error("An error occurred when Saving the connect :" + ex.Message);
            }
        }

        void mysocket_OnSoceketDisConnect(ChildrenSocket msocket)
        {
            // Here the event fires before removal, the reverse of StopFixIPmachine, so a handler
            // that looks up the endpoint during the event still finds it in socket_list.
            OnSoceketDisConnectHandlerFire(msocket.strRemoteEndPoint);//通知界面对象断开
            removeSocket(msocket);//当该对象发现Socket已经断开，则直接移除它
        }

        #endregion
        /// <summary>
        /// post data received by socket to cosole
        /// 打印监听到的Socket接收到的数据到控制台
        /// 通常触发了交互事件 
        /// </summary>
        /// <param name="mdinfo"></param>
        void mysocket_OnSoceketDataReceive(DataInfo mdinfo)
        {
            // Original_Buff must be non-null here, since its Length is read for the log line
            // before the event is raised.
            GatewayLog.Instance.logger.Debug(this.currentSvrName + " post data from  :" + mdinfo.ClientIP + " ,length=" + mdinfo.Original_Buff.Length);

            OnSoceketConnectHandlerFire(mdinfo);
        }
        #endregion
    }
}
