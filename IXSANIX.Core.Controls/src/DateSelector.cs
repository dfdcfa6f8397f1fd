/*
 * Lets the user pick a date range either with two linked date pickers or from a drop-down menu of
 * named ranges given as day offsets from today. AddDateRange registers each menu item both in the
 * context menu and as a row in dateRangeItems, keyed by the item's hash code, and
 * MenuItemDate_Click turns a row's offsets into concrete dates through SetDataRange. Picker edits
 * run the other way: each ValueChanged handler tightens the opposite picker's bound, and
 * InitSelectorTitle looks up which named range the current dates match, so the button label
 * follows manual edits. A 30-second timer reapplies the current item when the end picker's maximum
 * has fallen behind today.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using MultiLanguageLibrary;

namespace IXSANIX.Core.Controls
{
	public class DateSelector : UserControl
	{
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.ContextMenuStrip contextMenuStripDate;
		protected System.Windows.Forms.Timer timer1;
		public DropButton DropMenuButton;
		public System.Windows.Forms.Label labelTo;
		public System.Windows.Forms.Label SelectorTitle;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private DateTimePickerEx dateTimePickerEnd;
		private DateTimePickerEx dateTimePickerStart;

		/// <summary>
		/// One row per menu item: ItemCodeHash ties it to its ToolStripMenuItem, and ItemStart and
		/// ItemEnd are day offsets from today. A null offset makes the item disable both pickers;
		/// int.MaxValue on a side leaves that side unset, so SetDataRange rejects the pair and the
		/// pickers keep their dates.
		/// </summary>
		private setControls.DateSelectorItemsDataTable dateRangeItems = new setControls.DateSelectorItemsDataTable();
		private string defaultDropMenuButtonTitle = MultiLanguageSet.GetString("defaultDropMenuButtonTitle", "指定");
        /// <summary>
        /// Mirrors the button text after each InitSelectorTitle run and is shown on hover.
        /// </summary>
        private string toolTipMessage = "";

		//----------------------------------------public------------------------------------
		public DateSelector()
		{
			// InitializeComponent attaches the ValueChanged handlers, so SetDataRange below
			// already runs InitSelectorTitle if it changes a picker value.
			InitializeComponent();
            ChangeSkin();
			SetDataRange(DateTime.Now, DateTime.Now);			
			labelTo.Text = MultiLanguageSet.GetString("labelTo", "至");
			timer1.Start();
		}

		//设置属性
		public DateTime? StartDateTime
		{
			get
			{
				// A disabled picker means the current item has no fixed range, so the caller gets
				// null instead of the stale picker value.
				if (dateTimePickerStart.Enabled)
				{	
					return dateTimePickerStart.Value;
				}
				else
				{ 
					return null;
				}
			}

		}

		public DateTime? EndDateTime
		{
			get
			{
				if (dateTimePickerEnd.Enabled)
				{					
					// Widens to the last millisecond of the end day so callers can use an
					// inclusive upper bound; a value at 15:20 on some day returns 23:59:59.999 of
					// that day.
					return dateTimePickerEnd.Value.Date.AddDays(1).AddMilliseconds(-1);					
				}
				else
				{ 
					return null;
				}
			}

		}

		public DateTime? EndDate
		{
			get
			{
				if (dateTimePickerEnd.Enabled)
				{
					// Date only, unlike EndDateTime.
					return dateTimePickerEnd.Value.Date;
				}
				else
				{
					return null;
				}
			}
		}

		public DateTime MaxDate 
		{ 
			get
			{
				return dateTimePickerEnd.MaxDate;
			}

			set
			{
				// Only the end picker's maximum is stored; SetDataRange copies it to the start
				// picker before use, and the timer and MenuItemDate_Click compare it against
				// today.
				dateTimePickerEnd.MaxDate = value;
			}
		}

		public DateTime MinDate
		{
			get
			{
				return dateTimePickerStart.MinDate;
			}

			set
			{
				// The time part is stripped so the start picker can still hold a value at midnight
				// of that day, which is what SetDataRange assigns.
				dateTimePickerStart.MinDate = value.Date;
			}
		}

		public string CustomFormate
		{
			get
			{
				// Reads only the end picker; the setter keeps both pickers in step.
				return dateTimePickerEnd.CustomFormat;
			}

			set
			{
				dateTimePickerStart.Format = DateTimePickerFormat.Custom;
				dateTimePickerEnd.Format = DateTimePickerFormat.Custom;
				dateTimePickerEnd.CustomFormat = value;
				dateTimePickerStart.CustomFormat = value;
			}
		}

		public string Title
		{
			get
			{
				return this.SelectorTitle.Text;
			}

			set
			{
				this.SelectorTitle.Text = value;
			}
		}

		public string DefaultButtonTitle
		{
			get
			{
				return defaultDropMenuButtonTitle;
			}

			set
			{
				defaultDropMenuButtonTitle = value;
			}
		}

		public string CurrentItem
		{
			get
			{
				return DropMenuButton.Text;
			}

			set
			{
				if (!string.IsNullOrEmpty(value))
				{
                    // Searches by Name, which AddDateRange sets equal to the item's text, so the
                    // button text read by the getter round-trips; an unknown name does nothing.
                    ToolStripItem[] items = contextMenuStripDate.Items.Find(value, true);
                    if (items.Length >= 1)
                    {
                        MenuItemDate_Click(items[0], null);
                    }
				}
			}
		}


		//----------------------------------------private------------------------------------
		private int? StartDays
		{
			get
			{
				if (StartDateTime != null)
				{
					// Start offset from today in days, e.g. -7 for a week ago. It is kept only if
					// some row has that ItemStart, compared as strings; otherwise int.MaxValue
					// marks it as matching no item.
					int res = (StartDateTime.Value - DateTime.Now.Date).Days;
					ArrayList itemCodeList = new ArrayList();
					for (int i = 0; i < dateRangeItems.Rows.Count; i++)
					{
						itemCodeList.Add(dateRangeItems[i][dateRangeItems.ItemStartColumn].ToString());
					}
					if (!itemCodeList.Contains(res.ToString()))
					{
						return int.MaxValue;
					}
					else
					{
						return res;
					}
				}
				else
				{
					return null;
				}
			}
		}

		private int? EndDays
		{
			get
			{
				if (EndDateTime != null)
				{
					// Offset from today to the end day; the end-of-day time from EndDateTime is
					// dropped first.
					return (EndDateTime.Value.Date - DateTime.Now.Date).Days;					
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Registers a named range whose start and end are day offsets from today; null for either
		/// makes the item disable both pickers. With defaultValue set, the name becomes the
		/// fallback title and the item is applied at once.
		/// </summary>
		public void AddDateRange(string name, int? start, int? end, bool defaultValue)
		{
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = name;
            item.Name = name;
            item.Click += new EventHandler(MenuItemDate_Click);
			contextMenuStripDate.Items.Add(item);            

			setControls.DateSelectorItemsRow row = dateRangeItems.NewDateSelectorItemsRow();
            // MenuItemDate_Click finds the row again by the sender's hash code, so this key must
            // come from the same object later raised as sender.
            row.ItemCodeHash = item.GetHashCode();
			row.ItemName = name;
			if (start.HasValue)
			{
				row.ItemStart = start.Value;
			}
			if (end.HasValue)
			{
				row.ItemEnd = end.Value;
			}
			dateRangeItems.AddDateSelectorItemsRow(row);

			if (defaultValue)
			{
				this.DefaultButtonTitle = name;
                MenuItemDate_Click(item, null);
			}
		}

		public bool SetDataRange(DateTime? start, DateTime? end)
		{
			// Rejects a missing side, a reversed range, or one outside the current outer bounds,
			// leaving the pickers unchanged and returning false.
			if (end != null && start != null && start.Value <= end.Value && start.Value >= dateTimePickerStart.MinDate && end.Value <= dateTimePickerEnd.MaxDate)
			{
				// Relax the inner bounds to the outer ones first; otherwise the previous range's
				// bounds could reject the new values.
				dateTimePickerEnd.MinDate = dateTimePickerStart.MinDate;
				dateTimePickerStart.MaxDate = dateTimePickerEnd.MaxDate;
				// The chained assignment sets the start picker's maximum before the end value, so
				// the pair stays ordered; both values are truncated to whole days.
				dateTimePickerEnd.Value = dateTimePickerStart.MaxDate = end.Value.Date;
				dateTimePickerStart.Value = dateTimePickerEnd.MinDate = start.Value.Date;
				return true;
			}
			else
			{
				return false;
			}
		}

		//菜单项的点击事件
        private void MenuItemDate_Click(object sender, EventArgs e)
		{
            setControls.DateSelectorItemsRow row = dateRangeItems.FindByItemCodeHash(sender.GetHashCode());
			DateTime ts = DateTime.Now.Date;
			DateTime? start = null;
			DateTime? end = null;
            // Lets a range ending today fit when the end maximum is older than today; the timer
            // relies on this to roll ranges forward after midnight.
            if (dateTimePickerEnd.MaxDate.Date < DateTime.Today)
            {
                dateTimePickerEnd.MaxDate = DateTime.Now;
            }
            
           
            // Either offset null: both pickers are disabled, so StartDateTime and EndDateTime
            // return null.
            if (row.IsItemEndNull() || row.IsItemStartNull())
            {
                dateTimePickerEnd.Enabled = false;
                dateTimePickerStart.Enabled = false;
            }
            else
            {
                dateTimePickerStart.Enabled = true;
                if (row.ItemStart != int.MaxValue)
                {
                    // E.g. ItemStart -6 and ItemEnd 0 give the last seven days ending today.
                    start = ts.AddDays(row.ItemStart);
                }
                dateTimePickerEnd.Enabled = true;
                if (row.ItemEnd != int.MaxValue)
                {
                    end = ts.AddDays(row.ItemEnd);
                }

                // When either side stayed null through the int.MaxValue sentinel, this returns
                // false and the now enabled pickers keep their present dates.
                SetDataRange(start, end);
            }
            DropMenuButton.Text = sender.ToString();
		}
		/// <summary>
        /// 适应时间
        /// </summary>
        //设置初始值和时间控制串联
		private void DateTimePickerEnd_ValueChanged(object sender, EventArgs e)
		{
			// Keeps start at or before end; together with the start handler this holds start <=
			// end during manual edits.
			dateTimePickerStart.MaxDate = dateTimePickerEnd.Value;			
			InitSelectorTitle();
		}

		private void DateTimePickerStart_ValueChanged(object sender, EventArgs e)
		{
			dateTimePickerEnd.MinDate = dateTimePickerStart.Value;
			
			InitSelectorTitle();
		}

		//如果日期发生变化，导致和当前时间节点不符合，那么把时间标志抹掉
		private void InitSelectorTitle()
		{
			// The filter compares ItemStart against a number chosen below, to find which named
			// range the current dates represent.
			string str = dateRangeItems.ItemStartColumn.ColumnName + "={0}  ";
			
			StringBuilder stringFilter = new StringBuilder();
			if (StartDays != null && EndDays != null)
			{
				if (int.MaxValue == StartDays.Value )
				{
					stringFilter.AppendFormat(str, StartDays.Value);
				}
				else
				{               
					// Span as a non-positive day count, start minus end. When the end is today it
					// equals the start offset, so a -6..0 item is matched by its ItemStart of -6.
					int currentDateDays = (StartDateTime.Value.Date - EndDateTime.Value.Date).Days;
					int startDate = (StartDateTime.Value.Date - DateTime.Now.Date).Days;

					// A single-day range not on today matches no offset item and is routed to the
					// int.MaxValue row instead.
					if (startDate != 0 && currentDateDays == 0)
					{
						stringFilter.AppendFormat(str, int.MaxValue);
					}
					else
					{
						stringFilter.AppendFormat(str, currentDateDays);
					}
				}
			}
			else
			{ 
				// Reached when a picker is disabled.
				stringFilter.AppendFormat(str, "null");
			}
			
			DataRow[] rows = dateRangeItems.Select(stringFilter.ToString());
			if (rows.Length >= 1)
			{
				setControls.DateSelectorItemsRow row = rows[0] as setControls.DateSelectorItemsRow;
				DropMenuButton.Text = row.ItemName;
			}
			else if (StartDays == null || int.MaxValue == StartDays.Value)
			{				
				DropMenuButton.Text = DefaultButtonTitle;				
			}
			else
			{
				// The dates fit no named range, so the label falls back to the row whose ItemStart
				// is int.MaxValue, if one exists. The RowFilter stays set on DefaultView; Select
				// and row indexing elsewhere ignore the view.
				DataView dataView = dateRangeItems.DefaultView;
				dataView.RowFilter = dateRangeItems.ItemStartColumn.ColumnName + "='" + int.MaxValue + "'";
				if (dataView != null && dataView.ToTable() != null && dataView.ToTable().Rows.Count > 0)
				{
					DropMenuButton.Text = dataView.ToTable().Rows[0][dateRangeItems.ItemNameColumn].ToString();
				}
				else
				{
					
					DropMenuButton.Text = DefaultButtonTitle;
				}
            }
            toolTipMessage = DropMenuButton.Text;
		}       

		private void timer1_Tick(object sender, EventArgs e)
		{
            if (dateTimePickerEnd.MaxDate.Date < DateTime.Today)
            {
                 // Re-applies the item named on the button through CurrentItem, which runs
                 // MenuItemDate_Click, lifts MaxDate to now and recomputes the relative dates for
                 // the new day.
                 CurrentItem = DropMenuButton.Text;                
            }
		}
         
        private void ChangeSkin()
        {
			// Without a skin instance, the designer layout and resources are kept.
			if(Skin.ControlsSkin.GetInstance != null)
			{
				DropMenuButton.DropDownMenuStrip.Font = Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;
				DropMenuButton.IsPaintImage = true;
				DropMenuButton.Size = new Size(98, 28);
				DropMenuButton.NormalImage = Skin.ControlsSkin.GetInstance.BtnSkin.NormalImage;
				DropMenuButton.FocusImage =  Skin.ControlsSkin.GetInstance.BtnSkin.NormalFocusImage;
				DropMenuButton.BackgroundColor = Skin.ControlsSkin.GetInstance.CommonSkin.SearchPancelTabBG;
				DropMenuButton.ForegroundColor = Skin.ControlsSkin.GetInstance.BtnSkin.TextColor;
				SelectorTitle.AutoSize = false;
				SelectorTitle.Size = new Size(120, 32);				
				labelTo.Size = new Size(22, 19);
				this.BackColor = Skin.ControlsSkin.GetInstance.CommonSkin.SearchPancelTabBG;
			}
        }

        public string ToolTipMessage
        {
            get
            {
                return toolTipMessage;
            }
            set
            {
                toolTipMessage = value;
            }
        }

        public void ChangePosition()
        {
        }

        private void DropMenuButton_MouseHover(object sender, EventArgs e)
        {
            // Uses toolTipMessage, which InitSelectorTitle keeps equal to the button text unless
            // ToolTipMessage is set afterward.
            System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();
            tip.SetToolTip(DropMenuButton, toolTipMessage);
            tip.ShowAlways = true; 
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Puts the title and drop button in the top row and the start picker, the 'to' label and
		/// the end picker below. It links the drop button to the date menu, sets the timer interval
		/// to 30 seconds, and attaches the picker ValueChanged handlers after their initial values
		/// are set.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateSelector));
			this.contextMenuStripDate = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.labelTo = new System.Windows.Forms.Label();
			this.SelectorTitle = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.DropMenuButton = new DropButton();
			this.dateTimePickerStart = new DateTimePickerEx();
			this.dateTimePickerEnd = new DateTimePickerEx();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStripDate
			// 
			this.contextMenuStripDate.Name = "contextMenuStrip_date";
			this.contextMenuStripDate.ShowImageMargin = false;
			resources.ApplyResources(this.contextMenuStripDate, "contextMenuStripDate");
			// 
			// labelTo
			// 
			resources.ApplyResources(this.labelTo, "labelTo");
			this.labelTo.Name = "labelTo";
			// 
			// SelectorTitle
			// 
			resources.ApplyResources(this.SelectorTitle, "SelectorTitle");
			this.SelectorTitle.Name = "SelectorTitle";
			// 
			// timer1
			// 
			this.timer1.Interval = 30000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.SelectorTitle, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.DropMenuButton, 1, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.labelTo, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.dateTimePickerStart, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.dateTimePickerEnd, 2, 0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// DropMenuButton
			// 
			resources.ApplyResources(this.DropMenuButton, "DropMenuButton");
			this.DropMenuButton.AutoChecked = false;
			this.DropMenuButton.AutoEllipsis = true;
			this.DropMenuButton.BackgroundColor = System.Drawing.Color.Empty;
			this.DropMenuButton.DropDownMenuStrip = this.contextMenuStripDate;
			this.DropMenuButton.FocusImage = null;
			this.DropMenuButton.ForegroundColor = System.Drawing.Color.Empty;
			this.DropMenuButton.IsPaintImage = false;
			this.DropMenuButton.Name = "DropMenuButton";
			this.DropMenuButton.NormalImage = null;
			this.DropMenuButton.MouseHover += new System.EventHandler(this.DropMenuButton_MouseHover);
			// 
			// dateTimePickerStart
			// 
			resources.ApplyResources(this.dateTimePickerStart, "dateTimePickerStart");
			this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerStart.Name = "dateTimePickerStart";
			this.dateTimePickerStart.Value = new System.DateTime(2014, 11, 26, 11, 15, 33, 925);
			this.dateTimePickerStart.ValueChanged += new System.EventHandler(this.DateTimePickerStart_ValueChanged);
			// 
			// dateTimePickerEnd
			// 
			resources.ApplyResources(this.dateTimePickerEnd, "dateTimePickerEnd");
			this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerEnd.Name = "dateTimePickerEnd";
			this.dateTimePickerEnd.Value = new System.DateTime(2014, 11, 26, 11, 15, 33, 925);
			this.dateTimePickerEnd.ValueChanged += new System.EventHandler(this.DateTimePickerEnd_ValueChanged);
			// 
			// DateSelector
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tableLayoutPanel1);
			resources.ApplyResources(this, "$this");
			this.Name = "DateSelector";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
