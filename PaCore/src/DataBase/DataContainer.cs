/*
 * Declares plain data carriers for the database layer: platform description strings, a track's
 * identity and depth, a frame's timing and colour, a time range, and a comparer that orders
 * subsample rows by duration, longest first. The structs are filled through constructors or public
 * fields and hold little logic beyond defaults, a colour fallback and a depth that only grows.
 */
using System;
using System.Collections.Generic;
using PaCore.PaObjectModel;
using static PaCore.Logging.LoggingEngine;
using RicherComponents.ControlsV4.Common;

namespace PaCore.DataBase
{
	/////////////////////////////////////////////////////////////////////////
	// PlatformInfo - Platform information.
	/////////////////////////////////////////////////////////////////////////
	public struct PlatformInfo
	{
		public String OperatingSystemName;
		public String CpuName;
		public String GpuName;
		public String GfxDriverVersion;
		public String GfxDriverDate;
		public String GfxAPI;
		public String GpuInfo;
		public bool   TscReliable;

		/// <summary>
		/// A default PlatformInfo has null strings and TscReliable false; this fills every text
		/// field with one placeholder and marks the TSC as reliable.
		/// </summary>
		public void SetDefaults()
		{
			String notAvailable = "Not Available";

			this.OperatingSystemName	= notAvailable;
			this.CpuName				= notAvailable;
			this.GpuName				= notAvailable;
			this.GfxDriverVersion		= notAvailable;
			this.GfxDriverDate			= notAvailable;
			this.GfxAPI					= notAvailable;
			this.GpuInfo				= notAvailable;
			this.TscReliable			= true;
		}
	}

	/////////////////////////////////////////////////////////////////////////
	// TrackInfo - Information on a track.
	/////////////////////////////////////////////////////////////////////////
	public struct TrackInfo
	{
		public TrackInfo( String   in_Handle
						, String   in_Id
						, UInt32   in_TrackId
						, TrackType in_Type
						, double   in_StartTime
						, uint     in_Depth )
		: this()
		{
			this.Handle		= in_Handle;
			this.Id			= in_Id;
			this.Type		= in_Type;
			this.StartTime	= in_StartTime;
			// Depth is assigned through its setter, which only raises the value; the this() call
			// has already zeroed m_Depth, so any in_Depth is kept.
			this.Depth		= in_Depth;
			this.TrackId	= in_TrackId;
		}

		public String Handle
		{
			get;
			private set;
		}

		public String Id 
		{
			get;
			private set;
		}
		
		public UInt32 TrackId				
		{ 
			get; 
			private set; 
		}

		public TrackType Type
		{ 
			get; 
			private set; 
		}

		public double StartTime
		{ 
			get; 
			private set; 
		}
		
		private uint m_Depth;
		public uint Depth
		{
			get
			{
				return m_Depth;
			}
			// Ignores any value not greater than the current one, so Depth keeps the largest depth
			// reported; setting 3 and then 2 leaves 3.
			set
			{
				if( value > m_Depth )
				{
					m_Depth = value;
				}
			}
		}
	}

	/////////////////////////////////////////////////////////////////////////
	// TaskGroupData - Represents a single render frame or algorithmic frame.
	/////////////////////////////////////////////////////////////////////////
	public struct TaskGroupData
	{
		public TaskGroupData( Id in_Id, String in_Name, double in_StartTime, double in_EndTime, double in_Duration, UInt32 in_Color, UInt32 in_Depth )
		: this()
		{
			Id			= in_Id;
			Name		= in_Name;			
			StartTime	= in_StartTime;	 
			EndTime		= in_EndTime;		 
			Duration	= in_Duration;	 
			Depth		= in_Depth;
			// A zero colour would be fully transparent under FromArgb, so it is replaced with a
			// fixed default.
			if( in_Color == 0 )
			{
				in_Color = 0xFFAA0000;
			}
			// The cast to int keeps the bits, so the top byte of in_Color becomes the alpha
			// channel.
			Color		= System.Drawing.Color.FromArgb( (int)in_Color );
		}

		public Id		Id			{ get; private set; }
		public String	Name		{ get; private set; }
		public UInt32	Depth		{ get; private set; }
		public double	StartTime	{ get; private set; }
		public double	EndTime		{ get; private set; }
		public double	Duration	{ get; private set; }
		public System.Drawing.Color  Color		{ get; private set; }
	}

	/////////////////////////////////////////////////////////////////////////
	// TimeRange - A start and end time.
	/////////////////////////////////////////////////////////////////////////
	public struct TimeRange
	{
		public double Start;
		public double End;
		public override string ToString()
		{
			return String.Format( "TimeRange( {0}, {1} )", Start, End );
		}
	}
	/////////////////////////////////////////////////////////////////////////
	// SubsampleRowCompareDuration - Compare method for filtered aggregate list.
	/////////////////////////////////////////////////////////////////////////
	public class SubsampleRowCompareDuration : IComparer<SubsampleRow>
	{
		/// <summary>
		/// Sorts by duration, longest first. A zero-length row A sorts after a B of nonzero length;
		/// two zero-length rows compare equal.
		/// </summary>
		public Int32 Compare( SubsampleRow in_RowA, SubsampleRow in_RowB )
		{
			double durA = in_RowA.EndTime - in_RowA.StartTime;
			double durB = in_RowB.EndTime - in_RowB.StartTime;
			if( durA == 0 && durB != 0 )
			{
				return 1;
			}
			// Example: durations 5 and 2 give CompareTo 1, which is negated to -1, so the 5 sorts
			// first. The zero check covers only A, so a nonzero A against a zero B is decided on
			// this line.
			return -1 * durA.CompareTo( durB );
		}
	}
}
