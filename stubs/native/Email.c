/* Stand-in for Email.dll, the Windows-native mail sender that IXSANIX.Core.UI's FormSaveReport hands a saved
 * report to. No mail client exists here: the call sends nothing and returns (it has no result for
 * the caller to check). */
void SendEmail(const char *fileName) { }
