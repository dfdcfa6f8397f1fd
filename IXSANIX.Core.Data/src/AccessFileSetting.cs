namespace IXSANIX.Core.Data
{
  /// <summary>
  /// Where the exam files are kept, in AccessFileSetting.xml beside the program: AccessModel
  /// "Local" (a folder, SaveFilePath) or "Network" (the FTP server at Url and Port). Each property
  /// reads the file and each change is written at once.
  /// </summary>
  public class AccessFileSetting
  {
    private static string Get(string name)
    {
      return new XmlSettingFile("AccessFileSetting.xml", "AccessFileSetting").Get(name);
    }

    private static void Set(string name, string value)
    {
      XmlSettingFile file = new XmlSettingFile("AccessFileSetting.xml", "AccessFileSetting");
      file.Set(name, value);
      file.Save();
    }

    public string AccessModel { get { return Get("AccessModel"); } set { Set("AccessModel", value); } }
    public string SaveFilePath { get { return System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, Get("SaveFilePath")); } set { Set("SaveFilePath", value); } }
    public string Url { get { return Get("Url"); } set { Set("Url", value); } }
    public string Port { get { return Get("Port"); } set { Set("Port", value); } }
    public string User { get { return Get("User"); } set { Set("User", value); } }
    public string Password { get { return Get("Password"); } set { Set("Password", value); } }
    /// <summary>"active" for active FTP; anything else is passive.</summary>
    public string TransportMode { get { return Get("TransportMode"); } set { Set("TransportMode", value); } }
    public string SubFolder { get { return Get("SubFolder"); } set { Set("SubFolder", value); } }
    public string AutoUpdateAppDir { get { return Get("AutoUpdateAppDir"); } set { Set("AutoUpdateAppDir", value); } }

    /// <summary>The root folder of the local FTP server that the devices download from.</summary>
    public string GetLocalFtpPath()
    {
      return Get("LocalFtpPath");
    }
  }
}
