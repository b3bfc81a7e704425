/* Stand-in for coredll.dll, stream devices (CreateFile of "XXXn:", DeviceIoControl), as
 * PDA_Common.DeviceInfo uses them for the factory hardware flag block. Not the device: the flag
 * block is the file hardware in the tester's folder (hex bytes, byte 0 keyboard, 2 modem, 8 1D, ...;
 * the block counts as set when the file exists), the sysflag is the file sysflag, a written
 * device ID goes to the file device_id. DSK3: answers the flash IOCTLs (read 466900, write 466896,
 * status 466904, device ID 466868); EOM1: is the EEPROM of IMX515 boards (code 2 reads, code 1
 * writes; the first in-byte is the address: 0 the block, 64 its status, 67 the sysflag). Calls on
 * other devices are logged to the file ioctl ("<device> <code> <in size>") and succeed. */
#include "device.h"

#define IOCTL_READ_CONFIG 466900
#define IOCTL_WRITE_CONFIG 466896
#define IOCTL_CONFIG_STATUS 466904
#define IOCTL_WRITE_DEVICE_ID 466868
#define MAX_DEVICES 32

int CreateFile(const char *name, unsigned int access, int share, int security, int disposition, int flags, int templ);
int DeviceIoControl(int h, unsigned int code, void *in, int inSize, void *out, int outSize, void *returned, void *overlapped);

static char devices[MAX_DEVICES][16];
static int ndevices;

/* the name comes as UTF-16 (CharSet.Unicode) or UTF-8: a UTF-16 name has a zero second byte */
int CreateFile(const char *name, unsigned int access, int share, int security, int disposition, int flags, int templ)
{
    char n[16]; int i = 0;
    (void)access; (void)share; (void)security; (void)disposition; (void)flags; (void)templ;
    if (!name) return -1;
    if (name[0] && !name[1]) { const unsigned short *w = (const void *)name; for (; w[i] && i < 15; i++) n[i] = (char)w[i]; }
    else for (; name[i] && i < 15; i++) n[i] = name[i];
    n[i] = 0;
    if (!i || n[i - 1] != ':') return -1;   /* stream devices only */
    for (i = 0; i < ndevices; i++) if (!strcmp(devices[i], n)) return 0x100 + i;
    if (ndevices >= MAX_DEVICES) return -1;
    strcpy(devices[ndevices], n);
    return 0x100 + ndevices++;
}

static void put_hex(const char *file, const unsigned char *b, int n)
{
    char s[1024]; int i;
    s[0] = 0;
    for (i = 0; i < n && i < 300; i++) sprintf(s + 3 * i, "%02X ", b[i]);
    dev_puts(file, s);
}

/* reads up to outSize bytes of the block (zeros past its end); 0 when it was never written */
static int read_block(unsigned char *out, int outSize)
{
    unsigned char b[300]; int n = dev_read_hex("hardware", b, sizeof b);
    if (n < 0) return 0;
    memset(out, 0, outSize);
    memcpy(out, b, n < outSize ? n : outSize);
    return 1;
}

/* writes the bytes over the start of the block, keeping what stands after them */
static int write_block(const unsigned char *in, int n)
{
    unsigned char b[300]; int old = dev_read_hex("hardware", b, sizeof b);
    if (n > (int)sizeof b) n = sizeof b;
    memcpy(b, in, n);
    put_hex("hardware", b, old > n ? old : n);
    return 1;
}

static int block_set(void)
{
    char *s = dev_read("hardware");
    free(s);
    return s != NULL;
}

int DeviceIoControl(int h, unsigned int code, void *in, int inSize, void *out, int outSize, void *returned, void *overlapped)
{
    const char *dev; unsigned char *i = in, *o = out; char line[64];
    (void)returned; (void)overlapped;
    if (h < 0x100 || h >= 0x100 + ndevices) return 0;
    dev = devices[h - 0x100];
    if (!strcmp(dev, "DSK3:")) {
        switch (code) {
        case IOCTL_READ_CONFIG: return read_block(o, outSize);
        case IOCTL_WRITE_CONFIG: return write_block(i, inSize);
        case IOCTL_CONFIG_STATUS: if (outSize < 1) return 0; o[0] = (unsigned char)block_set(); return 1;
        case IOCTL_WRITE_DEVICE_ID: put_hex("device_id", i, inSize); return 1;
        }
        return 0;
    }
    if (!strcmp(dev, "EOM1:")) {
        if (inSize < 1) return 0;
        if (code == 2 && outSize >= 1) {                 /* read at address in[0] */
            if (i[0] == 0) return read_block(o, outSize);
            if (i[0] == 64) { o[0] = (unsigned char)block_set(); return 1; }
            if (i[0] == 67) { o[0] = 0; dev_read_hex("sysflag", o, 1); return 1; }
            return 0;
        }
        if (code == 1) {                                 /* write in[1..] at address in[0] */
            if (i[0] == 0) return write_block(i + 1, inSize - 1);
            if (i[0] == 64) return 1;                    /* the status follows the block */
            if (i[0] == 67 && inSize > 1) { put_hex("sysflag", i + 1, 1); return 1; }
        }
        return 0;
    }
    snprintf(line, sizeof line, "%s %u %d", dev, code, inSize);
    dev_log("ioctl", line);
    return 1;
}
