/* Stand-in for the Windows functions of the hotkey toolbox (WebLinkCollection.ToolboxDaemon and its window
 * Localization.MainForm3) and of the shortcut wizard (ShellLinkFile), for Mono on Linux, mapped by the dllmap
 * of WebLinkCollection.exe.config.
 * user32: a window handle is the X window id that Mono's Windows Forms use. The functions work on that X
 * display through an own XCB connection (libxcb, loaded when first needed): the key state is the server's
 * keymap, the foreground window is the input focus, the process of a window comes from the X-Resource
 * extension, and a clipboard viewer gets WM_DRAWCLIPBOARD, sent as Mono's posted-message event, once when it
 * joins and whenever the owner of the CLIPBOARD selection changes (XFIXES). X has no thread input queues, so
 * AttachThreadInput has nothing to join.
 * ole32: CoCreateInstance makes the ShellLink object (IShellLinkW, IPersistFile). It keeps the target,
 * arguments, description, working folder, icon, show command and hotkey, and reads and writes them as a .lnk
 * file: the header, a LinkInfo with the local path, then the strings. */
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/uio.h>
#include <unistd.h>

typedef uint16_t wchar16;
#define S_OK 0
#define S_FALSE 1
#define E_FAIL ((int32_t)0x80004005)
#define E_NOINTERFACE ((int32_t)0x80004002)
#define E_NOTIMPL ((int32_t)0x80004001)
#define STG_E_FILENOTFOUND ((int32_t)0x80030002)
#define REGDB_E_CLASSNOTREG ((int32_t)0x80040154)

/* ---- XCB, declared as libxcb has it ---- */
typedef struct xcb_connection_t xcb_connection_t;
typedef struct { unsigned int sequence; } xcb_cookie_t;
typedef struct { const char *name; int global_id; } xcb_extension_t;
typedef struct { size_t count; xcb_extension_t *ext; uint8_t opcode; uint8_t isvoid; } xcb_protocol_request_t;
typedef struct { uint8_t response_type, pad0; uint16_t sequence; uint32_t length; } xcb_reply_t;
typedef struct { xcb_reply_t h; uint8_t present, major_opcode, first_event, first_error; } xcb_ext_data_t;
typedef struct { uint8_t response_type, error_code; uint16_t sequence; uint32_t pad[7]; } xcb_error_t;
typedef struct { xcb_reply_t h; uint8_t keys[32]; } keymap_reply_t;
typedef struct { uint8_t response_type, revert_to; uint16_t sequence; uint32_t length, focus; } focus_reply_t;
typedef struct { xcb_reply_t h; uint32_t root, child; int16_t rx, ry, wx, wy; uint16_t mask; } pointer_reply_t;
typedef struct { xcb_reply_t h; uint32_t root, parent; uint16_t children_len; uint8_t pad[14]; } tree_reply_t;
typedef struct { xcb_reply_t h; uint32_t atom; } atom_reply_t;
typedef struct { uint8_t response_type, per_keycode; uint16_t sequence; uint32_t length; uint8_t pad[24]; } mapping_reply_t;

static struct {
    xcb_connection_t *(*connect)(const char *, int *);
    int (*has_error)(xcb_connection_t *);
    const uint8_t *(*get_setup)(xcb_connection_t *);
    int (*flush)(xcb_connection_t *);
    void *(*wait_for_event)(xcb_connection_t *);
    void *(*wait_for_reply)(xcb_connection_t *, unsigned int, xcb_error_t **);
    unsigned int (*send_request)(xcb_connection_t *, int, struct iovec *, const xcb_protocol_request_t *);
    xcb_error_t *(*request_check)(xcb_connection_t *, xcb_cookie_t);
    const xcb_ext_data_t *(*get_extension_data)(xcb_connection_t *, xcb_extension_t *);
    xcb_cookie_t (*intern_atom)(xcb_connection_t *, uint8_t, uint16_t, const char *);
    xcb_cookie_t (*query_keymap)(xcb_connection_t *);
    xcb_cookie_t (*get_input_focus)(xcb_connection_t *);
    xcb_cookie_t (*set_input_focus_checked)(xcb_connection_t *, uint8_t, uint32_t, uint32_t);
    xcb_cookie_t (*query_pointer)(xcb_connection_t *, uint32_t);
    xcb_cookie_t (*query_tree)(xcb_connection_t *, uint32_t);
    xcb_cookie_t (*configure_window_checked)(xcb_connection_t *, uint32_t, uint16_t, const uint32_t *);
    xcb_cookie_t (*get_keyboard_mapping)(xcb_connection_t *, uint8_t, uint8_t);
    xcb_cookie_t (*send_event_checked)(xcb_connection_t *, uint8_t, uint32_t, uint32_t, const char *);
} X;

