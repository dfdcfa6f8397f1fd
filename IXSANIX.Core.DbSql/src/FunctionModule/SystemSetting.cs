/*
 * Manages a software registration tied to the machine's hardware and the list of clients under it,
 * plus a few operation-history queries, all through a helper picked from the constructor's
 * database type string. GetHardDiskSN builds a fingerprint (processor ID plus disk model, hashed),
 * and Cipher.ULicense uses it as the key for the stored registration fields, which GetData mostly
 * pads to 28 characters first. Registration codes are decrypted with that key plus the identity
 * code. SaveRegister writes the key row and empties the client list, SaveClientInfo and
 * DeleteClientInfo move the stored client count up or down, and CheckClientCount and
 * CheckRegisterDate test that count and the stored dates against the decoded limits. Most methods
 * return "" for success, a short numeric code for a known failure, or exception text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Management;
using IXSANIX.Core.SQLHelper;
using IXSANIX.Core.DbSql.Dictionary;

namespace IXSANIX.Core.DbSql.FunctionModule
{
   public class SystemSetting
   {
       /// <summary>
       /// Used directly only by SaveRegister, SaveKeyInfoDysc and the two operation-history
       /// methods. The other methods go through KeyInfoDict, ClientDict or Users objects built from
       /// DbType.
       /// </summary>
       SQLHelperBase helper;
       /// <summary>
       /// Passed to every KeyInfoDict, ClientDict and Users created here, so they reach the same
       /// kind of database as helper.
       /// </summary>
       private string DbType = "";
       public SystemSetting(string dbType)
       {
           DbType = dbType;
           helper = SQLHelperBase.GetHelper(DbType);
       }
     
       /// <summary>
       /// Builds the fingerprint that keys all license encryption here. It takes the first non-null
       /// ProcessorId from WMI, appends the first non-null disk Model, hashes the result to 32 hex
       /// digits with GetMD5_32 and keeps the first 11. If neither value is found the result stays
       /// "". If WMI throws, the exception text goes to error and whatever was built so far is
       /// returned unhashed.
       /// </summary>
       public string GetHardDiskSN(ref string error)
       {
           string hdSN = "";
           try
           {
             
               ManagementClass mc = new ManagementClass("Win32_Processor");
               ManagementObjectCollection sI = mc.GetInstances();
               foreach (ManagementObject m in sI)
               {
                   // Only the first processor that reports an ID is used, so a machine with
                   // several processors still gives one value.
                   if ((m.Properties["ProcessorId"].Value) != null)
                   {
                       hdSN = m.Properties["ProcessorId"].Value.ToString();
                       break;
                   }
               }

               mc = new ManagementClass("Win32_DiskDrive");
               sI = mc.GetInstances();
               foreach (ManagementObject m in sI)
               {
                   if ((m.Properties["Model"].Value) != null)
                   {
                       // The model is appended rather than assigned, so a machine with no
                       // processor ID still gets a fingerprint from the disk model alone.
                       hdSN += (string)m.Properties["Model"].Value;
                       break;
                   }
               }
              
               if (hdSN != "")
               {
                   hdSN = GetMD5_32(hdSN);
                   // The MD5 hex string is 32 characters long, so this keeps its first 11.
                   if (hdSN.Length > 11)
                   {
                       hdSN = hdSN.Substring(0, 11);
                   }
                   else
                   {
                       hdSN = GetData(hdSN, 11);
                   }
               }
           }
           catch (Exception e)
           {
               error = e.Message + "\r\n" + e.StackTrace;
           }
           return hdSN;
       }
       /// <summary>
       /// Returns the trimmed MAC of the first adapter configuration that reports one. It returns
       /// "" if no adapter does or if WMI throws, and the exception is swallowed.
       /// </summary>
       public static string GetMacAddress()
       {
           string mac = "";
           try
           {
               ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
               ManagementObjectCollection sI = mc.GetInstances();
               foreach (ManagementObject m in sI)
               {
                   if ((m.Properties["MacAddress"].Value) != null)
                   {
                       mac = m.Properties["MacAddress"].Value.ToString().Trim();
                       m.Dispose();
                       break;
                   }
               }
           }
           catch
           {

           }
           return mac;
       }
       /// <summary>
       /// Checks a registration code against this machine and the identity code, then stores the
       /// license row and empties the client list. Returns "" on success, "1" when the identity
       /// number does not match, "2" when a short code's client field is not numeric, "3" when a
       /// three-field code is already stored, "4" when ExecuteSqlTran reports failure, or cipher or
       /// exception text.
       /// </summary>
       public string SaveRegister(string resgisterCode, string identityCode)
       {
           Cipher.ULicense license = new Cipher.ULicense();
           string retInfo = "";
           try
           {
               // From here on, retInfo collects errors from the fingerprint step and from each
               // Encrypt or Decrypt call, and each later stage runs only while it is "".
               string sn = GetHardDiskSN(ref retInfo);
               string registerDate = "";
               // The registration time is stored one hour in the past, so CheckRegisterDate's test
               // that now is not before the register date passes at once. The 19-character
               // yyyy-MM-dd HH:mm:ss text gets nine '*' to reach 28 characters.
               registerDate = license.Encrypt(GetData(( DateTime.Now.AddHours(-1)).ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':'), 28), sn, ref retInfo);
               if (retInfo == "")
               {
                   // The code decrypts only with the same fingerprint plus identity code it was
                   // issued for. The plaintext is a set of '|'-separated fields.
                   string decResgisterCode = license.Decrypt(resgisterCode, sn+identityCode, ref retInfo);
                   if (retInfo == "")
                   {
                       string[] regIdentityInfo = decResgisterCode.Split('|');
                       string registeDate, registerNumber, identifyNumber;
                       registeDate = ""; registerNumber = ""; identifyNumber = "";
                       // With three or more fields, field 0 is the license length in days, field 1
                       // the identity number and field 2 the client limit that CheckClientCount
                       // reads.
                       if ((regIdentityInfo).Length >= 3)
                       {
                           // CheckRegister returns "" when this exact code is already in the key
                           // table, so a three-field code is refused with "3" the second time.
                           string result = CheckRegister(resgisterCode);
                           if (result == "")
                           {
                               return "3";
                           }
                           // If field 0 is "365", the expiry is now plus 365 days. A non-numeric
                           // field 0 makes Convert.ToInt32 throw, and the catch returns the
                           // exception text.
                           registeDate = license.Encrypt(GetData(DateTime.Now.AddDays(Convert.ToInt32(regIdentityInfo[0])).ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':'), 28), sn, ref retInfo);
                           identifyNumber = regIdentityInfo[1];
                           // A new registration starts with zero clients, stored as "0" plus 27
                           // '*' and then encrypted.
                           registerNumber = license.Encrypt(GetData("0", 28), sn, ref retInfo);                          
                           // When identityCode is empty, nothing is saved and the method returns
                           // "".
                           if (retInfo == "" && identityCode != "")
                           {
                               // DesIdentifyCode decodes the identity code into '|'-separated
                               // text, and its second field must equal the identity number from
                               // the registration code. If the decoded text has no '|', indexing
                               // [1] throws and the catch returns the exception text.
                               string desIdentifyCode = DesIdentifyCode(identityCode);
                               desIdentifyCode= desIdentifyCode.Split('|')[1];
                               if (identifyNumber != desIdentifyCode)
                               {
                                   retInfo = "1";
                               }
                               else
                               {
                                   retInfo = "";
                               }
                               if (retInfo == "")
                               {
                                   // sqlList and dataTableList are parallel: each statement uses
                                   // the DataTable at the same index, and null means no
                                   // parameters. The order is UpdateKeyInfo, the insert of the new
                                   // key row, then DeleteClientInfo, so storing a license also
                                   // clears the client list.
                                   List<string> sqlList = new List<string>();
                                   List<DataTable> dataTableList = new List<DataTable>();
                                   DataTable currParamTable = null;
                                   sqlList.Add(SqlContext.UpdateKeyInfo);
                                   dataTableList.Add(null);
                                   sqlList.Add(SqlContext.InsertKeyInfoData);
                                   currParamTable = CustomerDataTable.GetDataTable();
                                   currParamTable.Rows.Add("@resgisterCode", resgisterCode);
                                   currParamTable.Rows.Add("@registerDate", registerDate);
                                   currParamTable.Rows.Add("@expried", registeDate);
                                   currParamTable.Rows.Add("@registerUserNubmer", registerNumber);
                                   currParamTable.Rows.Add("@identityCode", identityCode);
                                   dataTableList.Add(currParamTable);                              
                                   sqlList.Add(SqlContext.DeleteClientInfo);
                                   dataTableList.Add(null);

                                   // Any non-negative result counts as success, including 0.
                                   if (helper.ExecuteSqlTran(sqlList, dataTableList ) >= 0)
                                   {
                                       retInfo = "";
                                   }
                                   else
                                   {
                                       retInfo = "4";
                                   }

                               }
                           }

                       }
                       else 
                       {
                           // With fewer than three fields, field 0 is the identity number and
                           // field 1 the client limit, and the expiry is set to now rather than a
                           // future date. A one-field code makes regIdentityInfo[1] throw, and the
                           // catch returns the exception text.
                           int count = 0;
                           // TryParse only confirms that field 1 is numeric; count is not used
                           // after this.
                           if (!Int32.TryParse(regIdentityInfo[1], out count))
                           {
                               retInfo = "2";
                           }
                           else
                           {
                               registeDate = license.Encrypt(GetData(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':'), 28), sn, ref retInfo);
                               identifyNumber = regIdentityInfo[0];
                           }
                           if (retInfo == "")
                           {
                               registerNumber = license.Encrypt(GetData("0", 28), sn, ref retInfo);
                               if (retInfo == "")
                               {
                                   // In this branch an empty identityCode skips the comparison
                                   // instead of skipping the save.
                                   if (identityCode != "")
                                   {
                                       string desIdentifyCode = DesIdentifyCode(identityCode);
                                       desIdentifyCode = desIdentifyCode.Split('|')[1];
                                       if (identifyNumber != desIdentifyCode)
                                       {
                                           retInfo = "1";
                                       }
                                       else
                                       {
                                           retInfo = "";
                                       }
                                   }
                                   if (retInfo == "")
                                   {
                                       List<string> sqlList = new List<string>();
                                       List<DataTable> dataTableList = new List<DataTable>();
                                       DataTable currParamTable = null;
                                       sqlList.Add(SqlContext.UpdateKeyInfo);
                                       dataTableList.Add(null);
                                       string sql = "";
                                       // In this branch a code that is already stored is removed
                                       // with DeleteKeyInfoByResgisterCode instead of being
                                       // refused, and a new code is inserted. Any other
                                       // CheckRegister result is exception text.
                                       string result = CheckRegister(resgisterCode);
                                       if (result == "")
                                       {
                                           sql = SqlContext.DeleteKeyInfoByResgisterCode;
                                           currParamTable = CustomerDataTable.GetDataTable();
                                           currParamTable.Rows.Add("@resgisterCode", resgisterCode);
                                           dataTableList.Add(currParamTable);

                                       }
                                       else if (result == "1")
                                       {
                                           sql = SqlContext.InsertKeyInfoData;
                                           currParamTable = CustomerDataTable.GetDataTable();
                                           currParamTable.Rows.Add("@resgisterCode", resgisterCode);
                                           currParamTable.Rows.Add("@registerDate", registerDate);
                                           currParamTable.Rows.Add("@expried", registeDate);
                                           currParamTable.Rows.Add("@registerUserNubmer", registerNumber);
                                           currParamTable.Rows.Add("@identityCode", identityCode);
                                           dataTableList.Add(currParamTable);
                                       }
                                       else                                 
                                       {
                                           retInfo = result;
                                       }
                                       sqlList.Add(sql);
                                       sqlList.Add(SqlContext.DeleteClientInfo);
                                       dataTableList.Add(null);
                                       if (helper.ExecuteSqlTran(sqlList, dataTableList) >= 0)
                                       {
                                           retInfo = "";
                                       }
                                       else
                                       {
                                           retInfo = "4";
                                       }

                                   }                              
                               }
                           }

                       }
                       // Reached once the code has decrypted. The final return is used only when
                       // encrypting the timestamp or decrypting the code left an error in retInfo.
                       return retInfo;                        

                   }                   

               }               

           }
           catch (Exception e)
           {
               return e.Message + "\r\n" + e.StackTrace;              
           }
           return retInfo;
       }
       /// <summary>
       /// Replaces the key row outright: DeleteKeyInfo runs, then an insert with the given values
       /// as passed, with no padding or encryption and an empty expiry. Returns the result of
       /// ExecuteSqlTran.
       /// </summary>
       public int SaveKeyInfoDysc(string key,string registrDate,string id,string remo)
       {
           List<string> sqlList = new List<string>();
           List<DataTable> dataTableList = new List<DataTable>();
           string sql = SqlContext.DeleteKeyInfo;
           string sql1 = SqlContext.InsertKeyInfoData;
           DataTable currParamTable = CustomerDataTable.GetDataTable();
           currParamTable.Rows.Add("@resgisterCode",key);
           currParamTable.Rows.Add("@registerDate",registrDate );
           currParamTable.Rows.Add("@expried", "");
           currParamTable.Rows.Add("@registerUserNubmer", id);
           currParamTable.Rows.Add("@identityCode", remo);
           sqlList.Add(sql);
           dataTableList.Add(null);
           sqlList.Add(sql1);
           dataTableList.Add(currParamTable);
          return helper.ExecuteSqlTran(sqlList , dataTableList );
       }
       /// <summary>
       /// Hashes the Encoding.Default bytes of data. Each of the 16 hash bytes becomes two
       /// lowercase hex digits, so the byte 10 becomes "0a", giving 32 characters in all.
       /// </summary>
       private  string GetMD5_32(string data)
       {
           System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
           byte[] buffer = md5.ComputeHash(System.Text.Encoding.Default.GetBytes(data));
           System.Text.StringBuilder sb = new System.Text.StringBuilder(32);
           for (int i = 0; i < buffer.Length; i++)
           {
               sb.Append(buffer[i].ToString("x").PadLeft(2, '0'));
           }
           return sb.ToString();
       }
       /// <summary>
       /// Makes a value exactly maxLen characters long before encryption: shorter strings are
       /// right-padded with '*' and longer ones are cut. With maxLen 28, "0" becomes "0" followed
       /// by 27 asterisks. A null data throws.
       /// </summary>
       private string GetData(string data,int maxLen)
       {
           string returnData = "";
           if (data.Length < maxLen)
           {
               returnData = data.PadRight(maxLen, '*');
           }
           else 
           {
               returnData = data.Substring(0, maxLen);
           }
           return returnData;
       }
       /// <summary>
       /// Decrypts the first key row's register_code with sn plus that row's identity_code and
       /// returns the '|' fields. sn comes from the caller, not from GetHardDiskSN. Returns null
       /// with error "1" when there is no table or no row, and null with the exception text on a
       /// throw.
       /// </summary>
       public string[] RegisterInfoArray(ref string error, string sn)
       {
           try
           {
               KeyInfoDict keyInfoDict = new KeyInfoDict(DbType);
               DataTable dataTable = keyInfoDict.GetData();
               if (dataTable != null)
               {
                   if (dataTable.Rows.Count > 0)
                   {
                       string hardDiskSN = sn;
                       string identityCode =dataTable.Rows[0]["identity_code"].ToString();
                       Cipher.ULicense license = new Cipher.ULicense();
                       string registerCode = license.Decrypt(dataTable.Rows[0]["register_code"].ToString(), hardDiskSN + identityCode, ref error);
                       string[] registerInfoArray = registerCode.Split('|');
                       return registerInfoArray;
                   }
                   else
                   {
                       error = "1";
                       return null;
                   }
               }
               else
               {
                   error = "1";
                   return null;
               } 
           }
           catch (Exception e)
           {
               error = "\r\n" + e.Message + "\r\n" + e.StackTrace;
               return null;              
           }
       }
       /// <summary>
       /// Deletes one client and lowers the stored client count by one. retInfo becomes "1" when no
       /// client row was deleted and "2" when there is no key row.
       /// </summary>
       public string DeleteClientInfo(int serialNo)
       {
           string retInfo = "";
           try
           {
               ClientDict clientDict = new ClientDict(DbType);
               int count = clientDict.DeleteClientInfoBySerialNo(serialNo);
               if (count > 0)
               {
                   retInfo = "";
               }
               else
               {
                   retInfo = "1";
               }
               KeyInfoDict dict = new KeyInfoDict(DbType);
               DataTable table = dict.GetData();
               string registerNumber = "";
               if (table != null)
               {
                   if (table.Rows.Count > 0)
                   {
                       registerNumber = table.Rows[0]["registered_number"].ToString();
                       Cipher.ULicense license = new Cipher.ULicense();
                       string hardDiskSN = GetHardDiskSN(ref retInfo);
                       registerNumber = license.Decrypt(registerNumber, hardDiskSN, ref retInfo);

                       // Worked example: a stored count of 3 is saved back as "2" padded with '*'
                       // to 28 characters.
                       int num = Convert.ToInt32(registerNumber) - 1;
                       registerNumber = license.Encrypt(GetData(num.ToString(), 28), hardDiskSN, ref retInfo);
                       // The count is written back only when no earlier step left a code or an
                       // error in retInfo.
                       if (retInfo == "")
                       {
                           dict.UpdateRegisterNumber(registerNumber);
                       }                         
                   }
                   else
                   {
                       retInfo = "2";
                   }

               }
               else
               {
                   retInfo = "2";
               }
           }
           catch (Exception e)
           {
               return e.Message + "\r\n" + e.StackTrace;
           }
           return retInfo;
       }
       /// <summary>
       /// Returns "" when at least one client row was deleted and "1" when none was. The stored
       /// client count is not changed here.
       /// </summary>
       public string DeleteAllClientInfo()
       {
           try
           {
               ClientDict clientDict = new ClientDict(DbType);
               int count = clientDict.DeleteAllClientInfo();
               if (count > 0)
               {
                   return "";
               }
               return "1";
           
           }
           catch (Exception e)
           {
               return e.Message + "\r\n" + e.StackTrace;
           }
       }
       /// <summary>
       /// Returns "" when Users.CheckUser reports at least one match and "1" otherwise, or the
       /// exception text.
       /// </summary>
       public string CheckUser(string user,string password)
       {
           string retInfo = "";
           try
           {
               Users users = new Users(DbType);
               int count = users.CheckUser(user, password);
               if (count > 0)
               {
                   retInfo = "";
               }
               else
               {
                   retInfo = "1";
               }
               return retInfo;

           }
           catch (Exception e)
           {
               retInfo = e.Message + "\r\n" + e.StackTrace;
           }
           return retInfo;
       }
       /// <summary>
       /// Loads all clients and decrypts client_ip, serial_number and memo in place with this
       /// machine's fingerprint, removing the '*' padding from memo. A null table from
       /// GetAllClientInfo throws, and the exception text is reported through error.
       /// </summary>
       public DataTable GetClientInfo(ref string error)
       {
           DataTable dataTable=null;
           try
           {
               ClientDict clientDict = new ClientDict(DbType);
               dataTable=clientDict.GetAllClientInfo();
               string sn = GetHardDiskSN(ref error);
               Cipher.ULicense license = new Cipher.ULicense();
               for (int i = 0; i < dataTable.Rows.Count; i++)
               {

                   // Empty cells are left as they are and are not passed to Decrypt.
                   if (dataTable.Rows[i]["client_ip"].ToString() != "")
                   {
                       dataTable.Rows[i]["client_ip"] = license.Decrypt(dataTable.Rows[i]["client_ip"].ToString(), sn, ref error);
                   }

                   // error is shared by all rows. After one decryption fails, serial_number and
                   // memo stay encrypted for that row and every later row, while client_ip is
                   // still decrypted.
                   if (error == "")
                   {
                       if (dataTable.Rows[i]["serial_number"].ToString() != "")
                       {
                           dataTable.Rows[i]["serial_number"] = license.Decrypt(dataTable.Rows[i]["serial_number"].ToString(), sn, ref error);
                       }
                       if (error == "")
                       {
                           if (dataTable.Rows[i]["memo"].ToString() != "")
                           {
                               dataTable.Rows[i]["memo"] = license.Decrypt(dataTable.Rows[i]["memo"].ToString(), sn, ref error).Replace("*", "");
                           }

                       }

                   }
               }
           }
           catch (Exception e)
           {
               error = e.Message + "\r\n" + e.StackTrace;              
           }
           return dataTable;
       }
       /// <summary>
       /// Returns the key table as stored, still encrypted, or null with the exception text in
       /// error.
       /// </summary>
       public DataTable GetRegisterInfo(ref string error)
       {
           DataTable dataTable=null;
           try
           {
                KeyInfoDict keyInfoDict = new KeyInfoDict(DbType);
                 dataTable = keyInfoDict.GetData();
                return dataTable;
               
           }
           catch (Exception e)
           {
               error = e.Message + "\r\n" + e.StackTrace;
              
           }
           return dataTable;
       }
       /// <summary>
       /// Returns "" when the code already exists in the key table (a count above 0). Returns "1"
       /// when the count is 0 or null, and other text means an exception. SaveRegister's branches
       /// depend on this meaning.
       /// </summary>
       public string CheckRegister(string registerCode)
       {
           string retInfo ="";
           try
           {
               KeyInfoDict key = new KeyInfoDict(DbType);
               object obj =key.GetKeyCountByRegisterCode(registerCode);
               if (obj != null)
               {
                   if (Convert.ToInt32(obj) > 0)
                   {
                      return  retInfo = "";                        
                   }

               }
               return "1";
           }
           catch (Exception e)
           {
               retInfo=e.Message+"\r\n"+e.StackTrace;
             
           }
           return retInfo;
       }
       /// <summary>
       /// Decodes an identity code. It reverses the string, maps each character code through a
       /// fixed per-byte rule and reads the bytes as ASCII. For example, a code whose last byte is
       /// 70 decodes to text starting with 53.
       /// </summary>
       private string DesIdentifyCode(string identifyCode)
       {
           string tmpStr = "";
           int j = 0;
           // j counts the characters copied while i walks back from the last index, so "abc"
           // becomes "cba".
           for (int i = identifyCode.Length - 1; j < identifyCode.Length; i--)
           {
               tmpStr += identifyCode[i];
               j++;
           }
           identifyCode = tmpStr;
           byte[] identifyCodeArry = new byte[identifyCode.Length];
           for (int i = 0; i < identifyCode.Length; i++)
           {
               identifyCodeArry[i] = Convert.ToByte(identifyCode[i]);
           }

           // The rules apply in order: 122 becomes 124, 117 becomes 97, 65 to 74 drop by 17 to 48
           // to 57, and every other value rises by 1, so 48 becomes 49. A value of 255, or a
           // character above 255 in the earlier Convert.ToByte, makes Convert.ToByte throw.
           for (int i = 0; i < identifyCodeArry.Length; i++)
           {
               if (identifyCodeArry[i] == 122)
               {
                   identifyCodeArry[i] = Convert.ToByte(Convert.ToInt32(identifyCodeArry[i]) + 2);
               }
               else if (identifyCodeArry[i] == 117)
               {
                   identifyCodeArry[i] = Convert.ToByte(Convert.ToInt32(identifyCodeArry[i]) - 20);

               }
               else if (identifyCodeArry[i] < 75 && identifyCodeArry[i] > 64)
               {
                   identifyCodeArry[i] = Convert.ToByte(Convert.ToInt32(identifyCodeArry[i]) - 17);
               }
               else
               {
                   identifyCodeArry[i] = Convert.ToByte(Convert.ToInt32(identifyCodeArry[i]) + 1);
               }

           }

           return System.Text.Encoding.ASCII.GetString(identifyCodeArry);
       }
       /// <summary>
       /// Encrypts serialNo as SaveClientInfo stores it (padded to 28 and keyed by sn) and counts
       /// the clients with that encrypted value, so a match depends on both using the same key.
       /// Returns "" when the serial exists and "1" when it does not.
       /// </summary>
       public string CheckClientInfoExist(string serialNo,string sn)
       {
           string retInfo = "";
           try
           {
               Cipher.ULicense license = new Cipher.ULicense();
               string hardDiskSN = sn;
               if (retInfo == "")
               {
                   serialNo = license.Encrypt(GetData(serialNo, 28), hardDiskSN, ref retInfo);
                   if (retInfo == "")
                   {
                       ClientDict clientDict = new ClientDict(DbType);
                       object obj = clientDict.GetClientCountByserialNo(serialNo);
                       if (obj != null)
                       {
                           if (Convert.ToInt32(obj) > 0)
                           {
                               retInfo = "";
                           }
                           else
                           {
                               retInfo = "1";
                           }

                       }
                       else
                       {
                           retInfo = "1";
                       }
                   }

               }


           }
           catch (Exception e)
           {
              retInfo=e.Message+"\r\n"+e.StackTrace;
             
           }
           return retInfo;
       }
       /// <summary>
       /// Compares the number of registered clients with the limit decoded from the registration
       /// code. Returns "" when there is room, "2" when the count has reached the limit, and "1"
       /// when there is no registration.
       /// </summary>
       public string CheckClientCount(string clientId,string sn)
       {
           string retInfo = "";
           try
           {
               string[] registerInfoArray = RegisterInfoArray(ref retInfo, sn);
               if (registerInfoArray != null)
               {
                   // The limit is field 2 for a three-field code and field 1 otherwise. With a
                   // limit of 5, a count of 4 gives "" and a count of 5 gives "2".
                   string clientNumber = registerInfoArray.Length >= 3 ? registerInfoArray[2] : registerInfoArray[1];                  
                   KeyInfoDict keyInfoDict = new KeyInfoDict(DbType);
                   DataTable dataTable = keyInfoDict.GetData();
                   string registerNumber = "";
                   if (dataTable != null)
                   {
                       if (dataTable.Rows.Count > 0)
                       {
                           registerNumber = dataTable.Rows[0]["REGISTERED_NUMBER"].ToString();
                           Cipher.ULicense license = new Cipher.ULicense();
                           // The count is decrypted with the fingerprint computed here, while the
                           // registration code above was decrypted with the caller's sn.
                           string hardDiskSN = GetHardDiskSN(ref retInfo);
                           if (retInfo == "")
                           {
                               registerNumber = license.Decrypt(registerNumber, hardDiskSN, ref retInfo);
                               if (retInfo == "")
                               {
                                   if (Convert.ToInt32(registerNumber) < Convert.ToInt32(clientNumber))
                                   {
                                       retInfo = "";
                                   }
                                   else
                                   {
                                       retInfo = "2";
                                   }
                               }
                           }
                       }
                       else
                       {
                           retInfo = "1";
                       }

                   }
                   else
                   {
                       retInfo = "1";
                   }

               }
               else
               {
                   retInfo = "1";
               }               

           }
           catch (Exception e)
           {
               retInfo=e.Message+"\r\n"+e.StackTrace;
           }
           return retInfo;
       }
       /// <summary>
       /// Stores a new client with ip and serialNo each padded to 28 and encrypted, then raises the
       /// stored count by one, so "3" becomes "4". If the insert affects no rows, the count is left
       /// alone and "" is returned. "1" means there is no key row.
       /// </summary>
       public string SaveClientInfo(string serialNo,string ip)
       {
           string retInfo = "";
           try
           {
               Cipher.ULicense license = new Cipher.ULicense();
               string hardDiskSN = GetHardDiskSN(ref retInfo);
               ip = license.Encrypt(GetData(ip, 28), hardDiskSN, ref retInfo);
               if (retInfo == "")
               {
                   serialNo = license.Encrypt(GetData(serialNo, 28), hardDiskSN, ref retInfo);
                   if (retInfo == "")
                   {
                       ClientDict clientDict = new ClientDict(DbType);
                       int count = clientDict.InsertClientInfo(ip, serialNo, "");
                       if (count > 0)
                       {
                           KeyInfoDict keyInfoDict = new KeyInfoDict(DbType);
                           DataTable dataTable = keyInfoDict.GetData();
                           string registerNumber = "";
                           if (dataTable != null)
                           {
                               if (dataTable.Rows.Count > 0)
                               {
                                   registerNumber = dataTable.Rows[0]["registered_number"].ToString();
                                   registerNumber = license.Decrypt(registerNumber, hardDiskSN, ref retInfo);
                                   if (retInfo == "")
                                   {
                                       registerNumber = license.Encrypt(GetData(Convert.ToString(Convert.ToInt32(registerNumber) + 1), 28), hardDiskSN, ref retInfo);
                                       keyInfoDict.UpdateRegisterNumber(registerNumber);

                                   }
                               }
                               else
                               {
                                   retInfo = "1";
                               }
                           }
                           else
                           {
                               retInfo = "1";
                           }
                       }
                   }
               }
           }
           catch (Exception e)
           {
               retInfo=e.Message+"\r\n"+e.StackTrace;
             
           }
           return retInfo;
       }
       /// <summary>
       /// Checks the stored license dates and returns the days left through expiredDate.
       /// register_date and expired_date are decrypted with sn. The license is valid when the
       /// expiry is after the register date and register date &lt;= now &lt; expiry; otherwise
       /// retInfo is "2". "1" means there is no key row.
       /// </summary>
       public string CheckRegisterDate(ref int expiredDate, string sn)
       {
           string retInfo = "";
           try
           {
               KeyInfoDict keyInfoDict = new KeyInfoDict(DbType);
               DataTable dataTable = keyInfoDict.GetData();
               string registerDate = "";
               string expriedDate = "";
               string hardDiskSN = sn;
               if (retInfo == "")
               {
                   Cipher.ULicense license = new Cipher.ULicense();
                   if (dataTable != null)
                   {
                       if (dataTable.Rows.Count > 0)
                       {
                           registerDate = dataTable.Rows[0]["register_date"].ToString();
                           expriedDate = dataTable.Rows[0]["expired_date"].ToString();
                           registerDate = license.Decrypt(registerDate, hardDiskSN, ref retInfo);
                           if (retInfo == "")
                           {
                               expriedDate = license.Decrypt(expriedDate, hardDiskSN, ref retInfo);
                               if (retInfo == "")
                               {
                                   DateTime sqlDateTime = DateTime.Now;
                                   if (Convert.ToDateTime(expriedDate) > Convert.ToDateTime(registerDate))
                                   {
                                       if (sqlDateTime < Convert.ToDateTime(expriedDate))
                                       {
                                           if (sqlDateTime >= Convert.ToDateTime(registerDate))
                                           {
                                               // ToShortDateString drops the time part, so the
                                               // count is in whole calendar days. An expiry at any
                                               // hour ten dates ahead gives 10.
                                               TimeSpan span = Convert.ToDateTime(Convert.ToDateTime(expriedDate).ToShortDateString()) - Convert.ToDateTime(Convert.ToDateTime(sqlDateTime).ToShortDateString());
                                               expiredDate = (int)span.TotalDays;
                                               if (expiredDate <= 0)
                                               {
                                                   expiredDate = 0;
                                               }
                                           }
                                           else
                                           {
                                               retInfo = "2";
                                           }
                                       }
                                       else
                                       {
                                           retInfo = "2";
                                       }

                                   }
                                   else
                                   {
                                       retInfo = "2";
                                   }
                                   // Whenever now is not earlier than the stored register date,
                                   // that date is moved forward to now and re-encrypted, so the
                                   // next call compares against the latest time seen. This step
                                   // also resets retInfo to "" before encrypting.
                                   if (sqlDateTime >= Convert.ToDateTime(registerDate))
                                   {
                                       retInfo = "";
                                       registerDate = license.Encrypt(GetData(sqlDateTime.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':'), 28), hardDiskSN, ref retInfo);
                                       keyInfoDict.UpdateRegisterDate(registerDate);
                                   }

                               }
                           }
                       }
                       else
                       {
                           retInfo = "1";
                       }
                   }
                   else
                   {
                       retInfo = "1";
                   }
               }
           }
           catch (Exception e)
           {
               retInfo= e.Message+"\r\n"+e.StackTrace;
             
           }
           return retInfo;
       }
       /// <summary>
       /// Encrypts memo with this machine's fingerprint and stores it for the client with serialNo.
       /// </summary>
       public string UpdateClientInfo(string memo,int serialNo)
       {
           string retInfo = "";
           try
           {
               string hardDiskSN = GetHardDiskSN(ref retInfo);
               Cipher.ULicense license = new Cipher.ULicense();
               // A memo under 28 characters gets 28 '*' appended instead of being padded to 28, so
               // "abc" becomes 31 characters. GetClientInfo removes the asterisks when it reads
               // the memo back.
               if (memo.Length < 28)
               {
                   for (int i = 0; i < 28; i++)
                   {
                       memo += "*";
                   }
               }
               memo = license.Encrypt(memo, hardDiskSN, ref retInfo);
               ClientDict clientdDict = new ClientDict(DbType);
               clientdDict.UpdateClientInfo(memo, serialNo.ToString());
              
           }
           catch (Exception e)
           {
               retInfo=e.Message+"\r\n"+e.StackTrace;
             
           }
           return retInfo;
       }
       /// <summary>
       /// This getter and the unit-table getters below all return null.
       /// </summary>
       public string GetDefaultAgeUnit()
       {
            return null;
       }
       public DataTable GetDefaultHeightUnitTable()
       {
           return null;
       }
       public DataTable GetHeightUnitTable()
       {
           return null;
       }
       public DataTable GetDefaultWeightUnitTable()
       {
           return null;
       }
       public DataTable GetWeightUnitTable()
       {
           return null;
       }

       /// <summary>
       /// 新增操作记录数据
       /// </summary>
       /// <param name="examId">检查号</param>
       /// <param name="userId">操作人</param>
       /// <param name="reason">取消原因或下载或上传的IP</param>
       /// <param name="tableName">处理的表</param>
       public int InsertOperateRecord(string examId, string userId, string reason, string tableName)
       {
           // Writes one history row for examId into the table named by tableName. reason is bound
           // as @reason for the disable and reason tables, as @format for the export and
           // save-report tables, and dropped for the others. Only the save-report name is matched
           // case-insensitively, and a name not listed leaves sql as "".
           string sql = "";
           DataTable currParamTable = CustomerDataTable.GetDataTable();
           currParamTable.Rows.Add("@examId", examId);
           // A ':' in a custom format prints the culture's time separator, so replacing '.' with
           // ':' keeps the stored time as HH:mm:ss where that separator is a period.
           currParamTable.Rows.Add("@operateTime", ( DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':'));
           currParamTable.Rows.Add("@userId", userId);
           if (tableName == "EXAM_DISABLE_HISTORY")
           {
               currParamTable.Rows.Add("@reason", reason);
               sql = SqlContext.InsertCancelHistory;
           }
           else if (tableName == "EXAM_UPLOAD_HISTORY")
           {
               sql = SqlContext.InsertUploadHistory;
           }
           else if (tableName == "EXAM_DOWNLOAD_HISTORY")
           {
               sql = SqlContext.InsertDownloadHistory;
           }
           else if (tableName == "EXAM_PATIENT_HISTORY")
           {
               sql = SqlContext.InsertModifyPatientinfoHistory;
           }
           else if (tableName == "EXAM_MEASURE_HISTORY")
           {
               sql = SqlContext.InsertModifyMeasurelinfoHistory;
           }
           else if (tableName == "EXAM_PRINT_HISTORY")
           {
               sql = SqlContext.InsertPrintHistory;
           }
           else if (tableName == "EXAM_READING_HISTORY")
           {
               sql = SqlContext.InsertReadingHistory;
           }
           else if (tableName == "EXAM_EXPORT_HISTORY")
           {
               currParamTable.Rows.Add("@format", reason);
               sql = SqlContext.InsertExportHistory;
           }
           else if (tableName == "EXAM_REASON_HISTORY")
           {
               currParamTable.Rows.Add("@reason", reason);
               sql = SqlContext.InsertReasonHistory;
           }
           else if (tableName.ToUpper() == "EXAM_SAVEREPORT_HISTORY")
           {
               currParamTable.Rows.Add("@format", reason);
               sql = SqlContext.InsertSaveReportHistory;
           }

           return helper.ExecuteSql(sql, currParamTable);
       }

       /// <summary>
       /// 取操作记录数据
       /// </summary>
       /// <param name="examId">检查号</param>
       /// <param name="tableName">处理的表</param>
       public DataTable GetOperateRecord(string examId, string tableName)
       {
           // Reads the history rows for examId from the table named by tableName. "exam_master"
           // and the save-report name match in any letter case, while the other names must match
           // exactly. exam_master selects the exam info history query.
           string sql = "";
           DataTable currParamTable = CustomerDataTable.GetDataTable();
           currParamTable.Rows.Add("@examId", examId);

           if (tableName == "EXAM_DISABLE_HISTORY")
           {
               sql = SqlContext.GetCancelHistory;
           }
           else if (tableName == "EXAM_UPLOAD_HISTORY")
           {
               sql = SqlContext.GetUploadHistory;
           }
           else if (tableName == "EXAM_DOWNLOAD_HISTORY")
           {
               sql = SqlContext.GetDownloadHistory;
           }
           else if (tableName == "EXAM_PATIENT_HISTORY")
           {
               sql = SqlContext.GetModifyPatientinfoHistory;
           }
           else if (tableName == "EXAM_MEASURE_HISTORY")
           {
               sql = SqlContext.GetModifyMeasurelinfoHistory;
           }
           else if (tableName == "EXAM_PRINT_HISTORY")
           {
               sql = SqlContext.GetPrintHistory;
           }
           else if (tableName == "EXAM_READING_HISTORY")
           {
               sql = SqlContext.GetReadingHistory;
           }
           else if (tableName == "EXAM_EXPORT_HISTORY")
           {
               sql = SqlContext.GetExportHistory;
           }
           else if (tableName.ToLower() == "exam_master")
           {
               sql = SqlContext.GetExamInfoHistory;
           }
           else if (tableName == "EXAM_REASON_HISTORY")
           {
               sql = SqlContext.GetReasonHistory;
           }
           else if (tableName.ToUpper() == "EXAM_SAVEREPORT_HISTORY")
           {
               sql = SqlContext.GetSaveReportHis;
               
           }

           return helper.Query(sql, currParamTable);
       }
   }
}
