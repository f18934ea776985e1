/*
 * Stand-in for the product's native GLESPlaybackLibrary.dll (libGLESPlaybackLibrary.so), the player
 * on a GLES device, which DatabaseLiaisons calls through Database/IO/PlaybackImports.cs for
 * RemoteFileManager_GL. It plays on the one device of PlaybackDeviceMgr (libPlaybackDeviceMgr.so),
 * the "Loopback GLES device", whose player port is "loopback:0"; Connect takes no other address.
 * Open reads the OpenGL capture format of FrameElements.c with its reader (glcapture.h), a name without a
 * folder being one of the device's captures, in the folder $GLES_DEVICE_FOLDER: its ergs (calls of
 * call type 1) with their primitive counts and its preview image. There is no GLES renderer, so
 * nothing is drawn: the metrics it offers are counted from the capture (1 "Primitive Count": the
 * erg's primitives; 2 "Draw Count": 1 an erg), a region (PlaybackBlock) sums its ergs, and a render
 * target is the capture's preview scaled to the requested size (a 20-byte header of u32 width,
 * height, GL_RGBA, GL_UNSIGNED_BYTE and byte count, then RGBA rows, bottom row first; black without
 * a preview). Results are delivered through the callbacks before the call returns. Overrides
 * (SetBitMasks), the highlight colour and state changes are kept; replacing shaders needs a GLES
 * shader compiler, which is not here: it fails with that message through the error callback.
 * Errors: 0 OKAY, 1 FAIL, 7 INVALID_PARAMETER, 8 INVALID_OPERATION, 10 INVALID_HANDLE, 13 INVALID_ID.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#include "glcapture.h"

enum { OKAY = 0, FAIL = 1, INVALID_PARAMETER = 7, INVALID_OPERATION = 8, INVALID_HANDLE = 10, INVALID_ID = 13 };

typedef struct { uint32_t n; uint32_t *ids; } IdList;
typedef struct { uint32_t n; uint32_t *begin, *end; } ErgBlocks;
typedef struct { uint32_t ergs, metrics; double *values; } MetricValues;
typedef struct { uint32_t ergBitMask, ergId, rtId; } RTInfo;
typedef struct { uint32_t n; RTInfo *infos; uint32_t sizeX, sizeY; } RTRequest;
typedef struct { RTInfo info; uint32_t size; uint8_t *data; } RTResult;
typedef struct { uint32_t ergId, mask; } Bitmask;
typedef struct { uint32_t n; Bitmask *masks; } Bitmasks;
typedef struct { uint32_t type, size; char *code; } Shader;
typedef struct { uint32_t n; Shader *shaders; } Shaders;
typedef struct { uint32_t code; uint16_t text[256]; } Error;

#pragma pack(push, 1)
typedef struct
{
    uint32_t id, type, processingFlags;
    uint64_t processingMaxValue;
    uint32_t dataType, source;
    uint8_t isPublic, singlePass, availableDuringQueries;
    uint64_t maxValue;
    uint16_t uri[256], name[128], description[256], units[32], sampledUnits[32], group[64], category[64];
} Metric;
#pragma pack(pop)

typedef struct
{
    void (*progress)(void *, void *);
    void (*error)(void *, Error *);
    File *file;
    uint32_t nergs, *ergIds, *prims, pw, ph, color, nmasks;
    const uint8_t *preview;
    Bitmask *masks;
    Metric metrics[2];
} Session;

static void wcopy(uint16_t *d, size_t cap, const char *s)
{
    size_t i = 0;
    for (; s[i] && i + 1 < cap; i++) d[i] = (uint8_t)s[i];
    d[i] = 0;
}

static int fail(Session *s, int code, const char *text)
{
    Error e = { (uint32_t)code };
    wcopy(e.text, 256, text);
    if (s && s->error) s->error(s, &e);
    return code;
}

int Connect(int type, const char *address, void (*progress)(void *, void *), void (*error)(void *, Error *), Session **handle)
{
    if (!handle) return INVALID_PARAMETER;
    *handle = NULL;
    Session tmp = { progress, error };
    if (type != 0 || !address || strcmp(address, "loopback:0"))
        return fail(&tmp, FAIL, "No player answers at this address; the Loopback GLES device's player is at loopback:0.");
    Session *s = calloc(1, sizeof *s);
    if (!s) return FAIL;
    *s = tmp;
    static const char *text[2][6] = {
        { "loopback/primitives", "Primitive Count", "Primitives the draw call submits, as recorded in the capture.", "primitives", "Geometry", "Capture" },
        { "loopback/draws", "Draw Count", "Draw calls: 1 a draw call, the number of draws for a region.", "draws", "Geometry", "Capture" } };
    for (int i = 0; i < 2; i++) {
        Metric *m = &s->metrics[i];
        m->id = (uint32_t)i + 1; m->type = 1; m->isPublic = 1; m->singlePass = 1;
        wcopy(m->uri, 256, text[i][0]); wcopy(m->name, 128, text[i][1]); wcopy(m->description, 256, text[i][2]);
        wcopy(m->units, 32, text[i][3]); wcopy(m->sampledUnits, 32, text[i][3]); wcopy(m->group, 64, text[i][4]); wcopy(m->category, 64, text[i][5]);
    }
    *handle = s;
    return OKAY;
}

static uint32_t rd(const uint8_t *p) { uint32_t v; memcpy(&v, p, 4); return v; }

int Close(Session *s)
{
    if (!s) return INVALID_HANDLE;
    if (s->file) { free(s->file->recs); free(s->file->buf); free(s->file); }
    free(s->ergIds); free(s->prims); free(s->masks);
    s->file = NULL; s->ergIds = s->prims = NULL; s->masks = NULL; s->preview = NULL;
    s->nergs = s->pw = s->ph = s->nmasks = 0;
    return OKAY;
}

static int hasFolder(const uint16_t *w)
{
    for (; *w; w++)
        if (*w == '/') return 1;
    return 0;
}

int Open(Session *s, const uint16_t *wname)
{
    char name[4096] = "";
    const char *folder = getenv("GLES_DEVICE_FOLDER");
    size_t n = 0;
    if (!s) return INVALID_HANDLE;
    if (folder && wname && !hasFolder(wname)) {
        snprintf(name, 2048, "%s/", folder);
        n = strlen(name);
    }
    utf8(wname, name + n, sizeof name - n);
    Close(s);
    File *f = load(name);
    if (!f) return fail(s, FAIL, "The file is not an OpenGL capture the player can read.");
    s->nergs = ids(f, 1u << CALL, 1, NULL);
    s->ergIds = malloc(s->nergs * 4 + 4); s->prims = malloc(s->nergs * 4 + 4);
    ids(f, 1u << CALL, 1, s->ergIds);
    for (uint32_t i = 0; i < s->nergs; i++) {
        Rec *r = find(f, CALL, s->ergIds[i]);
        s->prims[i] = r->n >= 12 ? rd(r->p + 8) : 0;
    }
    const uint8_t *p = f->preview;
    if (p && f->previewLen >= 24) {
        uint32_t w = (uint32_t)(p[12] | p[13] << 8), h = (uint32_t)(p[14] | p[15] << 8);
        if ((uint64_t)w * h * 4 <= f->previewLen - 24) { s->preview = p + 24; s->pw = w; s->ph = h; }
    }
    s->file = f;
    return OKAY;
}

int GetAvailableMetrics(Session *s, Metric **metrics, uint32_t *count)
{
    if (!s) return INVALID_HANDLE;
    if (!s->file) return fail(s, INVALID_OPERATION, "No capture is open.");
    *metrics = s->metrics;
    *count = 2;
    return OKAY;
}

int CancelPlayback(Session *s)
{
    return s ? OKAY : INVALID_HANDLE;
}

static int indexOf(Session *s, uint32_t id)
{
    for (uint32_t i = 0; i < s->nergs; i++)
        if (s->ergIds[i] == id) return (int)i;
    return -1;
}

/* Sums the metrics over the ergs first..last (positions in the capture) for every block. */
static int play(Session *s, uint32_t nblocks, const uint32_t *begin, const uint32_t *end, IdList metrics,
                void (*cb)(Session *, MetricValues *))
{
    if (!s) return INVALID_HANDLE;
    if (!s->file) return fail(s, INVALID_OPERATION, "No capture is open.");
    if (!cb || (metrics.n && !metrics.ids)) return INVALID_PARAMETER;
    for (uint32_t j = 0; j < metrics.n; j++)
        if (metrics.ids[j] < 1 || metrics.ids[j] > 2) return fail(s, INVALID_ID, "The player has no such metric.");
    MetricValues mv = { nblocks, metrics.n, calloc((size_t)nblocks * metrics.n + 1, sizeof(double)) };
    if (!mv.values) return FAIL;
    for (uint32_t i = 0; i < nblocks; i++) {
        int first = begin ? indexOf(s, begin[i]) : (int)i, last = end ? indexOf(s, end[i]) : (int)i;
        if (first < 0 || last < first) { free(mv.values); return fail(s, INVALID_ID, "An erg of the request is not in the capture."); }
        for (int e = first; e <= last; e++)
            for (uint32_t j = 0; j < metrics.n; j++)
                mv.values[(size_t)i * metrics.n + j] += metrics.ids[j] == 1 ? s->prims[e] : 1;
    }
    cb(s, &mv);
    free(mv.values);
    return OKAY;
}