static pthread_mutex_t x_lock = PTHREAD_MUTEX_INITIALIZER;
static xcb_connection_t *x_conn;   /* calls of the program's threads, under x_lock */
static uint32_t x_root;
static int x_tried;

static int load_xcb(void)
{
    static void *lib;
    if (lib) return 1;
    lib = dlopen("libxcb.so.1", RTLD_NOW);
    if (!lib) return 0;
#define SYM(field, name) *(void **)&X.field = dlsym(lib, name)
    SYM(connect, "xcb_connect"); SYM(has_error, "xcb_connection_has_error"); SYM(get_setup, "xcb_get_setup");
    SYM(flush, "xcb_flush"); SYM(wait_for_event, "xcb_wait_for_event"); SYM(wait_for_reply, "xcb_wait_for_reply");
    SYM(send_request, "xcb_send_request"); SYM(request_check, "xcb_request_check");
    SYM(get_extension_data, "xcb_get_extension_data"); SYM(intern_atom, "xcb_intern_atom");
    SYM(query_keymap, "xcb_query_keymap"); SYM(get_input_focus, "xcb_get_input_focus");
    SYM(set_input_focus_checked, "xcb_set_input_focus_checked"); SYM(query_pointer, "xcb_query_pointer");
    SYM(query_tree, "xcb_query_tree"); SYM(configure_window_checked, "xcb_configure_window_checked");
    SYM(get_keyboard_mapping, "xcb_get_keyboard_mapping"); SYM(send_event_checked, "xcb_send_event_checked");
#undef SYM
    return X.connect && X.send_event_checked && X.get_keyboard_mapping;
}

/* The root window of the connection's first screen: the setup block is 40 bytes, then the vendor
 * (padded to 4), then 8 bytes a pixmap format, then the screens, whose first field is the root. */
static uint32_t first_root(xcb_connection_t *c)
{
    const uint8_t *s = X.get_setup(c);
    uint16_t vendor = *(const uint16_t *)(s + 24);
    uint8_t formats = s[29];
    return *(const uint32_t *)(s + 40 + ((vendor + 3) & ~3) + 8 * formats);
}

static xcb_connection_t *open_display(void)
{
    if (!load_xcb() || !getenv("DISPLAY")) return NULL;
    xcb_connection_t *c = X.connect(NULL, NULL);
    if (!c || X.has_error(c)) return NULL;
    return c;
}

/* The program's connection; the caller holds x_lock. */
static xcb_connection_t *conn(void)
{
    if (!x_conn && !x_tried) {
        x_tried = 1;
        x_conn = open_display();
        if (x_conn) x_root = first_root(x_conn);
    }
    return x_conn;
}

static void *reply(xcb_connection_t *c, xcb_cookie_t cookie)
{
    xcb_error_t *e = NULL;
    void *r = X.wait_for_reply(c, cookie.sequence, &e);
    free(e);
    return r;
}

static int checked(xcb_connection_t *c, xcb_cookie_t cookie)
{
    xcb_error_t *e = X.request_check(c, cookie);
    free(e);
    return e == NULL;
}

static uint32_t atom(xcb_connection_t *c, const char *name)
{
    atom_reply_t *r = reply(c, X.intern_atom(c, 0, (uint16_t)strlen(name), name));
    uint32_t a = r ? r->atom : 0;
    free(r);
    return a;
}

/* An extension request: the header, then the words of the body. */
static unsigned int ext_request(xcb_connection_t *c, xcb_extension_t *ext, uint8_t opcode, int isvoid,
                                const uint32_t *words, int count)
{
    uint32_t req[8] = { 0 };
    struct iovec parts[4];
    xcb_protocol_request_t pr = { 2, ext, opcode, (uint8_t)isvoid };
    memcpy(req + 1, words, 4 * count);
    parts[2].iov_base = req; parts[2].iov_len = 4 + 4 * count;
    parts[3].iov_base = NULL; parts[3].iov_len = 0;
    return X.send_request(c, 1 /* checked */, parts + 2, &pr);
}

