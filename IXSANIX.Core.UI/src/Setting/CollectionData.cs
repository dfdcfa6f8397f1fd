using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// The columns of the collection-data list (UcSearchCollectionData). User-scoped (user.config).
    /// </summary>
    public sealed class CollectionData : ColumnSettingsBase
    {
    }
}
