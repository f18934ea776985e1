/*
 * Decodes byte payloads for Direct3D 11 device-context-1 input-assembler, Map and output-merger
 * calls into record objects, and encodes records back into byte arrays. Each Load method wraps the
 * input in a MemoryStream and BinaryReader and fills a new record field by field, always starting
 * with the parent id and the object id. Each Encode method allocates exactly EncodeSize bytes and
 * writes the same fields, in the same order, with a BinaryWriter. Handles travel as 64-bit values
 * but are kept as 32-bit uints, so decoding narrows them and encoding widens them again. Optional
 * arrays and scalars are preceded by a one-byte flag, and array lengths come from a count field
 * read earlier in the same payload, so the field order inside each Load/Encode pair must stay
 * identical.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX11
{
	/// <summary>
    /// Contains classes to parse payload of selected DX11 APIs
	/// </summary>
    public partial class DX11PayloadLoader
    {
        /// <summary>
        /// Reads the fields in the fixed order ParentId, ObjectId, index-buffer handle, DXGI
        /// format, Offset. EncodeID3D11DEVICECONTEXT1_IASETINDEXBUFFER writes them in the same
        /// order, so changing the order on one side only misaligns every later field. A null
        /// in_Data throws as soon as its Length is read.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_IASETINDEXBUFFER LoadID3D11DEVICECONTEXT1_IASETINDEXBUFFER(byte[] in_Data)
        {
            // The stream views the caller's array over its full length, and reading starts at
            // offset 0 with no header skipped.
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            
            ID3D11DEVICECONTEXT1_IASETINDEXBUFFER pObject = new ID3D11DEVICECONTEXT1_IASETINDEXBUFFER();
            
            // The ids are read as 64-bit values and narrowed to uint. The cast keeps only the low
            // 32 bits, so 0x1_0000_0007 becomes 7, and the encoder cannot restore the dropped high
            // bits.
            ulong parentValue = 0;
            DX11PayloadLoader.Load(ref parentValue, reader);
            pObject.ParentId = (uint)parentValue;
            
            ulong objectValue = 0;
            DX11PayloadLoader.Load(ref objectValue, reader);
            pObject.ObjectId = (uint)objectValue;
            {
                // The handle is narrowed the same way as the ids and is kept only as a number, not
                // as a reference to any object.
                ulong local = 0;
                DX11PayloadLoader.Load(ref local, reader);
                pObject.pIndexBuffer = (uint)local;
            }
            {
                // The format is read as a raw 4-byte little-endian uint and cast to the enum. The
                // cast also accepts values that are not named members, so unknown formats pass
                // through unchanged.
                pObject.Format = (DX11PayloadLoader.DXGI_FORMAT)reader.ReadUInt32();
            }
            // Offset is the last field and is read directly into the record through the ref
            // overload that matches its type.
            DX11PayloadLoader.Load(ref pObject.Offset, reader);
            return pObject;
        }
        
        /// <summary>
        /// The buffer size comes only from EncodeSize. A MemoryStream over a fixed array cannot
        /// grow, so writing more than EncodeSize bytes throws NotSupportedException, and writing
        /// fewer leaves the trailing bytes zero.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_IASETINDEXBUFFER(ID3D11DEVICECONTEXT1_IASETINDEXBUFFER in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];

            MemoryStream stream = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            {
                // Each id is widened to ulong before it is written, so BinaryWriter emits 8 bytes,
                // matching the 64-bit slot the loader reads.
                ulong local = in_pObject.ParentId;
                writer.Write(local);
            }
            {
                ulong local = in_pObject.ObjectId;
                writer.Write(local);
            }
            {
                ulong local = in_pObject.pIndexBuffer;
                writer.Write(local);
            }
            {
                // The enum is written as its 4-byte uint value, the inverse of the ReadUInt32 cast
                // in the loader.
                writer.Write((uint)in_pObject.Format);
            }
            writer.Write(in_pObject.Offset);
            // Returns the whole preallocated array, including any unwritten tail, not just the
            // written prefix.
            return data;
        }

        /// <summary>
        /// Has the smallest layout in this group: the two ids and one input-layout handle, each
        /// read as a 64-bit value and kept as a uint.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_IASETINPUTLAYOUT LoadID3D11DEVICECONTEXT1_IASETINPUTLAYOUT(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            
            ID3D11DEVICECONTEXT1_IASETINPUTLAYOUT pObject = new ID3D11DEVICECONTEXT1_IASETINPUTLAYOUT();
            
            ulong parentValue = 0;
            DX11PayloadLoader.Load(ref parentValue, reader);
            pObject.ParentId = (uint)parentValue;
            
            ulong objectValue = 0;
            DX11PayloadLoader.Load(ref objectValue, reader);
            pObject.ObjectId = (uint)objectValue;
            {
                ulong local = 0;
                DX11PayloadLoader.Load(ref local, reader);
                pObject.pInputLayout = (uint)local;
            }
            return pObject;
        }
        
        /// <summary>
        /// Writes three 8-byte values, so an EncodeSize of 24 fills the array exactly.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_IASETINPUTLAYOUT(ID3D11DEVICECONTEXT1_IASETINPUTLAYOUT in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];

            MemoryStream stream = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            {
                ulong local = in_pObject.ParentId;
                writer.Write(local);
            }
            {
                ulong local = in_pObject.ObjectId;
                writer.Write(local);
            }
            {
                ulong local = in_pObject.pInputLayout;
                writer.Write(local);
            }
            return data;
        }

        /// <summary>
        /// After the two ids comes a single topology value stored as a raw 4-byte uint, with no
        /// handle in this payload.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_IASETPRIMITIVETOPOLOGY LoadID3D11DEVICECONTEXT1_IASETPRIMITIVETOPOLOGY(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            
            ID3D11DEVICECONTEXT1_IASETPRIMITIVETOPOLOGY pObject = new ID3D11DEVICECONTEXT1_IASETPRIMITIVETOPOLOGY();
            
            ulong parentValue = 0;
            DX11PayloadLoader.Load(ref parentValue, reader);
            pObject.ParentId = (uint)parentValue;
            
            ulong objectValue = 0;
            DX11PayloadLoader.Load(ref objectValue, reader);
            pObject.ObjectId = (uint)objectValue;
            {
                // The enum cast does not validate the value, so a topology number outside the
                // named members is kept as is.
                pObject.Topology = (DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY)reader.ReadUInt32();
            }
            return pObject;
        }
        
        /// <summary>
        /// Writes the ids as 8 bytes each and the topology as 4 bytes, 20 bytes in all, in the
        /// order the loader reads them.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_IASETPRIMITIVETOPOLOGY(ID3D11DEVICECONTEXT1_IASETPRIMITIVETOPOLOGY in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];

            MemoryStream stream = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            {
                ulong local = in_pObject.ParentId;
                writer.Write(local);
            }
            {
                ulong local = in_pObject.ObjectId;
                writer.Write(local);
            }
            {
                writer.Write((uint)in_pObject.Topology);
            }
            return data;
        }

        /// <summary>
        /// Layout is the two ids, StartSlot, NumBuffers, then three flag-guarded arrays sized by
        /// NumBuffers: vertex-buffer handles, strides and offsets. NumBuffers must be read before
        /// any array, and when a flag is false no bytes follow for that array and its field is left
        /// as constructed.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_IASETVERTEXBUFFERS LoadID3D11DEVICECONTEXT1_IASETVERTEXBUFFERS(byte[] in_Data)
        {
            UInt32 anArraySize = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            
            ID3D11DEVICECONTEXT1_IASETVERTEXBUFFERS pObject = new ID3D11DEVICECONTEXT1_IASETVERTEXBUFFERS();
            
            ulong parentValue = 0;
            DX11PayloadLoader.Load(ref parentValue, reader);
            pObject.ParentId = (uint)parentValue;
            
            ulong objectValue = 0;
            DX11PayloadLoader.Load(ref objectValue, reader);
            pObject.ObjectId = (uint)objectValue;
            DX11PayloadLoader.Load(ref pObject.StartSlot, reader);
            DX11PayloadLoader.Load(ref pObject.NumBuffers, reader);
            // ReadBoolean consumes one byte and treats any nonzero value as true. If the payload
            // ends here, it throws EndOfStreamException.
            pObject.bppVertexBuffersPtr = reader.ReadBoolean();
            if(true == pObject.bppVertexBuffersPtr)
            {
                // Dividing the byte count by the element size gives the element count: NumBuffers
                // 3 gives 24 / 8 = 3. In unchecked uint arithmetic, a count of 2^29 or more wraps
                // the product, so 0x20000001 * 8 becomes 8 and yields 1.
                anArraySize = (( (pObject.NumBuffers * 8) / 8 ));
                // The handles are read into a temporary 64-bit array first, then CopyArray64to32
                // narrows them element by element into the uint field.
                ulong[] local = new ulong[anArraySize];
                DX11PayloadLoader.LoadArray(ref local, anArraySize, reader);
                pObject.ppVertexBuffers = new uint[anArraySize];
                DX11PayloadLoader.CopyArray64to32(local, ref pObject.ppVertexBuffers, anArraySize);
            }
            pObject.bpStridesPtr = reader.ReadBoolean();
            if(true == pObject.bpStridesPtr)
            {
                // Strides are 4-byte values loaded straight into the uint field, so no temporary
                // array is needed. The count is again NumBuffers.
                anArraySize = (( (pObject.NumBuffers * 4) / 4 ));
                pObject.pStrides = new uint[anArraySize];
                DX11PayloadLoader.LoadArray(ref pObject.pStrides, anArraySize, reader);
            }
            pObject.bpOffsetsPtr = reader.ReadBoolean();
            if(true == pObject.bpOffsetsPtr)
            {
                // Offsets use the same NumBuffers count as the strides, so any of the three arrays
                // that are present have equal lengths.
                anArraySize = (( (pObject.NumBuffers * 4) / 4 ));
                pObject.pOffsets = new uint[anArraySize];
                DX11PayloadLoader.LoadArray(ref pObject.pOffsets, anArraySize, reader);
            }
            return pObject;
        }
        
        /// <summary>
        /// Mirrors the loader field for field. Each flag is written even when false, so the reader
        /// knows whether array bytes follow it.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_IASETVERTEXBUFFERS(ID3D11DEVICECONTEXT1_IASETVERTEXBUFFERS in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            UInt32 anArraySize = 0;

            MemoryStream stream = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            {
                ulong local = in_pObject.ParentId;
                writer.Write(local);
            }
            {
                ulong local = in_pObject.ObjectId;
                writer.Write(local);
            }
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumBuffers);
            writer.Write(in_pObject.bppVertexBuffersPtr);
            if (true == in_pObject.bppVertexBuffersPtr)
            {
                // CopyArray32to64 widens the stored uint handles into a fresh ulong array, so each
                // handle is written in an 8-byte slot. The count comes from NumBuffers, not from
                // the length of ppVertexBuffers.
                anArraySize = (( (in_pObject.NumBuffers * 8) / 8 ));
                ulong[] local = new ulong[anArraySize];
                DX11PayloadLoader.CopyArray32to64(in_pObject.ppVertexBuffers, ref local, anArraySize);
                DX11PayloadLoader.EncodeArray(writer, local, anArraySize);
            }
            writer.Write(in_pObject.bpStridesPtr);
            if (true == in_pObject.bpStridesPtr)
            {
                anArraySize = (( (in_pObject.NumBuffers * 4) / 4 ));
                // Strides and offsets are written as stored, 4 bytes per element, with NumBuffers
                // as the count.
                DX11PayloadLoader.EncodeArray(writer, in_pObject.pStrides, anArraySize);
            }
            writer.Write(in_pObject.bpOffsetsPtr);
            if (true == in_pObject.bpOffsetsPtr)
            {
                anArraySize = (( (in_pObject.NumBuffers * 4) / 4 ));
                DX11PayloadLoader.EncodeArray(writer, in_pObject.pOffsets, anArraySize);
            }
            return data;
        }

        /// <summary>
        /// Map payload order is: the ids, the Return value, the resource handle, Subresource,
        /// MapType, MapFlags and the mapped-resource handle.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_MAP LoadID3D11DEVICECONTEXT1_MAP(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            
            ID3D11DEVICECONTEXT1_MAP pObject = new ID3D11DEVICECONTEXT1_MAP();
            
            ulong parentValue = 0;
            DX11PayloadLoader.Load(ref parentValue, reader);
            pObject.ParentId = (uint)parentValue;
            
            ulong objectValue = 0;
            DX11PayloadLoader.Load(ref objectValue, reader);
            pObject.ObjectId = (uint)objectValue;
            // Return comes before every argument in the layout, so the encoder writes it right
            // after ObjectId.
            DX11PayloadLoader.Load(ref pObject.Return, reader);
            {
                ulong local = 0;
                DX11PayloadLoader.Load(ref local, reader);
                pObject.pResource = (uint)local;
            }
            DX11PayloadLoader.Load(ref pObject.Subresource, reader);
            {
                // MapType is a raw uint cast to D3D11_MAP without range checking.
                pObject.MapType = (DX11PayloadLoader.D3D11_MAP)reader.ReadUInt32();
            }
            DX11PayloadLoader.Load(ref pObject.MapFlags, reader);
            {
                // The mapped-resource field holds only the narrowed handle number; none of the
                // mapped data is part of this payload.
                ulong local = 0;
                DX11PayloadLoader.Load(ref local, reader);
                pObject.pMappedResource = (uint)local;
            }
            return pObject;
        }
        
        /// <summary>
        /// Writes the same seven fields after the ids in the loader's order. The two handles are
        /// widened to 8 bytes, and the other fields are written at the width of their declared
        /// types.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_MAP(ID3D11DEVICECONTEXT1_MAP in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];

            MemoryStream stream = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            {
                ulong local = in_pObject.ParentId;
                writer.Write(local);
            }
            {
                ulong local = in_pObject.ObjectId;
                writer.Write(local);
            }
            writer.Write(in_pObject.Return);
            {
                ulong local = in_pObject.pResource;
                writer.Write(local);
            }
            writer.Write(in_pObject.Subresource);
            {
                writer.Write((uint)in_pObject.MapType);
            }
            writer.Write(in_pObject.MapFlags);
            {
                ulong local = in_pObject.pMappedResource;
                writer.Write(local);
            }
            return data;
        }

        /// <summary>
        /// The blend-state handle is followed by two independently optional parts, a 4-float blend
        /// factor and a sample mask. Each part has its own flag byte.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_OMGETBLENDSTATE LoadID3D11DEVICECONTEXT1_OMGETBLENDSTATE(byte[] in_Data)
        {
            UInt32 anArraySize = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            
            ID3D11DEVICECONTEXT1_OMGETBLENDSTATE pObject = new ID3D11DEVICECONTEXT1_OMGETBLENDSTATE();
            
            ulong parentValue = 0;
            DX11PayloadLoader.Load(ref parentValue, reader);
            pObject.ParentId = (uint)parentValue;
            
            ulong objectValue = 0;
            DX11PayloadLoader.Load(ref objectValue, reader);
            pObject.ObjectId = (uint)objectValue;
            {
                ulong local = 0;
                DX11PayloadLoader.Load(ref local, reader);
                pObject.ppBlendState = (uint)local;
            }
            pObject.bBlendFactorPtr = reader.ReadBoolean();
            if(true == pObject.bBlendFactorPtr)
            {
                // The blend-factor length is fixed at 4 instead of coming from a count field, so
                // 16 float bytes follow whenever the flag is set.
                anArraySize = 4;
                pObject.BlendFactor = new float[anArraySize];
                DX11PayloadLoader.LoadArray(ref pObject.BlendFactor, anArraySize, reader);
            }
            pObject.bpSampleMaskPtr = reader.ReadBoolean();
            if(true == pObject.bpSampleMaskPtr)
            {
                // The sample mask is read only when its flag is set; otherwise the field keeps its
                // constructed value and no bytes are consumed.
                DX11PayloadLoader.Load(ref pObject.pSampleMask, reader);
            }
            return pObject;
        }
        
        /// <summary>
        /// Writes the handle, then each flag followed by its data only when the flag is true,
        /// matching the reads in LoadID3D11DEVICECONTEXT1_OMGETBLENDSTATE.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_OMGETBLENDSTATE(ID3D11DEVICECONTEXT1_OMGETBLENDSTATE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            UInt32 anArraySize = 0;

            MemoryStream stream = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            {
                ulong local = in_pObject.ParentId;
                writer.Write(local);
            }
            {
                ulong local = in_pObject.ObjectId;
                writer.Write(local);
            }
            {
                ulong local = in_pObject.ppBlendState;
                writer.Write(local);
            }
            writer.Write(in_pObject.bBlendFactorPtr);
            if (true == in_pObject.bBlendFactorPtr)
            {
                anArraySize = 4;
                // Uses the same fixed count of 4 as the loader.
                DX11PayloadLoader.EncodeArray(writer, in_pObject.BlendFactor, anArraySize);
            }
            writer.Write(in_pObject.bpSampleMaskPtr);
            if (true == in_pObject.bpSampleMaskPtr)
            {
                writer.Write(in_pObject.pSampleMask);
            }
            return data;
        }

        /// <summary>
        /// Reads the depth-stencil-state handle, then an optional stencil reference guarded by one
        /// flag byte.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_OMGETDEPTHSTENCILSTATE LoadID3D11DEVICECONTEXT1_OMGETDEPTHSTENCILSTATE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            
            ID3D11DEVICECONTEXT1_OMGETDEPTHSTENCILSTATE pObject = new ID3D11DEVICECONTEXT1_OMGETDEPTHSTENCILSTATE();
            
            ulong parentValue = 0;
            DX11PayloadLoader.Load(ref parentValue, reader);
            pObject.ParentId = (uint)parentValue;
            
            ulong objectValue = 0;
            DX11PayloadLoader.Load(ref objectValue, reader);
            pObject.ObjectId = (uint)objectValue;
            {
                ulong local = 0;
                DX11PayloadLoader.Load(ref local, reader);
                pObject.ppDepthStencilState = (uint)local;
            }
            pObject.bpStencilRefPtr = reader.ReadBoolean();
            if(true == pObject.bpStencilRefPtr)
            {
                // When the flag is false the stencil reference is not in the payload, and the
                // field stays as constructed.
                DX11PayloadLoader.Load(ref pObject.pStencilRef, reader);
            }
            return pObject;
        }
        
        /// <summary>
        /// Mirrors the loader: the handle is widened to 8 bytes, then the flag is written, then the
        /// stencil value only when the flag is true.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_OMGETDEPTHSTENCILSTATE(ID3D11DEVICECONTEXT1_OMGETDEPTHSTENCILSTATE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];

            MemoryStream stream = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            {
                ulong local = in_pObject.ParentId;
                writer.Write(local);
            }
            {
                ulong local = in_pObject.ObjectId;
                writer.Write(local);
            }
            {
                ulong local = in_pObject.ppDepthStencilState;
                writer.Write(local);
            }
            writer.Write(in_pObject.bpStencilRefPtr);
            if (true == in_pObject.bpStencilRefPtr)
            {
                writer.Write(in_pObject.pStencilRef);
            }
            return data;
        }

        /// <summary>
        /// Reads NumViews, then the render-target handles guarded by a flag and sized by NumViews,
        /// then the depth-stencil handle, which has no flag and is always present.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_OMGETRENDERTARGETS LoadID3D11DEVICECONTEXT1_OMGETRENDERTARGETS(byte[] in_Data)
        {
            UInt32 anArraySize = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            
            ID3D11DEVICECONTEXT1_OMGETRENDERTARGETS pObject = new ID3D11DEVICECONTEXT1_OMGETRENDERTARGETS();
            
            ulong parentValue = 0;
            DX11PayloadLoader.Load(ref parentValue, reader);
            pObject.ParentId = (uint)parentValue;
            
            ulong objectValue = 0;
            DX11PayloadLoader.Load(ref objectValue, reader);
            pObject.ObjectId = (uint)objectValue;
            DX11PayloadLoader.Load(ref pObject.NumViews, reader);
            pObject.bppRenderTargetViewsPtr = reader.ReadBoolean();
            if(true == pObject.bppRenderTargetViewsPtr)
            {
                // With NumViews 2 this gives 16 / 8 = 2 handles, which means 16 bytes of 64-bit
                // values read before narrowing.
                anArraySize = (( (pObject.NumViews * 8) / 8 ));
                ulong[] local = new ulong[anArraySize];
                DX11PayloadLoader.LoadArray(ref local, anArraySize, reader);
                pObject.ppRenderTargetViews = new uint[anArraySize];
                DX11PayloadLoader.CopyArray64to32(local, ref pObject.ppRenderTargetViews, anArraySize);
            }
            {
                // Read whether or not the array was present, so when the flag is false this handle
                // sits right after the flag byte.
                ulong local = 0;
                DX11PayloadLoader.Load(ref local, reader);
                pObject.ppDepthStencilView = (uint)local;
            }
            return pObject;
        }
        
        /// <summary>
        /// Writes NumViews, the flag, the widened handles when the flag is set, and finally the
        /// depth-stencil handle unconditionally.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_OMGETRENDERTARGETS(ID3D11DEVICECONTEXT1_OMGETRENDERTARGETS in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            UInt32 anArraySize = 0;

            MemoryStream stream = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            {
                ulong local = in_pObject.ParentId;
                writer.Write(local);
            }
            {
                ulong local = in_pObject.ObjectId;
                writer.Write(local);
            }
            writer.Write(in_pObject.NumViews);
            writer.Write(in_pObject.bppRenderTargetViewsPtr);
            if (true == in_pObject.bppRenderTargetViewsPtr)
            {
                anArraySize = (( (in_pObject.NumViews * 8) / 8 ));
                ulong[] local = new ulong[anArraySize];
                DX11PayloadLoader.CopyArray32to64(in_pObject.ppRenderTargetViews, ref local, anArraySize);
                DX11PayloadLoader.EncodeArray(writer, local, anArraySize);
            }
            {
                ulong local = in_pObject.ppDepthStencilView;
                writer.Write(local);
            }
            return data;
        }

        /// <summary>
        /// Extends the render-target layout with a UAV part: UAVStartSlot, NumUAVs and a
        /// flag-guarded UAV handle array sized by NumUAVs. The two counts are independent, and each
        /// array uses only its own count.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_OMGETRENDERTARGETSANDUNORDEREDACCESSVIEWS LoadID3D11DEVICECONTEXT1_OMGETRENDERTARGETSANDUNORDEREDACCESSVIEWS(byte[] in_Data)
        {
            UInt32 anArraySize = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            
            ID3D11DEVICECONTEXT1_OMGETRENDERTARGETSANDUNORDEREDACCESSVIEWS pObject = new ID3D11DEVICECONTEXT1_OMGETRENDERTARGETSANDUNORDEREDACCESSVIEWS();
            
            ulong parentValue = 0;
            DX11PayloadLoader.Load(ref parentValue, reader);
            pObject.ParentId = (uint)parentValue;
            
            ulong objectValue = 0;
            DX11PayloadLoader.Load(ref objectValue, reader);
            pObject.ObjectId = (uint)objectValue;
            DX11PayloadLoader.Load(ref pObject.NumRTVs, reader);
            pObject.bppRenderTargetViewsPtr = reader.ReadBoolean();
            if(true == pObject.bppRenderTargetViewsPtr)
            {
                anArraySize = (( (pObject.NumRTVs * 8) / 8 ));
                ulong[] local = new ulong[anArraySize];
                DX11PayloadLoader.LoadArray(ref local, anArraySize, reader);
                pObject.ppRenderTargetViews = new uint[anArraySize];
                DX11PayloadLoader.CopyArray64to32(local, ref pObject.ppRenderTargetViews, anArraySize);
            }
            {
                ulong local = 0;
                DX11PayloadLoader.Load(ref local, reader);
                pObject.ppDepthStencilView = (uint)local;
            }
            // The UAV fields come after the depth-stencil handle, so they cannot be located
            // without first consuming the render-target part.
            DX11PayloadLoader.Load(ref pObject.UAVStartSlot, reader);
            DX11PayloadLoader.Load(ref pObject.NumUAVs, reader);
            pObject.bppUnorderedAccessViewsPtr = reader.ReadBoolean();
            if(true == pObject.bppUnorderedAccessViewsPtr)
            {
                // Uses NumUAVs, not NumRTVs. With NumRTVs 1 and NumUAVs 3, one render-target
                // handle and three UAV handles are read.
                anArraySize = (( (pObject.NumUAVs * 8) / 8 ));
                ulong[] local = new ulong[anArraySize];
                DX11PayloadLoader.LoadArray(ref local, anArraySize, reader);
                pObject.ppUnorderedAccessViews = new uint[anArraySize];
                DX11PayloadLoader.CopyArray64to32(local, ref pObject.ppUnorderedAccessViews, anArraySize);
            }
            return pObject;
        }
        
        /// <summary>
        /// Writes both halves in loader order: render-target count, flag and handles, then the
        /// depth-stencil handle, then the UAV slot, count, flag and handles.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_OMGETRENDERTARGETSANDUNORDEREDACCESSVIEWS(ID3D11DEVICECONTEXT1_OMGETRENDERTARGETSANDUNORDEREDACCESSVIEWS in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            UInt32 anArraySize = 0;

            MemoryStream stream = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            {
                ulong local = in_pObject.ParentId;
                writer.Write(local);
            }
            {
                ulong local = in_pObject.ObjectId;
                writer.Write(local);
            }
            writer.Write(in_pObject.NumRTVs);
            writer.Write(in_pObject.bppRenderTargetViewsPtr);
            if (true == in_pObject.bppRenderTargetViewsPtr)
            {
                anArraySize = (( (in_pObject.NumRTVs * 8) / 8 ));
                ulong[] local = new ulong[anArraySize];
                DX11PayloadLoader.CopyArray32to64(in_pObject.ppRenderTargetViews, ref local, anArraySize);
                DX11PayloadLoader.EncodeArray(writer, local, anArraySize);
            }
            {
                ulong local = in_pObject.ppDepthStencilView;
                writer.Write(local);
            }
            writer.Write(in_pObject.UAVStartSlot);
            writer.Write(in_pObject.NumUAVs);
            writer.Write(in_pObject.bppUnorderedAccessViewsPtr);
            if (true == in_pObject.bppUnorderedAccessViewsPtr)
            {
                anArraySize = (( (in_pObject.NumUAVs * 8) / 8 ));
                ulong[] local = new ulong[anArraySize];
                DX11PayloadLoader.CopyArray32to64(in_pObject.ppUnorderedAccessViews, ref local, anArraySize);
                DX11PayloadLoader.EncodeArray(writer, local, anArraySize);
            }
            return data;
        }

        /// <summary>
        /// Unlike OMGetBlendState, the sample mask here has no flag and is always read as the final
        /// field, while the blend factor stays optional.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_OMSETBLENDSTATE LoadID3D11DEVICECONTEXT1_OMSETBLENDSTATE(byte[] in_Data)
        {
            UInt32 anArraySize = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            
            ID3D11DEVICECONTEXT1_OMSETBLENDSTATE pObject = new ID3D11DEVICECONTEXT1_OMSETBLENDSTATE();
            
            ulong parentValue = 0;
            DX11PayloadLoader.Load(ref parentValue, reader);
            pObject.ParentId = (uint)parentValue;
            
            ulong objectValue = 0;
            DX11PayloadLoader.Load(ref objectValue, reader);
            pObject.ObjectId = (uint)objectValue;
            {
                ulong local = 0;
                DX11PayloadLoader.Load(ref local, reader);
                pObject.pBlendState = (uint)local;
            }
            pObject.bBlendFactorPtr = reader.ReadBoolean();
            if(true == pObject.bBlendFactorPtr)
            {
                anArraySize = 4;
                pObject.BlendFactor = new float[anArraySize];
                DX11PayloadLoader.LoadArray(ref pObject.BlendFactor, anArraySize, reader);
            }
            // Read unconditionally, so the encoder must always write it, even when the blend
            // factor is absent.
            DX11PayloadLoader.Load(ref pObject.SampleMask, reader);
            return pObject;
        }
        
        /// <summary>
        /// Writes the handle, the blend-factor flag and optional 4 floats, then the sample mask
        /// with no flag in front of it.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_OMSETBLENDSTATE(ID3D11DEVICECONTEXT1_OMSETBLENDSTATE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            UInt32 anArraySize = 0;

            MemoryStream stream = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            {
                ulong local = in_pObject.ParentId;
                writer.Write(local);
            }
            {
                ulong local = in_pObject.ObjectId;
                writer.Write(local);
            }
            {
                ulong local = in_pObject.pBlendState;
                writer.Write(local);
            }
            writer.Write(in_pObject.bBlendFactorPtr);
            if (true == in_pObject.bBlendFactorPtr)
            {
                anArraySize = 4;
                DX11PayloadLoader.EncodeArray(writer, in_pObject.BlendFactor, anArraySize);
            }
            writer.Write(in_pObject.SampleMask);
            return data;
        }

        /// <summary>
        /// Fixed layout with no optional parts: the ids, the depth-stencil-state handle, and
        /// StencilRef.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_OMSETDEPTHSTENCILSTATE LoadID3D11DEVICECONTEXT1_OMSETDEPTHSTENCILSTATE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            
            ID3D11DEVICECONTEXT1_OMSETDEPTHSTENCILSTATE pObject = new ID3D11DEVICECONTEXT1_OMSETDEPTHSTENCILSTATE();
            
            ulong parentValue = 0;
            DX11PayloadLoader.Load(ref parentValue, reader);
            pObject.ParentId = (uint)parentValue;
            
            ulong objectValue = 0;
            DX11PayloadLoader.Load(ref objectValue, reader);
            pObject.ObjectId = (uint)objectValue;
            {
                ulong local = 0;
                DX11PayloadLoader.Load(ref local, reader);
                pObject.pDepthStencilState = (uint)local;
            }
            DX11PayloadLoader.Load(ref pObject.StencilRef, reader);
            return pObject;
        }
        
        /// <summary>
        /// Writes three 8-byte values followed by StencilRef at the width of its type.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_OMSETDEPTHSTENCILSTATE(ID3D11DEVICECONTEXT1_OMSETDEPTHSTENCILSTATE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];

            MemoryStream stream = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            {
                ulong local = in_pObject.ParentId;
                writer.Write(local);
            }
            {
                ulong local = in_pObject.ObjectId;
                writer.Write(local);
            }
            {
                ulong local = in_pObject.pDepthStencilState;
                writer.Write(local);
            }
            writer.Write(in_pObject.StencilRef);
            return data;
        }

        /// <summary>
        /// Same layout as the OMGetRenderTargets loader, except that the trailing handle is stored
        /// in pDepthStencilView.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_OMSETRENDERTARGETS LoadID3D11DEVICECONTEXT1_OMSETRENDERTARGETS(byte[] in_Data)
        {
            UInt32 anArraySize = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            
            ID3D11DEVICECONTEXT1_OMSETRENDERTARGETS pObject = new ID3D11DEVICECONTEXT1_OMSETRENDERTARGETS();
            
            ulong parentValue = 0;
            DX11PayloadLoader.Load(ref parentValue, reader);
            pObject.ParentId = (uint)parentValue;
            
            ulong objectValue = 0;
            DX11PayloadLoader.Load(ref objectValue, reader);
            pObject.ObjectId = (uint)objectValue;
            DX11PayloadLoader.Load(ref pObject.NumViews, reader);
            pObject.bppRenderTargetViewsPtr = reader.ReadBoolean();
            if(true == pObject.bppRenderTargetViewsPtr)
            {
                anArraySize = (( (pObject.NumViews * 8) / 8 ));
                ulong[] local = new ulong[anArraySize];
                DX11PayloadLoader.LoadArray(ref local, anArraySize, reader);
                pObject.ppRenderTargetViews = new uint[anArraySize];
                DX11PayloadLoader.CopyArray64to32(local, ref pObject.ppRenderTargetViews, anArraySize);
            }
            {
                // Always read after the optional render-target array; the payload has no separate
                // presence flag for it.
                ulong local = 0;
                DX11PayloadLoader.Load(ref local, reader);
                pObject.pDepthStencilView = (uint)local;
            }
            return pObject;
        }
        
        /// <summary>
        /// Writes the render-target count, the flag, the handles widened to 64 bits when present,
        /// then the depth-stencil handle.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_OMSETRENDERTARGETS(ID3D11DEVICECONTEXT1_OMSETRENDERTARGETS in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            UInt32 anArraySize = 0;

            MemoryStream stream = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            {
                ulong local = in_pObject.ParentId;
                writer.Write(local);
            }
            {
                ulong local = in_pObject.ObjectId;
                writer.Write(local);
            }
            writer.Write(in_pObject.NumViews);
            writer.Write(in_pObject.bppRenderTargetViewsPtr);
            if (true == in_pObject.bppRenderTargetViewsPtr)
            {
                anArraySize = (( (in_pObject.NumViews * 8) / 8 ));
                ulong[] local = new ulong[anArraySize];
                DX11PayloadLoader.CopyArray32to64(in_pObject.ppRenderTargetViews, ref local, anArraySize);
                DX11PayloadLoader.EncodeArray(writer, local, anArraySize);
            }
            {
                ulong local = in_pObject.pDepthStencilView;
                writer.Write(local);
            }
            return data;
        }

        /// <summary>
        /// Matches the get variant's layout, plus a flag-guarded array of UAV initial counts, sized
        /// by NumUAVs and read last.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS LoadID3D11DEVICECONTEXT1_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS(byte[] in_Data)
        {
            UInt32 anArraySize = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            
            ID3D11DEVICECONTEXT1_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS pObject = new ID3D11DEVICECONTEXT1_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS();
            
            ulong parentValue = 0;
            DX11PayloadLoader.Load(ref parentValue, reader);
            pObject.ParentId = (uint)parentValue;
            
            ulong objectValue = 0;
            DX11PayloadLoader.Load(ref objectValue, reader);
            pObject.ObjectId = (uint)objectValue;
            DX11PayloadLoader.Load(ref pObject.NumRTVs, reader);
            pObject.bppRenderTargetViewsPtr = reader.ReadBoolean();
            if(true == pObject.bppRenderTargetViewsPtr)
            {
                anArraySize = (( (pObject.NumRTVs * 8) / 8 ));
                ulong[] local = new ulong[anArraySize];
                DX11PayloadLoader.LoadArray(ref local, anArraySize, reader);
                pObject.ppRenderTargetViews = new uint[anArraySize];
                DX11PayloadLoader.CopyArray64to32(local, ref pObject.ppRenderTargetViews, anArraySize);
            }
            {
                ulong local = 0;
                DX11PayloadLoader.Load(ref local, reader);
                pObject.pDepthStencilView = (uint)local;
            }
            DX11PayloadLoader.Load(ref pObject.UAVStartSlot, reader);
            DX11PayloadLoader.Load(ref pObject.NumUAVs, reader);
            pObject.bppUnorderedAccessViewsPtr = reader.ReadBoolean();
            if(true == pObject.bppUnorderedAccessViewsPtr)
            {
                // The UAV handle count comes only from NumUAVs, read two lines above, and is
                // unaffected by NumRTVs.
                anArraySize = (( (pObject.NumUAVs * 8) / 8 ));
                ulong[] local = new ulong[anArraySize];
                DX11PayloadLoader.LoadArray(ref local, anArraySize, reader);
                pObject.ppUnorderedAccessViews = new uint[anArraySize];
                DX11PayloadLoader.CopyArray64to32(local, ref pObject.ppUnorderedAccessViews, anArraySize);
            }
            pObject.bpUAVInitialCountsPtr = reader.ReadBoolean();
            if(true == pObject.bpUAVInitialCountsPtr)
            {
                // Initial counts are 4-byte uints read straight into the field. With NumUAVs 2 and
                // the flag set, 8 bytes are consumed after the UAV handles.
                anArraySize = (( (pObject.NumUAVs * 4) / 4 ));
                pObject.pUAVInitialCounts = new uint[anArraySize];
                DX11PayloadLoader.LoadArray(ref pObject.pUAVInitialCounts, anArraySize, reader);
            }
            // Any bytes after the last field are left unread; the loader does not check that the
            // payload was fully consumed.
            return pObject;
        }

    }
}