/* ---- user32: key state ---- */
static const uint16_t vk_keysyms[][3] = {
    { 0x08, 0xff08 }, { 0x09, 0xff09 }, { 0x0d, 0xff0d }, { 0x10, 0xffe1, 0xffe2 }, { 0x11, 0xffe3, 0xffe4 },
    { 0x12, 0xffe9, 0xffea }, { 0x13, 0xff13 }, { 0x14, 0xffe5 }, { 0x1b, 0xff1b }, { 0x20, 0x20 },
    { 0x21, 0xff55 }, { 0x22, 0xff56 }, { 0x23, 0xff57 }, { 0x24, 0xff50 }, { 0x25, 0xff51 }, { 0x26, 0xff52 },
    { 0x27, 0xff53 }, { 0x28, 0xff54 }, { 0x2c, 0xff61 }, { 0x2d, 0xff63 }, { 0x2e, 0xffff }, { 0x5b, 0xffeb },
    { 0x5c, 0xffec }, { 0x5d, 0xff67 }, { 0x6a, 0xffaa }, { 0x6b, 0xffab }, { 0x6d, 0xffad }, { 0x6e, 0xffae },
    { 0x6f, 0xffaf }, { 0x90, 0xff7f }, { 0x91, 0xff14 }, { 0xa0, 0xffe1 }, { 0xa1, 0xffe2 }, { 0xa2, 0xffe3 },
    { 0xa3, 0xffe4 }, { 0xa4, 0xffe9 }, { 0xa5, 0xffea },
};

/* The X keysyms that the virtual key stands for (at most two). */
static int vk_to_keysyms(int32_t vk, uint32_t out[2])
{
    if ((vk >= '0' && vk <= '9')) { out[0] = (uint32_t)vk; return 1; }
    if (vk >= 'A' && vk <= 'Z') { out[0] = (uint32_t)(vk - 'A' + 'a'); return 1; }
    if (vk >= 0x60 && vk <= 0x69) { out[0] = 0xffb0 + (uint32_t)(vk - 0x60); return 1; }
    if (vk >= 0x70 && vk <= 0x87) { out[0] = 0xffbe + (uint32_t)(vk - 0x70); return 1; }
    for (size_t i = 0; i < sizeof vk_keysyms / sizeof vk_keysyms[0]; i++)
        if (vk_keysyms[i][0] == vk) {
            out[0] = vk_keysyms[i][1];
            out[1] = vk_keysyms[i][2];
            return out[1] ? 2 : 1;
        }
    return 0;
}

/* Bit 0x8000 while a key that makes the virtual key's keysym is held down, on any X client. */
int16_t GetKeyState(int32_t vk)
{
    static uint32_t *keysyms;
    static int min_code, count, per_code;
    uint32_t wanted[2];
    int n = vk_to_keysyms(vk, wanted), down = 0;
    if (n == 0) return 0;
    pthread_mutex_lock(&x_lock);
    xcb_connection_t *c = conn();
    if (c && !keysyms) {
        const uint8_t *s = X.get_setup(c);
        min_code = s[34];
        count = s[35] - s[34] + 1;
        mapping_reply_t *m = reply(c, X.get_keyboard_mapping(c, (uint8_t)min_code, (uint8_t)count));
        if (m) {
            per_code = m->per_keycode;
            keysyms = malloc(4u * (size_t)count * (size_t)per_code);
            memcpy(keysyms, m + 1, 4u * (size_t)count * (size_t)per_code);
            free(m);
        }
    }
    keymap_reply_t *k = c && keysyms ? reply(c, X.query_keymap(c)) : NULL;
    if (k) {
        for (int code = 0; code < count && !down; code++) {
            int kc = min_code + code;
            if (!(k->keys[kc / 8] & (1 << (kc % 8)))) continue;
            for (int j = 0; j < per_code && !down; j++)
                for (int w = 0; w < n; w++)
                    if (keysyms[code * per_code + j] == wanted[w]) down = 1;
        }
        free(k);
    }
    pthread_mutex_unlock(&x_lock);
    return down ? (int16_t)0x8000 : 0;
}

/* ---- user32: windows ---- */

