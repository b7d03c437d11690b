/*
 * Plain stand-in for Windows' window lookup in user32.dll, for running on machines without
 * Windows. The top-level windows are the lines of the UTF-8 text file named by the environment
 * variable USER32_WINDOWS, each "<process id> <window title>"; a window's handle is its line
 * number. Exports only FindWindow and GetWindowThreadProcessId.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* Reads line number wanted (from 1), or with wanted 0 the first line titled title; gives its
 * line number and process id, or 0 where there is none. */
static intptr_t find_line(intptr_t wanted, const char *title, int *processId)
{
    const char *path = getenv("USER32_WINDOWS");
    FILE *file = path ? fopen(path, "r") : NULL;
    char line[1024];
    intptr_t number = 0, found = 0;
    while (!found && file && fgets(line, sizeof line, file)) {
        line[strcspn(line, "\r\n")] = '\0';
        char *rest;
        long id = strtol(line, &rest, 10);
        number++;
        if (number == wanted || (wanted == 0 && *rest == ' ' && strcmp(rest + 1, title) == 0)) {
            found = number;
            *processId = (int)id;
        }
    }
    if (file)
        fclose(file);
    return found;
}

/* Mono hands the title over as UTF-16, the file holds UTF-8. */
static void utf16_to_utf8(const uint16_t *text, char *out, size_t size)
{
    size_t n = 0;
    for (; text && *text && n + 4 < size; text++) {
        uint32_t c = *text;
        if (c >= 0xD800 && c < 0xDC00 && text[1] >= 0xDC00 && text[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++text - 0xDC00);
        if (c < 0x80) {
            out[n++] = (char)c;
        } else if (c < 0x800) {
            out[n++] = (char)(0xC0 | c >> 6);
            out[n++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            out[n++] = (char)(0xE0 | c >> 12);
            out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        } else {
            out[n++] = (char)(0xF0 | c >> 18);
            out[n++] = (char)(0x80 | ((c >> 12) & 0x3F));
            out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[n] = '\0';
}

void *FindWindow(const uint16_t *className, const uint16_t *windowName)
{
    char title[1024];
    int processId;
    utf16_to_utf8(windowName, title, sizeof title);
    return (void *)find_line(0, title, &processId);
}

/* Gives a non-zero thread id and the window's process id, or 0 for an unknown window. */
int GetWindowThreadProcessId(void *hWnd, int *processId)
{
    int id = 0;
    intptr_t found = find_line((intptr_t)hWnd, NULL, &id);
    if (found && processId)
        *processId = id;
    return found ? 1 : 0;
}
