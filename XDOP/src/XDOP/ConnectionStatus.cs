using System;
using System.Runtime.CompilerServices;

namespace XDOP
{
    /// <summary>
    /// Represents the status of the connection.
    /// </summary>
    public class ConnectionStatus
    {
        #region Types

        /// <summary>
        /// ENUM for different states of connecting mechanism.
        /// </summary>
        public enum ConnectionStatusFlag
        {
            /// <summary>
            /// ENUM state, if device is not connected.
            /// </summary>
            NotConnected,

            /// <summary>
            /// ENUM state, if superordinate device try to connect. No message send (XDOP Connection State.
            /// </summary>
            ConnectionEstablished,

            /// <summary>
            /// send or receive data
            /// </summary>
            ConnectedToDevice,
            
            /// <summary>
            /// server or client was connected to device but aborted
            /// </summary>
            ConnectionDisturbed,

            /// <summary>
            /// purging connection to this device
            /// </summary>
            PurgingConnection,

            /// <summary>
            /// connection was aborted by user
            /// </summary>
            ConnectionAborted
        }

        public delegate void LastMessageSendChangedHandler(ConnectionStatus connectionStatus, DateTime lastSend);
        public delegate void LastMessageReceivedChangedHandler(ConnectionStatus connectionStatus, DateTime lastReceived);
        public delegate void ConnectionStatusFlagChangedHandler(ConnectionStatus connectionStatus, ConnectionStatusFlag newStatus);
        
        #endregion

        #region Fields

        /// <summary>
        /// Marker field to differentiate aborting connection
        /// </summary>
        internal bool SendAndReceiveWasAbortedBefore;

        /// <summary>
        /// Marker field to check, if first connection has already been tried
        /// </summary>
        internal bool InitialConnectionResetDone;

        #endregion

        #region Attributes

        /// <summary>
        /// The transport id this connection status is representing.
        /// </summary>
        private int MyTransportId;

        #endregion

        #region Events

        /// <summary>
        /// Wrapper for event LastMessageSendChangedHandler.
        /// </summary>
        private ConnectionStatus.LastMessageSendChangedHandler LastMessageSentChangedHandler;

        /// <summary>
        /// Event for change of the last send message.
        /// </summary>
        public event LastMessageSendChangedHandler LastMessageSentChanged
        {
            // The Synchronized attribute locks the instance while adding or removing, so
            // subscribers registered from several threads are not lost.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { LastMessageSentChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { LastMessageSentChangedHandler -= value; }
        }

        /// <summary>
        /// Attribut which contain the Date and the Time of the last sent message.
        /// </summary>
        private DateTime MyLastMessageSent;

        /// <summary>
        /// Property for the Date and the Time of the last send message.
        /// </summary>
        public DateTime LastMessageSent
        {
            // Handlers run on the setter's thread, and they run on every assignment, even when the
            // time has not changed.
            set 
            {
                this.MyLastMessageSent = value;
                // The handler field is read twice without a local copy, so a handler removed
                // between the check and the call can make the call fail.
                if(this.LastMessageSentChangedHandler != null)
                    this.LastMessageSentChangedHandler(this, value);
            }
            get { return MyLastMessageSent; }
        }


        /// <summary>
        /// Wrapper for event LastMessageReceivedChangedHandler.
        /// </summary>
        private ConnectionStatus.LastMessageReceivedChangedHandler MyLastMessageReceivedChangedHandler;

        /// <summary>
        /// Event for change of the last received message.
        /// </summary>
        public event LastMessageReceivedChangedHandler LastMessageReceivedChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { MyLastMessageReceivedChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { MyLastMessageReceivedChangedHandler -= value; }
        }

        /// <summary>
        /// Attribut which contain the Date and the Time of the last received message.
        /// </summary>
        private DateTime MyLastMessageReceived;

        /// <summary>
        /// Property for the Date and the Time of the last received message.
        /// </summary>
        public DateTime LastMessageReceived
        {
            set 
            {
                this.MyLastMessageReceived = value;
                if(this.MyLastMessageReceivedChangedHandler != null)
                    this.MyLastMessageReceivedChangedHandler(this, value);
            }
            get { return MyLastMessageReceived; }
        }

        /// <summary>
        /// Attribute which contain the connection status.
        /// </summary>
        private ConnectionStatusFlag MyStatus;

        /// <summary>
        /// Wrapper for event ConnectionStatusFlagChangedHandler.
        /// </summary>
        private ConnectionStatus.ConnectionStatusFlagChangedHandler MyConnectionStatusFlagChangedHandler;

        /// <summary>
        /// Event for change of the connection status flag.
        /// </summary>
        public event ConnectionStatusFlagChangedHandler ConnectionStatusFlagChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { MyConnectionStatusFlagChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { MyConnectionStatusFlagChangedHandler -= value; }
        }

        /// <summary>
        /// Property for the connection status.
        /// </summary>
        public ConnectionStatusFlag Status
        {
            // Unlike the timestamps, the status event only fires when the value really changes, so
            // assigning the same flag twice raises nothing.
            set
            {
                if(MyStatus != value)
                {
                    this.MyStatus = value;
                    if(this.MyConnectionStatusFlagChangedHandler != null)
                        this.MyConnectionStatusFlagChangedHandler(this, value);
                }
            }
            get { return MyStatus; }
        }


        #endregion

        /// <summary>
        /// The initial flag is stored straight into the field, so no status-changed event fires for
        /// it.
        /// </summary>
        public ConnectionStatus(ConnectionStatusFlag statusFlag, int transportId)
        {
            this.MyTransportId = transportId;
            this.MyStatus = statusFlag;
        }

        public int TransportId
        {
            get { return MyTransportId; }
        }
    }
}
