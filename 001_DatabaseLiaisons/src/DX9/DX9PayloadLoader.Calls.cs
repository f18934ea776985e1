using System;
using System.IO;
using System.Linq;
using System.Reflection;

public partial class DX9PayloadLoader
{
    /// <summary>
    /// A logged call. Its record is the 32-bit words of its public fields in declaration order (the
    /// object and parent ids first); a call type with no record of its own keeps just those two.
    /// </summary>
    public class ApiLog
    {
        public UInt32 ObjectId;
        public UInt32 ParentId;
    }

    public class IDIRECT3DDEVICE9_CLEAR : ApiLog { public UInt32 Count; public UInt32 pRects; public UInt32 Flags; public UInt32 Color; public float Z; public UInt32 Stencil; }
    public class IDIRECT3DDEVICE9EX_CLEAR : IDIRECT3DDEVICE9_CLEAR { }
    public class IDIRECT3DDEVICE9_DRAWPRIMITIVE : ApiLog { public D3DPRIMITIVETYPE PrimitiveType; public UInt32 StartVertex; public UInt32 PrimitiveCount; }
    public class IDIRECT3DDEVICE9EX_DRAWPRIMITIVE : IDIRECT3DDEVICE9_DRAWPRIMITIVE { }
    public class IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVE : ApiLog { public D3DPRIMITIVETYPE PrimitiveType; public Int32 BaseVertexIndex; public UInt32 MinVertexIndex; public UInt32 NumVertices; public UInt32 startIndex; public UInt32 primCount; }
    public class IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVE : IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVE { }
    public class IDIRECT3DDEVICE9_DRAWPRIMITIVEUP : ApiLog { public D3DPRIMITIVETYPE PrimitiveType; public UInt32 PrimitiveCount; public UInt32 pVertexStreamZeroData; public UInt32 VertexStreamZeroStride; }
    public class IDIRECT3DDEVICE9EX_DRAWPRIMITIVEUP : IDIRECT3DDEVICE9_DRAWPRIMITIVEUP { }
    public class IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVEUP : ApiLog { public D3DPRIMITIVETYPE PrimitiveType; public UInt32 MinVertexIndex; public UInt32 NumVertices; public UInt32 PrimitiveCount; public UInt32 pIndexData; public D3DFORMAT IndexDataFormat; public UInt32 pVertexStreamZeroData; public UInt32 VertexStreamZeroStride; }
    public class IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVEUP : IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVEUP { }
    public class IDIRECT3DDEVICE9_GETBACKBUFFER : ApiLog { public UInt32 iSwapChain; public UInt32 iBackBuffer; public UInt32 Type; public UInt32 ppBackBuffer; }
    public class IDIRECT3DDEVICE9EX_GETBACKBUFFER : IDIRECT3DDEVICE9_GETBACKBUFFER { }
    public class IDIRECT3DSWAPCHAIN9_GETBACKBUFFER : ApiLog { public UInt32 iBackBuffer; public UInt32 Type; public UInt32 ppBackBuffer; }
    public class IDIRECT3DSWAPCHAIN9EX_GETBACKBUFFER : IDIRECT3DSWAPCHAIN9_GETBACKBUFFER { }
    public class IDIRECT3DDEVICE9_SETRENDERTARGET : ApiLog { public UInt32 RenderTargetIndex; public UInt32 pRenderTarget; }
    public class IDIRECT3DDEVICE9EX_SETRENDERTARGET : IDIRECT3DDEVICE9_SETRENDERTARGET { }
    public class IDIRECT3DDEVICE9_SETDEPTHSTENCILSURFACE : ApiLog { public UInt32 pNewZStencil; }
    public class IDIRECT3DDEVICE9EX_SETDEPTHSTENCILSURFACE : IDIRECT3DDEVICE9_SETDEPTHSTENCILSURFACE { }
    public class IDIRECT3DDEVICE9_STRETCHRECT : ApiLog { public UInt32 pSourceSurface; public UInt32 pSourceRect; public UInt32 pDestSurface; public UInt32 pDestRect; public D3DTEXTUREFILTERTYPE Filter; }
    public class IDIRECT3DDEVICE9EX_STRETCHRECT : IDIRECT3DDEVICE9_STRETCHRECT { }
    public class IDIRECT3DDEVICE9_UPDATESURFACE : ApiLog { public UInt32 pSourceSurface; public UInt32 pSourceRect; public UInt32 pDestinationSurface; public UInt32 pDestPoint; }
    public class IDIRECT3DDEVICE9EX_UPDATESURFACE : IDIRECT3DDEVICE9_UPDATESURFACE { }
    public class IDIRECT3DVERTEXBUFFER9_LOCK : ApiLog { public UInt32 OffsetToLock; public UInt32 SizeToLock; public UInt32 ppbData; public UInt32 Flags; }
    public class IDIRECT3DINDEXBUFFER9_LOCK : IDIRECT3DVERTEXBUFFER9_LOCK { }
    public class IDIRECT3DDEVICE9_SETRENDERSTATE : ApiLog { public DX9_RENDER_STATE State; public UInt32 Value; }
    public class IDIRECT3DDEVICE9EX_SETRENDERSTATE : IDIRECT3DDEVICE9_SETRENDERSTATE { }
    public class IDIRECT3DDEVICE9_GETRENDERSTATE : ApiLog { public DX9_RENDER_STATE State; public UInt32 pValue; }
    public class IDIRECT3DDEVICE9EX_GETRENDERSTATE : IDIRECT3DDEVICE9_GETRENDERSTATE { }
    public class IDIRECT3DDEVICE9_SETSAMPLERSTATE : ApiLog { public UInt32 Sampler; public D3DSAMPLERSTATETYPE Type; public UInt32 Value; }
    public class IDIRECT3DDEVICE9EX_SETSAMPLERSTATE : IDIRECT3DDEVICE9_SETSAMPLERSTATE { }
    public class IDIRECT3DDEVICE9_GETSAMPLERSTATE : ApiLog { public UInt32 Sampler; public D3DSAMPLERSTATETYPE Type; public UInt32 pValue; }
    public class IDIRECT3DDEVICE9EX_GETSAMPLERSTATE : IDIRECT3DDEVICE9_GETSAMPLERSTATE { }
    public class IDIRECT3DDEVICE9_SETTEXTURESTAGESTATE : ApiLog { public UInt32 Stage; public D3DTEXTURESTAGESTATETYPE Type; public UInt32 Value; }
    public class IDIRECT3DDEVICE9EX_SETTEXTURESTAGESTATE : IDIRECT3DDEVICE9_SETTEXTURESTAGESTATE { }
    public class IDIRECT3DDEVICE9_GETTEXTURESTAGESTATE : ApiLog { public UInt32 Stage; public D3DTEXTURESTAGESTATETYPE Type; public UInt32 pValue; }
    public class IDIRECT3DDEVICE9EX_GETTEXTURESTAGESTATE : IDIRECT3DDEVICE9_GETTEXTURESTAGESTATE { }

