/* DeviceAPI stand-in, GPS receiver (not the receiver): what the receiver puts out on its serial
 * port is the NMEA text of the file gps/nmea in the tester's folder, replayed over and over: each
 * read gives the next whole lines that fit, from where the last read stopped, and after the last
 * line it starts again at the first (a fresh open starts at the first line). What the program
 * sends to the receiver (A-GPS aiding data) is appended to gps/sent as it is. The receiver's
 * power is written to gps/power ("1" on, "0" off), its port's state to gps/serial. */
#include "device.h"

static int gps_open;
static long gps_pos;

static void gps_dir(void) { char d[1024]; dev_path(d, sizeof d, "gps"); mkdir(d, 0777); }

int Gps_init(void) { gps_dir(); return dev_puts("gps/power", "1"); }

int Gps_free(void) { gps_dir(); return dev_puts("gps/power", "0"); }

int Gps_open_serial(void) { gps_dir(); gps_open = 1; gps_pos = 0; return dev_puts("gps/serial", "open"); }

int Gps_close_serial(void) { gps_dir(); gps_open = 0; return dev_puts("gps/serial", "closed"); }

int Gps_receive_data(unsigned char *buf, int len)
{
    char *s = dev_read("gps/nmea"); long size, end; int n;
    if (!gps_open || !s) { free(s); return 0; }
    size = (long)strlen(s);
    if (gps_pos >= size) gps_pos = 0;
    end = gps_pos;
    /* whole lines that fit */
    while (end < size) {
        char *nl = strchr(s + end, '\n');
        long next = nl ? (nl - s) + 1 : size;
        if (next - gps_pos > len) break;
        end = next;
    }
    if (end == gps_pos) end = gps_pos + (size - gps_pos < len ? size - gps_pos : len);
    n = (int)(end - gps_pos);
    memcpy(buf, s + gps_pos, n);
    gps_pos = end;
    free(s);
    return n;
}

int Gps_send_data(const unsigned char *data, int len)
{
    if (!gps_open || len < 0) return 0;
    gps_dir();
    return dev_write("gps/sent", "ab", data, len) ? len : 0;
}
