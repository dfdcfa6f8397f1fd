/*
 * Types a fee into the fee cell of the exam item grid as a user would, saves the screen, and
 * checks that the database now holds that fee for item code 1.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Controls;
using Xunit;

namespace IXSANIX.Core.CommonSettings.Tests
{
    public partial class CommonSettingsTests
    {
        [Fact]
        public void ExamItemFeeTypedIntoTheGridIsSaved()
        {
            BasicSettingTwo screen = new BasicSettingTwo();
            using (Form host = Host(screen))
            {
                IXSANIXDataGridView grid = Get<IXSANIXDataGridView>(screen, "eXAM_ITEM_DICTENSDataGridView");
                // The row is found through its examItemCode cell; "1".Equals is true only when the
                // cell value is the string 1.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => "1".Equals(r.Cells["examItemCode"].Value)).Cells["fee"];
                grid.BeginEdit(true);
                // The editing control's text is what the grid parses into the cell value when the
                // edit ends.
                grid.EditingControl.Text = "7.5";
                // The grid commits the cell as the focus leaves it for the save button.
                grid.EndEdit();
                Func<string> message = CloseNextMessage();
                Get<IXSANIXButton>(screen, "SaveButton").PerformClick();

                Assert.Equal("Saved. The change takes effect after the program restarts.", message());
            }
            DataRow saved = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting().GetExamItemTable().Rows.Cast<DataRow>()
                .Single(r => r["exam_item_code"].ToString() == "1");
            // Compared as decimal so that 7.5 matches whatever numeric type the column returns.
            Assert.Equal(7.5m, Convert.ToDecimal(saved["exam_item_fee"]));
        }
    }
}
