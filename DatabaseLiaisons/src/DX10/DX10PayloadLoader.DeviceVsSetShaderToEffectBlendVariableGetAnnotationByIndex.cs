/*
 * Converts DX10 call and resource records to and from flat little-endian byte arrays, with one
 * Load and one Encode method per record type. Each Load method wraps the input in a MemoryStream
 * and BinaryReader, creates an empty record and fills its fields in a fixed order using shared
 * Load, LoadArray and descriptor helpers from the rest of the partial class. Each Encode method
 * writes the same fields in the same order into a buffer sized by the record's EncodeSize, so a
 * record read by Load and passed to Encode yields the same layout. Ids and handles are stored as
 * 64-bit values but held as 32-bit fields in memory. Any change to field order or width has to be
 * made in both methods of a pair.
 */
using System;
using System.Linq;
using Database;


namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {


        /// <summary>
        /// Used here only as a byte offset of 24: the depth-stencil view loader opens a second
        /// reader at this position in the raw bytes.
        /// </summary>
        public const int D3DSP_SRCMOD_SHIFT = 24;



        /// <summary>
        /// Reads three 64-bit values in order (parent id, object id, vertex shader handle) and
        /// narrows each to 32 bits; the matching encoder writes them back as three 8-byte values,
        /// 24 bytes in all.
        /// </summary>
        public static ID3D10DEVICE_VSSETSHADER LoadID3D10DEVICE_VSSETSHADER(byte[] in_Data)
        {
            // The stream covers the whole array, so reading starts at byte 0 and a too-short array
            // makes the reader throw end-of-stream instead of returning a partial record.
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader lReader = new System.IO.BinaryReader(lMemory);
            ID3D10DEVICE_VSSETSHADER lObject = new ID3D10DEVICE_VSSETSHADER();
            // Parent
            ulong lParentId = 0;
            Load(ref lParentId, lReader);
            // The unchecked cast keeps only the low 32 bits, so a stored 0x1_0000_0005 becomes 5;
            // re-encoding writes 5 with zero upper bits, so such ids do not round-trip.
            lObject.ParentId = (uint)lParentId;
            // Object
            ulong lObjectId = 0;
            Load(ref lObjectId, lReader);
            lObject.ObjectId = (uint)lObjectId;
            // pVertexShader
            ulong lVertexShader = 0;
            Load(ref lVertexShader, lReader);
            lObject.pVertexShader = (uint)lVertexShader;
            return lObject;
        }
        /// <summary>
        /// Writes the fields in the order its loader reads them; each 32-bit id is widened to
        /// UInt64 so the output keeps the 8-byte slots the loader expects.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_VSSETSHADER(ID3D10DEVICE_VSSETSHADER in_pObject)
        {
            // A MemoryStream over a fixed array cannot grow, so if the writes need more than
            // EncodeSize bytes the writer throws; if EncodeSize is larger, the unused tail stays
            // zero.
            byte[] lBuffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(lBuffer, 0, lBuffer.Length);
            System.IO.BinaryWriter lWriter = new System.IO.BinaryWriter(lMemory);
            {
                UInt64 lValue = in_pObject.ParentId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.ObjectId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.pVertexShader;
                lWriter.Write(lValue);
            }
            return lBuffer;
        }
        /// <summary>
        /// Layout is parent id (8 bytes), object id (8), StartSlot, NumViews, a one-byte presence
        /// flag, then NumViews 64-bit view handles only when the flag is set.
        /// </summary>
        public static ID3D10DEVICE_VSSETSHADERRESOURCES LoadID3D10DEVICE_VSSETSHADERRESOURCES(byte[] in_Data)
        {
            UInt32 lArrayLength = 0;

            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader lReader = new System.IO.BinaryReader(lMemory);
            ID3D10DEVICE_VSSETSHADERRESOURCES lObject = new ID3D10DEVICE_VSSETSHADERRESOURCES();
            // Parent
            ulong lParentId = 0;
            Load(ref lParentId, lReader);
            lObject.ParentId = (uint)lParentId;
            // Object
            ulong lObjectId = 0;
            Load(ref lObjectId, lReader);
            lObject.ObjectId = (uint)lObjectId;
            // StartSlot
            Load(ref lObject.StartSlot, lReader);
            // NumViews
            Load(ref lObject.NumViews, lReader);
            // ppShaderResourceViews
            lObject.bppShaderResourceViewsPtr = lReader.ReadBoolean();
            // When the flag is false no array bytes follow, and ppShaderResourceViews is left at
            // its default value instead of an empty array.
            if (lObject.bppShaderResourceViewsPtr == true)
            {
                // Multiplying and dividing by the same element size gives the element count:
                // NumViews 3 gives 3 * 8 / 8 = 3, so three 8-byte handles are read.
                lArrayLength = lObject.NumViews * sizeof(UInt64) / sizeof(UInt64);
                UInt64[] TheOriginalBuffer = new UInt64[lArrayLength];
            // Handles are read at their 64-bit width and then copied into a 32-bit array, the same
            // narrowing used for the ids above.
            LoadArray(ref TheOriginalBuffer, lArrayLength, lReader);
            lObject.ppShaderResourceViews = new UInt32[lArrayLength];
             CopyArray64to32(TheOriginalBuffer, ref lObject.ppShaderResourceViews, lArrayLength);
            }
            return lObject;
        }
        /// <summary>
        /// Mirrors the loader: the flag byte is always written, and the handle array follows only
        /// when the flag is set, so the flag and NumViews must agree with ppShaderResourceViews.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_VSSETSHADERRESOURCES(ID3D10DEVICE_VSSETSHADERRESOURCES in_pObject)
        {
            UInt32 lArrayLength = 0;

            byte[] lBuffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(lBuffer, 0, lBuffer.Length);
            System.IO.BinaryWriter lWriter = new System.IO.BinaryWriter(lMemory);
            {
                UInt64 lValue = in_pObject.ParentId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.ObjectId;
                lWriter.Write(lValue);
            }
            {
                UInt32 lValue = in_pObject.StartSlot;
                lWriter.Write(lValue);
            }
            {
                UInt32 lValue = in_pObject.NumViews;
                lWriter.Write(lValue);
            }
            {
                Boolean lValue = in_pObject.bppShaderResourceViewsPtr;
                // BinaryWriter writes a bool as a single byte, which is what ReadBoolean in the
                // loader consumes.
                lWriter.Write(lValue);
            }
            if (in_pObject.bppShaderResourceViewsPtr == true)
            {
                // Same count as in the loader: NumViews elements, each widened back to 64 bits
                // before writing.
                lArrayLength = in_pObject.NumViews * sizeof(UInt64) / sizeof(UInt64);
                UInt64[] TheOriginalBuffer = new UInt64[lArrayLength];
            // ppShaderResourceViews must hold at least NumViews entries here, since the copy is
            // sized by the count and not by the array.
            CopyArray32to64(in_pObject.ppShaderResourceViews, ref TheOriginalBuffer, lArrayLength);EncodeArray(lWriter, TheOriginalBuffer, lArrayLength);
            }
            return lBuffer;
        }
        /// <summary>
        /// Reads the object pointer, the parent id narrowed to 32 bits, and then hands the same
        /// reader to the depth-stencil descriptor loader, which continues from the current
        /// position.
        /// </summary>
        public static ID3D10DepthStencilStateRsc LoadID3D10DepthStencilStateRsc(byte[] in_Data)
        {
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader lReader = new System.IO.BinaryReader(lMemory);
            ID3D10DepthStencilStateRsc lObject = new ID3D10DepthStencilStateRsc();
            // Pointer
            Load(ref lObject.Pointer, lReader);
            // ParentID
            ulong lParentIdValue = 0;
            Load(ref lParentIdValue, lReader);
            lObject.ParentID = (uint)lParentIdValue;
            // ResDesc
            lObject.ResDesc = LoadD3D10_DEPTH_STENCIL_DESC(lReader);
            return lObject;
        }
        /// <summary>
        /// Writes the pointer and parent id as 8-byte values, then the descriptor through the
        /// shared encoder on the same writer, so the descriptor bytes follow directly after 16
        /// bytes of header.
        /// </summary>
        public static byte[] EncodeID3D10DepthStencilStateRsc(ID3D10DepthStencilStateRsc in_pObject)
        {
            byte[] lBuffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(lBuffer, 0, lBuffer.Length);
            System.IO.BinaryWriter lWriter = new System.IO.BinaryWriter(lMemory);
            {
                UInt64 lValue = in_pObject.Pointer;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.ParentID;
                lWriter.Write(lValue);
            }
            // The descriptor encoder writes into the same fixed buffer, so EncodeSize has to cover
            // the 16 header bytes plus the full descriptor.
            EncodeD3D10_DEPTH_STENCIL_DESC(lWriter, in_pObject.ResDesc);
            return lBuffer;
        }
        /// <summary>
        /// Header is pointer, parent id and resource id; the view descriptor that follows has a
        /// layout that depends on a view type value, so the loader reads that value before it
        /// decodes the descriptor.
        /// </summary>
        public static ID3D10DepthStencilViewRsc LoadID3D10DepthStencilViewRsc(byte[] in_Data)
        {
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader lReader = new System.IO.BinaryReader(lMemory);
            ID3D10DepthStencilViewRsc lObject = new ID3D10DepthStencilViewRsc();
            // Pointer
            Load(ref lObject.Pointer, lReader);
            // ParentID
            ulong lParentIdValue = 0;
            Load(ref lParentIdValue, lReader);
            lObject.ParentID = (uint)lParentIdValue;
            // ResourceID
            ulong lResourceId = 0;
            Load(ref lResourceId, lReader);
            lObject.ResourceID = (uint)lResourceId;
            // What we really want hack. We need to read the view type without changing the stream position
            System.IO.MemoryStream lMemory2 = new System.IO.MemoryStream(in_Data, D3DSP_SRCMOD_SHIFT, in_Data.Length-D3DSP_SRCMOD_SHIFT);
            System.IO.BinaryReader lReader2 = new System.IO.BinaryReader(lMemory2);
            // Skips the descriptor's first 4-byte value; the next 4 bytes are passed to the
            // descriptor loader as its selector, while the main reader still reads the descriptor
            // from its start. Input shorter than 32 bytes makes this second reader throw.
            lReader2.ReadUInt32();
            // ViewDesc
            lObject.ViewDesc = LoadD3D10_DEPTH_STENCIL_VIEW_DESC(lReader, lReader2.ReadUInt32());
            return lObject;
        }
        public static byte[] EncodeID3D10DepthStencilViewRsc(ID3D10DepthStencilViewRsc in_pObject)
        {
            byte[] lBuffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(lBuffer, 0, lBuffer.Length);
            System.IO.BinaryWriter lWriter = new System.IO.BinaryWriter(lMemory);
            {
                UInt64 lValue = in_pObject.Pointer;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.ParentID;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.ResourceID;
                lWriter.Write(lValue);
            }
            // The selector here comes from ViewDesc.ViewDimension, and it is the value the loader
            // picks up at byte 28 of the output; writing it inside the descriptor at that spot
            // keeps the two methods in step.
            EncodeD3D10_DEPTH_STENCIL_VIEW_DESC(lWriter, in_pObject.ViewDesc, (UInt32)in_pObject.ViewDesc.ViewDimension);
            return lBuffer;
        }
        /// <summary>
        /// Same layout as the plain device record with one extra 4-byte field at the end: pointer,
        /// adapter id (8 bytes, narrowed), driver type, creation flags, feature level.
        /// </summary>
        public static ID3D10Device1Rsc LoadID3D10Device1Rsc(byte[] in_Data)
        {
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader lReader = new System.IO.BinaryReader(lMemory);
            ID3D10Device1Rsc lObject = new ID3D10Device1Rsc();
            // Pointer
            Load(ref lObject.Pointer, lReader);
            // DXGIAdapterID
            ulong lAdapterId = 0;
            Load(ref lAdapterId, lReader);
            lObject.DXGIAdapterID = (uint)lAdapterId;
            // DriverType
            lObject.DriverType = (D3D10_DRIVER_TYPE)lReader.ReadUInt32();
            // CreationFlags
            Load(ref lObject.CreationFlags, lReader);
            // HardwareLevel
            lObject.HardwareLevel = (D3D10_FEATURE_LEVEL1)lReader.ReadUInt32();
            return lObject;
        }
        /// <summary>
        /// Enums are written as their raw UInt32 values and are not checked, so any number stored
        /// in them round-trips unchanged.
        /// </summary>
        public static byte[] EncodeID3D10Device1Rsc(ID3D10Device1Rsc in_pObject)
        {
            byte[] lBuffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(lBuffer, 0, lBuffer.Length);
            System.IO.BinaryWriter lWriter = new System.IO.BinaryWriter(lMemory);
            {
                UInt64 lValue = in_pObject.Pointer;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.DXGIAdapterID;
                lWriter.Write(lValue);
            }
            {
                UInt32 lValue = (UInt32)in_pObject.DriverType;
                lWriter.Write(lValue);
            }
            {
                UInt32 lValue = in_pObject.CreationFlags;
                lWriter.Write(lValue);
            }
            {
                // This trailing feature-level field is the only difference from the plain device
                // encoder, so EncodeSize for this record must be 4 bytes larger.
                UInt32 lValue = (UInt32)in_pObject.HardwareLevel;
                lWriter.Write(lValue);
            }
            return lBuffer;
        }
        /// <summary>
        /// Reads pointer, adapter id, driver type and creation flags; the driver type is cast from
        /// UInt32 without checking that the value is a defined member.
        /// </summary>
        public static ID3D10DeviceRsc LoadID3D10DeviceRsc(byte[] in_Data)
        {
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader lReader = new System.IO.BinaryReader(lMemory);
            ID3D10DeviceRsc lObject = new ID3D10DeviceRsc();
            // Pointer
            Load(ref lObject.Pointer, lReader);
            // DXGIAdapterID
            ulong lAdapterId = 0;
            Load(ref lAdapterId, lReader);
            lObject.DXGIAdapterID = (uint)lAdapterId;
            // DriverType
            lObject.DriverType = (D3D10_DRIVER_TYPE)lReader.ReadUInt32();
            // CreationFlags
            Load(ref lObject.CreationFlags, lReader);
            return lObject;
        }
        /// <summary>
        /// Writes the four fields in load order: two 8-byte values followed by two 4-byte values.
        /// </summary>
        public static byte[] EncodeID3D10DeviceRsc(ID3D10DeviceRsc in_pObject)
        {
            byte[] lBuffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(lBuffer, 0, lBuffer.Length);
            System.IO.BinaryWriter lWriter = new System.IO.BinaryWriter(lMemory);
            {
                UInt64 lValue = in_pObject.Pointer;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.DXGIAdapterID;
                lWriter.Write(lValue);
            }
            {
                UInt32 lValue = (UInt32)in_pObject.DriverType;
                lWriter.Write(lValue);
            }
            {
                UInt32 lValue = in_pObject.CreationFlags;
                lWriter.Write(lValue);
            }
            return lBuffer;
        }
        /// <summary>
        /// The As* records below all share one layout: parent id, object id and a return handle,
        /// each stored as an 8-byte value.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_ASBLEND LoadID3D10EFFECTBLENDVARIABLE_ASBLEND(byte[] in_Data)
        {
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader lReader = new System.IO.BinaryReader(lMemory);
            ID3D10EFFECTBLENDVARIABLE_ASBLEND lObject = new ID3D10EFFECTBLENDVARIABLE_ASBLEND();
            // Parent
            ulong lParentId = 0;
            Load(ref lParentId, lReader);
            lObject.ParentId = (uint)lParentId;
            // Object
            ulong lObjectId = 0;
            Load(ref lObjectId, lReader);
            lObject.ObjectId = (uint)lObjectId;
            // Return
            Load(ref lObject.Return, lReader);
            return lObject;
        }
        /// <summary>
        /// The return handle is widened to 8 bytes like the two ids, giving a fixed 24-byte body.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTBLENDVARIABLE_ASBLEND(ID3D10EFFECTBLENDVARIABLE_ASBLEND in_pObject)
        {
            byte[] lBuffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(lBuffer, 0, lBuffer.Length);
            System.IO.BinaryWriter lWriter = new System.IO.BinaryWriter(lMemory);
            {
                UInt64 lValue = in_pObject.ParentId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.ObjectId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.Return;
                lWriter.Write(lValue);
            }
            return lBuffer;
        }
        /// <summary>
        /// Same three-field layout as the other As* records; only the record type differs.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_ASCONSTANTBUFFER LoadID3D10EFFECTBLENDVARIABLE_ASCONSTANTBUFFER(byte[] in_Data)
        {
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader lReader = new System.IO.BinaryReader(lMemory);
            ID3D10EFFECTBLENDVARIABLE_ASCONSTANTBUFFER lObject = new ID3D10EFFECTBLENDVARIABLE_ASCONSTANTBUFFER();
            // Parent
            ulong lParentId = 0;
            Load(ref lParentId, lReader);
            lObject.ParentId = (uint)lParentId;
            // Object
            ulong lObjectId = 0;
            Load(ref lObjectId, lReader);
            lObject.ObjectId = (uint)lObjectId;
            // Return
            Load(ref lObject.Return, lReader);
            return lObject;
        }
        /// <summary>
        /// Writes parent id, object id and return value as three UInt64 values in that order.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTBLENDVARIABLE_ASCONSTANTBUFFER(ID3D10EFFECTBLENDVARIABLE_ASCONSTANTBUFFER in_pObject)
        {
            byte[] lBuffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(lBuffer, 0, lBuffer.Length);
            System.IO.BinaryWriter lWriter = new System.IO.BinaryWriter(lMemory);
            {
                UInt64 lValue = in_pObject.ParentId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.ObjectId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.Return;
                lWriter.Write(lValue);
            }
            return lBuffer;
        }
        /// <summary>
        /// Same three-field layout; Return is read by the shared Load overload for its field type.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_ASDEPTHSTENCIL LoadID3D10EFFECTBLENDVARIABLE_ASDEPTHSTENCIL(byte[] in_Data)
        {
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader lReader = new System.IO.BinaryReader(lMemory);
            ID3D10EFFECTBLENDVARIABLE_ASDEPTHSTENCIL lObject = new ID3D10EFFECTBLENDVARIABLE_ASDEPTHSTENCIL();
            // Parent
            ulong lParentId = 0;
            Load(ref lParentId, lReader);
            lObject.ParentId = (uint)lParentId;
            // Object
            ulong lObjectId = 0;
            Load(ref lObjectId, lReader);
            lObject.ObjectId = (uint)lObjectId;
            // Return
            Load(ref lObject.Return, lReader);
            return lObject;
        }
        /// <summary>
        /// Output layout is identical to the other As* encoders, so EncodeSize for each of these
        /// records must cover at least 24 bytes.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTBLENDVARIABLE_ASDEPTHSTENCIL(ID3D10EFFECTBLENDVARIABLE_ASDEPTHSTENCIL in_pObject)
        {
            byte[] lBuffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(lBuffer, 0, lBuffer.Length);
            System.IO.BinaryWriter lWriter = new System.IO.BinaryWriter(lMemory);
            {
                UInt64 lValue = in_pObject.ParentId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.ObjectId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.Return;
                lWriter.Write(lValue);
            }
            return lBuffer;
        }
        /// <summary>
        /// Same three-field layout as the other As* loaders.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_ASDEPTHSTENCILVIEW LoadID3D10EFFECTBLENDVARIABLE_ASDEPTHSTENCILVIEW(byte[] in_Data)
        {
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader lReader = new System.IO.BinaryReader(lMemory);
            ID3D10EFFECTBLENDVARIABLE_ASDEPTHSTENCILVIEW lObject = new ID3D10EFFECTBLENDVARIABLE_ASDEPTHSTENCILVIEW();
            // Parent
            ulong lParentId = 0;
            Load(ref lParentId, lReader);
            lObject.ParentId = (uint)lParentId;
            // Object
            ulong lObjectId = 0;
            Load(ref lObjectId, lReader);
            lObject.ObjectId = (uint)lObjectId;
            // Return
            Load(ref lObject.Return, lReader);
            return lObject;
        }
        /// <summary>
        /// Writes the same three 8-byte values as the other As* encoders.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTBLENDVARIABLE_ASDEPTHSTENCILVIEW(ID3D10EFFECTBLENDVARIABLE_ASDEPTHSTENCILVIEW in_pObject)
        {
            byte[] lBuffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(lBuffer, 0, lBuffer.Length);
            System.IO.BinaryWriter lWriter = new System.IO.BinaryWriter(lMemory);
            {
                UInt64 lValue = in_pObject.ParentId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.ObjectId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.Return;
                lWriter.Write(lValue);
            }
            return lBuffer;
        }
        /// <summary>
        /// Same three-field layout; the matrix itself is not stored, only the returned handle.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_ASMATRIX LoadID3D10EFFECTBLENDVARIABLE_ASMATRIX(byte[] in_Data)
        {
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader lReader = new System.IO.BinaryReader(lMemory);
            ID3D10EFFECTBLENDVARIABLE_ASMATRIX lObject = new ID3D10EFFECTBLENDVARIABLE_ASMATRIX();
            // Parent
            ulong lParentId = 0;
            Load(ref lParentId, lReader);
            lObject.ParentId = (uint)lParentId;
            // Object
            ulong lObjectId = 0;
            Load(ref lObjectId, lReader);
            lObject.ObjectId = (uint)lObjectId;
            // Return
            Load(ref lObject.Return, lReader);
            return lObject;
        }
        /// <summary>
        /// Writes parent id, object id and return handle as three 8-byte values.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTBLENDVARIABLE_ASMATRIX(ID3D10EFFECTBLENDVARIABLE_ASMATRIX in_pObject)
        {
            byte[] lBuffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(lBuffer, 0, lBuffer.Length);
            System.IO.BinaryWriter lWriter = new System.IO.BinaryWriter(lMemory);
            {
                UInt64 lValue = in_pObject.ParentId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.ObjectId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.Return;
                lWriter.Write(lValue);
            }
            return lBuffer;
        }
        /// <summary>
        /// Same three-field layout as the other As* loaders.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_ASRASTERIZER LoadID3D10EFFECTBLENDVARIABLE_ASRASTERIZER(byte[] in_Data)
        {
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader lReader = new System.IO.BinaryReader(lMemory);
            ID3D10EFFECTBLENDVARIABLE_ASRASTERIZER lObject = new ID3D10EFFECTBLENDVARIABLE_ASRASTERIZER();
            // Parent
            ulong lParentId = 0;
            Load(ref lParentId, lReader);
            lObject.ParentId = (uint)lParentId;
            // Object
            ulong lObjectId = 0;
            Load(ref lObjectId, lReader);
            lObject.ObjectId = (uint)lObjectId;
            // Return
            Load(ref lObject.Return, lReader);
            return lObject;
        }
        /// <summary>
        /// Writes the same 24-byte body as the other As* encoders.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTBLENDVARIABLE_ASRASTERIZER(ID3D10EFFECTBLENDVARIABLE_ASRASTERIZER in_pObject)
        {
            byte[] lBuffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(lBuffer, 0, lBuffer.Length);
            System.IO.BinaryWriter lWriter = new System.IO.BinaryWriter(lMemory);
            {
                UInt64 lValue = in_pObject.ParentId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.ObjectId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.Return;
                lWriter.Write(lValue);
            }
            return lBuffer;
        }
        /// <summary>
        /// Same three-field layout as the other As* loaders.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_ASRENDERTARGETVIEW LoadID3D10EFFECTBLENDVARIABLE_ASRENDERTARGETVIEW(byte[] in_Data)
        {
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader lReader = new System.IO.BinaryReader(lMemory);
            ID3D10EFFECTBLENDVARIABLE_ASRENDERTARGETVIEW lObject = new ID3D10EFFECTBLENDVARIABLE_ASRENDERTARGETVIEW();
            // Parent
            ulong lParentId = 0;
            Load(ref lParentId, lReader);
            lObject.ParentId = (uint)lParentId;
            // Object
            ulong lObjectId = 0;
            Load(ref lObjectId, lReader);
            lObject.ObjectId = (uint)lObjectId;
            // Return
            Load(ref lObject.Return, lReader);
            return lObject;
        }
        /// <summary>
        /// Writes parent id, object id and return handle as three 8-byte values.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTBLENDVARIABLE_ASRENDERTARGETVIEW(ID3D10EFFECTBLENDVARIABLE_ASRENDERTARGETVIEW in_pObject)
        {
            byte[] lBuffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(lBuffer, 0, lBuffer.Length);
            System.IO.BinaryWriter lWriter = new System.IO.BinaryWriter(lMemory);
            {
                UInt64 lValue = in_pObject.ParentId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.ObjectId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.Return;
                lWriter.Write(lValue);
            }
            return lBuffer;
        }
        /// <summary>
        /// Same three-field layout as the other As* loaders.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_ASSAMPLER LoadID3D10EFFECTBLENDVARIABLE_ASSAMPLER(byte[] in_Data)
        {
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader lReader = new System.IO.BinaryReader(lMemory);
            ID3D10EFFECTBLENDVARIABLE_ASSAMPLER lObject = new ID3D10EFFECTBLENDVARIABLE_ASSAMPLER();
            // Parent
            ulong lParentId = 0;
            Load(ref lParentId, lReader);
            lObject.ParentId = (uint)lParentId;
            // Object
            ulong lObjectId = 0;
            Load(ref lObjectId, lReader);
            lObject.ObjectId = (uint)lObjectId;
            // Return
            Load(ref lObject.Return, lReader);
            return lObject;
        }
        /// <summary>
        /// Writes the same 24-byte body as the other As* encoders.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTBLENDVARIABLE_ASSAMPLER(ID3D10EFFECTBLENDVARIABLE_ASSAMPLER in_pObject)
        {
            byte[] lBuffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(lBuffer, 0, lBuffer.Length);
            System.IO.BinaryWriter lWriter = new System.IO.BinaryWriter(lMemory);
            {
                UInt64 lValue = in_pObject.ParentId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.ObjectId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.Return;
                lWriter.Write(lValue);
            }
            return lBuffer;
        }
        /// <summary>
        /// Same three-field layout as the other As* loaders.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_ASSCALAR LoadID3D10EFFECTBLENDVARIABLE_ASSCALAR(byte[] in_Data)
        {
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader lReader = new System.IO.BinaryReader(lMemory);
            ID3D10EFFECTBLENDVARIABLE_ASSCALAR lObject = new ID3D10EFFECTBLENDVARIABLE_ASSCALAR();
            // Parent
            ulong lParentId = 0;
            Load(ref lParentId, lReader);
            lObject.ParentId = (uint)lParentId;
            // Object
            ulong lObjectId = 0;
            Load(ref lObjectId, lReader);
            lObject.ObjectId = (uint)lObjectId;
            // Return
            Load(ref lObject.Return, lReader);
            return lObject;
        }
        /// <summary>
        /// Writes parent id, object id and return handle as three 8-byte values.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTBLENDVARIABLE_ASSCALAR(ID3D10EFFECTBLENDVARIABLE_ASSCALAR in_pObject)
        {
            byte[] lBuffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(lBuffer, 0, lBuffer.Length);
            System.IO.BinaryWriter lWriter = new System.IO.BinaryWriter(lMemory);
            {
                UInt64 lValue = in_pObject.ParentId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.ObjectId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.Return;
                lWriter.Write(lValue);
            }
            return lBuffer;
        }
        /// <summary>
        /// Same three-field layout as the other As* loaders.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_ASSHADER LoadID3D10EFFECTBLENDVARIABLE_ASSHADER(byte[] in_Data)
        {
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader lReader = new System.IO.BinaryReader(lMemory);
            ID3D10EFFECTBLENDVARIABLE_ASSHADER lObject = new ID3D10EFFECTBLENDVARIABLE_ASSHADER();
            // Parent
            ulong lParentId = 0;
            Load(ref lParentId, lReader);
            lObject.ParentId = (uint)lParentId;
            // Object
            ulong lObjectId = 0;
            Load(ref lObjectId, lReader);
            lObject.ObjectId = (uint)lObjectId;
            // Return
            Load(ref lObject.Return, lReader);
            return lObject;
        }
        /// <summary>
        /// Writes the same 24-byte body as the other As* encoders.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTBLENDVARIABLE_ASSHADER(ID3D10EFFECTBLENDVARIABLE_ASSHADER in_pObject)
        {
            byte[] lBuffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(lBuffer, 0, lBuffer.Length);
            System.IO.BinaryWriter lWriter = new System.IO.BinaryWriter(lMemory);
            {
                UInt64 lValue = in_pObject.ParentId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.ObjectId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.Return;
                lWriter.Write(lValue);
            }
            return lBuffer;
        }
        /// <summary>
        /// Same three-field layout as the other As* loaders.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_ASSHADERRESOURCE LoadID3D10EFFECTBLENDVARIABLE_ASSHADERRESOURCE(byte[] in_Data)
        {
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader lReader = new System.IO.BinaryReader(lMemory);
            ID3D10EFFECTBLENDVARIABLE_ASSHADERRESOURCE lObject = new ID3D10EFFECTBLENDVARIABLE_ASSHADERRESOURCE();
            // Parent
            ulong lParentId = 0;
            Load(ref lParentId, lReader);
            lObject.ParentId = (uint)lParentId;
            // Object
            ulong lObjectId = 0;
            Load(ref lObjectId, lReader);
            lObject.ObjectId = (uint)lObjectId;
            // Return
            Load(ref lObject.Return, lReader);
            return lObject;
        }
        /// <summary>
        /// Writes parent id, object id and return handle as three 8-byte values.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTBLENDVARIABLE_ASSHADERRESOURCE(ID3D10EFFECTBLENDVARIABLE_ASSHADERRESOURCE in_pObject)
        {
            byte[] lBuffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(lBuffer, 0, lBuffer.Length);
            System.IO.BinaryWriter lWriter = new System.IO.BinaryWriter(lMemory);
            {
                UInt64 lValue = in_pObject.ParentId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.ObjectId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.Return;
                lWriter.Write(lValue);
            }
            return lBuffer;
        }
        /// <summary>
        /// Same three-field layout; only the returned handle is stored, not any string content.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_ASSTRING LoadID3D10EFFECTBLENDVARIABLE_ASSTRING(byte[] in_Data)
        {
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader lReader = new System.IO.BinaryReader(lMemory);
            ID3D10EFFECTBLENDVARIABLE_ASSTRING lObject = new ID3D10EFFECTBLENDVARIABLE_ASSTRING();
            // Parent
            ulong lParentId = 0;
            Load(ref lParentId, lReader);
            lObject.ParentId = (uint)lParentId;
            // Object
            ulong lObjectId = 0;
            Load(ref lObjectId, lReader);
            lObject.ObjectId = (uint)lObjectId;
            // Return
            Load(ref lObject.Return, lReader);
            return lObject;
        }
        /// <summary>
        /// Writes the same 24-byte body as the other As* encoders.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTBLENDVARIABLE_ASSTRING(ID3D10EFFECTBLENDVARIABLE_ASSTRING in_pObject)
        {
            byte[] lBuffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(lBuffer, 0, lBuffer.Length);
            System.IO.BinaryWriter lWriter = new System.IO.BinaryWriter(lMemory);
            {
                UInt64 lValue = in_pObject.ParentId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.ObjectId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.Return;
                lWriter.Write(lValue);
            }
            return lBuffer;
        }
        /// <summary>
        /// Same three-field layout as the other As* loaders.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_ASVECTOR LoadID3D10EFFECTBLENDVARIABLE_ASVECTOR(byte[] in_Data)
        {
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader lReader = new System.IO.BinaryReader(lMemory);
            ID3D10EFFECTBLENDVARIABLE_ASVECTOR lObject = new ID3D10EFFECTBLENDVARIABLE_ASVECTOR();
            // Parent
            ulong lParentId = 0;
            Load(ref lParentId, lReader);
            lObject.ParentId = (uint)lParentId;
            // Object
            ulong lObjectId = 0;
            Load(ref lObjectId, lReader);
            lObject.ObjectId = (uint)lObjectId;
            // Return
            Load(ref lObject.Return, lReader);
            return lObject;
        }
        /// <summary>
        /// Writes parent id, object id and return handle as three 8-byte values.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTBLENDVARIABLE_ASVECTOR(ID3D10EFFECTBLENDVARIABLE_ASVECTOR in_pObject)
        {
            byte[] lBuffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(lBuffer, 0, lBuffer.Length);
            System.IO.BinaryWriter lWriter = new System.IO.BinaryWriter(lMemory);
            {
                UInt64 lValue = in_pObject.ParentId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.ObjectId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.Return;
                lWriter.Write(lValue);
            }
            return lBuffer;
        }
        /// <summary>
        /// Extends the As* layout with a trailing index, so the body is three 8-byte values
        /// followed by one 4-byte value.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_GETANNOTATIONBYINDEX LoadID3D10EFFECTBLENDVARIABLE_GETANNOTATIONBYINDEX(byte[] in_Data)
        {
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader lReader = new System.IO.BinaryReader(lMemory);
            ID3D10EFFECTBLENDVARIABLE_GETANNOTATIONBYINDEX lObject = new ID3D10EFFECTBLENDVARIABLE_GETANNOTATIONBYINDEX();
            // Parent
            ulong lParentId = 0;
            Load(ref lParentId, lReader);
            lObject.ParentId = (uint)lParentId;
            // Object
            ulong lObjectId = 0;
            Load(ref lObjectId, lReader);
            lObject.ObjectId = (uint)lObjectId;
            // Return
            Load(ref lObject.Return, lReader);
            // Index
            Load(ref lObject.Index, lReader);
            return lObject;
        }
        /// <summary>
        /// Writes the three 8-byte values and then the 4-byte index, 28 bytes in all, which
        /// EncodeSize must cover.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTBLENDVARIABLE_GETANNOTATIONBYINDEX(ID3D10EFFECTBLENDVARIABLE_GETANNOTATIONBYINDEX in_pObject)
        {
            byte[] lBuffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream lMemory = new System.IO.MemoryStream(lBuffer, 0, lBuffer.Length);
            System.IO.BinaryWriter lWriter = new System.IO.BinaryWriter(lMemory);
            {
                UInt64 lValue = in_pObject.ParentId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.ObjectId;
                lWriter.Write(lValue);
            }
            {
                UInt64 lValue = in_pObject.Return;
                lWriter.Write(lValue);
            }
            {
                // The index stays 32 bits wide, unlike the ids, so it has to be read back as a
                // 4-byte value to keep the loader aligned.
                UInt32 lValue = in_pObject.Index;
                lWriter.Write(lValue);
            }
            return lBuffer;
        }
    } // class
} // namespace
