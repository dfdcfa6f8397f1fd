/*
 * Loads and saves the barcode settings, fills the serial port list, and builds a print preview of
 * the whole settings dialog. InitBarcode and SaveBarCode share one layout of Scanner.xml in the
 * application folder: a port number under PortSetting, and eleven fields under the first
 * PatientInfo element, each read by its position. SaveBarCode checks every field before it writes
 * anything, then saves the on/off flag through BarCode and the rest to Scanner.xml. Printing runs
 * in two steps. SetPrintContent first builds printContents, where every item has an absolute y
 * coordinate. MyPrintDocument_PrintPage then cuts that list into pages, and the index and currentY
 * fields carry its place from one page to the next.
 */
using IXSANIX.Core.CommonSettings;
using IXSANIX.Server.ExerciseECG;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using System.Drawing.Printing;
using IXSANIX.Core.Error;
using System.Xml;
using System.Text;
using MultiLanguageLibrary;
using IXSANIX.Core.UI.Setting;
using IXSANIX.Core.Scan;
using IXSANIX.Core.AccessData;
using System.Net.NetworkInformation;
using IXSANIX.Core.Data;

namespace IXSANIX.Core.UI
{
    public delegate void SaveAll();    
    public delegate void UpdateSignature();

    public partial class SettingDialog : System.Windows.Forms.Form
    {
        #region 条码设置
        #region 方法 加载条码设置

        /// <summary>
        /// 加载条码设置
        /// </summary>
        private void InitBarcode()
        {
            // Any failure below is caught and reported through ProcessError as one load failure,
            // for example a missing Scanner.xml, a missing element or attribute, or a port value
            // that is not a number. Text boxes filled before the failure keep their new values,
            // and the boxes after it keep what they had.
            try
            {
                // Only StartBarcode is taken from this object. All the position and code fields
                // come from Scanner.xml.
                IXSANIX.Core.UI.Setting.BarCode barCode = new BarCode();

                this.chkStartBarcode.Checked = barCode.StartBarcode;

                // The file is read fresh on every load. SaveBarCode writes back to the same path,
                // so whatever is saved there is what appears the next time the dialog loads.
                string fileName = AppDomain.CurrentDomain.BaseDirectory + @"\Scanner.xml";
                XmlDocument xmlDoc = new XmlDocument();

                xmlDoc.LoadXml(File.ReadAllText(fileName));

                // The stored value is a 1-based position in the port combo box, not the number in
                // a port name. SaveBarCode writes SelectedIndex + 1, so the two methods
                // round-trip.
                string strPort = xmlDoc.GetElementsByTagName("PortSetting").Item(0).ChildNodes[0].Attributes["value"].Value;
                // Example: "3" selects index 2 when the list holds at least three ports. "0" gives
                // index -1, which clears the selection, and this matches what SaveBarCode writes
                // when no port was chosen. An empty string leaves the selection as it is. The
                // combo box must already be filled by GetPort, or the stored port cannot be
                // applied.
                if (strPort != "" && cboDevicePort.Items.Count > Convert.ToInt32(strPort) - 1)
                {
                    this.cboDevicePort.SelectedIndex = Convert.ToInt32(strPort) - 1;
                }

                // Only the first PatientInfo element is used. Every nodeX variable below refers to
                // that same element, and the fields are told apart only by their child index.
                XmlNodeList xmlNodeList = xmlDoc.GetElementsByTagName("PatientInfo");
              

                // The child positions are fixed: 0 ID, 1 name, 2 family name, 3 sex, 4 year, 5
                // month, 6 day, 7 and 8 the man and woman codes, and 9 and 10 the two custom
                // ranges. Any extra child placed before these, including an XML comment, shifts
                // every field after it.
                XmlNode nodeId = xmlNodeList.Item(0);
                this.txtIdS.Text = nodeId.ChildNodes[0].Attributes["start"].Value;
                this.txtIdE.Text = nodeId.ChildNodes[0].Attributes["end"].Value;

               
                XmlNode nodeName = xmlNodeList.Item(0);
                this.txtNameS.Text = nodeName.ChildNodes[1].Attributes["start"].Value;
                this.txtNameE.Text = nodeName.ChildNodes[1].Attributes["end"].Value;

               
                XmlNode nodeFamily = xmlNodeList.Item(0);
                this.txtFamilyNameS.Text = nodeFamily.ChildNodes[2].Attributes["start"].Value;
                this.txtFamilyNameE.Text = nodeFamily.ChildNodes[2].Attributes["end"].Value;

              
                XmlNode nodeSex = xmlNodeList.Item(0);
                this.txtSexS.Text = nodeSex.ChildNodes[3].Attributes["start"].Value;
                this.txtSexE.Text = nodeSex.ChildNodes[3].Attributes["end"].Value;

               
                XmlNode nodeYa = xmlNodeList.Item(0);
                this.txtYearS.Text = nodeYa.ChildNodes[4].Attributes["start"].Value;
                this.txtYearE.Text = nodeYa.ChildNodes[4].Attributes["end"].Value;

             
                XmlNode nodeMonth = xmlNodeList.Item(0);
                this.txtMonthS.Text = nodeMonth.ChildNodes[5].Attributes["start"].Value;
                this.txtMonthE.Text = nodeMonth.ChildNodes[5].Attributes["end"].Value;

               
                XmlNode nodeDay = xmlNodeList.Item(0);
                this.txtDayS.Text = nodeDay.ChildNodes[6].Attributes["start"].Value;
                this.txtDayE.Text = nodeDay.ChildNodes[6].Attributes["end"].Value;

              
                XmlNode nodeMan = xmlNodeList.Item(0);
                // Positions 7 and 8 hold a single "value" attribute, not a start/end pair.
                this.txtManCode.Text = nodeMan.ChildNodes[7].Attributes["value"].Value;

                
                XmlNode nodeWo = xmlNodeList.Item(0);
                this.txtWomanCode.Text = nodeWo.ChildNodes[8].Attributes["value"].Value;
                
                // The two custom ranges use the same start/end attributes as the patient fields.
                // SaveBarCode writes them back at positions 9 and 10.
                XmlNode nodecus1 = xmlNodeList.Item(0);
                this.txtcusomter1_st.Text = nodecus1.ChildNodes[9].Attributes["start"].Value;
                this.txtcusomter1_ed.Text = nodecus1.ChildNodes[9].Attributes["end"].Value;

                XmlNode nodecus2 = xmlNodeList.Item(0);
                this.txtcusomter2_st.Text = nodecus2.ChildNodes[10].Attributes["start"].Value;
                this.txtcusomter2_ed.Text = nodecus2.ChildNodes[10].Attributes["end"].Value;

            }
            catch (Exception ex)
            {
                IXSANIX.Core.Error.ErrorProcessing.ProcessError(MultiLanguageSet.GetString("InitBarcodeFail", " 加载条码设置项失败！"), ex);
            }
        }
        #endregion

