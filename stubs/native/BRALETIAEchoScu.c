/* Stand-in for BRALETIAEchoScu.dll, the maker's Windows-native DICOM echo and store client
 * (imported by IXSANIX.Core.UI's SettingDialog and Common). No DICOM network client exists here: every call
 * reaches no peer and answers 1, the nonzero result the callers show or log as "connection
 * failed"; nothing is sent. */
int EchoDCM(const void *ourTitle, const void *peerTitle, const void *scpIP, const void *scpPort)
{
    return 1;
}

int StoreDCM(const void *ourTitle, const void *peerTitle, const void *scpIP, const void *scpPort,
             const void *fileName)
{
    return 1;
}
