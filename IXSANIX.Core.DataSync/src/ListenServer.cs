/*
 * Polls the data-sync web service URL on a background thread until it answers HTTP 200 and an
 * UploadMessageEvent handler is attached, then raises that event with the result. StartListen
 * creates and starts the polling thread, and CloseListen aborts it if it is still running.
 */
using System.Threading;
using System.Net;
using IXSANIX.Core.AccessData;
namespace IXSANIX.Core.DataSync
{
    public class ListenServer
    {
        public delegate void UploadMessageHandle(object sender, bool IsUpload);
        public event UploadMessageHandle UploadMessageEvent;
        Thread thread = null;

        public ListenServer()
        {

        }

        public void StartListen()
        {
            // The thread is marked as a background thread so it does not keep the process alive at
            // shutdown.
            thread = new Thread(new ThreadStart(Listen));
            thread.IsBackground = true;
            thread.Start();
        }

        public void CloseListen()
        {
            if (thread != null && thread.IsAlive)
            {
                thread.Abort();
            }
        }

        private void Listen()
        {
            // Once set to true, isOk stays true on later passes of the loop.
            bool isOk = false;
            while (true)
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(IXSANIXWebServiceConfig.DataSyncUpdate.Url);
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        isOk = true;
                    }
                    response.Close();
                }
                catch (WebException ex)
                {
                    if (ex.Response != null)
                    {
                        ex.Response.Close();
                    }
                    // A WebException retries at once, with no delay between requests.
                    continue;
                }
                // A 200 response alone does not end the loop; a subscriber must also be attached,
                // or polling goes on.
                if (isOk && this.UploadMessageEvent != null)
                {
                    break;
                }
            }
            this.UploadMessageEvent(new object(), isOk);
        }
    }
}
