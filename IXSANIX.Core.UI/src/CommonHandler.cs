/*
 * Declares which Holter function is used, registering or reading a record, and the status codes
 * returned by the dynamic library. The status codes are internal, so only this assembly can use
 * them.
 */
using System.Security.Cryptography;
using System.Windows.Forms;

using IXSANIX.Core.Data;//数据类的定义
using IXSANIX.Core.Controls;//控件定义
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Skin;

namespace IXSANIX.Core.UI
{
    public enum HOLTER_FUNCTION_TYPE
    {
        REGIST,
        READ_RECORD,        
    }
    #region 动态链接库状态
    internal enum HolterStatus
    {
        /// <summary>
        /// Values are fixed from 0 to 8. Only 0 means success, and any other value names the step
        /// that failed.
        /// </summary>
        STATUS_OK = 0,                     //读取成功
        STATUS_ERROR_LOADSRC = 1,          //读取全息仪原始文件出错
        STATUS_ERROR_SAVEDEST = 2,         //保存文件出错
        STATUS_ERROR_OTHER = 3,            //读文件出错，其他异常错误
        STATUS_ERROR_RECORDBOXPATH = 4,    //读取具体全息仪文件夹出错
        STATUS_ERROR_REG = 5,              //不是读全息仪文件
        STATUS_ERROR_READ = 6,             //不是读全息仪数据库
        STATUS_ERROR_READXML = 7,          //读取XML出错
        STATUS_ERROR_WRITEXML = 8,         //写XML出错
    }
    #endregion
}
