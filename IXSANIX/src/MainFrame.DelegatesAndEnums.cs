/*
 * Declares the delegate signatures and the integer message and command codes that the MainFrame
 * partial class works with. The delegates fix parameter lists for status bar, ECG view, printing,
 * scanner and form-filling calls. The enums give names to Windows system-command and
 * window-message values.
 */
using System.Collections.Generic;
using IXSANIX.Core.Controls;


namespace IXSANIX
{
    public partial class MainFrame : FormBase
    {
        #region delegate
        private delegate bool GetFocused(); //声明一个测试

        private delegate void EanbleButton(bool f);

        private delegate void showForm(string txtId, string FirstName, string LastName, string Sex, string Year, string Month,
            string Day, string MCode, string Fcode, string customer1, string customer2);//声明一个测试

        public delegate void ExportPDF(string examId);

        private delegate void GetScannerTxt();

        private delegate void DelgAutoPrintAfterUpload(string examID);

        private delegate void DelgShowECGView(string examID, List<string> listFileNames);

        private delegate void DelgStatusLabelExplain(string text);

        private delegate void DelgStatusLabelPhoto(bool visible, string text);

        private delegate void DelgStatusProgressBar(bool visiable, int value);
        #endregion

        #region "enum"

        /// <summary>
        /// These are the Win32 SC_ codes carried in wParam of WM_SYSCOMMAND: 61488 is 0xF030, 61456
        /// is 0xF010 and 61728 is 0xF120.
        /// </summary>
        private enum SystemCMD :int
        {
            SC_MAXIMIZE = 61488,
            SC_MOVE = 61456, //移动
            SC_RESTORE = 61728 //还原
        }

        private enum WindowsMsg :int
        {
            /// <summary>
            /// 274 is 0x0112 and 163 is 0x00A3, the standard Win32 codes. The WM_STATUS values from
            /// 0x578 up lie in the WM_USER range above 0x400, which is private to the window class
            /// that receives them.
            /// </summary>
            WM_SYSCOMMAND = 274,      //窗口消息
            WM_NCLBUTTONDBLCLK = 163, //双击消息
            //与打印机通讯消息
            WM_STATUS_CLOSE_UPLOAD = 0x578,
            WM_STATUS_PRINTED = 0x579,
            WM_STATUS_DIAGNOSED = 0x57A,
            WM_STATUS_CONCLUSIONCHANGED = 0x57C,
            WM_STATUS_LOAD_FINISH = 0x57D,
        }
        #endregion
    }
}
