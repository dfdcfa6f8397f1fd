/*
 * One per-user flag, false until set, is kept in a shared synchronized instance. The
 * ColumnSettingsBase parent also lets it hold grid column values and merges stored values on Save.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// Barcode scanner use. User-scoped (user.config).
    /// </summary>
    public sealed class BarCode : ColumnSettingsBase
    {
        private static BarCode defaultInstance = (BarCode)Synchronized(new BarCode());

        public static BarCode Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool StartBarcode
        {
            get { return (bool)this["StartBarcode"]; }
            set { this["StartBarcode"] = value; }
        }
    }
}
