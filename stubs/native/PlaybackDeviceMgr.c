/*
 * Stand-in for the product's native PlaybackDeviceMgr.dll (libPlaybackDeviceMgr.so), the manager of
 * the GLES devices a player can be launched on, which DatabaseLiaisons calls through
 * Database/IO/PlaybackImports.cs for RemoteFileManager_GL. There is one device, the
 * "Loopback GLES device" (id 0): its player is GLESPlaybackLibrary (libGLESPlaybackLibrary.so) in this
 * process. Devices are AndroidDeviceName_cs records, packed: u32 id, u32 type (0), 256 ANSI chars of
 * name. Launching the player on a device gives the player port "loopback:<device id>", the address
 * GLESPlaybackLibrary's Connect takes. The list never changes, so the device-list callback is kept
 * but never called, and the player-state callback likewise (the player has no state of its own to lose).
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#pragma pack(push, 1)
typedef struct { uint32_t id, type; char name[256]; } Device;
#pragma pack(pop)

typedef struct
{
    Device devices[1];
    int launched;
    char port[32];
    void (*devicesChanged)(Device *, uint32_t);
    void (*stateChanged)(int, const char *);
} Player;

void *CreatePlayer(void)
{
    Player *p = calloc(1, sizeof *p);
    if (p) {
        strcpy(p->devices[0].name, "Loopback GLES device");
        p->launched = -1;
    }
    return p;
}

uint8_t EnumActiveDevices(Player *p, Device **devices, uint32_t *count)
{
    if (!p || !devices || !count) return 0;
    *devices = p->devices;
    *count = sizeof p->devices / sizeof p->devices[0];
    return 1;
}

void SetOnDeviceListChangedCallback(Player *p, void (*cb)(Device *, uint32_t))
{
    if (p) p->devicesChanged = cb;
}

void SetOnPlayerStateChangeCallback(Player *p, void (*cb)(int, const char *))
{
    if (p) p->stateChanged = cb;
}

uint8_t LaunchPlayer(Player *p, uint32_t deviceIndex)
{
    if (!p || deviceIndex >= sizeof p->devices / sizeof p->devices[0]) return 0;
    p->launched = (int)deviceIndex;
    snprintf(p->port, sizeof p->port, "loopback:%u", p->devices[deviceIndex].id);
    return 1;
}

const char *GetPlayerPort(Player *p)
{
    return p && p->launched >= 0 ? p->port : NULL;
}

void ReleasePlayer(Player *p)
{
    free(p);
}
