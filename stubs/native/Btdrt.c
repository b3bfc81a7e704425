/* Stand-in for Btdrt.dll (BthReadLocalAddr), the device's Bluetooth radio address. Not the
 * radio: the address is read from bluetooth/address in the tester's folder, 12 hex digits most
 * significant first (e.g. 0011223344AA); without that file the address is all zeros, which the
 * programs take as "this device has no Bluetooth". */
#include "device.h"

int BthReadLocalAddr(unsigned char *pba)
{
    unsigned char b[6] = {0}; int i, n;
    n = dev_read_hex("bluetooth/address", b, 6);
    /* little-endian as on the device: pba[0] is the least significant byte */
    for (i = 0; i < 6; i++) pba[i] = n == 6 ? b[5 - i] : 0;
    return 0;
}
