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
                Application.ThreadException += (o, ev) => System.IO.File.AppendAllText("/tmp/p19dbg.txt", ev.Exception + "\n");
                AppDomain.CurrentDomain.FirstChanceException += (o, ev) => System.IO.File.AppendAllText("/tmp/p19dbg.txt", "FC " + ev.Exception.GetType() + ": " + ev.Exception.Message + "\n" + ev.Exception.StackTrace + "\n");
                UcStatistic statistic = new UcStatistic();
                host.Controls.Add(statistic);
                host.Show();
                Application.DoEvents();

                System.IO.File.AppendAllText("/tmp/p19dbg.txt", "tabs: " + string.Join(",", Find<TabControl>(statistic, "tabControl_statistic").TabPages.Cast<TabPage>().Select(t => t.Name + "/" + t.Controls.Count)) + "\n");
                // The department page is the first one and is built when the screen loads.
                UcStatisticExamDept dept = Find<UcStatisticExamDept>(statistic, "statisticDept");
                System.IO.File.AppendAllText("/tmp/p19dbg.txt", "dept found; base=" + AppDomain.CurrentDomain.BaseDirectory + " loc=" + typeof(UcStatistic).Assembly.Location + "\n");
                foreach (Control c in dept.Controls.Find("checkedListBox_dept", true)) System.IO.File.AppendAllText("/tmp/p19dbg.txt", "tree " + c.GetType() + "\n");
                foreach (Control c in dept.Controls.Find("button_dept_statistic", true)) System.IO.File.AppendAllText("/tmp/p19dbg.txt", "btn " + c.GetType() + "\n");
                foreach (Control c in dept.Controls.Find("ixsanixDataGridView_dept", true)) System.IO.File.AppendAllText("/tmp/p19dbg.txt", "grid " + c.GetType() + "\n");
                TreeView departments = Find<TreeView>(dept, "checkedListBox_dept");
                departments.Nodes[deptCode].Checked = true;
                Find<Button>(dept, "button_dept_statistic").PerformClick();

                DataTable result = (DataTable)Find<DataGridView>(dept, "ixsanixDataGridView_dept").DataSource;
                foreach (DataRow r in result.Rows) System.IO.File.AppendAllText("/tmp/p19dbg.txt", "row " + string.Join("|", r.ItemArray) + "\n");
                System.IO.File.AppendAllText("/tmp/p19dbg.txt", "cols " + string.Join("|", result.Columns.Cast<DataColumn>().Select(c => c.ColumnName)) + "\n");
                DataRow row = Assert.Single(result.Rows.Cast<DataRow>());
                Assert.Equal(2, Convert.ToInt32(row["count_1"]));
                Assert.Equal(2, Convert.ToInt32(row["total"]));
            }
        }
    }
}
