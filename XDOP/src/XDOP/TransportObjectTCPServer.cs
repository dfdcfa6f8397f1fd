using System;
using System.Net.Sockets;
using log4net;
using log4net.Config;
using GeneralSources.Logging;
using System.Threading;

namespace XDOP
{
    /// <summary>
    /// Represents the transport object for TCP/IP connections
    /// </summary>
    public class TransportObjectTCPServer : ITransportObject
    {
        private log4net.ILog logger;

        private TcpListener MyListener;
        private ConnectionParameterTCP MyParameter;
        private TcpClient MyClient;
        private NetworkStream MyStream;
        private Boolean abortAccept = false;
        private Thread MyAcceptThread;

        /// <summary>
        /// Creates a new TransportObjectTCP
        /// </summary>
        public TransportObjectTCPServer()
        {
            logger = Logger.GetLogger(typeof(TransportObjectTCPServer));
        }

        #region properties

        /// <summary>
        /// Gets the type name of this connection object
        /// </summary>
        /// <returns>The name of the connection type of this transport object</returns>
        public string ConnectionType
        {
            get { return "TCP"; }
        }

        /// <summary>
        /// Gets the connection parameter of this connection object
        /// </summary>
        /// <returns>the connectionParameter</returns>
        public ConnectionParameterTCP TCPParameter
        {
            get { return MyParameter; }
            set { MyParameter = value; }
        }

        /// <summary>
        /// Gets the connection parameter of this connection object
        /// </summary>
        /// <returns>the connectionParameter</returns>
        public string Parameter
        {
            get { return MyParameter.ToString(); }
        }

        #endregion

        #region Connection Management

        /// <summary>
        /// Sends the specified message
        /// </summary>
        /// <param name="UTF8_Message">The UTF8 encoded message to send</param>
        public void Send(Byte[] UTF8_Message)
        {
            // Sending before a client has connected is silently ignored rather than raising an
            // error.
            if (MyClient == null)
            {
                return;
            }

            try
            {
                // Write blocks until the whole buffer has been handed to the socket; Flush makes
                // the send complete before this method returns.
                MyStream.Write(UTF8_Message, 0, UTF8_Message.Length);
                MyStream.Flush();
            }
            catch (ObjectDisposedException ode)
            {
                logger.Error(ode);
                throw new ConnectionException(ConnectionException.ErrorCodes.ObjectDisposed, "Send failed", ode);
            }
            catch (System.IO.IOException ioe)
            {
                logger.Error(ioe);
                // IO failures get the same ObjectDisposed code as a disposed stream, so callers
                // can treat both as a lost connection.
                throw new ConnectionException(ConnectionException.ErrorCodes.ObjectDisposed, "Send failed", ioe);
            }
            catch (Exception e)
            {
                logger.Error(e);
                throw new ConnectionException("Send failed", e);
            }
        }

        /// <summary>
        /// Receives an incoming message
        /// </summary>
        /// <returns>A byte[] representing the received message (can contain several messages)</returns>
        public byte[] Receive()
        {
            if (MyClient == null)
            {
                // Without a client the method sleeps 50 ms and returns an empty array, so a
                // polling loop does not spin at full speed while waiting for a client.
                Thread.Sleep(50);
                return new Byte[] { };
            }

            if (!IsOpen())
            {
                throw new ConnectionException("Connection must first be opened");
            }

            byte[] array;
            try
            {
                // The buffer is sized from the bytes already queued, so one call returns at most
                // what had arrived, and that may contain several messages or part of one.
                int availableBytes = MyClient.Available;
                if (availableBytes == 0)
                {
                    Thread.Sleep(50);
                    return new Byte[] { };
                }

                array = new byte[availableBytes];

                int numb = MyStream.Read(array, 0, array.Length);

                // A zero-byte read means the peer has closed its side; an empty array is returned
                // instead of the empty buffer.
                if (numb == 0)
                {
                    return new Byte[] { };
                }
                if (numb < array.Length)
                {
                    Array.Resize(ref array, numb);
                }
            }
            catch (SocketException se)
            {
                this.logger.Error(se);
                throw new ConnectionException(ConnectionException.ErrorCodes.ObjectDisposed, "Error accessing socket", se);
            }
            catch (ObjectDisposedException ode)
            {
                this.logger.Error(ode);
                throw new ConnectionException(ConnectionException.ErrorCodes.ObjectDisposed, "Either socket or StreamReader has been closed", ode);
            }
            catch (System.IO.IOException ioe)
            {
                this.logger.Error(ioe);
                throw new ConnectionException(ConnectionException.ErrorCodes.ObjectDisposed, "IO failure", ioe);
            }

            return array;
        }

