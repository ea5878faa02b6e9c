/* Stand-in for the calls of Windows' kernel32 that the parts make through DllImport ("kernel32",
 * "kernel32.dll"); Mono on Linux has no kernel32. The ini-file calls of CommonClassLib's CommonFunction
 * (IniReadValue, IniWriteValue) and 019's FormMain: GetPrivateProfileString reads the value of a key
 * in a section (names compared without regard to case, the value trimmed), else the default;
 * WritePrivateProfileString sets a key, adding its section or the file where missing, and removes the
 * key when the value is null. BaseLib's: LoadLibrary (TextBoxTouMingBase's rich edit) loads a library
 * that is there, else gives NULL; _lopen and CloseHandle (FileHelper.IsUsed, the check whether a log
 * file is held by another run) open and close a file, failing where Windows' share modes would.
 * Backslashes in paths become slashes. Built with the C compiler by CommonClassLib's project as
 * libkernel32.so, which Mono finds for these names. */
#include <ctype.h>
#include <dirent.h>
#include <dlfcn.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>

static char *slashes(const char *path)
{
    char *p = strdup(path), *c;
    for (c = p; *c; c++) if (*c == '\\') *c = '/';
    return p;
}

static char *trim(char *s)
{
    char *e;
    if (strncmp(s, "\xEF\xBB\xBF", 3) == 0) s += 3;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

/* the section name of a line "[name]", or NULL */
static char *section_of(char *line)
{
    char *s = trim(line), *e;
    if (*s != '[' || !(e = strchr(s, ']'))) return NULL;
    *e = 0;
    return trim(s + 1);
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *file)
{
    char line[4096], *path = slashes(file), *value = NULL;
    int in = 0, n;
    FILE *f = fopen(path, "r");
    free(path);
    if (f) {
        while (!value && fgets(line, sizeof line, f)) {
            char copy[4096], *name, *eq;
            if ((name = section_of(strcpy(copy, line)))) { in = strcasecmp(name, section) == 0; continue; }
            if (!in || !(eq = strchr(line, '='))) continue;
            *eq = 0;
            if (strcasecmp(trim(line), key) == 0) value = trim(eq + 1);
        }
    }
    if (!value) value = (char *)(def ? def : "");
    n = (int)strlen(value);
    if (n > size - 1) n = size - 1;
    memcpy(ret, value, n);
    ret[n] = 0;
    if (f) fclose(f);
    return n;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
    char line[4096], copy[4096], *path = slashes(file), *out = NULL;
    size_t len = 0;
    int in = 0, done = 0;
    FILE *f = fopen(path, "r"), *mem = open_memstream(&out, &len);
    while (f && fgets(line, sizeof line, f)) {
        char *name, *eq;
        strcpy(copy, line);
        if ((name = section_of(copy))) {
            if (in && !done && val) { fprintf(mem, "%s=%s\n", key, val); done = 1; }
            in = strcasecmp(name, section) == 0;
        } else if (in && !done && (eq = strchr(copy, '='))) {
            *eq = 0;
            if (strcasecmp(trim(copy), key) == 0) {
                if (val) fprintf(mem, "%s=%s\n", key, val);
                done = 1;
                continue;
            }
        }
        fputs(line, mem);
        if (line[strlen(line) - 1] != '\n') fputc('\n', mem);
    }
    if (!done && val) {
        if (!in) fprintf(mem, "[%s]\n", section);
        fprintf(mem, "%s=%s\n", key, val);
    }
    if (f) fclose(f);
    fclose(mem);
    f = fopen(path, "w");
    free(path);
    if (f) { fwrite(out, 1, len, f); fclose(f); }
    free(out);
    return f != NULL;
}

/* LoadLibrary: the library as Windows' loader would be asked for it; one that isn't there gives NULL. */
void *LoadLibrary(const char *name)
{
    char *path = slashes(name);
    void *lib = dlopen(path, RTLD_NOW);
    free(path);
    return lib;
}

/* Whether an open handle of any process that can be seen (this one too) holds the file: to write (2),
 * to read (1), or at all (3). */
static int held(const struct stat *file, int how)
{
    char link[600], line[64];
    DIR *procs = opendir("/proc"), *fds;
    struct dirent *p, *fd;
    struct stat st;
    int found = 0;
    while (procs && !found && (p = readdir(procs))) {
        if (!isdigit((unsigned char)p->d_name[0])) continue;
        snprintf(link, sizeof link, "/proc/%s/fd", p->d_name);
        if (!(fds = opendir(link))) continue;
        while (!found && (fd = readdir(fds))) {
            FILE *info;
            int acc = -1;
            snprintf(link, sizeof link, "/proc/%s/fd/%s", p->d_name, fd->d_name);
            if (stat(link, &st) || st.st_dev != file->st_dev || st.st_ino != file->st_ino) continue;
            snprintf(link, sizeof link, "/proc/%s/fdinfo/%s", p->d_name, fd->d_name);
            if ((info = fopen(link, "r"))) {
                while (fgets(line, sizeof line, info)) if (strncmp(line, "flags:", 6) == 0) acc = strtol(line + 6, NULL, 8) & O_ACCMODE;
                fclose(info);
            }
            found = acc >= 0 && ((how & 2 && acc != O_RDONLY) || (how & 1 && acc != O_WRONLY));
        }
        closedir(fds);
    }
    if (procs) closedir(procs);
    return found;
}

/* _lopen: opens the file to read (0), write (1) or both (2), giving the descriptor as the handle, or
 * HFILE_ERROR (-1). Linux keeps no share modes, so they are worked out from the other open handles of
 * the file: each is taken to let others read it and not write it, as .NET's streams do by default; a
 * share flag (0x10 exclusive, 0x20 deny write, 0x30 deny read) adds what this open denies to them. */
intptr_t _lopen(const char *file, int mode)
{
    static const int access[] = { O_RDONLY, O_WRONLY, O_RDWR };
    char *path = slashes(file);
    int fd = -1, share = mode & 0x70;
    struct stat st;
    if ((mode & 3) < 3 && stat(path, &st) == 0) {
        int denied = (mode & 3 ? 3 : 0) | (share == 0x10 ? 3 : share == 0x20 ? 2 : share == 0x30 ? 1 : 0);
        if (!denied || !held(&st, denied)) fd = open(path, access[mode & 3]);
    }
    free(path);
    return fd;
}

/* CloseHandle: closes a handle that _lopen gave. */
int CloseHandle(intptr_t handle)
{
    return close((int)handle) == 0;
}
