/* Stand-in for DeviceAPI.dll's camera flash (Camera_Led_Ctrl). Not the LED: its state is written
 * to camera/led in the tester's folder (1 on, 0 off) and logged to camera/log ("led on"/"led off"). */
#include "device.h"

int Camera_Led_Ctrl(int on)
{
    char p[1024];
    dev_path(p, sizeof p, "camera");
    mkdir(p, 0777);
    dev_puts("camera/led", on ? "1" : "0");
    dev_log("camera/log", on ? "led on" : "led off");
    return 1;
}
