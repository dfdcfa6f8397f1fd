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
                return ((string)(this["QueryType"]));
            }
        }
    }
}
