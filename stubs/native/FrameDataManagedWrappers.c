/*
 * Stand-in for the product's native FrameDataManagedWrappers.dll entry GLFF_TexImage2Bmp
 * (libFrameDataManagedWrappers.so), which the GL surface of DatabaseLiaisons calls to turn a
 * texture level's texels into its locked 32-bit bitmap (width x height, 4 bytes a pixel in
 * B, G, R, A order, top row first). It converts the uncompressed formats GL_RGBA, GL_BGRA, GL_RGB,
 * GL_LUMINANCE_ALPHA, GL_LUMINANCE and GL_ALPHA (shown as grey) of type GL_UNSIGNED_BYTE or GL_FLOAT,
 * GL_RGBA of type GL_UNSIGNED_SHORT_4_4_4_4 or GL_UNSIGNED_SHORT_5_5_5_1 and GL_RGB of type
 * GL_UNSIGNED_SHORT_5_6_5. Anything else (the compressed PVRTC and ETC1 formats, half floats, other
 * types) returns -1 and leaves the bitmap as it is; 0 means converted.
 */
#include <stdint.h>
#include <string.h>

static uint8_t unorm(float v) { return v <= 0 ? 0 : v >= 1 ? 255 : (uint8_t)(v * 255 + 0.5f); }

int GLFF_TexImage2Bmp(uint32_t width, uint32_t height, uint32_t pitch, uint32_t format, uint32_t type,
    uint32_t upsideDown, const uint8_t *data, uint8_t **bits)
{
    uint32_t comps, size;
    switch (format) {
    case 0x1906: case 0x1909: comps = 1; break;   /* GL_ALPHA, GL_LUMINANCE */
    case 0x190A: comps = 2; break;                /* GL_LUMINANCE_ALPHA */
    case 0x1907: comps = 3; break;                /* GL_RGB */
    case 0x1908: case 0x80E1: comps = 4; break;   /* GL_RGBA, GL_BGRA */
    default: return -1;
    }
    switch (type) {
    case 0x1401: size = comps; break;                                   /* GL_UNSIGNED_BYTE */
    case 0x1406: size = 4 * comps; break;                               /* GL_FLOAT */
    case 0x8033: case 0x8034: if (format != 0x1908) return -1; size = 2; break; /* 4444, 5551 */
    case 0x8363: if (format != 0x1907) return -1; size = 2; break;      /* 565 */
    default: return -1;
    }
    if (!data || !bits || !*bits || pitch < width * size) return -1;
    for (uint32_t y = 0; y < height; y++) {
        const uint8_t *src = data + (size_t)(upsideDown ? height - 1 - y : y) * pitch;
        uint8_t *dst = *bits + (size_t)y * width * 4;
        for (uint32_t x = 0; x < width; x++, src += size, dst += 4) {
            uint8_t v[4] = { 0, 0, 0, 255 };
            uint16_t p = size == 2 ? (uint16_t)(src[0] | src[1] << 8) : 0;
            if (type == 0x1401) memcpy(v, src, comps);
            else if (type == 0x1406) for (uint32_t c = 0; c < comps; c++) { float f; memcpy(&f, src + 4 * c, 4); v[c] = unorm(f); }
            else if (type == 0x8033) { v[0] = (p >> 12) * 17; v[1] = (p >> 8 & 15) * 17; v[2] = (p >> 4 & 15) * 17; v[3] = (p & 15) * 17; }
            else if (type == 0x8034) { v[0] = (p >> 11) * 255 / 31; v[1] = (p >> 6 & 31) * 255 / 31; v[2] = (p >> 1 & 31) * 255 / 31; v[3] = (p & 1) * 255; }
            else { v[0] = (p >> 11) * 255 / 31; v[1] = (p >> 5 & 63) * 255 / 63; v[2] = (p & 31) * 255 / 31; }
            if (comps < 3) { v[3] = comps == 2 ? v[1] : v[0]; if (format == 0x1909) v[3] = 255; v[1] = v[2] = v[0]; }
            uint8_t r = format == 0x80E1 ? v[2] : v[0], b = format == 0x80E1 ? v[0] : v[2];
            dst[0] = b; dst[1] = v[1]; dst[2] = r; dst[3] = v[3];
        }
    }
    return 0;
}
