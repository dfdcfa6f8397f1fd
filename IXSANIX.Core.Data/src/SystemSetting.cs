/*
 * Holds SystemSetting.xml in memory through one XmlSettingFile that is loaded when the shared
 * instance is first built. Every typed property reads or writes one element under the root
 * SystemSetting element by way of the Get and Set helpers, which prefix the key with Section. Text
 * settings pass through unchanged, bool settings map to and from "1"/"0", and the two port
 * settings parse to int. Setters only edit the in-memory document, and a missing element or file
 * reads as "". Nothing reaches disk until SaveSystemSetting writes the whole document back.
 */
namespace IXSANIX.Core.Data
{
  /// <summary>
  /// The program's system settings in SystemSetting.xml beside the program, under
  /// SystemSetting/ManualSetting. Flags in text are "1" or "0". Changes stay in memory until
  /// SaveSystemSetting.
  /// </summary>
  public class SystemSetting
  {
    /// <summary>
    /// The trailing slash lets a key be appended directly, so Get("DateSetting") looks up
    /// "ManualSetting/DateSetting" relative to the root element.
    /// </summary>
    private const string Section = "ManualSetting/";
    /// <summary>
    /// Built on the first GetInstance call, and its file is read at that moment; nothing in this
    /// class reloads it, so later edits to the file on disk are not seen by this instance.
    /// </summary>
    private static SystemSetting instance;
    /// <summary>
    /// Loading happens in the XmlSettingFile constructor; when the file is absent it starts from an
    /// empty SystemSetting root, so every property reads "" or false or 0 until something is set.
    /// </summary>
    private readonly XmlSettingFile file = new XmlSettingFile("SystemSetting.xml", "SystemSetting");

    public static SystemSetting GetInstance()
    {
      // The first call constructs and caches the instance, and every later call returns that same
      // object, so an unsaved change made by one caller is visible to all others.
      return instance ?? (instance = new SystemSetting());
    }

    public void SaveSystemSetting()
    {
      // Writes the entire document, including any elements that Set created, over the file beside
      // the program.
      file.Save();
    }

    /// <summary>The text at a path under the root, such as "ManualSetting/CultureInfo"; "" when absent.</summary>
    public string GetUserInfo(string xpath)
    {
      // Unlike the properties, the path is not given the Section prefix, so the caller supplies
      // the full path below the root.
      return file.Get(xpath);
    }

    private string Get(string name)
    {
      // A missing element yields "", which the bool properties read as false and ToInt turns into
      // 0.
      return file.Get(Section + name);
    }

    private void Set(string name, string value)
    {
      // XmlSettingFile.Set creates each missing element along the path, so setting a key absent
      // from the file adds it; a null value is stored as "".
      file.Set(Section + name, value);
    }

    private static int ToInt(string text)
    {
      int value;
      // TryParse leaves value at 0 on failure, so "", "abc" or "99999999999" (beyond int range)
      // all read as 0.
      int.TryParse(text, out value);
      return value;
    }

    /// <summary>The date format that DateSetting chooses: "0" yyyy-MM-dd, "1" MM-dd-yyyy, "2" dd-MM-yyyy.</summary>
    public string DateFormat
    {
      get
      {
        // Any value other than "1" or "2" falls to the default, so "0", "" and unknown text all
        // give yyyy-MM-dd.
        switch (DateSetting)
        {
          case "1": return "MM-dd-yyyy";
          case "2": return "dd-MM-yyyy";
          default: return "yyyy-MM-dd";
        }
      }
    }

    /// <summary>The folder that received recordings arrive in; a relative path is taken from the program's folder.</summary>
    public string TranferFolder
    {
      // Path.Combine returns the second part unchanged when it is rooted, so an absolute folder is
      // used as is; an empty setting yields the program folder itself.
      get { return System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, Get("TranferFolder")); }
    }

    /// <summary>The time format that TimeSetting chooses: "0" 24-hour, "1" 12-hour.</summary>
    public string TimeFormat
    {
      // Only the exact text "1" selects the 12-hour form, where "tt" adds the AM/PM designator;
      // anything else, including "", gives 24-hour.
      get { return TimeSetting == "1" ? "hh:mm:ss tt" : "HH:mm:ss"; }
    }

