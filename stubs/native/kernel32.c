/* Stand-in for the Windows kernel32.dll on Linux (Mono): only the entry points this code base imports. */
#include <stdint.h>

int Wow64DisableWow64FsRedirection(intptr_t *old) { (void)old; return 1; }
int Wow64RevertWow64FsRedirection(intptr_t old) { (void)old; return 1; }
