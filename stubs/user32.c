/*
 * Stand-in for Windows' user32.dll, for running updateSoldemex under Mono on a machine that is
 * not Windows. It is built into libuser32.so, which Mono loads for "user32.dll".
 *
 * Only the functions that WinApi declares are here. Each window gets a system menu of the seven
 * standard entries; the focus, capture and menu-bar calls succeed, and SendMessage returns 0,
 * because there is no window manager's move loop to start.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int BOOL;
typedef unsigned int UINT;
typedef void *HWND;

#define MF_BYPOSITION 0x00000400u
#define SYSMENU_ITEMS 7

/* Restore, Move, Size, Minimize, Maximize, a separator, Close. */
static const UINT standard_items[SYSMENU_ITEMS] = { 0xF120, 0xF010, 0xF000, 0xF020, 0xF030, 0, 0xF060 };

typedef struct sys_menu
{
    HWND hwnd;
    int count;
    UINT items[SYSMENU_ITEMS];
    struct sys_menu *next;
} sys_menu;

typedef sys_menu *HMENU;

static sys_menu *menus = NULL;

static void reset_menu(sys_menu *menu)
{
    menu->count = SYSMENU_ITEMS;
    memcpy(menu->items, standard_items, sizeof(standard_items));
}

static sys_menu *find_menu(HWND hwnd)
{
    sys_menu *menu;
    for (menu = menus; menu != NULL; menu = menu->next)
    {
        if (menu->hwnd == hwnd)
        {
            return menu;
        }
    }

    menu = calloc(1, sizeof(sys_menu));
    if (menu == NULL)
    {
        return NULL;
    }

    menu->hwnd = hwnd;
    reset_menu(menu);
    menu->next = menus;
    menus = menu;
    return menu;
}

BOOL SetForegroundWindow(HWND hWnd)
{
    return 1;
}

BOOL ReleaseCapture(void)
{
    return 1;
}

intptr_t SendMessage(HWND hWnd, int wMsg, int wParam, int lParam)
{
    return 0;
}

HMENU GetSystemMenu(HWND hWnd, BOOL bRevert)
{
    sys_menu *menu = find_menu(hWnd);
    if (bRevert && menu != NULL)
    {
        reset_menu(menu);
        return NULL;
    }

    return menu;
}

int GetMenuItemCount(HMENU hMenu)
{
    return hMenu == NULL ? -1 : hMenu->count;
}

BOOL RemoveMenu(HMENU hMenu, UINT uPosition, UINT uFlags)
{
    UINT i;
    if (hMenu == NULL)
    {
        return 0;
    }

    if (!(uFlags & MF_BYPOSITION))
    {
        /* By command: uPosition is the entry's identifier. */
        for (i = 0; i < (UINT)hMenu->count && hMenu->items[i] != uPosition; i++)
        {
        }
        uPosition = i;
    }

    if (uPosition >= (UINT)hMenu->count)
    {
        return 0;
    }

    memmove(&hMenu->items[uPosition], &hMenu->items[uPosition + 1], (hMenu->count - uPosition - 1) * sizeof(UINT));
    hMenu->count--;
    return 1;
}

BOOL DrawMenuBar(HWND hWnd)
{
    return 1;
}
