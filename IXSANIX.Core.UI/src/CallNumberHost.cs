/*
 * Listens on a TCP endpoint, reads each accepted connection's UTF-8 text, and merges an XML
 * fragment from that text into the shared document doc. ReceiveString must run before CloseConnect
 * or returnSend, since it sets the accepted socket s. sendToXM needs doc already loaded with a
 * /root element. It replaces or appends the matching keshi node, passes the whole document to
 * calNum, then removes a callnum node.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using System.IO;
using IXSANIX.Core.Data;
using IXSANIX.Core;
using IXSANIX.Core.UI.CallNuberSystem;
using IXSANIX.Core.Error;
namespace IXSANIX.Core.UI
{
    class CallNumberHost
    {
        public string ip;
        public int port;
        public Socket s;
        public Socket ss;
        public XmlDocument doc;
        public CallNumberHost(string ip,int port)
        {
            this.ip = ip;
            this.port = port;
            ss = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            ss.Bind(new IPEndPoint(IPAddress.Parse(ip), port));
            ss.Listen(10);
        }
        public string ReceiveString()
        {
            // Blocks until a client connects; the accepted socket replaces any earlier one held in
            // s.
            s = ss.Accept();
            byte[] a=new byte[1024];
            MemoryStream ms = new MemoryStream();
            int n = s.Receive(a);
            ms.Write(a, 0, n);
            // Keeps reading only while bytes are already buffered, so data that arrives after a
            // pause is not included.
            while (n > 0 && s.Available > 0)
            {
                n = s.Receive(a);
                ms.Write(a, 0, n);
            }
            return Encoding.UTF8.GetString(ms.ToArray());
        }
        public void returnSend(string RetrunSendContent)
        {
            s.Close();
        }
        public void CloseConnect()
        {
            s.Close();
        }
        public void sendToXM(string message)
        {
            callNuber cN = new callNuber();
            // Only the text before the first '&' is parsed as XML.
            string[] mes = message.Split('&');
            string snd = mes[0];
            XmlDocument ndoc = new XmlDocument();
            ndoc.XmlResolver = null;
            ndoc.LoadXml(snd);
            XmlNode xn = ndoc.SelectSingleNode("/root/keshi"); 

            string ks = xn.Attributes["ksname"].Value;
            XmlNode snode = null;
            // The first keshi in doc with an equal ksname is used; if none matches, the incoming
            // node is appended instead.
            foreach (XmlNode node in doc.SelectNodes("/root/keshi"))
            {
                XmlAttribute attr = node.Attributes["ksname"];
                if (attr != null && attr.Value == ks)
                {
                    snode = node;
                    break;
                }
            }
            XmlNode ret;
            if (snode != null)
            {
                ret = snode.ParentNode;
                // ImportNode is required because xn belongs to ndoc, not doc.
                xn = doc.ImportNode(xn, true);
                ret.ReplaceChild(xn, snode);
            }
            else
            {
                doc.SelectSingleNode("/root").AppendChild(doc.ImportNode(xn, true));
            }
            string pp = doc.InnerXml;
                cN.calNum(pp);
        
            // Removes the first callnum under root/keshi, so doc does not keep it for the next
            // call.
            doc.SelectSingleNode("root/keshi/callnum").ParentNode.RemoveChild(doc.SelectSingleNode("root/keshi/callnum"));
        }
    }

}
