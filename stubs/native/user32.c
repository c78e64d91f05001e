/* Stand-in for the Windows user32.dll on Linux (Mono): only the entry points this code base imports.
 * There is no Windows desktop here: no window is active, messages go nowhere, hot keys and hooks are
 * accepted but no key or mouse event ever arrives, and no icon is extracted. */
#include <stdint.h>

intptr_t GetActiveWindow(void) { return 0; }
intptr_t SetActiveWindow(intptr_t hwnd) { (void)hwnd; return 0; }
intptr_t GetParent(intptr_t hwnd) { (void)hwnd; return 0; }
int BringWindowToTop(intptr_t hwnd) { (void)hwnd; return 1; }
int SetForegroundWindow(intptr_t hwnd) { (void)hwnd; return 1; }
intptr_t SendMessage(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam)
{
    (void)hwnd; (void)msg; (void)wparam; (void)lparam;
    return 0;
}
int PrivateExtractIcons(const void *file, int index, int cx, int cy, intptr_t *icons, int *ids, int count, int flags)
{
    (void)file; (void)index; (void)cx; (void)cy; (void)icons; (void)ids; (void)count; (void)flags;
    return 0;
}
int DestroyIcon(intptr_t icon) { (void)icon; return 1; }
int RegisterHotKey(intptr_t hwnd, int id, unsigned int modifiers, unsigned int key)
{
    (void)hwnd; (void)id; (void)modifiers; (void)key;
    return 1;
}
int UnregisterHotKey(intptr_t hwnd, int id) { (void)hwnd; (void)id; return 1; }
intptr_t SetWindowsHookEx(int type, void *proc, intptr_t module, unsigned int thread)
{
    (void)type; (void)proc; (void)module; (void)thread;
    return 1;
}
int UnhookWindowsHookEx(intptr_t hook) { (void)hook; return 1; }
intptr_t CallNextHookEx(intptr_t hook, int code, intptr_t wparam, intptr_t lparam)
{
    (void)hook; (void)code; (void)wparam; (void)lparam;
    return 0;
}
