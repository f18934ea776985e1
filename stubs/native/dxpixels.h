/*
 * Shared by the D3DX helper stand-ins gpadxhlp.c and gpadx10hlp.c: decodes surface texels of the
 * uncompressed Direct3D formats, the block-compressed DXT1-5 (BC1-3) formats, writes DDS files and
 * turns shader bytecode into the text the shader views show (no disassembler: the version and the
 * tokens). Formats are our own kinds; each helper maps its API's format numbers onto them.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <math.h>

enum { K_NONE, K_BGRA8, K_BGRX8, K_RGBA8, K_RGBX8, K_BGR8, K_565, K_1555, K_X555, K_4444, K_A8, K_L8, K_A8L8,
       K_L16, K_R8, K_RG8, K_R16, K_RG16, K_RGBA16, K_RGB10A2, K_R16F, K_RG16F, K_RGBA16F, K_R32F, K_RG32F,
       K_RGB32F, K_RGBA32F, K_D32F, K_D24S8, K_BC1, K_BC2, K_BC3 };
/* bytes a texel, or a 4x4 block for BC1-3 */
static const uint8_t kbytes[] = { 0, 4, 4, 4, 4, 3, 2, 2, 2, 2, 1, 1, 2, 2, 1, 2, 2, 4, 8, 4, 2, 4, 8, 4, 8, 12, 16, 4, 4, 8, 16, 16 };

static inline float half2f(uint16_t h)
{
    int e = h >> 10 & 31, m = h & 1023;
    float f = e == 0 ? ldexpf((float)m, -24) : e == 31 ? (m ? NAN : INFINITY) : ldexpf((float)(m | 1024), e - 25);
    return h & 0x8000 ? -f : f;
}

static inline uint8_t unorm8(float v) { return v > 0 ? v >= 1 ? 255 : (uint8_t)(v * 255 + 0.5f) : 0; }

/* One texel of kind k at p to r, g, b, a in 0..1 (missing colour channels 0, missing alpha 1; luminance and depth grey). */
static inline void texel(int k, const uint8_t *p, float *v)
{
    uint32_t u = 0;
    uint16_t s[4];
    float f[4];
    memcpy(&u, p, kbytes[k] < 4 ? kbytes[k] : 4);
    memcpy(s, p, kbytes[k] < 8 ? kbytes[k] : 8);
    memcpy(f, p, kbytes[k]);
    v[0] = v[1] = v[2] = 0; v[3] = 1;
    switch (k) {
    case K_BGRA8: v[3] = p[3] / 255.f; /* fall through */
    case K_BGRX8: case K_BGR8: v[0] = p[2] / 255.f; v[1] = p[1] / 255.f; v[2] = p[0] / 255.f; break;
    case K_RGBA8: v[3] = p[3] / 255.f; /* fall through */
    case K_RGBX8: v[0] = p[0] / 255.f; v[1] = p[1] / 255.f; v[2] = p[2] / 255.f; break;
    case K_565: v[0] = (u >> 11 & 31) / 31.f; v[1] = (u >> 5 & 63) / 63.f; v[2] = (u & 31) / 31.f; break;
    case K_1555: v[3] = (float)(u >> 15 & 1); /* fall through */
    case K_X555: v[0] = (u >> 10 & 31) / 31.f; v[1] = (u >> 5 & 31) / 31.f; v[2] = (u & 31) / 31.f; break;
    case K_4444: v[3] = (u >> 12 & 15) / 15.f; v[0] = (u >> 8 & 15) / 15.f; v[1] = (u >> 4 & 15) / 15.f; v[2] = (u & 15) / 15.f; break;
    case K_A8: v[3] = p[0] / 255.f; break;
    case K_A8L8: v[3] = p[1] / 255.f; /* fall through */
    case K_L8: v[0] = v[1] = v[2] = p[0] / 255.f; break;
    case K_L16: v[0] = v[1] = v[2] = s[0] / 65535.f; break;
    case K_RG8: v[1] = p[1] / 255.f; /* fall through */
    case K_R8: v[0] = p[0] / 255.f; break;
    case K_RGBA16: v[2] = s[2] / 65535.f; v[3] = s[3] / 65535.f; /* fall through */
    case K_RG16: v[1] = s[1] / 65535.f; /* fall through */
    case K_R16: v[0] = s[0] / 65535.f; break;
    case K_RGB10A2: v[0] = (u & 1023) / 1023.f; v[1] = (u >> 10 & 1023) / 1023.f; v[2] = (u >> 20 & 1023) / 1023.f; v[3] = (u >> 30) / 3.f; break;
    case K_RGBA16F: v[2] = half2f(s[2]); v[3] = half2f(s[3]); /* fall through */
    case K_RG16F: v[1] = half2f(s[1]); /* fall through */
    case K_R16F: v[0] = half2f(s[0]); break;
    case K_RGBA32F: v[3] = f[3]; /* fall through */
    case K_RGB32F: v[2] = f[2]; /* fall through */
    case K_RG32F: v[1] = f[1]; /* fall through */
    case K_R32F: v[0] = f[0]; break;
    case K_D32F: v[0] = v[1] = v[2] = f[0]; break;
    case K_D24S8: v[0] = v[1] = v[2] = (u & 0xFFFFFF) / 16777215.f; break;
    }
}

