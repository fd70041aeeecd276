/* Stand-in for Windows' user32.dll on Linux/Mono: the three entry points GarroFen P/Invokes
 * (SetProcessDPIAware, ReleaseCapture, SendMessage) doing nothing; mapped with a dllmap.
 * gcc -shared -fPIC -o libuser32.so user32.c
 */
#include <stdint.h>

int SetProcessDPIAware(void) { return 1; }

int ReleaseCapture(void) { return 1; }

intptr_t SendMessage(void *hWnd, int msg, int wParam, int lParam)
{
    (void)hWnd; (void)msg; (void)wParam; (void)lParam;
    return 0;
}
