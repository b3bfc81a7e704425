/* Stand-in for Windows CE's toolhelp.dll (process snapshots), built as libtoolhelp.so. Not the
 * device: the processes listed are this machine's (/proc). A process's exe name is the file name
 * of its command; for a program run by Mono it is the .exe that Mono runs. */
#include "device.h"
#include <dirent.h>

#define MAX_PROCS 4096
/* PROCESSENTRY32 as the code lays it out: pid at 8, threads at 20, parent at 24, name (260 WCHAR) at 36 */
#define PE_SIZE 564

typedef struct { int n, next; int pid[MAX_PROCS]; int ppid[MAX_PROCS]; int threads[MAX_PROCS]; char name[MAX_PROCS][64]; } snapshot;

static const char *base(const char *p) { const char *s = strrchr(p, '/'); return s ? s + 1 : p; }

static int exe_name(int pid, char *out, int max)
{
    char p[64], buf[4096]; FILE *f; size_t len; const char *arg, *name = NULL;
    snprintf(p, sizeof p, "/proc/%d/cmdline", pid);
    if (!(f = fopen(p, "rb"))) return 0;
    len = fread(buf, 1, sizeof buf - 1, f);
    fclose(f);
    if (!len) return 0;
    buf[len] = 0;
    name = base(buf);
    if (!strncmp(name, "mono", 4) || !strcmp(name, "cli"))
        for (arg = buf + strlen(buf) + 1; arg < buf + len; arg += strlen(arg) + 1)
            if (strlen(arg) > 4 && !strcasecmp(arg + strlen(arg) - 4, ".exe")) { name = base(arg); break; }
    snprintf(out, max, "%s", name);
    return 1;
}

static void status(int pid, int *ppid, int *threads)
{
    char p[64], line[256]; FILE *f;
    *ppid = 0; *threads = 1;
    snprintf(p, sizeof p, "/proc/%d/status", pid);
    if (!(f = fopen(p, "r"))) return;
    while (fgets(line, sizeof line, f)) {
        sscanf(line, "PPid: %d", ppid);
        sscanf(line, "Threads: %d", threads);
    }
    fclose(f);
}

/* handles are small numbers, 1..MAX_SNAPSHOTS, as the code tests them as a positive int */
#define MAX_SNAPSHOTS 16
static snapshot *snapshots[MAX_SNAPSHOTS];

static snapshot *get(void *h)
{
    long i = (long)h;
    return i >= 1 && i <= MAX_SNAPSHOTS ? snapshots[i - 1] : NULL;
}

void *CreateToolhelp32Snapshot(unsigned int flags, unsigned int pid)
{
    DIR *d; struct dirent *e; snapshot *s; long h;
    (void)flags; (void)pid;
    for (h = 0; h < MAX_SNAPSHOTS && snapshots[h]; h++) ;
    if (h == MAX_SNAPSHOTS || !(d = opendir("/proc"))) return (void *)-1;
    s = snapshots[h] = calloc(1, sizeof *s);
    while ((e = readdir(d)) && s->n < MAX_PROCS) {
        int id = atoi(e->d_name);
        if (id <= 0 || !exe_name(id, s->name[s->n], 64)) continue;
        s->pid[s->n] = id;
        status(id, &s->ppid[s->n], &s->threads[s->n]);
        s->n++;
    }
    closedir(d);
    return (void *)(h + 1);
}

static void put32(unsigned char *pe, int off, unsigned int v) { memcpy(pe + off, &v, 4); }

static int fill(snapshot *s, unsigned char *pe)
{
    int i = s->next++, j;
    if (i >= s->n) return 0;
    memset(pe + 4, 0, PE_SIZE - 4);
    put32(pe, 8, (unsigned int)s->pid[i]);
    put32(pe, 20, (unsigned int)s->threads[i]);
    put32(pe, 24, (unsigned int)s->ppid[i]);
    for (j = 0; s->name[i][j]; j++) { pe[36 + 2 * j] = (unsigned char)s->name[i][j]; pe[37 + 2 * j] = 0; }
    return 1;
}

int Process32First(void *h, unsigned char *pe) { snapshot *s = get(h); if (!s) return 0; s->next = 0; return fill(s, pe); }
int Process32Next(void *h, unsigned char *pe) { snapshot *s = get(h); return s ? fill(s, pe) : 0; }

int CloseToolhelp32Snapshot(void *h)
{
    snapshot *s = get(h);
    if (!s) return 0;
    free(s);
    snapshots[(long)h - 1] = NULL;
    return 1;
}
