/*
 * Turns a received packet into a command and writes a reply in the same framing. Read takes the
 * command code from the connection's Pack and Base64-decodes the body, treated as text in the
 * system default encoding. The caller then sets CmdType and CmdContent for the reply. Write sends
 * a 4-byte code, a 4-byte length of the Base64 text, and then that text in 512-byte chunks.
 */
using System;
using System.Text;

namespace IXSANIX.Core.Listener
{
    /// <summary>
    /// 连接和ECG设备传输定义
    /// </summary>
    public class UEcgCommand
    {
        UIConnection m_ConnectionRef;
        CmdType m_Type;
        byte[] m_Content;

        public UEcgCommand(UIConnection connection)
        {
            ConnectionRef = connection;
        }

        UIConnection ConnectionRef
        {
            get { return m_ConnectionRef; }
            set { m_ConnectionRef = value; }
        }
        public CmdType CmdType
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
        /// <summary>
        /// This is the length of the raw content, not the length of the Base64 text that Write
        /// sends.
        /// </summary>
        public int CmdLength
        {
            get
            {
                if (CmdContent != null)
                {
                    return CmdContent.Length;
                }
                else
                {
                    return 0;
                }
            }
        }
        public byte[] CmdContent
        {
            get { return m_Content; }
            set { m_Content = value; }
        }
        public void Read()
        {
            CmdType = ConnectionRef.Pack.Cmd;
            CmdContent = Base64Decode(ConnectionRef.Pack.Data);
        }
        public void Write()
        {
            // If CmdContent is null, only the command code is sent, with no length field and no
            // body.
            ConnectionRef.WriteInt32((int)CmdType);
            byte[] temp_data = Base64Encode(CmdContent);
            if (temp_data != null)
            {
                ConnectionRef.WriteInt32(temp_data.Length);
                ConnectionRef.WriteBuffer(temp_data, temp_data.Length, 512);
            }
        }

        private byte[] Base64Encode(byte[] decoded_bytes)
        {
            if (decoded_bytes != null)
            {
                // Sizes the character array at 4/3 of the input, rounded up to a multiple of 4.
                // For example, 10 bytes gives 13, padded to 16, which is the Base64 length of 10
                // bytes.
                long chArraySize = (long)(1.3333333333333333 * decoded_bytes.Length);
                if (chArraySize % 4 != 0)
                {
                    chArraySize += (4 - chArraySize % 4);
                }
                char[] ch_array = new char[chArraySize];
                Convert.ToBase64CharArray(decoded_bytes, 0, decoded_bytes.Length, ch_array, 0);
                byte[] ret = Encoding.Default.GetBytes(ch_array);
                return ret;
            }
            else
            {
                return null;
            }
        }

        private byte[] Base64Decode(byte[] encoded_bytes)
        {
            // A body that is not valid Base64 makes Convert throw here, and Read does not catch
            // the exception.
            char[] chars = Encoding.Default.GetChars(encoded_bytes);
            byte[] ret = Convert.FromBase64CharArray(chars, 0, chars.Length);
            return ret;
        }
    }

}
