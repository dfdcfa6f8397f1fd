/*
 * Progress data passed to ProgessEvent: bytes copied and total bytes for the current file, plus
 * completed and total file counts. Byte values are read back scaled so that large totals fit in an
 * int range.
 */
using System;

namespace IXSANIX.Core.AccessFile
{
    /// <summary>
    /// 进度事件
    /// </summary>
    public class ProgressEventArgs: EventArgs
    {
        //当前进度字节数
        private long currentBytes;
        //总字节数共传进度
        private long totalBytes;
        //当前数，为防止文件过小导致同步复制启动的线程频率超出系统，改用同步关系到当前完成数
        private int currentNumber = 1;
        //总执行数
        private int totalNumber = 1;
        //倍数，主要针对总字节数过大的转换
        private long nMultiple = 1;
        /// <summary>
        /// 当前字节数
        /// </summary>
        public long CurrentBytes
        {
            // Divided by the factor last computed in the TotalBytes setter, so TotalBytes must be
            // set before CurrentBytes is read.
            get { return currentBytes / nMultiple; }
            set { currentBytes = value; }
        }
        /// <summary>
        /// 总字节数
        /// </summary>
        public long TotalBytes
        {
            get { return totalBytes / nMultiple; }
            set
            {
                //根据总字节数自动计算倍数进行缩放
                nMultiple = 1;
                long temp = value;
                // Divides by 2^20 until the value fits in Int32. For example, 5,368,709,120 bytes
                // gives a factor of 1,048,576, and TotalBytes then reads as 5120.
                while (temp > Int32.MaxValue)
                {
                    temp = temp / (0x100000);//1M
                    nMultiple = nMultiple * (0x100000);//1M
                }
                totalBytes = value;
            }
        }
        /// <summary>
        /// 当前文件编号
        /// </summary>
        public int CurrentNumber
        {
            get { return currentNumber; }
            set { currentNumber = value; }
        }
        /// <summary>
        /// 文件总数
        /// </summary>
        public int TotalNumber
        {
            get { return totalNumber; }
            set { totalNumber = value; }
        }
    }
}
