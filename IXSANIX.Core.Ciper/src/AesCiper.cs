/*
 * Encrypts text to dash-separated hex such as "0A-FF" and decrypts that form back, using Rijndael
 * in ECB mode with zero padding and a key from a fixed string; each call builds its own cipher
 * through CreateRM.
 */
using System;
using System.Linq;
using static System.Globalization.NumberStyles;
using System.Security.Cryptography;
using System.Text;
namespace IXSANIX.Core.Ciper;

public class AesCiper
{
    /// <summary>
    /// 加密
    /// </summary>
    public string EncryptString(string strText)
    {       
        using(var m_rm = CreateRM())
        {
            var text_Bytes = Encoding.UTF8.GetBytes(strText);
            var transform = m_rm.CreateEncryptor();
            return BitConverter.ToString(transform.TransformFinalBlock(text_Bytes, 0, text_Bytes.Length));
        } 
    }


    /// <summary>
    /// 解密
    /// </summary>
    public string DecryptString(string strText)
    {
        using var m_rm = CreateRM();
        var transform = m_rm.CreateDecryptor();
        var textbyte = HexStringToBytes(strText);
        var decryptedBytes = transform.TransformFinalBlock(textbyte, 0, textbyte.Length);
        // Zero padding leaves trailing zero bytes after decryption, so NUL characters are
        // stripped, including any that were in the original text.
        return Encoding.UTF8.GetString(decryptedBytes).Replace("\0", "");
    }



    private RijndaelManaged CreateRM()
    {
        return new RijndaelManaged
        {
            Key = Encoding.UTF8.GetBytes("REPLACE_WITH_32_BYTE_SECRET_KEY!"),
            Mode = CipherMode.ECB,
            Padding = PaddingMode.Zeros
        };
    }


    private static byte[] HexStringToBytes(string strText)
    {
        var hexArr = strText.Split('-');
        var bytesArr = new byte[hexArr.Count()];
        for (var i = 0; i < hexArr.Count(); ++i)
        {
            // A piece that isn't a hex byte makes byte.Parse throw; an empty input yields one
            // empty piece and fails.
            bytesArr[i] = byte.Parse(hexArr[i], HexNumber);
        }
        return bytesArr;
    }
}
