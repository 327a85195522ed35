/* Stand-in for the Windows API functions the panel calls (user32, shell32). There is no Windows
 * window manager here: each call answers as for a desktop where nothing else happens, so the
 * panel's own code runs. Built as libuser32.so and libshell32.so beside the program. */
#include <stdint.h>

typedef struct { int32_t x, y; } POINT;

static int system_menu;

/* The system menu: a handle to one menu whose items are accepted. */
intptr_t GetSystemMenu(intptr_t hwnd, int revert) { return (intptr_t)&system_menu; }
int InsertMenuItem(intptr_t menu, uint32_t item, int by_position, const void *info) { return menu != 0; }
int InsertMenuItemW(intptr_t menu, uint32_t item, int by_position, const void *info) { return menu != 0; }

/* No other clipboard viewer is in the chain. */
intptr_t SetClipboardViewer(intptr_t hwnd) { return 0; }
int ChangeClipboardChain(intptr_t remove, intptr_t next) { return 1; }
intptr_t SendMessage(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }
intptr_t SendMessageW(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }

/* One top-level window of another program lies under every point. */
intptr_t WindowFromPoint(POINT point) { return 1; }
intptr_t GetParent(intptr_t hwnd) { return 0; }

int SetForegroundWindow(intptr_t hwnd) { return hwnd != 0; }
int IsIconic(intptr_t hwnd) { return 0; }
int ShowWindowAsync(intptr_t hwnd, int show) { return hwnd != 0; }
int MessageBeep(uint32_t type) { return 1; }

/* No key is held down. */
int16_t GetKeyState(int key) { return 0; }

/* shell32: loading an in-process object succeeds (S_OK). */
int32_t SHLoadInProc(const void *clsid) { return 0; }
