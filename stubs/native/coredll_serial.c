/* The modem lines of a serial port (part of libcoredll.so, the CE system DLL that holds the serial
 * driver). Not the device: a pseudo-terminal on this machine stands in for the COM port, and a pty
 * has no modem lines, so Mono's SerialPort.Open, which always sets DTR and RTS, fails on it
 * ("Inappropriate ioctl for device"). When this library is loaded into a Mono process it routes
 * Mono's set_signal (MonoPosixHelper) here: on a real port it does what Mono's does; on a pty it
 * keeps the line's state in the tester's folder (serial/DTR, serial/RTS: "1" or "0"). */
#define _GNU_SOURCE
#include "device.h"
#include <dlfcn.h>
#include <errno.h>
#include <sys/ioctl.h>

/* Mono's SerialSignal values */
#define SIGNAL_DTR 8
#define SIGNAL_RTS 16

int pty_set_signal(int fd, int signal, int value)
{
    int lines, bit = signal == SIGNAL_DTR ? TIOCM_DTR : signal == SIGNAL_RTS ? TIOCM_RTS : signal == 2 ? TIOCM_CTS : signal == 4 ? TIOCM_DSR : TIOCM_CD;
    if (ioctl(fd, TIOCMGET, &lines) == -1) {
        char d[1024];
        if (errno != ENOTTY) return -1;
        dev_path(d, sizeof d, "serial"); mkdir(d, 0777);
        dev_puts(signal == SIGNAL_DTR ? "serial/DTR" : signal == SIGNAL_RTS ? "serial/RTS" : "serial/other", value ? "1" : "0");
        return 1;
    }
    if (((lines & bit) != 0) == (value != 0)) return 1;
    lines = value ? (lines | bit) : (lines & ~bit);
    return ioctl(fd, TIOCMSET, &lines) == -1 ? -1 : 1;
}

__attribute__((constructor)) static void route_set_signal(void)
{
    void (*insert)(void *, const char *, const char *, const char *, const char *) =
        (void (*)(void *, const char *, const char *, const char *, const char *))dlsym(RTLD_DEFAULT, "mono_dllmap_insert");
    Dl_info self;
    if (!insert || !dladdr((void *)pty_set_signal, &self)) return;
    /* the later entry is looked at first: MonoPosixHelper stays itself except for set_signal */
    insert(NULL, "MonoPosixHelper", "set_signal", self.dli_fname, "pty_set_signal");
    insert(NULL, "MonoPosixHelper", NULL, "libMonoPosixHelper.so", NULL);
}