/* One 4x4 block of BC1/BC2/BC3 to 16 texels r, g, b, a. */
static inline void bcblock(int k, const uint8_t *b, uint8_t out[16][4])
{
    const uint8_t *c = k == K_BC1 ? b : b + 8;
    uint16_t c0 = (uint16_t)(c[0] | c[1] << 8), c1 = (uint16_t)(c[2] | c[3] << 8);
    uint8_t pal[4][4];
    for (int i = 0; i < 2; i++) {
        uint16_t x = i ? c1 : c0;
        pal[i][0] = (uint8_t)((x >> 11) * 255 / 31); pal[i][1] = (uint8_t)((x >> 5 & 63) * 255 / 63);
        pal[i][2] = (uint8_t)((x & 31) * 255 / 31); pal[i][3] = 255;
    }
    for (int j = 0; j < 4; j++) {
        int three = k != K_BC1 || c0 > c1;
        pal[2][j] = (uint8_t)(three ? (2 * pal[0][j] + pal[1][j]) / 3 : (pal[0][j] + pal[1][j]) / 2);
        pal[3][j] = (uint8_t)(three ? (pal[0][j] + 2 * pal[1][j]) / 3 : 0);
    }
    pal[2][3] = 255;
    if (k != K_BC1 || c0 > c1) pal[3][3] = 255;
    uint32_t idx = c[4] | c[5] << 8 | c[6] << 16 | (uint32_t)c[7] << 24;
    uint64_t ai = 0;
    uint8_t ap[8] = { b[0], b[1] };
    if (k == K_BC3) {
        for (int i = 0; i < 6; i++) ai |= (uint64_t)b[2 + i] << (8 * i);
        for (int i = 2; i < 8; i++)
            ap[i] = (uint8_t)(b[0] > b[1] ? ((8 - i) * b[0] + (i - 1) * b[1]) / 7
                            : i < 6 ? ((6 - i) * b[0] + (i - 1) * b[1]) / 5 : i == 6 ? 0 : 255);
    }
    for (int i = 0; i < 16; i++) {
        memcpy(out[i], pal[idx >> (2 * i) & 3], 4);
        if (k == K_BC2) out[i][3] = (uint8_t)((b[i / 2] >> (4 * (i & 1)) & 15) * 17);
        if (k == K_BC3) out[i][3] = ap[ai >> (3 * i) & 7];
    }
}

static inline float srgb2lin(float c) { return c <= 0.04045f ? c / 12.92f : powf((c + 0.055f) / 1.055f, 2.4f); }

/* Bytes of a width x height level of kind k with rows pitch apart (pitch 0: tight). */
static inline size_t levelsize(int k, uint32_t w, uint32_t h, uint32_t pitch)
{
    int bc = k >= K_BC1;
    uint32_t rows = bc ? (h + 3) / 4 : h;
    if (!pitch) pitch = bc ? (w + 3) / 4 * kbytes[k] : w * kbytes[k];
    return (size_t)pitch * (rows ? rows : 1);
}

/* Decodes a w x h surface of kind k into dst: w x h pixels of 4 bytes B, G, R, A, top row first. 0 done, -1 unknown kind. */
static inline int decode(int k, uint32_t w, uint32_t h, uint32_t pitch, const uint8_t *src, uint8_t *dst, int fromSrgb)
{
    if (k == K_NONE || !src || !dst) return -1;
    if (!pitch) pitch = k >= K_BC1 ? (w + 3) / 4 * kbytes[k] : w * kbytes[k];
    for (uint32_t y = 0; y < h; y++)
        for (uint32_t x = 0; x < w; x++) {
            uint8_t c[4], *o = dst + ((size_t)y * w + x) * 4;
            if (k >= K_BC1) {
                uint8_t blk[16][4];
                bcblock(k, src + (size_t)(y / 4) * pitch + (size_t)(x / 4) * kbytes[k], blk);
                memcpy(c, blk[(y & 3) * 4 + (x & 3)], 4);
            } else {
                float v[4];
                texel(k, src + (size_t)y * pitch + (size_t)x * kbytes[k], v);
                for (int i = 0; i < 4; i++) c[i] = unorm8(v[i]);
            }
            if (fromSrgb)
                for (int i = 0; i < 3; i++) c[i] = unorm8(srgb2lin(c[i] / 255.f));
            o[0] = c[2]; o[1] = c[1]; o[2] = c[0]; o[3] = c[3];
        }
    return 0;
}

