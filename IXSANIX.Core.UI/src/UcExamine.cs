/*
 * A WinForms user control that pairs received recordings, held in the AutoMatch singleton's
 * InfoList, with exam requests read from the database through AcUcExam. A search starts either
 * from a text box where Enter is pressed, or from SearchByExamID, which looks up the request and
 * has searchWorker refresh the file list before filtering it by the field that the system setting
 * names. Each list that reaches the grid is drawn by MakeDataGridView and then stored in
 * currentList. Save, Delete and GetSelectPatientInfo map the selected row back to a list item by
 * its XML path. The static searchString array carries the terms to the static match predicates, so
 * it is set right before each Find or FindAll. New files reported by AutoMatch trigger
 * RenewCurrentList on the UI thread, which reapplies the last search recorded in searchStatus.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using IXSANIX.Core.Scan;
using IXSANIX.Core.Data;
using IXSANIX.Core.SQLHelper;
using System.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Controls;
using System.Data.SqlClient;
using IXSANIX.Core.UI.Resources;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// Search state lives in fields rather than parameters. searchStatus and keyword hold the last
    /// search, patientName holds the name for name matching, and currentList holds what the grid
    /// shows. Rights checked in the constructor decide which action buttons are visible, and the
    /// grid selection decides which are enabled.
    /// </summary>
    public class UcExamine : IXSANIXControl
    {
        /// <summary>
        /// The rows the grid currently shows. Save, Delete and row lookups search only this list,
        /// not the full AutoMatch list.
        /// </summary>
        private List<ExamInformation> currentList = new List<ExamInformation>();
        /// <summary>
        /// Data access object from a static factory. Database reads, patient source lookups, sex
        /// names and record deletion all go through it.
        /// </summary>
        private AcUcExam acUcExam = AcUcExam.GetUcExamInstance();
        /// <summary>
        /// Terms prepared by SearchByExamID and read later by SearchWorker_RunWorkerCompleted: one
        /// term, or two for a visit match (visit number, then source name). It starts empty, and
        /// while searchStatus is none SearchList ignores it and returns the list unfiltered.
        /// </summary>
        private string[] keyword = new string[] { };
        /// <summary>
        /// Terms read by the match predicates. List.Find and FindAll take a one-argument predicate,
        /// so the terms travel through this field instead of a parameter.
        /// </summary>
        private static string[] searchString;
        /// <summary>
        /// Set only by SearchByExamID when the setting matches by patient name, and reused by
        /// RenewCurrentList for later file arrivals.
        /// </summary>
        private string patientName;
        /// <summary>
        /// Kind of the last search that filled the grid; none means every recording is shown.
        /// InitExamine, SearchByExamID and EnterPress write it, and RenewCurrentList and
        /// SearchWorker_RunWorkerCompleted read it.
        /// </summary>
        private SEARCH_TYPE searchStatus;
        /// <summary>
        /// Serializes UpdateFileList calls from listWorker and searchWorker. Their DoWork handlers
        /// run on pool threads and can overlap when one worker is started while the other still
        /// runs.
        /// </summary>
        private readonly object fileListLock = new object();
        /// <summary>
        /// Snapshot of every value shown in the request detail area, so one ChangeText call updates
        /// all of them together.
        /// </summary>
        private struct TEXTBOX_TEXT
        {
            public string ExamID;
            public string PatientID;
            public string VisitID;
            public string AppointID;
            public string PatientAge;
            public string PatientName;
            public string PatientSex;
            public string ExamClass;
            public string ExamItem;
            public string ExamReason;
            public string DrugUsage;
            public string History;
            public string Feeling;
            public string Memo;
            public string PatientSource;
            /// <summary>
            /// Sets each field to string.Empty instead of null. ChangeText still skips the combo
            /// box for an empty PatientSource, so Clear never changes the selected source.
            /// </summary>
            public void Clear()
            {
                ExamID = string.Empty;
                PatientID = string.Empty;
                VisitID = string.Empty;
                AppointID = string.Empty;
                PatientAge = string.Empty;
                PatientName = string.Empty;
                PatientSex = string.Empty;
                ExamClass = string.Empty;
                ExamItem = string.Empty;
                ExamReason = string.Empty;
                DrugUsage = string.Empty;
                History = string.Empty;
                Feeling = string.Empty;
                Memo = string.Empty;
                PatientSource = string.Empty;
            }
        }
        /// <summary>
        /// none shows every recording. The other values name the field used both for the database
        /// lookup and for the local filter. SearchDataBase has no patientName case, so name
        /// matching never queries the database.
        /// </summary>
        private enum SEARCH_TYPE
        {
            none,
            patientID,
            visitID,
            appointID,
            examID,
            patientName
        }
        /// <summary>
        /// InitializeComponent must run first, because InitWithUserRight sets Text and Visible on
        /// buttons that it creates.
        /// </summary>
        public UcExamine()
        {
            InitializeComponent();
            InitWithUserRight();
        }

        /// <summary>
        /// Raised by SendDiagnosedEvent with the XML and MFER paths of the selected row. With no
        /// subscriber, View and double-click have no effect.
        /// </summary>
        public event DiagnosedEventHandler DiagnosedEvent;
        /// <summary>
        /// Returns the control to its idle state: blank details, no notice, no active search,
        /// buttons disabled until a row is selected, and the full list reloaded in the background.
        /// </summary>
        public void InitExamine()
        {
            // A default struct has null fields. Setting a Text property to null clears it, so
            // Clear is not needed here.
            TEXTBOX_TEXT text=new TEXTBOX_TEXT();
            ChangeText(ref text);
            labelNotify.Text = string.Empty;
            searchStatus = SEARCH_TYPE.none;
            ViewBtton.Enabled = false;
            SaveButton.Enabled = false;
            Deletebtn.Enabled = false; 
            // Any pending search is cancelled and the full list is reloaded. RunWorkerAsync is
            // called only when listWorker is idle, because it throws if the worker is already
            // busy.
            if (searchWorker.IsBusy)
            {
                searchWorker.CancelAsync();
            }
            if (!(listWorker.IsBusy))
            {
                listWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// The grid is cleared first, so no stale rows stay selectable while the lookup and the
        /// background refresh run. The ID is written into ExamIDTextBox before SearchDataBase,
        /// because SearchDataBase reads the box and not this argument.
        /// </summary>
        public void SearchByExamID(string strExamID)
        {
            MakeDataGridView(new List<ExamInformation>());
            this.ExamIDTextBox.Text = strExamID;
            ViewBtton.Enabled = false;
            SaveButton.Enabled = false;
            Deletebtn.Enabled = false; 
            DataTable loTable = this.SearchDataBase(SEARCH_TYPE.examID);
            this.UpdateText(loTable, SEARCH_TYPE.examID);

            // Automatic matching runs only when the exam ID finds exactly one request row. With
            // zero or several rows, the grid stays empty and UpdateText shows the not-found or
            // not-unique notice.
            if (loTable.Rows.Count == 1)
            {
                DataRow loKey = loTable.Rows[0];
                // The system setting decides which field of the found request is used to filter
                // received recordings. Any value that matches none of the five options shows every
                // recording.
                string IDtype = IXSANIXDataCenter.Default.SystemSetting.IDTypeFromECG;
                if (IDtype == UcExamineRes.MatchByExamID) //匹配检查申请ID
                {
                    // Each branch builds a new array sized for its predicate: one term here, two
                    // in the visit branch.
                    keyword = new string[1];
                    keyword[0] = loKey["EXAM_ID"].ToString();
                    searchStatus = SEARCH_TYPE.examID;
                }
                else if (IDtype == UcExamineRes.MatchByPatientID) //匹配病人ID
                {
                    keyword = new string[1];
                    keyword[0] = loKey["PATIENT_ID"].ToString();
                    searchStatus = SEARCH_TYPE.patientID;
                }
                else if (IDtype == UcExamineRes.MatchByPatientName)
                {
                    keyword = new string[1];
                    keyword[0] = loKey["PATIENT_NAME"].ToString();
                    // The name is also kept in patientName because RenewCurrentList has no text
                    // box for name searches and reads this field instead.
                    patientName= loKey["PATIENT_NAME"].ToString();
                    searchStatus = SEARCH_TYPE.patientName;
                }
                else if (IDtype == UcExamineRes.MatchByVisitID) //匹配门急诊号
                {
                    keyword = new string[2];
                    keyword[0] = loKey["VISIT_ID"].ToString();
                    // The visit filter compares PatientSource with a source name, so the code in
                    // the row is converted to its name first.
                    keyword[1] = acUcExam.GetPatientSourceNameByCode(loKey["PATIENT_SOURCE"].ToString());
                    searchStatus = SEARCH_TYPE.visitID;
                }
                else if (IDtype == UcExamineRes.MatchByAppointID) //匹配预约ID
                {
                    keyword = new string[1];
                    keyword[0] = loKey["APPOINT_ID"].ToString();
                    searchStatus = SEARCH_TYPE.appointID;
                }
                else //不匹配，显示全部
                {
                    // keyword keeps its previous contents here, and SearchList ignores it because
                    // the type is none.
                    searchStatus = SEARCH_TYPE.none;
                }

                // searchWorker refreshes the file list itself and then filters it, so a pending
                // plain list refresh is not needed. If it was already running, the previous search
                // result stands.
                if (listWorker.IsBusy)
                {
                    listWorker.CancelAsync();
                }
                if (!(searchWorker.IsBusy))
                {
                    searchWorker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Returns the list item behind the selected grid row. It returns null when the grid shows
        /// no rows, or when no item in currentList has that XML path.
        /// </summary>
        public ExamInformation GetSelectPatientInfo()
        {
            // DisplayedRowCount(false) counts only rows currently shown in the grid. The lookup
            // then assumes one row is selected.
            if (this.ReceivedDataGridView.DisplayedRowCount(false) > 0)
            {
                // XmlPathMatch reads only the first element, so a one-element array is enough.
                searchString = new string[1];          
                searchString[0] = this.ReceivedDataGridView.SelectedRows[0].Cells["Column_XMLPath"].Value.ToString();
                // The lookup searches currentList, so an item that exists only in AutoMatch's full
                // list and not in the current result is not found.
                ExamInformation match = currentList.Find(XmlPathMatch);
                return match;
            }
            return null;  
        }

        /// <summary>
        /// Exact, case-sensitive string equality. An empty term matches only items whose PatientID
        /// is empty.
        /// </summary>
        private static bool PatientIDMatch(ExamInformation examInfo)
        {
            if (examInfo.PatientID == searchString[0])
            {
                return true;
            }
            return false;
        }

        private static bool VisitIDMatch(ExamInformation examInfo)
        {
            // The visit search needs two terms: the visit number and the patient source name. For
            // example, {"A100", <source name>} matches only records with both that VisitID and
            // that PatientSource. An array with a single element throws IndexOutOfRangeException
            // here.
            if (examInfo.VisitID == searchString[0] && examInfo.PatientSource == searchString[1])
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same exact-equality rule as PatientIDMatch, applied to AppointID.
        /// </summary>
        private static bool AppointIDMatch(ExamInformation examInfo)
        {
            if (examInfo.AppointID == searchString[0])
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same exact-equality rule, applied to the ExamID read from the recording.
        /// </summary>
        private static bool ExamIDMatch(ExamInformation examInfo)
        {
            if (examInfo.ExamID == searchString[0])
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Whole-name equality with no partial or case-insensitive matching, so "AB" does not match
        /// "ABC".
        /// </summary>
        private static bool PatientNameMatch(ExamInformation examInfo)
        {
            if (examInfo.PatientName == searchString[0])
            {
                return true;
            }
            return false;                      
        }

        /// <summary>
        /// Compares with the full XML file path, the value MakeDataGridView writes into
        /// Column_XMLPath.
        /// </summary>
        private static bool XmlPathMatch(ExamInformation examInfo)
        {
            if (examInfo.XmlFileName == searchString[0])
            {
                return true;
            }
            return false;                      
        }

        /// <summary>
        /// Filters list by the field named in enSearch and keeps the original order. For example,
        /// with patientID, {"P1"} and three items of which two have PatientID P1, the result holds
        /// those two. FindAll builds a new list, but for none the argument itself is returned
        /// rather than a copy.
        /// </summary>
        private List<ExamInformation> SearchList(string[] strSearch, SEARCH_TYPE enSearch, List<ExamInformation> list)
        {            
            // searchString is a static field read by the static match predicates, so it must be
            // set before FindAll runs. Because it is static, every UcExamine instance shares it,
            // and every call replaces the previous search terms.
            searchString = strSearch;
            switch (enSearch)
            {
                case SEARCH_TYPE.patientID:
                    return list.FindAll(PatientIDMatch);
                case SEARCH_TYPE.visitID:                  
                    return list.FindAll(VisitIDMatch);
                case SEARCH_TYPE.appointID:
                    return list.FindAll(AppointIDMatch);
                case SEARCH_TYPE.examID:
                    return list.FindAll(ExamIDMatch);
                case SEARCH_TYPE.patientName:
                    return list.FindAll(PatientNameMatch);
                default:
                    return list;
            }
        }

 

        /// <summary>
        /// Runs when the control is first shown. If any step throws, such as the patient source
        /// query, the error is reported and the later steps are skipped, including the
        /// ReadFileEvent subscription.
        /// </summary>
        private void UserControlExamine_Load(object sender, EventArgs e)
        {
            try
            {
                TEXTBOX_TEXT text;
                text = new TEXTBOX_TEXT();
                text.Clear();
                ChangeText(ref text);

                // The combo box is bound to this table. It displays source names, and its
                // SelectedValue yields the source code, which the visit lookups pass on or convert
                // to a name.
                DataTable ltFrom = this.acUcExam.GetPatientSource();
                this.comboBox_patientComeFrom.DataSource = ltFrom;
                this.comboBox_patientComeFrom.DisplayMember = "PATIENT_SOURCE_NAME";
                this.comboBox_patientComeFrom.ValueMember = "PATIENT_SOURCE_CODE";

                // The handler is attached on each Load and never detached here, so AutoMatch keeps
                // a reference to this control.
                AutoMatch.Instance.ReadFileEvent += new ReadFileEventHandler(AddToList);
            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(UcExamineRes.ErrCanNotInit, ex);
            }
        }

        /// <summary>
        /// View and double-click share SendDiagnosedEvent, which checks the selection itself.
        /// </summary>
        private void ViewButton_Click(object sender, EventArgs e)
        {
            SendDiagnosedEvent();
        }

        /// <summary>
        /// This handler can be raised off the UI thread by AutoMatch. BeginInvoke moves the grid
        /// rebuild onto the control's thread without blocking the caller.
        /// </summary>
        private void AddToList(object source, EventArgs e)
        {
            MethodInvoker act = new MethodInvoker(RenewCurrentList);
            this.BeginInvoke(act);                               
        }

        //回车响应
        private void PatientIDTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key press reaches EnterPress, and only Enter starts a search.
            EnterPress(e.KeyChar, new string[1] { PatientIDTextBox.Text }, SEARCH_TYPE.patientID);
        }

        private void VisitIDTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The term array is built before EnterPress checks the key, so
            // GetPatientSourceNameByCode runs for each character typed, not only for Enter.
            EnterPress(e.KeyChar, new string[2] { VisitIDTextBox.Text, acUcExam.GetPatientSourceNameByCode(this.comboBox_patientComeFrom.SelectedValue.ToString()) }, SEARCH_TYPE.visitID);
        }

        private void AppointIDTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            EnterPress(e.KeyChar, new string[1] { AppointIDTextBox.Text }, SEARCH_TYPE.appointID);
        }

        private void ExamIDTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            EnterPress(e.KeyChar, new string[1] { ExamIDTextBox.Text }, SEARCH_TYPE.examID);
        }

        /// <summary>
        /// search holds the caller's terms, one element or two for a visit search. SearchDataBase
        /// reads the text boxes directly, while the local filter uses search.
        /// </summary>
        private void EnterPress(char key, string[] search, SEARCH_TYPE searchType)
        {
            // 13 is the carriage return sent by the Enter key. Other keys fall through unchanged.
            if (key == 13)
            {
                List<ExamInformation> list;
                // Pressing Enter in an empty box clears the details and lists every received
                // recording. A non-empty box first loads the request details from the database and
                // then filters the received list locally.
                if (search.Length == 0 || string.IsNullOrEmpty(search[0]))
                {
                    // list then refers to the object that InfoList returns. Later Save or Delete
                    // removals on currentList act on that same object.
                    list = AutoMatch.Instance.InfoList;
                    TEXTBOX_TEXT text;
                    text = new TEXTBOX_TEXT();
                    text.Clear();
                    ChangeText(ref text);
                    labelNotify.Text = string.Empty;
                    searchType = SEARCH_TYPE.none;
                }
                else
                {
                    DataTable loTable = this.SearchDataBase(searchType);
                    this.UpdateText(loTable, searchType);              
                    list = SearchList(search, searchType, AutoMatch.Instance.InfoList);
                }
                
                MakeDataGridView(list);
                currentList = list;
                // An empty box sets searchStatus to none, so later file arrivals list every
                // recording. Otherwise they filter by this field's current text.
                searchStatus = searchType;
            }
        }

        //双击响应
        private void ReceivedDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the column header row, so double-clicking a header does nothing. The
            // button checks make double-click follow the same rights and selection state as the
            // View button.
            if (e.RowIndex != -1 && ViewBtton.Enabled && ViewBtton.Visible)
            {                
                SendDiagnosedEvent();
            }            
        }

        /// <summary>
        /// Uploads the selected recording through AutoMatch.SaveFile. A non-empty result is
        /// inserted into the success message, and an empty result shows the match-failure warning.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            searchString = new string[1];          
            // The selected row's XML path is the key back into currentList. That path is assumed
            // to be unique per recording, because Find returns only the first match.
            searchString[0] = this.ReceivedDataGridView.SelectedRows[0].Cells["Column_XMLPath"].Value.ToString();          
            ExamInformation match = currentList.Find(XmlPathMatch);
            try
            {
                string result = AutoMatch.Instance.SaveFile(match);
                
                if (!string.IsNullOrEmpty(result))
                {
                    StringBuilder loStrBuilder = new StringBuilder();
                    loStrBuilder.AppendFormat(UcExamineRes.UploadSuccessful, result);
                    ErrorProcessing.ShowInfoDialog(loStrBuilder.ToString(), string.Empty);
                }
                else
                {
                    ErrorProcessing.ShowWarningDialog(UcExamineRes.MatchFailed, string.Empty);
                }
                // The row is removed after any call that does not throw, whether or not a match
                // was found. When SaveFile throws, the row stays in the list.
                currentList.Remove(match);
                MakeDataGridView(currentList);
            }
            catch (Exception er)
            {
                // The dialog details carry the message and stack trace. The grid and currentList
                // are left unchanged.
                ErrorProcessing.ShowWarningDialog(UcExamineRes.UploadFailed, er.Message + er.StackTrace);
            }        
        }

        private void ComboBox_patientComeFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is assumed to be the inpatient source, so the first item's order in
            // GetPatientSource defines this label.
            if (this.comboBox_patientComeFrom.SelectedIndex == 0)
            {
                this.label_outpatientID.Text = UcExamineRes.InPatientID;
            }
            else
            {
                this.label_outpatientID.Text = UcExamineRes.OutPatientID;
            }
        }

        /// <summary>
        /// The buttons are enabled only for exactly one selected row. With MultiSelect off, any
        /// selection at all gives a count of one.
        /// </summary>
        private void ReceivedDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (this.GetExaminedCount() == 1)
            {
                ViewBtton.Enabled = true;
                SaveButton.Enabled = true;
                Deletebtn.Enabled = true; 
            }
            else
            {
                ViewBtton.Enabled = false;
                SaveButton.Enabled = false;
                Deletebtn.Enabled = false; 
            }
        }

        private int GetExaminedCount()
        {
            return this.ReceivedDataGridView.SelectedRows.Count;
        }

        private void ListWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Both workers call UpdateFileList. Each takes the same lock, so the two refreshes
            // never run at the same time. Cancellation is requested but never checked inside
            // either DoWork.
            lock (fileListLock)
            {
                AutoMatch.Instance.UpdateFileList();
            }
        }

        /// <summary>
        /// Runs on the UI thread after the refresh and shows the whole list unfiltered, whatever is
        /// typed in the boxes. When both workers have run, the handler that completes last decides
        /// what the grid shows.
        /// </summary>
        private void ListWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            MakeDataGridView(AutoMatch.Instance.InfoList);
            this.currentList = AutoMatch.Instance.InfoList;
        }

        /// <summary>
        /// Same refresh as ListWorker_DoWork. The two workers differ only in how their completion
        /// handlers fill the grid.
        /// </summary>
        private void SearchWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            lock (fileListLock)
            {
                AutoMatch.Instance.UpdateFileList();
            }
        }

        private void SearchWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Filtering runs on the UI thread after the refresh ends, using the keyword and
            // searchStatus set by SearchByExamID. currentList is replaced with the filtered list
            // so that Save, Delete and GetSelectPatientInfo look up rows within this result.
            List<ExamInformation> list = SearchList(keyword, searchStatus, AutoMatch.Instance.InfoList);
            MakeDataGridView(list);
            this.currentList = list;
        }

        /// <summary>
        /// After confirmation, removes the selected recording in this order: list entry and grid
        /// row, database record, then its three files.
        /// </summary>
        private void Deletebtn_Click(object sender, EventArgs e)
        {
            string mes = UcExamineRes.MessageInfo_IsDelete;
            // The default button is No, so pressing Enter on the prompt does not delete anything.
            if (DialogResult.Yes == MessageBox.Show(mes, "", MessageBoxButtons.YesNo,                 
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {

                searchString = new string[1];
                searchString[0] = this.ReceivedDataGridView.SelectedRows[0].Cells["Column_XMLPath"].Value.ToString();
                ExamInformation match = currentList.Find(XmlPathMatch);
                // The row and the database record are removed before the files. If a File.Delete
                // throws, the database record is already gone.
                currentList.Remove(match);
                MakeDataGridView(currentList);
                // The database record is deleted by the recording's ExamID.
                acUcExam.DeleteRecordByExamID(match.ExamID); //数据库中的记录也删除

                //删除XML,MFER文件
                File.Delete(match.XmlFileName);
                // File.Delete does nothing for a path that does not exist, but it throws for a
                // null or invalid path.
                File.Delete(match.DATFileName);
                File.Delete(match.EndFileName);
            }
        }

        private void SendDiagnosedEvent()
        {
            // Diagnosis opens only when exactly one row is selected. The grid has MultiSelect off,
            // so a count other than one means nothing is selected and the user sees the one-record
            // error.
            if (GetExaminedCount() == 1)
            {
                if (DiagnosedEvent != null)
                {
                    DiagnosedEventArgs e = new DiagnosedEventArgs();
                    // Both paths come from the grid cells, not from currentList.
                    e.XmlFileName = this.ReceivedDataGridView.SelectedRows[0].Cells["Column_XMLPath"].Value.ToString();
                    e.MferFileName = this.ReceivedDataGridView.SelectedRows[0].Cells["Column_MferPath"].Value.ToString();
                    // ExamID is sent empty on purpose. The receiver gets only the two file paths
                    // from the grid, so the chosen recording is identified by its files and not by
                    // an exam request.
                    e.ExamID = string.Empty;
                    this.DiagnosedEvent(this, e);
                }
            }
            else
            {
                ErrorProcessing.ShowErrorDialog(UcExamineRes.OneRecord, string.Empty);
            }
        }

        /// <summary>
        /// Copies each field into its control. The struct is passed by ref only to avoid copying
        /// it, and nothing is written back.
        /// </summary>
        private void ChangeText(ref TEXTBOX_TEXT text)
        {
            this.ExamIDTextBox.Text = text.ExamID;
            this.PatientIDTextBox.Text = text.PatientID;
            this.VisitIDTextBox.Text = text.VisitID;
            this.AppointIDTextBox.Text = text.AppointID;
            this.label_age.Text = text.PatientAge;
            this.label_name.Text = text.PatientName;
            this.label_sex.Text = text.PatientSex;
            this.label_examType.Text = text.ExamClass;
            this.label_exam.Text = text.ExamItem;
            this.label_drug.Text = text.DrugUsage;
            this.label_examPurpose.Text = text.ExamReason;
            this.label_history.Text = text.History;
            this.label_feel.Text = text.Feeling;
            this.label_momo.Text = text.Memo;
            // The patient source combo changes only when a source is given, because an empty
            // SelectedValue would not match any item.
            if (!string.IsNullOrEmpty(text.PatientSource))
            {
                this.comboBox_patientComeFrom.SelectedValue = text.PatientSource;
            }
        }

        private void RenewCurrentList()
        {
            // After a new file arrives, the last search is reapplied using the text currently in
            // the boxes, so edits made after the search are included. For a name search, the
            // stored patientName is used.
            switch (searchStatus)
            {
                case SEARCH_TYPE.appointID:
                    currentList = SearchList(new string[1] { AppointIDTextBox.Text }, SEARCH_TYPE.appointID, AutoMatch.Instance.InfoList);
                    break;
                case SEARCH_TYPE.examID:
                    currentList = SearchList(new string[1] { ExamIDTextBox.Text }, SEARCH_TYPE.examID, AutoMatch.Instance.InfoList);
                    break;
                case SEARCH_TYPE.patientID:
                    currentList = SearchList(new string[1] { PatientIDTextBox.Text }, SEARCH_TYPE.patientID, AutoMatch.Instance.InfoList);
                    break;
                case SEARCH_TYPE.visitID:
                    // Unlike SearchByExamID, this takes the source name from the current combo box
                    // selection.
                    currentList = SearchList(new string[2] { VisitIDTextBox.Text,
                        acUcExam.GetPatientSourceNameByCode(this.comboBox_patientComeFrom.SelectedValue.ToString())}, SEARCH_TYPE.visitID, AutoMatch.Instance.InfoList);
                    break;
                case SEARCH_TYPE.patientName:
                    currentList = SearchList(new string[1] { patientName }, SEARCH_TYPE.patientName, AutoMatch.Instance.InfoList);
                    break;
                default:
                    currentList = AutoMatch.Instance.InfoList;
                    break;
            }
            MakeDataGridView(currentList);
        }

        /// <summary>
        /// Rebuilds the grid from scratch: all rows are cleared, then one row is added per item in
        /// list order. GetSexName is called once per row, so a list of N items makes N lookups.
        /// </summary>
        private void MakeDataGridView(List<ExamInformation> list)
        {
            // The flag limits network errors to one dialog until a sex lookup succeeds again. Rows
            // that fail show the raw sex code instead.
            bool showErrorWeb = true;
            this.ReceivedDataGridView.Rows.Clear();
            for (int i = 0; i < list.Count; ++i)
            {
                // Add(1) appends one blank row and returns its index, which the cell writes below
                // use.
                int index = this.ReceivedDataGridView.Rows.Add(1);
                // The finally block fills the other columns even when the sex lookup throws
                // something other than WebException. That exception then leaves this method, and
                // the remaining items are not added.
                try
                {
                    try
                    {  
                        this.ReceivedDataGridView.Rows[index].Cells["Column_Sex"].Value = acUcExam.GetSexName(list[i].PatientSex);
                        // A success resets the flag, so a later failure shows a new dialog. For
                        // example, failures on rows 1 and 2, a success on row 3 and a failure on
                        // row 4 give two dialogs.
                        showErrorWeb = true;
                    }
                    catch (System.Net.WebException er)
                    {
                        if (showErrorWeb)                        	
                             ErrorProcessing.ProcessError(UcExamineRes.NetConnectionFailed,er);
                        this.ReceivedDataGridView.Rows[index].Cells["Column_Sex"].Value = list[i].PatientSex;
                        showErrorWeb = false;
                    }
                }
                finally
                {
                    this.ReceivedDataGridView.Rows[index].Cells["Column_RequestID"].Value = list[i].AppointID;
                    this.ReceivedDataGridView.Rows[index].Cells["Column_ExamID"].Value = list[i].ExamID;
                    this.ReceivedDataGridView.Rows[index].Cells["Column_PatientID"].Value = list[i].PatientID;
                    this.ReceivedDataGridView.Rows[index].Cells["Column_OutpatientID"].Value = list[i].VisitID;
                    this.ReceivedDataGridView.Rows[index].Cells["Column_Name"].Value = list[i].PatientName;
                    this.ReceivedDataGridView.Rows[index].Cells["Column_Equipment"].Value = list[i].DeviceID;
                    this.ReceivedDataGridView.Rows[index].Cells["Column_ExamTime"].Value = list[i].ExamDateTime;
                    this.ReceivedDataGridView.Rows[index].Cells["Column_ExamType"].Value = list[i].ExamClass;
                    this.ReceivedDataGridView.Rows[index].Cells["Column_ExamItem"].Value = list[i].ExamItem;
                    this.ReceivedDataGridView.Rows[index].Cells["Column_XMLPath"].Value = list[i].XmlFileName;
                    // Column_MferPath holds DATFileName, which SendDiagnosedEvent passes on as
                    // MferFileName.
                    this.ReceivedDataGridView.Rows[index].Cells["Column_MferPath"].Value = list[i].DATFileName;
                }
            }
        }

        /// <summary>
        /// Name searches and none return an empty table, which UpdateText treats as not found.
        /// </summary>
        private DataTable SearchDataBase(SEARCH_TYPE searchType)
        {
            IXSANIXDataCenter edc = IXSANIXDataCenter.Default;
            // The empty table is returned for any search type without a case below.
            DataTable loTable = new DataTable();

            switch (searchType)
            {
                case SEARCH_TYPE.examID:
                    loTable = acUcExam.GetExamMasterTableByExamID(ExamIDTextBox.Text);
                    break;

                case SEARCH_TYPE.patientID:
                    loTable = acUcExam.GetExamMasterTableByPatientID(PatientIDTextBox.Text);
                    break;

                case SEARCH_TYPE.appointID:
                    loTable = acUcExam.GetExamMasterTableByAppointID(AppointIDTextBox.Text);
                    break;

                case SEARCH_TYPE.visitID:
                    // Visit lookup passes the source code, while the list filter compares the
                    // source name.
                    loTable = acUcExam.GetExamMasterTableByVisitID(VisitIDTextBox.Text, this.comboBox_patientComeFrom.SelectedValue.ToString());
                    break;
                   
            }

            return loTable;
        }

        /// <summary>
        /// Fills the detail area from a lookup result and sets labelNotify. The notice names the
        /// searched field: NotUnique for more than one row, NotExist for none.
        /// </summary>
        private void UpdateText(DataTable tbInfo, SEARCH_TYPE searchType)
        {
            TEXTBOX_TEXT text= new TEXTBOX_TEXT();
            text.Clear();

            // Details are filled only when exactly one request matches. Otherwise only the
            // searched key is put back in its box, so ChangeText does not wipe what the user
            // typed.
            if (tbInfo.Rows.Count == 1)
            {
                DataRow row = tbInfo.Rows[0];
                text.ExamID = row["EXAM_ID"].ToString();
                text.PatientID = row["PATIENT_ID"].ToString();
                text.VisitID = row["VISIT_ID"].ToString();
                text.AppointID = row["APPOINT_ID"].ToString();
                text.PatientName = row["PATIENT_NAME"].ToString();
                // Sex is taken from SEX_NAME in the request row, while the grid converts each
                // recording's sex code through GetSexName.
                text.PatientSex = row["SEX_NAME"].ToString();
                text.ExamClass = row["EXAM_CLASS_NAME"].ToString();
                text.ExamItem = row["EXAM_ITEM_NAME"].ToString();
                text.DrugUsage = row["MEDICINE_HISTORY"].ToString();
                text.ExamReason = row["EXAM_REASON"].ToString();
                text.History = row["DISEASE_HISTORY"].ToString();
                text.Feeling = row["PATIENT_STATEMENT"].ToString();
                text.Memo = row["REQ_MEMO"].ToString();
                text.PatientSource = row["PATIENT_SOURCE"].ToString();
                // Age is shown with its unit appended, for example "35" plus the unit name.
                // Nothing is shown when AGE is empty.
                if (!string.IsNullOrEmpty(row["AGE"].ToString()))
                {
                    text.PatientAge = row["AGE"].ToString() + row["AGE_UNIT_NAME"].ToString();
                }

                this.labelNotify.Text = string.Empty;
            }
            else
            {                
                switch (searchType)
                {
                    case SEARCH_TYPE.examID:
                        text.ExamID = ExamIDTextBox.Text;
                        break;

                    case SEARCH_TYPE.patientID:
                        text.PatientID = PatientIDTextBox.Text;
                        break;

                    case SEARCH_TYPE.appointID:
                        text.AppointID = AppointIDTextBox.Text;
                        break;

                    case SEARCH_TYPE.visitID:
                        text.VisitID = VisitIDTextBox.Text;
                        // The source code from the combo box is put back, so ChangeText reselects
                        // the same item.
                        text.PatientSource = this.comboBox_patientComeFrom.SelectedValue.ToString();
                        break;
                }

                // For a patientName or none search no case below matches, so the notice stays
                // empty.
                string label = string.Empty;
                
                if (tbInfo.Rows.Count > 1)
                {
                    switch (searchType)
                    {
                        case SEARCH_TYPE.examID:
                            label = string.Format(UcExamineRes.NotUnique, UcExamineRes.ExamID);
                            break;
                        case SEARCH_TYPE.patientID:
                            label = string.Format(UcExamineRes.NotUnique, UcExamineRes.PatientID);
                            break;
                        case SEARCH_TYPE.appointID:
                            label = string.Format(UcExamineRes.NotUnique, UcExamineRes.AppointID);
                            break;
                        case SEARCH_TYPE.visitID:
                            label = string.Format(UcExamineRes.NotUnique, UcExamineRes.VisitID);
                            break;
                    }
                }
                else
                {
                    switch (searchType)
                    {
                        case SEARCH_TYPE.examID:
                            label = string.Format(UcExamineRes.NotExist, UcExamineRes.ExamID);
                            break;
                        case SEARCH_TYPE.patientID:
                            label = string.Format(UcExamineRes.NotExist, UcExamineRes.PatientID);
                            break;
                        case SEARCH_TYPE.appointID:
                            label = string.Format(UcExamineRes.NotExist, UcExamineRes.AppointID);
                            break;
                        case SEARCH_TYPE.visitID:
                            label = string.Format(UcExamineRes.NotExist, UcExamineRes.VisitID);
                            break;
                    }
                }
                this.labelNotify.Text = label;
               
            }

            this.ChangeText(ref text);
        }

        /// <summary>
        /// Each right is checked against the current user only while RightManage still marks it
        /// NotChecked. The result is then stored there, and later calls reuse the stored value.
        /// </summary>
        private void InitWithUserRight()
        {
            IXSANIXDataCenter edtCenter = IXSANIXDataCenter.Default;
            //病人诊断-初级诊断(诊断时能都看到网络中的数据)
            if (RightManage.JuniorDiagnose == (int)RightState.NotChecked)
            {
                RightManage.JuniorDiagnose = edtCenter.IsUserRightValid(edtCenter.User, IXSANIXDataCenter.RightDetail.PatientDiagnose_JuniorDiagnose) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;
            }
            //病人诊断-高级诊断（诊断时能都看到网络中的数据）
            if (RightManage.SeniorDiagnose == (int)RightState.NotChecked)
            {
                RightManage.SeniorDiagnose = edtCenter.IsUserRightValid(edtCenter.User, IXSANIXDataCenter.RightDetail.PatientDiagnose_SeniorDiagnose) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;
            }
            //病人诊断-中级诊断(诊断时能都看到网络中的数据)
            if (RightManage.MidDiagnose == (int)RightState.NotChecked)
            {
                RightManage.MidDiagnose = edtCenter.IsUserRightValid(edtCenter.User, IXSANIXDataCenter.RightDetail.PatientDiagnose_InformalDiagnose) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;
            }
            //仅查看
            if (RightManage.View == (int)RightState.NotChecked)
            {
                RightManage.View = edtCenter.IsUserRightValid(edtCenter.User, IXSANIXDataCenter.RightDetail.PatientDiagnose_View) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;
            }
            //按钮文字显示
            if (RightManage.JuniorDiagnose == (int)RightState.Avaliable || RightManage.SeniorDiagnose == (int)RightState.Avaliable || RightManage.MidDiagnose == (int)RightState.Avaliable)
            {
                this.ViewBtton.Text = UcExamineRes.Diagnose;
            }
            else if (RightManage.View == (int)RightState.Avaliable)
            {
                this.ViewBtton.Text = UcExamineRes.View;
            }
            else
            {
                this.ViewBtton.Visible = false;
            }

            //上传角色是否能够上传到网络
            if (RightManage.UploadToFtp == (int)RightState.NotChecked)
            {
                RightManage.UploadToFtp = edtCenter.IsUserRightValid(edtCenter.User, IXSANIXDataCenter.RightDetail.PatientDiagnose_UploadToFtp) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;
            }
            //设置上传按钮是否显示
            if (RightManage.UploadToFtp == (int)RightState.NotAvaliable)
            {
                this.SaveButton.Visible = false;
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components is never assigned in InitializeComponent, so it stays null and Dispose passes
        /// straight to base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row table layout holding the request panel, the grid and the button row.
        /// Texts, sizes and positions come from the control's resources through ApplyResources. It
        /// wires the button, key press, grid, combo box, worker and Load handlers, and both workers
        /// support cancellation.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcExamine));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox_examInfo = new IXSANIXGroupBox();
            this.label_examItem = new System.Windows.Forms.Label();
            this.label_feelItem = new System.Windows.Forms.Label();
            this.label_examPurpose = new System.Windows.Forms.Label();
            this.label_feel = new System.Windows.Forms.Label();
            this.label_exam = new System.Windows.Forms.Label();
            this.label_examPurposeItem = new System.Windows.Forms.Label();
            this.label_momo = new System.Windows.Forms.Label();
            this.label_history = new System.Windows.Forms.Label();
            this.label_drug = new System.Windows.Forms.Label();
            this.label_examType = new System.Windows.Forms.Label();
            this.label_mono = new System.Windows.Forms.Label();
            this.label_historyItem = new System.Windows.Forms.Label();
            this.label_drugItem = new System.Windows.Forms.Label();
            this.label_examTypeItem = new System.Windows.Forms.Label();
            this.label_patientID = new System.Windows.Forms.Label();
            this.label_patientComeFrom = new System.Windows.Forms.Label();
            this.label_outpatientID = new System.Windows.Forms.Label();
            this.label_requestID = new System.Windows.Forms.Label();
            this.label_examID = new System.Windows.Forms.Label();
            this.label_nameItem = new System.Windows.Forms.Label();
            this.label_name = new System.Windows.Forms.Label();
            this.label_sexItem = new System.Windows.Forms.Label();
            this.label_ageItem = new System.Windows.Forms.Label();
            this.label_age = new System.Windows.Forms.Label();
            this.label_sex = new System.Windows.Forms.Label();
            this.SaveButton = new IXSANIXButton();
            this.ViewBtton = new IXSANIXButton();
            this.PatientIDTextBox = new System.Windows.Forms.TextBox();
            this.VisitIDTextBox = new System.Windows.Forms.TextBox();
            this.AppointIDTextBox = new System.Windows.Forms.TextBox();
            this.ExamIDTextBox = new System.Windows.Forms.TextBox();
            this.comboBox_patientComeFrom = new System.Windows.Forms.ComboBox();
            this.groupBox_receivedData = new IXSANIXGroupBox();
            this.ReceivedDataGridView = new IXSANIXDataGridView();
            this.Column_RequestID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ExamID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_PatientID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_OutpatientID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Sex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Equipment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ExamTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ExamType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ExamItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_XMLPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_MferPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelNotify = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Deletebtn = new IXSANIXButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.listWorker = new System.ComponentModel.BackgroundWorker();
            this.searchWorker = new System.ComponentModel.BackgroundWorker();
            this.groupBox_examInfo.SuspendLayout();
            this.groupBox_receivedData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReceivedDataGridView)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_examInfo
            // 
            this.groupBox_examInfo.Controls.Add(this.label_examItem);
            this.groupBox_examInfo.Controls.Add(this.label_feelItem);
            this.groupBox_examInfo.Controls.Add(this.label_examPurpose);
            this.groupBox_examInfo.Controls.Add(this.label_feel);
            this.groupBox_examInfo.Controls.Add(this.label_exam);
            this.groupBox_examInfo.Controls.Add(this.label_examPurposeItem);
            this.groupBox_examInfo.Controls.Add(this.label_momo);
            this.groupBox_examInfo.Controls.Add(this.label_history);
            this.groupBox_examInfo.Controls.Add(this.label_drug);
            this.groupBox_examInfo.Controls.Add(this.label_examType);
            this.groupBox_examInfo.Controls.Add(this.label_mono);
            this.groupBox_examInfo.Controls.Add(this.label_historyItem);
            this.groupBox_examInfo.Controls.Add(this.label_drugItem);
            this.groupBox_examInfo.Controls.Add(this.label_examTypeItem);
            resources.ApplyResources(this.groupBox_examInfo, "groupBox_examInfo");
            this.groupBox_examInfo.Name = "groupBox_examInfo";
            this.groupBox_examInfo.TabStop = false;
            // 
            // label_examItem
            // 
            resources.ApplyResources(this.label_examItem, "label_examItem");
            this.label_examItem.Name = "label_examItem";
            // 
            // label_feelItem
            // 
            resources.ApplyResources(this.label_feelItem, "label_feelItem");
            this.label_feelItem.Name = "label_feelItem";
            // 
            // label_examPurpose
            // 
            this.label_examPurpose.AutoEllipsis = true;
            resources.ApplyResources(this.label_examPurpose, "label_examPurpose");
            this.label_examPurpose.Name = "label_examPurpose";
            // 
            // label_feel
            // 
            this.label_feel.AutoEllipsis = true;
            resources.ApplyResources(this.label_feel, "label_feel");
            this.label_feel.Name = "label_feel";
            // 
            // label_exam
            // 
            this.label_exam.AutoEllipsis = true;
            resources.ApplyResources(this.label_exam, "label_exam");
            this.label_exam.Name = "label_exam";
            // 
            // label_examPurposeItem
            // 
            resources.ApplyResources(this.label_examPurposeItem, "label_examPurposeItem");
            this.label_examPurposeItem.Name = "label_examPurposeItem";
            // 
            // label_momo
            // 
            this.label_momo.AutoEllipsis = true;
            resources.ApplyResources(this.label_momo, "label_momo");
            this.label_momo.Name = "label_momo";
            // 
            // label_history
            // 
            this.label_history.AutoEllipsis = true;
            resources.ApplyResources(this.label_history, "label_history");
            this.label_history.Name = "label_history";
            // 
            // label_drug
            // 
            this.label_drug.AutoEllipsis = true;
            resources.ApplyResources(this.label_drug, "label_drug");
            this.label_drug.Name = "label_drug";
            // 
            // label_examType
            // 
            this.label_examType.AutoEllipsis = true;
            resources.ApplyResources(this.label_examType, "label_examType");
            this.label_examType.Name = "label_examType";
            // 
            // label_mono
            // 
            resources.ApplyResources(this.label_mono, "label_mono");
            this.label_mono.Name = "label_mono";
            // 
            // label_historyItem
            // 
            resources.ApplyResources(this.label_historyItem, "label_historyItem");
            this.label_historyItem.Name = "label_historyItem";
            // 
            // label_drugItem
            // 
            resources.ApplyResources(this.label_drugItem, "label_drugItem");
            this.label_drugItem.Name = "label_drugItem";
            // 
            // label_examTypeItem
            // 
            resources.ApplyResources(this.label_examTypeItem, "label_examTypeItem");
            this.label_examTypeItem.Name = "label_examTypeItem";
            // 
            // label_patientID
            // 
            resources.ApplyResources(this.label_patientID, "label_patientID");
            this.label_patientID.Name = "label_patientID";
            // 
            // label_patientComeFrom
            // 
            resources.ApplyResources(this.label_patientComeFrom, "label_patientComeFrom");
            this.label_patientComeFrom.Name = "label_patientComeFrom";
            // 
            // label_outpatientID
            // 
            resources.ApplyResources(this.label_outpatientID, "label_outpatientID");
            this.label_outpatientID.Name = "label_outpatientID";
            // 
            // label_requestID
            // 
            resources.ApplyResources(this.label_requestID, "label_requestID");
            this.label_requestID.Name = "label_requestID";
            // 
            // label_examID
            // 
            resources.ApplyResources(this.label_examID, "label_examID");
            this.label_examID.Name = "label_examID";
            // 
            // label_nameItem
            // 
            resources.ApplyResources(this.label_nameItem, "label_nameItem");
            this.label_nameItem.Name = "label_nameItem";
            // 
            // label_name
            // 
            this.label_name.AutoEllipsis = true;
            resources.ApplyResources(this.label_name, "label_name");
            this.label_name.Name = "label_name";
            // 
            // label_sexItem
            // 
            resources.ApplyResources(this.label_sexItem, "label_sexItem");
            this.label_sexItem.Name = "label_sexItem";
            // 
            // label_ageItem
            // 
            resources.ApplyResources(this.label_ageItem, "label_ageItem");
            this.label_ageItem.Name = "label_ageItem";
            // 
            // label_age
            // 
            this.label_age.AutoEllipsis = true;
            resources.ApplyResources(this.label_age, "label_age");
            this.label_age.Name = "label_age";
            // 
            // label_sex
            // 
            resources.ApplyResources(this.label_sex, "label_sex");
            this.label_sex.Name = "label_sex";
            // 
            // SaveButton
            // 
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // ViewBtton
            // 
            resources.ApplyResources(this.ViewBtton, "ViewBtton");
            this.ViewBtton.Name = "ViewBtton";
            this.ViewBtton.UseVisualStyleBackColor = true;
            this.ViewBtton.Click += new System.EventHandler(this.ViewButton_Click);
            // 
            // PatientIDTextBox
            // 
            resources.ApplyResources(this.PatientIDTextBox, "PatientIDTextBox");
            this.PatientIDTextBox.Name = "PatientIDTextBox";
            this.PatientIDTextBox.Tag = "";
            this.PatientIDTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PatientIDTextBox_KeyPress);
            // 
            // VisitIDTextBox
            // 
            resources.ApplyResources(this.VisitIDTextBox, "VisitIDTextBox");
            this.VisitIDTextBox.Name = "VisitIDTextBox";
            this.VisitIDTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VisitIDTextBox_KeyPress);
            // 
            // AppointIDTextBox
            // 
            resources.ApplyResources(this.AppointIDTextBox, "AppointIDTextBox");
            this.AppointIDTextBox.Name = "AppointIDTextBox";
            this.AppointIDTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AppointIDTextBox_KeyPress);
            // 
            // ExamIDTextBox
            // 
            resources.ApplyResources(this.ExamIDTextBox, "ExamIDTextBox");
            this.ExamIDTextBox.Name = "ExamIDTextBox";
            this.ExamIDTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ExamIDTextBox_KeyPress);
            // 
            // comboBox_patientComeFrom
            // 
            this.comboBox_patientComeFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_patientComeFrom.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_patientComeFrom, "comboBox_patientComeFrom");
            this.comboBox_patientComeFrom.Name = "comboBox_patientComeFrom";
            this.comboBox_patientComeFrom.SelectedIndexChanged += new System.EventHandler(this.ComboBox_patientComeFrom_SelectedIndexChanged);
            // 
            // groupBox_receivedData
            // 
            resources.ApplyResources(this.groupBox_receivedData, "groupBox_receivedData");
            this.groupBox_receivedData.Controls.Add(this.ReceivedDataGridView);
            this.groupBox_receivedData.Name = "groupBox_receivedData";
            this.groupBox_receivedData.TabStop = false;
            // 
            // ReceivedDataGridView
            // 
            this.ReceivedDataGridView.AllowUserToAddRows = false;
            this.ReceivedDataGridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ReceivedDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ReceivedDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ReceivedDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_RequestID,
            this.Column_ExamID,
            this.Column_PatientID,
            this.Column_OutpatientID,
            this.Column_Name,
            this.Column_Sex,
            this.Column_Equipment,
            this.Column_ExamTime,
            this.Column_ExamType,
            this.Column_ExamItem,
            this.Column_XMLPath,
            this.Column_MferPath});
            resources.ApplyResources(this.ReceivedDataGridView, "ReceivedDataGridView");
            this.ReceivedDataGridView.MultiSelect = false;
            this.ReceivedDataGridView.Name = "ReceivedDataGridView";
            this.ReceivedDataGridView.ReadOnly = true;
            this.ReceivedDataGridView.RowHeadersVisible = false;
            this.ReceivedDataGridView.RowStatusPropertyName = null;
            this.ReceivedDataGridView.RowTemplate.Height = 23;
            this.ReceivedDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ReceivedDataGridView.Settings = null;
            this.ReceivedDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ReceivedDataGridView_CellDoubleClick);
            this.ReceivedDataGridView.SelectionChanged += new System.EventHandler(this.ReceivedDataGridView_SelectionChanged);
            // 
            // Column_RequestID
            // 
            resources.ApplyResources(this.Column_RequestID, "Column_RequestID");
            this.Column_RequestID.Name = "Column_RequestID";
            this.Column_RequestID.ReadOnly = true;
            // 
            // Column_ExamID
            // 
            resources.ApplyResources(this.Column_ExamID, "Column_ExamID");
            this.Column_ExamID.Name = "Column_ExamID";
            this.Column_ExamID.ReadOnly = true;
            // 
            // Column_PatientID
            // 
            resources.ApplyResources(this.Column_PatientID, "Column_PatientID");
            this.Column_PatientID.Name = "Column_PatientID";
            this.Column_PatientID.ReadOnly = true;
            // 
            // Column_OutpatientID
            // 
            resources.ApplyResources(this.Column_OutpatientID, "Column_OutpatientID");
            this.Column_OutpatientID.Name = "Column_OutpatientID";
            this.Column_OutpatientID.ReadOnly = true;
            // 
            // Column_Name
            // 
            resources.ApplyResources(this.Column_Name, "Column_Name");
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            // 
            // Column_Sex
            // 
            resources.ApplyResources(this.Column_Sex, "Column_Sex");
            this.Column_Sex.Name = "Column_Sex";
            this.Column_Sex.ReadOnly = true;
            // 
            // Column_Equipment
            // 
            resources.ApplyResources(this.Column_Equipment, "Column_Equipment");
            this.Column_Equipment.Name = "Column_Equipment";
            this.Column_Equipment.ReadOnly = true;
            // 
            // Column_ExamTime
            // 
            resources.ApplyResources(this.Column_ExamTime, "Column_ExamTime");
            this.Column_ExamTime.Name = "Column_ExamTime";
            this.Column_ExamTime.ReadOnly = true;
            // 
            // Column_ExamType
            // 
            resources.ApplyResources(this.Column_ExamType, "Column_ExamType");
            this.Column_ExamType.Name = "Column_ExamType";
            this.Column_ExamType.ReadOnly = true;
            // 
            // Column_ExamItem
            // 
            resources.ApplyResources(this.Column_ExamItem, "Column_ExamItem");
            this.Column_ExamItem.Name = "Column_ExamItem";
            this.Column_ExamItem.ReadOnly = true;
            // 
            // Column_XMLPath
            // 
            resources.ApplyResources(this.Column_XMLPath, "Column_XMLPath");
            this.Column_XMLPath.Name = "Column_XMLPath";
            this.Column_XMLPath.ReadOnly = true;
            // 
            // Column_MferPath
            // 
            resources.ApplyResources(this.Column_MferPath, "Column_MferPath");
            this.Column_MferPath.Name = "Column_MferPath";
            this.Column_MferPath.ReadOnly = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_patientID);
            this.panel1.Controls.Add(this.groupBox_examInfo);
            this.panel1.Controls.Add(this.label_patientComeFrom);
            this.panel1.Controls.Add(this.label_outpatientID);
            this.panel1.Controls.Add(this.comboBox_patientComeFrom);
            this.panel1.Controls.Add(this.label_requestID);
            this.panel1.Controls.Add(this.ExamIDTextBox);
            this.panel1.Controls.Add(this.label_examID);
            this.panel1.Controls.Add(this.AppointIDTextBox);
            this.panel1.Controls.Add(this.label_nameItem);
            this.panel1.Controls.Add(this.VisitIDTextBox);
            this.panel1.Controls.Add(this.label_name);
            this.panel1.Controls.Add(this.PatientIDTextBox);
            this.panel1.Controls.Add(this.label_sexItem);
            this.panel1.Controls.Add(this.label_sex);
            this.panel1.Controls.Add(this.labelNotify);
            this.panel1.Controls.Add(this.label_ageItem);
            this.panel1.Controls.Add(this.label_age);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // labelNotify
            // 
            resources.ApplyResources(this.labelNotify, "labelNotify");
            this.labelNotify.ForeColor = System.Drawing.Color.Blue;
            this.labelNotify.Name = "labelNotify";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox_receivedData);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.ViewBtton);
            this.flowLayoutPanel1.Controls.Add(this.SaveButton);
            this.flowLayoutPanel1.Controls.Add(this.Deletebtn);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // Deletebtn
            // 
            resources.ApplyResources(this.Deletebtn, "Deletebtn");
            this.Deletebtn.Name = "Deletebtn";
            this.Deletebtn.UseVisualStyleBackColor = true;
            this.Deletebtn.Click += new System.EventHandler(this.Deletebtn_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // listWorker
            // 
            this.listWorker.WorkerSupportsCancellation = true;
            this.listWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ListWorker_DoWork);
            this.listWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ListWorker_RunWorkerCompleted);
            // 
            // searchWorker
            // 
            this.searchWorker.WorkerSupportsCancellation = true;
            this.searchWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.SearchWorker_DoWork);
            this.searchWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.SearchWorker_RunWorkerCompleted);
            // 
            // UcExamine
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UcExamine";
            this.Load += new System.EventHandler(this.UserControlExamine_Load);
            this.groupBox_examInfo.ResumeLayout(false);
            this.groupBox_receivedData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ReceivedDataGridView)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private IXSANIXGroupBox groupBox_examInfo;
        private System.Windows.Forms.Label label_examItem;
        private System.Windows.Forms.Label label_feelItem;
        private System.Windows.Forms.Label label_examPurpose;
        private System.Windows.Forms.Label label_feel;
        private System.Windows.Forms.Label label_exam;
        private System.Windows.Forms.Label label_examPurposeItem;
        private System.Windows.Forms.Label label_momo;
        private System.Windows.Forms.Label label_history;
        private System.Windows.Forms.Label label_drug;
        private System.Windows.Forms.Label label_examType;
        private System.Windows.Forms.Label label_mono;
        private System.Windows.Forms.Label label_historyItem;
        private System.Windows.Forms.Label label_drugItem;
        private System.Windows.Forms.Label label_examTypeItem;
        private System.Windows.Forms.Label label_patientID;
        private System.Windows.Forms.Label label_patientComeFrom;
        private System.Windows.Forms.Label label_outpatientID;
        private System.Windows.Forms.Label label_requestID;
        private System.Windows.Forms.Label label_examID;
        private System.Windows.Forms.Label label_nameItem;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.Label label_sexItem;
        private System.Windows.Forms.Label label_ageItem;
        private System.Windows.Forms.Label label_age;
        private System.Windows.Forms.Label label_sex;
        private IXSANIXButton SaveButton;
        private IXSANIXButton ViewBtton;
        private System.Windows.Forms.TextBox PatientIDTextBox;
        private System.Windows.Forms.TextBox VisitIDTextBox;
        private System.Windows.Forms.TextBox AppointIDTextBox;
        private System.Windows.Forms.TextBox ExamIDTextBox;
        private System.Windows.Forms.ComboBox comboBox_patientComeFrom;
        private IXSANIXGroupBox groupBox_receivedData;
        private IXSANIXDataGridView ReceivedDataGridView;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelNotify;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// listWorker reloads the file list and shows all of it, while searchWorker reloads it and
        /// shows a filtered result.
        /// </summary>
        private System.ComponentModel.BackgroundWorker listWorker;
        private System.ComponentModel.BackgroundWorker searchWorker;
        private IXSANIXButton Deletebtn;
        /// <summary>
        /// Each column's Name, set in InitializeComponent, is the string key used in the Cells
        /// lookups, so a renamed column fails only at run time. This column shows AppointID.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RequestID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ExamID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_PatientID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_OutpatientID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Sex;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Equipment;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ExamTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ExamType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ExamItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_XMLPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_MferPath;
    }
}
