/*
 * Wraps one recorded DX10 or DXGI API call from a frame capture as a log entry. FromBuffer decodes
 * the raw bytes: it remaps the subtype to an API type, stores that in m_apiType, and decodes the
 * payload into m_call, or into m_callDXGI when the DX10 loader does not recognise it. Every query
 * method afterwards switches on m_apiType or on the runtime type of m_call and casts m_call to the
 * matching record, so FromBuffer must run before any of them. ToBuffer encodes the stored record
 * again using the subtype as it was before remapping.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using DBCommon;
using Database.Elements;
using FrameFileManaged;
using GT;

namespace Database.Liaisons.DX10
{
    /// <summary>
    /// The DX10 overrides read the inherited m_call, m_callDXGI and m_subtype state; the two call
    /// fields are alternatives, and m_call is checked first wherever both are used.
    /// </summary>
    public class LogEntry : DX1x.LogEntry
    {


        /// <summary>
        /// API type after ERG remapping, set only in FromBuffer; the casts in GetPrimitiveCount and
        /// GetDrawParameters rely on it naming the same record type that m_call holds.
        /// </summary>
        DX10PayloadLoader.API_TYPE m_apiType;

        /// <summary>
        /// Takes only the element id; the entry carries no call until FromBuffer fills it.
        /// </summary>
        public LogEntry(ID elementId)
            : base(elementId)
        {
            return;
        }

        public override string GetCall(bool friendly)
        {
            // The DX10 record wins over the DXGI record; with neither loaded the localized
            // not-specified text is returned.
            object call = m_call != null ? m_call : m_callDXGI;
            if (call == null) return LocalizationStrings.CallNotSpecified;
            String callString = null;
            // Friendly names exist only for the ID3D10Device and IGPA types listed below;
            // ID3D10Device1 types and anything unlisted leave callString null and reach the
            // type-name fallback, as does every call when friendly is false.
            if (friendly == true)
            {
                switch (m_apiType)
                {
                    // DX10
                    case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_CLEARDEPTHSTENCILVIEW:
                    {
                        callString = "ClearDepthStencilView";
                        break;
                    }
                    case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_CLEARRENDERTARGETVIEW:
                    {
                        callString = "ClearRenderTargetView";
                        break;
                    }
                    case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_DRAW:
                    {
                        callString = "Draw";
                        break;
                    }
                    case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_DRAWINDEXED:
                    {
                        callString = "DrawIndexed";
                        break;
                    }
                    case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_DRAWAUTO:
                    {
                        callString = "DrawAuto";
                        break;
                    }
                    case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_DRAWINDEXEDINSTANCED:
                    {
                        callString = "DrawIndexedInstanced";
                        break;
                    }
                    case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_DRAWINSTANCED:
                    {
                        callString = "DrawInstanced";
                        break;
                    }
                    case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_UPDATESUBRESOURCE:
                    {
                        callString = "UpdateSubresource";
                        break;
                    }
                    case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_COPYRESOURCE:
                    {
                        callString = "CopyResource";
                        break;
                    }
                    case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_COPYSUBRESOURCEREGION:
                    {
                        callString = "CopySubresourceRegion";
                        break;
                    }
                    case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_RESOLVESUBRESOURCE:
                    {
                        callString = "ResolveSubresource";
                        break;
                    }


                    // The native map call and its IGPA counterpart share one display name, and the
                    // same pairing is used for the 2D and 3D maps, the predicate calls and
                    // GenerateMips.
                    case DX10PayloadLoader.API_TYPE.API_ID3D10TEXTURE1D_MAP:
                    case DX10PayloadLoader.API_TYPE.API_IGPA_DX10_MAPTEXTURE1D:
                    {
                        callString = "MapTexture1D";
                        break;
                    }
                    case DX10PayloadLoader.API_TYPE.API_ID3D10TEXTURE2D_MAP:
                    case DX10PayloadLoader.API_TYPE.API_IGPA_DX10_MAPTEXTURE2D:
                    {
                        callString = "MapTexture2D";
                        break;
                    }
                    case DX10PayloadLoader.API_TYPE.API_ID3D10TEXTURE3D_MAP:
                    case DX10PayloadLoader.API_TYPE.API_IGPA_DX10_MAPTEXTURE3D:
                    {
                        callString = "MapTexture3D";
                        break;
                    }
                    // Unlike the texture maps, the native and IGPA buffer maps get different
                    // names.
                    case DX10PayloadLoader.API_TYPE.API_ID3D10BUFFER_MAP:
                    {
                        callString = "BufferMap";
                        break;
                    }
                    case DX10PayloadLoader.API_TYPE.API_IGPA_DX10_MAPBUFFER:
                    {
                        callString = "MapBuffer";
                        break;
                    }
                    case DX10PayloadLoader.API_TYPE.API_ID3D10PREDICATE_BEGIN:
                    case DX10PayloadLoader.API_TYPE.API_IGPA_DX10_PREDICATE_BEGIN:
                    {
                        callString = "PredicateBegin";
                        break;
                    }
                    case DX10PayloadLoader.API_TYPE.API_ID3D10PREDICATE_END:
                    case DX10PayloadLoader.API_TYPE.API_IGPA_DX10_PREDICATE_END:
                    {
                        callString = "PredicateEnd";
                        break;
                    }


                    case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_GENERATEMIPS:
                    case DX10PayloadLoader.API_TYPE.API_IGPA_DX10_GENERATEMIPS:
                    {
                        callString = "GenerateMips";
                        break;
                    }
                    case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_CLEARSTATE:
                    {
                        callString = "ClearState";
                        break;
                    }

                    default:
                    {
                        break;
                    }
                }
            }

            if (callString == null)
            {
                // FullName puts '+' before the name of a nested type, so keeping the last piece
                // after the split drops the enclosing class: a name such as
                // 'Ns.Outer+ID3D10DEVICE_DRAW' yields 'ID3D10DEVICE_DRAW'. A type that is not
                // nested has no '+' and keeps its full namespace-qualified name.
                var typename = call.GetType().FullName;
                var names = typename.Split(new char[] { '+' });
                callString = names[names.Length - 1];
            }

            return callString; ;
        }

        /// <summary>
        /// Every entry of this class reports the shared DX1x call type whatever its API type; the
        /// sub type carries the distinction.
        /// </summary>
        public override CALL_TYPE GetCallType()
        {
            return CALL_TYPE.API_TYPE_DX1x;
        }

        /// <summary>
        /// Groups the ID3D10Device and ID3D10Device1 variants into clear, render-target set, draw
        /// and auto-draw categories; maps, copies and every other call return CALL_TYPE_NONE.
        /// </summary>
        public override CALL_SUB_TYPE GetCallSubType()
        {
            switch (m_apiType)
            {
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_CLEARDEPTHSTENCILVIEW:
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_CLEARRENDERTARGETVIEW:
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE1_CLEARDEPTHSTENCILVIEW:
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE1_CLEARRENDERTARGETVIEW:
                    {
                        return CALL_SUB_TYPE.CALL_TYPE_DX1x_CLEAR;
                    }
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_OMSETRENDERTARGETS:
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE1_OMSETRENDERTARGETS:
                    {
                        return CALL_SUB_TYPE.CALL_TYPE_DX1x_SET;
                    }
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_DRAW:
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_DRAWINDEXED:
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_DRAWINSTANCED:
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_DRAWINDEXEDINSTANCED:
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE1_DRAW:
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE1_DRAWINDEXED:
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE1_DRAWINSTANCED:
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE1_DRAWINDEXEDINSTANCED:
                    {
                        return CALL_SUB_TYPE.CALL_TYPE_DX1x_DRAW;
                    }
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_DRAWAUTO:
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE1_DRAWAUTO:
                    {
                        return CALL_SUB_TYPE.CALL_TYPE_DX1x_DRAW_AUTO;
                    }
                default:
                    {
                        break;
                    }
            }

            return CALL_SUB_TYPE.CALL_TYPE_NONE;
        }

        /// <summary>
        /// Reports whether the entry writes data into a resource and which data block holds that
        /// data. Returns true for the three native texture maps, the native buffer map and
        /// UpdateSubresource on either device interface; IGPA map variants and all other types
        /// return false with the defaults set below. No case assigns offset or size, so callers
        /// always receive 0 and -1 for them.
        /// </summary>
        public override bool IsBufferLockCall(out ID bufferId, out ID dataBlockId, out UInt32 offset, out Int32 size)
        {
            // By Default Set Out Params To Bad Values
            bufferId = (ID)0u;
            dataBlockId = (ID)0u;
            offset = 0;
            size = -1;

            // Set To Known Good Values Where Possible
            bool bReturn = false;
            switch (m_apiType)
            {
                case DX10PayloadLoader.API_TYPE.API_ID3D10TEXTURE1D_MAP:
                case DX10PayloadLoader.API_TYPE.API_ID3D10BUFFER_MAP:
                    {
                        bReturn = true;
                        // For maps the resource is the object the call was made on, and the data
                        // block id comes from the mapped-data field: 1D textures and buffers both
                        // use ppData, while 2D and 3D textures use their own fields.
                        bufferId = (ID)GetObjectId();
                        dataBlockId = (ID)GetFieldValue("ppData");
                        break;
                    }
                case DX10PayloadLoader.API_TYPE.API_ID3D10TEXTURE2D_MAP:
                    {
                        bReturn = true;
                        bufferId = (ID)GetObjectId();
                        dataBlockId = (ID)GetFieldValue("pMappedTex2D");
                        break;
                    }
                case DX10PayloadLoader.API_TYPE.API_ID3D10TEXTURE3D_MAP:
                    {
                        bReturn = true;
                        bufferId = (ID)GetObjectId();
                        dataBlockId = (ID)GetFieldValue("pMappedTex3D");
                        break;
                    }
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_UPDATESUBRESOURCE:
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE1_UPDATESUBRESOURCE:
                    {
                        bReturn = true;
                        // UpdateSubresource is a device call, so the target resource comes from
                        // its pDstResource field rather than from the object id.
                        bufferId = (ID)GetFieldValue("pDstResource");
                        dataBlockId = (ID)GetFieldValue("pSrcData");
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            return bReturn;
        }

        /// <summary>
        /// Returns the surface a call reads or writes, or a zero ID when the call names none. Types
        /// are matched exactly with GetType, so a subclass of a listed record would not match. For
        /// render-target sets bSourceSurface is ignored; for copies and resolves it picks
        /// pSrcResource when true and pDstResource when false.
        /// </summary>
        public override ID GetResourceReference(bool bSourceSurface)
        {
            ID surfaceID = (ID)0u;
            if (m_call != null)
            {
                if (m_call.GetType() == typeof(DX10PayloadLoader.ID3D10DEVICE_OMSETRENDERTARGETS))
                {
                    var cmd = (DX10PayloadLoader.ID3D10DEVICE_OMSETRENDERTARGETS)m_call;
                    // With no views bound the zero ID stays; with one or more, both branches read
                    // slot 0, so only the first render target is reported.
                    if (cmd.NumViews != 0)
                    {
                        if (cmd.NumViews == 1)
                            surfaceID.value = cmd.ppRenderTargetViews[0];
                        else
                            surfaceID.value = cmd.ppRenderTargetViews[0];
                    }
                }
                else if (m_call.GetType() == typeof(DX10PayloadLoader.ID3D10DEVICE1_OMSETRENDERTARGETS))
                {
                    var cmd = (DX10PayloadLoader.ID3D10DEVICE1_OMSETRENDERTARGETS)m_call;
                    if (cmd.NumViews != 0)
                    {
                        if (cmd.NumViews == 1)
                            surfaceID.value = cmd.ppRenderTargetViews[0];
                        else
                            surfaceID.value = cmd.ppRenderTargetViews[0];
                    }
                }
                else if (m_call.GetType() == typeof(DX10PayloadLoader.ID3D10DEVICE_COPYSUBRESOURCEREGION))
                {
                    var cmd = (DX10PayloadLoader.ID3D10DEVICE_COPYSUBRESOURCEREGION)m_call;
                    surfaceID.value = (bSourceSurface ? cmd.pSrcResource : cmd.pDstResource);
                }
                else if (m_call.GetType() == typeof(DX10PayloadLoader.ID3D10DEVICE_RESOLVESUBRESOURCE))
                {
                    var cmd = (DX10PayloadLoader.ID3D10DEVICE_RESOLVESUBRESOURCE)m_call;
                    surfaceID.value = (bSourceSurface ? cmd.pSrcResource : cmd.pDstResource);
                }
                else if (m_call.GetType() == typeof(DX10PayloadLoader.ID3D10DEVICE1_COPYSUBRESOURCEREGION))
                {
                    var cmd = (DX10PayloadLoader.ID3D10DEVICE1_COPYSUBRESOURCEREGION)m_call;
                    surfaceID.value = (bSourceSurface ? cmd.pSrcResource : cmd.pDstResource);
                }
                else if (m_call.GetType() == typeof(DX10PayloadLoader.ID3D10DEVICE1_RESOLVESUBRESOURCE))
                {
                    var cmd = (DX10PayloadLoader.ID3D10DEVICE1_RESOLVESUBRESOURCE)m_call;
                    surfaceID.value = (bSourceSurface ? cmd.pSrcResource : cmd.pDstResource);
                }
            }
            return surfaceID;
        }

        /// <summary>
        /// Maps a topology to its localized display name; any topology not listed returns an empty
        /// string.
        /// </summary>
        private string ConvertPrimTypeToString(DX10PayloadLoader.D3D_PRIMITIVE_TOPOLOGY primType)
        {
            string ret = "";
            switch (primType)
            {
                case DX10PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_POINTLIST:
                    ret = LocalizationStrings.PrimitiveType_PointList;
                    break;
                case DX10PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_LINELIST:
                    ret = LocalizationStrings.PrimitiveType_LineList;
                    break;
                case DX10PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_LINELIST_ADJ:
                    ret = LocalizationStrings.PrimitiveType_LineListAdj;
                    break;
                case DX10PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_LINESTRIP:
                    ret = LocalizationStrings.PrimitiveType_LineStrip;
                    break;
                case DX10PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_LINESTRIP_ADJ:
                    ret = LocalizationStrings.PrimitiveType_LineStripAdj;
                    break;
                case DX10PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_TRIANGLELIST:
                    ret = LocalizationStrings.PrimitiveType_TriList;
                    break;
                case DX10PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_TRIANGLELIST_ADJ:
                    ret = LocalizationStrings.PrimitiveType_TriListAdj;
                    break;
                case DX10PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_TRIANGLESTRIP:
                    ret = LocalizationStrings.PrimitiveType_TriStrip;
                    break;
                case DX10PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_TRIANGLESTRIP_ADJ:
                    ret = LocalizationStrings.PrimitiveType_TriStripAdj;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// The result depends on the draw form: Draw gives VertexCount, DrawIndexed gives
        /// IndexCount, DrawAuto gives 1, and the instanced forms multiply the per-instance count by
        /// the instance count, e.g. 36 indices per instance times 4 instances gives 144. No
        /// topology is applied, so the value counts vertices or indices as they are. ID3D10Device1
        /// draws and every non-draw call return 0.
        /// </summary>
        public override uint GetPrimitiveCount()
        {
            {
                // Definite problems with the below. We need a way to get 
                // the topology types of a draw call to make this work.

                uint primCount = 0;
                switch (m_apiType)
                {
                    case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_DRAW:
                        {
                            // The cast assumes m_call was decoded for this same API type, which
                            // holds because FromBuffer loads m_call using m_apiType.
                            var dc = ((DX10PayloadLoader.ID3D10DEVICE_DRAW)m_call);
                            primCount = dc.VertexCount;
                            break;
                        }
                    case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_DRAWINDEXED:
                        {
                            var dc = ((DX10PayloadLoader.ID3D10DEVICE_DRAWINDEXED)m_call);
                            primCount = dc.IndexCount;
                            break;
                        }
                    case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_DRAWAUTO:
                        {
                            primCount = 1;
                            break;
                        }
                    case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_DRAWINDEXEDINSTANCED:
                        {
                            var dc = ((DX10PayloadLoader.ID3D10DEVICE_DRAWINDEXEDINSTANCED)m_call);
                            primCount = dc.InstanceCount * dc.IndexCountPerInstance;
                            break;
                        }
                    case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_DRAWINSTANCED:
                        {
                            var dc = ((DX10PayloadLoader.ID3D10DEVICE_DRAWINSTANCED)m_call);
                            primCount = dc.InstanceCount * dc.VertexCountPerInstance;
                            break;
                        }
                    default:
                        {
                            return 0;
                        }
                }
                return primCount;
            }
        }

        /// <summary>
        /// Fills draw ranges for the four ID3D10Device draw forms and returns true only for the
        /// indexed ones. Non-indexed draws put their vertex count in indexCount and set vertexCount
        /// to count plus start, the end of the vertex range: VertexCount 6 at StartVertexLocation
        /// 10 gives indexCount 6, startVertex 10, vertexCount 16. Indexed draws leave vertexCount
        /// at -1 and pass BaseVertexLocation as startVertex. DrawAuto, ID3D10Device1 draws and
        /// other calls keep every default and return false.
        /// </summary>
        public override bool GetDrawParameters(out uint indexCount, out uint startIndex, out int startVertex, out int vertexCount)
        {
            indexCount = 0;
            startIndex = 0;
            startVertex = 0;
            vertexCount = -1;
            bool isIndexed = false;
            switch (m_apiType)
            {
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_DRAW:
                    {
                        var dc = (DX10PayloadLoader.ID3D10DEVICE_DRAW)m_call;
                        indexCount = dc.VertexCount; // Assume all 'vertices' are actually 'indices'
                        startIndex = 0; // Non-indexed draws will not have a start index. if !isIndexed, start index parameter must be ignored in other parts of the code.
                        startVertex = (int)dc.StartVertexLocation;
                        vertexCount = (int)indexCount + startVertex;
                    }
                    break;
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_DRAWINDEXED:
                    {
                        var dc = (DX10PayloadLoader.ID3D10DEVICE_DRAWINDEXED)m_call;
                        indexCount = dc.IndexCount;
                        startIndex = dc.StartIndexLocation;
                        startVertex = dc.BaseVertexLocation;
                        isIndexed = true;
                    }
                    break;
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_DRAWINDEXEDINSTANCED:
                    {
                        var dc = (DX10PayloadLoader.ID3D10DEVICE_DRAWINDEXEDINSTANCED)m_call;
                        // Only the per-instance count is reported; InstanceCount is not part of
                        // the output.
                        indexCount = dc.IndexCountPerInstance;
                        startIndex = dc.StartIndexLocation;
                        startVertex = dc.BaseVertexLocation;
                        isIndexed = true;
                    }
                    break;
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_DRAWINSTANCED:
                    {
                        var dc = (DX10PayloadLoader.ID3D10DEVICE_DRAWINSTANCED)m_call;
                        indexCount = dc.VertexCountPerInstance;
                        startIndex = 0; // Non-indexed draws will not have a start index. if !isIndexed, start index parameter must be ignored in other parts of the code.
                        startVertex = (int)dc.StartVertexLocation;
                        vertexCount = (int)indexCount + startVertex;
                    }
                    break;
            }

            return isIndexed;
        }

        /// <summary>
        /// Applies an output-merger set to the caller's running render-target list and
        /// depth-stencil id. It hands the view count, the view array and the depth-stencil view to
        /// UpdateRenderTargetsBindingsHelper. Both device record types are tried, and any other
        /// call leaves both references untouched.
        /// </summary>
        public override void UpdateRenderTargetsBindings(Database.Elements.LogEntry logEntry, ref List<ID> renderTargets, ref ID depthStencil)
        {
            {
                var call = m_call as DX10PayloadLoader.ID3D10DEVICE_OMSETRENDERTARGETS;
                if (call != null)
                {
                    UpdateRenderTargetsBindingsHelper(call.NumViews, call.ppRenderTargetViews, call.pDepthStencilView, ref renderTargets, ref depthStencil);
                }
            }
            {
                var call = m_call as DX10PayloadLoader.ID3D10DEVICE1_OMSETRENDERTARGETS;
                if (call != null)
                {
                    UpdateRenderTargetsBindingsHelper(call.NumViews, call.ppRenderTargetViews, call.pDepthStencilView, ref renderTargets, ref depthStencil);
                }
            }
        }

        public override void FromBuffer(byte[] buffer, ushort subtype)
        {
            // m_subtype keeps the raw value as passed in, and ToBuffer encodes with it; the
            // remapped value goes only to m_apiType.
            m_subtype = subtype;
            // buffer must not be null, because its Length is read here.
            m_initializationBufferSize = buffer.Length;

            // Ids are always ASSUMING the older ERG file. Remap them here.
            ushort newType = DX10PayloadLoader.RemapErgToken(subtype);
            // A non-zero result from RemapErgToken is the replacement type; zero means the subtype
            // is used unchanged.
            if (newType != 0)
            {
                m_apiType = (DX10PayloadLoader.API_TYPE)newType;
            }
            else
            {
                m_apiType = (DX10PayloadLoader.API_TYPE)subtype;
            }

            // The DX10 loader is tried first; the DXGI loader is given the same numeric type only
            // when the DX10 loader returns null.
            m_call = DX10PayloadLoader.LoadApiLog(m_apiType, buffer);
            if (m_call == null)
            {
                // could also be one of the dxgi calls
                m_callDXGI = DXGI.DXGIPayloadLoader.LoadApiLog((DXGI.DXGIPayloadLoader.API_TYPE)m_apiType, buffer);

                // if it's still null, it's unknown
                if (m_callDXGI == null)
                {
                    // Neither loader recognised the type, so the entry cannot be decoded and
                    // FromBuffer throws an unknown-type error instead of returning.
                    throw new GT.ManagedException(MANAGED_ERROR_CLASS.MGD_DATABASE_ERROR_EX, MANAGED_RETURN.MANAGED_UNKNOWN_TYPE, "Unable to load API log entry - unknown type");
                }
            }

            // Region-begin and marker entries take their display name from the second parameter
            // when there are at least two parameters and that one is non-empty; otherwise m_name
            // stays as it was.
            if (m_apiType == DX10PayloadLoader.API_TYPE.API_IGPA_GT_BEGINREGION || m_apiType == DX10PayloadLoader.API_TYPE.API_IGPA_GT_SETMARKER)
            {
                uint nParamsCount;
                NameValueCollection nParams = GetParams(out nParamsCount);
                if (nParams.Count >= 2 && !String.IsNullOrEmpty(nParams[1]))
                {
                    m_name = nParams[1];
                }
            }
        }

        public override byte[] ToBuffer()
        {
            if (m_call != null)
            {
                // Encodes with m_subtype rather than the remapped m_apiType, so a remapped ERG
                // token is written back under its original number.
                return DX10PayloadLoader.EncodeApiLog((DX10PayloadLoader.API_TYPE)m_subtype, (DX10PayloadLoader.ApiLog)m_call);
            }
            else if (m_callDXGI != null)
            {
                return DXGI.DXGIPayloadLoader.EncodeApiLog((DXGI.DXGIPayloadLoader.API_TYPE)m_subtype, m_callDXGI);
            }
            else
            {
                return null; // unknown frame api type. Cannot create source buffer.
            }
        }
    }
}
