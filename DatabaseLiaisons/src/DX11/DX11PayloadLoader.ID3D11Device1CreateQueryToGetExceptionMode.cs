/*
 * Converts recorded device-call records between byte arrays and typed objects, with one
 * Load/Encode pair per call kind. In each pair both sides walk the same field order, so a loaded
 * record re-encodes to the same layout. Every record starts with a parent id, an object id and a
 * Return value; the ids are written as 64-bit values but kept in 32-bit fields. An optional
 * descriptor always comes after a boolean flag and is present only when that flag is true. Array
 * lengths are taken from fields read earlier, and the view loaders use a second reader at a fixed
 * offset in the raw bytes to choose a descriptor layout.
 */
using System.IO;

namespace Database.Liaisons.DX11
{ 
    public partial class DX11PayloadLoader
    {
        /// <summary>
        /// Fields are read one after another from a single reader, and that reader's position is
        /// all that links one field to the next. Adding, dropping or reordering a read here shifts
        /// every later field unless the encoder below changes in the same way.
        /// </summary>
        public static DX11PayloadLoader.ID3D11DEVICE1_CREATEQUERY LoadID3D11DEVICE1_CREATEQUERY(byte[] in_Data)
        {
            // The stream wraps in_Data rather than copying it. A null in_Data fails at
            // in_Data.Length before any read happens.
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(ms);
            DX11PayloadLoader.ID3D11DEVICE1_CREATEQUERY @object = new DX11PayloadLoader.ID3D11DEVICE1_CREATEQUERY();

            // The id comes in as 64 bits and is narrowed to 32. In an unchecked context only the
            // low 32 bits survive, so 0x1_0000_0005 becomes 5.
            ulong parentId = 0;
            Load(ref parentId, binReader); ;
            @object.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, binReader); ;
            @object.ObjectId = (uint)objectId;
            Load(ref @object.Return, binReader);
            // The flag stands in for a pointer that may be null. When it is false, no descriptor
            // bytes follow and pQueryDesc keeps its default value.
            @object.bpQueryDescPtr = binReader.ReadBoolean();
            if (@object.bpQueryDescPtr)
            {
                @object.pQueryDesc = LoadD3D11_QUERY_DESC(binReader);
            }
            // ppQuery comes after the optional descriptor, so where it is read from depends on the
            // flag and on how many bytes the descriptor reader consumes.
            ulong ppQuery = 0;
            Load(ref ppQuery, binReader); ;
            @object.ppQuery = (uint)ppQuery;



            return @object;
        }

        /// <summary>
        /// The buffer is sized from EncodeSize up front, and a MemoryStream over a fixed array
        /// cannot grow. Writing more than EncodeSize bytes throws NotSupportedException, and
        /// writing fewer leaves zero bytes at the end of the returned array. EncodeSize therefore
        /// has to match the flag-dependent layout.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATEQUERY(DX11PayloadLoader.ID3D11DEVICE1_CREATEQUERY in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter binWriter = new BinaryWriter(ms);


