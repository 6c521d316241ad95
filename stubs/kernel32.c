/* Stand-in for the LoadLibraryW function of the Windows kernel32.dll, for running on
 * Linux/Mono: loads a native library given a Windows-style UTF-16 path. */
#include <dlfcn.h>
#include <errno.h>
#include <stdint.h>
#include <stdlib.h>
#include <unistd.h>

/* Converts the zero-terminated UTF-16 path to UTF-8 with '\' as '/', then dlopens it.
 * Returns the handle, or NULL with errno set. */
void *LoadLibraryW(const uint16_t *path)
{
    size_t n = 0;
    char *buf, *p;
    void *h;
    int err;

    if (!path) {
        errno = EINVAL;
        return NULL;
    }
    while (path[n])
        n++;
    /* One UTF-16 unit gives at most 3 bytes, a surrogate pair (2 units) 4. */
    if (!(buf = malloc(3 * n + 1)))
        return NULL;
    for (p = buf; *path; path++) {
        uint32_t c = *path;

        if (c >= 0xD800 && c <= 0xDBFF && path[1] >= 0xDC00 && path[1] <= 0xDFFF)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++path - 0xDC00);
        else if (c >= 0xD800 && c <= 0xDFFF) {
            /* A lone surrogate is no valid path. */
            free(buf);
            errno = EINVAL;
            return NULL;
        }
        if (c == '\\')
            *p++ = '/';
        else if (c < 0x80)
            *p++ = (char)c;
        else if (c < 0x800) {
            *p++ = (char)(0xC0 | c >> 6);
            *p++ = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            *p++ = (char)(0xE0 | c >> 12);
            *p++ = (char)(0x80 | (c >> 6 & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        } else {
            *p++ = (char)(0xF0 | c >> 18);
            *p++ = (char)(0x80 | (c >> 12 & 0x3F));
            *p++ = (char)(0x80 | (c >> 6 & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        }
    }
    *p = '\0';
    h = dlopen(buf, RTLD_NOW | RTLD_GLOBAL);
    /* dlopen does not set errno: ENOENT (from access) when the file is missing,
     * ENOEXEC when it is there but cannot be loaded. */
    err = h || access(buf, F_OK) ? errno : ENOEXEC;
    free(buf);
    errno = err;
    return h;
}
