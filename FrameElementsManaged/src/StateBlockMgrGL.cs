/*
 * Wraps a native state block manager that is opened from a source file, optionally with a frame
 * file handle, and then queried for state blocks, resources, textures, framebuffers and shaders.
 * The constructor stores the native handle in the single field, and every later member passes that
 * handle as the first argument of its native call, so a constructor must run before any query.
 * List getters work in a count-then-fill order: they ask the native side for a count, allocate an
 * array of that length and let the native side fill it. Data getters size their buffers from the
 * resource's byte size in the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DBCommon;
using FrameFileManaged;
using System.Runtime.InteropServices;

namespace FrameElementsManaged
{
    /// <summary>
    /// Holds no state except the native manager handle; per-erg state blocks are handed out as
    /// separate StateBlockGL objects, which use the manager handle only while they are being
    /// constructed.
    /// </summary>
    public class StateBlockMgrGL
    {
        // Private members
        private IntPtr m_stateBlockMgr;

        #region DLL Functions
        /// <summary>
        /// The file name is marshalled as a null-terminated UTF-16 string; the second argument
        /// carries a frame file handle, or IntPtr.Zero when none is given.
        /// </summary>
        [DllImport("FrameElements.dll", EntryPoint = "OpenStateBlockManager", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr OpenStateBlockManager(
                 [In, MarshalAs(UnmanagedType.LPWStr)]
                 String fileName,
                 IntPtr frameFileHandle
                 );

        [DllImport("FrameElements.dll", EntryPoint = "GLSBM_GetNumStateBlocks", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSBM_GetNumStateBlocks(IntPtr stateBlockHandle);

        [DllImport("FrameElements.dll", EntryPoint = "GLSBM_GetNumResources", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSBM_GetNumResources(IntPtr stateBlockHandle);

        /// <summary>
        /// Returns a 16-bit type code for an ID whose kind the caller does not yet know;
        /// GetResourceType passes it through unchanged.
        /// </summary>
        [DllImport("FrameElements.dll", EntryPoint = "GLSBM_GetResourceType", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt16 GLSBM_GetResourceType(
            IntPtr stateBlockHandle, //must be from OpenStateBlock
            DBCommon.ID unknownResourceId
            );

        /// <summary>
        /// The caller must pass an array with at least NumResources elements, because the native
        /// side writes the IDs straight into it through LPArray marshalling.
        /// </summary>
        [DllImport("FrameElements.dll", EntryPoint = "GLSBM_GetResourceIds", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSBM_GetResourceIds(IntPtr stateBlockManagerHandle,
            [Out, MarshalAs(UnmanagedType.LPArray)] DBCommon.ID [] resourceIds);


        [DllImport("FrameElements.dll", EntryPoint = "GLSBM_GetTextureResourceDataByIndex", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSBM_GetTextureResourceDataByIndex(IntPtr stateBlockManagerHandle,
            DBCommon.ID texResourceId,
            UInt32 index,
            out TexResource texData);


        [DllImport("FrameElements.dll", EntryPoint = "GLSBM_GetTextureLevelsCount", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSBM_GetTextureLevelsCount(IntPtr stateBlockManagerHandle,
            DBCommon.ID texResourceId,
            out UInt32 count);


        /// <summary>
        /// The three overloads bind the same native entry point and differ only in the element type
        /// of the output array, so one native routine writes into a byte, float or double buffer.
        /// </summary>
        [DllImport("FrameElements.dll", EntryPoint = "GLSBM_GetTextureImageData", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSBM_GetTextureImageData(IntPtr stateBlockManagerHandle,
            DBCommon.ID texImageId,
            [Out, MarshalAs(UnmanagedType.LPArray)]
        byte[] texData);

        [DllImport("FrameElements.dll", EntryPoint = "GLSBM_GetTextureImageData", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSBM_GetTextureImageData(IntPtr stateBlockManagerHandle,
            DBCommon.ID texImageId,
            [Out, MarshalAs(UnmanagedType.LPArray)]
        float[] texData);

        [DllImport("FrameElements.dll", EntryPoint = "GLSBM_GetTextureImageData", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSBM_GetTextureImageData(IntPtr stateBlockManagerHandle,
            DBCommon.ID texImageId,
            [Out, MarshalAs(UnmanagedType.LPArray)]
        double[] texData);

        /// <summary>
        /// Takes the resource ID as a plain UInt32 and returns the resource's size in bytes, which
        /// the image and shader-source wrappers use to size their buffers.
        /// </summary>
        [DllImport("FrameElements.dll", EntryPoint = "GLSBM_GetResourceDataSize", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSBM_GetResourceDataSize(IntPtr stateBlockManagerHandle,
            UInt32 resourceId);

        [DllImport("FrameElements.dll", EntryPoint = "GLSBM_GetNumTextureResourceIds", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSBM_GetNumTextureResourceIds(IntPtr stateBlockManagerHandle);

        [DllImport("FrameElements.dll", EntryPoint = "GLSBM_GetTextureResourceIds", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSBM_GetTextureResourceIds(IntPtr stateBlockManagerHandle,
            [Out, MarshalAs(UnmanagedType.LPArray)] DBCommon.ID[] textureResourceIds);


        [DllImport("FrameElements.dll", EntryPoint = "GLSBM_GetShaderResourceData", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSBM_GetShaderResourceData(IntPtr stateBlockManagerHandle,
            UInt32 shaderStateResourceId, out ShaderState shaderState);

        /// <summary>
        /// With no CharSet given, the StringBuilder is marshalled as a narrow character buffer;
        /// in_expectedLength carries the size reported by GLSBM_GetResourceDataSize.
        /// </summary>
        [DllImport("FrameElements.dll", EntryPoint = "GLSBM_GetShaderSourceData", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSBM_GetShaderSourceData(IntPtr stateBlockManagerHandle,
            UInt32 shaderSourceResourceId,
            UInt32 in_expectedLength,
            StringBuilder out_pShaderSource);

        [DllImport("FrameElements.dll", EntryPoint = "GLSBM_GetLastIdUsedDuringParse", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSBM_GetLastIdUsedDuringParse(IntPtr stateBlockManagerHandle);

        [DllImport("FrameElements.dll", EntryPoint = "GLSBM_GetFinalFramebufferId", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSBM_GetFinalFramebufferId(IntPtr stateBlockManagerHandle);

        [DllImport("FrameElements.dll", EntryPoint = "GLSBM_GetNumFramebufferResourceIds", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSBM_GetNumFramebufferResourceIds(IntPtr stateBlockManagerHandle);

        [DllImport("FrameElements.dll", EntryPoint = "GLSBM_GetFramebufferResourceIds", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSBM_GetFramebufferResourceIds(IntPtr stateBlockManagerHandle,
            [Out, MarshalAs(UnmanagedType.LPArray)] DBCommon.ID[] framebufferResourceIds);

        /// <summary>
        /// Bound under a different C# name than its export, so managed code calls
        /// GLSBM_GetFramebufferResourceData while the DLL export is GLSBM_GetFramebufferResource.
        /// </summary>
        [DllImport("FrameElements.dll", EntryPoint = "GLSBM_GetFramebufferResource", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSBM_GetFramebufferResourceData(IntPtr stateBlockManagerHandle,
            UInt32 framebufferResourceId, out FramebufferResource shaderState);

        [DllImport("FrameElements.dll", EntryPoint = "GLSBM_HasGLESVersion", CallingConvention = CallingConvention.Cdecl)]
        private static extern Boolean GLSBM_HasGLESVersion(
            IntPtr stateBlockManagerHandle,
            Int32 version
            );
        #endregion

        /// <summary>
        /// Opens the manager without a frame file by passing IntPtr.Zero as the frame file handle.
        /// </summary>
        public StateBlockMgrGL(string srcFile) 
        {
            m_stateBlockMgr = OpenStateBlockManager(srcFile, IntPtr.Zero);
        }

        /// <summary>
        /// Passes the frame file's native handle so the manager is opened together with that frame
        /// file; frameFile must not be null, or reading its field throws NullReferenceException.
        /// </summary>
        public StateBlockMgrGL(string srcFile, FrameFile frameFile) 
        {
            m_stateBlockMgr = OpenStateBlockManager(srcFile, frameFile.m_fileHandle);
        }

        public Boolean HasGLESVersion(Int32 version)
        {
            return GLSBM_HasGLESVersion(m_stateBlockMgr, version);
        }

        /// <summary>
        /// Constructing StateBlockGL performs the native lookup for the erg; when that lookup
        /// yields a zero handle, IsStateBlockValid is false and the caller gets null instead of a
        /// wrapper.
        /// </summary>
        public StateBlockGL GetStateblockForErg(DBCommon.ID ergId)
        {
            StateBlockGL retVal = new StateBlockGL(m_stateBlockMgr, ergId);
            if (retVal.IsStateBlockValid()) 
            {
                return retVal;
            }
            return null;
        }

        /// <summary>
        /// Each read of these count properties calls into the native library again; nothing is
        /// cached here.
        /// </summary>
        public UInt32 NumStateBlocks 
        {
            get { return GLSBM_GetNumStateBlocks(m_stateBlockMgr); }
        }

        public UInt32 NumResources 
        {
            get { return GLSBM_GetNumResources(m_stateBlockMgr); }
        }

        public List<DBCommon.ID> GetResourceIds()
        {
            // Reads the count first so the array is exactly that long: NumResources of 3 gives a
            // three-element array for the native call to fill, and a count of 0 yields an empty
            // list.
            UInt32 count = NumResources;
            DBCommon.ID [] idList = new DBCommon.ID[count];
            GLSBM_GetResourceIds(m_stateBlockMgr, idList);
            // ToList copies the filled array into a new List, so callers can change the list
            // without affecting anything held natively.
            return idList.ToList();
        }

        public UInt16 GetResourceType(DBCommon.ID unknownResourceId)
        {
            return GLSBM_GetResourceType(m_stateBlockMgr, unknownResourceId);
        }

        public UInt32 NumTextureResourceIds
        {
            get { return GLSBM_GetNumTextureResourceIds(m_stateBlockMgr); }
        }

        public List<DBCommon.ID> GetTextureResourceIds()
        {
            UInt32 count = NumTextureResourceIds;
            DBCommon.ID[] idList = new DBCommon.ID[count];
            GLSBM_GetTextureResourceIds(m_stateBlockMgr, idList);
            return idList.ToList();
        }

        public UInt32 GetTextureLevelsCount(DBCommon.ID textureResourceId)
        {
            UInt32 count;
            // The count comes back through the out parameter; the native return value is not
            // passed on.
            GLSBM_GetTextureLevelsCount(m_stateBlockMgr, textureResourceId, out count);
            return count;
        }

        public void GetTextureResourceData(DBCommon.ID textureResourceId, UInt32 index, out TexResource texData)
        {
            // texData is whatever the native call writes; its UInt32 result is not returned to the
            // caller.
            GLSBM_GetTextureResourceDataByIndex(m_stateBlockMgr, textureResourceId, index, out texData);
        }

        public UInt32 GetTextureImageData(DBCommon.ID textureImageId, out byte []texImage)
        {
            // Sizes the buffer from the resource's byte length before the fill; only this byte
            // overload hands the native call's result back to the caller.
            UInt32 lengthInBytes = GLSBM_GetResourceDataSize(m_stateBlockMgr, (UInt32) textureImageId);
            texImage = new byte[lengthInBytes];
            return GLSBM_GetTextureImageData(m_stateBlockMgr, textureImageId, texImage);
        }

        public void GetTextureImageData(DBCommon.ID textureImageId, out float[] texImage)
        {
            UInt32 lengthInBytes = GLSBM_GetResourceDataSize(m_stateBlockMgr, (UInt32)textureImageId);
            // Divides the byte length by the element size: 64 bytes gives 16 floats, and 66 bytes
            // also gives 16 because integer division rounds down.
            texImage = new float[lengthInBytes / sizeof(float)];
            GLSBM_GetTextureImageData(m_stateBlockMgr, textureImageId, texImage);
        }

        public void GetTextureImageData(DBCommon.ID textureImageId, out double[] texImage)
        {
            UInt32 lengthInBytes = GLSBM_GetResourceDataSize(m_stateBlockMgr, (UInt32)textureImageId);
            // Same division by eight: 64 bytes gives 8 doubles, and 68 bytes also gives 8.
            texImage = new double[lengthInBytes / sizeof(double)];
            GLSBM_GetTextureImageData(m_stateBlockMgr, textureImageId, texImage);
        }

        public DBCommon.ID GetLastIdUsedDuringParse()
        {
            // The native UInt32 is turned into a DBCommon.ID with an explicit cast, as in
            // GetFinalFramebufferId.
            return (DBCommon.ID) GLSBM_GetLastIdUsedDuringParse(m_stateBlockMgr);
        }

        public DBCommon.ID GetFinalFramebufferId() 
        {
            return (DBCommon.ID) GLSBM_GetFinalFramebufferId(m_stateBlockMgr);
        }

        public UInt32 NumFramebufferResourceIds
        {
            get { return GLSBM_GetNumFramebufferResourceIds(m_stateBlockMgr); }
        }

        public List<DBCommon.ID> GetFramebufferResourceIds()
        {
            // Same count-then-fill order as GetResourceIds, using the framebuffer resource count.
            UInt32 count = NumFramebufferResourceIds;
            DBCommon.ID[] framebufferIds = new DBCommon.ID[count];
            GLSBM_GetFramebufferResourceIds(m_stateBlockMgr, framebufferIds);
            return framebufferIds.ToList();
        }

        public void GetFramebufferResource(DBCommon.ID framebufferResourceId, out FramebufferResource framebufferData)
        {
            // The ID is cast to UInt32 because this native binding takes a plain integer rather
            // than a DBCommon.ID.
            GLSBM_GetFramebufferResourceData(m_stateBlockMgr, (UInt32) framebufferResourceId, out framebufferData);
        }

        public void GetShaderResourceData(DBCommon.ID shaderResourceId, out ShaderState shaderStateData)
        {
            GLSBM_GetShaderResourceData(m_stateBlockMgr, (UInt32)shaderResourceId, out shaderStateData);
        }

        public void GetShaderSource(DBCommon.ID shaderResourceId, out String shaderSource)
        {
            UInt32 bytesNeeded = GLSBM_GetResourceDataSize(m_stateBlockMgr, (UInt32)shaderResourceId);
            // Capacity is bytesNeeded plus one, leaving room for a terminating null after the
            // source text; a 120-byte source gives capacity 121.
            StringBuilder strBuilder = new StringBuilder((Int32) bytesNeeded + 1);

            GLSBM_GetShaderSourceData(m_stateBlockMgr, (UInt32) shaderResourceId, bytesNeeded, strBuilder);

            // After the call, the marshaller copies the buffer back up to its first null
            // character, so the string holds only the source text.
            shaderSource = strBuilder.ToString();
        }
    }
}
