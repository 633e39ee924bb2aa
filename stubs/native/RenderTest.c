/*
 * Stand-in for RenderTest.dll, the analyzer's low-level library (Product.LowLevel.DataDll and
 * Product.LowLevel.Renderer). It is not the analyzer: it answers every imported entry point from
 * a plain settings file of key=value lines, so that each menu and measurement can be driven
 * by input.
 *
 * Settings file: the path in ANALYZER_DEVICE_SETTINGS, else device.settings beside this library.
 * It is read again whenever it changes. Keys (case-insensitive) and defaults are listed in
 * device.settings; the measured values are computed from them:
 *   - per phase a/b/c: VoltageA, VoltageAngleA, CurrentA, CurrentAngleA (V, A, degrees), and
 *     Frequency; watts, VA, VAR and power factor follow from them, energies from the time a
 *     test runs (TimeScale multiplies the clock, e.g. 60 makes a second a minute);
 *   - VoltageHarmonics / CurrentHarmonics ("order:percent of fundamental, ...") give the
 *     harmonic spectrum and THD;
 *   - the meter under test gives one pulse per MeterKt Wh (VAh, VARh as the pulse input mode
 *     says) registering MeterErrorPercent fast; a meter test ends by itself on the meter's
 *     first pulse after the test's time, or at its pulse count when it has no time;
 *   - while the waveform generator runs, it sets the currents (and voltages, with WfgHasVoltage,
 *     when it drives them).
 * The program's named events (data ready, meter pulse, battery, WFG overload) are Windows CE's
 * named kernel events: this library sets them by name through coredll's event calls (the stand-in
 * libcoredll.so beside it), where the program's Utility.NamedEvent opens them.
 *
 * Marshalling as Mono does it: bool is a 4-byte int, strings and StringBuilders without
 * CharSet.Unicode or LPWStr are UTF-8 char*, the others UTF-16.
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <dlfcn.h>
#include <errno.h>
#include <math.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#include "map_path.h"

typedef int32_t BOOL;
typedef uint16_t WCHAR;

#define PHASES 3
#define MAX_PHASES 4              /* a, b, c and the system entry */
#define MAX_HARMONICS 64          /* fundamental and harmonics 2..63 */
#define MAX_PAIRS 3               /* power pairs the low level keeps */
#define MAX_DISPLAY_PAIRS 4
#define ADB_SLOTS 16
#define ADB_POINTS 1024           /* samples per channel of one cycle record */
#define MAX_STRINGS 128           /* localized strings */
#define COUNTS_PER_UNIT 100.0     /* waveform samples per volt or amp */
#define MAX_OPTIONS 8
#define DEG (M_PI / 180.0)

/* EnergyTestMode: VARh, VAh, Wh */
enum { MODE_VARH = 0, MODE_VAH = 1, MODE_WH = 2 };

/* GraphConst.DataMode */
enum { DM_INSTANTANEOUS, DM_INTERVAL, DM_TEST_PERIOD };

/* DataAcquisition.Mode */
enum { ACQ_NORMAL, ACQ_METER_TEST, ACQ_RADIAN, ACQ_NIST, ACQ_TREND, ACQ_CT, ACQ_PT, ACQ_BURDEN };

/* WfgConfig result bits */
#define WFG_BIT_ERROR_FLAG 0x80000000u
#define WFG_BIT_UNSUPPORTED 0x040000u
#define WFG_BIT_NO_AC_POWER 0x010000u
#define WFG_BIT_OVERDRIVE_ERROR_FLAG 0x002000u

/* DataAcquisition.WfgStatusCode */
enum { WFG_READY, WFG_COARSE, WFG_FINE, WFG_WARMUP, WFG_STABILIZATION };

static pthread_mutex_t g_lock = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;

/* ------------------------------------------------------------------------------------------ */
/* text helpers                                                                                */

/* Copies UTF-8 text into a UTF-16 buffer of cap characters (terminator included). */
static void put_w(WCHAR *dst, size_t cap, const char *src)
{
    size_t n = 0;
    const unsigned char *s = (const unsigned char *)(src ? src : "");
    if (!dst || cap == 0)
        return;
    while (*s && n + 1 < cap) {
        unsigned c = *s++;
        if (c >= 0xC0 && (*s & 0xC0) == 0x80) {
            if (c < 0xE0) {
                c = ((c & 0x1F) << 6) | (*s++ & 0x3F);
            } else if ((s[1] & 0xC0) == 0x80) {
                c = ((c & 0x0F) << 12) | ((s[0] & 0x3F) << 6) | (s[1] & 0x3F);
                s += 2;
            }
        }
        dst[n++] = (WCHAR)c;
    }
    dst[n] = 0;
}

static void put_a(char *dst, size_t cap, const char *src)
{
    if (!dst || cap == 0)
        return;
    snprintf(dst, cap, "%s", src ? src : "");
}

/* UTF-16 text to UTF-8 (characters above 0x7FF become '?'). */
static void get_w(char *dst, size_t cap, const WCHAR *src)
{
    size_t n = 0;
    if (cap == 0)
        return;
    while (src && *src && n + 3 < cap) {
        WCHAR c = *src++;
        if (c < 0x80) {
            dst[n++] = (char)c;
        } else if (c < 0x800) {
            dst[n++] = (char)(0xC0 | (c >> 6));
            dst[n++] = (char)(0x80 | (c & 0x3F));
        } else {
            dst[n++] = '?';
        }
    }
    dst[n] = 0;
}

/* An analyzer path (\Flash\PowerMaster\...) as a path here: backslashes become slashes from
 * the root and each existing name is matched without regard to case, as MONO_IOMAP=all does for
 * the program's own file calls. */
static void map_path(char *out, size_t cap, const char *path)
{
    char raw[4096];
    size_t n;
    snprintf(raw, sizeof raw, "%s", path ? path : "");
    for (n = 0; raw[n]; n++)
        if (raw[n] == '\\')
            raw[n] = '/';
    map_path_walk(out, cap, raw);
}

/* The same for a UTF-16 path. */
static void unix_path(char *dst, size_t cap, const WCHAR *path)
{
    char spec[4096];
    get_w(spec, sizeof spec, path);
    map_path(dst, cap, spec);
}

/* ------------------------------------------------------------------------------------------ */
/* settings                                                                                    */

#define MAX_SETTINGS 200
static struct { char key[64]; char value[512]; } g_set[MAX_SETTINGS];
static int g_nset;
static char g_setPath[4096];
static struct timespec g_setMtime;
static off_t g_setSize;
static int g_setLoaded;

static void settings_path(char *out, size_t cap)
{
    static char beside[4096]; /* the default, beside this library: looked up once */
    const char *env = getenv("ANALYZER_DEVICE_SETTINGS");
    Dl_info info;
    if (env && *env) {
        snprintf(out, cap, "%s", env);
        return;
    }
    if (!beside[0]) {
        const char *slash = NULL;
        if (dladdr((void *)settings_path, &info) && info.dli_fname)
            slash = strrchr(info.dli_fname, '/');
        if (slash)
            snprintf(beside, sizeof beside, "%.*s/device.settings", (int)(slash - info.dli_fname), info.dli_fname);
        else
            snprintf(beside, sizeof beside, "device.settings");
    }
    snprintf(out, cap, "%s", beside);
}

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s))
        s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1]))
        *--e = 0;
    return s;
}

/* Reads the file again when its path, time or size changed; a missing file gives defaults. */
static void settings_refresh(void)
{
    char path[4096];
    struct stat st;
    FILE *f;
    char line[700];
    settings_path(path, sizeof path);
    if (stat(path, &st) != 0) {
        memset(&st, 0, sizeof st);
        st.st_size = -1;
    }
    if (g_setLoaded && strcmp(path, g_setPath) == 0 && st.st_mtim.tv_sec == g_setMtime.tv_sec &&
        st.st_mtim.tv_nsec == g_setMtime.tv_nsec && st.st_size == g_setSize)
        return;
    g_setLoaded = 1;
    snprintf(g_setPath, sizeof g_setPath, "%s", path);
    g_setMtime = st.st_mtim;
    g_setSize = st.st_size;
    g_nset = 0;
    f = fopen(path, "r");
    if (!f)
        return;
    while (fgets(line, sizeof line, f) && g_nset < MAX_SETTINGS) {
        char *eq, *k, *v = trim(line);
        if (*v == '#' || *v == ';' || !(eq = strchr(v, '=')))
            continue;
        *eq = 0;
        k = trim(v);
        v = trim(eq + 1);
        snprintf(g_set[g_nset].key, sizeof g_set[g_nset].key, "%s", k);
        snprintf(g_set[g_nset].value, sizeof g_set[g_nset].value, "%s", v);
        g_nset++;
    }
    fclose(f);
}

/* The value of a key, copied to a buffer of the calling thread (eight in turn), or def. */
static const char *cfg_str(const char *key, const char *def)
{
    static __thread char copies[8][512];
    static __thread int next;
    int i;
    const char *r = def;
    pthread_mutex_lock(&g_lock);
    settings_refresh();
    for (i = 0; i < g_nset; i++) {
        if (strcasecmp(g_set[i].key, key) == 0 && g_set[i].value[0]) {
            next = (next + 1) % 8;
            r = strcpy(copies[next], g_set[i].value);
            break;
        }
    }
    pthread_mutex_unlock(&g_lock);
    return r;
}

static double cfg_num(const char *key, double def)
{
    const char *s = cfg_str(key, NULL);
    char *end;
    double d;
    if (!s)
        return def;
    d = strtod(s, &end);
    return end == s ? def : d;
}

static BOOL cfg_flag(const char *key, BOOL def)
{
    const char *s = cfg_str(key, NULL);
    if (!s)
        return def;
    return strcasecmp(s, "true") == 0 || strcasecmp(s, "yes") == 0 || strcasecmp(s, "on") == 0 || atoi(s) != 0;
}

/* A phase-indexed key: "Voltage" + "Angle" + 'A'. */
static double cfg_phase(const char *name, int phase, const char *suffix, double def)
{
    char key[64];
    snprintf(key, sizeof key, "%s%s%c", name, suffix, 'A' + phase);
    return cfg_num(key, def);
}

/* ------------------------------------------------------------------------------------------ */
/* clock                                                                                       */

