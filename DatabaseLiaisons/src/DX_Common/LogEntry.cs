using System;
using System.Collections.Generic;
using System.Resources;
using DBCommon;
using Database.Liaisons;
using ThreeD;

namespace Database.Liaisons.DX_Common
{
	/// <summary>
	/// This class is abstract and provides a base for DXGI, D3D9, DX10, and DX11 implementations
	/// </summary>
	public abstract class LogEntry : Database.Liaisons.LogEntry
	{
		#region data
		/// <summary>
		/// name of this D3D API call, stored for faster access
		/// </summary>
		protected String	m_name;
		#endregion data

		/// <summary>
		/// Creates a new DX_Common LogEntry
		/// </summary>
		/// <param name="elementId">The ID of the D3D call</param>
		public LogEntry (ID elementId) : base (elementId)
		{
		}

		/// <summary>
		/// Returns this call's data dependencies.  Always empty for DX_Common
		/// </summary>
		/// <returns></returns>
		public override System.Collections.Generic.List<DBCommon.ID> GetDataDependencies()
		{
			// A new empty list is returned on each call, so callers may change it.
			return new List< ID > ();
		}

		/// <summary>
		/// Returns the DX API method name if it has been set, otherwise returns NULL
		/// </summary>
		/// <returns></returns>
		public override string GetNameIfAvailable ()
		{
			// This is null until a derived class sets m_name.
			return this.m_name;
		}

		#region Abstract
		/// <summary>
		/// Returns the draw call parameters
		/// </summary>
		public abstract bool GetDrawParameters (out UInt32 indexCount, out UInt32 startIndex,
			out Int32 startVertex, out Int32 vertexCount);
		#endregion
	}
}