/* The window with the input focus; while the focus follows the pointer, the top window under it. */
void *GetForegroundWindow(void)
{
    uint32_t w = 0;
    pthread_mutex_lock(&x_lock);
    xcb_connection_t *c = conn();
    focus_reply_t *f = c ? reply(c, X.get_input_focus(c)) : NULL;
    if (f) {
        w = f->focus;
        free(f);
        if (w <= 1) {
            pointer_reply_t *p = reply(c, X.query_pointer(c, x_root));
            w = p ? p->child : 0;
            free(p);
        }
    }
    pthread_mutex_unlock(&x_lock);
    return (void *)(uintptr_t)w;
}

/* The top window (a child of the root) that holds w; 0 when w is gone. */
static uint32_t top_window(xcb_connection_t *c, uint32_t w)
{
    while (w) {
        tree_reply_t *t = reply(c, X.query_tree(c, w));
        if (!t) return 0;
        uint32_t parent = t->parent, root = t->root;
        free(t);
        if (parent == root || parent == 0) return w;
        w = parent;
    }
    return 0;
}

/* Raises the window's top window and gives the window the input focus. */
int32_t SetForegroundWindow(void *hwnd)
{
    int ok = 0;
    uint32_t w = (uint32_t)(uintptr_t)hwnd;
    pthread_mutex_lock(&x_lock);
    xcb_connection_t *c = conn();
    uint32_t top = c && w ? top_window(c, w) : 0;
    if (top) {
        uint32_t above = 0; /* stack mode Above */
        checked(c, X.configure_window_checked(c, top, 0x40 /* stack mode */, &above));
        ok = checked(c, X.set_input_focus_checked(c, 2 /* revert to parent */, w, 0));
    }
    pthread_mutex_unlock(&x_lock);
    return ok;
}

void SwitchToThisWindow(void *hwnd, int32_t alt_tab) { SetForegroundWindow(hwnd); }

int32_t AttachThreadInput(int32_t attach, int32_t attach_to, int32_t join) { return 1; }

/* The id of the process that made the window (X-Resource QueryClientIds with the process-id mask); it is
 * also answered as the thread id, 0 when the window or its process is unknown. */
uint32_t GetWindowThreadProcessId(void *hwnd, uint32_t *process_id)
{
    static xcb_extension_t xres = { "X-Resource", 0 };
    uint32_t pid = 0, spec[3] = { 1, (uint32_t)(uintptr_t)hwnd, 2 };
    pthread_mutex_lock(&x_lock);
    xcb_connection_t *c = conn();
    const xcb_ext_data_t *e = c && hwnd ? X.get_extension_data(c, &xres) : NULL;
    if (e && e->present) {
        xcb_error_t *err = NULL;
        uint8_t *r = X.wait_for_reply(c, ext_request(c, &xres, 4, 0, spec, 3), &err);
        free(err);
        if (r) {
            uint32_t ids = *(uint32_t *)(r + 8);
            const uint32_t *v = (const uint32_t *)(r + 32);
            for (uint32_t i = 0; i < ids; i++) {
                if (v[1] == 2 && v[2] == 4) pid = v[3];
                v += 3 + v[2] / 4;
            }
            free(r);
        }
    }
    pthread_mutex_unlock(&x_lock);
    if (process_id) *process_id = pid;
    return pid;
}

/* ---- user32: the clipboard viewer chain ---- */
#define WM_DRAWCLIPBOARD 0x0308
#define MAX_VIEWERS 16
static uint32_t viewers[MAX_VIEWERS];
static int viewer_count;
static pthread_mutex_t viewer_lock = PTHREAD_MUTEX_INITIALIZER;

/* Mono's X driver reads a client message of type _SWF_PostMessageAtom as a posted message: handle,
 * message, wParam, lParam. False when the window is gone. */
static int post_message(xcb_connection_t *c, uint32_t hwnd, uint32_t msg)
{
    uint32_t ev[8] = { 0 };
    uint8_t *b = (uint8_t *)ev;
    b[0] = 33; /* ClientMessage */
    b[1] = 32; /* format */
    ev[1] = hwnd;
    ev[2] = atom(c, "_SWF_PostMessageAtom");
    ev[3] = hwnd;
    ev[4] = msg;
    int ok = checked(c, X.send_event_checked(c, 0, hwnd, 0, (const char *)ev));
    X.flush(c);
    return ok;
}

/* Watches the owner of CLIPBOARD on its own connection and tells each viewer of every change; a viewer
 * whose window is gone leaves the chain. */
