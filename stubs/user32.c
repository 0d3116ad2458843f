/* Stand-in for Windows' user32.dll: every call is handed on to the X server through Xlib.
   A window handle is an X window id; geometry, stacking, title, class, visibility and properties
   are those of its top-level window (the child of the root). */
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <X11/Xatom.h>
#include <X11/keysym.h>
#include <X11/extensions/Xinerama.h>
#include <poll.h>
#include <pthread.h>
#include <stdio.h>
#include <string.h>

typedef unsigned long HWND;
typedef struct { int left, top, right, bottom; } RECT;
typedef struct { unsigned length, flags, showCmd; int minx, miny, maxx, maxy; RECT normal; } WINDOWPLACEMENT;
typedef int (*ENUMPROC)(HWND, long);

#define WS_POPUP 0x80000000u
#define WS_VISIBLE 0x10000000u
#define WS_CAPTION 0x00C00000u
#define WS_BORDER 0x00800000u
#define WS_SYSMENU 0x00080000u
#define WS_THICKFRAME 0x00040000u
#define WS_MINIMIZEBOX 0x00020000u
#define WS_MAXIMIZEBOX 0x00010000u
#define NORMAL_RECT "_USER32_NORMAL_RECT" /* set while maximized: the rectangle to restore */

static Display *dpy, *hk; /* our own connections: calls, and the hotkey thread's */
static int (*prev_handler)(Display *, XErrorEvent *);
static int hk_error;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_t hk_thread;
static struct { HWND w; int id; unsigned fs, vk, mods; KeyCode kc; } hot[64];

/* Errors on our connections are not fatal (handles may be gone); others go to the old handler. */
static int on_error(Display *d, XErrorEvent *e)
{
	if (d == hk) hk_error = e->error_code;
	if (d == dpy || d == hk) return 0;
	return prev_handler ? prev_handler(d, e) : 0;
}

__attribute__((constructor)) static void init(void)
{
	XInitThreads();
	dpy = XOpenDisplay(NULL);
	hk = XOpenDisplay(NULL);
	prev_handler = XSetErrorHandler(on_error);
}

static Atom atom(const char *name) { return XInternAtom(dpy, name, False); }

static Window top(Window w)
{
	Window root, parent, *kids;
	unsigned n;
	while (w && XQueryTree(dpy, w, &root, &parent, &kids, &n)) {
		if (kids) XFree(kids);
		if (parent == root) return w;
		w = parent;
	}
	return w;
}

/* Reads up to n items of a 32-bit property; returns how many were read. */
static int get32(Window w, const char *name, long *v, int n)
{
	Atom type;
	int fmt, got = 0;
	unsigned long count, after;
	unsigned char *data = NULL;
	if (XGetWindowProperty(dpy, w, atom(name), 0, n, False, AnyPropertyType, &type, &fmt, &count, &after, &data) == Success && data) {
		if (fmt == 32) memcpy(v, data, (got = count) * sizeof(long));
		XFree(data);
	}
	return got;
}

static int attrs(HWND h, Window *t, XWindowAttributes *a)
{
	*t = top(h);
	return *t && XGetWindowAttributes(dpy, *t, a);
}

static int put(char *buf, int max, const char *s)
{
	if (max <= 0) return 0;
	snprintf(buf, max, "%s", s ? s : "");
	return strlen(buf);
}

/* The keysyms of a virtual-key code (a second one for keys with a left and a right variant). */
static int keysyms(unsigned vk, KeySym *k)
{
	static const struct { unsigned vk; KeySym a, b; } t[] = {
		{ 0x09, XK_Tab }, { 0x0D, XK_Return }, { 0x1B, XK_Escape }, { 0x20, XK_space },
		{ 0x21, XK_Prior }, { 0x22, XK_Next }, { 0x23, XK_End }, { 0x24, XK_Home },
		{ 0x2D, XK_Insert }, { 0x2E, XK_Delete }, { 0x10, XK_Shift_L, XK_Shift_R },
		{ 0x11, XK_Control_L, XK_Control_R }, { 0x12, XK_Alt_L, XK_Alt_R }, { 0x5B, XK_Super_L },
		{ 0x5C, XK_Super_R }, { 0xA0, XK_Shift_L }, { 0xA1, XK_Shift_R }, { 0xA2, XK_Control_L },
		{ 0xA3, XK_Control_R }, { 0xA4, XK_Alt_L }, { 0xA5, XK_Alt_R } };
	unsigned i;
	k[1] = 0;
	if (vk >= 'A' && vk <= 'Z') k[0] = XK_a + vk - 'A';
	else if (vk >= '0' && vk <= '9') k[0] = XK_0 + vk - '0';
	else if (vk >= 0x70 && vk <= 0x87) k[0] = XK_F1 + vk - 0x70;
	else if (vk >= 0x25 && vk <= 0x28) k[0] = XK_Left + vk - 0x25;
	else {
		for (i = 0; i < sizeof t / sizeof *t; i++)
			if (t[i].vk == vk) { k[0] = t[i].a; k[1] = t[i].b; return 1; }
		return 0;
	}
	return 1;
}

