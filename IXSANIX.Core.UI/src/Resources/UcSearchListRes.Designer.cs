namespace IXSANIX.Core.UI.Resources
{
    /// <summary>
    /// Texts of the search lists.
    /// </summary>
    internal class UcSearchListRes
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("IXSANIX.Core.UI.Resources.UcSearchListRes", typeof(UcSearchListRes).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string BatchSelectCount
        {
            get { return ResourceManager.GetString("BatchSelectCount", Culture); }
        }

        internal static string CompeleteBatchDiagnose
        {
            get { return ResourceManager.GetString("CompeleteBatchDiagnose", Culture); }
        }

        internal static string ConfirmDelete
        {
            get { return ResourceManager.GetString("ConfirmDelete", Culture); }
        }

        internal static string ConsultationStatus
        {
            get { return ResourceManager.GetString("ConsultationStatus", Culture); }
        }

        internal static string DateSelectorRequest
        {
            get { return ResourceManager.GetString("DateSelectorRequest", Culture); }
        }

        internal static string DateTimeOneMonth
        {
            get { return ResourceManager.GetString("DateTimeOneMonth", Culture); }
        }

        internal static string DateTimeToday
        {
            get { return ResourceManager.GetString("DateTimeToday", Culture); }
        }

        internal static string DeleteRecord
        {
            get { return ResourceManager.GetString("DeleteRecord", Culture); }
        }

        internal static string DiagnosedCount
        {
            get { return ResourceManager.GetString("DiagnosedCount", Culture); }
        }

        internal static string IsCancelExamined
        {
            get { return ResourceManager.GetString("IsCancelExamined", Culture); }
        }

        internal static string OneRecord
        {
            get { return ResourceManager.GetString("OneRecord", Culture); }
        }

        internal static string Routine
        {
            get { return ResourceManager.GetString("Routine", Culture); }
        }

        internal static string TextRecordCount
        {
            get { return ResourceManager.GetString("TextRecordCount", Culture); }
        }

        internal static string TilteInfo
        {
            get { return ResourceManager.GetString("TilteInfo", Culture); }
        }

        internal static string WriteHisFailedCount
        {
            get { return ResourceManager.GetString("WriteHisFailedCount", Culture); }
        }

        internal static string WriteHisSuccessCount
        {
            get { return ResourceManager.GetString("WriteHisSuccessCount", Culture); }
        }

        internal static string proirity
        {
            get { return ResourceManager.GetString("proirity", Culture); }
        }
    }
}