static double monotonic_now(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

/* Analyzer seconds per real second (TimeScale). */
static double timescale(void)
{
    double k = cfg_num("TimeScale", 1.0);
    return k > 0 ? k : 1.0;
}

/* Seconds of the analyzer's clock: real seconds times TimeScale. */
static double scaled(double realSeconds)
{
    return realSeconds * timescale();
}

static void sleep_ms(double ms)
{
    struct timespec ts;
    if (ms <= 0)
        return;
    ts.tv_sec = (time_t)(ms / 1000);
    ts.tv_nsec = (long)(fmod(ms, 1000.0) * 1e6);
    nanosleep(&ts, NULL);
}

/* Waits analyzer seconds, i.e. seconds / TimeScale of real time. */
static void sleep_scaled(double seconds)
{
    sleep_ms(seconds * 1000.0 / timescale());
}

/* ------------------------------------------------------------------------------------------ */
/* state the program configures                                                                */

static struct {
    int frequencySetting;              /* SetFrequency: 50 or 60 */
    float ctRatio[PHASES], ptRatio[PHASES];
    int pulseMode[6];                  /* outputs 1-3, inputs 1-3 */
    unsigned short kh[6];
    int maxHarmonics;
    float minThresholdRatio;
    int clockPosition, intervalTimeBase;
    int phaseColor[3];
    char measurementType[6][32];       /* P, Q, S, PF, V, I display types */
    /* power pairs and display pairs */
    int pairCount, pairId;
    unsigned char pairV[MAX_PAIRS], pairI[MAX_PAIRS];
    float pairMul[MAX_PAIRS], pairVVal[MAX_PAIRS], pairVAng[MAX_PAIRS], pairIVal[MAX_PAIRS], pairIAng[MAX_PAIRS];
    char pairLabel[64];
    int displayCount, displayId;
    unsigned char displayV[MAX_DISPLAY_PAIRS], displayI[MAX_DISPLAY_PAIRS];
    char displayLabel[64];
    /* ADB table */
    int adbSet;
    unsigned char adbBase[ADB_SLOTS], adbRef[ADB_SLOTS];
    char adbLabels[1024];
    /* site and service */
    char wiringDiagram[512], databaseVersion[32];
    /* acquisition */
    int acquisitionOn, acquisitionMode;
    int endUnannounced;                /* a meter test ended by itself since the last data ready */
    double testStart;                  /* monotonic time the test started */
    double stoppedSeconds;             /* analyzer seconds the last test ran, once it stopped */
    double lastAccumulate;             /* monotonic time energies were last summed */
    double wh[MAX_PHASES], vah[MAX_PHASES], varh[MAX_PHASES];
    double pulseEnergy[6];             /* energy of each pulse input/meter in its mode */
    int testRevs, testSeconds, demandIntervals;
    int extraPulses;
    /* meter test results for the demand intervals */
    time_t testWallStart;
} S = { .frequencySetting = 60, .ctRatio = { 1, 1, 1 }, .ptRatio = { 1, 1, 1 },
        .pulseMode = { MODE_WH, MODE_WH, MODE_WH, MODE_WH, MODE_WH, MODE_WH },
        .maxHarmonics = 20, .minThresholdRatio = 0.0001f };

/* the waveform generator */
static struct {
    int running, paused, currentsOpen, status;
    unsigned lastResult;
    int lastError, serialNumber;
    float v[PHASES], vang[PHASES], i[PHASES], iang[PHASES];
    float baseFrequency;
} W;

/* ------------------------------------------------------------------------------------------ */
/* named events of the program, set by name through Windows CE's event calls (coredll.c)       */

enum { EV_DATA_READY, EV_METER_PULSE, EV_BATTERY_LOW, EV_BATTERY_CRITICAL, EV_HEARTBEAT, EV_WFG_OVERLOAD, EV_COUNT };
static const char *const EVENT_NAME[EV_COUNT] = { "PowerMasterDataReady", "PowerMasterMeterPulse",
    "PowerMasterBatteryLow", "PowerMasterBatteryCritical", "PowerMasterBatteryMonitorHeartbeat",
    "PowerMasterWfgAmplitudeOverload" };
#define EVENT_SET 3

static struct {
    pthread_once_t once;
    void *(*create)(void *, BOOL, BOOL, const WCHAR *);
    BOOL (*modify)(void *, uint32_t);
    BOOL (*close)(void *);
} K = { PTHREAD_ONCE_INIT };

/* coredll's event calls, from libcoredll.so beside this library. */
static void kernel_bind(void)
{
    Dl_info self;
    char path[4096], *slash;
    void *lib;
    if (!dladdr((void *)kernel_bind, &self) || !self.dli_fname)
        return;
    snprintf(path, sizeof path, "%s", self.dli_fname);
    slash = strrchr(path, '/');
    snprintf(slash ? slash + 1 : path, sizeof path - (slash ? (size_t)(slash + 1 - path) : 0), "libcoredll.so");
    lib = dlopen(path, RTLD_NOW);
    if (!lib)
        return;
    K.modify = dlsym(lib, "EventModify");
    K.close = dlsym(lib, "CloseHandle");
    K.create = dlsym(lib, "CreateEventW");
}

/* Sets the named event (manual-reset) for whoever has it open. */
static void signal_event(int event)
{
    WCHAR name[64];
    void *h;
    pthread_once(&K.once, kernel_bind);
    if (!K.create || !K.modify || !K.close)
        return;
    put_w(name, 64, EVENT_NAME[event]);
    h = K.create(NULL, 1, 0, name);
    if (h) {
        K.modify(h, EVENT_SET);
        K.close(h);
    }
}

/* A background thread calling tick() every period seconds while *on. */
typedef struct {
    pthread_t thread;
    volatile int on, running;
    double (*period)(void);
    void (*tick)(void);
} Ticker;

static void *ticker_main(void *arg)
{
    Ticker *t = arg;
    while (t->on) {
        sleep_ms(t->period() * 1000.0);
        if (t->on)
            t->tick();
    }
    t->running = 0;
    return NULL;
}

static void ticker_switch(Ticker *t, int on)
{
    t->on = on;
    if (on && !t->running) {
        t->running = 1;
        if (pthread_create(&t->thread, NULL, ticker_main, t) == 0)
            pthread_detach(t->thread);
        else
            t->running = 0;
    }
}

/* ------------------------------------------------------------------------------------------ */
/* measurements                                                                                */

typedef struct {
    double v[MAX_PHASES], vang[MAX_PHASES], i[MAX_PHASES], iang[MAX_PHASES];
    double p[MAX_PHASES], q[MAX_PHASES], s[MAX_PHASES], pf[MAX_PHASES];
    double vthd[MAX_PHASES], ithd[MAX_PHASES], freq;
    double vh[MAX_HARMONICS], ih[MAX_HARMONICS]; /* percent of the fundamental per order */
} Reading;

/* Percent of the fundamental for each harmonic order 2..63 from "order:percent, ...". */
static void harmonics(const char *key, double pct[MAX_HARMONICS])
{
    const char *s = cfg_str(key, "");
    memset(pct, 0, sizeof(double) * MAX_HARMONICS);
    while (s && *s) {
        char *end;
        long order = strtol(s, &end, 10);
        if (end != s && *end == ':') {
            double v = strtod(end + 1, &end);
            if (order >= 2 && order < MAX_HARMONICS)
                pct[order] = v;
        }
        s = strchr(end, ',');
        if (s)
            s++;
    }
    pct[1] = 100.0;
}

static double thd_of(const double pct[MAX_HARMONICS])
{
    double sum = 0;
    int h;
    for (h = 2; h < MAX_HARMONICS; h++)
        sum += pct[h] * pct[h];
    return sqrt(sum);
}

static double wrap360(double a)
{
    a = fmod(a, 360.0);
    return a < 0 ? a + 360.0 : a;
}

static const double DEFAULT_ANGLE[PHASES] = { 0, 240, 120 };

/* The signals at the inputs: the settings, or the generator's output while it runs. */
static void read_inputs(Reading *r, int primary)
{
    int k;
    int wfg = W.running && !W.paused;
    /* the generator's voltages stand at the inputs only when it drives some (a demand test drives
     * currents alone, the meter keeps the line's voltage) */
    int wfgVolts = wfg && cfg_flag("WfgHasVoltage", 1) && (W.v[0] > 0 || W.v[1] > 0 || W.v[2] > 0);
    memset(r, 0, sizeof *r);
    for (k = 0; k < PHASES; k++) {
        r->v[k] = cfg_phase("Voltage", k, "", 120.0);
        r->vang[k] = cfg_phase("Voltage", k, "Angle", DEFAULT_ANGLE[k]);
        r->i[k] = cfg_phase("Current", k, "", 5.0);
        r->iang[k] = cfg_phase("Current", k, "Angle", r->vang[k]);
        if (wfg) {
            if (wfgVolts) {
                r->v[k] = W.v[k];
                r->vang[k] = W.vang[k];
            }
            r->i[k] = W.currentsOpen ? 0 : W.i[k];
            r->iang[k] = W.iang[k];
        }
        if (primary & 1)
            r->v[k] *= S.ptRatio[k] > 0 ? S.ptRatio[k] : 1;
        if (primary & 2)
            r->i[k] *= S.ctRatio[k] > 0 ? S.ctRatio[k] : 1;
        r->vang[k] = wrap360(r->vang[k]);
        r->iang[k] = wrap360(r->iang[k]);
    }
    r->freq = wfg && W.baseFrequency > 0 ? W.baseFrequency : cfg_num("Frequency", S.frequencySetting);
}

static double vf_of(const Reading *r, int k) { return r->v[k] / sqrt(1 + r->vthd[k] * r->vthd[k] / 1e4); }
static double if_of(const Reading *r, int k) { return r->i[k] / sqrt(1 + r->ithd[k] * r->ithd[k] / 1e4); }

/* Computes powers and totals; index 3 is the system. Ratios: bit 0 PT, bit 1 CT. */
static void measure(Reading *r, int ratios)
{
    int k;
    read_inputs(r, ratios);
    harmonics("VoltageHarmonics", r->vh);
    harmonics("CurrentHarmonics", r->ih);
    for (k = 0; k < MAX_PHASES; k++) {
        r->vthd[k] = thd_of(r->vh);
        r->ithd[k] = thd_of(r->ih);
    }
    for (k = 0; k < PHASES; k++) {
        double phi = (r->vang[k] - r->iang[k]) * DEG;
        double vf = vf_of(r, k);
        double f = if_of(r, k);
        double harm = 0;
        int h;
        /* harmonic powers add where voltage and current share an order (taken in phase) */
        for (h = 2; h < MAX_HARMONICS; h++)
            harm += vf * r->vh[h] / 100.0 * f * r->ih[h] / 100.0;
        r->p[k] = vf * f * cos(phi) + harm;
        r->q[k] = vf * f * sin(phi);
        r->s[k] = r->v[k] * r->i[k];
        r->pf[k] = r->s[k] > 0 ? r->p[k] / r->s[k] : 1.0;
        r->p[3] += r->p[k];
        r->q[3] += r->q[k];
        r->s[3] += r->s[k];
        r->v[3] += r->v[k] / PHASES;
        r->i[3] += r->i[k];
    }
    r->pf[3] = r->s[3] > 0 ? r->p[3] / r->s[3] : 1.0;
}

static double mode_qty(int mode, double wh, double vah, double varh)
{
    return mode == MODE_VARH ? varh : mode == MODE_VAH ? vah : wh;
}

/* The meter under test registers MeterErrorPercent fast: its energy times this. */
static double meter_gain(void) { return 1 + cfg_num("MeterErrorPercent", 0.0) / 100.0; }

/* Watts (VA, VAR) the meter under test registers, in pulse input 1's mode. */
static double meter_rate(const Reading *r)
{
    return fabs(mode_qty(S.pulseMode[3], r->p[3], r->s[3], r->q[3])) * meter_gain();
}

/* Basic test data handed in by SetBasicTestData (recalled data): the display shows it until an
 * acquisition starts again. */
static struct {
    int held;
    Reading r;
    char label[6][16];                 /* Va, Vb, Vc, Ia, Ib, Ic designators */
    char mode[7][32];                  /* V, I, W, VA, VAR, VAR system and PF modes */
} B;

/* Sums the energies of the running test up to now (analyzer seconds). A meter test ends by
 * itself as the program reckons its time left, on a pulse of the meter: a timed test
 * (testSeconds > 0) at the first pulse once testSeconds have passed (at testSeconds when the
 * meter gives none), a revolutions test (no seconds) at the testRevs-th pulse; the sums then
 * stop at that moment. */
static void accumulate(void)
{
    Reading r;
    double now = monotonic_now(), hours, end = 0, kt = cfg_num("MeterKt", 1.8), rate, done;
    int k, ended = 0, meterTest = S.acquisitionMode == ACQ_METER_TEST, pulsing;
    if (!S.acquisitionOn || S.lastAccumulate == 0)
        return;
    measure(&r, 0);
    rate = meter_rate(&r);
    done = fabs(S.pulseEnergy[3]) * meter_gain();
    pulsing = meterTest && kt > 0 && rate > 0;
    if (meterTest && S.testSeconds > 0 && !pulsing) {
        end = S.testStart + S.testSeconds / timescale();
        if (now >= end) {
            now = end > S.lastAccumulate ? end : S.lastAccumulate;
            ended = 1;
        }
    }
    hours = scaled(now - S.lastAccumulate) / 3600.0;
    if (pulsing && (S.testSeconds > 0 || S.testRevs > 0)) {
        double secondsLeft = fmax(0, S.testSeconds - scaled(S.lastAccumulate - S.testStart));
        double pulses = S.testSeconds > 0 ? ceil((done + rate * secondsLeft / 3600.0) / kt - 1e-9) : S.testRevs;
        double left = fmax(0, pulses * kt - done);
        if (rate * hours >= left) {
            hours = left / rate;
            now = S.lastAccumulate + hours * 3600.0 / timescale();
            ended = 1;
        }
    }
    S.lastAccumulate = now;
    for (k = 0; k < MAX_PHASES; k++) {
        S.wh[k] += r.p[k] * hours;
        S.vah[k] += r.s[k] * hours;
        S.varh[k] += r.q[k] * hours;
    }
    for (k = 0; k < 6; k++)
        S.pulseEnergy[k] += mode_qty(S.pulseMode[k], r.p[3], r.s[3], r.q[3]) * hours;
    if (ended) {
        S.stoppedSeconds = scaled(now - S.testStart);
        S.acquisitionOn = 0;
        S.endUnannounced = 1;
    }
}

static void start_acquisition(int mode)
{
    accumulate();
    B.held = 0;
    S.acquisitionOn = 1;
    S.acquisitionMode = mode;
    S.endUnannounced = 0;
    S.testStart = S.lastAccumulate = monotonic_now();
    S.stoppedSeconds = 0;
    S.testWallStart = time(NULL);
    memset(S.wh, 0, sizeof S.wh);
    memset(S.vah, 0, sizeof S.vah);
    memset(S.varh, 0, sizeof S.varh);
    memset(S.pulseEnergy, 0, sizeof S.pulseEnergy);
    S.extraPulses = 0;
}

/* Analyzer seconds the test has run (or ran, once stopped). */
static double test_seconds(void)
{
    return S.acquisitionOn ? scaled(monotonic_now() - S.testStart) : S.stoppedSeconds;
}

/* The reading the display shows, and what the data mode makes of a power (times the factor
 * returned): instantaneous the power; interval and test period the energy (Wh, VAh, VARh) over
 * IntervalTimeBase seconds or over the seconds the test has run. Recalled basic test data is
 * shown as it was taken (factor 1). */
static double display_reading(Reading *r, int ratios, int dataMode)
{
    double factor = 1.0;
    pthread_mutex_lock(&g_lock);
    if (B.held) {
        *r = B.r;
    } else {
        accumulate();
        measure(r, ratios);
        if (dataMode == DM_INTERVAL)
            factor = (S.intervalTimeBase > 0 ? S.intervalTimeBase : 1) / 3600.0;
        else if (dataMode == DM_TEST_PERIOD)
            factor = test_seconds() / 3600.0;
    }
    pthread_mutex_unlock(&g_lock);
    return factor;
}

/* Pulses of the meter under test: its energy (pulse input 1 mode) per MeterKt, off by its error. */
static int meter_pulses(void)
{
    double kt = cfg_num("MeterKt", 1.8);
    if (kt <= 0)
        return S.extraPulses;
    return (int)floor(fabs(S.pulseEnergy[3]) * meter_gain() / kt + 1e-9) + S.extraPulses;
}

/* ------------------------------------------------------------------------------------------ */
/* events the program waits on                                                                 */

static double data_ready_period(void) { return cfg_num("DataReadySeconds", 1.0); }
/* A data trend sets the event itself, once per interval recorded (trend_main). The end of a
 * meter test is announced with the data of its end. */
static void data_ready_tick(void)
{
    if (S.acquisitionMode == ACQ_TREND)
        return;
    pthread_mutex_lock(&g_lock);
    accumulate();
    S.endUnannounced = 0;
    pthread_mutex_unlock(&g_lock);
    signal_event(EV_DATA_READY);
}
static Ticker g_dataReady = { .period = data_ready_period, .tick = data_ready_tick };

/* While the pulses are monitored, the meter under test, being energized, sends a pulse per MeterKt
 * of its energy (pulse input 1's mode) whether a test runs or not; each one sets the event. */
static double g_monitorEnergy, g_monitorLast;
static double pulse_poll_period(void) { return 0.1; }
static void pulse_tick(void)
{
    Reading r;
    double now = monotonic_now(), kt = cfg_num("MeterKt", 1.8), before;
    pthread_mutex_lock(&g_lock);
    measure(&r, 0);
    before = g_monitorEnergy;
    if (g_monitorLast > 0)
        g_monitorEnergy += meter_rate(&r) * scaled(now - g_monitorLast) / 3600.0;
    g_monitorLast = now;
    pthread_mutex_unlock(&g_lock);
    if (kt > 0 && floor(g_monitorEnergy / kt) > floor(before / kt))
        signal_event(EV_METER_PULSE);
}
static Ticker g_pulses = { .period = pulse_poll_period, .tick = pulse_tick };

/* The battery monitor: a heartbeat, and low or critical battery when not on mains power. */
static double battery_period(void) { return cfg_num("BatteryMonitorSeconds", 20.0); }
static void battery_tick(void)
{
    double pct = cfg_num("BatteryPercent", 100.0);
    signal_event(EV_HEARTBEAT);
    if (!cfg_flag("PluggedIntoAC", 1)) {
        if (pct <= cfg_num("BatteryCriticalPercent", 5.0))
            signal_event(EV_BATTERY_CRITICAL);
        else if (pct <= cfg_num("BatteryLowPercent", 15.0))
            signal_event(EV_BATTERY_LOW);
    }
}
static Ticker g_battery = { .period = battery_period, .tick = battery_tick };

/* ------------------------------------------------------------------------------------------ */
/* Logging Utilities                                                                           */

static FILE *g_log;

void TORDENIA_InitLogger(void)
{
    const char *path = getenv("ANALYZER_DEVICE_LOG");
    if (!g_log && path && *path)
        g_log = fopen(path, "a");
}

void TORDENIA_debug_log(const char *msg)
{
    if (g_log) {
        fprintf(g_log, "%s\n", msg ? msg : "");
        fflush(g_log);
    }
}

/* ------------------------------------------------------------------------------------------ */
/* identity and options                                                                        */

BOOL TORDENIA_Init(void)
{
    pthread_mutex_lock(&g_lock);
    g_setLoaded = 0; /* read the settings afresh */
    pthread_mutex_unlock(&g_lock);
    ticker_switch(&g_battery, 1);
    return 1;
}

void TORDENIA_GetAnalyzerSerialNumber(WCHAR *serialNo)
{
    put_w(serialNo, 64, cfg_str("SerialNumber", "8350-000001"));
}

void TORDENIA_SetVersionInfo(const char *programVersion, const char *databaseVersion)
{
    (void)programVersion;
    pthread_mutex_lock(&g_lock);
    put_a(S.databaseVersion, sizeof S.databaseVersion, databaseVersion);
    pthread_mutex_unlock(&g_lock);
}

/* The MTA15Z socket takes the meter forms listed in ZifMeterForms (all forms when empty). */
int TORDENIA_HasZifMeterForm(const char *meterForm, const char *servicetypefilename)
{
    const char *forms = cfg_str("ZifMeterForms", "");
    const char *p;
    size_t n;
    (void)servicetypefilename;
    if (!cfg_flag("HasMTA15ZConnected", 0) || !meterForm || !*meterForm)
        return 0;
    if (!*forms)
        return 1;
    n = strlen(meterForm);
    for (p = forms; (p = strcasestr(p, meterForm)) != NULL; p += n) {
        int startOk = p == forms || p[-1] == ',' || p[-1] == ' ';
        int endOk = p[n] == 0 || p[n] == ',' || p[n] == ' ';
        if (startOk && endOk)
            return 1;
    }
    return 0;
}

/* CalibrationDate=yyyy-mm-dd; false when there is none. */
BOOL TORDENIA_LastCalibrationDate(int *year, int *month, int *day)
{
    const char *d = cfg_str("CalibrationDate", NULL);
    *year = *month = *day = 0;
    return d && sscanf(d, "%d-%d-%d", year, month, day) == 3;
}

/* Counts of pulse inputs 1-3 since the test started, each in its mode per its Kh. */
void TORDENIA_GetPulseInputValues(int *values)
{
    int k;
    pthread_mutex_lock(&g_lock);
    accumulate();
    for (k = 0; k < 3; k++)
        values[k] = S.kh[3 + k] ? (int)floor(fabs(S.pulseEnergy[3 + k]) / S.kh[3 + k] + 1e-9) : 0;
    pthread_mutex_unlock(&g_lock);
}

void TORDENIA_SetIntervalTimeBase(int value) { S.intervalTimeBase = value; }

BOOL TORDENIA_IsNeutrals(void) { return cfg_flag("IsNeutrals", 0); }

int TORDENIA_GetNumOfGraphs(void)
{
    int n = S.displayCount > 0 ? S.displayCount : S.pairCount;
    return n > 0 ? (n > PHASES ? PHASES : n) : PHASES;
}

/* The power status register: bit 10 is set while no mains (auxiliary AC) power comes in, bit 11
 * while the LCD is supplied, bit 12 while the auxiliary 12 V output is on. */
int TORDENIA_GetFPGAVal(int reg, short shift)
{
    int value = (!cfg_flag("PluggedIntoAC", 1) << 10) | (1 << 11) | (cfg_flag("AuxPowerIsOn", 1) << 12);
    (void)reg;
    return shift >= 0 && shift < 31 ? (value >> shift) & 1 : 0;
}

/* Charger state of the battery: charging, topping off (full) or paused, on mains power. */
static int charger_state(int which)
{
    int plugged = cfg_flag("PluggedIntoAC", 1), full = cfg_num("BatteryPercent", 100.0) >= 100;
    int charging = plugged && !full && cfg_flag("Charging", 1);
    return which == 0 ? charging : which == 1 ? plugged && full : plugged && !full && !charging;
}

/* GPIO lines: 114 the 13 V, 5 V and VREF rails, 54 the 3.3 V rail (high while on); the charger's
 * lines are low while true: 55 ready (mains power), 15 charging, 19 topping off, 12 fault; 91 is
 * high while charging is paused. */
int TORDENIA_GetGPIOVal(unsigned int pin)
{
    switch (pin) {
    case 114: return cfg_num("Supply13Volts", 13.1) > 0 && cfg_num("Supply5Volts", 5.0) > 0;
    case 54: return cfg_num("Supply3Point3Volts", 3.3) > 0;
    case 55: return !cfg_flag("PluggedIntoAC", 1);
    case 15: return !charger_state(0);
    case 19: return !charger_state(1);
    case 91: return charger_state(2);
    case 12: return !cfg_flag("ChargerFault", 0);
    default: return 0;
    }
}

int TORDENIA_WFGGetLastError(void) { return W.lastError; }

int TORDENIA_GetBatteryPercentValue(void) { return (int)cfg_num("BatteryPercent", 100.0); }

void TORDENIA_PIC16ChargingAndFaultAndBatteryPercent(BOOL *charging, BOOL *fault, int *percent)
{
    *percent = (int)cfg_num("BatteryPercent", 100.0);
    *charging = charger_state(0);
    *fault = cfg_flag("ChargerFault", 0);
}

/* Power Supply Utilities */
void TORDENIA_GetMainVoltage(double *val) { *val = cfg_flag("PluggedIntoAC", 1) ? cfg_num("MainVoltage", 15.0) : 0; }
void TORDENIA_GetBatteryVoltage(double *val) { *val = cfg_num("BatteryVoltage", 12.6); }
void TORDENIA_Get13Voltage(double *val) { *val = cfg_num("Supply13Volts", 13.1); }
void TORDENIA_Get3Point3Voltage(double *val) { *val = cfg_num("Supply3Point3Volts", 3.3); }
void TORDENIA_Get5Voltage(double *val) { *val = cfg_num("Supply5Volts", 5.0); }
void TORDENIA_VREFVoltage(double *val) { *val = cfg_num("VrefVolts", 2.5); }
void TORDENIA_I2CTemperatureSensorGetTemperature(double *val) { *val = cfg_num("TemperatureF", 77.0); }

/* WFG Functions */
void TORDENIA_WFGStopCurrents(void) { W.currentsOpen = 1; }
void TORDENIA_WFGRestartCurrents(void) { W.currentsOpen = 0; }
void TORDENIA_WFGTemporarilyOpenCurrents(void) { W.currentsOpen = 1; }

BOOL TORDENIA_WFGGetVersion(WCHAR *version)
{
    put_w(version, 10, cfg_str("WfgVersion", "2.10"));
    return cfg_flag("HasWfg", 1);
}

BOOL TORDENIA_WFGGetVSWVersion(WCHAR *vswVersion)
{
    put_w(vswVersion, 20, cfg_str("VswVersion", "1.04"));
    return cfg_flag("IsFourSeries", 0);
}

void SetupGainRangeForBurdenMeasurement(BOOL isCT) { (void)isCT; }

/* Index of the phase color in use (SetPhaseColors) for a prefix "V"/"I" and channel "a".."c". */
int TORDENIA_GetColorForActiveMeasurement(const char *prefix, const char *channel)
{
    int k = channel && *channel ? tolower((unsigned char)channel[0]) - 'a' : 0;
    (void)prefix;
    if (k < 0 || k >= PHASES)
        k = 0;
    return S.phaseColor[k];
}

void TORDENIA_GetFPGARevisionStr(char *fpgastr) { put_a(fpgastr, 20, cfg_str("FpgaRevision", "1100-07")); }

void TORDENIA_GetSoftwareVersions(char *dbver, char *bspver, char *pmapiver, char *renderttestver, char *pmglobaldataver, char *wfgver)
{
    put_a(dbver, 20, S.databaseVersion[0] ? S.databaseVersion : cfg_str("DatabaseVersion", "1.0"));
    put_a(bspver, 20, cfg_str("BspVersion", "stand-in"));
    put_a(pmapiver, 20, cfg_str("PowerMasterApiVersion", "stand-in"));
    put_a(renderttestver, 20, "stand-in");
    put_a(pmglobaldataver, 20, "stand-in");
    put_a(wfgver, 20, cfg_str("WfgProtocolVersion", "1.0"));
}

/* InstalledOptions=1,4,7: the option codes, at most MAX_OPTIONS. */
void TORDENIA_GetInstalledOptions(int *num, int *options)
{
    const char *s = cfg_str("InstalledOptions", "");
    int n = 0;
    while (s && *s && n < MAX_OPTIONS) {
        char *end;
        long v = strtol(s, &end, 10);
        if (end == s)
            break;
        options[n++] = (int)v;
        s = strchr(end, ',');
        if (s)
            s++;
    }
    *num = n;
}

/* Dco1..DcoN = name;date (newest first); 0 past the last one. */
int TORDENIA_GetDCOAtIndex(int index, WCHAR *name, WCHAR *date)
{
    char key[32], buf[128];
    const char *v, *semi;
    snprintf(key, sizeof key, "Dco%d", index + 1);
    v = cfg_str(key, NULL);
    if (!v)
        return 0;
    semi = strchr(v, ';');
    snprintf(buf, sizeof buf, "%.*s", semi ? (int)(semi - v) : (int)strlen(v), v);
    put_w(name, 8, buf);
    put_w(date, 20, semi ? semi + 1 : "");
    return 1;
}

/* Calibration history: Calibration1..N = date (newest first), else the last calibration date. */
int TORDENIA_GetCalibrationDateAtIndex(int index, WCHAR *date)
{
    char key[32];
    const char *v;
    snprintf(key, sizeof key, "Calibration%d", index + 1);
    v = cfg_str(key, index == 0 ? cfg_str("CalibrationDate", NULL) : NULL);
    if (!v)
        return 0;
    put_w(date, 20, v);
    return 1;
}

static void vector_phase(const Reading *r, int k, float *v, float *tv, float *i, float *ti, double *pf, float *tpf)
{
    *v = (float)r->v[k];
    *tv = (float)r->vang[k];
    *i = (float)r->i[k];
    *ti = (float)r->iang[k];
    *pf = r->pf[k];
    *tpf = (float)wrap360(r->vang[k] - r->iang[k]);
}

void TORDENIA_GetVectorData(float *Va, float *ThetaVa, float *Ia, float *ThetaIa, double *PFa, float *ThetaPFa,
                            float *Vb, float *ThetaVb, float *Ib, float *ThetaIb, double *PFb, float *ThetaPFb,
                            float *Vc, float *ThetaVc, float *Ic, float *ThetaIc, double *PFc, float *ThetaPFc,
                            float *VSys, float *ISys, double *PFSys, int numgraphs, BOOL enablePtRatio,
                            BOOL enableCtRatio, int mode)
{
    Reading r;
    (void)numgraphs;
    /* volts, amps and angles are the same in each data mode */
    display_reading(&r, (enablePtRatio ? 1 : 0) | (enableCtRatio ? 2 : 0), mode);
    vector_phase(&r, 0, Va, ThetaVa, Ia, ThetaIa, PFa, ThetaPFa);
    vector_phase(&r, 1, Vb, ThetaVb, Ib, ThetaIb, PFb, ThetaPFb);
    vector_phase(&r, 2, Vc, ThetaVc, Ic, ThetaIc, PFc, ThetaPFc);
    *VSys = (float)r.v[3];
    *ISys = (float)r.i[3];
    *PFSys = r.pf[3];
}

/* The ideal vectors of an ABC system at the measured levels, currents lagging by the
 * power factor angle the user dialled (degrees). */
void TORDENIA_GetReferenceVectorData(float *Va, float *ThetaVa, float *Ia, float *ThetaIa,
                                     float *Vb, float *ThetaVb, float *Ib, float *ThetaIb,
                                     float *Vc, float *ThetaVc, float *Ic, float *ThetaIc, int numgraphs,
                                     int powerFactorValue)
{
    Reading r;
    float *v[3] = { Va, Vb, Vc }, *tv[3] = { ThetaVa, ThetaVb, ThetaVc };
    float *i[3] = { Ia, Ib, Ic }, *ti[3] = { ThetaIa, ThetaIb, ThetaIc };
    int k;
    (void)numgraphs;
    measure(&r, 0);
    for (k = 0; k < PHASES; k++) {
        *v[k] = (float)r.v[k];
        *tv[k] = (float)DEFAULT_ANGLE[k];
        *i[k] = (float)r.i[k];
        *ti[k] = (float)wrap360(DEFAULT_ANGLE[k] - powerFactorValue);
    }
}

/* Fills a text output from a setting: the caller's capacity cap holds the terminator too. */
static void cfg_w(WCHAR *dst, size_t cap, const char *key, const char *def)
{
    put_w(dst, cap, cfg_str(key, def));
}

void TORDENIA_GetSystemConfigurationStrings(WCHAR *sysSerNo, WCHAR *SysModel, WCHAR *WFASerNo, WCHAR *WFARev,
                                            WCHAR *FourPortSerNo, WCHAR *FourPortRev, WCHAR *CMUXSerNo, WCHAR *CMUXRev,
                                            WCHAR *WFGSerNo, WCHAR *WFGRev, WCHAR *VSMSerNo, WCHAR *VSMRev,
                                            WCHAR *PowerSupplyModel, WCHAR *PowerSupplySerNo, WCHAR *PowerSupplyRev,
                                            WCHAR *LCDModel, WCHAR *LCDSerNo, WCHAR *LCDRev, WCHAR *InverterModel,
                                            WCHAR *InverterSerNo, WCHAR *InverterRev, WCHAR *MfgDate, WCHAR *CalDate)
{
    cfg_w(sysSerNo, 16, "SerialNumber", "8350-000001");
    cfg_w(SysModel, 8, "Model", "8350");
    cfg_w(WFASerNo, 16, "WfaSerialNumber", "WFA-0001");
    cfg_w(WFARev, 4, "WfaRevision", "A");
    cfg_w(FourPortSerNo, 16, "FourPortSerialNumber", "4P-0001");
    cfg_w(FourPortRev, 4, "FourPortRevision", "A");
    cfg_w(CMUXSerNo, 16, "CmuxSerialNumber", "CMUX-0001");
    cfg_w(CMUXRev, 4, "CmuxRevision", "C");
    cfg_w(WFGSerNo, 16, "WfgSerialNumber", "1001");
    cfg_w(WFGRev, 4, "WfgRevision", "A");
    cfg_w(VSMSerNo, 16, "VsmSerialNumber", "VSM-0001");
    cfg_w(VSMRev, 4, "VsmRevision", "A");
    cfg_w(PowerSupplyModel, 16, "PowerSupplyModel", "PS-150");
    cfg_w(PowerSupplySerNo, 16, "PowerSupplySerialNumber", "PS-0001");
    cfg_w(PowerSupplyRev, 4, "PowerSupplyRevision", "A");
    cfg_w(LCDModel, 16, "LcdModel", "LCD-640");
    cfg_w(LCDSerNo, 16, "LcdSerialNumber", "LCD-0001");
    cfg_w(LCDRev, 4, "LcdRevision", "A");
    cfg_w(InverterModel, 16, "InverterModel", "INV-1");
    cfg_w(InverterSerNo, 16, "InverterSerialNumber", "INV-0001");
    cfg_w(InverterRev, 4, "InverterRevision", "A");
    cfg_w(MfgDate, 30, "ManufactureDate", "");
    cfg_w(CalDate, 30, "CalibrationDate", "");
}

/* series and features */
BOOL TORDENIA_IsSmallScreen(void) { return cfg_flag("IsSmallScreen", 0); }
BOOL TORDENIA_IsFourSeries(void) { return cfg_flag("IsFourSeries", 0); }
BOOL TORDENIA_Is3301(void) { return cfg_flag("Is3301", 0); }
BOOL TORDENIA_Is3302(void) { return cfg_flag("Is3302", 0); }
BOOL TORDENIA_IsThreeSeries(void) { return cfg_flag("IsThreeSeries", 0); }
BOOL TORDENIA_Is4004Series(void) { return cfg_flag("Is4004Series", 0); }
BOOL TORDENIA_IsOriginalPowerMaster(void) { return cfg_flag("IsOriginalPowerMaster", 0); }
BOOL TORDENIA_IsEightSeries(void) { return cfg_flag("IsEightSeries", 0); }
BOOL TORDENIA_HasMTA15ZConnected(void) { return cfg_flag("HasMTA15ZConnected", 0); }

void TORDENIA_SetSiteInfo(const char *siteId, const char *customerName)
{
    (void)siteId;
    (void)customerName;
}

void TORDENIA_GetCMUXRevision(WCHAR *revision) { cfg_w(revision, 16, "CmuxRevision", "C"); }

void TORDENIA_ADS1217SetMode(BOOL readAll) { (void)readAll; }
void TORDENIA_ADS1217Select(uint32_t mask) { (void)mask; }

BOOL TORDENIA_HasDcMeasurement(void) { return cfg_flag("HasDcMeasurement", 1); }

static int adb_label(int slot, char *out, size_t cap);

/* Label k of Va, Vb, Vc, Ia, Ib, Ic as the program names its inputs: the ADB table's label of the
 * power pair's channel (e.g. SVan, SIa), S<V|I><phase> before it set one, none for a pair
 * without the channel; the handed designator while recalled data is shown. */
static void vi_label(int k, char *out, size_t cap)
{
    int phase = k % PHASES, current = k >= PHASES;
    int ch = S.pairCount == 0 ? k : phase >= S.pairCount ? 0xFF : current ? S.pairI[phase] : S.pairV[phase];
    if (B.held)
        snprintf(out, cap, "%s", B.label[k]);
    else if (ch == 0xFF)
        out[0] = 0;
    else if (!adb_label(ch, out, cap))
        snprintf(out, cap, "S%c%c", current ? 'I' : 'V', 'a' + phase);
}

void TORDENIA_GetVectorLabels(WCHAR *va, WCHAR *vb, WCHAR *vc, WCHAR *ia, WCHAR *ib, WCHAR *ic)
{
    WCHAR *out[6] = { va, vb, vc, ia, ib, ic };
    char label[16];
    int k;
    pthread_mutex_lock(&g_lock);
    for (k = 0; k < 6; k++) {
        vi_label(k, label, sizeof label);
        put_w(out[k], 10, label);
    }
    pthread_mutex_unlock(&g_lock);
}

static void multimeter_phase(const Reading *r, int k, double **o)
{
    double vf = vf_of(r, k), f = if_of(r, k), pfund = vf * f * cos((r->vang[k] - r->iang[k]) * DEG);
    *o[0] = r->v[k];
    *o[1] = k < PHASES ? r->vang[k] : 0;
    *o[2] = r->i[k];
    *o[3] = k < PHASES ? r->iang[k] : 0;
    *o[4] = r->pf[k];
    *o[5] = k < PHASES ? wrap360(r->vang[k] - r->iang[k]) : acos(fmax(-1, fmin(1, r->pf[k]))) / DEG;
    *o[6] = vf;
    *o[7] = f;
    *o[8] = r->p[k];
    *o[9] = r->s[k];
    *o[10] = r->q[k];
    *o[11] = r->vthd[k];
    *o[12] = r->ithd[k];
    *o[13] = k < PHASES && r->p[k] != 0 ? (r->p[k] - pfund) / r->p[k] * 100.0 : 0;
    *o[14] = r->freq;
}

void TORDENIA_GetMultimeterData(
    double *Va, double *ThetaVa, double *Ia, double *ThetaIa, double *PFa, double *ThetaPFa, double *VFunda, double *IFunda,
    double *Watta, double *VAa, double *VARa, double *THDVa, double *THDIa, double *THDPWRa, double *freqa,
    double *Vb, double *ThetaVb, double *Ib, double *ThetaIb, double *PFb, double *ThetaPFb, double *VFundb, double *IFundb,
    double *Wattb, double *VAb, double *VARb, double *THDVb, double *THDIb, double *THDPWRb, double *freqb,
    double *Vc, double *ThetaVc, double *Ic, double *ThetaIc, double *PFc, double *ThetaPFc, double *VFundc, double *IFundc,
    double *Wattc, double *VAc, double *VARc, double *THDVc, double *THDIc, double *THDPWRc, double *freqc,
    double *Vsys, double *ThetaVsys, double *Isys, double *ThetaIsys, double *PFsys, double *ThetaPFsys, double *VFundsys,
    double *IFundsys, double *Wattsys, double *VAsys, double *VARsys, double *THDVsys, double *THDIsys, double *THDPWRsys,
    double *freqsys, int numgraphs, int dataMode, BOOL enablePTRatios, BOOL enableCTRatios)
{
    Reading r;
    double *a[15] = { Va, ThetaVa, Ia, ThetaIa, PFa, ThetaPFa, VFunda, IFunda, Watta, VAa, VARa, THDVa, THDIa, THDPWRa, freqa };
    double *b[15] = { Vb, ThetaVb, Ib, ThetaIb, PFb, ThetaPFb, VFundb, IFundb, Wattb, VAb, VARb, THDVb, THDIb, THDPWRb, freqb };
    double *c[15] = { Vc, ThetaVc, Ic, ThetaIc, PFc, ThetaPFc, VFundc, IFundc, Wattc, VAc, VARc, THDVc, THDIc, THDPWRc, freqc };
    double *s[15] = { Vsys, ThetaVsys, Isys, ThetaIsys, PFsys, ThetaPFsys, VFundsys, IFundsys, Wattsys, VAsys, VARsys,
                      THDVsys, THDIsys, THDPWRsys, freqsys };
    double **block[MAX_PHASES] = { a, b, c, s }, factor;
    int k, q;
    (void)numgraphs;
    factor = display_reading(&r, (enablePTRatios ? 1 : 0) | (enableCTRatios ? 2 : 0), dataMode);
    for (k = 0; k < MAX_PHASES; k++) {
        multimeter_phase(&r, k, block[k]);
        for (q = 8; q <= 10; q++) /* W, VA, VAR */
            *block[k][q] *= factor;
    }
}

BOOL TORDENIA_CanDoLoadBoxTransducerTesting(void) { return cfg_flag("CanDoLoadBoxTransducerTesting", 1); }
BOOL TORDENIA_HasDataTrending(void) { return cfg_flag("HasDataTrending", 1); }

/* 0, or PowerOnError from the settings (a hardware fault code). */
int TORDENIA_DataAcquisitionPowerOn(void) { return (int)cfg_num("PowerOnError", 0); }

void TORDENIA_DataAcquisitionPowerOff(void) { }

BOOL TORDENIA_AuxPowerIsOn(void) { return cfg_flag("AuxPowerIsOn", 1); }
BOOL TORDENIA_Has60HzCalibration(void) { return cfg_flag("Has60HzCalibration", 1); }
BOOL TORDENIA_Has50HzCalibration(void) { return cfg_flag("Has50HzCalibration", 1); }

void TORDENIA_SetHarmonicDataLimits(int maxHarmonics, float minThresholdRatio)
{
    S.maxHarmonics = maxHarmonics < 1 ? 1 : maxHarmonics >= MAX_HARMONICS ? MAX_HARMONICS - 1 : maxHarmonics;
    S.minThresholdRatio = minThresholdRatio;
}

/* Six modes: pulse outputs 1-3, then inputs 1-3. */
void TORDENIA_SetPulseOutputMode(const int *mode)
{
    pthread_mutex_lock(&g_lock);
    accumulate();
    memcpy(S.pulseMode, mode, sizeof S.pulseMode);
    pthread_mutex_unlock(&g_lock);
}

void TORDENIA_SetPhaseOutputTypes(const int *phases) { (void)phases; }

void TORDENIA_SetSystemCalculation(int value) { (void)value; }

/* Six Kh constants in the pulse mode order. */
int TORDENIA_SetCalculationConstant(const unsigned short *value)
{
    memcpy(S.kh, value, sizeof S.kh);
    return 0;
}

void TORDENIA_SetServiceType(const WCHAR *description, const WCHAR *meterForm, const WCHAR *fileName)
{
    (void)description;
    (void)meterForm;
    (void)fileName;
}

void TORDENIA_SetWiringDiagram(const WCHAR *fileSpec)
{
    pthread_mutex_lock(&g_lock);
    get_w(S.wiringDiagram, sizeof S.wiringDiagram, fileSpec);
    pthread_mutex_unlock(&g_lock);
}

void TORDENIA_GetWiringDiagram(WCHAR *fileSpecBuilder)
{
    pthread_mutex_lock(&g_lock);
    put_w(fileSpecBuilder, 500, S.wiringDiagram);
    pthread_mutex_unlock(&g_lock);
}

int TORDENIA_GetTDStartWholePoint(void) { return 0; }
int TORDENIA_GetDRTStartIndex(void) { return 0; }

/* The canonical label of an ADB slot (e.g. SVan, PIa) from the table the program set. */
static int adb_label(int slot, char *out, size_t cap)
{
    const char *p = S.adbLabels;
    int n;
    if (!S.adbSet || slot < 0)
        return 0;
    for (n = 0; n < slot && p; n++) {
        p = strchr(p, ',');
        if (p)
            p++;
    }
    if (!p)
        return 0;
    snprintf(out, cap, "%.*s", (int)strcspn(p, ","), p);
    return strlen(out) >= 3 && strchr("SP", out[0]) && strchr("VI", out[1]) && strchr("abc", out[2]);
}

/* What an ADB channel carries: the phase, *isCurrent and *isPrimary from its label in the ADB
 * table; before the program set a table channels 0-2 are Va..Vc and 3-5 Ia..Ic. */
static int channel_signal_full(int ch, int *isCurrent, int *isPrimary)
{
    char label[32];
    *isPrimary = 0;
    if (adb_label(ch, label, sizeof label)) {
        *isCurrent = label[1] == 'I';
        *isPrimary = label[0] == 'P';
        return label[2] - 'a';
    }
    if (!S.adbSet && ch >= 0 && ch < 2 * PHASES) {
        *isCurrent = ch >= PHASES;
        return ch % PHASES;
    }
    return -1;
}

static int channel_signal(int ch, int *isCurrent)
{
    int isPrimary;
    return channel_signal_full(ch, isCurrent, &isPrimary);
}

/* One cycle record of the channel: ADB_POINTS samples, COUNTS_PER_UNIT per volt or amp, with the
 * harmonics of the settings. */
void TORDENIA_PowerMasterGlobalDataGetADBChannel(int32_t ch, int32_t *points)
{
    Reading r;
    const double *pct;
    double ang, fund;
    int isCurrent = 0, isPrimary = 0, k, n, h;
    memset(points, 0, sizeof(int32_t) * ADB_POINTS);
    k = channel_signal_full(ch, &isCurrent, &isPrimary);
    if (k < 0)
        return;
    measure(&r, isPrimary ? 3 : 0);
    pct = isCurrent ? r.ih : r.vh;
    ang = (isCurrent ? r.iang[k] : r.vang[k]) * DEG;
    fund = (isCurrent ? if_of(&r, k) : vf_of(&r, k)) * sqrt(2.0);
    for (n = 0; n < ADB_POINTS; n++) {
        double t = 2 * M_PI * n / ADB_POINTS, x = 0;
        for (h = 1; h < MAX_HARMONICS; h++) {
            if (pct[h] != 0)
                x += fund * pct[h] / 100.0 * sin(h * (t + ang));
        }
        points[n] = (int32_t)lround(x * COUNTS_PER_UNIT);
    }
}

/* Probe<channel>=V|I,maxRms,name; false when nothing is connected at the channel. */
BOOL TORDENIA_DetectProbe(int channel, WCHAR *vi, float *maxRms, WCHAR *name)
{
    char key[32], kind = 0, label[128] = "";
    const char *v;
    float max = 0;
    snprintf(key, sizeof key, "Probe%d", channel);
    v = cfg_str(key, NULL);
    *maxRms = 0;
    put_w(name, 2, "");
    if (!v || sscanf(v, " %c , %f , %127[^\n]", &kind, &max, label) < 2)
        return 0;
    vi[0] = (WCHAR)kind;
    *maxRms = max;
    put_w(name, 500, label);
    return 1;
}

void TORDENIA_SetAdbConfiguration(const unsigned char *basCh, const unsigned char *refCh, const WCHAR *labels)
{
    pthread_mutex_lock(&g_lock);
    memcpy(S.adbBase, basCh, ADB_SLOTS);
    memcpy(S.adbRef, refCh, ADB_SLOTS);
    get_w(S.adbLabels, sizeof S.adbLabels, labels);
    S.adbSet = 1;
    pthread_mutex_unlock(&g_lock);
}

/* The table last set; before that every slot is unused (255) with an empty label. */
void TORDENIA_GetAdbConfiguration(unsigned char *basCh, unsigned char *refCh, WCHAR *labels)
{
    pthread_mutex_lock(&g_lock);
    if (S.adbSet) {
        memcpy(basCh, S.adbBase, ADB_SLOTS);
        memcpy(refCh, S.adbRef, ADB_SLOTS);
        put_w(labels, 1000, S.adbLabels);
    } else {
        memset(basCh, 0xFF, ADB_SLOTS);
        memset(refCh, 0xFF, ADB_SLOTS);
        put_w(labels, 1000, ",,,,,,,,,,,,,,,");
    }
    pthread_mutex_unlock(&g_lock);
}

/* Volts (or amps) per waveform count, and no phase correction. */
void TORDENIA_GetFullCorrctions(int maxPowerPairVoltage, int voltGraphScale, double *chcorr, float *phcorr)
{
    (void)maxPowerPairVoltage;
    (void)voltGraphScale;
    *chcorr = 1.0 / COUNTS_PER_UNIT;
    *phcorr = 0;
}

/* The meter test output: count pulses of the internal pulser. */
void TORDENIA_TriggerMeterPulse(int intervalMilliseconds, int count)
{
    int n;
    for (n = 0; n < count; n++) {
        sleep_ms(intervalMilliseconds);
        pthread_mutex_lock(&g_lock);
        S.extraPulses++;
        pthread_mutex_unlock(&g_lock);
    }
}

void TORDENIA_GetAuxVoltageAndCurrent(double *voltage, double *current, BOOL useConverter)
{
    (void)useConverter;
    *voltage = cfg_flag("AuxPowerIsOn", 1) ? cfg_num("AuxVoltage", 12.0) : 0;
    *current = cfg_flag("AuxPowerIsOn", 1) ? cfg_num("AuxCurrent", 0.5) : 0;
}

int TORDENIA_GetMaxPowerPairEntries(void) { return MAX_PAIRS; }

void TORDENIA_SetPowerPairConfiguration(const unsigned char *vCh, const unsigned char *iCh, const float *mul,
                                        const float *vVal, const float *vAng, const float *iVal, const float *iAng,
                                        int count, const WCHAR *label, int pairId)
{
    int k;
    pthread_mutex_lock(&g_lock);
    S.pairCount = count < 0 ? 0 : count > MAX_PAIRS ? MAX_PAIRS : count;
    for (k = 0; k < S.pairCount; k++) {
        S.pairV[k] = vCh[k];
        S.pairI[k] = iCh[k];
        S.pairMul[k] = mul ? mul[k] : 1;
        S.pairVVal[k] = vVal ? vVal[k] : 0;
        S.pairVAng[k] = vAng ? vAng[k] : 0;
        S.pairIVal[k] = iVal ? iVal[k] : 0;
        S.pairIAng[k] = iAng ? iAng[k] : 0;
    }
    get_w(S.pairLabel, sizeof S.pairLabel, label);
    S.pairId = pairId;
    pthread_mutex_unlock(&g_lock);
}

/* The pairs last set, at most *count when it is given (else MAX_PAIRS); label up to 15 chars. */
void TORDENIA_GetPowerPairConfiguration(unsigned char *vCh, unsigned char *iCh, float *mul, float *vVal, float *vAng,
                                        float *iVal, float *iAng, int *count, WCHAR *label, int *pairId)
{
    int k, cap = *count > 0 && *count < MAX_PAIRS ? *count : MAX_PAIRS;
    pthread_mutex_lock(&g_lock);
    for (k = 0; k < S.pairCount && k < cap; k++) {
        vCh[k] = S.pairV[k];
        iCh[k] = S.pairI[k];
        mul[k] = S.pairMul[k];
        vVal[k] = S.pairVVal[k];
        vAng[k] = S.pairVAng[k];
        iVal[k] = S.pairIVal[k];
        iAng[k] = S.pairIAng[k];
    }
    *count = k;
    put_w(label, 16, S.pairLabel);
    *pairId = S.pairId;
    pthread_mutex_unlock(&g_lock);
}

void TORDENIA_SetDisplayPairConfiguration(const unsigned char *vCh, const unsigned char *iCh, int count, const WCHAR *label,
                                          int pairId)
{
    int k;
    pthread_mutex_lock(&g_lock);
    S.displayCount = count < 0 ? 0 : count > MAX_DISPLAY_PAIRS ? MAX_DISPLAY_PAIRS : count;
    for (k = 0; k < S.displayCount; k++) {
        S.displayV[k] = vCh[k];
        S.displayI[k] = iCh[k];
    }
    get_w(S.displayLabel, sizeof S.displayLabel, label);
    S.displayId = pairId;
    pthread_mutex_unlock(&g_lock);
}

/* Channels as ints, -1 where unused; slots past the pairs read -1. */
void TORDENIA_GetDisplayPairConfiguration(int *vCh, int *iCh, int *count, WCHAR *label, int *pairId)
{
    int k, cap = *count > 0 && *count < MAX_DISPLAY_PAIRS ? *count : MAX_DISPLAY_PAIRS;
    pthread_mutex_lock(&g_lock);
    for (k = 0; k < cap; k++) {
        vCh[k] = k < S.displayCount && S.displayV[k] != 0xFF ? S.displayV[k] : -1;
        iCh[k] = k < S.displayCount && S.displayI[k] != 0xFF ? S.displayI[k] : -1;
    }
    *count = S.displayCount < cap ? S.displayCount : cap;
    put_w(label, 16, S.displayLabel);
    *pairId = S.displayId;
    pthread_mutex_unlock(&g_lock);
}

void TORDENIA_SetCtRatios(const float *ratioList)
{
    memcpy(S.ctRatio, ratioList, sizeof S.ctRatio);
}

void TORDENIA_SetPtRatios(const float *ratioList)
{
    memcpy(S.ptRatio, ratioList, sizeof S.ptRatio);
}

BOOL TORDENIA_SetMeasurementDisplayTypes(const WCHAR *activePower, const WCHAR *reactivePower, const WCHAR *apparentPower,
                                         const WCHAR *powerFactor, const WCHAR *voltage, const WCHAR *current)
{
    const WCHAR *in[6] = { activePower, reactivePower, apparentPower, powerFactor, voltage, current };
    int k;
    pthread_mutex_lock(&g_lock);
    for (k = 0; k < 6; k++)
        get_w(S.measurementType[k], sizeof S.measurementType[k], in[k]);
    pthread_mutex_unlock(&g_lock);
    return 1;
}

void TORDENIA_SetMeterTestConfiguration(int testRevs, int testSeconds, BOOL doDemandTest, int unused, BOOL syncToClock,
                                        int intervals)
{
    (void)unused;
    (void)doDemandTest;
    (void)syncToClock;
    S.testRevs = testRevs;
    S.testSeconds = testSeconds;
    S.demandIntervals = intervals;
}

/* Appends a line per call to the calibration check file. */
void TORDENIA_WriteCalibrationCheckData(const char *fname, int testnum, const char *testmode, float pulseConst, int testtime)
{
    FILE *f;
    char path[4096];
    Reading r;
    if (!fname)
        return;
    map_path(path, sizeof path, fname);
    f = fopen(path, "a");
    if (!f)
        return;
    pthread_mutex_lock(&g_lock);
    accumulate();
    measure(&r, 0);
    fprintf(f, "%d,%s,%g,%d,%.4f,%.4f,%.4f,%d\n", testnum, testmode ? testmode : "", pulseConst, testtime, r.v[3], r.i[3],
            r.pf[3], meter_pulses());
    pthread_mutex_unlock(&g_lock);
    fclose(f);
}

/* Demand interval index of the meter test: the test time split in demandIntervals parts (else
 * the interval time base); false until that interval has ended. */
BOOL TORDENIA_GetDemandDataPoints(int index, char *time, double *voltage, double *current, double *vphase, double *iphase,
                                  double *p, double *s, double *q, double *f, float *meterPulseCount)
{
    Reading r;
    double len, kt = cfg_num("MeterKt", 1.8);
    time_t end;
    struct tm tm;
    int k, n;
    pthread_mutex_lock(&g_lock);
    len = S.demandIntervals > 0 && S.testSeconds > 0 ? (double)S.testSeconds / S.demandIntervals
                                                     : (S.intervalTimeBase > 0 ? S.intervalTimeBase : 60);
    end = S.testWallStart + (time_t)((index + 1) * len / timescale());
    localtime_r(&end, &tm);
    strftime(time, 20, "%Y-%m-%d %H:%M:%S", &tm);
    measure(&r, 0);
    n = S.pairCount > 0 ? S.pairCount : PHASES;
    for (k = 0; k < n; k++) {
        voltage[k] = r.v[k];
        current[k] = r.i[k];
        vphase[k] = r.vang[k];
        iphase[k] = r.iang[k];
        p[k] = r.p[k];
        s[k] = r.s[k];
        q[k] = r.q[k];
        f[k] = r.pf[k];
    }
    *meterPulseCount = kt > 0 ? (float)(fabs(mode_qty(S.pulseMode[3], r.p[3], r.s[3], r.q[3])) * len / 3600.0 *
                                        meter_gain() / kt)
                              : 0;
    k = test_seconds() >= (index + 1) * len;
    pthread_mutex_unlock(&g_lock);
    return k;
}

/* Pairs a, b, c as channel indexes (-1 unused), and whether the neutrals are measured. */
void TORDENIA_GetPowerPairsIndexes(int *vaindex, int *iaindex, int *vbindex, int *ibindex, int *vcindex, int *icindex,
                                   unsigned char *isNeutrals)
{
    int *v[3] = { vaindex, vbindex, vcindex }, *i[3] = { iaindex, ibindex, icindex };
    int k;
    pthread_mutex_lock(&g_lock);
    for (k = 0; k < PHASES; k++) {
        if (S.pairCount > 0) {
            *v[k] = k < S.pairCount && S.pairV[k] != 0xFF ? S.pairV[k] : -1;
            *i[k] = k < S.pairCount && S.pairI[k] != 0xFF ? S.pairI[k] : -1;
        } else {
            *v[k] = k;
            *i[k] = PHASES + k;
        }
    }
    pthread_mutex_unlock(&g_lock);
    *isNeutrals = (unsigned char)cfg_flag("IsNeutrals", 0);
}

int TORDENIA_VectorClockPosition(void) { return S.clockPosition; }

/* InterruptHandler functions */

/* Writes the last readings as text beside the settings (lowlevel.txt). */
void TORDENIA_SaveLowLevelData(void)
{
    char path[4096];
    FILE *f;
    Reading r;
    int k;
    pthread_mutex_lock(&g_lock);
    settings_path(path, sizeof path);
    pthread_mutex_unlock(&g_lock);
    {
        char *slash = strrchr(path, '/');
        if (slash)
            snprintf(slash + 1, sizeof path - (size_t)(slash + 1 - path), "lowlevel.txt");
        else
            snprintf(path, sizeof path, "lowlevel.txt");
    }
    f = fopen(path, "w");
    if (!f)
        return;
    measure(&r, 0);
    for (k = 0; k < MAX_PHASES; k++)
        fprintf(f, "%c V=%.3f/%.2f I=%.3f/%.2f W=%.3f VA=%.3f VAR=%.3f PF=%.4f\n", k < PHASES ? 'a' + k : 's', r.v[k],
                r.vang[k], r.i[k], r.iang[k], r.p[k], r.s[k], r.q[k], r.pf[k]);
    fclose(f);
}

BOOL TORDENIA_StartNormalTest(BOOL recordWaveForms, BOOL useHardDisk)
{
    (void)recordWaveForms;
    (void)useHardDisk;
    pthread_mutex_lock(&g_lock);
    start_acquisition(ACQ_NORMAL);
    pthread_mutex_unlock(&g_lock);
    return 1;
}

BOOL TORDENIA_StartBurdenMeasurementTest(void)
{
    pthread_mutex_lock(&g_lock);
    start_acquisition(ACQ_BURDEN);
    pthread_mutex_unlock(&g_lock);
    return 1;
}

BOOL TORDENIA_StartMeterTest(int32_t useInternalMeterPulsers)
{
    (void)useInternalMeterPulsers;
    pthread_mutex_lock(&g_lock);
    start_acquisition(ACQ_METER_TEST);
    pthread_mutex_unlock(&g_lock);
    return 1;
}

BOOL TORDENIA_StartRadianCalibration(void)
{
    pthread_mutex_lock(&g_lock);
    start_acquisition(ACQ_RADIAN);
    pthread_mutex_unlock(&g_lock);
    return 1;
}

BOOL TORDENIA_StartNistCalibration(int32_t seconds)
{
    (void)seconds;
    pthread_mutex_lock(&g_lock);
    start_acquisition(ACQ_NIST);
    pthread_mutex_unlock(&g_lock);
    return 1;
}

unsigned char TORDENIA_GetAcquisitionMode(void) { return (unsigned char)S.acquisitionMode; }
void TORDENIA_SetAcquisitionMode(unsigned char state) { S.acquisitionMode = state; }

static volatile int g_trendStop;

void TORDENIA_StopAcquisition(void)
{
    pthread_mutex_lock(&g_lock);
    accumulate();
    if (S.acquisitionOn)
        S.stoppedSeconds = test_seconds();
    S.acquisitionOn = 0;
    S.endUnannounced = 0;
    g_trendStop = 1;
    pthread_mutex_unlock(&g_lock);
}

BOOL TORDENIA_IsAcquisitionOn(void)
{
    BOOL on;
    pthread_mutex_lock(&g_lock);
    accumulate();
    /* While data ready is monitored, a meter test that ended by itself is busy until the data
     * ready that comes with its end, as the analyzer sends its status with its data. */
    on = S.acquisitionOn || (S.endUnannounced && g_dataReady.on);
    pthread_mutex_unlock(&g_lock);
    return on;
}

/* The transformer test of a phase: a CT when the primary channel measures current, else a PT.
 * The measured secondary current (voltage) of the phase comes from a primary TransformerRatio
 * times larger; each burden step lowers the secondary by TransformerRatioErrorPercent and delays
 * it by TransformerPhaseErrorDegrees more. Eight results, burden steps 1..maxBurden. A CT the
 * load box drives (usingWFG) carries the current of the output the program drives, whatever the
 * phase (the CT boost and bench-top tests drive its Ia output for each phase). */
BOOL TORDENIA_DoIntegratedTransformerTest(int phase, int secondaryChannel, int primaryChannel, int maxBurden,
                                          int numOfDivWraps, int numOfMulWraps, double *srms, double *sphase, double *prms,
                                          double *pphase, BOOL usingWFG)
{
    Reading r;
    double ratio = cfg_num("TransformerRatio", 40.0), err = cfg_num("TransformerRatioErrorPercent", 0.1);
    double shift = cfg_num("TransformerPhaseErrorDegrees", 0.05), primary, pang;
    int k, isCurrent = 1, steps = maxBurden < 1 ? 1 : maxBurden > 8 ? 8 : maxBurden, src = phase;
    double secondary;
    (void)secondaryChannel;
    (void)numOfDivWraps;
    (void)numOfMulWraps;
    if (phase < 0 || phase >= PHASES || ratio <= 0)
        return 0;
    pthread_mutex_lock(&g_lock);
    measure(&r, 0);
    channel_signal(primaryChannel, &isCurrent);
    for (k = PHASES - 1; usingWFG && isCurrent && W.running && k >= 0; k--)
        if (W.i[k] > 0)
            src = k;
    pthread_mutex_unlock(&g_lock);
    secondary = isCurrent ? r.i[src] : r.v[src];
    primary = secondary * ratio;
    pang = isCurrent ? r.iang[src] : r.vang[src];
    for (k = 0; k < 8; k++) {
        int step = k < steps ? k : steps - 1;
        prms[k] = primary;
        pphase[k] = pang;
        srms[k] = secondary * (1 - err * (step + 1) / 100.0);
        sphase[k] = pang - shift * (step + 1);
    }
    sleep_scaled(cfg_num("TransformerTestSeconds", 2.0));
    return cfg_flag("TransformerConnected", 1);
}

BOOL TORDENIA_MonitorDataReady(BOOL on)
{
    ticker_switch(&g_dataReady, on);
    return 1;
}

BOOL TORDENIA_MonitorMeterPulses(BOOL on, BOOL needExternalPulse)
{
    (void)needExternalPulse;
    if (on && !g_pulses.on) {
        pthread_mutex_lock(&g_lock);
        g_monitorEnergy = 0;
        g_monitorLast = monotonic_now();
        pthread_mutex_unlock(&g_lock);
    }
    ticker_switch(&g_pulses, on);
    return 1;
}

/* a, b, c and system: volts, amps, angles, energies since the test started, power factors. */
BOOL TORDENIA_GetTestPowerData(double *v, double *i, double *vphase, double *iphase, double *wh, double *vah, double *varh,
                               double *pf)
{
    Reading r;
    int k;
    pthread_mutex_lock(&g_lock);
    accumulate();
    measure(&r, 0);
    for (k = 0; k < MAX_PHASES; k++) {
        v[k] = r.v[k];
        i[k] = r.i[k];
        vphase[k] = k < PHASES ? r.vang[k] : 0;
        iphase[k] = k < PHASES ? r.iang[k] : 0;
        wh[k] = S.wh[k];
        vah[k] = S.vah[k];
        varh[k] = S.varh[k];
        pf[k] = r.pf[k];
    }
    pthread_mutex_unlock(&g_lock);
    return S.acquisitionOn;
}

BOOL TORDENIA_GetMeterPulses(int *meterPulsesCounted, float *seconds, int *externalPulsesCounted)
{
    pthread_mutex_lock(&g_lock);
    accumulate();
    *meterPulsesCounted = meter_pulses();
    *externalPulsesCounted = *meterPulsesCounted;
    *seconds = (float)test_seconds();
    pthread_mutex_unlock(&g_lock);
    return S.acquisitionOn;
}

BOOL TORDENIA_GetMeterQtyPerPulse(double *qtyPerPulse)
{
    *qtyPerPulse = cfg_num("MeterKt", 1.8);
    return *qtyPerPulse > 0;
}

/* The RMS value and phase angle at each of the ADB_SLOTS inputs, as the program reads them
 * (indexed by ADB entry); true when a phase has a signal. */
BOOL TORDENIA_TestForValidSignals(double *fdrms, double *phase)
{
    Reading sec, pri;
    int slot, k, isCurrent = 0, isPrimary = 0, found = 0;
    pthread_mutex_lock(&g_lock);
    measure(&sec, 0);
    measure(&pri, 3);
    for (slot = 0; slot < ADB_SLOTS; slot++) {
        const Reading *r;
        fdrms[slot] = phase[slot] = 0;
        k = channel_signal_full(slot, &isCurrent, &isPrimary);
        if (k < 0)
            continue;
        r = isPrimary ? &pri : &sec;
        fdrms[slot] = isCurrent ? r->i[k] : r->v[k];
        phase[slot] = isCurrent ? r->iang[k] : r->vang[k];
        found |= fdrms[slot] > 0;
    }
    pthread_mutex_unlock(&g_lock);
    return found;
}

BOOL TORDENIA_GetBasicTestData(double *frequency, WCHAR *vDesignator_a, WCHAR *vDesignator_b, WCHAR *vDesignator_c,
                               WCHAR *iDesignator_a, WCHAR *iDesignator_b, WCHAR *iDesignator_c, double *vRms, double *iRms,
                               double *vPhase, double *iPhase, double *pf, double *watts, double *va, double *var,
                               double *vThd, double *iThd, double *vSys, double *iSys, double *wattsSys, double *vaSys,
                               double *varSys, WCHAR *vMode, WCHAR *iMode, WCHAR *wMode, WCHAR *vaMode, WCHAR *varMode,
                               WCHAR *varSysMode, WCHAR *pfMode, int dataMode)
{
    Reading r;
    WCHAR *des[6] = { vDesignator_a, vDesignator_b, vDesignator_c, iDesignator_a, iDesignator_b, iDesignator_c };
    WCHAR *modes[7] = { vMode, iMode, wMode, vaMode, varMode, varSysMode, pfMode };
    /* the display types in the order of the modes: V, I, P, S, Q, Q, PF */
    static const int TYPE[7] = { 4, 5, 0, 2, 1, 1, 3 };
    char label[16];
    double factor = display_reading(&r, 0, dataMode);
    int k;
    *frequency = r.freq;
    for (k = 0; k < MAX_PHASES; k++) {
        vRms[k] = r.v[k];
        iRms[k] = r.i[k];
    }
    for (k = 0; k < PHASES; k++) {
        vPhase[k] = r.vang[k];
        iPhase[k] = r.iang[k];
        pf[k] = r.pf[k];
        watts[k] = r.p[k] * factor;
        va[k] = r.s[k] * factor;
        var[k] = r.q[k] * factor;
        vThd[k] = r.vthd[k];
        iThd[k] = r.ithd[k];
    }
    *vSys = r.v[3];
    *iSys = r.i[3];
    *wattsSys = r.p[3] * factor;
    *vaSys = r.s[3] * factor;
    *varSys = r.q[3] * factor;
    pthread_mutex_lock(&g_lock);
    for (k = 0; k < 6; k++) {
        vi_label(k, label, sizeof label);
        put_w(des[k], 10, label);
    }
    for (k = 0; k < 7; k++)
        put_w(modes[k], 10, B.held ? B.mode[k] : S.measurementType[TYPE[k]]);
    pthread_mutex_unlock(&g_lock);
    return 1;
}

/* Recalled test data: the display shows it (GetBasicTestData, GetMultimeterData, GetVectorData,
 * GetVectorLabels) until an acquisition starts. */
BOOL TORDENIA_SetBasicTestData(double *frequency, const WCHAR *vDesignator_a, const WCHAR *vDesignator_b,
                               const WCHAR *vDesignator_c, const WCHAR *iDesignator_a, const WCHAR *iDesignator_b,
                               const WCHAR *iDesignator_c, const double *vRms, const double *iRms, const double *vPhase,
                               const double *iPhase, const double *pf, const double *watts, const double *va,
                               const double *var, const double *vThd, const double *iThd, double *vSys, double *iSys,
                               double *wattsSys, double *vaSys, double *varSys, const WCHAR *vMode, const WCHAR *iMode,
                               const WCHAR *wMode, const WCHAR *vaMode, const WCHAR *varMode, const WCHAR *varSysMode,
                               const WCHAR *pfMode, int dataMode)
{
    const WCHAR *des[6] = { vDesignator_a, vDesignator_b, vDesignator_c, iDesignator_a, iDesignator_b, iDesignator_c };
    const WCHAR *modes[7] = { vMode, iMode, wMode, vaMode, varMode, varSysMode, pfMode };
    Reading *r = &B.r;
    int k;
    (void)dataMode; /* the values are shown as they were taken */
    pthread_mutex_lock(&g_lock);
    memset(r, 0, sizeof *r);
    r->freq = *frequency;
    for (k = 0; k < PHASES; k++) {
        r->v[k] = vRms[k];
        r->i[k] = iRms[k];
        r->vang[k] = vPhase[k];
        r->iang[k] = iPhase[k];
        r->pf[k] = pf[k];
        r->p[k] = watts[k];
        r->s[k] = va[k];
        r->q[k] = var[k];
        r->vthd[k] = vThd[k];
        r->ithd[k] = iThd[k];
    }
    r->v[3] = *vSys;
    r->i[3] = *iSys;
    r->p[3] = *wattsSys;
    r->s[3] = *vaSys;
    r->q[3] = *varSys;
    r->pf[3] = r->s[3] > 0 ? r->p[3] / r->s[3] : 1.0;
    for (k = 0; k < 6; k++)
        get_w(B.label[k], sizeof B.label[k], des[k]);
    for (k = 0; k < 7; k++)
        get_w(B.mode[k], sizeof B.mode[k], modes[k]);
    B.held = 1;
    pthread_mutex_unlock(&g_lock);
    return 1;
}

/* meter trend: one point per second of the running test, as many as last counted here (the
 * caller sizes its arrays by that count) */
static int32_t g_trendPoints;

int32_t TORDENIA_GetNumMeterTrendDataPoints(void)
{
    double t = test_seconds();
    g_trendPoints = t > 0 ? (int32_t)(t > 3600 ? 3600 : t) : 0;
    return g_trendPoints;
}

/* curve 'V', 'I', 'W' (else PF): the phase values at each trend point. */
BOOL TORDENIA_GetMeterTrendDataPoints(unsigned char curveChar, double *phaseA, double *phaseB, double *phaseC)
{
    Reading r;
    double *out[3] = { phaseA, phaseB, phaseC };
    int n = g_trendPoints, k, j;
    measure(&r, 0);
    for (k = 0; k < PHASES; k++) {
        double x = curveChar == 'V' ? r.v[k] : curveChar == 'I' ? r.i[k] : curveChar == 'W' ? r.p[k] : r.pf[k];
        for (j = 0; j < n; j++)
            out[k][j] = x;
    }
    return n > 0;
}

/* ------------------------------------------------------------------------------------------ */
/* data trending: a file of a header and one record per interval                               */

typedef struct {
    float f[44];
    uint64_t fpga_time;
} DataTrendInterval;

#define FPGA_TICKS_PER_SECOND 19660800ull

static struct {
    char path[4096];
    int interval;
    double duration;
    char selector[512];
    double start;
    uint64_t startTicks;
    DataTrendInterval last;
} T;

static uint64_t fpga_ticks(void)
{
    return (uint64_t)(scaled(monotonic_now()) * FPGA_TICKS_PER_SECOND);
}

static void trend_record(DataTrendInterval *d)
{
    Reading r;
    int k;
    measure(&r, 0);
    memset(d, 0, sizeof *d);
    for (k = 0; k < MAX_PHASES; k++) {
        d->f[0 + k] = (float)r.v[k];   /* secondary V */
        d->f[4 + k] = (float)r.i[k];   /* secondary I */
        d->f[8 + k] = (float)(r.v[k] * (k < PHASES ? S.ptRatio[k] : S.ptRatio[0]));  /* primary V */
        d->f[12 + k] = (float)(r.i[k] * (k < PHASES ? S.ctRatio[k] : S.ctRatio[0])); /* primary I */
        d->f[16 + k] = (float)r.p[k];
        d->f[20 + k] = (float)r.s[k];
        d->f[24 + k] = (float)r.q[k];
        d->f[28 + k] = (float)r.pf[k];
        d->f[32 + k] = (float)r.vthd[k];
        d->f[36 + k] = (float)r.ithd[k];
        d->f[40 + k] = (float)r.freq;
    }
    d->fpga_time = fpga_ticks();
}

/* .NET BinaryWriter string: 7-bit encoded length, then UTF-8. */
static void write_net_string(FILE *f, const char *s)
{
    size_t n = strlen(s);
    while (n >= 0x80) {
        fputc((int)(n & 0x7F) | 0x80, f);
        n >>= 7;
    }
    fputc((int)n, f);
    fwrite(s, 1, strlen(s), f);
}

static void write_i32(FILE *f, int32_t v) { fwrite(&v, 4, 1, f); }

static const char *const TREND_TITLES =
    "SV A,SV B,SV C,SV SYS,SI A,SI B,SI C,SI SYS,PV A,PV B,PV C,PV SYS,PI A,PI B,PI C,PI SYS,"
    "W A,W B,W C,W SYS,VA A,VA B,VA C,VA SYS,VAR A,VAR B,VAR C,VAR SYS,PF A,PF B,PF C,PF SYS,"
    "SV THD A,SV THD B,SV THD C,SV THD SYS,SI THD A,SI THD B,SI THD C,SI THD SYS,"
    "FREQ A,FREQ B,FREQ C,FREQ SYS,FPGA TIME";

static void *trend_main(void *arg)
{
    FILE *f;
    time_t now = time(NULL);
    struct tm tm;
    double next;
    (void)arg;
    f = fopen(T.path, "wb");
    if (!f)
        return NULL;
    localtime_r(&now, &tm);
    write_i32(f, 1);
    write_i32(f, 0);
    write_net_string(f, TREND_TITLES);
    write_net_string(f, T.selector);
    write_i32(f, tm.tm_year + 1900);
    write_i32(f, tm.tm_mon + 1);
    write_i32(f, tm.tm_mday);
    write_i32(f, tm.tm_hour);
    write_i32(f, tm.tm_min);
    write_i32(f, tm.tm_sec);
    write_i32(f, 0);
    fwrite(&T.startTicks, 8, 1, f);
    fflush(f);
    for (next = T.interval; !g_trendStop && next <= T.duration + 1e-9; next += T.interval) {
        DataTrendInterval d;
        double left;
        while (!g_trendStop && (left = next - (scaled(monotonic_now()) - T.start)) > 0)
            sleep_scaled(left < scaled(0.05) ? left : scaled(0.05));
        if (g_trendStop)
            break;
        trend_record(&d);
        d.fpga_time = T.startTicks + (uint64_t)(next * FPGA_TICKS_PER_SECOND);
        fwrite(d.f, sizeof d.f, 1, f);
        fwrite(&d.fpga_time, 8, 1, f);
        fflush(f);
        pthread_mutex_lock(&g_lock);
        T.last = d;
        pthread_mutex_unlock(&g_lock);
        signal_event(EV_DATA_READY);
    }
    fclose(f);
    pthread_mutex_lock(&g_lock);
    if (S.acquisitionMode == ACQ_TREND)
        S.acquisitionOn = 0;
    pthread_mutex_unlock(&g_lock);
    return NULL;
}

void TORDENIA_DoDataTrending(const WCHAR *destinationFileSpec, BOOL pulseMode, int32_t intervalLength, int32_t hours,
                             int32_t minutes, int32_t seconds, const WCHAR *selectorStatusString)
{
    pthread_t thread;
    (void)pulseMode;
    pthread_mutex_lock(&g_lock);
    unix_path(T.path, sizeof T.path, destinationFileSpec);
    get_w(T.selector, sizeof T.selector, selectorStatusString);
    T.interval = intervalLength > 0 ? intervalLength : 1;
    T.duration = hours * 3600.0 + minutes * 60.0 + seconds;
    T.start = scaled(monotonic_now());
    T.startTicks = fpga_ticks();
    start_acquisition(ACQ_TREND);
    g_trendStop = 0;
    pthread_mutex_unlock(&g_lock);
    if (pthread_create(&thread, NULL, trend_main, NULL) == 0)
        pthread_detach(thread);
}

/* ------------------------------------------------------------------------------------------ */
/* harmonics                                                                                   */

/* Amplitudes (V or A) or percents of the fundamental of each order at its own index (the graph
 * plots index h at axis mark h), orders 1..maxHarmonics, for the channels vindex and iindex;
 * THDs in percent. */
void TORDENIA_CreateHarmonicData(float *vData, float *cData, int32_t vindex, int32_t iindex, double *vTHD, double *iTHD,
                                 int config, int harmonicsRepresentation)
{
    Reading r;
    int isCurrent, vk, ik, h;
    (void)config;
    measure(&r, 0);
    vk = channel_signal(vindex, &isCurrent);
    ik = channel_signal(iindex, &isCurrent);
    vData[0] = cData[0] = 0; /* no direct current */
    for (h = 1; h <= S.maxHarmonics; h++) {
        double vf = vk >= 0 ? vf_of(&r, vk) : 0, f = ik >= 0 ? if_of(&r, ik) : 0;
        vData[h] = (float)(harmonicsRepresentation == 1 ? r.vh[h] : vf * r.vh[h] / 100.0);
        cData[h] = (float)(harmonicsRepresentation == 1 ? r.ih[h] : f * r.ih[h] / 100.0);
    }
    *vTHD = vk >= 0 ? r.vthd[vk] : 0;
    *iTHD = ik >= 0 ? r.ithd[ik] : 0;
}

/* The orders present (above the minimum threshold) with their values for each phase. */
void TORDENIA_GetHarmonicDetailData(int *indexes, float *vaData, float *vbData, float *vcData, float *iaData, float *ibData,
                                    float *icData, int *numHarmonics, int config, int harmonicsRepresentation)
{
    Reading r;
    float *v[3] = { vaData, vbData, vcData }, *i[3] = { iaData, ibData, icData };
    int h, k, n = 0;
    (void)config;
    measure(&r, 0);
    for (h = 1; h <= S.maxHarmonics; h++) {
        if (r.vh[h] / 100.0 <= S.minThresholdRatio && r.ih[h] / 100.0 <= S.minThresholdRatio)
            continue;
        indexes[n] = h;
        for (k = 0; k < PHASES; k++) {
            v[k][n] = (float)(harmonicsRepresentation == 1 ? r.vh[h] : vf_of(&r, k) * r.vh[h] / 100.0);
            i[k][n] = (float)(harmonicsRepresentation == 1 ? r.ih[h] : if_of(&r, k) * r.ih[h] / 100.0);
        }
        n++;
    }
    *numHarmonics = n;
}

BOOL TORDENIA_HasWfg(void) { return cfg_flag("HasWfg", 1); }
BOOL TORDENIA_HasPtTesting(void) { return cfg_flag("HasPtTesting", 1); }
BOOL TORDENIA_PluggedIntoAC(void) { return cfg_flag("PluggedIntoAC", 1); }
BOOL TORDENIA_WfgHas50Amp(void) { return cfg_flag("WfgHas50Amp", 0); }
BOOL TORDENIA_WfgHasVoltage(void) { return cfg_flag("WfgHasVoltage", 1); }
BOOL TORDENIA_WFGAmplifierOverheated(void) { return cfg_flag("WfgAmplifierOverheated", 0); }

void TORDENIA_GetDataTrendFpgaStartTicks(uint64_t *fpgaStartTicks) { *fpgaStartTicks = T.startTicks; }

void TORDENIA_GetDataTrendPoint(DataTrendInterval *dataStruct)
{
    pthread_mutex_lock(&g_lock);
    *dataStruct = T.last;
    pthread_mutex_unlock(&g_lock);
}

/* 0 when the generator's outputs are found wired: the bits name voltage (1) or current (2)
 * outputs that LoadBoxMiswired (V, I or VI) says are not. */
int TORDENIA_LBCheckConnections(BOOL checkVoltage, BOOL checkCurrent)
{
    const char *m = cfg_str("LoadBoxMiswired", "");
    int r = 0;
    if (checkVoltage && strchr(m, 'V'))
        r |= 1;
    if (checkCurrent && strchr(m, 'I'))
        r |= 2;
    return r;
}

/* ------------------------------------------------------------------------------------------ */
/* the waveform generator                                                                      */

BOOL TORDENIA_WFGSetWaveform(short channel, short numHarmonics, const short *indexArray, const unsigned short *amplitudeArray,
                             const unsigned short *phaseArray)
{
    (void)indexArray;
    (void)amplitudeArray;
    (void)phaseArray;
    if (!cfg_flag("HasWfg", 1) || channel < 0 || channel >= 8 || numHarmonics < 0 || numHarmonics >= MAX_HARMONICS)
        return 0;
    return 1;
}

BOOL TORDENIA_WFGGetRunState(BOOL *wfgRunning)
{
    *wfgRunning = W.running;
    return cfg_flag("HasWfg", 1);
}

static double wfg_max_amps(void)
{
    return cfg_flag("WfgHas50Amp", 0) ? 50 : cfg_flag("IsFourSeries", 0) ? 30 : 20;
}

/* Checks what the generator is asked for; 0 when it can make it. */
static unsigned wfg_check(const float *voltageValues, const float *currentValues)
{
    int k;
    if (!cfg_flag("HasWfg", 1))
        return WFG_BIT_ERROR_FLAG | WFG_BIT_UNSUPPORTED;
    if (!cfg_flag("PluggedIntoAC", 1))
        return WFG_BIT_ERROR_FLAG | WFG_BIT_NO_AC_POWER;
    for (k = 0; k < PHASES; k++) {
        if (currentValues[k] > wfg_max_amps() || (voltageValues[k] > 0 && voltageValues[k] > cfg_num("WfgMaxVolts", 600)))
            return WFG_BIT_ERROR_FLAG | WFG_BIT_OVERDRIVE_ERROR_FLAG;
    }
    return 0;
}

static void wfg_take(const float *voltageValues, const float *voltageAngles, const float *currentValues,
                     const float *currentAngles)
{
    int k;
    pthread_mutex_lock(&g_lock);
    accumulate();
    for (k = 0; k < PHASES; k++) {
        W.v[k] = voltageValues[k];
        W.vang[k] = voltageAngles[k];
        W.i[k] = currentValues[k];
        W.iang[k] = currentAngles[k];
    }
    W.running = 1;
    W.paused = 0;
    W.currentsOpen = 0;
    pthread_mutex_unlock(&g_lock);
    /* an overheated amplifier overloads as soon as it drives the outputs */
    if (cfg_flag("WfgAmplifierOverheated", 0))
        signal_event(EV_WFG_OVERLOAD);
}

/* Runs through coarse and fine regulation, meter warm-up and system stabilization (analyzer
 * seconds), then drives the outputs; false with the reason in WFGGetLastResult. */
BOOL TORDENIA_WFGSetup(const float *voltageValues, const float *voltageAngles, const float *currentValues,
                       const float *currentAngles, int meterWarmupSeconds, int syncMode, float baseFrequency,
                       int systemStabilizationSeconds, const char *rotation, BOOL stabilizePhases, BOOL usePrimary,
                       BOOL coarseOnly, int thdThreshold)
{
    (void)syncMode; (void)rotation; (void)stabilizePhases; (void)usePrimary; (void)thdThreshold;
    W.lastResult = wfg_check(voltageValues, currentValues);
    W.lastError = W.lastResult ? -1 : 0;
    if (W.lastResult)
        return 0;
    W.baseFrequency = baseFrequency;
    W.status = WFG_COARSE;
    sleep_scaled(1);
    if (!coarseOnly) {
        W.status = WFG_FINE;
        sleep_scaled(1);
    }
    wfg_take(voltageValues, voltageAngles, currentValues, currentAngles);
    W.status = WFG_WARMUP;
    sleep_scaled(meterWarmupSeconds);
    W.status = WFG_STABILIZATION;
    sleep_scaled(systemStabilizationSeconds);
    W.status = WFG_READY;
    return 1;
}

BOOL TORDENIA_WFGUpdate(const float *voltageValues, const float *voltageAngles, const float *currentValues,
                        const float *currentAngles, int systemStabilizationSeconds, const char *rotation,
                        BOOL stabilizePhases)
{
    (void)rotation; (void)stabilizePhases;
    W.lastResult = wfg_check(voltageValues, currentValues);
    W.lastError = W.lastResult ? -1 : 0;
    if (W.lastResult)
        return 0;
    wfg_take(voltageValues, voltageAngles, currentValues, currentAngles);
    W.status = WFG_STABILIZATION;
    sleep_scaled(systemStabilizationSeconds);
    W.status = WFG_READY;
    return 1;
}

unsigned TORDENIA_WFGGetLastResult(void) { return W.lastResult; }

/* The returned text is freed by the caller's runtime. */
char *TORDENIA_WFGGetLastResultDesc(void)
{
    const char *d = W.lastResult == 0 ? "OK"
                  : (W.lastResult & WFG_BIT_NO_AC_POWER) ? "No AC power"
                  : (W.lastResult & WFG_BIT_UNSUPPORTED) ? "Not supported"
                  : (W.lastResult & WFG_BIT_OVERDRIVE_ERROR_FLAG) ? "Output beyond range" : "Error";
    return strdup(d);
}

/* Tells whether the voltages the generator is to make are in the given phase order: the
 * measured voltage angles are written. */
void TORDENIA_WFGTestForVoltagePhaseValues(double *voltageAngles)
{
    Reading r;
    int k;
    measure(&r, 0);
    for (k = 0; k < PHASES; k++)
        voltageAngles[k] = r.vang[k];
}

BOOL TORDENIA_WFGStop(void)
{
    pthread_mutex_lock(&g_lock);
    accumulate();
    W.running = 0;
    W.paused = 0;
    W.status = WFG_READY;
    pthread_mutex_unlock(&g_lock);
    return 1;
}

BOOL TORDENIA_WFGPauseCurrents(void)
{
    pthread_mutex_lock(&g_lock);
    accumulate();
    W.currentsOpen = 1;
    pthread_mutex_unlock(&g_lock);
    return 1;
}

int TORDENIA_GetWfgStatusCode(void) { return W.status; }

int32_t TORDENIA_GetFrequency(void) { return S.frequencySetting; }
void TORDENIA_SetFrequency(int freq) { S.frequencySetting = freq; }

BOOL TORDENIA_HasCtDemagnetization(void) { return cfg_flag("HasCtDemagnetization", 1); }

/* stored harmonic data (SetHarmonicData / LoadHarmonicData), else the live spectrum */
static double g_harm[6][MAX_HARMONICS];
static int g_harmCount;

int TORDENIA_GetHarmonicDataCount(int maxcount)
{
    int n = g_harmCount > 0 ? g_harmCount : S.maxHarmonics;
    return n < maxcount ? n : maxcount;
}

/* va, ia, vb, ib, vc, ic: amplitudes of orders 1..length. */
BOOL TORDENIA_GetHarmonicData(double *va, double *ia, double *vb, double *ib, double *vc, double *ic, int32_t length)
{
    double *out[6] = { va, ia, vb, ib, vc, ic };
    int k, h;
    if (g_harmCount == 0) {
        Reading r;
        measure(&r, 0);
        for (k = 0; k < PHASES; k++) {
            for (h = 0; h < length && h + 1 < MAX_HARMONICS; h++) {
                out[2 * k][h] = vf_of(&r, k) * r.vh[h + 1] / 100.0;
                out[2 * k + 1][h] = if_of(&r, k) * r.ih[h + 1] / 100.0;
            }
        }
        return 1;
    }
    for (k = 0; k < 6; k++)
        for (h = 0; h < length && h < MAX_HARMONICS; h++)
            out[k][h] = h < g_harmCount ? g_harm[k][h] : 0;
    return 1;
}

int TORDENIA_TcpSendReset(const char *ipaddr, int length)
{
    (void)ipaddr;
    (void)length;
    return 0;
}

/* The remote display is not connected here: nothing is sent. */
int TORDENIA_TcpSendMultimeterData(const char *ipaddr, int length, const char *timestamp, int ts_len, float PulsesMeasured,
                                   const float *voltage, const float *current, const float *pf, const float *w,
                                   const float *va, const float *var, float pctRegistrationStat)
{
    (void)ipaddr; (void)length; (void)timestamp; (void)ts_len; (void)PulsesMeasured; (void)voltage; (void)current;
    (void)pf; (void)w; (void)va; (void)var; (void)pctRegistrationStat;
    return 0;
}

BOOL TORDENIA_SetHarmonicData(const double *va, const double *ia, const double *vb, const double *ib, const double *vc,
                              const double *ic, int32_t length)
{
    const double *in[6] = { va, ia, vb, ib, vc, ic };
    int k, h;
    pthread_mutex_lock(&g_lock);
    g_harmCount = length < 0 ? 0 : length > MAX_HARMONICS ? MAX_HARMONICS : length;
    for (k = 0; k < 6; k++)
        for (h = 0; h < g_harmCount; h++)
            g_harm[k][h] = in[k][h];
    pthread_mutex_unlock(&g_lock);
    return 1;
}

/* Waveform data: the six records of the channels of pairs a..c, as 32-bit samples. */
BOOL TORDENIA_SaveWaveformData(const WCHAR *path)
{
    char p[4096];
    int32_t pts[ADB_POINTS];
    FILE *f;
    int k;
    unix_path(p, sizeof p, path);
    f = fopen(p, "wb");
    if (!f)
        return 0;
    for (k = 0; k < 2 * PHASES; k++) {
        TORDENIA_PowerMasterGlobalDataGetADBChannel(k, pts);
        fwrite(pts, sizeof pts, 1, f);
    }
    fclose(f);
    return 1;
}

BOOL TORDENIA_LoadWaveformData(const WCHAR *path)
{
    char p[4096];
    struct stat st;
    unix_path(p, sizeof p, path);
    return stat(p, &st) == 0 && st.st_size == (off_t)(2 * PHASES * ADB_POINTS * sizeof(int32_t));
}

/* Harmonic data: the mode, the count, then six rows of doubles. */
BOOL TORDENIA_SaveHarmonicData(const WCHAR *path, int32_t dataMode)
{
    char p[4096];
    double rows[6][MAX_HARMONICS];
    int32_t n = TORDENIA_GetHarmonicDataCount(MAX_HARMONICS);
    FILE *f;
    int k;
    unix_path(p, sizeof p, path);
    TORDENIA_GetHarmonicData(rows[0], rows[1], rows[2], rows[3], rows[4], rows[5], n);
    f = fopen(p, "wb");
    if (!f)
        return 0;
    fwrite(&dataMode, 4, 1, f);
    fwrite(&n, 4, 1, f);
    for (k = 0; k < 6; k++)
        fwrite(rows[k], sizeof(double), (size_t)n, f);
    fclose(f);
    return 1;
}

BOOL TORDENIA_LoadHarmonicData(const WCHAR *path, int *dataMode)
{
    char p[4096];
    double rows[6][MAX_HARMONICS];
    int32_t mode = 0, n = 0;
    FILE *f;
    int k, ok;
    unix_path(p, sizeof p, path);
    f = fopen(p, "rb");
    if (!f)
        return 0;
    ok = fread(&mode, 4, 1, f) == 1 && fread(&n, 4, 1, f) == 1 && n >= 0 && n <= MAX_HARMONICS;
    for (k = 0; ok && k < 6; k++)
        ok = fread(rows[k], sizeof(double), (size_t)n, f) == (size_t)n;
    fclose(f);
    if (!ok)
        return 0;
    *dataMode = mode;
    return TORDENIA_SetHarmonicData(rows[0], rows[1], rows[2], rows[3], rows[4], rows[5], n);
}

BOOL TORDENIA_SetVectorClockPosition(int32_t clockPosition)
{
    S.clockPosition = clockPosition;
    return clockPosition >= 0 && clockPosition <= 11;
}

void TORDENIA_SetPhaseColors(int phaseA, int phaseB, int phaseC)
{
    S.phaseColor[0] = phaseA;
    S.phaseColor[1] = phaseB;
    S.phaseColor[2] = phaseC;
}

void TORDENIA_SetPhaseDifference(int value) { (void)value; }

int TORDENIA_SetMuxChannel(int channel)
{
    (void)channel;
    return 0;
}

/* Function that adds a translation into the localization table: -1 for a token out of range.
 * Nothing here shows the strings, so they are not kept. */
int TORDENIA_AddLocalizedString(int token, const WCHAR *value)
{
    (void)value;
    if (token < 1 || token >= MAX_STRINGS)
        return -1;
    return 0;
}

/* Seconds the battery controller has been running: since the library was first used. */
void TORDENIA_PIC16TimeInSeconds(int *timeinseconds)
{
    static double start;
    if (start == 0)
        start = monotonic_now();
    *timeinseconds = (int)(monotonic_now() - start);
}

/* ------------------------------------------------------------------------------------------ */
/* the MTA15Z socket                                                                           */

int TORDENIA_WFGSetMTAToMeterForm(const char *meterForm, const char *serviceTypeFileName, const char *service, int zifPickup,
                                  BOOL ignoreCurrents)
{
    (void)serviceTypeFileName; (void)service; (void)zifPickup; (void)ignoreCurrents;
    if (!meterForm)
        return 1;
    if (!TORDENIA_HasZifMeterForm(meterForm, serviceTypeFileName))
        return 0;
    return 1;
}

int TORDENIA_ApplyShuntedZifSocket(const char *meterform, const char *servicetypefilename, const char *service,
                                   int whichPickup)
{
    return TORDENIA_WFGSetMTAToMeterForm(meterform, servicetypefilename, service, whichPickup, 0);
}

void TORDENIA_WFGGetSerialNumber(int *sn)
{
    *sn = W.serialNumber ? W.serialNumber : (int)cfg_num("WfgSerialNumber", 1001);
}

void TORDENIA_WFGClearZifCurrents(void) { }

void TORDENIA_WFGSetSerialNumber(int sn) { W.serialNumber = sn; }

/* Status bits of the socket switches (ZifSocketStatus: top 2, bottom 4, jaws 8); 0 when locked. */
int TORDENIA_WFGZifSocketOpen(void) { return (int)cfg_num("ZifSocketStatus", 0); }

int TORDENIA_WFGApplyZifSocketForSingleElement(int phasenum) { return phasenum >= 0 && phasenum < PHASES; }

/* The web host token of the analyzer (AuthorizationToken, hex); none unless given. */
void TORDENIA_GetAuthorizationToken(unsigned char *token)
{
    const char *hex = cfg_str("AuthorizationToken", "");
    size_t k;
    for (k = 0; hex[2 * k] && hex[2 * k + 1]; k++) {
        unsigned v;
        if (sscanf(hex + 2 * k, "%2x", &v) != 1)
            break;
        token[k] = (unsigned char)v;
    }
}

int TORDENIA_GetAuthorizationTokenLength(void)
{
    const char *hex = cfg_str("AuthorizationToken", "");
    return (int)(strlen(hex) / 2);
}

/* ------------------------------------------------------------------------------------------ */
/* Renderer: one instance per viewport window, answering the set/get messages of the graph   */

#define WM_DESTROY 0x0002
#define WM_PAINT 0x000F

typedef struct Instance {
    void *hwnd;
    int graph, dataMode, vectorType, waveformDisplay, harmonicsDisplay, harmonicsRepresentation;
    int statusDisplay, measurementView, ctRatios, ptRatios;
    struct Instance *next;
} Instance;

static Instance *g_instances;

static Instance *instance_of(void *hwnd)
{
    Instance *i;
    for (i = g_instances; i; i = i->next)
        if (i->hwnd == hwnd)
            return i;
    return NULL;
}

/* The handle returned stands for the instance's update event. */
void *TORDENIA_StartInstance(void *hwnd)
{
    Instance *i;
    pthread_mutex_lock(&g_lock);
    i = instance_of(hwnd);
    if (!i) {
        i = calloc(1, sizeof *i);
        if (i) {
            i->hwnd = hwnd;
            i->next = g_instances;
            g_instances = i;
        }
    }
    pthread_mutex_unlock(&g_lock);
    return i;
}

static void instance_drop(void *hwnd)
{
    Instance **p;
    for (p = &g_instances; *p; p = &(*p)->next) {
        if ((*p)->hwnd == hwnd) {
            Instance *gone = *p;
            *p = gone->next;
            free(gone);
            return;
        }
    }
}

/* GraphConst.Messages: sets return 0 (ERROR_SUCCESS), gets the value; unknown window 1400
 * (ERROR_INVALID_WINDOW_HANDLE). Painting leaves the drawing surface to the program. */
int TORDENIA_ReceiveMessage(void *hwnd, int msg, intptr_t arg1, intptr_t arg2)
{
    Instance *i;
    int r = 0;
    pthread_mutex_lock(&g_lock);
    i = instance_of(hwnd);
    if (!i) {
        pthread_mutex_unlock(&g_lock);
        return 1400;
    }
    switch (msg) {
    case WM_DESTROY: instance_drop(hwnd); break;
    case WM_PAINT: break;
    case 400: i->graph = (int)arg1; break;
    case 401: r = i->graph; break;
    case 410: i->dataMode = (int)arg1; break;
    case 411: r = i->dataMode; break;
    case 412: r = (i->dataMode + 1) % 3; break;
    case 420: i->vectorType = (int)arg1; break;
    case 421: r = i->vectorType; break;
    case 430: i->waveformDisplay = (int)arg1; break;
    case 431: r = i->waveformDisplay; break;
    case 460: i->harmonicsDisplay = (int)arg1; break;
    case 461: r = i->harmonicsDisplay; break;
    case 490: i->harmonicsRepresentation = (int)arg1; break;
    case 491: r = i->harmonicsRepresentation; break;
    case 510: i->ctRatios = arg1 != 0; i->ptRatios = arg2 != 0; break;
    case 511: r = (i->ctRatios ? 1 : 0) | (i->ptRatios ? 2 : 0); break;
    case 521: r = i->statusDisplay; break;
    case 522: i->statusDisplay = (int)arg1; break;
    case 530: r = i->measurementView; break;
    case 531: i->measurementView = (int)arg1; break;
    default: r = 0; break;
    }
    pthread_mutex_unlock(&g_lock);
    return r;
}

int TORDENIA_ReceiveMessageString(void *hwnd, int msg, const char *arg1)
{
    Instance *i;
    (void)msg;
    (void)arg1;
    pthread_mutex_lock(&g_lock);
    i = instance_of(hwnd);
    pthread_mutex_unlock(&g_lock);
    return i ? 0 : 1400;
}
