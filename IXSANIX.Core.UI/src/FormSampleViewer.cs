/*
 * Opens an ECG acquisition ActiveX control for one patient, or for a list of patients one after
 * another. It feeds the control two XML documents built from string templates. The first carries
 * language, demo, skin, exam class/item, diagnosis algorithm and pacemaker values. The second
 * carries patient, exam, signature, print, MPPS/DICOM and file path values. Events raised by the
 * control drive the flow: sample completion moves to the next patient or closes the window, a
 * patient edit or exam item change is written back, and freeze print adds a record and resends
 * patient data. Static flags on Common and IXSANIXDataCenter.Default.ReceivingDataSetting are set
 * when the window opens, on these events and on closing, and reset when it goes away.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AxSampleOCXLib;

using IXSANIX.Core.AccessData;
using IXSANIX.Core.CommonSettings;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;
using IXSANIX.Core.Skin;
using IXSANIX.Core.UI.Setting;
using MultiLanguageLibrary;
using static IXSANIX.Core.Data.IXSANIXDataCenter;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// Hosts the acquisition control for one patient or for a batch taken one after another. Shared
    /// flags on Common and IXSANIXDataCenter.Default are set here and read by the main application
    /// after this window closes.
    /// </summary>
    public class FormSampleViewer : FormBase
    {
        /// <summary>
        /// Patient whose data is currently loaded in the control. It is replaced when a batch
        /// advances, after a patient edit and after freeze print, and later XML and titles are
        /// built from the replacement.
        /// </summary>
        public PatientInformation patientInfo;
        /// <summary>
        /// Full batch passed to the list constructor, or null when the single-patient constructor
        /// is used. The completion handler walks it with index.
        /// </summary>
        public List<PatientInformation> patientInfos;

        /// <summary>
        /// Position in patientInfos of the patient being sampled. Each completed sample increments
        /// it, and the window closes once it reaches the list count.
        /// </summary>
        private int index = 0;

        private System.ComponentModel.IContainer components = null;
        private AxSampleOCXLib.AxSampleOCX axSampleOCX;
        private AxECGViewerOCXLib.AxECGViewerOCX ViewerOcx;

        /// <summary>
        /// Signature used to marshal UploadData onto the UI thread through Control.Invoke in the
        /// freeze print handler.
        /// </summary>
        private delegate void DelegateFreezePrint();

        #region Function.
        private void CallBackData(IAsyncResult ar)
        {
            DelegateFreezePrint dgx = (DelegateFreezePrint)ar.AsyncState;
            dgx.EndInvoke(ar);
        }

        /// <summary>
        /// Set by the completion handler so that FormClosing does not repeat the same handover (gdt
        /// file, ReceivingDataSetting, BringEvent) a second time when the control's Close reports
        /// result 13.
        /// </summary>
        private bool isCallEventSampleCompleted = false;

        /// <summary>
        /// Removes the AutoMatch upload handler that both constructors add.
        /// FormSampleViewer_FormClosed calls this with true, so the unsubscription happens as part
        /// of closing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            IXSANIX.Core.Scan.AutoMatch.Instance.UploadFileCompletedEvent -= new IXSANIX.Core.Scan.UploadCompletedEventHandler(UploadFileCompletedEvent);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// View document for ShowView and ModifyPatientInfo. Placeholder numbers follow the
        /// argument order in PatientInfoToXML, not element order. For example, {40} (Hardware/ID)
        /// receives the device ID, {53} the hardware ID, and {62} (Modality) the literal ECG.
        /// string.Format throws FormatException if a placeholder index has no matching argument, so
        /// a new element needs a new argument at index 64 or above. Literal braces in the template
        /// would have to be doubled.
        /// </summary>
        private string SampleXml = @"<?xml version=""1.0"" encoding=""UTF-16"" ?><root>
                                <PatientInfo>
                                    <PatientID>{0}</PatientID>
                                    <Name>{1}</Name>
                                    <Sex>{2}</Sex>
                                    <BirthDate>{3}</BirthDate>
                                    <Race>{4}</Race>
                                </PatientInfo>
                                <ExamInfo>
                                    <ExamID>{5}</ExamID>
                                    <Age>{6}</Age>
                                    <AgeUnit>{7}</AgeUnit>
                                    <PaceMaker>{8}</PaceMaker>
                                    <VisitID>{9}</VisitID>
                                    <PatientSourceName>{10}</PatientSourceName>
                                    <SickbedNumber>{11}</SickbedNumber>
                                    <RequestDepartment>{12}</RequestDepartment>
                                    <PerformedDepartment>{13}</PerformedDepartment>
                                    <ClinSymp>{14}</ClinSymp>
                                    <Stature>{15}</Stature>
                                    <StatureUnit>{16}</StatureUnit>
                                    <Weight>{17}</Weight>
                                    <WeightUnit>{18}</WeightUnit>
                                    <SystolicPressure>{19}</SystolicPressure>
                                    <DiastolicPressure>{20}</DiastolicPressure>
                                    <PressureUnit>{21}</PressureUnit>
                                    <Ward>{22}</Ward>
                                    <ExamReason>{23}</ExamReason>
                                    <ClinDiag>{24}</ClinDiag>
                                    <RequestPhysician>{25}</RequestPhysician>
                                    <PerformedPhysician>{26}</PerformedPhysician>
                                    <Diagnostician>{27}</Diagnostician>
                                    <DiagSignImgPath>{28}</DiagSignImgPath>
                                    <DiagDigitalSign>{29}</DiagDigitalSign>
                                    <Anamnesis>{30}</Anamnesis>
                                    <DragUsage>{31}</DragUsage>
                                    <ExamClass>{32}</ExamClass>
                                    <ExamItem>{33}</ExamItem>
                                    <Address>{34}</Address>
                                    <Telephone>{35}</Telephone>
                                    <Custom1Title>{36}</Custom1Title>
                                    <Custom1Content>{37}</Custom1Content>
                                    <Custom2Title>{38}</Custom2Title>
                                    <Custom2Content>{39}</Custom2Content>
                                    <DoctorInstruct>{43}</DoctorInstruct>
                                    <RequestID>{44}</RequestID>
                                    <Fee>{45}</Fee>
                                    <CurrencyUnit>{46}</CurrencyUnit>
                                    <SourceFileGuid>{57}</SourceFileGuid>
                                </ExamInfo>
                                <Hardware>
                                    <ID>{40}</ID>
                                </Hardware>
                                <Mpps>
                                    <IsEnableMPPS>{56}</IsEnableMPPS>
                                    <DicomIP>{48}</DicomIP>
                                    <DicomPort>{49}</DicomPort>
                                    <DicomAETitle>{50}</DicomAETitle>
                                    <RequestedProcedureID>{51}</RequestedProcedureID>
                                    <PerformedStationAETitle>{52}</PerformedStationAETitle>
                                    <RequestedProcedureDescription>{60}</RequestedProcedureDescription>
                                    <ScheduledProcedureStepDescription>{61}</ScheduledProcedureStepDescription>
                                    <ScheduledProcedureStepID>{63}</ScheduledProcedureStepID>
                                </Mpps>
                                <DATFilePath>{41}</DATFilePath>
                                <XMLFilePath>{42}</XMLFilePath>
                                <EnablePrintSave>{47}</EnablePrintSave>
                                <AcquiringDeviceSerialNumber>{53}</AcquiringDeviceSerialNumber>
                                <IsCreateECGSR>{54}</IsCreateECGSR>
                                <ECGSRFilePath>{55}</ECGSRFilePath>
                                <IsDICOMOutputAfterSample>{58}</IsDICOMOutputAfterSample>
                                <DCMFilePath>{59}</DCMFilePath>
                                <Modality>{62}</Modality>
                            </root>";
        private string defaultTitle = String.Empty;

        /// <summary>
        /// Open document for the control's Open call. Load and SampleNext fill it in this order:
        /// LCID, exam class, exam item, demo flag, skin, Glasgow flag, pacemaker.
        /// </summary>
        private string OpenXML = @"<?xml version=""1.0"" encoding=""UTF-16"" ?><root>
<LanguageID>{0}</LanguageID>
<IsDemo>{3}</IsDemo>
<ExamInfo>
<UIStyle>{4}</UIStyle>
<ExamClass>{1}</ExamClass>
<ExamItem>{2}</ExamItem>
<DiagAlgorithm>{5}</DiagAlgorithm>
<PaceMaker>{6}</PaceMaker>
</ExamInfo>
</root>";

        /// <summary>
        /// Exam ID captured when the window opens. In single-patient mode, completion and closing
        /// write it into ReceivingDataSetting. The list constructor sets it only for a one-item
        /// list, and batch mode skips those writes.
        /// </summary>
        private string InitExamID = String.Empty;

        #endregion Function.

        /// <summary>
        /// Single-patient constructor. Any exception is logged and not rethrown, so a failure
        /// leaves the form without its controls and with patientInfo unset, and Load then does
        /// nothing.
        /// </summary>
        public FormSampleViewer(PatientInformation patientInformation, bool isdeleteData)
        {
            try
            {
                InitExamID = patientInformation.ExamID;
                // While this flag is true, OnPaint keeps focus on the control and FormClosing asks
                // the user to confirm before ending acquisition.
                Common.isSampleViewer = true;

                if (patientInformation != null)
                {
                    this.InitializeComponent();
                    // The title is built from the parameter before the patientInfo field is
                    // assigned below.
                    this.Text = FormatTitleByPatientInfo(patientInformation);
                    this.MaximumSize = SystemInformation.PrimaryMonitorSize;

                    this.patientInfo = patientInformation;
                    this.patientInfos = null;

                    // Non-batch mode allows the completion and close paths to write InitExamID
                    // into ReceivingDataSetting.
                    Common.IsBatchSample = false;
                    index = 0;

                    // Upload completion calls AutoMatch Close again; Dispose removes this
                    // subscription.
                    IXSANIX.Core.Scan.AutoMatch.Instance.UploadFileCompletedEvent += new UploadCompletedEventHandler(UploadFileCompletedEvent);
                    IXSANIX.Core.Scan.AutoMatch.Instance.Close();
                }
                else
                {
                    ErrorProcessing.WriteErrorLog("patientInformation is Null");
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Batch constructor. A null or empty list is logged and skips InitializeComponent, so
        /// patientInfo stays null and Load has nothing to open. The first patient is loaded first.
        /// </summary>
        public FormSampleViewer(List<PatientInformation> patientInformations)
        {
            try
            {
                Common.isSampleViewer = true;

                if (patientInformations != null && patientInformations.Count > 0)
                {
                    this.InitializeComponent();
                    patientInfos = patientInformations;
                    patientInfo = patientInformations[0];
                    this.Text = FormatTitleByPatientInfo(patientInfo);
                    // Only a list with two or more patients counts as a batch. A one-item list
                    // behaves like the single-patient constructor, including taking InitExamID.
                    if (patientInformations.Count > 1)
                    {
                        Common.IsBatchSample = true;
                    }
                    else
                    {
                        Common.IsBatchSample = false;
                        InitExamID = patientInfo.ExamID;
                    }
                    this.MaximumSize = SystemInformation.PrimaryMonitorSize;

                    IXSANIX.Core.Scan.AutoMatch.Instance.UploadFileCompletedEvent += new UploadCompletedEventHandler(UploadFileCompletedEvent);
                    IXSANIX.Core.Scan.AutoMatch.Instance.Close();
                }
                else
                {
                    ErrorProcessing.WriteErrorLog("patientInformations is NULL");
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Only moves focus to the acquisition control while sampling is flagged. The control is
        /// null before InitializeComponent runs, which is why the null check is needed.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            try
            {
                if (Common.isSampleViewer && axSampleOCX != null)
                {
                    axSampleOCX.Focus();
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Opens the control with OpenXML, then shows the patient with the view XML. Both calls
        /// must return 0; any other code becomes an exception carrying that code. Does nothing when
        /// patientInfo is null.
        /// </summary>
        private void FormSampleViewer_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.patientInfo != null)
                {
                    string languageID = CurrentCultureSetting.GetInstance().LCID.ToString();
                    string demoValue = "FALSE";
                    if (Common.IsPcecgDemo)
                    {
                        demoValue = "TRUE";
                    }

                    // A skin setting of "0" maps to LIGHTCOLOR; any other value maps to DEEPCOLOR.
                    string skinvalue = PcecgXml.CurrentSkin == "0" ? "LIGHTCOLOR" : "DEEPCOLOR";

                    // An empty pacemaker value defaults to "2", the same default PatientInfoToXML
                    // uses for {8}, so both documents agree.
                    string xml = string.Format(OpenXML, languageID, this.patientInfo.ExamClass, this.patientInfo.ExamItem, demoValue, skinvalue, Common.IsGlasgow ? "1" : "0", String.IsNullOrEmpty(this.patientInfo.Pacemake) ? "2" : this.patientInfo.Pacemake);
                    string xml2 = this.PatientInfoToXML(this.patientInfo);
                    // ShowView is only attempted after Open returns 0.
                    int result = this.axSampleOCX.Open(xml);
                    if (result == 0)
                    {
                        result = this.axSampleOCX.ShowView(xml2);
                        if (result != 0)
                        {
                            throw new Exception("SampleoOCX ShowView function fail,Result code:" + result.ToString());
                        }
                    }
                    else
                    {
                        throw new Exception("SampleoOCX Open function fail,Result code:" + result.ToString());
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure, including one inside PatientInfoToXML, closes the control before
                // the exception is rethrown out of Load.
                this.axSampleOCX.Close();
                throw ex;
            }
        }

        /// <summary>
        /// Reopens the control for the next batch patient after patientInfo has been advanced. It
        /// follows the same Open-then-ShowView sequence as Load but does not close the control on
        /// failure. It returns true or throws.
        /// </summary>
        private bool SampleNext()
        {
            try
            {
                if (this.patientInfo != null)
                {
                    string languageID = CurrentCultureSetting.GetInstance().LCID.ToString();
                    string skinvalue = PcecgXml.CurrentSkin == "0" ? "LIGHTCOLOR" : "DEEPCOLOR";

                    string xml = string.Format(OpenXML, languageID, this.patientInfo.ExamClass, this.patientInfo.ExamItem, Common.IsPcecgDemo ? "TRUE" : "FALSE", skinvalue, Common.IsGlasgow ? "1" : "0", String.IsNullOrEmpty(this.patientInfo.Pacemake) ? "2" : this.patientInfo.Pacemake);
                    string xml2 = this.PatientInfoToXML(this.patientInfo);
                    int result = this.axSampleOCX.Open(xml);
                    if (result == 0)
                    {
                        result = this.axSampleOCX.ShowView(xml2);
                        if (result != 0)
                        {
                            throw new Exception("SampleoOCX ShowView function fail,Result code:" + result.ToString());
                        }
                    }
                    else
                    {
                        throw new Exception("SampleoOCX Open function fail,Result code:" + result.ToString());
                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Builds the window title as "&lt;title&gt; ID:&lt;id&gt; &lt;name&gt; &lt;sex&gt;
        /// &lt;age&gt;". Each non-empty part already ends in a space, so parts are separated by
        /// double spaces.
        /// </summary>
        private string FormatTitleByPatientInfo(PatientInformation patientInfo)
        {
            string pid;
            // The ID source is chosen by setting: "0" uses PatientID, "1" ExamID, "4" VisitID, "5"
            // AppointID, and any other value falls back to PatientID.
            switch (IXSANIXDataCenter.Default.SystemSetting.IDTypeFromECG)
            {
                case "0":
                    pid = patientInfo.PatientID;
                    break;
                case "1":
                    pid = patientInfo.ExamID;
                    break;
                case "4":
                    pid = patientInfo.VisitID;
                    break;
                case "5":
                    pid = patientInfo.AppointID;
                    break;
                default:
                    pid = patientInfo.PatientID;
                    break;
            }

            // Name components separated by ^ are joined with spaces, and an empty name contributes
            // nothing.
            string pName = string.IsNullOrEmpty(patientInfo.PatientName) ? "" : patientInfo.PatientName.Replace("^", " ") + " ";
            string psex;
            string age;

            // For en-US only, a name with exactly one ^ is reversed. For example, "A^B" becomes "B
            // A ". Names with two or more ^ keep the plain replacement.
            if (System.Threading.Thread.CurrentThread.CurrentCulture.Name.Equals("en-US")
               && !string.IsNullOrEmpty(patientInfo.PatientName) && patientInfo.PatientName.Contains("^"))
            {
                string[] str = patientInfo.PatientName.Split('^');
                if (str.Length == 2)
                    pName = str[1] + " " + str[0] + " ";
            }

            // An unknown sex gives an empty name and adds no trailing space. Sex "O" is cleared
            // again further down.
            psex = Common.GetSexName(patientInfo.PatientSex);
            psex = string.IsNullOrEmpty(psex) ? "" : psex + " ";

            // A null Age converts to an empty string, which drops the age part entirely. Otherwise
            // the unit name is appended with no space between age and unit, and the unit is blank
            // when AgeUnit is empty.
            age = Convert.ToString(patientInfo.Age);
            string ageUnit = Common.GetAgeUnitName(patientInfo.AgeUnit);
            if (string.IsNullOrEmpty(patientInfo.AgeUnit))
            {
                ageUnit = "";
            }
            age = string.IsNullOrEmpty(age) ? "" : age + ageUnit;

            object objAutoMatch = IXSANIX.Core.AccessData.AcAutoMatch.GetAutoMatch();

            string Title;
            // For exam class "1", items "4", "5" and "10" are titled by item name. Every other
            // class or item is titled by class name.
            if (patientInfo.ExamClass == "1")
            {
                if (patientInfo.ExamItem == "4" || patientInfo.ExamItem == "5" || patientInfo.ExamItem == "10")
                {
                    Title = Common.GetExamItemName(patientInfo.ExamItem);
                }
                else
                {
                    Title = Common.GetExamClassName(patientInfo.ExamClass);
                }
            }
            else
            {
                Title = Common.GetExamClassName(patientInfo.ExamClass);
            }
            if (patientInfo.PatientSex == "O")
            {
                psex = "";   //未设置性别时，标题中不显示性别
            }
            return Title + " ID:" + pid + " " + pName + " " + psex + " " + age;
        }

        /// <summary>
        /// Builds the view XML for the control. It also has side effects on shared state. It marks
        /// this exam as received, blanks technician or diagnostician names equal to "ECG" on the
        /// passed object itself, and may write the diagnostician's signature image to disk. It
        /// caches the print right and sets EnablePrint and IsDiagnosDoctorIsNull. Load, SampleNext,
        /// the patient edit handler and UploadData all call it.
        /// </summary>
        private string PatientInfoToXML(PatientInformation patientInfo)
        {
            SystemSetting ss1 = new SystemSetting();
            // Every call points ReceivingDataSetting at the exam being serialized, so the last
            // patient sent to the control wins.
            IXSANIXDataCenter.Default.ReceivingDataSetting.bReceived = true;
            IXSANIXDataCenter.Default.ReceivingDataSetting.strExamID = patientInfo.ExamID;

            string custom1 = Common.Custom1Title;
            string custom2 = Common.Custom2Title;

            PcecgXml px = new PcecgXml();
            #region 诊断医生中若为 ECG 则直接清除掉

            // These edits change the caller's object, so the blanked name stays on patientInfo
            // after this call returns.
            if (patientInfo.DiagnosticianName=="ECG")
            {
                patientInfo.DiagnosticianName = "";
            }

            if( patientInfo.TechnicianName=="ECG")
            {
                patientInfo.TechnicianName = "";
            }
            #endregion
            string diagSignImgPath = ""; 
            #region 诊断医生电子签名

            #region 获取医生表中保存的电子签名并传值
            // Looks up the diagnostician's user row. When the signature column is non-empty, its
            // bytes are written to UserDataFolder\ExamID\Diagnostician\Diagnostician.jpg and that
            // path goes into {28}. Errors are logged and XML building continues.
            try
            {
                DataTable dt = AcSystemSetting.GetInstance().GetUserData(patientInfo.Diagnostician);
                // A DBNull signature gives an empty ToString and is skipped, leaving the path
                // empty.
                if (dt != null && dt.Rows.Count > 0 && dt.Rows[0]["electronic_signature"].ToString() != "")
                {
                    string path = IXSANIXDataCenter.Default.UserDataFolder + "\\" + patientInfo.ExamID + "\\" + patientInfo.Diagnostician;

                    if (!System.IO.Directory.Exists(path))
                        System.IO.Directory.CreateDirectory(path);

                    diagSignImgPath = path + "\\" + patientInfo.Diagnostician + ".jpg";

                    byte[] bte = (byte[])(dt.Rows[0]["electronic_signature"]);
                    System.IO.File.WriteAllBytes(diagSignImgPath, bte);
                    // A zero-length byte array still writes an empty file, but the path is cleared
                    // so the control sees no signature.
                    if (bte != null && bte.Length == 0)
                    {
                        diagSignImgPath = "";  //区分是否存在电子签名
                    }

                }
            }
            catch (System.Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
            }
            #endregion

            string diagDigitalSign = Common.GetMD5ValueByExamId(patientInfo.ExamID);
            #endregion
            // The print right is resolved against the current user only while it is NotChecked,
            // and is reused on later calls.
            if (RightManage.PrintReport == (int)RightState.NotChecked)
                RightManage.PrintReport = IXSANIXDataCenter.Default.IsUserRightValid(IXSANIXDataCenter.Default.User, IXSANIXDataCenter.RightDetail.btnPrintReport) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;


            // Nothing here sets EnablePrint back to false, so a true value from an earlier call
            // carries over into {47} as "TRUE".
            if (RightManage.PrintReport == (int)RightState.Avaliable)
            {
                Common.EnablePrint = true;
            }

            string langueageID = CurrentCultureSetting.GetInstance().LCID.ToString();
            string port = MPPS.Default.Port;
            // Non-short-circuit & on two bools gives the same result as &&; ECG-SR output needs
            // both DICOM enabled and the setting on.
            bool DicomCreateECGSR = Common.IsDicom & ss1.IsCreateECGSR;

            string cpuid;
            cpuid = ProductSetting.GetHardWareID();
            // Checked after "ECG" names were blanked above, so a diagnostician named "ECG" counts
            // as missing.
            if (string.IsNullOrEmpty(patientInfo.DiagnosticianName))
            {
                Common.IsDiagnosDoctorIsNull = true;
            }
            else
            {
                Common.IsDiagnosDoctorIsNull = false;
            }
            //获取DICOM存储地址
            SystemSetting systemSetting = new SystemSetting();
            FileTransformerOutput ft = new FileTransformerOutput();
            // DICOM output goes to FileOutputPath\DICOM\ with a file name derived from the exam ID
            // and a .DCM extension.
            string dicomFilePath = systemSetting.FileOutputPath + "\\DICOM\\" + ft.GetFileName(patientInfo.ExamID) + ".DCM";

            // Every argument passes through XmlEscapeFormatter, so markup characters in patient
            // text cannot break the document. A null argument becomes an empty element. The DAT
            // and XML paths place ExamID.dat and ExamID.xml in the transfer folder; FormClosing
            // reads that same XML path.
            string xml = string.Format(new XmlEscapeFormatter(), SampleXml,
                                        patientInfo.PatientID,
                                        patientInfo.PatientName,
                                        string.IsNullOrEmpty(patientInfo.PatientSex) ? "O" : patientInfo.PatientSex,
                                        patientInfo.BirthDate == null ? "" : patientInfo.BirthDate.Value.ToString("yyyyMMdd"),
                                        string.IsNullOrEmpty(patientInfo.Race) ? "UNKNOWN" : patientInfo.Race,
                                        patientInfo.ExamID,
                                        patientInfo.Age == null ? "" : patientInfo.Age.ToString(),
                                        string.IsNullOrEmpty(patientInfo.AgeUnit) ? "Y" : patientInfo.AgeUnit,
                                        string.IsNullOrEmpty(patientInfo.Pacemake) ? "2" : patientInfo.Pacemake,
                                        string.IsNullOrEmpty(patientInfo.VisitID) ? "" : patientInfo.VisitID,
                                        string.IsNullOrEmpty(patientInfo.PatientSource) ? "" : patientInfo.PatientSource,
                                        string.IsNullOrEmpty(patientInfo.SickbedNo) ? "" : patientInfo.SickbedNo,
                                        string.IsNullOrEmpty(patientInfo.RequestDeptName) ? "" : patientInfo.RequestDeptName,
                                        string.IsNullOrEmpty(patientInfo.PerformedDeptName) ? "" : patientInfo.PerformedDeptName,
                                        string.IsNullOrEmpty(patientInfo.ClinSYMP) ? "" : patientInfo.ClinSYMP,
                                        patientInfo.BodyHeight == null ? "" : patientInfo.BodyHeight.ToString(),
                                        string.IsNullOrEmpty(patientInfo.BodyHeightUnit) ? "" : patientInfo.BodyHeightUnit,
                                        patientInfo.BodyWeight == null ? "" : patientInfo.BodyWeight.ToString(),
                                        string.IsNullOrEmpty(patientInfo.BodyWeightUnit) ? "" : patientInfo.BodyWeightUnit,
                                        patientInfo.SystolicPressure == null ? "" : patientInfo.SystolicPressure.ToString(),
                                        patientInfo.DiastolicPressure == null ? "" : patientInfo.DiastolicPressure.ToString(),
                                        string.IsNullOrEmpty(patientInfo.PressureUnit) ? "" : patientInfo.PressureUnit,
                                        string.IsNullOrEmpty(patientInfo.WardNo) ? "" : patientInfo.WardNo,
                                        string.IsNullOrEmpty(patientInfo.ExamReason) ? "" : patientInfo.ExamReason,
                                        string.IsNullOrEmpty(patientInfo.ClinDiag) ? "" : patientInfo.ClinDiag,
                                        string.IsNullOrEmpty(patientInfo.RequestPhysician) ? "" : patientInfo.RequestPhysician,
                                        string.IsNullOrEmpty(patientInfo.TechnicianName) ? "" : patientInfo.TechnicianName,
                                        string.IsNullOrEmpty(patientInfo.DiagnosticianName) ? "" : patientInfo.DiagnosticianName,
                                        string.IsNullOrEmpty(diagSignImgPath) ? "" : diagSignImgPath,
                                        string.IsNullOrEmpty(diagDigitalSign) ? "" : diagDigitalSign,
                                        string.IsNullOrEmpty(patientInfo.DiseaseHistory) ? "" : patientInfo.DiseaseHistory,
                                        string.IsNullOrEmpty(patientInfo.DrugUsage) ? "" : patientInfo.DrugUsage,
                                        patientInfo.ExamClass,
                                        patientInfo.ExamItem,
                                        string.IsNullOrEmpty(patientInfo.MailingAddress) ? "" : patientInfo.MailingAddress,
                                        string.IsNullOrEmpty(patientInfo.PhoneNumber) ? "" : patientInfo.PhoneNumber,
                                        string.IsNullOrEmpty(custom1) ? "" : custom1,
                                        string.IsNullOrEmpty(patientInfo.Custom1) ? "" : patientInfo.Custom1,
                                        string.IsNullOrEmpty(custom2) ? "" : custom2,
                                        string.IsNullOrEmpty(patientInfo.Custom2) ? "" : patientInfo.Custom2,

                                        string.IsNullOrEmpty(px.DeviceID.Trim()) ? "1" : px.DeviceID.Trim(),
                                        (ss1.TranferFolder + "\\" + patientInfo.ExamID + ".dat"),
                                        (ss1.TranferFolder + "\\" + patientInfo.ExamID + ".xml"),
                                        patientInfo.DoctorAdvice,
                                        patientInfo.AppointID,
                                        patientInfo.FEE,
                                        patientInfo.CURRENCY_UNIT,
                                        Common.EnablePrint.ToString().ToUpper(),
                                        string.IsNullOrEmpty(MPPS.Default.IP) ? "" : MPPS.Default.IP,
                                        string.IsNullOrEmpty(port) ? "" : port,
                                        string.IsNullOrEmpty(MPPS.Default.AEHead) ? "" : MPPS.Default.AEHead,
                                        string.IsNullOrEmpty(patientInfo.RequestedProcedureID) ? "" : patientInfo.RequestedProcedureID,
                                        string.IsNullOrEmpty(MPPS.Default.ClientAE) ? "" : MPPS.Default.ClientAE,
                                        cpuid,
                                        DicomCreateECGSR ? "TRUE" : "FASLE",
                                        systemSetting.FileOutputPath + "\\",
                                        MPPS.Default.UseMPPS ? "TRUE" : "FASLE",
                                        string.IsNullOrEmpty(patientInfo.FileGUID) ? "" : patientInfo.FileGUID,
                                        systemSetting.IsDICOMOutputAfterSample == "1" ? "TRUE" : "FASLE",
                                        string.IsNullOrEmpty(dicomFilePath) ? "" : dicomFilePath,
                                        string.IsNullOrEmpty(patientInfo.RequestedProcedureDescription) ? "" : patientInfo.RequestedProcedureDescription,
                                        string.IsNullOrEmpty(patientInfo.ScheduledProcedureStepDescription) ? "" : patientInfo.ScheduledProcedureStepDescription,
                                        "ECG",
                                        string.IsNullOrEmpty(patientInfo.ScheduledProcedureStepID) ? "" : patientInfo.ScheduledProcedureStepID
                                        );
            return xml;
        }

        /// <summary>
        /// Makes string.Format send every placeholder value through Format below. GetFormat answers
        /// only for ICustomFormatter and returns null for other format types.
        /// </summary>
        private class XmlEscapeFormatter : IFormatProvider, ICustomFormatter
        {
            public object GetFormat(Type formatType)
            {
                return formatType == typeof(ICustomFormatter) ? this : null;
            }

            public string Format(string format, object arg, IFormatProvider formatProvider)
            {
                // A format string after the colon applies to IFormattable values with the current
                // culture; a plain placeholder such as {5} passes null. The result is then
                // XML-escaped, so "A&B" becomes "A&amp;B" and "<" becomes "&lt;".
                string s = arg is IFormattable ? ((IFormattable)arg).ToString(format, null) : Convert.ToString(arg);
                return System.Security.SecurityElement.Escape(s);
            }
        }

        #region 样本采集事件.
        /// <summary>
        /// Applies only to exam class "1", and leaves item "10" untouched. When the control's
        /// selected item differs from the stored one, the exam record is updated with the new item
        /// and its fee.
        /// </summary>
        private void axSampleOCX_EventExamItemChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.patientInfo.ExamClass != "1")
                {
                    return;
                }

                //检查项目为 10 时不修改.
                if (this.patientInfo.ExamItem == "10")
                {
                    return;
                }

                int examItemCode = this.axSampleOCX.GetSelectedExamItem();
                if (this.patientInfo.ExamItem != examItemCode.ToString())
                {
                    decimal ExamItemFee = this.GetExamItemFee(examItemCode.ToString());

                    // A result of 0 rows updated is treated as failure and shown to the user.
                    if (AcUcSearch.GetacUcSearchInstance().UpdateExamMaster_ExamItem(this.patientInfo.ExamID, examItemCode.ToString(), ExamItemFee) > 0)
                    {

                    }
                    else
                    {
                        ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("ModifyExamItemFail", "修改检查项目失败！"));
                    }

                    // The local item is changed even when the database update failed, so later
                    // titles and XML use the control's selection.
                    this.patientInfo.ExamItem = examItemCode.ToString();
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(MultiLanguageSet.GetString("ModifyExamItemFail", "修改检查项目失败！"), ex);
            }
        }

        /// <summary>
        /// Returns the fee of the first matching exam item row. An empty code, no row, an empty fee
        /// or an unparsable fee all give 0. Parsing uses Convert.ToDecimal with the current
        /// culture.
        /// </summary>
        private decimal GetExamItemFee(string examItemCode)
        {
            decimal ExamItemFee = 0;
            if (string.IsNullOrEmpty(examItemCode))
            {
                return ExamItemFee;
            }
            DataTable dt = IXSANIX.Core.AccessData.AcRgExam.GetAcRgExam().GetExamItem(examItemCode);
            if (dt != null && dt.Rows.Count > 0)
            {
                string Fee = dt.Rows[0]["exam_item_fee"].ToString();
                try
                {
                    if (!string.IsNullOrEmpty(Fee))
                    {
                        ExamItemFee = Convert.ToDecimal(Fee);
                    }
                }
                catch
                {
                    ExamItemFee = 0;
                }
            }
            return ExamItemFee;
        }

        /// <summary>
        /// Hands the finished sample over through shared flags and BringEvent, then either loads
        /// the next batch patient or closes the window. Exceptions are logged and not rethrown.
        /// </summary>
        private void axSampleOCX_EventSampleCompleted(object sender, EventArgs e)
        {

            try
            {
                ErrorProcessing.WriteInformationLog("Call axSampleOCX_EventSampleCompleted function");
                Common.ISclickECG = false;
                Common.IsPriority = true;
                Common.IsSampleFinished = true;
                IXSANIXDataCenter.Default.IsComeFromSampleDataOrReceived = true;
                // The exam ID written here is the one captured at open, not the current
                // patientInfo's.
                if (!Common.IsFreezePrint && !Common.IsBatchSample) //非冰冻，非批量 数据来源为DATA
                {
                    //心电主界面的立即打印都要依赖ReceivingDataSetting
                    IXSANIXDataCenter.Default.ReceivingDataSetting.bReceived = true;
                    IXSANIXDataCenter.Default.ReceivingDataSetting.strExamID = InitExamID;
                }
                // Cleared before Close below, so FormClosing skips the confirmation prompt.
                Common.isSampleViewer = false;
                // Exposes this form through the shared samleViewer field before BringEvent is
                // raised.
                Common.samleViewer = this;
                BringScanEvent.Instance.BringEvent(this);

                this.isCallEventSampleCompleted = true;


                // Example with two patients: the first completion makes index 1 and 2 > 1 loads
                // patient two; the second completion makes index 2 and the window closes. A single
                // patient has patientInfos null or count 1, so it closes after the first
                // completion.
                index++;

                if (patientInfos != null && patientInfos.Count > index)
                {
                    this.patientInfo = patientInfos[index];
                    this.Text = FormatTitleByPatientInfo(patientInfo);
                    SampleNext();
                }
                else
                {
                    // Set before Close so the flag is already true during FormClosing.
                    Common.IsMustCloseSampleViewer = true;
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog("EventSampleCompleted\r\n " + ex.ToString());
            }

        }

        /// <summary>
        /// Opens the edit dialog modally. The dialog's result comes back through the static
        /// Common.PatientInfo. When it is non-null, the edited patient is sent to the control,
        /// adopted as patientInfo and shown in the title. Common.PatientInfo is then reset so a
        /// later edit cannot pick up a stale value.
        /// </summary>
        private void axSampleOCX_EventModifyPatientInfo(object sender, EventArgs e)
        {
            try
            {
                Common.IsCheckRecord = false;
                FormNewPatient formNewPatient = new FormNewPatient(this.patientInfo, Common.ShowPatientInfoType.ModifyPatitInfoByPatientInfo, false);
                formNewPatient.Name = "FormEditPatient";
                formNewPatient.ShowDialog();
                if (Common.PatientInfo != null)
                {
                    string xml = this.PatientInfoToXML(Common.PatientInfo);
                    this.axSampleOCX.ModifyPatientInfo(xml);
                    this.patientInfo = Common.PatientInfo;
                    this.Text = FormatTitleByPatientInfo(patientInfo);
                    Common.PatientInfo = null;
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(MultiLanguageSet.GetString("ModifyPtientInfoFail", "修改病人信息失败！"), ex);
            }
        }

        //起线程上传文件回调函数.
        private void UploadFileCompletedEvent(object source, UploadCompletedEventArgs args)
        {
            // Makes the same AutoMatch Close call as the constructors, after every upload
            // completion while this form is subscribed.
            IXSANIX.Core.Scan.AutoMatch.Instance.Close();
        }

        private void axSampleOCX_EventFreezePrint(object sender, EventArgs e)
        {
            try
            {
                // Invoke runs UploadData synchronously on the UI thread. Its exceptions, such as a
                // failed record add, come back through Invoke and are logged here.
                this.Invoke(new DelegateFreezePrint(UploadData));
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// First points ReceivingDataSetting at the current exam ID and flags freeze print. It then
        /// replaces patientInfo with the record returned by AddNewRecord and resends it to the
        /// control. Because PatientInfoToXML also writes the exam ID, ReceivingDataSetting ends on
        /// the new record's ID. A null result throws before the control is touched.
        /// </summary>
        private void UploadData()
        {
            string examID = this.patientInfo.ExamID;
            IXSANIXDataCenter.Default.ReceivingDataSetting.bReceived = true;
            IXSANIXDataCenter.Default.ReceivingDataSetting.strExamID = examID;
            Common.IsFreezePrint = true;
            this.patientInfo = Common.AddNewRecord(this.patientInfo);
            if (this.patientInfo == null)
            {
                throw new Exception("Add new record fail!");
            }
            string xml = this.PatientInfoToXML(this.patientInfo);
            this.axSampleOCX.ModifyPatientInfo(xml);
            BringScanEvent.Instance.BringEvent(this);
        }
        #endregion 样本采集事件.

        #region 窗体加载事件.
        /// <summary>
        /// While sampling is flagged, the user must confirm; the default button is No, and any
        /// answer other than Yes cancels the close. The control is then closed and its result code
        /// chooses the path. Code 13 with no completed sample repeats the completion handover plus
        /// gdt creation; any other code clears the received exam. FormSampleViewer_FormClosed
        /// always runs afterwards unless the close was cancelled.
        /// </summary>
        private void FormSampleViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (Common.isSampleViewer)
                {
                    string info = MultiLanguageLibrary.MultiLanguageSet.GetString("BlackOutsample", "确定要结束采集吗?");
                    string hti = MultiLanguageLibrary.MultiLanguageSet.GetString("Hint", "提示");
                    if (DialogResult.Yes != MessageBox.Show(this, info, hti, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                Common.IsFreezePrint = false;
                ErrorProcessing.WriteInformationLog("Ready call axSampleOCX close function");

                // The control's Close result decides below whether the sampled data is kept or
                // discarded.
                int result = this.axSampleOCX.Close();
                ErrorProcessing.WriteInformationLog("Call axSampleOCX close function Over,result:" + result.ToString());
                if (result == 13)
                {
                    // Skipped after the completion handler already ran, so the handover happens
                    // once.
                    if (!this.isCallEventSampleCompleted)//UploadDataComplete 上传完成后  sampleOCX调用了Close方法,否则用户手动关闭时，依然会处理数据.
                    {
                        //由于采集取消了可以再采集的功能，所以采集关闭，不管是采集结束还是人工关闭，都就使用该结束采集时所传的数据标志，来破除之前长连接设置的数据.
                        IXSANIXDataCenter.Default.IsComeFromSampleDataOrReceived = true;

                        SystemSetting ss = new SystemSetting();
                        // Same path that PatientInfoToXML passes as XMLFilePath ({42}) for this
                        // exam.
                        string xmlFile = ss.TranferFolder + "\\" + this.patientInfo.ExamID + ".xml";
                        //生成gdt文件.
                        Common.CreateGdt(xmlFile);
                        if (!Common.IsFreezePrint && !Common.IsBatchSample) //非冰冻，非批量 数据来源为DATA
                        {
                            //心电主界面的立即打印都要依赖ReceivingDataSetting
                            IXSANIXDataCenter.Default.ReceivingDataSetting.bReceived = true;
                            IXSANIXDataCenter.Default.ReceivingDataSetting.strExamID = InitExamID;
                        }
                        Common.isSampleViewer = false;
                        Common.samleViewer = this;
                        BringScanEvent.Instance.BringEvent(this);
                    }
                }
                else
                {
                    //采集动作取消了，使用完数据要制空.
                    IXSANIXDataCenter.Default.ReceivingDataSetting.bReceived = false;
                    IXSANIXDataCenter.Default.ReceivingDataSetting.strExamID = null;
                    IXSANIXDataCenter.Default.IsComeFromSampleDataOrReceived = false;//加入判断 因为取消可以再采集的权限
                }
                // Called directly from here, not through a FormClosed event, and only once the
                // close has been accepted.
                FormSampleViewer_FormClosed();
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Resets the shared sampling flags, then, in the finally block, clears the received exam
        /// unless data was handed over and disposes the form.
        /// </summary>
        private void FormSampleViewer_FormClosed()
        {
            try
            {
                Common.ISclickECG = false;
                Common.isSampleViewer = false;
                Common.IsBatchSample = false;

                if (Common.IsFreezePrint)
                {
                    Common.IsFreezePrint = false;
                }
                Common.IsPriority = true;
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
            }
            finally
            {
                // Runs even when the reset above fails, so ReceivingDataSetting is not left
                // pointing at this exam after the window is gone, unless the data was handed over.
                if (!IXSANIXDataCenter.Default.IsComeFromSampleDataOrReceived)
                {
                    IXSANIXDataCenter.Default.ReceivingDataSetting.bReceived = false;
                    IXSANIXDataCenter.Default.ReceivingDataSetting.strExamID = null;
                    IXSANIXDataCenter.Default.IsComeFromSampleDataOrReceived = false;//加入判断 因为取消可以再采集的权限
                }

                // Dispose(true) also removes the AutoMatch upload subscription and disposes the
                // designer components.
                this.Dispose(true);
            }
        }
        #endregion 窗体加载事件.

        /// <summary>
        /// Creates the acquisition control docked to fill the window and a hidden 1x1 viewer
        /// control. It wires the four acquisition events, Load and FormClosing. The window starts
        /// maximized with no control box, so closing goes through FormClosing or the completion
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSampleViewer));
            this.axSampleOCX = new AxSampleOCXLib.AxSampleOCX();
            this.ViewerOcx = new AxECGViewerOCXLib.AxECGViewerOCX();
            ((System.ComponentModel.ISupportInitialize)(this.axSampleOCX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewerOcx)).BeginInit();
            this.SuspendLayout();
            // 
            // axSampleOCX
            // 
            this.axSampleOCX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axSampleOCX.Enabled = true;
            this.axSampleOCX.Location = new System.Drawing.Point(2, 24);
            this.axSampleOCX.Name = "axSampleOCX";
            this.axSampleOCX.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axSampleOCX.OcxState")));
            this.axSampleOCX.Size = new System.Drawing.Size(766, 472);
            this.axSampleOCX.TabIndex = 0;
            this.axSampleOCX.EventSampleCompleted += new System.EventHandler(this.axSampleOCX_EventSampleCompleted);
            this.axSampleOCX.EventModifyPatientInfo += new System.EventHandler(this.axSampleOCX_EventModifyPatientInfo);
            this.axSampleOCX.EventFreezePrint += new System.EventHandler(this.axSampleOCX_EventFreezePrint);
            this.axSampleOCX.EventExamItemChanged += new System.EventHandler(this.axSampleOCX_EventExamItemChanged);
            // 
            // ViewerOcx
            // 
            this.ViewerOcx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ViewerOcx.Enabled = true;
            this.ViewerOcx.Location = new System.Drawing.Point(670, 0);
            this.ViewerOcx.Name = "ViewerOcx";
            this.ViewerOcx.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ViewerOcx.OcxState")));
            this.ViewerOcx.Size = new System.Drawing.Size(1, 1);
            this.ViewerOcx.TabIndex = 1;
            this.ViewerOcx.Visible = false;
            // 
            // FormSampleViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 496);
            this.ControlBox = false;
            this.Controls.Add(this.ViewerOcx);
            this.Controls.Add(this.axSampleOCX);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSampleViewer";
            this.Text = "FormSampleViewer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormSampleViewer_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSampleViewer_FormClosing);
            this.Controls.SetChildIndex(this.axSampleOCX, 0);
            this.Controls.SetChildIndex(this.ViewerOcx, 0);
            ((System.ComponentModel.ISupportInitialize)(this.axSampleOCX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewerOcx)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
