using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// The columns of the registered list. User-scoped (user.config).
    /// </summary>
    public sealed class UcSearchListRegistered : ColumnSettingsBase
    {
        private static UcSearchListRegistered defaultInstance = (UcSearchListRegistered)Synchronized(new UcSearchListRegistered());

        public static UcSearchListRegistered Default
        {
            get { return defaultInstance; }
        }
    }
}
