/* Device stand-in helpers, shared by the C stand-ins of the device DLLs (DeviceAPI, coredll, ...).
 * Not the device: what the device would sense is read from files in the tester's folder, and what
 * the program sends out is written there. The folder is $DEVICE_DIR, else ./device. */
#ifndef DEVICE_H
#define DEVICE_H
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>
#include <sys/stat.h>

static const char *dev_dir(void)
{
    const char *d = getenv("DEVICE_DIR");
    if (!d || !*d) d = "device";
    mkdir(d, 0777);
    return d;
}

static void dev_path(char *out, size_t n, const char *name)
{
    snprintf(out, n, "%s/%s", dev_dir(), name);
}

/* Whole text of a file of the folder; NULL when it does not exist. Caller frees. */
static char *dev_read(const char *name)
{
    char p[1024]; FILE *f; long len; char *s;
    dev_path(p, sizeof p, name);
    if (!(f = fopen(p, "rb"))) return NULL;
    fseek(f, 0, SEEK_END); len = ftell(f); fseek(f, 0, SEEK_SET);
    s = malloc(len + 1);
    len = (long)fread(s, 1, len, f);
    s[len] = 0;
    fclose(f);
    return s;
}

static int dev_write(const char *name, const char *mode, const void *data, size_t len)
{
    char p[1024]; FILE *f;
    dev_path(p, sizeof p, name);
    if (!(f = fopen(p, mode))) return 0;
    fwrite(data, 1, len, f);
    fclose(f);
    return 1;
}

static int dev_puts(const char *name, const char *text)
{
    return dev_write(name, "w", text, strlen(text));
}

static int dev_log(const char *name, const char *line)
{
    return dev_write(name, "a", line, strlen(line)) && dev_write(name, "a", "\n", 1);
}

static int hexval(int c)
{
    if (c >= '0' && c <= '9') return c - '0';
    c = toupper(c);
    return (c >= 'A' && c <= 'F') ? c - 'A' + 10 : -1;
}

/* Hex text to bytes, skipping anything that is not a hex digit; returns the count. */
static int hex_to_bytes(const char *s, unsigned char *out, int max)
{
    int n = 0, hi = -1;
    for (; s && *s && n < max; s++) {
        int v = hexval(*s);
        if (v < 0) continue;
        if (hi < 0) hi = v; else { out[n++] = (unsigned char)(hi * 16 + v); hi = -1; }
    }
    return n;
}

static void bytes_to_hex(const unsigned char *b, int n, char *out)
{
    int i;
    for (i = 0; i < n; i++) sprintf(out + 2 * i, "%02X", b[i]);
    out[2 * n] = 0;
}

/* Hex bytes of a file of the folder; -1 when it does not exist. */
static int dev_read_hex(const char *name, unsigned char *out, int max)
{
    char *s = dev_read(name); int n;
    if (!s) return -1;
    n = hex_to_bytes(s, out, max);
    free(s);
    return n;
}

/* Takes the first line of a queue file away and returns it (caller frees); NULL when empty. */
static char *dev_pop(const char *name)
{
    char *s = dev_read(name), *nl, *line;
    if (!s) return NULL;
    if (!*s) { free(s); return NULL; }
    nl = strchr(s, '\n');
    if (nl) *nl = 0;
    line = strdup(s);
    if (line[0] && line[strlen(line) - 1] == '\r') line[strlen(line) - 1] = 0;
    dev_puts(name, nl ? nl + 1 : "");
    free(s);
    return line;
}

/* Reply of a card to an APDU: the file <card>/<APDU in hex> holds the reply with its status word;
 * a command the card does not know answers 6D00. The command is logged to <card>/sent. */
static int card_apdu(const char *card, const unsigned char *cmd, int len, unsigned char *out, int max)
{
    char hex[1200], name[1400]; int n;
    bytes_to_hex(cmd, len > 512 ? 512 : len, hex);
    snprintf(name, sizeof name, "%s/sent", card);
    {
        char d[1024]; dev_path(d, sizeof d, card); mkdir(d, 0777);
    }
    dev_log(name, hex);
    snprintf(name, sizeof name, "%s/%s", card, hex);
    n = dev_read_hex(name, out, max);
    if (n < 0) { out[0] = 0x6D; out[1] = 0x00; n = 2; }
    return n;
}
#endif