static void *watch_clipboard(void *unused)
{
    static xcb_extension_t xfixes = { "XFIXES", 0 };
    xcb_connection_t *c = open_display();
    const xcb_ext_data_t *e = c ? X.get_extension_data(c, &xfixes) : NULL;
    if (!e || !e->present) return NULL;
    uint8_t first_event = e->first_event;
    uint32_t version[2] = { 5, 0 }, select[3] = { first_root(c), atom(c, "CLIPBOARD"), 1 /* owner changes */ };
    free(X.wait_for_reply(c, ext_request(c, &xfixes, 0, 0, version, 2), NULL));
    X.flush(c);
    ext_request(c, &xfixes, 2, 1, select, 3);
    X.flush(c);
    uint8_t *event;
    while ((event = X.wait_for_event(c)) != NULL) {
        if ((event[0] & 0x7f) == first_event) {
            pthread_mutex_lock(&viewer_lock);
            for (int i = 0; i < viewer_count; i++)
                if (!post_message(c, viewers[i], WM_DRAWCLIPBOARD)) {
                    viewers[i--] = viewers[--viewer_count];
                }
            pthread_mutex_unlock(&viewer_lock);
        }
        free(event);
    }
    return NULL;
}

/* Joins the window to the chain; it gets one WM_DRAWCLIPBOARD now, as on Windows. No window comes
 * after it in the chain. */
void *SetClipboardViewer(void *hwnd)
{
    static pthread_t watcher;
    static int started;
    uint32_t w = (uint32_t)(uintptr_t)hwnd;
    pthread_mutex_lock(&viewer_lock);
    if (viewer_count < MAX_VIEWERS) viewers[viewer_count++] = w;
    if (!started && load_xcb()) started = pthread_create(&watcher, NULL, watch_clipboard, NULL) == 0;
    pthread_mutex_unlock(&viewer_lock);
    pthread_mutex_lock(&x_lock);
    if (conn()) post_message(x_conn, w, WM_DRAWCLIPBOARD);
    pthread_mutex_unlock(&x_lock);
    return NULL;
}

/* Takes the window out of the chain. */
int32_t ChangeClipboardChain(void *hwnd, void *next)
{
    pthread_mutex_lock(&viewer_lock);
    for (int i = 0; i < viewer_count; i++)
        if (viewers[i] == (uint32_t)(uintptr_t)hwnd) viewers[i--] = viewers[--viewer_count];
    pthread_mutex_unlock(&viewer_lock);
    return 1;
}

/* The virtual key (low byte) and shift state (0x100) that type the character, on a US layout; -1 when
 * no key does. */
int16_t VkKeyScanW(wchar16 ch)
{
    if (ch >= 'a' && ch <= 'z') return (int16_t)(ch - 'a' + 'A');
    if (ch >= 'A' && ch <= 'Z') return (int16_t)(0x100 | ch);
    if ((ch >= '0' && ch <= '9') || ch == ' ') return (int16_t)ch;
    return -1;
}

/* The same for an ANSI character (API.KeyboardHelper, reading a saved hotkey). */
int16_t VkKeyScan(char ch)
{
    return VkKeyScanW((unsigned char)ch);
}

