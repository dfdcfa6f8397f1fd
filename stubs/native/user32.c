/* Stand-in for the Windows window manager library user32.dll, which does not exist here (Mono
 * draws its windows itself). The controls of 011 (DateTimePickerEx, TextBoxEx) ask it for the
 * window's device context to draw a grey border: no such context is handed out, and they then
 * skip the border. Build: gcc -shared -fPIC -o libuser32.so user32.c, beside the program, and
 * also under the name libUser32.so (the code writes both "user32" and "User32.dll"). */
#include <stddef.h>

void *GetWindowDC(void *hwnd) { return NULL; }

int ReleaseDC(void *hwnd, void *hdc) { return 0; }
