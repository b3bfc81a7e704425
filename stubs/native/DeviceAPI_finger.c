/* DeviceAPI stand-in, fingerprint module (EM* functions): not the device. The finger on the sensor
 * is the image file finger.bmp of the tester's folder (no file: no finger). A template is 512
 * bytes made from that image (the same image always gives the same template); the module's
 * library of 1000 slots is the folder finger/lib/ (one file per stored slot, template as hex).
 * Two templates match with a score of half their equal bytes, 50 or more (the same finger scores
 * 256). EMUpImage writes the sensor's image as a BMP (finger.bmp as it is when it is a BMP).
 * EMReadSysPara gives 8 parameter bytes, then the module's version text from finger/version.
 * Nothing works before EMFingerInit. */
#include "device.h"
#include <dirent.h>

#define TPL 512
#define SLOTS 1000
#define PASS 50

static int inited;
static unsigned char *image; static long image_len;
static unsigned char charbuf[3][TPL]; static int charset[3];

static void slot_name(char *out, int n, int page) { snprintf(out, n, "finger/lib/%d", page); }

static void lib_dir(void)
{
    char d[1024];
    dev_path(d, sizeof d, "finger"); mkdir(d, 0777);
    dev_path(d, sizeof d, "finger/lib"); mkdir(d, 0777);
}

static int score(const unsigned char *a, const unsigned char *b)
{
    int i, n = 0;
    for (i = 0; i < TPL; i++) if (a[i] == b[i]) n++;
    return n / 2;
}

static int buf_ok(int id) { return inited && id >= 1 && id <= 2; }

int EMFingerInit(int port, int baud) { (void)port; (void)baud; inited = 1; return 1; }
void EMFingerFree(void) { inited = 0; }

int EMGetImage(void)
{
    char p[1024]; FILE *f;
    free(image); image = NULL; image_len = 0;
    if (!inited) return 0;
    dev_path(p, sizeof p, "finger.bmp");
    if (!(f = fopen(p, "rb"))) return 0;
    fseek(f, 0, SEEK_END); image_len = ftell(f); fseek(f, 0, SEEK_SET);
    image = malloc(image_len + 1);
    image_len = (long)fread(image, 1, image_len, f);
    fclose(f);
    return image_len > 0;
}

int EMGenChar(unsigned char id)
{
    unsigned int h = 2166136261u; long i;
    if (!buf_ok(id) || !image) return 0;
    for (i = 0; i < image_len; i++) h = (h ^ image[i]) * 16777619u;
    for (i = 0; i < TPL; i++) { h = h * 1103515245u + 12345u; charbuf[id][i] = (unsigned char)(h >> 16); }
    charset[id] = 1;
    return 1;
}

int EMRegModel(void)
{
    if (!inited || !charset[1] || !charset[2] || score(charbuf[1], charbuf[2]) < PASS) return 0;
    memcpy(charbuf[2], charbuf[1], TPL);
    return 1;
}

int EMMatch(int *s)
{
    if (!inited || !charset[1] || !charset[2]) return 0;
    s[0] = score(charbuf[1], charbuf[2]);
    return s[0] >= PASS;
}

int EMStorChar(unsigned char id, int page)
{
    char name[64], hex[TPL * 2 + 1];
    if (!buf_ok(id) || !charset[id] || page < 0 || page >= SLOTS) return 0;
    lib_dir();
    slot_name(name, sizeof name, page);
    bytes_to_hex(charbuf[id], TPL, hex);
    return dev_puts(name, hex);
}

int EMLoadChar(unsigned char id, int page)
{
    char name[64];
    if (!buf_ok(id) || page < 0 || page >= SLOTS) return 0;
    slot_name(name, sizeof name, page);
    if (dev_read_hex(name, charbuf[id], TPL) != TPL) return 0;
    charset[id] = 1;
    return 1;
}

int EMUpChar(unsigned char id, unsigned char *data)
{
    if (!buf_ok(id) || !charset[id]) return 0;
    memcpy(data, charbuf[id], TPL);
    return 1;
}

int EMDownChar(unsigned char id, const unsigned char *data)
{
    if (!buf_ok(id)) return 0;
    memcpy(charbuf[id], data, TPL);
    charset[id] = 1;
    return 1;
}

int EMSearch(unsigned char id, int start, int num, int *page, int *s)
{
    unsigned char t[TPL]; char name[64]; int i, best = -1, bs = 0;
    if (!buf_ok(id) || !charset[id]) return 0;
    for (i = start < 0 ? 0 : start; i < start + num && i < SLOTS; i++) {
        slot_name(name, sizeof name, i);
        if (dev_read_hex(name, t, TPL) == TPL && score(charbuf[id], t) > bs) { bs = score(charbuf[id], t); best = i; }
    }
    if (best < 0 || bs < PASS) return 0;
    page[0] = best; s[0] = bs;
    return 1;
}

int EMValidTempleteNum(int *n)
{
    char d[1024]; DIR *dir; struct dirent *e;
    if (!inited) return 0;
    n[0] = 0;
    dev_path(d, sizeof d, "finger/lib");
    if ((dir = opendir(d))) {
        while ((e = readdir(dir))) if (e->d_name[0] != '.') n[0]++;
        closedir(dir);
    }
    return 1;
}

int EMEmpty(void)
{
    char d[1024], p[1400]; DIR *dir; struct dirent *e;
    if (!inited) return 0;
    dev_path(d, sizeof d, "finger/lib");
    if ((dir = opendir(d))) {
        while ((e = readdir(dir))) if (e->d_name[0] != '.') { snprintf(p, sizeof p, "%s/%s", d, e->d_name); remove(p); }
        closedir(dir);
    }
    return 1;
}

int EMReadSysPara(unsigned char *buf)
{
    char *v;
    if (!inited) return 0;
    memset(buf, 0, TPL);
    buf[4] = SLOTS >> 8; buf[5] = SLOTS & 0xFF; buf[7] = 3;  /* library size, security level */
    if ((v = dev_read("finger/version"))) { strncpy((char *)buf + 8, v, TPL - 9); free(v); }
    return 1;
}

/* the sensor's image as a BMP at a CE path (backslashes as slashes) */
int EMUpImage(unsigned char mode, const char *path, int *len)
{
    char p[1024]; int i, w = 64, h = 64; FILE *f;
    (void)mode;
    if (!inited || !image) return 0;
    for (i = 0; path[i] && i < (int)sizeof p - 1; i++) p[i] = path[i] == '\\' ? '/' : path[i];
    p[i] = 0;
    if (!(f = fopen(p, "wb"))) return 0;
    if (image_len > 2 && image[0] == 'B' && image[1] == 'M') {
        fwrite(image, 1, image_len, f);
        len[0] = (int)image_len;
    } else {   /* grey 24-bit picture of the image bytes */
        unsigned char hd[54] = { 'B', 'M' }; int size = 54 + w * h * 3, x;
        hd[2] = size; hd[3] = size >> 8; hd[10] = 54; hd[14] = 40; hd[18] = w; hd[22] = h;
        hd[26] = 1; hd[28] = 24;
        fwrite(hd, 1, 54, f);
        for (x = 0; x < w * h; x++) { unsigned char g = image[x % image_len]; fputc(g, f); fputc(g, f); fputc(g, f); }
        len[0] = size;
    }
    fclose(f);
    return 1;
}
