/* DeviceAPI stand-in, 14443A reader (not the reader): the card in the field is the folder 14443a/
 * of the tester's folder ($DEVICE_DIR, see device.h). No file 14443a/request: no card.
 *   request  hex answer to a request: ATQA (2 bytes), UID length, UID, SAK
 *            (e.g. 0400 04 DEADBEEF 08 = S50, 0200 04 ... 18 = S70, 4400 07 ... 00 = Ultralight,
 *            4403 07 ... 20 = DESFire)
 *   ats      answer to RATS (CPU cards); <APDU hex>: reply to that APDU with its status word
 *            (unknown APDUs answer 6D00; sent APDUs are logged to 14443a/sent)
 *   blocks   Mifare Classic memory, one 16-byte block a line in hex (line N = block N); a missing
 *            line is a blank block (zeros; sector trailers FFFFFFFFFFFF FF078069 FFFFFFFFFFFF, so
 *            keys A and B are 12 F). 64 blocks, 256 for an S70. Authentication compares key A or
 *            B with the sector trailer; writes are kept in the file.
 *   pages    Ultralight memory, one 4-byte page a line (16 pages; pages 0-1 hold the UID and
 *            cannot be written).
 *   desfire  DESFire card, kept as written (see df_load); missing: a blank card whose PICC master
 *            key is 16 zero bytes with key settings 0F.
 *   cipher   the cipher last chosen (DES or AES).
 * The reader's hardware version is the text of rf_version (default "RF14443A_V15/stand-in"). */
#include "device.h"

static int reply(unsigned char *buf, const unsigned char *data, int n)
{
    buf[0] = (unsigned char)n;
    memcpy(buf + 1, data, n);
    return 0;
}

static int rf_open;
static unsigned char req[64];
static int req_len;

/* The card in the field: its request answer in req; 0 when there is none. */
static int card(void)
{
    if (!rf_open) return 0;
    req_len = dev_read_hex("14443a/request", req, sizeof req);
    return req_len >= 4;
}

static int uid_len(void) { return req[2] < req_len - 3 ? req[2] : req_len - 3; }
static int sak(void) { return req_len > 3 + req[2] ? req[3 + req[2]] : 0; }
static int is_ultralight(void) { return req[0] == 0x44 && req[1] == 0x00 && sak() == 0; }

int RF_ISO14443A_init(void) { rf_open = 1; return 1; }
int RF_ISO14443A_free(void) { rf_open = 0; return 1; }
int RF_ModeSwitch(int mode) { (void)mode; return rf_open; }

int RF_ISO14443A_request_Ex(int mode, unsigned char *buf)
{
    (void)mode;
    if (!rf_open || (req_len = dev_read_hex("14443a/request", req, sizeof req)) < 0) return 1;
    return reply(buf, req, req_len);
}

int HardwareVersion_Ex(unsigned char *buf)
{
    char *v = dev_read("rf_version");
    const char *s = v ? v : "RF14443A_V15/stand-in";
    int n = (int)strlen(s);
    if (n > 250) n = 250;
    reply(buf, (const unsigned char *)s, n);
    free(v);
    return 0;
}

/* ---- CPU cards ---- */

int RF_ISO14443A_cpu_rats(unsigned char *buf)
{
    unsigned char d[256]; int n;
    if (!rf_open || (n = dev_read_hex("14443a/ats", d, sizeof d)) < 0) return 1;
    return reply(buf, d, n);
}

int RF_ISO14443A_cpu_command(unsigned char *cos, int len, unsigned char *buf)
{
    unsigned char d[256]; int n;
    if (!rf_open || dev_read_hex("14443a/ats", d, sizeof d) < 0) return 1;
    n = card_apdu("14443a", cos, len, d, 255);
    return reply(buf, d, n);
}

/* As cpu_command, with a two-byte length (high byte first) before the reply. */
int RF_ISO14443A_cpu_command_Ex(unsigned char *cos, int len, unsigned char *buf)
{
    unsigned char d[1024]; int n;
    if (!rf_open || dev_read_hex("14443a/ats", d, sizeof d) < 0) return 1;
    n = card_apdu("14443a", cos, len, d, sizeof d);
    buf[0] = (unsigned char)(n >> 8);
    buf[1] = (unsigned char)n;
    memcpy(buf + 2, d, n);
    return 0;
}

