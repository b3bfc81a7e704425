/* coredll.dll stand-in, power notifications (CreateMsgQueue, RequestPowerNotifications,
 * ReadMsgQueue, StopPowerNotifications, CloseMsgQueue). Not the device: each line of the tester's
 * file power_events is one power change sent to the program ("suspend", "on", or the flags in hex
 * such as 0x200000); ReadMsgQueue takes the next line. The queue's handle is a named event (see
 * coredll_event.c), which a wait finds signalled, so the reader waits in ReadMsgQueue. */
#include "device.h"
#include <unistd.h>

void *CreateEvent(void *attributes, int manualReset, int initialState, const char *name);

#define PBT_TRANSITION 1
#define POWER_STATE_ON 0x00010000
#define POWER_STATE_SUSPEND 0x00200000

void *CreateMsgQueue(const char *name, void *options)
{
    static int n;
    char event[64];
    (void)name; (void)options;
    snprintf(event, sizeof event, "msgqueue-%d-%d", (int)getpid(), ++n);
    return CreateEvent(NULL, 0, 1, event);
}

void *RequestPowerNotifications(void *queue, unsigned int flags)
{
    (void)flags;
    return queue;
}

int StopPowerNotifications(void *h) { (void)h; return 1; }
int CloseMsgQueue(void *h) { (void)h; return 1; }

/* waits up to 200 ms for the next power change (the caller waits again when there is none) */
int ReadMsgQueue(void *queue, unsigned char *buffer, unsigned int size, unsigned int *read, int timeout, unsigned int *flags)
{
    int i;
    (void)queue; (void)timeout;
    for (i = 0; i < 20; i++) {
        char *line = dev_pop("power_events");
        if (line) {
            unsigned int state = !strcmp(line, "suspend") ? POWER_STATE_SUSPEND : !strcmp(line, "on") ? POWER_STATE_ON : (unsigned int)strtoul(line, NULL, 16);
            unsigned int msg[3] = { PBT_TRANSITION, state, 0 };
            free(line);
            if (size < sizeof msg) return 0;
            memset(buffer, 0, size);
            memcpy(buffer, msg, sizeof msg);
            if (read) *read = sizeof msg;
            if (flags) *flags = 0;
            return 1;
        }
        usleep(10000);
    }
    if (read) *read = 0;
    memset(buffer, 0, size);
    return 0;
}
