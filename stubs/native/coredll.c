/*
 * Stand-in for coredll.dll, the Windows CE system library (kernel, GDI and user calls), for the
 * entry points WinApi imports: the file system and memory queries answer from this machine, the
 * events are kept in one table over pthreads (a named event is the same event for everyone who
 * creates it by that name, as the low level in RenderTest.c does), the display calls check their
 * arguments and keep the object each device context has selected.
 * Paths come as on the analyzer (\Flash\PowerMaster\...): the backslashes become slashes from
 * the root and each name is matched without regard to case (map_path.h), as MONO_IOMAP=all does
 * for the program's own file calls. Strings are UTF-16 (CharSet.Unicode).
 */
#define _GNU_SOURCE
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/statvfs.h>
#include <sys/sysinfo.h>
#include <time.h>
#include <unistd.h>

#include "map_path.h"

typedef int32_t BOOL;
typedef uint16_t WCHAR;

#define FILE_ATTRIBUTE_READONLY 0x00000001u
#define SYS_COLOR_INDEX_FLAG 0x40000000
#define MAX_SYS_COLORS 32
#define MAX_DCS 64
#define MAX_EVENTS 64
#define MAX_EVENT_NAME 64
#define EVENT_RESET 2
#define EVENT_SET 3
#define WAIT_OBJECT_0 0u
#define WAIT_TIMEOUT 0x102u
#define WAIT_FAILED 0xFFFFFFFFu
#define INFINITE 0xFFFFFFFFu

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;

/* The analyzer path as a path of this machine; the part that exists is matched without case. */
static void map_path(char *out, size_t cap, const WCHAR *path)
{
    char raw[4096];
    size_t n = 0;
    while (path && *path && n + 1 < sizeof raw) {
        WCHAR c = *path++;
        raw[n++] = c == '\\' ? '/' : c < 0x80 ? (char)c : '?';
    }
    raw[n] = 0;
    map_path_walk(out, cap, raw);
    if (!out[0])
        snprintf(out, cap, "/");
}

/* ------------------------------------------------------------------------------------------ */
/* kernel                                                                                      */

/* False (errno set) when the directory does not exist, e.g. a storage card not inserted. */
BOOL GetDiskFreeSpaceExW(const WCHAR *directoryName, uint64_t *freeBytesAvailable, uint64_t *totalNumberOfBytes,
                         uint64_t *totalNumberOfFreeBytes)
{
    char path[4096];
    struct statvfs vfs;
    *freeBytesAvailable = *totalNumberOfBytes = *totalNumberOfFreeBytes = 0;
    map_path(path, sizeof path, directoryName);
    if (statvfs(path, &vfs) != 0)
        return 0;
    *freeBytesAvailable = (uint64_t)vfs.f_bavail * vfs.f_frsize;
    *totalNumberOfBytes = (uint64_t)vfs.f_blocks * vfs.f_frsize;
    *totalNumberOfFreeBytes = (uint64_t)vfs.f_bfree * vfs.f_frsize;
    return 1;
}

/* Read-only clears the write permissions, any other attributes give the owner write access. */
BOOL SetFileAttributesW(const WCHAR *fileName, uint32_t attributes)
{
    char path[4096];
    struct stat st;
    mode_t mode;
    map_path(path, sizeof path, fileName);
    if (stat(path, &st) != 0)
        return 0;
    mode = st.st_mode & 07777;
    mode = (attributes & FILE_ATTRIBUTE_READONLY) ? (mode & ~(mode_t)0222) : (mode | S_IWUSR);
    return chmod(path, mode) == 0;
}

typedef struct {
    uint32_t dwLength, dwMemoryLoad, dwTotalPhys, dwAvailPhys, dwTotalPageFile, dwAvailPageFile, dwTotalVirtual,
        dwAvailVirtual;
} MEMORYSTATUS;

static uint32_t cap32(uint64_t v) { return v > 0xFFFFFFFFull ? 0xFFFFFFFFu : (uint32_t)v; }

