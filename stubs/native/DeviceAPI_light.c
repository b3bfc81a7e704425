/* DeviceAPI stand-in, torch (flash light): not the device. flash_light_power_control keeps the
 * lamp's state in the tester's folder: light is 1 (on) or 0 (off), light.sleep is "on" (kept on
 * during sleep, code 2) or "off" (switched off on sleep, code 3). When the file light.fault
 * exists the lamp refuses every call (returns false), as a broken lamp would. */
#include "device.h"

int flash_light_power_control(int s)
{
    char *fault = dev_read("light.fault");
    if (fault) { free(fault); return 0; }
    switch (s) {
    case 0: return dev_puts("light", "0");
    case 1: return dev_puts("light", "1");
    case 2: return dev_puts("light.sleep", "on");
    case 3: return dev_puts("light.sleep", "off");
    }
    return 0;
}