        /// <summary>
        /// Opens the connection to the specified host
        /// </summary>
        public void Open()
        {            
            try
            {
                // A second Open on a connection that is already open has no effect, so no second
                // listener is bound to the same port.
                if (IsOpen() || MyListener != null) return;

                MyListener = new TcpListener(MyParameter.Address, MyParameter.Port);
                MyListener.Start();
                // The connection is marked open once the listener runs, even though no client has
                // been accepted yet.
                MyParameter.IsConnectionOpen = true;
                abortAccept = false;

                // Accepting runs on a separate thread, so Open returns at once; IsOpen stays false
                // until a client arrives.
                MyAcceptThread = new Thread(new ThreadStart(this.AcceptClient));
                MyAcceptThread.Start();
            }
            catch (InvalidCastException ice)
            {
                this.logger.Error(ice);
                throw new InvalidArgumentException("expected TCPConnectionParameter", ice);
            }
            catch (ArgumentNullException ane)
            {
                this.logger.Error(ane);
                throw new InvalidArgumentException("Address parameter is null", ane);
            }
            catch (ArgumentOutOfRangeException aoore)
            {
                logger.Error(aoore);
                throw new InvalidArgumentException("Port parameter is out of range", aoore);
            }
            catch (SocketException se)
            {
                logger.Error(se);
                throw new ConnectionException(ConnectionException.ErrorCodes.ObjectDisposed, se.Message);
            }
            catch (ObjectDisposedException ode)
            {
                logger.Error(ode);
                throw new ConnectionException(ConnectionException.ErrorCodes.ObjectDisposed, ode.Message);
            }
        }

        /// <summary>
        /// Drops the current client; the accept thread goes on to take the next one, and a new
        /// accept thread is started only where it has ended, so only one client is served at a time.
        /// </summary>
        public void acceptnewOne()
        {
            if (MyClient != null)
            {
                MyClient.Close();
            }
            MyClient = null;
            if (MyAcceptThread == null || !MyAcceptThread.IsAlive)
            {
                MyAcceptThread = new Thread(new ThreadStart(this.AcceptClient));
                MyAcceptThread.Start();
            }

        }
        private void AcceptClient()
        {

            try
            {
                while(!abortAccept){
                    Console.WriteLine("start accept");
                    Boolean found  = false;

                    while (!found)
                    {
                        // Pending is polled every 300 ms instead of a blocking accept, so the
                        // thread can notice abortAccept and leave when the connection is closed.
                        if (MyListener.Pending())
                        {

                            MyClient = MyListener.AcceptTcpClient();

                            // Get a stream object for reading and writing
                            MyStream = MyClient.GetStream();

                            Console.WriteLine("accepted!");
                            found = true;
                        }
                        else
                        {
                            Thread.Sleep(300);
                        }
                        if (abortAccept)
                        {
                            Console.WriteLine("end accept");
                            return;
                        }
                    }
                    

                    Console.WriteLine("end accept");
                }
                
            }
            catch (Exception ecp)
            {
                Console.WriteLine(ecp.StackTrace);

            }
            Console.WriteLine("end accept");
            return;
        }
        /// <summary>
        /// Gets a value indication of the connection state
        /// </summary>
        /// <returns>Returns true if the connection is open, otherwise false</returns>
        public bool IsOpen()
        {
            // Open only when both a listener exists and a client has been accepted.
            if (MyListener == null || MyClient ==null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Closes the current connection
        /// </summary>
        public void Close()
        {
            // The flag is set before the listener stops, so the accept thread exits on its next
            // check instead of polling a stopped listener.
            abortAccept = true;
            if (MyClient != null)
            {
                MyClient.Close();
            }
            if (MyListener != null)
            {
                MyListener.Stop();
            }

            MyListener = null;
            MyClient = null;
            MyStream = null;
            // Close expects MyParameter to be set; it runs even if Open was never called.
            MyParameter.IsConnectionOpen = false;
        }

        /// <summary>
        /// Determines if a message is available
        /// </summary>
        /// <returns>True if a message is available; otherwise false</returns>
        public bool IsDataAvailable()
        {
            if (MyClient==null)
            {
                return false;
            }

            return !(MyClient.Available == 0);
            
        }
        #endregion

    }
}
