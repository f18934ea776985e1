/*
 * Stand-in for WrapperGUI.dll, the monitor's native core (on Windows it injects into the
 * applications it launches; here it does not). It keeps the recent applications, profiles,
 * hotkeys, HUD metrics, domains and the supported metric list in one text file in the docs
 * folder ($GPA_DOCS_DIR, else $HOME/GPA, the managed side's docs folder), really starts the applications it is asked
 * to run and reports their launch and exit through the callbacks the monitor registers.
 * Strings go to the managed side as BSTRs in Mono's layout (32-bit byte length, then UTF-16),
 * so Marshal.PtrToStringBSTR/FreeBSTR work on them.
 */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <fcntl.h>
#include <signal.h>
#include <pthread.h>
#include <errno.h>
#include <ifaddrs.h>
#include <netinet/in.h>
#include <arpa/inet.h>
#include <sys/file.h>
#include <sys/stat.h>
#include <sys/types.h>
#include <sys/wait.h>

typedef uint16_t wchar16;
typedef wchar16 *BSTR;

/* ---- strings ---- */

static BSTR bstr_from_utf8(const char *s)
{
    size_t n = 0, len = s ? strlen(s) : 0, i = 0;
    wchar16 *buf = malloc((len + 1) * 2);
    while (i < len)
    {
        unsigned char c = (unsigned char)s[i];
        uint32_t cp;
        int extra;
        if (c < 0x80) { cp = c; extra = 0; }
        else if ((c & 0xE0) == 0xC0) { cp = c & 0x1F; extra = 1; }
        else if ((c & 0xF0) == 0xE0) { cp = c & 0x0F; extra = 2; }
        else { cp = c & 0x07; extra = 3; }
        i++;
        while (extra-- > 0 && i < len)
            cp = (cp << 6) | ((unsigned char)s[i++] & 0x3F);
        if (cp >= 0x10000)
        {
            cp -= 0x10000;
            buf[n++] = (wchar16)(0xD800 | (cp >> 10));
            buf[n++] = (wchar16)(0xDC00 | (cp & 0x3FF));
        }
        else
            buf[n++] = (wchar16)cp;
    }
    uint32_t *mem = malloc(4 + (n + 1) * 2);
    mem[0] = (uint32_t)(n * 2);
    memcpy(mem + 1, buf, n * 2);
    ((wchar16 *)(mem + 1))[n] = 0;
    free(buf);
    return (BSTR)(mem + 1);
}

static void bstr_free(BSTR b)
{
    if (b != NULL)
        free((uint32_t *)b - 1);
}

/* A malloc'ed plain UTF-16 copy, for the string fields of the marshalled structs. */
static wchar16 *wstr_from_utf8(const char *s)
{
    BSTR b = bstr_from_utf8(s);
    uint32_t bytes = ((uint32_t *)b)[-1];
    wchar16 *w = malloc(bytes + 2);
    memcpy(w, b, bytes + 2);
    bstr_free(b);
    return w;
}

/* UTF-16 (LPWStr from the managed side) to a malloc'ed UTF-8 string; NULL gives "". */
static char *utf8_from_w(const wchar16 *w)
{
    size_t n = 0, cap = 16;
    char *out = malloc(cap);
    while (w != NULL && *w)
    {
        uint32_t cp = *w++;
        if (cp >= 0xD800 && cp < 0xDC00 && *w >= 0xDC00 && *w < 0xE000)
            cp = 0x10000 + ((cp - 0xD800) << 10) + (*w++ - 0xDC00);
        if (n + 5 > cap)
            out = realloc(out, cap *= 2);
        if (cp < 0x80) out[n++] = (char)cp;
        else if (cp < 0x800) { out[n++] = (char)(0xC0 | (cp >> 6)); out[n++] = (char)(0x80 | (cp & 0x3F)); }
        else if (cp < 0x10000) { out[n++] = (char)(0xE0 | (cp >> 12)); out[n++] = (char)(0x80 | ((cp >> 6) & 0x3F)); out[n++] = (char)(0x80 | (cp & 0x3F)); }
        else { out[n++] = (char)(0xF0 | (cp >> 18)); out[n++] = (char)(0x80 | ((cp >> 12) & 0x3F)); out[n++] = (char)(0x80 | ((cp >> 6) & 0x3F)); out[n++] = (char)(0x80 | (cp & 0x3F)); }
    }
    out[n] = 0;
    return out;
}

/* Replaces a malloc'ed string. */
static void set_str(char **dst, const char *src)
{
    char *copy = strdup(src ? src : "");
    free(*dst);
    *dst = copy;
}

static int list_has(const char *list, const char *item)
{
    size_t len = strlen(item);
    const char *p = list;
    if (len == 0)
        return 0;
    while ((p = strstr(p, item)) != NULL)
    {
        if ((p == list || p[-1] == ',') && (p[len] == ',' || p[len] == 0))
            return 1;
        p += len;
    }
    return 0;
}

/* Appends each comma-separated item of add that *list does not hold yet. */
static void list_merge(char **list, const char *add)
{
    char *copy = strdup(add), *save = NULL, *tok;
    for (tok = strtok_r(copy, ",", &save); tok; tok = strtok_r(NULL, ",", &save))
    {
        if (*tok == 0 || list_has(*list, tok))
            continue;
        size_t old = strlen(*list);
        *list = realloc(*list, old + strlen(tok) + 2);
        if (old)
            strcat(*list, ",");
        strcat(*list, tok);
    }
    free(copy);
}

/* ---- model ---- */

/* The marshalled structs hold plain NUL-terminated UTF-16 strings (LPWStr) that Mono allocates and
   frees with malloc/free (CoTaskMem on Linux). */
typedef wchar16 *LPWSTR;

typedef struct { LPWSTR path; LPWSTR cmd; LPWSTR work_dir; LPWSTR date; uint32_t pid; } AppInfo;

