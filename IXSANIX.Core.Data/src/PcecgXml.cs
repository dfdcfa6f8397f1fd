/*
 * Maps named settings to slash paths under the root element of "PC ECG.xml". The class itself
 * keeps no state: every file-backed getter goes through Get and every setter through Set, and each
 * builds its own XmlSettingFile. Integer settings are stored as text and pass through ToInt when
 * read, so an unreadable value comes back as 0 and does not throw. Any number of PcecgXml objects
 * therefore read and write the same file. Only the static CurrentSkin is held in memory; it is
 * neither read from nor written to the file.
 */
namespace IXSANIX.Core.Data
{
  /// <summary>
  /// The sampling, printing and patient-field settings in "PC ECG.xml" beside the program
  /// (root/sampleSetting, root/printSetting, root/patientInfoSetting; the exercise ECG part reads
  /// root/sampleSetting too). Each property reads the file and each change is written at once.
  /// Field flags are "1" (shown) or "0".
  /// </summary>
  public class PcecgXml
  {
    /// <summary>The skin in use: "0" light, "1" dark.</summary>
    public static string CurrentSkin { get; set; }

    /// <summary>
    /// A new XmlSettingFile on every get, so this class caches nothing between reads.
    /// </summary>
    private static string Get(string xpath)
    {
      return new XmlSettingFile("PC ECG.xml", "root").Get(xpath);
    }

    /// <summary>
    /// Each setter sets and saves its own XmlSettingFile, so changing three properties saves the
    /// file three times.
    /// </summary>
    private static void Set(string xpath, string value)
    {
      XmlSettingFile file = new XmlSettingFile("PC ECG.xml", "root");
      file.Set(xpath, value);
      file.Save();
    }

    /// <summary>
    /// A failed parse leaves value at 0. Null, empty or "abc" give 0, "12" gives 12, " 7" gives 7
    /// because the default integer style allows surrounding spaces, and "3000000000" gives 0
    /// because it is out of range.
    /// </summary>
    private static int ToInt(string text)
    {
      int value;
      int.TryParse(text, out value);
      return value;
    }

    // sampleSetting
    public string DeviceID { get { return Get("sampleSetting/DeviceID"); } set { Set("sampleSetting/DeviceID", value); } }
    /// <summary>
    /// String settings return the stored text unparsed, so callers must check its form themselves.
    /// </summary>
    public string DeviceIndex { get { return Get("sampleSetting/DeviceIndex"); } set { Set("sampleSetting/DeviceIndex", value); } }
    public string LeadMode { get { return Get("sampleSetting/LeadMode"); } set { Set("sampleSetting/LeadMode", value); } }
    public string AutoAnalysis { get { return Get("sampleSetting/AutoAnalysis"); } set { Set("sampleSetting/AutoAnalysis", value); } }
    /// <summary>
    /// Written with ToString and read back through ToInt, so ACFilter = 50 stores "50" and reads
    /// 50, while a hand-edited non-number reads as 0.
    /// </summary>
    public int ACFilter { get { return ToInt(Get("sampleSetting/ACFilter")); } set { Set("sampleSetting/ACFilter", value.ToString()); } }
    public int NormalAutoDiagnosis { get { return ToInt(Get("sampleSetting/NormalAutoDiagnosis")); } set { Set("sampleSetting/NormalAutoDiagnosis", value.ToString()); } }
    public int AdvancedAutoDiagnosis { get { return ToInt(Get("sampleSetting/AdvancedAutoDiagnosis")); } set { Set("sampleSetting/AdvancedAutoDiagnosis", value.ToString()); } }
    // printSetting
    public string PrintFormat { get { return Get("printSetting/PrintFormat"); } set { Set("printSetting/PrintFormat", value); } }
    public string LeadSeqName { get { return Get("printSetting/LeadSeqName"); } set { Set("printSetting/LeadSeqName", value); } }
    public string DateFormat { get { return Get("printSetting/DateFormat"); } set { Set("printSetting/DateFormat", value); } }
    public string TimeFormat { get { return Get("printSetting/TimeFormat"); } set { Set("printSetting/TimeFormat", value); } }
    public string HospitalName { get { return Get("printSetting/HospitalName"); } set { Set("printSetting/HospitalName", value); } }
    public string HospitalReportPostil { get { return Get("printSetting/HospitalReportPostil"); } set { Set("printSetting/HospitalReportPostil", value); } }
    public string HospitalLogoPath { get { return Get("printSetting/HospitalLogoPath"); } set { Set("printSetting/HospitalLogoPath", value); } }
    public string BloodPressureUnit { get { return Get("printSetting/BloodPressureUnit"); } set { Set("printSetting/BloodPressureUnit", value); } }
    public string CustomFirstName { get { return Get("printSetting/CustomFirstName"); } set { Set("printSetting/CustomFirstName", value); } }
    public string CustomSecondName { get { return Get("printSetting/CustomSecondName"); } set { Set("printSetting/CustomSecondName", value); } }
    /// <summary>
    /// A stored 0 and unparsable text look the same to callers of these two.
    /// </summary>
    public int PaperOrient { get { return ToInt(Get("printSetting/PaperOrient")); } set { Set("printSetting/PaperOrient", value.ToString()); } }
    public int PrintSequenceIndex { get { return ToInt(Get("printSetting/PrintSequenceIndex")); } set { Set("printSetting/PrintSequenceIndex", value.ToString()); } }
    // patientInfoSetting
    public string BedNo { get { return Get("patientInfoSetting/BedNo"); } set { Set("patientInfoSetting/BedNo", value); } }
    /// <summary>
    /// The flags stay text, so callers compare with "1" themselves, and text other than "1" or "0"
    /// passes through unchanged.
    /// </summary>
    public string Birthday { get { return Get("patientInfoSetting/Birthday"); } set { Set("patientInfoSetting/Birthday", value); } }
    public string BloodPressure { get { return Get("patientInfoSetting/BloodPressure"); } set { Set("patientInfoSetting/BloodPressure", value); } }
    public string Drug { get { return Get("patientInfoSetting/Drug"); } set { Set("patientInfoSetting/Drug", value); } }
    public string Height { get { return Get("patientInfoSetting/Height"); } set { Set("patientInfoSetting/Height", value); } }
    public string Weight { get { return Get("patientInfoSetting/Weight"); } set { Set("patientInfoSetting/Weight", value); } }
    public string Pacemaker { get { return Get("patientInfoSetting/Pacemaker"); } set { Set("patientInfoSetting/Pacemaker", value); } }
    public string Pathography { get { return Get("patientInfoSetting/Pathography"); } set { Set("patientInfoSetting/Pathography", value); } }
    public string Race { get { return Get("patientInfoSetting/Race"); } set { Set("patientInfoSetting/Race", value); } }
    public string Reporter { get { return Get("patientInfoSetting/Reporter"); } set { Set("patientInfoSetting/Reporter", value); } }
    public string RequestDept { get { return Get("patientInfoSetting/RequestDept"); } set { Set("patientInfoSetting/RequestDept", value); } }
    public string RequestDoc { get { return Get("patientInfoSetting/RequestDoc"); } set { Set("patientInfoSetting/RequestDoc", value); } }
    public string Technican { get { return Get("patientInfoSetting/Technican"); } set { Set("patientInfoSetting/Technican", value); } }
    public string VisitNo { get { return Get("patientInfoSetting/VisitNo"); } set { Set("patientInfoSetting/VisitNo", value); } }
  }
}
