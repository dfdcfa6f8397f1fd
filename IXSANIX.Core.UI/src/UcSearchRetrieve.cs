using System.Windows.Forms;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.UI.Resources;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// The "All" tab of UcSearch: the examined list (UcSearchExamed) with the static refresh
    /// events through which the register, new-patient, Holter and setting dialogs reach it after
    /// they change data or the date format.
    /// </summary>
    public class UcSearchRetrieve : UcSearchExamed
    {
        public delegate void RefreshTime();
        public static event RefreshTime EventRefreshTime;

        public delegate void RefreshPatientData();
        public static event RefreshPatientData EventRefreshPatientData;

        /// <summary>The main window, handed on by UcSearch.</summary>
        public Form MainForm;

        public UcSearchRetrieve()
        {
            FormExamImport.DoRefresh += RefreshReqDeptAfterImport;
        }

        /// <summary>
        /// An import may have brought new request departments; FormExamImport raises this on its
        /// import thread, so the list is reloaded on the list's own thread.
        /// </summary>
        private void RefreshReqDeptAfterImport()
        {
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new MethodInvoker(RefreshReqDept));
            }
        }

        /// <summary>Has every retrieve list re-read the date and time formats.</summary>
        public static void InvokingInitTime()
        {
            if (EventRefreshTime != null)
            {
                EventRefreshTime();
            }
        }

        /// <summary>Has every retrieve list reload its current page.</summary>
        public static void InvokingRefreshPatientDataEvent()
        {
            if (EventRefreshPatientData != null)
            {
                EventRefreshPatientData();
            }
        }

        /// <summary>
        /// Applies the current date and time formats of the system setting to the date selector
        /// and the date columns, as the list does when it loads.
        /// </summary>
        public void InitTime()
        {
            SystemSetting systemSetting = new SystemSetting();
            Control[] found = this.Controls.Find("dateSelectorExam", true);
            if (found.Length > 0 && found[0] is DateSelector)
            {
                DateSelector dateSelector = (DateSelector)found[0];
                Common.InitDateTimePickerSelectItems(dateSelector);
                dateSelector.CustomFormate = systemSetting.DateFormat;
                dateSelector.Title = UcSearchRetrieveRes.ExamTime;
                dateSelector.CurrentItem = MultiLanguageSet.GetString("DateTimeToday", "最近一天");
            }
            found = this.Controls.Find("DataGridViewList", true);
            if (found.Length > 0 && found[0] is DataGridView)
            {
                DataGridView grid = (DataGridView)found[0];
                string format = systemSetting.DateFormat + " " + systemSetting.TimeFormat;
                grid.Columns["REPORT_DATE_TIMEColumn"].DefaultCellStyle.Format = format;
                grid.Columns["EXAM_DATE_TIME"].DefaultCellStyle.Format = format;
            }
        }

        /// <summary>Reloads the current page of the list.</summary>
        public void refreshData()
        {
            LoadCurrentList();
        }

        /// <summary>Stops the periodic refresh while another tab is shown.</summary>
        public void StopRefreshRqDept()
        {
            StopTimer();
        }

        /// <summary>Restarts the countdown with the refresh time now set.</summary>
        public void TimerRefreshEanble()
        {
            ResetRefreshTime();
        }
    }
}
