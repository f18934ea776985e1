/*
 * Turns Direct3D 9 capture payloads into typed record objects and back again. The dispatchers
 * choose a loader or an encoder by the record's subtype. Each loader wraps the byte array in a
 * reader and reads fields at fixed positions; every variable-length array is either preceded by
 * its count or sized from counts read earlier. Each encoder allocates a buffer of the object's
 * EncodeSize through Writer and writes the same fields in the same order, so a Load method and its
 * Encode twin must always change together. Every call record loaded here begins with the common id
 * head that LoadApiLogHead reads.
 */
using System;
using System.IO;

public partial class DX9PayloadLoader
{
    #region DISPATCHERS
    /// <summary>
    /// Picks the data loader by the record's subtype. A subtype with no loader gives null, as in
    /// the Direct3D 10 and 11 loaders; the liaisons test the payload's type before using it.
    /// </summary>
    public static Data LoadData(DATA_TYPE in_SubType, byte[] in_data)
    {
        // The whole payload goes to the chosen loader, which reads from its start. Bytes left
        // after the last field it reads are ignored. A payload too short for a fixed-size field
        // makes BinaryReader throw EndOfStreamException.
        switch (in_SubType)
        {
            // Six blob records (GenData, PrimUp, surface, volume, vertex buffer and index buffer
            // data) all end up in LoadBlobData, so they share one layout: a size, then that many
            // bytes.
            case DATA_TYPE.DATA_GENDATA:                     return LoadGenData(in_data);
            case DATA_TYPE.DATA_GENDATA_DIFF:                return LoadGenDataDiff(in_data);
            case DATA_TYPE.DATA_CAPTSYSINFO:                 return LoadGenCaptSysInfo(in_data);
            case DATA_TYPE.DATA_PRIMUP:                      return LoadPrimUpData(in_data);
            case DATA_TYPE.DATA_IDIRECT3DTEXTURE9:           return LoadIDirect3DTexture9Data(in_data);
            case DATA_TYPE.DATA_IDIRECT3DCUBETEXTURE9:       return LoadIDirect3DCubeTexture9Data(in_data);
            case DATA_TYPE.DATA_IDIRECT3DVOLUMETEXTURE9:     return LoadIDirect3DVolumeTexture9Data(in_data);
            case DATA_TYPE.DATA_IDIRECT3DSURFACE9:           return LoadIDirect3DSurface9Data(in_data);
            case DATA_TYPE.DATA_IDIRECT3DVOLUME9:            return LoadIDirect3DVolume9Data(in_data);
            case DATA_TYPE.DATA_IDIRECT3DVERTEXBUFFER9:      return LoadIDirect3DVertexBuffer9Data(in_data);
            case DATA_TYPE.DATA_IDIRECT3DINDEXBUFFER9:       return LoadIDirect3DIndexBuffer9Data(in_data);
            case DATA_TYPE.DATA_IDIRECT3DVERTEXDECLARATION9: return LoadIDirect3DVertexDeclaration9Data(in_data);
            case DATA_TYPE.DATA_ID3DXEFFECT:                 return LoadID3DXEffectData(in_data);
            case DATA_TYPE.DATA_IDIRECT3DVERTEXSHADER9:      return LoadIDirect3DVertexShader9Data(in_data);
            case DATA_TYPE.DATA_IDIRECT3DPIXELSHADER9:       return LoadIDirect3DPixelShader9Data(in_data);
            case DATA_TYPE.DATA_SHADERDEF:                   return LoadShaderDefinesData(in_data);
            case DATA_TYPE.DATA_LIGHTS:                      return LoadLightData(in_data);
            case DATA_TYPE.DATA_CLIPPLANES:                  return LoadClipPlaneData(in_data);
            case DATA_TYPE.DATA_PALETTES:                    return LoadPaletteData(in_data);
            case DATA_TYPE.DATA_TRANSFORMS:                  return LoadTransformData(in_data);
            case DATA_TYPE.DATA_REGISTERS:                   return LoadRegisterData(in_data);
            case DATA_TYPE.DATA_REGISTERCHUNK:               return LoadRegisterChunkData(in_data);
        }
        // Any subtype without a case here falls through to null instead of throwing, including a
        // value outside the enum's named members.
        return null;
    }

    /// <summary>
    /// Picks the encoder by the subtype, not by the object's type: an object of another record
    /// throws InvalidCastException. A subtype with no encoder gives null.
    /// </summary>
    public static byte[] EncodeData(DATA_TYPE in_SubType, Data in_pObject)
    {
        switch (in_SubType)
        {
            // Each case casts before encoding, so the concrete class decides which fields get
            // written. The six blob classes are each cast to their own type here but are then
            // written by the same EncodeBlobData.
            case DATA_TYPE.DATA_GENDATA:                     return EncodeGenData((GenData)in_pObject);
            case DATA_TYPE.DATA_GENDATA_DIFF:                return EncodeGenDataDiff((GenDataDiff)in_pObject);
            case DATA_TYPE.DATA_CAPTSYSINFO:                 return EncodeGenCaptSysInfo((GenCaptSysInfo)in_pObject);
            case DATA_TYPE.DATA_PRIMUP:                      return EncodePrimUpData((PrimUpData)in_pObject);
            case DATA_TYPE.DATA_IDIRECT3DTEXTURE9:           return EncodeIDirect3DTexture9Data((IDirect3DTexture9Data)in_pObject);
            case DATA_TYPE.DATA_IDIRECT3DCUBETEXTURE9:       return EncodeIDirect3DCubeTexture9Data((IDirect3DCubeTexture9Data)in_pObject);
            case DATA_TYPE.DATA_IDIRECT3DVOLUMETEXTURE9:     return EncodeIDirect3DVolumeTexture9Data((IDirect3DVolumeTexture9Data)in_pObject);
            case DATA_TYPE.DATA_IDIRECT3DSURFACE9:           return EncodeIDirect3DSurface9Data((IDirect3DSurface9Data)in_pObject);
            case DATA_TYPE.DATA_IDIRECT3DVOLUME9:            return EncodeIDirect3DVolume9Data((IDirect3DVolume9Data)in_pObject);
            case DATA_TYPE.DATA_IDIRECT3DVERTEXBUFFER9:      return EncodeIDirect3DVertexBuffer9Data((IDirect3DVertexBuffer9Data)in_pObject);
            case DATA_TYPE.DATA_IDIRECT3DINDEXBUFFER9:       return EncodeIDirect3DIndexBuffer9Data((IDirect3DIndexBuffer9Data)in_pObject);
            case DATA_TYPE.DATA_IDIRECT3DVERTEXDECLARATION9: return EncodeIDirect3DVertexDeclaration9Data((IDirect3DVertexDeclaration9Data)in_pObject);
            case DATA_TYPE.DATA_ID3DXEFFECT:                 return EncodeID3DXEffectData((ID3DXEffectData)in_pObject);
            case DATA_TYPE.DATA_IDIRECT3DVERTEXSHADER9:      return EncodeIDirect3DVertexShader9Data((IDirect3DVertexShader9Data)in_pObject);
            case DATA_TYPE.DATA_IDIRECT3DPIXELSHADER9:       return EncodeIDirect3DPixelShader9Data((IDirect3DPixelShader9Data)in_pObject);
            case DATA_TYPE.DATA_SHADERDEF:                   return EncodeShaderDefinesData((ShaderDefinesData)in_pObject);
            case DATA_TYPE.DATA_LIGHTS:                      return EncodeLightData((LightData)in_pObject);
            case DATA_TYPE.DATA_CLIPPLANES:                  return EncodeClipPlaneData((ClipPlaneData)in_pObject);
            case DATA_TYPE.DATA_PALETTES:                    return EncodePaletteData((PaletteData)in_pObject);
            case DATA_TYPE.DATA_TRANSFORMS:                  return EncodeTransformData((TransformData)in_pObject);
            case DATA_TYPE.DATA_REGISTERS:                   return EncodeRegisterData((RegisterData)in_pObject);
            case DATA_TYPE.DATA_REGISTERCHUNK:               return EncodeRegisterChunkData((RegisterChunkData)in_pObject);
        }
        // Null, not an empty array, marks a subtype that has no encoder.
        return null;
    }

    /// <summary>
    /// Twelve resource subtypes are handled. Six of them (texture, cube texture, volume texture,
    /// vertex buffer, vertex declaration and effect) share LoadDataRsc and carry only a data id.
    /// The surface, volume, index buffer and shader subtypes read more fields of their own.
    /// </summary>
    public static Resource LoadResource(RESINFO_TYPE in_SubType, byte[] in_data)
    {
        switch (in_SubType)
        {
            case RESINFO_TYPE.RESINFO_IDIRECT3DSURFACE9:           return LoadIDirect3DSurface9Rsc(in_data);
            // The Ex surface has its own loader because its layout differs: it starts with DataID,
            // while the plain surface record puts ParentID first.
            case RESINFO_TYPE.RESINFO_IDIRECT3DSURFACE9EX:         return LoadIDirect3DSurface9ExRsc(in_data);
            case RESINFO_TYPE.RESINFO_IDIRECT3DTEXTURE9:           return LoadIDirect3DTexture9Rsc(in_data);
            case RESINFO_TYPE.RESINFO_IDIRECT3DCUBETEXTURE9:       return LoadIDirect3DCubeTexture9Rsc(in_data);
            case RESINFO_TYPE.RESINFO_IDIRECT3DVOLUMETEXTURE9:     return LoadIDirect3DVolumeTexture9Rsc(in_data);
            case RESINFO_TYPE.RESINFO_IDIRECT3DVOLUME9:            return LoadIDirect3DVolume9Rsc(in_data);
            case RESINFO_TYPE.RESINFO_IDIRECT3DVERTEXBUFFER9:      return LoadIDirect3DVertexBuffer9Rsc(in_data);
            case RESINFO_TYPE.RESINFO_IDIRECT3DINDEXBUFFER9:       return LoadIDirect3DIndexBuffer9Rsc(in_data);
            case RESINFO_TYPE.RESINFO_IDIRECT3DVERTEXDECLARATION9: return LoadIDirect3DVertexDeclaration9Rsc(in_data);
            case RESINFO_TYPE.RESINFO_ID3DXEFFECT:                 return LoadID3DXEffectRsc(in_data);
            case RESINFO_TYPE.RESINFO_IDIRECT3DVERTEXSHADER9:      return LoadIDirect3DVertexShader9Rsc(in_data);
            case RESINFO_TYPE.RESINFO_IDIRECT3DPIXELSHADER9:       return LoadIDirect3DPixelShader9Rsc(in_data);
        }
        // Unlisted resource subtypes give null, the same rule as in LoadData.
        return null;
    }

    /// <summary>
    /// The cast follows the subtype, as in EncodeData. An object of another resource class
    /// therefore throws InvalidCastException, and a subtype with no case gives null.
    /// </summary>
    public static byte[] EncodeResource(RESINFO_TYPE in_SubType, Resource in_pObject)
    {
        switch (in_SubType)
        {
            case RESINFO_TYPE.RESINFO_IDIRECT3DSURFACE9:           return EncodeIDirect3DSurface9Rsc((IDirect3DSurface9Rsc)in_pObject);
            case RESINFO_TYPE.RESINFO_IDIRECT3DSURFACE9EX:         return EncodeIDirect3DSurface9ExRsc((IDirect3DSurface9ExRsc)in_pObject);
            case RESINFO_TYPE.RESINFO_IDIRECT3DTEXTURE9:           return EncodeIDirect3DTexture9Rsc((IDirect3DTexture9Rsc)in_pObject);
            case RESINFO_TYPE.RESINFO_IDIRECT3DCUBETEXTURE9:       return EncodeIDirect3DCubeTexture9Rsc((IDirect3DCubeTexture9Rsc)in_pObject);
            case RESINFO_TYPE.RESINFO_IDIRECT3DVOLUMETEXTURE9:     return EncodeIDirect3DVolumeTexture9Rsc((IDirect3DVolumeTexture9Rsc)in_pObject);
            case RESINFO_TYPE.RESINFO_IDIRECT3DVOLUME9:            return EncodeIDirect3DVolume9Rsc((IDirect3DVolume9Rsc)in_pObject);
            case RESINFO_TYPE.RESINFO_IDIRECT3DVERTEXBUFFER9:      return EncodeIDirect3DVertexBuffer9Rsc((IDirect3DVertexBuffer9Rsc)in_pObject);
            case RESINFO_TYPE.RESINFO_IDIRECT3DINDEXBUFFER9:       return EncodeIDirect3DIndexBuffer9Rsc((IDirect3DIndexBuffer9Rsc)in_pObject);
            case RESINFO_TYPE.RESINFO_IDIRECT3DVERTEXDECLARATION9: return EncodeIDirect3DVertexDeclaration9Rsc((IDirect3DVertexDeclaration9Rsc)in_pObject);
            case RESINFO_TYPE.RESINFO_ID3DXEFFECT:                 return EncodeID3DXEffectRsc((ID3DXEffectRsc)in_pObject);
            case RESINFO_TYPE.RESINFO_IDIRECT3DVERTEXSHADER9:      return EncodeIDirect3DVertexShader9Rsc((IDirect3DVertexShader9Rsc)in_pObject);
            case RESINFO_TYPE.RESINFO_IDIRECT3DPIXELSHADER9:       return EncodeIDirect3DPixelShader9Rsc((IDirect3DPixelShader9Rsc)in_pObject);
        }
        return null;
    }