/* What Mono's X11 driver turns into a posted message for the window's WndProc. */
int PostMessage(HWND h, unsigned msg, unsigned wp, unsigned lp)
{
	XEvent e;
	memset(&e, 0, sizeof e);
	e.xclient.type = ClientMessage;
	e.xclient.window = h;
	e.xclient.message_type = atom("_SWF_PostMessageAtom");
	e.xclient.format = 32;
	e.xclient.data.l[0] = h;
	e.xclient.data.l[1] = msg;
	e.xclient.data.l[2] = wp;
	e.xclient.data.l[3] = lp;
	int ok = XSendEvent(dpy, h, False, NoEventMask, &e);
	XFlush(dpy);
	return ok;
}

/* No window procedures to call and no HICONs on X (WM_GETICON is the only message sent). */
HWND SendMessage(HWND h, unsigned msg, unsigned wp, unsigned lp) { return 0; }
HWND GetClassLongPtr(HWND h, int index) { return 0; }

/* Callers move and size together (SWP_NOZORDER), or only restack (SWP_NOMOVE | SWP_NOSIZE):
   directly below hWndInsertAfter, or on top for 0 (HWND_TOP). */
int SetWindowPos(HWND h, HWND after, int x, int y, int cx, int cy, unsigned flags)
{
	Window t = top(h), w[2];
	if (!(flags & 3)) XMoveResizeWindow(dpy, t, x, y, cx > 0 ? cx : 1, cy > 0 ? cy : 1);
	if (!(flags & 4)) {
		if (!after) XRaiseWindow(dpy, t);
		else if ((w[0] = top(after)) != t) { w[1] = t; XRestackWindows(dpy, w, 2); }
	}
	XFlush(dpy);
	return t != 0;
}

int SetProp(HWND h, const char *name, HWND v)
{
	long l = v;
	XChangeProperty(dpy, top(h), atom(name), XA_CARDINAL, 32, PropModeReplace, (unsigned char *)&l, 1);
	XFlush(dpy);
	return 1;
}

HWND GetProp(HWND h, const char *name)
{
	long v = 0;
	get32(top(h), name, &v, 1);
	return v;
}

HWND RemoveProp(HWND h, const char *name)
{
	long v = 0;
	Window t = top(h);
	get32(t, name, &v, 1);
	XDeleteProperty(dpy, t, atom(name));
	XFlush(dpy);
	return v;
}

int GetWindowRect(HWND h, RECT *r)
{
	Window t;
	XWindowAttributes a;
	if (!attrs(h, &t, &a)) return 0;
	*r = (RECT){ a.x, a.y, a.x + a.width, a.y + a.height };
	return 1;
}

HWND GetForegroundWindow(void)
{
	Window f;
	int revert;
	XGetInputFocus(dpy, &f, &revert);
	return f > PointerRoot ? top(f) : 0;
}

int IsWindowVisible(HWND h)
{
	Window t;
	XWindowAttributes a;
	return attrs(h, &t, &a) && a.map_state == IsViewable;
}

int SetForegroundWindow(HWND h)
{
	Window t = top(h);
	if (!IsWindowVisible(t)) return 0;
	XRaiseWindow(dpy, t);
	XSetInputFocus(dpy, t, RevertToParent, CurrentTime);
	XFlush(dpy);
	return 1;
}

int IsZoomed(HWND h)
{
	long r[4];
	return get32(top(h), NORMAL_RECT, r, 4) == 4;
}

/* Minimize unmaps; maximize fills the Xinerama screen holding the window's centre; restore maps
   a minimized window, or puts a maximized one back to its normal rectangle. */
