/* Stand-in for the native DLLs the program calls (SciLexer.dll, kernel32, user32, shell32, mapi32) under Mono on
   Linux: the DllImport entry points, mapped here by <dllmap>. Calls that need managed state go on to the managed
   stand-ins (PlainEditStandIns.dll beside this library), which are loaded through Mono's embedding API on the first
   call and register one callback. MAPISendMail writes the message to a file in the outbox folder. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

typedef int64_t (*callback)(int fn, int64_t a, int64_t b, int64_t c, int64_t d, int64_t e);
static callback cb;
enum { F_SCI = 1, F_SEND, F_CREATE, F_SETPOS, F_SHOW, F_FORE, F_TOP, F_ICONIC, F_FOCUS, F_ICON, F_DRAGACCEPT,
       F_DRAGQUERY, F_DRAGFINISH, F_TOPLEVEL, F_PROCESS, F_OWNER };

void PlainEditStubs_Register(callback f) { cb = f; }

static int64_t call(int fn, int64_t a, int64_t b, int64_t c, int64_t d, int64_t e)
{
    if (!cb) {
        Dl_info di;
        char path[4096], *slash;
        void *(*domain_get)(void) = dlsym(RTLD_DEFAULT, "mono_domain_get");
        void *(*assembly_open)(void *, const char *) = dlsym(RTLD_DEFAULT, "mono_domain_assembly_open");
        void *(*get_image)(void *) = dlsym(RTLD_DEFAULT, "mono_assembly_get_image");
        void *(*class_from_name)(void *, const char *, const char *) = dlsym(RTLD_DEFAULT, "mono_class_from_name");
        void *(*get_method)(void *, const char *, int) = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
        void *(*invoke)(void *, void *, void **, void **) = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
        void *as, *cls, *m;
        if (!dladdr((void *)call, &di) || !invoke) return 0;
        snprintf(path, sizeof path - 32, "%s", di.dli_fname);
        slash = strrchr(path, '/');
        strcpy(slash ? slash + 1 : path, "PlainEditStandIns.dll");
        if (!(as = assembly_open(domain_get(), path)) || !(cls = class_from_name(get_image(as), "StandIns", "Native"))
            || !(m = get_method(cls, "Init", 0))) {
            fprintf(stderr, "plaineditstubs: cannot load %s\n", path);
            return 0;
        }
        invoke(m, NULL, NULL, NULL);
        if (!cb) return 0;
    }
    return cb(fn, a, b, c, d, e);
}

/* A uint argument comes with undefined upper bits (AAPCS64): numbers are cut to 32 bits (sign-extended, as
   Scintilla reads -1), pointers are taken full width. A pointer whose low half is 0 is a 0 sent as a number. */
static int lparam_is_ptr(uint32_t m)
{
    switch (m) {
    case 0x4A: case 2001: case 2003: case 2015: case 2056: case 2151: case 2161: case 2162: case 2170: case 2181:
    case 2182: case 2194: case 2195: case 2197: case 2276: case 2282: case 2486: case 4004: case 4005:
        return 1;
    }
    return 0;
}

static int64_t arg(uintptr_t v, int ptr) { return ptr ? ((uint32_t)v ? (int64_t)v : 0) : (int64_t)(int32_t)v; }

intptr_t Scintilla_DirectFunction(uintptr_t ptr, uint32_t m, uintptr_t w, uintptr_t l)
{
    return call(F_SCI, (uint32_t)ptr, m, arg(w, m == 4004 || m == 4006), arg(l, lparam_is_ptr(m)), 0);
}

intptr_t SendMessage(uintptr_t h, uint32_t m, uintptr_t w, uintptr_t l)
{
    return call(F_SEND, (uint32_t)h, m, arg(w, m == 4004 || m == 4006), arg(l, lparam_is_ptr(m)), 0);
}

void *LoadLibrary(const char *name) { (void)name; return (void *)&cb; }
int FreeLibrary(void *h) { (void)h; return 1; }

intptr_t CreateWindowEx(uint32_t ex, const char *cls, const char *name, uint32_t style, uint32_t x, uint32_t y,
                        uint32_t cx, uint32_t cy, uintptr_t parent, uint32_t menu, void *inst, const char *param)
{
    return call(F_CREATE, (intptr_t)cls, (uint32_t)parent, 0, 0, 0);
}

uint32_t SetWindowPos(uintptr_t h, uint32_t after, uint32_t x, uint32_t y, uint32_t cx, uint32_t cy, uint32_t flags)
{
    return call(F_SETPOS, (uint32_t)h, (int32_t)x, (int32_t)y, (int32_t)cx, (int32_t)cy);
}

