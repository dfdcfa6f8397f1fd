using System;
using XDOP.DataTypes;

namespace XDOP.General
{
    /// <summary>
    /// Wrapper for System.Net.Sockets.TcpClient that extends it by some functions from the 
    /// internal client socket
    /// </summary>
    internal class TCPClientEx : System.Net.Sockets.TcpClient
    {

        /// <summary>
        /// Initializes TCPClientEx
        /// </summary>
        public TCPClientEx()
            : base()
        {

        }

        /// <summary>
        /// Initializes TCPClientEx
        /// </summary>
        public TCPClientEx(String hostname, Int32 port)
            : base(hostname, port)
        {

        }

        /// <summary>
        /// Initializes TCPClientEx
        /// </summary>
        public TCPClientEx(System.Net.IPEndPoint localEP)
            : base(localEP)
        {

        }

        /// <summary>
        /// Initializes TCPClientEx
        /// </summary>
        public TCPClientEx(System.Net.Sockets.AddressFamily family)
            : base(family)
        {

        }

        /// <summary>
        /// Calls the Client.Available function of the underlying TcpClient
        /// </summary>
        /// <returns>The Client.Available value</returns>
        public int DataAvailable()
        {
            // Socket.Available is the number of bytes already received and ready to read; zero
            // does not mean the connection is closed.
            return Client.Available;
        }

        /// <summary>
        /// Closes and disposes of the TCPClientEx and the underlying client
        /// </summary>
        public void myClose()
        {
            Close();
            // Close already disposes the client, so this is a second dispose pass; the override
            // below must tolerate being reached more than once.
            Dispose(true);
        }

        /// <summary>
        /// Disposes of the TCPClientEx and the underlying client
        /// </summary>
        /// <param name="disposing">Whether closing is disconnecting or not</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // After the base dispose the underlying socket may already be gone, so it is only
            // closed when one is still set.
            if (Client != null)
            {
                Client.Close();
            }
        }

        /// <summary>
        /// Checks if the client is connected and the socket is still writable
        /// </summary>
        /// <returns>True if the client is connected, otherwise false</returns>
        public Boolean Connected()
        {
            if (!Active) { return false; }

            try
            {
                if (!Client.Connected){ return false; }

                
                // Waits up to 200000 microseconds (0.2 s) for the socket to become writable; a
                // false result is treated as disconnected.
                Boolean part1 = Client.Poll(200000, System.Net.Sockets.SelectMode.SelectWrite); //Send to see if still connected

                return (part1);
            }
            catch (Exception)
            {
                // Any failure while probing the socket, including use after dispose, is reported
                // as not connected rather than thrown.
                return false;
            }
        }
    }
}
