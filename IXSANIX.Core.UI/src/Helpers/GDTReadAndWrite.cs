using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace IXSANIX.Core.Scan
{
    /// <summary>
    /// GDT files, the exchange with a practice system: a request (6302) is read into the XML the
    /// registration forms take (root/ECGPatInfo), a result (6310) is written. Each GDT line is
    /// "length (3 digits) field (4 digits) content CR LF", the length counting the whole line.
    /// </summary>
    public static class GDTReadAndWrite
    {
        /// <summary>
        /// The GDT fields the forms read, by the element name they read them under.
        /// </summary>
        private static readonly string[,] Fields =
        {
            { "3000", "PatientID" },
            { "3101", "Name" },
            { "3102", "FirstName" },
            { "3103", "BirthDate" },
            { "3110", "Sex" },
            { "3622", "Stature" },
            { "3623", "Weight" },
            { "3107", "Street" },
            { "3106", "Residence" },
            { "8402", "ExamItem" },
            { "8310", "AccessionNumber" },
        };

        /// <summary>
        /// The patient of a GDT file as &lt;root&gt;&lt;ECGPatInfo&gt;…; "" when the file can't
        /// be read or holds no GDT record.
        /// </summary>
        public static string ReadInfoFromGDTFile(string filePath, Encoding encoding)
        {
            try
            {
                Dictionary<string, string> values = new Dictionary<string, string>();
                foreach (string line in File.ReadAllLines(filePath, encoding))
                {
                    if (line.Length >= 7 && IsDigits(line.Substring(0, 7)))
                    {
                        string field = line.Substring(3, 4);
                        if (!values.ContainsKey(field))
                        {
                            values[field] = line.Substring(7).Trim();
                        }
                    }
                }
                if (!values.ContainsKey("8000"))
                {
                    return "";
                }
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("root");
                XmlElement info = doc.CreateElement("ECGPatInfo");
                doc.AppendChild(root);
                root.AppendChild(info);
                for (int i = 0; i < Fields.GetLength(0); i++)
                {
                    string value;
                    if (values.TryGetValue(Fields[i, 0], out value))
                    {
                        XmlElement element = doc.CreateElement(Fields[i, 1]);
                        element.InnerText = value;
                        info.AppendChild(element);
                    }
                }
                return doc.OuterXml;
            }
            catch (IOException)
            {
                return "";
            }
            catch (UnauthorizedAccessException)
            {
                return "";
            }
        }

        private static bool IsDigits(string text)
        {
            foreach (char c in text)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes a record: the first field is the record type (8000), the record length (8100)
        /// is put after it.
        /// </summary>
        public static void WriteGDTFile(string filePath, List<KeyValuePair<string, string>> fields, Encoding encoding)
        {
            StringBuilder body = new StringBuilder();
            for (int i = 1; i < fields.Count; i++)
            {
                body.Append(Line(fields[i].Key, fields[i].Value, encoding));
            }
            string head = Line(fields[0].Key, fields[0].Value, encoding);
            // The 8100 line itself is 3 + 4 + 5 + 2 = 14 bytes long.
            int total = encoding.GetByteCount(head) + 14 + encoding.GetByteCount(body.ToString());
            File.WriteAllText(filePath, head + Line("8100", total.ToString("00000"), encoding) + body, encoding);
        }

        private static string Line(string field, string content, Encoding encoding)
        {
            content = content ?? "";
            return (encoding.GetByteCount(content) + 9).ToString("000") + field + content + "\r\n";
        }
    }
}
