/* DeviceAPI.dll's USB function calls (part of libDeviceAPI.so). Not the device: the USB mode is
 * the number in the file usb in the tester's folder (1 storage card as U disk, 2 flash disk as
 * U disk, 3 ActiveSync; missing: 3, a CE device's default); the switch calls write it. */
#include "device.h"

int usb_device_get_current_mode(void)
{
    char *s = dev_read("usb"); int mode = s ? atoi(s) : 3;
    free(s);
    return mode;
}

int usb_device_storage_card_as_udisk(void) { return dev_puts("usb", "1"); }

int usb_device_flash_as_udisk(void) { return dev_puts("usb", "2"); }

int usb_device_set_as_activeSync(void) { return dev_puts("usb", "3"); }
