/* Stand-in for Windows' kernel32.dll on Linux: built by the build with gcc into an ELF file named
   kernel32.dll beside each program and test host, so the parts' DllImport("kernel32.dll") calls
   resolve. Only the entry points the parts call. */

/* The system's default language: English (United States). */
unsigned short GetSystemDefaultLangID(void)
{
    return 0x0409;
}

/* Activation contexts (side-by-side manifests) do not exist here. CreateActCtx checks what it can,
   that the manifest named by lpSource (UTF-16) can be opened, and fails (NULL, last error
   ERROR_FILE_NOT_FOUND) when it cannot; otherwise it returns a pseudo handle that ActivateActCtx
   accepts, doing nothing. */
#include <errno.h>
#include <stdio.h>

typedef struct {
    unsigned int cbSize;
    unsigned int dwFlags;
    const unsigned short *lpSource;
    unsigned short wProcessorArchitecture;
    unsigned short wLangId;
    const unsigned short *lpAssemblyDirectory;
    const unsigned short *lpResourceName;
    const unsigned short *lpApplicationName;
    void *hModule;
} ACTCTX;

void *CreateActCtx(const ACTCTX *pActCtx)
{
    char path[4096];
    size_t n = 0;
    const unsigned short *s;
    FILE *f;

    if (pActCtx == NULL || pActCtx->lpSource == NULL) {
        errno = 87; /* ERROR_INVALID_PARAMETER */
        return NULL;
    }
    /* UTF-16 to UTF-8. */
    for (s = pActCtx->lpSource; *s && n + 4 < sizeof path; s++) {
        unsigned int c = *s;
        if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++s - 0xDC00);
        if (c < 0x80) {
            path[n++] = (char)c;
        } else if (c < 0x800) {
            path[n++] = (char)(0xC0 | c >> 6);
            path[n++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            path[n++] = (char)(0xE0 | c >> 12);
            path[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            path[n++] = (char)(0x80 | (c & 0x3F));
        } else {
            path[n++] = (char)(0xF0 | c >> 18);
            path[n++] = (char)(0x80 | ((c >> 12) & 0x3F));
            path[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            path[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    path[n] = '\0';

    f = fopen(path, "r");
    if (f == NULL) {
        errno = 2; /* ERROR_FILE_NOT_FOUND */
        return NULL;
    }
    fclose(f);
    return (void *)1;
}

int ActivateActCtx(void *hActCtx, unsigned int *lpCookie)
{
    *lpCookie = 1;
    return 1;
}
