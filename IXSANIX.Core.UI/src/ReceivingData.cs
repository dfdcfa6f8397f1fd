/*
 * A fixed dialog with no close box shows a centred waiting text above a docked Cancel button. All
 * of its texts are localized through MultiLanguageSet, with built-in fallbacks.
 */
using System;
using System.Windows.Forms;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// Modal notice shown by the register list while it waits for the recording of the selected
    /// exam. AutoMatch's receiving event closes it; Cancel raises CloseEvent so that the list
    /// closes it and stops waiting.
    /// </summary>
    public class ReceivingData : Form
    {
        public delegate void CloseForm();

        public event CloseForm CloseEvent;

        private Label labelReceiving;
        private Button buttonCancel;

        public ReceivingData()
        {
            // Runs first because the label and button it creates receive their texts on the next
            // lines.
            InitializeComponent();
            this.Text = MultiLanguageSet.GetString("ReceivingData", "接收数据");
            this.labelReceiving.Text = MultiLanguageSet.GetString("ReceivingDataWait", "正在等待接收数据……");
            this.buttonCancel.Text = MultiLanguageSet.GetString("Btn_Cancel", "取消");
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // With no subscriber the event is null and Cancel does nothing, since the form never
            // closes itself.
            if (CloseEvent != null)
            {
                CloseEvent();
            }
        }

        private void InitializeComponent()
        {
            this.labelReceiving = new Label();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.labelReceiving.Dock = DockStyle.Fill;
            this.labelReceiving.Name = "labelReceiving";
            this.labelReceiving.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonCancel.Dock = DockStyle.Bottom;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(300, 28);
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.ClientSize = new System.Drawing.Size(300, 110);
            this.Controls.Add(this.labelReceiving);
            this.Controls.Add(this.buttonCancel);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ReceivingData";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
