/*
 * The case-insensitive path walk shared by the stand-ins of stubs/native (coredll.c, RenderTest.c):
 * an analyzer path, already turned to slashes, as a path of this machine. Each file turns its own
 * input (UTF-16 or UTF-8, backslashes) into the slashed text it hands in.
 */
#ifndef MAP_PATH_H
#define MAP_PATH_H

#include <dirent.h>
#include <stdio.h>
#include <strings.h>
#include <sys/stat.h>

/* Walks raw ('/'-separated, cut up in place) from the root or the working directory: each name
 * that does not exist as written is matched without regard to case in its directory. */
static void map_path_walk(char *out, size_t cap, char *raw)
{
    char *name, *save = NULL;
    snprintf(out, cap, "%s", raw[0] == '/' ? "" : ".");
    for (name = strtok_r(raw, "/", &save); name; name = strtok_r(NULL, "/", &save)) {
        char candidate[4096];
        struct stat st;
        snprintf(candidate, sizeof candidate, "%s/%s", out, name);
        if (stat(candidate, &st) != 0) {
            DIR *dir = opendir(out[0] ? out : "/");
            struct dirent *e;
            while (dir && (e = readdir(dir)) != NULL) {
                if (strcasecmp(e->d_name, name) == 0) {
                    snprintf(candidate, sizeof candidate, "%s/%s", out, e->d_name);
                    break;
                }
            }
            if (dir)
                closedir(dir);
        }
        snprintf(out, cap, "%s", candidate);
    }
}

#endif
