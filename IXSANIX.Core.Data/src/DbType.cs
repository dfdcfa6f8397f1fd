namespace IXSANIX.Core.Data
{
  /// <summary>
  /// The database and login settings in DbType.xml beside the program. Each property reads the
  /// file and each change is written to it at once.
  /// </summary>
  public class DbType
  {
    private const string FileName = "DbType.xml";
    private static DbType instance;

    private static XmlSettingFile File
    {
      get { return new XmlSettingFile(FileName, "DbTypeSetting"); }
    }

    private static void Write(string name, string value)
    {
      XmlSettingFile file = File;
      file.Set(name, value);
      file.Save();
    }

    public static DbType GetInstance()
    {
      return instance ?? (instance = new DbType());
    }

    /// <summary>"Local" (PostgreSQL) or "Network" (web services).</summary>
    public static string GetDbType()
    {
      return File.Get("DbType");
    }

    public static string dbType
    {
      get { return GetDbType(); }
    }

    public static string GetConnectionStr()
    {
      return File.Get("ConnectionStrings");
    }

    public string AccessDbType
    {
      get { return GetDbType(); }
      set { Write("DbType", value); }
    }

    public string ConnectionString
    {
      get { return GetConnectionStr(); }
      set { Write("ConnectionStrings", value); }
    }

    /// <summary>"1" shows the login dialog, "0" logs in automatically.</summary>
    public string LoginMode
    {
      get { return File.Get("LoginMode"); }
      set { Write("LoginMode", value); }
    }

    public string WorkMode
    {
      get { return File.Get("WorkMode"); }
      set { Write("WorkMode", value); }
    }

    public string IsConnectNet
    {
      get { return File.Get("IsConnectNet"); }
      set { Write("IsConnectNet", value); }
    }

    public string OutputPath
    {
      get { return File.Get("OutputPath"); }
      set { Write("OutputPath", value); }
    }
  }
}
