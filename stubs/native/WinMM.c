/* Stand-in for the Windows multimedia library WinMM.dll (IXSANIX.Core.UI's UcSearch plays a notice sound through
 * it). No sound device is used here: PlaySound plays nothing and answers FALSE (0), "not played". */
int PlaySound(const void *sound, void *module, unsigned int flags) { return 0; }