    /// <summary>
    /// These string properties store raw text with no checking; DateFormat and TimeFormat are what
    /// interpret DateSetting and TimeSetting.
    /// </summary>
    public string DateSetting { get { return Get("DateSetting"); } set { Set("DateSetting", value); } }
    public string TimeSetting { get { return Get("TimeSetting"); } set { Set("TimeSetting", value); } }
    public string FileOutputPath { get { return Get("FileOutputPath"); } set { Set("FileOutputPath", value); } }
    public string ReadGDTCodeType { get { return Get("ReadGDTCodeType"); } set { Set("ReadGDTCodeType", value); } }
    public string SaveGDTCodeType { get { return Get("SaveGDTCodeType"); } set { Set("SaveGDTCodeType", value); } }
    public string DicomReportType { get { return Get("DicomReportType"); } set { Set("DicomReportType", value); } }
    public string CultureInfo { get { return Get("CultureInfo"); } set { Set("CultureInfo", value); } }
    public string IDTypeFromECG { get { return Get("IDTypeFromECG"); } set { Set("IDTypeFromECG", value); } }
    public string OutputType { get { return Get("OutputType"); } set { Set("OutputType", value); } }
    public string BuildIDType { get { return Get("BuildIDType"); } set { Set("BuildIDType", value); } }
    public string BuildIDPrefix { get { return Get("BuildIDPrefix"); } set { Set("BuildIDPrefix", value); } }
    public string BuildIDPostfix { get { return Get("BuildIDPostfix"); } set { Set("BuildIDPostfix", value); } }
    /// <summary>
    /// The output switches here stay strings, so callers compare the text themselves; unlike the
    /// bool properties further down, nothing maps them to true or false.
    /// </summary>
    public string IsDICOMOutputAfterSample { get { return Get("IsDICOMOutputAfterSample"); } set { Set("IsDICOMOutputAfterSample", value); } }
    public string IsSCPOutputAfterSample { get { return Get("IsSCPOutputAfterSample"); } set { Set("IsSCPOutputAfterSample", value); } }
    public string IsFDAXMLOutputAfterSample { get { return Get("IsFDAXMLOutputAfterSample"); } set { Set("IsFDAXMLOutputAfterSample", value); } }
    public string IsPDFOutputAfterSample { get { return Get("IsPDFOutputAfterSample"); } set { Set("IsPDFOutputAfterSample", value); } }
    public string IsDICOMOutputWhenDiagnose { get { return Get("IsDICOMOutputWhenDiagnose"); } set { Set("IsDICOMOutputWhenDiagnose", value); } }
    public string IsSCPOutputWhenDiagnose { get { return Get("IsSCPOutputWhenDiagnose"); } set { Set("IsSCPOutputWhenDiagnose", value); } }
    public string IsFDAXMLOutputWhenDiagnose { get { return Get("IsFDAXMLOutputWhenDiagnose"); } set { Set("IsFDAXMLOutputWhenDiagnose", value); } }
    public string IsPDFOutputWhenDiagnose { get { return Get("IsPDFOutputWhenDiagnose"); } set { Set("IsPDFOutputWhenDiagnose", value); } }
    public string UserConfig { get { return Get("UserConfig"); } set { Set("UserConfig", value); } }
    public string PromptVoiceSpan { get { return Get("PromptVoiceSpan"); } set { Set("PromptVoiceSpan", value); } }
    public string PromptVoiceType { get { return Get("PromptVoiceType"); } set { Set("PromptVoiceType", value); } }
    public string ChangeStatus { get { return Get("ChangeStatus"); } set { Set("ChangeStatus", value); } }
    public string AppointCustom1 { get { return Get("AppointCustom1"); } set { Set("AppointCustom1", value); } }
    public string AppointCustom2 { get { return Get("AppointCustom2"); } set { Set("AppointCustom2", value); } }
    public string SendSms { get { return Get("SendSms"); } set { Set("SendSms", value); } }
    public string ExamDevice { get { return Get("ExamDevice"); } set { Set("ExamDevice", value); } }
    public string Merger15Or18 { get { return Get("Merger15Or18"); } set { Set("Merger15Or18", value); } }
    public string Skin { get { return Get("Skin"); } set { Set("Skin", value); } }
    public string IsExecuteHolter { get { return Get("IsExecuteHolter"); } set { Set("IsExecuteHolter", value); } }
    public string RegisterMind { get { return Get("RegisterMind"); } set { Set("RegisterMind", value); } }
    public string ExamMind { get { return Get("ExamMind"); } set { Set("ExamMind", value); } }
    public string DiagMind { get { return Get("DiagMind"); } set { Set("DiagMind", value); } }
    public string RequestMind { get { return Get("RequestMind"); } set { Set("RequestMind", value); } }
    public string ConsultaMind { get { return Get("ConsultaMind"); } set { Set("ConsultaMind", value); } }
    public string Affirm { get { return Get("Affirm"); } set { Set("Affirm", value); } }
    public string Examine { get { return Get("Examine"); } set { Set("Examine", value); } }
    public string Flash { get { return Get("Flash"); } set { Set("Flash", value); } }
    public string Sound { get { return Get("Sound"); } set { Set("Sound", value); } }
    public string MsgBox { get { return Get("MsgBox"); } set { Set("MsgBox", value); } }
    public string BeginLoopTime { get { return Get("BeginLoopTime"); } set { Set("BeginLoopTime", value); } }
    public string EndLoopTime { get { return Get("EndLoopTime"); } set { Set("EndLoopTime", value); } }
    public string SynECGTime { get { return Get("SynECGTime"); } set { Set("SynECGTime", value); } }
    public string FileNameA { get { return Get("FileNameA"); } set { Set("FileNameA", value); } }
    public string FileNameB { get { return Get("FileNameB"); } set { Set("FileNameB", value); } }
    public string FileNameC { get { return Get("FileNameC"); } set { Set("FileNameC", value); } }
    public string FileNameD { get { return Get("FileNameD"); } set { Set("FileNameD", value); } }
    public string FileNameE { get { return Get("FileNameE"); } set { Set("FileNameE", value); } }
    public string IsRegister { get { return Get("IsRegister"); } set { Set("IsRegister", value); } }
    public string IsOpenElecSign { get { return Get("IsOpenElecSign"); } set { Set("IsOpenElecSign", value); } }
    public string SyncFileScanModule { get { return Get("SyncFileScanModule"); } set { Set("SyncFileScanModule", value); } }
    public string BackgroundUploadMode { get { return Get("BackgroundUploadMode"); } set { Set("BackgroundUploadMode", value); } }
    public string CiperCertificateSerialNo { get { return Get("CiperCertificateSerialNo"); } set { Set("CiperCertificateSerialNo", value); } }
    public string ScanTime { get { return Get("ScanTime"); } set { Set("ScanTime", value); } }
    public string KeepTime { get { return Get("KeepTime"); } set { Set("KeepTime", value); } }
    /// <summary>Written by the settings dialog and the register list, read as ExamDevice.</summary>
    public string ExamDeviceRelease { get { return Get("ExamDevice"); } set { Set("ExamDevice", value); } }
    /// <summary>
    /// Only an element text of exactly "1" reads true, so "true", " 1" or a missing element all
    /// read false; the setter always writes "1" or "0".
    /// </summary>
    public bool IsInitialized { get { return Get("IsInitialized") == "1"; } set { Set("IsInitialized", value ? "1" : "0"); } }
    public bool IsCreateECGSR { get { return Get("IsCreateECGSR") == "1"; } set { Set("IsCreateECGSR", value ? "1" : "0"); } }
    public bool IsDeliveryWhenDiagnose { get { return Get("IsDeliveryWhenDiagnose") == "1"; } set { Set("IsDeliveryWhenDiagnose", value ? "1" : "0"); } }
    public bool IsBatchDiagnose { get { return Get("IsBatchDiagnose") == "1"; } set { Set("IsBatchDiagnose", value ? "1" : "0"); } }
    public bool IsDistinguishDataSource { get { return Get("IsDistinguishDataSource") == "1"; } set { Set("IsDistinguishDataSource", value ? "1" : "0"); } }
    public bool IsAlwaysMatch { get { return Get("IsAlwaysMatch") == "1"; } set { Set("IsAlwaysMatch", value ? "1" : "0"); } }
    public bool IsExamOrd { get { return Get("IsExamOrd") == "1"; } set { Set("IsExamOrd", value ? "1" : "0"); } }
    public bool AutoPrintAfterReceiveData { get { return Get("AutoPrintAfterReceiveData") == "1"; } set { Set("AutoPrintAfterReceiveData", value ? "1" : "0"); } }
    public bool IsScanFileErrorShow { get { return Get("IsScanFileErrorShow") == "1"; } set { Set("IsScanFileErrorShow", value ? "1" : "0"); } }
    public bool IsHaveHIS { get { return Get("IsHaveHIS") == "1"; } set { Set("IsHaveHIS", value ? "1" : "0"); } }
    public bool IsAutoUpload { get { return Get("IsAutoUpload") == "1"; } set { Set("IsAutoUpload", value ? "1" : "0"); } }
    public bool AppointOn { get { return Get("AppointOn") == "1"; } set { Set("AppointOn", value ? "1" : "0"); } }
    public bool AppointCiperOn { get { return Get("AppointCiperOn") == "1"; } set { Set("AppointCiperOn", value ? "1" : "0"); } }
    /// <summary>
    /// Read through ToInt, so an unset or unparsable port reads 0; the setter stores the decimal
    /// text of the int.
    /// </summary>
    public int AppointPort { get { return ToInt(Get("AppointPort")); } set { Set("AppointPort", value.ToString()); } }
    public int AppointPortCiper { get { return ToInt(Get("AppointPortCiper")); } set { Set("AppointPortCiper", value.ToString()); } }
  }
}
