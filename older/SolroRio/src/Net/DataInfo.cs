using System;

namespace SolroRio.Net
{
    /// <summary>
    /// Carries one message from a connection to the server events, along with its source and
    /// creation time.
    /// </summary>
    public class DataInfo
    {
        /// <summary>
        /// 当前连接客户端IP
        /// </summary>
        public string ClientIP;
        /// <summary>
        /// Original data of byte for communication
        /// 原始交互的数组数据
        /// 此数据是不GB2312字符集编码的byte[]
        /// </summary>
        public byte[] Original_Buff;

        /// <summary>
        /// 连接当前运行的索引
        /// </summary>
        public int DataIndex;
        /// <summary>
        /// 当前系统时间
        /// </summary>
        public DateTime mdate;

        /// <summary>
        /// 扩展为主界面或Moniter界面提供参数显示
        /// 返回码:0x303,为体温结果
        /// 返回码:0x307,为基本信息
        /// 返回码:0x308,为报警信息
        /// 返回码:0x409,为新生儿基本信息
        /// 返回码:0x408,心率
        /// 返回码:0307,为体重信息
        /// </summary>
        public int ResultCode;


        /// <summary>
        /// 原始交互的数组数据,此数据是不GB2312字符集编码的byte[]
        /// </summary>
        /// <param name="clientIP"> 当前连接客户端IP</param>
        /// <param name="bytes">原始交互的数组数据,此数据是不GB2312字符集编码的byte[]</param>
        /// <param name="index">index	连接当前运行的索引</param>
        public DataInfo(string clientIP, byte[] bytes, int index)
        {
            ClientIP = clientIP;
            this.Original_Buff = bytes;
            DataIndex = index;
            // This is the time the object was created, which stands in for the receive time.
            // ResultCode stays 0 with this constructor.
            mdate = DateTime.Now;
        }


        /// <summary>
        /// 原始交互的数组数据,此数据是不GB2312字符集编码的byte[]
        /// </summary>
        /// <param name="clientIP"> 当前连接客户端IP</param>
        /// <param name="port"> 当前端口号</param>
        /// <param name="bytes">原始交互的数组数据,此数据是不GB2312字符集编码的byte[]</param>
        /// <param name="index">index	连接当前运行的索引</param>
        /// <param name="resultCode">扩展为主界面或Moniter界面提供参数显示</param>
        public DataInfo(string clientIP, int port, byte[] bytes, int index, int resultCode)
        {
            // The IP and port are joined here, so a client IP of "host" and port 5000 give
            // "host:5000". The other constructor stores clientIP exactly as passed.
            ClientIP = clientIP + ":" + port;
            this.Original_Buff = bytes;
            this.ResultCode = resultCode;
            mdate = DateTime.Now;
            DataIndex = index;
        }

        /// <summary>
        ///  初始化DataInfo，预防对象实例化为Null
        /// </summary>
        public DataInfo()
        {

        }
    }

}
