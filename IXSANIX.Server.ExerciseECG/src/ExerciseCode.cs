/*
 * Finds and identifies an ECG sampling box through native functions in SamplingDeviceDetect.dll,
 * and keeps its port and device index in "PC ECG.xml" in the application's base directory. Each
 * public check reads the saved port through GetPcEcgPort, calls the native function, and writes
 * values it learns back through SavePcEcgPort. SampleBoxIsConnection is the step that detects and
 * stores the port, so the serial and SE12 checks depend on it having run or on a port already
 * being saved. CheckExerciseECGCode builds on GetSampleBoxSerialNo to test an activation code
 * against the box's serial number.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;

namespace IXSANIX.Server.ExerciseECG
{
    public class ExerciseCode
    {
        /// <summary>
        /// XPath of the saved port number. An empty or missing node is read as port 0 by the
        /// callers.
        /// </summary>
        string NodePath = "/root/sampleSetting/DevicePort" ;
        /// <summary>
        /// XPath of the saved device index, written after the native call reports a usable index.
        /// </summary>
        string NodePathIndex = "/root/sampleSetting/DeviceIndex";
        [DllImport("SamplingDeviceDetect.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool IsSamlingBoxExist(out int port);

        [DllImport("SamplingDeviceDetect.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool IsSE12SampleDevice(int port);

        [DllImport("SamplingDeviceDetect.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetTypeAndSerialNo(int port, out int index, out uint serialNo, int nTimeOut);
        /// <summary>
        /// 获取采样盒序列号
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public string GetSampleBoxSerialNo(ref string error)
        {            
            try
            {
                uint serialNo = 0;

                string portStr = GetPcEcgPort(NodePath);
                portStr = portStr == "" ? "0" : portStr;

                string index = GetPcEcgPort(NodePathIndex);
                int iIndex = index == "" ? 0 : Convert.ToInt32(index);

                // The out parameter replaces the index read from the file, so the device's
                // reported value is what gets saved. A reported index of 9 counts as failure, and
                // the method returns "" without setting error.
                if (GetTypeAndSerialNo(Convert.ToInt32(portStr), out iIndex, out serialNo, 2000) && iIndex != 9)
                {
                    // Reported codes 100 and 101 are stored as 1 and 3. Any other code is saved
                    // unchanged.
                    if (iIndex == 100)
                    {
                        iIndex = 1;
                    }
                    else if (iIndex == 101)
                    {
                        iIndex = 3;
                    }

                    SavePcEcgPort(NodePathIndex, iIndex.ToString());

                    return serialNo.ToString();

                }

            }
            catch (Exception e)
            {
                // Errors from the file or the port text reach the caller only through error, with
                // an empty serial returned.
                error = e.ToString();
                return "";
            }           
            return "";
        }
        /// <summary>
        /// 识别是否为SE12心电设备
        /// </summary>
        /// <returns></returns>   
        public bool IsSE12SampleDevice(ref string error)
        {
            try
            {
                string portStr = GetPcEcgPort(NodePath);
                portStr = portStr == "" ? "0" : portStr;

                // Port 0 is used when no port is saved. The native answer is returned as it is.
                if (IsSE12SampleDevice(Convert.ToInt32(portStr)))
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                error = e.ToString();
                return false;
            }
            return false;
        }

        /// <summary>
        /// 检查采集盒是连接
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public bool SampleBoxIsConnection(ref string error)
        {
            try
            {
                string portStr = GetPcEcgPort(NodePath);
                int port = 0;
                if (portStr != "")
                {
                    port = Convert.ToInt32(portStr);
                }

                // The detected port overwrites the value parsed from the file, and that detected
                // port is what is saved on the next line.
                if (IsSamlingBoxExist(out port))
                {
                    SavePcEcgPort(NodePath, port.ToString());

                    uint serialNo = 0;
                    string index = GetPcEcgPort(NodePathIndex);
                    int iIndex = index == "" ? 0 : Convert.ToInt32(index);
                    // The device is asked for its index only when none is saved yet, so an index
                    // already in the file is kept.
                    if (index == "")
                    {
                        if (GetTypeAndSerialNo(port, out iIndex, out serialNo, 2000) && iIndex != 9)
                        {
                            if (iIndex == 100)
                            {
                                iIndex = 1;
                            }
                            else if (iIndex == 101)
                            {
                                iIndex = 3;
                            }

                            SavePcEcgPort(NodePathIndex, iIndex.ToString());
                        }
                    }
                    

                    // True means only that a box was found. A failed index query does not change
                    // this result.
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                error = e.ToString();
                return false;
            }
        }

        /// <summary>
        /// 判断运动ECG激活历史的激活码是否是正确的
        /// </summary>
        /// <param name="code"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public bool CheckExerciseECGCode(string code, ref string error)
        {
            bool iswrong = false;
            try
            {
                string str = GetSampleBoxSerialNo(ref error);
                // This only works if error is "" on entry. When no serial is read, the empty
                // string makes Convert.ToInt32 throw, and the catch returns false with error
                // filled.
                if (error == "")
                {
                    // Example: serial 100000 gives 1.07 × 100000 − 69587 = 37413, truncated to
                    // int. Its reversed digits "31473" form the expected code.
                    string strSerialNo = Convert.ToString((int)(1.07 * Convert.ToInt32(str) - 69587));
                    string strCIndex = "";
                    // Copies the digits from last to first, so strCIndex is strSerialNo reversed.
                    for (int i = 0, j = strSerialNo.Length - 1; i < strSerialNo.Length; i++, j--)
                    {
                        strCIndex = strCIndex + strSerialNo[j];
                    }

                    if (code == strCIndex)
                    {
                        iswrong = true;
                    }
                    else
                    {
                        iswrong = false;
                    }
                }
                else
                {
                    iswrong = false;
                }
            }
            catch (Exception e)
            {
                error = e.ToString();
                iswrong = false;
            }
            return iswrong;
        }
        /// <summary>
        /// 获取XML文件的节点值
        /// </summary>
        /// <param name="nodePath"></param>
        /// <returns></returns>
        public string GetPcEcgPort(string nodePath)
        {
            string str = "";
            try
            {
                // The file is read again from disk on every call, so changes made by SavePcEcgPort
                // are seen at once.
                string path = AppDomain.CurrentDomain.BaseDirectory + "PC ECG.xml";
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(File.ReadAllText(path)); 
                XmlNode n = doc.SelectSingleNode(nodePath);
                // A missing node gives "" rather than an error. Failures to read or parse the file
                // are passed up to the caller.
                if (n != null)
                {
                    str = n.InnerText;
                }
            }
            catch (Exception e)
            {  
                throw e;
            }
            return str;
        }
        /// <summary>
        /// 保存XML文件节点值（根据路径）
        /// </summary>
        /// <param name="nodePath"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool SavePcEcgPort(string nodePath, string info)
        {
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + "PC ECG.xml";
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(File.ReadAllText(path)); 
                // The node must already exist. If SelectSingleNode returns null, this line throws,
                // and the file is left unchanged.
                doc.SelectSingleNode(nodePath).InnerText = info;
                doc.Save(path);
            }
            catch (Exception e)
            {
                throw e;
            }        
            // True is returned only after the save succeeds. Any failure leaves the method by an
            // exception instead.
            return true;
        }
    }
}
