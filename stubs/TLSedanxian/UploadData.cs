// Stand-in for TLSCommon.UploadData of the vendor TLS library (not served): one block of
// decrypted bytes received from a TLS client, and the client it came from.
namespace TLSCommon
{
    public class UploadData
    {
        /// <summary>The client's identity: its remote end point, "address:port".</summary>
        public string TlsIP { get; set; }

        public byte[] Data { get; set; }
    }
}