    public enum D3DSAMPLERSTATETYPE
    {
        D3DSAMP_ADDRESSU = 1, D3DSAMP_ADDRESSV = 2, D3DSAMP_ADDRESSW = 3, D3DSAMP_BORDERCOLOR = 4,
        D3DSAMP_MAGFILTER = 5, D3DSAMP_MINFILTER = 6, D3DSAMP_MIPFILTER = 7,
    }

    public enum D3DTEXTURESTAGESTATETYPE
    {
        D3DTSS_COLOROP = 1, D3DTSS_COLORARG1 = 2, D3DTSS_COLORARG2 = 3, D3DTSS_ALPHAOP = 4, D3DTSS_ALPHAARG1 = 5,
        D3DTSS_ALPHAARG2 = 6, D3DTSS_BUMPENVMAT00 = 7, D3DTSS_BUMPENVMAT01 = 8, D3DTSS_BUMPENVMAT10 = 9,
        D3DTSS_BUMPENVMAT11 = 10, D3DTSS_BUMPENVLSCALE = 22, D3DTSS_BUMPENVLOFFSET = 23,
        D3DTSS_TEXTURETRANSFORMFLAGS = 24, D3DTSS_COLORARG0 = 26, D3DTSS_ALPHAARG0 = 27, D3DTSS_RESULTARG = 28,
    }

