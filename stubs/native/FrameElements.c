/*
 * Stand-in for the product's native FrameElements.dll (libFrameElements.so): the OpenGL frame-capture
 * reader under FrameFileManaged (FrameFile, FrameFileInfo) and FrameElementsManaged
 * (FrameElementsInfo, StateBlockMgrGL, StateBlockGL). It reads a capture format of its own:
 *
 * Numbers are little-endian u32 unless said; str = u32 byte length, then that many UTF-8 bytes.
 * Header: "GLFC", u32 file type (2 = OpenGL capture), u32 format version (GetFrameFileVersion, 1),
 *   u32 OpenGL ES versions present (bit N set: version N), u32 id of the final framebuffer,
 *   str system info.
 * Then records to the end of the file, each u32 kind, u32 payload length, payload:
 *   1 call        u32 id, u32 call type (1 = erg, a draw), u32 subtype, u32 primitive count,
 *                 str primitive type, str name, str parameters ("name = value" lines joined by '\n')
 *   2 data        u32 id, u32 data type, then the bytes (texels, shader source, vertices, indices)
 *   3 state       u32 erg id (the call it is the GL state of), u32 framebuffer resource id,
 *                 u32 n, n x (u32 texture resource id, i32 texture unit, i32 texture target),
 *                 u32 n, n x u32 program resource id,
 *                 u32 n, n x (u32 attribute index, u32 components, u32 GL data type, u32 byte offset,
 *                             u32 stride, u32 first vertex, u32 data id),
 *                 u32 index data id (0: none), u32 index size in bytes, u32 index count,
 *                 u32 n, n x (u32 state key (the number of a GL_STATE_KEY), i32 index,
 *                             u32 kind (0 uint, 1 float, 2 bool), u32 count, count x 4-byte value)
 *   4 texture     u32 id, u32 resource type, u32 levels, levels x (u32 data id, u32 target, u32 level,
 *                 i32 width, i32 height, u32 GL format, u32 GL type)
 *   5 program     u32 id, u32 resource type, u32 shader type, u32 compiled, u32 source data id
 *   6 framebuffer u32 id, u32 resource type, u32 color buffer resource id (0xFFFFFFFF: default)
 *   7 preview     24-byte header (u16 width at byte 12, u16 height at byte 14), then width x height
 *                 pixels of 4 bytes R, G, B, A (255: opaque), bottom row first
 * Other kinds are skipped. All ids share one space; GLFF_GenerateId hands out ids above the largest.
 * A state block manager opened on a frame file shares its parsed capture.
 */
#include <stdbool.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#include "glcapture.h"

static uint32_t putstr(char *out, uint32_t cap, const char *s, uint32_t len)
{
    uint32_t k = len < cap ? len : cap;
    if (out) { memcpy(out, s, k); out[k] = 0; }
    return len;
}

static File *loadW(const uint16_t *wname)
{
    char name[4096];
    utf8(wname, name, sizeof name);
    return load(name);
}

/* ---- versions and file types ---- */

uint32_t GetFrameElementsVersion(void) { return 0x00010000; }
uint32_t GetFrameFileVersion(void) { return FORMAT_VERSION; }

uint32_t GetFrameFileTypeWithInfo(const uint16_t *fileName, uint32_t *magic, uint32_t *version)
{
    char name[4096];
    uint32_t head[3] = { 0, 0, 0 };
    utf8(fileName, name, sizeof name);
    FILE *fp = fopen(name, "rb");
    if (fp) { if (fread(head, 4, 3, fp) != 3) head[0] = 0; fclose(fp); }
    *magic = head[0];
    *version = head[0] == MAGIC ? head[2] : 0;
    return head[0] == MAGIC ? head[1] : 0;
}

uint32_t GetFrameFileType(const uint16_t *fileName)
{
    uint32_t magic, version;
    return GetFrameFileTypeWithInfo(fileName, &magic, &version);
}

/* ---- frame file ---- */

File *OpenFrameFile(const uint16_t *fileName) { return loadW(fileName); }

void CloseFrameFile(File *f)
{
    if (f && --f->refs == 0) { free(f->recs); free(f->buf); free(f); }
}

uint32_t GLFF_GetNumPublicAPILogIds(File *f) { return ids(f, 1u << CALL, 0, NULL); }
void GLFF_GetPublicAPILogIds(File *f, uint32_t *out) { ids(f, 1u << CALL, 0, out); }
uint32_t GLFF_GetNumErgIds(File *f) { return ids(f, 1u << CALL, 1, NULL); }
void GLFF_GetErgIds(File *f, uint32_t *out) { ids(f, 1u << CALL, 1, out); }
uint32_t GLFF_GetNumDataResourceIds(File *f) { return ids(f, 1u << DATA, 0, NULL); }
void GLFF_GetDataResourceIds(File *f, uint32_t *out) { ids(f, 1u << DATA, 0, out); }
uint32_t GLFF_GenerateId(File *f) { return f ? ++f->nextId : 0; }

