/* Stand-in for the 14443B CPU card calls of DeviceAPI.dll, built into libDeviceAPI.so. Not the
 * reader: the card in the field is the folder 14443b/ of the tester's folder ($DEVICE_DIR):
 * 14443b/reset holds the card's answer to the wake-up (no file: no card), 14443b/<command hex> the
 * reply to that command with its status word (see card_apdu in device.h); the commands sent are
 * logged to 14443b/sent. RF_ISO14443B_init/free are RF_ISO14443A_init/free and RF_ModeSwitch
 * (DeviceAPI_14443a.c). Replies are length-prefixed: byte 0 is the count. */
#include "device.h"

static int b_reply(unsigned char *buf, const unsigned char *data, int n)
{
    buf[0] = (unsigned char)n;
    memcpy(buf + 1, data, n);
    return 0;
}

int RF_ISO14443B_cpu_reset(unsigned char *buf)
{
    unsigned char d[256]; int n;
    if ((n = dev_read_hex("14443b/reset", d, sizeof d)) <= 0) return 1;
    return b_reply(buf, d, n);
}

int RF_ISO14443B_cpu_command(unsigned char *cos, int len, unsigned char *buf)
{
    unsigned char d[256]; int n;
    if (dev_read_hex("14443b/reset", d, sizeof d) <= 0) return 1;
    n = card_apdu("14443b", cos, len, d, 255);
    return b_reply(buf, d, n);
}
