/*
 * Shows a localized "starting analysis" notice that closes itself. The constructor starts a timer,
 * and each tick advances a counter until the limit is reached; the timer is then stopped and the
 * form is closed.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    public partial class FormHolterHint : Form
    {
        public FormHolterHint()
        {
            InitializeComponent();

            timer1.Start();
        }

        /// <summary>
        /// Counts elapsed timer ticks. The designer sets no Interval, so the timer's default of 100
        /// ms applies.
        /// </summary>
        private int iTime=0;
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Ticks 1 through 200 raise iTime to 200, and tick 201 closes the form, about 20
            // seconds after it starts.
            if (iTime >=200)
            {
                timer1.Stop();
                this.Close();
            }
            else
            {
                iTime +=1;
            }
        }

        private void ReloadControlStringForLanguage()
        {
            this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("StartHolterAnalysis", "启动Holter分析");
            this.label1.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("StartHolterAnalysisMessage", "正在启动Holter分析功能，请稍候...");
        }

        private void FormHolterHint_Load(object sender, EventArgs e)
        {
            ReloadControlStringForLanguage();
        }
    }
}
