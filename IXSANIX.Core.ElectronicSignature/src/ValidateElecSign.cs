/*
 * Helpers for signing and checking files. GetFileHash computes a file's MD5 digest. EncryptHash
 * signs that digest with an RSA private key given as XML, and DecryptHash checks a signature
 * against the digest with the public key. ConvertBytesToString and ConvertStrToBytes turn
 * signature bytes into space-separated hex text and back. GetKeyFromContainer exports a key in XML
 * from a named Windows key container. Every method catches exceptions, reports them to
 * ErrorProcessing and returns the value it held at that moment (empty string, null, a partly
 * filled array or false), so callers must check results rather than expect exceptions.
 */
using IXSANIX.Core.Error;
using System;
using System.IO;
using System.Security.Cryptography;

namespace IXSANIX.Core.ElectronicSignature
{
    public class ValidateElecSign
    {
        public static string ConvertBytesToString(byte[] bytes)
        {
            string hexString = string.Empty;
            try
            {
                if (bytes != null && bytes.Length > 0)
                {
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        // "X" pads nothing, so 10 becomes "A" and 255 becomes "FF". The trailing
                        // space keeps values apart, e.g. {10, 255} gives "A FF ". Null or empty
                        // input gives an empty string.
                        hexString = hexString + bytes[i].ToString("X") + " ";
                    }
                }
                return hexString;
            }
            catch (Exception oEx)
            {
                ErrorProcessing.ProcessError(oEx.Message, oEx);
                return hexString;
            }
        }
        public static byte[] ConvertStrToBytes(string hexString)
        {
            byte[] bytes = null;
            try
            {
                // RemoveEmptyEntries drops the trailing space, so "A FF " yields two tokens,
                // parsed as 10 and 255. A token that isn't hex or doesn't fit a byte throws. The
                // catch then returns the array with the entries filled so far and zeros after
                // them.
                string[] hexArray = hexString.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                bytes = new byte[hexArray.Length];
                for (int i = 0; i < bytes.Length; i++)
                {
                    bytes[i] = Convert.ToByte(hexArray[i], 16);
                }
                return bytes;
            }
            catch (Exception oEx)
            {
                ErrorProcessing.ProcessError(oEx.Message, oEx);
                return bytes;
            }
        }
        /// <summary>
        /// 获得文件的hash值。
        /// 不同的文件内容对应的hash值是不同的，并且没有反推原文件的方法。
        /// </summary>
        public static byte[] GetFileHash(string filePath)
        {
            byte[] buffer = null;
            try
            {
                // An empty path returns null without touching the file system. A missing or
                // unreadable file throws and also yields null.
                if (!string.IsNullOrEmpty(filePath))
                {
                    FileStream fileToCheck = File.OpenRead(filePath);
                    HashAlgorithm hashAlgorithm = HashAlgorithm.Create("MD5");
                    buffer = hashAlgorithm.ComputeHash(fileToCheck);
                    fileToCheck.Close();
                }
                return buffer;
            }
            catch (Exception oEx)
            {
                ErrorProcessing.ProcessError(oEx.Message, oEx);
                return buffer;
            }
        }
        /// <summary>
        /// 从Windows的指定密钥容器中获得公钥或私钥
        /// </summary>
        public static string GetKeyFromContainer(string ContainerName, bool privatekey)
        {
            string InitialKey = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(ContainerName))
                {
                    CspParameters param = new CspParameters();
                    param.KeyContainerName = ContainerName;
                    RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(param);
                    // With privatekey true the XML includes the private parameters; false gives
                    // only modulus and exponent. If the named container holds no key, the provider
                    // creates one there.
                    InitialKey = rsa.ToXmlString(privatekey);
                }
                return InitialKey;
            }
            catch (Exception oEx)
            {
                ErrorProcessing.ProcessError(oEx.Message, oEx);
                return InitialKey;
            }
        }

        /// <summary>
        /// 获得电子签名
        /// 使用确定的加密器对副本文件信息加密，并返回加密结果（电子签名）。
        /// </summary>
        /// <param name="privateKey">加密私钥</param>
        /// <param name="fileHash">副本文件的hash值</param>
        public static byte[] EncryptHash(string privateKey, byte[] fileHash)
        {
            byte[] privateKeySign = null;
            try
            {
                // privateKey must be RSA XML with private parameters, as from ToXmlString(true). A
                // public-only key cannot sign, so it throws and null is returned.
                if (!string.IsNullOrEmpty(privateKey)&& fileHash != null)
                {
                    RSACryptoServiceProvider rsaSign = new RSACryptoServiceProvider();
                    rsaSign.FromXmlString(privateKey);
                    RSAPKCS1SignatureFormatter signatureFormatter = new RSAPKCS1SignatureFormatter(rsaSign);
                    // The hash algorithm must be set before CreateSignature so the PKCS#1
                    // signature names MD5. fileHash should be the digest from GetFileHash.
                    signatureFormatter.SetHashAlgorithm("MD5");
                    privateKeySign = signatureFormatter.CreateSignature(fileHash);
                }
                return privateKeySign;
            }
            catch (Exception oEx)
            {
                ErrorProcessing.ProcessError(oEx.Message, oEx);
                return privateKeySign;
            }
           
        }

        /// <summary>
        /// 验证电子签名
        /// 使用公钥验证电子签名是否与副本文件的hash值一致。
        /// </summary>
        /// <param name="publicKey">解密的公钥</param>
        /// <param name="fileHash">真实的副本文件的hash值</param>
        /// <param name="electronicSignature">电子签名（即根据副本文件的hash值加密的信息）</param>
        public static bool DecryptHash(string publicKey, byte[] fileHash, byte[] electronicSignature)
       {
           bool result = false;
           try
           {
               // Any null or empty argument returns false without verifying.
               if (!string.IsNullOrEmpty(publicKey)&&fileHash!=null&&electronicSignature!=null)
               {
                   RSACryptoServiceProvider rsaPublic = new RSACryptoServiceProvider();
                   rsaPublic.FromXmlString(publicKey);
                   RSAPKCS1SignatureDeformatter signatureDeformatter = new RSAPKCS1SignatureDeformatter(rsaPublic);
                   // This must match the algorithm set in EncryptHash. A mismatch, another key or
                   // any change to the file makes VerifySignature return false.
                   signatureDeformatter.SetHashAlgorithm("MD5");
                   result = signatureDeformatter.VerifySignature(fileHash, electronicSignature);
               }
               return result;
           }
           catch (Exception oEx)
           {
               ErrorProcessing.ProcessError(oEx.Message, oEx);
               return result;
           }
       }
    }
}
