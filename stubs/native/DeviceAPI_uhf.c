/* DeviceAPI stand-in, UHF (EPC Gen2) reader: not the device. The tag in the field is the folder
 * uhf/ of the tester's folder, one file per memory bank holding the bank's words as hex text:
 * uhf/RESERVED (kill password, access password: 4 words), uhf/EPC (CRC word, PC word, EPC words),
 * uhf/TID, uhf/USER. No uhf/EPC file: no tag in the field. Reads and writes need the access
 * password (RESERVED words 2-3); writes go back into the bank's file. The reader's state
 * (inventory / stopped) is written to uhf.state.
 * Error codes put in the error byte: 0x01 no tag, 0x03 beyond the bank (memory overrun),
 * 0x16 wrong access password. */
#include "device.h"

static const char *banks[] = { "uhf/RESERVED", "uhf/EPC", "uhf/TID", "uhf/USER" };

static int bank_read(int bank, unsigned char *out, int max)
{
    if (bank < 0 || bank > 3) return -1;
    return dev_read_hex(banks[bank], out, max);
}

/* PC and EPC of the tag (EPC bank from word 1); -1 without a tag */
static int tag_uii(unsigned char *uii)
{
    unsigned char b[512]; int n = bank_read(1, b, sizeof b);
    if (n < 4) return -1;
    memcpy(uii, b + 2, n - 2);
    return n - 2;
}

static int access_ok(const unsigned char *pwd)
{
    unsigned char r[512]; int n = bank_read(0, r, sizeof r);
    if (n < 8) memset(r, 0, 8);
    return memcmp(r + 4, pwd, 4) == 0;
}

int UHFInventorySingle(int *len, unsigned char *buf)
{
    int n;
    dev_puts("uhf.state", "inventory");
    if ((n = tag_uii(buf)) < 0) { *len = 0; return 0; }
    *len = n;
    return 1;
}

int UHFStopGet(void)
{
    return dev_puts("uhf.state", "stopped");
}

int UHFReadDataSingle(const unsigned char *pwd, unsigned char bank, int ptr, int cnt,
                      unsigned char *data, unsigned char *uii, int *uiiLen, unsigned char *err)
{
    unsigned char b[512]; int n, u;
    if ((u = tag_uii(uii)) < 0) { err[0] = 0x01; return 0; }
    *uiiLen = u;
    if (!access_ok(pwd)) { err[0] = 0x16; return 0; }
    n = bank_read(bank, b, sizeof b);
    if (n < 0 || ptr < 0 || cnt < 1 || (ptr + cnt) * 2 > n) { err[0] = 0x03; return 0; }
    memcpy(data, b + ptr * 2, cnt * 2);
    return 1;
}

int UHFWriteDataSingle(const unsigned char *pwd, unsigned char bank, int ptr, int cnt,
                       const unsigned char *data, unsigned char *uii, unsigned char *uiiLen,
                       unsigned char *err)
{
    unsigned char b[512]; char hex[1100]; int n, u;
    if ((u = tag_uii(uii)) < 0) { err[0] = 0x01; return 0; }
    uiiLen[0] = (unsigned char)u;
    if (!access_ok(pwd)) { err[0] = 0x16; return 0; }
    n = bank_read(bank, b, sizeof b);
    if (n < 0 || ptr < 0 || cnt < 1 || (ptr + cnt) * 2 > n) { err[0] = 0x03; return 0; }
    memcpy(b + ptr * 2, data, cnt * 2);
    bytes_to_hex(b, n, hex);
    return dev_puts(banks[bank], hex);
}