int ShowWindow(HWND h, int cmd)
{
	Window t;
	XWindowAttributes a;
	XineramaScreenInfo *si;
	long r[4];
	int n, i, was;
	if (!attrs(h, &t, &a)) return 0;
	was = a.map_state == IsViewable;
	int zoomed = get32(t, NORMAL_RECT, r, 4) == 4;
	if (cmd == 0 || cmd == 2 || cmd == 6) XUnmapWindow(dpy, t);
	else if (cmd == 3) {
		if (!zoomed) {
			int cx = a.x + a.width / 2, cy = a.y + a.height / 2;
			long s[4] = { 0, 0, DisplayWidth(dpy, DefaultScreen(dpy)), DisplayHeight(dpy, DefaultScreen(dpy)) };
			r[0] = a.x; r[1] = a.y; r[2] = a.x + a.width; r[3] = a.y + a.height;
			XChangeProperty(dpy, t, atom(NORMAL_RECT), XA_CARDINAL, 32, PropModeReplace, (unsigned char *)r, 4);
			si = XineramaQueryScreens(dpy, &n);
			for (i = 0; si && i < n; i++)
				if (cx >= si[i].x_org && cx < si[i].x_org + si[i].width && cy >= si[i].y_org && cy < si[i].y_org + si[i].height) {
					s[0] = si[i].x_org; s[1] = si[i].y_org; s[2] = si[i].width; s[3] = si[i].height;
					break;
				}
			if (si) XFree(si);
			XMoveResizeWindow(dpy, t, s[0], s[1], s[2], s[3]);
		}
		XMapWindow(dpy, t);
	}
	else {
		if (was && zoomed) {
			XMoveResizeWindow(dpy, t, r[0], r[1], r[2] - r[0], r[3] - r[1]);
			XDeleteProperty(dpy, t, atom(NORMAL_RECT));
		}
		XMapWindow(dpy, t);
	}
	XFlush(dpy);
	return was;
}

int GetWindowPlacement(HWND h, WINDOWPLACEMENT *p)
{
	Window t;
	XWindowAttributes a;
	long r[4];
	if (!attrs(h, &t, &a)) return 0;
	r[0] = a.x; r[1] = a.y; r[2] = a.x + a.width; r[3] = a.y + a.height;
	p->showCmd = get32(t, NORMAL_RECT, r, 4) == 4 ? 3 : 1;
	if (a.map_state != IsViewable) p->showCmd = 2;
	p->flags = 0;
	p->minx = p->miny = p->maxx = p->maxy = -1;
	p->normal = (RECT){ r[0], r[1], r[2], r[3] };
	return 1;
}

/* GWL_STYLE from what the window tells a window manager: popups, Motif decorations, map state. */
int GetWindowLong(HWND h, int index)
{
	Window t;
	XWindowAttributes a;
	long m[5], type = 0, d;
	unsigned s;
	if (index != -16 || !attrs(h, &t, &a)) return 0;
	if (a.override_redirect || (get32(t, "_NET_WM_WINDOW_TYPE", &type, 1) && type != (long)atom("_NET_WM_WINDOW_TYPE_NORMAL")))
		s = WS_POPUP;
	else if (get32(t, "_MOTIF_WM_HINTS", m, 5) >= 3 && (m[0] & 2)) {
		d = m[2] & 1 ? ~m[2] : m[2]; /* MWM_DECOR_ALL: the other bits are the ones left out */
		s = (d & 8 ? WS_CAPTION : 0) | (d & 2 ? WS_BORDER : 0) | (d & 4 ? WS_THICKFRAME : 0)
			| (d & 16 ? WS_SYSMENU : 0) | (d & 32 ? WS_MINIMIZEBOX : 0) | (d & 64 ? WS_MAXIMIZEBOX : 0);
	}
	else s = WS_CAPTION | WS_SYSMENU | WS_THICKFRAME | WS_MINIMIZEBOX | WS_MAXIMIZEBOX;
	return s | (a.map_state == IsViewable ? WS_VISIBLE : 0);
}

int EnumWindows(ENUMPROC f, int lp)
{
	Window root, parent, *kids;
	unsigned n, i;
	if (!XQueryTree(dpy, DefaultRootWindow(dpy), &root, &parent, &kids, &n)) return 0;
	for (i = 0; i < n && f(kids[i], lp); i++);
	if (kids) XFree(kids);
	return 1;
}

