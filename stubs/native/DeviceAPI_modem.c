/* DeviceAPI.dll stand-in, the GPRS/CDMA/3G modem (power and its AT command port). Not the device:
 * the modem answers AT commands as a modem would, with echo, from the state in the tester's folder:
 *   modem/sim    the SIM state the modem reports to AT+CPIN? (e.g. READY); no file: no SIM card
 *   modem/creg   the registration status of AT+CREG? (1 home, 5 roaming, 0/2/3 not registered;
 *                no file: 0)
 *   modem/cell   the cell as "LAC,cell id" in hex, given with the status after AT+CREG=2
 *   modem/csq    the signal of AT+CSQ (0-31, 99 unknown; no file: 20)
 *   modem/imei   the IMEI (AT+GSN, AT+CGSN; no file: 356938035643809), modem/imsi (AT+CIMI)
 *   modem/reply/<command as sent, e.g. AT+CBAND?>   the answer to any other command
 * It writes modem/power (1 on, 0 off; GPRS and CDMA power are the one modem), modem/serial
 * (open/closed) and logs each command sent to modem/sent. A powered-off modem or a closed port
 * answers nothing; commands it does not know answer ERROR. */
#include "device.h"
#include <pthread.h>

static pthread_mutex_t port = PTHREAD_MUTEX_INITIALIZER;

static char pending[8192];
static int pending_len;
static int serial_open;
static int creg_n;                                  /* AT+CREG=n: 2 adds the cell to AT+CREG? */

static int powered(void)
{
    char *s = dev_read("modem/power"); int on = s && s[0] == '1';
    free(s);
    return on;
}

static void set_power(int on)
{
    char d[1024];
    dev_path(d, sizeof d, "modem"); mkdir(d, 0777);
    dev_puts("modem/power", on ? "1" : "0");
}

/* first line of a state file, or NULL */
static char *state(const char *name)
{
    char *s = dev_read(name), *e;
    if (!s) return NULL;
    for (e = s; *e && *e != '\r' && *e != '\n'; e++) ;
    *e = 0;
    return s;
}

static void answer(const char *text)
{
    int n = (int)strlen(text);
    if (pending_len + n >= (int)sizeof pending) return;
    memcpy(pending + pending_len, text, n);
    pending_len += n;
}

static void reply_value(const char *file, const char *deflt, const char *prefix)
{
    char *v = state(file), buf[512];
    snprintf(buf, sizeof buf, "\r\n%s%s\r\n\r\nOK\r\n", prefix, v ? v : deflt);
    answer(buf);
    free(v);
}

static void command(const char *cmd)
{
    char up[256], buf[512], *sim; int i;
    for (i = 0; cmd[i] && i < 255; i++) up[i] = (char)toupper((unsigned char)cmd[i]);
    up[i] = 0;
    dev_log("modem/sent", cmd);
    answer(cmd); answer("\r");                      /* echo */
    sim = state("modem/sim");
    snprintf(buf, sizeof buf, "modem/reply/%s", cmd);
    {
        char *own = dev_read(buf);
        if (own) { answer("\r\n"); answer(own); answer("\r\n"); free(own); free(sim); return; }
    }
    if (!strcmp(up, "AT") || !strncmp(up, "ATE", 3) || !strncmp(up, "AT&", 3))
        answer("\r\nOK\r\n");
    else if (!strcmp(up, "AT+CPIN?")) {
        if (sim) { snprintf(buf, sizeof buf, "\r\n+CPIN: %s\r\n\r\nOK\r\n", sim); answer(buf); }
        else answer("\r\n+CME ERROR: 10\r\n");
    }
    else if (!strcmp(up, "AT+CIMI")) {
        if (sim) reply_value("modem/imsi", "460001234567890", "");
        else answer("\r\n+CME ERROR: 10\r\n");
    }
    else if (!strncmp(up, "AT+CREG=", 8)) {
        creg_n = atoi(up + 8);
        answer("\r\nOK\r\n");
    }
    else if (!strcmp(up, "AT+CREG?")) {
        char *st = state("modem/creg"), *cell = creg_n == 2 ? state("modem/cell") : NULL;
        snprintf(buf, sizeof buf, "\r\n+CREG: %d,%s%s%s\r\n\r\nOK\r\n", creg_n, sim && st ? st : "0",
                 cell ? "," : "", cell ? cell : "");
        answer(buf);
        free(st); free(cell);
    }
    else if (!strcmp(up, "AT+CSQ")) {
        char *q = state("modem/csq");
        snprintf(buf, sizeof buf, "\r\n+CSQ: %s,99\r\n\r\nOK\r\n", q ? q : "20");
        answer(buf);
        free(q);
    }
    else if (!strcmp(up, "AT+GSN") || !strcmp(up, "AT+CGSN"))
        reply_value("modem/imei", "356938035643809", "");
    else if (!strcmp(up, "AT+CGMR") || !strcmp(up, "AT+GMR"))
        answer("\r\nModem stand-in 1.0\r\n\r\nOK\r\n");
    else if (!strcmp(up, "AT+GSV"))
        answer("\r\nStand-in\r\nModem\r\nRevision: 1.0\r\n\r\nOK\r\n");
    else if (!strncmp(up, "ATD", 3)) {
        char *st = state("modem/creg");
        answer(sim && st && (st[0] == '1' || st[0] == '5') ? "\r\nCONNECT\r\n" : "\r\nNO CARRIER\r\n");
        free(st);
    }
    else if (!strcmp(up, "ATH"))
        answer("\r\nOK\r\n");
    else
        answer("\r\nERROR\r\n");
    free(sim);
}

int GPRSPowerOn(void) { set_power(1); return 1; }
int GPRSPowerOff(void) { set_power(0); pending_len = 0; return 1; }
int GPRSReset(void) { dev_log("modem/sent", "(reset)"); pending_len = 0; return 1; }
int GPRS_judge_modem_status(void) { return powered(); }
int CDMA_power_on(void) { return GPRSPowerOn(); }
int CDMA_power_off(void) { return GPRSPowerOff(); }
int CDMA_reset(void) { return GPRSReset(); }
int CDMA_judge_modem_status(void) { return powered(); }
int CDMA_online_data_to_command_status(void) { return 1; }

int GPRS_open_serial(void)
{
    char d[1024];
    dev_path(d, sizeof d, "modem"); mkdir(d, 0777);
    serial_open = 1;
    pending_len = 0;
    dev_puts("modem/serial", "open");
    return 1;
}

int GPRS_close_serial(void)
{
    serial_open = 0;
    pending_len = 0;
    dev_puts("modem/serial", "closed");
    return 1;
}

/* commands end with \r; each complete one is answered */
int GPRS_send_data(const unsigned char *data, int len)
{
    static char line[256]; static int n;
    int i;
    if (!serial_open || !data) return 0;
    if (!powered()) return len;
    pthread_mutex_lock(&port);
    for (i = 0; i < len; i++) {
        char c = (char)data[i];
        if (c == '\r' || c == '\n') {
            line[n] = 0;
            if (n) command(line);
            n = 0;
        }
        else if (n < (int)sizeof line - 1) line[n++] = c;
    }
    pthread_mutex_unlock(&port);
    return len;
}

int GPRS_receive_data(unsigned char *data, int len)
{
    int n;
    if (!serial_open || !data || len <= 0) return 0;
    pthread_mutex_lock(&port);
    n = pending_len < len ? pending_len : len;
    memcpy(data, pending, n);
    memmove(pending, pending + n, pending_len - n);
    pending_len -= n;
    pthread_mutex_unlock(&port);
    return n;
}
