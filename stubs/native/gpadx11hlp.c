/*
 * Stand-in for the product's native D3DX 11 helper gpadx11hlp.dll (libgpadx11hlp.so), whose one
 * entry CompileDx11Shader DatabaseLiaisons calls from DX11/DX11ShaderLoader.cs. There is no
 * shader compiler here: it returns 0 bytes of bytecode and the message "no shader compiler here",
 * which the shader editor shows as the compile error.
 */
#include "dxpixels.h"

int CompileDx11Shader(const char *src, const char *defines, const uint16_t *includePath, const char *entryPoint, const char *profile,
                      uint32_t shaderFlags, uint32_t effectFlags, void **shader, char **errors)
{
    (void)src; (void)defines; (void)includePath; (void)shaderFlags; (void)effectFlags;
    return nocompiler("compiled", entryPoint, profile, shader, errors);
}