    /// <summary>
    /// Picks the call record by its API type; a call type with no record gives null. The base and Ex
    /// forms of a call share one layout, and calls whose arguments nothing reads hold only the ids.
    /// </summary>
    public static ApiLog LoadApiLog(API_TYPE in_SubType, byte[] in_data)
    {
        switch (in_SubType)
        {
            // The generic argument picks the class that is created, and the loader picks the
            // layout that follows the head. For example, CLEAR and CLEAR_EX both use LoadClear's
            // layout but produce objects of different classes.
            case API_TYPE.API_IGPA_CLEAR:                                return LoadClear<IDIRECT3DDEVICE9_CLEAR>(in_data);
            case API_TYPE.API_IGPA_CLEAR_EX:                             return LoadClear<IDIRECT3DDEVICE9EX_CLEAR>(in_data);
            // Calls loaded through LoadApi keep only the head ids. Any argument bytes after the
            // ids in the payload are left unread.
            case API_TYPE.API_IGPA_COLORFILL:                            return LoadApi<IDIRECT3DDEVICE9_COLORFILL>(in_data);
            case API_TYPE.API_IGPA_COMPOSERECTS_EX:                      return LoadApi<IDIRECT3DDEVICE9EX_COMPOSERECTS>(in_data);
            case API_TYPE.API_IGPA_DRAWINDPRIM:                          return LoadDrawIndexedPrimitive<IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVE>(in_data);
            case API_TYPE.API_IGPA_DRAWINDPRIM_EX:                       return LoadDrawIndexedPrimitive<IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVE>(in_data);
            case API_TYPE.API_IGPA_DRAWINDPRIMUP:                        return LoadDrawIndexedPrimitiveUP<IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVEUP>(in_data);
            case API_TYPE.API_IGPA_DRAWINDPRIMUP_EX:                     return LoadDrawIndexedPrimitiveUP<IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVEUP>(in_data);
            case API_TYPE.API_IGPA_DRAWPRIM:                             return LoadDrawPrimitive<IDIRECT3DDEVICE9_DRAWPRIMITIVE>(in_data);
            case API_TYPE.API_IGPA_DRAWPRIM_EX:                          return LoadDrawPrimitive<IDIRECT3DDEVICE9EX_DRAWPRIMITIVE>(in_data);
            case API_TYPE.API_IGPA_DRAWPRIMUP:                           return LoadDrawPrimitiveUP<IDIRECT3DDEVICE9_DRAWPRIMITIVEUP>(in_data);
            case API_TYPE.API_IGPA_DRAWPRIMUP_EX:                        return LoadDrawPrimitiveUP<IDIRECT3DDEVICE9EX_DRAWPRIMITIVEUP>(in_data);
            // Index buffer and vertex buffer locks share LoadLock's layout and differ only in the
            // class that is created.
            case API_TYPE.API_IGPA_IBLOCK:                               return LoadLock<IDIRECT3DINDEXBUFFER9_LOCK>(in_data);
            case API_TYPE.API_IGPA_VBLOCK:                               return LoadLock<IDIRECT3DVERTEXBUFFER9_LOCK>(in_data);
            case API_TYPE.API_IGPA_STRETCHRECT:                          return LoadStretchRect<IDIRECT3DDEVICE9_STRETCHRECT>(in_data);
            case API_TYPE.API_IGPA_STRETCHRECT_EX:                       return LoadStretchRect<IDIRECT3DDEVICE9EX_STRETCHRECT>(in_data);
            case API_TYPE.API_IGPA_UPDATESURFACE:                        return LoadUpdateSurface<IDIRECT3DDEVICE9_UPDATESURFACE>(in_data);
            case API_TYPE.API_IGPA_UPDATESURFACE_EX:                     return LoadUpdateSurface<IDIRECT3DDEVICE9EX_UPDATESURFACE>(in_data);
            // Only set-marker and begin-region read a colour and a name. End-region, further down,
            // is loaded head-only through LoadApi.
            case API_TYPE.API_IGPA_GT_SETMARKER:                         return LoadMarker<IGPA_GT_SETMARKER>(in_data);
            case API_TYPE.API_IGPA_GT_BEGINREGION:                       return LoadMarker<IGPA_GT_BEGINREGION>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_COLORFILL:              return LoadApi<IDIRECT3DDEVICE9EX_COLORFILL>(in_data);
            case API_TYPE.API_IGPA_BEGINSCENE:                           return LoadApi<IDIRECT3DDEVICE9_BEGINSCENE>(in_data);
            case API_TYPE.API_IGPA_BEGINSCENE_EX:                        return LoadApi<IDIRECT3DDEVICE9EX_BEGINSCENE>(in_data);
            case API_TYPE.API_IGPA_CUBETEXLOCKRECT:                      return LoadApi<IDIRECT3DCUBETEXTURE9_LOCKRECT>(in_data);
            case API_TYPE.API_IGPA_DRAWRECTPATCH:                        return LoadApi<IDIRECT3DDEVICE9_DRAWRECTPATCH>(in_data);
            case API_TYPE.API_IGPA_DRAWRECTPATCH_EX:                     return LoadApi<IDIRECT3DDEVICE9EX_DRAWRECTPATCH>(in_data);
            case API_TYPE.API_IGPA_DRAWTRIPATCH:                         return LoadApi<IDIRECT3DDEVICE9_DRAWTRIPATCH>(in_data);
            case API_TYPE.API_IGPA_DRAWTRIPATCH_EX:                      return LoadApi<IDIRECT3DDEVICE9EX_DRAWTRIPATCH>(in_data);
            case API_TYPE.API_IGPA_PROCESSVERTICES:                      return LoadApi<IDIRECT3DDEVICE9_PROCESSVERTICES>(in_data);
            case API_TYPE.API_IGPA_PROCESSVERTICES_EX:                   return LoadApi<IDIRECT3DDEVICE9EX_PROCESSVERTICES>(in_data);
            case API_TYPE.API_IGPA_SURFLOCKRECT:                         return LoadApi<IDIRECT3DSURFACE9_LOCKRECT>(in_data);
            case API_TYPE.API_IGPA_TEXLOCKRECT:                          return LoadApi<IDIRECT3DTEXTURE9_LOCKRECT>(in_data);
            case API_TYPE.API_IGPA_UPDATETEXTURE:                        return LoadApi<IDIRECT3DDEVICE9_UPDATETEXTURE>(in_data);
            case API_TYPE.API_IGPA_UPDATETEXTURE_EX:                     return LoadApi<IDIRECT3DDEVICE9EX_UPDATETEXTURE>(in_data);
            case API_TYPE.API_IGPA_VOLLOCKBOX:                           return LoadApi<IDIRECT3DVOLUME9_LOCKBOX>(in_data);
            case API_TYPE.API_IGPA_VOLTEXLOCKBOX:                        return LoadApi<IDIRECT3DVOLUMETEXTURE9_LOCKBOX>(in_data);
            case API_TYPE.API_IGPA_GT_ENDREGION:                         return LoadApi<IGPA_GT_ENDREGION>(in_data);
            case API_TYPE.API_EXPORT_D3DPERF_SETMARKER:                  return LoadApi<EXPORT_D3DPERF_SETMARKER>(in_data);
            case API_TYPE.API_EXPORT_D3DPERF_BEGINEVENT:                 return LoadApi<EXPORT_D3DPERF_BEGINEVENT>(in_data);
            case API_TYPE.API_EXPORT_D3DPERF_ENDEVENT:                   return LoadApi<EXPORT_D3DPERF_ENDEVENT>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9_PRESENT:                  return LoadApi<IDIRECT3DDEVICE9_PRESENT>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9_RESET:                    return LoadApi<IDIRECT3DDEVICE9_RESET>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9_SETSTREAMSOURCEFREQ:      return LoadApi<IDIRECT3DDEVICE9_SETSTREAMSOURCEFREQ>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_PRESENT:                return LoadApi<IDIRECT3DDEVICE9EX_PRESENT>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_PRESENTEX:              return LoadApi<IDIRECT3DDEVICE9EX_PRESENTEX>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_RESET:                  return LoadApi<IDIRECT3DDEVICE9EX_RESET>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_RESETEX:                return LoadApi<IDIRECT3DDEVICE9EX_RESETEX>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_SETSTREAMSOURCEFREQ:    return LoadApi<IDIRECT3DDEVICE9EX_SETSTREAMSOURCEFREQ>(in_data);
            // The device and swap chain back-buffer calls, plain and Ex, all read through
            // LoadGetBackBuffer.
            case API_TYPE.API_IDIRECT3DDEVICE9_GETBACKBUFFER:            return LoadGetBackBuffer<IDIRECT3DDEVICE9_GETBACKBUFFER>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9_SETDEPTHSTENCILSURFACE:   return LoadSetDepthStencilSurface<IDIRECT3DDEVICE9_SETDEPTHSTENCILSURFACE>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9_SETRENDERTARGET:          return LoadSetRenderTarget<IDIRECT3DDEVICE9_SETRENDERTARGET>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_GETBACKBUFFER:          return LoadGetBackBuffer<IDIRECT3DDEVICE9EX_GETBACKBUFFER>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_SETDEPTHSTENCILSURFACE: return LoadSetDepthStencilSurface<IDIRECT3DDEVICE9EX_SETDEPTHSTENCILSURFACE>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_SETRENDERTARGET:        return LoadSetRenderTarget<IDIRECT3DDEVICE9EX_SETRENDERTARGET>(in_data);
            case API_TYPE.API_IDIRECT3DSWAPCHAIN9_GETBACKBUFFER:         return LoadGetBackBuffer<IDIRECT3DSWAPCHAIN9_GETBACKBUFFER>(in_data);
            case API_TYPE.API_IDIRECT3DSWAPCHAIN9EX_GETBACKBUFFER:       return LoadGetBackBuffer<IDIRECT3DSWAPCHAIN9EX_GETBACKBUFFER>(in_data);
            // The get and set state loaders come in pairs. After the same type or state field,
            // each get loader reads a pValue where its set twin reads a Value.
            case API_TYPE.API_IDIRECT3DDEVICE9_GETRENDERSTATE:           return LoadGetRenderState<IDIRECT3DDEVICE9_GETRENDERSTATE>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9_GETSAMPLERSTATE:          return LoadGetSamplerState<IDIRECT3DDEVICE9_GETSAMPLERSTATE>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9_GETTEXTURESTAGESTATE:     return LoadGetTextureStageState<IDIRECT3DDEVICE9_GETTEXTURESTAGESTATE>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9_SETRENDERSTATE:           return LoadSetRenderState<IDIRECT3DDEVICE9_SETRENDERSTATE>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9_SETSAMPLERSTATE:          return LoadSetSamplerState<IDIRECT3DDEVICE9_SETSAMPLERSTATE>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9_SETTEXTURESTAGESTATE:     return LoadSetTextureStageState<IDIRECT3DDEVICE9_SETTEXTURESTAGESTATE>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_GETRENDERSTATE:         return LoadGetRenderState<IDIRECT3DDEVICE9EX_GETRENDERSTATE>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_GETSAMPLERSTATE:        return LoadGetSamplerState<IDIRECT3DDEVICE9EX_GETSAMPLERSTATE>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_GETTEXTURESTAGESTATE:   return LoadGetTextureStageState<IDIRECT3DDEVICE9EX_GETTEXTURESTAGESTATE>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_SETRENDERSTATE:         return LoadSetRenderState<IDIRECT3DDEVICE9EX_SETRENDERSTATE>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_SETSAMPLERSTATE:        return LoadSetSamplerState<IDIRECT3DDEVICE9EX_SETSAMPLERSTATE>(in_data);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_SETTEXTURESTAGESTATE:   return LoadSetTextureStageState<IDIRECT3DDEVICE9EX_SETTEXTURESTAGESTATE>(in_data);
        }
        // Unlisted call types give null, as in the other dispatchers.
        return null;
    }