typedef struct { uint32_t type, subtype, prims, ptypeLen, nameLen, paramsLen; const char *ptype, *name, *params; } Call;

static int call(File *f, uint32_t id, Call *c)
{
    Rec *r = find(f, CALL, id);
    memset(c, 0, sizeof *c);
    if (!r) return 0;
    Rd d = { r->p, r->n };
    c->type = rd32(&d); c->subtype = rd32(&d); c->prims = rd32(&d);
    c->ptype = rdstr(&d, &c->ptypeLen); c->name = rdstr(&d, &c->nameLen); c->params = rdstr(&d, &c->paramsLen);
    return 1;
}

uint32_t GLFF_GetAPICallType(File *f, uint32_t id) { Call c; call(f, id, &c); return c.type; }
uint32_t GLFF_GetAPICallSubtype(File *f, uint32_t id) { Call c; call(f, id, &c); return c.subtype; }
uint32_t GLFF_GetPrimitiveCount(File *f, uint32_t id) { Call c; call(f, id, &c); return c.prims; }

uint32_t GLFF_GetPrimitiveType(File *f, uint32_t id, char *out, uint32_t cap)
{
    Call c;
    call(f, id, &c);
    return putstr(out, cap, c.ptype ? c.ptype : "", c.ptypeLen);
}

/* The name alone, or with bParams the name and then its "name = value" lines. */
uint32_t GLFF_GetAPILogCall(File *f, uint32_t id, char *out, uint32_t cap, uint32_t bParams)
{
    Call c;
    if (!call(f, id, &c)) return putstr(out, cap, "", 0);
    if (!bParams || c.paramsLen == 0) return putstr(out, cap, c.name, c.nameLen);
    char *s = malloc(c.nameLen + c.paramsLen + 1);
    memcpy(s, c.name, c.nameLen);
    s[c.nameLen] = '\n';
    memcpy(s + c.nameLen + 1, c.params, c.paramsLen);
    uint32_t len = putstr(out, cap, s, c.nameLen + 1 + c.paramsLen);
    free(s);
    return len;
}

uint32_t GLFF_GetDataResourceType(File *f, uint32_t id)
{
    Rec *r = find(f, DATA, id);
    Rd d = { r ? r->p : NULL, r ? r->n : 0 };
    return rd32(&d);
}

uint32_t GLFF_GetSystemInfo(File *f, char *out, uint32_t cap)
{
    return f ? putstr(out, cap, f->info, f->infoLen) : putstr(out, cap, "", 0);
}

uint32_t GLFF_GetPreviewImageSize(File *f) { return f ? f->previewLen : 0; }
void GLFF_GetPreviewImage(File *f, uint8_t *out) { if (f && out) memcpy(out, f->preview, f->previewLen); }

/* ---- state block manager (the handle is the capture itself) ---- */

File *OpenStateBlockManager(const uint16_t *fileName, File *frameFile)
{
    if (frameFile) { frameFile->refs++; return frameFile; }
    return loadW(fileName);
}

#define RES_MASK ((1u << TEXTURE) | (1u << PROGRAM) | (1u << FRAMEBUFFER))
uint32_t GLSBM_GetNumStateBlocks(File *f) { return ids(f, 1u << STATE, 0, NULL); }
uint32_t GLSBM_GetNumResources(File *f) { return ids(f, RES_MASK, 0, NULL); }
uint32_t GLSBM_GetResourceIds(File *f, uint32_t *out) { return ids(f, RES_MASK, 0, out); }
uint32_t GLSBM_GetNumTextureResourceIds(File *f) { return ids(f, 1u << TEXTURE, 0, NULL); }
uint32_t GLSBM_GetTextureResourceIds(File *f, uint32_t *out) { return ids(f, 1u << TEXTURE, 0, out); }
uint32_t GLSBM_GetNumFramebufferResourceIds(File *f) { return ids(f, 1u << FRAMEBUFFER, 0, NULL); }
uint32_t GLSBM_GetFramebufferResourceIds(File *f, uint32_t *out) { return ids(f, 1u << FRAMEBUFFER, 0, out); }
uint32_t GLSBM_GetLastIdUsedDuringParse(File *f) { return f ? f->lastId : 0; }
uint32_t GLSBM_GetFinalFramebufferId(File *f) { return f ? f->finalFb : 0; }
int32_t GLSBM_HasGLESVersion(File *f, int32_t version) { return f && version >= 0 && version < 32 && (f->gles >> version & 1); }

