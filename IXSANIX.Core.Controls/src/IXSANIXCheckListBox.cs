/*
 * Extends the checked list box so callers can read and replace check state by item index, and get
 * the display text of the checked items as a string array or an ArrayList. The index setter visits
 * every item, so it replaces the whole check state at once.
 */
namespace IXSANIX.Core.Controls
{
    using IXSANIX.Core.Skin;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class IXSANIXCheckListBox : CheckedListBox
    {
        private IContainer components;

        public IXSANIXCheckListBox()
        {
            this.InitializeComponent();
        }

        public ArrayList CheckItemsIndex
        {
            get
            {
                ArrayList list = new ArrayList();
                // Copies the indexes into a new list, so changes to the returned list do not alter
                // the control.
                foreach (int num in base.CheckedIndices)
                {
                    list.Add(num);
                }
                return list;
            }
            set
            {
                // A null value checks every item. Otherwise an index is checked only if the list
                // contains it as an int, so {0, 2} on four items checks 0 and 2 and unchecks 1 and
                // 3.
                for (int i = 0; i < base.Items.Count; i++)
                {
                    if ((value == null) || value.Contains(i))
                    {
                        base.SetItemChecked(i, true);
                    }
                    else
                    {
                        base.SetItemChecked(i, false);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public string[] GetSelectedItmes()
        {
            string[] strArray = null;
            int count = base.CheckedItems.Count;
            strArray = new string[count];
            for (int i = 0; i < count; i++)
            {
                // Stores each item's display text rather than the item object.
                strArray[i] = base.GetItemText(base.CheckedItems[i]);
            }
            return strArray;
        }

        public ArrayList GetSelectedItmesArr()
        {
            ArrayList list = null;
            int count = base.CheckedItems.Count;
            list = new ArrayList();
            for (int i = 0; i < count; i++)
            {
                list.Add(base.GetItemText(base.CheckedItems[i]));
            }
            return list;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
