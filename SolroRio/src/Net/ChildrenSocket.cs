/*
 * Wraps one connected socket and feeds its received bytes into the base class's framing. After
 * construction the caller starts reading with BeginReceive, and each completed receive copies the
 * bytes out of the shared 20000-byte buffer, queues them with AddNewData, refreshes lastBusyTicks
 * and re-arms the next receive, so one receive is pending at a time. A zero-byte read or an
 * exception ends that chain through CloseSelf and raises the disconnect event. Sends run
 * asynchronously and refresh lastBusyTicks on completion.
 */
using System;
using System.Net.Sockets;

namespace SolroRio.Net
{
    /// <summary>
    /// 派生Socket
    /// </summary>
    public class ChildrenSocket : BaseSocket
    {
        public ChildrenSocket(Socket socket, int paraTimeout)
        {
            para_timeout = paraTimeout;
            strRemoteEndPoint = string.Empty;
            rec_index = 0;
            m_size = 20000;
            m_buff = new byte[m_size];
            // Receiving does not start here; BeginReceive must be called.
            m_socket = socket;
        }

        public void BeginReceive()
        {
            try
            {
                // When the socket is null or not connected it returns quietly, and the read chain
                // stops.
                if (m_socket != null && m_socket.Connected)
                {
                    m_socket.BeginReceive(m_buff, 0, m_size, SocketFlags.None, new AsyncCallback(AsyncCallbackReceive), m_socket);
                }
                else
                {
                    return;
                }
            }
            catch (Exception e)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, e.StackTrace);
                // A failure to start a receive closes the socket and ends the framing thread, but
                // raises no disconnect event.
                CloseSelf();
            }
        }

        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                if (m_socket != null && m_socket.Connected)
                {
                    // Uses the socket passed as AsyncState, which hides the field of the same name
                    // inside this block.
                    Socket m_socket = (Socket)ar.AsyncState;
                    int SendCount = m_socket.EndSend(ar);

                    if (SendCount > 0)
                    {
                        lastBusyTicks = System.DateTime.Now.Ticks;
                    }
                }
                else
                { return; }
            }
            catch (Exception e)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "send cmd callback error of:" + e.Message);
            }
        }

        public void BeginSendCMD(byte[] byteData)
        {
            try
            {
                if (m_socket != null && m_socket.Connected)
                {
                    // Returns silently when not connected; SendCallback handles completion, and a
                    // failure to start is only logged.
                    m_socket.BeginSend(byteData, 0, byteData.Length, SocketFlags.None, new AsyncCallback(SendCallback), m_socket);
                }
                else
                {
                    return; 
                }

            }
            catch (Exception e)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "send cmd fail ,error is :" + e.Message);
            }
        }

        private void AsyncCallbackReceive(IAsyncResult ar)
        {
            try
            {
                if (m_socket != null && m_socket.Connected)
                {
                    int iRx = m_socket.EndReceive(ar);
                    if (iRx > 0)
                    {
                        // The bytes are copied out because the receive started below reuses
                        // m_buff.
                        byte[] sRemoteRecBuff = new byte[iRx];
                        Buffer.BlockCopy(m_buff, 0, sRemoteRecBuff, 0, iRx);
                        // Recorded on each read; DataTransact puts it at the front of each frame's
                        // ClientIP.
                        strRemoteEndPoint = m_socket.RemoteEndPoint.ToString();
                        AddNewData(new DataCarry(rec_index, string.Empty, sRemoteRecBuff));
                        rec_index++;
                        lastBusyTicks = System.DateTime.Now.Ticks;
                    }
                    else
                    {
                        // EndReceive returning 0 means the peer closed its side.
                        GatewayLog.Instance.DataLog(GatewayLogLevels.logInfo, "instance of socket " + strRemoteEndPoint + "was closed,close self now.");
                        CloseSelf();
                        OnSoceketDisConnectHandlerFire(this);
                        return;
                    }

                    // The next receive starts only after this chunk is queued, which keeps chunks
                    // in order.
                    BeginReceive();
                }
                else
                {
                    return;
                }
            }
            catch (Exception e)
            {
                //关闭客户端socket
                GatewayLog.Instance.DataLog(GatewayLogLevels.logInfo, "instance of socket " + strRemoteEndPoint + "was closed :" + e.Message + "，close self now.");

                CloseSelf();
                OnSoceketDisConnectHandlerFire(this);
            }    

        }

        public void CloseSelf()
        {
            // Clears loopCheck, ends the framing thread and closes the socket, in that order.
            loopCheck = false;
            SetEndToThread();
            Close(m_socket);
        }

    }
}
