using System.Windows.Forms;
using System;
using System.Data;
using System.Text;
using System.Security.Cryptography;

namespace IXSANIX.Core.Controls
{
	/// <summary>
	/// 输入框加密规则处理。
	/// 是对TextBoxRegex的扩展。
	/// </summary>
	public class TextBoxCrypto:TextBoxRegex
	{
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 构造。
        /// </summary>
        public TextBoxCrypto()
        {
            //
            // Required for Designer support
            //
            InitializeComponent();
            // It holds a password: masked as it is typed.
            PasswordChar = '*';
        }


	    /// <summary>
	    /// 获得加密后的数据
	    /// </summary>
	    public  string TextEncrypt
	    {
	        // Recomputed on every read, so the digest follows the current validated text.
	        get  { return Cryptography(this.TextValidated); }
	    }
        /// <summary>
        /// Returns the MD5 digest of the UTF-8 bytes as 32 uppercase hex characters. An empty
        /// string still gives a full 32-character digest.
        /// </summary>
        private string Cryptography (string inString)
	    {
	        System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
	        Byte[] inBytes = System.Text.Encoding.UTF8.GetBytes(inString);

	        byte[] bs = md5.ComputeHash(inBytes);

	        string s = string.Empty; 
			
	        for (int i = 0; i < bs.Length; i++)
	        { 
	            // "X" drops the leading zero of bytes below 16, so PadLeft keeps each byte at two
	            // characters: 0x0A gives "A", padded to "0A".
	            s += bs[i].ToString("X").PadLeft(2, '0'); 
	        } 

	        return s;
	    }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
