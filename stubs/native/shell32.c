/* Stand-in for the Windows shell32.dll on Linux (Mono): only the entry points this code base imports.
 * There is no Windows shell here: the recycle bin is left as it is and no shell icon is found. */
#include <stdint.h>

int SHEmptyRecycleBin(intptr_t hwnd, const char *root, int flags)
{
    (void)hwnd; (void)root; (void)flags;
    return 0;
}
intptr_t SHGetFileInfo(const void *path, unsigned int attributes, void *info, unsigned int size, unsigned int flags)
{
    (void)path; (void)attributes; (void)info; (void)size; (void)flags;
    return 0;
}
