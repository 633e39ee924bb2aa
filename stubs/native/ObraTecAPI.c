/*
 * Stand-in for ObraTecAPI.dll, the analyzer board's API (Product.LowLevel.ObraTecApiDll): beeper,
 * audio, backlight and the 3-series 1-Wire power line. There is no such hardware here: each call
 * succeeds (returns 1) and keeps the state it sets; with ANALYZER_DEVICE_LOG set, each output is
 * also written to that file, one line per call. The audio file name comes as UTF-8 (the import
 * has no CharSet, which Mono marshals so).
 */
#include <stdio.h>
#include <stdlib.h>

static int g_backlightPercent = 100;
static int g_beeping, g_oneWirePower;

static void log_line(const char *what, int a, int b, int c, const char *text)
{
    const char *path = getenv("ANALYZER_DEVICE_LOG");
    FILE *f;
    if (!path || !*path || !(f = fopen(path, "a")))
        return;
    fprintf(f, "ObraTecAPI %s %d %d %d %s\n", what, a, b, c, text ? text : "");
    fclose(f);
}

int PlayMeterBeep(int frequency, int duration, int volume)
{
    log_line("PlayMeterBeep", frequency, duration, volume, NULL);
    return 1;
}

int Play3SeriesMeterBeep(unsigned char volume)
{
    log_line("Play3SeriesMeterBeep", volume, 0, 0, NULL);
    return 1;
}

int PlayAudioFile(const char *fileSpec, int combinedVolume)
{
    log_line("PlayAudioFile", combinedVolume, 0, 0, fileSpec);
    return 1;
}

/* The level scaled to the hardware range, kept as a percentage; a maximum of 0 is refused. */
int SetBackLightLevel(int level, int maxLevel)
{
    if (maxLevel <= 0)
        return 0;
    g_backlightPercent = level < 0 ? 0 : level > maxLevel ? 100 : level * 100 / maxLevel;
    log_line("SetBackLightLevel", level, maxLevel, g_backlightPercent, NULL);
    return 1;
}

int StartBeepForThreeSeries(void)
{
    g_beeping = 1;
    log_line("StartBeepForThreeSeries", g_beeping, 0, 0, NULL);
    return 1;
}

int StopBeepForThreeSeries(void)
{
    g_beeping = 0;
    log_line("StopBeepForThreeSeries", g_beeping, 0, 0, NULL);
    return 1;
}

int OneW_PWROnForThreeSeries(void)
{
    g_oneWirePower = 1;
    log_line("OneW_PWROnForThreeSeries", g_oneWirePower, 0, 0, NULL);
    return 1;
}

int OneW_PWROffForThreeSeries(void)
{
    g_oneWirePower = 0;
    log_line("OneW_PWROffForThreeSeries", g_oneWirePower, 0, 0, NULL);
    return 1;
}