typedef struct
{
    LPWSTR name; LPWSTR enabled_domains; LPWSTR metricName; LPWSTR HUDLocation; LPWSTR HUDMetrics;
    LPWSTR activeHUDGroup; LPWSTR allHUDGroupName; LPWSTR allHUDMetricsInAllGroups;
    int32_t dxDataLevel; int32_t bufferSize; int32_t conditionSign; uint32_t conditionValue;
    int32_t capture; int32_t action; int32_t retriggerDelay; int32_t HUDColor; int32_t HUDDuration;
    int32_t FPSLimit; int32_t HUDMode;
    uint8_t mediaData; uint8_t internalData; uint8_t captureBegining; uint8_t contextSwitching;
    uint8_t triggerEnabled; uint8_t triggerEnabledWhenHUDEnabled;
} Profile;

typedef struct { LPWSTR name; LPWSTR key; LPWSTR group_name; LPWSTR tag; } HotKeyPage_Info;

#define PROFILE_STRS 8
#define PROFILE_INTS 11
#define PROFILE_BYTES 6

typedef struct { char *f[5]; } RecentRec;                /* path, cmd, work_dir, date, domains */
typedef struct { char *s[PROFILE_STRS]; long i[PROFILE_INTS]; int b[PROFILE_BYTES]; } ProfileRec;
typedef struct { char *f[5]; } HotKeyRec;                /* profile ("" = default), name, key, group_name, tag */
typedef struct { char *f[6]; } MetricRec;                /* uri, name, desc, units, group, mtype */

#define MAXREC 256
static RecentRec g_recent[MAXREC]; static int g_nrecent;
static ProfileRec g_profiles[MAXREC]; static int g_nprofiles;
static HotKeyRec g_hotkeys[MAXREC * 4]; static int g_nhotkeys;
static MetricRec g_metrics[MAXREC]; static int g_nmetrics;
static char *g_active, *g_preset, *g_hud, *g_domains, *g_hidden, *g_lastinfo;
static int g_tracingDisabled, g_autostart;
static int g_loaded;
static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;

/* pending profile/hotkey update from the profiles dialog */
static ProfileRec g_pending[MAXREC]; static int g_npending, g_pendingExpected;
static HotKeyRec g_pendingKeys[MAXREC * 4]; static int g_npendingKeys;
static HotKeyRec g_savedKeys[MAXREC * 4]; static int g_nsavedKeys;
static HotKeyRec *g_hkView[MAXREC * 4]; static int g_nhkView;

static void docs_dir(char *out, size_t size)
{
    const char *d = getenv("GPA_DOCS_DIR");
    if (d != NULL && *d)
        snprintf(out, size, "%s", d);
    else
        snprintf(out, size, "%s/GPA", getenv("HOME") ? getenv("HOME") : "/tmp");
}

static void data_file(char *out, size_t size)
{
    char dir[1024];
    docs_dir(dir, sizeof dir);
    snprintf(out, size, "%s/MonitorData.txt", dir);
}

static void mkdirs(const char *path)
{
    char tmp[1024];
    snprintf(tmp, sizeof tmp, "%s", path);
    for (char *p = tmp + 1; *p; p++)
        if (*p == '/') { *p = 0; mkdir(tmp, 0755); *p = '/'; }
    mkdir(tmp, 0755);
}

/* Splits a tab-separated line in place. */
static int split_tabs(char *line, char **fields, int max)
{
    int n = 0;
    line[strcspn(line, "\r\n")] = 0;
    fields[n++] = line;
    for (char *p = line; *p && n < max; p++)
        if (*p == '\t') { *p = 0; fields[n++] = p + 1; }
    for (int i = n; i < max; i++)
        fields[i] = "";
    return n;
}

static const char *g_profileDefaults =
    "profile\tDefault\t\tmetric.cpu.processor_time\tTOPLEFT\tmetric.cpu.processor_time,CPU Utilization;metric.memory.working_set,Working Set\tDefault\tDefault\tmetric.cpu.processor_time,CPU Utilization;metric.memory.working_set,Working Set"
    "\t1\t16\t5\t95\t1\t0\t60\t-955834293\t2\t30\t1\t0\t0\t0\t0\t0\t0\n";

/* The first start writes this default file; every later start reads the file back. */
static const char *g_defaultFile =
    "active\tDefault\n"
    "preset\tmetric.cpu.processor_time\tmetric.memory.working_set\tmetric.io.read_bytes\tmetric.io.write_bytes\n"
    "hud\tmetric.cpu.processor_time,CPU Utilization;metric.memory.working_set,Working Set\n"
    "domains\tdefault,platform,metric.cpu.processor_time,metric.memory.working_set,metric.io.read_bytes,metric.io.write_bytes\n"
    "hidden\t\n"
    "lastinfo\t;;;false;false;false\n"
    "tracing\t0\n"
    "autostart\t0\n"
    "metric\tmetric.cpu.processor_time\tCPU Utilization\tProcessor time used by the application\t%\tCPU\t0\n"
    "metric\tmetric.cpu.threads\tThreads\tNumber of threads of the application\tcount\tCPU\t0\n"
    "metric\tmetric.memory.working_set\tWorking Set\tResident memory of the application\tMB\tMemory\t0\n"
    "metric\tmetric.memory.virtual\tVirtual Memory\tVirtual memory of the application\tMB\tMemory\t0\n"
    "metric\tmetric.io.read_bytes\tDisk Read\tBytes read per second\tKB/s\tIO\t0\n"
    "metric\tmetric.io.write_bytes\tDisk Write\tBytes written per second\tKB/s\tIO\t0\n"
    "hotkey\t\tOverlay\t\thud\tNameofBlock\n"
    "hotkey\t\tShow or hide the overlay\tCTRL+F1\thud\thud.toggle\n"
    "hotkey\t\tNext metric group\tCTRL+F2\thud\thud.next_group\n"
    "hotkey\t\tCapture\t\tcapture\tNameofBlock\n"
    "hotkey\t\tCapture frame\tCTRL+SHIFT+C\tcapture\tcapture.frame\n"
    "hotkey\t\tCapture trace\tCTRL+SHIFT+T\tcapture\tcapture.trace\n";

