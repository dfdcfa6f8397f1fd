/*
 * Handles one request per connection. Deal reads a command from the packet the connection already
 * holds, answers an appointment query through the IAppointAgent callback, writes the reply and
 * closes the connection. UEcgCommand carries the type and content of a command, decoding Base64
 * content on Read and encoding it on Write. The connection comes from the constructor, and
 * IAppointAgent must be set before Deal runs.
 */
using System;

using IXSANIX.Core.Listener;

namespace IXSANIX.Core.Appoint
{
    public class UEcgAgent
    {
        private UIAppointAgent m_IAppointAgent;
        private UIConnection   m_ConnectionRef;

        public UEcgAgent(UIConnection conn)
        {
            this.ConnectionRef = conn;
        }

        public UIAppointAgent IAppointAgent
        {
            get { return this.m_IAppointAgent; }
            set { this.m_IAppointAgent = value; }
        }

        /// <summary>
        /// Returns true once a reply is written and false after any failure. The connection is
        /// closed in every case, even when writing the failure reply itself throws.
        /// </summary>
        public bool Deal()
        {
            if (this.ConnectionRef == null)
            {
                throw new Exception("参数 ConnectionRef == null。");
            }

            if (this.IAppointAgent == null)
            {
                throw new Exception("参数 IAppointAgent == null。");
            }

            // Declared outside the try so the catch block can echo the request content. It stays
            // null when Read throws, because the assignment happens only after Read returns.
            UEcgCommand req = null;

            try
            {
                req = this.Read();

                UEcgCommand resp = this.Done(req);

                this.Write(resp);

                return true;
            }
            catch (Exception e)
            {
                // When req is null this gives null and Write sends nothing, so a read failure
                // closes the connection without a reply.
                UEcgCommand fmsg = this.CreateFailureMsg(req,e);

                this.Write(fmsg);

                return false;
            }
            finally
            {
                this.ConnectionRef.Close();
            }
        }

        private UIConnection ConnectionRef
        {
            get { return this.m_ConnectionRef; }
            set { this.m_ConnectionRef = value; }
        }

        /// <summary>
        /// The byte count returned by UEcgCommand.Read is discarded here.
        /// </summary>
        private UEcgCommand Read()
        {
            UEcgCommand ret = new UEcgCommand(this.ConnectionRef);

            ret.Read();

            return ret;
        }

        private UEcgCommand Done(UEcgCommand req)
        {
            if (req == null)
            {
                throw new Exception("请求命令为空。");
            }

            // Rejects empty content, including packet data so short that CmdContent was never set.
            if (req.CmdLength == 0)
            {
                throw new Exception("请求命令长度为零。");
            }

            // Only query commands are handled. Any other type ends in the failure path of Deal.
            switch (req.CmdType)
            {
                case UEcgCommand.TYPE_QRY_APT:
                    {
                        byte[] content = this.IAppointAgent.GetQueryData(req.CmdContent);

                        if (content != null)
                        {
                            UEcgCommand resp = new UEcgCommand(this.ConnectionRef);
                            resp.CmdType = UEcgCommand.TYPE_QRY_APT_END_SUCC;
                            resp.CmdContent = content;

                            return resp;						
                        }
                        else
                        {
                            throw new Exception("接口 IAppointAgent.GetQueryData 返回空值");
                        }
                    }                   

                default:
                    throw new Exception("命令类型不支持，" + Convert.ToString(req.CmdType));
            }
        }

        private void Write(UEcgCommand resp)
        {
            if (resp != null)
            {
                resp.Write();
            }
        }

        /// <summary>
        /// The failure reply sends the original request content back to the sender.
        /// </summary>
        private UEcgCommand CreateFailureMsg(UEcgCommand req, Exception e)
        {
            UEcgCommand tmp = new UEcgCommand(this.ConnectionRef);

            if (req != null)
            {
                tmp.CmdType    = UEcgCommand.TYPE_QRY_APT_END_FAIL;
                tmp.CmdContent = req.CmdContent;

                return tmp;
            }

            return null;
        }
    }

    internal class UEcgCommand
    {
        public const int TYPE_QRY_APT           = 1;
        public const int TYPE_QRY_APT_END_SUCC  = 2;
        public const int TYPE_QRY_APT_END_FAIL  = 2;

        private UIConnection m_ConnectionRef;
        private int          m_Type;
        private byte[]       m_Content;

        public UEcgCommand(UIConnection connection)
        {
            this.ConnectionRef = connection;
        }

        private UIConnection ConnectionRef
        {
            get { return this.m_ConnectionRef; }
            set { this.m_ConnectionRef = value; }
        }

        public int CmdType
        {
            get { return this.m_Type; }
            set { this.m_Type = value; }
        }

        public int CmdLength
        {
            get
            {
                if (this.CmdContent != null)
                {
                    return this.CmdContent.Length;
                }

                return 0;
            }
        }

        public byte[] CmdContent
        {
            get { return this.m_Content; }
            set { this.m_Content = value; }
        }

        /// <summary>
        /// Returns 4 for the type, plus 4 for the length, plus the raw content length. For example,
        /// 12 Base64 bytes give 8 + 12 = 20. Content is decoded only when it is non-empty.
        /// </summary>
        public int Read()
        {
            int readen = 0;

            this.CmdType = (int)this.ConnectionRef.Pack.Cmd;

            readen += 4;

            int contentLength = this.ConnectionRef.Pack.Data.Length;

            readen += 4;

            if (contentLength > 0)
            {
                byte[] content = this.ConnectionRef.Pack.Data;

                readen += contentLength;

                this.CmdContent = this.Base64Decode(content);
            }

            return readen;
        }

        /// <summary>
        /// Writes the type, then the encoded length and bytes. When CmdContent is null, only the
        /// type is written.
        /// </summary>
        public void Write()
        {
            this.ConnectionRef.WriteInt32(this.CmdType);

            byte[] encodedContent = this.Base64Encode(this.CmdContent);

            if (encodedContent != null)
            {
                this.ConnectionRef.WriteInt32(encodedContent.Length);

                this.ConnectionRef.WriteBuffer(encodedContent, encodedContent.Length, 512);
            }
        }

        private byte[] Base64Encode(byte[] decoded_bytes)
        {
            if (decoded_bytes != null)
            {
                // Sizes the buffer at four chars per three bytes, rounded up to a multiple of
                // four. For example, 4 bytes gives 5.33, which is truncated to 5 and then padded
                // to 8.
                long buffer_len = (long)((4.0 / 3.0) * decoded_bytes.Length);

                if ((buffer_len % 4) != 0)
                {
                    buffer_len += 4 - (buffer_len % 4);
                }

                char[] encoded_chars = new char[buffer_len];

                System.Convert.ToBase64CharArray(decoded_bytes, 0, decoded_bytes.Length, encoded_chars, 0);

                // Uses the same Encoding.Default conversion that Base64Decode reverses.
                byte[] encoded_bytes = System.Text.Encoding.Default.GetBytes(encoded_chars);

                return encoded_bytes;
            }

            return null;
        }

        private byte[] Base64Decode(byte[] encoded_bytes)
        {
            char[] encoded_chars = System.Text.Encoding.Default.GetChars(encoded_bytes);

            // Throws FormatException on invalid Base64. Read passes this on to Deal.
            byte[] decoded_bytes = System.Convert.FromBase64CharArray(encoded_chars, 0, encoded_chars.Length);

            return decoded_bytes;
        }
    }
}
