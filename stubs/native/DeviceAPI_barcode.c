/* DeviceAPI stand-in, 1D barcode scanner: each scan takes the next code from the queue file
 * barcode1d (one code a line) that the tester fills; with nothing queued a scan reads no code.
 * The scanner's state (open, scanning, stopped) is written to barcode1d.state. */
#include "device.h"

static int opened;

int Barcode1D_init(void) { opened = 1; dev_puts("barcode1d.state", "open"); return 1; }
void Barcode1D_free(void) { opened = 0; dev_puts("barcode1d.state", "closed"); }
void Barcode1D_scan_stop(void) { if (opened) dev_puts("barcode1d.state", "stopped"); }

int Barcode1D_scan(unsigned char *buf)
{
    char *code; int n;
    if (!opened) return -1;
    dev_puts("barcode1d.state", "scanning");
    if (!(code = dev_pop("barcode1d"))) return 0;
    n = (int)strlen(code);
    if (n > 64) n = 64;
    memcpy(buf, code, n);
    free(code);
    return n;
}
