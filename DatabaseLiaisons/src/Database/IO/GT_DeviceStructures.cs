/*
 * Defines structures that mirror native GT playback and device messages for P/Invoke marshaling,
 * plus one managed-only request type. Variable-length data travels as a count field beside an
 * IntPtr. Marshaling copies only the pointer, so callers read the native memory themselves, for
 * example with Marshal.PtrToStructure or Marshal.Copy. Fixed-length text uses ByValTStr, which
 * stores the characters inline in the struct and truncates to the stated size.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using DBCommon;
using GT;

namespace Database.IO
{
    #region Receive Performance Data

    /// <summary>
    /// CharSet.Unicode makes Description 256 UTF-16 characters inline, so the native side sees 4
    /// bytes of Code followed by 512 bytes of text.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct PBError_cs
    {
        public uint Code;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Description;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct PBShader_cs
    {
        public uint ShaderType;
        public uint ShaderCodeSize;
        public IntPtr Code;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct PBShadersArray_cs
    {
        public uint ShadersNumber;
        public IntPtr Shaders;
    }

    #endregion

    #region Common Data Structures

    /// <summary>
    /// Has no members, so only the default value 0 exists for it; as a field it still marshals as a
    /// 4-byte int.
    /// </summary>
    public enum PlayerType
    {
    }

    public enum PlayerMgrStatus
    {
        PLAYER_MANAGER_STATUS_OK,
        PLAYER_MANAGER_STATUS_ERROR
    }

    public enum PB_PLAYBACK_TYPE
    {
        LOCAL_GLES_WRAP
    }

    public enum PB_STATE_TYPE
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct PBIDsList
    {
        public uint IDsNumber;
        public IntPtr IDsArray;
    };

    /// <summary>
    /// No CharSet is given, so DeviceName marshals with the default ANSI set as 256 single-byte
    /// characters. Pack = 1 removes any padding between the fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1 )]
    public struct AndroidDeviceName_cs
    {
        public uint         DeviceId;
        public PlayerType   Type;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string DeviceName;
    }

    /// <summary>
    /// Pack = 1 packs the fields with no padding. The three bool fields are marked I1 so each takes
    /// one byte instead of the default four-byte Win32 BOOL. Together with the Unicode strings,
    /// this fixes the exact byte layout the native side must match.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GT_METRIC_SUPPORT_EX_cs
    {
	    public  uint                   Id;
	    public  GT_METRIC_TYPE         Type;
	    public  GT_METRIC_PROCESSING_FLAGS         ProcessingFlags;
	    public  ulong                  ProcessingMaxValue;
	    public  GT_METRIC_DATATYPE     DataType;
	    public  GT_METRIC_SOURCE       Source;
	    [MarshalAs(UnmanagedType.I1)]
	    public  bool                   Public;
	    [MarshalAs(UnmanagedType.I1)]
	    public  bool                   SinglePass;
	    [MarshalAs(UnmanagedType.I1)]
	    public  bool                   AvailableDuringQueries;
	    public  ulong                  MaxValue;
	    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public  string                 Uri;
	    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public  string                 Name;
	    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public  string                 Description;
	    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public  string                 Units;
	    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public  string                 SampledUnits;
	    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public  string                 MetricGroup;
	    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public  string                 Category;
    };

    #endregion

    #region GT Payload Messages

    [StructLayout(LayoutKind.Sequential)]
    public struct PBErgBlocks_cs
    {
        public uint BlocksNumber;
        public IntPtr BeginErgsIds;
        public IntPtr EndErgsIds;
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct ErgBitmask_cs
    {
        public uint ErdId;
        public uint BitMask;
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct ErgsBitmasksArray_cs
    {
        public uint BitMasksNumber;
        public IntPtr BitMasks;
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct PBMetricValuesArray_cs
    {
        public uint ErgsNumber;
        public uint SubscribedMetricsNum;
        public IntPtr OutputValues;
    };

    /// <summary>
    /// Same layout as PBIDsList: a count followed by a pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct PBIDsList_cs
    {
        public uint IDsNumber;
        public IntPtr IDsArray;
    };
    #endregion

    #region RenderTarget / Highlighting

    /// <summary>
    /// Has no StructLayout attribute, but C# structs default to sequential layout, so this marshals
    /// as a single uint.
    /// </summary>
    public struct Highlighting_cs
    {
        public uint Color;
    };

    #endregion

    #region RenderTarget / RTCapture

    [StructLayout(LayoutKind.Sequential)]
    public struct RTCaptureInfo_cs
    {
        public uint ErgBitMask;
        public uint ErgId;
        public uint RTId;
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct RTCaptureRequest_cs
    {
        public UInt32 RequestsNumber;
        public IntPtr RTRequests;
        public UInt32 CompressedSize_X;
        public UInt32 CompressedSize_Y;
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct RTCaptureResult_cs
    {
        /// <summary>
        /// Embedded by value, so the three uints of RTCaptureInfo_cs come first, followed by
        /// ReturnedDataSize and the Data pointer.
        /// </summary>
        public RTCaptureInfo_cs RTRequest;
        public UInt32 ReturnedDataSize;
        public IntPtr Data;
    };

    /// <summary>
    /// Contains List fields, so this struct cannot be passed to native code directly and stays on
    /// the managed side.
    /// </summary>
    public struct RenderTargetRequest
    {
        public  List<ID> Erg_IDs;
        public  List<ID> RT_IDs;
        public  List<ID> RT_View_IDs;
        public  List<ID> DepthStencil_IDs;
        public  List< uint > PlaybackOverrides;
        public  List<bool> ErgRT_Flags;
        public  UInt32 ScaledSizeX;
        public  UInt32 ScaledSizeY;
        public  bool Grayscale; // Convert to grayscale
        public  RENDER_TARGET_TYPE renderTargetType;
        public long requestID;
        public long requestSubID;
    };

    #endregion
}
