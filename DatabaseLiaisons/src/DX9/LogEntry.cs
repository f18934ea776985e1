/*
 * Wraps one decoded Direct3D 9 call record and answers questions about it for the shared log-entry
 * model. FromBuffer sets the subtype and uses it to load the call object into m_call, and
 * EncodeApiLog turns it back into bytes in ToBuffer. Every query dispatches on that subtype or on
 * m_call's runtime type. The queries cover the call's name, category, parameters, buffer locks,
 * surface and render-target references, draw ranges and topology. Fields are read through
 * reflection or direct casts. Render, sampler and texture-stage state values are shown through a
 * static table that maps each state name to the type used to format its raw 32-bit value.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;
using DBCommon;
using static DX9PayloadLoader;
using Database.Liaisons.DX_Common;
using D3DCOLOR = Database.Liaisons.DX10.Structures.D3DCOLOR;

namespace Database.Liaisons.DX9
{
    /// <summary>
    /// DX9-specific LogEntry object.
    /// </summary>
    public class LogEntry : Database.Liaisons.DX_Common.LogEntry
    {
        /// <summary>
        /// Maps a state name, as produced by ToString on a state call's type or state field, to the
        /// type used to format that call's value. It is filled once by the static constructor and
        /// only read afterwards.
        /// </summary>
        static Dictionary<string, Type> m_specialTypeLookup = new Dictionary<string, Type>();
		/// <summary>
		/// The decoded call record. It stays null until FromBuffer runs, and most queries below
		/// dereference or cast it without checking.
		/// </summary>
		protected ApiLog m_call;
		/// <summary>
		/// The subtype from FromBuffer cast to API_TYPE. The casting queries assume it matches
		/// m_call's runtime type, because both are set together from the same buffer.
		/// </summary>
		API_TYPE         m_apiType;

        /// <summary>
        /// Only forwards the ID to the base class. m_call and m_apiType keep their defaults until
        /// FromBuffer is called.
        /// </summary>
        public LogEntry(ID elementId)
            : base(elementId)
		{
		}

		#region Util functions
        /// <summary>
        /// Returns the parent ID associated with this API entry.
        /// </summary>
		public override uint GetParentId()
		{
			// Looks the field up by name through reflection, so any call type that declares a
			// public ParentId field works without a per-type case.
			FieldInfo f = m_call.GetType().GetField("ParentId");
			if(null != f)
			{
				// The unboxing cast needs the field to hold exactly a uint. A field of another
				// type would throw an InvalidCastException instead of returning 0.
				return (uint)f.GetValue(m_call);
			}

            // Call types that have no ParentId field report 0.
            return 0;
        }

        /// <summary>
        /// Returns the object ID associated with this API entry.
        /// </summary>
        public override uint GetObjectId()
        {
            // Works the same way as GetParentId: a reflection lookup of a public field named
            // ObjectId on the call's runtime type.
            FieldInfo f = m_call.GetType().GetField("ObjectId");
            if (null != f)
            {
                return (uint)f.GetValue(m_call);
            }

            // Call types that have no ObjectId field report 0. IsBufferLockCall also uses that 0
            // as its buffer ID.
            return 0;
        }

		/// <summary>
		/// Returns a display name for the call. The friendly form folds each base and Ex variant
		/// into one method name. The raw form keeps the interface-qualified name, so the two
		/// variants stay apart.
		/// </summary>
		public override string GetCall(bool friendly)
		{
			// A missing call record gets the localized placeholder text instead of a type name.
			if( null == m_call )
				return LocalizationStrings.CallNotSpecified;

			string s = null;

			if(friendly)
			{
				// Only the listed draw, clear, copy and compose subtypes get short names. Every
				// other subtype falls through to the type-name branch at the end.
				switch(m_apiType)
				{
					case API_TYPE.API_IGPA_CLEAR : 
						s = "Clear"; 
						break;
					case API_TYPE.API_IGPA_CLEAR_EX : 
						s = "Clear"; 
						break;
					case API_TYPE.API_IGPA_DRAWINDPRIM :
						s = "DrawIndexedPrimitive";
						break;
					case API_TYPE.API_IGPA_DRAWINDPRIM_EX :
						s = "DrawIndexedPrimitive";
						break;
					case API_TYPE.API_IGPA_DRAWINDPRIMUP :
						s = "DrawIndexedPrimitiveUP";
						break;
					case API_TYPE.API_IGPA_DRAWINDPRIMUP_EX :
						s = "DrawIndexedPrimitiveUP";
						break;
					case API_TYPE.API_IGPA_DRAWPRIM:
						s = "DrawPrimitive";
						break;
					case API_TYPE.API_IGPA_DRAWPRIM_EX:
						s = "DrawPrimitive";
						break;
					case API_TYPE.API_IGPA_DRAWPRIMUP:
						s = "DrawPrimitiveUP";
						break;
					case API_TYPE.API_IGPA_DRAWPRIMUP_EX:
						s = "DrawPrimitiveUP";
						break;
					case API_TYPE.API_IGPA_DRAWRECTPATCH:
						s = "DrawRectPatch";
						break;
					case API_TYPE.API_IGPA_DRAWRECTPATCH_EX:
						s = "DrawRectPatch";
						break;
					case API_TYPE.API_IGPA_DRAWTRIPATCH:
						s = "DrawTriPatch";
						break;
					case API_TYPE.API_IGPA_DRAWTRIPATCH_EX:
						s = "DrawTriPatch";
						break;
					case API_TYPE.API_IGPA_UPDATESURFACE :
						s = "UpdateSurface";
						break;
					case API_TYPE.API_IGPA_UPDATESURFACE_EX :
						s = "UpdateSurface";
						break;
					case API_TYPE.API_IGPA_UPDATETEXTURE:
						s = "UpdateTexture";
						break;
					case API_TYPE.API_IGPA_UPDATETEXTURE_EX:
						s = "UpdateTexture";
						break;
					case API_TYPE.API_IGPA_STRETCHRECT:
						s = "StretchRect";
						break;
					case API_TYPE.API_IGPA_STRETCHRECT_EX:
						s = "StretchRect";
						break;
					// Only the Ex form of ComposeRects has a friendly name here. In the raw switch
					// it falls to the default branch.
					case API_TYPE.API_IGPA_COMPOSERECTS_EX:
						s = "ComposeRects";
						break;
					default :
						// For a nested type, the full name joins outer and inner names with '+'.
						// Keeping the last segment drops the enclosing type, so
						// "Outer+IDIRECT3DDEVICE9_SETRENDERSTATE" becomes
						// "IDIRECT3DDEVICE9_SETRENDERSTATE". A name without '+' is returned whole,
						// namespace included.
						string[] fullname = m_call.GetType().FullName.Split(new char[]{'+'});
						s = fullname[fullname.Length-1];
						break;
				}
			}
			else
			{
				// The raw names also list BeginScene and the lock and ProcessVertices calls, which
				// the friendly switch leaves to the default branch. Clear, draw and patch calls
				// have entries in both switches.
				switch(m_apiType)
				{
					case API_TYPE.API_IGPA_CLEAR :
						s = "IDIRECT3DDEVICE9_CLEAR"; 
						break;
					case API_TYPE.API_IGPA_CLEAR_EX :
						s = "IDIRECT3DDEVICE9EX_CLEAR"; 
						break;
					case API_TYPE.API_IGPA_DRAWINDPRIM :
						s = "IDIRECT3DDEVICE9_DRAWINDPRIM";
						break;
					case API_TYPE.API_IGPA_DRAWINDPRIM_EX :
						s = "IDIRECT3DDEVICE9EX_DRAWINDPRIM";
						break;
					case API_TYPE.API_IGPA_DRAWINDPRIMUP :
						s = "IDIRECT3DDEVICE9_DRAWINDPRIMUP";
						break;
					case API_TYPE.API_IGPA_DRAWINDPRIMUP_EX :
						s = "IDIRECT3DDEVICE9EX_DRAWINDPRIMUP";
						break;
					case API_TYPE.API_IGPA_DRAWPRIM:
						s = "IDIRECT3DDEVICE9_DRAWPRIM";
						break;
					case API_TYPE.API_IGPA_DRAWPRIM_EX:
						s = "IDIRECT3DDEVICE9EX_DRAWPRIM";
						break;
					case API_TYPE.API_IGPA_DRAWPRIMUP:
						s = "IDIRECT3DDEVICE9_DRAWPRIMUP";
						break;
					case API_TYPE.API_IGPA_DRAWPRIMUP_EX:
						s = "IDIRECT3DDEVICE9EX_DRAWPRIMUP";
						break;
					case API_TYPE.API_IGPA_DRAWRECTPATCH:
						s = "IDIRECT3DDEVICE9_DRAWRECTPATCH";
						break;
					case API_TYPE.API_IGPA_DRAWRECTPATCH_EX:
						s = "IDIRECT3DDEVICE9EX_DRAWRECTPATCH";
						break;
					case API_TYPE.API_IGPA_DRAWTRIPATCH:
						s = "IDIRECT3DDEVICE9_DRAWTRIPATCH";
						break;
					case API_TYPE.API_IGPA_DRAWTRIPATCH_EX:
						s = "IDIRECT3DDEVICE9EX_DRAWTRIPATCH";
						break;
					case API_TYPE.API_IGPA_BEGINSCENE :
						s = "IDIRECT3DDEVICE9_BEGINSCENE";
						break;
					case API_TYPE.API_IGPA_BEGINSCENE_EX :
						s = "IDIRECT3DDEVICE9EX_BEGINSCENE";
						break;
					case API_TYPE.API_IGPA_VBLOCK:
						s = "IDIRECT3DVERTEXBUFFER9_LOCK";
						break;
					case API_TYPE.API_IGPA_IBLOCK:
						s = "IDIRECT3DINDEXBUFFER9_LOCK";
						break;
					case API_TYPE.API_IGPA_SURFLOCKRECT:
						s = "IDIRECT3DSURFACE9_LOCKRECT";
						break;
					case API_TYPE.API_IGPA_TEXLOCKRECT:
						s = "IDIRECT3DTEXTURE9_LOCKRECT";
						break;
					case API_TYPE.API_IGPA_CUBETEXLOCKRECT:
						s = "IDIRECT3DCUBETEXTURE9_LOCKRECT";
						break;
					case API_TYPE.API_IGPA_VOLLOCKBOX:
						s = "IDIRECT3DVOLUME9_LOCKBOX";
						break;
					case API_TYPE.API_IGPA_VOLTEXLOCKBOX:
						s = "IDIRECT3DVOLUMETEXTURE9_LOCKBOX";
						break;
					case API_TYPE.API_IGPA_PROCESSVERTICES:
						s = "IDIRECT3DDEVICE9_PROCESSVERTICES";
						break;
					case API_TYPE.API_IGPA_PROCESSVERTICES_EX:
						s = "IDIRECT3DDEVICE9EX_PROCESSVERTICES";
						break;
					default :
						// Same fallback as the friendly branch: the last '+' segment of the
						// runtime type's full name.
						string[] fullname = m_call.GetType().FullName.Split(new char[]{'+'});
						s = fullname[fullname.Length-1];
						break;
				}
			}
			return s;
		}
		
		/// <summary>
		/// Classifies the subtype by its numeric value and a few named markers. The tests run in
		/// order, so a value strictly between 1 and 255 is always reported as DirectX, even if it
		/// also matches a later test. A value of 1 or 255 falls through to the named checks.
		/// </summary>
		public override CALL_TYPE GetCallType()
		{
			// These are the same exclusive bounds IsErgEntry uses, so the two methods agree on
			// which entries count as DirectX calls.
			if (((int)m_apiType) > 1 && ((int)m_apiType) < 255)
			{
				return CALL_TYPE.CALL_TYPE_DIRECTX;
			}
			else if (m_apiType == API_TYPE.API_IGPA_GT_SETMARKER || m_apiType == API_TYPE.API_EXPORT_D3DPERF_SETMARKER)
			{
				return CALL_TYPE.CALL_TYPE_SET_MARKER;
			}
			else if (m_apiType == API_TYPE.API_IGPA_GT_BEGINREGION || m_apiType == API_TYPE.API_EXPORT_D3DPERF_BEGINEVENT)
			{
				return CALL_TYPE.CALL_TYPE_BEGIN_MARKER;
			}
			else if (m_apiType == API_TYPE.API_IGPA_GT_ENDREGION || m_apiType == API_TYPE.API_EXPORT_D3DPERF_ENDEVENT)
			{
				return CALL_TYPE.CALL_TYPE_END_MARKER;
			}
			else if (m_apiType == API_TYPE.API_IDIRECT3DDEVICE9_SETSTREAMSOURCEFREQ || m_apiType == API_TYPE.API_IDIRECT3DDEVICE9EX_SETSTREAMSOURCEFREQ)
			{
				return CALL_TYPE.CALL_TYPE_SET_STREAM_SOURCE_FREQ;
			}
			else if ((((int)m_apiType) > 512 && ((int)m_apiType) < 767)
					|| (m_apiType == API_TYPE.API_IDIRECT3DDEVICE9EX_COLORFILL))
			{
				return CALL_TYPE.CALL_TYPE_COLORFILL;
			}
			else 
			{
				// Any value not caught above, including 0, 1 and 255, is unknown.
				return CALL_TYPE.CALL_TYPE_UNKNOWN;
			}
		}

		/// <summary>
		/// Refines the call into the groups other code acts on: clears, draws, back-buffer fetches,
		/// render-target or depth binds, and StretchRect. Depth-stencil binds share the
		/// render-target sub-type, so one check covers both kinds of binding change.
		/// </summary>
		public override CALL_SUB_TYPE GetCallSubType()
		{
            switch (m_apiType)
            {
                case API_TYPE.API_IGPA_CLEAR:
                case API_TYPE.API_IGPA_CLEAR_EX:
                    return CALL_SUB_TYPE.CALL_SUB_TYPE_CLEAR;
                case API_TYPE.API_IGPA_DRAWPRIM:
                case API_TYPE.API_IGPA_DRAWPRIMUP:
                case API_TYPE.API_IGPA_DRAWINDPRIM:
                case API_TYPE.API_IGPA_DRAWINDPRIMUP:
                case API_TYPE.API_IGPA_DRAWRECTPATCH:
                case API_TYPE.API_IGPA_DRAWTRIPATCH:
                case API_TYPE.API_IGPA_DRAWPRIM_EX:
                case API_TYPE.API_IGPA_DRAWPRIMUP_EX:
                case API_TYPE.API_IGPA_DRAWINDPRIM_EX:
                case API_TYPE.API_IGPA_DRAWINDPRIMUP_EX:
                case API_TYPE.API_IGPA_DRAWRECTPATCH_EX:
                case API_TYPE.API_IGPA_DRAWTRIPATCH_EX:
                    return CALL_SUB_TYPE.CALL_SUB_TYPE_DRAW_PRIMITIVE;
                case API_TYPE.API_IDIRECT3DDEVICE9_GETBACKBUFFER:
                case API_TYPE.API_IDIRECT3DDEVICE9EX_GETBACKBUFFER:
                case API_TYPE.API_IDIRECT3DSWAPCHAIN9_GETBACKBUFFER:
                case API_TYPE.API_IDIRECT3DSWAPCHAIN9EX_GETBACKBUFFER:
                    return CALL_SUB_TYPE.CALL_SUB_TYPE_GET_BACK_BUFFER;
                case API_TYPE.API_IDIRECT3DDEVICE9_SETRENDERTARGET:
                case API_TYPE.API_IDIRECT3DDEVICE9EX_SETRENDERTARGET:
                case API_TYPE.API_IDIRECT3DDEVICE9_SETDEPTHSTENCILSURFACE:
                case API_TYPE.API_IDIRECT3DDEVICE9EX_SETDEPTHSTENCILSURFACE:
                    return CALL_SUB_TYPE.CALL_SUB_TYPE_SET_RENDER_TARGET;
                case API_TYPE.API_IGPA_STRETCHRECT:
                case API_TYPE.API_IGPA_STRETCHRECT_EX:
                    return CALL_SUB_TYPE.CALL_SUB_TYPE_STRETCH_RECT;
                default:
                    break;
            }

            // Every subtype not listed in the switch, including locks and ColorFill, reports no
            // sub-type.
            return CALL_SUB_TYPE.CALL_SUB_TYPE_NONE;
        }

        #endregion

		#region Buffer Specific functions

        /// <summary>
        /// This is the same reflection read as GetObjectId but for any field name. A missing field
        /// gives 0, and a field that does not hold a boxed uint throws.
        /// </summary>
        private UInt32 GetFieldValue(String field)
        {
            FieldInfo f = m_call.GetType().GetField(field);
            if (null != f)
            {
                return (uint)f.GetValue(m_call);
            }

            return 0;
        }

		/// <summary>
		/// Reports whether this call writes to or reads from a resource, and fills the out values
		/// for vertex and index buffer locks. The defaults are IDs 0, offset 0 and size -1, so
		/// callers can tell when no size was recorded.
		/// </summary>
		public override bool IsBufferLockCall(out ID bufferId, out ID dataBlockId, out uint offset, out int size)
		{
			bufferId = 0;
			dataBlockId = 0;
			offset = 0;
			size = -1;

			bool isLockCall = false;
			switch (m_apiType)
			{
				case API_TYPE.API_IGPA_IBLOCK:
				case API_TYPE.API_IGPA_VBLOCK:
				{
					// A vertex or index buffer lock identifies the locked buffer by ObjectId and
					// the captured data block by the ppbData field. Offset and size come from the
					// recorded lock arguments.
					isLockCall = true;
					
                    bufferId = (ID)(UInt32)(GetObjectId());
					dataBlockId = (ID)(UInt32)(GetFieldValue("ppbData"));
					offset = (UInt32)(GetFieldValue("OffsetToLock"));
					// The uint is reinterpreted as int. A recorded size above int.MaxValue
					// therefore shows up as a negative number.
					size = (int)(UInt32)(GetFieldValue("SizeToLock"));
					break;
				}

				case API_TYPE.API_IGPA_STRETCHRECT:
				case API_TYPE.API_IGPA_STRETCHRECT_EX:
				case API_TYPE.API_IGPA_COLORFILL:
				case API_TYPE.API_IGPA_COMPOSERECTS_EX:
				case API_TYPE.API_IDIRECT3DDEVICE9EX_COLORFILL:
				{
					// Surface copy, fill and compose calls also count as lock calls. Only the
					// target object ID is filled, so offset stays 0 and size stays -1.
					isLockCall = true;

                    bufferId = (ID)(UInt32)(GetObjectId());

					break;
				}
			}

			// Every other subtype returns false with all the defaults set above.
			return isLockCall;
		}

        #endregion

        #region Resource Specific functions

        /// <summary>
        /// Reads the two surface IDs by field name, so it is meaningful only for StretchRect-like
        /// calls. Any other call type yields 0 for both.
        /// </summary>
        public override void GetStretchRectParameters(out ID sourceSurface, out ID destSurface)
        {
            sourceSurface = (ID)GetFieldValue("pSourceSurface");
            destSurface = (ID)GetFieldValue("pDestSurface");
        }

        #endregion

		#region Render Target Bindings Management functions

        /// <summary>
        /// Given a logEntry with possible SetRenderTarget or SetDepthStencilSurface calls.
        /// This function will update the list of bound render targets and the depth surface as needed.
        /// </summary>
        public override void UpdateRenderTargetsBindings(Elements.LogEntry logEntry, ref List<ID> renderTargets, ref ID depthStencil)
        {
            // Get any SetRenderTarget calls and set them.
            IDIRECT3DDEVICE9_SETRENDERTARGET setRenderTargetCall = m_call as IDIRECT3DDEVICE9_SETRENDERTARGET;
            // The `as` cast yields null for any other call type, so each block runs only when
            // m_call is that exact call type or derives from it. Order matters only if more than
            // one block matches.
            if (null != setRenderTargetCall) 
            {
                // Only the slot named by RenderTargetIndex changes. The other bound targets in the
                // caller's list keep their values.
                UpdateRenderTargetsBindingsHelper(setRenderTargetCall.RenderTargetIndex, setRenderTargetCall.pRenderTarget, ref renderTargets);
            }


            IDIRECT3DDEVICE9EX_SETRENDERTARGET setRenderTargetCallEx = m_call as IDIRECT3DDEVICE9EX_SETRENDERTARGET;
            if (null != setRenderTargetCallEx) 
            {
                UpdateRenderTargetsBindingsHelper(setRenderTargetCallEx.RenderTargetIndex, setRenderTargetCallEx.pRenderTarget, ref renderTargets);
            }

            // Get any SetDepthStencilSurface calls and set them.
            IDIRECT3DDEVICE9_SETDEPTHSTENCILSURFACE depthCall = m_call as IDIRECT3DDEVICE9_SETDEPTHSTENCILSURFACE;
            if (null != depthCall) 
            {
                // A depth-stencil bind replaces the caller's depth surface outright. Whatever
                // pNewZStencil holds, including 0, is stored.
                depthStencil = depthCall.pNewZStencil;
            }
            
            IDIRECT3DDEVICE9EX_SETDEPTHSTENCILSURFACE depthCallEx = m_call as IDIRECT3DDEVICE9EX_SETDEPTHSTENCILSURFACE;
            if (null != depthCallEx) 
            {
                depthStencil = depthCallEx.pNewZStencil;
            }
        }

        /// <summary>
        /// Writes one render-target slot into the caller's list. The list is created when null and
        /// grown as needed, so the slot index is always valid before the write.
        /// </summary>
        private void UpdateRenderTargetsBindingsHelper(uint index, uint rtid, ref List<ID> renderTargets)
        {
            if (null == renderTargets)
            {
                renderTargets = new List<ID>();
            }

            // We don't know the max.  Write over any RTs we subsequently find to avoid dynamically resizing
            // the list by 1.
            while (renderTargets.Count <= (int)index) 
            {
                renderTargets.Add(0);
            }

            renderTargets[(int)index] = (ID)rtid;
        }

        #endregion

		#region Dictionary Magic
		/// <summary>
		/// A local copy of the Direct3D texture-argument constants. It is used only as a display
		/// type in the state table so that argument values print as names. A combined value such as
		/// TEXTURE|COMPLEMENT (0x12) is not a member, so it prints as its number.
		/// </summary>
		enum D3DTA
		{
			D3DTA_SELECTMASK    = 0x0000000f,  // mask for arg selector
			D3DTA_DIFFUSE       = 0x00000000,  // select diffuse color (read only)
			D3DTA_CURRENT       = 0x00000001,  // select stage destination register (read/write)
			D3DTA_TEXTURE       = 0x00000002,  // select texture color (read only)
			D3DTA_TFACTOR       = 0x00000003,  // select D3DRS_TEXTUREFACTOR (read only)
			D3DTA_SPECULAR      = 0x00000004,  // select specular color (read only)
			D3DTA_TEMP          = 0x00000005,  // select temporary register color (read/write)
			D3DTA_CONSTANT      = 0x00000006,  // select texture stage constant
			D3DTA_COMPLEMENT    = 0x00000010,  // take 1.0 - x (read modifier)
			D3DTA_ALPHAREPLICATE= 0x00000020,  // replicate alpha to color components (read modifier)
		}
		/// <summary>
		/// Runs once, before the first LogEntry is created or the table is read. The keys are the
		/// exact state names that the state field's ToString returns, so a state missing from the
		/// table is shown as its plain number.
		/// </summary>
		static LogEntry()
		{
			m_specialTypeLookup["D3DSAMP_ADDRESSU"] = typeof(D3DTEXTUREADDRESS);
			m_specialTypeLookup["D3DSAMP_ADDRESSV"] = typeof(D3DTEXTUREADDRESS);
			m_specialTypeLookup["D3DSAMP_ADDRESSW"] = typeof(D3DTEXTUREADDRESS);
			// D3DCOLOR is the alias to the DX10 structure type declared at the top of the file.
			// DoDictionaryMagic builds one from the raw value to print the colour.
			m_specialTypeLookup["D3DSAMP_BORDERCOLOR"] = typeof(D3DCOLOR);
			m_specialTypeLookup["D3DSAMP_MAGFILTER"] = typeof(DX9PayloadLoader.D3DTEXTUREFILTERTYPE);
			m_specialTypeLookup["D3DSAMP_MINFILTER"] = typeof(DX9PayloadLoader.D3DTEXTUREFILTERTYPE);
			m_specialTypeLookup["D3DSAMP_MIPFILTER"] = typeof(DX9PayloadLoader.D3DTEXTUREFILTERTYPE);
			m_specialTypeLookup["D3DTSS_COLOROP"] = typeof(DX9PayloadLoader.D3DTEXTUREOP);
			m_specialTypeLookup["D3DTSS_COLORARG1"] = typeof(D3DTA);
			m_specialTypeLookup["D3DTSS_COLORARG2"] = typeof(D3DTA);
			m_specialTypeLookup["D3DTSS_ALPHAOP"] = typeof(DX9PayloadLoader.D3DTEXTUREOP);
			m_specialTypeLookup["D3DTSS_ALPHAARG1"] = typeof(D3DTA);
			m_specialTypeLookup["D3DTSS_ALPHAARG2"] = typeof(D3DTA);
			// The bump-environment matrix and scale entries are stored as raw bit patterns, and
			// marking them float makes DoDictionaryMagic reinterpret the bits instead of printing
			// the integer.
			m_specialTypeLookup["D3DTSS_BUMPENVMAT00"] = typeof(float);
			m_specialTypeLookup["D3DTSS_BUMPENVMAT01"] = typeof(float);
			m_specialTypeLookup["D3DTSS_BUMPENVMAT10"] = typeof(float);
			m_specialTypeLookup["D3DTSS_BUMPENVMAT11"] = typeof(float);
			m_specialTypeLookup["D3DTSS_BUMPENVLSCALE"] = typeof(float);
			m_specialTypeLookup["D3DTSS_BUMPENVLOFFSET"] = typeof(float);
			m_specialTypeLookup["D3DTSS_TEXTURETRANSFORMFLAGS"] = typeof(DX9PayloadLoader.D3DTEXTURETRANSFORMFLAGS);
			m_specialTypeLookup["D3DTSS_COLORARG0"] = typeof(D3DTA);
			m_specialTypeLookup["D3DTSS_ALPHAARG0"] = typeof(D3DTA);
			m_specialTypeLookup["D3DTSS_RESULTARG"] = typeof(D3DTA);
			m_specialTypeLookup["D3DRS_ZENABLE"] = typeof(D3DZBUFFERTYPE);
			m_specialTypeLookup["D3DRS_FILLMODE"] = typeof(DX9PayloadLoader.D3DFILLMODE);
			m_specialTypeLookup["D3DRS_SHADEMODE"] = typeof(D3DSHADEMODE);
			m_specialTypeLookup["D3DRS_ZWRITEENABLE"] = typeof(bool);
			m_specialTypeLookup["D3DRS_ALPHATESTENABLE"] = typeof(bool);
			m_specialTypeLookup["D3DRS_LASTPIXEL"] = typeof(bool);
			m_specialTypeLookup["D3DRS_SRCBLEND"] = typeof(DX9PayloadLoader.D3DBLEND);
			m_specialTypeLookup["D3DRS_DESTBLEND"] = typeof(DX9PayloadLoader.D3DBLEND);
			m_specialTypeLookup["D3DRS_CULLMODE"] = typeof(DX9PayloadLoader.D3DCULL);
			m_specialTypeLookup["D3DRS_ZFUNC"] = typeof(DX9PayloadLoader.D3DCMPFUNC);
			m_specialTypeLookup["D3DRS_ALPHAFUNC"] = typeof(DX9PayloadLoader.D3DCMPFUNC);
			m_specialTypeLookup["D3DRS_DITHERENABLE"] = typeof(bool);
			m_specialTypeLookup["D3DRS_ALPHABLENDENABLE"] = typeof(bool);
			m_specialTypeLookup["D3DRS_FOGENABLE"] = typeof(bool);
			m_specialTypeLookup["D3DRS_SPECULARENABLE"] = typeof(bool);
			m_specialTypeLookup["D3DRS_FOGCOLOR"] = typeof(D3DCOLOR);
			m_specialTypeLookup["D3DRS_FOGTABLEMODE"] = typeof(DX9PayloadLoader.D3DFOGMODE);
			m_specialTypeLookup["D3DRS_FOGSTART"] = typeof(float);
			m_specialTypeLookup["D3DRS_FOGEND"] = typeof(float);
			m_specialTypeLookup["D3DRS_FOGDENSITY"] = typeof(float);
			m_specialTypeLookup["D3DRS_RANGEFOGENABLE"] = typeof(bool);
			m_specialTypeLookup["D3DRS_STENCILENABLE"] = typeof(bool);
			m_specialTypeLookup["D3DRS_STENCILFAIL"] = typeof(D3DSTENCILOP);
			m_specialTypeLookup["D3DRS_STENCILZFAIL"] = typeof(D3DSTENCILOP);
			m_specialTypeLookup["D3DRS_STENCILPASS"] = typeof(D3DSTENCILOP);
			m_specialTypeLookup["D3DRS_STENCILFUNC"] = typeof(DX9PayloadLoader.D3DCMPFUNC);
			// Masks are shown in hexadecimal rather than as decimal or bool, because UInt32
			// entries take the hex formatting branch.
			m_specialTypeLookup["D3DRS_STENCILMASK"] = typeof(UInt32);
			m_specialTypeLookup["D3DRS_STENCILWRITEMASK"] = typeof(UInt32);
			m_specialTypeLookup["D3DRS_TEXTUREFACTOR"] = typeof(D3DCOLOR);
			m_specialTypeLookup["D3DRS_CLIPPING"] = typeof(bool);
			m_specialTypeLookup["D3DRS_LIGHTING"] = typeof(bool);
			m_specialTypeLookup["D3DRS_AMBIENT"] = typeof(D3DCOLOR);
			m_specialTypeLookup["D3DRS_FOGVERTEXMODE"] = typeof(DX9PayloadLoader.D3DFOGMODE);
			m_specialTypeLookup["D3DRS_COLORVERTEX"] = typeof(bool);
			m_specialTypeLookup["D3DRS_LOCALVIEWER"] = typeof(bool);
			m_specialTypeLookup["D3DRS_NORMALIZENORMALS"] = typeof(bool);
			m_specialTypeLookup["D3DRS_DIFFUSEMATERIALSOURCE"] = typeof(D3DMATERIALCOLORSOURCE);
			m_specialTypeLookup["D3DRS_SPECULARMATERIALSOURCE"] = typeof(D3DMATERIALCOLORSOURCE);
			m_specialTypeLookup["D3DRS_AMBIENTMATERIALSOURCE"] = typeof(D3DMATERIALCOLORSOURCE);
			m_specialTypeLookup["D3DRS_EMISSIVEMATERIALSOURCE"] = typeof(D3DMATERIALCOLORSOURCE);
			m_specialTypeLookup["D3DRS_VERTEXBLEND"] = typeof(DX9PayloadLoader.D3DVERTEXBLENDFLAGS);
			m_specialTypeLookup["D3DRS_CLIPPLANEENABLE"] = typeof(bool);
			m_specialTypeLookup["D3DRS_POINTSIZE"] = typeof(float);
			m_specialTypeLookup["D3DRS_POINTSIZE_MIN"] = typeof(float);
			m_specialTypeLookup["D3DRS_POINTSPRITEENABLE"] = typeof(bool);
			m_specialTypeLookup["D3DRS_POINTSCALEENABLE"] = typeof(bool);
			m_specialTypeLookup["D3DRS_POINTSCALE_A"] = typeof(float);
			m_specialTypeLookup["D3DRS_POINTSCALE_B"] = typeof(float);
			m_specialTypeLookup["D3DRS_POINTSCALE_C"] = typeof(float);
			m_specialTypeLookup["D3DRS_MULTISAMPLEANTIALIAS"] = typeof(bool);
			m_specialTypeLookup["D3DRS_MULTISAMPLEMASK"] = typeof(UInt32);
			m_specialTypeLookup["D3DRS_PATCHEDGESTYLE"] = typeof(D3DPATCHEDGESTYLE);
			m_specialTypeLookup["D3DRS_DEBUGMONITORTOKEN"] = typeof(D3DDEBUGMONITORTOKENS);
			m_specialTypeLookup["D3DRS_POINTSIZE_MAX"] = typeof(float);
			m_specialTypeLookup["D3DRS_INDEXEDVERTEXBLENDENABLE"] = typeof(bool);
			m_specialTypeLookup["D3DRS_TWEENFACTOR"] = typeof(float);
			m_specialTypeLookup["D3DRS_BLENDOP"] = typeof(DX9PayloadLoader.D3DBLENDOP);
			m_specialTypeLookup["D3DRS_POSITIONDEGREE"] = typeof(D3DDEGREETYPE);
			m_specialTypeLookup["D3DRS_NORMALDEGREE"] = typeof(D3DDEGREETYPE);
			m_specialTypeLookup["D3DRS_SCISSORTESTENABLE"] = typeof(bool);
			m_specialTypeLookup["D3DRS_ANTIALIASEDLINEENABLE"] = typeof(bool);
			m_specialTypeLookup["D3DRS_MINTESSELLATIONLEVEL"] = typeof(float);
			m_specialTypeLookup["D3DRS_MAXTESSELLATIONLEVEL"] = typeof(float);
			m_specialTypeLookup["D3DRS_ADAPTIVETESS_X"] = typeof(float);
			m_specialTypeLookup["D3DRS_ADAPTIVETESS_Y"] = typeof(float);
			m_specialTypeLookup["D3DRS_ADAPTIVETESS_Z"] = typeof(float);
			m_specialTypeLookup["D3DRS_ADAPTIVETESS_W"] = typeof(float);
			m_specialTypeLookup["D3DRS_ENABLEADAPTIVETESSELLATION"] = typeof(bool);
			m_specialTypeLookup["D3DRS_TWOSIDEDSTENCILMODE"] = typeof(bool);
			m_specialTypeLookup["D3DRS_CCW_STENCILFAIL"] = typeof(D3DSTENCILOP);
			m_specialTypeLookup["D3DRS_CCW_STENCILZFAIL"] = typeof(D3DSTENCILOP);
			m_specialTypeLookup["D3DRS_CCW_STENCILPASS"] = typeof(D3DSTENCILOP);
			m_specialTypeLookup["D3DRS_CCW_STENCILFUNC"] = typeof(DX9PayloadLoader.D3DCMPFUNC);
			m_specialTypeLookup["D3DRS_BLENDFACTOR"] = typeof(D3DCOLOR);
			m_specialTypeLookup["D3DRS_SRGBWRITEENABLE"] = typeof(bool);
			m_specialTypeLookup["D3DRS_DEPTHBIAS"] = typeof(float);
			m_specialTypeLookup["D3DRS_SEPARATEALPHABLENDENABLE"] = typeof(bool);
			m_specialTypeLookup["D3DRS_SRCBLENDALPHA"] = typeof(DX9PayloadLoader.D3DBLEND);
			m_specialTypeLookup["D3DRS_DESTBLENDALPHA"] = typeof(DX9PayloadLoader.D3DBLEND);
			m_specialTypeLookup["D3DRS_BLENDOPALPHA"] = typeof(DX9PayloadLoader.D3DBLENDOP);
		}

        /// <summary>
        /// Formats one field of a state get or set call. When the field is the value field, it
        /// reads the sibling field naming the state and looks that name up in m_specialTypeLookup.
        /// It then converts the raw value by the type it finds. For any other field, or an unmapped
        /// state, it falls back to ToString, or the text "null".
        /// </summary>
        private string DoDictionaryMagic(FieldInfo field, string valueFieldName, string typeFieldName)
        {
            if (field.Name.Equals(valueFieldName))
            {
                // The sibling field is found on the field's declaring type and read from m_call.
                // Its ToString, such as "D3DRS_CULLMODE", becomes the dictionary key.
                string fieldString = field.DeclaringType.GetField(typeFieldName).GetValue(m_call).ToString();
                Type fieldType;
                if (m_specialTypeLookup.TryGetValue(fieldString, out fieldType))
                {
                    if (null != field.GetValue(m_call))
                    {
                        object value = field.GetValue(m_call);
                        if (fieldType.IsEnum)
                        {
                            // A value that is not a defined member name falls back to its numeric
                            // text instead of returning null.
                            return Enum.GetName(fieldType, value) ?? value.ToString();
                        }
                        else if (fieldType == typeof(float))
                        {
                            // The float branch reinterprets the stored uint bits rather than
                            // converting the number. For example, 0x3F800000 becomes 1.0, not
                            // 1065353216.
                            float f = BitConverter.ToSingle(BitConverter.GetBytes((uint)value), 0);
                            return f.ToString();
                        }
                        else if (fieldType == typeof(bool))
                        {
                            // Any non-zero value counts as true. Only an exact 0 gives the
                            // localized False text.
                            if (((uint)value) == 0)
                            {
                                return LocalizationStrings.False;
                            }
                            else
                            {
                                return LocalizationStrings.True;
                            }
                        }
                        else if (fieldType == typeof(D3DCOLOR))
                        {
                            // The value goes through its text form and is parsed back to UInt32
                            // before the colour structure formats it, so the boxed value must
                            // print as a plain unsigned integer.
                            return new D3DCOLOR(UInt32.Parse(value.ToString())).ToString();
                        }
                        else if (fieldType == typeof(UInt32))
                        {
                            // For example, a stencil mask of 255 is shown as "0xFF".
                            return String.Format("0x{0:X}", (UInt32)value);
                        }
                    }
                }
            }

            // This is reached for non-value fields, unmapped state names, a null value, or a
            // mapped type that none of the branches above handle.
            string ret = null;
            if (null != field.GetValue(m_call))
            {
                ret = field.GetValue(m_call).ToString();
            }
            else
            {
                ret = "null";
            }

            return ret;
        }

        /// <summary>
        /// Chooses the field names for DoDictionaryMagic by exact call type. Set calls carry the
        /// value in "Value" and get calls in "pValue". Sampler and texture-stage calls name the
        /// state in "Type", and render-state calls in "State". Types are compared with ==, so a
        /// derived call type gets only the plain formatting.
        /// </summary>
        private string GetSpecializedValue(FieldInfo field)
        {
            Type type = m_call.GetType();

            if (type == typeof(IDIRECT3DDEVICE9_SETSAMPLERSTATE) ||
                type == typeof(IDIRECT3DDEVICE9EX_SETSAMPLERSTATE))
            {
                return DoDictionaryMagic(field, "Value", "Type");
            }
            else if (type == typeof(IDIRECT3DDEVICE9_GETSAMPLERSTATE) ||
                type == typeof(IDIRECT3DDEVICE9EX_GETSAMPLERSTATE))
            {
                return DoDictionaryMagic(field, "pValue", "Type");
            }
            else if (type == typeof(IDIRECT3DDEVICE9_SETRENDERSTATE) ||
                type == typeof(IDIRECT3DDEVICE9EX_SETRENDERSTATE))
            {
                return DoDictionaryMagic(field, "Value", "State");
            }
            else if (type == typeof(IDIRECT3DDEVICE9_GETRENDERSTATE) ||
                type == typeof(IDIRECT3DDEVICE9EX_GETRENDERSTATE))
            {
                return DoDictionaryMagic(field, "pValue", "State");
            }
            else if (type == typeof(IDIRECT3DDEVICE9_SETTEXTURESTAGESTATE) ||
                type == typeof(IDIRECT3DDEVICE9EX_SETTEXTURESTAGESTATE))
            {
                return DoDictionaryMagic(field, "Value", "Type");
            }
            else if (type == typeof(IDIRECT3DDEVICE9_GETTEXTURESTAGESTATE) ||
                type == typeof(IDIRECT3DDEVICE9EX_GETTEXTURESTAGESTATE))
            {
                return DoDictionaryMagic(field, "pValue", "Type");
            }
            else if (type == typeof(IDIRECT3DDEVICE9_CLEAR))
            {
                // Only the non-Ex Clear formats its Color field as a D3DCOLOR. Other Clear fields,
                // and the Ex Clear's colour, fall through to plain text.
                if (field.Name.Equals("Color"))
                {
                    object value = field.GetValue(m_call);
                    return new D3DCOLOR(UInt32.Parse(value.ToString())).ToString();
                }
            }

            // This is the same plain-text fallback as in DoDictionaryMagic. It is used for every
            // call type not matched above.
            string ret = null;
            if (null != field.GetValue(m_call))
            {
                ret = field.GetValue(m_call).ToString();
            }
            else
            {
                ret = "null";
            }

            return ret;
        }

		#endregion

        /// <summary>
        /// Extracts name value pairs and the rreturn value from a call.
        /// </summary>
        /// <param name="returnValue">The return value.  Only relevant on calls that return status.  Set to 0 to ignore the value.</param>
        /// <returns>A NamedValueCollection with functions arg names and values.</returns>
        public override NameValueCollection GetParams(out uint returnValue)
		{
			// Stays 0 unless the call has a Return field holding a boxed UInt32.
			returnValue = 0;

            NameValueCollection converted = new NameValueCollection();

			int index = 0;

			// A missing call record yields an empty collection, not an exception.
			if( null == m_call )
				return converted;
			
			FieldInfo[] infoArray = m_call.GetType().GetFields();
			for(int i=0; i < infoArray.Length; ++index, ++i)
			{					
				FieldInfo info = infoArray[i];

				// The bookkeeping IDs are left out, so the collection holds only the call's own
				// arguments. Return is pulled into the out parameter instead of being listed.
				switch(info.Name)
				{
					case "StateblockId" :
					case "ParentId" :
					case "ObjectId" :
						continue;
					case "Return" :
						object obj = info.GetValue(m_call);
						if(null == obj)
							continue;
						Type type = obj.GetType();
						// A Return field of any type other than UInt32 is skipped, and returnValue
						// stays 0.
						if( typeof(UInt32) == type )
							returnValue = UInt32.Parse(obj.ToString());
						continue;
				}

				// A field is skipped only when its name both starts with "bp" and ends with "Ptr",
				// both compared case-sensitively. A field matching just one of the two tests is
				// still listed.
				if(!info.Name.StartsWith("bp", false, null) || !info.Name.EndsWith("Ptr", false, null))
                {
                    string infoValue = GetSpecializedValue(info);
                    if (null != infoValue)
                    {
                        // Trim the enum names off
                        int enumCoercion = infoValue.LastIndexOf("+");
                        if (-1 != enumCoercion)
                        {
                            if (infoValue.Length > enumCoercion)
                            {
                                infoValue = infoValue.Substring(enumCoercion + 1);
                            }
                        }

                        // NameValueCollection.Add appends to an existing key instead of replacing
                        // it, although field names within one type are distinct anyway.
                        converted.Add(info.Name, infoValue);
                    }
                }
			}

            return converted;
		}

        /// <summary>
        /// Determines whether or not an API call lies within the recorded Direct3D API call range.
        /// </summary>
        /// <returns>True if the API type of this LogEntry lies within the Direct3D API call range.</returns>
        protected bool IsErgEntry()
        {
            // Uses the same exclusive bounds as the first test in GetCallType.
            if (((int)m_apiType) > 1 && ((int)m_apiType) < 255)
                return true;

            return false;
        }

        /// <summary>
        /// Extracts the ID of the StateBlock with which this LogEntry is associated.
        /// </summary>
        /// <returns>The ID of the StateBlock with which this LogEntry is associated.</returns>
        public override ID GetStateBlockAssociation()
        {
			// Entries outside that range report 0 without touching m_call.
			if( IsErgEntry() )
			{
				Type type = m_call.GetType();

				try 
				{
					// A call type in range that has no StateblockId field also reports 0.
					FieldInfo field = type.GetField("StateblockId");
					if(null == field)
						return 0;

					object value = field.GetValue(m_call);

					// The unboxing cast needs the field to hold a uint. If it does not, the catch
					// below turns the failure into a ManagedException.
					return (ID)(UInt32)value;
				} 
				catch 
				{
					// Any exception from the lookup, read or cast is replaced by a
					// ManagedException marked ERROR_CHECK_CALL_FAILED, and the original exception
					// is not attached.
					throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_CLASS_BASE, GT.MANAGED_RETURN.ERROR_CHECK_CALL_FAILED, "Exception when attempting to GetStateBlockAssociation.");
				}
			}
			else
			{
				return 0;
			}
        }

        /// <summary>
        /// Returns the ID of a surface resource that is referenced in a call, including:
        /// - IDIRECT3DDEVICE9_GETBACKBUFFER& IDIRECT3DDEVICE9EX_GETBACKBUFFER
        /// - IDIRECT3DDEVICE9_SETRENDERTARGET & IDIRECT3DDEVICE9EX_SETRENDERTARGET
        /// - IDIRECT3DSWAPCHAIN9_GETBACKBUFFER & IDIRECT3DSWAPCHAIN9EX_GETBACKBUFFER 
        /// - IDIRECT3DDEVICE9_STRETCHRECT & IDIRECT3DDEVICE9EX_STRETCHRECT
        /// - IDIRECT3DDEVICE9_UPDATESURFACE & IDIRECT3DDEVICE9EX_UPDATESURFACE
        /// 
        /// This method will return a 0 ID for all other call types.
        /// </summary>
        /// <param name="bSourceSurface">Whether to get the source surface or the destination surface ID on calls that take both types of surfaces.  For single surface calls, this parameter is ignored.</param>
        /// <returns>The resource ID of the surface referenced in the call.</returns>
        public override ID GetResourceReference(bool bSourceSurface)
        {
            // Stays 0 when m_call is null or its type matches none of the branches.
            ID rt = 0;

            if (null != m_call)
            {
                // Runtime types are compared exactly, so a type derived from one of these is
                // treated as having no reference.
                if (m_call.GetType() == typeof(IDIRECT3DDEVICE9EX_SETRENDERTARGET))
                {
                    IDIRECT3DDEVICE9EX_SETRENDERTARGET call = (IDIRECT3DDEVICE9EX_SETRENDERTARGET)m_call;

                    // Only a bind to slot 0 counts as a reference. Binds to higher slots return 0.
                    if (call.RenderTargetIndex == 0)
                        rt.value = call.pRenderTarget;
                }
                else if (m_call.GetType() == typeof(IDIRECT3DDEVICE9_SETRENDERTARGET))
                {
                    IDIRECT3DDEVICE9_SETRENDERTARGET call = (IDIRECT3DDEVICE9_SETRENDERTARGET)m_call;

                    if (call.RenderTargetIndex == 0)
                        rt.value = call.pRenderTarget;
                }
                else if (m_call.GetType() == typeof(IDIRECT3DSWAPCHAIN9_GETBACKBUFFER))
                {
                    IDIRECT3DSWAPCHAIN9_GETBACKBUFFER call = (IDIRECT3DSWAPCHAIN9_GETBACKBUFFER)m_call;

                    rt.value = call.ppBackBuffer;
                }
                else if (m_call.GetType() == typeof(IDIRECT3DSWAPCHAIN9EX_GETBACKBUFFER))
                {
                    IDIRECT3DSWAPCHAIN9EX_GETBACKBUFFER call = (IDIRECT3DSWAPCHAIN9EX_GETBACKBUFFER)m_call;

                    rt.value = call.ppBackBuffer;
                }
                else if (m_call.GetType() == typeof(IDIRECT3DDEVICE9_GETBACKBUFFER))
                {
                    IDIRECT3DDEVICE9_GETBACKBUFFER call = (IDIRECT3DDEVICE9_GETBACKBUFFER)m_call;

                    rt.value = call.ppBackBuffer;
                }
                else if (m_call.GetType() == typeof(IDIRECT3DDEVICE9EX_GETBACKBUFFER))
                {
                    IDIRECT3DDEVICE9EX_GETBACKBUFFER call = (IDIRECT3DDEVICE9EX_GETBACKBUFFER)m_call;

                    rt.value = call.ppBackBuffer;
                }
                else if (m_call.GetType() == typeof(IDIRECT3DDEVICE9_STRETCHRECT))
                {
                    IDIRECT3DDEVICE9_STRETCHRECT call = (IDIRECT3DDEVICE9_STRETCHRECT)m_call;

                    // For StretchRect and UpdateSurface, bSourceSurface selects the surface read
                    // from or the one written to.
                    rt.value = (bSourceSurface) ? call.pSourceSurface : call.pDestSurface;
                }
                else if (m_call.GetType() == typeof(IDIRECT3DDEVICE9EX_STRETCHRECT))
                {
                    IDIRECT3DDEVICE9EX_STRETCHRECT call = (IDIRECT3DDEVICE9EX_STRETCHRECT)m_call;

                    rt.value = (bSourceSurface) ? call.pSourceSurface : call.pDestSurface;
                }
                else if (m_call.GetType() == typeof(IDIRECT3DDEVICE9_UPDATESURFACE))
                {
                    IDIRECT3DDEVICE9_UPDATESURFACE call = (IDIRECT3DDEVICE9_UPDATESURFACE)m_call;

                    rt.value = (bSourceSurface) ? call.pSourceSurface : call.pDestinationSurface;
                }
                else if (m_call.GetType() == typeof(IDIRECT3DDEVICE9EX_UPDATESURFACE))
                {
                    IDIRECT3DDEVICE9EX_UPDATESURFACE call = (IDIRECT3DDEVICE9EX_UPDATESURFACE)m_call;

                    rt.value = (bSourceSurface) ? call.pSourceSurface : call.pDestinationSurface;
                }
            }

            return rt;
        }

        /// <summary>
        /// Gets a string describing the primitive type validly for Draw/Clear calls.
        /// </summary>
        /// <returns>A string in the form of, {'Color','Zbuffer','Stencil'}, {'Point List', 'Line List', 'Line Strip', 'Triangle List', 'Triangle Strip', 'Triangle Fan'}, 'RectPatch', 'TriPatch'</returns>
        public override string GetPrimitiveType()
        {
            string ret = null;

            switch (m_apiType)
            {
                case API_TYPE.API_IGPA_CLEAR:
                    // Each branch casts m_call to the concrete call type for its subtype. This
                    // relies on FromBuffer having loaded a matching record for that subtype.
                    ret = ConvertClearFlagsToString(((IDIRECT3DDEVICE9_CLEAR)m_call).Flags);
                    break;
                case API_TYPE.API_IGPA_CLEAR_EX:
                    ret = ConvertClearFlagsToString(((IDIRECT3DDEVICE9EX_CLEAR)m_call).Flags);
                    break;
                case API_TYPE.API_IGPA_DRAWINDPRIM:
                    ret = ConvertPrimTypeToString(((IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVE)m_call).PrimitiveType);
                    break;
                case API_TYPE.API_IGPA_DRAWINDPRIM_EX:
                    ret = ConvertPrimTypeToString(((IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVE)m_call).PrimitiveType);
                    break;
                case API_TYPE.API_IGPA_DRAWINDPRIMUP:
                    ret = ConvertPrimTypeToString(((IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVEUP)m_call).PrimitiveType);
                    break;
                case API_TYPE.API_IGPA_DRAWINDPRIMUP_EX:
                    ret = ConvertPrimTypeToString(((IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVEUP)m_call).PrimitiveType);
                    break;
                case API_TYPE.API_IGPA_DRAWPRIM:
                    ret = ConvertPrimTypeToString(((IDIRECT3DDEVICE9_DRAWPRIMITIVE)m_call).PrimitiveType);
                    break;
                case API_TYPE.API_IGPA_DRAWPRIM_EX:
                    ret = ConvertPrimTypeToString(((IDIRECT3DDEVICE9EX_DRAWPRIMITIVE)m_call).PrimitiveType);
                    break;
                case API_TYPE.API_IGPA_DRAWPRIMUP:
                    ret = ConvertPrimTypeToString(((IDIRECT3DDEVICE9_DRAWPRIMITIVEUP)m_call).PrimitiveType);
                    break;
                case API_TYPE.API_IGPA_DRAWPRIMUP_EX:
                    ret = ConvertPrimTypeToString(((IDIRECT3DDEVICE9EX_DRAWPRIMITIVEUP)m_call).PrimitiveType);
                    break;
                case API_TYPE.API_IGPA_DRAWRECTPATCH:
                case API_TYPE.API_IGPA_DRAWRECTPATCH_EX:
                    // Patch draws have no primitive-type field, so a fixed localized label is
                    // used.
                    ret = LocalizationStrings.PrimitiveType_RectPatch;
                    break;
                case API_TYPE.API_IGPA_DRAWTRIPATCH:
                case API_TYPE.API_IGPA_DRAWTRIPATCH_EX:
                    ret = LocalizationStrings.PrimitiveType_TriPatch;
                    break;
                default:
                    // Non-draw, non-clear calls give an empty string rather than null.
                    ret = "";
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Concatenates the localized names of the set clear flags in the order colour, depth,
        /// stencil, with no separator. For example, target and zbuffer give the colour text
        /// followed by the depth text, and no flags give "".
        /// </summary>
        private string ConvertClearFlagsToString(uint flags)
        {
            string ret = String.Format("{0}{1}{2}",
                ((flags & (uint)DX9PayloadLoader.D3DCLEAR_III.D3DCLEAR_TARGET) != 0) ? LocalizationStrings.ClrFlagType_Color : "",
                ((flags & (uint)DX9PayloadLoader.D3DCLEAR_III.D3DCLEAR_ZBUFFER) != 0) ? LocalizationStrings.ClrFlagType_Zbuff : "",
                ((flags & (uint)DX9PayloadLoader.D3DCLEAR_III.D3DCLEAR_STENCIL) != 0) ? LocalizationStrings.ClrFlagType_Stci : ""
                );

            return ret;
        }

        /// <summary>
        /// Maps the six list, strip and fan types to localized names. Any other value yields "".
        /// </summary>
        private string ConvertPrimTypeToString(D3DPRIMITIVETYPE primType)
        {
            string ret = "";

            switch (primType)
            {
                case D3DPRIMITIVETYPE.D3DPT_POINTLIST:
                    ret = LocalizationStrings.PrimitiveType_PointList;
                    break;
                case D3DPRIMITIVETYPE.D3DPT_LINELIST:
                    ret = LocalizationStrings.PrimitiveType_LineList;
                    break;
                case D3DPRIMITIVETYPE.D3DPT_LINESTRIP:
                    ret = LocalizationStrings.PrimitiveType_LineStrip;
                    break;
                case D3DPRIMITIVETYPE.D3DPT_TRIANGLELIST:
                    ret = LocalizationStrings.PrimitiveType_TriList;
                    break;
                case D3DPRIMITIVETYPE.D3DPT_TRIANGLESTRIP:
                    ret = LocalizationStrings.PrimitiveType_TriStrip;
                    break;
                case D3DPRIMITIVETYPE.D3DPT_TRIANGLEFAN:
                    ret = LocalizationStrings.PrimitiveType_TriFan;
                    break;
                default:
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Returns the primitive count for a Draw/Clear. 
        /// </summary>
        /// <returns>The calls primitive count</returns>
        public override uint GetPrimitiveCount()
        {
            uint ret = 0;

            switch (m_apiType)
            {
                case API_TYPE.API_IGPA_DRAWINDPRIM:
                    // The indexed non-UP calls name this field primCount, while the other draw
                    // calls use PrimitiveCount.
                    ret = (UInt32)((IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVE)m_call).primCount;
                    break;
                case API_TYPE.API_IGPA_DRAWINDPRIM_EX:
                    ret = (UInt32)((IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVE)m_call).primCount;
                    break;
                case API_TYPE.API_IGPA_DRAWINDPRIMUP:
                    ret = (UInt32)((IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVEUP)m_call).PrimitiveCount;
                    break;
                case API_TYPE.API_IGPA_DRAWINDPRIMUP_EX:
                    ret = (UInt32)((IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVEUP)m_call).PrimitiveCount;
                    break;
                case API_TYPE.API_IGPA_DRAWPRIM:
                    ret = (UInt32)((IDIRECT3DDEVICE9_DRAWPRIMITIVE)m_call).PrimitiveCount;
                    break;
                case API_TYPE.API_IGPA_DRAWPRIM_EX:
                    ret = (UInt32)((IDIRECT3DDEVICE9EX_DRAWPRIMITIVE)m_call).PrimitiveCount;
                    break;
                case API_TYPE.API_IGPA_DRAWPRIMUP:
                    ret = (UInt32)((IDIRECT3DDEVICE9_DRAWPRIMITIVEUP)m_call).PrimitiveCount;
                    break;
                case API_TYPE.API_IGPA_DRAWPRIMUP_EX:
                    ret = (UInt32)((IDIRECT3DDEVICE9EX_DRAWPRIMITIVEUP)m_call).PrimitiveCount;
                    break;
                case API_TYPE.API_IGPA_DRAWRECTPATCH:
                case API_TYPE.API_IGPA_DRAWRECTPATCH_EX:
                    // Each patch draw counts as one primitive.
                    ret = 1;
                    break;
                case API_TYPE.API_IGPA_DRAWTRIPATCH:
                case API_TYPE.API_IGPA_DRAWTRIPATCH_EX:
                    ret = 1;
                    break;
                
            }

            // Clears and all non-draw calls report 0.
            return ret;
        }

		/// <summary>
		/// Calculates the # of vertices in a primtive with the given primType and primCount.
		/// </summary>
        public UInt32 GetVertexCountFromPrimCount(D3DPRIMITIVETYPE primType, UInt32 primCount)
		{
			// Converts primitives to the vertices or indices they consume. For example, 4
			// triangle-list primitives use 12, 4 triangle-strip or fan primitives use 6, and 3
			// line-strip primitives use 4.
			switch(primType)
			{
				case D3DPRIMITIVETYPE.D3DPT_POINTLIST:
					return primCount;
				case D3DPRIMITIVETYPE.D3DPT_LINELIST:
					return 2*primCount;
				case D3DPRIMITIVETYPE.D3DPT_LINESTRIP:
					return 1+primCount;
				case D3DPRIMITIVETYPE.D3DPT_TRIANGLELIST:
					return 3*primCount;
				case D3DPRIMITIVETYPE.D3DPT_TRIANGLESTRIP:
					return 2+primCount;
				case D3DPRIMITIVETYPE.D3DPT_TRIANGLEFAN:
					return 2+primCount;
				default:
					// Any unrecognised primitive type yields 0.
					return 0;
			}
		}

		/// <summary>
		/// Gets the draw parameters for a drawing call.
		/// </summary>
		/// <param name="indexCount">Out only.  # of verts that will be drawn in the entire set of (Instanced) drawing calls.  Ignore if its value is set to 0.</param>
		/// <param name="startIndex">Out only.  The index of the first vertex to start drawing.</param>
		/// <param name="startVertex">Out only.  The start of the range of verticies that attributes will be sampled in.</param>
		/// <param name="vertexCount">Out only.  The end of the range of verticies that attributes will be sampled in.  A -1 indicates it was not set by the call.</param>
		/// <returns>True if the call was an indexed drawing call, otherwise false.</returns>
        public override bool GetDrawParameters(out UInt32 indexCount, out UInt32 startIndex, out int startVertex, out int vertexCount)
		{
			indexCount = 0;
			startIndex = 0;
			startVertex = 0;
			vertexCount = -1;
			// Returned at the end to report whether the call is indexed. Only the four indexed
			// variants set it.
			bool bSetMinIndex = false;

			switch(m_apiType)
			{
				case API_TYPE.API_IGPA_DRAWPRIM:
				{
					IDIRECT3DDEVICE9_DRAWPRIMITIVE call = (IDIRECT3DDEVICE9_DRAWPRIMITIVE)m_call;

					// For non-indexed draws, indexCount is the number of vertices drawn.
					// GetVertexCountFromPrimCount supplies it.
					indexCount = GetVertexCountFromPrimCount(call.PrimitiveType, call.PrimitiveCount);

					startIndex = 0;
					startVertex = (int)call.StartVertex;
					// Here vertexCount is the end of the vertex range. For example, 2
					// triangle-list primitives with StartVertex 10 give indexCount 6, startVertex
					// 10 and vertexCount 16.
					vertexCount = (int)(indexCount + call.StartVertex);

					break;
				}
				case API_TYPE.API_IGPA_DRAWINDPRIM:
				{
                    IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVE call = (IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVE)m_call;

					indexCount = GetVertexCountFromPrimCount(call.PrimitiveType, call.primCount);

					// Indexed draws take the start index and base vertex from the call. They leave
					// vertexCount at -1 because no vertex range is recorded.
					startIndex = call.startIndex;
					startVertex = (int)call.BaseVertexIndex;

					bSetMinIndex = true;

					break;
				}
				case API_TYPE.API_IGPA_DRAWPRIMUP:
				{
					IDIRECT3DDEVICE9_DRAWPRIMITIVEUP call = (IDIRECT3DDEVICE9_DRAWPRIMITIVEUP)m_call;

					indexCount = GetVertexCountFromPrimCount(call.PrimitiveType, call.PrimitiveCount);

					startIndex = 0;
					startVertex = 0;
					// UP draws read from their own user array, so the range starts at 0 and ends
					// at the vertex count.
					vertexCount = (int)indexCount;

					break;
				}
				case API_TYPE.API_IGPA_DRAWINDPRIMUP:
				{
					IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVEUP call = (IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVEUP)m_call;

					indexCount = GetVertexCountFromPrimCount(call.PrimitiveType, call.PrimitiveCount);

					startIndex = 0;
					startVertex = 0;
					// The end of the range is the minimum index plus the recorded vertex count.
					// For example, MinVertexIndex 2 and NumVertices 4 give 6, while startVertex
					// stays 0.
					vertexCount = (int)(call.NumVertices + call.MinVertexIndex);

					bSetMinIndex = true;

					break;
				}
				case API_TYPE.API_IGPA_DRAWPRIM_EX:
				{
					IDIRECT3DDEVICE9EX_DRAWPRIMITIVE call = (IDIRECT3DDEVICE9EX_DRAWPRIMITIVE)m_call;

					indexCount = GetVertexCountFromPrimCount(call.PrimitiveType, call.PrimitiveCount);

					startIndex = 0;
					startVertex = (int)call.StartVertex;
					vertexCount = (int)(indexCount + call.StartVertex);

					break;
				}
				case API_TYPE.API_IGPA_DRAWINDPRIM_EX:
				{
					IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVE call = (IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVE)m_call;

					indexCount = GetVertexCountFromPrimCount(call.PrimitiveType, call.primCount);

					startIndex = call.startIndex;
					startVertex = (int)call.BaseVertexIndex;

					bSetMinIndex = true;

					break;
				}
				case API_TYPE.API_IGPA_DRAWPRIMUP_EX:
				{
					IDIRECT3DDEVICE9EX_DRAWPRIMITIVEUP call = (IDIRECT3DDEVICE9EX_DRAWPRIMITIVEUP)m_call;

					indexCount = GetVertexCountFromPrimCount(call.PrimitiveType, call.PrimitiveCount);

					startIndex = 0;
					startVertex = 0;
					vertexCount = (int)indexCount;

					break;
				}
				case API_TYPE.API_IGPA_DRAWINDPRIMUP_EX:
				{
					IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVEUP call = (IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVEUP)m_call;

					indexCount = GetVertexCountFromPrimCount(call.PrimitiveType, call.PrimitiveCount);

					startIndex = 0;
					startVertex = 0;
					vertexCount = (int)(call.NumVertices + call.MinVertexIndex);

					bSetMinIndex = true;

					break;
				}
			}

			// For non-draw calls every out value keeps its default (0, 0, 0, -1), and the result
			// is false.
			return bSetMinIndex;
		}

		/// <summary>
		/// Gets the topology of a call.  (NONE if its not a drawing call).
		/// </summary>
        public ThreeD.Topology GetTopology()
		{
			// Patch draws and non-draw calls are absent from the switch, so they report NONE.
			ThreeD.Topology topology = ThreeD.Topology.NONE;

			switch(m_apiType)
			{
				case API_TYPE.API_IGPA_DRAWPRIM:
				{
					IDIRECT3DDEVICE9_DRAWPRIMITIVE call = (IDIRECT3DDEVICE9_DRAWPRIMITIVE)m_call;
					// The two GetTopology overloads work as a pair. This one finds the call's
					// primitive type, and the overload below maps it.
					topology = GetTopology(call.PrimitiveType);
					break;
				}
				case API_TYPE.API_IGPA_DRAWINDPRIM:
				{
					IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVE call = (IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVE)m_call;
					topology = GetTopology(call.PrimitiveType);
					break;
				}
				case API_TYPE.API_IGPA_DRAWPRIMUP:
				{
					IDIRECT3DDEVICE9_DRAWPRIMITIVEUP call = (IDIRECT3DDEVICE9_DRAWPRIMITIVEUP)m_call;
					topology = GetTopology(call.PrimitiveType);
					break;
				}
				case API_TYPE.API_IGPA_DRAWINDPRIMUP:
				{
					IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVEUP call = (IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVEUP)m_call;
					topology = GetTopology(call.PrimitiveType);
					break;
				}
				case API_TYPE.API_IGPA_DRAWPRIM_EX:
				{
					IDIRECT3DDEVICE9EX_DRAWPRIMITIVE call = (IDIRECT3DDEVICE9EX_DRAWPRIMITIVE)m_call;
					topology = GetTopology(call.PrimitiveType);
					break;
				}
				case API_TYPE.API_IGPA_DRAWINDPRIM_EX:
				{
					IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVE call = (IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVE)m_call;
					topology = GetTopology(call.PrimitiveType);
					break;
				}
				case API_TYPE.API_IGPA_DRAWPRIMUP_EX:
				{
					IDIRECT3DDEVICE9EX_DRAWPRIMITIVEUP call = (IDIRECT3DDEVICE9EX_DRAWPRIMITIVEUP)m_call;
					topology = GetTopology(call.PrimitiveType);
					break;
				}
				case API_TYPE.API_IGPA_DRAWINDPRIMUP_EX:
				{
					IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVEUP call = (IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVEUP)m_call;
					topology = GetTopology(call.PrimitiveType);
					break;
				}
			}

			return topology;
		}

		/// <summary>
		/// Gets a mapping of primitive types to topologies.
		/// </summary>
		public ThreeD.Topology GetTopology(D3DPRIMITIVETYPE primType)
		{
			// Maps the six Direct3D 9 primitive types one-to-one. Anything else gives NONE.
			switch(primType)
			{
				case D3DPRIMITIVETYPE.D3DPT_POINTLIST:
					return ThreeD.Topology.POINT_LIST;
				case D3DPRIMITIVETYPE.D3DPT_LINELIST:
					return ThreeD.Topology.LINE_LIST;
				case D3DPRIMITIVETYPE.D3DPT_LINESTRIP:
					return ThreeD.Topology.LINE_STRIP;
				case D3DPRIMITIVETYPE.D3DPT_TRIANGLELIST:
					return ThreeD.Topology.TRIANGLE_LIST;
				case D3DPRIMITIVETYPE.D3DPT_TRIANGLESTRIP:
					return ThreeD.Topology.TRIANGLE_STRIP;
				case D3DPRIMITIVETYPE.D3DPT_TRIANGLEFAN:
					return ThreeD.Topology.TRIANGLE_FAN;
				default:
					return ThreeD.Topology.NONE;
			}
		}


        /// <summary>
        /// In the case that the underlying call was DrawPrimUP or DrawIndexedPrimUP, this function returns 
        /// true and sets the vertexStreamID and stride parameters.
        /// </summary>
        /// <returns>True if the call is a draw primitive and was an Up call, false otherwise.</returns>
        public bool GetUserPointerVertexStreamID(out ID vertexStreamID, out uint stride)
		{
			// The out values are 0 for non-UP calls, which return false.
			vertexStreamID = 0;
			stride = 0;

			switch(m_apiType)
			{
				case API_TYPE.API_IGPA_DRAWPRIMUP:
				{
					IDIRECT3DDEVICE9_DRAWPRIMITIVEUP call = (IDIRECT3DDEVICE9_DRAWPRIMITIVEUP)m_call;
					// The user vertex pointer recorded in the call serves as the stream's ID, and
					// its stride comes from the same call.
					vertexStreamID = (ID)call.pVertexStreamZeroData;
					stride = call.VertexStreamZeroStride;
					return true;
				}
				case API_TYPE.API_IGPA_DRAWINDPRIMUP:
				{
					IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVEUP call = (IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVEUP)m_call;
					vertexStreamID = (ID)call.pVertexStreamZeroData;
					stride = call.VertexStreamZeroStride;
					return true;
				}
				case API_TYPE.API_IGPA_DRAWPRIMUP_EX:
				{
					IDIRECT3DDEVICE9EX_DRAWPRIMITIVEUP call = (IDIRECT3DDEVICE9EX_DRAWPRIMITIVEUP)m_call;
					vertexStreamID = (ID)call.pVertexStreamZeroData;
					stride = call.VertexStreamZeroStride;
					return true;
				}
				case API_TYPE.API_IGPA_DRAWINDPRIMUP_EX:
				{
					IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVEUP call = (IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVEUP)m_call;
					vertexStreamID = (ID)call.pVertexStreamZeroData;
					stride = call.VertexStreamZeroStride;
					return true;
				}
				default:
				{
					return false;
				}
			}
		}

		/// <summary>
		/// In the case that the underlying call was DrawIndexedPrimUP, this function returns 
		/// true and sets the index data ID and Format parameters.
		/// </summary>
		/// <returns>True if the call is a draw indexed primitive up call, false otherwise.</returns>
        public bool GetUserPointerIndexBufferIdAndFormat(out ID indexID, out D3DFORMAT indexFormat)
		{
			// Every branch assigns both out parameters, and non-indexed-UP calls get ID 0 and the
			// unknown format.
			switch(m_apiType)
			{
				case API_TYPE.API_IGPA_DRAWINDPRIMUP:
				{
					IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVEUP call = (IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVEUP)m_call;
					// As with the vertex stream, the recorded index-data pointer serves as the
					// index buffer's ID. The format tells callers whether the indices are 16- or
					// 32-bit.
					indexID = (ID)call.pIndexData;
					indexFormat = call.IndexDataFormat;
					return true;
				}
				case API_TYPE.API_IGPA_DRAWINDPRIMUP_EX:
				{
					IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVEUP call = (IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVEUP)m_call;
					indexID = (ID)call.pIndexData;
					indexFormat = call.IndexDataFormat;
					return true;
				}
				default:
				{
                    indexID = 0;
					indexFormat = D3DFORMAT.D3DFMT_UNKNOWN;
					return false;
				}
			}
		}

        public override void FromBuffer(byte[] buffer, ushort subtype)
        {
            // The raw subtype and buffer length are stored in the base class. ToBuffer re-encodes
            // using the stored subtype.
            m_subtype = subtype;
            m_initializationBufferSize = buffer.Length;
            m_apiType = (API_TYPE)subtype;
            // m_apiType must be set before this load, and all later casts depend on the record
            // matching it.
            m_call = LoadApiLog(m_apiType, buffer);

            // Only GT begin-region and set-marker entries take their display name from the call.
            // They use the second listed parameter from GetParams, after the bookkeeping fields
            // have been dropped.
            if (m_apiType == API_TYPE.API_IGPA_GT_BEGINREGION || m_apiType == API_TYPE.API_IGPA_GT_SETMARKER)
            {
                UInt32 returnVal;
                NameValueCollection col = GetParams(out returnVal);
                // The name is kept only when at least two parameters exist and the second is
                // non-empty. Otherwise m_name keeps its previous value.
                if (col.Count >= 2 && !String.IsNullOrEmpty(col[1]))
                {
                    m_name = col[1];
                }
            }
        }

        public override Byte[] ToBuffer()
        {
            // Encodes m_call under the subtype stored by FromBuffer, so it expects FromBuffer to
            // have run first.
            Byte[] buffer = EncodeApiLog((API_TYPE)m_subtype, m_call);
            return buffer;
        }
    }
}
