/*
 * Stores two examined exams, resets the All list's saved choices and opens its records page. It
 * then searches by exam number, and the grid must narrow from several rows to the one row with
 * that exam ID.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IXSANIX.Tests
{
    public partial class MainFrameTests
    {
        [Fact]
        public void TheAllListSearchedByExamNumberListsThatExamAlone()
        {
            string examId;
            Examined(out examId);
            // Only the second call's exam ID is searched; the first exam leaves the list another
            // row to filter out.
            Examined(out examId);
            IXSANIX.Core.UI.Setting.UcSearchList.CustomSetting("RetrieveSearchList").Reset();
            using (MainFrame frame = Open())
            {
                Click(frame, "pictureBox_Search");
                Control list = frame.Controls.Find("RetrieveSearchList", true).Single();
                DataGridView grid = (DataGridView)list.Controls.Find("DataGridViewList", true).Single();
                // Waiting for more than one row first shows that the search narrows the list and
                // is not the first load.
                Assert.True(Until(() => grid.Rows.Count > 1));
                ((ComboBox)list.Controls.Find("cmbCondition", true).Single()).SelectedValue = "exam_id";
                list.Controls.Find("textBoxValue", true).Single().Text = examId;
                ((Button)list.Controls.Find("SearchButton", true).Single()).PerformClick();

                // Until polls because the list searches on a worker thread.
                Assert.True(Until(() => grid.Rows.Count == 1 && grid.Rows[0].Cells["EXAM_IDColumn"].Value.ToString() == examId));
            }
        }
    }
}
