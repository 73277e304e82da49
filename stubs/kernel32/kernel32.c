/* Stand-in for the two kernel32 calls that GalreDor's IniFile makes, on machines without Windows.
   The build makes it into libkernel32.so beside GalreDor.exe, where Mono finds DllImport("kernel32").
   Section and key names match whatever their case, and white space around names and values is
   dropped, as on Windows. */
#define _GNU_SOURCE
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
    char *end = s + strlen(s);
    while (isspace((unsigned char)*s)) s++;
    while (end > s && isspace((unsigned char)end[-1])) *--end = '\0';
    return s;
}

/* Whether the text from s to end, white space aside, is name. */
static int spanIs(const char *s, const char *end, const char *name)
{
    while (s < end && isspace((unsigned char)*s)) s++;
    while (end > s && isspace((unsigned char)end[-1])) end--;
    return name && strlen(name) == (size_t)(end - s) && strncasecmp(s, name, end - s) == 0;
}

/* Copies the value of key in section, or def where the file, section or key is missing, into
   retVal, cut to size - 1 characters; returns the length copied. */
int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *retVal, int size, const char *filePath)
{
    FILE *f = fopen(filePath, "r");
    char *line = NULL, *s, *eq;
    const char *value = def ? def : "";
    size_t cap = 0;
    int inSection = 0, n;
    while (f && getline(&line, &cap, f) != -1)
    {
        s = trim(line);
        eq = strchr(s, '=');
        if (*s == '[' && strchr(s, ']'))
            inSection = spanIs(s + 1, strchr(s, ']'), section);
        else if (inSection && eq && spanIs(s, eq, key))
        {
            value = trim(eq + 1);
            break;
        }
    }
    n = (int)strnlen(value, size - 1);
    memcpy(retVal, value, n);
    retVal[n] = '\0';
    free(line);
    if (f) fclose(f);
    return n;
}

/* Sets key in section to val, creating the file, the section or the key as needed and replacing
   an old value. A NULL val removes the key and a NULL key the whole section. Returns 0 when the
   file can't be written. */
long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *filePath)
{
    FILE *f = fopen(filePath, "r"), *out;
    char *line = NULL, *text = NULL, *s, *eq;
    size_t cap = 0, len = 0;
    int inSection = 0, seen = 0, done = !key || !val;
    out = open_memstream(&text, &len);
    while (f && getline(&line, &cap, f) != -1)
    {
        s = trim(line);
        eq = strchr(s, '=');
        if (*s == '[' && strchr(s, ']'))
        {
            if (inSection && !done) fprintf(out, "%s=%s\n", key, val);
            done |= inSection;
            inSection = spanIs(s + 1, strchr(s, ']'), section);
            seen |= inSection;
        }
        else if (inSection && eq && spanIs(s, eq, key))
        {
            if (!done) fprintf(out, "%s=%s\n", key, val);
            done = 1;
            continue;
        }
        if (!inSection || key) fprintf(out, "%s\n", s);
    }
    if (!done)
    {
        if (!seen) fprintf(out, "[%s]\n", section);
        fprintf(out, "%s=%s\n", key, val);
    }
    fclose(out);
    free(line);
    if (f) fclose(f);
    f = fopen(filePath, "w");
    if (f)
    {
        fwrite(text, 1, len, f);
        fclose(f);
    }
    free(text);
    return f != NULL;
}
