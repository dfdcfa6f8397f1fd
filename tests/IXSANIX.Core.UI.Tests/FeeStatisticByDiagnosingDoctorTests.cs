/*
 * Opens UcStatistic in a host form under en-US culture, moves to the fee tab and selects the
 * diagnosing-doctor mode. The doctor grid then has to be visible, bound to user_name and headed
 * with the mode's text. The static constructor runs TestDatabase's static setup before any test.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IXSANIX.Core.UI.Tests
{
    /// <summary>The statistics screen's fee page, counted by diagnosing doctor.</summary>
    public class FeeStatisticByDiagnosingDoctorTests
    {
        static FeeStatisticByDiagnosingDoctorTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TestDatabase).TypeHandle);
        }

        [Fact]
        public void TheDiagnosingDoctorModeShowsTheDiagnosingDoctorColumn()
        {
            // The current culture is kept so the finally block can restore it even when an
            // assertion fails. Otherwise later tests on this thread would run under en-US.
            CultureInfo kept = Thread.CurrentThread.CurrentCulture;
            // The fee page is offered in the program's en-US culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                using (Form host = new Form())
                {
                    UcStatistic statistic = new UcStatistic();
                    host.Controls.Add(statistic);
                    // The host is shown and messages are pumped so the control's load handlers run
                    // before its tabs are searched.
                    host.Show();
                    Application.DoEvents();
                    TabControl tabs = (TabControl)statistic.Controls.Find("tabControl_statistic", true).Single();
                    tabs.SelectedTab = tabs.TabPages["tabPage_RateTotal"];
                    // Pumping again lets the newly selected tab page be laid out before its
                    // controls are looked up.
                    Application.DoEvents();
                    ComboBox mode = (ComboBox)tabs.SelectedTab.Controls.Find("comboBoxRegex_Select", true).Single();
                    mode.SelectedIndex = 3;   // the diagnosing doctor, after both departments and the requesting doctor

                    DataGridView doctors = (DataGridView)tabs.SelectedTab.Controls.Find("ixsanixDataGridViewDoctor", true).Single();
                    Assert.True(doctors.Visible);
                    Assert.Equal("user_name", doctors.Columns["cellDoctor"].DataPropertyName);
                    // The header has to match the selected mode's text instead of a fixed string,
                    // so the check holds in whatever language the combo box shows.
                    Assert.Equal(mode.Text, doctors.Columns["cellDoctor"].HeaderText);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = kept;
            }
        }
    }
}
