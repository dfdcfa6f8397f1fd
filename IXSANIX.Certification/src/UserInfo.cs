/*
 * Holds one certificate holder's details as a plain property bag: the private-key pin, an owner
 * ID, the issuer ID, the validity start and end dates, and a stamp image. Each property reads or
 * writes its backing field directly, with no checks. Clear empties the text fields and dates for
 * reuse. ImagePath is shared by all instances.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;

namespace IXSANIX.Certification
{
    public class UserInfo
    {
        /// <summary>
        /// 当前文件位置
        /// </summary>
        public string ImagePath
        {
            // The path is a static field computed once when the type is first used, so every
            // instance returns the same file under the user's Templates folder, joined with a
            // backslash.
            get { return imagepath; }
        }
        
        /// <summary>
        /// 临时文件
        /// </summary>
        static string imagepath = Environment.GetFolderPath(Environment.SpecialFolder.Templates) + @"\tmp1.jpg";
        
        //私钥口令;            
        private string pin;

        //publickey
        private string username = String.Empty;

        //issuer
        private string issueid = String.Empty;

        //notbefore
        private DateTime startdate;

        //notafter
        private DateTime stopdate;

        //stamp
        private Image stamp;

        public UserInfo()
        {

        }

        ~UserInfo()
        {
        }
        /// <summary>
        /// The stamp image is not reset here, so it keeps its value after Clear. Both dates go back
        /// to DateTime.MinValue, which is also their value before they are first set.
        /// </summary>
        public void Clear()
        {
            pin = String.Empty;
            issueid = String.Empty;
            username = String.Empty;
            startdate = DateTime.MinValue;
            stopdate = DateTime.MinValue;
        }
        #region 属性集
        /// <summary>
        /// 用户口令
        /// </summary>
        public string Pin
        {
            get
            {
                return this.pin;
            }
            set
            {
                this.pin = value;
            }
        }
        

        /// <summary>
        /// 公钥ID
        /// </summary>
        public string OwnerID
        {
            // OwnerID reads and writes the field named username, so there is no separate owner
            // field.
            get
            {
                return this.username;
            }
            set
            {
                this.username = value;
            }
        }
       

        /// <summary>
        /// 证书发布者ID
        /// </summary>
        public string IssueID
        {
            get
            {
                return this.issueid;
            }
            set
            {
                this.issueid = value;
            }
        }
        

        /// <summary>
        /// 证书有效期（开始时间）
        /// </summary>
        public DateTime StartDate
        {
            get { return this.startdate; }
            set { this.startdate = value; }
        }
        

        /// <summary>
        /// 证书有效期（截至日期）
        /// </summary>
        public DateTime StopDate
        {
            get { return stopdate; }
            set { stopdate = value; }
        }        
       

        /// <summary>
        /// 图章设置
        /// </summary>
        public Image Stamp
        {
            // The stored Image reference is returned as is, so callers share the same object that
            // was set.
            get
            {
                return this.stamp;
            }
            set
            {
                this.stamp = value;
            }
        }
        #endregion

    }
}
