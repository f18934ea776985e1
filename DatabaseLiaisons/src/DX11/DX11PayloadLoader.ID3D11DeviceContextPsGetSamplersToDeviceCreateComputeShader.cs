/*
 * Defines one record type per logged graphics call as nested classes of the partial loader. Each
 * record derives from ApiLog and holds that call's arguments and result as public fields. Each
 * record's EncodeSize property adds up the bytes its fields take when encoded, in field
 * declaration order. The two ids and every handle or pointer field count as 8 bytes, while counts,
 * results, slot numbers, enums and floats count as 4, and nested structures use their type's own
 * EncodeSize. Each optional argument costs a one-byte presence marker and adds its data only when
 * its b...Ptr flag is true, and array sizes come from count fields on the same record, so those
 * counts and flags must be set before EncodeSize is read.
 */
using System;
using Int32 = System.Int32;

namespace Database.Liaisons.DX11
{
  public partial class DX11PayloadLoader
  {
    #region Enums, structs and classes

    /// <summary>
    /// Record for a pixel-stage sampler query: a slot range plus an optional array of sampler
    /// handles. EncodeSize is a fixed 25 bytes (8 + 8 + 4 + 4 + 1) plus 8 per handle when the array
    /// flag is set. For example, NumSamplers = 3 with bppSamplersPtr true gives 25 + 24 = 49; with
    /// the flag false the size stays 25 whatever NumSamplers holds.
    /// </summary>
    public class ID3D11DEVICECONTEXT_PSGETSAMPLERS : ApiLog
    {
      /// <summary>
      /// Declared as 32 bits here but counted as 8 bytes in EncodeSize, so the encoded width does
      /// not follow the field's C# type; the same holds for ObjectId and the handle fields of every
      /// record below.
      /// </summary>
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 StartSlot;
      public UInt32 NumSamplers;
      /// <summary>
      /// Presence flag for ppSamplers: when false, the array contributes only its one marker byte
      /// and its contents are not measured.
      /// </summary>
      public Boolean bppSamplersPtr;
      /// <summary>
      /// Handles counted at 8 bytes each. EncodeSize never reads this array's own Length; it uses
      /// NumSamplers, so the array and the count have to agree for the computed size to match the
      /// data.
      /// </summary>
      public UInt32 [] ppSamplers;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //StartSlot;
        sizeNeeded += 4; //NumSamplers;
        sizeNeeded += 1; //Has ppSamplers;
        if(bppSamplersPtr) {
          // Multiplying by the element width and dividing back gives the element count for any
          // count whose product fits in 32 bits. The next line turns that count back into bytes,
          // so 3 samplers become 3 and then 24 bytes.
          boundsCheck = (UInt32)NumSamplers * 8 / 8;
          sizeNeeded += boundsCheck * 8;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Record for a pixel-shader query in which the class-instance count is itself an optional
    /// output. The fixed part is 8 + 8 + 8 plus two marker bytes, 26 in all. The count adds 4 when
    /// present, and the instance array adds 8 per element only when both flags are set.
    /// </summary>
    public class ID3D11DEVICECONTEXT_PSGETSHADER : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 ppPixelShader;
      /// <summary>
      /// Set when the instance count was captured; pNumClassInstances is counted only when this is
      /// true, and the instance array's length depends on it too.
      /// </summary>
      public Boolean bpNumClassInstancesPtr;
      public UInt32 pNumClassInstances;
      public Boolean bppClassInstancesPtr;
      public UInt32 [] ppClassInstances;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 8; //ppPixelShader;
        sizeNeeded += 1; //Has pNumClassInstances;
        if(bpNumClassInstancesPtr) {
          sizeNeeded += 4; //pNumClassInstances;
        } 
        sizeNeeded += 1; //Has ppClassInstances;
        if(bppClassInstancesPtr) {
          // With the count absent the element count falls back to 0, so the array costs nothing
          // beyond its marker even if bppClassInstancesPtr is true. With both flags true and
          // pNumClassInstances = 2 the total is 26 + 4 + 16 = 46.
          boundsCheck = (UInt32)(bpNumClassInstancesPtr ? pNumClassInstances : 0) * 8 / 8;
          sizeNeeded += boundsCheck * 8;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Shader-resource-view query with the same layout as the sampler records: NumViews sizes an
    /// optional array of 8-byte view handles, giving 25 + 8 × NumViews bytes when the flag is set
    /// and 25 otherwise.
    /// </summary>
    public class ID3D11DEVICECONTEXT_PSGETSHADERRESOURCES : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 StartSlot;
      public UInt32 NumViews;
      public Boolean bppShaderResourceViewsPtr;
      public UInt32 [] ppShaderResourceViews;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //StartSlot;
        sizeNeeded += 4; //NumViews;
        sizeNeeded += 1; //Has ppShaderResourceViews;
        if(bppShaderResourceViewsPtr) {
          boundsCheck = (UInt32)NumViews * 8 / 8;
          sizeNeeded += boundsCheck * 8;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Constant-buffer binding for the pixel stage. EncodeSize is 25 bytes plus 8 per buffer handle
    /// when bppConstantBuffersPtr is true, so NumBuffers = 4 gives 57.
    /// </summary>
    public class ID3D11DEVICECONTEXT_PSSETCONSTANTBUFFERS : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 StartSlot;
      public UInt32 NumBuffers;
      public Boolean bppConstantBuffersPtr;
      public UInt32 [] ppConstantBuffers;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //StartSlot;
        sizeNeeded += 4; //NumBuffers;
        sizeNeeded += 1; //Has ppConstantBuffers;
        if(bppConstantBuffersPtr) {
          // NumBuffers sizes the array even though ppConstantBuffers may hold a different number
          // of entries.
          boundsCheck = (UInt32)NumBuffers * 8 / 8;
          sizeNeeded += boundsCheck * 8;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Sampler binding for the pixel stage. Its fields and arithmetic match the query record above
    /// exactly, so both produce the same size for the same values.
    /// </summary>
    public class ID3D11DEVICECONTEXT_PSSETSAMPLERS : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 StartSlot;
      public UInt32 NumSamplers;
      public Boolean bppSamplersPtr;
      public UInt32 [] ppSamplers;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //StartSlot;
        sizeNeeded += 4; //NumSamplers;
        sizeNeeded += 1; //Has ppSamplers;
        if(bppSamplersPtr) {
          boundsCheck = (UInt32)NumSamplers * 8 / 8;
          sizeNeeded += boundsCheck * 8;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Unlike the query form, the instance count here is a plain required 4-byte field rather than
    /// an optional one. The fixed part is 8 + 8 + 8 + 4 + 1 = 29, and the array adds 8 ×
    /// NumClassInstances when present; for example, 2 instances give 45.
    /// </summary>
    public class ID3D11DEVICECONTEXT_PSSETSHADER : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 pPixelShader;
      public UInt32 NumClassInstances;
      public Boolean bppClassInstancesPtr;
      public UInt32 [] ppClassInstances;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 8; //pPixelShader;
        sizeNeeded += 4; //NumClassInstances;
        sizeNeeded += 1; //Has ppClassInstances;
        if(bppClassInstancesPtr) {
          boundsCheck = (UInt32)NumClassInstances * 8 / 8;
          sizeNeeded += boundsCheck * 8;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// View binding for the pixel stage, sized like the view query: 25 bytes, plus 8 per view when
    /// the array is present.
    /// </summary>
    public class ID3D11DEVICECONTEXT_PSSETSHADERRESOURCES : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 StartSlot;
      public UInt32 NumViews;
      public Boolean bppShaderResourceViewsPtr;
      public UInt32 [] ppShaderResourceViews;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //StartSlot;
        sizeNeeded += 4; //NumViews;
        sizeNeeded += 1; //Has ppShaderResourceViews;
        if(bppShaderResourceViewsPtr) {
          boundsCheck = (UInt32)NumViews * 8 / 8;
          sizeNeeded += boundsCheck * 8;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Interface query with no optional parts, so its size is constant for the type: 8 + 8 + 4 + 8
    /// = 28 bytes plus whatever GUID.EncodeSize returns for riid.
    /// </summary>
    public class ID3D11DEVICECONTEXT_QUERYINTERFACE : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      /// <summary>
      /// Call result, counted as 4 bytes.
      /// </summary>
      public UInt32 Return;
      public DX11PayloadLoader.GUID riid;
      /// <summary>
      /// Output-object slot stored as UInt32 but counted as 8 bytes, like the other handle fields.
      /// </summary>
      public UInt32 ppvObject;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //Return;
        // The GUID width comes from its type's static EncodeSize, so a change there changes every
        // record that embeds a GUID.
        sizeNeeded += DX11PayloadLoader.GUID.EncodeSize; //riid;
        sizeNeeded += 8; //ppvObject;
        return sizeNeeded; } }
    }
    /// <summary>
    /// Smallest fixed record in this group: the two ids plus the 4-byte result, 20 bytes.
    /// </summary>
    public class ID3D11DEVICECONTEXT_RELEASE : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 Return;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //Return;
        return sizeNeeded; } }
    }
    /// <summary>
    /// Resolve call with no optional fields, so it is always 44 bytes: 8 + 8 for the ids, two
    /// 8-byte resource handles, two 4-byte subresource indices and the 4-byte format.
    /// </summary>
    public class ID3D11DEVICECONTEXT_RESOLVESUBRESOURCE : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 pDstResource;
      public UInt32 DstSubresource;
      public UInt32 pSrcResource;
      public UInt32 SrcSubresource;
      /// <summary>
      /// Format is counted as 4 bytes, a fixed width set here rather than derived from the enum
      /// type.
      /// </summary>
      public DX11PayloadLoader.DXGI_FORMAT Format;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 8; //pDstResource;
        sizeNeeded += 4; //DstSubresource;
        sizeNeeded += 8; //pSrcResource;
        sizeNeeded += 4; //SrcSubresource;
        sizeNeeded += 4; //Format;
        return sizeNeeded; } }
    }
    /// <summary>
    /// Scissor-rectangle query in which both the count and the rectangle array are optional. With
    /// no parts present it is 8 + 8 + 1 + 1 = 18 bytes; the count adds 4 and each rectangle adds
    /// RECT.EncodeSize.
    /// </summary>
    public class ID3D11DEVICECONTEXT_RSGETSCISSORRECTS : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public Boolean bpNumRectsPtr;
      public UInt32 pNumRects;
      public Boolean bpRectsPtr;
      /// <summary>
      /// Counted from pNumRects, not from this array's Length.
      /// </summary>
      public DX11PayloadLoader.RECT [] pRects;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 1; //Has pNumRects;
        if(bpNumRectsPtr) {
          sizeNeeded += 4; //pNumRects;
        } 
        sizeNeeded += 1; //Has pRects;
        if(bpRectsPtr) {
          // The rectangle width serves as the element size in the same multiply-and-divide
          // pattern. The count falls back to 0 when pNumRects was not captured, so only the marker
          // byte is counted then.
          boundsCheck = (UInt32)(bpNumRectsPtr ? pNumRects : 0) * DX11PayloadLoader.RECT.EncodeSize / DX11PayloadLoader.RECT.EncodeSize;
          sizeNeeded += boundsCheck * DX11PayloadLoader.RECT.EncodeSize;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Rasterizer-state query: ids plus one 8-byte handle, always 24 bytes.
    /// </summary>
    public class ID3D11DEVICECONTEXT_RSGETSTATE : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 ppRasterizerState;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 8; //ppRasterizerState;
        return sizeNeeded; } }
    }
    /// <summary>
    /// Viewport query laid out like the scissor query: 18 bytes, plus 4 for a present count, plus
    /// D3D11_VIEWPORT.EncodeSize per viewport when both the count and the array are present.
    /// </summary>
    public class ID3D11DEVICECONTEXT_RSGETVIEWPORTS : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public Boolean bpNumViewportsPtr;
      public UInt32 pNumViewports;
      public Boolean bpViewportsPtr;
      public DX11PayloadLoader.D3D11_VIEWPORT [] pViewports;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 1; //Has pNumViewports;
        if(bpNumViewportsPtr) {
          sizeNeeded += 4; //pNumViewports;
        } 
        sizeNeeded += 1; //Has pViewports;
        if(bpViewportsPtr) {
          // A missing count yields 0 viewports, so the array flag on its own adds nothing beyond
          // its marker.
          boundsCheck = (UInt32)(bpNumViewportsPtr ? pNumViewports : 0) * DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize / DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize;
          sizeNeeded += boundsCheck * DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Scissor binding with a required count: 8 + 8 + 4 + 1 = 21 bytes, plus NumRects ×
    /// RECT.EncodeSize when pRects is present.
    /// </summary>
    public class ID3D11DEVICECONTEXT_RSSETSCISSORRECTS : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 NumRects;
      public Boolean bpRectsPtr;
      public DX11PayloadLoader.RECT [] pRects;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //NumRects;
        sizeNeeded += 1; //Has pRects;
        if(bpRectsPtr) {
          boundsCheck = (UInt32)NumRects * DX11PayloadLoader.RECT.EncodeSize / DX11PayloadLoader.RECT.EncodeSize;
          sizeNeeded += boundsCheck * DX11PayloadLoader.RECT.EncodeSize;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Rasterizer-state binding: ids plus one handle, 24 bytes.
    /// </summary>
    public class ID3D11DEVICECONTEXT_RSSETSTATE : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 pRasterizerState;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 8; //pRasterizerState;
        return sizeNeeded; } }
    }
    /// <summary>
    /// Viewport binding: 21 fixed bytes, plus NumViewports × D3D11_VIEWPORT.EncodeSize when the
    /// array is present.
    /// </summary>
    public class ID3D11DEVICECONTEXT_RSSETVIEWPORTS : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 NumViewports;
      public Boolean bpViewportsPtr;
      public DX11PayloadLoader.D3D11_VIEWPORT [] pViewports;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //NumViewports;
        sizeNeeded += 1; //Has pViewports;
        if(bpViewportsPtr) {
          boundsCheck = (UInt32)NumViewports * DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize / DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize;
          sizeNeeded += boundsCheck * DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Predication call with only fixed-width fields: 8 + 8 + 8 + 4 = 28 bytes.
    /// </summary>
    public class ID3D11DEVICECONTEXT_SETPREDICATION : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 pPredicate;
      public UInt32 PredicateValue;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 8; //pPredicate;
        sizeNeeded += 4; //PredicateValue;
        return sizeNeeded; } }
    }
    /// <summary>
    /// Private-data store. Only the pointer value is counted, at 8 bytes; the DataSize bytes it
    /// refers to add nothing to EncodeSize. The total is 8 + 8 + 4 + 4 + 8 = 32 plus
    /// GUID.EncodeSize.
    /// </summary>
    public class ID3D11DEVICECONTEXT_SETPRIVATEDATA : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 Return;
      public DX11PayloadLoader.GUID guid;
      public UInt32 DataSize;
      /// <summary>
      /// A genuine 64-bit field, unlike the UInt32 handle fields, and still counted as 8.
      /// </summary>
      public UInt64 pData;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //Return;
        sizeNeeded += DX11PayloadLoader.GUID.EncodeSize; //guid;
        sizeNeeded += 4; //DataSize;
        sizeNeeded += 8; //pData;
        return sizeNeeded; } }
    }
    /// <summary>
    /// Same as the private-data store without the DataSize field: 28 bytes plus GUID.EncodeSize.
    /// </summary>
    public class ID3D11DEVICECONTEXT_SETPRIVATEDATAINTERFACE : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 Return;
      public DX11PayloadLoader.GUID guid;
      public UInt64 pData;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //Return;
        sizeNeeded += DX11PayloadLoader.GUID.EncodeSize; //guid;
        sizeNeeded += 8; //pData;
        return sizeNeeded; } }
    }
    /// <summary>
    /// Minimum-LOD call; the float is counted as 4 bytes, for a constant 28.
    /// </summary>
    public class ID3D11DEVICECONTEXT_SETRESOURCEMINLOD : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 pResource;
      public float MinLOD;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 8; //pResource;
        sizeNeeded += 4; //MinLOD;
        return sizeNeeded; } }
    }
    /// <summary>
    /// Stream-output target query. It has no StartSlot, so the fixed part is 8 + 8 + 4 + 1 = 21,
    /// and each target handle adds 8 when the array is present.
    /// </summary>
    public class ID3D11DEVICECONTEXT_SOGETTARGETS : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 NumBuffers;
      public Boolean bppSOTargetsPtr;
      public UInt32 [] ppSOTargets;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //NumBuffers;
        sizeNeeded += 1; //Has ppSOTargets;
        if(bppSOTargetsPtr) {
          boundsCheck = (UInt32)NumBuffers * 8 / 8;
          sizeNeeded += boundsCheck * 8;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Stream-output binding with two arrays sized by the same NumBuffers, each behind its own
    /// marker. The fixed part is 8 + 8 + 4 + 1 + 1 = 22; NumBuffers = 2 with both flags set adds 16
    /// for targets and 8 for offsets, giving 46.
    /// </summary>
    public class ID3D11DEVICECONTEXT_SOSETTARGETS : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 NumBuffers;
      public Boolean bppSOTargetsPtr;
      public UInt32 [] ppSOTargets;
      public Boolean bpOffsetsPtr;
      /// <summary>
      /// Offsets count 4 bytes each, half a target handle's width, but share the targets' count.
      /// </summary>
      public UInt32 [] pOffsets;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //NumBuffers;
        sizeNeeded += 1; //Has ppSOTargets;
        if(bppSOTargetsPtr) {
          boundsCheck = (UInt32)NumBuffers * 8 / 8;
          sizeNeeded += boundsCheck * 8;
        } 
        sizeNeeded += 1; //Has pOffsets;
        if(bpOffsetsPtr) {
          // boundsCheck is reused from the target array, so the offsets must recompute it from
          // NumBuffers with their own 4-byte width.
          boundsCheck = (UInt32)NumBuffers * 4 / 4;
          sizeNeeded += boundsCheck * 4;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Unmap call: ids, an 8-byte resource handle and a 4-byte subresource index, always 28 bytes.
    /// </summary>
    public class ID3D11DEVICECONTEXT_UNMAP : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 pResource;
      public UInt32 Subresource;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 8; //pResource;
        sizeNeeded += 4; //Subresource;
        return sizeNeeded; } }
    }
    /// <summary>
    /// Subresource update with an optional destination box. The source pointer is counted as an
    /// 8-byte value, and the bytes it points to are not measured here. The fixed part is 8 + 8 + 8
    /// + 4 + 1 + 8 + 4 + 4 = 45, plus D3D11_BOX.EncodeSize when the box is present.
    /// </summary>
    public class ID3D11DEVICECONTEXT_UPDATESUBRESOURCE : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 pDstResource;
      public UInt32 DstSubresource;
      public Boolean bpDstBoxPtr;
      public DX11PayloadLoader.D3D11_BOX pDstBox;
      public UInt32 pSrcData;
      public UInt32 SrcRowPitch;
      public UInt32 SrcDepthPitch;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 8; //pDstResource;
        sizeNeeded += 4; //DstSubresource;
        sizeNeeded += 1; //Has pDstBox;
        // The box's width is added only when the flag is set; otherwise just the marker byte above
        // is counted.
        if(bpDstBoxPtr) {
          sizeNeeded += DX11PayloadLoader.D3D11_BOX.EncodeSize;
        } 
        sizeNeeded += 8; //pSrcData;
        sizeNeeded += 4; //SrcRowPitch;
        sizeNeeded += 4; //SrcDepthPitch;
        return sizeNeeded; } }
    }
    /// <summary>
    /// Vertex-stage counterparts from here on repeat the pixel-stage layouts exactly. This one is
    /// 25 bytes plus 8 per constant buffer when the array is present.
    /// </summary>
    public class ID3D11DEVICECONTEXT_VSGETCONSTANTBUFFERS : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 StartSlot;
      public UInt32 NumBuffers;
      public Boolean bppConstantBuffersPtr;
      public UInt32 [] ppConstantBuffers;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //StartSlot;
        sizeNeeded += 4; //NumBuffers;
        sizeNeeded += 1; //Has ppConstantBuffers;
        if(bppConstantBuffersPtr) {
          boundsCheck = (UInt32)NumBuffers * 8 / 8;
          sizeNeeded += boundsCheck * 8;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Vertex-stage sampler query: 25 bytes plus 8 × NumSamplers when the array is present.
    /// </summary>
    public class ID3D11DEVICECONTEXT_VSGETSAMPLERS : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 StartSlot;
      public UInt32 NumSamplers;
      public Boolean bppSamplersPtr;
      public UInt32 [] ppSamplers;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //StartSlot;
        sizeNeeded += 4; //NumSamplers;
        sizeNeeded += 1; //Has ppSamplers;
        if(bppSamplersPtr) {
          boundsCheck = (UInt32)NumSamplers * 8 / 8;
          sizeNeeded += boundsCheck * 8;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Vertex-shader query with an optional count: 26 fixed bytes, 4 more for a present count, and
    /// 8 per instance only when both the count and the array are present.
    /// </summary>
    public class ID3D11DEVICECONTEXT_VSGETSHADER : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 ppVertexShader;
      public Boolean bpNumClassInstancesPtr;
      public UInt32 pNumClassInstances;
      public Boolean bppClassInstancesPtr;
      public UInt32 [] ppClassInstances;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 8; //ppVertexShader;
        sizeNeeded += 1; //Has pNumClassInstances;
        if(bpNumClassInstancesPtr) {
          sizeNeeded += 4; //pNumClassInstances;
        } 
        sizeNeeded += 1; //Has ppClassInstances;
        if(bppClassInstancesPtr) {
          // Falls back to zero instances when the count flag is false, as in the pixel-stage
          // query.
          boundsCheck = (UInt32)(bpNumClassInstancesPtr ? pNumClassInstances : 0) * 8 / 8;
          sizeNeeded += boundsCheck * 8;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Vertex-stage view query: 25 bytes plus 8 per view when the array is present.
    /// </summary>
    public class ID3D11DEVICECONTEXT_VSGETSHADERRESOURCES : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 StartSlot;
      public UInt32 NumViews;
      public Boolean bppShaderResourceViewsPtr;
      public UInt32 [] ppShaderResourceViews;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //StartSlot;
        sizeNeeded += 4; //NumViews;
        sizeNeeded += 1; //Has ppShaderResourceViews;
        if(bppShaderResourceViewsPtr) {
          boundsCheck = (UInt32)NumViews * 8 / 8;
          sizeNeeded += boundsCheck * 8;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Vertex-stage constant-buffer binding: 25 bytes plus 8 per buffer when the array is present.
    /// </summary>
    public class ID3D11DEVICECONTEXT_VSSETCONSTANTBUFFERS : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 StartSlot;
      public UInt32 NumBuffers;
      public Boolean bppConstantBuffersPtr;
      public UInt32 [] ppConstantBuffers;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //StartSlot;
        sizeNeeded += 4; //NumBuffers;
        sizeNeeded += 1; //Has ppConstantBuffers;
        if(bppConstantBuffersPtr) {
          boundsCheck = (UInt32)NumBuffers * 8 / 8;
          sizeNeeded += boundsCheck * 8;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Vertex-stage sampler binding, sized like its query counterpart.
    /// </summary>
    public class ID3D11DEVICECONTEXT_VSSETSAMPLERS : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 StartSlot;
      public UInt32 NumSamplers;
      public Boolean bppSamplersPtr;
      public UInt32 [] ppSamplers;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //StartSlot;
        sizeNeeded += 4; //NumSamplers;
        sizeNeeded += 1; //Has ppSamplers;
        if(bppSamplersPtr) {
          boundsCheck = (UInt32)NumSamplers * 8 / 8;
          sizeNeeded += boundsCheck * 8;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Vertex-shader binding with a required instance count: 29 bytes plus 8 × NumClassInstances
    /// when the array is present.
    /// </summary>
    public class ID3D11DEVICECONTEXT_VSSETSHADER : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 pVertexShader;
      public UInt32 NumClassInstances;
      public Boolean bppClassInstancesPtr;
      public UInt32 [] ppClassInstances;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 8; //pVertexShader;
        sizeNeeded += 4; //NumClassInstances;
        sizeNeeded += 1; //Has ppClassInstances;
        if(bppClassInstancesPtr) {
          boundsCheck = (UInt32)NumClassInstances * 8 / 8;
          sizeNeeded += boundsCheck * 8;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Vertex-stage view binding: 25 bytes plus 8 per view when the array is present.
    /// </summary>
    public class ID3D11DEVICECONTEXT_VSSETSHADERRESOURCES : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 StartSlot;
      public UInt32 NumViews;
      public Boolean bppShaderResourceViewsPtr;
      public UInt32 [] ppShaderResourceViews;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //StartSlot;
        sizeNeeded += 4; //NumViews;
        sizeNeeded += 1; //Has ppShaderResourceViews;
        if(bppShaderResourceViewsPtr) {
          boundsCheck = (UInt32)NumViews * 8 / 8;
          sizeNeeded += boundsCheck * 8;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Device reference-count increment, sized like the context release record at 20 bytes.
    /// </summary>
    public class ID3D11DEVICE_ADDREF : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 Return;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //Return;
        return sizeNeeded; } }
    }
    /// <summary>
    /// Counter query with seven optional outputs, each behind its own marker, so the base is 8 + 8
    /// + 4 + 7 = 27 bytes. The three strings are each sized from their own optional length field at
    /// one byte per character. For example, with only the name length and name captured and
    /// pNameLength = 5, the size is 27 + 4 + 5 = 36.
    /// </summary>
    public class ID3D11DEVICE_CHECKCOUNTER : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 Return;
      public Boolean bpDescPtr;
      /// <summary>
      /// Counted with D3D11_COUNTER_DESC.EncodeSize when bpDescPtr is true.
      /// </summary>
      public DX11PayloadLoader.D3D11_COUNTER_DESC pDesc;
      public Boolean bpTypePtr;
      public DX11PayloadLoader.D3D11_COUNTER_TYPE pType;
      public Boolean bpActiveCountersPtr;
      public UInt32 pActiveCounters;
      public Boolean bpNameLengthPtr;
      public UInt32 pNameLength;
      public Boolean bszNamePtr;
      /// <summary>
      /// Measured from pNameLength rather than this array's Length; each character counts as one
      /// byte even though C# chars are two bytes wide in memory.
      /// </summary>
      public Char [] szName;
      public Boolean bpUnitsLengthPtr;
      public UInt32 pUnitsLength;
      public Boolean bszUnitsPtr;
      public Char [] szUnits;
      public Boolean bpDescriptionLengthPtr;
      public UInt32 pDescriptionLength;
      public Boolean bszDescriptionPtr;
      public Char [] szDescription;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //Return;
        sizeNeeded += 1; //Has pDesc;
        if(bpDescPtr) {
          sizeNeeded += DX11PayloadLoader.D3D11_COUNTER_DESC.EncodeSize;
        } 
        sizeNeeded += 1; //Has pType;
        if(bpTypePtr) {
          sizeNeeded += 4; //pType;
        } 
        sizeNeeded += 1; //Has pActiveCounters;
        if(bpActiveCountersPtr) {
          sizeNeeded += 4; //pActiveCounters;
        } 
        sizeNeeded += 1; //Has pNameLength;
        if(bpNameLengthPtr) {
          sizeNeeded += 4; //pNameLength;
        } 
        sizeNeeded += 1; //Has szName;
        if(bszNamePtr) {
          // Dividing by 1 keeps the shared bounds pattern with an element width of 1. A missing
          // length gives 0, so a name without a captured length costs only its marker byte.
          boundsCheck = (UInt32)(bpNameLengthPtr ? pNameLength : 0) / 1;
          sizeNeeded += boundsCheck;
        } 
        sizeNeeded += 1; //Has pUnitsLength;
        if(bpUnitsLengthPtr) {
          sizeNeeded += 4; //pUnitsLength;
        } 
        sizeNeeded += 1; //Has szUnits;
        if(bszUnitsPtr) {
          // Units text is sized the same way from pUnitsLength.
          boundsCheck = (UInt32)(bpUnitsLengthPtr ? pUnitsLength : 0) / 1;
          sizeNeeded += boundsCheck;
        } 
        sizeNeeded += 1; //Has pDescriptionLength;
        if(bpDescriptionLengthPtr) {
          sizeNeeded += 4; //pDescriptionLength;
        } 
        sizeNeeded += 1; //Has szDescription;
        if(bszDescriptionPtr) {
          // Description text is sized the same way from pDescriptionLength; boundsCheck is
          // recomputed for each string, so earlier values do not carry over.
          boundsCheck = (UInt32)(bpDescriptionLengthPtr ? pDescriptionLength : 0) / 1;
          sizeNeeded += boundsCheck;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Counter-info query: 17 bytes, plus D3D11_COUNTER_INFO.EncodeSize when the info was captured.
    /// </summary>
    public class ID3D11DEVICE_CHECKCOUNTERINFO : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public Boolean bpCounterInfoPtr;
      public DX11PayloadLoader.D3D11_COUNTER_INFO pCounterInfo;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 1; //Has pCounterInfo;
        if(bpCounterInfoPtr) {
          sizeNeeded += DX11PayloadLoader.D3D11_COUNTER_INFO.EncodeSize;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Feature query carrying a raw byte buffer sized by FeatureSupportDataSize: 8 + 8 + 4 + 4 + 4
    /// + 1 = 29 bytes, plus that many bytes when present, so a size of 8 gives 37.
    /// </summary>
    public class ID3D11DEVICE_CHECKFEATURESUPPORT : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 Return;
      public DX11PayloadLoader.D3D11_FEATURE Feature;
      public UInt32 FeatureSupportDataSize;
      public Boolean bpFeatureSupportDataPtr;
      public Byte [] pFeatureSupportData;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //Return;
        sizeNeeded += 4; //Feature;
        sizeNeeded += 4; //FeatureSupportDataSize;
        sizeNeeded += 1; //Has pFeatureSupportData;
        if(bpFeatureSupportDataPtr) {
          // With an element width of 1, the byte buffer's size is exactly FeatureSupportDataSize.
          boundsCheck = (UInt32)FeatureSupportDataSize / 1;
          sizeNeeded += boundsCheck;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Format-support query: 25 bytes, or 29 when the 4-byte support flags were captured.
    /// </summary>
    public class ID3D11DEVICE_CHECKFORMATSUPPORT : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 Return;
      public DX11PayloadLoader.DXGI_FORMAT Format;
      public Boolean bpFormatSupportPtr;
      public UInt32 pFormatSupport;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //Return;
        sizeNeeded += 4; //Format;
        sizeNeeded += 1; //Has pFormatSupport;
        if(bpFormatSupportPtr) {
          sizeNeeded += 4; //pFormatSupport;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Multisample-quality query: 29 bytes, or 33 when the quality-level count was captured.
    /// </summary>
    public class ID3D11DEVICE_CHECKMULTISAMPLEQUALITYLEVELS : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 Return;
      public DX11PayloadLoader.DXGI_FORMAT Format;
      public UInt32 SampleCount;
      public Boolean bpNumQualityLevelsPtr;
      public UInt32 pNumQualityLevels;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //Return;
        sizeNeeded += 4; //Format;
        sizeNeeded += 4; //SampleCount;
        sizeNeeded += 1; //Has pNumQualityLevels;
        if(bpNumQualityLevelsPtr) {
          sizeNeeded += 4; //pNumQualityLevels;
        } 
        return sizeNeeded;}}
    }
    /// <summary>
    /// Blend-state creation: 8 + 8 + 4 + 1 + 8 = 29 bytes, plus D3D11_BLEND_DESC.EncodeSize when
    /// the description is present. The output handle is counted after the optional description, in
    /// declaration order.
    /// </summary>
    public class ID3D11DEVICE_CREATEBLENDSTATE : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 Return;
      public Boolean bpBlendStateDescPtr;
      public DX11PayloadLoader.D3D11_BLEND_DESC pBlendStateDesc;
      public UInt32 ppBlendState;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //Return;
        sizeNeeded += 1; //Has pBlendStateDesc;
        if(bpBlendStateDescPtr) {
          sizeNeeded += DX11PayloadLoader.D3D11_BLEND_DESC.EncodeSize;
        } 
        sizeNeeded += 8; //ppBlendState;
        return sizeNeeded; } }
    }
    /// <summary>
    /// Buffer creation with two optional structures ahead of the output handle: 8 + 8 + 4 + 1 + 1 +
    /// 8 = 30 bytes. Each present structure adds its own type's EncodeSize.
    /// </summary>
    public class ID3D11DEVICE_CREATEBUFFER : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 Return;
      public Boolean bpDescPtr;
      public DX11PayloadLoader.D3D11_BUFFER_DESC pDesc;
      public Boolean bpInitialDataPtr;
      public DX11PayloadLoader.D3D11_SUBRESOURCE_DATA pInitialData;
      public UInt32 ppBuffer;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //Return;
        sizeNeeded += 1; //Has pDesc;
        if(bpDescPtr) {
          sizeNeeded += DX11PayloadLoader.D3D11_BUFFER_DESC.EncodeSize;
        } 
        sizeNeeded += 1; //Has pInitialData;
        if(bpInitialDataPtr) {
          // Only the initial-data structure's width is counted; any memory it refers to is not
          // added here.
          sizeNeeded += DX11PayloadLoader.D3D11_SUBRESOURCE_DATA.EncodeSize;
        } 
        sizeNeeded += 8; //ppBuffer;
        return sizeNeeded; } }
    }
    /// <summary>
    /// Class-linkage creation: ids, result and an 8-byte output handle, always 28 bytes.
    /// </summary>
    public class ID3D11DEVICE_CREATECLASSLINKAGE : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 Return;
      public UInt32 ppLinkage;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //Return;
        sizeNeeded += 8; //ppLinkage;
        return sizeNeeded; } }
    }
    /// <summary>
    /// Compute-shader creation carrying the bytecode inline. The fixed part is 8 + 8 + 4 + 8 + 1 +
    /// 8 + 8 = 45, and a present bytecode adds BytecodeLength bytes, so 1024 bytes of bytecode give
    /// 1069.
    /// </summary>
    public class ID3D11DEVICE_CREATECOMPUTESHADER : ApiLog
    {
      public UInt32 ParentId;
      public UInt32 ObjectId;
      public UInt32 Return;
      /// <summary>
      /// 64-bit length, counted as 8 bytes, and also used to size the bytecode array.
      /// </summary>
      public UInt64 BytecodeLength;
      public Boolean bpShaderBytecodePtr;
      public Byte [] pShaderBytecode;
      public UInt32 pClassLinkage;
      public UInt32 ppComputeShader;
      public UInt32 EncodeSize { get {
        UInt32 sizeNeeded = 0;
        UInt32 boundsCheck;
        sizeNeeded += 8; //ParentId;
        sizeNeeded += 8; //ObjectId;
        sizeNeeded += 4; //Return;
        sizeNeeded += 8; //BytecodeLength;
        sizeNeeded += 1; //Has pShaderBytecode;
        if(bpShaderBytecodePtr) {
          // The 64-bit length is narrowed to UInt32 before being added to the 32-bit running
          // total; dividing by 1 leaves it as a plain byte count.
          boundsCheck = (UInt32)BytecodeLength / 1;
          sizeNeeded += boundsCheck;
        } 
        sizeNeeded += 8; //pClassLinkage;
        sizeNeeded += 8; //ppComputeShader;
        return sizeNeeded; } }
    }
    #endregion Enums, structs and classes
  }
}
