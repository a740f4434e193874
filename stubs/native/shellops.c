/* Stand-in for the shell's file operations (shell32), for Mono on Linux, in libwinstub.so with winstub.c:
 * SHFileOperationW moves, copies, renames and deletes files and folders (a delete with FOF_ALLOWUNDO goes
 * to the desktop's trash, the freedesktop.org Trash of the user), and SHBindToParent gives a small shell
 * folder object whose items' display names are their file names and whose item menus carry out the
 * "NewFolder" verb. No dialog is shown for them: the shell's confirmations and progress have no place
 * here. SHBrowseForFolderW shows the folder browser of Mono's own Windows Forms, reached through the
 * runtime's embedding API, as the stand-in runs inside Mono. */
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <errno.h>
#include <time.h>
#include <dirent.h>
#include <unistd.h>
#include <sys/stat.h>

typedef uint16_t wchar16;
size_t utf16_to_utf8(const wchar16 *s, char *out, size_t cap);
size_t utf8_to_utf16(const char *s, size_t len, wchar16 *out, size_t cap);
void list_path(const uint8_t *p, char *out, size_t cap);
uint8_t *path_list(const char *path);
const uint8_t *last_item(const uint8_t *p);

#define S_OK 0
#define E_NOTIMPL ((int32_t)0x80004001)
#define E_NOINTERFACE ((int32_t)0x80004002)
#define E_INVALIDARG ((int32_t)0x80070057)
#define ERROR_ALREADY_EXISTS 183
#define FO_MOVE 1
#define FO_COPY 2
#define FO_DELETE 3
#define FO_RENAME 4
#define FOF_MULTIDESTFILES 0x1
#define FOF_ALLOWUNDO 0x40

/* Removes a file or a folder with all it holds. */
static int remove_all(const char *path)
{
    struct stat st;
    if (lstat(path, &st) != 0) return -1;
    if (S_ISDIR(st.st_mode)) {
        DIR *d = opendir(path);
        struct dirent *e;
        char sub[4096];
        if (!d) return -1;
        while ((e = readdir(d))) {
            if (!strcmp(e->d_name, ".") || !strcmp(e->d_name, "..")) continue;
            snprintf(sub, sizeof sub, "%s/%s", path, e->d_name);
            remove_all(sub);
        }
        closedir(d);
        return rmdir(path);
    }
    return unlink(path);
}

/* Copies a file or a folder with all it holds to a place that does not exist yet. */
static int copy_all(const char *from, const char *to)
{
    struct stat st;
    if (stat(from, &st) != 0) return -1;
    if (S_ISDIR(st.st_mode)) {
        DIR *d = opendir(from);
        struct dirent *e;
        char a[4096], b[4096];
        if (!d || mkdir(to, st.st_mode & 07777) != 0) { if (d) closedir(d); return -1; }
        while ((e = readdir(d))) {
            if (!strcmp(e->d_name, ".") || !strcmp(e->d_name, "..")) continue;
            snprintf(a, sizeof a, "%s/%s", from, e->d_name);
            snprintf(b, sizeof b, "%s/%s", to, e->d_name);
            if (copy_all(a, b) != 0) { closedir(d); return -1; }
        }
        closedir(d);
        return 0;
    }
    FILE *in = fopen(from, "rb"), *out = in ? fopen(to, "wb") : NULL;
    char buf[65536];
    size_t n;
    int rc = in && out ? 0 : -1;
    while (rc == 0 && (n = fread(buf, 1, sizeof buf, in)) > 0)
        if (fwrite(buf, 1, n, out) != n) rc = -1;
    if (in) fclose(in);
    if (out && fclose(out) != 0) rc = -1;
    return rc;
}

static int move_all(const char *from, const char *to)
{
    if (rename(from, to) == 0) return 0;
    if (errno != EXDEV || copy_all(from, to) != 0) return -1;
    return remove_all(from);
}

