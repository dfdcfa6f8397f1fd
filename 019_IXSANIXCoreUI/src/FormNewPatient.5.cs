using IXSANIX.Core.AccessData;
using IXSANIX.Core.CommonSettings;
using IXSANIX.Core.CommonSettings.CommonParameter;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Controls.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.ElectronicSignature;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;
using IXSANIX.Core.Skin;
using MultiLanguageLibrary;
using System;
using System.Windows.Forms;
using AccessFileScan = IXSANIX.Core.AccessFile.Scan.Scan;

namespace IXSANIX.Core.UI
{
    public partial class FormNewPatient : Form
    {
        /// <summary>
        /// 保存加载表单时的初始状态
        /// </summary>
        class InitialState
        {
            /// <summary>
            /// Each field holds one patient or exam value as first loaded, so later edits can be
            /// compared against it; all are strings except birthday.
            /// </summary>
            public string patientID;
            public string name;
            public string sex;
            /// <summary>
            /// Birthday is a DateTime while age and ageUnit are stored as separate strings, so both
            /// forms of the age are kept.
            /// </summary>
            public DateTime birthday;
            public string age;
            public string ageUnit; // 年龄单位
            public string requestDept;
            public string examDept;
            public string patientSource;
            public string visitID;
            public string bedNO;
            public string ClinDiag;
            /// <summary>
            /// Only the systolic value is kept here, with pressureUnit as its unit.
            /// </summary>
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
            /// <summary>
            /// 操作者
            /// </summary>
            public string Technician;
            public string DiagPhysician;
            public string DoctorAdvice;
            public string Priority;
            public string rate;
            public string requestID;
            public string device;
        }
        // 线程委托
        private delegate void GetScannerTxt();
        /// <summary>
        /// These delegates let a worker thread, such as a scanner reader, pass a control and value
        /// to Invoke, since Windows Forms controls must be updated on their owning thread.
        /// </summary>
        private delegate void ChangeText(TextBox txtbox, string value);
        private delegate void ChangeCboText(ComboBox cbo, string value);
        private delegate void ChangeRadio(RadioButton btn, bool value);
        private delegate void ChangeDt(DateTimePicker dt, DateTime value);
    }
}