/* This machine's memory; the virtual space is the 2 GB of a Windows CE process less what this
 * process uses. */
void GlobalMemoryStatus(MEMORYSTATUS *status)
{
    struct sysinfo si;
    uint64_t unit, total, avail, used = 0, pages;
    FILE *f;
    if (sysinfo(&si) != 0)
        memset(&si, 0, sizeof si);
    unit = si.mem_unit ? si.mem_unit : 1;
    total = (uint64_t)si.totalram * unit;
    avail = ((uint64_t)si.freeram + si.bufferram) * unit;
    f = fopen("/proc/self/statm", "r");
    if (f) {
        if (fscanf(f, "%lu", (unsigned long *)&pages) == 1)
            used = pages * (uint64_t)sysconf(_SC_PAGESIZE);
        fclose(f);
    }
    status->dwLength = sizeof *status;
    status->dwMemoryLoad = total ? (uint32_t)(100 - avail * 100 / total) : 0;
    status->dwTotalPhys = cap32(total);
    status->dwAvailPhys = cap32(avail);
    status->dwTotalPageFile = cap32((uint64_t)si.totalswap * unit);
    status->dwAvailPageFile = cap32((uint64_t)si.freeswap * unit);
    status->dwTotalVirtual = 0x80000000u;
    status->dwAvailVirtual = used < 0x80000000u ? 0x80000000u - (uint32_t)used : 0;
}

/* ------------------------------------------------------------------------------------------ */
/* kernel: events; a handle is the event's place in the table plus one                         */

static struct {
    WCHAR name[MAX_EVENT_NAME];        /* empty: unnamed */
    int opens;                         /* handles not yet closed; 0: the place is free */
    int manualReset, set;
} g_events[MAX_EVENTS];
static pthread_cond_t g_eventChanged = PTHREAD_COND_INITIALIZER;

static int same_name(const WCHAR *a, const WCHAR *b)
{
    while (*a && *a == *b)
        a++, b++;
    return *a == *b;
}

/* The event of that name if one is open (its state kept), else a new one. */
void *CreateEventW(void *eventAttributes, BOOL manualReset, BOOL initialState, const WCHAR *name)
{
    int k, found = -1;
    (void)eventAttributes;
    pthread_mutex_lock(&g_lock);
    for (k = 0; k < MAX_EVENTS && name && *name && found < 0; k++)
        if (g_events[k].opens && same_name(g_events[k].name, name))
            found = k;
    for (k = 0; k < MAX_EVENTS && found < 0; k++) {
        if (!g_events[k].opens) {
            size_t n = 0;
            while (name && name[n] && n + 1 < MAX_EVENT_NAME) {
                g_events[k].name[n] = name[n];
                n++;
            }
            g_events[k].name[n] = 0;
            g_events[k].manualReset = manualReset;
            g_events[k].set = initialState;
            found = k;
        }
    }
    if (found >= 0)
        g_events[found].opens++;
    pthread_mutex_unlock(&g_lock);
    return found < 0 ? NULL : (void *)(intptr_t)(found + 1);
}

static int event_index(void *handle)
{
    intptr_t k = (intptr_t)handle - 1;
    return k >= 0 && k < MAX_EVENTS && g_events[k].opens ? (int)k : -1;
}

/* SetEvent and ResetEvent of Windows CE. */
BOOL EventModify(void *handle, uint32_t func)
{
    int k, ok;
    pthread_mutex_lock(&g_lock);
    k = event_index(handle);
    ok = k >= 0 && (func == EVENT_SET || func == EVENT_RESET);
    if (ok) {
        g_events[k].set = func == EVENT_SET;
        pthread_cond_broadcast(&g_eventChanged);
    }
    pthread_mutex_unlock(&g_lock);
    return ok;
}

/* WAIT_OBJECT_0 plus the index of the first event set (an auto-reset one is reset by it), or
 * WAIT_TIMEOUT; the program waits for any one of them (waitAll false). */