static void free_recs(void)
{
    for (int i = 0; i < g_nrecent; i++) for (int j = 0; j < 5; j++) free(g_recent[i].f[j]);
    for (int i = 0; i < g_nprofiles; i++) for (int j = 0; j < PROFILE_STRS; j++) free(g_profiles[i].s[j]);
    for (int i = 0; i < g_nhotkeys; i++) for (int j = 0; j < 5; j++) free(g_hotkeys[i].f[j]);
    for (int i = 0; i < g_nmetrics; i++) for (int j = 0; j < 6; j++) free(g_metrics[i].f[j]);
    g_nrecent = g_nprofiles = g_nhotkeys = g_nmetrics = 0;
}

static void parse_line(char *line)
{
    char *f[32];
    split_tabs(line, f, 32);
    if (!strcmp(f[0], "active")) set_str(&g_active, f[1]);
    else if (!strcmp(f[0], "hud")) set_str(&g_hud, f[1]);
    else if (!strcmp(f[0], "domains")) set_str(&g_domains, f[1]);
    else if (!strcmp(f[0], "hidden")) set_str(&g_hidden, f[1]);
    else if (!strcmp(f[0], "lastinfo")) set_str(&g_lastinfo, f[1]);
    else if (!strcmp(f[0], "tracing")) g_tracingDisabled = atoi(f[1]);
    else if (!strcmp(f[0], "autostart")) g_autostart = atoi(f[1]);
    else if (!strcmp(f[0], "preset"))
    {
        char buf[2048];
        snprintf(buf, sizeof buf, "%s\t%s\t%s\t%s", f[1], f[2], f[3], f[4]);
        set_str(&g_preset, buf);
    }
    else if (!strcmp(f[0], "recent") && g_nrecent < MAXREC)
    {
        RecentRec *r = &g_recent[g_nrecent++];
        for (int j = 0; j < 5; j++) r->f[j] = strdup(f[1 + j]);
    }
    else if (!strcmp(f[0], "profile") && g_nprofiles < MAXREC)
    {
        ProfileRec *p = &g_profiles[g_nprofiles++];
        for (int j = 0; j < PROFILE_STRS; j++) p->s[j] = strdup(f[1 + j]);
        for (int j = 0; j < PROFILE_INTS; j++) p->i[j] = atol(f[1 + PROFILE_STRS + j]);
        for (int j = 0; j < PROFILE_BYTES; j++) p->b[j] = atoi(f[1 + PROFILE_STRS + PROFILE_INTS + j]);
    }
    else if (!strcmp(f[0], "hotkey") && g_nhotkeys < MAXREC * 4)
    {
        HotKeyRec *h = &g_hotkeys[g_nhotkeys++];
        for (int j = 0; j < 5; j++) h->f[j] = strdup(f[1 + j]);
    }
    else if (!strcmp(f[0], "metric") && g_nmetrics < MAXREC)
    {
        MetricRec *m = &g_metrics[g_nmetrics++];
        for (int j = 0; j < 6; j++) m->f[j] = strdup(f[1 + j]);
    }
}

static void parse_text(const char *text)
{
    char *copy = strdup(text), *save = NULL;
    for (char *line = strtok_r(copy, "\n", &save); line; line = strtok_r(NULL, "\n", &save))
        parse_line(line);
    free(copy);
}

static void save_file(void);

static void load_file(void)
{
    char path[1100];
    FILE *f;
    free_recs();
    set_str(&g_active, "");
    set_str(&g_preset, "");
    set_str(&g_hud, "");
    set_str(&g_domains, "");
    set_str(&g_hidden, "");
    set_str(&g_lastinfo, "");
    data_file(path, sizeof path);
    f = fopen(path, "r");
    if (f == NULL)
    {
        parse_text(g_defaultFile);
        parse_text(g_profileDefaults);
        g_loaded = 1;
        save_file();
        return;
    }
    char *line = NULL;
    size_t cap = 0;
    while (getline(&line, &cap, f) > 0)
        parse_line(line);
    free(line);
    fclose(f);
    g_loaded = 1;
}

static void ensure_loaded(void)
{
    if (!g_loaded)
        load_file();
}

static void put_clean(FILE *f, const char *s)
{
    for (; s && *s; s++)
        fputc((*s == '\t' || *s == '\n' || *s == '\r') ? ' ' : *s, f);
}

static void save_file(void)
{
    char path[1100], dir[1024], tmp[1200];
    FILE *f;
    docs_dir(dir, sizeof dir);
    mkdirs(dir);
    data_file(path, sizeof path);
    snprintf(tmp, sizeof tmp, "%s.tmp", path);
    f = fopen(tmp, "w");
    if (f == NULL)
        return;
    fprintf(f, "active\t"); put_clean(f, g_active);
    fprintf(f, "\npreset\t%s\nhud\t", g_preset);
    put_clean(f, g_hud);
    fprintf(f, "\ndomains\t"); put_clean(f, g_domains);
    fprintf(f, "\nhidden\t"); put_clean(f, g_hidden);
    fprintf(f, "\nlastinfo\t"); put_clean(f, g_lastinfo);
    fprintf(f, "\ntracing\t%d\nautostart\t%d\n", g_tracingDisabled, g_autostart);
    for (int i = 0; i < g_nmetrics; i++)
    {
        fprintf(f, "metric");
        for (int j = 0; j < 6; j++) { fputc('\t', f); put_clean(f, g_metrics[i].f[j]); }
        fputc('\n', f);
    }
    for (int i = 0; i < g_nhotkeys; i++)
    {
        fprintf(f, "hotkey");
        for (int j = 0; j < 5; j++) { fputc('\t', f); put_clean(f, g_hotkeys[i].f[j]); }
        fputc('\n', f);
    }
    for (int i = 0; i < g_nprofiles; i++)
    {
        fprintf(f, "profile");
        for (int j = 0; j < PROFILE_STRS; j++) { fputc('\t', f); put_clean(f, g_profiles[i].s[j]); }
        for (int j = 0; j < PROFILE_INTS; j++) fprintf(f, "\t%ld", g_profiles[i].i[j]);
        for (int j = 0; j < PROFILE_BYTES; j++) fprintf(f, "\t%d", g_profiles[i].b[j]);
        fputc('\n', f);
    }
    for (int i = 0; i < g_nrecent; i++)
    {
        fprintf(f, "recent");
        for (int j = 0; j < 5; j++) { fputc('\t', f); put_clean(f, g_recent[i].f[j]); }
        fputc('\n', f);
    }
    fclose(f);
    rename(tmp, path);
}

