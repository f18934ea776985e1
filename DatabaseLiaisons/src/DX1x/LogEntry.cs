using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using DBCommon;
using System.Collections.Specialized;
using Database.Liaisons.DX_Common;
using ThreeD;

namespace Database.Liaisons.DX1x
{
	/// <summary>
	/// This class is abstract and provides a base for D3D10, and D3D11 implementations
	/// </summary>
	public abstract class LogEntry : Database.Liaisons.DX_Common.LogEntry
	{
		#region data

		// m_call holds the payload of the API call
		protected object	m_call;

		// m_callDXGI can be a DXGIPayload
		protected DXGI.DXGIPayloadLoader.ApiLog	m_callDXGI;

		
		#endregion data

		/// <summary>
		/// Create a new SlimDX1x LogEntry
		/// </summary>
		/// <param name="elementId">The ID of the DX1x container</param>
		public LogEntry (ID elementId) : base (elementId)
		{
		}

		/// <summary>
		/// Gets the parent ID of this DX API call.  May be 0 for some calls.
		/// </summary>
		public override uint GetParentId()
		{
			// The D3D call payload is used first; the DXGI payload only when it is null.
			object call = m_call ?? m_callDXGI;
			if (null == call)
				return 0;

			// The field is looked up by name, and the unboxing cast needs it to be declared uint.
			FieldInfo parentField = call.GetType().GetField ("ParentId");
			if( null != parentField)
				return (uint)parentField.GetValue(call);

			return 0;
		}

		/// <summary>
		/// Returns the bound object ID.  May be 0 for some DX calls.
		/// </summary>
		public override uint GetObjectId()
		{
			object call = m_call ?? m_callDXGI;
			if (null == call)
				return 0;

			FieldInfo	objectField = call.GetType().GetField("ObjectId");
			if( null!= objectField)
					return (uint) objectField.GetValue (call) ;
			
			return 0;
		}