int EnumDesktopWindows(HWND desktop, ENUMPROC f, int lp) { return EnumWindows(f, lp); }

int GetClassName(HWND h, char *buf, int max)
{
	XClassHint c = { 0 };
	int n = put(buf, max, XGetClassHint(dpy, top(h), &c) ? c.res_class : "");
	if (c.res_name) XFree(c.res_name);
	if (c.res_class) XFree(c.res_class);
	return n;
}

int GetWindowText(HWND h, char *buf, int max)
{
	char *s = NULL;
	XFetchName(dpy, top(h), &s);
	int n = put(buf, max, s);
	if (s) XFree(s);
	return n;
}

int GetWindowTextLength(HWND h)
{
	char buf[1024];
	return GetWindowText(h, buf, sizeof buf);
}

/* Each press of a grabbed key is posted as WM_HOTKEY to the window that registered it. */
static void *hotkey_loop(void *arg)
{
	XEvent e;
	int i;
	struct pollfd p = { ConnectionNumber(hk), POLLIN, 0 };
	for (;;) {
		/* The connection is only read under the lock, as RegisterHotKey syncs it too; the
		   timeout picks up events that its XSync queued. */
		poll(&p, 1, 100);
		pthread_mutex_lock(&lock);
		while (XPending(hk)) {
			XNextEvent(hk, &e);
			if (e.type != KeyPress) continue;
			for (i = 0; i < 64; i++)
				if (hot[i].w && hot[i].kc == e.xkey.keycode && hot[i].mods == (e.xkey.state & (ShiftMask | ControlMask | Mod1Mask | Mod4Mask)))
					PostMessage(hot[i].w, 0x0312, hot[i].id, hot[i].fs | hot[i].vk << 16);
		}
		pthread_mutex_unlock(&lock);
	}
	return arg;
}

/* The grab, also with Caps Lock and Num Lock on. */
static void grab(int on, KeyCode kc, unsigned mods)
{
	int j;
	for (j = 0; j < 4; j++) {
		unsigned m = mods | (j & 1 ? LockMask : 0) | (j & 2 ? Mod2Mask : 0);
		if (on) XGrabKey(hk, kc, m, DefaultRootWindow(hk), False, GrabModeAsync, GrabModeAsync);
		else XUngrabKey(hk, kc, m, DefaultRootWindow(hk));
	}
}

int RegisterHotKey(HWND w, int id, unsigned fs, unsigned vk)
{
	KeySym k[2];
	int i, ok = 0;
	unsigned mods = (fs & 1 ? Mod1Mask : 0) | (fs & 2 ? ControlMask : 0) | (fs & 4 ? ShiftMask : 0) | (fs & 8 ? Mod4Mask : 0);
	KeyCode kc = keysyms(vk, k) ? XKeysymToKeycode(hk, k[0]) : 0;
	pthread_mutex_lock(&lock);
	for (i = 0; i < 64 && hot[i].w; i++);
	if (kc && i < 64) {
		hk_error = 0;
		grab(1, kc, mods);
		XSync(hk, False);
		if ((ok = !hk_error)) {
			hot[i].w = w; hot[i].id = id; hot[i].fs = fs & 0xF; hot[i].vk = vk; hot[i].mods = mods; hot[i].kc = kc;
			if (!hk_thread) pthread_create(&hk_thread, NULL, hotkey_loop, NULL);
		}
		else grab(0, kc, mods); /* another client holds the key */
		XSync(hk, False);
	}
	pthread_mutex_unlock(&lock);
	return ok;
}

int UnregisterHotKey(HWND w, int id)
{
	int i, found = 0;
	pthread_mutex_lock(&lock);
	for (i = 0; i < 64; i++)
		if (hot[i].w == w && hot[i].id == id) {
			grab(0, hot[i].kc, hot[i].mods);
			hot[i].w = 0;
			found = 1;
		}
	XFlush(hk);
	pthread_mutex_unlock(&lock);
	return found;
}

/* The high bit is set while the key is down. */
short GetKeyState(int vk)
{
	char keys[32];
	KeySym k[2];
	KeyCode c;
	int i;
	if (!keysyms(vk, k)) return 0;
	XQueryKeymap(dpy, keys);
	for (i = 0; i < 2 && k[i]; i++)
		if ((c = XKeysymToKeycode(dpy, k[i])) && keys[c >> 3] & 1 << (c & 7)) return (short)0x8000;
	return 0;
}
