/*
 * Implements ICertificateService on a Windows Form by wrapping a COM certificate library and an
 * ActiveX signature control, turning their results into strings. Failures mostly come back as "0",
 * and several members return the constant "00" without doing any work. VerifyCredential(string)
 * checks the PIN first, then sends an authentication request named with the CN taken by
 * GetUserName. Sign wraps the control's signature output in UTF-8 Base64, and VerifySignedValue
 * unwraps it before verifying. GetPic calls Sign before it reads the signature image.
 */
using System;
using System.Data;
using System.Text;
using System.IO;
using System.Windows.Forms;
using xjcaTechATLLib;


namespace CaInterface
{
    public partial class CertificateSignForm : Form, ICertificateService
    {
       
        /// <summary>
        /// Shared COM object that GetUserName, GetUserCertId and VerifyCredential query for the
        /// current certificate.
        /// </summary>
        xjcaTechATLLibClass xjca = new xjcaTechATLLibClass();
        string csp = "HaiTai Cryptographic Service Provider for xjca";

        public CertificateSignForm()
        {
            InitializeComponent();
        }

        public string GetUserName()
        {
            try
            {
                string xjcaDn = xjca.XJCA_GetCertDN();
                string xjcaResultStr = string.Empty;
                // Walks the comma-separated DN and keeps the last CN value found, so "O=Org,
                // CN=abc" yields "abc".
                for (int i = 0; i < xjcaDn.Split(',').Length; i++)
                {
                    // A component shorter than three characters makes Substring throw, and the
                    // catch then returns "0".
                    if ((xjcaDn.Split(',')[i].Trim()).Substring(0, 3).Equals("CN="))
                        xjcaResultStr = xjcaDn.Split(',')[i].Trim().Substring(3);
                }
                
                return xjcaResultStr;
            }
            catch
            {
                return "0";
            }
        }

        public string GetUserCertId()
        {
            // Stays "0" if the COM call throws, because the empty catch swallows the error.
            string xjcaResult = "0";
            try
            {
                xjcaResult  = xjca.XJCA_GetCertSN();
            }
            catch
            {
              
            }
             return xjcaResult;
        }

        public string ExportUserCert()
        {
            return "00";
        }

        public string VerifyCredential()
        {
            return "00";
        }

        public string VerifyCredential(string passWord)
        {
            try
            {
                int integerPin = xjca.XJCA_VerifyPin(passWord,passWord.Length);

                // Only a return of exactly 10000 goes on to the authentication request; any other
                // value gives "0".
                if (integerPin == 10000)
                {
                    string username = GetUserName();
                    string signData = xjca.XJCA_CertAuth("http://203.0.113.10:18080//webServices/authService", "YOUR_APP_ID", username);

                    if (signData.Length > 0)
                    {
                        // The response must be XML with a "success" child element; if that element
                        // is missing, .Value throws and the catch returns "0". ToLower makes
                        // "True" match as well.
                        System.Xml.Linq.XElement element = System.Xml.Linq.XElement.Parse(signData);
                        string  returnMessage = element.Element("success").Value;                       
                        if (returnMessage.ToLower().Equals("true"))
                            return "1";
                        else
                            return "0";
                    }
                    else
                        return "0";
                }
                else
                    return "0";
            }
            catch
            {
                return "0";
            }
            
        }

        public string GetPic()
        {
            // The image is read only after this call, and the call's return value is discarded.
            Sign("123456");
            DirectoryInfo path = new DirectoryInfo(Path.GetTempPath());
            if (!path.Exists)
                path.Create();
            string picBase64 = string.Empty;
            // The control fills picBase64 by ref. Nothing here catches exceptions, so decode and
            // write failures reach the caller.
            axSignatureForm1.XJCAGetSignImg(ref picBase64);
            byte[] myByte = Convert.FromBase64String(picBase64);

            // Named after the certificate serial, or "0.bmp" if that lookup failed; any existing
            // file is overwritten.
            string filename = Path.Combine(path.FullName, GetUserCertId() + ".bmp");
            File.WriteAllBytes(filename, myByte);
            return filename;
        }

        public string Sign(string orgData)
        {

            string xjcaResult = "0";
            try
            {
                // If the control throws, xjcaResult stays "0", so the method returns "MA==", the
                // Base64 of "0".
                axSignatureForm1.XJCASowSignInSvr(orgData,ref xjcaResult);
            }
            catch
            {
            }
            byte[] encodeToByte = System.Text.Encoding.UTF8.GetBytes((xjcaResult));
            return Convert.ToBase64String(encodeToByte);
        }


        public string GetTimeStamp(string orgData)
        {
            return "00";
        }

        public string VerifySignedValue(string strOrgData, string singValue, string userCert)
        {
            int xjcaResult = -1;
            try
            {
                byte[] updecode = Convert.FromBase64String(singValue);
                string singString = System.Text.Encoding.UTF8.GetString(updecode);
                // Only the first two comma fields are rejoined; with fewer than two, indexing
                // throws and "-1" is returned.
                string[] strArr = singString.Split(',');
                axSignatureForm1.XJCASowVerifySignInSvr(strOrgData, strArr[0]+","+strArr[1],ref xjcaResult);
                return xjcaResult.ToString();
            }
            catch(Exception)
            {
                return xjcaResult.ToString();
            }
        }

        public string VerifyTimeStamp(string timeStamp)
        {
            return "00";
        }
    }

    /// <summary>
    /// Every member returns a string status or value instead of throwing.
    /// </summary>
    public interface ICertificateService
    {
        string GetUserName();

        string GetUserCertId();

        string ExportUserCert();

        string VerifyCredential();
        string VerifyCredential(string passWord);

        string GetPic();

        string Sign(string orgData);

        string GetTimeStamp(string orgData);

        string VerifySignedValue(string strOrgData, string singValue, string userCert);

        string VerifyTimeStamp(string timeStamp);
    }
}
