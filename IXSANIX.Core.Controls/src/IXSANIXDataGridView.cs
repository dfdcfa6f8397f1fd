/*
 * Extends the WinForms DataGridView with skinned column headers, striped rows, a border and
 * per-column layout kept in an ApplicationSettingsBase. Header cells are painted by hand with a
 * gradient or a tiled skin image, the header text and a sort triangle whose direction comes from
 * static strings shared by every instance and picked by DataFlag. A right click on a header
 * rebuilds a menu that toggles column visibility, and a left click flips per-column "_Sort"
 * entries in the settings. LoadColumnsSettings restores visibility, width and order from "<column
 * name>_Settings" entries, and SaveColumnsSettings writes them back; it runs when the window
 * handle is destroyed. The Settings property must be set first, because while it is null no layout
 * or sort state is read or written.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Configuration;
using System.Xml;
using IXSANIX.Core.Skin;
using MultiLanguageLibrary;

namespace IXSANIX.Core.Controls
{
    #region IXSANIXDataGridView类
    /// <summary>
    /// Construction order matters: the designer part creates the header menu and wires the
    /// header-click and rows-added handlers, then the skin is applied, then the painting, binding
    /// and teardown handlers are attached.
    /// </summary>
    public class IXSANIXDataGridView : DataGridView
    {
        /// <summary>
        /// InitializeComponent must run first, because it creates contextMenuStrip_header, which
        /// the header-click handler fills on every right click.
        /// </summary>
        public IXSANIXDataGridView()
        {
            InitializeComponent();

            #region	换肤

            // The skin is read once here; ChangeSkin is private and is called nowhere else in this
            // class.
            this.ChangeSkin();

            #endregion

            this.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(IXSANIXDataGridView_DataBindingComplete);
            this.CellPainting += new DataGridViewCellPaintingEventHandler(IXSANIXDataGridView_CellPainting);
            // Tying the save to HandleDestroyed stores the column layout when the hosting window
            // goes away; with no Settings assigned the save does nothing.
            this.HandleDestroyed += new EventHandler(IXSANIXDataGridView_HandleDestroyed);
        }

        #region 皮肤
        /// <summary>
        /// When no skin instance exists, the field defaults stay in force: gradient headers, dark
        /// grey header text, white and light-grey rows and a blue-grey border.
        /// </summary>
        private void ChangeSkin()
        {
            if (ControlsSkin.GetInstance != null)
            {
                this.IsPaintImage = true;
                // Switching IsPaintImage on makes CellPainting fill every header cell with this
                // texture and draw the header text in HeaderFontColor.
                this.ImageBrush = new TextureBrush(ControlsSkin.GetInstance.DgvSkin.HeaderImage);
                this.HeaderFontColor = ControlsSkin.GetInstance.DgvSkin.HeaderTextColor;
                // Tiling repeats the header image across header cells wider or taller than the
                // image itself.
                this.ImageBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
                this.BorderColor = ControlsSkin.GetInstance.DgvSkin.BorderColor;
                this.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                // RowColor1 takes the skin's EventRowsColor and RowColor2 its OddRowsColor;
                // DataBindingComplete gives RowColor2 to rows 0, 2, 4 and so on.
                this.RowColor1 = ControlsSkin.GetInstance.DgvSkin.EventRowsColor;
                this.RowColor2 = ControlsSkin.GetInstance.DgvSkin.OddRowsColor;
                this.BackgroundColor = Color.FromArgb(240, 240, 240);
            }
        }

        #endregion

        /// <summary>
        /// Appended to a column name to build its layout key, e.g. column "cellName" is stored
        /// under "cellName_Settings".
        /// </summary>
        private const string NEWPROPERTYNAMESUFFIX = "_Settings";
        /// <summary>
        /// Becomes true only when ChangeSkin finds a skin; it chooses between the image fill and
        /// the gradient fill, and between the skin text colour and dark grey.
        /// </summary>
        private bool IsPaintImage = false;
        private Color HeaderFontColor = Color.White;
        private TextureBrush ImageBrush;
        /// <summary>
        /// Colour of the one-pixel frame that OnPaint draws around the whole control.
        /// </summary>
        private Color BorderColor = Color.FromArgb(63, 92, 125);
        /// <summary>
        /// Defaults to true; when false, the header mouse-click handler does nothing at all, so
        /// there is neither a column menu nor any sort bookkeeping.
        /// </summary>
        private bool isShowColumnHeader = true;

        void IXSANIXDataGridView_HandleDestroyed(object sender, EventArgs e)
        {
            this.SaveColumnsSettings();
        }

        /// <summary>
        /// Default stripe colours, used when no skin is present; ChangeSkin replaces both.
        /// </summary>
        private Color RowColor1 = Color.White;
        private Color RowColor2 = Color.FromArgb(233, 233, 233);
        /// <summary>
        /// Names a column whose value RowsAdded reads to decide whether a newly added row is
        /// editable; empty or unknown names turn that check off.
        /// </summary>
        public string rowStatusPropertyName;
        public string RowStatusPropertyName
        {
            get { return rowStatusPropertyName; }
            set { rowStatusPropertyName = value; }
        }
        /// <summary>
        /// Store for both the column layout strings and the "_Sort" flags; null turns off loading,
        /// saving and sort toggling.
        /// </summary>
        private ApplicationSettingsBase settings;
        #region 图片和表头等级设置

        /// <summary>
        /// These sort strings are static, so they are shared by every grid in the process;
        /// CellPainting reads one of them, chosen by DataFlag.
        /// </summary>
        private static string examListSort;

        public static string ExamListSort
        {
            get { return examListSort; }
            set { examListSort = value; }
        }
        private static string examAllListSort_check;

        public static string ExamAllListSort_check
        {
            get { return examAllListSort_check; }
            set { examAllListSort_check = value; }
        }
        /// <summary>
        /// Chooses which static sort string CellPainting uses: 1, 2, 3, 4, 5, 6 and 7 each map to
        /// one string, and any other value keeps the default "asc".
        /// </summary>
        private static int dataFlag; 

        public static int DataFlag
        {
            get { return dataFlag; }
            set { dataFlag = value; }
        }
        private static string examAllListSort_patient;

        public static string ExamAllListSort_patient
        {
            get { return examAllListSort_patient; }
            set { examAllListSort_patient = value; }
        }

        private static string examAllListSort_patientExam;

        public static string ExamAllListSort_patientExam
        {
            get { return examAllListSort_patientExam; }
            set { examAllListSort_patientExam = value; }
        }
        private static string examRegisterList;

        public static string ExamRegisterList
        {
            get { return examRegisterList; }
            set { examRegisterList = value; }
        }
        private static string examConsultation;

        public static string ExamConsultation
        {
            get { return examConsultation; }
            set { examConsultation = value; }
        }
        private static string dataCollection;

        public static string DataCollection
        {
            get { return dataCollection; }
            set { dataCollection = value; }
        }

        public static string Skin;

        /// <summary>
        /// Each of these flags starts out false, so the columns they govern stay out of the header
        /// menu until the caller sets the flag.
        /// </summary>
        private bool isShowColumnReason;

        public bool IsShowColumnReason
        {
            get { return isShowColumnReason; }
            set { isShowColumnReason = value; }
        }

        private bool isShowColumnDisableTime;

        public bool IsShowColumnDisableTime
        {
            get { return isShowColumnDisableTime; }
            set { isShowColumnDisableTime = value; }
        }

        private bool isShowColumnDisableDoctor;

        public bool IsShowColumnDisableDoctor
        {
            get { return isShowColumnDisableDoctor; }
            set { isShowColumnDisableDoctor = value; }
        }
        private bool isShowConsultationStatus;

        public bool IsShowConsultationStatus
        {
            get { return isShowConsultationStatus; }
            set { isShowConsultationStatus = value; }
        }
        private bool isShowSerialNo;

        public bool IsShowSerialNo
        {
            get { return isShowSerialNo; }
            set { isShowSerialNo = value; }
        }

        /// <summary>
        /// Setting this to false also stops left clicks from changing the "_Sort" settings, because
        /// the whole click handler is gated on it.
        /// </summary>
        public bool IsShowColumnHeader
        {
            get { return isShowColumnHeader; }
            set { isShowColumnHeader = value; }
        }

        private bool isShowCellmeasure;
        public bool IsShowCellmeasure
        {
            get { return isShowCellmeasure; }
            set { isShowCellmeasure = value; }
        }

        #endregion
        /// <summary>
        /// 绘制表头
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IXSANIXDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only header-row cells are drawn here; data cells keep e.Handled false and are
            // painted by the base grid.
            if (e.RowIndex == -1)
            {
                //绘制列表头，设置画笔
                LinearGradientBrush linebrush = new LinearGradientBrush(e.CellBounds, 
                                            Color.FromArgb(205, 205, 205),
                                            Color.FromArgb(190, 190, 190), LinearGradientMode.Vertical);
                // The cell is split into an upper half and a lower part that overlaps it by one
                // pixel, e.g. Y=0 and height 23 gives an upper band 0..10 (height 11) and a lower
                // band starting at 10 with height 13, which leaves no seam between the two
                // gradients.
                Rectangle bounds = e.CellBounds;
                bounds.Height = bounds.Height / 2;
                LinearGradientBrush upbrush = new LinearGradientBrush(bounds, Color.FromArgb(205, 205, 205), Color.FromArgb(169, 169, 169), LinearGradientMode.Vertical);
                Rectangle bounds1 = e.CellBounds;
                bounds1.Height = e.CellBounds.Height - bounds.Height + 1;
                bounds1.Y = bounds.Y + bounds.Height - 1;
                LinearGradientBrush dwnbrush = new LinearGradientBrush(bounds1, Color.FromArgb(169, 169, 169),
                                                                        Color.FromArgb(190, 190, 190), LinearGradientMode.Vertical);
                using (linebrush)
                {
                    if (this.IsPaintImage)
                    {
                        // With a skin, the tiled header image replaces the three gradient fills.
                        e.Graphics.FillRectangle(this.ImageBrush, e.CellBounds);
                    }
                    else
                    {
                        // Without a skin, a full-height gradient is laid down first and then the
                        // two half gradients are painted over it, darkening toward the middle of
                        // the cell.
                        e.Graphics.FillRectangle(linebrush, e.CellBounds);
                        e.Graphics.FillRectangle(upbrush, bounds);
                        e.Graphics.FillRectangle(dwnbrush, bounds1);
                    }
                    SolidBrush edgeBrush = new SolidBrush(Color.FromArgb(240, 240, 240));
                    Pen edgePen = new Pen(edgeBrush);
                    Rectangle bb = e.CellBounds;
                    bb.Width -= 1;
                    // Draws a light vertical separator one pixel left of the cell, inset 5 pixels
                    // from the top and bottom; a cell 23 high gets a 13-pixel line.
                    e.Graphics.DrawLine(edgePen, bb.Left - 1, bb.Top + 5, bb.Left - 1, bb.Bottom - 5);
                    //定义列表头的字体格式

                    Font fonttext = this.Font;
                    // The font is copied from the grid font with the same style, so header text
                    // keeps the grid's face and size.
                    fonttext = new Font(this.Font, this.Font.Style);
                    Rectangle strBounds = e.CellBounds;
                    Brush textBrush = new SolidBrush(Color.FromArgb(51, 51, 51));
                    // Text is dark grey by default and switches to the skin colour only on
                    // image-painted headers, so it stays readable on the image.
                    if (this.IsPaintImage)
                    {
                        textBrush = new SolidBrush(this.HeaderFontColor);
                    }
                    // The header text is centred both ways and cut with an ellipsis when it is
                    // wider than the cell.
                    string headText = Columns[e.ColumnIndex].HeaderText;
                    StringFormat strFormat = new StringFormat();
                    strFormat.Alignment = StringAlignment.Center;
                    strFormat.LineAlignment = StringAlignment.Center;
                    strFormat.Trimming = StringTrimming.EllipsisCharacter;
                    e.Graphics.DrawString(headText, fonttext,
                                textBrush, strBounds, strFormat);

                    //定义列表头的排序样式
                    string sortStyle = "asc";
                    // One sort direction applies to the whole grid, not to each column, so every
                    // column that shows an arrow shows the same direction.
                    if (DataFlag == 3)
                    {
                        sortStyle = ExamListSort;
                    }
                    else if (DataFlag == 1)
                    {
                        sortStyle = dataCollection;
                    }
                    else if (DataFlag == 7)
                    {
                        sortStyle = examConsultation;
                    }
                    else if (DataFlag == 2)
                    {
                        sortStyle = examRegisterList;
                    }
                    else if(DataFlag==4)
                    {
                        sortStyle = ExamAllListSort_check;
                    }
                    else if (DataFlag == 5)
                    {
                        sortStyle = ExamAllListSort_patient;
                    }
                    else if (DataFlag == 6)
                    {
                        sortStyle = ExamAllListSort_patientExam;
                    }
                    //绘制表头的排序箭头
                    Point[] pt = new Point[3];
                    // The arrow is 5 pixels shorter than the text and centred, then moved down 2
                    // pixels, e.g. text 17 high in a cell at Top 0 and 23 high gives arrowHeight
                    // 12 and arrowTop 0 + (23 - 12) / 2 + 2 = 7.
                    SizeF sizef = e.Graphics.MeasureString(headText, fonttext);
                    int arrowHeight = (int)sizef.Height - 5;
                    int arrowTop = e.CellBounds.Top + (e.CellBounds.Height - arrowHeight) / 2 + 2;
                    // Only the exact string "asc" gives an upward triangle; null or any other
                    // value falls to the downward one.
                    if (sortStyle == "asc")
                    {
                        // Right - (Width - textWidth) / 2 is where the centred text ends, e.g.
                        // Right 200, Width 100 and text 40 wide gives 170, so the 10-pixel arrow
                        // spans 170..180, just after the text.
                        pt[0].X = e.CellBounds.Right - (e.CellBounds.Width - (int)sizef.Width) / 2 + 5;
                        pt[0].Y = arrowTop - 2;
                        pt[1].X = e.CellBounds.Right - (e.CellBounds.Width - (int)sizef.Width) / 2;
                        pt[1].Y = arrowTop + arrowHeight - 1;
                        pt[2].X = e.CellBounds.Right - (e.CellBounds.Width - (int)sizef.Width) / 2 + 10;
                        pt[2].Y = arrowTop + arrowHeight - 1;
                    }
                    else
                    {
                        // The downward triangle has its flat edge at arrowTop and its tip at
                        // arrowTop + arrowHeight, centred 5 pixels in from its start.
                        pt[0].X = e.CellBounds.Right - (e.CellBounds.Width - (int)sizef.Width) / 2;
                        pt[0].Y = arrowTop;
                        pt[1].X = e.CellBounds.Right - (e.CellBounds.Width - (int)sizef.Width) / 2 + 10;
                        pt[1].Y = arrowTop;
                        pt[2].X = e.CellBounds.Right - (e.CellBounds.Width - (int)sizef.Width) / 2 + 5;
                        pt[2].Y = arrowTop + arrowHeight;
                    }

                    //定义一个画笔
                    Pen p1 = new Pen(Color.FromArgb(51, 51, 51));
                    // An arrow appears only on a column the grid marks as sorted; the glyph's own
                    // direction is ignored in favour of the static sort string.
                    if (Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection != SortOrder.None)
                    {
                        e.Graphics.FillPolygon(textBrush, pt);
                    }
                }
                // Marking the event handled stops the base grid from drawing its own header and
                // sort glyph over the custom one.
                e.Handled = true;
            }
        }

        //设置行的颜色
        private void IXSANIXDataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Every row is set to height 21 and striped by index; a grid with 3 rows gets
            // RowColor2, RowColor1, RowColor2.
            this.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            // Row-level back colours take precedence over the grid's DefaultCellStyle, so the
            // stripes remain even though the grid's fore colour is reset here.
            if (Rows.Count != 0)
            {
                for (int i = 0; i < Rows.Count; i++)
                {
                    Rows[i].Height = 21;
                    if (i % 2 == 0)
                    {
                        Rows[i].DefaultCellStyle.BackColor = this.RowColor2;
                    }
                    else
                    {
                        Rows[i].DefaultCellStyle.BackColor = this.RowColor1;
                    }
                }
            }


        }


        /// <summary>
        /// 自适应字体宽度
        /// </summary>
        private void AlterHeaderWidth()
        {
            if (this.Columns.Count > 0)
            {
                if (ControlsSkin.GetInstance != null)
                {
                    for (int i = 0; i < this.Columns.Count; i++)
                    {
                        Size size = TextRenderer.MeasureText(this.Columns[i].HeaderText.Trim(), ControlsSkin.GetInstance.CommonSkin.FontEx);
                        if (this.Columns[i].Width < size.Width)
                        {
                            Columns[i].Width = size.Width + 5;
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Owns the header context menu, so Dispose releases it along with the grid.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// A grid bound to a BindingSource binds again when the source is given another list, as
        /// the .NET grid does; Mono's grid keeps the columns of the list it first bound to and
        /// shows empty cells.
        /// </summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            // Removing the handler before adding it keeps exactly one subscription when the same
            // BindingSource is assigned more than once.
            base.OnDataSourceChanged(e);
            BindingSource source = DataSource as BindingSource;
            if (source != null)
            {
                source.DataSourceChanged -= BindingSource_DataSourceChanged;
                source.DataSourceChanged += BindingSource_DataSourceChanged;
            }
        }

        private void BindingSource_DataSourceChanged(object sender, EventArgs e)
        {
            // A BindingSource that is no longer this grid's DataSource can still raise the event;
            // this check makes such calls do nothing.
            if (DataSource == sender)
            {
                // An edit still open belongs to a row of the list that was replaced.
                CancelEdit();
                // Clearing and then restoring DataSource forces the base grid to rebuild its
                // columns for the new list, which assigning the same object alone would not do;
                // the restore also passes through OnDataSourceChanged, which keeps the single
                // subscription.
                DataSource = null;
                DataSource = sender;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the header context menu created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Rebuilt from scratch on every right click, so its items always reflect the current
        /// columns and their visibility.
        /// </summary>
        private ContextMenuStrip contextMenuStrip_header;

        /// <summary>
        /// Flips the visibility of the column stored in the clicked item's Tag, then records every
        /// column's position in the settings.
        /// </summary>
        private void toolStripMenuItem_column_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem m = sender as ToolStripMenuItem;
            DataGridViewColumn column = m.Tag as DataGridViewColumn;
            if (column != null)
            {
                column.Visible = !column.Visible;
             }

            // This order record uses the bare column name as the key, not the "_Settings" key that
            // LoadColumnsSettings reads.
            if (settings != null)
            {
                Store_DataGridView_ColumnsOrder(this, settings);
            }
        }

        private void IXSANIXDataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.isShowColumnHeader)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Clearing first means each right click builds fresh items with fresh click
                    // handlers, so handlers never pile up.
                    this.contextMenuStrip_header.Items.Clear();
                    foreach (DataGridViewColumn column in this.Columns)
                    {
                        // A column whose Tag is the string "false" never appears in the menu.
                        if (column.Tag != null && column.Tag.ToString() == "false")
                        {
                            continue;
                        }
                        ToolStripMenuItem cl = new ToolStripMenuItem();
                        cl.Text = column.HeaderText;
                        cl.Tag = column;
                        if (column.Visible)
                        {
                            cl.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            cl.CheckState = CheckState.Unchecked;
                        }
                        // The tests match substrings and are case-sensitive, and the first
                        // matching branch wins; e.g. "cellHide" already catches "cellHide1", and
                        // "CelldisableDoctor" and "cellDisableDoctor1" are checked separately
                        // because their case differs.
                        if (column.Name.Contains("cellHide") || column.Name.Contains("cellexamDeptId") ||
                            column.Name.Contains("cellHide1")||column.Name.Contains("reocrdGuid1")||
                            column.Name.Contains("reocrdGuid")||column.Name.Contains("cellExamItem"))
                        {
                            continue;
                        }
                        else if (column.Name.Contains("cellDisableTime"))
                        {
                            if (this.IsShowColumnDisableTime)
                            {
                                this.contextMenuStrip_header.Items.Add(cl);
                            }
                        }
                        else if (column.Name.Contains("cellDisableReason"))
                        {
                            if (this.IsShowColumnReason)
                            {
                                this.contextMenuStrip_header.Items.Add(cl);
                            }
                        }
                        else if (column.Name.Contains("CelldisableDoctor"))
                        {
                            if (this.IsShowColumnDisableDoctor)
                            {
                                this.contextMenuStrip_header.Items.Add(cl);
                            }
                        }

                        else if (column.Name.Contains("cellDisableDoctor1"))
                        {
                            if (this.IsShowColumnDisableDoctor)
                            {
                                this.contextMenuStrip_header.Items.Add(cl);
                            }
                        }
                        else if (column.Name.Contains("ConsultationCell"))
                        {
                            if (this.IsShowConsultationStatus)
                            {
                                this.contextMenuStrip_header.Items.Add(cl);
                            }
                        }
                        else if (column.Name.Contains("reqConsultationDoc"))
                        {
                            if (this.IsShowConsultationStatus)
                            {
                                this.contextMenuStrip_header.Items.Add(cl);
                            }
                        }
                        else if (column.Name.Contains("reqConsultationTime1"))
                        {
                            if (this.IsShowConsultationStatus)
                            {
                                this.contextMenuStrip_header.Items.Add(cl);
                            }
                        }
                        else if (column.Name.Contains("reqReason"))
                        {
                            if (this.IsShowConsultationStatus)
                            {
                                this.contextMenuStrip_header.Items.Add(cl);
                            }
                        }
                        else if (column.Name.Contains("ConsultationReason"))
                        {
                            if (this.IsShowConsultationStatus)
                            {
                                this.contextMenuStrip_header.Items.Add(cl);
                            }
                        }
                        else if (column.Name.Contains("reqConsultationTime"))
                        {
                            if (this.IsShowConsultationStatus)
                            {
                                this.contextMenuStrip_header.Items.Add(cl);
                            }
                        }
                        else if (column.Name.Contains("ReqConsultationDoctor"))
                        {
                            if (this.IsShowConsultationStatus)
                            {
                                this.contextMenuStrip_header.Items.Add(cl);
                            }
                        }
                        else if (column.Name.Contains("cellConsultation"))
                        {
                            if (this.IsShowConsultationStatus)
                            {
                                this.contextMenuStrip_header.Items.Add(cl);
                            }
                        }

                        else if (column.Name.Contains("cellResultStatus"))
                        {
                            // Result-status columns, like the names listed above, are never
                            // offered for toggling.
                            continue;
                        }
                        else if (column.Name.Contains("cellSerialNo"))
                        {
                            // Serial-number and call-status columns are both governed by the
                            // serial-number flag.
                            if (this.isShowSerialNo)
                            {
                                this.contextMenuStrip_header.Items.Add(cl);
                            }
                        }
                        else if (column.Name.Contains("cellCallStatus"))
                        {
                            if (this.isShowSerialNo)
                            {
                                this.contextMenuStrip_header.Items.Add(cl);
                            }
                        }
                        else if (column.Name.Contains("cellmeasure"))
                        {
                            if (this.IsShowCellmeasure)
                            {
                                this.contextMenuStrip_header.Items.Add(cl);
                            }
                        }
                        else if (column.Name.Contains("cellexamclasscode"))
                        {
                            continue;
                        }
                        else
                        {
                            // Any column that no rule names is always listed.
                            this.contextMenuStrip_header.Items.Add(cl);
                        }

                    }
                    // Counts unchecked items and remembers the text of the last checked item, so
                    // the next loop can tell whether only one visible column remains.
                    int zeroCheckedCount = 0;
                    string oneCheckCloumnHeadText = "";
                    for (int iLoop = 0; iLoop < this.contextMenuStrip_header.Items.Count; iLoop++)
                    {
                        ToolStripMenuItem menuItem = this.contextMenuStrip_header.Items[iLoop] as ToolStripMenuItem;
                        if (menuItem.CheckState == CheckState.Unchecked)
                        {
                            zeroCheckedCount++;
                        }
                        else
                        {
                            //获取为选中的菜单名称
                            oneCheckCloumnHeadText = menuItem.Text;
                        }
                    }
                    for (int iLoop = 0; iLoop < this.contextMenuStrip_header.Items.Count; iLoop++)
                    {
                        ToolStripMenuItem menuItem = this.contextMenuStrip_header.Items[iLoop] as ToolStripMenuItem;
                        if (oneCheckCloumnHeadText != menuItem.Text)
                        {
                            menuItem.Click += new EventHandler(toolStripMenuItem_column_Click);
                        }
                        else
                        {
                            // When every item but one is unchecked, the remaining checked item
                            // gets no click handler, e.g. 5 items with 4 unchecked, so the last
                            // visible column cannot be hidden; items are matched by text, so an
                            // item with the same header text is treated the same way.
                            if (zeroCheckedCount != this.contextMenuStrip_header.Items.Count - 1)
                            {
                                menuItem.Click += new EventHandler(toolStripMenuItem_column_Click);
                            }
                        }

                    }
                    // The menu opens at the mouse pointer's screen position.
                    this.contextMenuStrip_header.Show(Cursor.Position);


                }

                if (e.Button == MouseButtons.Left)
                {
                    try
                    {
                        if (settings != null)
                        {
                            foreach (DataGridViewColumn column in this.Columns)
                            {
                                if (column.Name == this.Columns[e.ColumnIndex].Name)
                                {
                                    // The clicked column's "<name>_Sort" entry cycles from 0 or -1
                                    // to 1 and from 1 to -1; a null value converts to 0 and so
                                    // becomes 1, and any other number is left alone.
                                    if (Convert.ToInt32(settings[column.Name + "_Sort"]) == 0 || Convert.ToInt32(settings[column.Name + "_Sort"]) == -1)
                                    {
                                        settings[column.Name + "_Sort"] = 1;
                                    }
                                    else if (Convert.ToInt32(settings[column.Name + "_Sort"]) == 1)
                                    {
                                        settings[column.Name + "_Sort"] = -1;
                                    }
                                }
                                else
                                {
                                    // SettingsKey is a single string, so this is a substring test
                                    // on that string; only when it passes is another column's sort
                                    // entry reset to 0.
                                    if (settings.SettingsKey.Contains(column.Name + "_Sort"))
                                    {
                                        settings[column.Name + "_Sort"] = 0;
                                    }
                                }
                            }
                            // If a "_Sort" property is missing, the indexer throws, the empty
                            // catch swallows it and this Save is skipped.
                            settings.Save();
                        }
                    }
                    catch { }

                }
            }

        }

        /// <summary>
        /// Replaces each column's DataPropertyName in the message with its header text, column by
        /// column in collection order, e.g. "PatientName is required" becomes "Name is required"
        /// for a column bound to PatientName with header "Name".
        /// </summary>
        public string MakeErrorMsg(string oldMsg)
        {
            foreach (DataGridViewColumn currColumn in this.Columns)
            {
                oldMsg = oldMsg.Replace(currColumn.DataPropertyName, currColumn.HeaderText);
            }
            return oldMsg;
        }

        public void SelectLastRow()
        {
            // Does nothing if any row is already selected or the grid is empty; otherwise it
            // selects the last visible row, and GetLastRow returns -1 when no row is visible.
            if (this.SelectedRows.Count == 0 && Rows.Count != 0)
            {
                int iRowIndex = Rows.GetLastRow(DataGridViewElementStates.Visible);
                if (iRowIndex != -1)
                    Rows[iRowIndex].Selected = true;
            }
        }

        private void IXSANIXDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Runs only when RowStatusPropertyName names a column that actually exists, and checks
            // just the rows in the newly added range.
            if (!string.IsNullOrEmpty(this.RowStatusPropertyName) && this.Columns.Contains(this.RowStatusPropertyName))
            {
                for (int iLoop = e.RowIndex; iLoop < e.RowIndex + e.RowCount; iLoop++)
                {
                    // Normal rows become editable in black and Reserved rows read-only in dark
                    // grey; Undefined rows and any other status keep their current settings.
                    switch (DataRowStatus.CurRowStatus(this.Rows[iLoop], this.RowStatusPropertyName))
                    {
                        //当是普通状态的时候，设置可编辑
                        case DataRowStatus.RowStatus.Undefined:
                            continue;
                        case DataRowStatus.RowStatus.Normal:
                            {
                                this.Rows[iLoop].ReadOnly = false;
                                this.Rows[iLoop].DefaultCellStyle.ForeColor = Color.Black;
                                continue;
                            }
                        //当是保留状态的时候，设置不可编辑
                        case DataRowStatus.RowStatus.Reserved:
                            {
                                this.Rows[iLoop].ReadOnly = true;                                
                                this.Rows[iLoop].DefaultCellStyle.ForeColor = Color.DarkGray;
                                continue;
                            }
                    }
                }
            }

        }

        /// <summary>
        /// Stores each column's DisplayIndex, or -1 when hidden, under the plain column name; a
        /// column with no such settings property is skipped, then everything is saved once.
        /// </summary>
        private void Store_DataGridView_ColumnsOrder(DataGridView dataGridView, ApplicationSettingsBase settings)
        {
            int displayIndex;
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                if (column.Visible)
                {
                    displayIndex = column.DisplayIndex;
                }
                else
                {
                    displayIndex = -1;
                }
                try
                {
                    settings[column.Name] = displayIndex;
                }
                catch
                {
                }
            }
            settings.Save();
        }

        /// <summary>
        /// Must be assigned before LoadColumnsSettings and before the handle is destroyed for
        /// layout and sort state to be kept.
        /// </summary>
        public ApplicationSettingsBase Settings
        {
            get { return settings; }
            set { settings = value; }
        }

        /// <summary>
        /// E.g. "cellName" gives "cellName_Settings", the key used by both LoadColumnsSettings and
        /// SaveColumnsSettings.
        /// </summary>
        private string GetNewColumnSettingsPropertyName(string strColumnName)
        {
            return strColumnName + NEWPROPERTYNAMESUFFIX;
        }

        /// <summary>
        /// Reads each column's saved string, applies its visibility and width at once, and collects
        /// its display index so that the ordering can be applied afterward.
        /// </summary>
        public void LoadColumnsSettings()
        {
            try
            {
                if (settings != null)
                {
                    SortedList<int, DataGridViewColumn> presentColumnsOrder = new SortedList<int, DataGridViewColumn>();
                    foreach (DataGridViewColumn column in this.Columns)
                    {
                        try
                        {
                            string columnSettingsString = settings[this.GetNewColumnSettingsPropertyName(column.Name)].ToString();
                            // An empty saved string leaves the column as designed; a null value
                            // throws on ToString and is skipped by the catch clauses below.
                            if (columnSettingsString != "")
                            {
                                ColumnSettingsParser columnSettingsParser = new ColumnSettingsParser(columnSettingsString);
                                column.Visible = columnSettingsParser.Visible;
                                column.Width = columnSettingsParser.Width;
                                // Two columns saved with the same display index make Add throw for
                                // the second one; it is skipped, but its visibility and width have
                                // already been applied.
                                presentColumnsOrder.Add(columnSettingsParser.DisplayIndex, column);
                            }
                        }
                        catch (System.Configuration.SettingsPropertyNotFoundException)
                        {
                            continue;
                        }
                        catch (XmlException)
                        {
                            continue;
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }
                    // Indices are applied in ascending order, so each move lands before later
                    // columns shift; an out-of-range index throws and stops the remaining moves.
                    try
                    {
                        foreach (KeyValuePair<int, DataGridViewColumn> pair in presentColumnsOrder)
                        {
                            pair.Value.DisplayIndex = pair.Key;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes one string per column built from its visibility, display index and width, skips
        /// columns with no settings property, and saves once; all other failures are swallowed.
        /// </summary>
        public void SaveColumnsSettings()
        {
            try
            {
                if (settings != null)
                {
                    string columnsStateString;
                    foreach (DataGridViewColumn column in this.Columns)
                    {
                        try
                        {
                            columnsStateString = ColumnSettingsCreator.GetColumnsSetting(column.Visible, column.DisplayIndex, column.Width);
                            settings[this.GetNewColumnSettingsPropertyName(column.Name)] = columnsStateString;
                        }
                        catch (System.Configuration.SettingsPropertyNotFoundException)
                        {
                            continue;
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }
                    settings.Save();
                }
            }
            catch
            {
            }
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            try
            {
                // Any exception thrown by the base scroll handling is swallowed, so scrolling
                // never propagates an error to the caller.
                base.OnScroll(e);

            }
            catch
            { }
        }

        /// <summary>
        /// 改变dag边框颜色
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base grid paints first, so the frame is drawn on top of it.
            base.OnPaint(e);
            try
            {
                // Bounds gives the control's size; moving it to 0,0 puts it in the control's own
                // coordinates, e.g. 300x200 puts the right line at x=299 and the bottom line at
                // y=199.
                Rectangle r = this.Bounds;
                r.X = 0;
                r.Y = 0;
                SolidBrush mBrush = new SolidBrush(this.BorderColor);
                Pen dPen = new Pen(mBrush);

                e.Graphics.DrawLine(dPen, r.X, r.Y, r.X + r.Width, r.Y);//上
                e.Graphics.DrawLine(dPen, r.X, r.Y + r.Height, r.X, r.Y);//左
                e.Graphics.DrawLine(dPen, r.X + r.Width - 1, r.Y, r.X + r.Width - 1, r.Y + r.Height);//右
                e.Graphics.DrawLine(dPen, r.X + r.Width, r.Y + r.Height - 1, r.X, r.Y + r.Height - 1);//下
            }
            catch
            {
                // On a drawing failure the base painting is run a second time.
                base.OnPaint(e);
            }
        }

        /// <summary>列表是否显示DICOM工作列表的数据</summary>
        public bool isUSEDICOM { get; set; }

        /// <summary>
        /// Like AlterHeaderWidth, but it also widens columns whose width equals the text and adds
        /// 30, e.g. text 60 gives 90, leaving 15 pixels each side of centred text, enough for the
        /// 10-pixel sort arrow drawn just after it.
        /// </summary>
        public void AutoHeaderWidth()
        {
            try
            {
                if (this.Columns.Count > 0)
                {
                    if (ControlsSkin.GetInstance != null)
                    {
                        Size s;
                        Font font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                        for (int i = 0; i < this.Columns.Count; i++)
                        {
                            s = TextRenderer.MeasureText(this.Columns[i].HeaderText.Trim(), font);
                            if (this.Columns[i].Width <= s.Width)
                            {
                                // Measurement uses the skin font rather than the grid's own font,
                                // and nothing changes when there is no skin.
                                Columns[i].Width = s.Width + 30;
                            }
                        }
                    }

                }
            }
            catch
            { }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip_header = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip_header
            // 
            this.contextMenuStrip_header.Name = "contextMenuStrip_header";
            this.contextMenuStrip_header.Size = new System.Drawing.Size(61, 4);
            // 
            // IXSANIXDataGridView
            // 
            this.RowHeadersVisible = false;
            this.RowTemplate.Height = 23;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.IXSANIXDataGridView_ColumnHeaderMouseClick);
            this.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.IXSANIXDataGridView_RowsAdded);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
    #endregion

}
