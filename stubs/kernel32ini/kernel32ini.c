/* Stand-in for kernel32's INI functions (Windows only): GetPrivateProfileString and
   WritePrivateProfileString reading and writing INI files for real. Mapped for Mono by
   WebUpdateClient.exe.config; built by WebUpdateClient.csproj with gcc. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

/* Is line a "[section]" header, and which one: returns 1 for the given section, 0 for another, -1 for no header. */
static int header(const char *line, const char *section)
{
    char buf[1024], *t;
    snprintf(buf, sizeof buf, "%s", line);
    t = trim(buf);
    if (*t != '[' || t[strlen(t) - 1] != ']') return -1;
    t[strlen(t) - 1] = 0;
    return strcasecmp(trim(t + 1), section) == 0;
}

/* Does line hold "key=..."; then *value points at the trimmed value in buf. */
static int keyline(const char *line, const char *key, char *buf, size_t n, char **value)
{
    char *eq;
    snprintf(buf, n, "%s", line);
    eq = strchr(buf, '=');
    if (!eq) return 0;
    *eq = 0;
    if (strcasecmp(trim(buf), key) != 0) return 0;
    *value = trim(eq + 1);
    return 1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
    char line[1024], buf[1024], *value;
    int in = 0;
    FILE *f = fopen(path, "r");
    snprintf(ret, size, "%s", def ? def : "");
    if (!f) return (int)strlen(ret);
    while (fgets(line, sizeof line, f)) {
        int h = header(line, section);
        if (h >= 0) in = h;
        else if (in && keyline(line, key, buf, sizeof buf, &value)) {
            snprintf(ret, size, "%s", value);
            break;
        }
    }
    fclose(f);
    return (int)strlen(ret);
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
    char line[1024], buf[1024], *value, *out = NULL;
    size_t len = 0;
    int in = 0, done = 0;
    FILE *f = fopen(path, "r"), *mem = open_memstream(&out, &len);
    while (f && fgets(line, sizeof line, f)) {
        int h = header(line, section);
        if (h >= 0) {
            if (in && !done) { fprintf(mem, "%s=%s\n", key, val); done = 1; }
            in = h;
        } else if (in && !done && keyline(line, key, buf, sizeof buf, &value)) {
            fprintf(mem, "%s=%s\n", key, val);
            done = 1;
            continue;
        }
        fputs(line, mem);
    }
    if (f) fclose(f);
    if (!done) {
        if (!in) fprintf(mem, "[%s]\n", section);
        fprintf(mem, "%s=%s\n", key, val);
    }
    fclose(mem);
    f = fopen(path, "w");
    if (f) { fwrite(out, 1, len, f); fclose(f); }
    free(out);
    return f != NULL;
}
