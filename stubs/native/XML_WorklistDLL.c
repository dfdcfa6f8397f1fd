/* Stand-in for XML_WorklistDLL.dll, the maker's Windows-native DICOM worklist client (imported by
 * IXSANIX.Core.UI's DicomWorkListDll for DicomWorklistExport). No DICOM network client exists here: preparing
 * the query files does nothing and answers 0, and the query itself answers 3
 * (DICOM_RES_ERROR_ASC_FAILED: no association with the worklist server), so the caller shows its
 * "connection failed" message and lists no patients. */
int CreateUserXMLviaModelXML(const char *modelXmlPath, const char *userXmlPath) { return 0; }

int InitQueryKeyList(const char *userXmlPath, const char *attribute, const char *key) { return 0; }

int DoWorklistQuery(const char *userXmlPath, const char *ipAddress, unsigned int port,
                    const char *ourTitle, const char *peerTitle)
{
    return 3;
}
