/* Stand-in for DeviceAPI.dll's thermal printer (printer_power_control, printer_open_serial,
 * printer_close_serial, printer_send_data, printer_receive_data). Not the printer: in the
 * tester's folder, printer/power holds 1 or 0; every byte sent while the port is open is added
 * to printer/printed, except the real-time status request 10 04 05, which the printer answers at
 * once instead of printing. The printer's state is the text of printer/status: the words
 * "paper out", "overheat", "overpressure" set status bits 2, 3 and 0 of the answer, and
 * "buffer full" makes the printer send XOFF (13) once, then XON (11) once it is gone. */
#include "device.h"

static int powered, opened, full, asked;

static int state_has(const char *word)
{
    char *s = dev_read("printer/status");
    int has = s && strstr(s, word);
    free(s);
    return has;
}

static void printer_dir(void)
{
    char p[1024];
    dev_path(p, sizeof p, "printer");
    mkdir(p, 0777);
}

int printer_power_control(int on)
{
    printer_dir();
    powered = on != 0;
    if (!powered) opened = 0;
    dev_puts("printer/power", powered ? "1" : "0");
    return 1;
}

int printer_open_serial(void)
{
    opened = powered;
    return opened;
}

int printer_close_serial(void)
{
    opened = 0;
    return 1;
}

int printer_send_data(const unsigned char *data, int len)
{
    if (!opened || len < 0) return 0;
    if (len == 3 && data[0] == 0x10 && data[1] == 0x04 && data[2] == 0x05) { asked = 1; return len; }
    printer_dir();
    dev_write("printer/printed", "ab", data, (size_t)len);
    return len;
}

int printer_receive_data(unsigned char *buf, int len)
{
    int f;
    if (!opened || len < 1) return 0;
    if (asked) {
        asked = 0;
        buf[0] = (unsigned char)((state_has("overpressure") ? 1 : 0) | (state_has("paper out") ? 4 : 0) | (state_has("overheat") ? 8 : 0));
        return 1;
    }
    f = state_has("buffer full");
    if (f == full) return 0;
    full = f;
    buf[0] = f ? 0x13 : 0x11;
    return 1;
}
