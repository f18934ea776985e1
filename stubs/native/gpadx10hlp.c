/*
 * Stand-in for the product's native D3DX 10/11 helper gpadx10hlp.dll (libgpadx10hlp.so), which
 * DatabaseLiaisons calls from DX10/GPADXHLP.cs, DX11/GPADXHLP.cs and DX10/DX10Liaisons.cs.
 * ConvertDx10SurfaceToRGB decodes mip level in_mipLevel of a surface given by its DXGI_FORMAT (the
 * levels stored back to back from in_dataOffset) into the caller's locked 32-bit bitmap (B, G, R, A,
 * top row first); an sRGB source asked for as linear R8G8B8A8_UNORM is turned linear. It returns 0
 * when done and -1 for a format it can't decode or a level past the mip count. SaveDx10SurfaceToDDS
 * writes the top level as a DDS file with the DX10 header. There is no shader compiler or
 * disassembler here: compiling returns 0 bytes with the message "no shader compiler here",
 * disassembling gives the shader's version line (from its SHDR/SHEX chunk) and its bytecode tokens.
 */
#include "dxpixels.h"

static int kind10(uint32_t f)
{
    switch (f) {
    case 2: return K_RGBA32F;   case 6: return K_RGB32F;    case 10: return K_RGBA16F;  case 11: return K_RGBA16;
    case 16: return K_RG32F;    case 24: return K_RGB10A2;  case 27: case 28: case 29: return K_RGBA8;
    case 34: return K_RG16F;    case 35: return K_RG16;     case 40: return K_D32F;     case 41: return K_R32F;
    case 45: case 46: return K_D24S8;                       case 49: return K_RG8;      case 54: return K_R16F;
    case 55: return K_L16;      case 56: return K_R16;      case 61: return K_R8;       case 65: return K_A8;
    case 71: case 72: return K_BC1;                         case 74: case 75: return K_BC2;
    case 77: case 78: return K_BC3;                         case 85: return K_565;      case 86: return K_1555;
    case 87: case 90: case 91: return K_BGRA8;              case 88: case 92: case 93: return K_BGRX8;
    case 115: return K_4444;
    }
    return K_NONE;
}

int ConvertDx10SurfaceToRGB(uint32_t width, uint32_t height, uint32_t mipCount, uint32_t inputFormat, uint32_t outputFormat,
                            const uint8_t *data, uint32_t dataOffset, uint32_t mipLevel, uint8_t **bits)
{
    int k = kind10(inputFormat);
    if (k == K_NONE || !data || !bits || mipLevel >= (mipCount ? mipCount : 1)) return -1;
    data += dataOffset;
    for (uint32_t l = 0; l < mipLevel; l++)
        data += levelsize(k, width >> l ? width >> l : 1, height >> l ? height >> l : 1, 0);
    int srgb = inputFormat == 29 || inputFormat == 72 || inputFormat == 75 || inputFormat == 78 || inputFormat == 91 || inputFormat == 93;
    return decode(k, width >> mipLevel ? width >> mipLevel : 1, height >> mipLevel ? height >> mipLevel : 1, 0, data, *bits,
                  srgb && outputFormat != 29);
}

int SaveDx10SurfaceToDDS(uint32_t width, uint32_t height, uint32_t format, const uint8_t *data, uint32_t dataOffset, const uint16_t *filename)
{
    int k = kind10(format);
    uint32_t pf[8] = { 32, 0x4, 0x30315844 };                  /* FourCC "DX10": the DXGI format follows */
    uint32_t dx10[5] = { format, 3, 0, 1, 0 };                /* format, TEXTURE2D, no flags, 1 element */
    if (k == K_NONE || !data) return -1;
    size_t size = levelsize(k, width, height, 0);
    return writedds(filename, width, height, k >= K_BC1 ? (uint32_t)size : width * kbytes[k], k >= K_BC1, pf, dx10, sizeof dx10,
                    data + dataOffset, size);
}

int DisassembleDx1xShaderToString(const uint8_t *data, uint32_t size, char **out)
{
    return shadertext(data, size, out, 1);
}

int CompileDx10Shader(const char *src, const char *defines, const uint16_t *includePath, const char *entryPoint, const char *profile,
                      uint32_t shaderFlags, uint32_t effectFlags, void **shader, char **errors)
{
    (void)src; (void)defines; (void)includePath; (void)shaderFlags; (void)effectFlags;
    return nocompiler("compiled", entryPoint, profile, shader, errors);
}
