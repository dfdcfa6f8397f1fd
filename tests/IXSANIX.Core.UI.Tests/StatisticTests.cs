/*
 * Drives the statistics control inside a shown host form and checks the DataTable each page binds
 * to its grid after its counting button is pressed. Departments, devices and request names get a
 * fragment of a new GUID, so rows added by other tests in the shared database never match the
 * ticked entries. TestDatabase's static constructor is forced first, so the database exists before
 * any insert. Find looks a control up by name anywhere below a parent. Count does one page's
 * round: select the tab, tick exactly the named entries, press the button and return the grid's
 * table.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using Xunit;

namespace IXSANIX.Core.UI.Tests
{
    /// <summary>The statistics screen (MainFrame's statistics button opens UcStatistic).</summary>
    public class StatisticTests
    {
        static StatisticTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TestDatabase).TypeHandle);
        }

        /// <summary>
        /// Single throws if the name matches no control or more than one anywhere below parent, so
        /// a renamed or duplicated control fails the test at once.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void TheDepartmentViewCountsTheExamsOfTheChosenDaysByExamItem()
        {
            // Six hex characters of a new GUID, as in "S3fa9c1", keep this department code apart
            // from those of other tests.
            string deptCode = "S" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The code given here is the key the department tree's node is looked up by below.
            AcServerConfigBaseSetting.GetAcServerConfigBaseSetting().InsertDept(90, "", deptCode, "Statistics Dept", "", "1", 1);
            // Two exams today (within every preset of the date selector) and one a year ago.
            TestDatabase.AddExam(deptCode, "1", DateTime.Today);
            // Today is midnight and Now is the current moment, so both fall on the current day and
            // the expected count is 2, with the year-old exam left out.
            TestDatabase.AddExam(deptCode, "1", DateTime.Now);
            TestDatabase.AddExam(deptCode, "1", DateTime.Now.AddYears(-1));

            using (Form host = new Form())
            {
                UcStatistic statistic = new UcStatistic();
                host.Controls.Add(statistic);
                // Showing the form and pumping messages lets the control's load handlers run
                // before its children are searched.
                host.Show();
                Application.DoEvents();

                // The department page is the first one and is built when the screen loads.
                UcStatisticExamDept dept = Find<UcStatisticExamDept>(statistic, "statisticDept");
                TreeView departments = Find<TreeView>(dept, "checkedListBox_dept");
                // Nodes[key] matches the node's Name; if the tree did not list the new department
                // it returns null and this line throws.
                departments.Nodes[deptCode].Checked = true;
                Find<Button>(dept, "button_dept_statistic").PerformClick();

                DataTable result = (DataTable)Find<DataGridView>(dept, "ixsanixDataGridView_dept").DataSource;
                // Exactly one row, because only the new department was ticked.
                DataRow row = Assert.Single(result.Rows.Cast<DataRow>());
                // All three exams used item "1", so its column and the total are both 2.
                Assert.Equal(2, Convert.ToInt32(row["count_1"]));
                Assert.Equal(2, Convert.ToInt32(row["total"]));
            }
        }

        /// <summary>Opens the page, ticks the named entries of its list, presses its button, returns the result.</summary>
        private static DataTable Count(UcStatistic statistic, string page, string list, string button, string grid, params string[] names)
        {
            TabControl tabs = Find<TabControl>(statistic, "tabControl_statistic");
            // DoEvents after selecting the tab lets the page build its list before it is searched.
            tabs.SelectedTab = tabs.TabPages[page];
            Application.DoEvents();
            // Searching only the selected tab lets pages reuse control names, as the
            // requested-department page does with checkedListBox_dept.
            CheckedListBox items = Find<CheckedListBox>(tabs.SelectedTab, list);
            for (int i = 0; i < items.Items.Count; i++)
            {
                // Every entry is set, not only the named ones, so ticks left from an earlier call
                // are cleared; entries are matched by their displayed text.
                items.SetItemChecked(i, names.Contains(items.GetItemText(items.Items[i])));
            }
            Find<Button>(tabs.SelectedTab, button).PerformClick();
            return (DataTable)Find<DataGridView>(tabs.SelectedTab, grid).DataSource;
        }

        [Fact]
        public void TheRequestAndDevicePagesCountTheExamsByTheNamesTheyList()
        {
            string u = Guid.NewGuid().ToString("N").Substring(0, 6);
            DataTable device = IXSANIX.Core.DbSql.CustomerDataTable.GetDataTable();
            device.Rows.Add("@id", "D" + u);
            device.Rows.Add("@name", "Cart " + u);
            IXSANIX.Core.SQLHelper.SQLHelperBase.GetHelper("Local").ExecuteSql(
                "insert into ecg_devices_dict (device_id, device_name, dept_code, device_status, item_status) values (@id, @name, '1', 1, 1)", device);
            // Both exams name the new device but different requesting departments and doctors, so
            // each department and doctor should count 1 and the device 2.
            TestDatabase.AddExam("1", "1", DateTime.Now, "Ward A " + u, "Dr A " + u, "D" + u);
            TestDatabase.AddExam("1", "1", DateTime.Now, "Ward B " + u, "Dr B " + u, "D" + u);
            // The lists the program caches at its first use, as a fresh start finds them.
            DataDictionary.ReqDeptData = null;
            DataDictionary.Device = null;

            using (Form host = new Form())
            {
                UcStatistic statistic = new UcStatistic();
                host.Controls.Add(statistic);
                host.Show();
                Application.DoEvents();

                DataTable byDept = Count(statistic, "tabPage_StatisticReqDept", "checkedListBox_dept", "button_dept_statistic", "ixsanixDataGridView_dept", "Ward A " + u, "Ward B " + u);
                // Names are sorted before comparing, so the query's row order does not matter.
                Assert.Equal(new[] { "Ward A " + u, "Ward B " + u }, byDept.Rows.Cast<DataRow>().Select(r => r["req_dept_name"].ToString()).OrderBy(n => n));
                Assert.All(byDept.Rows.Cast<DataRow>(), r => Assert.Equal(1, Convert.ToInt32(r["total"])));

                DataTable byDoctor = Count(statistic, "tabPage_ReqPhysician", "checkedListBoxDoctor", "buttoDoctorSatistic", "ixsanixDataGridViewDoctor", "Dr A " + u, "Dr B " + u);
                Assert.Equal(new[] { "Dr A " + u, "Dr B " + u }, byDoctor.Rows.Cast<DataRow>().Select(r => r["req_physician"].ToString()).OrderBy(n => n));
                Assert.All(byDoctor.Rows.Cast<DataRow>(), r => Assert.Equal(1, Convert.ToInt32(r["total"])));

                // The device list and its result show the device's name.
                DataRow byDevice = Assert.Single(Count(statistic, "tabPage_Device", "checkedListBox_device", "button_device_statistic", "ixsanixDataGridView_device", "Cart " + u).Rows.Cast<DataRow>());
                Assert.Equal("Cart " + u, byDevice["device_name"]);
                // Two, because both exams were stored with device "D" + u.
                Assert.Equal(2, Convert.ToInt32(byDevice["total_count"]));
            }
        }
    }
}