        #region 方法 设置是否启动条形码
        /// <summary>
        /// 设置是否启动条形码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkStartBarcode_CheckedChanged(object sender, EventArgs e)
        {
            // While barcode reading is switched off, the whole group of position fields is locked.
            // The fields still keep their values, and SaveBarCode still checks and saves them.
            if (this.chkStartBarcode.Checked == true)
            {
                this.gbBarCode.Enabled = true;
            }
            else
            {
                this.gbBarCode.Enabled = false;
            }
        }
        #endregion

        #region 方法 保存条码设置

        /// <summary>
        /// 保存条码设置
        /// </summary>
        /// <returns></returns>
        private bool SaveBarCode()
        {            
            // Validation runs before anything is written, so a rejected value leaves both the
            // BarCode settings and Scanner.xml untouched. Convert.ToInt32 throws on empty text, on
            // non-digits and on values beyond the int range. Each of those goes to the catch block
            // and shows the "barError" dialog instead of the range message.
            try
            {
                // Every start and end value of the patient fields must lie in 0..255. For the two
                // custom ranges only the start values are tested here; their end values are
                // limited only by the order check below.
                if (
                   Convert.ToInt32(this.txtIdE.Text) < 0 || Convert.ToInt32(this.txtIdE.Text) > 255 ||
                   Convert.ToInt32(this.txtIdS.Text) < 0 || Convert.ToInt32(this.txtIdS.Text) > 255 ||
                   Convert.ToInt32(this.txtNameE.Text) < 0 || Convert.ToInt32(this.txtNameE.Text) > 255 ||
                   Convert.ToInt32(this.txtNameS.Text) < 0 || Convert.ToInt32(this.txtNameS.Text) > 255 ||
                   Convert.ToInt32(this.txtFamilyNameE.Text) < 0 || Convert.ToInt32(this.txtFamilyNameE.Text) > 255 ||
                   Convert.ToInt32(this.txtFamilyNameS.Text) < 0 || Convert.ToInt32(this.txtFamilyNameS.Text) > 255 ||
                   Convert.ToInt32(this.txtSexE.Text) < 0 || Convert.ToInt32(this.txtSexE.Text) > 255 ||
                   Convert.ToInt32(this.txtSexS.Text) < 0 || Convert.ToInt32(this.txtSexS.Text) > 255 ||
                   Convert.ToInt32(this.txtYearE.Text) < 0 || Convert.ToInt32(this.txtYearE.Text) > 255 ||
                   Convert.ToInt32(this.txtYearS.Text) < 0 || Convert.ToInt32(this.txtYearS.Text) > 255 ||
                   Convert.ToInt32(this.txtMonthE.Text) < 0 || Convert.ToInt32(this.txtMonthE.Text) > 255 ||
                   Convert.ToInt32(this.txtMonthS.Text) < 0 || Convert.ToInt32(this.txtMonthS.Text) > 255 ||
                   Convert.ToInt32(this.txtDayE.Text) < 0 || Convert.ToInt32(this.txtDayE.Text) > 255 ||
                   Convert.ToInt32(this.txtDayS.Text) < 0 || Convert.ToInt32(this.txtDayS.Text) > 255
                  || Convert.ToInt32(this.txtcusomter1_st.Text) < 0 || Convert.ToInt32(this.txtcusomter1_st.Text) > 255
                  || Convert.ToInt32(this.txtcusomter2_st.Text) < 0 || Convert.ToInt32(this.txtcusomter2_st.Text) > 255)
                {
                    ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("BarcodeRange", " 起始地址或终止地址的值范围必须是0-255之间！"),"");
                    return false;
                }

                // Each end must be at least its start. Example: start "10" with end "5" fails
                // here, while start "10" with end "10" passes.
                if (Convert.ToInt32(this.txtIdE.Text) < Convert.ToInt32(this.txtIdS.Text)
                   || Convert.ToInt32(this.txtNameE.Text) < Convert.ToInt32(this.txtNameS.Text)
                   || Convert.ToInt32(this.txtFamilyNameE.Text) < Convert.ToInt32(this.txtFamilyNameS.Text)
                   || Convert.ToInt32(this.txtSexE.Text) < Convert.ToInt32(this.txtSexS.Text)
                   || Convert.ToInt32(this.txtYearE.Text) < Convert.ToInt32(this.txtYearS.Text)
                   || Convert.ToInt32(this.txtMonthE.Text) < Convert.ToInt32(this.txtMonthS.Text)
                   || Convert.ToInt32(this.txtDayE.Text) < Convert.ToInt32(this.txtDayS.Text)
                     || Convert.ToInt32(this.txtcusomter1_ed.Text) < Convert.ToInt32(this.txtcusomter1_st.Text)
                     || Convert.ToInt32(this.txtcusomter2_ed.Text) < Convert.ToInt32(this.txtcusomter2_st.Text))
                {
                    ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("barCodeError", " 起始地址的值不能大于终止地址的值！"), "");
                    return false;
                }

            }
            catch 
            {
                // This catch is reached only by a parse failure in one of the two checks above.
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("barError", "起始地址的值不能大于终止地址的值！"), "");
                return false;
            }

            try
            {
                // The man and woman codes have a narrower range, 0..99, and are checked separately
                // so that their message names them.
                if (Convert.ToInt32(this.txtManCode.Text) < 0 || Convert.ToInt32(this.txtManCode.Text) > 99
                   || Convert.ToInt32(this.txtWomanCode.Text) < 0 || Convert.ToInt32(this.txtWomanCode.Text) > 99)
                {
                    ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("BarcodeWFrange", "男编码或女编码的值范围必须是0-99之间！"), "");
                    return false;
                }
            }
            catch
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("BarcodeWFrange", "男编码或女编码的值范围必须是0-99之间！"), "");
                return false;
            }       

            try
            {
                // The on/off flag is stored through BarCode before the XML file is touched. If
                // this save fails, the method returns false and Scanner.xml is not changed.
                new BarCode()
                {
                    StartBarcode = this.chkStartBarcode.Checked,                   
                }.Save();
            }
            catch (Exception ex)
            {
                IXSANIX.Core.Error.ErrorProcessing.ProcessError(MultiLanguageSet.GetString("BarcodeFail", " 保存条形码设置失败！"), ex);
                return false;
            }

            try
            {
                // A value of 0 is written when the combo box is empty. It is also written when the
                // box has items but no selection, because SelectedIndex is then -1. On the next
                // load, 0 clears the selection.
                int nDeviceNo = 0;
                if (cboDevicePort.Items.Count > 0)
                {
                    // This is the position in the list, not the port's number. Example: with ports
                    // COM1 and COM4 listed, choosing COM4 stores 2.
                    nDeviceNo = this.cboDevicePort.SelectedIndex + 1;
                }

                // 条码信息值
                string fileName = AppDomain.CurrentDomain.BaseDirectory + @"\Scanner.xml";
                XmlDocument xmlDoc = new XmlDocument();

                // The document is reloaded from disk and only the known attributes are changed.
                // Any other content of Scanner.xml is kept when the file is saved.
                xmlDoc.LoadXml(File.ReadAllText(fileName));           

                // This assumes the same PortSetting layout that InitBarcode reads. A missing node
                // or attribute throws and is reported as a save failure.
                xmlDoc.GetElementsByTagName("PortSetting").Item(0).ChildNodes[0].Attributes["value"].Value = nDeviceNo.ToString();

                XmlNodeList xmlNodeList = xmlDoc.GetElementsByTagName("PatientInfo");
              

                XmlNode nodeId = xmlNodeList.Item(0);
                // The box text is written exactly as typed. It has already passed the numeric
                // checks above, but it is not normalised, so " 7" and "007" are stored as they
                // are.
                nodeId.ChildNodes[0].Attributes["start"].Value = this.txtIdS.Text;
                nodeId.ChildNodes[0].Attributes["end"].Value = this.txtIdE.Text;

              
                XmlNode nodeName = xmlNodeList.Item(0);
                nodeName.ChildNodes[1].Attributes["start"].Value = this.txtNameS.Text;
                nodeName.ChildNodes[1].Attributes["end"].Value = this.txtNameE.Text;

           
                XmlNode nodeFamily = xmlNodeList.Item(0);
                nodeFamily.ChildNodes[2].Attributes["start"].Value = this.txtFamilyNameS.Text;
                nodeFamily.ChildNodes[2].Attributes["end"].Value = this.txtFamilyNameE.Text;

              
                XmlNode nodeSex = xmlNodeList.Item(0);
                nodeSex.ChildNodes[3].Attributes["start"].Value = this.txtSexS.Text;
                nodeSex.ChildNodes[3].Attributes["end"].Value = this.txtSexE.Text;

              
                XmlNode nodeYa = xmlNodeList.Item(0);
                nodeYa.ChildNodes[4].Attributes["start"].Value = this.txtYearS.Text;
                nodeYa.ChildNodes[4].Attributes["end"].Value = this.txtYearE.Text;

               
                XmlNode nodeMonth = xmlNodeList.Item(0);
                nodeMonth.ChildNodes[5].Attributes["start"].Value = this.txtMonthS.Text;
                nodeMonth.ChildNodes[5].Attributes["end"].Value = this.txtMonthE.Text;

              
                XmlNode nodeDay = xmlNodeList.Item(0);
                nodeDay.ChildNodes[6].Attributes["start"].Value = this.txtDayS.Text;
                nodeDay.ChildNodes[6].Attributes["end"].Value = this.txtDayE.Text;

              
                // The two codes are written through a fresh Item(0) lookup, but this is the same
                // first PatientInfo element as every nodeX variable.
                xmlNodeList.Item(0).ChildNodes[7].Attributes["value"].Value = this.txtManCode.Text;

                
                xmlNodeList.Item(0).ChildNodes[8].Attributes["value"].Value = this.txtWomanCode.Text;

                XmlNode item = xmlNodeList.Item(0);
                // nodeDay is the same first PatientInfo element, so positions 9 and 10 are written
                // on the same parent as all the other fields.
                nodeDay.ChildNodes[9].Attributes["start"].Value = this.txtcusomter1_st.Text;
                nodeDay.ChildNodes[9].Attributes["end"].Value = this.txtcusomter1_ed.Text;

                XmlNode item1 = xmlNodeList.Item(0);
                nodeDay.ChildNodes[10].Attributes["start"].Value = this.txtcusomter2_st.Text;
                nodeDay.ChildNodes[10].Attributes["end"].Value = this.txtcusomter2_ed.Text;

                // Save overwrites Scanner.xml in place. If it fails, the BarCode flag saved above
                // stays changed while the file keeps its old values.
                xmlDoc.Save(fileName);

                
            }
            catch (Exception ex)
            {
                IXSANIX.Core.Error.ErrorProcessing.ProcessError(MultiLanguageSet.GetString("BarcodeFail", " 保存条形码设置失败！"), ex);
                return false;
            }

            // True is returned only after the flag has been saved and the file written.
            return true;
        }
        #endregion
        #endregion


        #region 获取设备端口
        /// <summary>
        /// 获取设备端口
        /// </summary>
        private void GetPort()
        {
            try
            {
                // Names are added in the order SerialPort.GetPortNames returns them. The saved
                // port setting refers to this order, so a change in the system's port list can
                // make a stored position point to a different port.
                string[] Ports = SerialPort.GetPortNames();
                for (int i = 0; i < Ports.Length; i++)
                {
                    this.cboDevicePort.Items.Add(Ports[i]);
                }

                // Defaults to the third port when there are at least three, otherwise to the
                // first. With no ports the selection is left alone. InitBarcode may replace this
                // default with the stored position.
                if (this.cboDevicePort.Items.Count >= 3)
                {
                    this.cboDevicePort.SelectedIndex = 2;
                }
                else if (this.cboDevicePort.Items.Count > 0)
                {
                    this.cboDevicePort.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                IXSANIX.Core.Error.ErrorProcessing.ProcessError(ex.Message, ex);
            }
        }

        #endregion

        #region 方法 选择输出目录
        /// <summary>
        /// 选择输出目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOutputPath_Click(object sender, EventArgs e)
        {
            // The browser opens at the Export folder under the application directory. The path
            // text changes only when the user confirms with OK.
            FolderBrowserDialog bldlg = new FolderBrowserDialog();
            bldlg.SelectedPath = AppDomain.CurrentDomain.BaseDirectory + "\\Export";
            if (bldlg.ShowDialog() == DialogResult.OK)
            {
                this.txtOutputPath.Text = bldlg.SelectedPath;
            }
        }
        #endregion

        #region 方法 基本设置按钮
        /// <summary>
        /// 基本设置按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butBasicSet_Click(object sender, EventArgs e)
        {
            // The network dialog is shown modally, so the two reloads below run only after it has
            // closed, whatever button closed it.
            FormNetworkSetting fns = new FormNetworkSetting();
            fns.ShowDialog();

            // Re-runs the GDT and DICOM worklist loading so that those tabs show what is stored
            // once the network dialog is done.
            InitGDT();
            InitDicomWorklistSetting();
        }
        #endregion

        #region 方法 登记ID
        /// <summary>
        /// 登记ID
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoAdd_CheckedChanged(object sender, EventArgs e)
        {                        
            // These handlers do not read the Checked value, so each one also runs when its button
            // is being unchecked.
            this.txtPostfix.Visible = true;
            this.txtPrefix.Visible = true;
        }

        private void rdoBuildIDManual_CheckedChanged(object sender, EventArgs e)
        {           
            // The prefix and postfix boxes are hidden but keep their text. SetPrintContent still
            // prints that text when the accumulative ID option is checked.
            this.txtPostfix.Visible = false;
            this.txtPrefix.Visible = false;
        }

        private void rdoBuildIDAuto_CheckedChanged(object sender, EventArgs e)
        {         
            this.txtPostfix.Visible = false;
            this.txtPrefix.Visible = false;
        }
        private void comboBox_PromptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region  打印按钮单击
        /// <summary>
        /// 打印按钮单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // A new PrintDocument is made on every click, so the handlers attached below are never
            // attached twice to the same document.
            PrintDocument pd = new PrintDocument();


            // The list must be built before the preview starts, because the preview raises
            // PrintPage at once and only reads printContents.
            SetPrintContent();

            pd.PrintPage += new PrintPageEventHandler(MyPrintDocument_PrintPage);
            // The preview renders the document once, and printing from the preview renders it
            // again. Resetting the page position at each BeginPrint makes every pass start from
            // the first item.
            pd.BeginPrint += (s, ev) => { index = 0; currentY = 0; };

            // The dialog's scaling dimensions are taken from the default paper size, plus 20 in
            // width and 80 in height.
            PrintPreviewDialog pdialog = new PrintPreviewDialog()
            {
                Document = pd,
                AutoScaleDimensions = new SizeF()
                {
                    Height = pd.DefaultPageSettings.PaperSize.Height + 80,
                    Width = pd.DefaultPageSettings.PaperSize.Width + 20
                },
            };
            pdialog.ShowDialog();
        }

       
        /// <summary>
        /// Prints one page of printContents. Items are drawn in list order until one falls below
        /// the page, and that item is where the next page begins.
        /// </summary>
        private void MyPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The y values in the list are relative, so the top margin is added back when each
            // item is drawn.
            int nTop = e.PageSettings.Margins.Top;

            for (int i = index; i < printContents.Count; i++)
            {
                PrintContent pC = printContents[i] as PrintContent;
                // An item fits when its distance below the current page start is less than the
                // margin height. Example: with a margin height of 900 and currentY 0, an item at y
                // 950 does not fit.
                if (pC.nY - currentY < e.MarginBounds.Height)
                {
                    // Example: with a top margin of 100 and currentY 950, an item at y 1000 is
                    // drawn at 100 + 1000 - 950 = 150.
                    e.Graphics.DrawString(pC.Text, pC.font, Brushes.Black, pC.nX, (nTop + pC.nY - currentY));
                }
                else
                {
                    // The next page starts at this item, so it lands on the top margin with offset
                    // 0. Each page therefore moves forward by at least one item. The loop stops at
                    // the first item that does not fit, so the list must be in increasing y order,
                    // which is how SetPrintContent builds it.
                    index = i;                 
                    currentY = pC.nY;
                    e.HasMorePages = true;
                    break;
                }
            }
        }


        /// <summary>
        /// SetPrintContent
        /// </summary>
        private void SetPrintContent()
        {
            // Layout constants: 16 between rows, an extra 8 between sections, and labels at x 80.
            // Values go either at a fixed x of 300 or at nLeft plus 100, 150 or 200, depending on
            // the section.
            int nTop = 50;
            int nNextTop = 16;//每行间的高度
            int nTabTop = 8;//tab间的高度
            int nLeft = 80; //第一列的横坐标
            // Headers use a 12 and an 8 point face, and all other rows use an 8 point face. The
            // family names are given literally, so the output depends on those fonts being
            // available.
            Font title = new Font(new FontFamily("黑体"), 12);
            Font title2 = new Font(new FontFamily("黑体"), 8);
            Font text = new Font(new FontFamily("宋体"), 8);

            printContents.Add(new PrintContent(this.Text, title, 400, nTop));

            printContents.Add(new PrintContent(this.Text, title, 400, nTop));
            nTop += 25;

            // Starting a new list drops everything from earlier Print clicks, so the rows do not
            // pile up.
            printContents = new ArrayList();


            // Clears the page position here as well as in BeginPrint, so the paging state matches
            // the new list.
            index = 0;
            currentY = 0;

            printContents.Add(new PrintContent(this.Text, title, 400, nTop));
            nTop += 25;


            //基本设置信息

            //tab标头

            printContents.Add(new PrintContent(this.tabPage_basicSetting.Text, title2, nLeft - 30, nTop));
            // Section headers move down by the header font's line height plus 5, not by the fixed
            // row step. Trace: the title sits at 75, the first tab header at 100, and the first
            // label row at 100 + height + 5.
            nTop += title2.Height + 5;

            printContents.Add(new PrintContent(this.lblCustomTitle.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.textBox_CustomTitle.Text, text, 300, nTop));

            nTop += nNextTop;

            printContents.Add(new PrintContent(this.lblReport.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.txtReport.Text, text, 300, nTop));
            nTop += nNextTop;

            printContents.Add(new PrintContent(this.lblCustom1.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.txtCustom1.Text, text, 300, nTop));

            nTop += nNextTop;

            printContents.Add(new PrintContent(this.lblCustom2.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.txtCustom2.Text, text, 300, nTop));
            nTop += nNextTop;

            nTop += nTabTop;

            printContents.Add(new PrintContent(this.ixsanixGroupBox11.Text, text, nLeft, nTop));

            // The radio buttons are checked in this order, and the first checked one decides. If
            // none is checked, an empty string is printed.
            string strBuildID = "";

            if (this.rdoBuildIDAuto.Checked)
            {
                strBuildID = this.rdoBuildIDAuto.Text;
            }
            else if (this.rdoBuildIDManual.Checked)
            {
                strBuildID = this.rdoBuildIDManual.Text;
            }
            else if (this.rdoBuildIDAccumulative.Checked)
            {
                // In accumulative mode the caption, prefix and postfix are joined with two spaces
                // between each, for example "Caption  P  S".
                strBuildID = this.rdoBuildIDAccumulative.Text + "  "
                    + this.txtPrefix.Text + "  "
                    + this.txtPostfix.Text;
            }

            printContents.Add(new PrintContent(strBuildID, text, 300, nTop));

            nTop += nNextTop;

            nTop += nTabTop;

            printContents.Add(new PrintContent(this.chkRegisterEnable.Text, text, 300, nTop));
            printContents.Add(new PrintContent(this.textBox_registedList.Text + this.label_registedMinute.Text, text, 420, nTop));
            nTop += nNextTop;


            printContents.Add(new PrintContent(this.ixsanixGroupBox12.Text, text, nLeft, nTop));
            strBuildID = "";

            if (this.rdoBuildIDAuto.Checked)
            {
                strBuildID = this.rdoLocal.Text;
            }
            printContents.Add(new PrintContent(strBuildID, text, 300, nTop));
            nTop += nNextTop;

            // A separate FormNetworkSetting instance adds its own rows to the shared list. nTop is
            // advanced by reference, so the sections after it continue below its output.
            FormNetworkSetting f = new FormNetworkSetting();
            f.SetPrintContent(ref printContents, nLeft, ref nTop, nNextTop, text,title2);

            nTop += nTabTop;

            // The fixed device settings from PC ECG.xml are indented 20 to the right of the tab
            // headers, and nTop is again advanced by reference.
            PrintPagePCECGSetting(nLeft - 10, ref nTop, nNextTop, text, title2);
            //End of 基本设置信息

            nTop += nTabTop;

            nTop += nTabTop;

            // The communication rows put their values at nLeft + 100, which is narrower than the
            // 200 used by the yes/no rows below.
            printContents.Add(new PrintContent(this.tabPageCommunicationSetting.Text, title2, nLeft - 30, nTop));
            nTop += title2.Height + 5;


            printContents.Add(new PrintContent(this.label_CommunicationPort.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.comboBox_CommunicationPort.Text, text, nLeft + 100, nTop));

            nTop += nNextTop;

            printContents.Add(new PrintContent(this.label_TypeFromECG.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.comboBox_TypeFromECG.Text, text, nLeft + 100, nTop));

            nTop += nNextTop;

            printContents.Add(new PrintContent(this.labelExamDevice.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.comboBox_ExamDevice.Text, text, nLeft + 100, nTop));

            nTop += nNextTop;
            
            nTop += nTabTop;

            printContents.Add(new PrintContent(this.groupBoxVoiceSetting.Text, title2, nLeft - 10, nTop));
            nTop += title2.Height + 5;
      
            nTop += nNextTop;

            printContents.Add(new PrintContent(this.labelPromptVoiceType.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.comboBox_PromptVoiceType.Text, text, nLeft + 100, nTop));


            nTop += nNextTop;

            printContents.Add(new PrintContent(this.labelPromptSpan.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.comboBox_PromptSpan.Text, text, nLeft + 100, nTop));

            nTop += nNextTop;
                      

            
            nTop += nTabTop;

            // These localized pieces are joined in front of control captions to form
            // question-style labels. The checkbox rows print the localized yes or no.
            string SS = MultiLanguageSet.GetString("YesOrNo001", "是否");
            string SK = MultiLanguageSet.GetString("Open002", " 开启");
            string sYes = MultiLanguageSet.GetString("btnYes", "是");
            string sNo = MultiLanguageSet.GetString("btnNo", "否");

            printContents.Add(new PrintContent(SS + SK + this.comboBoxNormalDiag.Text, text, nLeft, nTop));
            // SelectedItem is used directly, so both diagnosis combo boxes need a selection here.
            // Without one, ToString throws a NullReferenceException, and nothing in this path
            // catches it.
            printContents.Add(new PrintContent(this.comboBoxNormalDiag.SelectedItem.ToString(), text, nLeft + 200, nTop));

            nTop += nNextTop;

            printContents.Add(new PrintContent(SS + SK + comboBoxAdvanceDiag.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.comboBoxAdvanceDiag.SelectedItem.ToString(), text, nLeft + 200, nTop));

            nTop += nNextTop;

            printContents.Add(new PrintContent(SS + SK + this.checkBox_BatchDiagnose.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.checkBox_BatchDiagnose.Checked ? sYes : sNo, text, nLeft + 200, nTop));

            nTop += nNextTop;

            printContents.Add(new PrintContent(SS + SK + this.checkBox_AutoAnalyse.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.checkBox_AutoAnalyse.Checked ? sYes : sNo, text, nLeft + 200, nTop));

            nTop += nNextTop;

            nTop += nTabTop;
            //End of 通讯信息                     

            //文件输出
            nTop += nTabTop;
            nTop += nTabTop;


            printContents.Add(new PrintContent(this.tabPageFileOutput.Text, title2, nLeft - 30, nTop));
            nTop += title2.Height + 5;

            //文件命名
            printContents.Add(new PrintContent(this.groupBox_FileName.Text, text, nLeft, nTop));

            // The file name pattern is joined with label4's text between parts, and empty parts
            // are skipped. Example: A "ID", B empty and C "Name", with label4 showing "_", print
            // as "ID_Name".
            string str = this.comboBox_FileNameA.Text;

            if (!string.IsNullOrEmpty(this.comboBox_FileNameB.Text))
            {
                str += label4.Text + this.comboBox_FileNameB.Text;
            }
            if (!string.IsNullOrEmpty(this.comboBox_FileNameC.Text))
            {
                str += label4.Text + this.comboBox_FileNameC.Text;
            }
            if (!string.IsNullOrEmpty(this.comboBox_FileNameD.Text))
            {
                str += label4.Text + this.comboBox_FileNameD.Text;
            }
            if (!string.IsNullOrEmpty(this.comboBox_FileNameE.Text))
            {
                str += label4.Text + this.comboBox_FileNameE.Text;
            }

            printContents.Add(new PrintContent(str, text, nLeft + 150, nTop));
            //End of 文件命名

            nTop += nNextTop;

            nTop += nTabTop;
            //压缩输出
            printContents.Add(new PrintContent(this.ixsanixGroupBox7.Text, title2, nLeft - 10, nTop));
            nTop += title2.Height + 5;

            // The output options use only the "whether" prefix, without the "enable" word used in
            // the diagnosis section.
            printContents.Add(new PrintContent(SS + this.ckbCompress.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.ckbCompress.Checked ? sYes : sNo, text, nLeft + 200, nTop));

            nTop += nNextTop;

            printContents.Add(new PrintContent(SS + this.ckbSCPOutputAfterSample.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.ckbSCPOutputAfterSample.Checked ? sYes : sNo, text, nLeft + 200, nTop));

            nTop += nNextTop;

            printContents.Add(new PrintContent(SS + this.ckbSCPOutputWhenDiagnose.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.ckbSCPOutputWhenDiagnose.Checked ? sYes : sNo, text, nLeft + 200, nTop));

            nTop += nNextTop;
            //End of 压缩输出

            //PDF输出
            nTop += nTabTop;

            printContents.Add(new PrintContent(this.ixsanixGroupBox8.Text, title2, nLeft - 10, nTop));
            nTop += title2.Height + 5;

            printContents.Add(new PrintContent(this.label36.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.comboBoxOutputType.Text, text, nLeft + 200, nTop));

            nTop += nNextTop;

            printContents.Add(new PrintContent(SS + this.ckbPDFOutputAfterSample.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.ckbPDFOutputAfterSample.Checked ? sYes : sNo, text, nLeft + 200, nTop));

            nTop += nNextTop;

            printContents.Add(new PrintContent(SS + this.ckbPDFOutputWhenDiagnose.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.ckbPDFOutputWhenDiagnose.Checked ? sYes : sNo, text, nLeft + 200, nTop));

            nTop += nNextTop;
            //End of PDF输出
           
            
            //XML输出
            nTop += nTabTop;
            printContents.Add(new PrintContent(this.ixsanixGroupBox9.Text, title2, nLeft - 10, nTop));
            nTop += title2.Height + 5;

            printContents.Add(new PrintContent(SS + this.ckbFDAXMLOutputAfterSample.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.ckbFDAXMLOutputAfterSample.Checked ? sYes : sNo, text, nLeft + 200, nTop));

            nTop += nNextTop;

            printContents.Add(new PrintContent(SS + this.ckbFDAXMLOutputWhenDiagnose.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.ckbFDAXMLOutputWhenDiagnose.Checked ? sYes : sNo, text, nLeft + 200, nTop));

            nTop += nNextTop;
            //End of XML输出


            //DICOM输出
            nTop += nTabTop;
            printContents.Add(new PrintContent(this.ixsanixGroupBox10.Text, title2, nLeft - 10, nTop));
            nTop += title2.Height + 5;

            printContents.Add(new PrintContent(this.labelDicomReportType.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.comboBoxDicomReportType.Text, text, nLeft + 200, nTop));
            nTop += nNextTop;
            printContents.Add(new PrintContent(SS + this.ckbDICOMOutputAfterSample.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.ckbDICOMOutputAfterSample.Checked ? sYes : sNo, text, nLeft + 200, nTop));

            nTop += nNextTop;
            //End of DICOM输出
            //End of 文件输出
            nTop += nTabTop;

            nTop += nTabTop;

            printContents.Add(new PrintContent(this.tabPageGdt.Text, title2, nLeft - 30, nTop));
            nTop += title2.Height + 5;

            printContents.Add(new PrintContent(SS + this.chkStartGDT.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.chkStartGDT.Checked ? sYes : sNo, text, nLeft + 200, nTop));

            nTop += nNextTop;

            // GDT detail rows are added only when GDT is enabled, and each one moves nTop down.
            // When GDT is disabled, the later sections move up.
            if (this.chkStartGDT.Checked == true)
            {
                printContents.Add(new PrintContent(this.label20.Text, text, nLeft, nTop));
                printContents.Add(new PrintContent(this.txtGdtPath.Text, text, nLeft + 150, nTop));

                nTop += nNextTop;

                printContents.Add(new PrintContent(this.label21.Text, text, nLeft, nTop));
                printContents.Add(new PrintContent(this.txtInputFileName.Text, text, nLeft + 150, nTop));

                nTop += nNextTop;

                printContents.Add(new PrintContent(this.label22.Text, text, nLeft, nTop));
                printContents.Add(new PrintContent(this.txtOutputFileName.Text, text, nLeft + 150, nTop));

                nTop += nNextTop;

                printContents.Add(new PrintContent(this.label23.Text, text, nLeft, nTop));
                printContents.Add(new PrintContent(this.txtECGName.Text, text, nLeft + 150, nTop));

                nTop += nNextTop;

                printContents.Add(new PrintContent(this.label24.Text, text, nLeft, nTop));
                printContents.Add(new PrintContent(this.txtEDPName.Text, text, nLeft + 150, nTop));

                nTop += nNextTop;

                printContents.Add(new PrintContent(SS + this.chkOutputSample.Text, text, nLeft, nTop));
                printContents.Add(new PrintContent(this.chkOutputSample.Checked ? sYes : sNo, text, nLeft + 200, nTop));

                nTop += nNextTop;

                printContents.Add(new PrintContent(SS + this.chkOutputdiagnose.Text, text, nLeft, nTop));
                printContents.Add(new PrintContent(this.chkOutputdiagnose.Checked ? sYes : sNo, text, nLeft + 200, nTop));

                nTop += nNextTop;

                nTop += nTabTop;
            }
            nTop += nTabTop;

            //DICOMWorklist

            printContents.Add(new PrintContent(this.tabPageDicomWorklist.Text, title2, nLeft - 30, nTop));
            nTop += title2.Height + 5;

            printContents.Add(new PrintContent(SS + this.ckbUseDicomWorklist.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.ckbUseDicomWorklist.Checked ? sYes : sNo, text, nLeft + 200, nTop));

            nTop += nNextTop;

            // The worklist address, port and AE rows are printed only when the worklist is in use.
            if (this.ckbUseDicomWorklist.Checked == true)
            {
                printContents.Add(new PrintContent(this.label19.Text, text, nLeft, nTop));
                printContents.Add(new PrintContent(this.txtworklistIp.Text, text, nLeft + 150, nTop));

                nTop += nNextTop;

                printContents.Add(new PrintContent(this.label14.Text, text, nLeft, nTop));
                printContents.Add(new PrintContent(this.txtDicomWorklistPort.Text, text, nLeft + 150, nTop));

                nTop += nNextTop;

                printContents.Add(new PrintContent(this.lblclient_S.Text, text, nLeft, nTop));
                printContents.Add(new PrintContent(this.txtDicomWorklistAE.Text, text, nLeft + 150, nTop));

                nTop += nNextTop;
            }

            nTop += nTabTop;

            //End of DICOMWorklist

            //条码设置
            printContents.Add(new PrintContent(this.tabPageBarCode.Text, title2, nLeft - 30, nTop));
            nTop += title2.Height + 5;

            printContents.Add(new PrintContent(SS + this.chkStartBarcode.Text, text, nLeft, nTop));
            printContents.Add(new PrintContent(this.chkStartBarcode.Checked ? sYes : sNo, text, nLeft + 200, nTop));

            nTop += nNextTop;

            // The barcode table is printed only when barcode reading is enabled. Without it, only
            // the yes/no row appears.
            if (this.chkStartBarcode.Checked == true)
            {
              

                // The table has two column groups that share one row. Each group has a label, a
                // start value, a separator label and an end value. With nLeft 80 the x positions
                // are 80, 135, 205 and 240, then 360, 430, 490 and 530.
                printContents.Add(new PrintContent(this.label45.Text, text, nLeft, nTop));
                printContents.Add(new PrintContent(this.label46.Text, text, nLeft + 55, nTop));
                printContents.Add(new PrintContent(this.label47.Text, text, nLeft + 160, nTop));
                printContents.Add(new PrintContent(this.label50.Text, text, nLeft + 280, nTop));
                printContents.Add(new PrintContent(this.label49.Text, text, nLeft + 350, nTop));
                printContents.Add(new PrintContent(this.label48.Text, text, nLeft + 450, nTop));

                nTop += nNextTop;

                // The ID range is paired with year, name with month and family name with day. Sex,
                // the two codes and the port get rows of their own.
                printContents.Add(new PrintContent(this.label29.Text, text, nLeft, nTop));
                printContents.Add(new PrintContent(this.txtIdS.Text, text, nLeft + 55, nTop));
                printContents.Add(new PrintContent(this.label34.Text, text, nLeft + 125, nTop));
                printContents.Add(new PrintContent(this.txtIdE.Text, text, nLeft + 160, nTop));
                printContents.Add(new PrintContent(this.label39.Text, text, nLeft + 280, nTop));
                printContents.Add(new PrintContent(this.txtYearS.Text, text, nLeft + 350, nTop));
                printContents.Add(new PrintContent(this.label44.Text, text, nLeft + 410, nTop));
                printContents.Add(new PrintContent(this.txtYearE.Text, text, nLeft + 450, nTop));

                nTop += nNextTop;

                printContents.Add(new PrintContent(this.label28.Text, text, nLeft, nTop));
                printContents.Add(new PrintContent(this.txtNameS.Text, text, nLeft + 55, nTop));
                printContents.Add(new PrintContent(this.label33.Text, text, nLeft + 125, nTop));
                printContents.Add(new PrintContent(this.txtNameE.Text, text, nLeft + 160, nTop));
                printContents.Add(new PrintContent(this.label38.Text, text, nLeft + 280, nTop));
                printContents.Add(new PrintContent(this.txtMonthS.Text, text, nLeft + 350, nTop));
                printContents.Add(new PrintContent(this.label44.Text, text, nLeft + 410, nTop));
                printContents.Add(new PrintContent(this.txtMonthE.Text, text, nLeft + 450, nTop));

                nTop += nNextTop;

                printContents.Add(new PrintContent(this.label27.Text, text, nLeft, nTop));
                printContents.Add(new PrintContent(this.txtFamilyNameS.Text, text, nLeft + 55, nTop));
                printContents.Add(new PrintContent(this.label32.Text, text, nLeft + 125, nTop));
                printContents.Add(new PrintContent(this.txtFamilyNameE.Text, text, nLeft + 160, nTop));
                printContents.Add(new PrintContent(this.label37.Text, text, nLeft + 280, nTop));
                printContents.Add(new PrintContent(this.txtDayS.Text, text, nLeft + 350, nTop));
                printContents.Add(new PrintContent(this.label42.Text, text, nLeft + 410, nTop));
                printContents.Add(new PrintContent(this.txtDayE.Text, text, nLeft + 450, nTop));

                nTop += nNextTop;

                printContents.Add(new PrintContent(this.label26.Text, text, nLeft, nTop));
                printContents.Add(new PrintContent(this.txtSexS.Text, text, nLeft + 55, nTop));
                printContents.Add(new PrintContent(this.label31.Text, text, nLeft + 125, nTop));
                printContents.Add(new PrintContent(this.txtSexE.Text, text, nLeft + 160, nTop));

                nTop += nNextTop;

                printContents.Add(new PrintContent(this.label25.Text, text, nLeft, nTop));
                printContents.Add(new PrintContent(this.txtManCode.Text, text, nLeft + 55, nTop));

                nTop += nNextTop;

                printContents.Add(new PrintContent(this.label30.Text, text, nLeft, nTop));
                printContents.Add(new PrintContent(this.txtWomanCode.Text, text, nLeft + 55, nTop));

                nTop += nNextTop;

                printContents.Add(new PrintContent(this.label35.Text, text, nLeft, nTop));
                printContents.Add(new PrintContent(this.cboDevicePort.Text, text, nLeft + 55, nTop));

                nTop += nNextTop;
            }
            //End of 条码设置 

        }

        #region PrintPCECGSetting
        /// <summary>
        /// 打印固定机型设置
        /// </summary>
        public void PrintPagePCECGSetting(int nLeft, ref int nY, int nHeight, Font text, Font title2)
        {
            // If PC ECG.xml is missing, strXML stays empty and the LoadXml call below throws an
            // XmlException, which passes to the caller because nothing here catches it.
            string strXML = "";
            string path = AppDomain.CurrentDomain.BaseDirectory + @"\PC ECG.xml";
            if (File.Exists(path))
            {
                strXML = File.ReadAllText(path);
            }

            XmlDocument ractionDoc = new XmlDocument();
            ractionDoc.LoadXml(strXML);
            // The walk starts at the root element's children with the path "/". Rows are added at
            // the indent given, and nY is advanced by reference so the caller's later sections
            // follow on.
            ScanAllNode("/", ractionDoc.DocumentElement.ChildNodes, nLeft, ref nY, nHeight, text, title2);
        }
        #endregion

        #endregion
    }
}