int ShowWindow(uintptr_t h, uint32_t cmd) { return call(F_SHOW, (uint32_t)h, cmd, 0, 0, 0); }
int SetForegroundWindow(uintptr_t h) { return call(F_FORE, (uint32_t)h, 0, 0, 0, 0); }
int BringWindowToTop(uintptr_t h) { return call(F_TOP, (uint32_t)h, 0, 0, 0, 0); }
int IsIconic(uintptr_t h) { return call(F_ICONIC, (uint32_t)h, 0, 0, 0, 0); }
uint32_t SetFocus(uintptr_t h) { return call(F_FOCUS, (uint32_t)h, 0, 0, 0, 0); }

/* SHFILEINFO starts with hIcon; the rest stays as the caller set it. */
intptr_t SHGetFileInfo(const char *path, uint32_t attr, void **info, uint32_t size, uint32_t flags)
{
    void *icon = (void *)(intptr_t)call(F_ICON, (intptr_t)path, flags, 0, 0, 0);
    if (info) *info = icon;
    return icon != NULL;
}

void DragAcceptFiles(uintptr_t h, int accept) { call(F_DRAGACCEPT, (uint32_t)h, accept, 0, 0, 0); }
uint32_t DragQueryFile(uintptr_t drop, uint32_t i, char *buf, uint32_t ch)
{
    return call(F_DRAGQUERY, (uint32_t)drop, (int32_t)i, (intptr_t)buf, ch, 0);
}
void DragFinish(uintptr_t drop) { call(F_DRAGFINISH, (uint32_t)drop, 0, 0, 0, 0); }

/* This process's top-level windows, one by one, until the callback returns 0. */
int EnumWindows(int (*each)(intptr_t, intptr_t), intptr_t extra)
{
    int64_t h;
    int i;
    for (i = 0; (h = call(F_TOPLEVEL, i, 0, 0, 0, 0)) != 0; i++)
        if (!each((intptr_t)h, extra)) break;
    return 1;
}
/* A window of this process gives this process's id (and 1 as its thread's id); any other window gives 0. */
uint32_t GetWindowThreadProcessId(uintptr_t h, uint32_t *pid)
{
    uint32_t id = (uint32_t)call(F_PROCESS, (uint32_t)h, 0, 0, 0, 0);
    if (pid) *pid = id;
    return id ? 1 : 0;
}
intptr_t GetWindow(uintptr_t h, uint32_t cmd) { return call(F_OWNER, (uint32_t)h, cmd, 0, 0, 0); }

/* Simple MAPI, ULONG = 32 bits. */
typedef struct { uint32_t ulReserved, ulRecipClass; char *lpszName, *lpszAddress; uint32_t ulEIDSize; void *lpEntryID; }
    MapiRecipDesc;
typedef struct { uint32_t ulReserved, flFlags, nPosition; char *lpszPathName, *lpszFileName; void *lpFileType; }
    MapiFileDesc;
typedef struct {
    uint32_t ulReserved;
    char *lpszSubject, *lpszNoteText, *lpszMessageType, *lpszDateReceived, *lpszConversationID;
    uint32_t flFlags;
    MapiRecipDesc *lpOriginator;
    uint32_t nRecipCount;
    MapiRecipDesc *lpRecips;
    uint32_t nFileCount;
    MapiFileDesc *lpFiles;
} MapiMessage;

#define S(s) ((s) ? (s) : "")
uint32_t MAPISendMail(uintptr_t session, uintptr_t ui, MapiMessage *msg, uint32_t flags, uint32_t reserved)
{
    static const char *cls[] = { "From", "To", "Cc", "Bcc" };
    static int n;
    const char *dir = getenv("PLAINEDIT_OUTBOX");
    char path[4096];
    uint32_t i;
    FILE *f;
    if (!dir || !*dir) dir = getenv("TMPDIR");
    if (!dir || !*dir) dir = "/tmp";
    snprintf(path, sizeof path, "%s/mail-%ld-%d-%d.txt", dir, (long)time(NULL), (int)getpid(), n++);
    if (!msg || !(f = fopen(path, "w"))) return 2; /* MAPI_E_FAILURE */
    for (i = 0; i < msg->nRecipCount; i++)
        fprintf(f, "%s: %s <%s>\n", cls[msg->lpRecips[i].ulRecipClass & 3], S(msg->lpRecips[i].lpszName),
                S(msg->lpRecips[i].lpszAddress));
    fprintf(f, "Subject: %s\n", S(msg->lpszSubject));
    for (i = 0; i < msg->nFileCount; i++) fprintf(f, "Attachment: %s\n", S(msg->lpFiles[i].lpszPathName));
    fprintf(f, "\n%s", S(msg->lpszNoteText));
    return fclose(f) ? 2 : 0;
}
