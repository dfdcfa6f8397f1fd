/*
 * Sends and receives UTF-8 text over IPv4 TCP sockets. The overloads that take a Socket argument
 * work on any socket the caller passes in. The parameterless ones use the shared socket field.
 * OnceSend ties these together: it creates a new socket, connects to the stored ip and port,
 * sends, waits for one reply, and closes.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Net;

namespace socketUnity
{
    class SocketHelper
    {
        /// <summary>
        /// Shared by the parameterless sendString, receiveString, closeSocket and connected, so it
        /// must be assigned first, as OnceSend does through getSocket.
        /// </summary>
        public Socket socket;
        /// <summary>
        /// Read only by OnceSend; the other methods take their address as parameters.
        /// </summary>
        public string ip;
        public int port;

        public SocketHelper()
        { }

        public SocketHelper(string ip,int port)
        {
            this.ip = ip;
            this.port = port;
        }

        /// <summary>
        /// 得到一个新的socket
        /// </summary>
        /// <returns></returns>
        public Socket getSocket()
        {
            return new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        }

        /// <summary>
        /// 得到服务端绑定的socket
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public Socket getServerSocket(string ip, int port)
        {
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // IPAddress.Parse accepts only an address literal, not a host name; the socket is
            // bound but not listening.
            socket.Bind(new IPEndPoint(IPAddress.Parse(ip), port));
            return socket;
        }

        /// <summary>
        /// 发送字符串
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="content"></param>
        public void sendString(Socket socket,string content)
        {
            byte[] data = Encoding.UTF8.GetBytes(content);
            socket.Send(data);
        }

        /// <summary>
        /// 接收字符串
        /// </summary>
        /// <param name="socket"></param>
        /// <returns></returns>
        public string receiveString(Socket socket)
        {
            byte[] data = new byte[1024];
            // A single Receive call blocks until data arrives and reads at most 1024 bytes, so
            // longer text comes back cut off; it returns 0 when the peer has closed, giving an
            // empty string.
            int count = socket.Receive(data);
            return Encoding.UTF8.GetString(data, 0, count);
        }

        /// <summary>
        /// 发送完成后关闭连接（调用者有最好直连接端口）
        /// </summary>
        /// <param name="content"></param>
        public void sendString(string content)
        {
            byte[] data = Encoding.UTF8.GetBytes(content);
            socket.Send(data);
            // The reply is discarded; this call only makes the method wait for the peer before
            // closing.
            receiveString();
            socket.Close();
        }

        /// <summary>
        /// 连接后等待数据的接收
        /// </summary>
        /// <returns></returns>
        public string receiveString()
        {
            byte[] data = new byte[1024];
            int count = socket.Receive(data);
            return Encoding.UTF8.GetString(data, 0, count);
        }

        /// <summary>
        /// 关闭链接
        /// </summary>
        public void closeSocket()
        {
            socket.Close();
        }

        /// <summary>
        /// 连接端口
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        public void connected(string ip, int port)
        {
            socket.Connect(new IPEndPoint(IPAddress.Parse(ip), port));
        }

        /// <summary>
        /// 传输一次数据
        /// 成功原回true 失败return false
        /// </summary>
        /// <returns></returns>
        public bool OnceSend(string data)
        {
            try
            {
                socket = getSocket();
                // This overload also resolves host names, unlike connected.
                socket.Connect(ip, port);
                sendString(data);
                return true;
            }
            catch (Exception e)
            {
                // Any failure in connecting, sending or receiving ends here as false.
                return false;
            }
        }
    }
}
