/* Stand-in for ECGDogReader.dll, the licence dongle reader (imported by 019 Common). No dongle is
 * attached here: the driver does not start, no unit is found and no content is read, so the
 * licence check finds no licence and the program stays in its demo mode. */
int DriverInit(void) { return 0; }

int FindUnit(void) { return 0; }

unsigned short GetSOFT_ECG_Content(void) { return 0; }
