/* DeviceAPI stand-in, 2D barcode engine (not the device): the soft decoder (SoftDecoding_*) and the
 * hardware engine (Barcode2D_*). Each scan takes the next code from the queue file barcode2d that
 * the tester fills, one code a line as hex bytes (raw bytes, so any text encoding can be queued),
 * optionally preceded by its symbology ID and a colon ("9:313233" is Code 93 "123"); with nothing
 * queued a scan reads no code. The soft decoder writes a code as 2 prefix bytes (the ID, little-
 * endian) followed by the code bytes and reports their count (code + 2); a code whose symbology
 * was switched off reads as no code. Symbology switches and parameters
 * (SoftDecoding_BarcodeType_OnOff) are kept in barcode2d.types as "ID=value" lines, the timeout in
 * barcode2d.timeout, the decoder library version in barcode2d.version (1 when not set), and the
 * engine's state (open, scan, snapshot, stopped, closed) in barcode2d.state. A snapshot writes the
 * tester's snapshot.jpg, or else a built-in 32x24 JPEG (top-left quarter black, the rest white), to
 * the given file (backslashes as slashes, relative to the working folder). */
#include "device.h"

static int soft_open, soft_snapshot, hw_open;

static const unsigned char snapshot_jpg[] = {
  0xff, 0xd8, 0xff, 0xe0, 0x00, 0x10, 0x4a, 0x46, 0x49, 0x46, 0x00, 0x01,
  0x01, 0x00, 0x00, 0x01, 0x00, 0x01, 0x00, 0x00, 0xff, 0xdb, 0x00, 0x43,
  0x00, 0x03, 0x02, 0x02, 0x03, 0x02, 0x02, 0x03, 0x03, 0x03, 0x03, 0x04,
  0x03, 0x03, 0x04, 0x05, 0x08, 0x05, 0x05, 0x04, 0x04, 0x05, 0x0a, 0x07,
  0x07, 0x06, 0x08, 0x0c, 0x0a, 0x0c, 0x0c, 0x0b, 0x0a, 0x0b, 0x0b, 0x0d,
  0x0e, 0x12, 0x10, 0x0d, 0x0e, 0x11, 0x0e, 0x0b, 0x0b, 0x10, 0x16, 0x10,
  0x11, 0x13, 0x14, 0x15, 0x15, 0x15, 0x0c, 0x0f, 0x17, 0x18, 0x16, 0x14,
  0x18, 0x12, 0x14, 0x15, 0x14, 0xff, 0xc0, 0x00, 0x0b, 0x08, 0x00, 0x18,
  0x00, 0x20, 0x01, 0x01, 0x11, 0x00, 0xff, 0xc4, 0x00, 0x16, 0x00, 0x01,
  0x01, 0x01, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
  0x00, 0x00, 0x00, 0x00, 0x09, 0x0a, 0xff, 0xc4, 0x00, 0x18, 0x10, 0x01,
  0x00, 0x03, 0x01, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
  0x00, 0x00, 0x00, 0x00, 0x19, 0x67, 0xa6, 0xe4, 0xff, 0xda, 0x00, 0x08,
  0x01, 0x01, 0x00, 0x00, 0x3f, 0x00, 0x95, 0x43, 0x55, 0x02, 0x55, 0xc1,
  0x6d, 0xdb, 0x93, 0xed, 0x20, 0xb6, 0xed, 0xc9, 0xf6, 0xaa, 0xa0, 0x00,
  0xff, 0xd9
};

/* Value of switch/parameter id in barcode2d.types; dflt when not set. */
static int type_value(int id, int dflt)
{
    char *s = dev_read("barcode2d.types"), *p; int v = dflt, i, n;
    if (!s) return dflt;
    for (p = s; *p; ) {
        if (sscanf(p, "%d=%d", &i, &n) == 2 && i == id) v = n;
        p = strchr(p, '\n');
        if (!p) break;
        p++;
    }
    free(s);
    return v;
}

/* Next queued code: bytes into out (at most max), its symbology ID into *id (-1 when none named).
 * Returns the byte count; -1 when nothing is queued. */
static int next_code(unsigned char *out, int max, int *id)
{
    char *line = dev_pop("barcode2d"), *hex; int n;
    if (!line) return -1;
    *id = -1;
    hex = strchr(line, ':');
    if (hex) { *id = atoi(line); hex++; } else hex = line;
    n = hex_to_bytes(hex, out, max);
    free(line);
    return n;
}

