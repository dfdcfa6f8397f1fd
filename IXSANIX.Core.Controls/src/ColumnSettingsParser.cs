/*
 * Stores a single grid column's visibility, display order and width as a small XML string, and
 * reads those three values back. ColumnSettingsCreator fills the shared template with
 * string.Format, and ColumnSettingsParser loads such a string once and converts each value only
 * when its property is read.
 */
using System;
using System.Xml;

namespace IXSANIX.Core.Controls
{
    /// <summary>
    /// ColumnSettings解析类，
    /// </summary>
    abstract class ColumnSettingsOperator
    {
        /// <summary>
        /// Placeholders {0}, {1} and {2} take Visible, DisplayIndex and Width, and the parser's
        /// element lookups rely on this exact root/ColumnSettings nesting.
        /// </summary>
        protected const string COLUMNSETTINGSMODEL = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><root><ColumnSettings><Visible>{0}</Visible><DisplayIndex>{1}</DisplayIndex><Width>{2}</Width></ColumnSettings></root>";

        protected const string TAGNAME_ROOT = "root";
        protected const string TAGNAME_COLUMNSETTINGS = "ColumnSettings";
        protected const string TAGNAME_VISIBLE = "Visible";
        protected const string TAGNAME_DISPLAYINDEX = "DisplayIndex";
        protected const string TAGNAME_WIDTH = "Width";
    }

    /// <summary>
    /// ColumnSettings解析类，
    /// </summary>
    class ColumnSettingsParser : ColumnSettingsOperator
    {
        private XmlDocument xmlDoc = new XmlDocument();

        public ColumnSettingsParser(string strColumnSettings)
        {
            // The whole string is parsed here, so malformed XML fails in the constructor rather
            // than on a later property read.
            xmlDoc.LoadXml(strColumnSettings);
        }

        private XmlElement RootElement
        {
            get { return xmlDoc.DocumentElement; }
        }

        private XmlElement ColumnSettingsElement
        {
            // The XmlElement indexer returns null when no child has that name, so a missing
            // element surfaces as a NullReferenceException in the typed properties below.
            get { return RootElement[TAGNAME_COLUMNSETTINGS]; }
        }

        private XmlElement VisibleElement
        {
            get { return ColumnSettingsElement[TAGNAME_VISIBLE]; }
        }

        private XmlElement DisplayIndexElement
        {
            get { return ColumnSettingsElement[TAGNAME_DISPLAYINDEX]; }
        }

        private XmlElement WidthElement
        {
            get { return ColumnSettingsElement[TAGNAME_WIDTH]; }
        }

        public bool Visible
        {
            // Convert.ToBoolean accepts "True"/"False" in any case, which is what string.Format
            // writes for a bool in the creator.
            get { return Convert.ToBoolean(VisibleElement.InnerText); }
        }

        public int DisplayIndex
        {
            get { return Convert.ToInt32(DisplayIndexElement.InnerText); }
        }

        public int Width
        {
            get { return Convert.ToInt32(WidthElement.InnerText); }
        }
    }

    /// <summary>
    /// ColumnSettings创建类，
    /// </summary>
    class ColumnSettingsCreator : ColumnSettingsOperator
    {
        public static string GetColumnsSetting(bool bVisible, int iDisplayIndex, int iWidth)
        {
            // For example (true, 2, 80) yields
            // <Visible>True</Visible><DisplayIndex>2</DisplayIndex><Width>80</Width> inside the
            // template, which the parser reads back as true, 2 and 80.
            return string.Format(COLUMNSETTINGSMODEL, bVisible, iDisplayIndex, iWidth);
        }
    }
}
