/*
 * Stand-in for libsymbolserver.dll, the symbol server the Platform Analyzer's trace parser asks
 * for function names (DBSymbolServer.cs, talsym* entries). Mono finds [DllImport("libsymbolserver.dll")]
 * as libsymbolserver.so in the assembly's folder. The modules of a trace are Windows binaries whose
 * debug files cannot be read here, so no module loads and no address resolves: the parse goes on
 * without function names, and the load error tells why.
 */
#include <stdint.h>
#include <string.h>

typedef struct
{
    const uint16_t *Name;
    const uint16_t *Signature;
    const uint16_t *Filename;
    int32_t LineNum;
} NativeLookup;

static uint16_t s_searchPath[1024];
static uint16_t s_lastError[1200];

static void set_error(const uint16_t *filename)
{
    static const char prefix[] = "No symbols can be read on this platform for ";
    size_t n = 0, i;
    for (i = 0; prefix[i] && n + 1 < sizeof(s_lastError) / 2; ++i)
        s_lastError[n++] = (uint16_t)prefix[i];
    for (i = 0; filename && filename[i] && n + 1 < sizeof(s_lastError) / 2; ++i)
        s_lastError[n++] = filename[i];
    s_lastError[n] = 0;
}

void talsymInit(void)
{
    s_searchPath[0] = 0;
    s_lastError[0] = 0;
}

void talsymSetSearchPath(const uint16_t *path)
{
    size_t i = 0;
    for (; path && path[i] && i + 1 < sizeof(s_searchPath) / 2; ++i)
        s_searchPath[i] = path[i];
    s_searchPath[i] = 0;
}

uint8_t talsymLoadModule(const uint16_t *filename, uint64_t lo, uint64_t hi)
{
    (void)lo;
    (void)hi;
    set_error(filename);
    return 0;
}

uint8_t talsymLookupAddress(uint64_t rawAddress, NativeLookup *lookup)
{
    (void)rawAddress;
    (void)lookup;
    return 0;
}

void talsymUnloadModules(void)
{
}

void talsymShutdown(void)
{
    s_lastError[0] = 0;
}

const uint16_t *talsymGetLastModuleLoadErrorMessage(void)
{
    return s_lastError;
}