            // Widening the 32-bit id to ulong makes BinaryWriter emit eight bytes, which keeps the
            // layout the loader reads back. The upper four bytes are always zero.
            ulong parentId = in_pObject.ParentId;
            binWriter.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            binWriter.Write(objectId);
            binWriter.Write(in_pObject.Return);
            // The flag is written even when it is false, so the loader can tell whether descriptor
            // bytes follow.
            binWriter.Write(in_pObject.bpQueryDescPtr);
            if (in_pObject.bpQueryDescPtr)
            {
                EncodeD3D11_QUERY_DESC(binWriter, in_pObject.pQueryDesc);
            }
            // ppQuery is written after the descriptor, which matches the order the loader reads it
            // in.
            ulong ppQuery = in_pObject.ppQuery;
            binWriter.Write(ppQuery);
            return data;
        }

        /// <summary>
        /// Same layout as the query record, with a rasterizer descriptor behind the flag in place
        /// of the query descriptor.
        /// </summary>
        public static DX11PayloadLoader.ID3D11DEVICE1_CREATERASTERIZERSTATE LoadID3D11DEVICE1_CREATERASTERIZERSTATE(byte[] in_Data)
        {   
        MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(ms);
            DX11PayloadLoader.ID3D11DEVICE1_CREATERASTERIZERSTATE @object = new DX11PayloadLoader.ID3D11DEVICE1_CREATERASTERIZERSTATE();

            ulong parentId = 0;
            Load(ref parentId, binReader); ;
            @object.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, binReader); ;
            @object.ObjectId = (uint)objectId;
            Load(ref @object.Return, binReader);
            // A false flag leaves pRasterizerDesc at its default and moves straight on to
            // ppRasterizerState.
            @object.bpRasterizerDescPtr = binReader.ReadBoolean();
            if (@object.bpRasterizerDescPtr)
            {
                @object.pRasterizerDesc = LoadD3D11_RASTERIZER_DESC(binReader);
            }
            ulong ppRasterizerState = 0;
            Load(ref ppRasterizerState, binReader); ;
            @object.ppRasterizerState = (uint)ppRasterizerState;



            return @object;
        }

        /// <summary>
        /// Mirrors the rasterizer-state loader field for field. The descriptor is encoded only when
        /// bpRasterizerDescPtr is set, so EncodeSize must leave it out otherwise.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATERASTERIZERSTATE(DX11PayloadLoader.ID3D11DEVICE1_CREATERASTERIZERSTATE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter binWriter = new BinaryWriter(ms);


            ulong parentId = in_pObject.ParentId;
            binWriter.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            binWriter.Write(objectId);
            binWriter.Write(in_pObject.Return);
            binWriter.Write(in_pObject.bpRasterizerDescPtr);
            if (in_pObject.bpRasterizerDescPtr)
            {
                EncodeD3D11_RASTERIZER_DESC(binWriter, in_pObject.pRasterizerDesc);
            }
            ulong ppRasterizerState = in_pObject.ppRasterizerState;
            binWriter.Write(ppRasterizerState);
            return data;
        }

        /// <summary>
        /// The byte layout is the same as the plain rasterizer-state record, and only the
        /// descriptor reader differs. Nothing read here tells the two record kinds apart, so the
        /// caller must pick the matching loader.
        /// </summary>
        public static DX11PayloadLoader.ID3D11DEVICE1_CREATERASTERIZERSTATE1 LoadID3D11DEVICE1_CREATERASTERIZERSTATE1(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(ms);
            DX11PayloadLoader.ID3D11DEVICE1_CREATERASTERIZERSTATE1 @object = new DX11PayloadLoader.ID3D11DEVICE1_CREATERASTERIZERSTATE1();

            ulong parentId = 0;
            Load(ref parentId, binReader); ;
            @object.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, binReader); ;
            @object.ObjectId = (uint)objectId;
            Load(ref @object.Return, binReader);
            @object.bpRasterizerDescPtr = binReader.ReadBoolean();
            if (@object.bpRasterizerDescPtr)
            {
                // The DESC1 reader is used here, so this record's descriptor bytes follow that
                // struct's layout rather than the plain descriptor's.
                @object.pRasterizerDesc = LoadD3D11_RASTERIZER_DESC1(binReader);
            }
            ulong ppRasterizerState = 0;
            Load(ref ppRasterizerState, binReader); ;
            @object.ppRasterizerState = (uint)ppRasterizerState;



            return @object;
        }

        /// <summary>
        /// Pairs with the DESC1 loader above. Swapping in the plain descriptor encoder would
        /// produce bytes this loader misreads.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATERASTERIZERSTATE1(DX11PayloadLoader.ID3D11DEVICE1_CREATERASTERIZERSTATE1 in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter binWriter = new BinaryWriter(ms);


            ulong parentId = in_pObject.ParentId;
            binWriter.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            binWriter.Write(objectId);
            binWriter.Write(in_pObject.Return);
            binWriter.Write(in_pObject.bpRasterizerDescPtr);
            if (in_pObject.bpRasterizerDescPtr)
            {
                EncodeD3D11_RASTERIZER_DESC1(binWriter, in_pObject.pRasterizerDesc);
            }
            ulong ppRasterizerState = in_pObject.ppRasterizerState;
            binWriter.Write(ppRasterizerState);
            return data;
        }

        /// <summary>
        /// Unlike the records above, a pResource id sits between Return and the flag. The
        /// descriptor reader also needs a view-dimension selector before it can read the descriptor
        /// body.
        /// </summary>
        public static DX11PayloadLoader.ID3D11DEVICE1_CREATERENDERTARGETVIEW LoadID3D11DEVICE1_CREATERENDERTARGETVIEW(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(ms);
            DX11PayloadLoader.ID3D11DEVICE1_CREATERENDERTARGETVIEW @object = new DX11PayloadLoader.ID3D11DEVICE1_CREATERENDERTARGETVIEW();

            ulong parentId = 0;
            Load(ref parentId, binReader); ;
            @object.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, binReader); ;
            @object.ObjectId = (uint)objectId;
            Load(ref @object.Return, binReader);
            
            ulong pResource = 0;
            Load(ref pResource, binReader); ;
            // pResource is narrowed from 64 to 32 bits in the same way as the ids.
            @object.pResource = (uint)pResource;
            @object.bpDescPtr = binReader.ReadBoolean();
            if(@object.bpDescPtr)
            { 
                // A second stream over the same bytes starts at absolute offset 29 and reads ahead
                // without moving binReader. It skips one uint and passes the next one as the
                // selector, while binReader goes on reading the descriptor from its own position.
                // Because the offset is absolute, any change in the size of the fields before the
                // flag moves the selector. An in_Data shorter than 29 bytes makes this constructor
                // throw ArgumentOutOfRangeException.
                MemoryStream tempMS = new MemoryStream(in_Data, 29, (in_Data.Length - 29));
                BinaryReader tempBinReader = new BinaryReader(tempMS);
                tempBinReader.ReadUInt32();
                @object.pDesc = LoadD3D11_RENDER_TARGET_VIEW_DESC(binReader, tempBinReader.ReadUInt32());
            }
            // ppRTView is read by binReader after the descriptor. The temporary reader has no
            // effect on its position.
            ulong ppRTView = 0;
            Load(ref ppRTView, binReader); ;
            @object.ppRTView = (uint)ppRTView;
            
            

            return @object;
        }

        /// <summary>
        /// The encoder writes no separate selector. It passes pDesc.ViewDimension so the descriptor
        /// encoder picks the matching layout, while the loader gets its selector from the bytes at
        /// offset 29 instead.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATERENDERTARGETVIEW(DX11PayloadLoader.ID3D11DEVICE1_CREATERENDERTARGETVIEW in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter binWriter = new BinaryWriter(ms);


            ulong parentId = in_pObject.ParentId;
            binWriter.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            binWriter.Write(objectId);
            binWriter.Write(in_pObject.Return);
            ulong pResource = in_pObject.pResource;
            binWriter.Write(pResource);
            binWriter.Write(in_pObject.bpDescPtr);
            if(in_pObject.bpDescPtr)
            {
                // pDesc.ViewDimension is read only inside this branch, so pDesc is touched only
                // when the flag says a descriptor is present.
                EncodeD3D11_RENDER_TARGET_VIEW_DESC(binWriter, in_pObject.pDesc, (uint)in_pObject.pDesc.ViewDimension);
            }
            ulong ppRTView = in_pObject.ppRTView;
            binWriter.Write(ppRTView);
            return data;
        }

        /// <summary>
        /// Same flag-then-descriptor layout as the query record, here for a sampler descriptor,
        /// followed by the output id.
        /// </summary>
        public static DX11PayloadLoader.ID3D11DEVICE1_CREATESAMPLERSTATE LoadID3D11DEVICE1_CREATESAMPLERSTATE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(ms);
            DX11PayloadLoader.ID3D11DEVICE1_CREATESAMPLERSTATE @object = new DX11PayloadLoader.ID3D11DEVICE1_CREATESAMPLERSTATE();

            ulong parentId = 0;
            Load(ref parentId, binReader); ;
            @object.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, binReader); ;
            @object.ObjectId = (uint)objectId;
            Load(ref @object.Return, binReader);
            @object.bpSamplerDescPtr = binReader.ReadBoolean();
            if (@object.bpSamplerDescPtr)
            {
                @object.pSamplerDesc = LoadD3D11_SAMPLER_DESC(binReader);
            }
            ulong ppSamplerState = 0;
            Load(ref ppSamplerState, binReader); ;
            @object.ppSamplerState = (uint)ppSamplerState;



            return @object;
        }

        /// <summary>
        /// Writes the sampler record in the loader's order. The descriptor bytes appear only when
        /// bpSamplerDescPtr is true.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATESAMPLERSTATE(DX11PayloadLoader.ID3D11DEVICE1_CREATESAMPLERSTATE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter binWriter = new BinaryWriter(ms);


            ulong parentId = in_pObject.ParentId;
            binWriter.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            binWriter.Write(objectId);
            binWriter.Write(in_pObject.Return);
            binWriter.Write(in_pObject.bpSamplerDescPtr);
            if (in_pObject.bpSamplerDescPtr)
            {
                EncodeD3D11_SAMPLER_DESC(binWriter, in_pObject.pSamplerDesc);
            }
            ulong ppSamplerState = in_pObject.ppSamplerState;
            binWriter.Write(ppSamplerState);
            return data;
        }

        /// <summary>
        /// Same layout and read-ahead as the render-target-view loader, using the
        /// shader-resource-view descriptor reader.
        /// </summary>
        public static DX11PayloadLoader.ID3D11DEVICE1_CREATESHADERRESOURCEVIEW LoadID3D11DEVICE1_CREATESHADERRESOURCEVIEW(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(ms);
            DX11PayloadLoader.ID3D11DEVICE1_CREATESHADERRESOURCEVIEW @object = new DX11PayloadLoader.ID3D11DEVICE1_CREATESHADERRESOURCEVIEW();

            ulong parentId = 0;
            Load(ref parentId, binReader); ;
            @object.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, binReader); ;
            @object.ObjectId = (uint)objectId;
            Load(ref @object.Return, binReader);
            ulong pResource = 0;
            Load(ref pResource, binReader); ;
            @object.pResource = (uint)pResource;
            @object.bpDescPtr = binReader.ReadBoolean();
            if (@object.bpDescPtr)
            {
                // Same fixed-offset read as the render-target-view loader. The first uint after
                // offset 29 is skipped and the second becomes the selector, and binReader's
                // position is left as it was.
                MemoryStream tempMS = new MemoryStream(in_Data, 29, (in_Data.Length - 29));
                BinaryReader tempBinReader = new BinaryReader(tempMS);
                tempBinReader.ReadUInt32();
                @object.pDesc = LoadD3D11_SHADER_RESOURCE_VIEW_DESC(binReader, tempBinReader.ReadUInt32());
            }
            // ppSRView is read by the main reader straight after the descriptor.
            ulong ppSRView = 0;
            Load(ref ppSRView, binReader); ;
            @object.ppSRView = (uint)ppSRView;



            return @object;
        }

        /// <summary>
        /// Like the render-target-view encoder, this takes the selector from pDesc.ViewDimension
        /// instead of writing it as its own field.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATESHADERRESOURCEVIEW(DX11PayloadLoader.ID3D11DEVICE1_CREATESHADERRESOURCEVIEW in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter binWriter = new BinaryWriter(ms);


            ulong parentId = in_pObject.ParentId;
            binWriter.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            binWriter.Write(objectId);
            binWriter.Write(in_pObject.Return);
            ulong pResource = in_pObject.pResource;
            binWriter.Write(pResource);
            binWriter.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
            {
                EncodeD3D11_SHADER_RESOURCE_VIEW_DESC(binWriter, in_pObject.pDesc, (uint)in_pObject.pDesc.ViewDimension);
            }
            ulong ppSRView = in_pObject.ppSRView;
            binWriter.Write(ppSRView);
            return data;
        }

        /// <summary>
        /// Two optional parts follow Return, each behind its own flag: first the descriptor, then
        /// initial data whose entry count depends on that descriptor. The descriptor must therefore
        /// be loaded before the initial data.
        /// </summary>
        public static DX11PayloadLoader.ID3D11DEVICE1_CREATETEXTURE1D LoadID3D11DEVICE1_CREATETEXTURE1D(byte[] in_Data)
        {
            // Stays 0 unless initial data is flagged and a descriptor was read.
            uint nSubResourceToRead = 0;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(ms);
            DX11PayloadLoader.ID3D11DEVICE1_CREATETEXTURE1D @object = new DX11PayloadLoader.ID3D11DEVICE1_CREATETEXTURE1D();

            ulong parentId = 0;
            Load(ref parentId, binReader); ;
            @object.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, binReader); ;
            @object.ObjectId = (uint)objectId;
            Load(ref @object.Return, binReader);
            @object.bpDescPtr = binReader.ReadBoolean();
            if (@object.bpDescPtr)
            {
                @object.pDesc = LoadD3D11_TEXTURE1D_DESC(binReader);
            }
            @object.bpInitialDataPtr = binReader.ReadBoolean();
            if (@object.bpInitialDataPtr)
            {
                // Multiplying by EncodeSize and then dividing by it leaves MipLevels. With
                // MipLevels 4 the count is 4*S/S = 4 entries. When no descriptor was read, the
                // count is 0 even if the initial-data flag is set, and an empty array is
                // allocated.
                nSubResourceToRead = ((@object.bpDescPtr == false) ? 0 : @object.pDesc.MipLevels * D3D11_SUBRESOURCE_DATA.EncodeSize) / D3D11_SUBRESOURCE_DATA.EncodeSize;
                @object.pInitialData = new DX11PayloadLoader.D3D11_SUBRESOURCE_DATA[nSubResourceToRead];
                // The array is allocated before the call and passed by ref, so LoadArray receives
                // storage of exactly nSubResourceToRead entries.
                LoadArray(ref @object.pInitialData, nSubResourceToRead, binReader);
            }
            // ppTexture1D comes after the initial data, so its position depends on both flags and
            // on the MipLevels value.
            ulong ppTexture1D = 0;
            Load(ref ppTexture1D, binReader); ;
            @object.ppTexture1D = (uint)ppTexture1D;
            
            

            return @object;
        }

        /// <summary>
        /// The entry count is recomputed from the descriptor in the same way as the loader, not
        /// from pInitialData.Length. That way both sides agree on how many entries sit in the
        /// bytes.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATETEXTURE1D(DX11PayloadLoader.ID3D11DEVICE1_CREATETEXTURE1D in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint nArrayCount = 0;
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter binWriter = new BinaryWriter(ms);


            ulong parentId = in_pObject.ParentId;
            binWriter.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            binWriter.Write(objectId);
            binWriter.Write(in_pObject.Return);
            binWriter.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
            {
                EncodeD3D11_TEXTURE1D_DESC(binWriter, in_pObject.pDesc);
            }
            binWriter.Write(in_pObject.bpInitialDataPtr);
            if (in_pObject.bpInitialDataPtr)
            {
                // With bpDescPtr false this gives 0, so a set initial-data flag writes no entries.
                // That matches the loader, which also computes 0 in this case.
                nArrayCount = ((in_pObject.bpDescPtr == false) ? 0 : in_pObject.pDesc.MipLevels * D3D11_SUBRESOURCE_DATA.EncodeSize) / D3D11_SUBRESOURCE_DATA.EncodeSize;
                EncodeArray(binWriter, in_pObject.pInitialData, nArrayCount);
            }
            ulong ppTexture1D = in_pObject.ppTexture1D;
            binWriter.Write(ppTexture1D);
            return data;
        }

        /// <summary>
        /// Same layout as the 1D texture record with a 2D descriptor. The initial-data count is
        /// still MipLevels alone; no other descriptor field changes it.
        /// </summary>
        public static DX11PayloadLoader.ID3D11DEVICE1_CREATETEXTURE2D LoadID3D11DEVICE1_CREATETEXTURE2D(byte[] in_Data)
        {
            uint nSubResourceToRead = 0;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(ms);
            DX11PayloadLoader.ID3D11DEVICE1_CREATETEXTURE2D @object = new DX11PayloadLoader.ID3D11DEVICE1_CREATETEXTURE2D();

            ulong parentId = 0;
            Load(ref parentId, binReader); ;
            @object.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, binReader); ;
            @object.ObjectId = (uint)objectId;
            Load(ref @object.Return, binReader);
            @object.bpDescPtr = binReader.ReadBoolean();
            if (@object.bpDescPtr)
            {
                @object.pDesc = LoadD3D11_TEXTURE2D_DESC(binReader);
            }
            @object.bpInitialDataPtr = binReader.ReadBoolean();
            if (@object.bpInitialDataPtr)
            {
                // Same derivation as the 1D loader. For example, MipLevels 1 gives a single
                // D3D11_SUBRESOURCE_DATA entry, and a missing descriptor gives none.
                nSubResourceToRead = ((@object.bpDescPtr == false) ? 0 : @object.pDesc.MipLevels * D3D11_SUBRESOURCE_DATA.EncodeSize) / D3D11_SUBRESOURCE_DATA.EncodeSize;
                @object.pInitialData = new DX11PayloadLoader.D3D11_SUBRESOURCE_DATA[nSubResourceToRead];
                LoadArray(ref @object.pInitialData, nSubResourceToRead, binReader);
            }
            ulong ppTexture2D = 0;
            Load(ref ppTexture2D, binReader); ;
            @object.ppTexture2D = (uint)ppTexture2D;



            return @object;
        }

        /// <summary>
        /// Writes the 2D texture record in the loader's order, with both flags always present.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATETEXTURE2D(DX11PayloadLoader.ID3D11DEVICE1_CREATETEXTURE2D in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint nArrayCount = 0;
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter binWriter = new BinaryWriter(ms);


            ulong parentId = in_pObject.ParentId;
            binWriter.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            binWriter.Write(objectId);
            binWriter.Write(in_pObject.Return);
            binWriter.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
            {
                EncodeD3D11_TEXTURE2D_DESC(binWriter, in_pObject.pDesc);
            }
            binWriter.Write(in_pObject.bpInitialDataPtr);
            if (in_pObject.bpInitialDataPtr)
            {
                // The count comes from the descriptor, so it agrees with the loader's count of
                // entries.
                nArrayCount = ((in_pObject.bpDescPtr == false) ? 0 : in_pObject.pDesc.MipLevels * D3D11_SUBRESOURCE_DATA.EncodeSize) / D3D11_SUBRESOURCE_DATA.EncodeSize;
                EncodeArray(binWriter, in_pObject.pInitialData, nArrayCount);
            }
            ulong ppTexture2D = in_pObject.ppTexture2D;
            binWriter.Write(ppTexture2D);
            return data;
        }

        /// <summary>
        /// Same layout as the 2D record with a 3D descriptor. Again, only MipLevels sets the number
        /// of initial-data entries.
        /// </summary>
        public static DX11PayloadLoader.ID3D11DEVICE1_CREATETEXTURE3D LoadID3D11DEVICE1_CREATETEXTURE3D(byte[] in_Data)
        {
            uint nSubResourceToRead = 0;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(ms);
            DX11PayloadLoader.ID3D11DEVICE1_CREATETEXTURE3D @object = new DX11PayloadLoader.ID3D11DEVICE1_CREATETEXTURE3D();

            ulong parentId = 0;
            Load(ref parentId, binReader); ;
            @object.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, binReader); ;
            @object.ObjectId = (uint)objectId;
            Load(ref @object.Return, binReader);
            @object.bpDescPtr = binReader.ReadBoolean();
            if (@object.bpDescPtr)
            {
                @object.pDesc = LoadD3D11_TEXTURE3D_DESC(binReader);
            }
            @object.bpInitialDataPtr = binReader.ReadBoolean();
            if (@object.bpInitialDataPtr)
            {
                // With MipLevels 2 this reads 2 entries. Without a descriptor it reads 0, whatever
                // the initial-data flag says.
                nSubResourceToRead = ((@object.bpDescPtr == false) ? 0 : @object.pDesc.MipLevels * D3D11_SUBRESOURCE_DATA.EncodeSize) / D3D11_SUBRESOURCE_DATA.EncodeSize;
                @object.pInitialData = new DX11PayloadLoader.D3D11_SUBRESOURCE_DATA[nSubResourceToRead];
                LoadArray(ref @object.pInitialData, nSubResourceToRead, binReader);
            }
            ulong ppTexture3D = 0;
            Load(ref ppTexture3D, binReader); ;
            @object.ppTexture3D = (uint)ppTexture3D;



            return @object;
        }

        /// <summary>
        /// Mirrors the 3D loader. The descriptor must be encoded before the initial data because
        /// the loader derives the entry count from it.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATETEXTURE3D(DX11PayloadLoader.ID3D11DEVICE1_CREATETEXTURE3D in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint nArrayCount = 0;
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter binWriter = new BinaryWriter(ms);


            ulong parentId = in_pObject.ParentId;
            binWriter.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            binWriter.Write(objectId);
            binWriter.Write(in_pObject.Return);
            binWriter.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
            {
                EncodeD3D11_TEXTURE3D_DESC(binWriter, in_pObject.pDesc);
            }
            binWriter.Write(in_pObject.bpInitialDataPtr);
            if (in_pObject.bpInitialDataPtr)
            {
                // Same MipLevels-based count as the loader, so the number of entries written and
                // the number read stay equal.
                nArrayCount = ((in_pObject.bpDescPtr == false) ? 0 : in_pObject.pDesc.MipLevels * D3D11_SUBRESOURCE_DATA.EncodeSize) / D3D11_SUBRESOURCE_DATA.EncodeSize;
                EncodeArray(binWriter, in_pObject.pInitialData, nArrayCount);
            }
            ulong ppTexture3D = in_pObject.ppTexture3D;
            binWriter.Write(ppTexture3D);
            return data;
        }

        /// <summary>
        /// Same pResource-then-flag layout and fixed-offset read as the other view loaders, using
        /// the unordered-access-view descriptor reader.
        /// </summary>
        public static DX11PayloadLoader.ID3D11DEVICE1_CREATEUNORDEREDACCESSVIEW LoadID3D11DEVICE1_CREATEUNORDEREDACCESSVIEW(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(ms);
            DX11PayloadLoader.ID3D11DEVICE1_CREATEUNORDEREDACCESSVIEW @object = new DX11PayloadLoader.ID3D11DEVICE1_CREATEUNORDEREDACCESSVIEW();

            ulong parentId = 0;
            Load(ref parentId, binReader); ;
            @object.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, binReader); ;
            @object.ObjectId = (uint)objectId;
            Load(ref @object.Return, binReader);
            ulong pResource = 0;
            Load(ref pResource, binReader); ;
            @object.pResource = (uint)pResource;
            @object.bpDescPtr = binReader.ReadBoolean();
            if (@object.bpDescPtr)
            {
                // Reads ahead at offset 29 exactly as the render-target-view loader does.
                // binReader is not moved, and its next read is the descriptor itself.
                MemoryStream tempMS = new MemoryStream(in_Data, 29, (in_Data.Length - 29));
                BinaryReader tempBinReader = new BinaryReader(tempMS);
                tempBinReader.ReadUInt32();
                @object.pDesc = LoadD3D11_UNORDERED_ACCESS_VIEW_DESC(binReader, tempBinReader.ReadUInt32());
            }
            ulong ppUAView = 0;
            Load(ref ppUAView, binReader); ;
            @object.ppUAView = (uint)ppUAView;



            return @object;
        }

        /// <summary>
        /// Passes pDesc.ViewDimension as the selector to the descriptor encoder. No selector field
        /// of its own is written.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATEUNORDEREDACCESSVIEW(DX11PayloadLoader.ID3D11DEVICE1_CREATEUNORDEREDACCESSVIEW in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter binWriter = new BinaryWriter(ms);


            ulong parentId = in_pObject.ParentId;
            binWriter.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            binWriter.Write(objectId);
            binWriter.Write(in_pObject.Return);
            ulong pResource = in_pObject.pResource;
            binWriter.Write(pResource);
            binWriter.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
            {
                EncodeD3D11_UNORDERED_ACCESS_VIEW_DESC(binWriter, in_pObject.pDesc, (uint)in_pObject.pDesc.ViewDimension);
            }
            ulong ppUAView = in_pObject.ppUAView;
            binWriter.Write(ppUAView);
            return data;
        }

        /// <summary>
        /// Here the array length is stored in the record itself. BytecodeLength is read before the
        /// flag, and the bytecode bytes follow only when the flag is set.
        /// </summary>
        public static DX11PayloadLoader.ID3D11DEVICE1_CREATEVERTEXSHADER LoadID3D11DEVICE1_CREATEVERTEXSHADER(byte[] in_Data)
        {
            uint nArrayCountToRead = 0;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(ms);
            DX11PayloadLoader.ID3D11DEVICE1_CREATEVERTEXSHADER @object = new DX11PayloadLoader.ID3D11DEVICE1_CREATEVERTEXSHADER();

            ulong parentId = 0;
            Load(ref parentId, binReader); ;
            @object.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, binReader); ;
            @object.ObjectId = (uint)objectId;
            Load(ref @object.Return, binReader);
            Load(ref @object.BytecodeLength, binReader);
            @object.bpShaderBytecodePtr = binReader.ReadBoolean();
            if (@object.bpShaderBytecodePtr)
            {
                // Dividing by 1 leaves the length unchanged, so a BytecodeLength of 120 gives a
                // 120-byte array. The value is cast to uint before use.
                nArrayCountToRead = ((uint)@object.BytecodeLength) / 1;
                @object.pShaderBytecode = new byte[nArrayCountToRead];
                LoadArray(ref @object.pShaderBytecode, nArrayCountToRead, binReader);
            }
            // pClassLinkage and ppVertexShader are read after the bytecode, so a wrong
            // BytecodeLength puts both in the wrong place.
            ulong pClassLinkage = 0;
            Load(ref pClassLinkage, binReader); ;
            @object.pClassLinkage = (uint)pClassLinkage;
            ulong ppVertexShader = 0;
            Load(ref ppVertexShader, binReader); ;
            @object.ppVertexShader = (uint)ppVertexShader;

            

            return @object;
        }

        /// <summary>
        /// Writes the vertex-shader record in the loader's order, with the length first and the
        /// optional bytecode after it.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATEVERTEXSHADER(DX11PayloadLoader.ID3D11DEVICE1_CREATEVERTEXSHADER in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint nArrayCount = 0;
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter binWriter = new BinaryWriter(ms);


            ulong parentId = in_pObject.ParentId;
            binWriter.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            binWriter.Write(objectId);
            binWriter.Write(in_pObject.Return);
            // BytecodeLength is written even when the flag is false, which keeps the loader's
            // unconditional read of it in step.
            binWriter.Write(in_pObject.BytecodeLength);
            binWriter.Write(in_pObject.bpShaderBytecodePtr);
            if (in_pObject.bpShaderBytecodePtr)
            {
                // The element count comes from BytecodeLength, not from the length of
                // pShaderBytecode.
                nArrayCount = ((uint)in_pObject.BytecodeLength) / 1;
                EncodeArray(binWriter, in_pObject.pShaderBytecode, nArrayCount);
            }
            // pClassLinkage is written as a 64-bit id after the bytecode, in the loader's order.
            ulong pClassLinkage = in_pObject.pClassLinkage;
            binWriter.Write(pClassLinkage);
            ulong ppVertexShader = in_pObject.ppVertexShader;
            binWriter.Write(ppVertexShader);
            return data;
        }

        /// <summary>
        /// A header-only record holding the two ids and Return. The device-removed-reason and
        /// exception-mode records below use this same three-field layout.
        /// </summary>
        public static DX11PayloadLoader.ID3D11DEVICE1_GETCREATIONFLAGS LoadID3D11DEVICE1_GETCREATIONFLAGS(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(ms);
            DX11PayloadLoader.ID3D11DEVICE1_GETCREATIONFLAGS @object = new DX11PayloadLoader.ID3D11DEVICE1_GETCREATIONFLAGS();

            ulong parentId = 0;
            Load(ref parentId, binReader); ;
            @object.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, binReader); ;
            @object.ObjectId = (uint)objectId;
            Load(ref @object.Return, binReader);


            return @object;
        }

        /// <summary>
        /// Only the three header fields are written. Any bytes of the EncodeSize buffer after
        /// Return stay zero.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_GETCREATIONFLAGS(DX11PayloadLoader.ID3D11DEVICE1_GETCREATIONFLAGS in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter binWriter = new BinaryWriter(ms);


            ulong parentId = in_pObject.ParentId;
            binWriter.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            binWriter.Write(objectId);
            binWriter.Write(in_pObject.Return);
            return data;
        }

        /// <summary>
        /// Reads the same three header fields as the creation-flags record and nothing more.
        /// </summary>
        public static DX11PayloadLoader.ID3D11DEVICE1_GETDEVICEREMOVEDREASON LoadID3D11DEVICE1_GETDEVICEREMOVEDREASON(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(ms);
            DX11PayloadLoader.ID3D11DEVICE1_GETDEVICEREMOVEDREASON @object = new DX11PayloadLoader.ID3D11DEVICE1_GETDEVICEREMOVEDREASON();

            ulong parentId = 0;
            Load(ref parentId, binReader); ;
            @object.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, binReader); ;
            @object.ObjectId = (uint)objectId;
            Load(ref @object.Return, binReader);

            
            return @object;
        }

        /// <summary>
        /// Encodes the same three-field header as the creation-flags encoder.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_GETDEVICEREMOVEDREASON(DX11PayloadLoader.ID3D11DEVICE1_GETDEVICEREMOVEDREASON in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter binWriter = new BinaryWriter(ms);


            ulong parentId = in_pObject.ParentId;
            binWriter.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            binWriter.Write(objectId);
            binWriter.Write(in_pObject.Return);
            return data;
        }

        /// <summary>
        /// Reads the same three-field header as the other getter records.
        /// </summary>
        public static DX11PayloadLoader.ID3D11DEVICE1_GETEXCEPTIONMODE LoadID3D11DEVICE1_GETEXCEPTIONMODE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(ms);
            DX11PayloadLoader.ID3D11DEVICE1_GETEXCEPTIONMODE @object = new DX11PayloadLoader.ID3D11DEVICE1_GETEXCEPTIONMODE();

            ulong parentId = 0;
            Load(ref parentId, binReader); ;
            @object.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, binReader); ;
            @object.ObjectId = (uint)objectId;
            Load(ref @object.Return, binReader);

            return @object;
        }

        /// <summary>
        /// Writes the ids as 64-bit values followed by Return, matching what the loader above
        /// reads.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_GETEXCEPTIONMODE(DX11PayloadLoader.ID3D11DEVICE1_GETEXCEPTIONMODE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter binWriter = new BinaryWriter(ms);


            ulong parentId = in_pObject.ParentId;
            binWriter.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            binWriter.Write(objectId);
            binWriter.Write(in_pObject.Return);
            return data;
        }
    }
}