uint16_t GLSBM_GetResourceType(File *f, uint32_t id)
{
    for (uint32_t i = 0; f && i < f->nrec; i++)
        if ((RES_MASK & (1u << f->recs[i].kind)) && f->recs[i].id == id) { Rd d = { f->recs[i].p, f->recs[i].n }; return (uint16_t)rd32(&d); }
    return 0;
}

/* A resource record's payload after its resource type, copied into the caller's struct of n u32. */
static uint32_t resource(File *f, uint32_t kind, uint32_t id, uint32_t skip, void *out, uint32_t n)
{
    Rec *r = find(f, kind, id);
    memset(out, 0, 4 * n);
    if (!r || r->n < 4 * (1 + skip + n)) return 0;
    memcpy(out, r->p + 4 * (1 + skip), 4 * n);
    return 1;
}

uint32_t GLSBM_GetTextureLevelsCount(File *f, uint32_t id, uint32_t *count)
{
    if (!resource(f, TEXTURE, id, 0, count, 1)) return 0;
    Rec *r = find(f, TEXTURE, id);
    if (*count > (r->n - 8) / 28) *count = (r->n - 8) / 28;
    return 1;
}

uint32_t GLSBM_GetTextureResourceDataByIndex(File *f, uint32_t id, uint32_t index, void *texResource)
{
    uint32_t levels;
    if (!GLSBM_GetTextureLevelsCount(f, id, &levels) || index >= levels) { memset(texResource, 0, 28); return 0; }
    return resource(f, TEXTURE, id, 1 + 7 * index, texResource, 7);
}

uint32_t GLSBM_GetShaderResourceData(File *f, uint32_t id, void *shaderState) { return resource(f, PROGRAM, id, 0, shaderState, 3); }
uint32_t GLSBM_GetFramebufferResource(File *f, uint32_t id, void *framebuffer) { return resource(f, FRAMEBUFFER, id, 0, framebuffer, 1); }

static const uint8_t *data(File *f, uint32_t id, uint32_t *len)
{
    Rec *r = find(f, DATA, id);
    *len = r ? r->n - 4 : 0;
    return r ? r->p + 4 : NULL;
}

uint32_t GLSBM_GetResourceDataSize(File *f, uint32_t id) { uint32_t len; data(f, id, &len); return len; }

uint32_t GLSBM_GetTextureImageData(File *f, uint32_t id, void *out)
{
    uint32_t len;
    const uint8_t *p = data(f, id, &len);
    if (p && out) memcpy(out, p, len);
    return out ? len : 0;
}

uint32_t GLSBM_GetShaderSourceData(File *f, uint32_t id, uint32_t expectedLength, char *out)
{
    uint32_t len;
    const uint8_t *p = data(f, id, &len);
    return putstr(out, expectedLength, p ? (const char *)p : "", len);
}

/* ---- state blocks: the handle is the state record; its dictionary is the same record ---- */

typedef struct {
    uint32_t fb, ntex, nprog, nattr, idx, idxSize, idxCount, nent;
    const uint8_t *tex, *prog, *attr;
    Rd ent;
} SB;

static uint32_t table(Rd *d, uint32_t rowBytes, const uint8_t **rows)
{
    uint32_t n = rd32(d);
    if (n > d->n / rowBytes) n = d->n / rowBytes;
    *rows = take(d, n * rowBytes);
    return n;
}

static int sb(const Rec *r, SB *s)
{
    memset(s, 0, sizeof *s);
    if (!r) return 0;
    Rd d = { r->p, r->n };
    s->fb = rd32(&d);
    s->ntex = table(&d, 12, &s->tex);
    s->nprog = table(&d, 4, &s->prog);
    s->nattr = table(&d, 28, &s->attr);
    s->idx = rd32(&d); s->idxSize = rd32(&d); s->idxCount = rd32(&d);
    s->nent = rd32(&d);
    s->ent = d;
    return 1;
}

static uint32_t at(const uint8_t *rows, uint32_t i) { uint32_t v; memcpy(&v, rows + 4 * i, 4); return v; }

/* The value words of the state entry for key, index and kind, or NULL; *count gets their number. */
static const uint8_t *entry(const Rec *dict, const uint32_t *key, int32_t index, uint32_t kind, uint32_t *count)
{
    SB s;
    if (!key || !sb(dict, &s)) return NULL;
    for (uint32_t i = 0; i < s.nent && s.ent.n >= 16; i++) {
        uint32_t k = rd32(&s.ent), ix = rd32(&s.ent), kd = rd32(&s.ent), n = rd32(&s.ent);
        if (n > s.ent.n / 4) n = s.ent.n / 4;
        const uint8_t *v = take(&s.ent, 4 * n);
        if (k == *key && (int32_t)ix == index && kd == kind) { *count = n; return v; }
    }
    return NULL;
}

