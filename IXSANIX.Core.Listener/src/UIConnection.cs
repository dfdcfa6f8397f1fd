/*
 * Abstract reply channel that carries the received Pack. Subclasses send bytes over plain TCP or
 * TLS, and WriteInt32 and WriteString are built on top of WriteBuffer.
 */
using System;
using System.Text;

using System.Net.Sockets;

namespace IXSANIX.Core.Listener
{
    public abstract class UIConnection
    {
        public ReceivePack Pack { get; set; }

        public abstract void WriteBuffer(Byte[] buffer, int length);

        public abstract void WriteBuffer(Byte[] buffer, int length, int packageSize);

        public abstract void Close();

        public void WriteInt32(int value)
        {
            // Sends the four BitConverter bytes in the machine's byte order, matching how the
            // receivers decode header fields.
            WriteBuffer(System.BitConverter.GetBytes(value), 4);
        }

        public void WriteString(string str)
        {
            // A null or empty string writes nothing at all.
            if (str == null || str.Length == 0)
            {
                return;
            }
            Byte[] Buffer = System.Text.Encoding.ASCII.GetBytes(str);
            WriteBuffer(Buffer, str.Length);
        }
    }
}
