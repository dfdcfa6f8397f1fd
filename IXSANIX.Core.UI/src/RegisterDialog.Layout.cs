/*
 * Lays out the patient registration form's patient-information area and fills some of its labels
 * and defaults. LoadPatientInfoSetting reads field flags from a new FormPatientInfoSetting, shows
 * or hides each field panel, and counts the shown fields. It puts a flow break in flpnlPtioentInfo
 * after every iPerRowCount-th field and stores iTotalRowCount. When the form is hosted in a
 * SplitterPanel it calls ChagePanelSize, then saves the group box height into getHeight, which
 * GetHeight exposes. The other methods set the currency unit label, the custom field labels and
 * tooltips, and the patient ID box, and check exam class codes against the combo box.
 */
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Skin;
using IXSANIX.Core.UI.Setting;
using MultiLanguageLibrary;
using System;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    public partial class RegisterDialog : System.Windows.Forms.Form
    {
        #region 初始化函数
        /// <summary>
        /// 初始化费用单位
        /// </summary>
        private string InitCurrencyUnit()
        {
            // The currency table is held in the shared DataDictionary.RegisterPageCurrencyUnit, so
            // it is loaded only on the first call that finds it null; later calls and other users
            // of DataDictionary reuse the same table.
            if (DataDictionary.RegisterPageCurrencyUnit == null)
            {
                DataDictionary.RegisterPageCurrencyUnit = AcRgExam.GetAcRgExam().GetCurrencyUnitTable(true);
            }
            // A null table and a table with no rows both fall through to the localized default
            // unit text.
            if (DataDictionary.RegisterPageCurrencyUnit != null && DataDictionary.RegisterPageCurrencyUnit.Rows.Count > 0)
            {
                // 为费用单位赋值  
                for (int i = 0; i < DataDictionary.RegisterPageCurrencyUnit.Rows.Count; i++)
                {
                    // Every call rewrites currency_unit_name in place for each row, looking the
                    // name up by that row's unit_code, so the shared table carries the current
                    // names.
                    DataDictionary.RegisterPageCurrencyUnit.Rows[i]["currency_unit_name"] = Common.GetCurrencyUnitName(DataDictionary.RegisterPageCurrencyUnit.Rows[i]["unit_code"].ToString());
                }
                // Only the first row's unit is shown. With rows for two unit codes, the label
                // shows the name for row 0's code.
                label_feeUnit.Text = DataDictionary.RegisterPageCurrencyUnit.Rows[0]["currency_unit_name"].ToString();
            }
            else
            {
                // Falls back to the "rmb_rmb" resource string, or "元" when that key gives nothing
                // more specific.
                label_feeUnit.Text = MultiLanguageSet.GetString("rmb_rmb", "元");
            }

            // Returns the label's final text, so callers get the same unit string the user sees.
            return label_feeUnit.Text;
        }

        /// <summary>
        /// 自定义名称变更
        /// </summary>
        private void InitCustomFirstName()
        {
            // Any exception is written to the error log and not rethrown, so a failure leaves
            // whatever label and tooltip text was set before it.
            try
            {
                // A null or empty title selects the localized default label below.
                string customFirstName = Common.Custom1Title;
                if (!String.IsNullOrEmpty(customFirstName))
                {
                    this.labelCustom1.Text = customFirstName;
                }
                else
                {
                    // Resource key "Custom_1" with the default text "自定义1".
                    labelCustom1.Text = MultiLanguageSet.GetString("Custom_1", "自定义1");
                }

                // The current tooltip text is used as a format string and the title fills its {0}.
                // An empty or null title puts nothing there. Once {0} is replaced, a second call
                // finds no placeholder and leaves the text as it is. Braces in the tooltip that
                // are not a valid placeholder throw a FormatException, which is caught and logged
                // below.
                this.txtCustom1.TooltipMessage = String.Format(this.txtCustom1.TooltipMessage, customFirstName);
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Does for the second custom field what InitCustomFirstName does for the first, reading
        /// Common.Custom2Title and the "Custom_2" resource.
        /// </summary>
        private void InitCustomSecondName()
        {
            try
            {
                // The local is named customFirstName but holds the second custom title.
                string customFirstName = Common.Custom2Title;
                if (!String.IsNullOrEmpty(customFirstName))
                {
                    this.labelCustom2.Text = customFirstName;
                }
                else
                {
                    labelCustom2.Text = MultiLanguageSet.GetString("Custom_2", "自定义2");
                }
                // Same format-string handling as the first custom field: the tooltip's {0} is
                // filled once with the title, or left empty when there is no title.
                this.txtCustom2.TooltipMessage = String.Format(this.txtCustom2.TooltipMessage, customFirstName);
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
        #endregion
        #region UI变更
        /// <summary>
        /// 调整当前窗体所占面积
        /// </summary>
        /// <param name="ParentPanel"></param>
        /// <param name="bIsInit">(弃用)效果不显著，代码略显冗余</param>
        public void ChagePanelSize(SplitterPanel ParentPanel, bool bIsInit)
        {
            // Panels 50 pixels wide or narrower keep their current widths, and only the heights
            // below are updated.
            if (ParentPanel.Width > 50)
            {
                if (ParentPanel.VerticalScroll.Visible)
                {
                    // Example: a panel 800 wide makes both the group box and the table's column 1
                    // an absolute 792 pixels, leaving an 8-pixel margin.
                    this.groupBox_basic.Width = ParentPanel.Width - 8;
                    this.tableLayoutPanel1.ColumnStyles[1].SizeType = SizeType.Absolute;
                    this.tableLayoutPanel1.ColumnStyles[1].Width = ParentPanel.Width - 8;
                }
                else
                {
                    // This branch ends with the same widths as the branch above, setting column 1
                    // to the group box width once that width is set.
                    this.tableLayoutPanel1.ColumnStyles[1].SizeType = SizeType.Absolute;
                    this.tableLayoutPanel1.ColumnStyles[1].Width = ParentPanel.Width - 8;
                    this.groupBox_basic.Width = ParentPanel.Width - 8;
                    this.tableLayoutPanel1.ColumnStyles[1].SizeType = SizeType.Absolute;
                    this.tableLayoutPanel1.ColumnStyles[1].Width = this.groupBox_basic.Width;
                }
            }

            // Runs whatever the width was. The group box is kept 30 pixels taller than the field
            // flow panel, and the form then takes the table layout's height.
            this.groupBox_basic.Height = this.flpnlPtioentInfo.Height + 30;
            this.Height = this.tableLayoutPanel1.Height;
        }

        /// <summary>
        /// 获取或设置病人信息区域的高度
        /// </summary>
        public int GetHeight
        {
            // Returns the value LoadPatientInfoSetting stores from groupBox_basic.Height at its
            // end, or whatever a caller last set.
            get
            {
                return this.getHeight;
            }
            set
            {
                this.getHeight = value;
            }
        }
        #endregion 
        #region 菜单

        /// <summary>
        /// 菜单关联事件，调整界面
        /// </summary>
        public void LoadPatientInfoSetting()
        {
            // A new settings object is created on each call, so each layout reflects the flags as
            // they stand now.
            Setting.FormPatientInfoSetting objFormPatientInfoSetting = new Setting.FormPatientInfoSetting();

            // Starts at 1 before any field is counted below, so the first count checked for a row
            // break is 2.
            int iPerTotalCount = 1;

            // Only the user-control host recomputes iPerRowCount here. Otherwise the field keeps
            // the value it already holds.
            if (bUserControl)//PCECG版本 
            {
                if (this.Parent != null)
                {
                    if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width > this.Parent.Width)
                    {
                        // Fields per row are the parent width divided by one field's width plus a
                        // 10-pixel gap. Example: parent 1200 wide and field 190 wide gives 1200 /
                        // 200 = 6 fields per row. A parent narrower than one field still gets 1.
                        iPerRowCount = Math.Max(1, this.Parent.Width / (this.tbLpnlPtientID.Width + 10));
                    }
                    else
                    {
                        // Uses the primary screen width when the parent is at least as wide as the
                        // screen, minus 301 pixels when the list setting leftToRight is on.
                        // Example: a 1920-pixel screen with leftToRight gives 1619 / (190 + 10) =
                        // 8 fields per row, using integer division.
                        int currentScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                        if (IXSANIX.Core.UI.Setting.UcSearchList.Default.leftToRight)
                        {
                            currentScreenWidth -= 301;
                        }
                        iPerRowCount = currentScreenWidth / (tbLpnlPtientID.Width + 10);
                    }
                }
                else
                {
                    // With no parent, the primary screen width is used the same way as in the
                    // branch above.
                    int currentScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;

                    //当列表方向被设置为靠右时
                    if (IXSANIX.Core.UI.Setting.UcSearchList.Default.leftToRight)
                    {
                        currentScreenWidth -= 301;
                    }

                    iPerRowCount = currentScreenWidth / (this.tbLpnlPtientID.Width + 10);
                }
            }

            // Each field first clears any break left by an earlier layout, because row widths can
            // differ between calls. A break is then set when the running count is an exact
            // multiple of iPerRowCount, so the next field starts a new row. Example: with 3 per
            // row, the name field makes the count 2, which sets no break.
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlName, false);
            iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlName, true);
            // With the Name flag on, the name is split: the first-name box and last-name panel are
            // shown, the single name box is hidden, and the last-name panel takes a slot of its
            // own in the count.
            if (objFormPatientInfoSetting.Name)
            {
                txtFirstName.Width = textBox_patientID.Width;
                txtFirstName.Visible = true;
                textBox_name.Visible = false;
                tbLpnlLastName.Visible = true;
                iPerTotalCount++;
                if (iPerTotalCount % iPerRowCount == 0)
                    this.flpnlPtioentInfo.SetFlowBreak(tbLpnlLastName, true);
                else
                    this.flpnlPtioentInfo.SetFlowBreak(tbLpnlLastName, false);
            }
            else
            {
                // With the Name flag off, the single name box is shown at the patient ID box's
                // width, and the last-name panel is neither shown nor counted.
                txtFirstName.Visible = false;
                textBox_name.Width = textBox_patientID.Width;
                textBox_name.Visible = true;
                tbLpnlLastName.Visible = false;
            }
            // Age, sex, exam class and exam item are counted on every call, whatever the settings
            // say.
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlAge, false);
            iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlAge, true);
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlSex, false);
            iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlSex, true);
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlExamClass, false);
            iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlExamClass, true);
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlExamItem, false);
            iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlExamItem, true);

            // From here each optional field follows the same pattern. Its panel's visibility comes
            // from its setting flag, and the running count rises only when that flag is on.
            this.tbLpnlBirthday.Visible = objFormPatientInfoSetting.Birthday;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlBirthday, false);
            if (objFormPatientInfoSetting.Birthday)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlBirthday, true);
            // Called after the birthday panel's visibility has been decided.
            SetAgeCtlIfEnabled();

            this.tbLpnlPatientSource.Visible = objFormPatientInfoSetting.PatientSource;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlPatientSource, false);
            if (objFormPatientInfoSetting.PatientSource)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlPatientSource, true);
            this.tbLpnlVisitID.Visible = objFormPatientInfoSetting.VisitID;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlVisitID, false);
            if (objFormPatientInfoSetting.VisitID)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlVisitID, true);
            this.tbLpnlAppointID.Visible = objFormPatientInfoSetting.AppointID;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlAppointID, false);
            if (objFormPatientInfoSetting.AppointID)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlAppointID, true);
            this.tbLpnlReqDept.Visible = objFormPatientInfoSetting.ReqDeptName;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlReqDept, false);
            if (objFormPatientInfoSetting.ReqDeptName)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlReqDept, true);
            this.tbLpnlReqPhysician.Visible = objFormPatientInfoSetting.ReqPhysician;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlReqPhysician, false);
            if (objFormPatientInfoSetting.ReqPhysician)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlReqPhysician, true);
            this.tbLpnlExamDept.Visible = objFormPatientInfoSetting.PerformedBy;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlExamDept, false);
            if (objFormPatientInfoSetting.PerformedBy)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlExamDept, true);
            this.tbLpnlMachine.Visible = objFormPatientInfoSetting.Device;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlMachine, false);
            if (objFormPatientInfoSetting.Device)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlMachine, true);
            this.tbLpnlClinSymp.Visible = objFormPatientInfoSetting.ClinDiag;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlClinSymp, false);
            if (objFormPatientInfoSetting.ClinDiag)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlClinSymp, true);

            this.tbLpnlRace.Visible = objFormPatientInfoSetting.Race;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlRace, false);
            if (objFormPatientInfoSetting.Race)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlRace, true);
            this.tbLpnlHeight.Visible = objFormPatientInfoSetting.BodyHeight;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlHeight, false);
            if (objFormPatientInfoSetting.BodyHeight)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlHeight, true);
            this.tbLpnlWeight.Visible = objFormPatientInfoSetting.BodyWeight;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlWeight, false);
            if (objFormPatientInfoSetting.BodyWeight)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlWeight, true);
            this.tbLpnlPressure.Visible = objFormPatientInfoSetting.Pressure;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlPressure, false);
            if (objFormPatientInfoSetting.Pressure)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlPressure, true);
            this.tbLpnlWardNo.Visible = objFormPatientInfoSetting.WardNo;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlWardNo, false);
            if (objFormPatientInfoSetting.WardNo)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlWardNo, true);
            this.tbLpnlSickBedNo.Visible = objFormPatientInfoSetting.SickBedNo;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlSickBedNo, false);
            if (objFormPatientInfoSetting.SickBedNo)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlSickBedNo, true);
            this.tbLpnlPhoneNumber.Visible = objFormPatientInfoSetting.PhoneNumber;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlPhoneNumber, false);
            if (objFormPatientInfoSetting.PhoneNumber)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlPhoneNumber, true);
            this.tbLpnlMailingAddress.Visible = objFormPatientInfoSetting.MailingAddress;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlMailingAddress, false);
            if (objFormPatientInfoSetting.MailingAddress)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlMailingAddress, true);
            this.tbLpnlExamReason.Visible = objFormPatientInfoSetting.ExamReason;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlExamReason, false);
            if (objFormPatientInfoSetting.ExamReason)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlExamReason, true);
            this.tbLpnlDiseaseHistory.Visible = objFormPatientInfoSetting.DiseaseHistory;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlDiseaseHistory, false);
            if (objFormPatientInfoSetting.DiseaseHistory)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlDiseaseHistory, true);
            this.tbLpnlMedicineHistory.Visible = objFormPatientInfoSetting.MedicineHistory;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlMedicineHistory, false);
            if (objFormPatientInfoSetting.MedicineHistory)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlMedicineHistory, true);

            this.tbLpnlRegistDateTime.Visible = objFormPatientInfoSetting.RegistDateTime;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlRegistDateTime, false);
            if (objFormPatientInfoSetting.RegistDateTime)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlRegistDateTime, true);
            this.tbLpnlCustom1.Visible = objFormPatientInfoSetting.Custom1;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlCustom1, false);
            if (objFormPatientInfoSetting.Custom1)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlCustom1, true);
            this.tbLpnlCustom2.Visible = objFormPatientInfoSetting.Custom2;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlCustom2, false);
            if (objFormPatientInfoSetting.Custom2)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlCustom2, true);
            // The zip code panel is driven by the flag named chekmsg.
            this.tbLpnlZipCode.Visible = objFormPatientInfoSetting.chekmsg;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlZipCode, false);
            if (objFormPatientInfoSetting.chekmsg)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlZipCode, true);
            // The severity panel is always hidden, never counted, and gets no flow break handling.
            this.tbLpnlSeverity.Visible = false;
            this.tbLpnlTechnician.Visible = objFormPatientInfoSetting.Technician;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlTechnician, false);
            if (objFormPatientInfoSetting.Technician)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlTechnician, true);
            this.tbLpnlDiagPhysician.Visible = objFormPatientInfoSetting.Reporter;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlDiagPhysician, false);
            if (objFormPatientInfoSetting.Reporter)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlDiagPhysician, true);
            this.tbLpnlDOCTORADVICE.Visible = objFormPatientInfoSetting.DOCTORADVICE;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlDOCTORADVICE, false);
            if (objFormPatientInfoSetting.DOCTORADVICE)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlDOCTORADVICE, true);
            this.tbLpnlPRIORITY.Visible = objFormPatientInfoSetting.PRIORITY;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlPRIORITY, false);
            if (objFormPatientInfoSetting.PRIORITY)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlPRIORITY, true);
            //频率,zh-CN英文en-US
            string CultureName = Thread.CurrentThread.CurrentCulture.Name;
            // The rate panel can be shown only when the thread culture name is exactly "zh-CN" or
            // "en-US"; for any other culture it is hidden.
            if (CultureName.Equals("zh-CN") || CultureName.Equals("en-US"))
            {
                this.tbLpnlRate.Visible = objFormPatientInfoSetting.Rate;
            }
            else
            {
                this.tbLpnlRate.Visible = false;
            }
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlRate, false);
            if (objFormPatientInfoSetting.Rate)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0)
                this.flpnlPtioentInfo.SetFlowBreak(tbLpnlRate, true);
            //起搏器
            this.tbLpnlPacemaker.Visible = objFormPatientInfoSetting.Pacemake;
            this.flpnlPtioentInfo.SetFlowBreak(tbLpnlPacemaker, false);
            if (objFormPatientInfoSetting.Pacemake)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0) { this.flpnlPtioentInfo.SetFlowBreak(tbLpnlPacemaker, true); }
            // The requested procedure ID panel follows the DICOM worklist setting instead of the
            // patient info settings, and it is counted the same way as the other fields.
            this.tlpRequestedProcedureId.Visible = DicomWorkList.Default.UseDicomWorkList;
            this.flpnlPtioentInfo.SetFlowBreak(tlpRequestedProcedureId, false);
            if (DicomWorkList.Default.UseDicomWorkList)
                iPerTotalCount++;
            if (iPerTotalCount % iPerRowCount == 0) { this.flpnlPtioentInfo.SetFlowBreak(tlpRequestedProcedureId, true); }
            // Rounds the row count up. Example: 14 counted fields at 6 per row gives 14 / 6 = 2
            // rows plus 1 for the remainder, 3 rows in total, while 12 fields give exactly 2.
            if (iPerTotalCount % iPerRowCount == 0)
            {
                iTotalRowCount = iPerTotalCount / iPerRowCount;
            }
            else
            {
                iTotalRowCount = iPerTotalCount / iPerRowCount + 1;
            }
            // Resizing is done only for the user-control host sitting in a SplitterPanel, and only
            // after all flow breaks are set, so the heights it copies come from the new layout.
            if (bUserControl && this.Parent is SplitterPanel)
            {
                SplitterPanel objPanel;
                objPanel = (SplitterPanel)this.Parent;
                ChagePanelSize(objPanel, true);
            }
            // Set last, so GetHeight returns the group box height after any resize above.
            getHeight = groupBox_basic.Height;
        }
        #endregion
        #region 菜单创建
        /// <summary>
        /// 刷新病人ID
        /// </summary>
        /// <returns></returns>
        public void RefreshPatientId()
        {
            try
            {
                //获得系统设置表
                SystemSetting setting = new SystemSetting();
                // The box is cleared first, so in "Manual" mode it stays empty unless demo mode
                // fills it below.
                textBox_patientID.Clear();
                // The mode strings are compared with ==, which is exact and case-sensitive.
                if (setting.BuildIDType != "Manual")  //如果系统设置为手动生成ID则所有方式下都不自动显示
                {
                    if (setting.BuildIDType == "Accumulative")  //如果系统自动按顺序生成ID
                    {
                        // In "Accumulative" mode the ID is the configured prefix followed by the
                        // configured postfix.
                        textBox_patientID.Text = setting.BuildIDPrefix + setting.BuildIDPostfix;
                    }
                    else
                    {
                        // Any mode other than "Manual" or "Accumulative" asks Common.NewPatientID
                        // for a new ID.
                        textBox_patientID.Text = Common.NewPatientID("", 0);
                    }
                }
                // Demo mode overrides every ID mode with the fixed text and disables the box so
                // the text cannot be edited.
                if (Common.IsPcecgDemo)
                {
                    textBox_patientID.Text = "DEMOTest";
                    textBox_patientID.Enabled = false;
                }
                // Runs only when the steps above succeed. An exception before it skips the combo
                // box loading, and the full exception text is logged instead.
                ReadXMLLoadCombox();
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }

        }

        /// <summary>
        /// 检查类型是否存在于检查类别下拉列表中
        /// </summary>
        /// <param name="examType"></param>
        /// <returns></returns>
        private bool IsExamTypeValid(string examType)
        {
            // Every combo item is cast to DataRowView, so an item of another type throws an
            // InvalidCastException.
            foreach (object _item in this.comboBox_examType.Items)
            {
                // A DBNull code reads as an empty string here, so an empty examType matches a row
                // whose code is null.
                string exam_class_code = ((DataRowView)_item)["exam_class_code"].ToString();
                // Returns at the first match with an exact, case-sensitive comparison. An empty
                // list, or a code that matches no row, returns false.
                if (examType == exam_class_code)
                    return true;
            }
            return false;
        }
        #endregion
    }
}
