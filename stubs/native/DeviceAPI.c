/* Stand-in for the handheld's DeviceAPI.dll, built as libDeviceAPI.so. It is not the device: each
 * call senses from, or writes to, files in the tester's folder ($DEVICE_DIR, see device.h).
 * Replies that the native calls put in a byte buffer are length-prefixed: byte 0 is the count. */
#include "device.h"

static int reply(unsigned char *buf, const unsigned char *data, int n)
{
    buf[0] = (unsigned char)n;
    memcpy(buf + 1, data, n);
    return 0;
}

/* ---- power lines: the state of each line is kept in power/<name><number> ---- */

static int set_line(const char *kind, int n, int on)
{
    char name[64];
    { char d[1024]; dev_path(d, sizeof d, "power"); mkdir(d, 0777); }
    snprintf(name, sizeof name, "power/%s%d", kind, n);
    return dev_puts(name, on ? "1" : "0");
}

int SerialPortControl_Ex(unsigned char port, unsigned char s)
{
    return set_line("serial", port, s) ? 0 : -1;
}

int extended_interface_power_control(unsigned char pin, unsigned char control)
{
    return set_line("interface", pin, control);
}

/* ---- PSAM slots: the card in slot N is the folder psamN/ (atr, <APDU hex>); the voltage it was
 * powered at is written to psamN/power ---- */

static int psam_slot, psam_powered[3];

int Psam_powerOn_Ex(int slot, int power, int baud, unsigned char *buf)
{
    unsigned char d[256]; char name[64], v[16]; int n;
    (void)baud;
    if (slot < 1 || slot > 2) return 1;
    snprintf(name, sizeof name, "psam%d/atr", slot);
    if ((n = dev_read_hex(name, d, sizeof d)) < 0) return 1;
    snprintf(name, sizeof name, "psam%d/power", slot);
    snprintf(v, sizeof v, "%d", power);
    dev_puts(name, v);
    psam_powered[slot] = 1;
    psam_slot = slot;
    return reply(buf, d, n);
}

int Psam_select_Ex(int slot)
{
    if (slot < 1 || slot > 2) return 1;
    psam_slot = slot;
    return 0;
}

int Psam_command_Ex(unsigned char *cos, int len, unsigned char *buf)
{
    unsigned char d[256]; char card[16]; int n;
    if (psam_slot < 1 || !psam_powered[psam_slot]) return 1;
    snprintf(card, sizeof card, "psam%d", psam_slot);
    n = card_apdu(card, cos, len, d, 255);
    return reply(buf, d, n);
}
