/*
 * Covers three round trips: an exam saved through Common.AddNewRecord and read back by its exam
 * ID, a GDT request file parsed into XML and a result file written for a saved exam, and a grid's
 * column widths and visibility saved and then restored into a new grid. The static constructor
 * forces TestDatabase's static setup to run before any test here touches the database. NewPatient
 * gives each call a new patient ID, so records from earlier runs never match a test's lookups.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using Xunit;

namespace IXSANIX.Core.UI.Tests
{
    /// <summary>Registering an exam, the GDT exchange and the saved column layout of the lists.</summary>
    public class RegistrationTests
    {
        static RegistrationTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TestDatabase).TypeHandle);
        }

        internal static PatientInformation NewPatient()
        {
            // "R" plus twelve hex characters of a new GUID makes a 13-character ID, the length the
            // GDT test's expected line is built from.
            return new PatientInformation
            {
                PatientID = "R" + Guid.NewGuid().ToString("N").Substring(0, 12),
                PatientName = "Doe^Jane",
                PatientSex = "F",
                BirthDate = new DateTime(1980, 3, 5),
                ExamClass = "1",
                ExamItem = "1",
                PerformedDept = "1",
                AgeUnit = "Y",
                Age = 44,
                ResultStatus = "1",
            };
        }

        [Fact]
        public void AnExamRegisteredThroughCommonIsReadBackWithItsPatient()
        {
            PatientInformation saved = Common.AddNewRecord(NewPatient());

            Assert.NotNull(saved);
            PatientInformation read = new Common().GetPatientInfoByExamID(saved.ExamID, true);
            Assert.Equal(saved.PatientID, read.PatientID);
            Assert.Equal("Doe^Jane", read.PatientName);
            Assert.Equal("F", read.PatientSex);
            Assert.Equal(new DateTime(1980, 3, 5), read.BirthDate);
            // An unknown exam ID reads back as null rather than throwing, which the delete test in
            // the register dialog tests also relies on.
            Assert.Null(new Common().GetPatientInfoByExamID("no such exam", true));
        }

        [Fact]
        public void AGdtRequestIsReadAndTheResultOfTheExamIsWrittenBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), "gdt" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string request = Path.Combine(folder, "ECGIN.gdt");
            // Written and read with Encoding.Default, so both sides agree on the bytes.
            File.WriteAllText(request, "01380006302\r\n0123000P42\r\n0123101Doe\r\n0133102Jane\r\n017310305031980\r\n01031102\r\n0158402ERGO01\r\n", Encoding.Default);

            string xml = IXSANIX.Core.Scan.GDTReadAndWrite.ReadInfoFromGDTFile(request, Encoding.Default);
            Assert.Contains("<PatientID>P42</PatientID>", xml);
            Assert.Contains("<FirstName>Jane</FirstName>", xml);
            Assert.Contains("<BirthDate>05031980</BirthDate>", xml);
            Assert.Contains("<ExamItem>ERGO01</ExamItem>", xml);
            // A missing request file yields an empty string, not an exception.
            Assert.Equal("", IXSANIX.Core.Scan.GDTReadAndWrite.ReadInfoFromGDTFile(Path.Combine(folder, "missing.gdt"), Encoding.Default));

            // Saved settings with StartGDT on are what make CreateGDTbyExamID write
            // GdtPath\OutFileName+postfix, the file read back below.
            Setting.GDT gdt = new Setting.GDT { StartGDT = true, GdtPath = folder, OutFileName = "ECGOUT", postfix = ".gdt" };
            gdt.Save();
            PatientInformation saved = Common.AddNewRecord(NewPatient());
            Common.CreateGDTbyExamID(saved.ExamID);

            string[] lines = File.ReadAllLines(Path.Combine(folder, "ECGOUT.gdt"), Encoding.Default);
            Assert.Equal("01380006310", lines[0]);
            // For a 13-character ID, 9+13 gives "022", and "0223000" plus the ID is 20 characters,
            // 22 with CRLF; the leading "0" assumes a two-digit length.
            Assert.Contains("0" + (9 + saved.PatientID.Length) + "3000" + saved.PatientID, lines);
            int length = 0;
            foreach (string line in lines)
            {
                // Each line's first three digits are its length plus the CRLF: "01380006310" is 11
                // characters, so 13.
                Assert.Equal(line.Length + 2, int.Parse(line.Substring(0, 3)));
                length += line.Length + 2;
            }
            // The second line carries, from position 7, the sum of every line's length with CRLF,
            // so the file's total size is checked too.
            Assert.Equal(length, int.Parse(lines[1].Substring(7)));
        }

        [Fact]
        public void TheColumnLayoutOfAListIsKeptInTheUserSettings()
        {
            using (IXSANIXDataGridView grid = new IXSANIXDataGridView())
            {
                grid.Columns.Add("EXAM_IDColumn", "Exam");
                grid.Columns.Add("NAMEColumn", "Name");
                grid.Columns["NAMEColumn"].Width = 217;
                grid.Columns["EXAM_IDColumn"].Visible = false;
                grid.Settings = new Setting.UcSearchListRegistered();
                grid.SaveColumnsSettings();
            }
            using (IXSANIXDataGridView grid = new IXSANIXDataGridView())
            {
                grid.Columns.Add("EXAM_IDColumn", "Exam");
                grid.Columns.Add("NAMEColumn", "Name");
                grid.Settings = new Setting.UcSearchListRegistered();
                // A fresh settings object still finds width 217 and the hidden column, so the
                // layout outlives the first grid and its settings instance.
                grid.LoadColumnsSettings();

                Assert.Equal(217, grid.Columns["NAMEColumn"].Width);
                Assert.False(grid.Columns["EXAM_IDColumn"].Visible);
            }
        }
    }
}
