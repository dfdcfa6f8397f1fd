/*
 * Repaints the main window's toolbar so that one button looks selected and buttons the logged-in
 * user has no right to use look disabled. It first picks the label colour from the current skin.
 * It then resolves each needed right through shared RightManage values, which are queried from the
 * data centre only while they still hold RightNotInitialized and reused on later calls. Those
 * rights become local booleans, and a switch on menuValue sets each button's background image and
 * label colour from them. Images come from the skin's ToolStripImage arrays when IsChangeToolImage
 * is set, and from embedded project resources otherwise.
 */
using System.Drawing;
using IXSANIX.Core.Data;
using IXSANIX.Core.UI;
using IXSANIX.Core.Controls;

namespace IXSANIX
{
    /// <summary>
    /// 主界面窗体
    /// </summary>
    public partial class MainFrame : FormBase
    {
        /// <summary>
        /// menuValue selects the highlighted button: 0 Search, 1 Register, 3 Statistics, 4 Setting,
        /// 5 Holter, and 9 the collection data panel. Case 2 highlights none of them. Values 6, 7
        /// and 8 leave the buttons as they are, and any value outside 0 to 9 returns without
        /// repainting. All of these paths run the skin check and the right lookups first, so the
        /// RightManage cache is filled and the two ECG labels may be recoloured even when no button
        /// changes.
        /// </summary>
        private void ChangeMenuImage(int menuValue)
        {
            // The data centre singleton is only used here to test rights of db.User, once per
            // right whose cached value is still uninitialised.
            IXSANIXDataCenter db = IXSANIXDataCenter.Default;
            // Each flag starts true and only becomes false when its resolved right is NoRight.
            // Search has no right check in this method, so the Search button always takes one of
            // its enabled images.
            bool Setting = true;
            bool Search = true;
            bool Register = true;
            bool Statistics = true;
            bool MidDiagnose = true;
            // White is the label colour for the skin named "1"; the block below replaces it for
            // every other skin.
            Color themeColor = Color.White;
            // Any CurrentSkin value other than "1" switches to black and recolours the two ECG
            // labels right away, before the switch, so this also happens for values 6 to 8 and for
            // the default case.
            if (IXSANIX.Core.Data.PcecgXml.CurrentSkin != "1")
            {
                themeColor = Color.Black;
                label_RestingECG.ForeColor = Color.Black;
                label_ShortcutECG.ForeColor = Color.Black;
            }
            // Fixed grey used for the label of every disabled button, whatever the skin.
            Color unthemeColor = Color.FromArgb(178, 178, 178);
            // RightNotInitialized works as a "not yet asked" marker. Only the first call pays for
            // the IsUserRightValid lookup, and later calls read the stored value.
            if (RightManage.Statistics == (int)RightManage.RIGHT.RightNotInitialized)
            {
                // The ternary stores only HasRight or NoRight, so once this line has run the
                // cached value is never RightNotInitialized again and the lookup is skipped from
                // then on.
                RightManage.Statistics = db.IsUserRightValid(db.User, IXSANIXDataCenter.RightDetail.Statistics) ? (int)RightManage.RIGHT.HasRight : (int)RightManage.RIGHT.NoRight;
            }
            // ScientTotal is resolved here only to take part in the Statistics decision below; no
            // separate button depends on it in this method.
            if (RightManage.ScientTotal == (int)RightManage.RIGHT.RightNotInitialized)
            {
                RightManage.ScientTotal = db.IsUserRightValid(db.User, IXSANIXDataCenter.RightDetail.ScientTotal) ? (int)RightManage.RIGHT.HasRight : (int)RightManage.RIGHT.NoRight;
            }
            // Statistics is disabled only when both rights are NoRight. For example, Statistics =
            // NoRight with ScientTotal = HasRight leaves the button enabled, and so does the
            // reverse.
            if (RightManage.ScientTotal == (int)RightManage.RIGHT.NoRight && RightManage.Statistics == (int)RightManage.RIGHT.NoRight)
            {
                Statistics = false;
            }
            // Same lazy resolution for the register right, which alone decides whether the
            // Register button is enabled.
            if (RightManage.Regist == (int)RightManage.RIGHT.RightNotInitialized)
            {
                RightManage.Regist = db.IsUserRightValid(db.User, IXSANIXDataCenter.RightDetail.Regist) ? (int)RightManage.RIGHT.HasRight : (int)RightManage.RIGHT.NoRight;
            }
            // A HasRight result leaves Register true, so the check only has to handle the NoRight
            // case.
            if (RightManage.Regist == (int)RightManage.RIGHT.NoRight)
            {
                Register = false;
            }
            // The Exam right is resolved and cached in the same way as the others.
            if (RightManage.Exam == (int)RightManage.RIGHT.RightNotInitialized)
            {
                RightManage.Exam = db.IsUserRightValid(db.User, IXSANIXDataCenter.RightDetail.Exam) ? (int)RightManage.RIGHT.HasRight : (int)RightManage.RIGHT.NoRight;
            }
            // MidDiagnose gates the collection data panel (pancelCollectionData and
            // lblcollection), not a button named after it.
            if (RightManage.MidDiagnose == (int)RightManage.RIGHT.RightNotInitialized)
            {
                RightManage.MidDiagnose = db.IsUserRightValid(db.User, IXSANIXDataCenter.RightDetail.MidDiagnose) ? (int)RightManage.RIGHT.HasRight : (int)RightManage.RIGHT.NoRight;
            }
            if (RightManage.MidDiagnose == (int)RightManage.RIGHT.NoRight)
            {
                MidDiagnose = false;
            }
            // The system setting right gates the Setting button. It is resolved last, but the
            // order of these lookups does not matter because each one writes only its own
            // RightManage value.
            if (RightManage.SystemSetting == (int)RightManage.RIGHT.RightNotInitialized)
            {
                RightManage.SystemSetting = db.IsUserRightValid(db.User, IXSANIXDataCenter.RightDetail.SystemSetting) ? (int)RightManage.RIGHT.HasRight : (int)RightManage.RIGHT.NoRight;
            }
            if (RightManage.SystemSetting == (int)RightManage.RIGHT.NoRight)
            {
                Setting = false;
            }

            // Each case repeats the same per-button if/else, and the image index follows one
            // pattern throughout: 0 (or the "Out" resource) for enabled and not selected, 2 (or
            // "In") for selected, 3 (or "Invalid") for disabled. Changing how one button looks
            // means editing it in every case.
            switch (menuValue)
            {
                // Search is the selected button here; all other gated buttons get their enabled or
                // disabled look.
                case 0:
                    if (Setting)
                    {
                        // Enabled but not selected, so index 0 of the skin array, or the
                        // SettingOut resource when skin images are off.
                        pictureBox_SettingBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SettingBox[0] : IXSANIX.Properties.Resources.SettingOut;
                        label_Setting.ForeColor = themeColor;
                    }
                    else
                    {
                        // A disabled button gets index 3 or the Invalid resource, plus the grey
                        // label, in every case including the one where it would be selected.
                        pictureBox_SettingBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SettingBox[3] : IXSANIX.Properties.Resources.SettingInvalid;
                        label_Setting.ForeColor = unthemeColor;
                    }
                    if (Search)
                    {
                        // Selected look: index 2 or SearchIn, with the label in colorForLightBack
                        // instead of themeColor.
                        pictureBox_SearchBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SearchBox[2] : IXSANIX.Properties.Resources.SearchIn;
                        label_Search.ForeColor = colorForLightBack;
                    }
                    else
                    {
                        // This branch is reached only if Search is set to false, which nothing in
                        // this method does.
                        pictureBox_SearchBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SearchBox[3] : IXSANIX.Properties.Resources.SearchInvalid;
                        label_Search.ForeColor = unthemeColor;
                    }
                    if (Register)
                    {
                        // Register in its normal, unselected state for this case.
                        pictureBox_RegisterBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.RegisterBox[0] : IXSANIX.Properties.Resources.RegisterOut;
                        label_Register.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_RegisterBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.RegisterBox[3] : IXSANIX.Properties.Resources.RegisterInvalid;
                        label_Register.ForeColor = unthemeColor;
                    }
                    if (Statistics)
                    {
                        // Statistics is enabled unless both Statistics and ScientTotal resolved to
                        // NoRight.
                        pictureBox_StatisticsBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.StatisticsBox[0] : IXSANIX.Properties.Resources.StatisticsOut;
                        label_Statistics.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_StatisticsBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.StatisticsBox[3] : IXSANIX.Properties.Resources.StatisticsInvalid;
                        label_Statistics.ForeColor = unthemeColor;
                    }
                    if (MidDiagnose)
                    {
                        // The collection data panel uses CollectionDataBox from the skin or the
                        // Matching resources, and follows the same 0/2/3 index pattern as the
                        // buttons.
                        pancelCollectionData.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.CollectionDataBox[0] : IXSANIX.Properties.Resources.MatchingOut;
                        lblcollection.ForeColor = themeColor;
                    }
                    else
                    {
                        // Disabled when the MidDiagnose right is NoRight.
                        pancelCollectionData.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.CollectionDataBox[3] : IXSANIX.Properties.Resources.MatchingInvalid;
                        lblcollection.ForeColor = unthemeColor;
                    }
                    // The Holter image always comes from resources, has no right check and no skin
                    // variant, so IsChangeToolImage does not affect it.
                    pictureBox_HolterBg.BackgroundImage = IXSANIX.Properties.Resources.HolterOut;
                    // New patient and shortcut ECG images have no right check and are reset to
                    // index 0 in every case that repaints.
                    pictureBox_NewPatient.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.NewPatientBox[0] : IXSANIX.Properties.Resources.NewPatientOut;
                    pictureBox_ShortcutECG.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.ShortcutECGBox[0] : IXSANIX.Properties.Resources.ShortcutECGOut;
                    break;
                // Register is the selected button; unlike Search in case 0, its label keeps
                // themeColor.
                case 1:
                    if (Setting)
                    {
                        pictureBox_SettingBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SettingBox[0] : IXSANIX.Properties.Resources.SettingOut;
                        label_Setting.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_SettingBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SettingBox[3] : IXSANIX.Properties.Resources.SettingInvalid;
                        label_Setting.ForeColor = unthemeColor;
                    }
                    if (Search)
                    {
                        // Search goes back to its unselected image, so leaving case 0's selection
                        // is undone when this case runs.
                        pictureBox_SearchBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SearchBox[0] : IXSANIX.Properties.Resources.SearchOut;
                        label_Search.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_SearchBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SearchBox[3] : IXSANIX.Properties.Resources.SearchInvalid;
                        label_Search.ForeColor = unthemeColor;
                    }
                    if (Register)
                    {
                        // Selected Register: RegisterBox[2] or RegisterIn.
                        pictureBox_RegisterBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.RegisterBox[2] : IXSANIX.Properties.Resources.RegisterIn;
                        label_Register.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_RegisterBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.RegisterBox[3] : IXSANIX.Properties.Resources.RegisterInvalid;
                        label_Register.ForeColor = unthemeColor;
                    }
                    if (Statistics)
                    {
                        // Statistics in its normal state for this case.
                        pictureBox_StatisticsBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.StatisticsBox[0] : IXSANIX.Properties.Resources.StatisticsOut;
                        label_Statistics.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_StatisticsBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.StatisticsBox[3] : IXSANIX.Properties.Resources.StatisticsInvalid;
                        label_Statistics.ForeColor = unthemeColor;
                    }
                    if (MidDiagnose)
                    {
                        // Collection data panel in its normal state unless MidDiagnose is denied.
                        pancelCollectionData.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.CollectionDataBox[0] : IXSANIX.Properties.Resources.MatchingOut;
                        lblcollection.ForeColor = themeColor;
                    }
                    else
                    {
                        pancelCollectionData.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.CollectionDataBox[3] : IXSANIX.Properties.Resources.MatchingInvalid;
                        lblcollection.ForeColor = unthemeColor;
                    }
                    // Holter is reset to the Out image whenever another case than 5 repaints,
                    // which undoes a case 5 highlight.
                    pictureBox_HolterBg.BackgroundImage = IXSANIX.Properties.Resources.HolterOut;
                    pictureBox_NewPatient.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.NewPatientBox[0] : IXSANIX.Properties.Resources.NewPatientOut;
                    pictureBox_ShortcutECG.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.ShortcutECGBox[0] : IXSANIX.Properties.Resources.ShortcutECGOut;
                    break;
                // No gated button is selected here: each enabled control gets index 0 and each
                // disabled one index 3. The panel is set before the buttons, but every assignment
                // touches a different control, so the order has no effect.
                case 2:
                    if (MidDiagnose)
                    {
                        pancelCollectionData.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.CollectionDataBox[0] : IXSANIX.Properties.Resources.MatchingOut;
                        lblcollection.ForeColor = themeColor;
                    }
                    else
                    {
                        pancelCollectionData.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.CollectionDataBox[3] : IXSANIX.Properties.Resources.MatchingInvalid;
                        lblcollection.ForeColor = unthemeColor;
                    }



                    // Setting in its normal state, the same as in cases 0 and 1.
                    if (Setting)
                    {
                        pictureBox_SettingBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SettingBox[0] : IXSANIX.Properties.Resources.SettingOut;
                        label_Setting.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_SettingBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SettingBox[3] : IXSANIX.Properties.Resources.SettingInvalid;
                        label_Setting.ForeColor = unthemeColor;
                    }
                    if (Search)
                    {
                        // Search unselected, with label in themeColor.
                        pictureBox_SearchBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SearchBox[0] : IXSANIX.Properties.Resources.SearchOut;
                        label_Search.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_SearchBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SearchBox[3] : IXSANIX.Properties.Resources.SearchInvalid;
                        label_Search.ForeColor = unthemeColor;
                    }
                    if (Register)
                    {
                        // Register unselected, undoing a case 1 highlight.
                        pictureBox_RegisterBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.RegisterBox[0] : IXSANIX.Properties.Resources.RegisterOut;
                        label_Register.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_RegisterBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.RegisterBox[3] : IXSANIX.Properties.Resources.RegisterInvalid;
                        label_Register.ForeColor = unthemeColor;
                    }
                    if (Statistics)
                    {
                        // Statistics unselected, undoing a case 3 highlight.
                        pictureBox_StatisticsBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.StatisticsBox[0] : IXSANIX.Properties.Resources.StatisticsOut;
                        label_Statistics.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_StatisticsBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.StatisticsBox[3] : IXSANIX.Properties.Resources.StatisticsInvalid;
                        label_Statistics.ForeColor = unthemeColor;
                    }
                    // Holter, new patient and shortcut ECG are reset exactly as in the other
                    // repainting cases.
                    pictureBox_HolterBg.BackgroundImage = IXSANIX.Properties.Resources.HolterOut;
                    pictureBox_NewPatient.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.NewPatientBox[0] : IXSANIX.Properties.Resources.NewPatientOut;
                    pictureBox_ShortcutECG.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.ShortcutECGBox[0] : IXSANIX.Properties.Resources.ShortcutECGOut;
                    break;
                // Statistics is the selected button here.
                case 3:
                    if (MidDiagnose)
                    {
                        // Panel drawn in its normal or disabled state, undoing a case 9 highlight.
                        pancelCollectionData.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.CollectionDataBox[0] : IXSANIX.Properties.Resources.MatchingOut;
                        lblcollection.ForeColor = themeColor;
                    }
                    else
                    {
                        pancelCollectionData.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.CollectionDataBox[3] : IXSANIX.Properties.Resources.MatchingInvalid;
                        lblcollection.ForeColor = unthemeColor;
                    }

                    if (Setting)
                    {
                        // Setting unselected, undoing a case 4 highlight.
                        pictureBox_SettingBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SettingBox[0] : IXSANIX.Properties.Resources.SettingOut;
                        label_Setting.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_SettingBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SettingBox[3] : IXSANIX.Properties.Resources.SettingInvalid;
                        label_Setting.ForeColor = unthemeColor;
                    }
                    if (Search)
                    {
                        // Search unselected, with themeColor label.
                        pictureBox_SearchBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SearchBox[0] : IXSANIX.Properties.Resources.SearchOut;
                        label_Search.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_SearchBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SearchBox[3] : IXSANIX.Properties.Resources.SearchInvalid;
                        label_Search.ForeColor = unthemeColor;
                    }
                    if (Register)
                    {
                        // Register unselected.
                        pictureBox_RegisterBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.RegisterBox[0] : IXSANIX.Properties.Resources.RegisterOut;
                        label_Register.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_RegisterBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.RegisterBox[3] : IXSANIX.Properties.Resources.RegisterInvalid;
                        label_Register.ForeColor = unthemeColor;
                    }
                    if (Statistics)
                    {
                        // Selected Statistics: StatisticsBox[2] or StatisticsIn, with the label in
                        // colorForLightBack. For example, with skin images on and Statistics
                        // enabled, menuValue 3 shows StatisticsBox[2].
                        pictureBox_StatisticsBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.StatisticsBox[2] : IXSANIX.Properties.Resources.StatisticsIn;
                        label_Statistics.ForeColor = colorForLightBack;
                    }
                    else
                    {
                        // With both statistics rights denied, even menuValue 3 shows the disabled
                        // image and grey label.
                        pictureBox_StatisticsBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.StatisticsBox[3] : IXSANIX.Properties.Resources.StatisticsInvalid;
                        label_Statistics.ForeColor = unthemeColor;
                    }
                    // Remaining always-available images reset to their Out look.
                    pictureBox_HolterBg.BackgroundImage = IXSANIX.Properties.Resources.HolterOut;
                    pictureBox_NewPatient.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.NewPatientBox[0] : IXSANIX.Properties.Resources.NewPatientOut;
                    pictureBox_ShortcutECG.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.ShortcutECGBox[0] : IXSANIX.Properties.Resources.ShortcutECGOut;
                    break;
                // Setting is the selected button; its label stays themeColor, not
                // colorForLightBack.
                case 4:
                    if (Setting)
                    {
                        // Selected Setting: SettingBox[2] or SettingIn.
                        pictureBox_SettingBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SettingBox[2] : IXSANIX.Properties.Resources.SettingIn;
                        label_Setting.ForeColor = themeColor;
                    }
                    else
                    {
                        // A denied system setting right still forces the disabled look while
                        // Setting is the selected menu.
                        pictureBox_SettingBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SettingBox[3] : IXSANIX.Properties.Resources.SettingInvalid;
                        label_Setting.ForeColor = unthemeColor;
                    }
                    if (Search)
                    {
                        // Search unselected in this case.
                        pictureBox_SearchBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SearchBox[0] : IXSANIX.Properties.Resources.SearchOut;
                        label_Search.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_SearchBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SearchBox[3] : IXSANIX.Properties.Resources.SearchInvalid;
                        label_Search.ForeColor = unthemeColor;
                    }
                    if (Register)
                    {
                        // Register unselected.
                        pictureBox_RegisterBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.RegisterBox[0] : IXSANIX.Properties.Resources.RegisterOut;
                        label_Register.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_RegisterBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.RegisterBox[3] : IXSANIX.Properties.Resources.RegisterInvalid;
                        label_Register.ForeColor = unthemeColor;
                    }
                    if (Statistics)
                    {
                        // Statistics unselected.
                        pictureBox_StatisticsBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.StatisticsBox[0] : IXSANIX.Properties.Resources.StatisticsOut;
                        label_Statistics.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_StatisticsBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.StatisticsBox[3] : IXSANIX.Properties.Resources.StatisticsInvalid;
                        label_Statistics.ForeColor = unthemeColor;
                    }
                    if (MidDiagnose)
                    {
                        // Collection data panel unselected.
                        pancelCollectionData.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.CollectionDataBox[0] : IXSANIX.Properties.Resources.MatchingOut;
                        lblcollection.ForeColor = themeColor;
                    }
                    else
                    {
                        pancelCollectionData.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.CollectionDataBox[3] : IXSANIX.Properties.Resources.MatchingInvalid;
                        lblcollection.ForeColor = unthemeColor;
                    }
                    // Holter and the two ungated images reset to their normal look.
                    pictureBox_HolterBg.BackgroundImage = IXSANIX.Properties.Resources.HolterOut;
                    pictureBox_NewPatient.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.NewPatientBox[0] : IXSANIX.Properties.Resources.NewPatientOut;
                    pictureBox_ShortcutECG.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.ShortcutECGBox[0] : IXSANIX.Properties.Resources.ShortcutECGOut;
                    break;
                // Only the Holter image changes to its selected form; every gated button and the
                // panel are drawn unselected.
                case 5:
                    if (MidDiagnose)
                    {
                        // Panel in its normal or disabled state.
                        pancelCollectionData.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.CollectionDataBox[0] : IXSANIX.Properties.Resources.MatchingOut;
                        lblcollection.ForeColor = themeColor;
                    }
                    else
                    {
                        pancelCollectionData.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.CollectionDataBox[3] : IXSANIX.Properties.Resources.MatchingInvalid;
                        lblcollection.ForeColor = unthemeColor;
                    }


                    if (Setting)
                    {
                        // Setting unselected.
                        pictureBox_SettingBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SettingBox[0] : IXSANIX.Properties.Resources.SettingOut;
                        label_Setting.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_SettingBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SettingBox[3] : IXSANIX.Properties.Resources.SettingInvalid;
                        label_Setting.ForeColor = unthemeColor;
                    }
                    if (Search)
                    {
                        // Search unselected.
                        pictureBox_SearchBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SearchBox[0] : IXSANIX.Properties.Resources.SearchOut;
                        label_Search.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_SearchBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SearchBox[3] : IXSANIX.Properties.Resources.SearchInvalid;
                        label_Search.ForeColor = unthemeColor;
                    }
                    if (Register)
                    {
                        // Register unselected.
                        pictureBox_RegisterBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.RegisterBox[0] : IXSANIX.Properties.Resources.RegisterOut;
                        label_Register.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_RegisterBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.RegisterBox[3] : IXSANIX.Properties.Resources.RegisterInvalid;
                        label_Register.ForeColor = unthemeColor;
                    }
                    if (Statistics)
                    {
                        // Statistics unselected.
                        pictureBox_StatisticsBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.StatisticsBox[0] : IXSANIX.Properties.Resources.StatisticsOut;
                        label_Statistics.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_StatisticsBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.StatisticsBox[3] : IXSANIX.Properties.Resources.StatisticsInvalid;
                        label_Statistics.ForeColor = unthemeColor;
                    }
                    // HolterIn is the one selected image in this case and always comes from
                    // resources, whatever IsChangeToolImage holds.
                    pictureBox_HolterBg.BackgroundImage = IXSANIX.Properties.Resources.HolterIn;
                    // New patient and shortcut ECG stay at their normal look.
                    pictureBox_NewPatient.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.NewPatientBox[0] : IXSANIX.Properties.Resources.NewPatientOut;
                    pictureBox_ShortcutECG.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.ShortcutECGBox[0] : IXSANIX.Properties.Resources.ShortcutECGOut;
                    break;
                // These values leave every button image and label as it was; only the skin block
                // above may have changed the two ECG label colours.
                case 6:
                case 7:
                case 8:
                    break;
                // The collection data panel is the selected control here.
                case 9:

                    if (Setting)
                    {
                        // Setting unselected.
                        pictureBox_SettingBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SettingBox[0] : IXSANIX.Properties.Resources.SettingOut;
                        label_Setting.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_SettingBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SettingBox[3] : IXSANIX.Properties.Resources.SettingInvalid;
                        label_Setting.ForeColor = unthemeColor;
                    }
                    if (Search)
                    {
                        // Search unselected.
                        pictureBox_SearchBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SearchBox[0] : IXSANIX.Properties.Resources.SearchOut;
                        label_Search.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_SearchBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.SearchBox[3] : IXSANIX.Properties.Resources.SearchInvalid;
                        label_Search.ForeColor = unthemeColor;
                    }
                    if (Register)
                    {
                        // Register unselected.
                        pictureBox_RegisterBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.RegisterBox[0] : IXSANIX.Properties.Resources.RegisterOut;
                        label_Register.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_RegisterBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.RegisterBox[3] : IXSANIX.Properties.Resources.RegisterInvalid;
                        label_Register.ForeColor = unthemeColor;
                    }
                    if (Statistics)
                    {
                        // Statistics unselected.
                        pictureBox_StatisticsBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.StatisticsBox[0] : IXSANIX.Properties.Resources.StatisticsOut;
                        label_Statistics.ForeColor = themeColor;
                    }
                    else
                    {
                        pictureBox_StatisticsBg.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.StatisticsBox[3] : IXSANIX.Properties.Resources.StatisticsInvalid;
                        label_Statistics.ForeColor = unthemeColor;
                    }
                    if (MidDiagnose)
                    {
                        // Selected panel: CollectionDataBox[2] or MatchingIn, with lblcollection
                        // in colorForLightBack.
                        pancelCollectionData.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.CollectionDataBox[2] : IXSANIX.Properties.Resources.MatchingIn;
                        lblcollection.ForeColor = colorForLightBack;
                    }
                    else
                    {
                        // With MidDiagnose denied, the panel stays disabled even when it is the
                        // selected menu.
                        pancelCollectionData.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.CollectionDataBox[3] : IXSANIX.Properties.Resources.MatchingInvalid;
                        lblcollection.ForeColor = unthemeColor;
                    }
                    // Holter and the two ungated images reset to their normal look, undoing a case
                    // 5 highlight.
                    pictureBox_HolterBg.BackgroundImage = IXSANIX.Properties.Resources.HolterOut;
                    pictureBox_NewPatient.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.NewPatientBox[0] : IXSANIX.Properties.Resources.NewPatientOut;
                    pictureBox_ShortcutECG.BackgroundImage = IsChangeToolImage ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ToolStripImage.ShortcutECGBox[0] : IXSANIX.Properties.Resources.ShortcutECGOut;

                    break;
                // Nothing follows the switch, so returning here has the same effect as break: no
                // control is repainted for an unknown value.
                default: return;
            }
        }
    }
}