		/// <summary>
		/// Gets the value of a field from this probe's data structure.  Return 0 if the value does not exist.
		/// </summary>
		protected uint GetFieldValue (string field)
		{
			// Gives 0 both when there is no payload and when the payload has no such field.
			object callData = m_call ?? m_callDXGI;
			if (null == callData)
				return 0;

			FieldInfo callDataField = callData.GetType().GetField (field);
			if (null != callDataField)
			{
				return (uint)callDataField.GetValue(callData);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Gets all the parameters for this DX API call.  Returns an empty collection if there are no parameters.
		/// </summary>
		/// <param name="returnValue">The return value of this call.</param>
		public override NameValueCollection GetParams (out UInt32 returnValue)
		{
			returnValue = 0;
			NameValueCollection nvc = new NameValueCollection ();
			Int32 i = 0;

			// Set by each b...Ptr field and used for every later field, so field declaration order
			// decides which values are hidden.
			bool skipParamProcessing = false;

			object callData = null;
			if (null != m_call)
				callData = (m_call);
			else if (null != m_callDXGI)
				callData = (m_callDXGI);
			else
				return nvc;

			// Nothing is sorted here, so fields follow the order reflection returns them in.
			FieldInfo[] fields = callData.GetType().GetFields();
			foreach (FieldInfo field in fields)
			{
				i++;

				switch (field.Name)
				{
					// skip these fields, we don't want to show them in the UI
					case "StateblockId":
					// These IDs are left out of the list; GetParentId, GetObjectId and
					// GetStateBlockAssociation read them instead.
					case "ParentId":
					case "ObjectId":
						continue;
				
					// get the return type and skip setting a value
					case "Return":
						{
							object objRetValue = field.GetValue(callData);
							if (null == objRetValue)
								continue;

							Type type = objRetValue.GetType();
							if (typeof (UInt32) != type)
								continue;

							// Only a UInt32 return value is kept; any other type leaves
							// returnValue at 0.
							returnValue = UInt32.Parse (objRetValue.ToString());
							continue;
						}
				}

				// all of the 'b'oolean 'Ptr' no value, don't show subsequent params if value is false
				if (field.Name.StartsWith ("b") &&
					field.Name.EndsWith ("Ptr"))
				{
					// A flag that is not a bool, or is null, turns skipping off, so the fields
					// after it are shown.
					skipParamProcessing = false;
					object bptr = field.GetValue(callData);
					if ( null != bptr)
					{
						Type type = bptr.GetType();
						if (typeof (Boolean) == type)
						{
							skipParamProcessing = !(Boolean)bptr;
						}
					}
					continue;
				}

				if (skipParamProcessing)
					continue;

				// check for some specialized values for certain parameters
				String value = GetSpecializedValue (field);
				if (null != value)
				{
					// strip off any namespace information
					int plusIndex = value.LastIndexOf ("+");
					// Nested type names keep only their last part, for example
					// "DX11PayloadLoader+D3D11_FILTER" becomes "D3D11_FILTER".
					if (-1 != plusIndex && value.Length > plusIndex)
						value = value.Substring (plusIndex + 1);

					nvc.Add (field.Name, value);
				}
			}

			return nvc;
		}

		/// <summary>
		/// Converts some values into more readable form
		/// </summary>
		/// <param name="field">field which to check for specialized values</param>
		/// <returns>null if a specialized value was not found, otherwise returns a string</returns>
		private string GetSpecializedValue (FieldInfo field)
		{
			// This expects one of the payloads to be non-null; GetParams returns before calling
			// here when both are null.
			Object callObject = m_call ?? m_callDXGI;

			#region SpecializedValues
			Type info = callObject.GetType();

			#region color
			if (field.Name.Equals("ColorRGBA") ||
				field.Name.Equals("BlendFactor"))
			{
				Object obj = field.GetValue (callObject);
				// These fields must hold a float array for the cast to succeed.
				float [] colors = (float []) obj;
				Liaisons.DX10.Structures.D3DCOLOR color = new Database.Liaisons.DX10.Structures.D3DCOLOR (colors);

				return color.ToString();
			}
			#endregion

			#region default
			String value = null;
			if (null != field.GetValue (callObject))
			{
				value = field.GetValue (callObject).ToString();

				// An array value prints its type name, so it is shown as the element type with a
				// star: "System.UInt32[]" splits into "System", "UInt32", "", "" and becomes
				// "UInt32*".
				if (value.Contains ("[]"))
				{
					char [] seps = new char [] { '.', '[', ']' };
					String [] tokens = value.Split (seps);
					int i = tokens.Length - 1;
					for (; i > 0; i--)
					{
						if (tokens [i].Length > 0)
							break;
					}
					value = String.Format ("{0}*", tokens [i]);
				}
			}
			else
				value = "null";
			#endregion
			#endregion

			return value;
		}

		/// <summary>
		/// Retrieves a unique ID of the state block this call is associated with.  Only applies to D3D9.
		/// </summary>
		public override ID GetStateBlockAssociation ()
		{
			// Unlike the other getters, this reads only m_call, not the DXGI payload.
			if (null == m_call)
				return 0;
			Type type = m_call.GetType();
			FieldInfo		field = type.GetField ("StateblockId");
			if (null != field)
			{
				Object obj = field.GetValue (m_call);
				return (ID)((UInt32)obj);
			}

			return 0;
		}

		/// <summary>
		/// Returns the strings representing the draw mode.
		/// </summary>
		public override string GetPrimitiveType()
		{
			string name = "";
			
			return name;
		}

		/// <summary>
		/// Gets the source and destination surfaces of a stretch rect call.  Always 0 here.
		/// </summary>
		/// <param name="sourceSurface"></param>
		/// <param name="destSurface"></param>
		public override void GetStretchRectParameters (out ID sourceSurface, out ID destSurface)
		{
			sourceSurface = 0;
			destSurface = 0;
		}

		/// <summary>
		/// Fill the color rendertarget bindings and the depth stencil bindings from the colorCount,colorBuffers,depthBuffer of OMSetRenderTargets
		/// </summary>
		/// <param name="colorCount"></param> count of elements of input colorBuffers
		/// <param name="colorBuffers"></param> all color render target
		/// <param name="depthBuffer"></param> depth stencil render target
		/// <param name="renderTargets"></param> hold of all meaning color render target
		/// <param name="depthStencil"></param> 
		protected void UpdateRenderTargetsBindingsHelper(UInt32 colorCount, UInt32[] colorBuffers, UInt32 depthBuffer, ref List<ID> renderTargets, ref ID depthStencil)
		{
			// Empty input gives a null list rather than an empty one; colorCount is only tested
			// for zero, and every entry of colorBuffers is added.
			if (0 == colorCount || null == colorBuffers || 0 == colorBuffers.Length)
			{
				renderTargets = null;
			}
			else
			{
				renderTargets = new List<ID>(colorBuffers.Length);
				foreach (uint colorbuffer in colorBuffers)
				{
					renderTargets.Add(colorbuffer);
				}
			}
			// The depth binding is set in both branches, even when there are no color targets.
			depthStencil = depthBuffer;			
		}
	}
}
