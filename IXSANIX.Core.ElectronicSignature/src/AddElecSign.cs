/*
 * Signs an exam's .dat file for the login user and stores the signature with the exam record.
 * UpdateEXAM_MASTER acts only when the system setting enables electronic signatures and the
 * database type is "Network". It then picks the .dat file from the list and hashes it through
 * ValidateElecSign.GetFileHash. It reads the user's key pair from the user table, signs the hash
 * with the private key, and turns the signature into hex text. That text and the public key go to
 * AcRgExam.UpdateEXAM_MASTER. Any exception goes to ErrorProcessing and does not propagate.
 */
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using System;
using System.Collections.Generic;
using System.Data;



namespace IXSANIX.Core.ElectronicSignature
{
    public class AddElecSign
    {
        public static void UpdateEXAM_MASTER(string LoginUser, List<string> listFileNames,string EXAM_ID)
        {
            try
            {
                SystemSetting setting = new SystemSetting();

                if (setting.IsOpenElecSign == "1" && IXSANIX.Core.Data.DbType.GetDbType() == "Network")
                {
                    string configFilePath = string.Empty;
                    
                    if (listFileNames == null)
                    {
                        return;
                    }
                    foreach (string fileName in listFileNames)
                    {
                        // If several names end in ".dat", the last one wins. With none,
                        // configFilePath stays empty, GetFileHash returns null and nothing is
                        // signed.
                        if ( System.IO.Path.GetExtension(fileName) == ".dat")
                        {
                            configFilePath = fileName;
                        }
                    }

                    byte[] fileHash = ValidateElecSign.GetFileHash(configFilePath);
                    if (fileHash != null)
                    {
                        string user_pub_key = string.Empty;
                        string user_pri_key = string.Empty;
                        AcUcServerConfig config = AcUcServerConfig.GetInstance();
                        DataTable dataTable = config.GetUserTableByUserID(LoginUser);
                        // Only the first row for the user is read. With no row, both keys stay
                        // empty and the check below skips signing.
                        if (dataTable!=null&&dataTable.Rows.Count>0)
                        {
                            user_pub_key = dataTable.Rows[0]["public_key"].ToString();
                            user_pri_key = dataTable.Rows[0]["private_key"].ToString();
                        }
                        if (!string.IsNullOrEmpty(user_pri_key) && !string.IsNullOrEmpty(user_pub_key))
                        {
                            byte[] electronicSignature = ValidateElecSign.EncryptHash(user_pri_key, fileHash);
                            // ConvertStrToBytes can turn this space-separated hex text back into
                            // the signature bytes for DecryptHash.
                            string electronicSignatureStr = ValidateElecSign.ConvertBytesToString(electronicSignature);
                            AcRgExam exam = AcRgExam.GetAcRgExam();
                            exam.UpdateEXAM_MASTER(EXAM_ID, user_pub_key, electronicSignatureStr);
                        }
                    }
            }
                }
            catch (Exception oEx)
            {
                ErrorProcessing.ProcessError(oEx.Message, oEx);
            }
        }
    }
}
