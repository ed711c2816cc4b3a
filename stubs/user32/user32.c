/*
 * Stand-in for the parts of Windows' user32.dll that the program calls,
 * built over X11 on non-Windows machines (Mono loads it as libuser32.so).
 *
 * Window handles are X window ids. Under Mono's X11 driver a Control's
 * Handle is its client window, the only child of a "whole" window of Mono's
 * own (for a Form, the top-level window that carries WM_NAME); see geometry()
 * for how the Windows window and client rects are read from the two.
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/keysym.h>
#include <pthread.h>
#include <string.h>
#include <time.h>

#define API __attribute__((visibility("default")))

typedef struct { int X, Y; } POINT;
typedef struct { int Left, Top, Right, Bottom; } RECT;
typedef struct { int cbSize; int flags; void *hCursor; POINT ptScreenPos; } CURSORINFO;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Display *dpy;
static int tried, failed;
static XErrorHandler prev_handler;
static char keys[32];
static double keys_time = -1;

/* Errors on our own connection (e.g. a stale window id) are noted, not fatal;
   errors on other connections (Mono's) go to the handler that was in place. */
static int on_error(Display *d, XErrorEvent *e)
{
    if (d == dpy) { failed = 1; return 0; }
    return prev_handler ? prev_handler(d, e) : 0;
}

/* Takes the lock and returns the display, or NULL (lock released) if none. */
static Display *enter(void)
{
    pthread_mutex_lock(&lock);
    if (!tried) { tried = 1; dpy = XOpenDisplay(NULL); }
    if (!dpy) { pthread_mutex_unlock(&lock); return NULL; }
    failed = 0;
    prev_handler = XSetErrorHandler(on_error);
    return dpy;
}

/* Waits for the server to answer everything sent, then releases the lock.
   Returns 1 if no X error occurred since enter(). */
static int leave(int sync)
{
    int ok;
    if (sync) XSync(dpy, False);
    XSetErrorHandler(prev_handler);
    ok = !failed;
    pthread_mutex_unlock(&lock);
    return ok;
}

/* Mono's whole window for w: w's parent when that is not the root and w is
   its only child; otherwise w itself. */
static Window outer(Window w)
{
    Window root, parent, dummy, *kids = NULL;
    unsigned n = 0;
    Window r = w;
    if (XQueryTree(dpy, w, &root, &parent, &kids, &n) && parent && parent != root) {
        if (kids) XFree(kids);
        kids = NULL;
        if (XQueryTree(dpy, parent, &root, &dummy, &kids, &n) && n == 1) r = parent;
    }
    if (kids) XFree(kids);
    return r;
}

/* Rects of w as Windows sees them. Mono sizes a form's whole window to the
   client area (leaving the frame to a window manager) and its client window
   (the Handle) to the form's Bounds, clipped by the whole window. So the
   window rect is the box holding both windows (in root coordinates), and the
   client rect is w clipped to the whole window. o gets the whole window,
   ow/oh its size, bw its border, ex/ey how much the window rect exceeds its
   border box, hw/hh the size of w. */
typedef struct { Window o; int ow, oh, bw, ex, ey, hw, hh; RECT win, cli; } GEOM;

static int geometry(Window w, GEOM *g)
{
    Window root, child;
    int x, y, rx, ry, cx = 0, cy = 0;
    unsigned ww, wh, ow, oh, bw, obw, depth;
    g->o = outer(w);
    if (!XGetGeometry(dpy, w, &root, &x, &y, &ww, &wh, &bw, &depth)) return 0;
    if (!XGetGeometry(dpy, g->o, &root, &x, &y, &ow, &oh, &obw, &depth)) return 0;
    if (!XTranslateCoordinates(dpy, g->o, root, 0, 0, &rx, &ry, &child)) return 0;
    if (g->o != w) {    /* where w's border corner lies inside the whole window */
        XTranslateCoordinates(dpy, w, g->o, 0, 0, &cx, &cy, &child);
        cx -= (int)bw, cy -= (int)bw;
    }
    g->ow = (int)ow, g->oh = (int)oh, g->bw = (int)obw, g->hw = (int)ww, g->hh = (int)wh;
    /* window rect: outer border box united with w's border box */
    g->win.Left = rx - (int)obw + (cx < 0 ? cx : 0);
    g->win.Top = ry - (int)obw + (cy < 0 ? cy : 0);
    g->win.Right = rx + (int)ow + (int)obw;
    g->win.Bottom = ry + (int)oh + (int)obw;
    if (rx + cx + (int)(ww + 2 * bw) > g->win.Right) g->win.Right = rx + cx + (int)(ww + 2 * bw);
    if (ry + cy + (int)(wh + 2 * bw) > g->win.Bottom) g->win.Bottom = ry + cy + (int)(wh + 2 * bw);
    g->ex = (g->win.Right - g->win.Left) - ((int)ow + 2 * (int)obw);
    g->ey = (g->win.Bottom - g->win.Top) - ((int)oh + 2 * (int)obw);
    /* client rect: w's inside, clipped to the whole window */
    if (g->o != w) {
        cx += (int)bw, cy += (int)bw;
        if (cx + (int)ww > (int)ow) ww = cx < (int)ow ? (unsigned)((int)ow - cx) : 0;
        if (cy + (int)wh > (int)oh) wh = cy < (int)oh ? (unsigned)((int)oh - cy) : 0;
    }
    g->cli.Left = g->cli.Top = 0;
    g->cli.Right = (int)ww, g->cli.Bottom = (int)wh;
    return 1;
}

