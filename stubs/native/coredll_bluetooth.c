/* Stand-in for coredll.dll's DeregisterDevice, as the Bluetooth screens use it to take down the
 * virtual COM port of a Bluetooth serial link. Not the device: there are no device drivers here;
 * the handle is logged to bluetooth/deregistered in the tester's folder. */
#include "device.h"

int DeregisterDevice(void *handle)
{
    char p[1024], v[32];
    dev_path(p, sizeof p, "bluetooth");
    mkdir(p, 0777);
    snprintf(v, sizeof v, "%ld", (long)handle);
    dev_log("bluetooth/deregistered", v);
    return 1;
}