int PlaybackAll(Session *s, IdList metrics, void (*cb)(Session *, MetricValues *))
{
    return play(s, s ? s->nergs : 0, NULL, NULL, metrics, cb);
}

int PlaybackBlock(Session *s, ErgBlocks blocks, IdList metrics, void (*cb)(Session *, MetricValues *))
{
    if (blocks.n && (!blocks.begin || !blocks.end)) return INVALID_PARAMETER;
    return play(s, blocks.n, blocks.begin, blocks.end, metrics, cb);
}

int SetBitMasks(Session *s, Bitmasks *masks)
{
    if (!s) return INVALID_HANDLE;
    if (!masks || (masks->n && !masks->masks)) return INVALID_PARAMETER;
    Bitmask *copy = malloc((size_t)masks->n * sizeof *copy + 1);
    if (!copy) return FAIL;
    memcpy(copy, masks->masks, (size_t)masks->n * sizeof *copy);
    free(s->masks);
    s->masks = copy;
    s->nmasks = masks->n;
    return OKAY;
}

int PlaybackCaptureRenderTarget(Session *s, RTRequest *req, Bitmasks *masks, void (*cb)(Session *, RTResult *))
{
    if (!s) return INVALID_HANDLE;
    if (!s->file) return fail(s, INVALID_OPERATION, "No capture is open.");
    if (!req || !cb || (req->n && !req->infos)) return INVALID_PARAMETER;
    int rc = masks ? SetBitMasks(s, masks) : OKAY;
    if (rc != OKAY) return rc;
    uint32_t w = req->sizeX ? req->sizeX : s->pw, h = req->sizeY ? req->sizeY : s->ph;
    RTResult r = { { 0 }, 20 + w * h * 4, calloc(20 + (size_t)w * h * 4, 1) };
    if (!r.data) return FAIL;
    uint32_t head[5] = { w, h, 0x1908, 0x1401, w * h * 4 };
    memcpy(r.data, head, 20);
    for (uint32_t y = 0; y < h && s->preview; y++)
        for (uint32_t x = 0; x < w; x++)
            memcpy(r.data + 20 + ((size_t)y * w + x) * 4, s->preview + ((size_t)(y * s->ph / h) * s->pw + x * s->pw / w) * 4, 4);
    for (uint32_t i = 0; i < req->n; i++) {
        r.info = req->infos[i];
        cb(s, &r);
    }
    free(r.data);
    return OKAY;
}

