using System;
using System.Windows.Forms;
using IXSANIX.Core.Data;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 超长Holter时选择数据长度: a record longer than the analysis can take is cut to maxLength
    /// from a start the user picks; OK writes the span into the patient's wave offsets.
    /// </summary>
    public class SelectHolterDataLength : Form
    {
        private readonly PatientInformation patientInfo;
        private readonly int maxLength;
        private readonly NumericUpDown numericStart = new NumericUpDown();

        public SelectHolterDataLength(PatientInformation patientInfo, int maxLength)
        {
            this.patientInfo = patientInfo;
            this.maxLength = maxLength;

            Text = MultiLanguageSet.GetString("SelectHolterDataLength", "选择数据长度");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(360, 110);

            Label label = new Label();
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(12, 15);
            label.Text = MultiLanguageSet.GetString("HolterDataStart", "数据起始点");

            // The start may move from the record's start up to the last point that still leaves
            // maxLength before its end.
            numericStart.Location = new System.Drawing.Point(150, 12);
            numericStart.Width = 190;
            numericStart.Minimum = patientInfo.WaveStartOffset;
            numericStart.Maximum = Math.Max(patientInfo.WaveStartOffset, patientInfo.WaveStopOffset - maxLength);
            numericStart.Value = patientInfo.WaveStartOffset;

            Button buttonOK = new Button();
            buttonOK.Text = MultiLanguageSet.GetString("Btn_Ok", "确定");
            buttonOK.Location = new System.Drawing.Point(184, 70);
            buttonOK.Click += new EventHandler(buttonOK_Click);

            Button buttonCancel = new Button();
            buttonCancel.Text = MultiLanguageSet.GetString("Btn_Cancel", "取消");
            buttonCancel.Location = new System.Drawing.Point(266, 70);
            buttonCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { label, numericStart, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            patientInfo.WaveStartOffset = (int)numericStart.Value;
            patientInfo.WaveStopOffset = patientInfo.WaveStartOffset + maxLength;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
