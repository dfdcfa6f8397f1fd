/*
 * Writes replies directly to a plain client's NetworkStream, which is the same stream its
 * TcpReceiver reads from.
 */
using System.Net.Sockets;

namespace IXSANIX.Core.Listener
{
    class UClrConnection : UIConnection
    {
        NetworkStream m_NetwordStreamRef;
        public UClrConnection(NetworkStream network_stream)
        {
            NetwordStreamRef = network_stream;
        }

        NetworkStream NetwordStreamRef
        {
            get { return m_NetwordStreamRef; }
            set { m_NetwordStreamRef = value; }
        }

        public override void WriteBuffer(byte[] buffer, int length)
        {
            // When the stream is not writable, for example after Close, the write is skipped
            // without an error.
            if (NetwordStreamRef != null && NetwordStreamRef.CanWrite)
            {
                NetwordStreamRef.Write(buffer, 0, length);
            }

        }

        public override void WriteBuffer(byte[] buffer, int length, int packageSize)
        {
            if (NetwordStreamRef != null && NetwordStreamRef.CanWrite)
            {
                // Writes length/packageSize full chunks and then the remainder. For example,
                // length 1200 with packageSize 512 writes 512, then 512, then 176. When length is
                // an exact multiple of packageSize, the last write has zero bytes.
                for (int i = 0; i < length / packageSize; i++)
                {
                    NetwordStreamRef.Write(buffer, packageSize * i, packageSize);
                }
                NetwordStreamRef.Write(buffer, packageSize * (length / packageSize), length - packageSize * (length / packageSize));
            }
        }
        public override void Close()
        {
            // Closes the client stream that TcpReceiver is also reading.
            NetwordStreamRef.Close();
        }
    }

}
