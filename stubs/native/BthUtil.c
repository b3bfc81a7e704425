/* Stand-in for BthUtil.dll (BthGetMode, BthSetMode), the Bluetooth radio's mode. Not the radio:
 * the mode is the number in bluetooth/mode in the tester's folder (0 off, 1 connectable,
 * 2 discoverable; no file is off), and BthSetMode writes it there. */
#include "device.h"

int BthGetMode(int *mode)
{
    char *s = dev_read("bluetooth/mode");
    *mode = s ? atoi(s) : 0;
    free(s);
    return 0;
}

int BthSetMode(int mode)
{
    char p[1024], v[16];
    dev_path(p, sizeof p, "bluetooth");
    mkdir(p, 0777);
    snprintf(v, sizeof v, "%d", mode);
    return dev_puts("bluetooth/mode", v) ? 0 : 1;
}
