/*
 * Stand-in for the two kernel32 calls that ZMANUtility (LicenseIni, ZMANINI) declares with
 * [DllImport("kernel32")]: GetPrivateProfileString and WritePrivateProfileString. These machines
 * have no kernel32; ZMANUtility.dll.config maps the DllImport to this library under Mono.
 * The DllImports give no CharSet, so strings come as ANSI char* (UTF-8 under Mono).
 * Section and key names match without regard to case; values are trimmed of blanks.
 * Backslashes in a file name are path separators, as on Windows: C:\A\b.ini is the file C:/A/b.ini below
 * the working folder, the drive letter being a folder name. (Mono's own File calls keep a backslash as part
 * of the name.)
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *unix_path(const char *file)
{
    char *p = strdup(file), *c;
    for (c = p; *c; c++)
        if (*c == '\\') *c = '/';
    return p;
}

static char *read_all(const char *file, long *len)
{
    char *path = unix_path(file), *buf = NULL;
    FILE *f = fopen(path, "rb");
    free(path);
    *len = 0;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    *len = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(*len + 1);
    *len = (long)fread(buf, 1, *len, f);
    buf[*len] = 0;
    fclose(f);
    return buf;
}

/* Blank-trimmed span [*s, *e) of the line [b, e). */
static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s)) (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1])) (*e)--;
}

static int same(const char *s, const char *e, const char *name)
{
    size_t n = strlen(name);
    return (size_t)(e - s) == n && strncasecmp(s, name, n) == 0;
}

/* Finds the section and the key in text. Returns 1 if the section exists. Sets keyline and keyend
 * to the key's line (or NULL), and insert to where a new key of the section goes (end of its last
 * non-blank line, or end of the header line). */
static int find(const char *text, const char *section, const char *key,
                const char **keyline, const char **keyend, const char **insert)
{
    const char *line = text;
    int in = 0, found = 0;
    *keyline = *keyend = *insert = NULL;
    while (line && *line) {
        const char *end = strchr(line, '\n');
        const char *next = end ? end + 1 : NULL;
        const char *s = line, *e = end ? end : line + strlen(line);
        const char *eol = e;
        trim(&s, &e);
        if (s < e && *s == '[') {
            const char *ce = memchr(s, ']', e - s);
            if (in) break;
            if (ce) {
                const char *ns = s + 1, *ne = ce;
                trim(&ns, &ne);
                if (same(ns, ne, section)) { in = found = 1; *insert = eol; }
            }
        } else if (in && s < e) {
            const char *eq = memchr(s, '=', e - s);
            *insert = eol;
            if (eq) {
                const char *ks = s, *ke = eq;
                trim(&ks, &ke);
                if (same(ks, ke, key)) { *keyline = line; *keyend = eol; return 1; }
            }
        }
        line = next;
    }
    return found;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *retval, int size, const char *file)
{
    long len;
    char *text = read_all(file, &len);
    const char *keyline, *keyend, *insert, *s, *e;
    int n;
    if (size <= 0) { free(text); return 0; }
    s = def ? def : "";
    e = s + strlen(s);
    if (text && find(text, section, key, &keyline, &keyend, &insert) && keyline) {
        s = memchr(keyline, '=', keyend - keyline) + 1;
        e = keyend;
        trim(&s, &e);
    }
    n = (int)(e - s);
    if (n > size - 1) {
        n = size - 1;
        while (n > 0 && ((unsigned char)s[n] & 0xC0) == 0x80) n--;   /* keep whole UTF-8 characters */
    }
    memcpy(retval, s, n);
    retval[n] = 0;
    free(text);
    return n;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
    long len;
    char *text = read_all(file, &len), *path;
    const char *keyline, *keyend, *insert, *tail;
    FILE *f;
    int ok;
    if (!text) { text = calloc(1, 1); len = 0; }
    path = unix_path(file);
    f = fopen(path, "wb");
    free(path);
    if (!f) { free(text); return 0; }
    if (!find(text, section, key, &keyline, &keyend, &insert)) {
        fwrite(text, 1, len, f);
        if (len > 0 && text[len - 1] != '\n') fputs("\r\n", f);
        fprintf(f, "[%s]\r\n%s=%s\r\n", section, key, val);
    } else if (keyline) {
        if (keyend > keyline && keyend[-1] == '\r') keyend--;
        fwrite(text, 1, keyline - text, f);
        fprintf(f, "%s=%s", key, val);
        fwrite(keyend, 1, text + len - keyend, f);
    } else {
        tail = insert;
        if (tail > text && tail[-1] == '\r') tail--;
        fwrite(text, 1, tail - text, f);
        fprintf(f, "\r\n%s=%s", key, val);
        fwrite(tail, 1, text + len - tail, f);
    }
    ok = fclose(f) == 0;
    free(text);
    return ok ? 1 : 0;
}
