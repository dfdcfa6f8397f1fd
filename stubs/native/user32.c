/* Stand-in for the Windows window manager library user32.dll, which does not exist here (Mono
 * draws its windows itself). The controls of IXSANIX.Core.Controls (DateTimePickerEx, TextBoxEx) ask it for the
 * window's device context to draw a grey border: no such context is handed out, and they then
 * skip the border. Build: gcc -shared -fPIC -o libuser32.so user32.c, beside the program, and
 * also under the name libUser32.so (the code writes both "user32" and "User32.dll"). */
#include <stddef.h>

void *GetWindowDC(void *hwnd) { return NULL; }

int ReleaseDC(void *hwnd, void *hdc) { return 0; }

/* LoginDialog.SetForegroundWindow (IXSANIX.Core.UI; FormDemo and Program call it on the demo-licence dialogs):
 * Mono's own window manager stacks and focuses the forms (they are TopMost and call Focus), so the
 * stand-in brings nothing forward and reports so (0); the callers ignore the result. */
int SetForegroundWindow(void *hwnd) { return 0; }

/* SendMessage (IXSANIX.Core.UI's forms): the only message sent is WM_SETREDRAW around a layout change; Mono's
 * controls repaint themselves, so nothing is done and 0 is answered. */
long SendMessage(void *hwnd, unsigned int msg, long wParam, long lParam) { return 0; }

/* FlashWindowEx (IXSANIX.Core.UI's FlashWindow, for MessageCenter and the message forms): the title bar is not
 * flashed; 0 answers "was not active before". */
int FlashWindowEx(void *flashInfo) { return 0; }
