/* Stand-in for Windows' user32.dll, built to libuser32.so so that Mono finds it for
 * DllImport("user32.dll"). Only SendMessage, with the two edit-control messages that
 * Win32Utility sends; the cue text is kept per window handle, as UTF-16. */
#include <stdint.h>
#include <stdlib.h>

#define EM_SETCUEBANNER 0x1501
#define EM_GETCUEBANNER 0x1502

struct cue { void *hwnd; uint16_t *text; struct cue *next; };

static struct cue *cues;

static struct cue *find_cue(void *hwnd)
{
    struct cue *c;

    for (c = cues; c && c->hwnd != hwnd; c = c->next)
        ;
    if (!c) {
        c = calloc(1, sizeof *c);
        c->hwnd = hwnd;
        c->next = cues;
        cues = c;
    }
    return c;
}

intptr_t SendMessage(void *hwnd, unsigned int msg, uintptr_t wParam, intptr_t lParam)
{
    struct cue *c;
    const uint16_t *text;
    uint16_t *buffer;
    int i, len;

    switch (msg) {
    case EM_SETCUEBANNER: /* lParam: the text */
        text = (const uint16_t *)lParam;
        for (len = 0; text && text[len]; len++)
            ;
        c = find_cue(hwnd);
        free(c->text);
        c->text = calloc(len + 1, sizeof *c->text);
        for (i = 0; i < len; i++)
            c->text[i] = text[i];
        return 1;
    case EM_GETCUEBANNER: /* wParam: the buffer, lParam: its size in chars */
        c = find_cue(hwnd);
        buffer = (uint16_t *)wParam;
        for (i = 0; c->text && c->text[i] && i < (int)lParam - 1; i++)
            buffer[i] = c->text[i];
        buffer[i] = 0;
        return 1;
    }
    return 0;
}