/* Moves a file or a folder into the user's trash, with the note of where it came from. */
static int trash(const char *path)
{
    char base[4096], files[4096], info[4096], name[1024], target[4096];
    const char *data = getenv("XDG_DATA_HOME"), *leaf = strrchr(path, '/');
    leaf = leaf ? leaf + 1 : path;
    if (data && *data) snprintf(base, sizeof base, "%s/Trash", data);
    else snprintf(base, sizeof base, "%s/.local/share/Trash", getenv("HOME") ? getenv("HOME") : "");
    snprintf(files, sizeof files, "%s/files", base);
    snprintf(info, sizeof info, "%s/info", base);
    for (char *p = strchr(files + 1, '/'); p; p = strchr(p + 1, '/')) { *p = 0; mkdir(files, 0700); *p = '/'; }
    mkdir(files, 0700);
    mkdir(info, 0700);
    FILE *note = NULL;
    for (int i = 1; !note; i++) {
        if (i == 1) snprintf(name, sizeof name, "%s", leaf);
        else snprintf(name, sizeof name, "%s.%d", leaf, i);
        snprintf(target, sizeof target, "%s/%s.trashinfo", info, name);
        note = fopen(target, "wx");
        if (!note && errno != EEXIST) return -1;
    }
    char when[32];
    time_t now = time(NULL);
    strftime(when, sizeof when, "%Y-%m-%dT%H:%M:%S", localtime(&now));
    fputs("[Trash Info]\nPath=", note);
    for (const unsigned char *c = (const unsigned char *)path; *c; c++)
        if ((*c >= 'a' && *c <= 'z') || (*c >= 'A' && *c <= 'Z') || (*c >= '0' && *c <= '9') || strchr("/-_.~", *c)) fputc(*c, note);
        else fprintf(note, "%%%02X", *c);
    fprintf(note, "\nDeletionDate=%s\n", when);
    fclose(note);
    snprintf(files + strlen(files), sizeof files - strlen(files), "/%s", name);
    if (move_all(path, files) == 0) return 0;
    unlink(target);
    return -1;
}

/* The SHFILEOPSTRUCTW of 64-bit Windows. */
typedef struct {
    void *hwnd;
    uint32_t wFunc;
    const wchar16 *pFrom, *pTo;
    uint16_t fFlags;
    int32_t fAnyOperationsAborted;
    void *hNameMappings;
    const wchar16 *lpszProgressTitle;
} SHFILEOPSTRUCTW;

/* The next path of a list of zero-ended paths that ends with an empty one; NULL at its end. */
static const wchar16 *next_path(const wchar16 *p, char *out, size_t cap)
{
    if (!p || !*p) return NULL;
    utf16_to_utf8(p, out, cap);
    while (*p) p++;
    return p + 1;
}

int32_t SHFileOperationW(SHFILEOPSTRUCTW *op)
{
    char from[4096], to[4096], dest[4096];
    const wchar16 *f = op->pFrom, *t = op->pTo;
    struct stat st;
    int32_t rc = 0;
    op->fAnyOperationsAborted = 0;
    if (op->wFunc == FO_DELETE) {
        while ((f = next_path(f, from, sizeof from)))
            if ((op->fFlags & FOF_ALLOWUNDO ? trash(from) : remove_all(from)) != 0) rc = errno ? errno : 1;
        return rc;
    }
    if (!next_path(t, to, sizeof to)) return E_INVALIDARG;
    while ((f = next_path(f, from, sizeof from))) {
        if (op->fFlags & FOF_MULTIDESTFILES) t = next_path(t, to, sizeof to);
        if (!t) return E_INVALIDARG;
        const char *leaf = strrchr(from, '/');
        /* Into a folder that stands there (not for a rename), else to that name. */
        if (op->wFunc != FO_RENAME && stat(to, &st) == 0 && S_ISDIR(st.st_mode))
            snprintf(dest, sizeof dest, "%s/%s", to, leaf ? leaf + 1 : from);
        else
            snprintf(dest, sizeof dest, "%s", to);
        if (lstat(dest, &st) == 0) { rc = ERROR_ALREADY_EXISTS; continue; }
        if ((op->wFunc == FO_COPY ? copy_all(from, dest) : move_all(from, dest)) != 0) rc = errno ? errno : 1;
    }
    return rc;
}

