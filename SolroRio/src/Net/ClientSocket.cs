/*
 * Opens an outgoing TCP connection to one server, sends queued byte arrays on its own thread, and
 * passes replies to the inherited framing thread. Callers enqueue with DataExchange. The send loop
 * polls that queue, connects on the first message, sends it, and then starts a chain of
 * asynchronous reads that copies each chunk into the base queue. Every chunk carries str_serial as
 * its message id. Connect failure, a zero-byte send, end of stream or an exception clears Canloop
 * and stops the framing thread through SetEndToThread. Some of these paths also raise a DataInfo
 * through the data-receive event, and most close the socket through CloseSelf.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Collections;
using System.Threading;

namespace SolroRio.Net
{
    /// <summary>
    /// TCP/IP
    /// </summary>
    public class ClientSocket : BaseSocket
    {
        /// <summary>
        /// Parsed with IPAddress.Parse in SocketOpen, so it must hold a literal IP address; a host
        /// name makes the connect fail.
        /// </summary>
        public string serverIP;
        public int serverPort;
        /// <summary>
        /// Sent as the msgid on every received chunk, so each framed message's endpoint gets ":"
        /// plus this value appended. It is also reported in the connect-error event.
        /// </summary>
        public string str_serial = string.Empty;
        /// <summary>
        /// Outgoing byte arrays, locked on SyncRoot because DataExchange callers and the send
        /// thread share it.
        /// </summary>
        private Queue DataListSend = new Queue();
        /// <summary>
        /// The send loop runs while this is true; every failure path and CloseSelf clear it, after
        /// which nothing more is dequeued.
        /// </summary>
        public bool Canloop = true;

        /// <summary>
        /// An outgoing TCP client. It connects lazily when the first queued message is sent, and
        /// the send thread starts here.
        /// </summary>
        public ClientSocket(string mIP, int Port, int paraTimeout, string pmsgid)
        {
            para_timeout = paraTimeout;
            serverIP = mIP;
            serverPort = Port;
            str_serial = pmsgid;
            // Each read takes at most 102400 bytes; larger replies arrive as several chunks and
            // are joined by the framing thread.
            m_size = 102400;
            m_buff = new byte[m_size];
            rec_index = 0;

            Thread thrDataSEND = new Thread(dataSend);
            thrDataSEND.Start();

        }
        /// <summary>
        /// for check agent's TCP/IP connect state
        /// </summary>
        public static bool CanConnectToServer(string Sip, int Sport)
        {
            bool blnReturn = false;
            Socket socket = null;
            try
            {
                // Makes a separate throwaway connection and never touches this instance's socket,
                // so it can be called without an instance.
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream,
                    ProtocolType.Tcp);
                //连接变量
                IPEndPoint ipe = new IPEndPoint(IPAddress.Parse(Sip), Sport);
                socket.Connect(ipe);
                blnReturn = true;
            }
            catch
            {
                // Any exception, including an unparsable address string, gives false.
                blnReturn = false;
            }
            finally
            {
                if (blnReturn)
                {
                    //关闭socket连接
                    if (socket != null)
                    {
                        // Errors while closing are ignored so they cannot turn a successful
                        // connect into false.
                        try
                        {
                            socket.Shutdown(SocketShutdown.Both);
                            socket.Disconnect(false);
                            socket.Close();
                            socket.Dispose();
                            socket = null;
                        }
                        catch
                        { }
                    }
                }
            }
            return blnReturn;
        }



            /// <summary>
            /// open socket
            /// </summary>
            private void SocketOpen()
            {
                int timeout = 30000;
                // Close does nothing when m_socket is null, which is the case on the first
                // connect.
                Close(m_socket);
                m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream,
                    ProtocolType.Tcp);



                // Both timeouts are in milliseconds, here 30 seconds.
                m_socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, timeout);
                m_socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, timeout);



                try
                {
                    IPEndPoint ipe = new IPEndPoint(IPAddress.Parse(serverIP), serverPort);
                    // The framing thread attaches ParentPort to each DataInfo it raises.
                    ParentPort = serverPort.ToString();
                    m_socket.Connect(ipe);

                    GatewayLog.Instance.DataLog(GatewayLogLevels.logDebug, "connect to :" + serverIP + "succes,port:" + serverPort);
                }
                catch (Exception e)
                {
                    // Connect failure ends the send loop and the framing thread. It is reported
                    // through the data-receive event, so subscribers receive it in the same
                    // handler as data.
                    Canloop = false;

                    SetEndToThread();//add 2015-08-18
                    //for tell caller
                    DataInfo mdinfo = new DataInfo(this.serverIP + ":" + this.serverPort, str_serial, 0, 1);//connect error
                    OnSoceketDataReceiveHandlerFire(mdinfo);

                    // With m_socket null, the send loop skips sending, so the message that
                    // triggered this connect is dropped.
                    m_socket = null;
                    GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "connect to :" + serverIP + "fail,port:" + serverPort + ",msgid:" + str_serial + ",error Info:" + e.Message);
                }
            }
        

        /// <summary>
        /// Data Send
        /// </summary>
        private void dataSend()
        {
            while (Canloop)
            {
                byte[] arry = null;
                lock (DataListSend.SyncRoot)
                {
                    if (DataListSend.Count > 0)
                    {
                        arry = (byte[])this.DataListSend.Dequeue();                   
                    }
                }
                int icount = 0;

                if (arry == null)
                {
                    // An empty queue is re-polled every 100 ms.
                    Thread.Sleep(100);
                    continue;
                }
                // Connects only once there is something to send.
                bool newConn = m_socket == null;
                // newConn is taken before SocketOpen so the read chain starts once per connection
                // and not after every send.
                if (newConn) SocketOpen();

                if (m_socket != null)
                {
                    try
                    {
                        // On success lastBusyTicks is refreshed, which postpones the base class
                        // idle check.
                        icount = m_socket.Send(arry);

                        if (icount > 0)
                        {
                            lastBusyTicks = System.DateTime.Now.Ticks;
                        }
                        else
                        {
                            // A send that reports zero bytes is treated as a closed connection.
                            Canloop = false;
                            SetEndToThread();//add 2015-08-18

                            //for tell caller
                            DataInfo mdinfo = new DataInfo(this.serverIP, this.serverPort, null, 0, 1);//close
                            OnSoceketDataReceiveHandlerFire(mdinfo);
                        }

                        // A read is started after the first send on a connection and re-arms
                        // itself, so replies are framed like server data.
                        if (newConn) BeginReceive();

                    }

                    catch (Exception e)
                    {
                        Canloop = false;
                        SetEndToThread();//add 2015-08-18

                        // icount is still 0 when Send itself threw, so the error is logged only in
                        // that case.
                        if (icount == 0)
                        {
                            GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "when send data having an error of ：" + e.Message);
                        }
                        CloseSelf();
                    }
                }
            }

        }
       
        /// <summary>
        /// send Data
        /// </summary>
        /// <param name="sendData"></param>
        public void DataExchange(byte[] sendData)
        {
            lock (DataListSend.SyncRoot)
            {
                // Only queues the data; the send thread does the actual send. Setting sendData to
                // null clears only the local parameter, not the caller's array.
                DataListSend.Enqueue(sendData);
                sendData = null;
            }
        }

        /// <summary>
        /// begin receive data
        /// </summary>
        private void BeginReceive()
        {
            try
            {
                // If there is no connected socket, no read is started and the receive chain ends.
                if (m_socket != null && m_socket.Connected)
                {
                    m_socket.BeginReceive(m_buff, 0, m_size, SocketFlags.None,
                           new AsyncCallback(AsyncCallbackReceive), this);
                }
                else
                {
                    return;
                        
                }
                
            }
            catch (Exception e)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, e.StackTrace);
                CloseSelf();
            }
        }

        /// <summary>
        /// read data by Async way,AsyncCallbackReceive
        /// </summary>
        /// <param name="ar"></param>
        private void AsyncCallbackReceive(IAsyncResult ar)
        {
            try
            {
                if (m_socket != null && m_socket.Connected)
                {
                    // EndReceive returns the byte count; 0 means the remote side closed the
                    // stream.
                    int iRx = m_socket.EndReceive(ar);
                    if (iRx > 0)
                    {
                        strRemoteEndPoint = m_socket.RemoteEndPoint.ToString();

                        // The chunk is copied out because m_buff is reused by the next
                        // BeginReceive.
                        byte[] sRemoteRecBuff = new byte[iRx];
                        Buffer.BlockCopy(m_buff, 0, sRemoteRecBuff, 0, iRx);

                        lastBusyTicks = System.DateTime.Now.Ticks;

                        // AddNewData queues the chunk and wakes the framing thread; rec_index
                        // counts chunks per connection.
                        AddNewData(new DataCarry(rec_index, str_serial, sRemoteRecBuff));
                        rec_index++;
                    }
                    else
                    {
                        GatewayLog.Instance.DataLog(GatewayLogLevels.errError,"socket close success");
                        Canloop = false;
                        SetEndToThread();
                        CloseSelf();
                        return;
                    }
                    // The next read starts only after this chunk is queued, so only one read is
                    // outstanding at a time.
                    BeginReceive();
                }
                else
                {
                    return;
                }
            }
            catch (Exception e)
            {
                // A failed read stops both loops and then tells subscribers through the
                // data-receive event before closing.
                Canloop = false;
                SetEndToThread();                
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError,"socket closing error:" + e.Message);

                //add for toll caller end
                DataInfo mdinfo = new DataInfo(this.serverIP, this.serverPort, null, 0, 1);
                OnSoceketDataReceiveHandlerFire(mdinfo);

                CloseSelf();
            }    

        }


        /// <summary>
        /// close self
        /// </summary>
        public void CloseSelf()
        {
            // Stops the send loop and wakes the framing thread so it exits, then shuts down and
            // closes the socket.
            Canloop = false;
            SetEndToThread();
            Close(m_socket);
        }
    }
}
