/*
 * Holds the form's nested helper types: four private delegate types that each pair a control with
 * a value of that control's kind, one parameterless delegate, and a private class of public fields
 * holding one set of patient and exam entries.
 */
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Skin;
using MultiLanguageLibrary;
using System;
using System.Windows.Forms;
namespace IXSANIX.Core.UI
{
	public partial class FormNewPatientMergeOrModify : Form
	{
		private delegate void ChangeCboText(ComboBox cbo, string value);

		private delegate void ChangeDt(DateTimePicker dt, DateTime value);

		private delegate void ChangeRadio(RadioButton btn, bool value);

		private delegate void ChangeText(TextBox txtbox, string value);

		private delegate void GetScannerTxt();

		/// <summary>
		/// A plain field holder with no constructor or logic. Unset string fields stay null, while
		/// birthday, a DateTime value type, defaults to DateTime.MinValue.
		/// </summary>
		private class InitialState
		{
			public string patientID;

			public string name;

			public string sex;

			public DateTime birthday;

			/// <summary>
			/// Age is kept as text, with its unit held separately in ageUnit, so this class checks
			/// no numeric range.
			/// </summary>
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
	}
}
