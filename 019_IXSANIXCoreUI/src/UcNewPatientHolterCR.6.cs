using IXSANIX.Core.Controls;
using System;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    public partial class UcNewPatientHolterCR : IXSANIXControl
    {
        /// <summary>
        /// 界面初始状态
        /// </summary>
        private class InitialState
        {
            /// <summary>
            /// Holds one string or value per patient-entry field, kept as the screen's starting
            /// values; birthday alone is a DateTime, while age, height, weight and pressure stay as
            /// text.
            /// </summary>
            public string patientID;
            public string name;
            public string sex;
            public DateTime birthday;
            public string age;
            public string ageUnit;
            public string requestDept;
            public string examDept;
            public string patientSource;
            public string visitID;
            public string bedNO;
            public string ClinDiag;
            public string systolic;
            public string pressureUnit;
            public string height;
            public string heightUnit;
            public string weight;
            public string weightUnit;
            public string race;
            public string wardNO;
            public string examPurpose;
            public string requestDoctor;
            public string history;
            public string drug;
            public string telephone;
            public string address;
            public string custom_1;
            public string custom_2;
            public string Technician;
            public string DiagPhysician;
            public string DoctorAdvice;
            public string Priority;
            public string rate;
            public string requestID;
            public string device;
        }

        /// <summary>
        /// These delegates let worker-thread code set combo, date, radio and text controls through
        /// Invoke, since Windows Forms controls may only be changed on the thread that made them.
        /// </summary>
        private delegate void ChangeCboText(ComboBox cbo, string value);
        private delegate void ChangeDt(DateTimePicker dt, DateTime value);
        private delegate void ChangeRadio(RadioButton btn, bool value);
        private delegate void ChangeText(TextBox txtbox, string value);
        public delegate void CloseWnd();
        private delegate void GetScannerTxt();
    }
}
