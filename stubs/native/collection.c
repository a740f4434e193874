/* Stand-in for the user32 function of the collection window (WebLinkCollection.CollectionView), for Mono on
 * Linux, mapped by the dllmap of WebLinkCollection.exe.config.
 * GetLastInputInfo: the time of the user's last input, in the milliseconds of the system's monotonic clock
 * (the clock of Mono's Environment.TickCount, as GetTickCount is on Windows). The X server says how long ago
 * the last input came (MIT-SCREEN-SAVER extension, QueryInfo), through an own XCB connection to the display
 * (libxcb, loaded when first needed). */
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <sys/uio.h>
#include <time.h>

typedef struct xcb_connection_t xcb_connection_t;
typedef struct { const char *name; int global_id; } xcb_extension_t;
typedef struct { size_t count; xcb_extension_t *ext; uint8_t opcode; uint8_t isvoid; } xcb_protocol_request_t;
typedef struct { uint8_t response_type, pad0; uint16_t sequence; uint32_t length; uint8_t present, major_opcode, first_event, first_error; } xcb_ext_reply_t;
typedef struct { uint8_t response_type, state; uint16_t sequence; uint32_t length, saver_window, ms_until_server, ms_since_user_input; } saver_info_reply_t;

static struct {
    xcb_connection_t *(*connect)(const char *, int *);
    int (*has_error)(xcb_connection_t *);
    const uint8_t *(*get_setup)(xcb_connection_t *);
    const xcb_ext_reply_t *(*get_extension_data)(xcb_connection_t *, xcb_extension_t *);
    unsigned int (*send_request)(xcb_connection_t *, int, struct iovec *, const xcb_protocol_request_t *);
    void *(*wait_for_reply)(xcb_connection_t *, unsigned int, void **);
} xcb;
static xcb_connection_t *idle_connection;
static uint32_t idle_root;
static pthread_mutex_t idle_lock = PTHREAD_MUTEX_INITIALIZER;
static xcb_extension_t screen_saver = { "MIT-SCREEN-SAVER", 0 };

/* The display's connection and the first screen's root window (a drawable for the request). */
static int idle_open(void)
{
    if (idle_connection)
        return 1;
    void *lib = dlopen("libxcb.so.1", RTLD_NOW);
    if (!lib)
        return 0;
    xcb.connect = dlsym(lib, "xcb_connect");
    xcb.has_error = dlsym(lib, "xcb_connection_has_error");
    xcb.get_setup = dlsym(lib, "xcb_get_setup");
    xcb.get_extension_data = dlsym(lib, "xcb_get_extension_data");
    xcb.send_request = dlsym(lib, "xcb_send_request");
    xcb.wait_for_reply = dlsym(lib, "xcb_wait_for_reply");
    if (!xcb.connect || !xcb.has_error || !xcb.get_setup || !xcb.get_extension_data || !xcb.send_request || !xcb.wait_for_reply)
        return 0;
    xcb_connection_t *c = xcb.connect(NULL, NULL);
    if (!c || xcb.has_error(c))
        return 0;
    const uint8_t *setup = xcb.get_setup(c);
    uint16_t vendor_len = *(const uint16_t *)(setup + 24);
    uint8_t formats = setup[29];
    idle_root = *(const uint32_t *)(setup + 40 + ((vendor_len + 3) & ~3) + 8 * formats);
    idle_connection = c;
    return 1;
}

/* Milliseconds since the user's last input, or -1 when the display cannot say. */
static int64_t idle_milliseconds(void)
{
    int64_t result = -1;
    pthread_mutex_lock(&idle_lock);
    if (idle_open()) {
        const xcb_ext_reply_t *ext = xcb.get_extension_data(idle_connection, &screen_saver);
        if (ext && ext->present) {
            struct { uint8_t major, minor; uint16_t length; uint32_t drawable; } request = { ext->major_opcode, 1, 2, idle_root };
            struct iovec parts[4];
            parts[2].iov_base = &request;
            parts[2].iov_len = sizeof request;
            parts[3].iov_base = NULL;
            parts[3].iov_len = 0;
            xcb_protocol_request_t protocol = { 2, &screen_saver, 1, 0 };
            void *error = NULL;
            saver_info_reply_t *reply = xcb.wait_for_reply(idle_connection, xcb.send_request(idle_connection, 1, parts + 2, &protocol), &error);
            if (reply)
                result = reply->ms_since_user_input;
            free(reply);
            free(error);
        }
    }
    pthread_mutex_unlock(&idle_lock);
    return result;
}

typedef struct { uint32_t cbSize; uint32_t dwTime; } LASTINPUTINFO;

int GetLastInputInfo(LASTINPUTINFO *info)
{
    if (!info || info->cbSize != sizeof(LASTINPUTINFO))
        return 0;
    int64_t idle = idle_milliseconds();
    if (idle < 0)
        return 0;
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    uint64_t tick = (uint64_t)now.tv_sec * 1000 + now.tv_nsec / 1000000;
    info->dwTime = (uint32_t)(tick - (uint64_t)idle);
    return 1;
}