int SoftDecoding_Init(void) { soft_open = 1; soft_snapshot = 0; dev_puts("barcode2d.state", "open"); return 1; }
int SoftDecoding_Deinit(void) { soft_open = 0; dev_puts("barcode2d.state", "closed"); return 1; }

int SoftDecoding_Select_ScanMode(void)
{
    if (!soft_open) return 0;
    soft_snapshot = 0;
    dev_puts("barcode2d.state", "scan");
    return 1;
}

int SoftDecoding_Select_SnapshotMode(void)
{
    if (!soft_open) return 0;
    soft_snapshot = 1;
    dev_puts("barcode2d.state", "snapshot");
    return 1;
}

int SoftDecoding_Scan(int timeout, unsigned char *buf, int bufSize, int *readSize)
{
    int id, n;
    *readSize = 0;
    if (!soft_open || soft_snapshot || bufSize < 4) return 0;
    n = next_code(buf + 2, bufSize - 4, &id);
    if (n <= 0 || (id >= 0 && type_value(id, 1) == 0)) return 0;
    buf[0] = (unsigned char)(id < 0 ? 0 : id & 0xFF);
    buf[1] = (unsigned char)(id < 0 ? 0 : (id >> 8) & 0xFF);
    buf[n + 2] = buf[n + 3] = 0;
    *readSize = n + 2;
    return 1;
}

int SoftDecoding_Scan_Stop(void) { if (soft_open) dev_puts("barcode2d.state", "stopped"); return soft_open; }

int SoftDecoding_Set_Timeout(int timeout)
{
    char s[32];
    snprintf(s, sizeof s, "%d", timeout);
    return dev_puts("barcode2d.timeout", s);
}

int SoftDecoding_vesion(void)
{
    char *s = dev_read("barcode2d.version"); int v = 1;
    if (s) { v = atoi(s); free(s); }
    return v;
}

int SoftDecoding_set_vesion(int ver)
{
    char s[32];
    snprintf(s, sizeof s, "%d", ver);
    return dev_puts("barcode2d.version", s);
}

/* parameter: the ID as a little-endian int, 1, the value (1 on, 0 off, or a parameter value) */
int SoftDecoding_BarcodeType_OnOff(const unsigned char *p, int size)
{
    char *s, *line, *next, out[8192] = ""; int id, i, n;
    if (size < 6) return 0;
    id = p[0] | p[1] << 8 | p[2] << 16 | p[3] << 24;
    s = dev_read("barcode2d.types");
    for (line = s; line && *line; line = next) {
        next = strchr(line, '\n');
        if (next) *next++ = 0;
        if (sscanf(line, "%d=%d", &i, &n) == 2 && i != id && strlen(out) + strlen(line) + 2 < sizeof out) {
            strcat(out, line);
            strcat(out, "\n");
        }
    }
    free(s);
    snprintf(out + strlen(out), sizeof out - strlen(out), "%d=%d\n", id, p[5]);
    return dev_puts("barcode2d.types", out);
}

int SoftDecoding_Snapshot(int timeout, const char *fileName)
{
    char path[1024], *c, *pic; FILE *f; int ok;
    if (!soft_open || !soft_snapshot || !fileName) return 0;
    snprintf(path, sizeof path, "%s", fileName);
    for (c = path; *c; c++) if (*c == '\\') *c = '/';
    if (!(f = fopen(path, "wb"))) return 0;
    dev_path(path, sizeof path, "snapshot.jpg");
    pic = dev_read("snapshot.jpg");
    if (pic) {
        struct stat st;
        stat(path, &st);
        ok = fwrite(pic, 1, st.st_size, f) == (size_t)st.st_size;
        free(pic);
    } else
        ok = fwrite(snapshot_jpg, 1, sizeof snapshot_jpg, f) == sizeof snapshot_jpg;
    fclose(f);
    return ok;
}

/* hardware 2D engine: the code bytes alone, the length returned (0: no code) */
int Barcode2D_init(void) { hw_open = 1; dev_puts("barcode2d.state", "open"); return 1; }
void Barcode2D_free(void) { hw_open = 0; dev_puts("barcode2d.state", "closed"); }
void Barcode2D_scan_stop(void) { if (hw_open) dev_puts("barcode2d.state", "stopped"); }

int Barcode2D_scan(unsigned char *buf)
{
    int id, n;
    if (!hw_open) return -1;
    dev_puts("barcode2d.state", "scan");
    n = next_code(buf, 2048, &id);
    return n < 0 ? 0 : n;
}
