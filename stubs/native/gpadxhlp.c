/*
 * Stand-in for the product's native D3DX 9 helper gpadxhlp.dll (libgpadxhlp.so), which
 * DatabaseLiaisons calls from DX9/GPADXHLP.cs, DX9/DX9ShaderLoader.cs, DX10/DX10Liaisons.cs,
 * DX11/DX11ShaderLoader.cs and OpenGL/GLSurface.cs. ConvertSurfaceToRGB decodes a surface given by
 * its D3DFORMAT number (or the FourCC DXT1-5) into the caller's locked 32-bit bitmap (B, G, R, A,
 * top row first; 0 done, -1 a format it can't decode, the bitmap untouched); SaveSurfaceToDDS
 * writes the surface as a DDS file. There is no shader compiler or disassembler here: compiling
 * and assembling return 0 bytes with the message "no shader compiler here", disassembling gives
 * the shader's version line and its bytecode tokens.
 */
#include "dxpixels.h"

static int kind9(int f)
{
    switch ((uint32_t)f) {
    case 20: return K_BGR8;     case 21: return K_BGRA8;   case 22: return K_BGRX8;   case 23: return K_565;
    case 24: return K_X555;     case 25: return K_1555;    case 26: return K_4444;    case 28: return K_A8;
    case 31: return K_RGB10A2;  case 32: return K_RGBA8;   case 33: return K_RGBX8;   case 34: return K_RG16;
    case 36: return K_RGBA16;   case 50: return K_L8;      case 51: return K_A8L8;    case 81: return K_L16;
    case 111: return K_R16F;    case 112: return K_RG16F;  case 113: return K_RGBA16F;
    case 114: return K_R32F;    case 115: return K_RG32F;  case 116: return K_RGBA32F;
    case 0x31545844: return K_BC1;                                          /* DXT1 */
    case 0x32545844: case 0x33545844: return K_BC2;                         /* DXT2, DXT3 */
    case 0x34545844: case 0x35545844: return K_BC3;                         /* DXT4, DXT5 */
    }
    return K_NONE;
}

int ConvertSurfaceToRGB(uint32_t width, uint32_t height, uint32_t pitch, int format, const uint8_t *data, uint8_t **bits)
{
    return bits ? decode(kind9(format), width, height, pitch, data, *bits, 0) : -1;
}

int SaveSurfaceToDDS(uint32_t width, uint32_t height, uint32_t pitch, int format, const uint8_t *data, const uint16_t *filename)
{
    /* D3DFORMAT, DDPF flags (RGB 0x40, alpha pixels 0x1, alpha 0x2, luminance 0x20000), bits, R, G, B, A masks */
    static const uint32_t masks[][7] = {
        { 20, 0x40, 24, 0xFF0000, 0xFF00, 0xFF, 0 },            { 21, 0x41, 32, 0xFF0000, 0xFF00, 0xFF, 0xFF000000 },
        { 22, 0x40, 32, 0xFF0000, 0xFF00, 0xFF, 0 },            { 23, 0x40, 16, 0xF800, 0x7E0, 0x1F, 0 },
        { 24, 0x40, 16, 0x7C00, 0x3E0, 0x1F, 0 },               { 25, 0x41, 16, 0x7C00, 0x3E0, 0x1F, 0x8000 },
        { 26, 0x41, 16, 0xF00, 0xF0, 0xF, 0xF000 },             { 28, 0x2, 8, 0, 0, 0, 0xFF },
        { 31, 0x41, 32, 0x3FF, 0xFFC00, 0x3FF00000, 0xC0000000 }, { 32, 0x41, 32, 0xFF, 0xFF00, 0xFF0000, 0xFF000000 },
        { 33, 0x40, 32, 0xFF, 0xFF00, 0xFF0000, 0 },            { 34, 0x40, 32, 0xFFFF, 0xFFFF0000, 0, 0 },
        { 50, 0x20000, 8, 0xFF, 0, 0, 0 },                      { 51, 0x20001, 16, 0xFF, 0, 0, 0xFF00 },
        { 81, 0x20000, 16, 0xFFFF, 0, 0, 0 },
    };
    int k = kind9(format);
    uint32_t pf[8] = { 32, 0x4, (uint32_t)format };   /* otherwise the format number as FourCC (DXTn, float formats) */
    if (k == K_NONE) return -1;
    for (size_t i = 0; i < sizeof masks / sizeof masks[0]; i++)
        if (masks[i][0] == (uint32_t)format) { pf[1] = masks[i][1]; pf[2] = 0; memcpy(pf + 3, masks[i] + 2, 20); }
    size_t size = levelsize(k, width, height, pitch);
    return writedds(filename, width, height, k >= K_BC1 ? (uint32_t)size : pitch, k >= K_BC1, pf, NULL, 0, data, size);
}

int FreeSurface(void *ptr)
{
    (void)ptr;   /* ConvertSurfaceToRGB writes into the caller's bitmap and hands out nothing to free */
    return 0;
}

int DisassembleShaderToString(const uint8_t *data, uint32_t size, char **out)
{
    return shadertext(data, size, out, 0);
}

int CompileShader(const char *src, const char *defines, const uint16_t *includePath, const char *entryPoint, const char *profile,
                  uint32_t flags, void **shader, char **errors)
{
    (void)src; (void)defines; (void)includePath; (void)flags;
    return nocompiler("compiled", entryPoint, profile, shader, errors);
}

int AssembleShader(const char *src, const char *defines, const uint16_t *includePath, uint32_t flags, void **shader, char **errors)
{
    (void)src; (void)defines; (void)includePath; (void)flags;
    return nocompiler("assembled", NULL, NULL, shader, errors);
}
