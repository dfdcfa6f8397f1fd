/*
 * Declares the shared UI types: dialog results, pacing channel letters, panel kinds, message kinds
 * and a list of recording formats. RECORD_INFO holds a format number and a record path in a
 * fixed-size text buffer so it can be marshaled to unmanaged code. SCANINFO pairs patient data
 * with that record info and a position value.
 */
using System;
using System.Runtime.InteropServices;

using IXSANIX.Core.Data;
using IXSANIX.Core.Controls;
using IXSANIX.Core.AccessFile;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 对话框返回结果
    /// </summary>
    public enum IXSANIXDialogResult
    {
        Yes,
        All,
        No,
        Cancel,
        /// <summary>
        /// Because OK is set equal to Yes, both have the value 0 and compare as equal; Yes, All, No
        /// and Cancel take 0 to 3.
        /// </summary>
        OK = Yes,
    }

    /// <summary>
    /// 起搏模式,字符对应字符
    /// </summary>
    public enum ENUM_PACENBG1
    {
        /// <summary>
        /// With no explicit values, O is 0 and A, V, D, S follow as 1 to 4.
        /// </summary>
        PACENBG1_O,//该通道未被起搏,OFF
        PACENBG1_A,//第一字母标识起搏心腔,A
        PACENBG1_V,//第一字母标识起搏心腔,V
        PACENBG1_D,//第一字母标识起搏心腔,D
        PACENBG1_S,//第一字母标识起搏心腔,S
    }

    /// <summary>
    /// 面板类型
    /// </summary>
    public enum PANEL_TYPE
    {
        search,
        examine,
        diagnose,
        match,
        statistic,
        collectionList,
    }

    /// <summary>
    /// 记录信息（对应全息仪，各种数据等文件名）
    /// </summary>
    public struct RECORD_INFO
    {
        public int nRecordFormat;
        /// <summary>
        /// ByValTStr with SizeConst 260 marshals the path as an inline buffer of 260 characters,
        /// and the terminator takes one of them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public String arrRecordPath;
    }

    public struct SCANINFO
    {
        public PatientInformation patInfo;
        public RECORD_INFO recInfo;
        /// <summary>
        /// Holds the position of the graphic for this scan.
        /// </summary>
        public int nSerialNum;//图形位置
    }

    public enum RECORDFORMAT
    {
	    /// <summary>
	    /// Only the first member is set explicitly, so each later one is one more, and E_FMT_PCECG
	    /// ends at 15.
	    /// </summary>
	    E_FMT_MIT = 0,          //	0//mit
        E_FMT_BRAEMAR_3,        //  1// ///braemar 3CH
        E_FMT_BRAEMAR_12,       //	2// ///braemar 12CH
        E_FMT_DATRIX_12,        //  3// ///datrix 12CH
        E_FMT_HOLWIN_3,         //  4//
        E_FMT_HOLWIN_12,        //  5//
        E_FMT_DELMAR_3,         //  6//
        E_FMT_DELMAR_12,        //  7//
        E_FMT_HOLWIN_OLD_3,     //  8//3通道,老格式
        E_FMT_BOS_3,            //  9//
        E_FMT_BOS_12,           //  10//
        E_FMT_OEMBI_3,          //  11//
        E_FMT_OEMBI_12,         //  12//
        E_FMT_BRALETIA_3,           //  13//
        E_FMT_BRALETIA_12,          //  14//
        E_FMT_PCECG,            //  15
    }

    /// <summary>
    /// 消息类型
    /// </summary>
    public enum TypeOfMessage
    {
        Success,
        Warning,
        Error,
    }
}
