using System.Data;

namespace IXSANIX.Core.CommonSettings
{
    /// <summary>
    /// The DataSet BasicSettingTwo's currency column is bound to in the designer: the
    /// CURRENCY_UNIT_DICT table, shown until the Load handler binds the units it reads.
    /// </summary>
    public class IXSANIX326DataSet : DataSet
    {
        public IXSANIX326DataSet()
        {
            DataTable units = Tables.Add("CURRENCY_UNIT_DICT");
            units.Columns.Add("UNIT_CODE", typeof(string));
            units.Columns.Add("CURRENCY_UNIT_NAME", typeof(string));
        }
    }
}

namespace IXSANIX.Core.CommonSettings.IXSANIX326DataSetTableAdapters
{
    /// <summary>
    /// The designer's adapter of CURRENCY_UNIT_DICT; BasicSettingTwo reads the units through
    /// AcRgExam and only sets this adapter up.
    /// </summary>
    public class CURRENCY_UNIT_DICTTableAdapter : System.ComponentModel.Component
    {
        public bool ClearBeforeFill { get; set; }
    }
}
