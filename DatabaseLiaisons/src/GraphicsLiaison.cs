using System;
using System.Collections.Generic;

using Database.Liaisons.OpenGL.Structures;

using DBCommon;

namespace Database.Liaisons
{
	public interface Officer
	{
		void CleanUp();

		// These functions are often duplicating equivalent work done in the
		// simulator for getting version specific liaisons.  It is done
		// here because some of the data we need is only available at the
		// API level.
		// This is the function for making a LogEntry duplicated at the API Level.
		LogEntry SudoMakeMeALogEntry(ID elementId);

		// Get (and version select) a state or resource block from the payload
		State SudoMakeMeAState(ID elementId);
		Resource SudoMakeMeAResource(ID elementId);

		// Get a Data object (blob data)
		Data SudoMakeMeAData(ID elementId);

        // Get a Data object (blob data) from the transient storage in version liaison
        Data SudoMakeMeATransientData(ID elementId);

		// Get a REAL GT.Texture from liaison
		TextureLoader SudoLoadMeATexture(	ID                     ergId,
											ID                     elementId,
								   			TextureLoaderCallback  loadCompleteCallback);

        // Get a shader from the liaison
        ShaderLoader SudoLoadMeAShader(ID elementId, int stage, ShaderLoaderCallback loadCompleteCallback);

        // Get the final render target state from the liaison
        FinalRenderTargetLoader SudoLoadMeTheFinalRenderTarget(FinalRenderTargetLoaderCallback loadCompleteCallback);

        // Get RT information from the liaison
        IntermediateRenderTargetLoader SudoLoadMeIntermediateRenderTargets(List<ID> RTIds, List<Database.Elements.Resource> RTResources, VERSION version, IntermediateRenderTargetLoaderCallback loadCompleteCallback);

        // Get a Constant buffer from the liaison
        ConstantBufferLoader SudoLoadMeAConstantBuffer(ID ergId, ID constantBufferId, ConstantBufferType type, ConstantBufferLoaderCallback loadCompleteCallback);

        // Get Geometry from the liaison
        GeometryLoader SudoLoadMeGeometry( GeometryLoadingInfo info, GeometryLoaderCallback loadCompleteCallback );

        // Get a GeometryLoader that produce a set of pipeline geometry
        PipelineGeometryLoader SudoLoadMePipelineGeometry(GeometryLoadingInfo info, PipelineGeometryLoaderCallback loadCompleteCallback);

        // Get state liaison for binds and such
        NotADrawLoader SudoLoadMeNotADraw(ID ergId, List<Database.Elements.LogEntry> logEntries, object userData, NotADrawLoaderCallback loadCompleteCallback);

        // Get Roust (Information for render targets, texcoords, etc);
        Roustabout SudoRoustMe(List<ID> ergIds);

        // Get the subtype of a capture file system info
        ushort GetCaptureFileSystemInfoSubtype();

        // Returns wether or not the subtype is a command region boudnary.
        bool IsCallSubtypeARegionBoundary(ushort subtype);

        // Gets a CALL_TYPE enum from a subtype.
        DBCommon.CALL_TYPE ConvertSubtypeToCallType(ushort subtype);

        // Returns the ordered list of pipeline stages for shaders
        string[] GetShaderPipelineStages();

        // Returns the ordered list of shader payloads for each shader payload block
        string[] GetShaderPipelineStageFileExtensionFilters();

        // Returns the ordered list of shader stage enums
        List<ShaderStage> GetShaderStageList();

        // Returns the String for a given shader stage
        string GetShaderStageString(ShaderStage shaderStage);

        // Returns the Int for a given shader stage
        int GetShaderStage(ShaderStage shaderStage);

        // Returns the string for shader constants
        string GetShaderConstantsName();

        // Returns whether or not the payload is valid.
        bool IsValidPayloadVersion(uint version);
	}

	public delegate void UserMetricSetChangedCallback();

