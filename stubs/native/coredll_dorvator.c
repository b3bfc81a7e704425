/* coredll.dll stand-in, the calls of the DorvaTor programs (ParkingSystemUI, DorvaTor.ControlLib.Test).
 * Not the device: the battery level is read from the tester's folder (file battery: the percent,
 * 100 when there is no such file); the shell's taskbar "HHTaskBar" is a window whose state
 * (shown/hidden) is written to the file taskbar there. */
#include "device.h"

#define TASKBAR 1

/* FindWindow as the code declares it (window name, class); the taskbar is found by either */
int FindWindow(const char *name, const char *cls)
{
    if ((name && !strcmp(name, "HHTaskBar")) || (cls && !strcmp(cls, "HHTaskBar"))) return TASKBAR;
    return 0;
}

int ShowWindow(int hwnd, int cmd)
{
    if (hwnd != TASKBAR) return 0;
    dev_puts("taskbar", cmd ? "shown" : "hidden");
    return 1;
}

/* SYSTEM_POWER_STATUS_EX2: ACLineStatus, BatteryFlag, BatteryLifePercent, ... */
unsigned int GetSystemPowerStatusEx2(unsigned char *status, unsigned int len, int update)
{
    char *s = dev_read("battery");
    int level = s ? atoi(s) : 100;
    (void)update;
    free(s);
    if (!status || len < 3) return 0;
    memset(status, 0, len);
    status[0] = 0;                                              /* AC offline */
    status[1] = level > 66 ? 1 : level > 33 ? 2 : 4;            /* high, low, critical */
    status[2] = (unsigned char)level;
    return len;
}
