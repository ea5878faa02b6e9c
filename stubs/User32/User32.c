/* Stand-in for the calls of Windows' user32 that BaseLib, FenneLio, WpfPicture and the program make
 * through DllImport ("user32", "user32.dll", "User32.dll"); Mono on Linux has no user32. It stands for
 * the host's window system on a machine where nothing else is going on, not for a rebuilt one:
 * GetLastInputInfo gives the time of the last keyboard or mouse input to the X display (its screen
 * saver idle time), in the clock of Mono's Environment.TickCount, or the time this library was
 * loaded when there is no display; GetKeyboardState gives the lock keys' toggles and the pressed
 * modifier and lock keys of the X display; SetCursorPos moves the X pointer. The window drag
 * (ReleaseCapture, SendMessage of WM_SYSCOMMAND), HideCaret, ShowScrollBar, SetProcessDPIAware and
 * keybd_event find no system loop or input queue to act on: they return as the system would.
 * libX11 and libXss are loaded when first needed. Built with the C compiler by BaseLib's project as
 * libuser32.so and libUser32.so, which Mono finds for these names. */
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <string.h>
#include <time.h>

typedef struct { unsigned long window; int state, kind; unsigned long til_or_since, idle, event_mask; } SaverInfo;

static void *display;
static unsigned long root;
static int (*query_saver)(void *, unsigned long, SaverInfo *);
static int (*query_keymap)(void *, char *);
static unsigned char (*keysym_to_keycode)(void *, unsigned long);
static unsigned long (*intern_atom)(void *, const char *, int);
static int (*named_indicator)(void *, unsigned long, int *, int *, void *, void *);
static int (*warp_pointer)(void *, unsigned long, unsigned long, int, int, unsigned, unsigned, int, int);
static int (*flush)(void *);
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static uint32_t loaded;

/* Environment.TickCount under Mono: the coarse monotonic clock in milliseconds, cut to 32 bits. */
static uint32_t tick(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC_COARSE, &ts);
    return (uint32_t)((int64_t)ts.tv_sec * 1000 + ts.tv_nsec / 1000000);
}

__attribute__((constructor)) static void start(void) { loaded = tick(); }

/* Opens the X display once, with the lock held; NULL when there is none. */
static void *x(void)
{
    static int tried;
    void *x11, *xss;
    if (tried++) return display;
    if (!(x11 = dlopen("libX11.so.6", RTLD_NOW))) return NULL;
    void *(*open_display)(const char *) = dlsym(x11, "XOpenDisplay");
    unsigned long (*default_root)(void *) = dlsym(x11, "XDefaultRootWindow");
    query_keymap = dlsym(x11, "XQueryKeymap");
    keysym_to_keycode = dlsym(x11, "XKeysymToKeycode");
    intern_atom = dlsym(x11, "XInternAtom");
    named_indicator = dlsym(x11, "XkbGetNamedIndicator");
    warp_pointer = dlsym(x11, "XWarpPointer");
    flush = dlsym(x11, "XFlush");
    if (!(display = open_display(NULL))) return NULL;
    root = default_root(display);
    if ((xss = dlopen("libXss.so.1", RTLD_NOW))) {
        int (*has_saver)(void *, int *, int *) = dlsym(xss, "XScreenSaverQueryExtension"), event, error;
        if (has_saver(display, &event, &error)) query_saver = dlsym(xss, "XScreenSaverQueryInfo");
    }
    return display;
}

typedef struct { uint32_t cbSize, dwTime; } LASTINPUTINFO;

int GetLastInputInfo(LASTINPUTINFO *info)
{
    SaverInfo saver;
    uint32_t last = loaded;
    if (!info || info->cbSize != sizeof *info) return 0;
    pthread_mutex_lock(&lock);
    if (x() && query_saver && query_saver(display, root, &saver)) last = tick() - (uint32_t)saver.idle;
    pthread_mutex_unlock(&lock);
    info->dwTime = last;
    return 1;
}

/* Virtual keys and the X key symbols that stand for them. */
static const struct { unsigned char vk, vk2; unsigned long sym; const char *indicator; } keys[] = {
    { 0x14, 0, 0xffe5, "Caps Lock" }, { 0x90, 0, 0xff7f, "Num Lock" }, { 0x91, 0, 0xff14, "Scroll Lock" },
    { 0x10, 0xa0, 0xffe1, NULL }, { 0x10, 0xa1, 0xffe2, NULL }, { 0x11, 0xa2, 0xffe3, NULL },
    { 0x11, 0xa3, 0xffe4, NULL }, { 0x12, 0xa4, 0xffe9, NULL }, { 0x12, 0xa5, 0xffea, NULL },
};

/* The high bit of a key's byte is set while the key is down, the low bit while a lock key is on. */
int GetKeyboardState(unsigned char *state)
{
    char down[32];
    memset(state, 0, 256);
    pthread_mutex_lock(&lock);
    if (x() && query_keymap(display, down)) {
        for (size_t i = 0; i < sizeof keys / sizeof *keys; i++) {
            int code = keysym_to_keycode(display, keys[i].sym), on = 0;
            if (code && down[code / 8] & (1 << code % 8)) {
                state[keys[i].vk] |= 0x80;
                if (keys[i].vk2) state[keys[i].vk2] |= 0x80;
            }
            if (keys[i].indicator && named_indicator(display, intern_atom(display, keys[i].indicator, 0), NULL, &on, NULL, NULL) && on)
                state[keys[i].vk] |= 1;
        }
    }
    pthread_mutex_unlock(&lock);
    return 1;
}

int SetCursorPos(int px, int py)
{
    int done = 0;
    pthread_mutex_lock(&lock);
    if (x()) { warp_pointer(display, 0, root, 0, 0, 0, 0, px, py); flush(display); done = 1; }
    pthread_mutex_unlock(&lock);
    return done;
}

/* No system move loop runs; it would end at once with nothing dragging, and a message is answered 0. */
intptr_t SendMessage(void *hwnd, int msg, intptr_t wParam, intptr_t lParam) { return 0; }
int ReleaseCapture(void) { return 1; }
int HideCaret(void *hwnd) { return 1; }
int ShowScrollBar(void *hwnd, int bar, int show) { return 1; }
int SetProcessDPIAware(void) { return 1; }
void keybd_event(unsigned char vk, unsigned char scan, uint32_t flags, uintptr_t extra) { }