/* ---- Mifare Classic and Ultralight memory ---- */

static unsigned char mem[256][16];
static int mem_count, mem_width, auth_sector = -1;

static int is_trailer(int b) { return b < 128 ? b % 4 == 3 : (b - 128) % 16 == 15; }
static int sector_of(int b) { return b < 128 ? b / 4 : 32 + (b - 128) / 16; }
static int trailer_of(int s) { return s < 32 ? s * 4 + 3 : 128 + (s - 32) * 16 + 15; }

static const char *mem_file(void) { return is_ultralight() ? "14443a/pages" : "14443a/blocks"; }

static void mem_load(void)
{
    static const unsigned char trailer[16] = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x07,
                                               0x80, 0x69, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
    unsigned char *u = req + 3, d[16];
    char *s, *line, *nl;
    int i, ul = is_ultralight(), n = uid_len();
    mem_width = ul ? 4 : 16;
    mem_count = ul ? 16 : ((sak() & 0x18) == 0x18 || (req[0] == 0x02 && req[1] == 0x00)) ? 256 : 64;
    memset(mem, 0, sizeof mem);
    if (ul && n >= 7) {
        mem[0][0] = u[0]; mem[0][1] = u[1]; mem[0][2] = u[2]; mem[0][3] = 0x88 ^ u[0] ^ u[1] ^ u[2];
        memcpy(mem[1], u + 3, 4);
        mem[2][0] = u[3] ^ u[4] ^ u[5] ^ u[6];
    } else if (!ul) {
        for (i = 0; i < mem_count; i++)
            if (is_trailer(i)) memcpy(mem[i], trailer, 16);
        memcpy(mem[0], u, n > 16 ? 16 : n);
    }
    if (!(s = dev_read(mem_file()))) return;
    for (i = 0, line = s; line && i < mem_count; i++, line = nl ? nl + 1 : NULL) {
        if ((nl = strchr(line, '\n'))) *nl = 0;
        if (hex_to_bytes(line, d, mem_width) == mem_width) memcpy(mem[i], d, mem_width);
    }
    free(s);
}

static void mem_save(void)
{
    char p[1024], hex[40]; FILE *f; int i;
    dev_path(p, sizeof p, mem_file());
    if (!(f = fopen(p, "w"))) return;
    for (i = 0; i < mem_count; i++) {
        bytes_to_hex(mem[i], mem_width, hex);
        fprintf(f, "%s\n", hex);
    }
    fclose(f);
}

/* Key A (mode 0) or key B (mode 1) of the sector against its trailer. */
int RF_ISO14443A_authentication_Ex(int mode, int sector, int block, unsigned char *key, int len)
{
    (void)block;
    auth_sector = -1;
    if (!card() || is_ultralight() || len < 6 || (mode != 0 && mode != 1)) return 1;
    mem_load();
    if (sector < 0 || trailer_of(sector) >= mem_count) return 1;
    if (memcmp(mem[trailer_of(sector)] + (mode ? 10 : 0), key, 6)) return 1;
    auth_sector = sector;
    return 0;
}

/* Mifare: 16 bytes of an authenticated block (key A reads as zeros); Ultralight: pages N..N+3. */
int RF_ISO14443A_read(int block, unsigned char *buf)
{
    unsigned char d[16]; int i;
    if (!card() || block < 0) return 1;
    mem_load();
    if (block >= mem_count) return 1;
    if (mem_width == 4) {
        for (i = 0; i < 4; i++) memcpy(d + 4 * i, mem[(block + i) % mem_count], 4);
        return reply(buf, d, 16);
    }
    if (sector_of(block) != auth_sector) return 1;
    memcpy(d, mem[block], 16);
    if (is_trailer(block)) memset(d, 0, 6);
    return reply(buf, d, 16);
}

int RF_ISO14443A_write(int block, unsigned char *data, int len)
{
    if (!card() || is_ultralight() || block <= 0 || len < 16) return 1;
    mem_load();
    if (block >= mem_count || sector_of(block) != auth_sector) return 1;
    memcpy(mem[block], data, 16);
    mem_save();
    return 0;
}

int RF_ISO14443A_ul_write(int page, unsigned char *data, int len)
{
    if (!card() || !is_ultralight() || page < 2 || page > 15 || len < 4) return 1;
    mem_load();
    memcpy(mem[page], data, 4);
    mem_save();
    return 0;
}

