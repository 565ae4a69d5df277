/* Stand-in for user32.dll under Mono on Linux (a Windows system library; there is no Windows
 * window manager here). Only the calls that the programs make. Built by the exe project that
 * uses it and mapped onto user32.dll with a <dllmap> in that exe's .config.
 *
 * FindWindow finds no window: a console or form title is no top-level Windows window here.
 * ShowWindow then has no window to show or hide and reports that it was not visible before.
 * SetClassLong (007 sets the window class icon) has no Windows window class to change: it answers 0,
 * no previous value. (007's hot keys are kept by HotKeyService.cs beside this file.) */
#include <stddef.h>

void *FindWindow(const char *lpClassName, const char *lpWindowName)
{
    (void)lpClassName;
    (void)lpWindowName;
    return NULL;
}

int ShowWindow(void *hWnd, int nCmdShow)
{
    (void)hWnd;
    (void)nCmdShow;
    return 0;
}

int SetClassLong(void *hWnd, int nIndex, int dwNewLong)
{
    (void)hWnd;
    (void)nIndex;
    (void)dwNewLong;
    return 0;
}
