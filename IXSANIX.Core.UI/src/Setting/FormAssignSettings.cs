using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// The columns of the assignment list. User-scoped (user.config).
    /// </summary>
    public sealed class FormAssignSettings : ColumnSettingsBase
    {
        private static FormAssignSettings defaultInstance = (FormAssignSettings)Synchronized(new FormAssignSettings());

        public static FormAssignSettings Default
        {
            get { return defaultInstance; }
        }
    }
}