/* COM objects as the shell hands them out: a table of functions first. */
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
static const GUID IID_IUnknown = { 0, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IShellFolder = { 0x000214E6, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IContextMenu = { 0x000214E4, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };

typedef struct { void **vtbl; int32_t refs; char path[4096]; } ShellObject;

static ShellObject *new_object(void **vtbl, const char *path)
{
    ShellObject *o = calloc(1, sizeof *o);
    o->vtbl = vtbl;
    o->refs = 1;
    snprintf(o->path, sizeof o->path, "%s", path);
    return o;
}

static uint32_t AddRef(ShellObject *o) { return ++o->refs; }
static uint32_t Release(ShellObject *o)
{
    int32_t refs = --o->refs;
    if (refs == 0) free(o);
    return refs;
}
static int32_t NotImplemented(void) { return E_NOTIMPL; }

static int32_t FolderQueryInterface(ShellObject *o, const GUID *iid, void **ppv);
static int32_t MenuQueryInterface(ShellObject *o, const GUID *iid, void **ppv);

/* The name of an item below a folder: its file name; in-folder names below the root carry the root. */
static void child_name(ShellObject *folder, const uint8_t *child, char *out, size_t cap, int full)
{
    char name[1024];
    uint16_t cb;
    memcpy(&cb, child, 2);
    size_t len = cb > 2 ? cb - 2u : 0;
    if (len >= sizeof name) len = sizeof name - 1;
    memcpy(name, child + 2, len);
    name[len] = 0;
    if (full || !strcmp(folder->path, "/"))
        snprintf(out, cap, "%s/%s", strcmp(folder->path, "/") ? folder->path : "", name);
    else
        snprintf(out, cap, "%s", name);
}

/* IShellFolder::GetDisplayNameOf: SHGDN_FORPARSING alone gives the full path, the others the name. */
static int32_t GetDisplayNameOf(ShellObject *o, const uint8_t *child, uint32_t flags, uint32_t *strret)
{
    char name[4096];
    child_name(o, child, name, sizeof name, (flags & 0x8000) && !(flags & 0x1));
    size_t n = strlen(name);
    wchar16 *text = malloc((n + 2) * sizeof *text);
    utf8_to_utf16(name, n, text, n + 2);
    strret[0] = 0;
    memcpy(strret + 2, &text, sizeof text);
    return S_OK;
}

static void *menu_vtbl[6];

/* IShellFolder::GetUIObjectOf: the menu of one item. */
static int32_t GetUIObjectOf(ShellObject *o, void *hwnd, uint32_t count, const uint8_t **items, const GUID *iid, void *reserved, void **ppv)
{
    char path[4096];
    *ppv = NULL;
    if (count != 1 || memcmp(iid, &IID_IContextMenu, sizeof *iid)) return E_NOINTERFACE;
    child_name(o, items[0], path, sizeof path, 1);
    *ppv = new_object(menu_vtbl, path);
    return S_OK;
}

static void *folder_vtbl[] = { FolderQueryInterface, AddRef, Release, NotImplemented, NotImplemented, NotImplemented,
    NotImplemented, NotImplemented, NotImplemented, NotImplemented, GetUIObjectOf, GetDisplayNameOf, NotImplemented };

static int32_t QueryInterface(ShellObject *o, const GUID *iid, const GUID *own, void **ppv)
{
    if (memcmp(iid, &IID_IUnknown, sizeof *iid) && memcmp(iid, own, sizeof *iid)) { *ppv = NULL; return E_NOINTERFACE; }
    *ppv = o;
    AddRef(o);
    return S_OK;
}
static int32_t FolderQueryInterface(ShellObject *o, const GUID *iid, void **ppv) { return QueryInterface(o, iid, &IID_IShellFolder, ppv); }
static int32_t MenuQueryInterface(ShellObject *o, const GUID *iid, void **ppv) { return QueryInterface(o, iid, &IID_IContextMenu, ppv); }

/* The CMINVOKECOMMANDINFOEX of 64-bit Windows, as far as the menu reads it. */
typedef struct {
    uint32_t cbSize, fMask;
    void *hwnd;
    const char *lpVerb, *lpParameters, *lpDirectory;
    int32_t nShow, dwHotKey;
    void *hIcon;
    const char *lpTitle;
    const wchar16 *lpVerbW, *lpParametersW, *lpDirectoryW, *lpTitleW;
} CMINVOKECOMMANDINFOEX;

/* IContextMenu::InvokeCommand: "NewFolder" makes a new folder in the given folder (the item's own
 * folder when none is given), named as the shell names it, with a number when that name is taken. */
static int32_t InvokeCommand(ShellObject *o, CMINVOKECOMMANDINFOEX *info)
{
    char verb[64], folder[4096], path[4096];
    int unicode = (info->fMask & 0x4000) && info->lpVerbW;
    if (!unicode && (uintptr_t)info->lpVerb < 0x10000) return E_INVALIDARG;
    if (unicode) utf16_to_utf8(info->lpVerbW, verb, sizeof verb);
    else snprintf(verb, sizeof verb, "%s", info->lpVerb);
    if (strcmp(verb, "NewFolder")) return E_INVALIDARG;
    if (unicode && info->lpDirectoryW && *info->lpDirectoryW) utf16_to_utf8(info->lpDirectoryW, folder, sizeof folder);
    else if (!unicode && info->lpDirectory && *info->lpDirectory) snprintf(folder, sizeof folder, "%s", info->lpDirectory);
    else {
        snprintf(folder, sizeof folder, "%s", o->path);
        char *slash = strrchr(folder, '/');
        if (slash) slash[slash == folder] = 0;
    }
    snprintf(path, sizeof path, "%s/New folder", folder);
    for (int i = 2; mkdir(path, 0777) != 0; i++) {
        if (errno != EEXIST) return E_INVALIDARG;
        snprintf(path, sizeof path, "%s/New folder (%d)", folder, i);
    }
    return S_OK;
}

static void *menu_vtbl[6] = { MenuQueryInterface, AddRef, Release, NotImplemented, InvokeCommand, NotImplemented };

/* The folder that holds the item, and the item's last ID within the given list. */
int32_t SHBindToParent(const uint8_t *pidl, const GUID *iid, void **ppv, const uint8_t **last)
{
    char path[4096];
    const uint8_t *item = pidl ? last_item(pidl) : NULL;
    *ppv = NULL;
    if (!item) return E_INVALIDARG;
    if (memcmp(iid, &IID_IShellFolder, sizeof *iid)) return E_NOINTERFACE;
    list_path(pidl, path, sizeof path);
    char *slash = strrchr(path, '/');
    slash[slash == path] = 0;
    *ppv = new_object(folder_vtbl, path);
    if (last) *last = item;
    return S_OK;
}

/* The BROWSEINFOW of 64-bit Windows, as far as the browser reads it. */
typedef struct {
    void *hwndOwner;
    const uint8_t *pidlRoot;
    wchar16 *pszDisplayName;
    const wchar16 *lpszTitle;
    uint32_t ulFlags;
} BROWSEINFOW;

/* A function of Mono's embedding API, found in the running runtime. */
typedef void *(*mono_fn)();
#define MONO(name) ((mono_fn)dlsym(RTLD_DEFAULT, #name))

/* The method of a class or of its nearest base class that has it. */
static void *find_method(void *klass, const char *name, int args)
{
    void *method = NULL;
    for (; klass && !method; klass = MONO(mono_class_get_parent)(klass))
        method = MONO(mono_class_get_method_from_name)(klass, name, args);
    return method;
}

/* The folder the user picks in a FolderBrowserDialog with the title as its description; NULL when the
 * dialog is cancelled. */
void *SHBrowseForFolderW(BROWSEINFOW *info)
{
    char title[1024] = "";
    void *exc = NULL;
    void *domain = MONO(mono_domain_get)();
    void *assembly = domain ? MONO(mono_assembly_load_with_partial_name)("System.Windows.Forms", NULL) : NULL;
    void *klass = assembly ? MONO(mono_class_from_name)(MONO(mono_assembly_get_image)(assembly), "System.Windows.Forms", "FolderBrowserDialog") : NULL;
    if (!klass) return NULL;
    void *dialog = MONO(mono_object_new)(domain, klass);
    MONO(mono_runtime_object_init)(dialog);
    if (info->lpszTitle) utf16_to_utf8(info->lpszTitle, title, sizeof title);
    void *args[1] = { MONO(mono_string_new)(domain, title) };
    MONO(mono_runtime_invoke)(find_method(klass, "set_Description", 1), dialog, args, &exc);
    void *result = exc ? NULL : MONO(mono_runtime_invoke)(find_method(klass, "ShowDialog", 0), dialog, NULL, &exc);
    void *text = exc || !result || *(int32_t *)MONO(mono_object_unbox)(result) != 1 ? NULL
        : MONO(mono_runtime_invoke)(find_method(klass, "get_SelectedPath", 0), dialog, NULL, &exc);
    char *path = exc || !text ? NULL : MONO(mono_string_to_utf8)(text);
    void *list = path && path[0] == '/' ? path_list(path) : NULL;
    MONO(mono_free)(path);
    MONO(mono_runtime_invoke)(find_method(klass, "Dispose", 0), dialog, NULL, &exc);
    return list;
}
