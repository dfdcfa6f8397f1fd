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

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void TheDepartmentViewCountsTheExamsOfTheChosenDaysByExamItem()
        {
            string deptCode = "S" + Guid.NewGuid().ToString("N").Substring(0, 6);
            AcServerConfigBaseSetting.GetAcServerConfigBaseSetting().InsertDept(90, "", deptCode, "Statistics Dept", "", "1", 1);
            // Two exams today (within every preset of the date selector) and one a year ago.
            TestDatabase.AddExam(deptCode, "1", DateTime.Today);
            TestDatabase.AddExam(deptCode, "1", DateTime.Now);
            TestDatabase.AddExam(deptCode, "1", DateTime.Now.AddYears(-1));

            using (Form host = new Form())
            {
                UcStatistic statistic = new UcStatistic();
                host.Controls.Add(statistic);
                host.Show();
                Application.DoEvents();

                // The department page is the first one and is built when the screen loads.
                UcStatisticExamDept dept = Find<UcStatisticExamDept>(statistic, "statisticDept");
                TreeView departments = Find<TreeView>(dept, "checkedListBox_dept");
                departments.Nodes[deptCode].Checked = true;
                Find<Button>(dept, "button_dept_statistic").PerformClick();

                DataTable result = (DataTable)Find<DataGridView>(dept, "ixsanixDataGridView_dept").DataSource;
                DataRow row = Assert.Single(result.Rows.Cast<DataRow>());
                Assert.Equal(2, Convert.ToInt32(row["count_1"]));
                Assert.Equal(2, Convert.ToInt32(row["total"]));
            }
        }
    }
}