uint32_t WaitForMultipleObjects(uint32_t count, void *const *handles, BOOL waitAll, uint32_t milliseconds)
{
    struct timespec until;
    uint32_t k, result = waitAll ? WAIT_FAILED : WAIT_TIMEOUT;
    clock_gettime(CLOCK_REALTIME, &until);
    until.tv_sec += milliseconds / 1000;
    until.tv_nsec += (long)(milliseconds % 1000) * 1000000L;
    if (until.tv_nsec >= 1000000000L) {
        until.tv_sec++;
        until.tv_nsec -= 1000000000L;
    }
    pthread_mutex_lock(&g_lock);
    while (result == WAIT_TIMEOUT) {
        for (k = 0; k < count && result == WAIT_TIMEOUT; k++) {
            int e = event_index(handles[k]);
            if (e < 0) {
                result = WAIT_FAILED;
            } else if (g_events[e].set) {
                g_events[e].set = g_events[e].manualReset;
                result = WAIT_OBJECT_0 + k;
            }
        }
        if (result != WAIT_TIMEOUT)
            break;
        if (milliseconds == INFINITE)
            pthread_cond_wait(&g_eventChanged, &g_lock);
        else if (pthread_cond_timedwait(&g_eventChanged, &g_lock, &until) == ETIMEDOUT)
            break;
    }
    pthread_mutex_unlock(&g_lock);
    return result;
}

uint32_t WaitForSingleObject(void *handle, uint32_t milliseconds)
{
    return WaitForMultipleObjects(1, &handle, 0, milliseconds);
}

/* The event goes with its last handle. */
BOOL CloseHandle(void *handle)
{
    int k;
    pthread_mutex_lock(&g_lock);
    k = event_index(handle);
    if (k >= 0)
        g_events[k].opens--;
    pthread_mutex_unlock(&g_lock);
    return k >= 0;
}

/* ------------------------------------------------------------------------------------------ */
/* GDI: which object each device context has selected                                          */

static struct { void *hdc, *object; } g_selected[MAX_DCS];

/* Returns the object the context had selected before (NULL the first time). */
void *SelectObject(void *hdc, void *hobject)
{
    void *previous = NULL;
    int k, free_slot = -1;
    if (!hdc || !hobject)
        return NULL;
    pthread_mutex_lock(&g_lock);
    for (k = 0; k < MAX_DCS; k++) {
        if (g_selected[k].hdc == hdc) {
            previous = g_selected[k].object;
            g_selected[k].object = hobject;
            break;
        }
        if (!g_selected[k].hdc && free_slot < 0)
            free_slot = k;
    }
    if (k == MAX_DCS && free_slot >= 0) {
        g_selected[free_slot].hdc = hdc;
        g_selected[free_slot].object = hobject;
    }
    pthread_mutex_unlock(&g_lock);
    return previous;
}

/* Zero for no object or one still selected into a context. */
int DeleteObject(void *hobject)
{
    int k, selected = 0;
    if (!hobject)
        return 0;
    pthread_mutex_lock(&g_lock);
    for (k = 0; k < MAX_DCS; k++)
        if (g_selected[k].hdc && g_selected[k].object == hobject)
            selected = 1;
    pthread_mutex_unlock(&g_lock);
    return !selected;
}

/* ------------------------------------------------------------------------------------------ */
/* user                                                                                        */

/* The pointer of this display is the X server's: it is not moved. */
int SetCursorPos(int x, int y)
{
    (void)x;
    (void)y;
    return 1;
}

/* Colors as 0x00BBGGRR; the index may carry SYS_COLOR_INDEX_FLAG as on Windows CE. The colors of
 * this display are the X server's: only the indexes are checked. */
BOOL SetSysColors(int elements, const int32_t *indexes, const uint32_t *colors)
{
    int k;
    (void)colors;
    for (k = 0; k < elements; k++) {
        int index = indexes[k] & ~SYS_COLOR_INDEX_FLAG;
        if (index < 0 || index >= MAX_SYS_COLORS)
            return 0;
    }
    return 1;
}
