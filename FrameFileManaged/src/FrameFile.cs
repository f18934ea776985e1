using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using DBCommon;
using System.Drawing;

namespace FrameFileManaged
{
    public class FrameFile : IDisposable
    {
        private bool m_disposed = false;
        public IntPtr m_fileHandle;

        // Frame File Interface
        [DllImport("FrameElements.dll", EntryPoint = "OpenFrameFile", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr OpenFrameFile(
            [MarshalAs(UnmanagedType.LPWStr)]string  fileName);

        [DllImport("FrameElements.dll", EntryPoint = "CloseFrameFile", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CloseFrameFile(IntPtr frameFileHandle);

        [DllImport("FrameElements.dll", EntryPoint = "GLFF_GetNumPublicAPILogIds", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint GetNumAPILogIds(
            IntPtr frameFileHandle);

        [DllImport("FrameElements.dll", EntryPoint = "GLFF_GetPublicAPILogIds", CallingConvention = CallingConvention.Cdecl)]
        private static extern void GetAPILogIds(
            IntPtr frameFileHandle,
            [Out, MarshalAs(UnmanagedType.LPArray)]ID[] apiLogIds);

        [DllImport("FrameElements.dll", EntryPoint = "GLFF_GetNumDataResourceIds", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint GetNumDataResourceIds(
            IntPtr frameFileHandle);

        [DllImport("FrameElements.dll", EntryPoint = "GLFF_GetDataResourceIds", CallingConvention = CallingConvention.Cdecl)]
        private static extern void GetDataResourceIds(
            IntPtr frameFileHandle,
            [Out, MarshalAs(UnmanagedType.LPArray)]ID[] resourceIds);

        [DllImport("FrameElements.dll", EntryPoint = "GLFF_GetNumErgIds", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint GetNumErgIds(
            IntPtr frameFileHandle);

        [DllImport("FrameElements.dll", EntryPoint = "GLFF_GetErgIds", CallingConvention = CallingConvention.Cdecl)]
        private static extern void GetErgIds(
            IntPtr frameFileHandle,
            [Out, MarshalAs(UnmanagedType.LPArray)]ID[] ergIds);

        [DllImport("FrameElements.dll", EntryPoint = "GLFF_GetAPICallType", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint GetAPICallType(
            IntPtr frameFileHandle,
            uint apiCallId);

        [DllImport("FrameElements.dll", EntryPoint = "GLFF_GetAPICallSubtype", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GetAPICallSubtype(
            IntPtr frameFileHandle,
            uint apiCallId);

        [DllImport("FrameElements.dll", EntryPoint = "GLFF_GetAPILogCall", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GetAPILogCall(
        IntPtr frameFileHandle,
             uint ergId,
              StringBuilder out_pCall,
              uint in_nameLength,
              uint bParams);

        [DllImport("FrameElements.dll", EntryPoint = "GLFF_GetPrimitiveCount", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint GetPrimitiveCount(
            IntPtr frameFileHandle,
            uint apiCallId);

        [DllImport("FrameElements.dll", EntryPoint = "GLFF_GetPrimitiveType", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint GetPrimitiveType(
        IntPtr frameFileHandle,
            uint apiCallId,
              StringBuilder out_pCall,
              uint in_nameLength);

        [DllImport("FrameElements.dll", EntryPoint = "GLFF_GenerateId", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint GenerateId(
            IntPtr frameFileHandle);

        [DllImport("FrameElements.dll", EntryPoint = "GLFF_GetDataResourceType", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint GetDataResourceType(
            IntPtr frameFileHandle,
            uint apiCallId);

        [DllImport("FrameElements.dll", EntryPoint = "GLFF_GetSystemInfo", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint GetSystemInfoStatic(
            IntPtr frameFileHandle,
                StringBuilder out_pInfo,
                uint in_infoLen);

        [DllImport("FrameElements.dll", EntryPoint = "GLFF_GetPreviewImageSize", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint GetPreviewImageSize(
            IntPtr frameFileHandle);

        [DllImport("FrameElements.dll", EntryPoint = "GLFF_GetPreviewImage", CallingConvention = CallingConvention.Cdecl)]
        private static extern void GetPreviewImage(
            IntPtr frameFileHandle,
            [Out, MarshalAs(UnmanagedType.LPArray)]byte[] out_image);

        /// <summary>
        /// Open a frame file for read access.
        /// </summary>
        /// <param name="fileName">The name of the frame file to open.</param>
        public FrameFile(string fileName)
        {
            // A zero handle means the open failed. Callers should test IsValid, because the other
            // methods pass the handle to the native library without checking it.
            m_fileHandle = OpenFrameFile(fileName);
        }

        /// <summary>
        /// Tests whether this frame file handle is valid.
        /// </summary>
        /// <returns>True if this frame file handle is valid. Otherwise, this method returns false.</returns>
        public bool IsValid()
        {
            return m_fileHandle != IntPtr.Zero;
        }

        /// <summary>
        /// Get the resource type of a data resource. 
        /// </summary>
        /// <param name="resourceId">The ID of the resource</param>
        /// <returns>The type of the data resource</returns>
        public uint GetDataResourceType(ID resourceId)
        {
            return GetDataResourceType(m_fileHandle, (uint)resourceId);
        }

        /// <summary>
        /// Get an array of all API call IDs within the loaded frame file.
        /// </summary>
        /// <returns>A list of all API call IDs within the loaded frame file.</returns>
        public List<ID> GetAPICallIds()
        {
            // Log entries
            uint numApiLogIds = GetNumAPILogIds(m_fileHandle);

            // The array is sized from the count reported by the native side, which then fills it
            // in place. A count of zero gives an empty list.
            ID[] apiCallIds = new ID[numApiLogIds];
            GetAPILogIds(m_fileHandle, apiCallIds);

            return apiCallIds.ToList();
        }

        /// <summary>
        /// Get an array of all data resource IDs within the loaded frame file.
        /// </summary>
        /// <returns>A list of all data resource IDs within the loaded frame file.</returns>
        public List<ID> GetDataResourceIds()
        {
            uint numResourceIds = GetNumDataResourceIds(m_fileHandle);
            // This is sized from the native count and filled in place, as in GetAPICallIds.
            ID[] resourceIds = new ID[numResourceIds];
            GetDataResourceIds(m_fileHandle, resourceIds);

            return resourceIds.ToList();
        }

        /// <summary>
        /// Get an array of all ID numbers of ERG entries within the loaded frame file.
        /// </summary>
        /// <returns>A list of all ERG entries within the loaded frame file.</returns>
        public List<ID> GetErgIds()
        {
            uint numErgIds = GetNumErgIds(m_fileHandle);
            // This is sized from the native count and filled in place, as in GetAPICallIds.
            ID[] ergIds = new ID[numErgIds];
            GetErgIds(m_fileHandle, ergIds);

            return ergIds.ToList();
        }

        /// <summary>
        /// Generate an unique ID for this frame file.
        /// </summary>
        /// <returns>An unique ID</returns>
        public ID GenerateId()
        {
            return new ID {value = GenerateId(m_fileHandle) };
        }

        /// <summary>
        /// Gets the API call name for a particular API call in the frame file.
        /// </summary>
        public string GetAPICallName(ID apiCallId, bool bParams)
        {
            // The capacity is passed as the buffer length, so the native side writes no more than
            // 256 characters.
            StringBuilder sb = new StringBuilder(256);
            // The native entry point takes the flag as a uint, where 1 means the parameters are
            // included in the returned text.
            uint boolParam = (uint)(bParams ? 1 : 0);
            GetAPILogCall(m_fileHandle, (uint)apiCallId, sb, (uint)sb.Capacity, boolParam);
            return sb.ToString();
        }

        /// <summary>
        /// Dump system info of the system that recorded the frame file.
        /// </summary>
        /// <returns>The system info string</returns>
        public string GetSystemInfo()
        {
            // System info can be long, so a 4096-character buffer is used and its capacity is
            // passed as the limit.
            StringBuilder sb = new StringBuilder(4096);
            GetSystemInfoStatic(m_fileHandle, sb, (uint)sb.Capacity);
            return sb.ToString();
        }

        public uint GetPrimitiveCount(ID apiCallId)
        {
            return GetPrimitiveCount(m_fileHandle, (uint)apiCallId);
        }

        public string GetPrimitiveType(ID apiCallId)
        {
            // The buffer capacity is passed as the limit the native side may write.
            StringBuilder sb = new StringBuilder(128);
            GetPrimitiveType(m_fileHandle, (uint)apiCallId, sb, (uint)sb.Capacity);
            return sb.ToString();
        }

        public bool IsAPICallAnErg(ID apiCallId)
        {
            uint apiCallType = GetAPICallType(m_fileHandle, (uint)apiCallId);
            // A call type of 1 from the native library marks the call as an erg.
            return apiCallType == 1u;
        }
        
        public uint GetAPICallSubtype(ID apiCallId)
        {
            return GetAPICallSubtype(m_fileHandle, (uint)apiCallId);
        }


        #region NYI

        public Image GetPreviewImage()
        {
            uint size = GetPreviewImageSize(m_fileHandle);

            // The preview is expected to start with a 24-byte header, so anything shorter yields
            // no image rather than reading past the array.
            if (size < 24)
            {
                return null;
            }
            byte[] image = new byte[size];

            GetPreviewImage(m_fileHandle, image);

            // Width and height are little-endian 16-bit values at bytes 12-13 and 14-15. For
            // example, bytes 0x40 and 0x01 give 1 * 256 + 64 = 320.
            int width = image[13] * 256 + image[12];
            int height = image[15] * 256 + image[14];

            // The pixel data is 4 bytes per pixel after the header. The product is computed in
            // long so that width and height up to 65535 cannot overflow int. For example, 320x240
            // needs 24 + 307200 bytes.
            if (24L + 4L * width * height > size)
            {
                return null;
            }

            // Colors are stored increasingly as BGR, and rows are inverted also
            byte swap;
            int pixelIndex;
            for (int i = 6; i < width*height + 6; ++i)
            {
                pixelIndex = 4 * i;
                swap = image[pixelIndex +0];
                image[pixelIndex+0] = image[pixelIndex+2];
                image[pixelIndex+2] = swap;
            }

            Bitmap bitmap;
            // The array is pinned so that the address handed to the Bitmap view stays fixed while
            // GDI+ reads from it.
            GCHandle pinfo = GCHandle.Alloc(image, GCHandleType.Pinned);
            try
            {
                IntPtr arrayAddress = pinfo.AddrOfPinnedObject();
                // This view does not own the memory; it reads the pinned array directly, using a
                // stride of width * 4 and skipping the 24-byte header.
                using (Bitmap view = new Bitmap(width, height, width * 4, System.Drawing.Imaging.PixelFormat.Format32bppRgb, 
                    arrayAddress + 24))
                {
                    // Rotating by 180 degrees and then flipping on X amounts to a vertical flip, which
                    // puts the inverted rows back top-down.
                    view.RotateFlip(RotateFlipType.Rotate180FlipX);
                    // This copies the pixels into a bitmap that owns its own memory, so the array
                    // can be unpinned and the view disposed afterwards.
                    bitmap = new Bitmap(view);
                }
            }
            finally
            {
                // The handle is freed in finally so the array is unpinned even if Bitmap
                // construction throws.
                pinfo.Free();
            }
            
            return bitmap;
        }

        /// <summary>
        /// A helper function that generates an initial size for array
        /// allocation space.
        /// </summary>
        /// <param name="numIds">Staring initial size for array</param>
        static private int GetInitSize(uint numIds)
        {
            // A count above Int32.MaxValue wraps to a negative value when cast, and is clamped to
            // Int32.MaxValue.
            int initSize = (int) numIds;
            initSize = initSize >= 0 ? initSize : Int32.MaxValue;
            return initSize;
        }

        #endregion

        #region Dispose Pattern

        /// <summary>
        /// The finalizer releases only the native handle, because no managed objects need cleanup
        /// here.
        /// </summary>
        ~FrameFile() {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Once the handle is closed, the finalizer has nothing left to do, so it is skipped.
            GC.SuppressFinalize(this);
        }

        private void Dispose (bool disposing)
        {
            // This guard makes repeated Dispose calls harmless, so CloseFrameFile runs at most
            // once.
            if (!this.m_disposed)
            {
                // A handle that failed to open is zero and is never passed to CloseFrameFile.
                if (!m_fileHandle.Equals(IntPtr.Zero))
                {
                    CloseFrameFile(m_fileHandle);
                    // Zeroing the handle makes IsValid report false after disposal.
                    m_fileHandle = IntPtr.Zero;
                }
                m_disposed = true;
            }
        }
        #endregion
    }

    public static class FrameFileInfo
    {
        [DllImport("FrameElements.dll", EntryPoint = "GetFrameFileVersion", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint GetFrameFileVersion();

        [DllImport("FrameElements.dll", EntryPoint = "GetFrameFileType", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint GetFrameFileType([MarshalAs(UnmanagedType.LPWStr)]string fileName);

        /// <summary>
        /// The magic and version values are returned through out parameters alongside the type.
        /// </summary>
        [DllImport("FrameElements.dll", EntryPoint = "GetFrameFileTypeWithInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint GetFrameFileTypeWithInfo(
            [MarshalAs(UnmanagedType.LPWStr)] string fileName, 
            out uint magic, 
            out uint version);
    }
}
