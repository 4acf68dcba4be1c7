/*
 * win32stub: a stand-in for the Windows API entry points that Mono lacks, for running the
 * program on Linux. It is not part of the program: on Windows the real user32, shell32, dwmapi
 * and uxtheme are used, and App.config's <dllmap> entries (which only Mono reads) send these
 * calls here. Each function does the plainest thing a caller can run on; there is no window
 * manager behind it.
 *
 * Built by the program's project with the machine's gcc:
 *   gcc -shared -fPIC -O2 -o libwin32stub.so win32stub.c
 */
#include <stdint.h>
#include <string.h>

typedef uint16_t wchar16;   /* UTF-16 code unit, as Mono marshals CharSet.Unicode strings */

/* user32 SendMessageW: no window procedure exists here, so the message has no effect. */
intptr_t SendMessageW(void *hWnd, uint32_t msg, intptr_t wParam, intptr_t lParam)
{
    (void)hWnd; (void)msg; (void)wParam; (void)lParam;
    return 0;
}

/* user32 GetWindowLongW: no window styles are kept, so every long reads 0. */
int32_t GetWindowLongW(void *hWnd, int32_t nIndex)
{
    (void)hWnd; (void)nIndex;
    return 0;
}

/* user32 SetWindowLongW: returns the previous value, which GetWindowLongW reports as 0. */
int32_t SetWindowLongW(void *hWnd, int32_t nIndex, int32_t dwNewLong)
{
    (void)hWnd; (void)nIndex; (void)dwNewLong;
    return 0;
}

/*
 * user32 RegisterWindowMessageW: a stable id per name, 0xC000 + its slot in a small table, as
 * Windows gives ids in 0xC000-0xFFFF. Names are compared exactly; 0 (failure) when the table is
 * full or the name is empty.
 */
#define MSG_NAMES 64
#define MSG_NAME_LEN 128
static wchar16 msgNames[MSG_NAMES][MSG_NAME_LEN];
static int msgCount = 0;

uint32_t RegisterWindowMessageW(const wchar16 *lpString)
{
    int len = 0, i;
    if (lpString == NULL || lpString[0] == 0) return 0;
    while (lpString[len] != 0 && len < MSG_NAME_LEN - 1) len++;
    for (i = 0; i < msgCount; i++)
        if (memcmp(msgNames[i], lpString, len * sizeof(wchar16)) == 0 && msgNames[i][len] == 0)
            return 0xC000 + i;
    if (msgCount == MSG_NAMES) return 0;
    memcpy(msgNames[msgCount], lpString, len * sizeof(wchar16));
    msgNames[msgCount][len] = 0;
    return 0xC000 + msgCount++;
}

/* shell32 SHAppBarMessage: there is no shell taskbar, so nothing is registered; returns 0. */
uintptr_t SHAppBarMessage(uint32_t dwMessage, void *pData)
{
    (void)dwMessage; (void)pData;
    return 0;
}

/* dwmapi DwmIsCompositionEnabled: no desktop composition; S_OK with FALSE. */
int32_t DwmIsCompositionEnabled(int32_t *pfEnabled)
{
    if (pfEnabled != NULL) *pfEnabled = 0;
    return 0;
}

/* uxtheme SetWindowTheme: no themes to apply; S_OK. */
int32_t SetWindowTheme(void *hWnd, const wchar16 *pszSubAppName, const wchar16 *pszSubIdList)
{
    (void)hWnd; (void)pszSubAppName; (void)pszSubIdList;
    return 0;
}
