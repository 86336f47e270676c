/* Stand-in for the Windows kernel32 calls that brilaRio makes, built as libkernel32.so, which
   Mono loads for "kernel32.dll": the INI file reader and writer, IsWow64Process and
   GetCurrentProcess. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/utsname.h>

#define MAXLINES 4096
#define LINELEN 1024

static int read_lines(const char *file, char lines[][LINELEN])
{
    FILE *f = fopen(file, "r");
    int n = 0;
    if (!f)
        return 0;
    while (n < MAXLINES && fgets(lines[n], LINELEN, f)) {
        lines[n][strcspn(lines[n], "\r\n")] = 0;
        n++;
    }
    fclose(f);
    return n;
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

/* Is the line the header of section? */
static int is_section(const char *line, const char *section)
{
    char buf[LINELEN], *s, *e;
    strcpy(buf, line);
    s = trim(buf);
    if (*s != '[' || !(e = strchr(s, ']')))
        return 0;
    *e = 0;
    return section == NULL || strcasecmp(trim(s + 1), section) == 0;
}

/* Is the line key=... ? Then *val points at the value. */
static int is_key(const char *line, const char *key, char *buf, char **val)
{
    char *eq;
    strcpy(buf, line);
    if (!(eq = strchr(buf, '=')))
        return 0;
    *eq = 0;
    if (strcasecmp(trim(buf), key) != 0)
        return 0;
    *val = trim(eq + 1);
    return 1;
}

/* Finds key in section; returns its line index or -1. *sec gets the section's header line. */
static int find_key(char lines[][LINELEN], int n, const char *section, const char *key, int *sec, char *buf, char **val)
{
    int i, in = 0;
    *sec = -1;
    for (i = 0; i < n; i++) {
        if (is_section(lines[i], NULL)) {
            in = is_section(lines[i], section);
            if (in && *sec < 0)
                *sec = i;
            continue;
        }
        if (in && key && is_key(lines[i], key, buf, val))
            return i;
    }
    return -1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *file)
{
    static char lines[MAXLINES][LINELEN];
    char buf[LINELEN], *val = NULL;
    int sec, n = read_lines(file, lines);
    const char *src = def ? def : "";
    if (find_key(lines, n, section, key, &sec, buf, &val) >= 0)
        src = val;
    if (size <= 0)
        return 0;
    strncpy(ret, src, size - 1);
    ret[size - 1] = 0;
    return (int)strlen(ret);
}

int GetPrivateProfileInt(const char *section, const char *key, int def, const char *file)
{
    static char lines[MAXLINES][LINELEN];
    char buf[LINELEN], *val = NULL;
    int sec, n = read_lines(file, lines);
    if (find_key(lines, n, section, key, &sec, buf, &val) < 0)
        return def;
    return (int)strtol(val, NULL, 10);
}

/* Sets key=val in section, creating the file, section or key; a NULL val deletes the key and a
   NULL key the whole section. */
int WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
    static char lines[MAXLINES][LINELEN];
    char buf[LINELEN], *old;
    int i, sec, at, n = read_lines(file, lines);
    FILE *f;
    at = find_key(lines, n, section, key, &sec, buf, &old);
    if (key == NULL) {
        if (sec >= 0) {
            for (at = sec + 1; at < n && !is_section(lines[at], NULL); at++)
                ;
            memmove(lines[sec], lines[at], (size_t)(n - at) * LINELEN);
            n -= at - sec;
        }
    } else if (val == NULL) {
        if (at >= 0) {
            memmove(lines[at], lines[at + 1], (size_t)(n - at - 1) * LINELEN);
            n--;
        }
    } else if (at >= 0) {
        snprintf(lines[at], LINELEN, "%s=%s", key, val);
    } else if (n + 2 <= MAXLINES) {
        if (sec < 0) {
            snprintf(lines[n++], LINELEN, "[%s]", section);
            at = n;
        } else {
            for (at = sec + 1; at < n && !is_section(lines[at], NULL); at++)
                ;
            while (at > sec + 1 && trim(strcpy(buf, lines[at - 1]))[0] == 0)
                at--;
            memmove(lines[at + 1], lines[at], (size_t)(n - at) * LINELEN);
        }
        snprintf(lines[at], LINELEN, "%s=%s", key, val);
        n++;
    }
    if (!(f = fopen(file, "w")))
        return 0;
    for (i = 0; i < n; i++)
        fprintf(f, "%s\n", lines[i]);
    fclose(f);
    return 1;
}

/* True only for a 32-bit process on a 64-bit system. */
int IsWow64Process(void *process, int *wow64)
{
    struct utsname u;
    *wow64 = sizeof(void *) == 4 && uname(&u) == 0 && strstr(u.machine, "64") != NULL;
    return 1;
}

void *GetCurrentProcess(void)
{
    return (void *)-1;
}
