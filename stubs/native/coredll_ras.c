/* coredll.dll stand-in, Remote Access (RAS) dial-up connections of the modem dial tool. Not the
 * device: a connection is a line "handle name" in the tester's folder file ras/connections, so it
 * stays up after the program ends, as on the device. RasDial succeeds when the entry is in the
 * phone book (HKCU\Comm\RasBook\<name>, Mono's registry under $HOME/.mono/registry) and the modem
 * is on with a SIM and registered (see DeviceAPI_modem.c); else it answers a RAS error. A file
 * ras/fail holding an error number makes every dial fail with it. Each dial is logged to ras/dialed
 * as "name,user,password". */
#include "device.h"
#include <ctype.h>

#define ERROR_INVALID_HANDLE 6
#define ERROR_BUFFER_TOO_SMALL 603
#define ERROR_CANNOT_FIND_PHONEBOOK_ENTRY 623
#define ERROR_NO_CARRIER 679

/* RASCONN as the code declares it (CharSet.Unicode, a 21-char name); Mono's marshaller reads the
 * code's char[] name field one byte a char, so the name is written so */
typedef struct { unsigned int size; void *handle; unsigned char name[42]; } RASCONN;

static void narrow16(const unsigned short *w, int max, char *out)
{
    int i;
    for (i = 0; i < max - 1 && w[i]; i++) out[i] = (char)(w[i] < 128 ? w[i] : '?');
    out[i] = 0;
}

static char *state(const char *name)
{
    char *s = dev_read(name), *e;
    if (!s) return NULL;
    for (e = s; *e && *e != '\r' && *e != '\n'; e++) ;
    *e = 0;
    return s;
}

static int in_phonebook(const char *name)
{
    char p[1024], low[64]; struct stat st; int i;
    const char *home = getenv("HOME");
    for (i = 0; name[i] && i < 63; i++) low[i] = (char)tolower((unsigned char)name[i]);
    low[i] = 0;
    snprintf(p, sizeof p, "%s/.mono/registry/CurrentUser/comm/rasbook/%s", home ? home : ".", low);
    return stat(p, &st) == 0;
}

static int modem_online(void)
{
    char *power = state("modem/power"), *sim = state("modem/sim"), *creg = state("modem/creg");
    int ok = power && power[0] == '1' && sim && creg && (creg[0] == '1' || creg[0] == '5');
    free(power); free(sim); free(creg);
    return ok;
}

/* lines "handle name"; returns the count, fills up to max */
static int connections(long *handles, char names[][32], int max)
{
    char *s = dev_read("ras/connections"), *line, *save = NULL; int n = 0;
    if (!s) return 0;
    for (line = strtok_r(s, "\n", &save); line && n < max; line = strtok_r(NULL, "\n", &save))
        if (sscanf(line, "%ld %31s", &handles[n], names[n]) == 2) n++;
    free(s);
    return n;
}

static void save(long *handles, char names[][32], int n)
{
    char buf[4096] = "", line[64]; int i;
    for (i = 0; i < n; i++) { snprintf(line, sizeof line, "%ld %s\n", handles[i], names[i]); strncat(buf, line, sizeof buf - strlen(buf) - 1); }
    dev_puts("ras/connections", buf);
}

unsigned int RasDial(void *ext, void *phonebook, const unsigned char *params, unsigned int notifierType, void *notifier, void **conn)
{
    char name[32], user[128], pass[128], log[320], d[1024], names[16][32]; long handles[16]; int n, i; long h = 0x100;
    char *fail;
    (void)ext; (void)phonebook; (void)notifierType; (void)notifier;
    narrow16((const unsigned short *)(params + 4), 21, name);
    narrow16((const unsigned short *)(params + 402), 64, user);
    narrow16((const unsigned short *)(params + 916), 64, pass);
    dev_path(d, sizeof d, "ras"); mkdir(d, 0777);
    snprintf(log, sizeof log, "%s,%s,%s", name, user, pass);
    dev_log("ras/dialed", log);
    if ((fail = state("ras/fail"))) { unsigned int e = (unsigned int)atoi(fail); free(fail); return e; }
    if (!in_phonebook(name)) return ERROR_CANNOT_FIND_PHONEBOOK_ENTRY;
    if (!modem_online()) return ERROR_NO_CARRIER;
    n = connections(handles, names, 15);
    for (i = 0; i < n; i++) if (handles[i] >= h) h = handles[i] + 1;
    handles[n] = h;
    snprintf(names[n], 32, "%s", name);
    save(handles, names, n + 1);
    if (conn) *conn = (void *)h;
    return 0;
}

unsigned int RasHangUp(void *conn)
{
    char names[16][32]; long handles[16]; int n = connections(handles, names, 16), i, j;
    for (i = 0; i < n; i++)
        if (handles[i] == (long)conn) {
            for (j = i; j < n - 1; j++) { handles[j] = handles[j + 1]; memcpy(names[j], names[j + 1], 32); }
            save(handles, names, n - 1);
            return 0;
        }
    return ERROR_INVALID_HANDLE;
}

unsigned int RasEnumConnections(RASCONN *conns, unsigned int *cb, unsigned int *count)
{
    char names[16][32]; long handles[16]; int n = connections(handles, names, 16), i, j;
    unsigned int size = sizeof(RASCONN);
    *count = (unsigned int)n;
    if (*cb < size * n) { *cb = size * n; return ERROR_BUFFER_TOO_SMALL; }
    for (i = 0; i < n; i++) {
        memset(&conns[i], 0, size);
        conns[i].size = size;
        conns[i].handle = (void *)handles[i];
        for (j = 0; j < 20 && names[i][j]; j++) conns[i].name[j] = (unsigned char)names[i][j];
    }
    *cb = size * n;
    return 0;
}
