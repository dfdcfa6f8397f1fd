using System;
using System.Data;
using System.IO;

namespace IXSANIX.Core.Data
{
  /// <summary>
  /// The program's shared state: the logged-in user, the user's rights (the UserRight table that
  /// the login fills from view_user_right: right_id, right_name, user_name, user_id, dept_code),
  /// the system settings and the exam being received.
  /// </summary>
  public class IXSANIXDataCenter : DbType
  {
    /// <summary>
    /// The rights; each value is the right_id of right_detail. Several names stand for one
    /// right. 4 is the examine right and 7, 19, 20 the diagnosis levels, as the SQL names them.
    /// </summary>
    public enum RightDetail
    {
      Register = 1, Regist = 1, RegistAction = 1, Registration = 1,
      SystemSet = 2, SystemSetting = 2,
      Statistic = 3, Statistics = 3,
      Exam = 4, ExcuteAction = 4,
      ScientTotal = 5,
      SearchList = 6,
      JuniorDiagnose = 7, Diagnose = 7, PatientDiagnose_JuniorDiagnose = 7,
      RegisterList = 8,
      ConsultationList = 9,
      DelExamData = 10,
      ModifyExamInfo = 11, EditAction = 11,
      DeleteAction = 12,
      PrintReceipt = 13,
      btnPrintReport = 14,
      ExportExamByHand = 15,
      DataImport = 16,
      PatientDiagnose_View = 17,
      PatientDiagnose_UploadToFtp = 18,
      MidDiagnose = 19, MidDiag = 19, PatientDiagnose_InformalDiagnose = 19,
      SeniorDiagnose = 20, PatientDiagnose_SeniorDiagnose = 20
    }

    public enum DataType
    {
      XmlFile
    }

    private static readonly IXSANIXDataCenter defaultInstance = new IXSANIXDataCenter();
    private SystemSetting systemSetting;
    private readonly ReceivingDataSetting receivingDataSetting = new ReceivingDataSetting();

    public static IXSANIXDataCenter Default
    {
      get { return defaultInstance; }
    }

    public string User { get; set; }
    public string UserPwd { get; set; }
    public string UserDataFolder { get; set; }
    public DataTable UserRight { get; set; }
    public bool IsComeFromSampleDataOrReceived { get; set; }
    public bool IsScaning { get; set; }
    public bool StoreDb { get; set; }

    public bool IsNetWork
    {
      get { return GetDbType() == "Network"; }
    }

    public SystemSetting SystemSetting
    {
      get { return systemSetting ?? (systemSetting = SystemSetting.GetInstance()); }
      set { systemSetting = value; }
    }

    public ReceivingDataSetting ReceivingDataSetting
    {
      get { return receivingDataSetting; }
    }

    /// <summary>The user's own settings file, kept beside the program between sessions.</summary>
    public string UserConfigFilePath
    {
      get
      {
        string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserConfig");
        Directory.CreateDirectory(folder);
        return Path.Combine(folder, User + ".config");
      }
    }

    /// <summary>The user's rows of the UserRight table; null when there are none.</summary>
    public DataRow[] GetUserRights(string user)
    {
      if (UserRight == null)
        return null;
      DataRow[] rows = UserRight.Select(string.Format("user_id = '{0}'", (user ?? "").Replace("'", "''")));
      return rows.Length == 0 ? null : rows;
    }

    /// <summary>The user holds any right at all (LoginDialog lets only such users in).</summary>
    public bool IsUserRightValid(string user)
    {
      return GetUserRights(user) != null;
    }

    public bool IsUserRightValid(string user, RightDetail right)
    {
      return FindRight(user, right, null);
    }

    /// <summary>The user holds the right in the given department.</summary>
    public bool IsUserRightValid(string user, string dept, RightDetail right)
    {
      return FindRight(user, right, dept);
    }

    /// <summary>The user's highest diagnosis right (7, 19 or 20) in the department; 0 for none.</summary>
    public int GetTopDiagnosisRight(string dept)
    {
      int top = 0;
      foreach (DataRow row in GetUserRights(User) ?? new DataRow[0])
      {
        int right = Convert.ToInt32(row["right_id"]);
        if (row["dept_code"].ToString() == dept
          && (right == (int)RightDetail.JuniorDiagnose || right == (int)RightDetail.MidDiagnose || right == (int)RightDetail.SeniorDiagnose)
          && right > top)
          top = right;
      }
      return top;
    }

    private bool FindRight(string user, RightDetail right, string dept)
    {
      foreach (DataRow row in GetUserRights(user) ?? new DataRow[0])
      {
        if (Convert.ToInt32(row["right_id"]) == (int)right && (dept == null || row["dept_code"].ToString() == dept))
          return true;
      }
      return false;
    }
  }

  /// <summary>The exam whose recording is being received.</summary>
  public class ReceivingDataSetting
  {
    public bool bReceived;
    public string strExamID;
    public string strPatID;
    public string strPatName;
    public string strVisitID;
  }
}