/* ---- callbacks ---- */

typedef void (*Handler_ShowMessage)(BSTR mess, uint8_t isErr, uint8_t showBalloon, BSTR logMess);
typedef void (*Handler_ShowError)(BSTR error);
typedef void (*Handler_ShowInstrumentationState)(uint8_t state);
typedef void (*Handler_Exit)(void);
typedef void (*Handler_AppLaunched)(BSTR name, BSTR cl, BSTR wd, uint32_t pid, BSTR profile, uint8_t state);
typedef void (*Handler_AppTerminated)(BSTR name, BSTR cl, BSTR wd, uint32_t pid, BSTR profile, BSTR domains);
typedef void (*Handler_ProfilesUpdated)(void);
typedef void (*Handler_AppDomainsRegistered)(uint32_t pid, BSTR domains);

static Handler_ShowMessage g_showMessage;
static Handler_ShowError g_showError;
static Handler_ShowInstrumentationState g_showState;
static Handler_Exit g_exit;
static Handler_AppLaunched g_appLaunched;
static Handler_AppTerminated g_appTerminated;
static Handler_ProfilesUpdated g_profilesUpdated;
static Handler_AppDomainsRegistered g_domainsRegistered;

void ShowMessageCallback(Handler_ShowMessage h) { g_showMessage = h; }
void ShowErrorCallback(Handler_ShowError h) { g_showError = h; }
void ShowInstrumentationStateCallback(Handler_ShowInstrumentationState h) { g_showState = h; }
void ExitCallback(Handler_Exit h) { g_exit = h; }
void AppLaunchedCallback(Handler_AppLaunched h) { g_appLaunched = h; }
void AppTerminatedCallback(Handler_AppTerminated h) { g_appTerminated = h; }
void ProfilesUpdatedCallback(Handler_ProfilesUpdated h) { g_profilesUpdated = h; }
void AppDomainsRegisteredCallback(Handler_AppDomainsRegistered h) { g_domainsRegistered = h; }

static void show_message(const char *text, int isErr)
{
    if (g_showMessage != NULL)
        g_showMessage(bstr_from_utf8(text), (uint8_t)isErr, 1, NULL);
}

/* ---- instance checks ---- */

static int g_instanceFd = -1;

static int lock_taken(const char *name, int keep)
{
    char path[256];
    int fd, taken;
    snprintf(path, sizeof path, "/tmp/%s-%u.lock", name, (unsigned)getuid());
    fd = open(path, O_RDWR | O_CREAT, 0600);
    if (fd < 0)
        return 0;
    taken = flock(fd, LOCK_EX | LOCK_NB) != 0;
    if (taken || !keep)
        close(fd);
    else
        g_instanceFd = fd;
    return taken;
}

/* True when another process holds the monitor's instance lock; otherwise this process takes it. */
uint8_t IsMonitorRunning(void)
{
    if (g_instanceFd >= 0)
        return 0;
    return (uint8_t)lock_taken("gpamonitor", 1);
}

/* Older monitors hold the lock of their own name. */
uint8_t IsOlderMonitorRunning(void)
{
    return (uint8_t)lock_taken("gpamonitor-old", 0);
}

/* ---- lifetime ---- */

static int g_globalInstrumentation;

uint8_t Init(void) { ensure_loaded(); return 1; }

uint8_t Open(void)
{
    pthread_mutex_lock(&g_lock);
    load_file();
    save_file();
    pthread_mutex_unlock(&g_lock);
    return 1;
}

void Wait(void) { }
void ExitHandler(void) { }
void DeleteMonitorAutoRun(void) { }
void InitDDInfo(void) { }
void LoadXml(void) { pthread_mutex_lock(&g_lock); load_file(); pthread_mutex_unlock(&g_lock); }
void UpdateHUDMetrics(void) { }
void UpdateHotKeys(void) { }
void UpdateAppSettings(void) { }
void UpdateProfilesListAfterUpgrade(void) { }
void TALmustKnowAboutUpdate(void) { }
void UpdateProfile(uint32_t pid) { (void)pid; }
void SetTasks(const wchar16 *user) { (void)user; }
void SetAvailableDomainsToXml(void) { pthread_mutex_lock(&g_lock); save_file(); pthread_mutex_unlock(&g_lock); }
void LaunchMetroApp(const wchar16 *name) { (void)name; }

void UpdateProfiles(void)
{
    if (g_profilesUpdated != NULL)
        g_profilesUpdated();
}

void OnExitEvent(void)
{
    if (g_exit != NULL)
        g_exit();
}

uint8_t CheckTaskEnabled(void) { ensure_loaded(); return (uint8_t)g_autostart; }

uint8_t SetTaskEnabled(uint8_t flag, const wchar16 *user)
{
    (void)user;
    pthread_mutex_lock(&g_lock);
    ensure_loaded();
    g_autostart = flag ? 1 : 0;
    save_file();
    pthread_mutex_unlock(&g_lock);
    return 1;
}

void OnGlobalInstrumentationUpdated(uint8_t state)
{
    g_globalInstrumentation = state ? 1 : 0;
    if (g_showState != NULL)
        g_showState(state ? 1 : 0);
}

uint8_t OnGlobalInstrumentationRequired(uint8_t showBalloon)
{
    OnGlobalInstrumentationUpdated(!g_globalInstrumentation);
    if (showBalloon)
        show_message(g_globalInstrumentation ? "Auto-detect launched applications is on" : "Auto-detect launched applications is off", 0);
    return (uint8_t)g_globalInstrumentation;
}

/* ---- platform ---- */

uint8_t CheckIfSupportedPlatform(void) { return 1; }
uint8_t CheckNullHWOverride(void) { return 0; }
uint8_t IsMPAAvailable(void) { return 0; }
uint8_t CheckIfPreReleaseSilicon(void) { return 0; }
uint8_t IsXP(void) { return 0; }