    /// <summary>
    /// The encoders take the shared log class, so a base call and its Ex form pass through one
    /// encoder. The cast only checks that the object derives from that class; a mismatch throws
    /// InvalidCastException.
    /// </summary>
    public static byte[] EncodeApiLog(API_TYPE in_SubType, ApiLog in_pObject)
    {
        switch (in_SubType)
        {
            case API_TYPE.API_IGPA_CLEAR:                                return EncodeClear((ClearLog)in_pObject);
            case API_TYPE.API_IGPA_CLEAR_EX:                             return EncodeClear((ClearLog)in_pObject);
            // EncodeApi writes only the head ids. Anything else an object of these classes carries
            // is not written.
            case API_TYPE.API_IGPA_COLORFILL:                            return EncodeApi(in_pObject);
            case API_TYPE.API_IGPA_COMPOSERECTS_EX:                      return EncodeApi(in_pObject);
            case API_TYPE.API_IGPA_DRAWINDPRIM:                          return EncodeDrawIndexedPrimitive((DrawIndexedPrimitiveLog)in_pObject);
            case API_TYPE.API_IGPA_DRAWINDPRIM_EX:                       return EncodeDrawIndexedPrimitive((DrawIndexedPrimitiveLog)in_pObject);
            case API_TYPE.API_IGPA_DRAWINDPRIMUP:                        return EncodeDrawIndexedPrimitiveUP((DrawIndexedPrimitiveUPLog)in_pObject);
            case API_TYPE.API_IGPA_DRAWINDPRIMUP_EX:                     return EncodeDrawIndexedPrimitiveUP((DrawIndexedPrimitiveUPLog)in_pObject);
            case API_TYPE.API_IGPA_DRAWPRIM:                             return EncodeDrawPrimitive((DrawPrimitiveLog)in_pObject);
            case API_TYPE.API_IGPA_DRAWPRIM_EX:                          return EncodeDrawPrimitive((DrawPrimitiveLog)in_pObject);
            case API_TYPE.API_IGPA_DRAWPRIMUP:                           return EncodeDrawPrimitiveUP((DrawPrimitiveUPLog)in_pObject);
            case API_TYPE.API_IGPA_DRAWPRIMUP_EX:                        return EncodeDrawPrimitiveUP((DrawPrimitiveUPLog)in_pObject);
            case API_TYPE.API_IGPA_IBLOCK:                               return EncodeLock((LockLog)in_pObject);
            case API_TYPE.API_IGPA_VBLOCK:                               return EncodeLock((LockLog)in_pObject);
            case API_TYPE.API_IGPA_STRETCHRECT:                          return EncodeStretchRect((StretchRectLog)in_pObject);
            case API_TYPE.API_IGPA_STRETCHRECT_EX:                       return EncodeStretchRect((StretchRectLog)in_pObject);
            case API_TYPE.API_IGPA_UPDATESURFACE:                        return EncodeUpdateSurface((UpdateSurfaceLog)in_pObject);
            case API_TYPE.API_IGPA_UPDATESURFACE_EX:                     return EncodeUpdateSurface((UpdateSurfaceLog)in_pObject);
            // Markers are written through EncodeMarker, which adds the colour and then a
            // length-prefixed UTF-16 name with its terminator after the head.
            case API_TYPE.API_IGPA_GT_SETMARKER:                         return EncodeMarker((MarkerLog)in_pObject);
            case API_TYPE.API_IGPA_GT_BEGINREGION:                       return EncodeMarker((MarkerLog)in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_COLORFILL:              return EncodeApi(in_pObject);
            case API_TYPE.API_IGPA_BEGINSCENE:                           return EncodeApi(in_pObject);
            case API_TYPE.API_IGPA_BEGINSCENE_EX:                        return EncodeApi(in_pObject);
            case API_TYPE.API_IGPA_CUBETEXLOCKRECT:                      return EncodeApi(in_pObject);
            case API_TYPE.API_IGPA_DRAWRECTPATCH:                        return EncodeApi(in_pObject);
            case API_TYPE.API_IGPA_DRAWRECTPATCH_EX:                     return EncodeApi(in_pObject);
            case API_TYPE.API_IGPA_DRAWTRIPATCH:                         return EncodeApi(in_pObject);
            case API_TYPE.API_IGPA_DRAWTRIPATCH_EX:                      return EncodeApi(in_pObject);
            case API_TYPE.API_IGPA_PROCESSVERTICES:                      return EncodeApi(in_pObject);
            case API_TYPE.API_IGPA_PROCESSVERTICES_EX:                   return EncodeApi(in_pObject);
            case API_TYPE.API_IGPA_SURFLOCKRECT:                         return EncodeApi(in_pObject);
            case API_TYPE.API_IGPA_TEXLOCKRECT:                          return EncodeApi(in_pObject);
            case API_TYPE.API_IGPA_UPDATETEXTURE:                        return EncodeApi(in_pObject);
            case API_TYPE.API_IGPA_UPDATETEXTURE_EX:                     return EncodeApi(in_pObject);
            case API_TYPE.API_IGPA_VOLLOCKBOX:                           return EncodeApi(in_pObject);
            case API_TYPE.API_IGPA_VOLTEXLOCKBOX:                        return EncodeApi(in_pObject);
            case API_TYPE.API_IGPA_GT_ENDREGION:                         return EncodeApi(in_pObject);
            case API_TYPE.API_EXPORT_D3DPERF_SETMARKER:                  return EncodeApi(in_pObject);
            case API_TYPE.API_EXPORT_D3DPERF_BEGINEVENT:                 return EncodeApi(in_pObject);
            case API_TYPE.API_EXPORT_D3DPERF_ENDEVENT:                   return EncodeApi(in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9_PRESENT:                  return EncodeApi(in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9_RESET:                    return EncodeApi(in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9_SETSTREAMSOURCEFREQ:      return EncodeApi(in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_PRESENT:                return EncodeApi(in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_PRESENTEX:              return EncodeApi(in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_RESET:                  return EncodeApi(in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_RESETEX:                return EncodeApi(in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_SETSTREAMSOURCEFREQ:    return EncodeApi(in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9_GETBACKBUFFER:            return EncodeGetBackBuffer((GetBackBufferLog)in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9_SETDEPTHSTENCILSURFACE:   return EncodeSetDepthStencilSurface((SetDepthStencilSurfaceLog)in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9_SETRENDERTARGET:          return EncodeSetRenderTarget((SetRenderTargetLog)in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_GETBACKBUFFER:          return EncodeGetBackBuffer((GetBackBufferLog)in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_SETDEPTHSTENCILSURFACE: return EncodeSetDepthStencilSurface((SetDepthStencilSurfaceLog)in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_SETRENDERTARGET:        return EncodeSetRenderTarget((SetRenderTargetLog)in_pObject);
            case API_TYPE.API_IDIRECT3DSWAPCHAIN9_GETBACKBUFFER:         return EncodeGetBackBuffer((GetBackBufferLog)in_pObject);
            case API_TYPE.API_IDIRECT3DSWAPCHAIN9EX_GETBACKBUFFER:       return EncodeGetBackBuffer((GetBackBufferLog)in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9_GETRENDERSTATE:           return EncodeGetRenderState((GetRenderStateLog)in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9_GETSAMPLERSTATE:          return EncodeGetSamplerState((GetSamplerStateLog)in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9_GETTEXTURESTAGESTATE:     return EncodeGetTextureStageState((GetTextureStageStateLog)in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9_SETRENDERSTATE:           return EncodeSetRenderState((SetRenderStateLog)in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9_SETSAMPLERSTATE:          return EncodeSetSamplerState((SetSamplerStateLog)in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9_SETTEXTURESTAGESTATE:     return EncodeSetTextureStageState((SetTextureStageStateLog)in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_GETRENDERSTATE:         return EncodeGetRenderState((GetRenderStateLog)in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_GETSAMPLERSTATE:        return EncodeGetSamplerState((GetSamplerStateLog)in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_GETTEXTURESTAGESTATE:   return EncodeGetTextureStageState((GetTextureStageStateLog)in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_SETRENDERSTATE:         return EncodeSetRenderState((SetRenderStateLog)in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_SETSAMPLERSTATE:        return EncodeSetSamplerState((SetSamplerStateLog)in_pObject);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_SETTEXTURESTAGESTATE:   return EncodeSetTextureStageState((SetTextureStageStateLog)in_pObject);
        }
        return null;
    }

    /// <summary>
    /// Only the DX9 state block subtype is handled; any other subtype gives null.
    /// </summary>
    public static StateBlock LoadStateBlock(STATEBLOCK_TYPE in_SubType, byte[] in_data)
    {
        switch (in_SubType)
        {
            case STATEBLOCK_TYPE.STATEBLOCK_DX9: return LoadStateBlockD3D9(in_data);
        }
        return null;
    }

    /// <summary>
    /// The object is cast to StateBlockD3D9 for the DX9 subtype, so any other StateBlock class
    /// throws InvalidCastException.
    /// </summary>
    public static byte[] EncodeStateBlock(STATEBLOCK_TYPE in_SubType, StateBlock in_pObject)
    {
        switch (in_SubType)
        {
            case STATEBLOCK_TYPE.STATEBLOCK_DX9: return EncodeStateBlockD3D9((StateBlockD3D9)in_pObject);
        }
        return null;
    }
    #endregion

    #region HELPERS
    static BinaryReader Reader(byte[] in_Data)
    {
        // The stream covers the whole array from index 0. A null array throws at the Length
        // access. Reading a fixed-size value past the end throws EndOfStreamException.
        return new BinaryReader(new MemoryStream(in_Data, 0, in_Data.Length));
    }

    /// <summary>
    /// A writer over a fixed buffer of the object's EncodeSize.
    /// </summary>
    static BinaryWriter Writer(PayloadObject in_pObject, out byte[] result)
    {
        // A MemoryStream over a supplied array cannot grow. Writing more than EncodeSize bytes
        // throws NotSupportedException, and writing fewer leaves trailing zero bytes in result.
        // Each record's EncodeSize therefore has to cover every byte its encoder writes.
        result = new byte[in_pObject.EncodeSize];
        return new BinaryWriter(new MemoryStream(result, 0, result.Length));
    }

    static UInt32 CountedSize(UInt32[] val)
    {
        // This is the size EncodeCounted produces: a 4-byte count plus 4 bytes per value. For
        // example, 3 values give 4 + 3 × 4 = 16 bytes, and an empty array gives 4.
        return 4 + (UInt32)val.Length * 4;
    }

    static UInt32[] LoadCounted(BinaryReader rdr)
    {
        // The layout is a UInt32 count followed by that many UInt32 values.
        UInt32 count = rdr.ReadUInt32();
        // The array is allocated from the count before any value is read. A count of 0 gives an
        // empty array, and the cursor then moves only past the count.
        UInt32[] val = new UInt32[count];
        LoadArray(ref val, count, rdr);
        return val;
    }

    static void EncodeCounted(BinaryWriter wrw, UInt32[] val)
    {
        // The array's current length is written as the count, so the count and the values agree. A
        // null array throws at Length.
        wrw.Write((UInt32)val.Length);
        EncodeArray(wrw, val, (UInt32)val.Length);
    }

    static byte[] LoadBytes(UInt32 size, BinaryReader rdr)
    {
        // Exactly size bytes are allocated and LoadArray fills them; a size of 0 gives an empty
        // array.
        byte[] val = new byte[size];
        LoadArray(ref val, size, rdr);
        return val;
    }

    static UInt32[] LoadUInts(UInt32 size, BinaryReader rdr)
    {
        // Works like LoadBytes but for UInt32 values. Unlike LoadCounted, it reads no count; the
        // count comes from a field the caller has already read.
        UInt32[] val = new UInt32[size];
        LoadArray(ref val, size, rdr);
        return val;
    }
    #endregion

    #region STRUCTURES
    public static D3DCOLORVALUE LoadD3DCOLORVALUE(BinaryReader rdr)
    {
        // The components are read r, g, b, a. EncodeD3DCOLORVALUE writes the same order, and the
        // light and material readers embed this sequence several times.
        D3DCOLORVALUE obj = new D3DCOLORVALUE();
        Load(ref obj.r, rdr);
        Load(ref obj.g, rdr);
        Load(ref obj.b, rdr);
        Load(ref obj.a, rdr);
        return obj;
    }

    public static void EncodeD3DCOLORVALUE(BinaryWriter wrw, D3DCOLORVALUE in_pObject)
    {
        // The order must stay r, g, b, a to match LoadD3DCOLORVALUE.
        wrw.Write(in_pObject.r);
        wrw.Write(in_pObject.g);
        wrw.Write(in_pObject.b);
        wrw.Write(in_pObject.a);
    }

    public static D3DVECTOR LoadD3DVECTOR(BinaryReader rdr)
    {
        // Reads x, y, z in order. Position and Direction in a light both use this layout.
        D3DVECTOR obj = new D3DVECTOR();
        Load(ref obj.x, rdr);
        Load(ref obj.y, rdr);
        Load(ref obj.z, rdr);
        return obj;
    }

    public static void EncodeD3DVECTOR(BinaryWriter wrw, D3DVECTOR in_pObject)
    {
        wrw.Write(in_pObject.x);
        wrw.Write(in_pObject.y);
        wrw.Write(in_pObject.z);
    }

    public static D3DLIGHT9 LoadD3DLIGHT9(BinaryReader rdr)
    {
        D3DLIGHT9 obj = new D3DLIGHT9();
        // Type is read as UInt32 and cast to the enum with no range check, so an unknown number
        // loads as an unnamed enum value rather than failing.
        obj.Type = (D3DLIGHTTYPE)rdr.ReadUInt32();
        // The colours here are Diffuse, Specular, Ambient, while LoadD3DMATERIAL9 reads Diffuse,
        // Ambient, Specular. Each loader keeps its own order paired with its encoder; using one
        // order for the other swaps two colours.
        obj.Diffuse = LoadD3DCOLORVALUE(rdr);
        obj.Specular = LoadD3DCOLORVALUE(rdr);
        obj.Ambient = LoadD3DCOLORVALUE(rdr);
        obj.Position = LoadD3DVECTOR(rdr);
        obj.Direction = LoadD3DVECTOR(rdr);
        // After the two vectors come seven scalars, Range through Phi, each read by the Load
        // overload for its field's type.
        Load(ref obj.Range, rdr);
        Load(ref obj.Falloff, rdr);
        Load(ref obj.Attenuation0, rdr);
        Load(ref obj.Attenuation1, rdr);
        Load(ref obj.Attenuation2, rdr);
        Load(ref obj.Theta, rdr);
        Load(ref obj.Phi, rdr);
        return obj;
    }

    public static void EncodeD3DLIGHT9(BinaryWriter wrw, D3DLIGHT9 in_pObject)
    {
        // Writes exactly the order LoadD3DLIGHT9 reads, with Type cast back to UInt32 so the enum
        // again takes 4 bytes.
        wrw.Write((UInt32)in_pObject.Type);
        EncodeD3DCOLORVALUE(wrw, in_pObject.Diffuse);
        EncodeD3DCOLORVALUE(wrw, in_pObject.Specular);
        EncodeD3DCOLORVALUE(wrw, in_pObject.Ambient);
        EncodeD3DVECTOR(wrw, in_pObject.Position);
        EncodeD3DVECTOR(wrw, in_pObject.Direction);
        wrw.Write(in_pObject.Range);
        wrw.Write(in_pObject.Falloff);
        wrw.Write(in_pObject.Attenuation0);
        wrw.Write(in_pObject.Attenuation1);
        wrw.Write(in_pObject.Attenuation2);
        wrw.Write(in_pObject.Theta);
        wrw.Write(in_pObject.Phi);
    }

    public static D3DMATERIAL9 LoadD3DMATERIAL9(BinaryReader rdr)
    {
        // Reads four colours and then Power, with Ambient before Specular, unlike the light
        // record.
        D3DMATERIAL9 obj = new D3DMATERIAL9();
        obj.Diffuse = LoadD3DCOLORVALUE(rdr);
        obj.Ambient = LoadD3DCOLORVALUE(rdr);
        obj.Specular = LoadD3DCOLORVALUE(rdr);
        obj.Emissive = LoadD3DCOLORVALUE(rdr);
        Load(ref obj.Power, rdr);
        return obj;
    }

    /// <summary>
    /// Keeps LoadD3DMATERIAL9's order: Diffuse, Ambient, Specular, Emissive, then Power.
    /// </summary>
    public static void EncodeD3DMATERIAL9(BinaryWriter wrw, D3DMATERIAL9 in_pObject)
    {
        EncodeD3DCOLORVALUE(wrw, in_pObject.Diffuse);
        EncodeD3DCOLORVALUE(wrw, in_pObject.Ambient);
        EncodeD3DCOLORVALUE(wrw, in_pObject.Specular);
        EncodeD3DCOLORVALUE(wrw, in_pObject.Emissive);
        wrw.Write(in_pObject.Power);
    }

    public static D3DVIEWPORT9 LoadD3DVIEWPORT9(BinaryReader rdr)
    {
        // Reads X, Y, Width, Height, MinZ, MaxZ. The state block reads this structure only when
        // its flag byte is set.
        D3DVIEWPORT9 obj = new D3DVIEWPORT9();
        Load(ref obj.X, rdr);
        Load(ref obj.Y, rdr);
        Load(ref obj.Width, rdr);
        Load(ref obj.Height, rdr);
        Load(ref obj.MinZ, rdr);
        Load(ref obj.MaxZ, rdr);
        return obj;
    }

    public static void EncodeD3DVIEWPORT9(BinaryWriter wrw, D3DVIEWPORT9 in_pObject)
    {
        wrw.Write(in_pObject.X);
        wrw.Write(in_pObject.Y);
        wrw.Write(in_pObject.Width);
        wrw.Write(in_pObject.Height);
        wrw.Write(in_pObject.MinZ);
        wrw.Write(in_pObject.MaxZ);
    }

    public static RECT LoadRECT(BinaryReader rdr)
    {
        // Reads left, top, right, bottom. The state block also uses this layout for its optional
        // scissor rectangle.
        RECT obj = new RECT();
        Load(ref obj.left, rdr);
        Load(ref obj.top, rdr);
        Load(ref obj.right, rdr);
        Load(ref obj.bottom, rdr);
        return obj;
    }

    public static void EncodeRECT(BinaryWriter wrw, RECT in_pObject)
    {
        wrw.Write(in_pObject.left);
        wrw.Write(in_pObject.top);
        wrw.Write(in_pObject.right);
        wrw.Write(in_pObject.bottom);
    }

    public static D3DSURFACE_DESC LoadD3DSURFACE_DESC(BinaryReader rdr)
    {
        D3DSURFACE_DESC obj = new D3DSURFACE_DESC();
        // Only Format, Width and Height are in the payload. Format is a UInt32 cast to D3DFORMAT
        // without a range check.
        obj.Format = (D3DFORMAT)rdr.ReadUInt32();
        Load(ref obj.Width, rdr);
        Load(ref obj.Height, rdr);
        return obj;
    }

    public static void EncodeD3DSURFACE_DESC(BinaryWriter wrw, D3DSURFACE_DESC in_pObject)
    {
        wrw.Write((UInt32)in_pObject.Format);
        wrw.Write(in_pObject.Width);
        wrw.Write(in_pObject.Height);
    }

    public static D3DVOLUME_DESC LoadD3DVOLUME_DESC(BinaryReader rdr)
    {
        // Same layout as the surface description, with Depth added last.
        D3DVOLUME_DESC obj = new D3DVOLUME_DESC();
        obj.Format = (D3DFORMAT)rdr.ReadUInt32();
        Load(ref obj.Width, rdr);
        Load(ref obj.Height, rdr);
        Load(ref obj.Depth, rdr);
        return obj;
    }

    public static void EncodeD3DVOLUME_DESC(BinaryWriter wrw, D3DVOLUME_DESC in_pObject)
    {
        wrw.Write((UInt32)in_pObject.Format);
        wrw.Write(in_pObject.Width);
        wrw.Write(in_pObject.Height);
        wrw.Write(in_pObject.Depth);
    }

    public static D3DVERTEXELEMENT9 LoadD3DVERTEXELEMENT9(BinaryReader rdr)
    {
        // Six fields in this order, each read by the overload for its field's type, so an
        // element's byte width is the sum of those types' sizes.
        D3DVERTEXELEMENT9 obj = new D3DVERTEXELEMENT9();
        Load(ref obj.Stream, rdr);
        Load(ref obj.Offset, rdr);
        Load(ref obj.Type, rdr);
        Load(ref obj.Method, rdr);
        Load(ref obj.Usage, rdr);
        Load(ref obj.UsageIndex, rdr);
        return obj;
    }

    public static void EncodeD3DVERTEXELEMENT9(BinaryWriter wrw, D3DVERTEXELEMENT9 in_pObject)
    {
        // Write picks its overload from each field's type, just as Load does in
        // LoadD3DVERTEXELEMENT9. Changing a field's type therefore changes the element's width on
        // both sides at once.
        wrw.Write(in_pObject.Stream);
        wrw.Write(in_pObject.Offset);
        wrw.Write(in_pObject.Type);
        wrw.Write(in_pObject.Method);
        wrw.Write(in_pObject.Usage);
        wrw.Write(in_pObject.UsageIndex);
    }
    #endregion

    #region DATA RECORDS
    static T LoadBlobData<T>(byte[] in_Data) where T : BlobData, new()
    {
        // The six blob records share this layout: a DataSize, then DataSize bytes. The new()
        // constraint lets one body create each record class.
        BinaryReader br = Reader(in_Data);
        T newObject = new T();
        // DataSize is kept in the object and also sets how many bytes the next line reads.
        Load(ref newObject.DataSize, br);
        newObject.Data = LoadBytes(newObject.DataSize, br);
        return newObject;
    }

    static byte[] EncodeBlobData(BlobData in_pObject)
    {
        byte[] result;
        BinaryWriter bw = Writer(in_pObject, out result);
        // The count written is DataSize, not Data.Length, and EncodeArray is told to write
        // DataSize entries. DataSize has to agree with Data for the bytes to load back as they
        // were.
        bw.Write(in_pObject.DataSize);
        EncodeArray(bw, in_pObject.Data, in_pObject.DataSize);
        return result;
    }

    /// <summary>
    /// Each wrapper only names the record class. The layout lives in LoadBlobData and
    /// EncodeBlobData, so changing those changes all six records.
    /// </summary>
    public static GenData LoadGenData(byte[] in_Data) { return LoadBlobData<GenData>(in_Data); }
    public static byte[] EncodeGenData(GenData in_pObject) { return EncodeBlobData(in_pObject); }
    public static PrimUpData LoadPrimUpData(byte[] in_Data) { return LoadBlobData<PrimUpData>(in_Data); }
    public static byte[] EncodePrimUpData(PrimUpData in_pObject) { return EncodeBlobData(in_pObject); }
    public static IDirect3DSurface9Data LoadIDirect3DSurface9Data(byte[] in_Data) { return LoadBlobData<IDirect3DSurface9Data>(in_Data); }
    public static byte[] EncodeIDirect3DSurface9Data(IDirect3DSurface9Data in_pObject) { return EncodeBlobData(in_pObject); }
    public static IDirect3DVolume9Data LoadIDirect3DVolume9Data(byte[] in_Data) { return LoadBlobData<IDirect3DVolume9Data>(in_Data); }
    public static byte[] EncodeIDirect3DVolume9Data(IDirect3DVolume9Data in_pObject) { return EncodeBlobData(in_pObject); }
    public static IDirect3DVertexBuffer9Data LoadIDirect3DVertexBuffer9Data(byte[] in_Data) { return LoadBlobData<IDirect3DVertexBuffer9Data>(in_Data); }
    public static byte[] EncodeIDirect3DVertexBuffer9Data(IDirect3DVertexBuffer9Data in_pObject) { return EncodeBlobData(in_pObject); }
    public static IDirect3DIndexBuffer9Data LoadIDirect3DIndexBuffer9Data(byte[] in_Data) { return LoadBlobData<IDirect3DIndexBuffer9Data>(in_Data); }
    public static byte[] EncodeIDirect3DIndexBuffer9Data(IDirect3DIndexBuffer9Data in_pObject) { return EncodeBlobData(in_pObject); }

    public static GenDataDiff LoadGenDataDiff(byte[] in_Data)
    {
        BinaryReader br = Reader(in_Data);
        GenDataDiff newObject = new GenDataDiff();
        // Both sizes come first, then both arrays. With ChunkHeadersSize 8 and DataSize 100, the
        // reader takes the two sizes, then 8 header bytes, then 100 data bytes.
        Load(ref newObject.ChunkHeadersSize, br);
        Load(ref newObject.DataSize, br);
        newObject.ChunkHeadersData = LoadBytes(newObject.ChunkHeadersSize, br);
        newObject.Data = LoadBytes(newObject.DataSize, br);
        return newObject;
    }

    public static byte[] EncodeGenDataDiff(GenDataDiff in_pObject)
    {
        byte[] result;
        BinaryWriter bw = Writer(in_pObject, out result);
        // Must keep the loader's sizes-first order; putting each size next to its array would
        // misplace both arrays on reload.
        bw.Write(in_pObject.ChunkHeadersSize);
        bw.Write(in_pObject.DataSize);
        EncodeArray(bw, in_pObject.ChunkHeadersData, in_pObject.ChunkHeadersSize);
        EncodeArray(bw, in_pObject.Data, in_pObject.DataSize);
        return result;
    }

    public static GenCaptSysInfo LoadGenCaptSysInfo(byte[] in_Data)
    {
        BinaryReader br = Reader(in_Data);
        GenCaptSysInfo newObject = new GenCaptSysInfo();
        // Unlike GenDataDiff, each length sits right before its own bytes: date length, date
        // bytes, info length, info bytes. Both strings stay as raw bytes; nothing here decodes
        // them.
        Load(ref newObject.CaptureDate_str_length, br);
        newObject.Capture_Date = LoadBytes(newObject.CaptureDate_str_length, br);
        Load(ref newObject.Info_str_length, br);
        newObject.Info_string = LoadBytes(newObject.Info_str_length, br);
        return newObject;
    }

    public static byte[] EncodeGenCaptSysInfo(GenCaptSysInfo in_pObject)
    {
        byte[] result;
        BinaryWriter bw = Writer(in_pObject, out result);
        bw.Write(in_pObject.CaptureDate_str_length);
        EncodeArray(bw, in_pObject.Capture_Date, in_pObject.CaptureDate_str_length);
        bw.Write(in_pObject.Info_str_length);
        EncodeArray(bw, in_pObject.Info_string, in_pObject.Info_str_length);
        return result;
    }

    public static IDirect3DTexture9Data LoadIDirect3DTexture9Data(byte[] in_Data)
    {
        IDirect3DTexture9Data newObject = new IDirect3DTexture9Data();
        // The whole payload is one counted list of surface ids, so a single reader created inline
        // is enough.
        newObject.SurfIDs = LoadCounted(Reader(in_Data));
        return newObject;
    }

    public static byte[] EncodeIDirect3DTexture9Data(IDirect3DTexture9Data in_pObject)
    {
        byte[] result;
        // A texture with 3 surface ids writes 4 + 3 × 4 = 16 bytes, the size CountedSize gives. A
        // smaller EncodeSize makes the fixed buffer throw on write.
        EncodeCounted(Writer(in_pObject, out result), in_pObject.SurfIDs);
        return result;
    }

    /// <summary>
    /// The faces' surface lists in the order +X, -X, +Y, -Y, +Z, -Z.
    /// </summary>
    public static IDirect3DCubeTexture9Data LoadIDirect3DCubeTexture9Data(byte[] in_Data)
    {
        BinaryReader br = Reader(in_Data);
        IDirect3DCubeTexture9Data newObject = new IDirect3DCubeTexture9Data();
        // Six counted lists sit back to back, and each count tells where the next list starts. For
        // example, PosX with 2 ids spans 4 + 8 = 12 bytes, so NegX's count is read at byte 12.
        newObject.PosXsurfID = LoadCounted(br);
        newObject.NegXsurfID = LoadCounted(br);
        newObject.PosYsurfID = LoadCounted(br);
        newObject.NegYsurfID = LoadCounted(br);
        newObject.PosZsurfID = LoadCounted(br);
        newObject.NegZsurfID = LoadCounted(br);
        return newObject;
    }

    public static byte[] EncodeIDirect3DCubeTexture9Data(IDirect3DCubeTexture9Data in_pObject)
    {
        byte[] result;
        BinaryWriter bw = Writer(in_pObject, out result);
        // The face order must match LoadIDirect3DCubeTexture9Data exactly, or the faces swap
        // places on reload.
        EncodeCounted(bw, in_pObject.PosXsurfID);
        EncodeCounted(bw, in_pObject.NegXsurfID);
        EncodeCounted(bw, in_pObject.PosYsurfID);
        EncodeCounted(bw, in_pObject.NegYsurfID);
        EncodeCounted(bw, in_pObject.PosZsurfID);
        EncodeCounted(bw, in_pObject.NegZsurfID);
        return result;
    }

    public static IDirect3DVolumeTexture9Data LoadIDirect3DVolumeTexture9Data(byte[] in_Data)
    {
        IDirect3DVolumeTexture9Data newObject = new IDirect3DVolumeTexture9Data();
        // One counted list of volume ids, like the 2D texture record.
        newObject.VolumeIDs = LoadCounted(Reader(in_Data));
        return newObject;
    }

    public static byte[] EncodeIDirect3DVolumeTexture9Data(IDirect3DVolumeTexture9Data in_pObject)
    {
        byte[] result;
        EncodeCounted(Writer(in_pObject, out result), in_pObject.VolumeIDs);
        return result;
    }

    public static IDirect3DVertexDeclaration9Data LoadIDirect3DVertexDeclaration9Data(byte[] in_Data)
    {
        BinaryReader br = Reader(in_Data);
        IDirect3DVertexDeclaration9Data newObject = new IDirect3DVertexDeclaration9Data();
        // The element count is a UInt32 used directly as the array length. The loop then runs to
        // that length, so it reads exactly count elements, and a count of 0 reads none.
        newObject.Data = new D3DVERTEXELEMENT9[br.ReadUInt32()];
        for (int i = 0; i < newObject.Data.Length; ++i)
        {
            newObject.Data[i] = LoadD3DVERTEXELEMENT9(br);
        }
        return newObject;
    }

    public static byte[] EncodeIDirect3DVertexDeclaration9Data(IDirect3DVertexDeclaration9Data in_pObject)
    {
        byte[] result;
        BinaryWriter bw = Writer(in_pObject, out result);
        // The count is Data.Length, so a null Data throws here. The elements follow in array
        // order.
        bw.Write((UInt32)in_pObject.Data.Length);
        foreach (D3DVERTEXELEMENT9 element in in_pObject.Data)
        {
            EncodeD3DVERTEXELEMENT9(bw, element);
        }
        return result;
    }

    static T LoadShader9Data<T>(byte[] in_Data) where T : Shader9Data, new()
    {
        BinaryReader br = Reader(in_Data);
        T newObject = new T();
        // Four sized sections in a fixed order: source code, function name, definition ids, binary
        // code. Each size precedes its section. NumDefs counts UInt32 values, not bytes; for
        // example, NumDefs 3 reads 12 bytes of ids.
        Load(ref newObject.SourceCodeSize, br);
        newObject.SourceCode = LoadBytes(newObject.SourceCodeSize, br);
        Load(ref newObject.ShaderFunctionNameSize, br);
        newObject.ShaderFunctionName = LoadBytes(newObject.ShaderFunctionNameSize, br);
        Load(ref newObject.NumDefs, br);
        newObject.DefIDs = LoadUInts(newObject.NumDefs, br);
        Load(ref newObject.BinaryCodeSize, br);
        newObject.BinaryCode = LoadBytes(newObject.BinaryCodeSize, br);
        return newObject;
    }

    static byte[] EncodeShader9Data(Shader9Data in_pObject)
    {
        byte[] result;
        BinaryWriter bw = Writer(in_pObject, out result);
        // The stored size fields, not the arrays' lengths, are written as counts, so each size has
        // to match its array for the record to load back unchanged.
        bw.Write(in_pObject.SourceCodeSize);
        EncodeArray(bw, in_pObject.SourceCode, in_pObject.SourceCodeSize);
        bw.Write(in_pObject.ShaderFunctionNameSize);
        EncodeArray(bw, in_pObject.ShaderFunctionName, in_pObject.ShaderFunctionNameSize);
        bw.Write(in_pObject.NumDefs);
        EncodeArray(bw, in_pObject.DefIDs, in_pObject.NumDefs);
        bw.Write(in_pObject.BinaryCodeSize);
        EncodeArray(bw, in_pObject.BinaryCode, in_pObject.BinaryCodeSize);
        return result;
    }

    /// <summary>
    /// Vertex and pixel shader data share LoadShader9Data and EncodeShader9Data; only the class
    /// created differs.
    /// </summary>
    public static IDirect3DVertexShader9Data LoadIDirect3DVertexShader9Data(byte[] in_Data) { return LoadShader9Data<IDirect3DVertexShader9Data>(in_Data); }
    public static byte[] EncodeIDirect3DVertexShader9Data(IDirect3DVertexShader9Data in_pObject) { return EncodeShader9Data(in_pObject); }
    public static IDirect3DPixelShader9Data LoadIDirect3DPixelShader9Data(byte[] in_Data) { return LoadShader9Data<IDirect3DPixelShader9Data>(in_Data); }
    public static byte[] EncodeIDirect3DPixelShader9Data(IDirect3DPixelShader9Data in_pObject) { return EncodeShader9Data(in_pObject); }

    public static ID3DXEffectData LoadID3DXEffectData(byte[] in_Data)
    {
        BinaryReader br = Reader(in_Data);
        ID3DXEffectData newObject = new ID3DXEffectData();
        // The shader layout without the function name and binary code: source size, source bytes,
        // NumDefs, then NumDefs UInt32 ids.
        Load(ref newObject.SourceCodeSize, br);
        newObject.SourceCode = LoadBytes(newObject.SourceCodeSize, br);
        Load(ref newObject.NumDefs, br);
        newObject.DefIDs = LoadUInts(newObject.NumDefs, br);
        return newObject;
    }

    public static byte[] EncodeID3DXEffectData(ID3DXEffectData in_pObject)
    {
        byte[] result;
        BinaryWriter bw = Writer(in_pObject, out result);
        // Same order as the loader. The counts written are SourceCodeSize and NumDefs, not the
        // arrays' lengths.
        bw.Write(in_pObject.SourceCodeSize);
        EncodeArray(bw, in_pObject.SourceCode, in_pObject.SourceCodeSize);
        bw.Write(in_pObject.NumDefs);
        EncodeArray(bw, in_pObject.DefIDs, in_pObject.NumDefs);
        return result;
    }

    public static ShaderDefinesData LoadShaderDefinesData(byte[] in_Data)
    {
        BinaryReader br = Reader(in_Data);
        ShaderDefinesData newObject = new ShaderDefinesData();
        // Name and define are raw byte arrays, each after its own size; nothing here decodes them
        // as text.
        Load(ref newObject.NameSize, br);
        newObject.Name = LoadBytes(newObject.NameSize, br);
        Load(ref newObject.DefSize, br);
        newObject.Define = LoadBytes(newObject.DefSize, br);
        return newObject;
    }

    public static byte[] EncodeShaderDefinesData(ShaderDefinesData in_pObject)
    {
        byte[] result;
        BinaryWriter bw = Writer(in_pObject, out result);
        bw.Write(in_pObject.NameSize);
        EncodeArray(bw, in_pObject.Name, in_pObject.NameSize);
        bw.Write(in_pObject.DefSize);
        EncodeArray(bw, in_pObject.Define, in_pObject.DefSize);
        return result;
    }

    public static LightData LoadLightData(byte[] in_Data)
    {
        BinaryReader br = Reader(in_Data);
        LightData newObject = new LightData();
        // The payload stores a light count, not a byte count. The bytes read are NumLights ×
        // LightData.RecordSize, so 3 lights read three records' worth. The lights stay as raw
        // bytes rather than D3DLIGHT9 objects.
        Load(ref newObject.NumLights, br);
        newObject.Data = LoadBytes(newObject.NumLights * LightData.RecordSize, br);
        return newObject;
    }

    public static byte[] EncodeLightData(LightData in_pObject)
    {
        byte[] result;
        BinaryWriter bw = Writer(in_pObject, out result);
        bw.Write(in_pObject.NumLights);
        // The same product is the count passed to EncodeArray, which keeps the written length in
        // step with what the loader reads.
        EncodeArray(bw, in_pObject.Data, in_pObject.NumLights * LightData.RecordSize);
        return result;
    }

    public static ClipPlaneData LoadClipPlaneData(byte[] in_Data)
    {
        BinaryReader br = Reader(in_Data);
        ClipPlaneData newObject = new ClipPlaneData();
        // Same count-times-record layout as the light data, using ClipPlaneData's own RecordSize.
        Load(ref newObject.NumClipPlanes, br);
        newObject.Data = LoadBytes(newObject.NumClipPlanes * ClipPlaneData.RecordSize, br);
        return newObject;
    }

    public static byte[] EncodeClipPlaneData(ClipPlaneData in_pObject)
    {
        byte[] result;
        BinaryWriter bw = Writer(in_pObject, out result);
        bw.Write(in_pObject.NumClipPlanes);
        EncodeArray(bw, in_pObject.Data, in_pObject.NumClipPlanes * ClipPlaneData.RecordSize);
        return result;
    }

    public static PaletteData LoadPaletteData(byte[] in_Data)
    {
        BinaryReader br = Reader(in_Data);
        PaletteData newObject = new PaletteData();
        // Palettes use the count-times-RecordSize layout too, with PaletteData.RecordSize.
        Load(ref newObject.NumPalettes, br);
        newObject.Data = LoadBytes(newObject.NumPalettes * PaletteData.RecordSize, br);
        return newObject;
    }

    public static byte[] EncodePaletteData(PaletteData in_pObject)
    {
        byte[] result;
        BinaryWriter bw = Writer(in_pObject, out result);
        bw.Write(in_pObject.NumPalettes);
        EncodeArray(bw, in_pObject.Data, in_pObject.NumPalettes * PaletteData.RecordSize);
        return result;
    }

    public static TransformData LoadTransformData(byte[] in_Data)
    {
        BinaryReader br = Reader(in_Data);
        TransformData newObject = new TransformData();
        // Transforms also use it: NumTransforms records of TransformData.RecordSize bytes each,
        // read as one byte array.
        Load(ref newObject.NumTransforms, br);
        newObject.Data = LoadBytes(newObject.NumTransforms * TransformData.RecordSize, br);
        return newObject;
    }

    public static byte[] EncodeTransformData(TransformData in_pObject)
    {
        byte[] result;
        BinaryWriter bw = Writer(in_pObject, out result);
        bw.Write(in_pObject.NumTransforms);
        EncodeArray(bw, in_pObject.Data, in_pObject.NumTransforms * TransformData.RecordSize);
        return result;
    }

    public static RegisterData LoadRegisterData(byte[] in_Data)
    {
        BinaryReader br = Reader(in_Data);
        RegisterData newObject = new RegisterData();
        // NumChunks, then NumChunks UInt32 ids; for example, 2 chunks read 8 bytes of ids.
        Load(ref newObject.NumChunks, br);
        newObject.ChunkIDs = LoadUInts(newObject.NumChunks, br);
        return newObject;
    }

    public static byte[] EncodeRegisterData(RegisterData in_pObject)
    {
        byte[] result;
        BinaryWriter bw = Writer(in_pObject, out result);
        bw.Write(in_pObject.NumChunks);
        EncodeArray(bw, in_pObject.ChunkIDs, in_pObject.NumChunks);
        return result;
    }

    public static RegisterChunkData LoadRegisterChunkData(byte[] in_Data)
    {
        BinaryReader br = Reader(in_Data);
        RegisterChunkData newObject = new RegisterChunkData();
        // StartReg, Length and RegSize come first, and the data length is Length × RegSize. For
        // example, 4 registers of 16 bytes read 64 bytes. StartReg is stored but does not change
        // how much is read.
        Load(ref newObject.StartReg, br);
        Load(ref newObject.Length, br);
        Load(ref newObject.RegSize, br);
        newObject.Data = LoadBytes(newObject.Length * newObject.RegSize, br);
        return newObject;
    }

    public static byte[] EncodeRegisterChunkData(RegisterChunkData in_pObject)
    {
        byte[] result;
        BinaryWriter bw = Writer(in_pObject, out result);
        bw.Write(in_pObject.StartReg);
        bw.Write(in_pObject.Length);
        bw.Write(in_pObject.RegSize);
        // Writes Length × RegSize bytes, the same product the loader reads.
        EncodeArray(bw, in_pObject.Data, in_pObject.Length * in_pObject.RegSize);
        return result;
    }
    #endregion

    #region RESOURCE RECORDS
    static T LoadDataRsc<T>(byte[] in_Data) where T : DataRsc, new()
    {
        T newObject = new T();
        // Only DataID is read, from the start of the payload, and any bytes after it are ignored.
        // Six resource classes share this one-field layout.
        Load(ref newObject.DataID, Reader(in_Data));
        return newObject;
    }

    static byte[] EncodeDataRsc(DataRsc in_pObject)
    {
        byte[] result;
        // The writer is used once and dropped. The id is already in result, because the
        // MemoryStream writes straight into that array.
        Writer(in_pObject, out result).Write(in_pObject.DataID);
        return result;
    }

    public static IDirect3DTexture9Rsc LoadIDirect3DTexture9Rsc(byte[] in_Data) { return LoadDataRsc<IDirect3DTexture9Rsc>(in_Data); }
    public static byte[] EncodeIDirect3DTexture9Rsc(IDirect3DTexture9Rsc in_pObject) { return EncodeDataRsc(in_pObject); }
    public static IDirect3DCubeTexture9Rsc LoadIDirect3DCubeTexture9Rsc(byte[] in_Data) { return LoadDataRsc<IDirect3DCubeTexture9Rsc>(in_Data); }
    public static byte[] EncodeIDirect3DCubeTexture9Rsc(IDirect3DCubeTexture9Rsc in_pObject) { return EncodeDataRsc(in_pObject); }
    public static IDirect3DVolumeTexture9Rsc LoadIDirect3DVolumeTexture9Rsc(byte[] in_Data) { return LoadDataRsc<IDirect3DVolumeTexture9Rsc>(in_Data); }
    public static byte[] EncodeIDirect3DVolumeTexture9Rsc(IDirect3DVolumeTexture9Rsc in_pObject) { return EncodeDataRsc(in_pObject); }
    public static IDirect3DVertexBuffer9Rsc LoadIDirect3DVertexBuffer9Rsc(byte[] in_Data) { return LoadDataRsc<IDirect3DVertexBuffer9Rsc>(in_Data); }
    public static byte[] EncodeIDirect3DVertexBuffer9Rsc(IDirect3DVertexBuffer9Rsc in_pObject) { return EncodeDataRsc(in_pObject); }
    public static IDirect3DVertexDeclaration9Rsc LoadIDirect3DVertexDeclaration9Rsc(byte[] in_Data) { return LoadDataRsc<IDirect3DVertexDeclaration9Rsc>(in_Data); }
    public static byte[] EncodeIDirect3DVertexDeclaration9Rsc(IDirect3DVertexDeclaration9Rsc in_pObject) { return EncodeDataRsc(in_pObject); }
    public static ID3DXEffectRsc LoadID3DXEffectRsc(byte[] in_Data) { return LoadDataRsc<ID3DXEffectRsc>(in_Data); }
    public static byte[] EncodeID3DXEffectRsc(ID3DXEffectRsc in_pObject) { return EncodeDataRsc(in_pObject); }

    public static IDirect3DSurface9Rsc LoadIDirect3DSurface9Rsc(byte[] in_Data)
    {
        BinaryReader br = Reader(in_Data);
        IDirect3DSurface9Rsc newObject = new IDirect3DSurface9Rsc();
        // ParentID first, then DataID, then the Format, Width and Height of the description. The
        // Ex surface loader has no ParentID, so the two records cannot share a reader.
        Load(ref newObject.ParentID, br);
        Load(ref newObject.DataID, br);
        newObject.Description = LoadD3DSURFACE_DESC(br);
        return newObject;
    }

    public static byte[] EncodeIDirect3DSurface9Rsc(IDirect3DSurface9Rsc in_pObject)
    {
        byte[] result;
        BinaryWriter bw = Writer(in_pObject, out result);
        // Must match the loader's order: ParentID before DataID.
        bw.Write(in_pObject.ParentID);
        bw.Write(in_pObject.DataID);
        EncodeD3DSURFACE_DESC(bw, in_pObject.Description);
        return result;
    }

    public static IDirect3DSurface9ExRsc LoadIDirect3DSurface9ExRsc(byte[] in_Data)
    {
        BinaryReader br = Reader(in_Data);
        IDirect3DSurface9ExRsc newObject = new IDirect3DSurface9ExRsc();
        // DataID, then the surface description, with no ParentID in front.
        Load(ref newObject.DataID, br);
        newObject.Description = LoadD3DSURFACE_DESC(br);
        return newObject;
    }

    public static byte[] EncodeIDirect3DSurface9ExRsc(IDirect3DSurface9ExRsc in_pObject)
    {
        byte[] result;
        BinaryWriter bw = Writer(in_pObject, out result);
        bw.Write(in_pObject.DataID);
        EncodeD3DSURFACE_DESC(bw, in_pObject.Description);
        return result;
    }

    public static IDirect3DVolume9Rsc LoadIDirect3DVolume9Rsc(byte[] in_Data)
    {
        BinaryReader br = Reader(in_Data);
        IDirect3DVolume9Rsc newObject = new IDirect3DVolume9Rsc();
        // DataID, then the four-field volume description ending in Depth.
        Load(ref newObject.DataID, br);
        newObject.Description = LoadD3DVOLUME_DESC(br);
        return newObject;
    }

    public static byte[] EncodeIDirect3DVolume9Rsc(IDirect3DVolume9Rsc in_pObject)
    {
        byte[] result;
        BinaryWriter bw = Writer(in_pObject, out result);
        bw.Write(in_pObject.DataID);
        EncodeD3DVOLUME_DESC(bw, in_pObject.Description);
        return result;
    }

    public static IDirect3DIndexBuffer9Rsc LoadIDirect3DIndexBuffer9Rsc(byte[] in_Data)
    {
        BinaryReader br = Reader(in_Data);
        IDirect3DIndexBuffer9Rsc newObject = new IDirect3DIndexBuffer9Rsc();
        Load(ref newObject.DataID, br);
        // Only the description's Format is in the payload, read as UInt32 and cast; no other
        // member of Description is read.
        newObject.Description.Format = (D3DFORMAT)br.ReadUInt32();
        return newObject;
    }

    public static byte[] EncodeIDirect3DIndexBuffer9Rsc(IDirect3DIndexBuffer9Rsc in_pObject)
    {
        byte[] result;
        BinaryWriter bw = Writer(in_pObject, out result);
        bw.Write(in_pObject.DataID);
        // Mirrors the loader: DataID, then Format as UInt32, and nothing else of the description.
        bw.Write((UInt32)in_pObject.Description.Format);
        return result;
    }

    public static IDirect3DVertexShader9Rsc LoadIDirect3DVertexShader9Rsc(byte[] in_Data)
    {
        BinaryReader br = Reader(in_Data);
        IDirect3DVertexShader9Rsc newObject = new IDirect3DVertexShader9Rsc();
        // DataID, EffectID, FXCompilationFlags, then the shader model. The pixel shader record
        // keeps the same order with PSModel last.
        Load(ref newObject.DataID, br);
        Load(ref newObject.EffectID, br);
        Load(ref newObject.FXCompilationFlags, br);
        Load(ref newObject.VSModel, br);
        return newObject;
    }

    public static byte[] EncodeIDirect3DVertexShader9Rsc(IDirect3DVertexShader9Rsc in_pObject)
    {
        byte[] result;
        BinaryWriter bw = Writer(in_pObject, out result);
        bw.Write(in_pObject.DataID);
        bw.Write(in_pObject.EffectID);
        bw.Write(in_pObject.FXCompilationFlags);
        bw.Write(in_pObject.VSModel);
        return result;
    }

    public static IDirect3DPixelShader9Rsc LoadIDirect3DPixelShader9Rsc(byte[] in_Data)
    {
        BinaryReader br = Reader(in_Data);
        IDirect3DPixelShader9Rsc newObject = new IDirect3DPixelShader9Rsc();
        // Same order as the vertex shader record, ending in PSModel.
        Load(ref newObject.DataID, br);
        Load(ref newObject.EffectID, br);
        Load(ref newObject.FXCompilationFlags, br);
        Load(ref newObject.PSModel, br);
        return newObject;
    }

    public static byte[] EncodeIDirect3DPixelShader9Rsc(IDirect3DPixelShader9Rsc in_pObject)
    {
        byte[] result;
        BinaryWriter bw = Writer(in_pObject, out result);
        bw.Write(in_pObject.DataID);
        bw.Write(in_pObject.EffectID);
        bw.Write(in_pObject.FXCompilationFlags);
        bw.Write(in_pObject.PSModel);
        return result;
    }
    #endregion

    #region CALL RECORDS
    /// <summary>
    /// Reads the ids every call record starts with: the state block id first for the wrapped calls,
    /// then the parent and object ids.
    /// </summary>
    static T LoadApiLogHead<T>(BinaryReader br) where T : ApiLog, new()
    {
        T newObject = new T();
        // The as test chooses the layout by the runtime class. Classes derived from ErgLog get
        // StateblockId before the two ids, so moving a class into or out of ErgLog shifts every
        // later field in its records.
        ErgLog erg = newObject as ErgLog;
        if (erg != null)
        {
            Load(ref erg.StateblockId, br);
        }
        Load(ref newObject.ParentId, br);
        Load(ref newObject.ObjectId, br);
        return newObject;
    }

    static BinaryWriter EncodeApiLogHead(ApiLog in_pObject, out byte[] result)
    {
        // Writes the same head that LoadApiLogHead reads, into a fresh buffer of EncodeSize. The
        // writer is returned positioned after the ids, so each call encoder appends its own fields
        // to the same result.
        BinaryWriter bw = Writer(in_pObject, out result);
        ErgLog erg = in_pObject as ErgLog;
        if (erg != null)
        {
            bw.Write(erg.StateblockId);
        }
        bw.Write(in_pObject.ParentId);
        bw.Write(in_pObject.ObjectId);
        return bw;
    }

    static void EncodeName(BinaryWriter bw, string name)
    {
        // Appends one NUL character, then encodes as UTF-16 little-endian. The count is the byte
        // length, written as a 4-byte int: "ab" gives count 6 and 6 bytes. A null name
        // concatenates to just the terminator, giving count 2.
        byte[] bytes = System.Text.Encoding.Unicode.GetBytes(name + "\0");
        bw.Write(bytes.Length);
        bw.Write(bytes);
    }

    static T LoadApi<T>(byte[] in_Data) where T : ApiLog, new()
    {
        // Reads only the head, for records that keep nothing beyond the ids.
        return LoadApiLogHead<T>(Reader(in_Data));
    }

    static byte[] EncodeApi(ApiLog in_pObject)
    {
        byte[] result;
        // The returned writer is not needed, because each Write has already gone straight into
        // result through the MemoryStream.
        EncodeApiLogHead(in_pObject, out result);
        return result;
    }

    static T LoadClear<T>(byte[] in_Data) where T : ClearLog, new()
    {
        BinaryReader br = Reader(in_Data);
        T newObject = LoadApiLogHead<T>(br);
        // Flags, then Color, after the head; EncodeClear writes them in the same order.
        Load(ref newObject.Flags, br);
        Load(ref newObject.Color, br);
        return newObject;
    }

    static byte[] EncodeClear(ClearLog in_pObject)
    {
        byte[] result;
        BinaryWriter bw = EncodeApiLogHead(in_pObject, out result);
        bw.Write(in_pObject.Flags);
        bw.Write(in_pObject.Color);
        return result;
    }

    static T LoadDrawPrimitive<T>(byte[] in_Data) where T : DrawPrimitiveLog, new()
    {
        BinaryReader br = Reader(in_Data);
        T newObject = LoadApiLogHead<T>(br);
        // PrimitiveType is read as UInt32 and cast without a range check; StartVertex and
        // PrimitiveCount follow.
        newObject.PrimitiveType = (D3DPRIMITIVETYPE)br.ReadUInt32();
        Load(ref newObject.StartVertex, br);
        Load(ref newObject.PrimitiveCount, br);
        return newObject;
    }

    static byte[] EncodeDrawPrimitive(DrawPrimitiveLog in_pObject)
    {
        byte[] result;
        BinaryWriter bw = EncodeApiLogHead(in_pObject, out result);
        bw.Write((UInt32)in_pObject.PrimitiveType);
        bw.Write(in_pObject.StartVertex);
        bw.Write(in_pObject.PrimitiveCount);
        return result;
    }

    static T LoadDrawIndexedPrimitive<T>(byte[] in_Data) where T : DrawIndexedPrimitiveLog, new()
    {
        BinaryReader br = Reader(in_Data);
        T newObject = LoadApiLogHead<T>(br);
        // Type, BaseVertexIndex, startIndex, primCount in order, each read with the overload for
        // its field's type.
        newObject.PrimitiveType = (D3DPRIMITIVETYPE)br.ReadUInt32();
        Load(ref newObject.BaseVertexIndex, br);
        Load(ref newObject.startIndex, br);
        Load(ref newObject.primCount, br);
        return newObject;
    }

    static byte[] EncodeDrawIndexedPrimitive(DrawIndexedPrimitiveLog in_pObject)
    {
        byte[] result;
        BinaryWriter bw = EncodeApiLogHead(in_pObject, out result);
        bw.Write((UInt32)in_pObject.PrimitiveType);
        bw.Write(in_pObject.BaseVertexIndex);
        bw.Write(in_pObject.startIndex);
        bw.Write(in_pObject.primCount);
        return result;
    }

    static T LoadDrawPrimitiveUP<T>(byte[] in_Data) where T : DrawPrimitiveUPLog, new()
    {
        BinaryReader br = Reader(in_Data);
        T newObject = LoadApiLogHead<T>(br);
        // Only the argument values are read; the record carries no vertex bytes of its own.
        newObject.PrimitiveType = (D3DPRIMITIVETYPE)br.ReadUInt32();
        Load(ref newObject.PrimitiveCount, br);
        Load(ref newObject.pVertexStreamZeroData, br);
        Load(ref newObject.VertexStreamZeroStride, br);
        return newObject;
    }

    static byte[] EncodeDrawPrimitiveUP(DrawPrimitiveUPLog in_pObject)
    {
        byte[] result;
        BinaryWriter bw = EncodeApiLogHead(in_pObject, out result);
        bw.Write((UInt32)in_pObject.PrimitiveType);
        bw.Write(in_pObject.PrimitiveCount);
        bw.Write(in_pObject.pVertexStreamZeroData);
        bw.Write(in_pObject.VertexStreamZeroStride);
        return result;
    }

    static T LoadDrawIndexedPrimitiveUP<T>(byte[] in_Data) where T : DrawIndexedPrimitiveUPLog, new()
    {
        BinaryReader br = Reader(in_Data);
        T newObject = LoadApiLogHead<T>(br);
        // Eight values after the head. IndexDataFormat, like PrimitiveType, is a UInt32 cast to
        // its enum.
        newObject.PrimitiveType = (D3DPRIMITIVETYPE)br.ReadUInt32();
        Load(ref newObject.MinVertexIndex, br);
        Load(ref newObject.NumVertices, br);
        Load(ref newObject.PrimitiveCount, br);
        Load(ref newObject.pIndexData, br);
        newObject.IndexDataFormat = (D3DFORMAT)br.ReadUInt32();
        Load(ref newObject.pVertexStreamZeroData, br);
        Load(ref newObject.VertexStreamZeroStride, br);
        return newObject;
    }

    static byte[] EncodeDrawIndexedPrimitiveUP(DrawIndexedPrimitiveUPLog in_pObject)
    {
        byte[] result;
        BinaryWriter bw = EncodeApiLogHead(in_pObject, out result);
        bw.Write((UInt32)in_pObject.PrimitiveType);
        bw.Write(in_pObject.MinVertexIndex);
        bw.Write(in_pObject.NumVertices);
        bw.Write(in_pObject.PrimitiveCount);
        bw.Write(in_pObject.pIndexData);
        bw.Write((UInt32)in_pObject.IndexDataFormat);
        bw.Write(in_pObject.pVertexStreamZeroData);
        bw.Write(in_pObject.VertexStreamZeroStride);
        return result;
    }

    static T LoadStretchRect<T>(byte[] in_Data) where T : StretchRectLog, new()
    {
        BinaryReader br = Reader(in_Data);
        T newObject = LoadApiLogHead<T>(br);
        // Only the source and destination surface values follow the head; nothing else of the call
        // is read.
        Load(ref newObject.pSourceSurface, br);
        Load(ref newObject.pDestSurface, br);
        return newObject;
    }

    static byte[] EncodeStretchRect(StretchRectLog in_pObject)
    {
        byte[] result;
        BinaryWriter bw = EncodeApiLogHead(in_pObject, out result);
        bw.Write(in_pObject.pSourceSurface);
        bw.Write(in_pObject.pDestSurface);
        return result;
    }

    static T LoadUpdateSurface<T>(byte[] in_Data) where T : UpdateSurfaceLog, new()
    {
        BinaryReader br = Reader(in_Data);
        T newObject = LoadApiLogHead<T>(br);
        // Source, then destination, the same shape as StretchRect's record.
        Load(ref newObject.pSourceSurface, br);
        Load(ref newObject.pDestinationSurface, br);
        return newObject;
    }

    static byte[] EncodeUpdateSurface(UpdateSurfaceLog in_pObject)
    {
        byte[] result;
        BinaryWriter bw = EncodeApiLogHead(in_pObject, out result);
        bw.Write(in_pObject.pSourceSurface);
        bw.Write(in_pObject.pDestinationSurface);
        return result;
    }

    static T LoadLock<T>(byte[] in_Data) where T : LockLog, new()
    {
        BinaryReader br = Reader(in_Data);
        T newObject = LoadApiLogHead<T>(br);
        // OffsetToLock, SizeToLock, then ppbData. Index buffer and vertex buffer locks both use
        // this layout.
        Load(ref newObject.OffsetToLock, br);
        Load(ref newObject.SizeToLock, br);
        Load(ref newObject.ppbData, br);
        return newObject;
    }

    static byte[] EncodeLock(LockLog in_pObject)
    {
        byte[] result;
        BinaryWriter bw = EncodeApiLogHead(in_pObject, out result);
        bw.Write(in_pObject.OffsetToLock);
        bw.Write(in_pObject.SizeToLock);
        bw.Write(in_pObject.ppbData);
        return result;
    }

    static T LoadSetRenderTarget<T>(byte[] in_Data) where T : SetRenderTargetLog, new()
    {
        BinaryReader br = Reader(in_Data);
        T newObject = LoadApiLogHead<T>(br);
        // The target index comes before the surface value, and the encoder keeps that order.
        Load(ref newObject.RenderTargetIndex, br);
        Load(ref newObject.pRenderTarget, br);
        return newObject;
    }

    static byte[] EncodeSetRenderTarget(SetRenderTargetLog in_pObject)
    {
        byte[] result;
        BinaryWriter bw = EncodeApiLogHead(in_pObject, out result);
        bw.Write(in_pObject.RenderTargetIndex);
        bw.Write(in_pObject.pRenderTarget);
        return result;
    }

    static T LoadSetDepthStencilSurface<T>(byte[] in_Data) where T : SetDepthStencilSurfaceLog, new()
    {
        BinaryReader br = Reader(in_Data);
        T newObject = LoadApiLogHead<T>(br);
        Load(ref newObject.pNewZStencil, br);
        return newObject;
    }

    static byte[] EncodeSetDepthStencilSurface(SetDepthStencilSurfaceLog in_pObject)
    {
        byte[] result;
        BinaryWriter bw = EncodeApiLogHead(in_pObject, out result);
        bw.Write(in_pObject.pNewZStencil);
        return result;
    }

    static T LoadGetBackBuffer<T>(byte[] in_Data) where T : GetBackBufferLog, new()
    {
        BinaryReader br = Reader(in_Data);
        T newObject = LoadApiLogHead<T>(br);
        Load(ref newObject.ppBackBuffer, br);
        return newObject;
    }

    static byte[] EncodeGetBackBuffer(GetBackBufferLog in_pObject)
    {
        byte[] result;
        BinaryWriter bw = EncodeApiLogHead(in_pObject, out result);
        bw.Write(in_pObject.ppBackBuffer);
        return result;
    }

    static T LoadSetSamplerState<T>(byte[] in_Data) where T : SetSamplerStateLog, new()
    {
        BinaryReader br = Reader(in_Data);
        T newObject = LoadApiLogHead<T>(br);
        // Type, then Value; no sampler index is read in this record.
        newObject.Type = (D3DSAMPLERSTATETYPE)br.ReadUInt32();
        Load(ref newObject.Value, br);
        return newObject;
    }

    static byte[] EncodeSetSamplerState(SetSamplerStateLog in_pObject)
    {
        byte[] result;
        BinaryWriter bw = EncodeApiLogHead(in_pObject, out result);
        bw.Write((UInt32)in_pObject.Type);
        bw.Write(in_pObject.Value);
        return result;
    }

    static T LoadGetSamplerState<T>(byte[] in_Data) where T : GetSamplerStateLog, new()
    {
        BinaryReader br = Reader(in_Data);
        T newObject = LoadApiLogHead<T>(br);
        // Mirrors the set loader, with pValue in place of Value.
        newObject.Type = (D3DSAMPLERSTATETYPE)br.ReadUInt32();
        Load(ref newObject.pValue, br);
        return newObject;
    }

    static byte[] EncodeGetSamplerState(GetSamplerStateLog in_pObject)
    {
        byte[] result;
        BinaryWriter bw = EncodeApiLogHead(in_pObject, out result);
        bw.Write((UInt32)in_pObject.Type);
        bw.Write(in_pObject.pValue);
        return result;
    }

    static T LoadSetRenderState<T>(byte[] in_Data) where T : SetRenderStateLog, new()
    {
        BinaryReader br = Reader(in_Data);
        T newObject = LoadApiLogHead<T>(br);
        // State is a UInt32 cast to DX9_RENDER_STATE without a range check, followed by Value.
        newObject.State = (DX9_RENDER_STATE)br.ReadUInt32();
        Load(ref newObject.Value, br);
        return newObject;
    }

    static byte[] EncodeSetRenderState(SetRenderStateLog in_pObject)
    {
        byte[] result;
        BinaryWriter bw = EncodeApiLogHead(in_pObject, out result);
        bw.Write((UInt32)in_pObject.State);
        bw.Write(in_pObject.Value);
        return result;
    }

    static T LoadGetRenderState<T>(byte[] in_Data) where T : GetRenderStateLog, new()
    {
        BinaryReader br = Reader(in_Data);
        T newObject = LoadApiLogHead<T>(br);
        newObject.State = (DX9_RENDER_STATE)br.ReadUInt32();
        Load(ref newObject.pValue, br);
        return newObject;
    }

    static byte[] EncodeGetRenderState(GetRenderStateLog in_pObject)
    {
        byte[] result;
        BinaryWriter bw = EncodeApiLogHead(in_pObject, out result);
        bw.Write((UInt32)in_pObject.State);
        bw.Write(in_pObject.pValue);
        return result;
    }

    static T LoadSetTextureStageState<T>(byte[] in_Data) where T : SetTextureStageStateLog, new()
    {
        BinaryReader br = Reader(in_Data);
        T newObject = LoadApiLogHead<T>(br);
        // Texture stage records read Type and Value only; no stage index is read.
        newObject.Type = (D3DTEXTURESTAGESTATETYPE)br.ReadUInt32();
        Load(ref newObject.Value, br);
        return newObject;
    }

    static byte[] EncodeSetTextureStageState(SetTextureStageStateLog in_pObject)
    {
        byte[] result;
        BinaryWriter bw = EncodeApiLogHead(in_pObject, out result);
        bw.Write((UInt32)in_pObject.Type);
        bw.Write(in_pObject.Value);
        return result;
    }

    static T LoadGetTextureStageState<T>(byte[] in_Data) where T : GetTextureStageStateLog, new()
    {
        BinaryReader br = Reader(in_Data);
        T newObject = LoadApiLogHead<T>(br);
        newObject.Type = (D3DTEXTURESTAGESTATETYPE)br.ReadUInt32();
        Load(ref newObject.pValue, br);
        return newObject;
    }

    static byte[] EncodeGetTextureStageState(GetTextureStageStateLog in_pObject)
    {
        byte[] result;
        BinaryWriter bw = EncodeApiLogHead(in_pObject, out result);
        bw.Write((UInt32)in_pObject.Type);
        bw.Write(in_pObject.pValue);
        return result;
    }

    static T LoadMarker<T>(byte[] in_Data) where T : MarkerLog, new()
    {
        BinaryReader br = Reader(in_Data);
        T newObject = LoadApiLogHead<T>(br);
        // Colour first, then the name through a Load overload called with a true flag.
        // EncodeMarker writes the name with EncodeName, so that overload has to read a 4-byte byte
        // count and UTF-16 text with its terminator.
        Load(ref newObject.in_color, br);
        Load(ref newObject.in_name, br, true);
        return newObject;
    }

    static byte[] EncodeMarker(MarkerLog in_pObject)
    {
        byte[] result;
        BinaryWriter bw = EncodeApiLogHead(in_pObject, out result);
        // Must match LoadMarker's order: the colour, then the counted name.
        bw.Write(in_pObject.in_color);
        EncodeName(bw, in_pObject.in_name);
        return result;
    }
    #endregion

    #region STATE BLOCK
    public static StateBlockD3D9 LoadStateBlockD3D9(byte[] in_Data)
    {
        BinaryReader br = Reader(in_Data);
        StateBlockD3D9 newObject = new StateBlockD3D9();
        // The field order is shared with EncodeStateBlockD3D9. Counted lists and single ids
        // alternate, so where each later field lies depends on the length of every counted list
        // before it.
        newObject.RStates = LoadCounted(br);
        // SamplerStates is jagged: an outer UInt32 count, then one counted list per entry. For
        // example, an outer count of 2 with inner lists of 3 and 0 values spans 4 + 16 + 4 = 24
        // bytes.
        newObject.SamplerStates = new UInt32[br.ReadUInt32()][];
        for (int i = 0; i < newObject.SamplerStates.Length; ++i)
        {
            newObject.SamplerStates[i] = LoadCounted(br);
        }
        newObject.TextureIDs = LoadCounted(br);
        // Single ids, each read by the overload for its field's type; their order here and in the
        // encoder has to match.
        Load(ref newObject.VSID, br);
        Load(ref newObject.PSID, br);
        Load(ref newObject.ProcessingOptionsFlags, br);
        Load(ref newObject.VSRegFID, br);
        Load(ref newObject.VSRegIID, br);
        Load(ref newObject.VSRegBID, br);
        Load(ref newObject.PSRegFID, br);
        Load(ref newObject.PSRegIID, br);
        Load(ref newObject.PSRegBID, br);
        Load(ref newObject.Transforms, br);
        Load(ref newObject.PalettesID, br);
        Load(ref newObject.ClipPlanesID, br);
        Load(ref newObject.LightsID, br);
        // Render target ids come next, then the depth-stencil and declaration ids, then four
        // counted lists: buffer ids, strides, offsets and frequencies. Each list is read on its
        // own, so nothing ties their lengths together.
        newObject.RTargetIDs = LoadCounted(br);
        Load(ref newObject.ZSResID, br);
        Load(ref newObject.VertexDeclID, br);
        newObject.VertBufIDs = LoadCounted(br);
        newObject.Strides = LoadCounted(br);
        newObject.VertBufOffsets = LoadCounted(br);
        newObject.Freqs = LoadCounted(br);
        Load(ref newObject.IndBufID, br);
        // Each optional structure is preceded by a flag byte read by ReadBoolean. Nonzero means
        // the structure follows; zero sets the member to null and reads nothing more for it.
        newObject.Viewport = br.ReadBoolean() ? LoadD3DVIEWPORT9(br) : null;
        newObject.ScissorRect = br.ReadBoolean() ? LoadRECT(br) : null;
        newObject.Material = br.ReadBoolean() ? LoadD3DMATERIAL9(br) : null;
        return newObject;
    }

    public static byte[] EncodeStateBlockD3D9(StateBlockD3D9 in_pObject)
    {
        byte[] result;
        // Writes in LoadStateBlockD3D9's order. Every counted list must be non-null, because
        // EncodeCounted reads its Length.
        BinaryWriter bw = Writer(in_pObject, out result);
        EncodeCounted(bw, in_pObject.RStates);
        // The outer count comes from the array's length, and each stage list then carries its own
        // count.
        bw.Write((UInt32)in_pObject.SamplerStates.Length);
        foreach (UInt32[] stage in in_pObject.SamplerStates)
        {
            EncodeCounted(bw, stage);
        }
        EncodeCounted(bw, in_pObject.TextureIDs);
        bw.Write(in_pObject.VSID);
        bw.Write(in_pObject.PSID);
        bw.Write(in_pObject.ProcessingOptionsFlags);
        bw.Write(in_pObject.VSRegFID);
        bw.Write(in_pObject.VSRegIID);
        bw.Write(in_pObject.VSRegBID);
        bw.Write(in_pObject.PSRegFID);
        bw.Write(in_pObject.PSRegIID);
        bw.Write(in_pObject.PSRegBID);
        bw.Write(in_pObject.Transforms);
        bw.Write(in_pObject.PalettesID);
        bw.Write(in_pObject.ClipPlanesID);
        bw.Write(in_pObject.LightsID);
        EncodeCounted(bw, in_pObject.RTargetIDs);
        bw.Write(in_pObject.ZSResID);
        bw.Write(in_pObject.VertexDeclID);
        EncodeCounted(bw, in_pObject.VertBufIDs);
        EncodeCounted(bw, in_pObject.Strides);
        EncodeCounted(bw, in_pObject.VertBufOffsets);
        EncodeCounted(bw, in_pObject.Freqs);
        bw.Write(in_pObject.IndBufID);
        // Write(bool) stores one byte, 1 or 0, which ReadBoolean reads back. The structure is
        // written only after a 1, so both sides stay aligned.
        bw.Write(in_pObject.Viewport != null);
        if (in_pObject.Viewport != null)
        {
            EncodeD3DVIEWPORT9(bw, in_pObject.Viewport);
        }
        bw.Write(in_pObject.ScissorRect != null);
        if (in_pObject.ScissorRect != null)
        {
            EncodeRECT(bw, in_pObject.ScissorRect);
        }
        bw.Write(in_pObject.Material != null);
        if (in_pObject.Material != null)
        {
            EncodeD3DMATERIAL9(bw, in_pObject.Material);
        }
        return result;
    }
    #endregion
}
