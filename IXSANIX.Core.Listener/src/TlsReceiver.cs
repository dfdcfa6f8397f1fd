/*
 * Reassembles TLS payloads into packets separately for each client and dispatches each packet as a
 * TlsConnection through the owning server. Data arrives through AddPackData keyed by the client IP
 * string and is appended to that client's buffer. The buffer is then cut into packets using the
 * same 8-byte header as the plain receiver: a command code followed by a body length. ReleasePack
 * discards a client's buffer when its session ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TLSCommon;
using TLSedanxian;


namespace IXSANIX.Core.Listener
{
    public class TlsReceiver
    {
        /// <summary>
        /// tls服务
        /// </summary>
        TcpServerBase tlsServer;
        EDANTLS tlsClient;
        /// <summary>
        /// Holds one buffer of pending bytes per client IP. An entry is removed when its buffer is
        /// fully consumed, when it carries a negative length or when the client disconnects, so
        /// only clients with partial data keep one.
        /// </summary>
        Dictionary<string, List<byte>> listPacks = new Dictionary<string, List<byte>>();
        public TlsReceiver(TcpServerBase braletiaTlsServer, EDANTLS braletiaTlsClient)
        {
            tlsServer = braletiaTlsServer;
            tlsClient = braletiaTlsClient;
        }

        public void AddPackData(string strIP, byte[] data)
        {
            List<byte> pack;
            if (!listPacks.ContainsKey(strIP))
            {
                pack = new List<byte>();
                listPacks.Add(strIP, pack);
            }
            else
            {
                pack = listPacks[strIP];
            }
            pack.AddRange(data);

            MakePack(strIP);
        }

        private void MakePack(string strIP)
        {
            if (!listPacks.ContainsKey(strIP))
            {
                return;
            }
            List<byte> pack = listPacks[strIP];

            if (pack.Count < 8)
            {
                return;
            }

            // Bytes 4–7 give the body length. A negative length silently drops everything buffered
            // for this client, and the next data from that client starts a new buffer.
            int packLength = BitConverter.ToInt32(new byte[] { pack[4], pack[5], pack[6], pack[7] }, 0);
            if (packLength < 0)
            {
                listPacks.Remove(strIP);
                return;
            }
            if (pack.Count - 8 < packLength)
            {
                return;
            }

            byte[] singlePack = new byte[8 + packLength];
            Array.Copy(pack.ToArray(), singlePack, 8 + packLength);

            pack.RemoveRange(0, singlePack.Count());

            // Removing the empty entry before dispatch makes the recursive call below return at
            // its first check.
            if (pack.Count == 0)
            {
                listPacks.Remove(strIP);
            }

            DispatchPack(strIP, singlePack);

            MakePack(strIP);
        }

        private void DispatchPack(string strIP, byte[] btSinglePack)
        {
            ReceivePack pack = new ReceivePack();
            pack.ClientIP = strIP;

            byte[] cmdByte = new byte[] { btSinglePack[0], btSinglePack[1], btSinglePack[2], btSinglePack[3] };
            pack.Cmd = (CmdType)BitConverter.ToInt32(cmdByte, 0);

            pack.Data = new Byte[btSinglePack.Length - 8];
            Array.Copy(btSinglePack, 8, pack.Data, 0, pack.Data.Length);

            // The reply goes through the TLS object to pack.ClientIP, so it reaches the client
            // that sent this packet.
            UIConnection connection = new TlsConnection(tlsClient);
            connection.Pack = pack;
            tlsServer.DispatchPack(connection);
        }

        public void ReleasePack(string strIP)
        {
            if (listPacks.ContainsKey(strIP))
            {
                listPacks.Remove(strIP);
            }
        }
    }
}
