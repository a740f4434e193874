/* Stand-in for the few Windows shell and window functions (shell32, shlwapi, user32, dwmapi) that the
 * program calls on its start path, for Mono on Linux, mapped by the dllmap of WebLinkCollection.exe.config.
 * Item-ID lists hold file-system paths: one item per path component, [ushort size][UTF-8 name], ended by a
 * zero size; the empty list is the root "/". Window functions do nothing that Mono's own windows need. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef uint16_t wchar16;
#define S_OK 0
#define E_FAIL ((int32_t)0x80004005)
#define E_NOTIMPL ((int32_t)0x80004001)
#define E_INVALIDARG ((int32_t)0x80070057)
#define E_NOINTERFACE ((int32_t)0x80004002)

size_t utf16_to_utf8(const wchar16 *s, char *out, size_t cap)
{
    size_t n = 0;
    for (; s && *s; s++) {
        uint32_t c = *s;
        if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++s - 0xDC00);
        char b[4]; int k;
        if (c < 0x80) { b[0] = c; k = 1; }
        else if (c < 0x800) { b[0] = 0xC0 | c >> 6; b[1] = 0x80 | (c & 63); k = 2; }
        else if (c < 0x10000) { b[0] = 0xE0 | c >> 12; b[1] = 0x80 | (c >> 6 & 63); b[2] = 0x80 | (c & 63); k = 3; }
        else { b[0] = 0xF0 | c >> 18; b[1] = 0x80 | (c >> 12 & 63); b[2] = 0x80 | (c >> 6 & 63); b[3] = 0x80 | (c & 63); k = 4; }
        if (n + k + 1 > cap) break;
        memcpy(out + n, b, k); n += k;
    }
    out[n] = 0;
    return n;
}

/* Writes UTF-8 text as UTF-16 into out (at most cap units, with the ending zero). */
size_t utf8_to_utf16(const char *s, size_t len, wchar16 *out, size_t cap)
{
    size_t n = 0, i = 0;
    while (i < len && n + 2 < cap) {
        unsigned char c = s[i];
        uint32_t u; int k;
        if (c < 0x80) { u = c; k = 1; }
        else if (c < 0xE0) { u = c & 31; k = 2; }
        else if (c < 0xF0) { u = c & 15; k = 3; }
        else { u = c & 7; k = 4; }
        for (int j = 1; j < k && i + j < len; j++) u = u << 6 | (s[i + j] & 63);
        i += k;
        if (u >= 0x10000) { u -= 0x10000; out[n++] = 0xD800 + (u >> 10); out[n++] = 0xDC00 + (u & 0x3FF); }
        else out[n++] = u;
    }
    out[n] = 0;
    return n;
}

static size_t list_size(const uint8_t *p)
{
    size_t n = 0;
    uint16_t cb;
    while ((memcpy(&cb, p + n, 2), cb)) n += cb;
    return n + 2;
}

const uint8_t *last_item(const uint8_t *p)
{
    const uint8_t *last = NULL;
    uint16_t cb;
    while ((memcpy(&cb, p, 2), cb)) { last = p; p += cb; }
    return last;
}

/* The path of a list, "/a/b"; the root is "/". */
void list_path(const uint8_t *p, char *out, size_t cap)
{
    size_t n = 0;
    uint16_t cb;
    out[0] = '/'; out[1] = 0;
    while ((memcpy(&cb, p, 2), cb)) {
        size_t len = cb - 2;
        if (n + len + 2 > cap) break;
        out[n++] = '/';
        memcpy(out + n, p + 2, len); n += len;
        p += cb;
    }
    if (n) out[n] = 0;
}

uint8_t *path_list(const char *path)
{
    size_t len = strlen(path);
    uint8_t *list = malloc(len * 2 + 4), *q = list;
    const char *s = path;
    while (*s) {
        while (*s == '/') s++;
        const char *e = s;
        while (*e && *e != '/') e++;
        if (e > s) {
            uint16_t cb = (uint16_t)(e - s + 2);
            memcpy(q, &cb, 2); memcpy(q + 2, s, e - s); q += cb;
        }
        s = e;
    }
    memset(q, 0, 2);
    return list;
}