int SetHighlighting(Session *s, uint32_t *color)
{
    if (!s) return INVALID_HANDLE;
    if (!color) return INVALID_PARAMETER;
    s->color = *color;
    return OKAY;
}

static int checkErgs(Session *s, uint32_t n, const uint32_t *ids)
{
    if (!s) return INVALID_HANDLE;
    if (!s->file) return fail(s, INVALID_OPERATION, "No capture is open.");
    if (n && !ids) return INVALID_PARAMETER;
    for (uint32_t i = 0; i < n; i++)
        if (indexOf(s, ids[i]) < 0) return fail(s, INVALID_ID, "An erg of the request is not in the capture.");
    return OKAY;
}

int ChangeState(Session *s, IdList ergs, int type, void *value)
{
    (void)type; (void)value;
    return checkErgs(s, ergs.n, ergs.ids);
}

int ResetStates(Session *s, IdList ergs, int type)
{
    (void)type;
    return checkErgs(s, ergs.n, ergs.ids);
}

int ReplaceShaders(Session *s, IdList ergs, Shaders *shaders)
{
    int rc = checkErgs(s, ergs.n, ergs.ids);
    if (rc != OKAY) return rc;
    if (!shaders || (shaders->n && !shaders->shaders)) return INVALID_PARAMETER;
    return fail(s, FAIL, "No GLES shader compiler on the Loopback GLES device: the shader was not replaced.");
}

int Disconnect(Session *s)
{
    if (!s) return INVALID_HANDLE;
    Close(s);
    free(s);
    return OKAY;
}