/* ---- DESFire: applications (000000 is the PICC itself) with keys and files ----
 * The file 14443a/desfire has one line per application and one per file:
 *   A <AID> <key settings> <number of keys> <key 0> <key 1> ...     (keys: 16 bytes in hex)
 *   S <AID> <file no> <comm> <rights> <size> <data in hex>          (standard data file)
 *   V <AID> <file no> <comm> <rights> <lower> <upper> <value>       (value file)
 * AID, file no, comm and rights (2 bytes: RW<<4|change, R<<4|W) in hex; numbers in decimal.
 * Session: the selected application (the PICC after RATS) and the key authenticated with (reset
 * by select and RATS). */

#define DF_APPS 21      /* the PICC and 20 applications (what the screens' buffers hold) */
#define DF_FILES 32
#define DF_MAXSIZE 8192

typedef struct {
    unsigned char no, type, comm, rights[2];
    int size, min, max, value;
    unsigned char *data;
} df_file;

typedef struct {
    unsigned char aid[3], settings, nkeys, keys[14][16];
    int nfiles;
    df_file files[DF_FILES];
} df_app;

static df_app apps[DF_APPS];
static int napps, df_auth = -1, df_selected;
static unsigned char df_sel[3];

static df_app *df_find(const unsigned char *aid)
{
    int i;
    for (i = 0; i < napps; i++)
        if (!memcmp(apps[i].aid, aid, 3)) return &apps[i];
    return NULL;
}

static df_file *df_findfile(df_app *a, int no)
{
    int i;
    for (i = 0; a && i < a->nfiles; i++)
        if (a->files[i].no == no) return &a->files[i];
    return NULL;
}

static void df_clear(void)
{
    int i, j;
    for (i = 0; i < napps; i++)
        for (j = 0; j < apps[i].nfiles; j++) free(apps[i].files[j].data);
    memset(apps, 0, sizeof apps);
    napps = 0;
}

static int tok_hex(unsigned char *out, int n)
{
    char *t = strtok(NULL, " \t\r");
    return t && hex_to_bytes(t, out, n) == n;
}

static int tok_int(int *v)
{
    char *t = strtok(NULL, " \t\r");
    if (!t) return 0;
    *v = atoi(t);
    return 1;
}

/* Loads the card; 0 when there is no card in the field. */
static int df_load(void)
{
    char *s, *line, *nl, *t; unsigned char aid[3], no; int i, n; df_app *a; df_file *f;
    if (!card()) return 0;
    df_clear();
    s = dev_read("14443a/desfire");
    for (line = s; line; line = nl ? nl + 1 : NULL) {
        if ((nl = strchr(line, '\n'))) *nl = 0;
        if (!(t = strtok(line, " \t\r")) || !tok_hex(aid, 3)) continue;
        if (*t == 'A' && napps < DF_APPS) {
            a = &apps[napps];
            memcpy(a->aid, aid, 3);
            if (!tok_hex(&a->settings, 1) || !tok_int(&n)) continue;
            a->nkeys = (unsigned char)(n < 1 ? 1 : n > 14 ? 14 : n);
            for (i = 0; i < a->nkeys; i++) tok_hex(a->keys[i], 16);
            napps++;
        } else if ((*t == 'S' || *t == 'V') && (a = df_find(aid)) && a->nfiles < DF_FILES) {
            f = &a->files[a->nfiles];
            memset(f, 0, sizeof *f);
            if (!tok_hex(&no, 1) || !tok_hex(&f->comm, 1) || !tok_hex(f->rights, 2)) continue;
            f->no = no;
            if (*t == 'S') {
                if (!tok_int(&f->size) || f->size < 1 || f->size > DF_MAXSIZE) continue;
                f->data = calloc(f->size, 1);
                if ((t = strtok(NULL, " \t\r"))) hex_to_bytes(t, f->data, f->size);
            } else {
                f->type = 2;
                if (!tok_int(&f->min) || !tok_int(&f->max) || !tok_int(&f->value)) continue;
            }
            a->nfiles++;
        }
    }
    free(s);
    if (!df_find((const unsigned char *)"\0\0\0")) {   /* a blank card: the PICC only */
        if (napps == DF_APPS) napps--;
        memmove(&apps[1], &apps[0], napps * sizeof apps[0]);
        memset(&apps[0], 0, sizeof apps[0]);
        apps[0].settings = 0x0F;
        apps[0].nkeys = 1;
        napps++;
    }
    return 1;
}

