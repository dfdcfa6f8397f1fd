/*
 * Reassembles framed messages from chunks of received bytes on a dedicated thread, and holds the
 * events and the idle-timeout check shared by the socket classes. Receivers hand each chunk to
 * AddNewData, which queues it under the queue's SyncRoot and signals AREvent. DataTransact then
 * wakes, drains the queue into its own byte list, drops any bytes before a headFlag byte and cuts
 * out spans ending in the two tailFlag bytes, raising OnSoceketDataReceive once per span. Bytes
 * with no tail yet stay in that list until more data arrives. Subclasses refresh lastBusyTicks,
 * which idleSccketCheck compares against para_timeout, and SetEndToThread ends the thread.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using SolroRio.Const;


namespace SolroRio.Net
{
    /// <summary>
    /// Socket 基类，全部Socket方法的基础实现所在
    /// </summary>
    public class BaseSocket
    {
        /// <summary>
        /// When set, the next idleSccketCheck call raises the timeout event no matter how recently
        /// the socket was busy.
        /// </summary>
        public bool ForceExitFlag = false;

        public string ParentPort = string.Empty;
        public bool loopCheck = true;
        /// <summary>
        /// DateTime ticks (100 ns units) of the last activity. It is set at construction and
        /// refreshed by subclasses on successful receives and sends, and idleSccketCheck measures
        /// idle time from it.
        /// </summary>
        protected long lastBusyTicks;
        private long nowTick;
        /// <summary>
        /// Idle limit in seconds, used by idleSccketCheck; subclass constructors overwrite the
        /// default of 6 with their argument.
        /// </summary>
        protected int para_timeout = 6;
        /// <summary>
        /// Receive buffer reused by every asynchronous receive; m_size is its length in bytes.
        /// </summary>
        protected byte[] m_buff;
        protected int m_size;
        public string strRemoteEndPoint;
        protected Socket m_socket;
        protected int rec_index;
        /// <summary>
        /// Keeps DataTransact looping; once SetEndToThread clears it, the thread returns within one
        /// 250 ms wait.
        /// </summary>
        public bool TransactLoop = true;

        /// <summary>
        /// Auto-reset signal from AddNewData to the framing thread. A Set wakes one WaitOne and
        /// then clears itself, so several chunks queued before the thread wakes are drained
        /// together.
        /// </summary>
        public AutoResetEvent AREvent = null;//信号量
        /// <summary>
        /// A frame must begin with this byte; DataTransact discards every byte before it.
        /// </summary>
        public int headFlag = Hl7ConstData.VT;
        /// <summary>
        /// A frame ends with these two bytes, in this order.
        /// </summary>
        public byte[] tailFlag = { Hl7ConstData.FS, Hl7ConstData.CR };
        /// <summary>
        /// Queue of DataCarry chunks shared by AddNewData and the framing thread; each access shown
        /// locks its SyncRoot.
        /// </summary>
        public Queue tempDataList = null;

        public BaseSocket()
        {
            lastBusyTicks = System.DateTime.Now.Ticks;
            tempDataList = new Queue();
            AREvent = new AutoResetEvent(false);
            AREvent.Reset();//close
            // Every instance, subclasses included, starts its own framing thread here. It is a
            // foreground thread, so it keeps the process alive until SetEndToThread is called.
            Thread thrDataReTranfor = new Thread(DataTransact);
            thrDataReTranfor.Name = "datafind";
            thrDataReTranfor.Start();
        }

        public void SetEndToThread()
        {
            // Setting the event wakes a waiting DataTransact at once, and clearing TransactLoop
            // makes it return instead of parsing.
            AREvent.Set();
            TransactLoop = false;
        }

        private void DataTransact()
        {
            // Numbers the emitted frames from 0 for each instance.
            int index = 0;

            // templist keeps bytes across wake-ups, so a frame split over several chunks is joined
            // here. carry holds the last chunk dequeued, and its msgid labels every frame emitted
            // in that pass.
            List<byte> templist = new List<byte>();
            DataCarry carry = null;

            while (TransactLoop)
            {
                try
                {
                    // Waits at most 250 ms so that a cleared TransactLoop is noticed even without
                    // a signal; a timeout skips parsing.
                    if (AREvent.WaitOne(250, false))
                    {
                        if (!TransactLoop) return;
                        lock (tempDataList.SyncRoot)
                        {
                            // Copies every queued chunk in arrival order while holding the lock,
                            // so AddNewData blocks until the copy is done; chunks with a null buff
                            // add nothing.
                            while (tempDataList.Count > 0)
                            {
                                carry = (DataCarry)tempDataList.Dequeue();
                                if (carry.buff != null)
                                {
                                    templist.AddRange(carry.buff);
                                }
                            }
                        }

                        if (templist.Count > 0)
                        {
                            // Logs and discards each byte before the first headFlag, and empties
                            // the list if none is present. For example, X, Y, head, A, ... loses X
                            // and Y.
                            while (templist.Count > 0 && templist[0] != headFlag)
                            {
                                GatewayLog.Instance.DataLog(GatewayLogLevels.logInfo, "head error, remove=" + templist[0]);
                                templist.RemoveAt(0);
                            }

                            // Parsing needs at least four bytes: a head byte, some content and the
                            // two tail bytes.
                            if (templist.Count > 3)
                            {
                                // When the buffer ends with the tail pair, everything accumulated
                                // goes out as one DataInfo and the list is cleared.
                                if (tailFlag[0] == templist[templist.Count - 2] && tailFlag[1] == templist[templist.Count - 1])
                                {
                                    // ClientIP is the remote endpoint alone, or the endpoint plus
                                    // ':' and the msgid when one is set.
                                    string tempmsgid = carry.msgid == string.Empty ? string.Empty : ":" + carry.msgid;
                                    DataInfo dInfo = new DataInfo(this.strRemoteEndPoint + tempmsgid, templist.ToArray(), index++, ParentPort);
                                    OnSoceketDataReceiveHandlerFire(dInfo);
                                    templist.Clear();
                                }
                                else
                                {
                                    // Searches for the tail pair at i+1 and i+2, starting at i =
                                    // 2, so the first possible pair sits at index 3. Bytes after
                                    // the last tail found stay buffered for the next wake-up.
                                    for (int i = 2; i + 2 < templist.Count; i++)
                                    {
                                        if (tailFlag[0] == templist[i + 1] && tailFlag[1] == templist[i + 2])
                                        {
                                            GatewayLog.Instance.DataLog(GatewayLogLevels.logInfo,"**************Run in mix mode");
                                            // 3 + i is the length up to and including the end
                                            // bytes found at i+1 and i+2, e.g. an end pair at 5
                                            // and 6 gives i = 4 and 7 bytes... i + 2 = 6 means the
                                            // bytes 0 to 6.
                                            byte[] bTempList = templist.GetRange(0, 3 + i).ToArray();
                                            templist.RemoveRange(0, 3 + i);
                                            // After the loop's increment this gives i = 2, so the
                                            // scan restarts on the shortened list exactly as for
                                            // the first frame.
                                            i = 1;
                                            string tempmsgids = carry.msgid == string.Empty ? string.Empty : ":" + carry.msgid;
                                            DataInfo dInfo = new DataInfo(this.strRemoteEndPoint + tempmsgids, bTempList, index++, ParentPort);
                                            OnSoceketDataReceiveHandlerFire(dInfo);
                                        }
                                        else
                                        {
                                            // Pauses about a millisecond for each position checked
                                            // without a match, so scanning a long partial buffer
                                            // takes that many milliseconds.
                                            Thread.Sleep(1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // The loop keeps running after an error, and bytes still in templist are kept
                    // for the next pass.
                    GatewayLog.Instance.DataLog(GatewayLogLevels.errError, e.Message);
                }
            }

        }

        /// <summary>
        /// for common way
        /// </summary>
        /// <param name="pdata"></param>
        public void AddNewData(DataCarry pdata)
        {
            try
            {
                lock (tempDataList.SyncRoot)
                {
                    tempDataList.Enqueue(pdata);
                    // The signal is given inside the lock, so a thread woken at once waits for the
                    // lock and then finds this chunk queued.
                    AREvent.Set();
                }
            }
            catch (Exception e)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, e.Message);
            }
        }


        /// <summary>
        /// 定义事件 socket 变化后
        /// </summary>
        public event OnSoceketDisConnectHandler OnSoceketDisConnect;
        /// <summary>
        /// 定义事件 接受到数据后
        /// </summary>
        public event OnSoceketDataReceiveHandler OnSoceketDataReceive;
        /// <summary>
        /// 定义事件 客户端超时
        /// </summary>
        public event OnSoceketFreeTimeoutHandler OnSoceketFreeTimeout;

        /// <summary>
        /// socket 客户端超时通知方法
        /// </summary>
        /// <param name="msocket"></param>
        public void OnSoceketFreeTimeoutHandlerFire(BaseSocket msocket)
        {
            if (OnSoceketFreeTimeout != null)
            {
                OnSoceketFreeTimeout(msocket);
            }
        }
        /// <summary>
        /// socket 变化后通知
        /// </summary>
        /// <param name="msocket"></param>
        public void OnSoceketDisConnectHandlerFire(ChildrenSocket msocket)
        {
            if (OnSoceketDisConnect != null)
            {
                OnSoceketDisConnect(msocket);
            }
        }
        /// <summary>
        /// 接受到数据后通知
        /// </summary>
        /// <param name="mdinfo">socket收到的数据</param>
        public void OnSoceketDataReceiveHandlerFire(DataInfo mdinfo)
        {
            // Handlers run synchronously on the calling thread; for framed data that is the
            // framing thread, so a slow handler delays the next frame.
            if (OnSoceketDataReceive != null)
            {
                OnSoceketDataReceive(mdinfo);
            }
        }

        ~BaseSocket()
        {
            // Clears only loopCheck; the finalizer neither stops the framing thread nor closes the
            // socket.
            loopCheck = false;
        }
        /// <summary>
        /// socket空闲检测，如果超过设定时间则触发超时事件
        /// </summary>
        public void idleSccketCheck()
        {
            try
            {
                nowTick = System.DateTime.Now.Ticks;
                // ForceExitFlag fires the timeout at once. Otherwise it fires once more than
                // para_timeout seconds have passed since lastBusyTicks: one second is 10,000,000
                // ticks, so the default of 6 gives 60,000,000. The event fires again on every call
                // while this holds.
                if (ForceExitFlag)
                {
                    OnSoceketFreeTimeoutHandlerFire(this);
                }
                else if ((nowTick - lastBusyTicks) > (para_timeout * 10000000))
                {
                    OnSoceketFreeTimeoutHandlerFire(this);
                }
            }
            catch (Exception e)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, "when check timeout of socket,hava an error :" + e.Message);
            }
        }
        /// <summary>
        /// 关闭socket
        /// </summary>
        protected void Close(Socket m_socket)
        {
            try
            {
                // Shutdown and Disconnect run only while connected, and Close and Dispose run for
                // any non-null socket. A failure while closing is logged at debug level and not
                // rethrown.
                if (m_socket != null)
                {
                    if (m_socket.Connected)
                    {
                        m_socket.Shutdown(SocketShutdown.Both);
                        m_socket.Disconnect(false);
                    }   
                    m_socket.Close();
                    m_socket.Dispose();
                    m_socket = null;
                }
            }
            catch (Exception e)
            {
                m_socket = null;
                GatewayLog.Instance.DataLog(GatewayLogLevels.logDebug, "when closing the fact socket,it have been closed." + e);
            }
        }

        /// <summary>
        /// 数据传输载体
        /// </summary>
        public class DataCarry
        {
            /// <summary>
            /// A non-empty msgid is appended to ClientIP of the frames built from this chunk.
            /// </summary>
            public string msgid;
            /// <summary>
            /// Receive order of the chunk; DataTransact does not read it.
            /// </summary>
            public int index;
            public byte[] buff;

            public DataCarry(int pindex, string pmsgid, byte[] pbuff)
            {
                this.msgid = pmsgid;
                this.index = pindex;
                this.buff = pbuff;
            }

            public DataCarry()
            {
            }
        }

        public delegate void OnSoceketDataReceiveHandler(DataInfo mdinfo);

        public delegate void OnSoceketDisConnectHandler(ChildrenSocket msocket);

        public delegate void OnSoceketFreeTimeoutHandler(BaseSocket msocket);
    }
}
