/*
 * Reassembles a byte stream for each client key into frames made of a 4-byte command, a 4-byte
 * payload length and the payload. It then passes each complete frame to the server as a
 * ReceivePack. Incoming chunks are appended to that key's buffer, and MakePack repeatedly cuts
 * complete frames off the front. Partial data stays buffered until more bytes arrive or
 * ReleasePack discards it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IXSANIX.Core.Listener
{
    public class ReceivePackParser
    {
        private TcpServerBase server; 
        /// <summary>
        /// One growing byte buffer per client key; a key exists only while it holds unparsed bytes.
        /// </summary>
        private Dictionary<string, List<byte>> packs = new Dictionary<string, List<byte>>();
        public ReceivePackParser(TcpServerBase server)
        {
            this.server = server;
        }

        public void ReceivePack(string strIP, byte[] data)
        {
            AddPackData(strIP, data);
        }
        public void ReleasePack(string strIP)
        {
            if (packs.ContainsKey(strIP))
            {
                packs.Remove(strIP);
            }
        }
        private void AddPackData(string strIP, byte[] data)
        {
            List<byte> pack = null;
            if (!packs.ContainsKey(strIP))
            {
                pack = new List<byte>();
                packs.Add(strIP, pack);
            }
            else
            {
                pack = packs[strIP];
            }
            pack.AddRange(data);
            MakePack(strIP);
        }
        private void MakePack(string strIP)
        {
            if (!packs.ContainsKey(strIP))
            {
                return;
            }
            var pack = packs[strIP];
            // Both header fields must be present before the length can be read.
            if (pack.Count() < 8)
                return;
            int i32Len = BitConverter.ToInt32(new byte[] { pack[4], pack[5], pack[6], pack[7] }, 0);
            // A negative length discards the whole buffer for that key, since no frame boundary
            // can be found in it.
            if (i32Len < 0 || i32Len > int.MaxValue - 8)
            {
                packs.Remove(strIP);
                return;
            }
            // Example: a length of 3 needs 11 bytes; with 15 buffered, 11 form the frame and 4
            // stay for the next pass.
            if (pack.Count() < 8 + i32Len)
                return;

            var btSinglePack = new byte[8 + i32Len];
            Array.Copy(pack.ToArray(), btSinglePack, 8 + i32Len);

            pack.RemoveRange(0, btSinglePack.Count());
            // The key is removed once empty, so the next chunk for this client starts a fresh
            // buffer.
            if (pack.Count() == 0)
                packs.Remove(strIP);

            DispatchPack(strIP, btSinglePack);
            // Recursion keeps cutting frames until the buffer is empty or holds only an incomplete
            // frame.
            MakePack(strIP);
        }
        private void DispatchPack(string strIP, byte[] btSinglePack)
        {
            ReceivePack singlePack = new ReceivePack();
            singlePack.ClientIP = strIP;

            // The first four bytes are read as the command and bytes 4 to 7 were the length, so
            // the payload starts at offset 8.
            var btCmd = new byte[] { btSinglePack[0], btSinglePack[1], btSinglePack[2], btSinglePack[3] };
            singlePack.Cmd = (CmdType)BitConverter.ToInt32(btCmd, 0);

            singlePack.Data = new byte[btSinglePack.Count() - 8];
            Array.Copy(btSinglePack, 8, singlePack.Data, 0, singlePack.Data.Count());

            server.DispatchPack(singlePack);
        }
    }
}
