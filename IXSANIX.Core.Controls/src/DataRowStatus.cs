/*
 * Reads a row's status from a named column of a DataRow or DataGridViewRow, mapping null or DBNull
 * to Undefined.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace IXSANIX.Core.Controls
{
    class DataRowStatus
    {
        /// <summary>
        /// 數據行狀態
        /// </summary>
        public enum RowStatus : int
        {
            Normal = 0,
            Reserved = 1,
            Undefined = 2
        }

        public static RowStatus CurRowStatus(DataRow row, string propertyName)
        {
            // A null or DBNull cell has no status.
            if (row[propertyName] == null || row.IsNull(propertyName))
            {
                return RowStatus.Undefined;
            }

            // Unboxing into the enum only works when the stored value is a boxed int or RowStatus.
            // Another numeric type, such as a boxed long, throws InvalidCastException.
            return (RowStatus)row[propertyName];
        }

        public static RowStatus CurRowStatus(DataGridViewRow row, string propertyName)
        {
            // Same mapping as the DataRow overload, but it reads the grid cell's Value.
            if (row.Cells[propertyName].Value == null || row.Cells[propertyName].Value is DBNull)
            {
                return RowStatus.Undefined;
            }

            return (RowStatus)row.Cells[propertyName].Value;
        }
    }
}
