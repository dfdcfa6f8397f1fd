using System;
using System.Runtime.InteropServices;      // for DLL callings

namespace Braletia.ECG.Extract.SocialSecurityCard
{
    /// <summary>
    /// 加载社保卡读卡器的dll动态链接库，并提供调用接口
    /// </summary>
    public class SocialSecurityCard
    {
        #region 采用DllImport方式导入动态链接库Dcrfrd.dll

        /// <summary> 
        /// 打开端口，初始化读卡器
        /// 如果返回值小于0，表明没有读卡器相连 
        /// </summary> 
        /// <param name="port">端口号</param> 
        /// <param name="baud">波特率</param> 
        /// <returns>读卡器句柄</returns> 
        [DllImport("dcrfrd.dll")]
        public static extern int dc_init(Int16 port, int baud);

        /// <summary> 
        /// [Description：装入一组M1卡密钥到卡内随机存储器中] 
        /// [return ：0-成功，其他-失败 ] 
        /// [param rHandle: 接收句柄 
        ///     param nMode : 键值字母模式 (0：字母模式A, 4：字母模式B)] 
        ///     param nSecNr: 目标块所在扇区号 
        ///     param aryKey: 密钥数组 
        /// </summary> 
        [DllImport("dcrfrd.dll")]

        public static extern int dc_load_key(int icdev, int mode, int secnr, [In] byte[] nkey);


        /// <summary>  
        /// [ Description : 校验M1 卡密码，自动将参数中的密钥传送入卡 ] 
        /// <param name="icdev">接收句柄</param> 
        ///<param name="_Mode">0：字母模式A, 4：字母模式B</param> 
        ///<param name="_SecNr">目标块所在扇区号</param>
        ///</summary>
        [DllImport("dcrfrd.dll")]
        public static extern int dc_authentication(int icdev, int _Mode, int _SecNr);


        /// <summary> 
        /// [Description:读取单个MIFARE块中的数据]  
        /// [return ：0-成功，其他-失败 ] 
        /// [param rHandle: 接收句柄 ] 
        /// [param adr: 块地址 ]  
        /// [param data : 字符串，返回数据 ]
        /// </summary> 
        [DllImport("dcrfrd.dll")]
        public static extern int dc_read(int icdev, int adr, [MarshalAs(UnmanagedType.LPStr)] System.Text.StringBuilder data);

        /// <summary> 
        ///[ Description:关闭串口，结束USB方式调用。] 
        ///[ return ：0-成功，其他-失败 ] 
        ///<param name="icdev">接收句柄</param> 
        ///</summary> 
        [DllImport("dcrfrd.dll")]
        public static extern int dc_exit(int icdev);
        #endregion

        /// <summary>        
        /// 打开串口
        /// </summary> 
        /// <param name="strCOMName">串口名</param> 
        /// <returns>串口打开返回串口句柄，打开失败返回-1</returns> 
        public int OpenSerialInterface(string strCOMName)
        {
            int IcDev = -1;
            // A null or empty name returns -1 without calling the library, the same value a failed
            // open gives.
            if (String.IsNullOrEmpty(strCOMName))
            {
                return -1;
            }
            else
            {
                // The port name must be a plain number such as "1", because Int16.Parse throws on
                // text like "COM1" or on values outside the Int16 range. The baud rate is always
                // 115200. A negative result means no reader answered.
                IcDev = dc_init(Int16.Parse(strCOMName), 115200);
            }
            return IcDev;
        }
        /// <summary> 
        /// 关闭串口，结束USB方式调用。 
        /// </summary> 
        /// <param name="IcDev">接收句柄</param> 
        /// <returns></returns> 
        public int CloseSerialInterface(int IcDev)
        {
            int iRes = 0;
            // Pass the handle returned by OpenSerialInterface; 0 means the port closed.
            iRes = dc_exit(IcDev);
            return iRes;
        }
        /// <summary>         
        /// 装入一组M1卡密钥到卡内随机存储器中 
        /// </summary>
        /// <param name="IcDev"></param>
        /// <returns></returns>       
        public int LoadKey(int IcDev)
        {
            int iRes = 0;
            byte[] oKeyMain = new byte[6] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            // Loads the key as key A (mode 0) for sector 2. dc_authentication later checks against
            // this same sector and mode, so the two calls must run in this order.
            iRes = dc_load_key(IcDev, 0, 2, oKeyMain);

            return iRes;
        }
        /// <summary> 
        /// 校验M1 卡密码，自动将参数中的密钥传送入卡 
        /// </summary> 
        /// <param name="IcDev">接收句柄</param> 
        /// <returns></returns> 
        public int authenticyKey(int IcDev)
        {
            int iRes = 0;
            // Despite its name, iMode holds the sector number, 2. It must match the sector used in
            // LoadKey, and the 0 passed beside it selects key A, as in LoadKey.
            int iMode = 2; // 目标块所在扇区号 
            iRes = dc_authentication(IcDev, 0, iMode);
            return iRes;
        }
        /// <summary> 
        /// 读取社保卡信息块
        /// </summary> 
        /// <param name="IcDev"></param> 
        /// <param name="cardInfo">读到的卡信息块数据</param> 
        /// <returns></returns> 
        public int ReadSSCCardInfo(int IcDev, out string cardInfo)
        {
            int iRes = -1;
            // The capacity of 64 characters bounds what the native call may write as its returned
            // string.
            System.Text.StringBuilder data = new System.Text.StringBuilder(64); //用来接收dc_read方法返回的卡信息数据
            // Reads block 9, block 1 of sector 2 (blocks 8 to 11), the sector authenticated
            // before. The status code is returned and the block text goes to cardInfo.
            iRes = dc_read(IcDev, 9, data);
            cardInfo = data.ToString();
            return iRes;
        }
        //卡信息结构体 
        public struct TCardInfoTag
        {
            /// <summary>
            /// ByValTStr fields are fixed-width inline character buffers. The field order and
            /// SizeConst values define the native layout, so changing either shifts every later
            /// field.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string cCardNo; // 卡 号 

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
            public string cCardCity;// 城市代码 

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string cCardIDN;//身份号(前10位) 

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
            public string cCardFlow;//流水号 

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
            public string cCardVRN;//激活时间 
        };
        //个人信息结构体 
        public struct TPublicInfoTag
        {
            /// <summary>
            /// Same fixed-width rule as TCardInfoTag. The widths sum to 160 characters.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string cCardNo;//卡 号 

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
            public string cName;//姓 名 

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
            public string cSex;//性 别 

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
            public string cPersonalID;//身份证 

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
            public string cPhone;//联系电话 

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string cAddress;//地 址 

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
            public string cPostCode;//邮 编 
        };
    }
}