uint8_t HasReliableTSC(void)
{
    FILE *f = fopen("/proc/cpuinfo", "r");
    char line[4096];
    int constant = 0, nonstop = 0;
    if (f == NULL)
        return 0;
    while (fgets(line, sizeof line, f))
        if (!strncmp(line, "flags", 5))
        {
            constant = strstr(line, " constant_tsc") != NULL;
            nonstop = strstr(line, " nonstop_tsc") != NULL;
            break;
        }
    fclose(f);
    return (uint8_t)(constant && nonstop);
}

uint8_t SetDisableTracingRegistryKey(int disabled)
{
    pthread_mutex_lock(&g_lock);
    ensure_loaded();
    g_tracingDisabled = disabled ? 1 : 0;
    save_file();
    pthread_mutex_unlock(&g_lock);
    return 1;
}

/* "Host: name address" of this machine, cut to max_len characters. */
BSTR PrintServerAddress(uint8_t textprint, int max_len)
{
    char host[256] = "", addr[INET_ADDRSTRLEN] = "", text[512];
    struct ifaddrs *ifs, *it;
    gethostname(host, sizeof host - 1);
    if (getifaddrs(&ifs) == 0)
    {
        for (it = ifs; it; it = it->ifa_next)
            if (it->ifa_addr && it->ifa_addr->sa_family == AF_INET)
            {
                inet_ntop(AF_INET, &((struct sockaddr_in *)it->ifa_addr)->sin_addr, addr, sizeof addr);
                if (strncmp(addr, "127.", 4) != 0)
                    break;
            }
        freeifaddrs(ifs);
    }
    snprintf(text, sizeof text, textprint ? "Host: %s %s" : "%s %s", host, addr);
    if (max_len >= 0 && (int)strlen(text) > max_len)
        text[max_len] = 0;
    return bstr_from_utf8(text);
}

BSTR GetMetroAppInfo(void) { return bstr_from_utf8(""); }

/* ---- running applications ---- */

typedef struct { pid_t pid; char *name; char *cl; char *wd; } RunInfo;

static void *wait_proc(void *arg)
{
    RunInfo *ri = arg;
    int status;
    while (waitpid(ri->pid, &status, 0) < 0 && errno == EINTR)
        ;
    if (g_appTerminated != NULL)
    {
        pthread_mutex_lock(&g_lock);
        char *profile = strdup(g_active ? g_active : "");
        pthread_mutex_unlock(&g_lock);
        g_appTerminated(bstr_from_utf8(ri->name), bstr_from_utf8(ri->cl), bstr_from_utf8(ri->wd),
                        (uint32_t)ri->pid, bstr_from_utf8(profile), bstr_from_utf8(""));
        free(profile);
    }
    free(ri->name); free(ri->cl); free(ri->wd); free(ri);
    return NULL;
}

static void to_slashes(char *s)
{
    for (; *s; s++)
        if (*s == '\\') *s = '/';
}

/* Starts in_appName with the arguments in_appCmd in in_appDir, then reports AppLaunched and, from a
   waiting thread, AppTerminated when it exits. */
void OnRunApp(const wchar16 *in_appName, const wchar16 *in_appCmd, const wchar16 *in_appDir)
{
    char *name = utf8_from_w(in_appName), *args = utf8_from_w(in_appCmd), *dir = utf8_from_w(in_appDir);
    char *path = strdup(name), *shell, *cl;
    size_t n;
    pid_t pid;

    to_slashes(path);
    to_slashes(dir);
    if (access(path, X_OK) != 0 || (*dir && access(dir, X_OK) != 0))
    {
        char msg[1200];
        snprintf(msg, sizeof msg, "Cannot run %s in \"%s\": %s", name, dir, strerror(errno));
        show_message(msg, 1);
        free(name); free(args); free(dir); free(path);
        return;
    }
    n = strlen(path) * 4 + strlen(args) + 32;
    shell = malloc(n);
    strcpy(shell, "exec '");
    for (char *p = path; *p; p++)
    {
        if (*p == '\'') strcat(shell, "'\\''");
        else strncat(shell, p, 1);
    }
    strcat(shell, "' ");
    strcat(shell, args);
    cl = malloc(strlen(name) + strlen(args) + 4);
    sprintf(cl, *args ? "\"%s\" %s" : "\"%s\"", name, args);

    pid = fork();
    if (pid == 0)
    {
        setpgid(0, 0);
        if (*dir && chdir(dir) != 0) _exit(127);
        execl("/bin/sh", "sh", "-c", shell, (char *)NULL);
        _exit(127);
    }
    free(shell);
    if (pid < 0)
    {
        show_message(strerror(errno), 1);
        free(name); free(args); free(dir); free(path); free(cl);
        return;
    }
    if (g_appLaunched != NULL)
    {
        pthread_mutex_lock(&g_lock);
        char *profile = strdup(g_active ? g_active : "");
        pthread_mutex_unlock(&g_lock);
        g_appLaunched(bstr_from_utf8(name), bstr_from_utf8(cl), bstr_from_utf8(dir), (uint32_t)pid, bstr_from_utf8(profile), 1);
        free(profile);
    }
    RunInfo *ri = malloc(sizeof *ri);
    ri->pid = pid; ri->name = name; ri->cl = cl; ri->wd = dir;
    pthread_t t;
    pthread_create(&t, NULL, wait_proc, ri);
    pthread_detach(t);
    free(args); free(path);
}

void OnKillProcess(uint32_t pid)
{
    if (pid > 0)
        kill((pid_t)pid, SIGTERM);
}

/* ---- recent applications ---- */

static int find_recent(AppInfo *a)
{
    char *p = utf8_from_w(a->path), *c = utf8_from_w(a->cmd), *w = utf8_from_w(a->work_dir);
    int found = -1;
    for (int i = 0; i < g_nrecent && found < 0; i++)
        if (!strcmp(g_recent[i].f[0], p) && !strcmp(g_recent[i].f[1], c) && !strcmp(g_recent[i].f[2], w))
            found = i;
    free(p); free(c); free(w);
    return found;
}

