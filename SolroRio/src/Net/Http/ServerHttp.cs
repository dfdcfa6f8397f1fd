/*
 * Runs one process-wide HttpListener that turns each request's query string into key/value pairs
 * and passes them to the GetHttpRequest event. GetInstance supplies the shared object. HttpStart
 * registers the prefixes and arms the first asynchronous accept, and each completed accept arms
 * the next one before parsing. The request context is kept in a thread-static field, so the
 * handler must answer with SendHttpResponse on the same thread, while the event call is still
 * running.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Net;

namespace SolroRio.Net.Http
{
    /// <summary>
    /// 接收发送端并返回成功的数据
    /// </summary>
    public class RequestInfo
    {
        public RequestInfo()
        { }

        public string Key { get; set; }

        public string Value { get; set; }
    }

    /// <summary>
    /// HttpListener后台接口
    /// </summary>
    public class ServerHttp
    {
        /// <summary>
        /// Created lazily by GetInstance; every caller shares this object and its listener.
        /// </summary>
        private static ServerHttp _instance;

        public delegate void GetHttpRequestInfor(List<RequestInfo> list);
        public event GetHttpRequestInfor GetHttpRequest;

        private HttpListener sSocket = null;
        // Each request is handled and answered on the thread of its own callback.
        [ThreadStatic]
        private static HttpListenerContext sHttpContext;

        /// <summary>
        /// Guards only the creation step in GetInstance.
        /// </summary>
        private static readonly object httpLock = new object();

        /// <summary>
        /// 获取该类的实例化对象
        /// </summary>
        /// <returns>返回需要的对象</returns>
        public static ServerHttp GetInstance()
        {
            // Double-checked: the outer test skips the lock once the instance exists, and the
            // inner test stops two threads that both saw null from each creating one.
            if (_instance == null)
            {
                lock (httpLock)
                {
                    if (_instance == null) _instance = new ServerHttp();
                }
            }
            return _instance;
        }

        /// <summary>
        /// 开启Http监听
        /// </summary>
        /// <param name="url">url</param>
        public void HttpStart(string[] url)
        {
            // A second call while the listener exists does nothing, even with different prefixes.
            if (sSocket == null)
            {
                sSocket = new HttpListener();
                foreach (string item in url)
                {
                    sSocket.Prefixes.Add(item);
                }
                sSocket.Start();
                // The listener travels as the async state so the callback can end this accept and
                // start the next.
                sSocket.BeginGetContext(new AsyncCallback(GetContextCallBack), sSocket);
            }
        }

        /// <summary>
        /// 创建异步接收回调
        /// </summary>
        /// <param name="ar">异步结果</param>
        private void GetContextCallBack(IAsyncResult ar)
        {
            try
            {
                sSocket = ar.AsyncState as HttpListener;
                HttpListenerContext context = sSocket.EndGetContext(ar);
                // Re-armed before parsing, so the next request can be accepted while this one is
                // still being handled.
                sSocket.BeginGetContext(new AsyncCallback(GetContextCallBack), sSocket);
                if (context != null)
                {
                    ParseRequest(context);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 接收请求数据
        /// </summary>
        /// <param name="context">返回http参数集合</param>
        private void ParseRequest(HttpListenerContext context)
        {
            List<RequestInfo> list = new List<RequestInfo>();
            // Stored per thread; the event handler below runs on this callback thread, and
            // SendHttpResponse reads the context there.
            sHttpContext = context;

            foreach (string item in context.Request.QueryString.AllKeys)
            {
                RequestInfo ri = new RequestInfo();
                ri.Key = item;
                // NameValueCollection.Get joins repeated values with commas, so "?k=1&k=2" yields
                // one entry whose Value is "1,2".
                ri.Value = context.Request.QueryString.Get(item);
                list.Add(ri);
            }

            // With no subscriber the list is dropped, and this class sends no reply.
            if (GetHttpRequest != null)
            {
                GetHttpRequest(list);
            }
        }

        /// <summary>
        /// 返回请求成功的数据
        /// </summary>
        /// <param name="responseString"></param>
        public bool SendHttpResponse(string responseString)
        {
            // Returns false when called on a thread that has not parsed a request.
            if (sHttpContext == null) return false;
            try
            {
                responseString = string.Format("<html><head><title>From HttpListener Server</title></head><body><h1>{0}</h1></body></html>", responseString);
                // The length is counted in UTF-8 to match the StreamWriter below, whose default
                // encoding is UTF-8 without a byte-order mark, so the declared length equals the
                // bytes written.
                sHttpContext.Response.ContentLength64 = Encoding.UTF8.GetByteCount(responseString);
                // Copies the request's content type; a GET without a body leaves this null.
                sHttpContext.Response.ContentType = sHttpContext.Request.ContentType;
                Stream _stream = sHttpContext.Response.OutputStream;
                StreamWriter _writer = new StreamWriter(_stream);
                _writer.Write(responseString);
                // Closing the writer also closes the response output stream, which completes the
                // reply.
                _writer.Close();
            }
            catch (Exception e)
            {
                GatewayLog.Instance.DataLog(GatewayLogLevels.errError, string.Format("Send Http Response Error:\n{0}", e.Message.ToString()));
                return false;
            }
            return true;
        }
    }
}
