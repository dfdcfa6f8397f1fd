using System;

namespace XDOP
{
   /// <summary>
   /// A byte transport that the protocol layer uses. Calls report failure by throwing, not through
   /// return values.
   /// </summary>
   public interface ITransportObject
    {
        String ConnectionType
        {
            get;
        }
        /// <returns>Send data to other connection device.Exceprion if sending fails!</returns>
        void Send(Byte[] UTF8_Message);

        /// <returns>Reads Data from connection or waits for input data if there is currently no data. Must only "wait"  1-2 seconds then it must return empty string, if there is no data.Exception if Reading fails!</returns>
        Byte[] Receive();

        /// <returns>opens Connection.Exceprion if opening fails!</returns>
        void Open();

        /// <returns>Returns true if connection is open and data could be send/received. Exception if call fails!</returns>
        bool IsOpen();

        /// <returns>closes Connection.Exceprion if closing fails!</returns>
        void Close();

        /// <returns>Provides live information if IXDOPCom has some bytes in receive buffer.Exceprion if check fails!</returns>
        bool IsDataAvailable();

        String Parameter
        {
            get;
        }
        
    }
}
