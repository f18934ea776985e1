/*
 * Interprets one recorded Direct3D 11 call for the database's log views. FromBuffer must run
 * first: it turns the subtype token into m_apiType and decodes the payload into m_call, or into
 * m_callDXGI when the DX11 loader returns nothing, and every other method reads those fields. The
 * query methods switch on m_apiType and cast m_call to the payload class that matches it. From
 * that they report display names, call categories, draw and primitive counts, lock-style data
 * transfers and referenced resources. ToBuffer re-encodes whichever payload was loaded, using the
 * raw subtype.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Database.Liaisons.DX11
{
  public class LogEntry : Database.Liaisons.DX1x.LogEntry
  {
    /// <summary>
    /// Set only by FromBuffer, from the remapped token when RemapErgToken gives a nonzero value and
    /// from the raw subtype otherwise; every switch below depends on it.
    /// </summary>
    private DX11PayloadLoader.API_TYPE m_apiType;
    
    public LogEntry( DBCommon.ID elementId ) : base( elementId ) { }

    /// <summary>
    /// In friendly mode a short name comes from the switch for the listed calls; everything else
    /// falls back to the payload's nested type name, and non-friendly mode always uses that
    /// fallback.
    /// </summary>
    public override string GetCall(bool friendly)
    {
      // Get base
      object call = m_call != null ? m_call : m_callDXGI != null ? m_callDXGI : null;
      if (call == null) { return LocalizationStrings.CallNotSpecified; }
      
      string outputCall = null;
      if (friendly)
      {
        switch (m_apiType)
        {
        // These calls deliberately leave outputCall null, so they show their payload type name
        // instead of a short friendly name.
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_RSSETSTATE: // ID3D11DeviceContext::RSSetState
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_RSSETVIEWPORTS: // ID3D11DeviceContext::RSSetViewports
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_RSSETSCISSORRECTS: // ID3D11DeviceContext::RSSetScissorRects
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_UPDATESUBRESOURCE: // ID3D11DeviceContext::UpdateSubresource
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_CLEARUNORDEREDACCESSVIEWUINT: // ID3D11DeviceContext::ClearUnorderedAccessViewUint
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_CLEARUNORDEREDACCESSVIEWFLOAT: // ID3D11DeviceContext::ClearUnorderedAccessViewFloat
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_SETRESOURCEMINLOD: // ID3D11DeviceContext::SetResourceMinLOD
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_GETRESOURCEMINLOD: // ID3D11DeviceContext::GetResourceMinLOD
        { break; }
          
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_CLEARDEPTHSTENCILVIEW: // ID3D11DeviceContext::ClearDepthStencilView
          outputCall = "ClearDepthStencilView"; break;
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_CLEARRENDERTARGETVIEW: // ID3D11DeviceContext::ClearRenderTargetView
          outputCall = "ClearRenderTargetView"; break;
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAW: // ID3D11DeviceContext::Draw
          outputCall = "Draw"; break;
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAWINDEXED: // ID3D11DeviceContext::DrawIndexed
          outputCall = "DrawIndexed"; break;
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAWAUTO: // ID3D11DeviceContext::DrawAuto
          outputCall = "DrawAuto"; break;
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCED: // ID3D11DeviceContext::DrawIndexedInstanced
          outputCall = "DrawIndexedInstanced"; break;
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAWINSTANCED: // ID3D11DeviceContext::DrawInstanced
          outputCall = "DrawInstanced"; break;
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCEDINDIRECT: // ID3D11DeviceContext::DrawIndexedInstancedIndirect
          outputCall = "DrawIndexedInstancedIndirect"; break;
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAWINSTANCEDINDIRECT: // ID3D11DeviceContext::DrawInstancedIndirect
          outputCall = "DrawInstancedIndirect"; break;
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_COPYRESOURCE: // ID3D11DeviceContext::CopyResource
          outputCall = "CopyResource"; break;
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_COPYSTRUCTURECOUNT: // ID3D11DeviceContext::CopyStructureCount
          outputCall = "CopyStructureCount"; break;
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_COPYSUBRESOURCEREGION: // ID3D11DeviceContext::CopySubresourceRegion
          outputCall = "CopySubresourceRegion"; break;
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DISPATCH: // ID3D11DeviceContext::Dispatch
          outputCall = "Dispatch"; break;
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DISPATCHINDIRECT: // ID3D11DeviceContext::DispatchIndirect
          outputCall = "DispatchIndirect"; break;
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_EXECUTECOMMANDLIST: // ID3D11DeviceContext::ExecuteCommandList
          outputCall = "ExecuteCommandList"; break;
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_GENERATEMIPS: // ID3D11DeviceContext::GenerateMips
          outputCall = "GenerateMips"; break;
        case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_RESOLVESUBRESOURCE: // ID3D11DeviceContext::ResolveSubresource
          outputCall = "ResolveSubresource"; break;
        }
      }

      // Strip off 'ID3D11DeviceContext::' (or 'FrameDebugger::' for "markers"):
      if (outputCall == null)
      {
        // Nested types put '+' before their own name in FullName, so for example
        // "...DX11PayloadLoader+ID3D11DEVICECONTEXT_DRAW" yields "ID3D11DEVICECONTEXT_DRAW"; a
        // name with no '+' is returned whole.
        string fullName = call.GetType().FullName;
        string[] pieces = fullName.Split('+');
        outputCall = pieces[pieces.Length - 1];
      }

      return outputCall;
    }
    
    public override DBCommon.CALL_TYPE GetCallType()
    {
      return DBCommon.CALL_TYPE.CALL_D3D11;
    }

    /// <summary>
    /// Groups calls into the broad categories the database treats specially; anything not listed,
    /// including the RSSet* and Copy* calls, is CALL_UNKNOWN.
    /// </summary>
    public override DBCommon.CALL_SUB_TYPE GetCallSubType()
    {
      switch (m_apiType)
      {
      // These are all the Clear*View(...) APIs:
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_CLEARRENDERTARGETVIEW:
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_CLEARUNORDEREDACCESSVIEWUINT:
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_CLEARUNORDEREDACCESSVIEWFLOAT:
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_CLEARDEPTHSTENCILVIEW:
        return DBCommon.CALL_SUB_TYPE.CALL_CLEAR;
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_OMSETRENDERTARGETS:
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS:
        return DBCommon.CALL_SUB_TYPE.CALL_SETRENDERTARGETS;
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAWINDEXED:
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAW:
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCED:
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAWINSTANCED:
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCEDINDIRECT:
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAWINSTANCEDINDIRECT:
        return DBCommon.CALL_SUB_TYPE.CALL_DRAW;
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAWAUTO:
        return DBCommon.CALL_SUB_TYPE.CALL_DRAW;
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DISPATCH:
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DISPATCHINDIRECT:
        return DBCommon.CALL_SUB_TYPE.CALL_DISPATCH;
      default:
        return DBCommon.CALL_SUB_TYPE.CALL_UNKNOWN;
      }
    }

    /// <summary>
    /// Map and UpdateSubresource both move data into a resource, so both are reported as locks; the
    /// outputs keep their defaults of zero IDs, offset 0 and size -1 for any other call.
    /// </summary>
    public override bool IsBufferLockCall(out DBCommon.ID bufferId, out DBCommon.ID dataBlockId, out UInt32 offset, out Int32 size)
    {
      bufferId = (DBCommon.ID)0u;
      dataBlockId = (DBCommon.ID)0u;
      offset = 0;
      // Size -1 together with offset 0 stands for the whole resource, because neither case below
      // narrows the range.
      size = -1;
      bool isLockCall = false;
      switch (m_apiType)
      {
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_MAP:
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT1_MAP:
        isLockCall = true;

        // We need to find how much of the buffer is actually encoded into this api call.  As a first pass we will
        // just count the whole buffer.
        bufferId = (DBCommon.ID)GetFieldValue("pResource");
        dataBlockId = (DBCommon.ID)GetFieldValue("pMappedResource");
        break;
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_UPDATESUBRESOURCE:
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT1_UPDATESUBRESOURCE:
        isLockCall = true;
        bufferId = (DBCommon.ID)GetFieldValue("pDstResource");
        dataBlockId = (DBCommon.ID)GetFieldValue("pSrcData");
        break;
      }

      return isLockCall;
    }

    /// <summary>
    /// Returns a zero ID unless m_call is one of the four payloads handled here; bSourceSurface
    /// only matters for the copy and resolve calls.
    /// </summary>
    public override DBCommon.ID GetResourceReference(bool bSourceSurface)
    {
      DBCommon.ID resource = (DBCommon.ID)0u;

      if (null!=m_call)
      {
        if (m_call.GetType() == typeof(DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETRENDERTARGETS))
        {
          DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETRENDERTARGETS OMcall = (DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETRENDERTARGETS)m_call;
          if (0!=OMcall.NumViews)
          {
            // Whatever the number of bound views, the first render target view is the one
            // reported.
            if (OMcall.NumViews==1)
            {
              resource.value = OMcall.ppRenderTargetViews[0];
            }
            else
            {
              // multiple render targets
              resource.value = OMcall.ppRenderTargetViews[0];
            }
          }
        }
        if (m_call.GetType() == typeof(DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS))
        {
          DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS OMAcall = (DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS)m_call;
          // NumRTVs is checked before indexing, so when there are zero render targets the zero ID
          // is returned rather than the array being read.
          if (0!=OMAcall.NumRTVs)
          {
            if (OMAcall.NumRTVs==1)
            {
              resource.value = OMAcall.ppRenderTargetViews[0];
            }
            else
            {
              // multiple render targets
              resource.value = OMAcall.ppRenderTargetViews[0];
            }
          }
        }
        else if (m_call.GetType() == typeof(DX11PayloadLoader.ID3D11DEVICECONTEXT_COPYSUBRESOURCEREGION))
        {
          DX11PayloadLoader.ID3D11DEVICECONTEXT_COPYSUBRESOURCEREGION CopyCall = (DX11PayloadLoader.ID3D11DEVICECONTEXT_COPYSUBRESOURCEREGION)m_call;
          // For copies the flag chooses between the two ends of the transfer: true returns the
          // source and false returns the destination.
          resource.value = bSourceSurface ? CopyCall.pSrcResource : CopyCall.pDstResource;
        }
        else if (m_call.GetType() == typeof(DX11PayloadLoader.ID3D11DEVICECONTEXT_RESOLVESUBRESOURCE))
        {
          DX11PayloadLoader.ID3D11DEVICECONTEXT_RESOLVESUBRESOURCE resolveCall = (DX11PayloadLoader.ID3D11DEVICECONTEXT_RESOLVESUBRESOURCE)m_call;
          resource.value = bSourceSurface ? resolveCall.pSrcResource : resolveCall.pDstResource;
        }
      }
      return resource;
    }

    /// <summary>
    /// Maps a topology to its localized label; any topology not listed, such as the patch-list
    /// values, gives an empty string.
    /// </summary>
    private string ConvertPrimTypeToString(DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY primType)
    {
      string primString = "";
      switch (primType)
      {
      case DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_POINTLIST:
        primString = LocalizationStrings.PrimitiveType_PointList;
        break;
      case DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_LINELIST:
        primString = LocalizationStrings.PrimitiveType_LineList;
        break;
      case DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_LINELIST_ADJ:
        primString = LocalizationStrings.PrimitiveType_LineListAdj;
        break;
      case DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_LINESTRIP:
        primString = LocalizationStrings.PrimitiveType_LineStrip;
        break;
      case DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_LINESTRIP_ADJ:
        primString = LocalizationStrings.PrimitiveType_LineStripAdj;
        break;
      case DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_TRIANGLELIST:
        primString = LocalizationStrings.PrimitiveType_TriList;
        break;
      case DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_TRIANGLELIST_ADJ:
        primString = LocalizationStrings.PrimitiveType_TriListAdj;
        break;
      case DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_TRIANGLESTRIP:
        primString = LocalizationStrings.PrimitiveType_TriStrip;
        break;
      case DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_TRIANGLESTRIP_ADJ:
        primString = LocalizationStrings.PrimitiveType_TriStripAdj;
        break;
      }

      return primString;
    }

    /// <summary>
    /// Counts vertices or indices rather than primitives; instanced draws multiply the per-instance
    /// count by the instance count, so for example 36 indices and 4 instances gives 144, and an
    /// overflowing product wraps in unchecked uint arithmetic.
    /// </summary>
    public override UInt32 GetPrimitiveCount()
    {
      UInt32 numPrims = 0;
      switch (m_apiType)
      {
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAW: // ID3D11DeviceContext::Draw
        {
          DX11PayloadLoader.ID3D11DEVICECONTEXT_DRAW drawCall = (DX11PayloadLoader.ID3D11DEVICECONTEXT_DRAW)m_call;
          numPrims = drawCall.VertexCount;
        }
        break;
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAWINDEXED: // ID3D11DeviceContext::DrawIndexed
        {
          DX11PayloadLoader.ID3D11DEVICECONTEXT_DRAWINDEXED drawCall = (DX11PayloadLoader.ID3D11DEVICECONTEXT_DRAWINDEXED)m_call;
          numPrims = drawCall.IndexCount;
        }
        break;
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAWAUTO: // ID3D11DeviceContext::DrawAuto
        // DrawAuto takes its vertex count from the GPU at run time, so 1 is reported in place of a
        // count.
        numPrims = 1;
        break;
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCED: // ID3D11DeviceContext::DrawIndexedInstanced
        {
          DX11PayloadLoader.ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCED drawCall = (DX11PayloadLoader.ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCED)m_call;
          numPrims = drawCall.InstanceCount * drawCall.IndexCountPerInstance;
        }
        break;
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAWINSTANCED: // ID3D11DeviceContext::DrawInstanced
        {
          DX11PayloadLoader.ID3D11DEVICECONTEXT_DRAWINSTANCED drawCall = (DX11PayloadLoader.ID3D11DEVICECONTEXT_DRAWINSTANCED)m_call;
          numPrims = drawCall.InstanceCount * drawCall.VertexCountPerInstance;
        }
        break;
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCEDINDIRECT: // ID3D11DeviceContext::DrawIndexedInstancedIndirect
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAWINSTANCEDINDIRECT: // ID3D11DeviceContext::DrawInstancedIndirect
        // Indirect draws read their arguments from a GPU buffer, so their counts are not among the
        // recorded arguments and 1 is reported instead.
        numPrims = 1;
        break;
      default:
        // Non-draw calls return 0 directly, so a caller can treat zero as meaning "not a draw".
        return 0;
      }

      return numPrims;
    }
    
    /// <summary>
    /// Only the two indexed cases return true. Draw and DrawInstanced still fill the outputs but
    /// return false, and any other call leaves the defaults of zeros and vertexCount -1.
    /// </summary>
    public override bool GetDrawParameters(out UInt32 indexCount, out UInt32 startIndex, out Int32 startVertex, out Int32 vertexCount)
    {
      indexCount = 0;
      startIndex = 0;
      startVertex = 0;
      vertexCount = -1;

      bool rslt = false;
      switch (m_apiType)
      {
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAW: // ID3D11DeviceContext::Draw
        {
          DX11PayloadLoader.ID3D11DEVICECONTEXT_DRAW drawCall = (DX11PayloadLoader.ID3D11DEVICECONTEXT_DRAW)m_call;
          indexCount = drawCall.VertexCount;
          startIndex = 0;
          startVertex = (int)drawCall.StartVertexLocation;
          // For a non-indexed draw the vertex span is its end point; for example VertexCount 3
          // with StartVertexLocation 10 gives 13.
          vertexCount = (int)(indexCount + startVertex);
        }
        break;
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAWINDEXED: // ID3D11DeviceContext::DrawIndexed
        {
          DX11PayloadLoader.ID3D11DEVICECONTEXT_DRAWINDEXED drawCall = (DX11PayloadLoader.ID3D11DEVICECONTEXT_DRAWINDEXED)m_call;
          indexCount = drawCall.IndexCount;
          startIndex = drawCall.StartIndexLocation;
          // DrawIndexed leaves vertexCount at -1; only the Draw and DrawIndexedInstanced cases
          // compute an end point.
          startVertex = drawCall.BaseVertexLocation;
          rslt = true;
        }
        break;
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCED: // ID3D11DeviceContext::DrawIndexedInstanced
        {
          DX11PayloadLoader.ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCED drawCall = (DX11PayloadLoader.ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCED)m_call;
          indexCount = drawCall.IndexCountPerInstance;
          startIndex = drawCall.StartIndexLocation;
          startVertex = drawCall.BaseVertexLocation;
          // The per-instance index count plus the base vertex; for example 36 indices with base
          // vertex 100 gives 136.
          vertexCount = (int)(indexCount + startVertex);
          rslt = true;
        }
        break;
      case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_DRAWINSTANCED: // ID3D11DeviceContext::DrawInstanced
        {
          DX11PayloadLoader.ID3D11DEVICECONTEXT_DRAWINSTANCED drawCall = (DX11PayloadLoader.ID3D11DEVICECONTEXT_DRAWINSTANCED)m_call;
          indexCount = drawCall.VertexCountPerInstance;
          startIndex = 0; // This attribute doesn't apply here
          startVertex = (int)drawCall.StartVertexLocation;
        }
        break;
      }

      return rslt;
    }

    /// <summary>
    /// Both OM set-render-target payloads pass their view count, render target array and depth view
    /// to the shared helper; any other call leaves the bindings untouched.
    /// </summary>
    public override void UpdateRenderTargetsBindings(Database.Elements.LogEntry logEntry, ref List<DBCommon.ID> renderTargets, ref DBCommon.ID depthStencil)
    {
      DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETRENDERTARGETS call = m_call as DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETRENDERTARGETS;
      if (call != null)
      {
        this.UpdateRenderTargetsBindingsHelper(call.NumViews, call.ppRenderTargetViews, call.pDepthStencilView, ref renderTargets, ref depthStencil);
      }
      
      DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS newCall = m_call as DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS;
      if (newCall != null)
      {
        this.UpdateRenderTargetsBindingsHelper(newCall.NumRTVs, newCall.ppRenderTargetViews, newCall.pDepthStencilView, ref renderTargets, ref depthStencil);
      }
    }

    /// <summary>
    /// A null buffer throws at buffer.Length. If neither loader can decode the payload, a
    /// ManagedException is thrown, and m_subtype and m_apiType have already been overwritten by
    /// then.
    /// </summary>
    public override void FromBuffer(byte[] buffer, UInt16 subtype)
    {
      m_subtype = subtype;
      m_initializationBufferSize = buffer.Length;
      // A nonzero remap result replaces the subtype; zero means the raw subtype is already the API
      // type.
      UInt16 mappedSubtype = DX11PayloadLoader.RemapErgToken(subtype);
      if (mappedSubtype != 0)
      {
        m_apiType = (DX11PayloadLoader.API_TYPE)mappedSubtype;
      }
      else
      {
        m_apiType = (DX11PayloadLoader.API_TYPE)subtype;
      }
      m_call = DX11PayloadLoader.LoadApiLog(m_apiType, buffer);

      if (m_call == null)
      {
        // The same numeric API type is reinterpreted in the DXGI loader's enum, so the two enums
        // are expected to share the value space.
        m_callDXGI = Database.Liaisons.DXGI.DXGIPayloadLoader.LoadApiLog((Database.Liaisons.DXGI.DXGIPayloadLoader.API_TYPE)m_apiType, buffer);
        if (m_callDXGI == null)
        {
          throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_CLASS_LIAISON_DXMD, GT.MANAGED_RETURN.GT_INVALID_DATA, "Unable to load API log entry - unknown type");
        }
      }

      // Region and marker entries take their display name from the second decoded parameter, and
      // only when that parameter is present and non-empty.
      if (m_apiType == DX11PayloadLoader.API_TYPE.API_IGPA_GT_BEGINREGION || m_apiType == DX11PayloadLoader.API_TYPE.API_IGPA_GT_SETMARKER)
      {
        UInt32 size;
        NameValueCollection paramArray = GetParams(out size);
        if (paramArray.Count >= 2 && !String.IsNullOrEmpty(paramArray[1]))
        {
          m_name = paramArray[1];
        }
      }
    }

    /// <summary>
    /// Encodes with the raw m_subtype rather than the remapped m_apiType, so the token written
    /// matches the one FromBuffer read. It returns null only if no payload has been loaded.
    /// </summary>
    public override byte[] ToBuffer()
    {
      if (m_call != null)
      {
        return DX11PayloadLoader.EncodeApiLog((DX11PayloadLoader.API_TYPE)m_subtype, (DX11PayloadLoader.ApiLog)m_call);
      }
      if (m_callDXGI != null)
      {
        return Database.Liaisons.DXGI.DXGIPayloadLoader.EncodeApiLog((Database.Liaisons.DXGI.DXGIPayloadLoader.API_TYPE)m_subtype, m_callDXGI);
      }
      return null;
    }
  }
}
