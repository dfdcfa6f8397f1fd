/*
 * Writes XML settings files into the program folder, then reads them back through DbType,
 * SystemSetting, Info and PcecgXml. The tests check that values round-trip, which setters write
 * the file at once and which wait for a save, and that nodes the code does not touch are kept.
 * Each test rewrites or deletes its file first, so the result does not depend on test order; the
 * assembly attribute keeps tests from running at the same time on the shared files.
 */
using System;
using System.IO;
using System.Xml;
using IXSANIX.Core.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IXSANIX.Core.Data.Tests
{
    /// <summary>The settings files beside the program: DbType.xml, SystemSetting.xml and PC ECG.xml.</summary>
    public class SettingsTests
    {
        private static string PathOf(string name)
        {
            // The program's base folder, where these files are written and read back.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
        }

        [Fact]
        public void DbTypeReadsTheTypeAndConnectionStringAndWritesChangesAtOnce()
        {
            // LoginMode is 1 in the file; it is changed to 0 below through a new instance.
            File.WriteAllText(PathOf("DbType.xml"),
                "<DbTypeSetting><DbType>Local</DbType><ConnectionStrings>Server=127.0.0.1;Port=5432;User Id=u;Password=p;Database=IXSANIX;</ConnectionStrings><LoginMode>1</LoginMode></DbTypeSetting>");

            Assert.Equal("Local", IXSANIX.Core.Data.DbType.GetDbType());
            Assert.Equal("Server=127.0.0.1;Port=5432;User Id=u;Password=p;Database=IXSANIX;", IXSANIX.Core.Data.DbType.GetConnectionStr());
            // With the type Local, IsNetWork is false.
            Assert.False(IXSANIXDataCenter.Default.IsNetWork);

            // A throwaway instance sets LoginMode and Default then reads 0, so the setter writes
            // the file at once; Default can be held as a DbType.
            new IXSANIX.Core.Data.DbType().LoginMode = "0";
            IXSANIX.Core.Data.DbType dbType = IXSANIXDataCenter.Default;
            Assert.Equal("0", dbType.LoginMode);
            Assert.Equal("Local", dbType.AccessDbType);

            // The helpers that read the file themselves still find both elements.
            XmlDocument doc = new XmlDocument();
            doc.Load(PathOf("DbType.xml"));
            Assert.Equal("Local", doc.GetElementsByTagName("DbType")[0].InnerText);
            Assert.StartsWith("Server=127.0.0.1", doc.GetElementsByTagName("ConnectionStrings")[0].InnerText);
        }

        [Fact]
        public void SystemSettingKeepsChangesUntilSavedAndANewInstanceReadsThem()
        {
            File.WriteAllText(PathOf("SystemSetting.xml"),
                "<SystemSetting><ManualSetting><CultureInfo>en-US</CultureInfo><DateSetting>0</DateSetting></ManualSetting></SystemSetting>");

            SystemSetting setting = new SystemSetting();
            // These changes stay in memory: a new instance still reads the file's 0 and the
            // yyyy-MM-dd format.
            setting.DateSetting = "2";
            setting.IsAutoUpload = true;
            Assert.Equal("yyyy-MM-dd", new SystemSetting().DateFormat);

            setting.SaveSystemSetting();
            SystemSetting read = new SystemSetting();
            // After the save, setting 2 gives dd-MM-yyyy.
            Assert.Equal("dd-MM-yyyy", read.DateFormat);
            Assert.True(read.IsAutoUpload);
            // GetUserInfo reads a path below the root; the culture survived the save unchanged.
            Assert.Equal("en-US", read.GetUserInfo("ManualSetting/CultureInfo"));
        }

        [Fact]
        public void TheExamDeviceChosenInTheSettingsIsTheOneRegistrationReads()
        {
            // An empty root element, so the save must create the nodes it writes.
            File.WriteAllText(PathOf("SystemSetting.xml"), "<SystemSetting />");
            SystemSetting setting = new SystemSetting();
            setting.ExamDeviceRelease = "PCSample";
            setting.SaveSystemSetting();

            // Written through ExamDeviceRelease and read through ExamDevice, so both properties
            // use the same stored value.
            Assert.Equal("PCSample", new SystemSetting().ExamDevice);
        }

        [Fact]
        public void AnEditedListOfTheRegistrationFormsReplacesOnlyItsOwnSavedValues()
        {
            // The test starts from no file; File.Delete does nothing if the file is absent.
            File.Delete(PathOf("Info.xml"));
            Info info = new Info();
            info.SetWardNO("W1");
            info.SetWardNO("W2");
            info.SetDrug("Aspirin");

            // As FormEditComboxItem saves an edited list: delete the list, then add each entry.
            info.DeleteNodeValue("WardNO");
            info.SetWardNO("W3");
            info.SetWardNO("W1");

            Info read = new Info();
            // W1 and W2 were removed by the delete, and the new entries keep the order in which
            // they were added, W3 then W1.
            Assert.Equal(new[] { "W3", "W1" }, read.GetWardNO());
            string[] drugs = read.GetDrug();
            // Deleting WardNO leaves the drug list alone.
            Assert.Equal(new[] { "Aspirin" }, drugs);
            System.Collections.ArrayList history = read.GetHistory();
            // History was never written, and it comes back empty rather than null.
            Assert.Empty(history);
        }

        [Fact]
        public void PcecgXmlWritesAtOnceBesideTheSamplingNodesOthersRead()
        {
            // DevicePort is only in the file; it must survive the writes below.
            File.WriteAllText(PathOf("PC ECG.xml"), "<root><sampleSetting><DevicePort>3</DevicePort></sampleSetting></root>");

            // Each property write goes through a fresh instance and reaches the file at once, with
            // no save call.
            new PcecgXml().DeviceIndex = "5";
            new PcecgXml().PaperOrient = 1;

            XmlDocument doc = new XmlDocument();
            doc.Load(PathOf("PC ECG.xml"));
            Assert.Equal("5", doc.SelectSingleNode("/root/sampleSetting/DeviceIndex").InnerText);
            Assert.Equal("3", doc.SelectSingleNode("/root/sampleSetting/DevicePort").InnerText);
            // A new instance reads PaperOrient back as the int 1.
            Assert.Equal(1, new PcecgXml().PaperOrient);
        }
    }
}
