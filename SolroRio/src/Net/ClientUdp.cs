/*
 * Sends UDP datagrams to a fixed server and reports each outcome through the data-receive event
 * rather than a return value. UdpDataExchange opens the socket through UdpSocketOpen while the
 * field is null, then sends. It raises a DataInfo with ResultCode 0 after a send of at least one
 * byte, or 1 on failure, and closes the socket in its finally block after every attempt. No reply
 * is read.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace SolroRio.Net
{
    public class ClientUdp : BaseSocket
    {
        public string serverIP;
        public int serverPort;

        public ClientUdp(string mIP, int Port, int paraTimeout)
        {
            para_timeout = paraTimeout;
            serverIP = mIP;
            serverPort = Port;
            this.loopCheck = false;
        }

        private void UdpSocketOpen()
        {
            try
            {
                m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram,
                    ProtocolType.Udp);
                //连接变量
                IPEndPoint ipe = new IPEndPoint(IPAddress.Parse(serverIP), serverPort);
                // Connect on a UDP socket only fixes the default destination for Send and
                // exchanges no packets, so failures here come from parsing serverIP or creating
                // the socket.
                m_socket.Connect(ipe);
                GatewayLog.Instance.DataLog(GatewayLogLevels.logDebug, "success,Connect to :" + serverIP + ",port:" + serverPort);
            }
            catch (Exception e)
            {
                //for tell caller
                DataInfo mdinfo = new DataInfo(this.serverIP, this.serverPort, null, 0, 1);//close
                // A failure is reported as ResultCode 1 with a null buffer and ClientIP
                // "serverIP:serverPort". m_socket is left null so UdpDataExchange skips the send.
                OnSoceketDataReceiveHandlerFire(mdinfo);

                m_socket = null;
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "fail,Connect to:" + serverIP + ",port:" + serverPort + "message:" + e.Message);
            }
        }

        public void UdpDataExchange(byte[] sendData)
        {
            int icount = 0;
            // A null payload returns without raising any event.
            if (sendData == null) return; ;
            if (m_socket == null)
                UdpSocketOpen();

            if (m_socket != null)
            {
                
                    try
                    {
                        icount = m_socket.Send(sendData);
                        if (icount > 0)
                        {
                            //for tell caller
                            DataInfo mdinfo = new DataInfo(this.serverIP, this.serverPort, null, 0, 0);
                            OnSoceketDataReceiveHandlerFire(mdinfo);


                            GatewayLog.Instance.DataLog(GatewayLogLevels.logDebug, "UDP send cmd length：" + icount);
                        }
                    }
                    catch (Exception e)
                    {
                        // icount is still 0 when Send itself threw; a failure after a successful
                        // send, such as in an event handler, is not logged here but is still
                        // reported as ResultCode 1.
                        if (icount == 0)
                        {
                            GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "UDP send cmd fail,length=0,error：" + e.Message);
                        }

                        //for tell caller
                        DataInfo mdinfo = new DataInfo(this.serverIP, this.serverPort, null, 0, 1);//close
                        OnSoceketDataReceiveHandlerFire(mdinfo);

                        CloseSelf();
                    }
                    finally
                    {
                        // Runs after success and failure alike; on failure Close runs twice, and
                        // Close catches its own errors.
                        CloseSelf();
                    }
                }
        }

        public void CloseSelf()
        {
            // Only closes the socket; unlike ChildrenSocket it does not call SetEndToThread.
            Close(m_socket);
        }

    }
}
