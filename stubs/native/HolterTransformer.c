/* Stand-in for HolterTransformer.dll, the maker's Windows-native Holter record converter (imported
 * by IXSANIX.Core.UI's HolterTransformerDll for Holter.cs and HolterAnalysisCommon). No converter exists here:
 * each call converts nothing, writes no file and answers 3 (STATUS_ERROR_OTHER), which the callers
 * treat as a failed conversion. */
#define NOT_CONVERTED 3

int ConvertRecordFileToAnalysisFile(const char *srcFolder, int recordType, const char *patientXml,
                                    const char *destFolder, const char *wnd) { return NOT_CONVERTED; }

int ConvertRecordFileToIXSANIXAchieveFile(const char *srcFolder, int recordType,
                                          const char *patientXml, const char *destFile,
                                          const char *destXml, const char *wnd) { return NOT_CONVERTED; }

int ConvertAnalysisFileToAchieveFile(const char *srcFolder, const char *destFile,
                                     const char *wnd) { return NOT_CONVERTED; }

int ConvertAnalysisFileToIXSANIXAchieveFile(const char *srcFolder, const char *destFile,
                                            const char *destXml, const char *wnd) { return NOT_CONVERTED; }

int ConvertAchieveFileToAnalysisFile(const char *srcFile, const char *destFolder,
                                     const char *wnd) { return NOT_CONVERTED; }

int ConvertIXSANIXAchieveFileToAnalysisFile(const char *srcFile, const char *srcXml,
                                            const char *destFolder, const char *wnd) { return NOT_CONVERTED; }

int ConvertAchieveFileToIXSANIXAchieveFile(const char *srcFile, const char *destFile,
                                           const char *destXml, const char *wnd) { return NOT_CONVERTED; }

int ConvertIXSANIXAchieveFileToAchieveFile(const char *srcFile, const char *srcXml,
                                           const char *destFile, const char *wnd) { return NOT_CONVERTED; }

int ConvertAchieveFileToCompressAchieveFile(const char *srcFile, const char *destFile,
                                            const char *wnd) { return NOT_CONVERTED; }

int ConvertCompressAchieveFileToAchieveFile(const char *srcFile, const char *destFile,
                                            const char *wnd) { return NOT_CONVERTED; }
