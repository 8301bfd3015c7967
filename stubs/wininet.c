/* Stand-in for Windows' wininet.dll, built to libwininet.so so that Mono finds it for
 * DllImport("wininet.dll"). It keeps an in-memory cookie jar per host of the URL (the URL itself
 * when it has no host, as about:blank) and has only the two functions that Utils calls.
 * Strings come as UTF-8 char*, which is what Mono passes for CharSet.Auto here. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

struct cookie { char *name, *value; struct cookie *next; };
struct jar { char *host; struct cookie *cookies; struct jar *next; };

static struct jar *jars;

/* The host of "scheme://host[:port]/path", or the whole URL when it has no "://". */
static struct jar *find_jar(const char *url, int create)
{
    const char *host = strstr(url, "://");
    size_t len;
    struct jar *j, **end = &jars;

    host = host ? host + 3 : url;
    len = host == url ? strlen(url) : strcspn(host, ":/?#");
    for (j = jars; j; end = &j->next, j = j->next)
        if (strlen(j->host) == len && strncmp(j->host, host, len) == 0)
            return j;
    if (!create)
        return NULL;
    j = calloc(1, sizeof *j);
    j->host = strndup(host, len);
    return *end = j;
}

int InternetSetCookieEx(const char *url, const char *name, const char *data, int flags, void *reserved)
{
    struct jar *j = find_jar(url, 1);
    struct cookie *c, **end = &j->cookies;

    for (c = j->cookies; c && strcmp(c->name, name) != 0; end = &c->next, c = c->next)
        ;
    if (!c) {
        c = *end = calloc(1, sizeof *c);
        c->name = strdup(name);
    }
    free(c->value);
    c->value = strdup(data ? data : "");
    return 1;
}

/* Writes "name=value; name=value" in the order first set. Returns 0 when the URL has none, and
 * when the buffer is too small, with *size set to the length needed, ending 0 counted. */
int InternetGetCookieEx(const char *url, const char *name, char *buffer, uint32_t *size, int flags, void *reserved)
{
    struct jar *j = find_jar(url, 0);
    struct cookie *c;
    uint32_t needed = 1;

    if (!j || !j->cookies)
        return 0;
    for (c = j->cookies; c; c = c->next)
        needed += strlen(c->name) + 1 + strlen(c->value) + (c->next ? 2 : 0);
    if (!buffer || *size < needed) {
        *size = needed;
        return 0;
    }
    buffer[0] = 0;
    for (c = j->cookies; c; c = c->next) {
        strcat(strcat(strcat(buffer, c->name), "="), c->value);
        if (c->next)
            strcat(buffer, "; ");
    }
    *size = needed - 1;
    return 1;
}
