/* Stand-in for the 125 kHz (LF) calls of DeviceAPI.dll, built into libDeviceAPI.so. Not the
 * reader: the tag in the field is the folder lf/ of the tester's folder ($DEVICE_DIR):
 *   lf/type      ID, FDX, HDX, HITAG, EM4450, HID or EM4305 (no file: no tag)
 *   lf/id        the ID / UID in hex (ID, HITAG, EM4450)
 *   lf/country, lf/national, lf/reserved, lf/datablock   the animal tag's fields, in decimal (FDX, HDX)
 *   lf/hid       the HID card number in decimal, lf/pacs its 5 PACS bytes in hex
 *   lf/page<N>   page N (4 bytes in hex, no file: 00000000) of an EM4305 (0-15) or Hitag S (0-63)
 *   lf/password  the EM4305 password (8 hex digits, no file: 00000000); page 2 holds it and is not
 *                readable; lf/protect is 1 while reading and writing need the password.
 * What is written (pages, password, protection) is kept there. Replies are length-prefixed: byte 0
 * is the count. Calls return 0 on success (init/free: 1). */
#include "device.h"

static int lf_open;

int EM125k_init(void) { lf_open = 1; return 1; }
int EM125k_free(void) { lf_open = 0; return 1; }

/* the tag in the field is of this type */
static int tag_is(const char *type)
{
    char *t; int ok;
    if (!lf_open || !(t = dev_read("lf/type"))) return 0;
    t[strcspn(t, "\r\n ")] = 0;
    ok = strcmp(t, type) == 0;
    free(t);
    return ok;
}

static long long dev_number(const char *name)
{
    char *s = dev_read(name); long long v;
    if (!s) return 0;
    v = atoll(s);
    free(s);
    return v;
}

static int read_id(const char *type, unsigned char *buf)
{
    unsigned char d[64]; int n;
    if (!tag_is(type) || (n = dev_read_hex("lf/id", d, sizeof d)) <= 0) return 1;
    buf[0] = (unsigned char)n;
    memcpy(buf + 1, d, n);
    return 0;
}

int EM125k_read_ID(unsigned char *buf) { return read_id("ID", buf); }
int EM125k_read_HiTag(unsigned char *buf) { return read_id("HITAG", buf); }
int EM125k_read_EM4450(unsigned char *buf) { return read_id("EM4450", buf); }

/* animal tag: country (2 bytes), national ID (6 bytes), reserved (2 bytes), data block flag (1),
 * all high byte first */
static int read_animal(const char *type, unsigned char *buf)
{
    long long country, national, reserved; int i;
    if (!tag_is(type)) return 1;
    country = dev_number("lf/country");
    national = dev_number("lf/national");
    reserved = dev_number("lf/reserved");
    buf[0] = 11;
    buf[1] = (unsigned char)(country >> 8); buf[2] = (unsigned char)country;
    for (i = 0; i < 6; i++) buf[3 + i] = (unsigned char)(national >> (8 * (5 - i)));
    buf[9] = (unsigned char)(reserved >> 8); buf[10] = (unsigned char)reserved;
    buf[11] = (unsigned char)dev_number("lf/datablock");
    return 0;
}

int EM125k_read_FDX(unsigned char *buf) { return read_animal("FDX", buf); }
int EM125k_read_HDX(unsigned char *buf) { return read_animal("HDX", buf); }

int HID_read_UID(unsigned int *num, unsigned char *pacs)
{
    if (!tag_is("HID")) return 1;
    num[0] = (unsigned int)dev_number("lf/hid");
    memset(pacs, 0, 5);
    dev_read_hex("lf/pacs", pacs, 5);
    return 0;
}

/* ---- pages (EM4305, Hitag S) ---- */

static void read_page(int page, unsigned char *b)
{
    char name[32];
    snprintf(name, sizeof name, "lf/page%d", page);
    memset(b, 0, 4);
    dev_read_hex(name, b, 4);
}

static void write_page(int page, const unsigned char *b)
{
    char name[32], hex[9];
    snprintf(name, sizeof name, "lf/page%d", page);
    bytes_to_hex(b, 4, hex);
    dev_puts(name, hex);
}

static int password_is(const unsigned char *key)
{
    unsigned char p[4] = { 0, 0, 0, 0 };
    dev_read_hex("lf/password", p, 4);
    return key && memcmp(p, key, 4) == 0;
}

/* an EM4305 in the field that takes this key (NULL: no key) */
static int em4305_open(const unsigned char *key)
{
    if (!tag_is("EM4305")) return 0;
    if (key) return password_is(key);
    return dev_number("lf/protect") != 1;
}

int EM4305_login(unsigned char *key)
{
    return tag_is("EM4305") && password_is(key) ? 0 : 1;
}

int EM4305_change_key(unsigned char *oldkey, unsigned char *newkey)
{
    char hex[9];
    if (!tag_is("EM4305") || !password_is(oldkey)) return 1;
    bytes_to_hex(newkey, 4, hex);
    dev_puts("lf/password", hex);
    return 0;
}

int EM4305_protect(unsigned char *key, int on)
{
    if (!tag_is("EM4305") || !password_is(key)) return 1;
    dev_puts("lf/protect", on ? "1" : "0");
    return 0;
}

int EM4305_read(int page, unsigned char *key, unsigned char *buf)
{
    if (page < 0 || page > 15 || page == 2 || !em4305_open(key)) return 1;
    buf[0] = 4;
    read_page(page, buf + 1);
    return 0;
}

int EM4305_write(int page, unsigned char *key, unsigned char *data)
{
    if (page < 0 || page > 15 || !em4305_open(key)) return 1;
    write_page(page, data);
    return 0;
}

int HitagS_read(int page, unsigned char *buf)
{
    if (page < 0 || page > 63 || !tag_is("HITAG")) return 1;
    buf[0] = 4;
    read_page(page, buf + 1);
    return 0;
}

int HitagS_write(int page, unsigned char *data)
{
    if (page < 1 || page > 63 || !tag_is("HITAG")) return 1;
    write_page(page, data);
    return 0;
}
