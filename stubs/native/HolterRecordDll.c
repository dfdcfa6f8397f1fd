/* Stand-in for HolterRecordDll.dll, the maker's Windows-native Holter recorder library (imported by
 * IXSANIX.Core.UI's HolterRecordDll for Holter.cs). No recorder box is attached here: every scan finds no box and
 * no record (0), reading patient data answers -1 (record not there) and registering a patient
 * answers 4 (STATUS_ERROR_RECORDBOXPATH: no recorder box at that path). */
int CheckHolterRecord(char *recordPath, int *recordFormat) { *recordFormat = 0; return 0; }

int CheckHolterRecordsCount(const char *recordPath) { return 0; }

int CheckHolterRecordsCountNotRecursive(const char *recordPath) { return 0; }

int CheckHolterRecords(const char *recordPath, void *records, int count) { return 0; }

int CheckHolterRecordsNotRecursive(const char *recordPath, void *records, int count) { return 0; }

int CheckHolterRecordBox(char *recordPath) { return 0; }

int RegPatientInfo(const char *recordPath, const char *xmlFilePath) { return 4; }

int ReadPatientInfo(const char *recordPath, int recordType, const char *xmlFilePath) { return -1; }
