/*
 * Stand-in for coredll.dll, the Windows CE system library (kernel, GDI and user calls), for the
 * entry points WinApi imports: the file system and memory queries answer from this machine, the
 * display calls check their arguments and keep the object each device context has selected.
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
#include <unistd.h>

#include "map_path.h"

typedef int32_t BOOL;
typedef uint16_t WCHAR;

#define FILE_ATTRIBUTE_READONLY 0x00000001u
#define SYS_COLOR_INDEX_FLAG 0x40000000
#define MAX_SYS_COLORS 32
#define MAX_DCS 64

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
