namespace IXSANIX.Core.Data
{
  /// <summary>
  /// What survives a reinstall, in ReinstallSetting.xml beside the program (FormInitializeSetting
  /// writes its template): the folder the local exam data is kept in.
  /// </summary>
  public class ReinstallSetting
  {
    private readonly XmlSettingFile file = new XmlSettingFile("ReinstallSetting.xml", "root");

    public string SaveFilePath
    {
      get { return file.Get("Local/SaveFilePath"); }
      set
      {
        file.Set("Local/SaveFilePath", value);
        file.Save();
      }
    }
  }
}
