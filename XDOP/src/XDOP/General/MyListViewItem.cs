/*
 * Renders a byte stream as a hex dump in a WinForms ListView, one pair of rows per 16-byte line. A
 * white row, labelled 'ToS' and numbered, holds bytes sent to the service; a light gray row
 * labelled 'FrS' holds bytes received. The instance built with the ListView keeps the current row
 * pair and a column position shared by both rows. addText writes bytes into the matching row and
 * starts a new pair when the line fills. New pairs are queued and reach the view only when
 * UpDateListView runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace XDOP.General
{
    internal class MyListViewItem : ListViewItem
    {

        #region private attributes
        /// <summary>
        /// Next free hex column, from 0 to 15. It is shared by both rows of the current pair, so
        /// bytes of the two directions follow each other along the line in arrival order.
        /// </summary>
        int currentIndex = 0;
        int currentLineCount = 0;
        ListView MyView;
        MyListViewItem currentFrom;
        MyListViewItem currentTo;
        int countcells = 16;
        /// <summary>
        /// Row pairs created by addText wait here until UpDateListView adds them. The list is also
        /// the lock object shared with Clear.
        /// </summary>
        List<ListViewItem> MyItemsToBeInsert = new List<ListViewItem>();
        #endregion
        
        #region constructor

        public MyListViewItem(ListView view)
        {
            MyView = view;
            currentFrom = new MyListViewItem(true);
            // Turned off so that the per-subitem colours set in the row constructors and in
            // addText take effect instead of the item's own style.
            currentFrom.UseItemStyleForSubItems = false;
            currentTo = new MyListViewItem(false,currentLineCount);
            currentTo.UseItemStyleForSubItems = false;
            currentLineCount++;
            view.Items.Add(currentTo);
            view.Items.Add(currentFrom);
        }

        public void Clear()
        {
            lock (MyItemsToBeInsert)
            {

                MyItemsToBeInsert.Clear();
                currentIndex = 0;
                currentLineCount = 0;
                currentFrom = new MyListViewItem(true);
                currentFrom.UseItemStyleForSubItems = false;
                currentTo = new MyListViewItem(false, currentLineCount);
                currentTo.UseItemStyleForSubItems = false;
                currentLineCount++;
                MyView.Items.Add(currentTo);
                MyView.Items.Add(currentFrom);
            }
        }

        /// <summary>
        /// Builds one row. Subitem 0 holds the line number, subitems 1 to 16 the hex cells, 17 the
        /// direction label and 18 the ASCII text that addText appends to; directionIn selects the
        /// gray 'FrS' variant.
        /// </summary>
        public MyListViewItem(bool directionIn, int currentLineCount)
        {

            // A monospaced font at the current size keeps the ASCII column aligned with the spaces
            // padded into the other row.
            this.Font = new Font("Courier New", Font.Size);

            BackColor = directionIn ? Color.LightGray : Color.White;

            int i;
            
            for (i = 0; i < countcells; i++)
            {

                SubItems.Add("");
                SubItems[i+1].BackColor = directionIn ? Color.LightGray : Color.White;
            
            }

            ListViewItem.ListViewSubItem sItem = new ListViewItem.ListViewSubItem();
            sItem.BackColor = directionIn ? Color.LightGray : Color.White;

            if (directionIn)
            {
                sItem.Text = "FrS";
            }
            else
            {

                sItem.Text = "ToS";
            
            }



            SubItems.Add(sItem);

            sItem = new ListViewItem.ListViewSubItem();
            sItem.BackColor = directionIn ? Color.LightGray : Color.White;
            SubItems.Add(sItem);


            
            Text = currentLineCount.ToString();
        }

        /// <summary>
        /// Same layout without a line number. It is used for the 'FrS' row, so only the 'ToS' row
        /// of each pair shows a number.
        /// </summary>
        public MyListViewItem(bool directionIn) {


            this.Font = new Font("Courier New", Font.Size);
            
            BackColor = directionIn ? Color.LightGray : Color.White;

            int i;

            for (i = 0; i < countcells; i++)
            {

                SubItems.Add("");
                SubItems[i + 1].BackColor = directionIn ? Color.LightGray : Color.White;

            }

            ListViewItem.ListViewSubItem sItem = new ListViewItem.ListViewSubItem();
            sItem.BackColor = directionIn ? Color.LightGray : Color.White;

            if (directionIn)
            {
                sItem.Text = "FrS";
            }
            else
            {

                sItem.Text = "ToS";

            }



            SubItems.Add(sItem);

            sItem = new ListViewItem.ListViewSubItem();
            sItem.BackColor = directionIn ? Color.LightGray : Color.White;
            SubItems.Add(sItem);

        }
        #endregion

        #region methods

        internal void UpDateListView()
        {
            // Moves all queued row pairs into the view with one AddRange and empties the queue
            // under the same lock that Clear takes.
            lock (MyItemsToBeInsert)
            {

                if (MyItemsToBeInsert.Count > 0)
                {

                    MyView.Items.AddRange(MyItemsToBeInsert.ToArray());
                    MyItemsToBeInsert.Clear();

                }
            }
        }

        public void addText(byte[] bytes, bool directionToService, Color color)
        {
            

            

            MyListViewItem myListViewItem;
            MyListViewItem myListViewItem2;

            // The comparison is strict: a chunk that exactly fills the rest of the line goes to
            // the second branch. That branch fills the row, opens a new pair and recurses with an
            // empty array that writes nothing.
            if (bytes.Length < countcells - currentIndex)
            {
                if (directionToService)
                {
                    myListViewItem = currentTo;
                    myListViewItem2 = currentFrom;
                }
                else
                {
                    myListViewItem = currentFrom;
                    myListViewItem2 = currentTo;
                }

                int i;
                for (i = 0; i < bytes.Length; i++)
                {

                    // Byte 10 is written as '0A'. The cell index is offset by one because subitem
                    // 0 holds the line number.
                    myListViewItem.SubItems[1 + currentIndex + i].Text = bytes[i].ToString("X2");
                    myListViewItem.SubItems[1 + currentIndex + i].ForeColor = color;

                }
                currentIndex += bytes.Length;


                // Bytes map to chars one to one; codes below 32 or above 127 show as '.'.
                char[] mychars = bytes.Select(b => (char)b).ToArray();
                for (int j = 0; j < mychars.Length; j++)
                {
                    if (mychars[j] < 32 || mychars[j] > 127)
                    {
                        mychars[j] = '.';
                    }
                }

                myListViewItem.SubItems[18].Text += new string(mychars);
                // The other row's ASCII column gets one space per byte, so text in both rows stays
                // column aligned.
                myListViewItem2.SubItems[18].Text += new string(' ', bytes.Length);

            }
            else
            {

                if (directionToService)
                {
                    myListViewItem = currentTo;
                }
                else
                {
                    myListViewItem = currentFrom;
                }

                int i;
                // Example: currentIndex 10 and 8 bytes leave room for 6. Bytes 0 to 5 go to cells
                // 11 to 16, and the last 2 are copied into rbytes and written to cells 1 and 2 of
                // the new pair by the recursive call.
                for (i = 0; i < countcells - currentIndex; i++)
                {

                    myListViewItem.SubItems[1 + currentIndex + i].Text = bytes[i].ToString("X2");
                    myListViewItem.SubItems[1 + currentIndex + i].ForeColor = color;

                }

                char[] mychars = bytes.Take(countcells - currentIndex).Select(b => (char)b).ToArray();
                for (int j = 0; j < mychars.Length; j++)
                {
                    if (mychars[j] < 32 || mychars[j] > 127)
                    {
                        mychars[j] = '.';
                    }
                }

                myListViewItem.SubItems[18].Text += new string(mychars);

                currentFrom = new MyListViewItem(true);
                currentFrom.UseItemStyleForSubItems = false;
                currentTo = new MyListViewItem(false, currentLineCount);
                currentTo.UseItemStyleForSubItems = false;
                currentLineCount++;

                lock (MyItemsToBeInsert)
                {
                    MyItemsToBeInsert.Add(currentTo);
                    MyItemsToBeInsert.Add(currentFrom);
                }




                // Must be computed before currentIndex is reset, because both the remaining length
                // and the copy offset depend on it.
                byte[] rbytes = new byte[bytes.Length - (countcells - currentIndex)];
                Array.Copy(bytes, countcells - currentIndex, rbytes, 0, rbytes.Length);
                currentIndex = 0;

                addText(rbytes, directionToService, color);
     
 
            }

            
        }
        #endregion
    }
}
