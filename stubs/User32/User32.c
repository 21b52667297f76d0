/*
 * Stand-in for the two User32.dll calls ScreenCapture makes (RegisterHotKey, UnregisterHotKey),
 * which Mono does not have. It keeps the registrations of this process in a table and refuses a
 * combination that another window or id already holds, as Windows does; it cannot watch the
 * keyboard, so no WM_HOTKEY message ever arrives. Built by ScreenCapture.csproj into
 * libUser32.so beside the program; ScreenCapture.exe.config maps User32.dll to it.
 */
#include <stddef.h>

#define MAX_HOTKEYS 64
#define MOD_NOREPEAT 0x4000

struct hotkey { void *window; int id; unsigned modifiers; unsigned key; int used; };
static struct hotkey hotkeys[MAX_HOTKEYS];

static struct hotkey *find(void *window, int id)
{
    for (int i = 0; i < MAX_HOTKEYS; i++)
        if (hotkeys[i].used && hotkeys[i].window == window && hotkeys[i].id == id)
            return &hotkeys[i];
    return NULL;
}

int RegisterHotKey(void *window, int id, unsigned modifiers, unsigned key)
{
    struct hotkey *free_slot = NULL;
    modifiers &= ~MOD_NOREPEAT;
    for (int i = 0; i < MAX_HOTKEYS; i++) {
        if (!hotkeys[i].used) {
            if (!free_slot) free_slot = &hotkeys[i];
        } else if (hotkeys[i].modifiers == modifiers && hotkeys[i].key == key) {
            return 0;
        }
    }
    if (find(window, id) || !free_slot)
        return 0;
    *free_slot = (struct hotkey){ window, id, modifiers, key, 1 };
    return 1;
}

int UnregisterHotKey(void *window, int id)
{
    struct hotkey *hotkey = find(window, id);
    if (!hotkey)
        return 0;
    hotkey->used = 0;
    return 1;
}