uint32_t OnLoadRecentApplicationList(void)
{
    pthread_mutex_lock(&g_lock);
    load_file();
    uint32_t n = (uint32_t)g_nrecent;
    pthread_mutex_unlock(&g_lock);
    return n;
}

void OnGetRecentApplication(uint32_t index, AppInfo *out)
{
    pthread_mutex_lock(&g_lock);
    if ((int)index < g_nrecent)
    {
        free(out->path); free(out->cmd); free(out->work_dir); free(out->date);
        out->path = wstr_from_utf8(g_recent[index].f[0]);
        out->cmd = wstr_from_utf8(g_recent[index].f[1]);
        out->work_dir = wstr_from_utf8(g_recent[index].f[2]);
        out->date = wstr_from_utf8(g_recent[index].f[3]);
        out->pid = 0;
    }
    pthread_mutex_unlock(&g_lock);
}

void AddRecentApplication(AppInfo *a)
{
    pthread_mutex_lock(&g_lock);
    ensure_loaded();
    int i = find_recent(a);
    if (i < 0 && g_nrecent < MAXREC)
    {
        i = g_nrecent++;
        g_recent[i].f[0] = utf8_from_w(a->path);
        g_recent[i].f[1] = utf8_from_w(a->cmd);
        g_recent[i].f[2] = utf8_from_w(a->work_dir);
        g_recent[i].f[3] = strdup("");
        g_recent[i].f[4] = strdup("");
    }
    if (i >= 0)
    {
        free(g_recent[i].f[3]);
        g_recent[i].f[3] = utf8_from_w(a->date);
        save_file();
    }
    pthread_mutex_unlock(&g_lock);
}

void ChangeRecentApplication(AppInfo *a, const wchar16 *domains)
{
    pthread_mutex_lock(&g_lock);
    ensure_loaded();
    int i = find_recent(a);
    if (i >= 0)
    {
        free(g_recent[i].f[4]);
        g_recent[i].f[4] = utf8_from_w(domains);
        save_file();
    }
    pthread_mutex_unlock(&g_lock);
}

void RemoveRecentApplication(AppInfo *a)
{
    pthread_mutex_lock(&g_lock);
    ensure_loaded();
    int i = find_recent(a);
    if (i >= 0)
    {
        for (int j = 0; j < 5; j++) free(g_recent[i].f[j]);
        memmove(&g_recent[i], &g_recent[i + 1], (size_t)(g_nrecent - i - 1) * sizeof(RecentRec));
        g_nrecent--;
        save_file();
    }
    pthread_mutex_unlock(&g_lock);
}

uint8_t RememberLastInfo(const wchar16 *app, const wchar16 *wd, const wchar16 *savePath,
                         const wchar16 *delPr, const wchar16 *delGr, const wchar16 *rewGr)
{
    const wchar16 *parts[6] = { app, wd, savePath, delPr, delGr, rewGr };
    char buf[8192] = "";
    for (int i = 0; i < 6; i++)
    {
        char *s = utf8_from_w(parts[i]);
        if (i) strncat(buf, ";", sizeof buf - strlen(buf) - 1);
        strncat(buf, s, sizeof buf - strlen(buf) - 1);
        free(s);
    }
    pthread_mutex_lock(&g_lock);
    ensure_loaded();
    set_str(&g_lastinfo, buf);
    save_file();
    pthread_mutex_unlock(&g_lock);
    return 1;
}

BSTR GetAdditionalSettings(void)
{
    pthread_mutex_lock(&g_lock);
    ensure_loaded();
    BSTR b = bstr_from_utf8(g_lastinfo);
    pthread_mutex_unlock(&g_lock);
    return b;
}

/* ---- profiles ---- */

static void fill_profile(Profile *out, ProfileRec *p)
{
    LPWSTR *s = &out->name;
    int32_t *iv = &out->dxDataLevel;
    uint8_t *bv = &out->mediaData;
    for (int j = 0; j < PROFILE_STRS; j++) { free(s[j]); s[j] = wstr_from_utf8(p->s[j]); }
    for (int j = 0; j < PROFILE_INTS; j++) iv[j] = (int32_t)p->i[j];
    for (int j = 0; j < PROFILE_BYTES; j++) bv[j] = (uint8_t)p->b[j];
}

uint32_t LoadProfilesList(void)
{
    pthread_mutex_lock(&g_lock);
    load_file();
    uint32_t n = (uint32_t)g_nprofiles;
    pthread_mutex_unlock(&g_lock);
    return n;
}

void GetProfile(uint32_t index, Profile *out)
{
    pthread_mutex_lock(&g_lock);
    if ((int)index < g_nprofiles)
        fill_profile(out, &g_profiles[index]);
    pthread_mutex_unlock(&g_lock);
}

void SetActiveProfile(const wchar16 *name)
{
    char *s = utf8_from_w(name);
    pthread_mutex_lock(&g_lock);
    ensure_loaded();
    set_str(&g_active, s);
    save_file();
    pthread_mutex_unlock(&g_lock);
    free(s);
}

BSTR LoadActiveProfileName(void)
{
    pthread_mutex_lock(&g_lock);
    ensure_loaded();
    BSTR b = bstr_from_utf8(g_active);
    pthread_mutex_unlock(&g_lock);
    return b;
}

BSTR GetActiveProfileName(const wchar16 *app)
{
    (void)app;
    return LoadActiveProfileName();
}

BSTR GetProfilesNamesForMainForm(void)
{
    char buf[16384] = "";
    pthread_mutex_lock(&g_lock);
    ensure_loaded();
    for (int i = 0; i < g_nprofiles; i++)
    {
        if (i) strncat(buf, ",", sizeof buf - strlen(buf) - 1);
        strncat(buf, g_profiles[i].s[0], sizeof buf - strlen(buf) - 1);
    }
    pthread_mutex_unlock(&g_lock);
    return bstr_from_utf8(buf);
}

void StartUpdateProfile(int count)
{
    pthread_mutex_lock(&g_lock);
    for (int i = 0; i < g_npending; i++) for (int j = 0; j < PROFILE_STRS; j++) free(g_pending[i].s[j]);
    for (int i = 0; i < g_nsavedKeys; i++) for (int j = 0; j < 5; j++) free(g_savedKeys[i].f[j]);
    g_npending = 0;
    g_nsavedKeys = 0;
    g_pendingExpected = count;
    pthread_mutex_unlock(&g_lock);
}