    public delegate void RenderTargetReadyCallback(IntermediateRenderTargetLoader loaderObject, ID rtID, ID rtViewId, ID ergID, SurfaceBitmap bmp, string dimensions, bool bIsScaled);

	#region State Components
	// Base item for state information.
	public interface StateComponent
	{
		string GetComponentName();
	}
	#endregion

	#region Liaison Helper Templates
	public struct LightData
	{
		public struct Light
		{
			public int index;
			public bool enabled;
			public object lightInfo;
		}

		public Light[] lights;
	}

	public struct PaletteData
	{
		public struct Palette
		{
			public int index;
			public uint[] colors;
		}

		public Palette[] palettes;
	}

	public struct Matrix
	{
		public float[][] data;
		public int index;
	}

	public struct ClipPlaneData
	{
		public struct ClipPlane
		{
			public int index;
			public float[] plane;
		}

		public ClipPlane[] planes;
	}

	public struct MatrixSet
	{
		public Matrix[] matrices;
	}

	public struct Viewport
	{
		public uint Width;
		public uint Height;
	}

    /// <summary>
    /// The numbering here differs from ProfileStage, where geometry is bit 1 and hull bit 3, so the
    /// two are not interchangeable.
    /// </summary>
    public enum ShaderStage
    {
        VS = 0,
        HS,
        DS,
        GS,
        PS,
        CS,
    }
	#endregion

	#region Liaison Helper Structures
	public struct SurfaceInformation
	{
		public ID SourceSurfaceID;
		public ID DestinationSurfaceID;
		public ID ResultSurfaceID;

		public ID SourceSurfaceErgID;
		public ID DestinationSurfaceErgID;
		public ID ResultSurfaceErgID;

		public int SourceWidth;
		public int SourceHeight;

		public int DestinationWidth;
		public int DestinationHeight;
	}

	public struct ConstantBufferData
	{
		public byte[] data;
	}

	public struct ConstantBufferBindings
	{
		public uint slot;
		public byte[] constantBuffer;
	}

    // This is where we lean on the underlying Database Proxy as opposed to the more transient
    // API liaisons.
    public struct ConstantRegisterChunkData
    {
        public int startRegister;
        public List<Object> registerData;
    }

	public struct ConstantRegisterData
	{
		public ID[] chunkIDs;
	}

	public struct ShaderResource
	{
		public Object shaderInfo;
	}

	public struct ShaderDefine
	{
		public string DefineName;
		public string DefineValue;
	}

	public struct EffectData
	{
		public uint                  SourceCodeSize;
		public string                SourceCode;
		public uint                  NumDefines;
		public List<ID>              DefineIds;
	};

	public struct CaptureFileSystemInfo
	{
		public string CaptureDate;
		public string SystemInfo;
	};
	#endregion

	#region Loader Delegates
	public delegate void FinalRenderTargetLoaderCallback(FinalRenderTargetLoader loaderObject);

    public delegate void PipelineGeometryLoaderCallback(PipelineGeometryLoader loaderObject);
	
	public delegate void IntermediateRenderTargetLoaderCallback(IntermediateRenderTargetLoader loaderObject);

	public delegate void ShaderLoaderCallback(ShaderLoader loaderObject, int stage);

    public delegate void NotADrawLoaderCallback(NotADrawLoader loaderObject);

    /// <summary>
    /// patchedUpBuffer is the buffer after patches have been applied; param comes back unchanged
    /// from the caller.
    /// </summary>
    public delegate void MedicCallback(Medic medicObject, byte[] patchedUpBuffer, object param);

    public interface IPatch
    {
        void SetData(Database.Elements.DataBlock datablock);
        /// <summary>
        /// targetOffsetFromOriginal is where target starts within the original data, so the patch
        /// can be placed relative to it.
        /// </summary>
        void Apply(byte[] target, uint targetOffsetFromOriginal);
    }

	#endregion


}
