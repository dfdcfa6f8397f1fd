/*
 * A ListView laid out as a hex dump in Courier New. It has a row-number column, sixteen byte
 * columns headed 00 to 0F, a direction column and an ASCII column. The control only sets up the
 * columns. Filling rows is delegated to a MyListViewItem helper created with a reference to this
 * view, and addText, doUpdate and Clear forward to it. Callers pass bytes with a direction flag
 * and a colour through addText, then call doUpdate so the helper's UpDateListView runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace XDOP.General
{
    class MyListView : ListView
    {

        #region columns


        ColumnHeader ch1 = new ColumnHeader();
        ColumnHeader ch2 = new ColumnHeader();
        ColumnHeader ch3 = new ColumnHeader();
        ColumnHeader ch4 = new ColumnHeader();
        ColumnHeader ch5 = new ColumnHeader();
        ColumnHeader ch6 = new ColumnHeader();
        ColumnHeader ch7 = new ColumnHeader();
        ColumnHeader ch8 = new ColumnHeader();
        ColumnHeader ch9 = new ColumnHeader();
        ColumnHeader ch10 = new ColumnHeader();
        ColumnHeader ch11 = new ColumnHeader();
        ColumnHeader chDirection = new ColumnHeader();
        ColumnHeader ch12 = new ColumnHeader();
        ColumnHeader ch13 = new ColumnHeader();
        ColumnHeader ch14 = new ColumnHeader();
        ColumnHeader ch15 = new ColumnHeader();
        ColumnHeader ch16 = new ColumnHeader();
        ColumnHeader ch17 = new ColumnHeader();
        ColumnHeader ch18 = new ColumnHeader();
        #endregion


        private MyListViewItem MyListViewItem;
        public MyListView()
        {
            // Only the face changes; the current font size is kept. A fixed-width face keeps the
            // hex columns aligned from row to row.
            Font = new Font("Courier New", Font.Size);
            // Column order comes from this array, not from the field order. chDirection's field is
            // declared after ch11, but it is placed here as the eighteenth column, between 0F and
            // ASCII.
            Columns.AddRange(new ColumnHeader[] {ch1, ch2, ch3, ch4, ch5,ch6,ch7,ch8,ch9,ch10,ch11, ch12, ch13, ch14, ch15,ch16,ch17,chDirection,ch18});

            ch1.Text = "Nr";
            // Each byte column is 26 pixels wide and centred; only Dir (39) and ASCII (130,
            // left-aligned) differ.
            ch1.Width = 26;
            ch1.TextAlign = HorizontalAlignment.Center;
            ch2.Text = "00";
            ch2.Width = 26;
            ch2.TextAlign = HorizontalAlignment.Center;
            ch3.Text = "01";
            ch3.Width = 26;
            ch3.TextAlign = HorizontalAlignment.Center;
            ch4.Text = "02";
            ch4.Width = 26;
            ch4.TextAlign = HorizontalAlignment.Center;
            ch5.Text = "03";
            ch5.Width = 26;
            ch5.TextAlign = HorizontalAlignment.Center;
            ch6.Text = "04";
            ch6.Width = 26;
            ch6.TextAlign = HorizontalAlignment.Center;
            ch7.Text = "05";
            ch7.Width = 26;
            ch7.TextAlign = HorizontalAlignment.Center;
            ch8.Text = "06";
            ch8.Width = 26;
            ch8.TextAlign = HorizontalAlignment.Center;
            ch9.Text = "07";
            ch9.Width = 26;
            ch9.TextAlign = HorizontalAlignment.Center;
            ch10.Text = "08";
            ch10.Width = 26;
            ch10.TextAlign = HorizontalAlignment.Center;
            ch11.Text = "09";
            ch11.Width = 26;
            ch11.TextAlign = HorizontalAlignment.Center;
            chDirection.Text = "Dir";
            chDirection.Width = 39;
            chDirection.TextAlign = HorizontalAlignment.Center;
            ch12.Text = "0A";
            ch12.Width = 26;
            ch12.TextAlign = HorizontalAlignment.Center;
            ch13.Text = "0B";
            ch13.Width = 26;
            ch13.TextAlign = HorizontalAlignment.Center;
            ch14.Text = "0C";
            ch14.Width = 26;
            ch14.TextAlign = HorizontalAlignment.Center;
            ch15.Text = "0D";
            ch15.Width = 26;
            ch15.TextAlign = HorizontalAlignment.Center;
            ch16.Text = "0E";
            ch16.Width = 26;
            ch16.TextAlign = HorizontalAlignment.Center;
            ch17.Text = "0F";
            ch17.Width = 26;
            ch17.TextAlign = HorizontalAlignment.Center;
            ch18.Text = "ASCII";
            ch18.Width = 130;
            ch18.TextAlign = HorizontalAlignment.Left;

            MyListViewItem = new MyListViewItem(this);
            // With UseItemStyleForSubItems false, sub-items keep their own font and colours
            // instead of taking the item's.
            MyListViewItem.UseItemStyleForSubItems = false;

        }


        private void MyUpdateTimer_Tick(object sender, EventArgs e)
        {
        }
        internal void doUpdate()
        {
            MyListViewItem.UpDateListView();
        }
        /// <summary>
        /// Removes only the rows and the helper's state; the column headers stay. This hides
        /// ListView.Clear, which would also remove the columns, so a call through a ListView-typed
        /// reference runs the base version.
        /// </summary>
        public void Clear()
        {
            this.Items.Clear();
            MyListViewItem.Clear();
        }

        /// <summary>
        /// Has the same signature as addText, so addText can be wrapped in it.
        /// </summary>
        internal delegate void addTextDelegate(byte[] bytes, bool directionToService, Color color);

        public void addText(byte[] bytes, bool directionToService, Color color)
        {
            MyListViewItem.addText(bytes, directionToService,color);
        }
    }
}
