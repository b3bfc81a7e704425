/* DeviceAPI.dll's WLAN calls (part of libDeviceAPI.so). Not the device: the WLAN driver's state is
 * the file wifi/driver in the tester's folder ("1" loaded, "0" or missing not loaded; WifiOn and
 * WifiOff write it), and the signal that WifiGet_signal reports is the number in wifi/signal
 * (0 when missing). */
#include "device.h"

static void wifi_dir(void) { char d[1024]; dev_path(d, sizeof d, "wifi"); mkdir(d, 0777); }

int WifiDriver_whether_loaded(void)
{
    char *s = dev_read("wifi/driver"); int on = s && s[0] == '1';
    free(s);
    return on;
}

int WifiOn(void) { wifi_dir(); return dev_puts("wifi/driver", "1"); }

int WifiOff(void) { wifi_dir(); return dev_puts("wifi/driver", "0"); }

int WifiGet_signal(void)
{
    char *s = dev_read("wifi/signal"); int n = s ? atoi(s) : 0;
    free(s);
    return n;
}