Rec *GLSBM_GetStateblockForErg(File *f, uint32_t ergId) { return find(f, STATE, ergId); }
Rec *GLSB_GetStateDictionary(Rec *stateBlock) { return stateBlock; }

static bool getWords(const Rec *dict, const uint32_t *key, int32_t index, uint32_t kind, int32_t count, void *value)
{
    uint32_t n;
    const uint8_t *v = entry(dict, key, index, kind, &n);
    if (!v || count < 0 || (uint32_t)count > n || !value) return false;
    memcpy(value, v, 4 * count);
    return true;
}

bool GLSD_GetUintState(const Rec *dict, const uint32_t *key, int32_t index, int32_t count, uint32_t *value)
{
    return getWords(dict, key, index, 0, count, value);
}

bool GLSD_GetFloatState(const Rec *dict, const uint32_t *key, int32_t index, int32_t count, float *value)
{
    return getWords(dict, key, index, 1, count, value);
}

bool GLSD_GetBoolState(const Rec *dict, const uint32_t *key, int32_t index, bool *value)
{
    uint32_t v;
    *value = false;
    if (!getWords(dict, key, index, 2, 1, &v)) return false;
    *value = v != 0;
    return true;
}

uint32_t GLSB_GetNumTextureIds(const Rec *r) { SB s; sb(r, &s); return s.ntex; }
uint32_t GLSB_GetNumShaderIds(const Rec *r) { SB s; sb(r, &s); return s.nprog; }
uint32_t GLSB_GetFramebufferId(const Rec *r) { SB s; sb(r, &s); return s.fb; }

uint32_t GLSB_GetTextureIds(const Rec *r, uint32_t *out)
{
    SB s;
    sb(r, &s);
    for (uint32_t i = 0; out && i < s.ntex; i++) out[i] = at(s.tex, 3 * i);
    return s.ntex;
}

uint32_t GLSB_GetShaderIds(const Rec *r, uint32_t *out)
{
    SB s;
    sb(r, &s);
    for (uint32_t i = 0; out && i < s.nprog; i++) out[i] = at(s.prog, i);
    return s.nprog;
}

bool GLSB_GetTextureBindings(const Rec *r, uint32_t texId, int32_t *unit, int32_t *target)
{
    SB s;
    sb(r, &s);
    *unit = *target = 0;
    for (uint32_t i = 0; i < s.ntex; i++)
        if (at(s.tex, 3 * i) == texId) { *unit = (int32_t)at(s.tex, 3 * i + 1); *target = (int32_t)at(s.tex, 3 * i + 2); return true; }
    return false;
}

/* The attribute row (7 words) for positionIndex, or NULL. */
static const uint8_t *attribute(const Rec *r, uint32_t positionIndex, SB *s)
{
    sb(r, s);
    for (uint32_t i = 0; i < s->nattr; i++)
        if (at(s->attr, 7 * i) == positionIndex) return s->attr + 28 * i;
    return NULL;
}

const uint8_t *GLSB_GetVertexData(const Rec *r, uint32_t positionIndex, uint32_t *lengthInBytes)
{
    SB s;
    const uint8_t *a = attribute(r, positionIndex, &s);
    *lengthInBytes = 0;
    return a ? data(r->f, at(a, 6), lengthInBytes) : NULL;
}

const uint8_t *GLSB_GetVertexInfo(const Rec *r, uint32_t positionIndex, uint32_t *numComponents, uint32_t *dataType,
    uint32_t *byteOffsetInVertex, uint32_t *stride, uint32_t *firstVertex)
{
    SB s;
    const uint8_t *a = attribute(r, positionIndex, &s);
    *numComponents = a ? at(a, 1) : 0;
    *dataType = a ? at(a, 2) : 0;
    *byteOffsetInVertex = a ? at(a, 3) : 0;
    *stride = a ? at(a, 4) : 0;
    *firstVertex = a ? at(a, 5) : 0;
    return a;
}

uint32_t GLSB_GetValidVertexAttributeIndicesAsBitfield(const Rec *r)
{
    SB s;
    uint32_t bits = 0;
    sb(r, &s);
    for (uint32_t i = 0; i < s.nattr; i++)
        if (at(s.attr, 7 * i) < 32) bits |= 1u << at(s.attr, 7 * i);
    return bits;
}

const uint8_t *GLSB_GetIndexData(const Rec *r, uint32_t *lengthInBytes, uint32_t *elementSizeInBytes, uint32_t *indexCount)
{
    SB s;
    const uint8_t *p = NULL;
    *lengthInBytes = 0;
    if (sb(r, &s) && s.idx) p = data(r->f, s.idx, lengthInBytes);
    *elementSizeInBytes = p ? s.idxSize : 0;
    *indexCount = p ? s.idxCount : 0;
    return p;
}
