/* Stand-in for coredll.dll, named events (CreateEvent, WaitForSingleObject), as the programs use
 * them to run one copy at a time (auto-reset, made signalled). Not the device: a named event is
 * the file events/<name> in the tester's folder; it is free until a wait takes it (an exclusive
 * lock on that file), and the taker keeps it until it ends, as on the device where the event
 * goes with the process. A new tester's folder is a freshly started device. */
#include "device.h"
#include <fcntl.h>
#include <unistd.h>
#include <sys/file.h>

#define WAIT_OBJECT_0 0
#define WAIT_TIMEOUT 0x102
#define WAIT_FAILED 0xFFFFFFFF
#define MAX_EVENTS 64

static int fds[MAX_EVENTS];
static int count;

/* handles are 1..MAX_EVENTS, an index into fds */
void *CreateEvent(void *attributes, int manualReset, int initialState, const char *name)
{
    char p[1024], f[1200], n[256]; int fd, i = 0;
    (void)attributes; (void)manualReset; (void)initialState;
    /* the name comes as UTF-16 (LPWStr) or as UTF-8: a UTF-16 name has a zero second byte */
    if (name && name[0] && !name[1]) { const unsigned short *w = (const void *)name; for (; w[i] && i < 255; i++) n[i] = (char)w[i]; }
    else for (; name && name[i] && i < 255; i++) n[i] = name[i];
    n[i] = 0;
    if (count >= MAX_EVENTS) return NULL;
    dev_path(p, sizeof p, "events");
    mkdir(p, 0777);
    snprintf(f, sizeof f, "%s/%s", p, n[0] ? n : "unnamed");
    if ((fd = open(f, O_RDWR | O_CREAT, 0666)) < 0) return NULL;
    fds[count++] = fd;
    return (void *)(long)count;
}

unsigned int WaitForSingleObject(void *handle, int ms)
{
    long h = (long)handle;
    if (h < 1 || h > count) return WAIT_FAILED;
    if (flock(fds[h - 1], LOCK_EX | LOCK_NB) == 0) return WAIT_OBJECT_0;
    if (ms == 0) return WAIT_TIMEOUT;
    if (ms < 0) return flock(fds[h - 1], LOCK_EX) == 0 ? WAIT_OBJECT_0 : WAIT_FAILED;
    for (; ms > 0; ms -= 10) {
        usleep(10000);
        if (flock(fds[h - 1], LOCK_EX | LOCK_NB) == 0) return WAIT_OBJECT_0;
    }
    return WAIT_TIMEOUT;
}