static void df_save(void)
{
    char p[1024], hex[2 * DF_MAXSIZE + 1]; FILE *f; int i, j; df_app *a; df_file *d;
    dev_path(p, sizeof p, "14443a/desfire");
    if (!(f = fopen(p, "w"))) return;
    for (i = 0; i < napps; i++) {
        a = &apps[i];
        fprintf(f, "A %02X%02X%02X %02X %d", a->aid[0], a->aid[1], a->aid[2], a->settings, a->nkeys);
        for (j = 0; j < a->nkeys; j++) { bytes_to_hex(a->keys[j], 16, hex); fprintf(f, " %s", hex); }
        fprintf(f, "\n");
    }
    for (i = 0; i < napps; i++)
        for (j = 0; j < apps[i].nfiles; j++) {
            a = &apps[i]; d = &a->files[j];
            fprintf(f, "%c %02X%02X%02X %02X %02X %02X%02X ", d->type ? 'V' : 'S',
                    a->aid[0], a->aid[1], a->aid[2], d->no, d->comm, d->rights[0], d->rights[1]);
            if (d->type) fprintf(f, "%d %d %d\n", d->min, d->max, d->value);
            else { bytes_to_hex(d->data, d->size, hex); fprintf(f, "%d %s\n", d->size, hex); }
        }
    fclose(f);
}

/* The selected application, after loading the card; NULL when none. */
static df_app *df_app_sel(void)
{
    if (!df_load() || !df_selected) return NULL;
    return df_find(df_sel);
}

static int df_is_picc(df_app *a) { return !a->aid[0] && !a->aid[1] && !a->aid[2]; }

/* Access right nibble: E free, F never, else the key authenticated with. */
static int df_may(int key) { return key == 0xE || (key != 0xF && key == df_auth); }

/* Listing and settings: free with key settings bit 1, else after the master key. */
static int df_may_list(df_app *a) { return (a->settings & 2) || df_auth == 0; }

/* Creating and deleting: free with key settings bit 2, else after the master key. */
static int df_may_create(df_app *a) { return (a->settings & 4) || df_auth == 0; }

int RF_ISO14443A_DESFIRE_RatPss(void)
{
    if (!card()) return 1;
    memset(df_sel, 0, 3);   /* the PICC level is selected after RATS */
    df_selected = 1;
    df_auth = -1;
    return 0;
}

int RF_ISO14443A_DESFIRE_Cpysel(unsigned char type)
{
    dev_puts("14443a/cipher", type == 1 ? "AES" : "DES");
    return 0;
}

int RF_ISO14443A_DESFIRE_SelApp(unsigned char *aid)
{
    df_auth = -1;
    df_selected = 0;
    if (!df_load() || !df_find(aid)) return 1;
    memcpy(df_sel, aid, 3);
    df_selected = 1;
    return 0;
}

int RF_ISO14443A_DESFIRE_Auth(int keyNo, unsigned char *key, int len)
{
    df_app *a = df_app_sel();
    unsigned char k[16] = { 0 };
    df_auth = -1;
    if (!a || keyNo < 0 || keyNo >= a->nkeys || len < 1) return 1;
    memcpy(k, key, len > 16 ? 16 : len);
    if (memcmp(a->keys[keyNo], k, 16)) return 1;
    df_auth = keyNo;
    return 0;
}

/* Key 0 after the master key if settings bit 0 allows; other keys after the key that the change
 * key nibble names (0: master key, E: the key itself, F: none). */
int RF_ISO14443A_DESFIRE_ChangeKey(int keyNo, unsigned char *key, int len)
{
    df_app *a = df_app_sel();
    int chg;
    if (!a || df_auth < 0 || keyNo < 0 || keyNo >= a->nkeys || len < 1) return 1;
    chg = a->settings >> 4;
    if (keyNo == 0 || df_is_picc(a)) {
        if (keyNo != 0 || df_auth != 0 || !(a->settings & 1)) return 1;
    } else if (chg == 0xF || df_auth != (chg == 0xE ? keyNo : chg)) return 1;
    memset(a->keys[keyNo], 0, 16);
    memcpy(a->keys[keyNo], key, len > 16 ? 16 : len);
    if (keyNo == df_auth) df_auth = -1;
    df_save();
    return 0;
}

