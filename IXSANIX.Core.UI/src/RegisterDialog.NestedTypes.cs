/*
 * Declares private nested types for the registration form: delegate signatures for setting values
 * on text boxes, date pickers, combo boxes and radio buttons, a field bag of patient and exam
 * values, and callback signatures for registration and query results.
 */
using System;
using System.Web;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Timers;

using IXSANIX.Core;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.CommonSettings;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Scan;

namespace IXSANIX.Core.UI
{
    public partial class RegisterDialog : Form
    {
        /// <summary>
        /// The body is empty, so this static constructor initializes nothing.
        /// </summary>
        static RegisterDialog()
        {
        }

        #region 委托
        private delegate void ChangeText(TextBox txtbox, string value);
        private delegate void ChangeDt(DateTimePicker dt, DateTime value);
        /// <summary>
        /// Same parameter list as ChangeDt, but separate delegate types still cannot be assigned to
        /// one another.
        /// </summary>
        private delegate void ChangeDateTime(DateTimePicker dtp, DateTime dtValue);
        private delegate void ChangeCboText(ComboBox cbo, string value, bool bSelectValue);
        private delegate void ChangeRadio(RadioButton btn, bool value);
        private delegate void InsertCboItem(ComboBox cbo, string value);
        #endregion
        #region
        /// <summary>
        /// Nearly every value is kept as a string, with units in their own fields; only birthday is
        /// typed as DateTime.
        /// </summary>
        class InitialState
        {
            public string patientID;
            public string patientSource;
            public string visitID;
            public string appointID;
            public string name, sex, examDept, examType;
            public string age, ageUnit, race, height, heightUnit, weight, weightUnit, diastolic, systolic, pressureUnit, examItem, device;
            public string wardNO, bedNO, registDateTime;
            public string address, CONSULTATION_PURPOSE, telephone, company, requestDept, requestDoctor, examPurpose, drug, feel, history, memo;
            public DateTime birthday;
            public string ClinDiag, Priority, DoctorAdvice, Custom1, Custom2, Diagnostician, PerformedPhysician;
        }
        #endregion

        #region 注册完成触发 [define in ucDataEntryEx]
        /// <summary>
        /// The bool return lets the bound method report an outcome to its caller.
        /// </summary>
        private delegate bool DelegeteRegistData(PatientInformation patientInfo);
        #endregion
        #region 自动查询机制
        private delegate void Hl7Receiver(SolroRio.ParameterDefine.QueryResult result);
        #endregion
    }
}
