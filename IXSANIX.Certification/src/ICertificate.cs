using System;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;

namespace IXSANIX.Certification
{
    /// <summary>
    /// 证书服务接口
    /// </summary>
    public interface ICertificate
    {
        /// <summary>
        /// The caller chooses the file path and pixel size, and success comes back as the returned
        /// bool.
        /// </summary>
        bool ImageSave(string ImagePath,int width,int height);

        /// <summary>
        /// 校验口令
        /// </summary>
        /// <param name="pin"></param>
        /// <returns></returns>
        bool VerifyPin(string pin);
        /// <summary>
        /// 获取用户证书
        /// </summary>
        /// <returns></returns>
        string GetCertification();
        /// <summary>
        /// 签名普及
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        string Signature(string message);
        /// <summary>
        /// 签名
        /// </summary>
        /// <param name="message"></param>
        /// <param name="pin"></param>
        /// <param name="issueID"></param>
        /// <param name="CertID"></param>
        /// <returns></returns>
        string Signature(string message,string pin, String issueID,String CertID);

        string UserName
        {
            get;
            set;
        }

        string Pin
        {
            get;
            set;
        }
        int GetKeyCount();
        /// <summary>
        /// A read-only property alongside GetKeyCount; the interface alone does not say whether the
        /// two return the same value.
        /// </summary>
        int KeyCount
        {
            get;
        }
        /// <summary>
        /// Takes the PIN as an argument, apart from the Pin property.
        /// </summary>
        bool CALogin(string pin);
    }
}
