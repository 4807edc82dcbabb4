/*
 * Stand-in for user32's clipboard viewer calls (SetClipboardViewer, ChangeClipboardChain,
 * SendMessage) on X11 under Mono, built as libuser32.so beside the exe.
 * A viewer window gets WM_DRAWCLIPBOARD (0x0308) once when it joins, as on Windows, and then each
 * time the CLIPBOARD selection gets a new owner; messages reach a window as Mono's
 * _SWF_PostMessageAtom client message.
 */
#include <pthread.h>
#include <stdint.h>
#include <X11/Xlib.h>
#include <X11/extensions/Xfixes.h>

#define WM_DRAWCLIPBOARD 0x0308
#define MAX_VIEWERS 64

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static intptr_t viewers[MAX_VIEWERS];
static int started;
static Display *own[2];
static XErrorHandler previous;

int SendMessage(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam);

/* A viewer window may be gone before its notice arrives: errors on this file's own connections
 * are dropped, all others go to the handler that was set before. */
static int on_error(Display *dpy, XErrorEvent *err)
{
    if (dpy == own[0] || dpy == own[1])
        return 0;
    return previous ? previous(dpy, err) : 0;
}

static void post(Display *dpy, intptr_t hwnd, long msg, long wparam, long lparam)
{
    XEvent ev = {0};
    ev.xclient.type = ClientMessage;
    ev.xclient.display = dpy;
    ev.xclient.window = (Window)hwnd;
    ev.xclient.message_type = XInternAtom(dpy, "_SWF_PostMessageAtom", False);
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = (long)hwnd;
    ev.xclient.data.l[1] = msg;
    ev.xclient.data.l[2] = wparam;
    ev.xclient.data.l[3] = lparam;
    XSendEvent(dpy, (Window)hwnd, False, 0, &ev);
    XFlush(dpy);
}

static void *watch(void *arg)
{
    Display *dpy = arg;
    int event_base, error_base;
    XEvent ev;
    if (!XFixesQueryExtension(dpy, &event_base, &error_base))
        return NULL;
    XFixesSelectSelectionInput(dpy, DefaultRootWindow(dpy), XInternAtom(dpy, "CLIPBOARD", False),
                               XFixesSetSelectionOwnerNotifyMask);
    for (;;) {
        XNextEvent(dpy, &ev);
        if (ev.type != event_base + XFixesSelectionNotify)
            continue;
        pthread_mutex_lock(&lock);
        for (int i = 0; i < MAX_VIEWERS; i++)
            if (viewers[i])
                post(dpy, viewers[i], WM_DRAWCLIPBOARD, 0, 0);
        pthread_mutex_unlock(&lock);
    }
    return NULL;
}

intptr_t SetClipboardViewer(intptr_t hwnd)
{
    pthread_mutex_lock(&lock);
    for (int i = 0; i < MAX_VIEWERS; i++)
        if (!viewers[i]) {
            viewers[i] = hwnd;
            break;
        }
    if (!started) {
        Display *dpy = XOpenDisplay(NULL);
        pthread_t thread;
        own[0] = dpy;
        previous = XSetErrorHandler(on_error);
        if (dpy && pthread_create(&thread, NULL, watch, dpy) == 0) {
            pthread_detach(thread);
            started = 1;
        }
    }
    pthread_mutex_unlock(&lock);
    SendMessage(hwnd, WM_DRAWCLIPBOARD, 0, 0);
    return 0;
}

intptr_t ChangeClipboardChain(intptr_t hwnd, intptr_t next)
{
    (void)next;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < MAX_VIEWERS; i++)
        if (viewers[i] == hwnd)
            viewers[i] = 0;
    pthread_mutex_unlock(&lock);
    return 1;
}

int SendMessage(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam)
{
    Display *dpy = XOpenDisplay(NULL);
    if (!dpy)
        return 0;
    pthread_mutex_lock(&lock);
    own[1] = dpy;
    post(dpy, hwnd, msg, (long)wparam, (long)lparam);
    XCloseDisplay(dpy);
    own[1] = NULL;
    pthread_mutex_unlock(&lock);
    return 0;
}
