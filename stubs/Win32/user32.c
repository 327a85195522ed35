/* Stand-in for the Windows API functions the panel calls (user32, shell32). There is no Windows
 * window manager here: the clipboard viewer and the key state follow the X display the panel runs
 * on; every other call answers as for a desktop where nothing else happens, so the panel's own
 * code runs. Built as libuser32.so and libshell32.so beside the program. */
#include <stdint.h>
#include <poll.h>
#include <pthread.h>
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <X11/extensions/Xfixes.h>

typedef struct { int32_t x, y; } POINT;

static int system_menu;

/* The system menu: a handle to one menu whose items are accepted. */
intptr_t GetSystemMenu(intptr_t hwnd, int revert) { return (intptr_t)&system_menu; }
int InsertMenuItem(intptr_t menu, uint32_t item, int by_position, const void *info) { return menu != 0; }
int InsertMenuItemW(intptr_t menu, uint32_t item, int by_position, const void *info) { return menu != 0; }

#define WM_DRAWCLIPBOARD 776

/* The one clipboard viewer; no other viewer is in the chain. */
static pthread_mutex_t viewer_lock = PTHREAD_MUTEX_INITIALIZER;
static intptr_t viewer;
static int watching;

static intptr_t current_viewer(void)
{
    pthread_mutex_lock(&viewer_lock);
    intptr_t hwnd = viewer;
    if (hwnd == 0) watching = 0;
    pthread_mutex_unlock(&viewer_lock);
    return hwnd;
}

/* Posts a message as Mono's Windows Forms on X11 takes one: a ClientMessage to the window. */
static void post_message(Display *display, Atom post_atom, intptr_t hwnd, long message)
{
    XEvent event = { 0 };
    event.xclient.type = ClientMessage;
    event.xclient.window = (Window)hwnd;
    event.xclient.message_type = post_atom;
    event.xclient.format = 32;
    event.xclient.data.l[0] = hwnd;
    event.xclient.data.l[1] = message;
    XSendEvent(display, (Window)hwnd, False, NoEventMask, &event);
    XFlush(display);
}

/* Sends the viewer WM_DRAWCLIPBOARD each time a program takes the CLIPBOARD selection, until the
 * viewer leaves the chain. */
static void *watch_clipboard(void *unused)
{
    Display *display = XOpenDisplay(NULL);
    int event_base, error_base;
    if (display == NULL || !XFixesQueryExtension(display, &event_base, &error_base))
    {
        pthread_mutex_lock(&viewer_lock);
        watching = 0;
        pthread_mutex_unlock(&viewer_lock);
        if (display != NULL) XCloseDisplay(display);
        return NULL;
    }
    Atom clipboard = XInternAtom(display, "CLIPBOARD", False);
    Atom post_atom = XInternAtom(display, "_SWF_PostMessageAtom", False);
    XFixesSelectSelectionInput(display, DefaultRootWindow(display), clipboard, XFixesSetSelectionOwnerNotifyMask);
    XFlush(display);
    struct pollfd fd = { ConnectionNumber(display), POLLIN, 0 };
    intptr_t hwnd;
    while ((hwnd = current_viewer()) != 0)
    {
        poll(&fd, 1, 200);
        while (XPending(display))
        {
            XEvent event;
            XNextEvent(display, &event);
            if (event.type == event_base + XFixesSelectionNotify) post_message(display, post_atom, hwnd, WM_DRAWCLIPBOARD);
        }
    }
    XCloseDisplay(display);
    return NULL;
}

intptr_t SetClipboardViewer(intptr_t hwnd)
{
    pthread_mutex_lock(&viewer_lock);
    viewer = hwnd;
    pthread_t thread;
    if (!watching && pthread_create(&thread, NULL, watch_clipboard, NULL) == 0)
    {
        watching = 1;
        pthread_detach(thread);
    }
    pthread_mutex_unlock(&viewer_lock);
    return 0;
}

int ChangeClipboardChain(intptr_t remove, intptr_t next)
{
    pthread_mutex_lock(&viewer_lock);
    if (viewer == remove) viewer = next;
    pthread_mutex_unlock(&viewer_lock);
    return 1;
}
intptr_t SendMessage(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }
intptr_t SendMessageW(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }

/* One top-level window of another program lies under every point. */
intptr_t WindowFromPoint(POINT point) { return 1; }
intptr_t GetParent(intptr_t hwnd) { return 0; }

int SetForegroundWindow(intptr_t hwnd) { return hwnd != 0; }
int IsIconic(intptr_t hwnd) { return 0; }
int ShowWindowAsync(intptr_t hwnd, int show) { return hwnd != 0; }
int MessageBeep(uint32_t type) { return 1; }

/* The high bit is set while the left or right key of the shift, control or alt (menu) key is
 * down on the X keyboard; other keys are never held. */
int16_t GetKeyState(int key)
{
    static Display *display;
    KeySym left, right;
    switch (key)
    {
        case 0x10: left = XK_Shift_L; right = XK_Shift_R; break;
        case 0x11: left = XK_Control_L; right = XK_Control_R; break;
        case 0x12: left = XK_Alt_L; right = XK_Alt_R; break;
        default: return 0;
    }
    if (display == NULL && (display = XOpenDisplay(NULL)) == NULL) return 0;
    char keys[32];
    XQueryKeymap(display, keys);
    KeyCode codes[2] = { XKeysymToKeycode(display, left), XKeysymToKeycode(display, right) };
    for (int i = 0; i < 2; i++)
        if (codes[i] != 0 && (keys[codes[i] / 8] & (1 << (codes[i] % 8)))) return (int16_t)0x8000;
    return 0;
}

/* shell32: loading an in-process object succeeds (S_OK). */
int32_t SHLoadInProc(const void *clsid) { return 0; }