int RF_ISO14443A_DESFIRE_GetKeySetting(unsigned char *settings, unsigned char *nkeys)
{
    df_app *a = df_app_sel();
    if (!a || !df_may_list(a)) return 1;
    settings[0] = a->settings;
    nkeys[0] = a->nkeys;
    return 0;
}

/* After the master key, while settings bit 3 lets the settings change. */
int RF_ISO14443A_DESFIRE_ChangeKeySetting(unsigned char settings)
{
    df_app *a = df_app_sel();
    if (!a || df_auth != 0 || !(a->settings & 8)) return 1;
    a->settings = settings;
    df_save();
    return 0;
}

int RF_ISO14443A_DESFIRE_GetApps(unsigned char *count, unsigned char *ids)
{
    df_app *a = df_app_sel();
    int i;
    if (!a || !df_is_picc(a) || !df_may_list(a)) return 1;
    count[0] = 0;
    for (i = 0; i < napps; i++)
        if (!df_is_picc(&apps[i])) memcpy(ids + 3 * count[0]++, apps[i].aid, 3);
    return 0;
}

int RF_ISO14443A_DESFIRE_AddApp(unsigned char *aid, unsigned char settings, unsigned char nkeys)
{
    df_app *a = df_app_sel();
    if (!a || !df_is_picc(a) || !df_may_create(a) || df_find(aid) || napps >= DF_APPS
        || (!aid[0] && !aid[1] && !aid[2]) || nkeys < 1 || nkeys > 14) return 1;
    memset(&apps[napps], 0, sizeof apps[0]);
    memcpy(apps[napps].aid, aid, 3);
    apps[napps].settings = settings;
    apps[napps].nkeys = nkeys;
    napps++;
    df_save();
    return 0;
}

int RF_ISO14443A_DESFIRE_DelApp(unsigned char *aid)
{
    df_app *a = df_app_sel(), *d;
    int j;
    if (!a || !df_is_picc(a) || df_auth != 0 || !(d = df_find(aid)) || df_is_picc(d)) return 1;
    for (j = 0; j < d->nfiles; j++) free(d->files[j].data);
    memmove(d, d + 1, (&apps[napps] - (d + 1)) * sizeof *d);
    napps--;
    df_save();
    return 0;
}

int RF_ISO14443A_DESFIRE_FormatCard(void)
{
    df_app *a = df_app_sel();
    int i, j;
    if (!a || !df_is_picc(a) || df_auth != 0) return 1;
    for (i = 0; i < napps; i++)
        for (j = 0; &apps[i] != a && j < apps[i].nfiles; j++) free(apps[i].files[j].data);
    if (a != &apps[0]) apps[0] = *a;
    napps = 1;
    df_save();
    return 0;
}

int RF_ISO14443A_DESFIRE_GetFileIds(unsigned char *count, unsigned char *ids)
{
    df_app *a = df_app_sel();
    int i;
    if (!a || df_is_picc(a) || !df_may_list(a)) return 1;
    count[0] = (unsigned char)a->nfiles;
    for (i = 0; i < a->nfiles; i++) ids[i] = a->files[i].no;
    return 0;
}

/* type, comm, rights (2), then size (3, low first) or lower, upper limit and limited credit (4 each,
 * low first) and the limited-credit flag. */
int RF_ISO14443A_DESFIRE_GetFileSetting(unsigned char no, unsigned char *buf)
{
    df_app *a = df_app_sel();
    df_file *f;
    if (!a || !df_may_list(a) || !(f = df_findfile(a, no))) return 1;
    memset(buf, 0, 17);
    buf[0] = f->type; buf[1] = f->comm; buf[2] = f->rights[0]; buf[3] = f->rights[1];
    if (!f->type) { buf[4] = f->size; buf[5] = f->size >> 8; buf[6] = f->size >> 16; }
    else { memcpy(buf + 4, &f->min, 4); memcpy(buf + 8, &f->max, 4); }
    return 0;
}

static df_file *df_newfile(unsigned char no, unsigned char comm, unsigned char *rights)
{
    df_app *a = df_app_sel();
    df_file *f;
    if (!a || df_is_picc(a) || !df_may_create(a) || no >= DF_FILES || df_findfile(a, no)
        || a->nfiles >= DF_FILES) return NULL;
    f = &a->files[a->nfiles++];
    memset(f, 0, sizeof *f);
    f->no = no; f->comm = comm; f->rights[0] = rights[0]; f->rights[1] = rights[1];
    return f;
}

