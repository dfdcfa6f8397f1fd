/* Stand-in for the card reader library dcrfrd.dll (a device driver library, used by Braletia.ECG.Extract's
 * SocialSecurityCard). No reader is attached here: dc_init answers a negative handle, which
 * the caller reads as "no reader", and every other call fails. */
int dc_init(short port, int baud) { return -1; }

int dc_load_key(int icdev, int mode, int secnr, unsigned char *nkey) { return -1; }

int dc_authentication(int icdev, int mode, int secnr) { return -1; }

int dc_read(int icdev, int adr, char *data) { data[0] = 0; return -1; }

int dc_exit(int icdev) { return -1; }