void *ILClone(const uint8_t *pidl)
{
    if (!pidl) return NULL;
    size_t n = list_size(pidl);
    void *c = malloc(n);
    memcpy(c, pidl, n);
    return c;
}

uint32_t ILGetSize(const uint8_t *pidl) { return pidl ? (uint32_t)list_size(pidl) : 0; }

int32_t ILIsEqual(const uint8_t *a, const uint8_t *b)
{
    if (!a || !b) return a == b;
    size_t n = list_size(a);
    return n == list_size(b) && memcmp(a, b, n) == 0;
}

int32_t ILRemoveLastID(uint8_t *pidl)
{
    uint8_t *last = pidl ? (uint8_t *)last_item(pidl) : NULL;
    if (!last) return 0;
    memset(last, 0, 2);
    return 1;
}

int32_t SHParseDisplayName(const wchar16 *name, void *bindctx, void **pidl, uint32_t in, uint32_t *out)
{
    char path[4096];
    struct stat st;
    *pidl = NULL;
    if (out) *out = 0;
    utf16_to_utf8(name, path, sizeof path);
    if (path[0] != '/' || stat(path, &st) != 0) return E_INVALIDARG;
    *pidl = path_list(path);
    return S_OK;
}

int32_t SHGetPathFromIDList(const uint8_t *pidl, wchar16 *buffer)
{
    char path[4096];
    if (!pidl) return 0;
    list_path(pidl, path, sizeof path);
    utf8_to_utf16(path, strlen(path), buffer, 2048);
    return 1;
}

void *SHCloneSpecialIDList(void *hwnd, int32_t csidl, int32_t create)
{
    /* CSIDL_DESKTOP, the root of the namespace; the user's other special folders have no place here. */
    return csidl == 0 ? path_list("/") : NULL;
}

typedef struct { void *hIcon; int32_t iIcon; uint32_t dwAttributes; wchar16 szDisplayName[260]; wchar16 szTypeName[80]; } SHFILEINFOW;

intptr_t SHGetFileInfo(const void *item, uint32_t attributes, SHFILEINFOW *info, uint32_t size, uint32_t flags)
{
    char path[4096];
    struct stat st;
    if (!item || !info) return 0;
    if (flags & 0x8) list_path(item, path, sizeof path);
    else utf16_to_utf8(item, path, sizeof path);
    memset(info, 0, size < sizeof *info ? size : sizeof *info);
    if (stat(path, &st) != 0) return 0;
    info->dwAttributes = 0x40000000u | (S_ISDIR(st.st_mode) ? 0x20000000u : 0);
    return 1;
}

typedef struct { uint32_t uType; uint32_t pad; wchar16 *pOleStr; } STRRET;

int32_t StrRetToBuf(STRRET *name, const void *pidl, wchar16 *buffer, uint32_t size)
{
    size_t n = 0;
    if (name->uType != 0 || !name->pOleStr) return E_FAIL;
    while (name->pOleStr[n] && n + 1 < size) { buffer[n] = name->pOleStr[n]; n++; }
    buffer[n] = 0;
    free(name->pOleStr);
    name->pOleStr = NULL;
    return S_OK;
}


/* user32 and dwmapi: Mono draws its own windows, so these have nothing to act on. */
int32_t SetWindowPos(void *hwnd, intptr_t after, int32_t x, int32_t y, int32_t cx, int32_t cy, uint32_t flags) { return 1; }
int32_t DwmExtendFrameIntoClientArea(void *hwnd, const void *margins) { return E_NOTIMPL; }
int32_t DwmIsCompositionEnabled(int32_t *enabled) { *enabled = 0; return S_OK; }
