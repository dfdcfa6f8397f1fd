/*
 * Exposes eight read-only, application-scoped string settings, loaded from the application's
 * configuration file through one shared instance. Callers reach every value through Default. Each
 * property fetches its value by string key through the ApplicationSettingsBase indexer and casts
 * it to string. Values are returned exactly as configured, so any interpretation happens in
 * calling code.
 */
using System.Configuration;
using System.Diagnostics;

namespace SolroRio
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class QuerySetting : global::System.Configuration.ApplicationSettingsBase
    {

        /// <summary>
        /// Synchronized returns a thread-safe wrapper, so Default can be read from any thread.
        /// </summary>
        private static QuerySetting defaultInstance = ((QuerySetting)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new QuerySetting())));

        /// <summary>
        /// Returns the same synchronized instance on every call, created once by the static
        /// initializer, so all callers share one loaded copy of the values.
        /// </summary>
        public static QuerySetting Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Application-scoped settings are read-only at runtime, so there is no setter. An empty
        /// string is returned when nothing is configured.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string QueryType
        {
            get
            {
                // The indexer key must equal the property name, and ApplicationSettingsBase throws
                // SettingsPropertyNotFoundException for a key it does not know, so renaming the
                // property means updating this string too.
                return ((string)(this["QueryType"]));
            }
        }
    

        /// <summary>
        /// The remaining properties follow the QueryType pattern: a getter-only wrapper over the
        /// indexer, with the empty string as the declared default.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DeviceClass
        {
            get
            {
                return ((string)(this["DeviceClass"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DeviceSettings
        {
            get
            {
                return ((string)(this["DeviceSettings"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DeviceStatus
        {
            get
            {
                return ((string)(this["DeviceStatus"]));
            }
        }

        /// <summary>
        /// The time and interval values come back as raw strings with no parsing here, so any
        /// conversion into dates or durations falls to the caller, which must also handle the empty
        /// default.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EndTime
        {
            get
            {
                return ((string)(this["EndTime"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Interval
        {
            get
            {
                return ((string)(this["Interval"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ParameterClass
        {
            get
            {
                return ((string)(this["ParameterClass"]));
            }
        }

        /// <summary>
        /// Like EndTime, StartTime is an unparsed string whose format is set only by what the
        /// configuration file contains.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string StartTime
        {
            get
            {
                return ((string)(this["StartTime"]));
            }
        }
    }
}