    static Type ApiLogType(API_TYPE in_SubType)
    {
        switch (in_SubType)
        {
            case API_TYPE.API_IGPA_CLEAR:                              return typeof(IDIRECT3DDEVICE9_CLEAR);
            case API_TYPE.API_IGPA_CLEAR_EX:                           return typeof(IDIRECT3DDEVICE9EX_CLEAR);
            case API_TYPE.API_IGPA_DRAWPRIM:                           return typeof(IDIRECT3DDEVICE9_DRAWPRIMITIVE);
            case API_TYPE.API_IGPA_DRAWPRIM_EX:                        return typeof(IDIRECT3DDEVICE9EX_DRAWPRIMITIVE);
            case API_TYPE.API_IGPA_DRAWINDPRIM:                        return typeof(IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVE);
            case API_TYPE.API_IGPA_DRAWINDPRIM_EX:                     return typeof(IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVE);
            case API_TYPE.API_IGPA_DRAWPRIMUP:                         return typeof(IDIRECT3DDEVICE9_DRAWPRIMITIVEUP);
            case API_TYPE.API_IGPA_DRAWPRIMUP_EX:                      return typeof(IDIRECT3DDEVICE9EX_DRAWPRIMITIVEUP);
            case API_TYPE.API_IGPA_DRAWINDPRIMUP:                      return typeof(IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVEUP);
            case API_TYPE.API_IGPA_DRAWINDPRIMUP_EX:                   return typeof(IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVEUP);
            case API_TYPE.API_IGPA_STRETCHRECT:                        return typeof(IDIRECT3DDEVICE9_STRETCHRECT);
            case API_TYPE.API_IGPA_STRETCHRECT_EX:                     return typeof(IDIRECT3DDEVICE9EX_STRETCHRECT);
            case API_TYPE.API_IGPA_UPDATESURFACE:                      return typeof(IDIRECT3DDEVICE9_UPDATESURFACE);
            case API_TYPE.API_IGPA_UPDATESURFACE_EX:                   return typeof(IDIRECT3DDEVICE9EX_UPDATESURFACE);
            case API_TYPE.API_IGPA_VBLOCK:                             return typeof(IDIRECT3DVERTEXBUFFER9_LOCK);
            case API_TYPE.API_IGPA_IBLOCK:                             return typeof(IDIRECT3DINDEXBUFFER9_LOCK);
            case API_TYPE.API_IDIRECT3DDEVICE9_GETBACKBUFFER:          return typeof(IDIRECT3DDEVICE9_GETBACKBUFFER);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_GETBACKBUFFER:        return typeof(IDIRECT3DDEVICE9EX_GETBACKBUFFER);
            case API_TYPE.API_IDIRECT3DSWAPCHAIN9_GETBACKBUFFER:       return typeof(IDIRECT3DSWAPCHAIN9_GETBACKBUFFER);
            case API_TYPE.API_IDIRECT3DSWAPCHAIN9EX_GETBACKBUFFER:     return typeof(IDIRECT3DSWAPCHAIN9EX_GETBACKBUFFER);
            case API_TYPE.API_IDIRECT3DDEVICE9_SETRENDERTARGET:        return typeof(IDIRECT3DDEVICE9_SETRENDERTARGET);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_SETRENDERTARGET:      return typeof(IDIRECT3DDEVICE9EX_SETRENDERTARGET);
            case API_TYPE.API_IDIRECT3DDEVICE9_SETDEPTHSTENCILSURFACE: return typeof(IDIRECT3DDEVICE9_SETDEPTHSTENCILSURFACE);
            case API_TYPE.API_IDIRECT3DDEVICE9EX_SETDEPTHSTENCILSURFACE: return typeof(IDIRECT3DDEVICE9EX_SETDEPTHSTENCILSURFACE);
        }
        return typeof(ApiLog);
    }

    static FieldInfo[] RecordFields(Type type)
    {
        return type.GetFields().OrderBy(f => f.DeclaringType == typeof(ApiLog) ? 0 : 1).ThenBy(f => f.MetadataToken).ToArray();
    }

    public static ApiLog LoadApiLog(API_TYPE in_SubType, byte[] in_data)
    {
        Type type = ApiLogType(in_SubType);
        ApiLog call = (ApiLog)Activator.CreateInstance(type);
        BinaryReader r = new BinaryReader(new MemoryStream(in_data));
        foreach (FieldInfo f in RecordFields(type))
        {
            UInt32 word = r.BaseStream.Position + 4 <= in_data.Length ? r.ReadUInt32() : 0;
            f.SetValue(call, f.FieldType == typeof(float) ? BitConverter.ToSingle(BitConverter.GetBytes(word), 0)
                : f.FieldType.IsEnum ? Enum.ToObject(f.FieldType, word)
                : Convert.ChangeType(f.FieldType == typeof(Int32) ? (object)(Int32)word : word, f.FieldType));
        }
        return call;
    }

    public static byte[] EncodeApiLog(API_TYPE in_SubType, ApiLog in_pObject)
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        foreach (FieldInfo f in RecordFields(in_pObject.GetType()))
        {
            object value = f.GetValue(in_pObject);
            w.Write(value is float ? BitConverter.ToUInt32(BitConverter.GetBytes((float)value), 0) : unchecked((UInt32)Convert.ToInt64(value)));
        }
        return ms.ToArray();
    }
}