int RF_ISO14443A_DESFIRE_AddStdFile(unsigned char no, unsigned char comm, unsigned char *rights, unsigned int size)
{
    df_file *f;
    if (size < 1 || size > DF_MAXSIZE || !(f = df_newfile(no, comm, rights))) return 1;
    f->size = (int)size;
    f->data = calloc(size, 1);
    df_save();
    return 0;
}

int RF_ISO14443A_DESFIRE_AddValueFile(unsigned char no, unsigned char comm, unsigned char *rights, int min, int max, int init)
{
    df_file *f;
    if (min > init || init > max || !(f = df_newfile(no, comm, rights))) return 1;
    f->type = 2; f->min = min; f->max = max; f->value = init;
    df_save();
    return 0;
}

int RF_ISO14443A_DESFIRE_DelFile(unsigned char no)
{
    df_app *a = df_app_sel();
    df_file *f;
    if (!a || !df_may_create(a) || !(f = df_findfile(a, no))) return 1;
    free(f->data);
    memmove(f, f + 1, (&a->files[a->nfiles] - (f + 1)) * sizeof *f);
    a->nfiles--;
    df_save();
    return 0;
}

/* After the key of the change right (low nibble of the first rights byte). */
int RF_ISO14443A_DESFIRE_ChangeFileSetting(unsigned char no, unsigned char comm, unsigned char *rights)
{
    df_app *a = df_app_sel();
    df_file *f;
    if (!a || !(f = df_findfile(a, no)) || !df_may(f->rights[0] & 0xF)) return 1;
    f->comm = comm; f->rights[0] = rights[0]; f->rights[1] = rights[1];
    df_save();
    return 0;
}

#define RIGHT_R(f) ((f)->rights[1] >> 4)
#define RIGHT_W(f) ((f)->rights[1] & 0xF)
#define RIGHT_RW(f) ((f)->rights[0] >> 4)

static df_file *df_data(unsigned char no, int type, int offset, int len)
{
    df_app *a = df_app_sel();
    df_file *f = df_findfile(a, no);
    if (!f || f->type != type) return NULL;
    if (!type && (offset < 0 || len < 1 || offset + len > f->size)) return NULL;
    return f;
}

int RF_ISO14443A_DESFIRE_ReadStdFile(unsigned char no, int offset, int len, unsigned char *buf)
{
    df_file *f = df_data(no, 0, offset, len);
    if (!f || !(df_may(RIGHT_R(f)) || df_may(RIGHT_RW(f)))) return 1;
    memcpy(buf, f->data + offset, len);
    return 0;
}

int RF_ISO14443A_DESFIRE_WriteStdFile(unsigned char no, int offset, int len, unsigned char *buf)
{
    df_file *f = df_data(no, 0, offset, len);
    if (!f || !(df_may(RIGHT_W(f)) || df_may(RIGHT_RW(f)))) return 1;
    memcpy(f->data + offset, buf, len);
    df_save();
    return 0;
}

int RF_ISO14443A_DESFIRE_GetValueFile(unsigned char no, int *value)
{
    df_file *f = df_data(no, 2, 0, 0);
    if (!f || !(df_may(RIGHT_R(f)) || df_may(RIGHT_W(f)) || df_may(RIGHT_RW(f)))) return 1;
    value[0] = f->value;
    return 0;
}

int RF_ISO14443A_DESFIRE_CreditValueFile(unsigned char no, int v)
{
    df_file *f = df_data(no, 2, 0, 0);
    if (!f || !df_may(RIGHT_RW(f)) || v < 0 || (long long)f->value + v > f->max) return 1;
    f->value += v;
    df_save();
    return 0;
}

int RF_ISO14443A_DESFIRE_DebitValueFile(unsigned char no, int v)
{
    df_file *f = df_data(no, 2, 0, 0);
    if (!f || !(df_may(RIGHT_R(f)) || df_may(RIGHT_W(f)) || df_may(RIGHT_RW(f)))
        || v < 0 || (long long)f->value - v < f->min) return 1;
    f->value -= v;
    df_save();
    return 0;
}
