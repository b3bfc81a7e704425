/* Stand-in for the handheld's WIFIDll.dll, built as libWIFIDll.so. Not the device's radio:
 * AddConnSSID logs each connect request as the line "ssid,adhoc,mode,privacy,key" to wifi/AddConnSSID
 * in the tester's folder ($DEVICE_DIR, see device.h). A network in range (a line "name,dB" or
 * "name,dB,key" of wifi/nearby) asked for with its key (any key when the line names none) connects:
 * the address the access point gives, WIFI_ADDRESS, is put first in wifi/ip.
 * The device's network addresses: when the program is started with LD_PRELOAD=<out>/libWIFIDll.so
 * and the file wifi/ip exists, the program sees the addresses listed there (one IPv4 a line, on the
 * WLAN adapters wlan0, wlan1, ...) in place of this machine's interfaces (SIOCGIFCONF/SIOCGIFFLAGS,
 * which Mono's Dns uses for this machine's own name); "127.0.0.1" alone is a device without network.
 * Without that file or without the preload, the program sees this machine's interfaces. */
#define _GNU_SOURCE
#include "device.h"
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <net/if.h>
#include <netinet/in.h>
#include <arpa/inet.h>

#define WIFI_ADDRESS "192.168.1.100"

void AddConnSSID(const char *ssid, int adhoc, int mode, int privacy, const char *key)
{
    char line[1024], d[1024];
    dev_path(d, sizeof d, "wifi");
    mkdir(d, 0777);
    snprintf(line, sizeof line, "%s,%d,%d,%d,%s", ssid ? ssid : "", adhoc, mode, privacy, key ? key : "");
    dev_log("wifi/AddConnSSID", line);
    char *near = dev_read("wifi/nearby"), *ap, *save = NULL;
    for (ap = near ? strtok_r(near, "\r\n", &save) : NULL; ap; ap = strtok_r(NULL, "\r\n", &save)) {
        char *db = strchr(ap, ','), *k = db ? strchr(db + 1, ',') : NULL;
        if (db) *db = 0;
        if (strcmp(ap, ssid ? ssid : "") == 0 && (!k || strcmp(k + 1, key ? key : "") == 0)) {
            char *ip = dev_read("wifi/ip");
            if (!ip || strncmp(ip, WIFI_ADDRESS "\n", strlen(WIFI_ADDRESS) + 1) != 0) {
                snprintf(line, sizeof line, "%s\n%s", WIFI_ADDRESS, ip ? ip : "");
                dev_puts("wifi/ip", line);
            }
            free(ip);
            break;
        }
    }
    free(near);
}

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap; void *arg; char *s;
    va_start(ap, req); arg = va_arg(ap, void *); va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    if ((req == SIOCGIFCONF || req == SIOCGIFFLAGS) && (s = dev_read("wifi/ip"))) {
        if (req == SIOCGIFCONF) {
            struct ifconf *ifc = arg; int n = 0, max = ifc->ifc_len / (int)sizeof(struct ifreq);
            char *line = strtok(s, "\r\n");
            for (; line && n < max; line = strtok(NULL, "\r\n")) {
                struct ifreq *r = &ifc->ifc_req[n];
                struct sockaddr_in *a = (struct sockaddr_in *)&r->ifr_addr;
                memset(r, 0, sizeof *r);
                snprintf(r->ifr_name, IFNAMSIZ, "wlan%d", n);
                a->sin_family = AF_INET;
                if (inet_pton(AF_INET, line, &a->sin_addr) == 1) n++;
            }
            ifc->ifc_len = n * (int)sizeof(struct ifreq);
        } else
            ((struct ifreq *)arg)->ifr_flags = IFF_UP | IFF_RUNNING | IFF_BROADCAST;
        free(s);
        return 0;
    }
    return real(fd, req, arg);
}
