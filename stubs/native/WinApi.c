/*
 * Stand-in for the Windows system DLL entries the suite calls through [DllImport]
 * (kernel32, user32, shell32, WtsApi32). Each assembly's .config maps those DLL
 * names to this library (libWinApi.so) with <dllmap>.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

/* kernel32: there is no Windows console to attach to or free; the process keeps its terminal. */
int AttachConsole(int processId)
{
    (void)processId;
    return 1;
}

int FreeConsole(void)
{
    return 1;
}

/* kernel32: fills MEMORYSTATUSEX (dwLength, dwMemoryLoad, then seven 64-bit counts) from /proc/meminfo. */
typedef struct
{
    uint32_t dwLength;
    uint32_t dwMemoryLoad;
    uint64_t ullTotalPhys;
    uint64_t ullAvailPhys;
    uint64_t ullTotalPageFile;
    uint64_t ullAvailPageFile;
    uint64_t ullTotalVirtual;
    uint64_t ullAvailVirtual;
    uint64_t ullAvailExtendedVirtual;
} MEMORYSTATUSEX;

int GlobalMemoryStatusEx(MEMORYSTATUSEX *status)
{
    FILE *f;
    char key[64];
    unsigned long long value, total = 0, avail = 0, swapTotal = 0, swapFree = 0;

    if (status == NULL || status->dwLength != sizeof(MEMORYSTATUSEX))
        return 0;
    f = fopen("/proc/meminfo", "r");
    if (f == NULL)
        return 0;
    while (fscanf(f, "%63s %llu kB", key, &value) == 2)
    {
        if (strcmp(key, "MemTotal:") == 0) total = value * 1024;
        else if (strcmp(key, "MemAvailable:") == 0) avail = value * 1024;
        else if (strcmp(key, "SwapTotal:") == 0) swapTotal = value * 1024;
        else if (strcmp(key, "SwapFree:") == 0) swapFree = value * 1024;
    }
    fclose(f);
    if (total == 0)
        return 0;
    status->dwMemoryLoad = (uint32_t)(100 - (avail * 100) / total);
    status->ullTotalPhys = total;
    status->ullAvailPhys = avail;
    status->ullTotalPageFile = total + swapTotal;
    status->ullAvailPageFile = avail + swapFree;
    status->ullTotalVirtual = (uint64_t)1 << 47;
    status->ullAvailVirtual = status->ullTotalVirtual;
    status->ullAvailExtendedVirtual = 0;
    return 1;
}

/* user32: windows of other processes are not reachable from here; a null handle fails as on Windows. */
int SetForegroundWindow(void *hWnd)
{
    return hWnd != NULL;
}

/* shell32: no shell icons here, so no icon handle is returned for any path (the caller then keeps
   its default icon); user32 DestroyIcon accepts only a handle it could have made. */
void *ExtractAssociatedIcon(void *hInst, const char *iconPath, uint16_t *iconIndex)
{
    (void)hInst;
    (void)iconPath;
    if (iconIndex != NULL)
        *iconIndex = 0;
    return NULL;
}

int DestroyIcon(void *hIcon)
{
    return hIcon != NULL;
}

/* WtsApi32: there are no terminal-services sessions to report; registering a window succeeds and
   it simply never receives WM_WTSSESSION_CHANGE. */
int WTSRegisterSessionNotification(void *hWnd, uint32_t dwFlags)
{
    (void)dwFlags;
    return hWnd != NULL;
}

int WTSUnRegisterSessionNotification(void *hWnd)
{
    return hWnd != NULL;
}
