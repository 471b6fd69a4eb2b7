/*
 * Stand-in for the DVRi maker's mp4sdk.dll (built as libmp4sdk.so beside VideoPlayer.exe):
 * mp4api_templateEval expands a file template the way mnetTemplateEval.template_eval does,
 * at the current local time, and appends "." + extension.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

/* value of ${name} with fileno and the time fields, "" when unknown */
static void field(const char *name, const char *extension, int fileNumber, const struct tm *t, char *out, size_t size)
{
    if (!strcmp(name, "extn")) snprintf(out, size, "%s", extension);
    else if (!strcmp(name, "fileno")) snprintf(out, size, "%d", fileNumber);
    else if (!strcmp(name, "gid") || !strcmp(name, "sid")) snprintf(out, size, "0");
    else if (!strcmp(name, "yday")) snprintf(out, size, "%d", t->tm_yday + 1);
    else if (!strcmp(name, "day")) snprintf(out, size, "%d", t->tm_mday);
    else if (!strcmp(name, "wday")) strftime(out, size, "%A", t);
    else if (!strcmp(name, "mon")) snprintf(out, size, "%02d", t->tm_mon + 1);
    else if (!strcmp(name, "year")) snprintf(out, size, "%d", t->tm_year + 1900);
    else if (!strcmp(name, "hr")) snprintf(out, size, "%d", t->tm_hour);
    else if (!strcmp(name, "min")) snprintf(out, size, "%d", t->tm_min);
    else if (!strcmp(name, "sec")) snprintf(out, size, "%d", t->tm_sec);
    else if (!strcmp(name, "date")) strftime(out, size, "%d-%m-%Y", t);
    else if (!strcmp(name, "time")) strftime(out, size, "%H-%M-%S", t);
    else out[0] = 0;
}

#define MAX_NAME 1024  /* PelnoVoDVR's name buffer */

static size_t append(char *out, size_t n, const char *s)
{
    while (*s && n < MAX_NAME - 1)
        out[n++] = *s++;
    out[n] = 0;
    return n;
}

int mp4api_templateEval(const char *pTemplate, const char *pFileExtension, int fileNumber, char *pFileName)
{
    time_t now = time(NULL);
    struct tm t = *localtime(&now);
    char name[256], value[256], padded[512];
    const char *p = pTemplate, *end;
    size_t n = 0;

    pFileName[0] = 0;
    while (*p) {
        end = p[0] == '$' && p[1] == '{' ? strchr(p, '}') : NULL;
        if (!end || end - p - 2 >= (long)sizeof(name)) {
            char c[2] = { *p++, 0 };
            n = append(pFileName, n, c);
            continue;
        }
        memcpy(name, p + 2, end - p - 2);
        name[end - p - 2] = 0;
        p = end + 1;
        /* "name:zN" pads to N with zeros, "l" pads right, "r" or another letter pads left */
        char *format = strchr(name, ':');
        if (format)
            *format++ = 0;
        field(name, pFileExtension, fileNumber, &t, value, sizeof(value));
        int width = format && strlen(format) >= 2 ? atoi(format + 1) : 0;
        int len = (int)strlen(value);
        if (width > 255)
            width = 255;
        if (format && (*format == 'z' || *format == 'Z') && width > len) {
            memset(padded, '0', width - len);
            strcpy(padded + width - len, value);
        } else if (format && (*format == 'l' || *format == 'L'))
            snprintf(padded, sizeof(padded), "%-*s", width, value);
        else
            snprintf(padded, sizeof(padded), "%*s", width, value);
        n = append(pFileName, n, padded);
    }
    n = append(pFileName, n, ".");
    n = append(pFileName, n, pFileExtension);
    return (int)n;
}
