using System;
using System.IO;
using System.Xml;

namespace IXSANIX.Core.Data
{
  /// <summary>
  /// A settings file beside the program (DbType.xml, SystemSetting.xml, PC ECG.xml,
  /// AccessFileSetting.xml): values are the inner text of elements found by path under the root.
  /// A missing file or element reads as "".
  /// </summary>
  internal class XmlSettingFile
  {
    private readonly string path;
    private readonly string rootName;
    private XmlDocument doc;

    public XmlSettingFile(string fileName, string rootName)
    {
      this.path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
      this.rootName = rootName;
      Load();
    }

    public void Load()
    {
      doc = new XmlDocument();
      doc.XmlResolver = null;
      if (File.Exists(path))
        doc.LoadXml(File.ReadAllText(path));
      else
        doc.AppendChild(doc.CreateElement(rootName));
    }

    public string Get(string xpath)
    {
      XmlNode node = doc.DocumentElement.SelectSingleNode(xpath);
      return node == null ? "" : node.InnerText;
    }

    public void Set(string xpath, string value)
    {
      XmlNode parent = doc.DocumentElement;
      foreach (string name in xpath.Split('/'))
      {
        XmlNode child = parent.SelectSingleNode(name);
        if (child == null)
          child = parent.AppendChild(doc.CreateElement(name));
        parent = child;
      }
      parent.InnerText = value ?? "";
    }

    public void Save()
    {
      doc.Save(path);
    }
  }
}
