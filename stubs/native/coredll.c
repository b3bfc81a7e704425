/* Stand-in for Windows CE's coredll.dll, built as libcoredll.so. Not the device: the sounds that
 * the program plays are logged to the tester's folder (file sounds, one sound file name a line);
 * other areas are in coredll_<area>.c. */
#include "device.h"

#define SND_MEMORY 0x0004

int PlaySound(const unsigned short *sound, void *hmod, int flags);

/* CE strings are UTF-16; Mono passes them so for a CharSet.Unicode import, else as UTF-8. */
static void narrow(const void *s, int wide, char *out, int n)
{
    int i = 0;
    if (!s) { out[0] = 0; return; }
    if (wide) { const unsigned short *w = s; while (w[i] && i < n - 1) { out[i] = (char)(w[i] < 128 ? w[i] : '?'); i++; } out[i] = 0; }
    else { strncpy(out, s, n - 1); out[n - 1] = 0; }
}

int PlaySound(const unsigned short *sound, void *hmod, int flags)
{
    char name[1024];
    (void)hmod;
    if (flags & SND_MEMORY) return dev_log("sounds", "(sound from memory)");
    /* a UTF-16 string has a zero second byte for ASCII text */
    narrow(sound, sound && ((const char *)sound)[1] == 0 && ((const char *)sound)[0] != 0, name, sizeof name);
    dev_log("sounds", name);
    return 1;
}
