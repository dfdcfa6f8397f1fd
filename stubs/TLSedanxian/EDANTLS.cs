// Stand-in for the vendor TLS server TLSedanxian.EDANTLS (not served), written over the
// framework's SslStream: it listens on an address and port, authenticates each client with the
// server certificate, hands every block of decrypted bytes on through OnTLSDataHandler, sends
// answers to a client named by its identity (its remote end point) and closes clients and the
// listener.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using TLSCommon;

namespace TLSedanxian
{
    public class EDANTLS
    {
        public delegate void OnTLSDataDelegate(UploadData uploadData);
        public delegate void OnTLSDisConnectDelegate(string tlsIP);

        public event OnTLSDataDelegate OnTLSDataHandler;
        public event OnTLSDisConnectDelegate OnTLSDisConnectHandler;

        int keepConnectTimeout;
        TcpListener listener;
        X509Certificate2 certificate;
        Dictionary<string, SslStream> clients = new Dictionary<string, SslStream>();
        object handlerLock = new object(); // the handlers are called for one client at a time

        /// <param name="nKeepConnectTimeout">idle time in seconds after which a client is closed (at least 10, as the plain port)</param>
        public EDANTLS(int nKeepConnectTimeout)
        {
            keepConnectTimeout = nKeepConnectTimeout > 10 ? nKeepConnectTimeout : 10;
        }

        public void StartSSLListener(string ip, int port, X509Certificate2 serverCertificate)
        {
            certificate = serverCertificate;
            listener = new TcpListener(IPAddress.Parse(ip), port);
            if (listener.LocalEndpoint.AddressFamily == AddressFamily.InterNetworkV6)
            {
                listener.Server.DualMode = false; // the IPv4 listener takes the same port
            }
            listener.Start();
            listener.BeginAcceptTcpClient(new AsyncCallback(AcceptHandler), listener);
        }

        public void StopTLSListen()
        {
            if (listener != null)
            {
                listener.Stop();
            }
        }

        public void SendDataByIdentifyIP(string tlsIP, byte[] data)
        {
            SslStream stream = GetClient(tlsIP);
            if (stream != null)
            {
                stream.Write(data, 0, data.Length);
                stream.Flush();
            }
        }

        public void StopTLS(string tlsIP)
        {
            SslStream stream = GetClient(tlsIP);
            if (stream != null)
            {
                stream.Close();
            }
        }

        SslStream GetClient(string tlsIP)
        {
            SslStream stream;
            lock (clients)
            {
                clients.TryGetValue(tlsIP, out stream);
            }
            return stream;
        }

        void AcceptHandler(IAsyncResult ar)
        {
            TcpListener current = (TcpListener)ar.AsyncState;
            TcpClient client;
            try
            {
                client = current.EndAcceptTcpClient(ar);
                current.BeginAcceptTcpClient(new AsyncCallback(AcceptHandler), current);
            }
            catch
            {
                return; // the listener was stopped
            }

            Thread thread = new Thread(() => Receive(client));
            thread.IsBackground = true;
            thread.Start();
        }

        void Receive(TcpClient client)
        {
            string tlsIP = client.Client.RemoteEndPoint.ToString();
            SslStream stream = new SslStream(client.GetStream(), false);
            try
            {
                stream.ReadTimeout = keepConnectTimeout * 1000;
                stream.AuthenticateAsServer(certificate, false, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
                lock (clients)
                {
                    clients[tlsIP] = stream;
                }

                byte[] buffer = new byte[1024];
                int bytes;
                while ((bytes = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    byte[] data = new byte[bytes];
                    Array.Copy(buffer, data, bytes);
                    lock (handlerLock)
                    {
                        if (OnTLSDataHandler != null)
                        {
                            OnTLSDataHandler(new UploadData { TlsIP = tlsIP, Data = data });
                        }
                    }
                }
            }
            catch
            {
                // a failed handshake, an idle timeout or a closed connection ends this client
            }
            finally
            {
                lock (clients)
                {
                    clients.Remove(tlsIP);
                }
                stream.Close();
                client.Close();
                lock (handlerLock)
                {
                    if (OnTLSDisConnectHandler != null)
                    {
                        OnTLSDisConnectHandler(tlsIP);
                    }
                }
            }
        }
    }
}
