using System;
using System.Collections.Generic;

using DBCommon;
using GT;
using static Database.Playback.Metrics;

namespace Database
{
/// <summary>
/// Contains enumeration for Rendering over rides
/// </summary>
public enum RENDERING_OVERRIDES
{
    TWO_BY_TWO_TEXTURES,
    ONE_BY_ONE_SCISSOR_RECT,
    TRIVIAL_PIXEL_SHADER,
    DONTDRAW,
    CLEAR_RT,
    /// <summary>
    /// COUNT is the number of overrides and must stay last.
    /// </summary>
    COUNT,
}   // end of RENDERING_OVERRIDES

public enum REGION_TYPE
{
    NORMAL,
    RENDER_TARGET,
    ALL,
}
public enum RENDER_TARGET_TYPE
{
    COLOR,
    OVERDRAW,
    DEPTH,
    STENCIL,
}
/// <summary>
/// Bit positions in a playback override word, not flag values; shift 1 by the member to get the
/// mask. Bits 29 to 31 hold a 3-bit color field.
/// </summary>
public enum PLAYBACK_OVERRIDE_BITPOS
{
    TRIVIAL_VS = 0,
    TRIVIAL_PS = 1,
    TRIVIAL_GS = 2,
    SCISSOR = 3,
    SIMPLESHADER = 4,
    TWOBYTWO_TEXTURE = 5,
    ACCUMULATE_OVERDRAW = 6,
    CLEAR_BEFORE_DRAW = 7,
    DISABLE_ERG = 8,
    TRIVIAL_HS = 9,
    TRIVIAL_DS = 10,
    TRIVIAL_CS = 11,
    DS_EXTRACTION = 12,
    WIREFRAME = 13,
    LOCAL_SHADER_ASSEMBLY = 14,
    COLOR_DATA = 29,
    COLOR_DATA_BITS = 3,
    /// <summary>
    /// 7 &lt;&lt; 29 gives 0xE0000000, which sets the sign bit, so unchecked is needed to fit it
    /// into an int enum.
    /// </summary>
    COLOR_DATA_MASK = unchecked((int)(7 << (int)(PLAYBACK_OVERRIDE_BITPOS.COLOR_DATA)))
}
public enum CUSTOM_RENDERING_MODES
{
    NORMAL,
    HIGHLIGHTED,
    WIREFRAME,
    DONTDRAW,
    NOZTEST,
    ACCUMULATEOVERDRAW,
    TRIVIALPIXELSHADER,
    TRIVIALGEOMETRYSHADER,
    TRIVIALVERTEXSHADER,
    ONEBYONESCISSOR,
    CLEARBUFFERBEFORERENDERING,
    DEPTHSTENCIL,
}
/// <summary>
/// Bit positions for option flags; COUNT (4) is the number of bits in use.
/// </summary>
public enum OptionsFlagBits
{

        SOFT_VP = 0,
        DISABLE_ERG = 1, 
        CLEAR_BEFORE_ERG = 2, 
        ACCUMULATE_OVERDRAW_ERG = 3,

        COUNT = 4,

} ;

	#region Enums

	 public enum GRAPHICS_API
	{
		DIRECTX,
		OPENGL,
	};

	 public enum GRAPHICS_DX_VERSION
	{
		DX9,
		DX10,
        DX11,
	};

	 public enum GRAPHICS_OGL_VERSION
	{
		OGL1_0,
		OGL1_1,
		OGL2_0,
		/// <summary>
		/// Set to 10 so that ES versions sit apart from the desktop versions.
		/// </summary>
		OGLES1_1=10,
	};


    public enum OverridePriority
    {
        OVERRIDE,
        CUSTOM_TEMPORARY,
        COUNT,
    };


    public enum ConstantBufferType
    {
        FLOAT,
        INTEGER,
        BOOLEAN,
        MIXED,
    };



	 public enum VERSION
	{
		ORIGINAL,
		MODIFIED,
		EXPERIMENTAL
	};

	#endregion

	#region Delegates
	public delegate void UpdateProgressCallback(uint completedTicks, uint totalTicks);
	 public delegate void MetricNotification(VERSION version);
     public delegate void MetricCallback(Database.Playback.MetricValueSet metricValueSet);

	 public delegate void IDsCallback(List<ID> ids);
	 public delegate void ResourcesCallback(List<Database.Elements.Resource> resources);
	 public delegate void DataBlocksCallback(List<Database.Elements.DataBlock> dataBlock);
	 public delegate void RegionsCallback(List<Database.Elements.Region> regions);
	 public delegate void MarkersCallback(List<Database.Elements.Marker> markers);
	 public delegate void LogEntriesCallback(List<Database.Elements.LogEntry> logs);
	 public delegate void ElementsCallback(List<Database.Elements.Element> elements);
	 public delegate void VoidCallback();
	 public delegate void ProfileCallback(Database.Playback.ShaderProfile profile);
	 public delegate void RenderTargetDependenciesCallback(HashSet<int>[] dependsOnDirect, HashSet<int>[] dependsOnAll);
	 /// <summary>
	 /// The four lists are parallel: entry i of each describes the same erg.
	 /// </summary>
	 public delegate void PixelHistoryCallback(	List< ID >		ergs,
													List< byte >	colors,
													List< uint >	counts,
													List< byte >	rejectMasks );
	#endregion

	#region Interfaces

	 public interface IMetricProvider
	{
		ElementResult GetErgIDList( IDsCallback callback );

		List<MetricInfo> MetricInfoUser{ get;}
		MetricsResult GetErgMetrics(	List< ID >            ergIds,
										List< ID >            metricIds,
										MetricCallback        callback,
										VERSION version,
                                        bool forcePlayback );
		GT_DEVICE_CONFIG GetDeviceInfo();



	};

	 public interface IRegionMetricProvider
	{
		List< Database.Elements.Region > GetRenderTargetRegions();
		void UnSubscribeToMyRegionMetricNotifications(	MetricNotification	newMetricsAvailable,
														VERSION				original );
		void SubscribeToRegionMetricNotifications(	List< ID >             mCurrentlySubscribedMetricIDs,
													MetricNotification	   newMetricsAvailable,
													VERSION				   original );


		MetricsResult GetRegionMetrics(	List< ID >				renderTargetRegionIds,
										List< ID >				mCurrentlySubscribedMetricIDs,
										MetricCallback			gotMetricResults,
										VERSION					version,
                                        bool forcePlayback);
	};

	 public interface IProgress
	{
		//! \brief Sets the range of the progress bar.
		//! The range is from lo to hi
		void SetRange(int lo, int hi);

		//! \brief Set the main text of the progress view.
		//! This is the top level text that pertains to the current action.
		void SetMainText( string text );

		//! \brief Set the status string of the progress view.
		//! This text is for displaying the actual status of the current action.
		void SetStatusText( string text );


		//! \brief
		//! Ask if the user has canceled the current action.
		bool Canceled();


		//! \brief
		//! Increment the progress by the specified value.
		void Increment( int value );

		//! \brief
		//! Shows the progress bar.
		//! This method must be called before the progress will be rendered.
		void Show();

		//! \brief
		//! Hide the progress bar.
		void Hide();
	};

	public interface IDirtyNotification
	{
		event VoidCallback DirtyLiaisonsNotifications;
		event VoidCallback UserMetricSetChangeNotification;
	}
	#endregion
}
