using System.Collections;
using System.Collections.Generic;

namespace IXSANIX.Core.Data
{
  /// <summary>
  /// Entries the user's screens remember between runs, kept in Info.xml beside the program.
  /// </summary>
  public class Info
  {
    private readonly XmlSettingFile file = new XmlSettingFile("Info.xml", "Info");

    public string PhoneNumber
    {
      get { return file.Get("PhoneNumber"); }
      set
      {
        file.Set("PhoneNumber", value);
        file.Save();
      }
    }

    // The values typed into the registration forms' lists (request doctor, ward, history, clinical
    // diagnosis, drug, exam purpose, two custom fields): one element per value, in saved order.
    public InfoList GetRequestDoc() { return new InfoList(file.GetAll("RequestDoc")); }
    public void SetRequestDoc(string value) { AddValue("RequestDoc", value); }
    public InfoList GetWardNO() { return new InfoList(file.GetAll("WardNO")); }
    public void SetWardNO(string value) { AddValue("WardNO", value); }
    public InfoList GetHistory() { return new InfoList(file.GetAll("History")); }
    public void SetHistory(string value) { AddValue("History", value); }
    public InfoList GetClinicalDiagnose() { return new InfoList(file.GetAll("ClinicalDiagnose")); }
    public void SetClinicalDiagnose(string value) { AddValue("ClinicalDiagnose", value); }
    public InfoList GetDrug() { return new InfoList(file.GetAll("Drug")); }
    public void SetDrug(string value) { AddValue("Drug", value); }
    public InfoList GetExamPurpose() { return new InfoList(file.GetAll("ExamPurpose")); }
    public void SetExamPurpose(string value) { AddValue("ExamPurpose", value); }
    public InfoList GetCustom1() { return new InfoList(file.GetAll("Custom1")); }
    public void SetCustom1(string value) { AddValue("Custom1", value); }
    public InfoList GetCustom2() { return new InfoList(file.GetAll("Custom2")); }
    public void SetCustom2(string value) { AddValue("Custom2", value); }

    /// <summary>
    /// Removes every saved value of the list named nodeName.
    /// </summary>
    public void DeleteNodeValue(string nodeName)
    {
      file.RemoveAll(nodeName);
      file.Save();
    }

    private void AddValue(string name, string value)
    {
      file.Add(name, value);
      file.Save();
    }
  }

  /// <summary>
  /// A saved list of Info: the forms read it as List&lt;string&gt;, ArrayList or string[].
  /// </summary>
  public class InfoList : List<string>
  {
    public InfoList(IEnumerable<string> values) : base(values) { }

    public static implicit operator ArrayList(InfoList list)
    {
      return new ArrayList(list);
    }

    public static implicit operator string[](InfoList list)
    {
      return list.ToArray();
    }
  }
}
