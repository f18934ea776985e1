/*
 * The reader of the OpenGL capture format described at the top of FrameElements.c, shared by the
 * FrameElements.dll stand-in and the GLES player stand-in (GLESPlaybackLibrary.c), which plays the
 * same captures.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#define MAGIC 0x43464C47u /* "GLFC" */
#define FORMAT_VERSION 1u
enum { CALL = 1, DATA, STATE, TEXTURE, PROGRAM, FRAMEBUFFER, PREVIEW };

typedef struct File File;
typedef struct { uint32_t kind, id; const uint8_t *p; uint32_t n; File *f; } Rec;
struct File {
    int refs;
    uint8_t *buf;
    uint32_t type, version, gles, finalFb, lastId, nextId, infoLen, previewLen, nrec, cap;
    const char *info;
    const uint8_t *preview;
    Rec *recs;
};
typedef struct { const uint8_t *p; uint32_t n; } Rd;

static inline uint32_t rd32(Rd *r)
{
    uint32_t v = 0;
    if (r->n >= 4) { memcpy(&v, r->p, 4); r->p += 4; r->n -= 4; }
    else r->n = 0;
    return v;
}

static inline const uint8_t *take(Rd *r, uint32_t k)
{
    const uint8_t *s = r->p;
    if (k > r->n) k = r->n;
    r->p += k; r->n -= k;
    return s;
}

static inline const char *rdstr(Rd *r, uint32_t *len)
{
    *len = rd32(r);
    if (*len > r->n) *len = r->n;
    return (const char *)take(r, *len);
}

/* Mono marshals LPWStr as UTF-16; file names are opened as UTF-8. */
static inline void utf8(const uint16_t *w, char *o, size_t cap)
{
    size_t k = 0;
    for (; w && *w && k + 5 < cap; w++) {
        uint32_t c = *w;
        if (c >= 0xD800 && c < 0xDC00 && w[1] >= 0xDC00 && w[1] < 0xE000) c = 0x10000 + ((c - 0xD800) << 10) + (*++w - 0xDC00);
        if (c < 0x80) o[k++] = (char)c;
        else {
            int extra = c < 0x800 ? 1 : c < 0x10000 ? 2 : 3;
            o[k++] = (char)((0xF00 >> extra) | (c >> (6 * extra)));
            while (extra--) o[k++] = (char)(0x80 | ((c >> (6 * extra)) & 63));
        }
    }
    o[k] = 0;
}

static inline uint8_t *readAll(const char *name, uint32_t *len)
{
    FILE *fp = fopen(name, "rb");
    if (!fp) return NULL;
    uint8_t *buf = NULL;
    long size = fseek(fp, 0, SEEK_END) == 0 ? ftell(fp) : -1;
    if (size >= 0 && size < 0x7FFFFFFF && fseek(fp, 0, SEEK_SET) == 0 && (buf = malloc(size + 1)) != NULL
        && fread(buf, 1, size, fp) != (size_t)size) { free(buf); buf = NULL; }
    fclose(fp);
    *len = (uint32_t)size;
    return buf;
}

static inline File *load(const char *name)
{
    uint32_t len;
    uint8_t *buf = readAll(name, &len);
    if (!buf) return NULL;
    Rd r = { buf, len };
    File *f = calloc(1, sizeof *f);
    if (len < 24 || rd32(&r) != MAGIC) goto bad;
    f->refs = 1; f->buf = buf;
    f->type = rd32(&r); f->version = rd32(&r); f->gles = rd32(&r); f->finalFb = rd32(&r);
    f->info = rdstr(&r, &f->infoLen);
    while (r.n >= 8) {
        uint32_t kind = rd32(&r), n = rd32(&r);
        if (n > r.n) goto bad;
        Rd p = { take(&r, n), n };
        if (kind == PREVIEW) { f->preview = p.p; f->previewLen = n; continue; }
        if (kind < CALL || kind > FRAMEBUFFER || n < 4) continue;
        if (f->nrec == f->cap) f->recs = realloc(f->recs, (f->cap = 2 * f->cap + 8) * sizeof(Rec));
        Rec *rec = &f->recs[f->nrec++];
        rec->kind = kind; rec->id = rd32(&p); rec->p = p.p; rec->n = p.n; rec->f = f;
        if (rec->id > f->lastId) f->lastId = rec->id;
    }
    if (r.n != 0) goto bad;
    f->nextId = f->lastId;
    return f;
bad:
    free(f->recs); free(f); free(buf);
    return NULL;
}

static inline Rec *find(File *f, uint32_t kind, uint32_t id)
{
    for (uint32_t i = 0; f && i < f->nrec; i++)
        if (f->recs[i].kind == kind && f->recs[i].id == id) return &f->recs[i];
    return NULL;
}

/* Ids of the records whose kind is in the mask (bit = 1 << kind); ergsOnly keeps calls of type 1. */
static inline uint32_t ids(File *f, unsigned mask, int ergsOnly, uint32_t *out)
{
    uint32_t k = 0;
    for (uint32_t i = 0; f && i < f->nrec; i++) {
        Rec *r = &f->recs[i];
        uint32_t type;
        if (!(mask & (1u << r->kind))) continue;
        if (ergsOnly && (r->n < 4 || (memcpy(&type, r->p, 4), type != 1))) continue;
        if (out) out[k] = r->id;
        k++;
    }
    return k;
}
