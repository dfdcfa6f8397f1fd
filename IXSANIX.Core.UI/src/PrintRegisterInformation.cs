/*
 * Builds the receipt text from the patient record, then prints it on the default printer through a
 * PrintDocument. The page size and margins come from the receipt settings. The text lines are made
 * before printing and read by the PrintPage handler while Print runs. Any exception along the way
 * comes back as the returned message instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using IXSANIX.Core.Data;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 打印登记回执: prints the registration slip of a saved exam on the default printer, with the
    /// page size and margins of the PrintRegistReceipt setting (hundredths of an inch; empty keeps
    /// the printer's own).
    /// </summary>
    public class PrintRegisterInformation
    {
        /// <summary>
        /// Prints the slip; returns "" when it was sent to the printer, else the error text.
        /// </summary>
        public string PrintRegistReceipt(PatientInformation patientInfo)
        {
            // Each label comes from MultiLanguageSet, with the Chinese text as the fallback.
            List<string> lines = new List<string>();
            lines.Add(MultiLanguageSet.GetString("ExamID", "检查号") + ": " + patientInfo.ExamID);
            lines.Add(MultiLanguageSet.GetString("PatientID", "病人ID") + ": " + patientInfo.PatientID);
            lines.Add(MultiLanguageSet.GetString("PatientName", "姓名") + ": " + patientInfo.PatientName);
            lines.Add(MultiLanguageSet.GetString("Sex", "性别") + ": " + Common.GetSexName(patientInfo.PatientSex));
            lines.Add(MultiLanguageSet.GetString("Age", "年龄") + ": " + patientInfo.Age + Common.GetAgeUnitName(patientInfo.AgeUnit));
            // Falls back to the code when no display name is set.
            lines.Add(MultiLanguageSet.GetString("ExamItem", "检查项目") + ": " + (patientInfo.ExamItemName ?? patientInfo.ExamItem));
            lines.Add(MultiLanguageSet.GetString("ExamDept", "检查科室") + ": " + (patientInfo.PerformedDeptName ?? patientInfo.PerformedDept));
            // The time printed is the moment of printing, in the system date format plus hours and
            // minutes.
            lines.Add(MultiLanguageSet.GetString("RegistDateTime", "登记时间") + ": " + DateTime.Now.ToString(new SystemSetting().DateFormat + " HH:mm"));
            try
            {
                using (PrintDocument document = new PrintDocument())
                {
                    // Applied before Print, so the handler's MarginBounds already reflect the
                    // configured paper and margins.
                    SetPage(document.DefaultPageSettings);
                    // HasMorePages is never set, so this handler runs once and only one page is
                    // printed.
                    document.PrintPage += delegate(object sender, PrintPageEventArgs e)
                    {
                        // The fonts are made and disposed of within each page call.
                        using (Font titleFont = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold))
                        using (Font font = new Font(FontFamily.GenericSansSerif, 9))
                        {
                            float y = e.MarginBounds.Top;
                            e.Graphics.DrawString(MultiLanguageSet.GetString("RegistReceipt", "登记回执"), titleFont, Brushes.Black, e.MarginBounds.Left, y);
                            // The title is followed by a gap of half a title line before the first
                            // detail line.
                            y += titleFont.GetHeight(e.Graphics) * 1.5f;
                            foreach (string line in lines)
                            {
                                e.Graphics.DrawString(line, font, Brushes.Black, e.MarginBounds.Left, y);
                                y += font.GetHeight(e.Graphics);
                            }
                        }
                    };
                    document.Print();
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        private static void SetPage(PageSettings page)
        {
            Setting.PrintRegistReceipt setting = new Setting.PrintRegistReceipt();
            int width, height;
            // Both sizes must parse, or the printer's own paper stays. For example, "300" and
            // "400" give a 3 by 4 inch page.
            if (int.TryParse(setting.PageWidth, out width) && int.TryParse(setting.PageHeight, out height))
            {
                page.PaperSize = new PaperSize("RegistReceipt", width, height);
            }
            int left, right, top, bottom;
            // All four margins must parse, or the printer's margins stay. Margins takes them as
            // left, right, top, bottom.
            if (int.TryParse(setting.MarginLeft, out left) && int.TryParse(setting.MarginRight, out right)
                && int.TryParse(setting.MarginTop, out top) && int.TryParse(setting.MarginBottom, out bottom))
            {
                page.Margins = new Margins(left, right, top, bottom);
            }
        }
    }
}
