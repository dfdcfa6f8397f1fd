/*
 * Drives a pager in which four picture-box buttons and a numeric text box move the current page
 * within 1 to TotalPageNumber. Every successful move ends in GoPageButton_Click, which parses the
 * page from the text box into curPageNumber, sets which buttons are enabled and raises PageTurned
 * so the host can load that page. The total is held only as the text of TotalPageNumberLabel, so
 * TotalPageNumber must be set before CurPageNumber or any navigation. Its setter also gives the
 * text box its valid range. DataRecords only shows a record count and does not affect paging.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MultiLanguageLibrary;

namespace IXSANIX.Core.Controls
{
    /// <summary>
    /// 翻页控件。
    /// </summary>
    public partial class TurnPageControl : System.Windows.Forms.UserControl
    {
        public TurnPageControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Both labels stay empty until TotalPageNumber and DataRecords fill them.
            lbl_Pages.Text = "";
            lbl_Records.Text = "";
        }
		 //委托事件			
        private event System.EventHandler PageTurning;
        /// <summary>
        /// 翻页后触发的事件
        /// </summary>
        public event System.EventHandler PageTurned
        {
            // Subscribers are stored on the private PageTurning delegate, which GoPageButton_Click
            // raises.
            add { PageTurning += value; }
            remove { this.PageTurning -= value; }	
        }
		

          //一些私有变量
        int totalrecords;
        /// <summary>
        /// Starts at 1. Only GoPageButton_Click changes it, from the text box's parsed text; the
        /// CurPageNumber setter never assigns it directly.
        /// </summary>
        private int curPageNumber = 1;
		
		//定义一些属性
        public int TotalPageNumber
	    { 
	        // The total is parsed back from the label text, so reading it before the setter has
	        // stored a number depends on the label's resource text; Convert.ToInt32 throws on
	        // non-numeric text.
	        get  { return Convert.ToInt32(TotalPageNumberLabel.Text) ; } 
	        set 
	        {
			    // A total of zero or less is ignored, leaving the labels, the range and the
			    // buttons unchanged.
			    if (value > 0)
			    {
			        // With a single page all four buttons are disabled and switched to their _2
			        // images. Otherwise all four are enabled with _1 images, and the CurPageNumber
			        // setter narrows this later.
			        if (value == 1)
			        {
			            this.LastPageButton.Enabled = false;
			            this.NextPageButton.Enabled = false;
			            this.LastPageButton.BackgroundImage =((System.Drawing.Image)(IXSANIX.Core.Controls.Properties.Resources.lastpage_2));
			            this.NextPageButton.BackgroundImage = ((System.Drawing.Image)(IXSANIX.Core.Controls.Properties.Resources.next_2));
			            this.PrePageButton.Enabled = false;
			            this.FirstPageButton.Enabled = false;
			            this.PrePageButton.BackgroundImage = ((System.Drawing.Image)(IXSANIX.Core.Controls.Properties.Resources.preview_2));
			            this.FirstPageButton.BackgroundImage = ((System.Drawing.Image)(IXSANIX.Core.Controls.Properties.Resources.first_2));
			        }
			        else
			        {
			            this.LastPageButton.Enabled = true;
			            this.NextPageButton.Enabled = true;
			            this.LastPageButton.BackgroundImage = ((System.Drawing.Image)(IXSANIX.Core.Controls.Properties.Resources.lastpage_1));
			            this.NextPageButton.BackgroundImage = ((System.Drawing.Image)(IXSANIX.Core.Controls.Properties.Resources.next_1));
			            this.PrePageButton.Enabled = true;
			            this.FirstPageButton.Enabled = true;
			            this.PrePageButton.BackgroundImage = ((System.Drawing.Image)(IXSANIX.Core.Controls.Properties.Resources.preview_1));
			            this.FirstPageButton.BackgroundImage = ((System.Drawing.Image)(IXSANIX.Core.Controls.Properties.Resources.first_1));
			        }
			        string strFormat = MultiLanguageSet.GetString("lbl_Pages", "第{0}页");
			        // Uses curPageNumber as it stands: page 2 with a new total of 5 gives the {0}
			        // argument "2/5".
			        lbl_Pages.Text = string.Format(strFormat, curPageNumber.ToString() + "/" + value.ToString());
			        this.TotalPageNumberLabel.Text = value.ToString();
                    // Sets the range the page box accepts, e.g. "1-5", which IsTextValid checks
                    // and the tooltip describes.
                    this.CurPageNumberTextBox.PatternString = "1-" + value.ToString();
                    this.CurPageNumberTextBox.TooltipMessage = string.Format(MultiLanguageSet.GetString("InputCharacterRange3","请输入{0}至{1}间的数字"),"1", value.ToString());
			    }
	        }
        }

	    /// <summary>
	    /// 总记录数
	    /// </summary>
	    public int DataRecords
	    {
	        get { return totalrecords; }
	        set
	        {
	            // A count of 0 or 1 hides the label. The value is stored in either case.
	            if (value > 1)
	            {
	                lbl_Records.Visible = true;
	                string strFotmat = MultiLanguageSet.GetString("lbl_Records", " 总共{0}条记录");
	                lbl_Records.Text = string.Format(strFotmat, value.ToString());
	            }
	            else
	            {
	                lbl_Records.Visible = false;
	            }

	            totalrecords = value;
	        }
	    }

	    public int CurPageNumber
        {
	        get {return (curPageNumber);}
	        set
	        { 
			    // Button states depend on position: the first page disables Previous and First,
			    // the last page disables Next and Last, and any page between enables all four.
			    // Page 1 is tested before the last-page case.
			    if (value == 1)
			    {
	                this.LastPageButton.Enabled = true;
                    this.NextPageButton.Enabled = true;
			        this.LastPageButton.BackgroundImage = ((System.Drawing.Image)(IXSANIX.Core.Controls.Properties.Resources.lastpage_1));
                    this.NextPageButton.BackgroundImage = ((System.Drawing.Image)(IXSANIX.Core.Controls.Properties.Resources.next_1));
                    this.PrePageButton.Enabled = false;
                    this.FirstPageButton.Enabled = false;
			        this.PrePageButton.BackgroundImage = ((System.Drawing.Image)(IXSANIX.Core.Controls.Properties.Resources.preview_2));
			        this.FirstPageButton.BackgroundImage = ((System.Drawing.Image)(IXSANIX.Core.Controls.Properties.Resources.first_2));
			    }
			    else if (value == this.TotalPageNumber)
			    {
			        this.LastPageButton.Enabled = false;
			        this.NextPageButton.Enabled = false;
			        this.LastPageButton.BackgroundImage = ((System.Drawing.Image)(IXSANIX.Core.Controls.Properties.Resources.lastpage_2));
			        this.NextPageButton.BackgroundImage = ((System.Drawing.Image)(IXSANIX.Core.Controls.Properties.Resources.next_2));
			        this.PrePageButton.Enabled = true;
			        this.FirstPageButton.Enabled = true;
			        this.PrePageButton.BackgroundImage = ((System.Drawing.Image)(IXSANIX.Core.Controls.Properties.Resources.preview_1));
			        this.FirstPageButton.BackgroundImage = ((System.Drawing.Image)(IXSANIX.Core.Controls.Properties.Resources.first_1));
			    }
			    else
			    {
			        this.LastPageButton.Enabled = true;
			        this.NextPageButton.Enabled = true;
			        this.LastPageButton.BackgroundImage = ((System.Drawing.Image)(IXSANIX.Core.Controls.Properties.Resources.lastpage_1));
			        this.NextPageButton.BackgroundImage = ((System.Drawing.Image)(IXSANIX.Core.Controls.Properties.Resources.next_1));
			        this.PrePageButton.Enabled = true;
			        this.FirstPageButton.Enabled = true;
			        this.PrePageButton.BackgroundImage = ((System.Drawing.Image)(IXSANIX.Core.Controls.Properties.Resources.preview_1));
			        this.FirstPageButton.BackgroundImage = ((System.Drawing.Image)(IXSANIX.Core.Controls.Properties.Resources.first_1));
			    }
			    string strFormat = MultiLanguageSet.GetString("lbl_Pages", " 第{0}页");
			    lbl_Pages.Text = string.Format(strFormat, value.ToString() + "/" + this.TotalPageNumber.ToString());

                // The new page reaches curPageNumber only through the text box. If the text passes
                // the 1-N check, GoPageButton_Click parses it and raises PageTurned with null
                // EventArgs. Otherwise the box is reset to the unchanged current page, so 7 with a
                // total of 5 is rejected. The labels and images above are updated in both cases.
                this.CurPageNumberTextBox.Text = value.ToString();
                if (this.CurPageNumberTextBox.IsTextValid())
                {
                    GoPageButton_Click(this, null);
                }
                else
                {
                    this.CurPageNumberTextBox.Text = CurPageNumber.ToString();
                }
                this.CurPageNumberTextBox.Refresh();
	        }
        }

	    public void RefreshCurrentList()
	    {
	        EventArgs e=new EventArgs();
            // Re-raises PageTurned for the current page, for example to reload it after data
            // changes. An invalid box is first restored to curPageNumber so that the parse
            // succeeds.
            if (!this.CurPageNumberTextBox.IsTextValid())
            {
                this.CurPageNumberTextBox.Text = curPageNumber.ToString();
            }
            GoPageButton_Click(this,e);
	    }

        private void GoPageButton_Click(object sender, System.EventArgs e)
        {
            // When a user clicks, the TextChanged handler has kept this button enabled only while
            // the text is valid.
            curPageNumber = Convert.ToInt32(this.CurPageNumberTextBox.Text);

            // Only Enabled is reset here, not the images. All four buttons are enabled, then at
            // most one pair is disabled: Next and Last at or beyond the total, otherwise Previous
            // and First at or below 1.
            this.PrePageButton.Enabled = this.FirstPageButton.Enabled = this.NextPageButton.Enabled = this.LastPageButton.Enabled = true;
            if (this.CurPageNumber >= this.TotalPageNumber)
            {
                this.NextPageButton.Enabled = this.LastPageButton.Enabled = false;
            }
            else if (this.CurPageNumber <= 1)
            {
                this.PrePageButton.Enabled = this.FirstPageButton.Enabled = false;
            }

            // Passes on whatever EventArgs the caller gave, which is null when the call comes from
            // the CurPageNumber setter.
            if (PageTurning != null)
            {
                PageTurning(this, e);
            }
        }

        private void FirstPageButton_Click(object sender, System.EventArgs e)
        {
            this.CurPageNumber = 1;
        }

        private void PrePageButton_Click(object sender, System.EventArgs e)
        {
            // The step goes through the CurPageNumber setter, which validates, updates the labels
            // and raises PageTurned. At the first page nothing happens.
            if (this.CurPageNumber > 1)
            {
                this.CurPageNumber--;
            }
        }

        private void NextPageButton_Click(object sender, System.EventArgs e)
        {
            // At the last page nothing happens; otherwise the setter moves one page forward.
            if (this.CurPageNumber < this.TotalPageNumber)
            {
                this.CurPageNumber++;
            }
        }

        private void LastPageButton_Click(object sender, System.EventArgs e)
        {
            // The total is read back from the label.
            this.CurPageNumber = this.TotalPageNumber;
        }

        private void CurPageNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            // Keeps Go clickable only while the box holds a page inside the current range.
            if (this.CurPageNumberTextBox.IsTextValid())
            {
                this.GoPageButton.Enabled = true;
            }
            else
            {
                this.GoPageButton.Enabled = false;
            }
        }
    }
}
