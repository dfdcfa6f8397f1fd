using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// User settings that also keep the column layout of the grid they are handed to
    /// (IXSANIXDataGridView.Settings). The grid reads and writes one "column_Settings" value per
    /// column; they are kept together in the user setting ColumnSettings, one "name TAB value"
    /// line each.
    /// </summary>
    public abstract class ColumnSettingsBase : ApplicationSettingsBase
    {
        private const string ColumnSuffix = "_Settings";

        protected ColumnSettingsBase()
        {
        }

        protected ColumnSettingsBase(string settingsKey)
            : base(settingsKey)
        {
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ColumnSettings
        {
            get { return (string)base["ColumnSettings"]; }
            set { base["ColumnSettings"] = value; }
        }

        /// <summary>
        /// Saves the values set on this instance and keeps the others as stored. Mono's settings
        /// provider writes every value of the instance, a value never read as blank and one read
        /// before another instance saved as it was then: so the others are read afresh first.
        /// </summary>
        public override void Save()
        {
            Dictionary<string, object> changed = new Dictionary<string, object>();
            foreach (SettingsPropertyValue value in PropertyValues)
            {
                if (value.IsDirty)
                {
                    changed[value.Name] = value.PropertyValue;
                }
            }
            Reload();
            foreach (SettingsProperty property in Properties)
            {
                base[property.Name] = changed.ContainsKey(property.Name) ? changed[property.Name] : base[property.Name];
            }
            base.Save();
        }

        public override object this[string propertyName]
        {
            get
            {
                if (!IsColumnValue(propertyName))
                {
                    return base[propertyName];
                }
                string value;
                return ReadColumns().TryGetValue(propertyName, out value) ? value : "";
            }
            set
            {
                if (!IsColumnValue(propertyName))
                {
                    base[propertyName] = value;
                    return;
                }
                Dictionary<string, string> columns = ReadColumns();
                columns[propertyName] = value == null ? "" : value.ToString();
                StringBuilder text = new StringBuilder();
                foreach (KeyValuePair<string, string> column in columns)
                {
                    text.Append(column.Key).Append('\t').Append(column.Value).Append('\n');
                }
                ColumnSettings = text.ToString();
            }
        }

        private bool IsColumnValue(string propertyName)
        {
            return propertyName.EndsWith(ColumnSuffix) && Properties[propertyName] == null;
        }

        private Dictionary<string, string> ReadColumns()
        {
            Dictionary<string, string> columns = new Dictionary<string, string>();
            foreach (string line in (ColumnSettings ?? "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int tab = line.IndexOf('\t');
                if (tab > 0)
                {
                    columns[line.Substring(0, tab)] = line.Substring(tab + 1);
                }
            }
            return columns;
        }
    }
}