void StartUpdateHotKeys(void)
{
    pthread_mutex_lock(&g_lock);
    for (int i = 0; i < g_npendingKeys; i++) for (int j = 0; j < 5; j++) free(g_pendingKeys[i].f[j]);
    g_npendingKeys = 0;
    pthread_mutex_unlock(&g_lock);
}

void UpdateHotKeyProfiles(const wchar16 *profileName, HotKeyPage_Info hk)
{
    pthread_mutex_lock(&g_lock);
    if (g_npendingKeys < MAXREC * 4)
    {
        HotKeyRec *h = &g_pendingKeys[g_npendingKeys++];
        h->f[0] = utf8_from_w(profileName);
        h->f[1] = utf8_from_w(hk.name);
        h->f[2] = utf8_from_w(hk.key);
        h->f[3] = utf8_from_w(hk.group_name);
        h->f[4] = utf8_from_w(hk.tag);
    }
    pthread_mutex_unlock(&g_lock);
}

/* Collects one profile (with the hotkeys passed since StartUpdateHotKeys); once all the profiles
   announced by StartUpdateProfile are in, they replace the stored ones and the file is saved. */
uint32_t UpdateProfileSettings(Profile *in)
{
    LPWSTR *s = &in->name;
    int32_t *iv = &in->dxDataLevel;
    uint8_t *bv = &in->mediaData;
    pthread_mutex_lock(&g_lock);
    ensure_loaded();
    if (g_npending < MAXREC)
    {
        ProfileRec *p = &g_pending[g_npending++];
        for (int j = 0; j < PROFILE_STRS; j++) p->s[j] = utf8_from_w(s[j]);
        for (int j = 0; j < PROFILE_INTS; j++) p->i[j] = iv[j];
        for (int j = 0; j < PROFILE_BYTES; j++) p->b[j] = bv[j];
    }
    for (int i = 0; i < g_npendingKeys && g_nsavedKeys < MAXREC * 4; i++)
    {
        g_savedKeys[g_nsavedKeys++] = g_pendingKeys[i];
    }
    g_npendingKeys = 0;
    if (g_npending >= g_pendingExpected)
    {
        for (int i = 0; i < g_nprofiles; i++) for (int j = 0; j < PROFILE_STRS; j++) free(g_profiles[i].s[j]);
        memcpy(g_profiles, g_pending, (size_t)g_npending * sizeof(ProfileRec));
        g_nprofiles = g_npending;
        g_npending = 0;
        int keep = 0;
        for (int i = 0; i < g_nhotkeys; i++)
        {
            if (g_hotkeys[i].f[0][0] == 0)
                g_hotkeys[keep++] = g_hotkeys[i];
            else
                for (int j = 0; j < 5; j++) free(g_hotkeys[i].f[j]);
        }
        g_nhotkeys = keep;
        for (int i = 0; i < g_nsavedKeys && g_nhotkeys < MAXREC * 4; i++)
            g_hotkeys[g_nhotkeys++] = g_savedKeys[i];
        g_nsavedKeys = 0;
        save_file();
    }
    pthread_mutex_unlock(&g_lock);
    return 1;
}

/* ---- hotkeys ---- */

/* Selects the hotkeys of one profile, or the defaults when it has none of its own. */
static uint32_t select_hotkeys(const char *profile)
{
    g_nhkView = 0;
    for (int i = 0; i < g_nhotkeys; i++)
        if (!strcmp(g_hotkeys[i].f[0], profile))
            g_hkView[g_nhkView++] = &g_hotkeys[i];
    if (g_nhkView == 0 && *profile)
        return select_hotkeys("");
    return (uint32_t)g_nhkView;
}

static void fill_hotkey(uint32_t index, HotKeyPage_Info *out)
{
    if ((int)index >= g_nhkView)
        return;
    HotKeyRec *h = g_hkView[index];
    free(out->name); free(out->key); free(out->group_name); free(out->tag);
    out->name = wstr_from_utf8(h->f[1]);
    out->key = wstr_from_utf8(h->f[2]);
    out->group_name = wstr_from_utf8(h->f[3]);
    out->tag = wstr_from_utf8(h->f[4]);
}

uint32_t LoadAllHotKeys(const wchar16 *profileName)
{
    char *p = utf8_from_w(profileName);
    pthread_mutex_lock(&g_lock);
    ensure_loaded();
    uint32_t n = select_hotkeys(p);
    pthread_mutex_unlock(&g_lock);
    free(p);
    return n;
}

void LoadHotKey(uint32_t index, HotKeyPage_Info *out)
{
    pthread_mutex_lock(&g_lock);
    fill_hotkey(index, out);
    pthread_mutex_unlock(&g_lock);
}

uint32_t LoadDefaultHotKeys(void)
{
    pthread_mutex_lock(&g_lock);
    ensure_loaded();
    uint32_t n = select_hotkeys("");
    pthread_mutex_unlock(&g_lock);
    return n;
}

void LoadDefaultHotKey(uint32_t index, HotKeyPage_Info *out)
{
    pthread_mutex_lock(&g_lock);
    select_hotkeys("");
    fill_hotkey(index, out);
    pthread_mutex_unlock(&g_lock);
}

