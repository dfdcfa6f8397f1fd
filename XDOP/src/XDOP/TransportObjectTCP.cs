/*
 * Carries XDOP traffic over one TCP connection. Open connects to the address and port in
 * TCPParameter. Send writes whole buffers, and Receive polls without blocking for long. Close
 * tears the connection down and recreates the client so that the same object can be opened again.
 * getTCPXDOPComs expands a single port or a port range into unconnected transports. Socket,
 * disposal and IO failures surface as ConnectionException, which is the type the receiver loop
 * catches to mark a connection as aborted or disturbed.
 */
using System;
using System.Threading;
using System.Net.Sockets;
using System.Collections.Generic;
using XDOP.General;
using log4net;

namespace XDOP
{
    /// <summary>
    /// TCP/IP Transportklasse
    /// </summary>
    public class TransportObjectTCP : ITransportObject
    {
        /// <summary>
        /// Replaced by a fresh TCPClientEx in Close, so an instance can be reopened after closing.
        /// </summary>
        private TCPClientEx MyClient;
        /// <summary>
        /// Null until Open succeeds and again after Close; Send and Receive reach it only after
        /// their connection checks.
        /// </summary>
        private NetworkStream MyStream;
        private ILog logger;
        /// <summary>
        /// Supplies address and port for Open and the text for Parameter; it starts unset, so it
        /// must be assigned before either is used.
        /// </summary>
        private ConnectionParameterTCP MyParameter;

        public XDOP.ConnectionParameterTCP TCPParameter
        {
            get { return MyParameter; }
            set
            {
                // Changing the endpoint is refused while connected, because the open stream
                // belongs to the old address and port.
                if (this.IsOpen())
                {
                    throw new Exception("only allowed if not connected!");
                }
                this.MyParameter = value;
            }
        }

        #region ITransportClient-Members

        public string Parameter
        {
            get
            {
                return this.MyParameter.ToString();
            }
        }

        /// <summary>
        /// The client is created here but not connected; Open connects it once TCPParameter is set.
        /// </summary>
        public TransportObjectTCP()
        {
            this.MyClient = new TCPClientEx();
            this.MyStream = null;
            this.logger = GeneralSources.Logging.Logger.GetLogger(typeof(TransportObjectTCP));
        }

        public string ConnectionType
        {
            get { return "TCP"; }
        }

        /// <summary>
        /// Writes the whole buffer and flushes it so the message leaves at once; any failure is
        /// logged and rethrown as ConnectionException with the cause attached.
        /// </summary>
        public void Send(byte[] UTF8_Message)
        {
            if(!this.MyClient.Connected())
            {
                throw new ConnectionException("Not connected");
            }

            try
            {
                this.MyStream.Write(UTF8_Message, 0, UTF8_Message.Length);
                this.MyStream.Flush();
            }
            catch (Exception e)
            {
                this.logger.Error(e);
                throw new ConnectionException("Send failed", e);
            }
        }

        /// <summary>
        /// When nothing is buffered it waits 50 ms, checks once more and then returns an empty
        /// array, which the receiver loop treats as no data yet rather than as an error.
        /// </summary>
        public byte[] Receive()
        {
            if (!IsOpen())
            {
                throw new ConnectionException("Connection must first be opened");
            }

            byte[] bytes_to_read;
            try
            {   
                int bytes_available = this.MyClient.DataAvailable();
                if (bytes_available == 0)
                {
                    Thread.Sleep(50);
                    bytes_available = this.MyClient.DataAvailable();
                    if (bytes_available == 0)
                    {
                        return (new byte[0]);
                    }
                }
                // Sized to what DataAvailable reported, so one call never returns more than was
                // waiting at that moment.
                bytes_to_read = new byte[bytes_available];
                // Read may return fewer bytes than requested, so the array is trimmed to the count
                // actually read.
                int bytesRead = this.MyStream.Read(bytes_to_read, 0, bytes_to_read.Length);
                // A zero-byte read is reported like no data, as an empty array.
                if (bytesRead == 0)
                {

                    return (new byte[0]);
                }
                if (bytesRead < bytes_to_read.Length)
                {
                    Array.Resize(ref bytes_to_read, bytesRead);
                }
            }
            catch (SocketException e)
            {
                // All three failure kinds are logged and wrapped so callers handle only
                // ConnectionException.
                this.logger.Error(e);
                throw new ConnectionException("Error accessing socket", e);
            }
            catch (ObjectDisposedException e)
            {
                this.logger.Error(e);
                throw new ConnectionException("Either socket or StreamReader has been closed", e);
            }
            catch (System.IO.IOException e)
            {
                this.logger.Error(e);
                throw new ConnectionException("IO failure", e);
            }
            
            return (bytes_to_read);
        }

