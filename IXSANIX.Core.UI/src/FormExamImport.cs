/*
 * Imports exam data files into the exam database, working one file at a time on a background
 * thread. The user picks .dat or Holter .arc/.zarc files, singly or from a folder tree. The Import
 * button starts ImportDatFiles, which converts each file into an XML file and a data file in the
 * transfer folder's Import subfolder, then writes an .end file listing both. It skips records
 * already in the database and calls InsertNewRecord, which writes the exam row, uploads the files,
 * registers them as media and deletes the local copies. Progress, per-file messages and the final
 * summary reach the UI through events and Invoke, while isCancel, the counters and nCurrentBase
 * are shared between the worker and the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Scan;
using IXSANIX.Core.UI;
using IXSANIX.Core.UI.Setting;
using IXSANIX.Core.Error;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.AccessFile;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    public partial class FormExamImport : Form
    {
        /// <summary>
        /// Set only when the user confirms closing the form during an import; the worker's outer
        /// catch checks it so that the exception caused by aborting the thread shows no error
        /// dialog.
        /// </summary>
        private bool importAborted = false;
        /// <summary>
        /// Worker thread running ImportDatFiles; FormClosing asks for confirmation while it is
        /// alive.
        /// </summary>
        private Thread hThread;
        /// <summary>
        /// Root under which the Import and Error subfolders are built; CreateDir replaces it with a
        /// folder beside the executable when the configured one cannot be created.
        /// </summary>
        private string transferFolder;
        /// <summary>
        /// Backslashes on both sides let the root and a file name be joined by plain concatenation;
        /// MoveToImportFolder trims the leading one to return a relative path.
        /// </summary>
        private const string SubImportPath = @"\Import\";
        private const string OldDataFileType = ".dat";
        /// <summary>
        /// Extension of the converted data file, reassigned for every file in the loop (".arc" for
        /// Holter input, otherwise ".dat"); the same value also chooses which converter runs.
        /// </summary>
        private string NewDataFileType = OldDataFileType;
        private const string SubErrorPath = @"\Error\";
        /// <summary>
        /// Written through the Files property and read by the worker thread while it loops.
        /// </summary>
        private string[] files;
        /// <summary>
        /// Two columns, file then message, with one row per file that was not imported; the worker
        /// adds rows only through Invoke because the grid is bound to this table.
        /// </summary>
        private DataTable mesTable = new DataTable();
        private bool isCancel = false;
        /// <summary>
        /// Number of files started; the summary derives successes as fileCount minus failed minus
        /// duplicates, e.g. 5 started, 1 failed, 1 duplicate gives 3.
        /// </summary>
        private int fileCount = 0;
        private int repetitiveFileCount = 0;
        private int importFailedFileCount = 0;
        /// <summary>
        /// Progress value at the start of the current file (its index times 100); HandleMessage
        /// adds the in-file progress carried by window messages to it.
        /// </summary>
        private int nCurrentBase = 0;
        public delegate void RefreshReqDeptinUcSearchRetrieve();
        /// <summary>
        /// Static, so every subscriber hears it; InsertNewRecord raises it after a successful
        /// insert when the main form holds a retrieve list.
        /// </summary>
        public static event RefreshReqDeptinUcSearchRetrieve DoRefresh;
        /// <summary>
        /// Event of the progress
        /// </summary>
        public event ProgessEventHandler ProgessEvent = null;
        /// <summary>
        /// Event of the completed
        /// </summary>
        public event CompletedEventHandler CompletedEvent = null;
        /// <summary>
        /// construct
        /// </summary>
        public FormExamImport()
        {
            InitializeComponent();
            SystemSetting systemset = new SystemSetting();
            this.transferFolder = systemset.TranferFolder;
            // Must run before the Error folder call: if CreateDir falls back to the folder beside
            // the executable, the second call builds Error under that replacement root.
            this.CreateDir(this.transferFolder, SubImportPath);
            this.CreateDir(this.transferFolder, SubErrorPath);

            String sfileColName = MultiLanguageSet.GetString("labelfilename", "文件名");
            String serrMessageName = MultiLanguageSet.GetString("Message", "错误消息");
            // Rows are later added positionally, so the file column must be added before the
            // message column.
            this.mesTable.Columns.Add(sfileColName);
            this.mesTable.Columns.Add(serrMessageName);
            // Both events are raised on the worker thread; their handlers forward to the UI thread
            // with Invoke.
            this.ProgessEvent += new ProgessEventHandler(SynchProgressBar);
            this.CompletedEvent += new CompletedEventHandler(CompletedEventFunction);
        }

        private string folder = "";
        /// <summary>
        /// file array
        /// </summary>
        private string[] Files
        {
            // Write-only; it also shows the chosen paths joined by commas, and each new selection
            // replaces the previous list.
            set
            {
                this.files = value;
                this.txtFiles.Text = string.Join(",", this.files);
            }
        }
        /// <summary>
        /// single file open
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenfiles_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDlog = new OpenFileDialog();
            openDlog.Multiselect = true;
            openDlog.Filter = "dat files (*.dat)|*.dat|Holter files (*.arc,*.zarc)|*.arc;*.zarc";
            // The dialog opens where the last file or folder was chosen.
            openDlog.InitialDirectory = Setting.UcSearchExamed.Default.ImportDefaultPath;

            if (openDlog.ShowDialog() == DialogResult.OK)
            {
                FileInfo fileInfo = new FileInfo(openDlog.FileNames[0]);
                // The directory of the first chosen file becomes the starting point of the next
                // dialog.
                Setting.UcSearchExamed.Default.ImportDefaultPath = fileInfo.DirectoryName;
                this.Files = openDlog.FileNames;
            }
        }
        /// <summary>
        /// multi-file Open
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog openDlog = new FolderBrowserDialog();
            openDlog.SelectedPath = Setting.UcSearchExamed.Default.ImportDefaultPath;//路径可配置

            if (openDlog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            this.folder = openDlog.SelectedPath;
            this.txtFolder.Text = this.folder;
            Setting.UcSearchExamed.Default.ImportDefaultPath = this.folder;
            Setting.UcSearchExamed.Default.Save();
            DirectoryInfo dir = new DirectoryInfo(folder);
            // Searches all subfolders, so a folder choice imports every matching file in the tree.
            FileInfo[] filelist = dir.GetFiles("*.*", SearchOption.AllDirectories);  // 查找子目录
            List<string> files = new List<string>();
            foreach (FileInfo file in filelist)
            {
                // Matching is case-sensitive and accepts only the all-lower and all-upper forms,
                // so "a.Dat" is left out.
                if (file.Name.EndsWith(OldDataFileType) || (file.Name.EndsWith(".DAT")) || file.Name.EndsWith(".arc") || file.Name.EndsWith(".ARC") || (file.Name.EndsWith(".zarc")) || (file.Name.EndsWith(".ZARC")))
                {
                    files.Add(file.FullName);
                }
            }
            this.Files = files.ToArray();
        }

        /// <summary>
        /// 导入检查数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Does nothing when no file has been chosen.
            if ((this.files != null) && (this.files.Length > 0))
            {
                // Each file gets 100 progress units, e.g. 3 files give a maximum of 300 and the
                // label starts at "0/3".
                progressBarAll.Maximum = files.Length * 100;
                progressBarAll.Visible = true;
                lblProgressBar.Text = "0" + "/" + files.Length.ToString();
                isCancel = false;
                btnCancel.Enabled = true;
                // The selection and import buttons stay disabled until DownloadFileCompleted
                // re-enables them.
                btnImport.Enabled = false;
                btnOpenfiles.Enabled = false;
                btnOpenFolder.Enabled = false;
                mesTable.Rows.Clear();
                this.dataGridView1.DataSource = this.mesTable;
                this.lblMessage.Text = "";
                // The form's window handle is passed as text and handed on to the Holter importer.
                this.hThread = new Thread(new ParameterizedThreadStart(ImportDatFiles));
                // A background thread does not keep the process alive once the form's application
                // exits.
                this.hThread.IsBackground = true;
                this.hThread.Start(this.Handle.ToString());
            }
        }
        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="msgHandle"></param>
        private void ImportDatFiles(object msgHandle)
        {
            try
            {
                ProgressEventArgs progressEA = new ProgressEventArgs();
                progressEA.TotalNumber = files.Length * 100;
                fileCount = 0;
                repetitiveFileCount = 0;
                importFailedFileCount = 0;
                List<string> fileNames = new List<string>();
                SystemSetting ss = new SystemSetting();
                // The converted files are placed under the folder read fresh from the settings
                // here, while MoveToErrorFolder uses the transferFolder field.
                var tran_fold = ss.TranferFolder;

                foreach (string file in files)
                {
                    // Integer division spreads about one second over the whole run, e.g. 4 files
                    // sleep 250 ms each and more than 1000 files sleep 0 ms.
                    System.Threading.Thread.Sleep(1000 / files.Length);
                    // Cancel is polled only here, so the current file always finishes; remaining
                    // files are neither counted nor reported.
                    if (isCancel)
                    {
                        CompletedEvent();

                        return;
                    }
                    // Case-insensitive substring test on the whole path; ".zarc" needs its own
                    // test because it does not contain ".arc".
                    if (file.IndexOf(".arc", StringComparison.OrdinalIgnoreCase) >= 0 || file.IndexOf(".zarc", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        NewDataFileType = ".arc";
                    }
                    else
                    {
                        NewDataFileType = OldDataFileType;
                    }

                    // Marks the start of this file's slot before incrementing, e.g. the third file
                    // (fileCount 2) sets 200 and leaves fileCount at 3.
                    nCurrentBase = progressEA.CurrentNumber = fileCount++ * 100;
                    ProgessEvent(null, progressEA);
                    //
                    //  check disk space is enough for import, always call this before import
                    //
                    if (!Common.CheckIsFreeSpaceEnoughForImport(file, false))
                    {
                        // A file skipped for lack of space still moves the bar to the end of its
                        // slot and counts as failed.
                        progressEA.CurrentNumber = fileCount * 100;
                        ProgessEvent(null, progressEA);

                        importFailedFileCount++;
                        Invoke(new MethodInvoker(() => mesTable.Rows.Add(new object[] { file, MultiLanguageSet.GetString("DiskSpaceNotEnough", "存储空间不足，请清理数据。") })));
                        continue;
                    }

                    // Timestamp plus GUID gives one base name shared by the XML, data and end
                    // files in the Import subfolder.
                    string fileName = CreateFileName();
                    fileNames = new List<string>();
                    string XMLName = tran_fold + SubImportPath + fileName + ".xml";
                    // Swaps only the extension, e.g. NAME.xml becomes NAME.arc for Holter input.
                    string DataName = Path.ChangeExtension(XMLName, NewDataFileType);
                    string EndName = Path.ChangeExtension(XMLName, ".end");
                    // Kept so that the catch below can move the end file to the Error folder.
                    FileInfo EndFile = new FileInfo(EndName);
                    uint convertStatus = 0;
                    Common.NewPatientID();

                    // Both converters report success as 0; any other value is treated as a
                    // conversion error code.
                    if (NewDataFileType == OldDataFileType)
                    {
                        convertStatus = Common.PInvokeConvertXMLFromDAT(file, XMLName, DataName, "");
                    }
                    else  // File type is *.zarc or *.arc
                    {
                        HolterIntegration holterIntegration = new HolterIntegration();
                        convertStatus = holterIntegration.ImportHolterFile(file, XMLName, DataName, msgHandle.ToString());
                    }

                    // After conversion the bar moves to the end of this file's slot, whatever the
                    // outcome.
                    progressEA.CurrentNumber = fileCount * 100;
                    ProgessEvent(null, progressEA);

                    if (convertStatus != 0)
                    {
                        // The numeric status is appended to the localized message in both the log
                        // and the grid.
                        string convertFaildMsg = MultiLanguageSet.GetString("FileTransfersFailed", "文件转换失败，错误码：");
                        ErrorProcessing.WriteErrorLog(convertFaildMsg + convertStatus);
                        importFailedFileCount++;
                        Invoke(new MethodInvoker(() => mesTable.Rows.Add(new object[] { file, convertFaildMsg + convertStatus })));
                        continue;
                    }
                    else
                    {
                        fileNames.Add(XMLName);
                        fileNames.Add(DataName);
                        // The end file lists the XML path and the data path, one per line, and is
                        // written before their existence is checked.
                        File.WriteAllLines(EndName, new string[] { XMLName, DataName });
                        if (fileNames.Count > 0)
                        {
                            ExamInformation examInfo = new ExamInformation();
                            try
                            {
                                // Check files if exist
                                bool blnFilesExist = true;
                                // Stops at the first missing file and logs its path.
                                foreach (string name in fileNames)
                                {
                                    if (!File.Exists(name))
                                    {
                                        blnFilesExist = false;
                                        ErrorProcessing.WriteErrorLog(name + " does NOT exist!");
                                        break;
                                    }
                                }

                                if (blnFilesExist)
                                {
                                    // The XML path is picked from the list with the IsXmlFile
                                    // predicate rather than by position.
                                    examInfo.LoadXMLFile(fileNames.Find(ExamInformation.IsXmlFile));
                                    //
                                    // check repetitive record
                                    //
                                    AcUcSearch acSearch = AcUcSearch.GetacUcSearchInstance();
                                    DataTable dtExist = null;
                                    // A patient ID is filled in first because the date-based
                                    // duplicate lookup below needs one.
                                    if (examInfo.PatientID == null)
                                    {
                                        examInfo.PatientID = Common.NewPatientID();
                                    }

                                    // Duplicate check: by source GUID when present, otherwise by
                                    // patient ID and exam date; with neither, no check is made.
                                    if (examInfo.SourceFileGUID != null)
                                    {
                                        dtExist = acSearch.GetExamInfoByGUID(examInfo.SourceFileGUID);
                                    }
                                    else if (examInfo.ExamDateTime != null)
                                    {
                                        dtExist = acSearch.GetExamInfoByPatientIdAndExamDate(examInfo.PatientID, examInfo.ExamDateTime.Value);
                                    }

                                    if (dtExist != null && dtExist.Rows.Count > 0)
                                    {
                                        // A duplicate is counted apart from failures and skips the
                                        // insert.
                                        repetitiveFileCount++;
                                        string repetitiveMsg = MultiLanguageSet.GetString("RecordHasBeenExist", "该文件的记录已存在于检查列表中");
                                        Invoke(new MethodInvoker(() => mesTable.Rows.Add(new object[] { file, repetitiveMsg })));
                                        continue;
                                    }

                                    // InsertNewRecord uploads these files and deletes them, and
                                    // the end file, after a successful insert.
                                    examInfo.ListFileNames = fileNames;
                                    examInfo.EndFileName = EndName;
                                }

                                if (!InsertNewRecord(examInfo))
                                {
                                    importFailedFileCount++;
                                    Invoke(new MethodInvoker(() => mesTable.Rows.Add(new object[] { file, "File Import failed " })));
                                }
                            }
                            catch (Exception exc)
                            {
                                // Any exception from loading, checking or inserting moves the
                                // converted files and the end file into the Error folder and
                                // counts the file as failed.
                                MoveToErrorFolder(fileNames);
                                MoveToErrorFolder(EndFile.FullName);
                                ErrorProcessing.WriteErrorLog("ReadEndFile: " + exc.Message + exc.StackTrace);
                                importFailedFileCount++;
                                Invoke(new MethodInvoker(() => mesTable.Rows.Add(new object[] { file, "File Import failed " + exc.Message })));
                            }
                        }
                    }
                }

                // Reached only after every file has been handled; a cancel raises the event from
                // inside the loop instead.
                CompletedEvent();//向UI线程返回值
            }
            catch (Exception exc)
            {
                // Aborting the thread from FormClosing raises an exception that ends up here; the
                // flag suppresses the dialog in that case.
                if (!this.importAborted)
                {
                    IXSANIX.Core.Error.ErrorProcessing.ShowErrorDialog(exc.Message, exc.ToString());
                }
            }
        }
        #region InsertNewRecord
        /// <summary>
        /// 向数据库中插入一条新记录
        /// </summary>
        /// <param name="examInfo"></param>
        private bool InsertNewRecord(ExamInformation examInfo)
        {
            // Missing class, item and source get fixed default codes and a missing visit ID
            // becomes empty, so none of them reaches the insert as null; the device is always "1".
            if (examInfo.ExamClass == null)
            {
                examInfo.ExamClass = "1";
            }

            if (examInfo.ExamItem == null)
            {
                examInfo.ExamItem = "1";
            }

            if (examInfo.PatientSource == null)
            {
                examInfo.PatientSource = "2";
            }

            if (examInfo.VisitID == null)
            {
                examInfo.VisitID = "";
            }

            examInfo.DeviceID = "1";

            string resultStatus = "";

            // Without a diagnosis the status is "2"; otherwise the text is mapped, DIAGNOSED and
            // REVIEWED sharing "3" with CONFIRMED and unknown text giving "2", e.g. DIAGNOSING
            // gives "5".
            if (string.IsNullOrEmpty(examInfo.DiagResult))
            {
                resultStatus = "2";
            }
            else
            {
                switch (examInfo.ResultStatus)
                {
                    case "APPOINTED":
                        resultStatus = "0";
                        break;
                    case "REGISTERED":
                        resultStatus = "1";
                        break;
                    case "EXAMINED":
                        resultStatus = "2";
                        break;
                    case "CONFIRMED":
                        resultStatus = "3";
                        break;
                    case "BLANKOUT":
                        resultStatus = "4";
                        break;
                    case "DIAGNOSING":
                        resultStatus = "5";
                        break;
                    case "DIAGNOSED":
                        resultStatus = "3";

                        break;
                    case "REVIEWED":
                        resultStatus = "3";
                        break;
                    default:
                        resultStatus = "2";
                        break;
                }
            }

            string deptCode = "";

            AcServerConfigBaseSetting acServerConfigBaseSetting = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting();

            // Department: neither code nor name uses the current user's department; a code alone
            // is checked against the department table and falls back to the user's; any name wins
            // over a code and is resolved or created by ProcessDeptName.
            if (string.IsNullOrEmpty(examInfo.PerformedDept) && string.IsNullOrEmpty(examInfo.PerformedDeptName))
            {
                deptCode = GetDeptCodeByUser();
            }
            else if (!string.IsNullOrEmpty(examInfo.PerformedDept) && string.IsNullOrEmpty(examInfo.PerformedDeptName))
            {
                deptCode = examInfo.PerformedDept;

                DataTable dtDept = acServerConfigBaseSetting.GetDeptTable();
                bool deptCodeIsValid = false;
                for (int i = 0; i < dtDept.Rows.Count; i++)
                {
                    if (dtDept.Rows[i]["dept_code"].ToString() == deptCode)
                    {
                        deptCodeIsValid = true;
                        break;
                    }
                }

                if (!deptCodeIsValid)
                {
                    deptCode = GetDeptCodeByUser();
                }
            }
            else if (!string.IsNullOrEmpty(examInfo.PerformedDeptName))
            {
                deptCode = ProcessDeptName(examInfo.PerformedDeptName);
            }

            //创建检查时顺便创建报告医师和技师用户

            AcUcServerConfig usrcon = AcUcServerConfig.GetInstance();

            // The stored ID is preferred and the display name is the fallback; GenerateUserID
            // turns it into the user ID that is looked up.
            string reporter = string.IsNullOrEmpty(examInfo.Reporter) ? examInfo.ReporterName : examInfo.Reporter;

            if (!string.IsNullOrEmpty(reporter))
            {
                string reporterWithoutSpace = PatientInformation.GenerateUserID(reporter);
                if (usrcon.GetUserTableByUserID(reporterWithoutSpace).Rows.Count == 0)//医生不存在
                {
                    try
                    {
                        // New users get an empty picture and a random password, a GUID without
                        // hyphens encrypted by TextBoxCrypto.
                        byte[] img = new byte[0];

                        TextBoxCrypto textBoxCrypto = new TextBoxCrypto();
                        textBoxCrypto.Text = Guid.NewGuid().ToString("N");

                        // The display name is ReporterName unless it is exactly empty, in which
                        // case Reporter is used.
                        int Rows = usrcon.InsertUser(reporterWithoutSpace, textBoxCrypto.TextEncrypt, (examInfo.ReporterName == "") ? examInfo.Reporter : examInfo.ReporterName, null, "0", DateTime.Now, img);
                        // Deleting before inserting leaves exactly one role-2 entry for this user.
                        usrcon.DeleteRoleOfUser(reporterWithoutSpace, 2);// 设置角色为医生
                        usrcon.InsertRoleOfUser(reporterWithoutSpace, 2);

                        // The exam keeps the reporter's user ID only when the insert reported at
                        // least one row; a failed or throwing insert clears it.
                        if (Rows <= 0)
                        {
                            examInfo.Reporter = null;
                        }
                        else
                            examInfo.Reporter = reporterWithoutSpace;

                    }
                    catch
                    {
                        examInfo.Reporter = null;
                    }
                }
                else
                    examInfo.Reporter = reporterWithoutSpace;
            }

            //技术员处理
            string technician = string.IsNullOrEmpty(examInfo.Technician) ? examInfo.TechnicianName : examInfo.Technician;

            if (!string.IsNullOrEmpty(technician))
            {
                string technicianWithoutSpace = PatientInformation.GenerateUserID(technician);
                //技术员信息有缺失时，添加用户到数据库
                if (usrcon.GetUserTableByUserID(technicianWithoutSpace).Rows.Count == 0)
                {
                    try
                    {
                        byte[] img = new byte[0];

                        TextBoxCrypto textBoxCrypto = new TextBoxCrypto();
                        textBoxCrypto.Text = Guid.NewGuid().ToString("N");

                        int Rows = usrcon.InsertUser(technicianWithoutSpace, textBoxCrypto.TextEncrypt, (examInfo.TechnicianName == "") ? examInfo.Technician : examInfo.TechnicianName, null, "0", DateTime.Now, img);
                        usrcon.DeleteRoleOfUser(technicianWithoutSpace, 1);
                        usrcon.InsertRoleOfUser(technicianWithoutSpace, 1);

                        if (Rows <= 0)
                        {
                            examInfo.Technician = null;
                        }
                        else
                            examInfo.Technician = technicianWithoutSpace;

                    }
                    catch
                    {
                        examInfo.Technician = null;
                    }
                }
                else
                    examInfo.Technician = technicianWithoutSpace;
            }

            // Only this exact severity text raises the priority to "E"; otherwise the value loaded
            // from the XML is kept.
            if (examInfo.SeverityCode == "POSTIVECRITICAL")
            {
                examInfo.Priority = "E";
            }

            AcRgExam acRgExam = AcRgExam.GetAcRgExam();
            // Arguments are positional and must stay in the order the data layer expects; the
            // current user is passed twice, and a null ExamDateTime becomes an empty string
            // through Nullable.ToString.
            string examID = acRgExam.InsertExamMasterRow(
                examInfo.ExamID,
                examInfo.AppointID == null ? "" : examInfo.AppointID,
                deptCode,
                examInfo.ExamClass,
                examInfo.ExamItem,
                examInfo.PatientID,
                examInfo.PatientName,
                examInfo.PatientSex,
                examInfo.BirthDate,
                examInfo.Race,
                examInfo.PatientUnit,
                examInfo.MailingAddress,
                examInfo.PatientZIPCode,
                examInfo.PhoneNumber,
                examInfo.Age,
                examInfo.AgeUnit,
                examInfo.BodyHeight,
                examInfo.BodyHeightUnit,
                examInfo.BodyWeight,
                examInfo.BodyWeightUnit,
                examInfo.SystolicPressure,
                examInfo.DiastolicPressure,
                examInfo.PressureUnit,
                examInfo.ExamReason,
                "",
                "",
                "",
                "",
                examInfo.PatientSource,
                examInfo.VisitID,
                examInfo.WardNo,
                examInfo.SickbedNo,
                examInfo.Fee,
                examInfo.CurrencyUnit,
                examInfo.RequestDateTime,
                examInfo.RequestDept,
                examInfo.RequestPhysician,
                "",
                examInfo.DeviceID,
                examInfo.ClinDiag,
                resultStatus,
                examInfo.Custom1Content,
                examInfo.Custom2Content,
                examInfo.DrugUsage,
                examInfo.PatientStatement,
                examInfo.Anamnesis,
                IXSANIXDataCenter.Default.User,
                "",
                null,
                "NONCONSULT",
                examInfo.RequestDateTime,
                examInfo.Pacemake,
                examInfo.SourceFileGUID,
                IXSANIXDataCenter.Default.User,
                "",
                "",
                "",
                examInfo.Priority,
                examInfo.TAxis,
                examInfo.QRSAxis,
                examInfo.PAxis,
                examInfo.QTCInt,
                examInfo.QTInt,
                examInfo.QRSInt,
                examInfo.PRInt,
                examInfo.PInt,
                examInfo.HeartRate,
                null,
                null,
                examInfo.DiagResult,
                examInfo.Reason_statements,
                examInfo.SeverityCode,
                examInfo.Reporter,
                examInfo.ReportDateTime.ToString(),
                examInfo.Technician,
                examInfo.ExamDateTime.ToString(),
                examInfo.DoctorInstruct,
                examInfo.PrintStatus,
                null
                );

            // An empty or null ID means the insert failed; the ID is cleared so the object carries
            // no partial value.
            examInfo.ExamID = examID;
            if (String.IsNullOrEmpty(examID))
            {
                examInfo.ExamID = null;
                return false;
            }

            List<string> listFileNamesInServer;
            // Saved after the new exam ID is assigned and before the upload.
            examInfo.SaveXMLFile();

            // On failure the exam row already exists, but the local files are kept and false is
            // returned.
            if (!UploadFiles(examInfo, out listFileNamesInServer))
            {
                examInfo.ExamID = null;
                return false;
            }

            // One media GUID is shared by every uploaded file of this exam.
            string strMediaGuid = AcCommon.GenGuid();
            AcAutoMatch acAutoMatch = AcAutoMatch.GetAutoMatch();

            foreach (string fileName in listFileNamesInServer)
            {
                // Takes the text after the last dot, upper-cased, e.g. "x.xml" gives "XML"; a name
                // with no dot yields the whole name, and any suffix longer than 3 characters
                // returns false before the local files are deleted.
                string suffix = fileName.Remove(0, fileName.LastIndexOf('.') + 1).ToUpper();
                if (suffix.Length > 3)
                {
                    return false;
                }
                acAutoMatch.InsertToMedia(examInfo.ExamID, 1, fileName, suffix, strMediaGuid);
            }
            // The local end file and converted files are deleted only after every uploaded file
            // has been registered as media.
            File.Delete(examInfo.EndFileName);
            foreach (String strFileName in examInfo.ListFileNames)
            {
                File.Delete(strFileName);
            }

            UcStatisticReqDept.InvokingEvent();//刷新检查人数
            UcStatisticExamDept.InvokingEvent(); //刷新报告人数

            // Searches the main form recursively; the first retrieve list found ends the loop, and
            // DoRefresh runs at most once with its exceptions only logged.
            foreach (Control control in UcSearch.MainForm.Controls.Find("RetrieveSearchList", true))
            {
                if (control is UcSearchRetrieve)
                {

                    if (DoRefresh != null)
                    {
                        try
                        {
                            DoRefresh();
                        }
                        catch (Exception ecc)
                        {
                            ErrorProcessing.WriteErrorLog("DoRefresh : " + ecc.ToString());
                        }
                        break;
                    }
                    break;
                }
            }
            return true;

        }

        /// <summary>
        /// Counts one per character, or two when the character takes more than one byte under
        /// Encoding.Default, e.g. "A" plus a character that the code page stores in two bytes gives
        /// 3.
        /// </summary>
        private int Text_length(string Text)
        {
            int length = 0;
            for (int i = 0; i < Text.Length; i++)
            {
                if (Encoding.Default.GetBytes(
                    Text.Substring(i, 1)).Length > 1)
                {
                    length += 2;
                }
                else
                {
                    length++;
                }
            }
            return length;
        }

        /// <summary>
        /// Returns true only when AccessFile reports 0; exceptions are logged and give false with a
        /// null list.
        /// </summary>
        private bool UploadFiles(ExamInformation examInfo, out List<string> listFileNamesInServer)
        {
            try
            {
                AccessFile.AccessFile _accessFile = new AccessFile.AccessFile();
                if (_accessFile.UploadFiles(examInfo.ExamID, examInfo.ListFileNames, out listFileNamesInServer) != 0)//此时可能中止上传
                {
                    return false;
                }
                return true;
            }
            catch (Exception exc)
            {
                ErrorProcessing.WriteErrorLog(exc.Message + "\r\n" + exc.StackTrace);
                listFileNamesInServer = null;
                return false;
            }
        }
        /// <summary>
        /// 将文件从“导入文件夹”移入“导入目录”
        /// </summary>
        /// <param name="strFileName"></param>
        public string MoveToImportFolder(string strFileName, string strDestFilleName)
        {
            // The target name is the source file name, or the given base name plus the source
            // extension, e.g. base "X" for "a.dat" gives "X.dat".
            string destFileName;

            if (String.IsNullOrEmpty(strDestFilleName))
            {
                destFileName = Path.GetFileName(strFileName);
            }
            else
            {
                destFileName = strDestFilleName + Path.GetExtension(strFileName);
            }

            // May prefix "[NEW]" on a clash and hand back a rooted path; GetFileName reduces it to
            // a bare name so the return value is always "Import\" plus that name.
            this.FileNameConflict(strFileName, ref destFileName);
            destFileName = Path.GetFileName(destFileName);
            return SubImportPath.TrimStart(@"\".ToCharArray()) + destFileName;
        }

        /// <summary>
        /// The second parameter shadows the SubImportPath constant; the constructor passes both the
        /// Import and the Error subpaths through it.
        /// </summary>
        private void CreateDir(string strDirName, string SubImportPath)
        {
            DirectoryInfo dir = new DirectoryInfo(strDirName + SubImportPath);
            if (!dir.Exists)
            {
                try
                {
                    dir.Create();
                }
                catch (IOException exc)
                {
                    ErrorProcessing.WriteErrorLog(exc.Message + exc.StackTrace);
                    transferFolder = AppDomain.CurrentDomain.BaseDirectory + ("TransferFolder");
                    dir = new DirectoryInfo(transferFolder + SubImportPath);
                    if (!dir.Exists)
                    {
                        dir.Create();
                    }
                }
            }
        }

        public string CreateFileName()
        {
            // The GUID keeps names unique even when two timestamps match, and everything is
            // upper-cased.
            return string.Concat(DateTime.Now.ToString("yyyyMMdd_hhmmss_fff"), "_{", AcCommon.GenGuid(), "}").ToUpper();
        }

        /**
        * 文件名冲突 通过改变文件名解决
        * */
        private void FileNameConflict(string strFileName, ref string strNewFileName)
        {
            // Moves the file into the Import subfolder under the given name.
            try
            {
                File.Move(strFileName, this.transferFolder + SubImportPath + strNewFileName);
                if (!File.Exists(this.transferFolder + SubImportPath + strNewFileName))
                {
                    ErrorProcessing.WriteErrorLog("File" + strFileName + "Moved Failed!");
                }
            }
            catch (FileNotFoundException exc)
            {
                ErrorProcessing.WriteErrorLog(exc.Message + exc.StackTrace);
            }
            catch (IOException)
            {
                // Any other IOException retries with "[NEW]" prefixed, e.g. x.dat, then
                // [NEW]x.dat, then [NEW][NEW]x.dat, until a move succeeds.
                strNewFileName = "[NEW]" + strNewFileName;
                this.FileNameConflict(strFileName, ref strNewFileName);

                // After the recursion the name is made a full path under the Import folder.
                if (Path.IsPathRooted(strNewFileName) == false)
                {
                    strNewFileName = this.transferFolder + SubImportPath + strNewFileName;
                }
            }
        }

        private void MoveToErrorFolder(List<string> files)
        {
            foreach (var file in files)
            {
                MoveToErrorFolder(file);
            }
        }
        private void MoveToErrorFolder(string file)
        {
            // The Error folder keeps only the file name, so a file with the same name already
            // there is deleted first to let the move go ahead.
            string toErrorPath = this.transferFolder + SubErrorPath + Path.GetFileName(file);
            if (File.Exists(toErrorPath))
            {
                File.Delete(toErrorPath);
            }
            // Sources that do not exist are skipped without error.
            if (File.Exists(file))
            {
                File.Move(file, toErrorPath);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only sets the flag; the worker checks it before the next file.
            isCancel = true;
        }

        private void FormExamImport_Load(object sender, EventArgs e)
        {
            ReloadControlStringForLanguage();
        }
        private void SynchProgressBar(object source, ProgressEventArgs args)
        {
            // Runs on the worker thread; Invoke blocks it until the UI thread has updated the bar.
            Invoke(new ProgessEventHandler(UpdateFileProgress), new object[] { source, args });
        }
        private void UpdateFileProgress(object source, ProgressEventArgs args)
        {
            // Totals of 0 or 1 are ignored; the label shows whole files, e.g. 200 of 500 reads
            // "2/5".
            if (args.TotalNumber > 1)
            {
                progressBarAll.Maximum = args.TotalNumber;
                progressBarAll.Value = args.CurrentNumber;
                lblProgressBar.Text = (args.CurrentNumber / 100).ToString() + "/" + (args.TotalNumber / 100).ToString();
            }
        }
        private void CompletedEventFunction()
        {
            // Called from the worker; the UI update runs on the UI thread.
            Invoke(new CompletedEventHandler(DownloadFileCompleted));
        }
        private void DownloadFileCompleted()
        {
            progressBarAll.Visible = false;
            lblProgressBar.Text = "";

            btnOpenfiles.Enabled = true;
            btnOpenFolder.Enabled = true;
            btnImport.Enabled = true;
            btnCancel.Enabled = false;
            dataGridView1.DataSource = mesTable;
            string strImportCompleted = MultiLanguageSet.GetString("ImportCompleted", "导入完成：");
            string strFilesImportSuccess = MultiLanguageSet.GetString("FilesImportSuccess", "个文件导入成功，");
            string strFilesImportFailed = MultiLanguageSet.GetString("FilesImportFailed", "个文件导入失败 ，");
            string strFilesImportExist = MultiLanguageSet.GetString("FilesImportExist", "个已存在文件未导入。");
            // Convert.ToChar(32) inserts a space between the parts; the success count is derived,
            // not counted.
            lblMessage.Text = strImportCompleted + Convert.ToChar(32) + (fileCount - importFailedFileCount - repetitiveFileCount).ToString() + Convert.ToChar(32) + strFilesImportSuccess + Convert.ToChar(32) + importFailedFileCount.ToString() + Convert.ToChar(32) + strFilesImportFailed + Convert.ToChar(32) + repetitiveFileCount.ToString() + Convert.ToChar(32) + strFilesImportExist;
        }

        private void FormExamImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // When no import has run, hThread is null, and the resulting exception is
                // swallowed by the empty catch, so the form closes.
                if (hThread.IsAlive)
                {
                    if (MessageBox.Show(MultiLanguageSet.GetString("importHint", "正在导入数据，是否确定退出页面？"), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Setting the flag before Abort lets the worker's catch tell a deliberate
                        // abort from a real error.
                        this.importAborted = true;
                        this.hThread.Abort();
                        e.Cancel = false;
                    }
                    else
                    {
                        // Answering No keeps the form open and lets the import go on.
                        e.Cancel = true;
                    }
                }

            }
            catch { }
        }


        private void ReloadControlStringForLanguage()
        {
            this.Text = MultiLanguageSet.GetString("ImportData", "数据导入");
            btnCancel.Text = MultiLanguageSet.GetString("Btn_Cancel", "取消");
            btnImport.Text = MultiLanguageSet.GetString("BtnImport", "导入");

            btnOpenfiles.Text = MultiLanguageSet.GetString("btnOpenfiles", "选择文件");
            btnOpenFolder.Text = MultiLanguageSet.GetString("btnOpenFolder", "选择目录");
        }
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Default processing runs first, then every message is also offered to HandleMessage.
            base.WndProc(ref m);
            HandleMessage(m.Msg, m.WParam, m.LParam);
        }
        private void HandleMessage(int nMsg, IntPtr wParam, IntPtr lParam)
        {
            int PROGRESS_NEXT = 1330;
            if (nMsg == PROGRESS_NEXT)
            {
                // lParam carries progress within the current file, added to that file's base, e.g.
                // base 200 and lParam 40 give 240; this runs on the UI thread.
                this.progressBarAll.Value = nCurrentBase + lParam.ToInt32();
                this.progressBarAll.Update();
            }
        }

        private string GetDeptCodeByUser()
        {
            string deptCode = "";
            try
            {
                // Uses the dept_code of the first rights row of the logged-in user.
                DataRow[] TechnicianRow0 = IXSANIXDataCenter.Default.GetUserRights(IXSANIXDataCenter.Default.User);
                if (TechnicianRow0 != null)
                {
                    deptCode = TechnicianRow0[0]["dept_code"].ToString();
                }
                else
                {
                    deptCode = "1";
                }
            }
            catch
            {
                // A null result gives "1" above, and any exception, including an empty row array,
                // also gives "1".
                deptCode = "1";
            }
            return deptCode;
        }
        internal static string ProcessDeptName(string strDeptName)
        {
            string deptCode = "";
            try
            {
                AcServerConfigBaseSetting acServerConfigBaseSetting = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting();
                DataTable deptTable = acServerConfigBaseSetting.GetDeptTable();
                //标识是否已经插入科室
                bool bIsInsertDept = false;
                //存储的科室名称是包含拼音的字符串
                for (int i = 0; i < deptTable.Rows.Count; i++)
                {
                    // Stored names are compared after GetExamDeptName, and the first match
                    // supplies the code.
                    if (Common.GetExamDeptName(deptTable.Rows[i]["dept_name"].ToString()) == strDeptName)
                    {
                        deptCode = deptTable.Rows[i]["dept_code"].ToString();
                        bIsInsertDept = true;
                        break;
                    }
                }
                if (bIsInsertDept == false)
                {
                    // A new department gets the row count plus one as its code, e.g. 6 existing
                    // rows give code "7".
                    deptCode = (deptTable.Rows.Count + 1).ToString();
                    acServerConfigBaseSetting.InsertDept((deptTable.Rows.Count + 1), "", deptCode, strDeptName, "", "1", 1);
                    int[,] num1 = new int[,]{ { 1, 1 }, //配置：全部科室
                                    { 1, 8 }, //配置：科室配置
                                    { 1, 2 }, //配置：用户/权限
                                    { 1, 5 }, //配置：打印配置
                                    { 1, 6 }, //配置：采集配置
                                    { 1, 12 }, //配置：存储路径
                                    { 1, 14 }, //配置：数据库备份
                                    { 1, 4 }, //配置：自动MATCH
                                    { 2, 7 }, //采集：采集方案
                                    { 2, 8 }, //采集：打开检查
                                    { 2, 2 }, //采集：会员管理
                                    { 2, 33 }, //采集：是否VIP管理员
                                    { 2, 14 }, //采集：数据库备份
                                    { 2, 32 }, //采集：急救管理
                                    { 2, 18 }, //采集：比对授权
                                    { 3, 9 }, //诊断：检查/申请单
                                    { 3, 14 }, //诊断：数据库备份
                                    { 4, 24 }, //统计：统计
                                    { 5, 12 }, //修改：存储路径
                                    { 5, 14 }, //修改：数据库备份
                                    { 5, 31 }, //修改：报告打印
                                    { 5, 10 }, //修改：修改元数据
                                    { 5, 21 }, //修改：三方接口设置
                                    { 5, 22 } }; //修改：屏蔽记录
                    // 24 matches the number of role/right pairs in the table above; each pair is
                    // granted for the new department.
                    for (int i = 0; i < 24; i++)
                    {
                        AcUserManagement.GetInstance().InsertRightOfRoleBy(num1[i, 0], num1[i, 1], deptCode);//设置科室权限
                    }
                }
            }
            catch (Exception exc)
            {
                // Any failure while finding or creating the department falls back to code "1" and
                // is logged.
                deptCode = "1";
                ErrorProcessing.WriteErrorLog(exc.Message + "\r\n" + exc.StackTrace);
            }
            return deptCode;
        }
        #endregion
    }
}
