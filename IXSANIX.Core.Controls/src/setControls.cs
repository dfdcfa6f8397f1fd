/*
 * Defines one typed table, DateSelectorItemsDataTable, whose rows are DateSelectorItemsRow
 * objects, so callers reach columns through typed properties. The table's constructor adds the
 * four columns and makes ItemCodeHash the primary key, which forbids duplicate hashes and lets
 * FindByItemCodeHash look rows up. NewRowFromBuilder and GetRowType make each row the table
 * creates castable to the typed row class. A new row is built with NewDateSelectorItemsRow,
 * filled, then added with AddDateSelectorItemsRow.
 */
using System;
using System.Data;

namespace IXSANIX.Core.Controls
{
    /// <summary>
    /// Typed DataSet of the controls' own tables: DateSelectorItems holds DateSelector's presets
    /// (key ItemCodeHash = the menu item's hash, ItemName, and ItemStart/ItemEnd as day offsets
    /// from today, null for "no date").
    /// </summary>
    public class setControls : DataSet
    {
        public class DateSelectorItemsDataTable : DataTable
        {
            public DateSelectorItemsDataTable() : base("DateSelectorItems")
            {
                ItemCodeHashColumn = Columns.Add("ItemCodeHash", typeof(int));
                ItemNameColumn = Columns.Add("ItemName", typeof(string));
                ItemStartColumn = Columns.Add("ItemStart", typeof(int));
                ItemEndColumn = Columns.Add("ItemEnd", typeof(int));
                // With this key, adding a row whose hash is already present, or is null, throws.
                PrimaryKey = new DataColumn[] { ItemCodeHashColumn };
            }

            public DataColumn ItemCodeHashColumn { get; private set; }
            public DataColumn ItemNameColumn { get; private set; }
            public DataColumn ItemStartColumn { get; private set; }
            public DataColumn ItemEndColumn { get; private set; }

            public DateSelectorItemsRow this[int index]
            {
                // Looks up by position in Rows, not by hash.
                get { return (DateSelectorItemsRow)Rows[index]; }
            }

            public DateSelectorItemsRow NewDateSelectorItemsRow()
            {
                // The row is detached until AddDateSelectorItemsRow adds it to the table.
                return (DateSelectorItemsRow)NewRow();
            }

            public void AddDateSelectorItemsRow(DateSelectorItemsRow row)
            {
                Rows.Add(row);
            }

            public DateSelectorItemsRow FindByItemCodeHash(int itemCodeHash)
            {
                // Returns null when no row has this hash.
                return (DateSelectorItemsRow)Rows.Find(itemCodeHash);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Without this override NewRow would build plain DataRows and the casts above
                // would fail.
                return new DateSelectorItemsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DateSelectorItemsRow);
            }
        }

        public class DateSelectorItemsRow : DataRow
        {
            private readonly DateSelectorItemsDataTable table;

            internal DateSelectorItemsRow(DataRowBuilder builder) : base(builder)
            {
                // Kept so each property reaches its column object directly.
                table = (DateSelectorItemsDataTable)Table;
            }

            public int ItemCodeHash
            {
                get { return (int)this[table.ItemCodeHashColumn]; }
                set { this[table.ItemCodeHashColumn] = value; }
            }

            public string ItemName
            {
                // A null cell cannot be cast to string, so set ItemName before reading it.
                get { return (string)this[table.ItemNameColumn]; }
                set { this[table.ItemNameColumn] = value; }
            }

            public int ItemStart
            {
                // A null cell, meaning "no date", cannot be cast to int; check IsItemStartNull
                // first.
                get { return (int)this[table.ItemStartColumn]; }
                set { this[table.ItemStartColumn] = value; }
            }

            public int ItemEnd
            {
                // Same rule as ItemStart: check IsItemEndNull before reading.
                get { return (int)this[table.ItemEndColumn]; }
                set { this[table.ItemEndColumn] = value; }
            }

            public bool IsItemStartNull()
            {
                return IsNull(table.ItemStartColumn);
            }

            public bool IsItemEndNull()
            {
                return IsNull(table.ItemEndColumn);
            }
        }
    }
}
