/*
 * Stand-in for the Windows API functions that WelveTix and Belnoto import and Mono does not have.
 * Built as libkernel32.so (the INI calls) and libuser32.so (RegisterWindowMessage and the hotkey
 * calls) into the folder of the executables, where Mono's DllImport finds them.
 * GetPrivateProfileString takes UTF-8 strings (Ansi), WritePrivateProfileStringW UTF-16 ones.
 * A file that starts with a UTF-16 byte order mark is read and written as UTF-16, others as UTF-8.
 * There is no global hotkey service here: RegisterHotKey and UnregisterHotKey only answer success.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <stdint.h>

typedef struct { char *text; int utf16; } ini_file;

static char *fix_path(const char *path)
{
    char *p = strdup(path), *c;
    for (c = p; *c; c++) if (*c == '\\') *c = '/';
    return p;
}

static void put_utf8(char **out, uint32_t c)
{
    char *o = *out;
    if (c < 0x80) *o++ = (char)c;
    else if (c < 0x800) { *o++ = 0xC0 | (c >> 6); *o++ = 0x80 | (c & 0x3F); }
    else if (c < 0x10000) { *o++ = 0xE0 | (c >> 12); *o++ = 0x80 | ((c >> 6) & 0x3F); *o++ = 0x80 | (c & 0x3F); }
    else { *o++ = 0xF0 | (c >> 18); *o++ = 0x80 | ((c >> 12) & 0x3F); *o++ = 0x80 | ((c >> 6) & 0x3F); *o++ = 0x80 | (c & 0x3F); }
    *out = o;
}

/* UTF-16LE (count units, or up to a 0 unit when count is -1) to a new UTF-8 string */
static char *utf16_to_utf8(const uint16_t *s, long count)
{
    long n = 0, i;
    if (!s) return NULL;
    if (count < 0) while (s[n]) n++; else n = count;
    char *res = malloc(n * 3 + 1), *o = res;
    for (i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        put_utf8(&o, c);
    }
    *o = 0;
    return res;
}

static long utf8_to_utf16(const char *s, uint16_t *out)
{
    const unsigned char *p = (const unsigned char *)s;
    long n = 0;
    while (*p) {
        uint32_t c = *p++;
        if (c >= 0xF0 && p[0] && p[1] && p[2]) { c = ((c & 7) << 18) | ((p[0] & 0x3F) << 12) | ((p[1] & 0x3F) << 6) | (p[2] & 0x3F); p += 3; }
        else if (c >= 0xE0 && p[0] && p[1]) { c = ((c & 15) << 12) | ((p[0] & 0x3F) << 6) | (p[1] & 0x3F); p += 2; }
        else if (c >= 0xC0 && p[0]) { c = ((c & 31) << 6) | (p[0] & 0x3F); p += 1; }
        if (c >= 0x10000) { out[n++] = 0xD800 + ((c - 0x10000) >> 10); out[n++] = 0xDC00 + ((c - 0x10000) & 0x3FF); }
        else out[n++] = (uint16_t)c;
    }
    return n;
}

static ini_file load(const char *path)
{
    ini_file f = { NULL, 0 };
    FILE *fp = fopen(path, "rb");
    if (!fp) return f;
    fseek(fp, 0, SEEK_END);
    long len = ftell(fp);
    fseek(fp, 0, SEEK_SET);
    unsigned char *buf = malloc(len + 2);
    len = (long)fread(buf, 1, len, fp);
    fclose(fp);
    buf[len] = buf[len + 1] = 0;
    if (len >= 2 && buf[0] == 0xFF && buf[1] == 0xFE) {
        f.utf16 = 1;
        f.text = utf16_to_utf8((uint16_t *)(buf + 2), (len - 2) / 2);
        free(buf);
    } else if (len >= 3 && buf[0] == 0xEF && buf[1] == 0xBB && buf[2] == 0xBF) {
        f.text = strdup((char *)buf + 3);
        free(buf);
    } else
        f.text = (char *)buf;
    return f;
}

static int save(const char *path, const char *text, int utf16)
{
    FILE *fp = fopen(path, "wb");
    if (!fp) return 0;
    if (utf16) {
        uint16_t *w = malloc((strlen(text) + 1) * 4);
        long n = utf8_to_utf16(text, w);
        fwrite("\xFF\xFE", 1, 2, fp);
        fwrite(w, 2, n, fp);
        free(w);
    } else
        fwrite(text, 1, strlen(text), fp);
    fclose(fp);
    return 1;
}

/* Span of a line's text without surrounding blanks */
static void trim(const char **b, const char **e)
{
    while (*b < *e && isspace((unsigned char)**b)) (*b)++;
    while (*e > *b && isspace((unsigned char)(*e)[-1])) (*e)--;
}

