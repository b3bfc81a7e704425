/* Stand-in for coredll.dll's power notifications (CreateMsgQueue, RequestPowerNotifications,
 * ReadMsgQueue, StopPowerNotifications, CloseMsgQueue) as PowerNotifications uses them. Not the
 * device's power manager: a power change is a line "suspend" or "resume" that the tester adds to
 * the file power in the tester's folder; ReadMsgQueue takes it away and hands it on as a
 * POWER_BROADCAST message (its flags at offset 4). The queue is a named event of
 * coredll_event.c, so WaitForSingleObject on it returns at once; ReadMsgQueue then waits for a
 * line, returning an empty message every 50 ms so that the reading thread can be stopped. */
#include "device.h"
#include <unistd.h>

void *CreateEvent(void *attributes, int manualReset, int initialState, const char *name);

/* one queue for the process, made on first use (the event handles are few) */
void *CreateMsgQueue(const unsigned short *name, void *options)
{
    static void *queue;
    char n[64];
    (void)name; (void)options;
    snprintf(n, sizeof n, "msgqueue-%d", (int)getpid());
    if (!queue) queue = CreateEvent(NULL, 0, 0, n);
    return queue;
}

void *RequestPowerNotifications(void *queue, unsigned int flags)
{
    (void)flags;
    return queue;
}

int StopPowerNotifications(void *h) { (void)h; return 1; }

int CloseMsgQueue(void *h) { (void)h; return 1; }

int ReadMsgQueue(void *queue, unsigned char *buf, unsigned int size, unsigned int *read, int timeout, unsigned int *flags)
{
    char *line = NULL; unsigned int state = 0;
    (void)queue; (void)timeout;
    *read = 0; *flags = 0;
    if (size < 12) return 0;
    memset(buf, 0, 12);
    usleep(50000);
    line = dev_pop("power");
    if (!line) return 0;
    if (!strcmp(line, "suspend")) state = 0x00200000u;
    else if (!strcmp(line, "resume")) state = 0x00010000u;
    free(line);
    buf[0] = 1;                                     /* PBT_TRANSITION */
    memcpy(buf + 4, &state, 4);
    *read = 12;
    return 1;
}