        /// <summary>
        /// Transports are equal when their TCP parameters are equal; an instance without parameters
        /// equals nothing, itself included.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return (false);
            }
            if (!(obj is TransportObjectTCP))
            {
                return (false);
            }
            if (this.TCPParameter == null)
            {
                return (false);
            }
            return (this.TCPParameter.Equals(((TransportObjectTCP)obj).TCPParameter));
        }

        public override int GetHashCode()
        {
            return (this.logger.GetHashCode());
        }
        #endregion

        #region ITransportClient-Members

        /// <summary>
        /// Disables Nagle batching with NoDelay so short messages are sent without waiting, then
        /// takes the stream and flags the parameters as open. Argument errors become
        /// InvalidArgumentException; socket and disposal errors become ConnectionException with
        /// code ObjectDisposed.
        /// </summary>
        public void Open()
        {
            try
            {
                this.MyClient.Connect(this.MyParameter.Address, this.MyParameter.Port);
                this.MyClient.NoDelay = true;
                this.MyStream = this.MyClient.GetStream();
                this.MyParameter.IsConnectionOpen = true;
            }
            catch (InvalidCastException e)
            {
                this.logger.Error((e));
                throw new InvalidArgumentException("expected TCPConnectionParameter", e);
            }
            catch (ArgumentNullException e)
            {
                this.logger.Error((e));
                throw new InvalidArgumentException("Address parameter is null", e);
            }
            catch (ArgumentOutOfRangeException e)
            {
                this.logger.Error((e));
                throw new InvalidArgumentException("Port parameter is out of range", e);
            }
            catch (SocketException e)
            {
                this.logger.Error((e));
                throw new ConnectionException(ConnectionException.ErrorCodes.ObjectDisposed, e.Message);
            }
            catch (ObjectDisposedException e)
            {
                this.logger.Error((e));
                throw new ConnectionException(ConnectionException.ErrorCodes.ObjectDisposed, e.Message);
            }
        }

        /// <summary>
        /// Follows the client's own connected state, not the IsConnectionOpen flag on the
        /// parameters.
        /// </summary>
        public bool IsOpen()
        {
            return this.MyClient.Connected();
        }

        public bool IsDataAvailable()
        {
            if(!IsOpen())
            {
                throw new ConnectionException("Not connected");
            }

            try
            {
                return (this.MyClient.DataAvailable() != 0);
            }
            catch (Exception e)
            {
                this.logger.Error((e));
                throw new ConnectionException("Data lookup failed",e);
            }
        }

        /// <summary>
        /// A positive Port yields exactly one transport; otherwise one is made for each port from
        /// StartPort to EndPort inclusive, e.g. 5000 to 5002 gives three, and an EndPort below
        /// StartPort gives an empty list.
        /// </summary>
        public static List<ITransportObject> getTCPXDOPComs(ConnectionParameterTCP parameter)
        {
            List<ITransportObject> ret = new List<ITransportObject>();
            //immerhin müssen wir die Engine auch vorher initialisiert haben...
            ProtocolEngine pe = ProtocolEngine.GetInstance();
            List<int> ports;

            if (parameter.Port > 0)
            {
                ports = new List<int>();
                ports.Add(parameter.Port);
            }
            else
            {
                ports = new List<int>();
                for (int i = parameter.StartPort; i <= parameter.EndPort; i++)
                {
                    ports.Add(i);
                }
            }

            foreach (int port in ports)
            {
                ConnectionParameterTCP new_con = new ConnectionParameterTCP(parameter.Address, port);
                
                TransportObjectTCP newTrans = new TransportObjectTCP();
                newTrans.TCPParameter = new_con;
                ret.Add(newTrans);
            }

            return (ret);
        }
            
        /// <summary>
        /// Failures are only logged, so closing a transport that was never opened does not throw.
        /// </summary>
        public void Close()
        {
            try
            {
                this.MyStream.Close();
                this.MyStream = null;
                this.MyClient.myClose();
                this.MyParameter.IsConnectionOpen = false;
                // recreate the client
                this.MyClient = new TCPClientEx();
            }
            catch (Exception e)
            {
                this.logger.Error("closing tcp client failed: ", e);
            }
        }
        #endregion
    }
}
