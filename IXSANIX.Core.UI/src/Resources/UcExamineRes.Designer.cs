namespace IXSANIX.Core.UI.Resources
{
    /// <summary>
    /// Texts of the matching of received records.
    /// </summary>
    internal class UcExamineRes
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("IXSANIX.Core.UI.Resources.UcExamineRes", typeof(UcExamineRes).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string AppointID
        {
            get { return ResourceManager.GetString("AppointID", Culture); }
        }

        internal static string Diagnose
        {
            get { return ResourceManager.GetString("Diagnose", Culture); }
        }

        internal static string ErrCanNotInit
        {
            get { return ResourceManager.GetString("ErrCanNotInit", Culture); }
        }

        internal static string ExamID
        {
            get { return ResourceManager.GetString("ExamID", Culture); }
        }

        internal static string InPatientID
        {
            get { return ResourceManager.GetString("InPatientID", Culture); }
        }

        internal static string MatchByAppointID
        {
            get { return ResourceManager.GetString("MatchByAppointID", Culture); }
        }

        internal static string MatchByExamID
        {
            get { return ResourceManager.GetString("MatchByExamID", Culture); }
        }

        internal static string MatchByPatientID
        {
            get { return ResourceManager.GetString("MatchByPatientID", Culture); }
        }

        internal static string MatchByPatientName
        {
            get { return ResourceManager.GetString("MatchByPatientName", Culture); }
        }

        internal static string MatchByVisitID
        {
            get { return ResourceManager.GetString("MatchByVisitID", Culture); }
        }

        internal static string MatchFailed
        {
            get { return ResourceManager.GetString("MatchFailed", Culture); }
        }

        internal static string MessageInfo_IsDelete
        {
            get { return ResourceManager.GetString("MessageInfo_IsDelete", Culture); }
        }

        internal static string NetConnectionFailed
        {
            get { return ResourceManager.GetString("NetConnectionFailed", Culture); }
        }

        internal static string NotExist
        {
            get { return ResourceManager.GetString("NotExist", Culture); }
        }

        internal static string NotUnique
        {
            get { return ResourceManager.GetString("NotUnique", Culture); }
        }

        internal static string OneRecord
        {
            get { return ResourceManager.GetString("OneRecord", Culture); }
        }

        internal static string OutPatientID
        {
            get { return ResourceManager.GetString("OutPatientID", Culture); }
        }

        internal static string PatientID
        {
            get { return ResourceManager.GetString("PatientID", Culture); }
        }

        internal static string UploadFailed
        {
            get { return ResourceManager.GetString("UploadFailed", Culture); }
        }

        internal static string UploadSuccessful
        {
            get { return ResourceManager.GetString("UploadSuccessful", Culture); }
        }

        internal static string View
        {
            get { return ResourceManager.GetString("View", Culture); }
        }

        internal static string VisitID
        {
            get { return ResourceManager.GetString("VisitID", Culture); }
        }
    }
}
