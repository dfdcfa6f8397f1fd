using System.Windows.Forms;
using IXSANIX.Core.Scan;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// MainFrame's work area. It shows one page at a time, as the menu switches them: the lists
    /// (UcSearch), the received recordings (UcExamine), manual matching (UserControlMatch),
    /// statistics (UcStatistic) and the collection data (UcSearchCollectionData). A page is
    /// created the first time it is shown and then kept, except statistics and collection data,
    /// which MainFrame has built anew on each visit.
    /// </summary>
    public class WorkPanel : UserControl
    {
        private UcSearch ucSearch;
        private UcExamine ucExamine;
        private UserControlMatch ucMatch;
        private UcStatistic ucStatistic;
        private UcSearchCollectionData ucCollectionData;
        private Control currentPage;
        private PANEL_TYPE currentType = PANEL_TYPE.search;

        /// <summary>
        /// Shows the page of the type, creating it first if it does not exist yet.
        /// </summary>
        public void SwitchPanel(PANEL_TYPE type)
        {
            Control page = GetPanel(type);
            if (page == null)
            {
                page = CreatePanel(type);
            }
            if (page == null || page == currentPage)
            {
                return;
            }
            if (currentPage != null)
            {
                currentPage.Hide();
            }
            if (!this.Controls.Contains(page))
            {
                this.Controls.Add(page);
            }
            page.Show();
            page.BringToFront();
            currentPage = page;
            currentType = type;
            if (type == PANEL_TYPE.examine)
            {
                ucExamine.InitExamine();
            }
        }

        /// <summary>
        /// The page of the type, or null when it has not been created.
        /// </summary>
        public Control GetPanel(PANEL_TYPE type)
        {
            switch (type)
            {
                case PANEL_TYPE.search: return ucSearch;
                case PANEL_TYPE.examine: return ucExamine;
                case PANEL_TYPE.match: return ucMatch;
                case PANEL_TYPE.statistic: return ucStatistic;
                case PANEL_TYPE.collectionList: return ucCollectionData;
                default: return null;
            }
        }

        private Control CreatePanel(PANEL_TYPE type)
        {
            switch (type)
            {
                case PANEL_TYPE.search:
                    ucSearch = new UcSearch();
                    return Fill(ucSearch);
                case PANEL_TYPE.examine:
                    ucExamine = new UcExamine();
                    return Fill(ucExamine);
                case PANEL_TYPE.match:
                    NewUserControlMatch();
                    return ucMatch;
                case PANEL_TYPE.statistic:
                    NewUcStatistic();
                    return ucStatistic;
                case PANEL_TYPE.collectionList:
                    NewUcSearchCollectionData();
                    return ucCollectionData;
                default:
                    return null;
            }
        }

        private static Control Fill(Control page)
        {
            page.Dock = DockStyle.Fill;
            return page;
        }

        /// <summary>
        /// Replaces the page with a page of the same type; the old one is removed if it is shown.
        /// </summary>
        private void Replace(Control oldPage, Control newPage)
        {
            if (oldPage != null)
            {
                this.Controls.Remove(oldPage);
                if (currentPage == oldPage)
                {
                    currentPage = null;
                }
                oldPage.Dispose();
            }
            Fill(newPage);
        }

        /// <summary>Builds the collection-data page anew, so that it shows fresh data.</summary>
        public void NewUcSearchCollectionData()
        {
            UcSearchCollectionData page = new UcSearchCollectionData();
            // The page is a form; it is shown inside the work area without its frame.
            page.TopLevel = false;
            page.FormBorderStyle = FormBorderStyle.None;
            Replace(ucCollectionData, page);
            ucCollectionData = page;
        }

        /// <summary>Builds the statistics page anew, so that it shows fresh data.</summary>
        public void NewUcStatistic()
        {
            UcStatistic page = new UcStatistic();
            Replace(ucStatistic, page);
            ucStatistic = page;
        }

        /// <summary>
        /// Creates the match page once; it is kept in Common.userMatch, where MainFrame subscribes
        /// to its refresh event.
        /// </summary>
        public void NewUserControlMatch()
        {
            if (ucMatch != null)
            {
                return;
            }
            ucMatch = new UserControlMatch();
            Fill(ucMatch);
            Common.userMatch = ucMatch;
        }

        /// <summary>
        /// False when the page shown refuses to close. No page here holds unsaved work; the
        /// collection-data page, a form, is closed.
        /// </summary>
        public bool CloseCurPage()
        {
            if (currentPage is Form)
            {
                ((Form)currentPage).Close();
            }
            return true;
        }

        /// <summary>
        /// True while a diagnosis that must not be left is shown. Diagnosis runs in the viewer
        /// window (FormECGViewer), not in this area, so no page here blocks switching.
        /// </summary>
        public bool IsDiagnosePannel_And_CannotClose()
        {
            return false;
        }

        public bool IsExaminePannel()
        {
            return currentPage != null && currentPage == ucExamine;
        }

        /// <summary>The recording selected on the examine page, or null.</summary>
        public ExamInformation GetSelectPatientInfoInExamine()
        {
            return ucExamine == null ? null : ucExamine.GetSelectPatientInfo();
        }

        /// <summary>True when the registered list is the page shown, so a scan can fill it.</summary>
        public bool SelectPage()
        {
            return ucSearch != null && currentPage == ucSearch && ucSearch.SelectPage();
        }

        /// <summary>Hands scanned barcode fields to the registered list.</summary>
        public void BarCodeData(string txtId, string FirstName, string LastName, string Sex, string Year, string Month, string Day, string MCode, string Fcode, string customer1, string customer2)
        {
            if (ucSearch != null)
            {
                ucSearch.GetBarCodeData(txtId, FirstName, LastName, Sex, Year, Month, Day, MCode, Fcode, customer1, customer2);
            }
        }

        /// <summary>Reloads the data of the page shown.</summary>
        public void RefreshData()
        {
            if (currentPage == null)
            {
                return;
            }
            if (currentPage == ucSearch)
            {
                ucSearch.RefreshCurrentTab();
            }
            else if (currentPage == ucExamine)
            {
                ucExamine.InitExamine();
            }
            else if (currentPage == ucMatch)
            {
                ucMatch.Button_refresh_Click(null, null);
            }
            else if (currentPage == ucCollectionData)
            {
                ucCollectionData.RefreshCurrentList();
            }
        }

        public void RefreshRegisterData()
        {
            if (ucSearch != null)
            {
                ucSearch.RefreshRegisterData();
            }
        }

        /// <summary>Stops the new-exam sound and icon flashing of the lists.</summary>
        public void ResetNotifyIcon()
        {
            if (ucSearch != null)
            {
                ucSearch.ResetNotifyIcon();
            }
        }

        /// <summary>
        /// The lists restart their refresh countdowns with the times now set. UcSearch restarts
        /// the registered and the examined list together; no request list is built.
        /// </summary>
        public void ResetRefreshTimeRequest()
        {
            TimerRefreshEanble();
        }

        public void ResetRefreshTimeRegisted()
        {
            TimerRefreshEanble();
        }

        public void ResetRefreshTimeExamed()
        {
            TimerRefreshEanble();
        }

        public void TimerRefreshEanble()
        {
            if (ucSearch != null)
            {
                ucSearch.TimerRefreshEanble();
            }
        }
    }
}
