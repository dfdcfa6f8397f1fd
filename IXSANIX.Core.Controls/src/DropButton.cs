/*
 * A button in image-drawing mode that opens an attached ContextMenuStrip at its lower-right corner
 * when clicked, and can optionally make the menu's checked items mutually exclusive. The
 * DropDownMenuStrip setter hooks the Click of every existing ToolStripMenuItem and the strip's
 * ItemAdded event, so items added later are hooked too. Every hooked click goes through
 * DropDownMenuItem_Click, which applies the exclusive checking when AutoChecked is on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace IXSANIX.Core.Controls
{
    public class DropButton : IXSANIXButton
    {
        private System.ComponentModel.IContainer components;

        public DropButton()
        {
            InitializeComponent();
            // Switches IXSANIXButton to its image-painting path.
            this.IsPaintImage = true;
        }

        private bool autoChecked;
        public bool AutoChecked
        {
            get { return autoChecked; }
            set { autoChecked = value; }
        }

        private ContextMenuStrip dropDownMenuStrip;
        public ContextMenuStrip DropDownMenuStrip
        {
            get { return dropDownMenuStrip; }
            set 
            {
                dropDownMenuStrip = value;
                if (value != null)
                {
                    foreach (ToolStripItem item in value.Items)
                    {
                        if (item is ToolStripMenuItem)
                            item.Click += new EventHandler(DropDownMenuItem_Click);
                    }
                    value.ItemAdded += new ToolStripItemEventHandler(DropDownMenuStrip_ItemAdded);
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            if (this.DropDownMenuStrip != null)
            {
                // The point is in the button's own coordinates, so (Width, Height) places the menu
                // at the button's bottom-right corner.
                this.DropDownMenuStrip.Show(this, new Point(Size.Width, Size.Height));
            }
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Right-button presses never reach the base mouse-down handling, so they change
            // neither the pressed look nor the focus flag.
            if (mevent.Button != MouseButtons.Right)
                base.OnMouseDown(mevent);
        }

        private void DropDownMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem Item = sender as ToolStripMenuItem;
            // With AutoChecked set, every other ToolStripMenuItem whose Name differs from the
            // clicked item's is unchecked. The clicked item's own Checked state is left alone.
            // Items that share its Name stay as they are, which includes every unnamed item when
            // the clicked one is also unnamed.
            if (AutoChecked)// 假如為真彼此之間是互斥
            {
                foreach (ToolStripItem MenuItem in DropDownMenuStrip.Items)
                {
                    ToolStripMenuItem castItem = MenuItem as ToolStripMenuItem;
                    if (castItem != null)
                    {
                        if (castItem.Name.CompareTo(Item.Name) != 0)
                            castItem.Checked = false;
                    }
                }
            }
        }

        private void DropDownMenuStrip_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            if (e.Item is ToolStripMenuItem)
                e.Item.Click += new EventHandler(DropDownMenuItem_Click);
        }

        /// <summary>
        /// Disposes this instance, releasing all child resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
