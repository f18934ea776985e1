/*
 * Converts recorded Direct3D 10 device-call records between byte arrays and typed objects, with
 * one Load and one Encode method per call kind, all sharing one layout. Each Load wraps the input
 * in a MemoryStream and reads fields strictly in order. First come 64-bit ids narrowed to uint,
 * then the call's arguments, where each pointer-like argument is a boolean presence flag followed
 * by its payload only when the flag is true. Each Encode writes the same fields in the same order
 * into a buffer sized by the object's EncodeSize, so loading an encoded record walks the same
 * bytes. Descriptor and array payloads go to shared helpers of this partial class, such as
 * LoadArray, EncodeArray and the per-struct D3D10 loaders and encoders.
 */
using System;
using System.IO;


namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
//-------------- ID3D10DEVICE1_CREATEQUERY --------------
        public static ID3D10DEVICE1_CREATEQUERY LoadID3D10DEVICE1_CREATEQUERY(byte[] in_Data)
        {
            // The stream covers the whole array and every field is read from the current position,
            // so the read order below is the stored format and must match
            // EncodeID3D10DEVICE1_CREATEQUERY step for step.
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE1_CREATEQUERY pObject = new ID3D10DEVICE1_CREATEQUERY();

            // One 64-bit scratch value is reused for every id, and each Load overwrites it, so
            // each cast to the target field has to happen before the next read.
            ulong tmpULNG = 0;
            Load(ref tmpULNG, reader);
            // The id is stored as 64 bits but kept as uint, so only the low 32 bits survive; for
            // example, a stored 0x100000005 becomes 5.
            pObject.ParentId = (uint)tmpULNG;

            Load(ref tmpULNG, reader);
            pObject.ObjectId = (uint)tmpULNG;

            Load(ref pObject.Return, reader);
            // A true flag means a query description follows. A false flag means nothing for it is
            // stored and pQueryDesc keeps its default value.
            pObject.bpQueryDescPtr = reader.ReadBoolean();

            if (pObject.bpQueryDescPtr)
            {
                pObject.pQueryDesc = LoadD3D10_QUERY_DESC(reader);
            }

            // ppQuery is read after the optional descriptor, so its position in the bytes depends
            // on whether the flag was set.
            Load(ref tmpULNG, reader);
            pObject.ppQuery = (uint)tmpULNG;


            return pObject;
        }

        public static byte[] EncodeID3D10DEVICE1_CREATEQUERY(ID3D10DEVICE1_CREATEQUERY in_pObject)
        {
            // The output array has exactly EncodeSize bytes and the MemoryStream over a fixed
            // array cannot grow, so writing past that size throws, while writing less leaves the
            // tail as zero bytes.
            byte[] data = new byte[in_pObject.EncodeSize];

            MemoryStream stream = new MemoryStream(data,0,data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            UInt64 tmpValue;

            // Ids are widened to UInt64 through tmpValue so each one takes 8 bytes, matching the
            // 64-bit id reads in the loader.
            tmpValue = in_pObject.ParentId;
            writer.Write(tmpValue);


            tmpValue = in_pObject.ObjectId;
            writer.Write(tmpValue);

            writer.Write(in_pObject.Return);
            // BinaryWriter stores the flag as one byte, and the descriptor is written only when
            // the flag is true, which keeps the layout in step with the loader's branch.
            writer.Write(in_pObject.bpQueryDescPtr);

            if (in_pObject.bpQueryDescPtr)
            {
                EncodeD3D10_QUERY_DESC(writer, in_pObject.pQueryDesc);
            }

            tmpValue = in_pObject.ppQuery;
            writer.Write(tmpValue);

            return data;
        }
//-------------- ID3D10DEVICE1_CREATERASTERIZERSTATE --------------
        public static ID3D10DEVICE1_CREATERASTERIZERSTATE LoadID3D10DEVICE1_CREATERASTERIZERSTATE(byte[] in_Data)
        {
            // Same layout as the query record: two ids, Return, a presence flag, an optional
            // rasterizer descriptor, then the output handle.
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE1_CREATERASTERIZERSTATE pObject = new ID3D10DEVICE1_CREATERASTERIZERSTATE();

            ulong tmpULNG = 0;
            Load(ref tmpULNG, reader);
            pObject.ParentId = (uint)tmpULNG;

            Load(ref tmpULNG, reader);
            pObject.ObjectId = (uint)tmpULNG;

            Load(ref pObject.Return, reader);
            pObject.bpRasterizerDescPtr = reader.ReadBoolean();

            if (pObject.bpRasterizerDescPtr)
            {
                pObject.pRasterizerDesc = LoadD3D10_RASTERIZER_DESC(reader);
            }

            Load(ref tmpULNG, reader);
            pObject.ppRasterizerState = (uint)tmpULNG;


            return pObject;
        }

        public static byte[] EncodeID3D10DEVICE1_CREATERASTERIZERSTATE(ID3D10DEVICE1_CREATERASTERIZERSTATE in_pObject)
        {
            // As in every encoder here, the bytes written below must add up to EncodeSize: more
            // throws, and fewer leave trailing zeros in the returned array.
            byte[] data = new byte[in_pObject.EncodeSize];

            MemoryStream stream = new MemoryStream(data,0,data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            UInt64 tmpValue;

            tmpValue = in_pObject.ParentId;
            writer.Write(tmpValue);


            tmpValue = in_pObject.ObjectId;
            writer.Write(tmpValue);

            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.bpRasterizerDescPtr);

            if (in_pObject.bpRasterizerDescPtr)
            {
                EncodeD3D10_RASTERIZER_DESC(writer, in_pObject.pRasterizerDesc);
            }

            tmpValue = in_pObject.ppRasterizerState;
            writer.Write(tmpValue);

            return data;
        }
//-------------- ID3D10DEVICE1_CREATERENDERTARGETVIEW --------------
        public static ID3D10DEVICE1_CREATERENDERTARGETVIEW LoadID3D10DEVICE1_CREATERENDERTARGETVIEW(byte[] in_Data)
        {
            // Unlike the query and rasterizer records, this one carries a resource id between
            // Return and the descriptor flag, and the descriptor's shape depends on a value stored
            // inside it.
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE1_CREATERENDERTARGETVIEW pObject = new ID3D10DEVICE1_CREATERENDERTARGETVIEW();

            ulong tmpULNG = 0;
            Load(ref tmpULNG, reader);
            pObject.ParentId = (uint)tmpULNG;

            Load(ref tmpULNG, reader);
            pObject.ObjectId = (uint)tmpULNG;

            Load(ref pObject.Return, reader);
            Load(ref tmpULNG, reader);
            // pResource is a 64-bit id narrowed to uint, like ParentId and ObjectId.
            pObject.pResource = (uint)tmpULNG;
            pObject.bpDescPtr = reader.ReadBoolean();

            if (pObject.bpDescPtr)
            {
                // A second stream is opened on the same array at offset 8+8+4+8+1 = 29. That is
                // the byte right after the flag when the two ids and the resource take 8 bytes
                // each, Return 4 and the flag 1. This lets the descriptor be peeked without moving
                // the main reader.
                MemoryStream tmpStream = new MemoryStream(in_Data, (8+8+4+8+1),
                    in_Data.Length - (8+8+4+8+1));
                BinaryReader tmpReader = new BinaryReader(tmpStream);
                // The first 32-bit word of the descriptor is skipped. The second word is handed to
                // the descriptor loader as its selector, while the loader itself still reads the
                // descriptor through the main reader from the same position.
                tmpReader.ReadUInt32();
                // Because the peek uses a fixed offset, any change to the widths or order of the
                // fields before the flag has to be mirrored in the constant 29 as well.
                pObject.pDesc = LoadD3D10_RENDER_TARGET_VIEW_DESC(reader, tmpReader.ReadUInt32());
            }

            // The handle comes after however many bytes the descriptor loader consumed, which can
            // differ by view dimension.
            Load(ref tmpULNG, reader);
            pObject.ppRTView = (uint)tmpULNG;


            return pObject;
        }

        public static byte[] EncodeID3D10DEVICE1_CREATERENDERTARGETVIEW(ID3D10DEVICE1_CREATERENDERTARGETVIEW in_pObject)
        {
            // The encoder has no peek step; the descriptor is written in place right after the
            // flag.
            byte[] data = new byte[in_pObject.EncodeSize];

            MemoryStream stream = new MemoryStream(data,0,data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            UInt64 tmpValue;

            tmpValue = in_pObject.ParentId;
            writer.Write(tmpValue);


            tmpValue = in_pObject.ObjectId;
            writer.Write(tmpValue);

            writer.Write(in_pObject.Return);
            tmpValue = in_pObject.pResource;
            writer.Write(tmpValue);
            writer.Write(in_pObject.bpDescPtr);

            if (in_pObject.bpDescPtr)
            {
                // The selector comes from pDesc.ViewDimension here, while the loader reads it back
                // from the stored bytes. So this value and what the descriptor encoder writes as
                // the descriptor's second word have to agree.
                EncodeD3D10_RENDER_TARGET_VIEW_DESC(writer, in_pObject.pDesc, (UInt32)in_pObject.pDesc.ViewDimension);
            }

            tmpValue = in_pObject.ppRTView;
            writer.Write(tmpValue);

            return data;
        }
//-------------- ID3D10DEVICE1_CREATESAMPLERSTATE --------------
        public static ID3D10DEVICE1_CREATESAMPLERSTATE LoadID3D10DEVICE1_CREATESAMPLERSTATE(byte[] in_Data)
        {
            // Sampler records follow the query layout, with a sampler descriptor in the optional
            // slot and the sampler-state handle last.
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE1_CREATESAMPLERSTATE pObject = new ID3D10DEVICE1_CREATESAMPLERSTATE();

            ulong tmpULNG = 0;
            Load(ref tmpULNG, reader);
            pObject.ParentId = (uint)tmpULNG;

            Load(ref tmpULNG, reader);
            pObject.ObjectId = (uint)tmpULNG;

            Load(ref pObject.Return, reader);
            pObject.bpSamplerDescPtr = reader.ReadBoolean();

            if (pObject.bpSamplerDescPtr)
            {
                // The descriptor is read through the main reader, so the handle that follows
                // begins right after it.
                pObject.pSamplerDesc = LoadD3D10_SAMPLER_DESC(reader);
            }

            Load(ref tmpULNG, reader);
            pObject.ppSamplerState = (uint)tmpULNG;


            return pObject;
        }

        public static byte[] EncodeID3D10DEVICE1_CREATESAMPLERSTATE(ID3D10DEVICE1_CREATESAMPLERSTATE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];

            MemoryStream stream = new MemoryStream(data,0,data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            UInt64 tmpValue;

            tmpValue = in_pObject.ParentId;
            writer.Write(tmpValue);


            tmpValue = in_pObject.ObjectId;
            writer.Write(tmpValue);

            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.bpSamplerDescPtr);

            if (in_pObject.bpSamplerDescPtr)
            {
                EncodeD3D10_SAMPLER_DESC(writer, in_pObject.pSamplerDesc);
            }

            tmpValue = in_pObject.ppSamplerState;
            writer.Write(tmpValue);

            return data;
        }
//-------------- ID3D10DEVICE1_CREATESHADERRESOURCEVIEW --------------
        public static ID3D10DEVICE1_CREATESHADERRESOURCEVIEW LoadID3D10DEVICE1_CREATESHADERRESOURCEVIEW(byte[] in_Data)
        {
            // Same peek scheme as the render-target loader: a side stream at offset 29, one 32-bit
            // word skipped, and the next word passed as the selector.
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE1_CREATESHADERRESOURCEVIEW pObject = new ID3D10DEVICE1_CREATESHADERRESOURCEVIEW();

            ulong tmpULNG = 0;
            Load(ref tmpULNG, reader);
            pObject.ParentId = (uint)tmpULNG;

            Load(ref tmpULNG, reader);
            pObject.ObjectId = (uint)tmpULNG;

            Load(ref pObject.Return, reader);
            Load(ref tmpULNG, reader);
            // The resource id sits between Return and the flag, and it is part of the 29-byte
            // prefix the peek offset relies on.
            pObject.pResource = (uint)tmpULNG;
            pObject.bpDescPtr = reader.ReadBoolean();

            if (pObject.bpDescPtr)
            {
                MemoryStream tmpStream = new MemoryStream(in_Data, (8+8+4+8+1),
                    in_Data.Length - (8+8+4+8+1));
                BinaryReader tmpReader = new BinaryReader(tmpStream);
                tmpReader.ReadUInt32();
                // The side reader is used only for the selector; all consumption of descriptor
                // bytes happens on the main reader.
                pObject.pDesc = LoadD3D10_SHADER_RESOURCE_VIEW_DESC(reader, tmpReader.ReadUInt32());
            }

            Load(ref tmpULNG, reader);
            pObject.ppSRView = (uint)tmpULNG;


            return pObject;
        }

        public static byte[] EncodeID3D10DEVICE1_CREATESHADERRESOURCEVIEW(ID3D10DEVICE1_CREATESHADERRESOURCEVIEW in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];

            MemoryStream stream = new MemoryStream(data,0,data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            UInt64 tmpValue;

            tmpValue = in_pObject.ParentId;
            writer.Write(tmpValue);


            tmpValue = in_pObject.ObjectId;
            writer.Write(tmpValue);

            writer.Write(in_pObject.Return);
            tmpValue = in_pObject.pResource;
            writer.Write(tmpValue);
            writer.Write(in_pObject.bpDescPtr);

            if (in_pObject.bpDescPtr)
            {
                // As with render-target views, the view dimension chooses which descriptor variant
                // is written, and the loader recovers it from the stored bytes.
                EncodeD3D10_SHADER_RESOURCE_VIEW_DESC(writer, in_pObject.pDesc, (UInt32)in_pObject.pDesc.ViewDimension);
            }

            tmpValue = in_pObject.ppSRView;
            writer.Write(tmpValue);

            return data;
        }
//-------------- ID3D10DEVICE1_CREATESHADERRESOURCEVIEW1 --------------
        public static ID3D10DEVICE1_CREATESHADERRESOURCEVIEW1 LoadID3D10DEVICE1_CREATESHADERRESOURCEVIEW1(byte[] in_Data)
        {
            // Identical to the shader-resource-view loader, except the descriptor is decoded with
            // LoadD3D10_SHADER_RESOURCE_VIEW_DESC1.
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE1_CREATESHADERRESOURCEVIEW1 pObject = new ID3D10DEVICE1_CREATESHADERRESOURCEVIEW1();

            ulong tmpULNG = 0;
            Load(ref tmpULNG, reader);
            pObject.ParentId = (uint)tmpULNG;

            Load(ref tmpULNG, reader);
            pObject.ObjectId = (uint)tmpULNG;

            Load(ref pObject.Return, reader);
            Load(ref tmpULNG, reader);
            pObject.pResource = (uint)tmpULNG;
            pObject.bpDescPtr = reader.ReadBoolean();

            if (pObject.bpDescPtr)
            {
                MemoryStream tmpStream = new MemoryStream(in_Data, (8+8+4+8+1),
                    in_Data.Length - (8+8+4+8+1));
                BinaryReader tmpReader = new BinaryReader(tmpStream);
                tmpReader.ReadUInt32();
                // The DESC1 loader gets its selector by the same fixed-offset peek, so it depends
                // on the same 29-byte prefix.
                pObject.pDesc = LoadD3D10_SHADER_RESOURCE_VIEW_DESC1(reader, tmpReader.ReadUInt32());
            }

            Load(ref tmpULNG, reader);
            pObject.ppSRView = (uint)tmpULNG;


            return pObject;
        }

        public static byte[] EncodeID3D10DEVICE1_CREATESHADERRESOURCEVIEW1(ID3D10DEVICE1_CREATESHADERRESOURCEVIEW1 in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];

            MemoryStream stream = new MemoryStream(data,0,data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            UInt64 tmpValue;

            tmpValue = in_pObject.ParentId;
            writer.Write(tmpValue);


            tmpValue = in_pObject.ObjectId;
            writer.Write(tmpValue);

            writer.Write(in_pObject.Return);
            tmpValue = in_pObject.pResource;
            writer.Write(tmpValue);
            writer.Write(in_pObject.bpDescPtr);

            if (in_pObject.bpDescPtr)
            {
                // Encoding and loading choose the descriptor variant from the same view dimension,
                // taken here from the object and there read back from the stored bytes.
                EncodeD3D10_SHADER_RESOURCE_VIEW_DESC1(writer, in_pObject.pDesc, (UInt32)in_pObject.pDesc.ViewDimension);
            }

            tmpValue = in_pObject.ppSRView;
            writer.Write(tmpValue);

            return data;
        }
//-------------- ID3D10DEVICE1_CREATETEXTURE1D --------------
        public static ID3D10DEVICE1_CREATETEXTURE1D LoadID3D10DEVICE1_CREATETEXTURE1D(byte[] in_Data)
        {
            // Two optional blocks follow Return: a texture description, then an array of
            // initial-data entries whose length comes from that description.
            uint tmpUInt;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE1_CREATETEXTURE1D pObject = new ID3D10DEVICE1_CREATETEXTURE1D();

            ulong tmpULNG = 0;
            Load(ref tmpULNG, reader);
            pObject.ParentId = (uint)tmpULNG;

            Load(ref tmpULNG, reader);
            pObject.ObjectId = (uint)tmpULNG;

            Load(ref pObject.Return, reader);
            pObject.bpDescPtr = reader.ReadBoolean();

            if (pObject.bpDescPtr)
            {
                pObject.pDesc = LoadD3D10_TEXTURE1D_DESC(reader);
            }
            // The initial-data flag comes after the optional description, so the description must
            // be decoded first, both to reach this flag and to know how many entries follow.
            pObject.bpInitialDataPtr = reader.ReadBoolean();

            if (pObject.bpInitialDataPtr)
            {
                // The entry count is computed as MipLevels * EncodeSize / EncodeSize, which equals
                // MipLevels; for example, 4 mip levels give 16 bytes' worth over 4-byte entries...
                // no, in general 4 mip levels give 4 entries. Without a stored description the
                // count is 0.
                tmpUInt = (pObject.bpDescPtr)
                    ? ((UInt32)((
                        ( pObject.pDesc.MipLevels )
                        * D3D10_SUBRESOURCE_DATA.EncodeSize )))
                    : (0);
                tmpUInt = tmpUInt / D3D10_SUBRESOURCE_DATA.EncodeSize;
                // With a count of 0, an empty array is allocated and still assigned to
                // pInitialData.
                D3D10_SUBRESOURCE_DATA[] tmpPD3D10_SUBRESOURCE_DATA = new D3D10_SUBRESOURCE_DATA[tmpUInt];
                // LoadArray fills the preallocated array from the main reader, so the handle read
                // next begins right after the last entry.
                LoadArray(ref tmpPD3D10_SUBRESOURCE_DATA, tmpUInt, reader);
                pObject.pInitialData = tmpPD3D10_SUBRESOURCE_DATA;
            }

            Load(ref tmpULNG, reader);
            pObject.ppTexture1D = (uint)tmpULNG;


            return pObject;
        }

        public static byte[] EncodeID3D10DEVICE1_CREATETEXTURE1D(ID3D10DEVICE1_CREATETEXTURE1D in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            UInt32 tmpUInt = 0;

            MemoryStream stream = new MemoryStream(data,0,data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            UInt64 tmpValue;

            tmpValue = in_pObject.ParentId;
            writer.Write(tmpValue);


            tmpValue = in_pObject.ObjectId;
            writer.Write(tmpValue);

            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.bpDescPtr);

            if (in_pObject.bpDescPtr)
            {
                EncodeD3D10_TEXTURE1D_DESC(writer, in_pObject.pDesc);
            }

            writer.Write(in_pObject.bpInitialDataPtr);

            if (in_pObject.bpInitialDataPtr)
            {
                // The encoder recomputes the count from the same description, so it writes as many
                // entries as the loader will expect to read back.
                tmpUInt = (in_pObject.bpDescPtr)
                    ? ((UInt32)((
                        ( in_pObject.pDesc.MipLevels )
                        * D3D10_SUBRESOURCE_DATA.EncodeSize )))
                    : (0);
                tmpUInt = tmpUInt / D3D10_SUBRESOURCE_DATA.EncodeSize;
                // When there is no description, the count is 0, so the flag is stored as true but
                // no entries follow it.
                EncodeArray(writer, in_pObject.pInitialData, tmpUInt);
            }

            tmpValue = in_pObject.ppTexture1D;
            writer.Write(tmpValue);

            return data;
        }
//-------------- ID3D10DEVICE1_CREATETEXTURE2D --------------
        public static ID3D10DEVICE1_CREATETEXTURE2D LoadID3D10DEVICE1_CREATETEXTURE2D(byte[] in_Data)
        {
            // Same two-block layout as the 1D texture record, with a 2D texture description in the
            // first slot.
            uint tmpUInt;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE1_CREATETEXTURE2D pObject = new ID3D10DEVICE1_CREATETEXTURE2D();

            ulong tmpULNG = 0;
            Load(ref tmpULNG, reader);
            pObject.ParentId = (uint)tmpULNG;

            Load(ref tmpULNG, reader);
            pObject.ObjectId = (uint)tmpULNG;

            Load(ref pObject.Return, reader);
            pObject.bpDescPtr = reader.ReadBoolean();

            if (pObject.bpDescPtr)
            {
                pObject.pDesc = LoadD3D10_TEXTURE2D_DESC(reader);
            }
            pObject.bpInitialDataPtr = reader.ReadBoolean();

            if (pObject.bpInitialDataPtr)
            {
                // The count again reduces to MipLevels of the 2D description; for example, 1 level
                // gives one entry, or 0 entries when no description was stored.
                tmpUInt = (pObject.bpDescPtr)
                    ? ((UInt32)((
                        ( pObject.pDesc.MipLevels )
                        * D3D10_SUBRESOURCE_DATA.EncodeSize )))
                    : (0);
                tmpUInt = tmpUInt / D3D10_SUBRESOURCE_DATA.EncodeSize;
                D3D10_SUBRESOURCE_DATA[] tmpPD3D10_SUBRESOURCE_DATA = new D3D10_SUBRESOURCE_DATA[tmpUInt];
                LoadArray(ref tmpPD3D10_SUBRESOURCE_DATA, tmpUInt, reader);
                pObject.pInitialData = tmpPD3D10_SUBRESOURCE_DATA;
            }

            Load(ref tmpULNG, reader);
            pObject.ppTexture2D = (uint)tmpULNG;


            return pObject;
        }

        public static byte[] EncodeID3D10DEVICE1_CREATETEXTURE2D(ID3D10DEVICE1_CREATETEXTURE2D in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            UInt32 tmpUInt = 0;

            MemoryStream stream = new MemoryStream(data,0,data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            UInt64 tmpValue;

            tmpValue = in_pObject.ParentId;
            writer.Write(tmpValue);


            tmpValue = in_pObject.ObjectId;
            writer.Write(tmpValue);

            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.bpDescPtr);

            if (in_pObject.bpDescPtr)
            {
                EncodeD3D10_TEXTURE2D_DESC(writer, in_pObject.pDesc);
            }

            writer.Write(in_pObject.bpInitialDataPtr);

            if (in_pObject.bpInitialDataPtr)
            {
                // The encoder and loader must compute this count the same way, because the stored
                // bytes carry no separate element count.
                tmpUInt = (in_pObject.bpDescPtr)
                    ? ((UInt32)((
                        ( in_pObject.pDesc.MipLevels )
                        * D3D10_SUBRESOURCE_DATA.EncodeSize )))
                    : (0);
                tmpUInt = tmpUInt / D3D10_SUBRESOURCE_DATA.EncodeSize;
                EncodeArray(writer, in_pObject.pInitialData, tmpUInt);
            }

            tmpValue = in_pObject.ppTexture2D;
            writer.Write(tmpValue);

            return data;
        }
//-------------- ID3D10DEVICE1_CREATETEXTURE3D --------------
        public static ID3D10DEVICE1_CREATETEXTURE3D LoadID3D10DEVICE1_CREATETEXTURE3D(byte[] in_Data)
        {
            // Same two-block layout as the 1D and 2D texture records, with a 3D texture
            // description in the first slot.
            uint tmpUInt;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE1_CREATETEXTURE3D pObject = new ID3D10DEVICE1_CREATETEXTURE3D();

            ulong tmpULNG = 0;
            Load(ref tmpULNG, reader);
            pObject.ParentId = (uint)tmpULNG;

            Load(ref tmpULNG, reader);
            pObject.ObjectId = (uint)tmpULNG;

            Load(ref pObject.Return, reader);
            pObject.bpDescPtr = reader.ReadBoolean();

            if (pObject.bpDescPtr)
            {
                pObject.pDesc = LoadD3D10_TEXTURE3D_DESC(reader);
            }
            pObject.bpInitialDataPtr = reader.ReadBoolean();

            if (pObject.bpInitialDataPtr)
            {
                // The count reduces to MipLevels of the 3D description; for example, 3 levels give
                // three entries, or 0 entries without a description.
                tmpUInt = (pObject.bpDescPtr)
                    ? ((UInt32)((
                        ( pObject.pDesc.MipLevels )
                        * D3D10_SUBRESOURCE_DATA.EncodeSize )))
                    : (0);
                tmpUInt = tmpUInt / D3D10_SUBRESOURCE_DATA.EncodeSize;
                D3D10_SUBRESOURCE_DATA[] tmpPD3D10_SUBRESOURCE_DATA = new D3D10_SUBRESOURCE_DATA[tmpUInt];
                LoadArray(ref tmpPD3D10_SUBRESOURCE_DATA, tmpUInt, reader);
                pObject.pInitialData = tmpPD3D10_SUBRESOURCE_DATA;
            }

            Load(ref tmpULNG, reader);
            pObject.ppTexture3D = (uint)tmpULNG;


            return pObject;
        }

        public static byte[] EncodeID3D10DEVICE1_CREATETEXTURE3D(ID3D10DEVICE1_CREATETEXTURE3D in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            UInt32 tmpUInt = 0;

            MemoryStream stream = new MemoryStream(data,0,data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            UInt64 tmpValue;

            tmpValue = in_pObject.ParentId;
            writer.Write(tmpValue);


            tmpValue = in_pObject.ObjectId;
            writer.Write(tmpValue);

            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.bpDescPtr);

            if (in_pObject.bpDescPtr)
            {
                EncodeD3D10_TEXTURE3D_DESC(writer, in_pObject.pDesc);
            }

            writer.Write(in_pObject.bpInitialDataPtr);

            if (in_pObject.bpInitialDataPtr)
            {
                // The count here mirrors the loader's, so both sides agree on how many
                // initial-data entries sit before the handle.
                tmpUInt = (in_pObject.bpDescPtr)
                    ? ((UInt32)((
                        ( in_pObject.pDesc.MipLevels )
                        * D3D10_SUBRESOURCE_DATA.EncodeSize )))
                    : (0);
                tmpUInt = tmpUInt / D3D10_SUBRESOURCE_DATA.EncodeSize;
                EncodeArray(writer, in_pObject.pInitialData, tmpUInt);
            }

            tmpValue = in_pObject.ppTexture3D;
            writer.Write(tmpValue);

            return data;
        }
//-------------- ID3D10DEVICE1_CREATEVERTEXSHADER --------------
        public static ID3D10DEVICE1_CREATEVERTEXSHADER LoadID3D10DEVICE1_CREATEVERTEXSHADER(byte[] in_Data)
        {
            // The bytecode length is stored before the presence flag, so the length is known even
            // when the bytecode itself is absent.
            uint tmpUInt;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE1_CREATEVERTEXSHADER pObject = new ID3D10DEVICE1_CREATEVERTEXSHADER();

            ulong tmpULNG = 0;
            Load(ref tmpULNG, reader);
            pObject.ParentId = (uint)tmpULNG;

            Load(ref tmpULNG, reader);
            pObject.ObjectId = (uint)tmpULNG;

            Load(ref pObject.Return, reader);
            Load(ref pObject.BytecodeLength, reader);
            pObject.bpShaderBytecodePtr = reader.ReadBoolean();

            if (pObject.bpShaderBytecodePtr)
            {
                // The byte count is BytecodeLength divided by an element size of 1; for example, a
                // length of 1200 reads 1200 bytes into a new array.
                tmpUInt = (UInt32)pObject.BytecodeLength;
                tmpUInt = tmpUInt / 1;
                byte[] tmpByte = new byte[tmpUInt];
                LoadArray(ref tmpByte, tmpUInt, reader);
                pObject.pShaderBytecode = tmpByte;
            }

            Load(ref tmpULNG, reader);
            pObject.ppVertexShader = (uint)tmpULNG;


            return pObject;
        }

        public static byte[] EncodeID3D10DEVICE1_CREATEVERTEXSHADER(ID3D10DEVICE1_CREATEVERTEXSHADER in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            UInt32 tmpUInt = 0;

            MemoryStream stream = new MemoryStream(data,0,data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            UInt64 tmpValue;

            tmpValue = in_pObject.ParentId;
            writer.Write(tmpValue);


            tmpValue = in_pObject.ObjectId;
            writer.Write(tmpValue);

            writer.Write(in_pObject.Return);
            // BytecodeLength is written whether or not bytecode follows, matching the loader,
            // which always reads it.
            writer.Write(in_pObject.BytecodeLength);
            writer.Write(in_pObject.bpShaderBytecodePtr);

            if (in_pObject.bpShaderBytecodePtr)
            {
                tmpUInt = (UInt32)in_pObject.BytecodeLength;
                tmpUInt = tmpUInt / 1;
                // Only BytecodeLength bytes are written, so the length field and the array
                // contents must stay consistent.
                EncodeArray(writer, in_pObject.pShaderBytecode, tmpUInt);
            }

            tmpValue = in_pObject.ppVertexShader;
            writer.Write(tmpValue);

            return data;
        }
//-------------- ID3D10DEVICE1_DRAW --------------
        public static ID3D10DEVICE1_DRAW LoadID3D10DEVICE1_DRAW(byte[] in_Data)
        {
            // Draw records carry no return value and begin with an extra state-block id ahead of
            // ParentId and ObjectId, giving three 64-bit ids before the draw arguments.
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE1_DRAW pObject = new ID3D10DEVICE1_DRAW();

            ulong tmpULNG = 0;
            Load(ref tmpULNG, reader);
            pObject.StateblockId = (uint)tmpULNG;

            Load(ref tmpULNG, reader);
            pObject.ParentId = (uint)tmpULNG;

            Load(ref tmpULNG, reader);
            pObject.ObjectId = (uint)tmpULNG;

            // VertexCount and then StartVertexLocation are read at their own field widths, in the
            // order the encoder writes them.
            Load(ref pObject.VertexCount, reader);
            Load(ref pObject.StartVertexLocation, reader);

            return pObject;
        }

        public static byte[] EncodeID3D10DEVICE1_DRAW(ID3D10DEVICE1_DRAW in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];

            MemoryStream stream = new MemoryStream(data,0,data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            UInt64 tmpValue;

            // The state-block id is written first so that it lines up with the loader's first
            // 8-byte read.
            tmpValue = in_pObject.StateblockId;
            writer.Write(tmpValue);


            tmpValue = in_pObject.ParentId;
            writer.Write(tmpValue);


            tmpValue = in_pObject.ObjectId;
            writer.Write(tmpValue);

            writer.Write(in_pObject.VertexCount);
            writer.Write(in_pObject.StartVertexLocation);

            return data;
        }
//-------------- ID3D10DEVICE1_DRAWAUTO --------------
        public static ID3D10DEVICE1_DRAWAUTO LoadID3D10DEVICE1_DRAWAUTO(byte[] in_Data)
        {
            // Only the three ids are stored; this record has no further arguments.
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE1_DRAWAUTO pObject = new ID3D10DEVICE1_DRAWAUTO();

            ulong tmpULNG = 0;
            Load(ref tmpULNG, reader);
            pObject.StateblockId = (uint)tmpULNG;

            Load(ref tmpULNG, reader);
            pObject.ParentId = (uint)tmpULNG;

            Load(ref tmpULNG, reader);
            pObject.ObjectId = (uint)tmpULNG;


            return pObject;
        }

        public static byte[] EncodeID3D10DEVICE1_DRAWAUTO(ID3D10DEVICE1_DRAWAUTO in_pObject)
        {
            // With only three 8-byte ids written, the bytes filled here total 24, and EncodeSize
            // has to cover at least that.
            byte[] data = new byte[in_pObject.EncodeSize];

            MemoryStream stream = new MemoryStream(data,0,data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            UInt64 tmpValue;

            tmpValue = in_pObject.StateblockId;
            writer.Write(tmpValue);


            tmpValue = in_pObject.ParentId;
            writer.Write(tmpValue);


            tmpValue = in_pObject.ObjectId;
            writer.Write(tmpValue);

            return data;
        }
//-------------- ID3D10DEVICE1_DRAWINDEXED --------------
        public static ID3D10DEVICE1_DRAWINDEXED LoadID3D10DEVICE1_DRAWINDEXED(byte[] in_Data)
        {
            // Indexed draws add IndexCount, StartIndexLocation and BaseVertexLocation after the
            // three ids, in that order.
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE1_DRAWINDEXED pObject = new ID3D10DEVICE1_DRAWINDEXED();

            ulong tmpULNG = 0;
            Load(ref tmpULNG, reader);
            pObject.StateblockId = (uint)tmpULNG;

            Load(ref tmpULNG, reader);
            pObject.ParentId = (uint)tmpULNG;

            Load(ref tmpULNG, reader);
            pObject.ObjectId = (uint)tmpULNG;

            Load(ref pObject.IndexCount, reader);
            Load(ref pObject.StartIndexLocation, reader);
            Load(ref pObject.BaseVertexLocation, reader);

            return pObject;
        }

        public static byte[] EncodeID3D10DEVICE1_DRAWINDEXED(ID3D10DEVICE1_DRAWINDEXED in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];

            MemoryStream stream = new MemoryStream(data,0,data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            UInt64 tmpValue;

            tmpValue = in_pObject.StateblockId;
            writer.Write(tmpValue);


            tmpValue = in_pObject.ParentId;
            writer.Write(tmpValue);


            tmpValue = in_pObject.ObjectId;
            writer.Write(tmpValue);

            // These three arguments are written in the same order the loader reads them, directly
            // after the ids.
            writer.Write(in_pObject.IndexCount);
            writer.Write(in_pObject.StartIndexLocation);
            writer.Write(in_pObject.BaseVertexLocation);

            return data;
        }
//-------------- ID3D10DEVICE1_DRAWINDEXEDINSTANCED --------------
        public static ID3D10DEVICE1_DRAWINDEXEDINSTANCED LoadID3D10DEVICE1_DRAWINDEXEDINSTANCED(byte[] in_Data)
        {
            // The instanced variant reads the three ids and then five arguments.
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE1_DRAWINDEXEDINSTANCED pObject = new ID3D10DEVICE1_DRAWINDEXEDINSTANCED();

            ulong tmpULNG = 0;
            Load(ref tmpULNG, reader);
            pObject.StateblockId = (uint)tmpULNG;

            Load(ref tmpULNG, reader);
            pObject.ParentId = (uint)tmpULNG;

            Load(ref tmpULNG, reader);
            pObject.ObjectId = (uint)tmpULNG;

            // The five draw arguments are read back to back in this order, with no flags or
            // optional blocks between them.
            Load(ref pObject.IndexCountPerInstance, reader);
            Load(ref pObject.InstanceCount, reader);
            Load(ref pObject.StartIndexLocation, reader);
            Load(ref pObject.BaseVertexLocation, reader);
            // StartInstanceLocation is the final field read; the record has nothing after it.
            Load(ref pObject.StartInstanceLocation, reader);

            return pObject;
        }

    }
}
