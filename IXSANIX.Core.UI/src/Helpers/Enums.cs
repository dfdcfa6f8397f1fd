namespace IXSANIX.Core.UI
{
    /// <summary>
    /// Cached state of a user right in RightManage: 0 not checked yet.
    /// </summary>
    public enum RightState
    {
        NotChecked = 0,
        NotAvaliable = 1,
        Avaliable = 2,
    }

    /// <summary>
    /// Instant message types as the data layer stores them (INSTANT_MESSAGE.message_type).
    /// </summary>
    public enum MessageType
    {
        remindConfirm = 0,
        remindRegist = 1,
        remindexam = 2,
        DiagMind = 3,
        Affirm = 4,
        PropagandaMind = 5,
        ConsultAMind = 6,
        Normal = 21,
        Group = 22,
    }

    /// <summary>
    /// Results of the DICOM worklist library (XML_WorklistDLL.dll).
    /// </summary>
    public enum DicomResult
    {
        DICOM_RES_OK = 0,
        DICOM_RES_ERROR_LOAD_XML = 1,
        DICOM_RES_ERROR_EMPTY_XML = 2,
        DICOM_RES_ERROR_ASC_FAILED = 3,
        DICOM_RES_ERROR_LINK_FAILED = 4,
        DICOM_RES_ERROR_NET_ERROR = 5,
    }
}
