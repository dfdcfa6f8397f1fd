using System;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Skin;

namespace IXSANIX.Core.UI
{
    public partial class FormNewPatientSportECG : Form
    {
        /// <summary>
        /// Holds the form's starting values, one field per input, so the current entries can be
        /// compared against them or the form put back to how it opened.
        /// </summary>
        private class InitialState
        {
            public string patientID;

            public string name;

            public string sex;

            /// <summary>
            /// Stored as a DateTime, while age is kept as text with its own unit beside it.
            /// </summary>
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
        /// These delegates let work on other threads update a control through Invoke, since Windows
        /// Forms controls may only be changed on the thread that created them.
        /// </summary>
        private delegate void ChangeCboText(ComboBox cbo, string value);

        private delegate void ChangeDt(DateTimePicker dt, DateTime value);

        private delegate void ChangeRadio(RadioButton btn, bool value);

        private delegate void ChangeText(TextBox txtbox, string value);

        /// <summary>
        /// Takes no arguments and returns nothing, so it can be passed straight to Invoke.
        /// </summary>
        private delegate void GetScannerTxt();
    }
}
