using System;
using System.IO;
using System.Xml;

namespace HotBackUpMonitor
{
    /// <summary>
    /// The hot-backup settings that ProductSetting shows and saves: whether hot backup is on
    /// ("1"), the other server's address and the recover time in minutes, kept in
    /// HotBackUp.xml beside the program.
    /// </summary>
    public class HotBackeUpMonitor
    {
        private static HotBackeUpMonitor instance;
        private readonly string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HotBackUp.xml");

        public string IsOpenHotBackUp { get; set; }
        public string OtherServerIp { get; set; }
        public string RecoverTime { get; set; }

        private HotBackeUpMonitor()
        {
            IsOpenHotBackUp = "0";
            OtherServerIp = string.Empty;
            RecoverTime = "1440";
        }

        public static HotBackeUpMonitor GetHotBackUpMonitor()
        {
            if (instance == null)
            {
                instance = new HotBackeUpMonitor();
            }
            return instance;
        }

        /// <summary>Writes the file with the current values when it does not exist yet.</summary>
        public void CreatSetFile()
        {
            if (!File.Exists(filePath))
            {
                UpdateFile();
            }
        }

        public void ReadSetFile()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(filePath);
            IsOpenHotBackUp = doc.DocumentElement["IsOpenHotBackUp"].InnerText;
            OtherServerIp = doc.DocumentElement["OtherServerIp"].InnerText;
            RecoverTime = doc.DocumentElement["RecoverTime"].InnerText;
        }

        public void UpdateFile()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("HotBackUp");
            doc.AppendChild(root);
            root.AppendChild(doc.CreateElement("IsOpenHotBackUp")).InnerText = IsOpenHotBackUp;
            root.AppendChild(doc.CreateElement("OtherServerIp")).InnerText = OtherServerIp;
            root.AppendChild(doc.CreateElement("RecoverTime")).InnerText = RecoverTime;
            doc.Save(filePath);
        }
    }
}
