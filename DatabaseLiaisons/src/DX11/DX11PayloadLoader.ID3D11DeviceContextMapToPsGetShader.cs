/*
 * Converts records of Direct3D 11 device-context calls between flat little-endian byte arrays and
 * the typed record objects nested in DX11PayloadLoader. The records cover Map, the output-merger
 * get/set calls and three pixel-shader getters. Each Load method wraps the input in a MemoryStream
 * and BinaryReader and reads fields in a fixed order. Its matching Encode method writes the same
 * fields in the same order into a buffer sized by the record's EncodeSize, so the two must always
 * change together. Handle fields travel as 64-bit values and are held as 32-bit uints, and
 * optional fields and arrays sit behind a one-byte presence flag. Array lengths come from count
 * fields read earlier in the same record, and CheckElementCount guards each count-driven array
 * before it is allocated.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        /// <summary>
        /// Makes sure the unread part of the stream can hold an array before the caller allocates
        /// and fills it. The byte total is computed in 64 bits, so a large uint count times the
        /// element size cannot wrap. For example, 3 elements of 8 bytes need 24 bytes, and with
        /// only 20 bytes left after Position the method throws. A count of zero always passes.
        /// </summary>
        private static void CheckElementCount(System.IO.Stream in_Stream, uint in_Elements, uint in_ElementSize)
        {
            // Length minus Position is the number of bytes not yet consumed by the reader that
            // shares this stream.
            if ((ulong)in_Elements * in_ElementSize > (ulong)(in_Stream.Length - in_Stream.Position))
            {
                // The exception leaves the Load method before rObject is returned, so a short or
                // inflated buffer never produces a partly filled record.
                throw new System.IO.EndOfStreamException();
            }
        }

        /// <summary>
        /// Rebuilds a Map record from its bytes. The fields are ParentId, ObjectId, Return,
        /// pResource, Subresource, MapType, MapFlags and pMappedResource, in exactly the order
        /// EncodeID3D11DEVICECONTEXT_MAP writes them. The record has no arrays, so
        /// CheckElementCount is not involved and every field is always present.
        /// </summary>
        public static Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_MAP LoadID3D11DEVICECONTEXT_MAP(System.Byte[] in_Data)
        {
            // Reading starts at offset 0 and may cover the whole array. Bytes left over after the
            // last field are never looked at.
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);

            Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_MAP rObject = new Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_MAP();

            // ParentId takes 8 bytes in the payload but is kept as a uint. In an unchecked context
            // the cast keeps the low 32 bits, so 0x1_0000_0005 would load as 5.
            System.UInt64 _ParentId = 0;
            Load(ref _ParentId, reader);
            rObject.ParentId = (uint)_ParentId;

            // ObjectId follows directly with the same 8-byte width and the same narrowing.
            System.UInt64 _ObjectId = 0;
            Load(ref _ObjectId, reader);
            rObject.ObjectId = (uint)_ObjectId;

            // Return is read straight into its field with the width chosen by that field's Load
            // overload. Changing the field's type therefore moves every later field in the layout.
            Load(ref rObject.Return, reader);

            // pResource is another 64-bit handle narrowed to uint, like the ids above.
            System.UInt64 _pResource = 0;
            Load(ref _pResource, reader);
            rObject.pResource = (uint)_pResource;

            Load(ref rObject.Subresource, reader);
            // MapType is read as a raw 32-bit value. A C# enum cast accepts any number, including
            // values D3D11_MAP does not name, so no range check happens here.
            rObject.MapType = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_MAP)reader.ReadUInt32();
            Load(ref rObject.MapFlags, reader);
            // pMappedResource is the final field of the record.
            System.UInt64 _pMappedResource = 0;
            Load(ref _pMappedResource, reader);
            rObject.pMappedResource = (uint)_pMappedResource;
            
            return rObject;
        }
        /// <summary>
        /// Serializes a Map record in the same field order the loader reads. The MemoryStream over
        /// the fixed-size buffer cannot grow. If EncodeSize is smaller than the bytes written, a
        /// write throws NotSupportedException; if it is larger, the tail of the array stays zero.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_MAP(Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_MAP in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);

            // Widening the uint to UInt64 is lossless and always leaves the upper 32 bits zero,
            // which is the part the loader drops.
            System.UInt64 _ParentId = in_pObject.ParentId;
            writer.Write(_ParentId);

            System.UInt64 _ObjectId = in_pObject.ObjectId;
            writer.Write(_ObjectId);

            // The Write overload is chosen by the static type of Return and must match the Load
            // overload used for that field when reading.
            writer.Write(in_pObject.Return);

            System.UInt64 _pResource = in_pObject.pResource;
            writer.Write(_pResource);

            writer.Write(in_pObject.Subresource);
            // The enum goes out as a uint, so its 4 bytes line up with reader.ReadUInt32 in the
            // loader.
            writer.Write((uint)in_pObject.MapType);
            writer.Write(in_pObject.MapFlags);
            System.UInt64 _pMappedResource = in_pObject.pMappedResource;
            writer.Write(_pMappedResource);
            
            return data;
        }
        /// <summary>
        /// Loads an OMGetBlendState record. After three 8-byte values come two optional parts, a
        /// four-float blend factor and a sample mask, and each sits behind its own flag byte. When
        /// a flag is false, this method does not assign the matching field.
        /// </summary>
        public static Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMGETBLENDSTATE LoadID3D11DEVICECONTEXT_OMGETBLENDSTATE(System.Byte[] in_Data)
        {
            uint elements = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);

            Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMGETBLENDSTATE rObject = new Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMGETBLENDSTATE();

            System.UInt64 _ParentId = 0;
            Load(ref _ParentId, reader);
            rObject.ParentId = (uint)_ParentId;

            System.UInt64 _ObjectId = 0;
            Load(ref _ObjectId, reader);
            rObject.ObjectId = (uint)_ObjectId;

            System.UInt64 _ppBlendState = 0;
            Load(ref _ppBlendState, reader);
            rObject.ppBlendState = (uint)_ppBlendState;

            // ReadBoolean consumes one byte and treats any nonzero value as true. That byte
            // decides whether the next bytes are blend-factor floats or the sample-mask flag.
            rObject.bBlendFactorPtr = reader.ReadBoolean();
            if (rObject.bBlendFactorPtr)
            {
                // The blend factor is a fixed four floats (16 bytes) and does not depend on any
                // count in the data, which is why CheckElementCount is not called here.
                elements = ((UInt32)(4));
                rObject.BlendFactor = new System.Single[elements];
                LoadArray(ref rObject.BlendFactor, elements, reader);
            }

            // The sample-mask flag's offset depends on the first flag. It sits after 24 bytes of
            // ids and handle plus one flag byte, so it is at offset 41 when the four floats are
            // present and at offset 25 when they are not.
            rObject.bpSampleMaskPtr = reader.ReadBoolean();
            if (rObject.bpSampleMaskPtr)
            {
                Load(ref rObject.pSampleMask, reader);
            }   
            
            return rObject;
        }
        /// <summary>
        /// Writes each flag byte before its payload, so the loader can branch on the flag before
        /// reading further. The field order matches LoadID3D11DEVICECONTEXT_OMGETBLENDSTATE.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_OMGETBLENDSTATE(Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMGETBLENDSTATE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint elements = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);

            System.UInt64 _ParentId = in_pObject.ParentId;
            writer.Write(_ParentId);

            System.UInt64 _ObjectId = in_pObject.ObjectId;
            writer.Write(_ObjectId);

            System.UInt64 _ppBlendState = in_pObject.ppBlendState;
            writer.Write(_ppBlendState);
            writer.Write(in_pObject.bBlendFactorPtr);
            if(in_pObject.bBlendFactorPtr)
            {
	            // Always four elements, mirroring the fixed count in the loader whatever the
	            // length of BlendFactor.
	            elements = ((UInt32)(4));
	            EncodeArray(writer, in_pObject.BlendFactor, elements);
            }

            writer.Write(in_pObject.bpSampleMaskPtr);
            if(in_pObject.bpSampleMaskPtr)
            {
                // pSampleMask is written only when its flag is set, so the flag alone decides
                // whether these bytes exist.
                writer.Write(in_pObject.pSampleMask);
            }
            
            return data;
        }
        /// <summary>
        /// Loads an OMGetDepthStencilState record. It has three 8-byte values, then a flag byte,
        /// then the stencil reference only when the flag is nonzero.
        /// </summary>
        public static Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMGETDEPTHSTENCILSTATE LoadID3D11DEVICECONTEXT_OMGETDEPTHSTENCILSTATE(System.Byte[] in_Data)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);

            Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMGETDEPTHSTENCILSTATE rObject = new Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMGETDEPTHSTENCILSTATE();

            System.UInt64 _ParentId = 0;
            Load(ref _ParentId, reader);
            rObject.ParentId = (uint)_ParentId;

            System.UInt64 _ObjectId = 0;
            Load(ref _ObjectId, reader);
            rObject.ObjectId = (uint)_ObjectId;

            System.UInt64 _ppDepthStencilState = 0;
            Load(ref _ppDepthStencilState, reader);
            rObject.ppDepthStencilState = (uint)_ppDepthStencilState;
            
            // Without this flag byte the loader could not tell whether the buffer contains a
            // stencil reference.
            rObject.bpStencilRefPtr = reader.ReadBoolean();
            if (rObject.bpStencilRefPtr)
            {
                Load(ref rObject.pStencilRef, reader);
            }   
            
            return rObject;
        }
        /// <summary>
        /// Mirrors the loader: three widened 64-bit values, the flag, and pStencilRef only when the
        /// flag is true.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_OMGETDEPTHSTENCILSTATE(Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMGETDEPTHSTENCILSTATE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);

            System.UInt64 _ParentId = in_pObject.ParentId;
            writer.Write(_ParentId);

            System.UInt64 _ObjectId = in_pObject.ObjectId;
            writer.Write(_ObjectId);

            System.UInt64 _ppDepthStencilState = in_pObject.ppDepthStencilState;
            writer.Write(_ppDepthStencilState);

            writer.Write(in_pObject.bpStencilRefPtr);
            if(in_pObject.bpStencilRefPtr)
            {
                writer.Write(in_pObject.pStencilRef);
            }
            
            return data;
        }
        /// <summary>
        /// Loads an OMGetRenderTargets record. NumViews is read before the flag because it supplies
        /// the length of the handle array. ppDepthStencilView comes after the array, so its offset
        /// shifts by 8 bytes for each view present.
        /// </summary>
        public static Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMGETRENDERTARGETS LoadID3D11DEVICECONTEXT_OMGETRENDERTARGETS(System.Byte[] in_Data)
        {
            uint elements = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);

            Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMGETRENDERTARGETS rObject = new Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMGETRENDERTARGETS();

            System.UInt64 _ParentId = 0;
            Load(ref _ParentId, reader);
            rObject.ParentId = (uint)_ParentId;

            System.UInt64 _ObjectId = 0;
            Load(ref _ObjectId, reader);
            rObject.ObjectId = (uint)_ObjectId;

            // NumViews must come before the array so the count is known when the array is sized.
            Load(ref rObject.NumViews, reader);

            rObject.bppRenderTargetViewsPtr = reader.ReadBoolean();
            if (rObject.bppRenderTargetViewsPtr)
            {
                // Multiplying by the 8-byte element size and dividing back gives the count itself
                // for ordinary values. For example, NumViews 3 gives 24 / 8 = 3 handles.
                elements = (UInt32)(rObject.NumViews * 8) / 8;
                // Checks the count against the unread bytes before anything is allocated. NumViews
                // 3 needs 24 bytes still unread.
                CheckElementCount(stream, elements, 8);
                // The handles are read at their 64-bit wire width into a temporary array.
                // CopyArray64to32 then copies them into the uint array kept on the record.
                System.UInt64[] _ppRenderTargetViews = new System.UInt64[elements];
                LoadArray(ref _ppRenderTargetViews, elements, reader);
                rObject.ppRenderTargetViews = new uint[elements];
                CopyArray64to32(_ppRenderTargetViews, ref rObject.ppRenderTargetViews, elements);

            }

            // The depth-stencil view is read whether or not the array flag was set; only its
            // position moves.
            System.UInt64 _ppDepthStencilView = 0;
            Load(ref _ppDepthStencilView, reader);
            rObject.ppDepthStencilView = (uint)_ppDepthStencilView;
            
            return rObject;
        }
        /// <summary>
        /// Mirrors the loader, widening each stored uint handle back to 64 bits through
        /// CopyArray32to64 before writing. No size check is needed here because the count comes
        /// from the object, not from untrusted bytes.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_OMGETRENDERTARGETS(Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMGETRENDERTARGETS in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint elements = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);

            System.UInt64 _ParentId = in_pObject.ParentId;
            writer.Write(_ParentId);

            System.UInt64 _ObjectId = in_pObject.ObjectId;
            writer.Write(_ObjectId);

            writer.Write(in_pObject.NumViews);

            writer.Write(in_pObject.bppRenderTargetViewsPtr);
            if(in_pObject.bppRenderTargetViewsPtr)
            {
	            // Uses the same count formula as the loader, so both sides agree on how many
	            // 8-byte handles follow the flag.
	            elements = (UInt32)(in_pObject.NumViews*8) / 8;
                System.UInt64[] _ppRenderTargetViews = new UInt64[elements];
                CopyArray32to64(in_pObject.ppRenderTargetViews, ref _ppRenderTargetViews, elements);
                EncodeArray(writer, _ppRenderTargetViews, elements);

            }

            System.UInt64 _ppDepthStencilView = in_pObject.ppDepthStencilView;
            writer.Write(_ppDepthStencilView);
            
            return data;
        }
        /// <summary>
        /// Loads an OMGetRenderTargetsAndUnorderedAccessViews record, which holds two count-driven
        /// handle arrays. The fields run NumRTVs, flag, render-target handles, depth-stencil view,
        /// UAVStartSlot, NumUAVs, flag, UAV handles. Each array is sized from its own count and
        /// checked separately against the remaining bytes.
        /// </summary>
        public static Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMGETRENDERTARGETSANDUNORDEREDACCESSVIEWS LoadID3D11DEVICECONTEXT_OMGETRENDERTARGETSANDUNORDEREDACCESSVIEWS(System.Byte[] in_Data)
        {
            uint elements = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);

            Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMGETRENDERTARGETSANDUNORDEREDACCESSVIEWS rObject = new Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMGETRENDERTARGETSANDUNORDEREDACCESSVIEWS();

            System.UInt64 _ParentId = 0;
            Load(ref _ParentId, reader);
            rObject.ParentId = (uint)_ParentId;

            System.UInt64 _ObjectId = 0;
            Load(ref _ObjectId, reader);
            rObject.ObjectId = (uint)_ObjectId;

            Load(ref rObject.NumRTVs, reader);

            rObject.bppRenderTargetViewsPtr = reader.ReadBoolean();
            if (rObject.bppRenderTargetViewsPtr)
            {
                // The render-target array length comes from NumRTVs. For example, NumRTVs 2 gives
                // 16 bytes of handles.
                elements = (UInt32)(rObject.NumRTVs * 8) / 8;
                CheckElementCount(stream, elements, 8);
                System.UInt64[] _ppRenderTargetViews = new System.UInt64[elements];
                LoadArray(ref _ppRenderTargetViews, elements, reader);
                rObject.ppRenderTargetViews = new uint[elements];
                CopyArray64to32(_ppRenderTargetViews, ref rObject.ppRenderTargetViews, elements);

            }

            System.UInt64 _ppDepthStencilView = 0;
            Load(ref _ppDepthStencilView, reader);
            rObject.ppDepthStencilView = (uint)_ppDepthStencilView;

            // UAVStartSlot and NumUAVs sit between the depth-stencil view and the second flag.
            // NumUAVs must be read here because it sizes the UAV array that follows.
            Load(ref rObject.UAVStartSlot, reader);
            Load(ref rObject.NumUAVs, reader);

            rObject.bppUnorderedAccessViewsPtr = reader.ReadBoolean();
            if (rObject.bppUnorderedAccessViewsPtr)
            {
                // The second array reuses the elements variable with the UAV count. It is checked
                // against the bytes left after everything read so far.
                elements = (UInt32)(rObject.NumUAVs * 8) / 8;
                CheckElementCount(stream, elements, 8);
                System.UInt64[] _ppUnorderedAccessViews = new System.UInt64[elements];
                LoadArray(ref _ppUnorderedAccessViews, elements, reader);
                rObject.ppUnorderedAccessViews = new uint[elements];
                CopyArray64to32(_ppUnorderedAccessViews, ref rObject.ppUnorderedAccessViews, elements);

            }
            
            return rObject;
        }
        /// <summary>
        /// Writes the two arrays in the same positions the loader expects, each preceded by its
        /// flag byte and widened to 64-bit handles.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_OMGETRENDERTARGETSANDUNORDEREDACCESSVIEWS(Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMGETRENDERTARGETSANDUNORDEREDACCESSVIEWS in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint elements = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);

            System.UInt64 _ParentId = in_pObject.ParentId;
            writer.Write(_ParentId);

            System.UInt64 _ObjectId = in_pObject.ObjectId;
            writer.Write(_ObjectId);

            writer.Write(in_pObject.NumRTVs);

            writer.Write(in_pObject.bppRenderTargetViewsPtr);
            if(in_pObject.bppRenderTargetViewsPtr)
            {
	            elements = (UInt32)(in_pObject.NumRTVs*8) / 8;
                System.UInt64[] _ppRenderTargetViews = new UInt64[elements];
                CopyArray32to64(in_pObject.ppRenderTargetViews, ref _ppRenderTargetViews, elements);
                EncodeArray(writer, _ppRenderTargetViews, elements);

            }

            System.UInt64 _ppDepthStencilView = in_pObject.ppDepthStencilView;
            writer.Write(_ppDepthStencilView);

            writer.Write(in_pObject.UAVStartSlot);
            writer.Write(in_pObject.NumUAVs);

            writer.Write(in_pObject.bppUnorderedAccessViewsPtr);
            if(in_pObject.bppUnorderedAccessViewsPtr)
            {
	            // The UAV count formula matches the loader, so the number of 8-byte handles
	            // written equals the number read back.
	            elements = (UInt32)(in_pObject.NumUAVs*8) / 8;
                System.UInt64[] _ppUnorderedAccessViews = new UInt64[elements];
                CopyArray32to64(in_pObject.ppUnorderedAccessViews, ref _ppUnorderedAccessViews, elements);
                EncodeArray(writer, _ppUnorderedAccessViews, elements);

            }
            
            return data;
        }
        /// <summary>
        /// Loads an OMSetBlendState record. It has the 64-bit pBlendState handle, an optional
        /// four-float blend factor behind a flag byte, and then SampleMask, which has no flag.
        /// </summary>
        public static Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETBLENDSTATE LoadID3D11DEVICECONTEXT_OMSETBLENDSTATE(System.Byte[] in_Data)
        {
            uint elements = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);

            Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETBLENDSTATE rObject = new Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETBLENDSTATE();

            System.UInt64 _ParentId = 0;
            Load(ref _ParentId, reader);
            rObject.ParentId = (uint)_ParentId;

            System.UInt64 _ObjectId = 0;
            Load(ref _ObjectId, reader);
            rObject.ObjectId = (uint)_ObjectId;

            System.UInt64 _pBlendState = 0;
            Load(ref _pBlendState, reader);
            rObject.pBlendState = (uint)_pBlendState;

            rObject.bBlendFactorPtr = reader.ReadBoolean();
            if (rObject.bBlendFactorPtr)
            {
                // The blend factor is always four floats when present, as in the get-blend-state
                // record.
                elements = ((UInt32)(4));
                rObject.BlendFactor = new System.Single[elements];
                LoadArray(ref rObject.BlendFactor, elements, reader);
            }

            // SampleMask is always present and is read right after the flag byte or the 16
            // blend-factor bytes, depending on the flag.
            Load(ref rObject.SampleMask, reader);
            
            return rObject;
        }
        /// <summary>
        /// Mirrors the loader. The flag byte and up to four blend-factor floats come before the
        /// unconditional SampleMask.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_OMSETBLENDSTATE(Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETBLENDSTATE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint elements = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);

            System.UInt64 _ParentId = in_pObject.ParentId;
            writer.Write(_ParentId);

            System.UInt64 _ObjectId = in_pObject.ObjectId;
            writer.Write(_ObjectId);

            System.UInt64 _pBlendState = in_pObject.pBlendState;
            writer.Write(_pBlendState);
            writer.Write(in_pObject.bBlendFactorPtr);
            if(in_pObject.bBlendFactorPtr)
            {
	            elements = ((UInt32)(4));
	            EncodeArray(writer, in_pObject.BlendFactor, elements);
            }

            writer.Write(in_pObject.SampleMask);
            
            return data;
        }
        /// <summary>
        /// Loads an OMSetDepthStencilState record, which has a fixed layout with no flags:
        /// ParentId, ObjectId and the pDepthStencilState handle as 8-byte values, then StencilRef.
        /// </summary>
        public static Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETDEPTHSTENCILSTATE LoadID3D11DEVICECONTEXT_OMSETDEPTHSTENCILSTATE(System.Byte[] in_Data)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);

            Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETDEPTHSTENCILSTATE rObject = new Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETDEPTHSTENCILSTATE();

            System.UInt64 _ParentId = 0;
            Load(ref _ParentId, reader);
            rObject.ParentId = (uint)_ParentId;

            System.UInt64 _ObjectId = 0;
            Load(ref _ObjectId, reader);
            rObject.ObjectId = (uint)_ObjectId;

            System.UInt64 _pDepthStencilState = 0;
            Load(ref _pDepthStencilState, reader);
            rObject.pDepthStencilState = (uint)_pDepthStencilState;

            Load(ref rObject.StencilRef, reader);
            
            return rObject;
        }
        /// <summary>
        /// Writes the same fixed layout. Every field is always present, so the output length does
        /// not depend on the values.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_OMSETDEPTHSTENCILSTATE(Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETDEPTHSTENCILSTATE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);

            System.UInt64 _ParentId = in_pObject.ParentId;
            writer.Write(_ParentId);

            System.UInt64 _ObjectId = in_pObject.ObjectId;
            writer.Write(_ObjectId);

            System.UInt64 _pDepthStencilState = in_pObject.pDepthStencilState;
            writer.Write(_pDepthStencilState);

            writer.Write(in_pObject.StencilRef);
            
            return data;
        }
        /// <summary>
        /// Loads an OMSetRenderTargets record. The layout is the same as the render-target getter:
        /// NumViews, flag, 8-byte handles narrowed to uint, then the 8-byte depth-stencil view,
        /// stored here as pDepthStencilView.
        /// </summary>
        public static Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETRENDERTARGETS LoadID3D11DEVICECONTEXT_OMSETRENDERTARGETS(System.Byte[] in_Data)
        {
            uint elements = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);

            Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETRENDERTARGETS rObject = new Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETRENDERTARGETS();

            System.UInt64 _ParentId = 0;
            Load(ref _ParentId, reader);
            rObject.ParentId = (uint)_ParentId;

            System.UInt64 _ObjectId = 0;
            Load(ref _ObjectId, reader);
            rObject.ObjectId = (uint)_ObjectId;

            Load(ref rObject.NumViews, reader);

            rObject.bppRenderTargetViewsPtr = reader.ReadBoolean();
            if (rObject.bppRenderTargetViewsPtr)
            {
                // For example, NumViews 4 means 4 handles, and 32 bytes must remain before they
                // are read.
                elements = (UInt32)(rObject.NumViews * 8) / 8;
                CheckElementCount(stream, elements, 8);
                System.UInt64[] _ppRenderTargetViews = new System.UInt64[elements];
                LoadArray(ref _ppRenderTargetViews, elements, reader);
                rObject.ppRenderTargetViews = new uint[elements];
                CopyArray64to32(_ppRenderTargetViews, ref rObject.ppRenderTargetViews, elements);

            }

            System.UInt64 _pDepthStencilView = 0;
            Load(ref _pDepthStencilView, reader);
            rObject.pDepthStencilView = (uint)_pDepthStencilView;
            
            return rObject;
        }
        /// <summary>
        /// Writes the count, the flag, the widened handle array when flagged, then the
        /// depth-stencil view, matching the loader's order.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_OMSETRENDERTARGETS(Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETRENDERTARGETS in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint elements = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);

            System.UInt64 _ParentId = in_pObject.ParentId;
            writer.Write(_ParentId);

            System.UInt64 _ObjectId = in_pObject.ObjectId;
            writer.Write(_ObjectId);

            writer.Write(in_pObject.NumViews);

            writer.Write(in_pObject.bppRenderTargetViewsPtr);
            if(in_pObject.bppRenderTargetViewsPtr)
            {
	            elements = (UInt32)(in_pObject.NumViews*8) / 8;
                System.UInt64[] _ppRenderTargetViews = new UInt64[elements];
                CopyArray32to64(in_pObject.ppRenderTargetViews, ref _ppRenderTargetViews, elements);
                EncodeArray(writer, _ppRenderTargetViews, elements);

            }

            System.UInt64 _pDepthStencilView = in_pObject.pDepthStencilView;
            writer.Write(_pDepthStencilView);
            
            return data;
        }
        /// <summary>
        /// Loads an OMSetRenderTargetsAndUnorderedAccessViews record with three optional arrays. It
        /// reads render-target handles sized by NumRTVs, UAV handles sized by NumUAVs, and UAV
        /// initial counts, also sized by NumUAVs. For example, with NumRTVs 2, NumUAVs 3 and every
        /// flag set, the arrays take 16, 24 and 12 bytes, and each check runs against the bytes
        /// left at that point.
        /// </summary>
        public static Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS LoadID3D11DEVICECONTEXT_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS(System.Byte[] in_Data)
        {
            uint elements = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);

            Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS rObject = new Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS();

            System.UInt64 _ParentId = 0;
            Load(ref _ParentId, reader);
            rObject.ParentId = (uint)_ParentId;

            System.UInt64 _ObjectId = 0;
            Load(ref _ObjectId, reader);
            rObject.ObjectId = (uint)_ObjectId;

            Load(ref rObject.NumRTVs, reader);

            rObject.bppRenderTargetViewsPtr = reader.ReadBoolean();
            if (rObject.bppRenderTargetViewsPtr)
            {
                // The render-target count formula and bounds check are the same as in the getter
                // records.
                elements = (UInt32)(rObject.NumRTVs * 8) / 8;
                CheckElementCount(stream, elements, 8);
                System.UInt64[] _ppRenderTargetViews = new System.UInt64[elements];
                LoadArray(ref _ppRenderTargetViews, elements, reader);
                rObject.ppRenderTargetViews = new uint[elements];
                CopyArray64to32(_ppRenderTargetViews, ref rObject.ppRenderTargetViews, elements);

            }

            System.UInt64 _pDepthStencilView = 0;
            Load(ref _pDepthStencilView, reader);
            rObject.pDepthStencilView = (uint)_pDepthStencilView;

            Load(ref rObject.UAVStartSlot, reader);
            Load(ref rObject.NumUAVs, reader);

            rObject.bppUnorderedAccessViewsPtr = reader.ReadBoolean();
            if (rObject.bppUnorderedAccessViewsPtr)
            {
                // The UAV handle array is sized by NumUAVs. NumUAVs 3 needs 24 bytes before the
                // read.
                elements = (UInt32)(rObject.NumUAVs * 8) / 8;
                CheckElementCount(stream, elements, 8);
                System.UInt64[] _ppUnorderedAccessViews = new System.UInt64[elements];
                LoadArray(ref _ppUnorderedAccessViews, elements, reader);
                rObject.ppUnorderedAccessViews = new uint[elements];
                CopyArray64to32(_ppUnorderedAccessViews, ref rObject.ppUnorderedAccessViews, elements);

            }

            // The third flag follows the UAV handles, or directly follows the second flag when the
            // handles are absent.
            rObject.bpUAVInitialCountsPtr = reader.ReadBoolean();
            if (rObject.bpUAVInitialCountsPtr)
            {
                // Initial counts are 4 bytes each, so NumUAVs 3 gives 12 / 4 = 3 elements and the
                // check requires 12 bytes.
                elements = (UInt32)(rObject.NumUAVs * 4) / 4;
                CheckElementCount(stream, elements, 4);
                // The counts are stored at their wire width, so they load straight into the uint
                // array with no 64-bit temporary or narrowing copy.
                rObject.pUAVInitialCounts = new uint[elements];
                LoadArray(ref rObject.pUAVInitialCounts, elements, reader);

            }
            
            return rObject;
        }
        /// <summary>
        /// Writes all three optional arrays behind their flags. The initial counts reuse NumUAVs as
        /// their length, just as the loader does.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS(Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint elements = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);

            System.UInt64 _ParentId = in_pObject.ParentId;
            writer.Write(_ParentId);

            System.UInt64 _ObjectId = in_pObject.ObjectId;
            writer.Write(_ObjectId);

            writer.Write(in_pObject.NumRTVs);

            writer.Write(in_pObject.bppRenderTargetViewsPtr);
            if(in_pObject.bppRenderTargetViewsPtr)
            {
	            elements = (UInt32)(in_pObject.NumRTVs*8) / 8;
                System.UInt64[] _ppRenderTargetViews = new UInt64[elements];
                CopyArray32to64(in_pObject.ppRenderTargetViews, ref _ppRenderTargetViews, elements);
                EncodeArray(writer, _ppRenderTargetViews, elements);

            }

            System.UInt64 _pDepthStencilView = in_pObject.pDepthStencilView;
            writer.Write(_pDepthStencilView);

            writer.Write(in_pObject.UAVStartSlot);
            writer.Write(in_pObject.NumUAVs);

            writer.Write(in_pObject.bppUnorderedAccessViewsPtr);
            if(in_pObject.bppUnorderedAccessViewsPtr)
            {
	            // Uses the same UAV count as the loader, so the number of handles written matches
	            // the number read.
	            elements = (UInt32)(in_pObject.NumUAVs*8) / 8;
                System.UInt64[] _ppUnorderedAccessViews = new UInt64[elements];
                CopyArray32to64(in_pObject.ppUnorderedAccessViews, ref _ppUnorderedAccessViews, elements);
                EncodeArray(writer, _ppUnorderedAccessViews, elements);

            }

            writer.Write(in_pObject.bpUAVInitialCountsPtr);
            if(in_pObject.bpUAVInitialCountsPtr)
            {
	            // The initial counts use NumUAVs with a 4-byte element size and are written
	            // directly without widening.
	            elements = (UInt32)(in_pObject.NumUAVs*4) / 4;
	            EncodeArray(writer, in_pObject.pUAVInitialCounts, elements);
            }
            
            return data;
        }
        /// <summary>
        /// Loads a PSGetConstantBuffers record: StartSlot, NumBuffers, a flag byte, and then
        /// NumBuffers 8-byte buffer handles narrowed to uint when the flag is set.
        /// </summary>
        public static Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_PSGETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT_PSGETCONSTANTBUFFERS(System.Byte[] in_Data)
        {
            uint elements = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);

            Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_PSGETCONSTANTBUFFERS rObject = new Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_PSGETCONSTANTBUFFERS();

            System.UInt64 _ParentId = 0;
            Load(ref _ParentId, reader);
            rObject.ParentId = (uint)_ParentId;

            System.UInt64 _ObjectId = 0;
            Load(ref _ObjectId, reader);
            rObject.ObjectId = (uint)_ObjectId;

            Load(ref rObject.StartSlot, reader);
            Load(ref rObject.NumBuffers, reader);

            rObject.bppConstantBuffersPtr = reader.ReadBoolean();
            if (rObject.bppConstantBuffersPtr)
            {
                // The length comes from NumBuffers, which was read just before the flag. For
                // example, NumBuffers 5 needs 40 bytes remaining.
                elements = (UInt32)(rObject.NumBuffers * 8) / 8;
                CheckElementCount(stream, elements, 8);
                System.UInt64[] _ppConstantBuffers = new System.UInt64[elements];
                LoadArray(ref _ppConstantBuffers, elements, reader);
                rObject.ppConstantBuffers = new uint[elements];
                CopyArray64to32(_ppConstantBuffers, ref rObject.ppConstantBuffers, elements);

            }
            
            return rObject;
        }
        /// <summary>
        /// Mirrors the loader, widening each stored handle to 64 bits before writing the array.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_PSGETCONSTANTBUFFERS(Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_PSGETCONSTANTBUFFERS in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint elements = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);

            System.UInt64 _ParentId = in_pObject.ParentId;
            writer.Write(_ParentId);

            System.UInt64 _ObjectId = in_pObject.ObjectId;
            writer.Write(_ObjectId);

            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumBuffers);

            writer.Write(in_pObject.bppConstantBuffersPtr);
            if(in_pObject.bppConstantBuffersPtr)
            {
		        elements = (UInt32)(in_pObject.NumBuffers*8) / 8;
                System.UInt64[] _ppConstantBuffers = new UInt64[elements];
                CopyArray32to64(in_pObject.ppConstantBuffers, ref _ppConstantBuffers, elements);
                EncodeArray(writer, _ppConstantBuffers, elements);

            }
            
            return data;
        }
        /// <summary>
        /// Loads a PSGetSamplers record with the same shape as the constant-buffer getter:
        /// StartSlot, NumSamplers, a flag byte, and a 64-bit sampler handle array sized by
        /// NumSamplers.
        /// </summary>
        public static Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_PSGETSAMPLERS LoadID3D11DEVICECONTEXT_PSGETSAMPLERS(System.Byte[] in_Data)
        {
            uint elements = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);

            Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_PSGETSAMPLERS rObject = new Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_PSGETSAMPLERS();

            System.UInt64 _ParentId = 0;
            Load(ref _ParentId, reader);
            rObject.ParentId = (uint)_ParentId;

            System.UInt64 _ObjectId = 0;
            Load(ref _ObjectId, reader);
            rObject.ObjectId = (uint)_ObjectId;

            Load(ref rObject.StartSlot, reader);
            Load(ref rObject.NumSamplers, reader);

            rObject.bppSamplersPtr = reader.ReadBoolean();
            if (rObject.bppSamplersPtr)
            {
                // NumSamplers 2 gives 16 / 8 = 2 handles, checked against the remaining bytes
                // before allocation.
                elements = (UInt32)(rObject.NumSamplers * 8) / 8;
                CheckElementCount(stream, elements, 8);
                System.UInt64[] _ppSamplers = new System.UInt64[elements];
                LoadArray(ref _ppSamplers, elements, reader);
                rObject.ppSamplers = new uint[elements];
                CopyArray64to32(_ppSamplers, ref rObject.ppSamplers, elements);

            }
            
            return rObject;
        }
        /// <summary>
        /// Writes StartSlot, NumSamplers, the flag and, when flagged, the widened sampler handles,
        /// in loader order.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_PSGETSAMPLERS(Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_PSGETSAMPLERS in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint elements = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);

            System.UInt64 _ParentId = in_pObject.ParentId;
            writer.Write(_ParentId);

            System.UInt64 _ObjectId = in_pObject.ObjectId;
            writer.Write(_ObjectId);

            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumSamplers);

            writer.Write(in_pObject.bppSamplersPtr);
            if(in_pObject.bppSamplersPtr)
            {
	            elements = (UInt32)(in_pObject.NumSamplers*8) / 8;
                System.UInt64[] _ppSamplers = new UInt64[elements];
                CopyArray32to64(in_pObject.ppSamplers, ref _ppSamplers, elements);
                EncodeArray(writer, _ppSamplers, elements);

            }
            
            return data;
        }
        /// <summary>
        /// Loads a PSGetShader record. The class-instance array takes its length from the optional
        /// pNumClassInstances, so that count's flag and value come first. When the count is absent,
        /// the array length is zero even if the array's own flag is set.
        /// </summary>
        public static Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_PSGETSHADER LoadID3D11DEVICECONTEXT_PSGETSHADER(System.Byte[] in_Data)
        {
            uint elements = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);

            Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_PSGETSHADER rObject = new Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_PSGETSHADER();

            System.UInt64 _ParentId = 0;
            Load(ref _ParentId, reader);
            rObject.ParentId = (uint)_ParentId;

            System.UInt64 _ObjectId = 0;
            Load(ref _ObjectId, reader);
            rObject.ObjectId = (uint)_ObjectId;

            // ppPixelShader is a 64-bit handle narrowed to uint like the ids before it.
            System.UInt64 _ppPixelShader = 0;
            Load(ref _ppPixelShader, reader);
            rObject.ppPixelShader = (uint)_ppPixelShader;

            rObject.bpNumClassInstancesPtr = reader.ReadBoolean();
            if (rObject.bpNumClassInstancesPtr)
            {
                // pNumClassInstances is read only when its flag is set; otherwise the field is not
                // assigned here.
                Load(ref rObject.pNumClassInstances, reader);
            }

            rObject.bppClassInstancesPtr = reader.ReadBoolean();
            if (rObject.bppClassInstancesPtr)
            {
                // The count is used only if its presence flag was set. With the flag set and
                // pNumClassInstances 2, this gives 16 / 8 = 2 handles. With the flag clear it
                // gives 0, the size check passes and an empty array is allocated.
                elements = ((rObject.bpNumClassInstancesPtr == true ? rObject.pNumClassInstances : (uint)(0)) * 8) / 8;
                CheckElementCount(stream, elements, 8);
                System.UInt64[] _ppClassInstances = new System.UInt64[elements];
                LoadArray(ref _ppClassInstances, elements, reader);
                rObject.ppClassInstances = new uint[elements];
                CopyArray64to32(_ppClassInstances, ref rObject.ppClassInstances, elements);

            }
            
            return rObject;
        }
        /// <summary>
        /// Mirrors the loader. The optional count is written before the class-instance flag and
        /// handles, so the loader has the count before it needs it.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_PSGETSHADER(Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DEVICECONTEXT_PSGETSHADER in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint elements = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);

            System.UInt64 _ParentId = in_pObject.ParentId;
            writer.Write(_ParentId);

            System.UInt64 _ObjectId = in_pObject.ObjectId;
            writer.Write(_ObjectId);

            System.UInt64 _ppPixelShader = in_pObject.ppPixelShader;
            writer.Write(_ppPixelShader);

            writer.Write(in_pObject.bpNumClassInstancesPtr);
            if(in_pObject.bpNumClassInstancesPtr)
            {
                writer.Write(in_pObject.pNumClassInstances);
            }

            writer.Write(in_pObject.bppClassInstancesPtr);
            if(in_pObject.bppClassInstancesPtr)
            {
	            // Applies the same rule as the loader: with no count present, zero handles are
	            // written even when the array flag is set.
	            elements = ((in_pObject.bpNumClassInstancesPtr == true?in_pObject.pNumClassInstances:(UInt32)0) * 8) / 8;
                System.UInt64[] _ppClassInstances = new UInt64[elements];
                CopyArray32to64(in_pObject.ppClassInstances, ref _ppClassInstances, elements);
                EncodeArray(writer, _ppClassInstances, elements);

            }
            
            return data;
        }
    }
}
