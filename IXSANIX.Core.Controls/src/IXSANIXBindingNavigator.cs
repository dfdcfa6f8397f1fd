/*
 * A BindingNavigator for sources whose items are DataRowView, which keeps the Enabled state of an
 * optional Delete item and Cancel item in step with the current row. Assigning BindingSource,
 * DeleteItem or CancelItem subscribes this class's handlers at once, so each must be given a
 * non-null value. Enabling is worked out only in BindSource_CurrentChanged. When
 * RowStatusPropertyName is set, DataRowStatus.CurRowStatus decides whether the current row may be
 * deleted. Cancel undoes the current edit and adds a row back if the list is left empty.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

using IXSANIX.Core.Controls.Event;

namespace IXSANIX.Core.Controls
{
    public class IXSANIXBindingNavigator : BindingNavigator
    {
        public delegate void NavigatorDataErrorEventHandler(object source, NavigatorDataErrorEventArgs args);

        private ToolStripItem deleteItem;
        private ToolStripItem cancelItem;
        public string rowStatusPropertyName;
        private System.ComponentModel.IContainer components;

        public IXSANIXBindingNavigator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The navigator adds itself to the given container first, so that container disposes it
        /// along with its other components.
        /// </summary>
        public IXSANIXBindingNavigator(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }
        #region 屬性
        public ToolStripItem DeleteItem
        {
            get
            {
                return deleteItem;
            }
            set
            {
                deleteItem = value;
                // The Click handler is attached on every assignment, so the item must not be null.
                deleteItem.Click += new EventHandler(DeleteItem_Click);
            }
        }

        public ToolStripItem CancelItem
        {
            get
            {
                return cancelItem;
            }
            set
            {
                cancelItem = value;
                // As with DeleteItem, the handler is hooked here, and the value must not be null.
                cancelItem.Click += new EventHandler(CancelItem_Click);
            }
        }

        public string RowStatusPropertyName
        {
            get
            {
                return rowStatusPropertyName;
            }
            set
            {
                rowStatusPropertyName = value;
            }
        }

        /// <summary>
        /// Hiding the base property lets the setter hook CurrentChanged. The value must not be
        /// null, and its Current items must be DataRowView because the handlers cast to that type.
        /// </summary>
        public new BindingSource BindingSource
        {
            get
            {
                return base.BindingSource;
            }
            set
            {
                base.BindingSource = value;
                value.CurrentChanged += new EventHandler(BindSource_CurrentChanged);
            }
        }
        #endregion

        #region Event Handlers
        private void DeleteItem_Click(object sender, EventArgs e)
        {

        }

        private void CancelItem_Click(object sender, EventArgs e)
        {
            if (this.BindingSource.Current != null)
            {
                // CancelEdit undoes pending changes to the current item. If that leaves the list
                // empty and new rows are allowed, AddNew adds a fresh row so the navigator still
                // has a current row.
                this.BindingSource.CancelEdit();

                if (this.BindingSource.AllowNew && this.BindingSource.Count == 0)
                    this.BindingSource.AddNew();
            }
        }

        private void BindSource_CurrentChanged(object sender, EventArgs e)
        {
            if (this.DeleteItem != null)
            {
                // Deletion is disabled when there is no current item or the row is Detached, as a
                // newly added row is before it joins its table.
                if (this.BindingSource.Current == null || ((DataRowView)this.BindingSource.Current).Row.RowState == DataRowState.Detached)
                {
                    this.DeleteItem.Enabled = false;
                }
                else
                {
                    if (!String.IsNullOrEmpty(this.RowStatusPropertyName))
                    {
                        // Normal and Undefined allow deletion and Reserved forbids it. Any other
                        // status leaves the item's Enabled state as it was, so it keeps the
                        // previous row's setting.
                        switch (DataRowStatus.CurRowStatus(((DataRowView)this.BindingSource.Current).Row, this.RowStatusPropertyName))
                        {
                            case DataRowStatus.RowStatus.Normal:
                            case DataRowStatus.RowStatus.Undefined:
                                this.DeleteItem.Enabled = true;
                                break;
                            case DataRowStatus.RowStatus.Reserved:
                                this.DeleteItem.Enabled = false;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Without a status column, every attached row can be deleted.
                        this.DeleteItem.Enabled = true;
                    }
                }
            }

            if (this.CancelItem != null)
            {
                // Cancel is enabled when there is no current row or the current row is being
                // edited. Because this runs only when the current item changes, starting an edit
                // later does not update it.
                if (this.BindingSource.Current == null || ((DataRowView)this.BindingSource.Current).IsEdit)
                {
                    this.CancelItem.Enabled = true;
                }
                else
                    this.CancelItem.Enabled = false;
            }
        }

        #endregion

        /// <summary>
        /// Disposes this instance, releasing all child resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
