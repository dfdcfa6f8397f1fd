/*
 * Binds the conversion entry points of HolterTransformer.dll, which turn Holter data between raw
 * record folders, analysis folders, achieve files, achieve files paired with a separate XML file,
 * and compressed achieve files. Every binding is cdecl and passes its paths and the progress
 * window handle as ANSI LPStr strings, so path characters outside the system code page cannot be
 * passed through unchanged. Each call is independent, with no shared managed state. The documented
 * success code differs between functions: most report 0, but ConvertAnalysisFileToAchieveFile
 * reports 1, so each result must be checked against its own function's codes.
 */
using IXSANIX.Core.Data;
using System.Runtime.InteropServices;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// Static extern declarations only. The progress window handle is passed as text rather than as
    /// an IntPtr, so callers must format the handle into a string before calling.
    /// </summary>
    class HolterTransformerDll
    {
        /// <summary> 
        /// 将ENS格式的心电记录转换为ENS格式心电分析文件
        /// </summary> 
        /// <param name="strSrcRecordFileFolder">Holter记录文件夹路径</param>
        /// <param name="nRecordType">Holter记录格式</param>
        /// <param name="strSrcPatientInfoXMLFile">病人基本信息全路径</param>
        /// <param name="strDestAnalysisFileFolder">ENS分析文件存储路径</param>
        /// <param name="strProcessWndHandle">箭头方向进度显示句柄</param>
        /// <returns>0：正常；-1：源文件打开失败；-2：目标文件打开失败；-3：文件格式错误；-4：病人信息错误 </returns>
        [DllImport("HolterTransformer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ConvertRecordFileToAnalysisFile([MarshalAs(UnmanagedType.LPStr)] string strSrcRecordFileFolder, int nRecordType, [MarshalAs(UnmanagedType.LPStr)] string strSrcPatientInfoXMLFile, [MarshalAs(UnmanagedType.LPStr)] string strDestAnalysisFileFolder, [MarshalAs(UnmanagedType.LPStr)] string strProcessWndHandle);

        /// <summary>
        /// 将ENS格式的心电记录转换为ENS格式心电成果文件
        /// </summary>
        ///<param name="strSrcRecordFileFolder">Holter记录文件夹路径</param>
        /// <param name="nRecordType">Holter记录格式</param>
        /// <param name="strSrcPatientInfoXMLFile">XML文件路径</param>
        /// <param name="strDestAchieveFilePath">目标成果文件全路径</param>
        /// <param name="strDestXMLFile">成果文件中存储的XML文件路径</param>
        /// <param name="strProcessWndHandle">箭头方向进度显示句柄</param>
        /// <returns>0：正常; -1：源文件打开失败；-2：目标文件打开失败；-3：文件格式错误；-4：病人信息错误 </returns>
        [DllImport("HolterTransformer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ConvertRecordFileToIXSANIXAchieveFile([MarshalAs(UnmanagedType.LPStr)] string strSrcRecordFileFolder, int nRecordType, [MarshalAs(UnmanagedType.LPStr)] string strSrcPatientInfoXMLFile, [MarshalAs(UnmanagedType.LPStr)] string strDestAchieveFilePath, [MarshalAs(UnmanagedType.LPStr)] string strDestXMLFile, [MarshalAs(UnmanagedType.LPStr)] string strProcessWndHandle);

        /// <summary>
        /// 将ENS格式心电分析文件转换为ENS格式心电成果文件
        /// </summary>
        /// <param name="strSrcAnalysisFileFolder">源ENS格式心电分析文件路径</param>
        /// <param name="strDestAchieveFilePath">目标ENS格式心电成果文件路径</param>
        /// <param name="strProcessWndHandle">箭头方向进度显示句柄</param>
        /// <returns>1：正常; -1：源文件打开失败；-2：目标文件打开失败；-3：文件格式错误；-4：病人信息或参数配置错误 </returns>
        [DllImport("HolterTransformer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ConvertAnalysisFileToAchieveFile([MarshalAs(UnmanagedType.LPStr)] string strSrcAnalysisFileFolder, [MarshalAs(UnmanagedType.LPStr)] string strDestAchieveFilePath, [MarshalAs(UnmanagedType.LPStr)] string strProcessWndHandle);

        /// <summary>
        /// 将ENS格式心电分析文件转换为ENS格式心电分析+XML文件
        /// </summary>
        /// <param name="strSrcAnalysisFileFolder">源ENS格式心电分析文件路径</param>
        /// <param name="strDestAchieveFilePath">目标ENS格式心电分析+XML文件路径</param>
        /// <param name="strDestXMLFile">目标XML文件路径</param>
        /// <param name="strProcessWndHandle">箭头方向进度显示句柄</param>
        /// <returns>0：正常; -1：源文件打开失败；-2：目标文件打开失败；-3：文件格式错误；-4：病人信息错误 </returns>
        [DllImport("HolterTransformer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ConvertAnalysisFileToIXSANIXAchieveFile([MarshalAs(UnmanagedType.LPStr)] string strSrcAnalysisFileFolder, [MarshalAs(UnmanagedType.LPStr)] string strDestAchieveFilePath, [MarshalAs(UnmanagedType.LPStr)] string strDestXMLFile, [MarshalAs(UnmanagedType.LPStr)] string strProcessWndHandle);

        /// <summary>
        ///  将ENS格式心电成果文件转化为ENS格式心电分析文件
        /// </summary>
        /// <param name="strSrcAchieveFilePath">源ENS格式心电成果文件路径</param>
        /// <param name="strDestAnalysisFileFolder">目标ENS格式心电分析文件路径</param>
        /// <param name="strProcessWndHandle">箭头方向进度显示句柄</param>
        /// <returns>0：正常; -1：源文件打开失败；-2：目标文件打开失败；-3：文件格式错误；-4：病人信息错误 </returns>
        [DllImport("HolterTransformer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ConvertAchieveFileToAnalysisFile([MarshalAs(UnmanagedType.LPStr)] string strSrcAchieveFilePath, [MarshalAs(UnmanagedType.LPStr)] string strDestAnalysisFileFolder, [MarshalAs(UnmanagedType.LPStr)] string strProcessWndHandle);

        /// <summary>
        /// 将ENS格式心电成果+XML文件转化为ENS格式心电分析文件
        /// </summary>
        /// <param name="strSrcAchieveFilePath">源ENS格式心电成果文件路径</param>
        /// <param name="strSrcXMLFile">XML心电信息文件路径</param>
        /// <param name="strDestAnalysisFileFolder">目标ENS格式心电分析文件路径</param>
        /// <param name="strProcessWndHandle">箭头方向进度显示句柄</param>
        /// <returns>0：正常; -1：源文件打开失败；-2：目标文件打开失败；-3：文件格式错误；-4：病人信息错误 </returns>
        [DllImport("HolterTransformer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ConvertIXSANIXAchieveFileToAnalysisFile([MarshalAs(UnmanagedType.LPStr)] string strSrcAchieveFilePath, [MarshalAs(UnmanagedType.LPStr)] string strSrcXMLFile, [MarshalAs(UnmanagedType.LPStr)] string strDestAnalysisFileFolder, [MarshalAs(UnmanagedType.LPStr)] string strProcessWndHandle);

        /// <summary>
        /// 将ENS格式UBD成果文件转化为ENS格式心电成果文件
        /// </summary>
        /// <param name="strSrcAchieveFilePath">源ENS格式心电成果文件路径</param>
        /// <param name="strDestAchieveFilePath">目标ENS格式心电成果文件路径</param>
        /// <param name="strProcessWndHandle">箭头方向进度显示句柄</param>
        /// <returns>0：正常; -1：源文件打开失败；-2：目标文件打开失败；-3：文件格式错误；-4：病人信息错误 </returns>
        [DllImport("HolterTransformer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ConvertAchieveFileToIXSANIXAchieveFile([MarshalAs(UnmanagedType.LPStr)] string strSrcAchieveFilePath, [MarshalAs(UnmanagedType.LPStr)] string strDestAchieveFilePath, [MarshalAs(UnmanagedType.LPStr)] string strDestXMLFile, [MarshalAs(UnmanagedType.LPStr)] string strProcessWndHandle);

        /// <summary>
        /// 将ENS格式成果文件转化为ENS格式UBD成果文件
        /// </summary>
        /// <param name="strSrcAchieveFilePath">源ENS格式心电成果文件路径</param>
        /// <param name="strSrcXMLFile">XML心电信息文件路径</param>
        /// <param name="strDestAchieveFilePath">目标ENS格式UBD成果文件路径</param>
        /// <param name="strProcessWndHandle">箭头方向进度显示句柄</param>
        /// <returns>0：正常; -1：源文件打开失败；-2：目标文件打开失败；-3：文件格式错误；-4：病人信息错误 </returns>
        [DllImport("HolterTransformer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ConvertIXSANIXAchieveFileToAchieveFile([MarshalAs(UnmanagedType.LPStr)] string strSrcAchieveFilePath, [MarshalAs(UnmanagedType.LPStr)] string strSrcXMLFile, [MarshalAs(UnmanagedType.LPStr)] string strDestAchieveFilePath, [MarshalAs(UnmanagedType.LPStr)] string strProcessWndHandle);


        /// <summary>
        /// 将ENS格式UBD成果文件转化为ENS格式心电压缩成果文件
        /// </summary>
        /// <param name="strSrcAchieveFilePath">源ENS格式心电成果文件路径</param>
        /// <param name="strDestAchieveFilePath">目标ENS格式心电成果文件路径</param>
        /// <param name="strProcessWndHandle">箭头方向进度显示句柄</param>
        /// <returns>0：正常; -1：源文件打开失败；-2：目标文件打开失败；-3：文件格式错误；-4：病人信息错误 </returns>
        [DllImport("HolterTransformer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ConvertAchieveFileToCompressAchieveFile([MarshalAs(UnmanagedType.LPStr)] string strSrcAchieveFilePath, [MarshalAs(UnmanagedType.LPStr)] string strDestAchieveFilePath, [MarshalAs(UnmanagedType.LPStr)] string strProcessWndHandle);

        /// <summary>
        /// 将ENS格式UBD压缩成果文件转化为ENS格式心电成果文件
        /// </summary>
        /// <param name="strSrcCompressAchieveFilePath">源ENS格式心电压缩成果文件路径</param>
        /// <param name="strDestAchieveFilePath">目标ENS格式心电成果文件路径</param>
        /// <param name="strProcessWndHandle">箭头方向进度显示句柄</param>
        /// <returns>0：正常; -1：源文件打开失败；-2：目标文件打开失败；-3：文件格式错误；-4：病人信息错误 </returns>
        [DllImport("HolterTransformer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ConvertCompressAchieveFileToAchieveFile([MarshalAs(UnmanagedType.LPStr)] string strSrcCompressAchieveFilePath, [MarshalAs(UnmanagedType.LPStr)] string strDestAchieveFilePath, [MarshalAs(UnmanagedType.LPStr)] string strProcessWndHandle);

    }
}