/* Writes "DDS ", the 124-byte header with pixel format pf (32 bytes), then an optional extra header and the bytes. */
static inline int writedds(const uint16_t *wname, uint32_t w, uint32_t h, uint32_t pitchOrSize, int linear, const uint32_t pf[8],
                    const void *extra, size_t extraSize, const void *data, size_t size)
{
    char name[4096];
    size_t n = 0;
    for (; wname && *wname && n + 4 < sizeof name; wname++) {   /* UTF-16 to UTF-8 */
        uint32_t c = *wname;
        if (c >= 0xD800 && c < 0xDC00 && wname[1] >= 0xDC00 && wname[1] < 0xE000) c = 0x10000 + ((c - 0xD800) << 10) + (*++wname - 0xDC00);
        if (c < 0x80) name[n++] = (char)c;
        else if (c < 0x800) { name[n++] = (char)(0xC0 | c >> 6); name[n++] = (char)(0x80 | (c & 63)); }
        else if (c < 0x10000) { name[n++] = (char)(0xE0 | c >> 12); name[n++] = (char)(0x80 | (c >> 6 & 63)); name[n++] = (char)(0x80 | (c & 63)); }
        else { name[n++] = (char)(0xF0 | c >> 18); name[n++] = (char)(0x80 | (c >> 12 & 63)); name[n++] = (char)(0x80 | (c >> 6 & 63)); name[n++] = (char)(0x80 | (c & 63)); }
    }
    name[n] = 0;
    if (!n || !data) return -1;
    uint32_t hd[32] = { 0x20534444, 124, 0x1007 | (linear ? 0x80000 : 0x8), h, w, pitchOrSize };
    memcpy(hd + 19, pf, 32);
    hd[27] = 0x1000;   /* DDSCAPS_TEXTURE */
    FILE *f = fopen(name, "wb");
    if (!f) return -1;
    int ok = fwrite(hd, 4, 32, f) == 32 && (!extra || fwrite(extra, 1, extraSize, f) == extraSize) && fwrite(data, 1, size, f) == size;
    return fclose(f) == 0 && ok ? 0 : -1;
}

/* The shader views' text for bytecode: its version line (e.g. "ps_3_0") and its 32-bit tokens, 8 a line. */
static inline int shadertext(const uint8_t *data, uint32_t size, char **out, int dx1x)
{
    static const char *kinds[] = { "ps", "vs", "gs", "hs", "ds", "cs" };
    char ver[32] = "unknown";
    uint32_t n = size / 4, v;
    if (!data || !out) return -1;
    if (!dx1x && n) {
        memcpy(&v, data, 4);
        if (v >> 16 >= 0xFFFE) snprintf(ver, sizeof ver, "%s_%u_%u", v >> 16 == 0xFFFF ? "ps" : "vs", v >> 8 & 255, v & 255);
    } else if (dx1x && size >= 32 && !memcmp(data, "DXBC", 4)) {
        uint32_t count, off, len;
        memcpy(&count, data + 28, 4);
        for (uint32_t i = 0; i < count && 32 + 4 * i + 4 <= size; i++) {
            memcpy(&off, data + 32 + 4 * i, 4);
            if (off > size - 12 || (memcmp(data + off, "SHDR", 4) && memcmp(data + off, "SHEX", 4))) continue;
            memcpy(&len, data + off + 4, 4);
            memcpy(&v, data + off + 8, 4);
            if (v >> 16 < 6) snprintf(ver, sizeof ver, "%s_%u_%u", kinds[v >> 16], v >> 4 & 15, v & 15);
        }
    }
    size_t cap = 160 + (size_t)n * 10 + n / 8 * 12;
    char *s = malloc(cap);
    if (!s) return -1;
    int len = snprintf(s, cap, "// no shader disassembler here: %u bytes of bytecode as 32-bit tokens\n%s\n", size, ver);
    for (uint32_t i = 0; i < n; i++) {
        memcpy(&v, data + 4 * i, 4);
        if (i % 8 == 0) len += snprintf(s + len, cap - len, "// %04x:", i * 4);
        len += snprintf(s + len, cap - len, " %08x", v);
        if (i % 8 == 7 || i + 1 == n) s[len++] = '\n', s[len] = 0;
    }
    *out = s;
    return 0;
}

/* The compile/assemble answer: no compiler, 0 bytes of bytecode, and the message the shader editors show. */
static inline int nocompiler(const char *what, const char *entry, const char *profile, void **shader, char **errors)
{
    char msg[512];
    snprintf(msg, sizeof msg, "error: no shader compiler here; %s%s%s%s was not %s.", entry && *entry ? entry : "the shader",
             profile && *profile ? " (" : "", profile ? profile : "", profile && *profile ? ")" : "", what);
    if (shader) *shader = NULL;
    if (errors) *errors = strdup(msg);
    return 0;
}
