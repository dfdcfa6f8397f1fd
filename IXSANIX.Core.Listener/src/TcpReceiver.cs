/*
 * Reads one plain TCP client on a background thread, splits its byte stream into packets and hands
 * each packet to the owning server's DispatchPack. A packet is an 8-byte header followed by the
 * body. The header holds a 4-byte command code and then a 4-byte body length, both decoded with
 * BitConverter in the machine's byte order. The read loop ends, and the client is closed, in three
 * cases: the socket stays idle past the keep-connect wait, a poll reports readable with no data
 * pending (the peer closed), or any exception occurs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Net.Sockets;

namespace IXSANIX.Core.Listener
{
    /// <summary>
    /// DispatchPack casts whatever four bytes arrive, so a code not listed here still passes
    /// through as an undefined CmdType value.
    /// </summary>
    public enum CmdType
    {
        Invalid = 0,                //无效值

        Appoint = 1,                //预约接收指令
        AppointResponse = 2,        //预约接收响应

        TransConfirmRequest = 31,   //传输回执接收指令
        TransConfirmResponse = 32,  //传输回执响应

    }
    /// <summary>
    /// 明文数据接收对象
    /// </summary>
    public class TcpReceiver
    {
        TcpServer m_Server;
        public TcpServer Server
        {
            get { return m_Server; }
            set { m_Server = value; }
        }

        private Thread receivingThread;
        public TcpClient tcpClient { get; set; }

        public TcpReceiver(TcpClient client, TcpServer server)
        {
            Server = server;
            tcpClient = client;

            //缓冲区 1024字节
            tcpClient.ReceiveBufferSize = 1024;
            tcpClient.SendBufferSize = 1024;
        }

        public void Start()
        {
            receivingThread = new Thread(new ThreadStart(ReceivingMethod));
            receivingThread.IsBackground = true;
            receivingThread.Start();
        }

        private void Disconnect()
        {
            if (tcpClient != null)
                tcpClient.Close();
        }

        private void ReceivingMethod()
        {
            try
            {
                NetworkStream networkStream = tcpClient.GetStream();
                networkStream.ReadTimeout = 10;

                byte[] data = new byte[1024];
                int bytes = 0;

                //当设备长时间没有传输数据的时候，保持一定时间的长连接不断开
                int keepConnectTimeoutMicroSeconds = Server.keepConnectTimeout * 1000 * 1000;
                // Holds received bytes that do not yet form a full packet. It persists across
                // reads, so a packet split over several reads is joined here.
                List<byte> listData = new List<byte>();
                while (networkStream.CanRead)
                {
                    // The poll waits up to keepConnectTimeout seconds, converted to microseconds
                    // above; for example, 60 becomes 60,000,000. A false result means nothing
                    // arrived in time, and the connection is dropped.
                    if (!tcpClient.Client.Poll(keepConnectTimeoutMicroSeconds, SelectMode.SelectRead) || networkStream.CanRead == false)
                    {
                        break;
                    }
                    if (!networkStream.DataAvailable)
                    {
                        break;
                    }

                    while (networkStream.CanRead && networkStream.DataAvailable)
                    {
                        // Parsing is attempted after every chunk, so both several packets in one
                        // read and one packet spread over many reads are handled.
                        bytes = networkStream.Read(data, 0, 1024);
                        byte[] ret = new byte[bytes];
                        Array.Copy(data, ret, bytes);
                        listData.AddRange(ret);
                        MakePack(listData);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Runs on every exit path, so the client is closed even after a parse error.
                Disconnect();
            }
        }

        private void MakePack(List<byte> pack)
        {
            if (pack.Count() < 8)
            {
                return;
            }

            // Bytes 4–7 give the body length. For example, 12 buffered bytes with a length of 4
            // form one 12-byte packet. With a length of 10, the method returns and waits for 6
            // more bytes.
            int packLength = BitConverter.ToInt32(new byte[] { pack[4], pack[5], pack[6], pack[7] }, 0);
            if (packLength < 0)
            {
                pack.Clear();
                // The catch in ReceivingMethod receives this exception, which ends the loop and
                // closes the connection.
                throw new InvalidDataException("Invalid packet length.");
            }
            if (pack.Count() - 8 < packLength)
            {
                return;
            }

            byte[] singlePack = new byte[8 + packLength];
            Array.Copy(pack.ToArray(), singlePack, 8 + packLength);

            // Leftover bytes stay in the list, and the recursive call below parses any further
            // complete packets from them.
            pack.RemoveRange(0, singlePack.Length);

            DispatchPack(singlePack);
            MakePack(pack);
        }

        private void DispatchPack(byte[] btSinglePack)
        {
            ReceivePack pack = new ReceivePack();

            byte[] cmdByte = new byte[] { btSinglePack[0], btSinglePack[1], btSinglePack[2], btSinglePack[3] };
            pack.Cmd = (CmdType)BitConverter.ToInt32(cmdByte, 0);

            pack.Data = new Byte[btSinglePack.Length - 8];
            Array.Copy(btSinglePack, 8, pack.Data, 0, pack.Data.Length);

            // Each packet gets a new connection that wraps the same client stream, so a handler's
            // reply goes back on this socket.
            UIConnection connection = new UClrConnection(tcpClient.GetStream());
            connection.Pack = pack;
            Server.DispatchPack(connection);
        }
    }
}
