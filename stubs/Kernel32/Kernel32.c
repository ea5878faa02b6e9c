/* Stand-in for the two ini-file calls of Windows' kernel32 that CommonClassLib's CommonFunction
 * (IniReadValue, IniWriteValue) and 019's FormMain make through DllImport("kernel32"); Mono on Linux has
 * no kernel32. GetPrivateProfileString reads the value of a key in a section (names compared without
 * regard to case, the value trimmed), else the default; WritePrivateProfileString sets a key, adding
 * its section or the file where missing, and removes the key when the value is null. Backslashes in
 * paths become slashes. Built with the C compiler by CommonClassLib's project as libkernel32.so,
 * which Mono finds for "kernel32". */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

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