static int keysym_down(KeySym ks)
{
    KeyCode kc = XKeysymToKeycode(dpy, ks);
    return kc && (keys[kc >> 3] & (1 << (kc & 7)));
}

static double now_ms(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1000.0 + t.tv_nsec / 1e6;
}

API short GetAsyncKeyState(int vk)
{
    KeySym a = NoSymbol, b = NoSymbol;
    double t;
    int down;
    if (vk >= 'A' && vk <= 'Z') a = XK_a + (vk - 'A');
    else if (vk >= '0' && vk <= '9') a = XK_0 + (vk - '0');
    else if (vk >= 0x70 && vk <= 0x87) a = XK_F1 + (vk - 0x70);
    else switch (vk) {
    case 0x1B: a = XK_Escape; break;
    case 0x0D: a = XK_Return; b = XK_KP_Enter; break;
    case 0x20: a = XK_space; break;
    case 0x09: a = XK_Tab; break;
    case 0x08: a = XK_BackSpace; break;
    case 0x10: a = XK_Shift_L; b = XK_Shift_R; break;
    case 0x11: a = XK_Control_L; b = XK_Control_R; break;
    case 0x12: a = XK_Alt_L; b = XK_Alt_R; break;
    case 0xA0: a = XK_Shift_L; break;
    case 0xA1: a = XK_Shift_R; break;
    case 0xA2: a = XK_Control_L; break;
    case 0xA3: a = XK_Control_R; break;
    case 0xA4: a = XK_Alt_L; break;
    case 0xA5: a = XK_Alt_R; break;
    case 0x25: a = XK_Left; break;
    case 0x26: a = XK_Up; break;
    case 0x27: a = XK_Right; break;
    case 0x28: a = XK_Down; break;
    default: return 0;
    }
    if (!enter()) return 0;
    t = now_ms();
    if (keys_time < 0 || t - keys_time >= 5) { XQueryKeymap(dpy, keys); keys_time = t; }
    down = keysym_down(a) || (b != NoSymbol && keysym_down(b));
    leave(0);
    return down ? (short)0x8000 : 0;
}

static int pointer(POINT *p)
{
    Window root, child;
    int wx, wy;
    unsigned mask;
    int ok;
    if (!enter()) return 0;
    ok = XQueryPointer(dpy, DefaultRootWindow(dpy), &root, &child, &p->X, &p->Y, &wx, &wy, &mask);
    return leave(0) && ok;
}

API int GetCursorPos(POINT *p)
{
    return p && pointer(p);
}

API int GetCursorInfo(CURSORINFO *ci)
{
    if (!ci || ci->cbSize != (int)sizeof(CURSORINFO)) return 0;
    ci->flags = 1;          /* CURSOR_SHOWING */
    ci->hCursor = NULL;     /* X11 gives no cursor handle */
    return pointer(&ci->ptScreenPos);
}

API int GetWindowText(Window w, char *text, int max)
{
    char *name = NULL;
    int n = 0;
    if (text && max > 0) text[0] = 0;
    if (!w || !text || max <= 0 || !enter()) return 0;
    if (!XFetchName(dpy, w, &name) || !name) {
        Window o = outer(w);
        if (o != w) XFetchName(dpy, o, &name);
    }
    if (name) {
        n = (int)strlen(name);
        if (n > max - 1) n = max - 1;
        memcpy(text, name, n);
        text[n] = 0;
        XFree(name);
    }
    leave(1);
    return n;
}

API int SetWindowText(Window w, const char *text)
{
    Window o;
    if (!w || !enter()) return 0;
    if (!text) text = "";
    o = outer(w);
    XStoreName(dpy, o, text);
    XChangeProperty(dpy, o, XInternAtom(dpy, "_NET_WM_NAME", False), XInternAtom(dpy, "UTF8_STRING", False),
                    8, PropModeReplace, (const unsigned char *)text, (int)strlen(text));
    XFlush(dpy);
    return leave(1);
}

/* Takes the window rect; sizes the whole window so that the window rect,
   once Mono has laid out its client window again, is width x height. */
API int MoveWindow(Window w, int x, int y, int width, int height, int repaint)
{
    GEOM g;
    (void)repaint;
    if (!w || !enter()) return 0;
    if (geometry(w, &g)) {
        width -= g.ex + 2 * g.bw;
        height -= g.ey + 2 * g.bw;
        if (width < 1) width = 1;
        if (height < 1) height = 1;
        XMoveResizeWindow(dpy, g.o, x, y, width, height);
        if (g.o != w) {     /* resize w by as much, as Mono will, so the rects hold at once */
            int cw = g.hw + width - g.ow, ch = g.hh + height - g.oh;
            XResizeWindow(dpy, w, cw > 0 ? cw : 1, ch > 0 ? ch : 1);
        }
        XFlush(dpy);
    } else failed = 1;
    return leave(1);
}

API int GetWindowRect(Window w, RECT *r)
{
    GEOM g;
    int ok;
    if (!w || !r || !enter()) return 0;
    if ((ok = geometry(w, &g))) *r = g.win;
    return leave(1) && ok;
}

API int GetClientRect(Window w, RECT *r)
{
    GEOM g;
    int ok;
    if (!w || !r || !enter()) return 0;
    if ((ok = geometry(w, &g))) *r = g.cli;
    return leave(1) && ok;
}