/* Name of a Windows virtual-key code as the hotkey box shows it. */
BSTR GetGHotKeyName(uint32_t key)
{
    char buf[32];
    if ((key >= '0' && key <= '9') || (key >= 'A' && key <= 'Z'))
        snprintf(buf, sizeof buf, "%c", (char)key);
    else if (key >= 0x70 && key <= 0x87)
        snprintf(buf, sizeof buf, "F%u", key - 0x6F);
    else if (key >= 0x60 && key <= 0x69)
        snprintf(buf, sizeof buf, "NUM%u", key - 0x60);
    else
    {
        static const struct { uint32_t k; const char *n; } names[] = {
            { 0x08, "BACKSPACE" }, { 0x09, "TAB" }, { 0x0D, "ENTER" }, { 0x13, "PAUSE" }, { 0x1B, "ESC" },
            { 0x20, "SPACE" }, { 0x21, "PAGEUP" }, { 0x22, "PAGEDOWN" }, { 0x23, "END" }, { 0x24, "HOME" },
            { 0x25, "LEFT" }, { 0x26, "UP" }, { 0x27, "RIGHT" }, { 0x28, "DOWN" }, { 0x2C, "PRINTSCREEN" },
            { 0x2D, "INSERT" }, { 0x2E, "DELETE" }, { 0x6A, "NUM*" }, { 0x6B, "NUM+" }, { 0x6D, "NUM-" },
            { 0x6E, "NUM." }, { 0x6F, "NUM/" }, { 0x91, "SCROLLLOCK" },
        };
        snprintf(buf, sizeof buf, "KEY%u", key);
        for (size_t i = 0; i < sizeof names / sizeof names[0]; i++)
            if (names[i].k == key)
                snprintf(buf, sizeof buf, "%s", names[i].n);
    }
    return bstr_from_utf8(buf);
}

/* ---- metrics ---- */

BSTR LoadHudMetrics(void)
{
    pthread_mutex_lock(&g_lock);
    ensure_loaded();
    BSTR b = bstr_from_utf8(g_hud);
    pthread_mutex_unlock(&g_lock);
    return b;
}

typedef void (*EnumSupportedMetricsCallback)(const wchar16 *uri, const wchar16 *name, const wchar16 *desc,
                                             const wchar16 *units, const wchar16 *group, uint32_t mtype);
typedef void (*GetDefaultPresetCallback)(const wchar16 *u0, const wchar16 *u1, const wchar16 *u2, const wchar16 *u3);

void EnumSupportedMetrics(EnumSupportedMetricsCallback cb)
{
    MetricRec copy[MAXREC];
    int n;
    pthread_mutex_lock(&g_lock);
    ensure_loaded();
    n = g_nmetrics;
    for (int i = 0; i < n; i++)
        for (int j = 0; j < 6; j++) copy[i].f[j] = strdup(g_metrics[i].f[j]);
    pthread_mutex_unlock(&g_lock);
    for (int i = 0; i < n; i++)
    {
        BSTR w[5];
        for (int j = 0; j < 5; j++) w[j] = bstr_from_utf8(copy[i].f[j]);
        if (cb != NULL)
            cb(w[0], w[1], w[2], w[3], w[4], (uint32_t)atoi(copy[i].f[5]));
        for (int j = 0; j < 5; j++) bstr_free(w[j]);
        for (int j = 0; j < 6; j++) free(copy[i].f[j]);
    }
}

void GetDefaultPreset(GetDefaultPresetCallback cb)
{
    char *f[4];
    pthread_mutex_lock(&g_lock);
    ensure_loaded();
    char *copy = strdup(g_preset);
    pthread_mutex_unlock(&g_lock);
    split_tabs(copy, f, 4);
    BSTR w[4];
    for (int j = 0; j < 4; j++) w[j] = bstr_from_utf8(f[j]);
    if (cb != NULL)
        cb(w[0], w[1], w[2], w[3]);
    for (int j = 0; j < 4; j++) bstr_free(w[j]);
    free(copy);
}

/* ---- domains ---- */

BSTR GetAppDomains(void)
{
    pthread_mutex_lock(&g_lock);
    ensure_loaded();
    BSTR b = bstr_from_utf8(g_domains);
    pthread_mutex_unlock(&g_lock);
    return b;
}

BSTR GetRecentDomains(void)
{
    pthread_mutex_lock(&g_lock);
    ensure_loaded();
    BSTR b = bstr_from_utf8(g_hidden);
    pthread_mutex_unlock(&g_lock);
    return b;
}

/* Adds the domains to the available list, or (in_addOrDelete false) stores them as the hidden ones. */
void SetAllDomainsToXml(const wchar16 *in_domains, uint8_t in_addOrDelete)
{
    char *d = utf8_from_w(in_domains);
    pthread_mutex_lock(&g_lock);
    ensure_loaded();
    if (in_addOrDelete)
        list_merge(&g_domains, d);
    else
        set_str(&g_hidden, d);
    save_file();
    pthread_mutex_unlock(&g_lock);
    free(d);
}

void EditCurrentDomains(const wchar16 *in_domains)
{
    SetAllDomainsToXml(in_domains, 1);
}

BSTR HackAllDomains(const wchar16 *in_domains)
{
    char *d = utf8_from_w(in_domains);
    pthread_mutex_lock(&g_lock);
    ensure_loaded();
    list_merge(&d, g_domains);
    pthread_mutex_unlock(&g_lock);
    BSTR b = bstr_from_utf8(d);
    free(d);
    return b;
}

BSTR HackDomainEnabling(const wchar16 *in_dxlevel, const wchar16 *in_intlevel)
{
    char *dx = utf8_from_w(in_dxlevel), *il = utf8_from_w(in_intlevel);
    char *text = malloc(strlen(dx) + strlen(il) + 2);
    sprintf(text, "%s%s%s", dx, (*dx && *il) ? "," : "", il);
    BSTR b = bstr_from_utf8(text);
    free(dx); free(il); free(text);
    return b;
}

/* The comma-separated items of in_source that begin with (in_comparison) or contain in_target. */
BSTR FilterDomainsList(const wchar16 *in_source, const wchar16 *in_target, uint8_t in_comparison)
{
    char *src = utf8_from_w(in_source), *target = utf8_from_w(in_target), *save = NULL;
    char *out = calloc(1, strlen(src) + 2);
    for (char *tok = strtok_r(src, ",", &save); tok; tok = strtok_r(NULL, ",", &save))
    {
        int keep = in_comparison ? strncmp(tok, target, strlen(target)) == 0 : strstr(tok, target) != NULL;
        if (keep && *tok)
        {
            if (*out) strcat(out, ",");
            strcat(out, tok);
        }
    }
    BSTR b = bstr_from_utf8(out);
    free(src); free(target); free(out);
    return b;
}
