/* DeviceAPI stand-in, infrared port (not the IR transceiver): each send appends the bytes sent and
 * a newline to infrared/sent in the tester's folder; a receive takes the next line of the queue
 * file infrared/receive (one reception a line) or, with nothing queued, gives back the bytes sent
 * since the last receive (a peer that echoes); with neither it reads 0 bytes. The port's state
 * (open, closed) is written to infrared/state. The receive buffer is 2048 bytes, as the callers'. */
#include "device.h"

#define IR_MAX 2048

static int ir_open;
static unsigned char echo[IR_MAX];
static int echo_len;

static void ir_dir(void) { char d[1024]; dev_path(d, sizeof d, "infrared"); mkdir(d, 0777); }

int Infrared_init(void) { ir_dir(); ir_open = 1; echo_len = 0; return dev_puts("infrared/state", "open"); }

int Infrared_free(void) { ir_dir(); ir_open = 0; return dev_puts("infrared/state", "closed"); }

int Infrared_send(const unsigned char *data, int len)
{
    if (!ir_open || len < 0) return 0;
    ir_dir();
    dev_write("infrared/sent", "a", data, len);
    dev_write("infrared/sent", "a", "\n", 1);
    if (len > IR_MAX - echo_len) len = IR_MAX - echo_len;
    memcpy(echo + echo_len, data, len);
    echo_len += len;
    return len;
}

int Infrared_receive(unsigned char *buf)
{
    char *line; int n;
    if (!ir_open) return 0;
    if ((line = dev_pop("infrared/receive"))) {
        n = (int)strlen(line);
        if (n > IR_MAX) n = IR_MAX;
        memcpy(buf, line, n);
        free(line);
        return n;
    }
    n = echo_len;
    memcpy(buf, echo, n);
    echo_len = 0;
    return n;
}
