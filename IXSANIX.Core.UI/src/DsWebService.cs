/*
 * Defines a typed DataSet with one table, "WebServiceDataTable", of Name, Result and Url text
 * columns keyed by Name. The NewRowFromBuilder and GetRowType overrides make every row the table
 * creates a WebServiceDataTableRow, so rows from NewRow or FindByName can be cast to it.
 */
using System;
using System.Data;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// Typed DataSet of WebServiceSetting: one row per configured web service (Name is the key),
    /// with the connection test result and the service address.
    /// </summary>
    public class DsWebService : DataSet
    {
        public class WebServiceDataTableDataTable : DataTable
        {
            public WebServiceDataTableDataTable() : base()
            {
                TableName = "WebServiceDataTable";
                DataColumn name = Columns.Add("Name", typeof(string));
                Columns.Add("Result", typeof(string));
                Columns.Add("Url", typeof(string));
                // Name as primary key is what Rows.Find searches, and a second row with the same
                // Name is rejected.
                PrimaryKey = new DataColumn[] { name };
            }

            public WebServiceDataTableRow FindByName(string name)
            {
                // Rows.Find returns null when no row has that name.
                return (WebServiceDataTableRow)Rows.Find(new object[] { name });
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new WebServiceDataTableRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(WebServiceDataTableRow);
            }
        }

        public class WebServiceDataTableRow : DataRow
        {
            internal WebServiceDataTableRow(DataRowBuilder rb) : base(rb) { }

            public string Name
            {
                // Name is the primary key column, which disallows DBNull, so a direct cast is
                // used.
                get { return (string)this["Name"]; }
                set { this["Name"] = value; }
            }

            public string Url
            {
                // Url may hold DBNull; "as string" turns that into null.
                get { return this["Url"] as string; }
                set { this["Url"] = value; }
            }
        }
    }
}
