/*
 * Resolves the logged-in user's ID, display name and signature image path from the first user row
 * returned by AcSystemSetting, and resolves the signature of the reporter of the exam passed to
 * the constructor. When the login's user_id is "ECG", the name and signature come from the exam's
 * reporter instead. Signatures are stored as bytes in the electronic_signature column. They are
 * written to .jpg files under UserDataFolder so that a path can be returned. Each call queries the
 * user data again and overwrites the file.
 */
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;
using IXSANIX.Core.Scan;
using System;
using System.IO;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 用户和签名信息
    /// </summary>
    class UserAndSignInfo
    {
        /// <summary>
        /// May be null; each method that reads it checks first and falls back to an empty result.
        /// </summary>
        private ExamInformation m_objobjExamInfo;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="objExamInfo"></param>
        public UserAndSignInfo(ExamInformation objExamInfo)
        {
            m_objobjExamInfo = objExamInfo;
        }

        /// <summary>
        /// 获取用户ID
        /// </summary>
        /// <returns></returns>
        public string GetUserID()
        {
            System.Data.DataTable dt = AcSystemSetting.GetInstance().GetUserData(IXSANIXDataCenter.Default.User);
            // Only the first row is read; null or empty data yields an empty string.
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0]["user_id"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取用户名
        /// </summary>
        /// <returns></returns>
        public string GetUserName()
        {
            string strUserName = string.Empty;
            System.Data.DataTable dt = AcSystemSetting.GetInstance().GetUserData(IXSANIXDataCenter.Default.User);
            if (dt != null && dt.Rows.Count > 0)
            {
                // An "ECG" login takes the name from the exam's reporter, staying empty when no
                // exam was given.
                if (dt.Rows[0]["user_id"].ToString() == "ECG")
                {
                    if (m_objobjExamInfo != null)
                    {
                        strUserName = m_objobjExamInfo.ReporterName;
                    }
                }
                else
                {
                    strUserName = dt.Rows[0]["user_name"].ToString();
                }
            }
            return strUserName;
        }

        /// <summary>
        /// 诊断签名图片路径
        /// </summary>
        /// <returns></returns>
        public string GetDiagSignImgPath()
        {
            string strPath = string.Empty;

            // The reporter is looked up from the exam, so a null exam returns an empty path.
            if (m_objobjExamInfo == null)
            {
                return strPath;
            }
            System.Data.DataTable dt = AcSystemSetting.GetInstance().GetUserData(m_objobjExamInfo.Reporter);
             // The ToString check against empty skips DBNull and missing signatures before the
             // cast to byte[] below.
             if (dt != null && dt.Rows.Count > 0 && dt.Rows[0]["electronic_signature"].ToString() != "")
            {
                // For example, ExamID "E1" and reporter "R7" give the folder UserDataFolder\E1\R7
                // and the file R7.jpg inside it.
                string strTempPath = IXSANIXDataCenter.Default.UserDataFolder + "\\" + m_objobjExamInfo.ExamID + "\\" +

                     TrimForPath(m_objobjExamInfo.Reporter);

                if (!Directory.Exists(strTempPath))
                {
                    Directory.CreateDirectory(strTempPath);
                }

                strPath = strTempPath + "\\" + m_objobjExamInfo.Reporter + ".jpg";
                byte[] byt = (byte[])dt.Rows[0]["electronic_signature"];

                // The bytes are written before the length check, so an empty array still leaves an
                // empty file while the returned path is cleared.
                File.WriteAllBytes(strPath, byt);
                if (byt != null)
                {
                    if (byt.Length == 0)
                    {
                        strPath = "";
                    }
                }
            }
            return strPath;
        }

        //处理路径中多余的字符
        private string TrimForPath(string strText)
        {
            char[] repChar = { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
            // Trim strips these characters only from both ends, so inner ones stay; for example
            // ":a:b" becomes "a:b".
            strText = strText.Trim(repChar);
            return strText;
        }

        /// <summary>
        /// 用户签名图片路径
        /// </summary>
        /// <returns></returns>
        public string GetUserSignImgPath(bool bDiagnoseRight)
        {
            string strPath = string.Empty;
            System.Data.DataTable dt = AcSystemSetting.GetInstance().GetUserData(IXSANIXDataCenter.Default.User);
            if (dt != null && dt.Rows.Count > 0)
            {
                string strUserID = dt.Rows[0]["user_id"].ToString();
                // ECG login: the signature of the exam's reporter is used instead of the logged-in
                // user's.
                if (strUserID == "ECG")
                {//登录用户为ECG  获取诊断人电子签名
                    strPath = GetDiagSignImgPath();
                }
                else
                {
                    if (dt.Rows[0]["electronic_signature"].ToString() != "")
                    {
                        byte[] byt = (byte[])dt.Rows[0]["electronic_signature"];
                        if (byt != null)
                        {
                            if (byt.Length == 0)
                            {
                                strPath = string.Empty;
                            }
                            else if (bDiagnoseRight)
                            {
                                // The path is UserDataFolder\<user_id>\<user_id>.jpg, rewritten on
                                // each call.
                                string strTempPath = IXSANIXDataCenter.Default.UserDataFolder + "\\" + strUserID;
                                strPath = strTempPath + "\\" + strUserID + ".jpg";
                                if (!Directory.Exists(strTempPath))
                                {
                                    Directory.CreateDirectory(strTempPath);
                                }

                                File.WriteAllBytes(strPath, byt);
                            }
                        }
                    }
                }
            }
            return strPath;
        }
    }
}