/* ---- ole32: the ShellLink object ---- */
typedef struct {
    uint32_t data1; uint16_t data2, data3; uint8_t data4[8];
} GUID;
static const GUID CLSID_ShellLink = { 0x00021401, 0, 0, { 0xc0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IUnknown = { 0, 0, 0, { 0xc0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IShellLinkW = { 0x000214f9, 0, 0, { 0xc0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IPersist = { 0x0000010c, 0, 0, { 0xc0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IPersistFile = { 0x0000010b, 0, 0, { 0xc0, 0, 0, 0, 0, 0, 0, 0x46 } };

enum { NAME, RELATIVE_PATH, WORKING_DIR, ARGUMENTS, ICON_LOCATION, STRINGS };

typedef struct {
    void **link_vtbl;      /* IShellLinkW */
    void **persist_vtbl;   /* IPersistFile */
    int refs;
    wchar16 *path, *text[STRINGS], *file;
    uint16_t hotkey;
    int32_t show_cmd, icon_index;
} ShellLink;

#define FROM_PERSIST(p) ((ShellLink *)((void ***)(p) - 1))

static wchar16 *wdup(const wchar16 *s, size_t n)
{
    wchar16 *d = malloc((n + 1) * 2);
    memcpy(d, s, n * 2);
    d[n] = 0;
    return d;
}

static size_t wlen(const wchar16 *s) { size_t n = 0; while (s && s[n]) n++; return n; }

static void wset(wchar16 **field, const wchar16 *s) { free(*field); *field = s ? wdup(s, wlen(s)) : NULL; }

static int32_t wget(const wchar16 *s, wchar16 *buffer, int32_t size)
{
    if (!buffer || size <= 0) return E_FAIL;
    size_t n = wlen(s);
    if (n >= (size_t)size) n = (size_t)size - 1;
    memcpy(buffer, s, n * 2);
    buffer[n] = 0;
    return S_OK;
}

/* UTF-16 to UTF-8 (a path or the ANSI path of the file), NUL-terminated in a new buffer. */
static char *to_utf8(const wchar16 *s)
{
    size_t n = wlen(s), o = 0;
    char *out = malloc(n * 3 + 1);
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xd800 && c < 0xdc00 && i + 1 < n) c = 0x10000 + ((c - 0xd800) << 10) + (s[++i] - 0xdc00);
        if (c < 0x80) out[o++] = (char)c;
        else if (c < 0x800) { out[o++] = (char)(0xc0 | c >> 6); out[o++] = (char)(0x80 | (c & 0x3f)); }
        else if (c < 0x10000) { out[o++] = (char)(0xe0 | c >> 12); out[o++] = (char)(0x80 | ((c >> 6) & 0x3f)); out[o++] = (char)(0x80 | (c & 0x3f)); }
        else { out[o++] = (char)(0xf0 | c >> 18); out[o++] = (char)(0x80 | ((c >> 12) & 0x3f)); out[o++] = (char)(0x80 | ((c >> 6) & 0x3f)); out[o++] = (char)(0x80 | (c & 0x3f)); }
    }
    out[o] = 0;
    return out;
}

static wchar16 *from_utf8(const char *s)
{
    size_t n = strlen(s), o = 0;
    wchar16 *out = malloc((n + 1) * 2);
    for (size_t i = 0; i < n;) {
        uint32_t c = (uint8_t)s[i++];
        int more = c >= 0xf0 ? 3 : c >= 0xe0 ? 2 : c >= 0xc0 ? 1 : 0;
        c &= more == 3 ? 0x07 : more == 2 ? 0x0f : more == 1 ? 0x1f : 0x7f;
        while (more-- > 0 && i < n) c = (c << 6) | ((uint8_t)s[i++] & 0x3f);
        if (c >= 0x10000) { c -= 0x10000; out[o++] = (wchar16)(0xd800 + (c >> 10)); c = 0xdc00 + (c & 0x3ff); }
        out[o++] = (wchar16)c;
    }
    out[o] = 0;
    return out;
}

static int32_t QueryInterface(ShellLink *l, const GUID *iid, void **out)
{
    if (!memcmp(iid, &IID_IUnknown, sizeof(GUID)) || !memcmp(iid, &IID_IShellLinkW, sizeof(GUID)))
        *out = &l->link_vtbl;
    else if (!memcmp(iid, &IID_IPersistFile, sizeof(GUID)) || !memcmp(iid, &IID_IPersist, sizeof(GUID)))
        *out = &l->persist_vtbl;
    else {
        *out = NULL;
        return E_NOINTERFACE;
    }
    l->refs++;
    return S_OK;
}

static uint32_t AddRef(ShellLink *l) { return (uint32_t)++l->refs; }

static uint32_t Release(ShellLink *l)
{
    if (--l->refs > 0) return (uint32_t)l->refs;
    free(l->path);
    free(l->file);
    for (int i = 0; i < STRINGS; i++) free(l->text[i]);
    free(l);
    return 0;
}

static int32_t GetPath(ShellLink *l, wchar16 *buffer, int32_t size, void *find_data, uint32_t flags) { return wget(l->path, buffer, size); }
static int32_t GetIDList(ShellLink *l, void **pidl) { *pidl = NULL; return E_NOTIMPL; }
static int32_t SetIDList(ShellLink *l, const void *pidl) { return E_NOTIMPL; }
static int32_t GetDescription(ShellLink *l, wchar16 *buffer, int32_t size) { return wget(l->text[NAME], buffer, size); }
static int32_t SetDescription(ShellLink *l, const wchar16 *s) { wset(&l->text[NAME], s); return S_OK; }
static int32_t GetWorkingDirectory(ShellLink *l, wchar16 *buffer, int32_t size) { return wget(l->text[WORKING_DIR], buffer, size); }
static int32_t SetWorkingDirectory(ShellLink *l, const wchar16 *s) { wset(&l->text[WORKING_DIR], s); return S_OK; }
static int32_t GetArguments(ShellLink *l, wchar16 *buffer, int32_t size) { return wget(l->text[ARGUMENTS], buffer, size); }
static int32_t SetArguments(ShellLink *l, const wchar16 *s) { wset(&l->text[ARGUMENTS], s); return S_OK; }
static int32_t GetHotkey(ShellLink *l, uint16_t *key) { *key = l->hotkey; return S_OK; }
static int32_t SetHotkey(ShellLink *l, uint16_t key) { l->hotkey = key; return S_OK; }
static int32_t GetShowCmd(ShellLink *l, int32_t *cmd) { *cmd = l->show_cmd; return S_OK; }
static int32_t SetShowCmd(ShellLink *l, int32_t cmd) { l->show_cmd = cmd; return S_OK; }
static int32_t GetIconLocation(ShellLink *l, wchar16 *buffer, int32_t size, int32_t *index) { *index = l->icon_index; return wget(l->text[ICON_LOCATION], buffer, size); }
static int32_t SetIconLocation(ShellLink *l, const wchar16 *s, int32_t index) { wset(&l->text[ICON_LOCATION], s); l->icon_index = index; return S_OK; }
static int32_t SetRelativePath(ShellLink *l, const wchar16 *s, uint32_t reserved) { wset(&l->text[RELATIVE_PATH], s); return S_OK; }
static int32_t Resolve(ShellLink *l, void *hwnd, uint32_t flags) { return S_OK; }
static int32_t SetPath(ShellLink *l, const wchar16 *s) { wset(&l->path, s); return S_OK; }

static void *link_vtbl[] = {
    QueryInterface, AddRef, Release, GetPath, GetIDList, SetIDList, GetDescription, SetDescription,
    GetWorkingDirectory, SetWorkingDirectory, GetArguments, SetArguments, GetHotkey, SetHotkey, GetShowCmd,
    SetShowCmd, GetIconLocation, SetIconLocation, SetRelativePath, Resolve, SetPath,
};

static int32_t P_QueryInterface(void *p, const GUID *iid, void **out) { return QueryInterface(FROM_PERSIST(p), iid, out); }
static uint32_t P_AddRef(void *p) { return AddRef(FROM_PERSIST(p)); }
static uint32_t P_Release(void *p) { return Release(FROM_PERSIST(p)); }
static int32_t P_GetClassID(void *p, GUID *clsid) { *clsid = CLSID_ShellLink; return S_OK; }
static int32_t P_IsDirty(void *p) { return S_OK; }

/* .lnk header flags */
#define HAS_ID_LIST 0x1
#define HAS_LINK_INFO 0x2
#define IS_UNICODE 0x80

static void put32(uint8_t *p, uint32_t v) { memcpy(p, &v, 4); }
static uint32_t get32(const uint8_t *p) { uint32_t v; memcpy(&v, p, 4); return v; }
static uint16_t get16(const uint8_t *p) { uint16_t v; memcpy(&v, p, 2); return v; }

static int32_t P_Load(void *p, const wchar16 *file_name, uint32_t mode)
{
    ShellLink *l = FROM_PERSIST(p);
    char *name = to_utf8(file_name);
    FILE *f = fopen(name, "rb");
    free(name);
    if (!f) return STG_E_FILENOTFOUND;
    uint8_t *d = malloc(1 << 20);
    size_t n = fread(d, 1, 1 << 20, f), at = 0x4c;
    fclose(f);
    int32_t hr = E_FAIL;
    if (n < at || get32(d) != 0x4c || memcmp(d + 4, &CLSID_ShellLink, 16)) goto done;
    uint32_t flags = get32(d + 20);
    l->show_cmd = (int32_t)get32(d + 60);
    l->hotkey = get16(d + 64);
    l->icon_index = (int32_t)get32(d + 56);
    if (flags & HAS_ID_LIST) {
        if (at + 2 > n) goto done;
        at += 2 + get16(d + at);
    }
    free(l->path);
    l->path = NULL;
    if (flags & HAS_LINK_INFO) {
        if (at + 28 > n || at + get32(d + at) > n) goto done;
        const uint8_t *info = d + at;
        uint32_t size = get32(info), base = get32(info + 16);
        if ((get32(info + 8) & 1) && base < size && memchr(info + base, 0, size - base))
            l->path = from_utf8((const char *)info + base);
        at += get32(info);
    }
    for (int i = 0; i < STRINGS; i++) {
        free(l->text[i]);
        l->text[i] = NULL;
        if (!(flags & (0x4u << i))) continue;
        if (at + 2 > n) goto done;
        size_t count = get16(d + at), size = count * ((flags & IS_UNICODE) ? 2 : 1);
        if (at + 2 + size > n) goto done;
        l->text[i] = malloc((count + 1) * 2);
        for (size_t j = 0; j < count; j++)
            l->text[i][j] = (flags & IS_UNICODE) ? get16(d + at + 2 + 2 * j) : d[at + 2 + j];
        l->text[i][count] = 0;
        at += 2 + size;
    }
    wset(&l->file, file_name);
    hr = S_OK;
done:
    free(d);
    return hr;
}

static int32_t P_Save(void *p, const wchar16 *file_name, int32_t remember)
{
    ShellLink *l = FROM_PERSIST(p);
    if (!file_name) file_name = l->file;
    if (!file_name) return E_FAIL;
    char *name = to_utf8(file_name), *path = to_utf8(l->path);
    size_t path_len = strlen(path) + 1, info_size = 28 + 17 + path_len + 1;
    uint8_t head[0x4c] = { 0 }, *info = calloc(1, info_size);
    uint32_t flags = HAS_LINK_INFO | IS_UNICODE;
    for (int i = 0; i < STRINGS; i++)
        if (wlen(l->text[i]) > 0) flags |= 0x4u << i;
    put32(head, 0x4c);
    memcpy(head + 4, &CLSID_ShellLink, 16);
    put32(head + 20, flags);
    put32(head + 56, (uint32_t)l->icon_index);
    put32(head + 60, l->show_cmd ? (uint32_t)l->show_cmd : 1);
    memcpy(head + 64, &l->hotkey, 2);
    /* LinkInfo: its header, a VolumeID of a fixed drive with an empty label, the local path, and an
     * empty common path suffix. */
    put32(info, (uint32_t)info_size);
    put32(info + 4, 28);
    put32(info + 8, 1);
    put32(info + 12, 28);
    put32(info + 16, 28 + 17);
    put32(info + 24, (uint32_t)(28 + 17 + path_len));
    put32(info + 28, 17);
    put32(info + 32, 3);
    put32(info + 40, 16);
    memcpy(info + 28 + 17, path, path_len);
    FILE *f = fopen(name, "wb");
    int ok = f != NULL;
    if (f) {
        ok = fwrite(head, 1, sizeof head, f) == sizeof head && fwrite(info, 1, info_size, f) == info_size;
        for (int i = 0; i < STRINGS && ok; i++) {
            uint16_t count = (uint16_t)wlen(l->text[i]);
            if (count) ok = fwrite(&count, 2, 1, f) == 1 && fwrite(l->text[i], 2, count, f) == count;
        }
        uint32_t terminal = 0;
        ok = ok && fwrite(&terminal, 4, 1, f) == 1;
        ok = fclose(f) == 0 && ok;
    }
    free(name);
    free(path);
    free(info);
    if (ok && remember) wset(&l->file, file_name);
    return ok ? S_OK : E_FAIL;
}

static int32_t P_SaveCompleted(void *p, const wchar16 *file_name) { return S_OK; }

static int32_t P_GetCurFile(void *p, wchar16 **file_name)
{
    ShellLink *l = FROM_PERSIST(p);
    *file_name = NULL;
    if (!l->file) return S_FALSE;
    *file_name = wdup(l->file, wlen(l->file));
    return S_OK;
}

static void *persist_vtbl[] = {
    P_QueryInterface, P_AddRef, P_Release, P_GetClassID, P_IsDirty, P_Load, P_Save, P_SaveCompleted, P_GetCurFile,
};

int32_t CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **out)
{
    *out = NULL;
    if (memcmp(clsid, &CLSID_ShellLink, sizeof(GUID))) return REGDB_E_CLASSNOTREG;
    ShellLink *l = calloc(1, sizeof(ShellLink));
    l->link_vtbl = link_vtbl;
    l->persist_vtbl = persist_vtbl;
    l->refs = 1;
    int32_t hr = QueryInterface(l, iid, out);
    Release(l);
    return hr;
}
