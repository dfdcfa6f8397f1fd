using System;
using System.Collections.Generic;
using System.Linq;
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

    /// <summary>
    /// The texts of every element named name directly under the root, in file order.
    /// </summary>
    public List<string> GetAll(string name)
    {
      List<string> values = new List<string>();
      foreach (XmlNode node in doc.DocumentElement.SelectNodes(name))
        values.Add(node.InnerText);
      return values;
    }

    public void Add(string name, string value)
    {
      doc.DocumentElement.AppendChild(doc.CreateElement(name)).InnerText = value ?? "";
    }

    public void RemoveAll(string name)
    {
      foreach (XmlNode node in new List<XmlNode>(doc.DocumentElement.SelectNodes(name).Cast<XmlNode>()))
        doc.DocumentElement.RemoveChild(node);
    }

    public void Save()
    {
      doc.Save(path);
    }
  }
}