static int same(const char *b, const char *e, const char *name)
{
    size_t n = strlen(name);
    return (size_t)(e - b) == n && strncasecmp(b, name, n) == 0;
}

/*
 * Finds a key of a section. Sets *sec_end to where the section's last non-blank line ends (NULL
 * when there is no such section), and line, line_end, value and value_end to the key's line.
 */
typedef struct { const char *sec_end, *line, *line_end, *value, *value_end; } found;

static found find(const char *text, const char *section, const char *key)
{
    found r = { NULL, NULL, NULL, NULL, NULL };
    int in_section = 0;
    const char *p = text;
    while (p && *p) {
        const char *nl = strchr(p, '\n'), *end = nl ? nl : p + strlen(p);
        const char *b = p, *e = end;
        trim(&b, &e);
        if (b < e && *b == '[') {
            const char *close = memchr(b, ']', e - b);
            const char *nb = b + 1, *ne = close ? close : e;
            trim(&nb, &ne);
            in_section = same(nb, ne, section);
            if (in_section) r.sec_end = nl ? nl + 1 : end;
        } else if (in_section && b < e) {
            r.sec_end = nl ? nl + 1 : end;
            const char *eq = memchr(b, '=', e - b);
            if (eq && !r.line) {
                const char *kb = b, *ke = eq, *vb = eq + 1, *ve = e;
                trim(&kb, &ke);
                trim(&vb, &ve);
                if (same(kb, ke, key)) {
                    r.line = p; r.line_end = nl ? nl + 1 : end; r.value = vb; r.value_end = ve;
                }
            }
        }
        p = nl ? nl + 1 : NULL;
    }
    return r;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
    char *fixed = fix_path(path);
    ini_file f = load(fixed);
    const char *src = def ? def : "";
    size_t n;
    free(fixed);
    if (size <= 0) { free(f.text); return 0; }
    if (f.text && section && key) {
        found r = find(f.text, section, key);
        if (r.line) {
            n = r.value_end - r.value;
            if (n > (size_t)size - 1) n = size - 1;
            memcpy(ret, r.value, n);
            ret[n] = 0;
            free(f.text);
            return (int)n;
        }
    }
    n = strlen(src);
    if (n > (size_t)size - 1) n = size - 1;
    memcpy(ret, src, n);
    ret[n] = 0;
    free(f.text);
    return (int)n;
}

int WritePrivateProfileStringW(const uint16_t *section_w, const uint16_t *key_w, const uint16_t *value_w, const uint16_t *path_w)
{
    if (!section_w || !key_w || !path_w) return 0;
    char *section = utf16_to_utf8(section_w, -1), *key = utf16_to_utf8(key_w, -1);
    char *value = utf16_to_utf8(value_w, -1), *raw = utf16_to_utf8(path_w, -1);
    char *path = fix_path(raw);
    ini_file f = load(path);
    const char *text = f.text ? f.text : "";
    size_t len = strlen(text);
    char *out = malloc(len + strlen(section) + strlen(key) + (value ? strlen(value) : 0) + 16);
    found r = find(text, section, key);
    size_t cut, skip;
    if (r.line) {
        /* replace or delete the key's line */
        cut = r.line - text;
        skip = r.line_end - r.line;
        memcpy(out, text, cut);
        out[cut] = 0;
        if (value) sprintf(out + cut, "%s=%s\r\n", key, value);
        strcat(out, text + cut + skip);
    } else if (!value) {
        strcpy(out, text);
    } else if (r.sec_end) {
        /* add the key at the end of its section */
        cut = r.sec_end - text;
        memcpy(out, text, cut);
        out[cut] = 0;
        if (cut > 0 && out[cut - 1] != '\n') strcat(out, "\r\n");
        sprintf(out + strlen(out), "%s=%s\r\n", key, value);
        strcat(out, text + cut);
    } else {
        /* a new section at the end of the file */
        strcpy(out, text);
        if (len > 0 && text[len - 1] != '\n') strcat(out, "\r\n");
        sprintf(out + strlen(out), "[%s]\r\n%s=%s\r\n", section, key, value);
    }
    int ok = save(path, out, f.utf16);
    free(out); free(f.text); free(path); free(raw); free(value); free(key); free(section);
    return ok;
}

/* The same string gives the same id in 0xC000-0xFFFF in every process, in any letter case. */
unsigned int RegisterWindowMessage(const char *name)
{
    uint32_t h = 2166136261u;
    for (; name && *name; name++) h = (h ^ (uint32_t)tolower((unsigned char)*name)) * 16777619u;
    return 0xC000 + (h % 0x4000);
}

int RegisterHotKey(void *hwnd, int id, unsigned int modifiers, unsigned int vk) { return 1; }

int UnregisterHotKey(void *hwnd, int id) { return 1; }
