/*
 * Carries one received frame or one send outcome to event handlers, with mdate set to the local
 * time of construction.
 */
using System;

namespace SolroRio.Net
{
    /// <summary>
    /// 数据结构
    /// </summary>
    public class DataInfo
    {
        /// <summary>
        /// 收到数据的客户端IP地址
        /// </summary>
        public string ClientIP;
        /// <summary>
        /// 收到数据流的索引值
        /// </summary>
        public int DataIndex;
        /// <summary>
        /// 收到数据流的内存
        /// </summary>
        public byte[] Original_Buff;
        /// <summary>
        /// ResultCode
        /// </summary>
        public int ResultCode;
        /// <summary>
        /// 收到数据的时间
        /// </summary>
        public DateTime mdate;
        /// <summary>
        /// Set only by the framing constructor; the others leave it empty.
        /// </summary>
        public string ParentPort = string.Empty;

        /// <summary>
        /// Used for framed data: ResultCode stays 0 and ClientIP is stored unchanged.
        /// </summary>
        public DataInfo(string clientIP, byte[] bytes, int index, string strPort)
        {
            ParentPort = strPort;
            ClientIP = clientIP;
            Original_Buff = bytes;
            DataIndex = index;
            mdate = System.DateTime.Now;
        }

        public DataInfo(string clientIP, int port, byte[] bytes, int index, int resultCode)
        {
            // Joins host and port with a colon, so "host" and 7000 give "host:7000"; ParentPort
            // stays empty.
            ClientIP = clientIP + ":" + port;
            Original_Buff = bytes;
            ResultCode = resultCode;
            mdate = System.DateTime.Now;
            DataIndex = index;
        }

        public DataInfo(string clientIPport, string pmsgid, int index, int resultCode)
        {
            // Appends a message id to an endpoint string, so "host:7000" and "42" give
            // "host:7000:42"; no data buffer is kept.
            ClientIP = clientIPport + ":" + pmsgid;
            Original_Buff = null;
            ResultCode = resultCode;
            mdate = System.DateTime.Now;
            DataIndex = index;
        }

        public DataInfo()
        {
        }
    }
}
