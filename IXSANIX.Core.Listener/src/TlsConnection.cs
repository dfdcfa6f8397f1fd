/*
 * Sends replies to a TLS client through the TLS server object, addressing the client by the
 * ClientIP in Pack. Pack must therefore be set before any write or Close.
 */
using System;
using System.Linq;



namespace IXSANIX.Core.Listener
{
    class TlsConnection:UIConnection
    {
        private TLSedanxian.EDANTLS tlsServer;
        public TlsConnection(TLSedanxian.EDANTLS server)
        {
            tlsServer = server;
        }

        public override void WriteBuffer(byte[] buffer, int length)
        {
            // A null buffer, a zero length or a length longer than the buffer sends nothing and
            // raises no error.
            if (buffer == null || length == 0 || buffer.Count() < length)
            {
                return;
            }

            byte[] temp_buffer = new byte[length];
            Array.Copy(buffer, temp_buffer, length);

            tlsServer.SendDataByIdentifyIP(Pack.ClientIP, temp_buffer);
        }

        public override void WriteBuffer(byte[] buffer, int length, int packageSize)
        {
            if (buffer == null || length == 0 || buffer.Count() < length)
            {
                return;
            }

            // Both remainBytes and offset count the bytes already sent. Each pass sends the
            // smaller of packageSize and what is left; for example, length 1200 with packageSize
            // 512 sends 512, then 512, then 176.
            int remainBytes = 0;
            int offset = 0;
            while (remainBytes < length)
            {
                int wantWriteBytes = length - remainBytes > packageSize ? packageSize : length - remainBytes;
                byte[] temp_buffer = new byte[wantWriteBytes];
                Array.Copy(buffer, offset, temp_buffer, 0, wantWriteBytes);

                tlsServer.SendDataByIdentifyIP(Pack.ClientIP, temp_buffer);
                remainBytes += wantWriteBytes;
                offset += wantWriteBytes;
            }
        }
        public override void Close()
        {
            // Asks the TLS object to stop the session identified by this packet's client IP.
            tlsServer.StopTLS(Pack.ClientIP);
        }

    }
}
