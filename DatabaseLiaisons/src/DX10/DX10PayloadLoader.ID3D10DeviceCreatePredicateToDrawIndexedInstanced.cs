/*
 * Converts recorded Direct3D 10 device calls between byte packets and record objects, with a Load
 * and an Encode method for each call: creating predicates, queries, rasterizer and sampler states,
 * render-target and shader-resource views, 1D, 2D and 3D textures and vertex shaders, plus four
 * draw variants. Each Load reads fields from a byte array in a fixed order. The matching Encode
 * writes the same fields in the same order into a buffer sized by the record's EncodeSize, so any
 * change to one side must be mirrored on the other. Object ids travel as 64-bit values but are
 * kept as 32-bit fields. Optional parts are preceded by a one-byte presence flag, and array
 * lengths are not stored but recomputed from fields read earlier.
 */
namespace Database.Liaisons.DX10
{
    using System;
    using System.Windows.Forms;
    using System.IO;                        

    public partial class DX10PayloadLoader
    {

        #region D3D10_QUERY
        #region ID3D10DEVICE_CREATEPREDICATE

        /// <summary>
        /// Reads, in order, the parent id, the object id, Return, a flag with an optional query
        /// description, and the id of the created predicate; a packet shorter than these fields
        /// makes the reader throw EndOfStreamException.
        /// </summary>
        public static ID3D10DEVICE_CREATEPREDICATE LoadID3D10DEVICE_CREATEPREDICATE(byte[] in_Data)
        {
            // The stream spans the whole array and reads start at offset 0, so the packet must
            // begin directly with the first id, with no header in front.
            MemoryStream PacketStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PacketReader = new BinaryReader(PacketStream);

            ID3D10DEVICE_CREATEPREDICATE pObject = new ID3D10DEVICE_CREATEPREDICATE();
            {
                // Loading into a ulong consumes a full 8-byte id slot; the cast then keeps only
                // the low 32 bits in an unchecked context, so a stored 0x100000005 becomes 5.
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ParentId = (UInt32)temp;
            }
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ObjectId = (UInt32)temp;
            }
            // Return is read with the Load overload for its own type, so the bytes it consumes
            // must equal what the encoder's Write overload for that type produces, or every later
            // field shifts.
            Load(ref pObject.Return, PacketReader);

            // ReadBoolean consumes one byte, and any nonzero value reads as true; when false, no
            // description bytes are read and pPredicateDesc keeps its default, so the next read is
            // the output id.
            pObject.bpPredicateDescPtr = PacketReader.ReadBoolean();
            if (pObject.bpPredicateDescPtr)
            {
                pObject.pPredicateDesc = LoadD3D10_QUERY_DESC(PacketReader);
            }

            {
                // The created object's id comes after the optional description, so its byte offset
                // is different depending on whether the description was present.
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ppPredicate = (UInt32)temp;
            }

            return pObject;
        }


        /// <summary>
        /// Mirrors LoadID3D10DEVICE_CREATEPREDICATE field for field, so bytes produced here read
        /// back into an equal record.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_CREATEPREDICATE(ID3D10DEVICE_CREATEPREDICATE in_pObject)
        {
            // A MemoryStream built over an existing array cannot grow: if EncodeSize is smaller
            // than the bytes written, a Write throws NotSupportedException, and if it is larger,
            // the unwritten tail stays zero.
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            MemoryStream PacketStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter PacketWriter = new BinaryWriter(PacketStream);

            {
                // Widening to ulong writes the id as 8 bytes, matching the 8-byte slot the loader
                // reads before narrowing.
                ulong temp = (ulong)in_pObject.ParentId;
                PacketWriter.Write(temp);
            }
            {
                ulong temp = (ulong)in_pObject.ObjectId;
                PacketWriter.Write(temp);
            }
            PacketWriter.Write(in_pObject.Return);

            // The flag is written even when false, so the loader always finds its byte; the
            // description follows only when the flag is true.
            PacketWriter.Write(in_pObject.bpPredicateDescPtr);
            if (in_pObject.bpPredicateDescPtr)
            {
                EncodeD3D10_QUERY_DESC(PacketWriter, in_pObject.pPredicateDesc);
            }

            {
                ulong temp = (ulong)in_pObject.ppPredicate;
                PacketWriter.Write(temp);
            }

            // Returns the whole buffer, including any trailing zero bytes beyond the last field
            // written.
            return EncodedData;
        }

        #endregion

        #region ID3D10DEVICE_CREATEQUERY

        /// <summary>
        /// Uses the same layout and the same LoadD3D10_QUERY_DESC as the create-predicate loader,
        /// so the two packets differ only in the record type and field names they fill.
        /// </summary>
        public static ID3D10DEVICE_CREATEQUERY LoadID3D10DEVICE_CREATEQUERY(byte[] in_Data)
        {
            MemoryStream PacketStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PacketReader = new BinaryReader(PacketStream);

            ID3D10DEVICE_CREATEQUERY pObject = new ID3D10DEVICE_CREATEQUERY();
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ParentId = (UInt32)temp;
            }
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ObjectId = (UInt32)temp;
            }
            Load(ref pObject.Return, PacketReader);

            // When the flag is false, pQueryDesc stays at its default and reading continues at the
            // output id.
            pObject.bpQueryDescPtr = PacketReader.ReadBoolean();
            if (pObject.bpQueryDescPtr)
            {
                pObject.pQueryDesc = LoadD3D10_QUERY_DESC(PacketReader);
            }

            {
                // The query's own id is the last field, read after the optional description.
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ppQuery = (UInt32)temp;
            }

            return pObject;
        }


        /// <summary>
        /// Writes fields in the order LoadID3D10DEVICE_CREATEQUERY reads them; the description goes
        /// through EncodeD3D10_QUERY_DESC, the counterpart of the loader's description reader.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_CREATEQUERY(ID3D10DEVICE_CREATEQUERY in_pObject)
        {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            MemoryStream PacketStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter PacketWriter = new BinaryWriter(PacketStream);

            {
                ulong temp = (ulong)in_pObject.ParentId;
                PacketWriter.Write(temp);
            }
            {
                ulong temp = (ulong)in_pObject.ObjectId;
                PacketWriter.Write(temp);
            }
            PacketWriter.Write(in_pObject.Return);

            // The presence flag always occupies one byte, whether or not a description follows.
            PacketWriter.Write(in_pObject.bpQueryDescPtr);
            if (in_pObject.bpQueryDescPtr)
            {
                EncodeD3D10_QUERY_DESC(PacketWriter, in_pObject.pQueryDesc);
            }

            {
                ulong temp = (ulong)in_pObject.ppQuery;
                PacketWriter.Write(temp);
            }

            return EncodedData;
        }
        #endregion
        #endregion

        #region D3D10_RASTERIZER_STATE
        #region ID3D10DEVICE_CREATERASTERIZERSTATE

        /// <summary>
        /// Follows the same header, flag, optional description and output id layout as the query
        /// loaders, with the description decoded by LoadD3D10_RASTERIZER_DESC.
        /// </summary>
        public static ID3D10DEVICE_CREATERASTERIZERSTATE LoadID3D10DEVICE_CREATERASTERIZERSTATE(byte[] in_Data)
        {
            MemoryStream PacketStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PacketReader = new BinaryReader(PacketStream);

            ID3D10DEVICE_CREATERASTERIZERSTATE pObject = new ID3D10DEVICE_CREATERASTERIZERSTATE();
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ParentId = (UInt32)temp;
            }
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ObjectId = (UInt32)temp;
            }
            Load(ref pObject.Return, PacketReader);

            // A false flag skips the description entirely; pRasterizerDesc then holds its default
            // value.
            pObject.bpRasterizerDescPtr = PacketReader.ReadBoolean();
            if (pObject.bpRasterizerDescPtr)
            {
                pObject.pRasterizerDesc = LoadD3D10_RASTERIZER_DESC(PacketReader);
            }

            {
                // The created rasterizer state's id follows the optional description.
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ppRasterizerState = (UInt32)temp;
            }

            return pObject;
        }


        /// <summary>
        /// Writes the same field sequence the rasterizer loader consumes; changing the order here
        /// without changing the loader corrupts every field after the change.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_CREATERASTERIZERSTATE(ID3D10DEVICE_CREATERASTERIZERSTATE in_pObject)
        {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            MemoryStream PacketStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter PacketWriter = new BinaryWriter(PacketStream);

            {
                ulong temp = (ulong)in_pObject.ParentId;
                PacketWriter.Write(temp);
            }
            {
                ulong temp = (ulong)in_pObject.ObjectId;
                PacketWriter.Write(temp);
            }
            PacketWriter.Write(in_pObject.Return);

            PacketWriter.Write(in_pObject.bpRasterizerDescPtr);
            if (in_pObject.bpRasterizerDescPtr)
            {
                // Only written when the flag is true, matching the loader's conditional read.
                EncodeD3D10_RASTERIZER_DESC(PacketWriter, in_pObject.pRasterizerDesc);
            }

            {
                ulong temp = (ulong)in_pObject.ppRasterizerState;
                PacketWriter.Write(temp);
            }

            return EncodedData;
        }
        #endregion
        #endregion

        #region D3D10_RENDER_TARGET_VIEW
        #region ID3D10DEVICE_CREATERENDERTARGETVIEW

        /// <summary>
        /// Unlike the state-creation packets, this one carries a resource id between Return and the
        /// description flag. The description reader also needs a type selector, which is peeked
        /// from the description's own bytes before the description is read.
        /// </summary>
        public static ID3D10DEVICE_CREATERENDERTARGETVIEW LoadID3D10DEVICE_CREATERENDERTARGETVIEW(byte[] in_Data)
        {
            MemoryStream PacketStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PacketReader = new BinaryReader(PacketStream);

            ID3D10DEVICE_CREATERENDERTARGETVIEW pObject = new ID3D10DEVICE_CREATERENDERTARGETVIEW();
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ParentId = (UInt32)temp;
            }
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ObjectId = (UInt32)temp;
            }
            Load(ref pObject.Return, PacketReader);

            {
                // The id of the resource the view is built on, stored as another 8-byte slot
                // before the flag.
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.pResource = (UInt32)temp;
            }

            // The flag decides whether a description follows; when false, no peek happens and
            // pDesc keeps its default.
            pObject.bpDescPtr = PacketReader.ReadBoolean();
            if (pObject.bpDescPtr)
            {
                // The fixed offset 29 must equal the bytes consumed before the description: three
                // 8-byte ids, Return and the one-byte flag. If any of those fields changes width,
                // this offset has to change with it.
                MemoryStream tempStream = new MemoryStream(in_Data, 29, in_Data.Length - 29);
                BinaryReader tempReader = new BinaryReader(tempStream);
                // A second reader is used so that PacketReader's position is left untouched; this
                // skips the description's first UInt32 so the next read yields its second one.
                tempReader.ReadUInt32();
                // This value selects how the description is decoded. The encoder passes
                // pDesc.ViewDimension in this role, so the two must stay consistent with the
                // description's byte layout.
                UInt32 ResourceType = tempReader.ReadUInt32();
                // The description is then read from PacketReader starting at its first byte,
                // including the two values just peeked, so the main position ends after the full
                // description.
                pObject.pDesc = LoadD3D10_RENDER_TARGET_VIEW_DESC(PacketReader, ResourceType);
            }

            {
                // The created view's id is read after the description, wherever that description
                // ends for the chosen type.
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ppRTView = (UInt32)temp;
            }

            return pObject;
        }


        /// <summary>
        /// Writes the resource id before the flag, matching the render-target-view loader's order.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_CREATERENDERTARGETVIEW(ID3D10DEVICE_CREATERENDERTARGETVIEW in_pObject)
        {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            MemoryStream PacketStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter PacketWriter = new BinaryWriter(PacketStream);

            {
                ulong temp = (ulong)in_pObject.ParentId;
                PacketWriter.Write(temp);
            }
            {
                ulong temp = (ulong)in_pObject.ObjectId;
                PacketWriter.Write(temp);
            }
            PacketWriter.Write(in_pObject.Return);

            {
                ulong temp = (ulong)in_pObject.pResource;
                PacketWriter.Write(temp);
            }

            PacketWriter.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
            {
                // The view dimension is passed as the type selector here, while the loader
                // recovers its selector by peeking into the encoded description bytes.
                EncodeD3D10_RENDER_TARGET_VIEW_DESC(PacketWriter, in_pObject.pDesc, (UInt32)in_pObject.pDesc.ViewDimension);
            }

            {
                ulong temp = (ulong)in_pObject.ppRTView;
                PacketWriter.Write(temp);
            }

            return EncodedData;
        }
        #endregion
        #endregion

        #region D3D10_SAMPLER_STATE
        #region ID3D10DEVICE_CREATESAMPLERSTATE

        /// <summary>
        /// Same shape as the rasterizer-state loader, with the optional description decoded by
        /// LoadD3D10_SAMPLER_DESC.
        /// </summary>
        public static ID3D10DEVICE_CREATESAMPLERSTATE LoadID3D10DEVICE_CREATESAMPLERSTATE(byte[] in_Data)
        {
            MemoryStream PacketStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PacketReader = new BinaryReader(PacketStream);

            ID3D10DEVICE_CREATESAMPLERSTATE pObject = new ID3D10DEVICE_CREATESAMPLERSTATE();
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ParentId = (UInt32)temp;
            }
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ObjectId = (UInt32)temp;
            }
            Load(ref pObject.Return, PacketReader);

            // One flag byte; a false value means no sampler description bytes follow.
            pObject.bpSamplerDescPtr = PacketReader.ReadBoolean();
            if (pObject.bpSamplerDescPtr)
            {
                pObject.pSamplerDesc = LoadD3D10_SAMPLER_DESC(PacketReader);
            }

            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ppSamplerState = (UInt32)temp;
            }

            return pObject;
        }


        /// <summary>
        /// Mirrors the sampler-state loader; the description goes through EncodeD3D10_SAMPLER_DESC
        /// only when the flag is set.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_CREATESAMPLERSTATE(ID3D10DEVICE_CREATESAMPLERSTATE in_pObject)
        {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            MemoryStream PacketStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter PacketWriter = new BinaryWriter(PacketStream);

            {
                ulong temp = (ulong)in_pObject.ParentId;
                PacketWriter.Write(temp);
            }
            {
                ulong temp = (ulong)in_pObject.ObjectId;
                PacketWriter.Write(temp);
            }
            PacketWriter.Write(in_pObject.Return);

            PacketWriter.Write(in_pObject.bpSamplerDescPtr);
            if (in_pObject.bpSamplerDescPtr)
            {
                EncodeD3D10_SAMPLER_DESC(PacketWriter, in_pObject.pSamplerDesc);
            }

            {
                ulong temp = (ulong)in_pObject.ppSamplerState;
                PacketWriter.Write(temp);
            }

            return EncodedData;
        }
        #endregion
        #endregion

        #region D3D10_SHADER_RESOURCE_VIEW
        #region ID3D10DEVICE_CREATESHADERRESOURCEVIEW

        /// <summary>
        /// Shares the render-target-view layout: header ids, Return, resource id, flag, a
        /// description whose decoding depends on a peeked selector, then the created view's id.
        /// </summary>
        public static ID3D10DEVICE_CREATESHADERRESOURCEVIEW LoadID3D10DEVICE_CREATESHADERRESOURCEVIEW(byte[] in_Data)
        {
            MemoryStream PacketStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PacketReader = new BinaryReader(PacketStream);

            ID3D10DEVICE_CREATESHADERRESOURCEVIEW pObject = new ID3D10DEVICE_CREATESHADERRESOURCEVIEW();
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ParentId = (UInt32)temp;
            }
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ObjectId = (UInt32)temp;
            }
            Load(ref pObject.Return, PacketReader);

            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.pResource = (UInt32)temp;
            }

            pObject.bpDescPtr = PacketReader.ReadBoolean();
            if (pObject.bpDescPtr)
            {
                // The offset 29 relies on the same preceding field widths as in the
                // render-target-view loader; both must change together if the header changes.
                MemoryStream tempStream = new MemoryStream(in_Data, 29, in_Data.Length - 29);
                BinaryReader tempReader = new BinaryReader(tempStream);
                tempReader.ReadUInt32();
                UInt32 ResourceType = tempReader.ReadUInt32();
                // The peeked second UInt32 of the description chooses the decoding, and the
                // description is then read in full from the main reader.
                pObject.pDesc = LoadD3D10_SHADER_RESOURCE_VIEW_DESC(PacketReader, ResourceType);
            }

            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ppSRView = (UInt32)temp;
            }

            return pObject;
        }


        public static byte[] EncodeID3D10DEVICE_CREATESHADERRESOURCEVIEW(ID3D10DEVICE_CREATESHADERRESOURCEVIEW in_pObject)
        {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            MemoryStream PacketStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter PacketWriter = new BinaryWriter(PacketStream);

            {
                ulong temp = (ulong)in_pObject.ParentId;
                PacketWriter.Write(temp);
            }
            {
                ulong temp = (ulong)in_pObject.ObjectId;
                PacketWriter.Write(temp);
            }
            PacketWriter.Write(in_pObject.Return);

            {
                ulong temp = (ulong)in_pObject.pResource;
                PacketWriter.Write(temp);
            }

            PacketWriter.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
            {
                // ViewDimension is the selector passed on the encoding side, counterpart to the
                // value the loader peeks.
                EncodeD3D10_SHADER_RESOURCE_VIEW_DESC(PacketWriter, in_pObject.pDesc, (UInt32)in_pObject.pDesc.ViewDimension);
            }

            {
                ulong temp = (ulong)in_pObject.ppSRView;
                PacketWriter.Write(temp);
            }

            return EncodedData;
        }
        #endregion
        #endregion

        #region D3D10_TEXTURE1D
        #region ID3D10DEVICE_CREATETEXTURE1D

        /// <summary>
        /// Besides the optional description, this packet carries an optional array of initial-data
        /// entries. The array's length is not stored but derived from the description's MipLevels,
        /// so the description must be read first.
        /// </summary>
        public static ID3D10DEVICE_CREATETEXTURE1D LoadID3D10DEVICE_CREATETEXTURE1D(byte[] in_Data)
        {
            // Stays 0 when no initial data is present, since it is only assigned inside the
            // flagged block.
            UInt32 DataArrayEntries = 0;
            MemoryStream PacketStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PacketReader = new BinaryReader(PacketStream);

            ID3D10DEVICE_CREATETEXTURE1D pObject = new ID3D10DEVICE_CREATETEXTURE1D();
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ParentId = (UInt32)temp;
            }
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ObjectId = (UInt32)temp;
            }
            Load(ref pObject.Return, PacketReader);

            pObject.bpDescPtr = PacketReader.ReadBoolean();
            if (pObject.bpDescPtr)
            {
                pObject.pDesc = LoadD3D10_TEXTURE1D_DESC(PacketReader);
            }

            // The second flag says whether initial-data entries follow; it is read only after the
            // optional description has been consumed.
            pObject.bpInitialDataPtr = PacketReader.ReadBoolean();
            if (pObject.bpInitialDataPtr)
            {
                // Multiplying and dividing by the same EncodeSize cancels out, so with a
                // description and MipLevels = 4 this gives 4 entries; without a description it
                // gives 0, even if the initial-data flag is true.
                DataArrayEntries = ((pObject.bpDescPtr) ? pObject.pDesc.MipLevels * DX10PayloadLoader.D3D10_SUBRESOURCE_DATA.EncodeSize : 0) / DX10PayloadLoader.D3D10_SUBRESOURCE_DATA.EncodeSize;
                // With zero entries this is an empty array, and no entry bytes are read.
                pObject.pInitialData = new DX10PayloadLoader.D3D10_SUBRESOURCE_DATA[DataArrayEntries];
                // Reads exactly DataArrayEntries entries in sequence. Because the count never
                // appears in the packet, the encoder must derive it the same way or the output id
                // will be read from the wrong position.
                LoadArray(ref pObject.pInitialData, DataArrayEntries, PacketReader);
            }

            {
                // The created texture's id follows the initial-data entries, so its offset depends
                // on both optional parts.
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ppTexture1D = (UInt32)temp;
            }
            return pObject;
        }


        /// <summary>
        /// Mirrors the 1D texture loader; the entry count is recomputed from the record's own
        /// description rather than taken from the array's length.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_CREATETEXTURE1D(ID3D10DEVICE_CREATETEXTURE1D in_pObject)
        {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            UInt32 DataArrayEntries = 0;
            MemoryStream PacketStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter PacketWriter = new BinaryWriter(PacketStream);

            {
                ulong temp = (ulong)in_pObject.ParentId;
                PacketWriter.Write(temp);
            }
            {
                ulong temp = (ulong)in_pObject.ObjectId;
                PacketWriter.Write(temp);
            }
            PacketWriter.Write(in_pObject.Return);

            PacketWriter.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
            {
                EncodeD3D10_TEXTURE1D_DESC(PacketWriter, in_pObject.pDesc);
            }

            PacketWriter.Write(in_pObject.bpInitialDataPtr);
            if (in_pObject.bpInitialDataPtr)
            {
                // Same derivation as the loader: MipLevels entries when a description is present,
                // otherwise 0.
                DataArrayEntries = ((in_pObject.bpDescPtr) ? in_pObject.pDesc.MipLevels * DX10PayloadLoader.D3D10_SUBRESOURCE_DATA.EncodeSize : 0) / DX10PayloadLoader.D3D10_SUBRESOURCE_DATA.EncodeSize;
                // Writes DataArrayEntries entries of pInitialData, a count based on MipLevels
                // rather than pInitialData.Length.
                EncodeArray(PacketWriter, in_pObject.pInitialData, DataArrayEntries);
            }

            {
                ulong temp = (ulong)in_pObject.ppTexture1D;
                PacketWriter.Write(temp);
            }

            return EncodedData;
        }
        #endregion
        #endregion

        #region D3D10_TEXTURE2D
        #region ID3D10DEVICE_CREATETEXTURE2D

        /// <summary>
        /// Same layout as the 1D texture loader, with a 2D description and an initial-data count
        /// taken from its MipLevels.
        /// </summary>
        public static ID3D10DEVICE_CREATETEXTURE2D LoadID3D10DEVICE_CREATETEXTURE2D(byte[] in_Data)
        {
            UInt32 DataArrayEntries = 0;
            MemoryStream PacketStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PacketReader = new BinaryReader(PacketStream);

            ID3D10DEVICE_CREATETEXTURE2D pObject = new ID3D10DEVICE_CREATETEXTURE2D();
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ParentId = (UInt32)temp;
            }
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ObjectId = (UInt32)temp;
            }
            Load(ref pObject.Return, PacketReader);

            pObject.bpDescPtr = PacketReader.ReadBoolean();
            if (pObject.bpDescPtr)
            {
                pObject.pDesc = LoadD3D10_TEXTURE2D_DESC(PacketReader);
            }

            pObject.bpInitialDataPtr = PacketReader.ReadBoolean();
            if (pObject.bpInitialDataPtr)
            {
                // With MipLevels = 1 this yields one entry; with no description it yields zero
                // entries.
                DataArrayEntries = ((pObject.bpDescPtr) ? pObject.pDesc.MipLevels * DX10PayloadLoader.D3D10_SUBRESOURCE_DATA.EncodeSize : 0) / DX10PayloadLoader.D3D10_SUBRESOURCE_DATA.EncodeSize;
                pObject.pInitialData = new DX10PayloadLoader.D3D10_SUBRESOURCE_DATA[DataArrayEntries];
                LoadArray(ref pObject.pInitialData, DataArrayEntries, PacketReader);
            }

            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ppTexture2D = (UInt32)temp;
            }
            return pObject;
        }


        /// <summary>
        /// Writes the 2D texture fields in the loader's order, with the entry count derived from
        /// the description as on the loading side.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_CREATETEXTURE2D(ID3D10DEVICE_CREATETEXTURE2D in_pObject)
        {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            UInt32 DataArrayEntries = 0;
            MemoryStream PacketStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter PacketWriter = new BinaryWriter(PacketStream);

            {
                ulong temp = (ulong)in_pObject.ParentId;
                PacketWriter.Write(temp);
            }
            {
                ulong temp = (ulong)in_pObject.ObjectId;
                PacketWriter.Write(temp);
            }
            PacketWriter.Write(in_pObject.Return);

            PacketWriter.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
            {
                EncodeD3D10_TEXTURE2D_DESC(PacketWriter, in_pObject.pDesc);
            }

            PacketWriter.Write(in_pObject.bpInitialDataPtr);
            if (in_pObject.bpInitialDataPtr)
            {
                // The count must match what LoadID3D10DEVICE_CREATETEXTURE2D computes from the
                // same description, or the reader will misplace the output id.
                DataArrayEntries = ((in_pObject.bpDescPtr) ? in_pObject.pDesc.MipLevels * DX10PayloadLoader.D3D10_SUBRESOURCE_DATA.EncodeSize : 0) / DX10PayloadLoader.D3D10_SUBRESOURCE_DATA.EncodeSize;
                EncodeArray(PacketWriter, in_pObject.pInitialData, DataArrayEntries);
            }

            {
                ulong temp = (ulong)in_pObject.ppTexture2D;
                PacketWriter.Write(temp);
            }

            return EncodedData;
        }
        #endregion
        #endregion

        #region D3D10_TEXTURE3D
        #region ID3D10DEVICE_CREATETEXTURE3D

        /// <summary>
        /// Same layout as the 1D and 2D texture loaders, with a 3D description; its MipLevels again
        /// sets the number of initial-data entries.
        /// </summary>
        public static ID3D10DEVICE_CREATETEXTURE3D LoadID3D10DEVICE_CREATETEXTURE3D(byte[] in_Data)
        {
            UInt32 DataArrayEntries = 0;
            MemoryStream PacketStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PacketReader = new BinaryReader(PacketStream);

            ID3D10DEVICE_CREATETEXTURE3D pObject = new ID3D10DEVICE_CREATETEXTURE3D();
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ParentId = (UInt32)temp;
            }
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ObjectId = (UInt32)temp;
            }
            Load(ref pObject.Return, PacketReader);

            pObject.bpDescPtr = PacketReader.ReadBoolean();
            if (pObject.bpDescPtr)
            {
                pObject.pDesc = LoadD3D10_TEXTURE3D_DESC(PacketReader);
            }

            pObject.bpInitialDataPtr = PacketReader.ReadBoolean();
            if (pObject.bpInitialDataPtr)
            {
                // With a description and MipLevels = 3, 3 × EncodeSize ÷ EncodeSize gives 3
                // entries; without one, 0.
                DataArrayEntries = ((pObject.bpDescPtr) ? pObject.pDesc.MipLevels * DX10PayloadLoader.D3D10_SUBRESOURCE_DATA.EncodeSize : 0) / DX10PayloadLoader.D3D10_SUBRESOURCE_DATA.EncodeSize;
                pObject.pInitialData = new DX10PayloadLoader.D3D10_SUBRESOURCE_DATA[DataArrayEntries];
                LoadArray(ref pObject.pInitialData, DataArrayEntries, PacketReader);
            }

            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ppTexture3D = (UInt32)temp;
            }
            return pObject;
        }


        /// <summary>
        /// Mirrors the 3D texture loader; both optional parts are flagged and written only when
        /// present.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_CREATETEXTURE3D(ID3D10DEVICE_CREATETEXTURE3D in_pObject)
        {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            UInt32 DataArrayEntries = 0;
            MemoryStream PacketStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter PacketWriter = new BinaryWriter(PacketStream);

            {
                ulong temp = (ulong)in_pObject.ParentId;
                PacketWriter.Write(temp);
            }
            {
                ulong temp = (ulong)in_pObject.ObjectId;
                PacketWriter.Write(temp);
            }
            PacketWriter.Write(in_pObject.Return);

            PacketWriter.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
            {
                EncodeD3D10_TEXTURE3D_DESC(PacketWriter, in_pObject.pDesc);
            }

            PacketWriter.Write(in_pObject.bpInitialDataPtr);
            if (in_pObject.bpInitialDataPtr)
            {
                // Recomputed from the description exactly as the loader does, since the packet
                // carries no explicit count.
                DataArrayEntries = ((in_pObject.bpDescPtr) ? in_pObject.pDesc.MipLevels * DX10PayloadLoader.D3D10_SUBRESOURCE_DATA.EncodeSize : 0) / DX10PayloadLoader.D3D10_SUBRESOURCE_DATA.EncodeSize;
                EncodeArray(PacketWriter, in_pObject.pInitialData, DataArrayEntries);
            }

            {
                ulong temp = (ulong)in_pObject.ppTexture3D;
                PacketWriter.Write(temp);
            }

            return EncodedData;
        }
        #endregion
        #endregion

        #region D3D10_VERTEX_SHADER
        #region ID3D10DEVICE_CREATEVERTEXSHADER

        /// <summary>
        /// Reads a bytecode length that is always present, then uses it to size the optional
        /// bytecode array that follows the flag.
        /// </summary>
        public static ID3D10DEVICE_CREATEVERTEXSHADER LoadID3D10DEVICE_CREATEVERTEXSHADER(byte[] in_Data)
        {
            UInt32 ArrayEntries = 0;
            MemoryStream PacketStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PacketReader = new BinaryReader(PacketStream);

            ID3D10DEVICE_CREATEVERTEXSHADER pObject = new ID3D10DEVICE_CREATEVERTEXSHADER();
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ParentId = (UInt32)temp;
            }
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ObjectId = (UInt32)temp;
            }
            Load(ref pObject.Return, PacketReader);

            // The length is read before the flag and unconditionally, because the loader needs it
            // to know how many bytecode bytes to consume.
            Load(ref pObject.BytecodeLength, PacketReader);

            pObject.bpShaderBytecodePtr = PacketReader.ReadBoolean();
            if (pObject.bpShaderBytecodePtr)
            {
                // sizeof(Byte) is 1, so the entry count equals the length; a BytecodeLength of
                // 1024 gives 1024 bytes.
                ArrayEntries = ((uint)pObject.BytecodeLength) / sizeof(Byte);
                pObject.pShaderBytecode = new byte[ArrayEntries];
                // Consumes ArrayEntries bytes from the packet; the output id follows immediately
                // after them.
                LoadArray(ref pObject.pShaderBytecode, ArrayEntries, PacketReader);
            }

            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ppVertexShader = (UInt32)temp;
            }
            return pObject;
        }


        /// <summary>
        /// Mirrors the vertex-shader loader: it writes the length, the flag, then the bytecode only
        /// when the flag is set.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_CREATEVERTEXSHADER(ID3D10DEVICE_CREATEVERTEXSHADER in_pObject)
        {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            UInt32 ArrayEntries = 0;
            MemoryStream PacketStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter PacketWriter = new BinaryWriter(PacketStream);

            {
                ulong temp = (ulong)in_pObject.ParentId;
                PacketWriter.Write(temp);
            }
            {
                ulong temp = (ulong)in_pObject.ObjectId;
                PacketWriter.Write(temp);
            }
            PacketWriter.Write(in_pObject.Return);

            // Written unconditionally and before the flag, matching the loader, which reads it
            // first to size the array.
            PacketWriter.Write(in_pObject.BytecodeLength);

            PacketWriter.Write(in_pObject.bpShaderBytecodePtr);
            if (in_pObject.bpShaderBytecodePtr)
            {
                // The count comes from BytecodeLength, not from pShaderBytecode.Length, so the two
                // must agree for the written bytes to match what the loader expects.
                ArrayEntries = (((uint)in_pObject.BytecodeLength) / sizeof(Byte));
                EncodeArray(PacketWriter, in_pObject.pShaderBytecode, ArrayEntries);
            }

            {
                ulong temp = (ulong)in_pObject.ppVertexShader;
                PacketWriter.Write(temp);
            }

            return EncodedData;
        }
        #endregion
        #endregion

        #region ID3D10DEVICE_DRAW

        /// <summary>
        /// Draw packets have no Return value and no created-object id: a state-block id, the parent
        /// and object ids, then the call's arguments.
        /// </summary>
        public static ID3D10DEVICE_DRAW LoadID3D10DEVICE_DRAW(byte[] in_Data)
        {
            MemoryStream PacketStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PacketReader = new BinaryReader(PacketStream);

            ID3D10DEVICE_DRAW pObject = new ID3D10DEVICE_DRAW();
            {
                // The state-block id is the first 8-byte slot here, ahead of ParentId, unlike the
                // creation packets, which start with ParentId.
                ulong temp = 0; //StateblockId;
                Load(ref temp, PacketReader);
                pObject.StateblockId = (UInt32)temp;
            }
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ParentId = (UInt32)temp;
            }
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ObjectId = (UInt32)temp;
            }
            // The arguments are read in this order and written in the same order by the encoder;
            // swapping either side shifts values between fields without any error.
            Load(ref pObject.VertexCount, PacketReader);
            Load(ref pObject.StartVertexLocation, PacketReader);
            return pObject;
        }


        /// <summary>
        /// Writes the three ids as 8-byte values, then the two draw arguments in the loader's
        /// order.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_DRAW(ID3D10DEVICE_DRAW in_pObject)
        {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            MemoryStream PacketStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter PacketWriter = new BinaryWriter(PacketStream);

            {
                ulong temp = (ulong)in_pObject.StateblockId;
                PacketWriter.Write(temp);
            }
            {
                ulong temp = (ulong)in_pObject.ParentId;
                PacketWriter.Write(temp);
            }
            {
                ulong temp = (ulong)in_pObject.ObjectId;
                PacketWriter.Write(temp);
            }
            // Written with the overloads for the fields' own types, which must consume the same
            // widths as the loader's Load overloads.
            PacketWriter.Write(in_pObject.VertexCount);
            PacketWriter.Write(in_pObject.StartVertexLocation);

            return EncodedData;
        }
        #endregion

        #region ID3D10DEVICE_DRAWAUTO

        /// <summary>
        /// Carries only the state-block, parent and object ids; the call has no arguments stored in
        /// the packet.
        /// </summary>
        public static ID3D10DEVICE_DRAWAUTO LoadID3D10DEVICE_DRAWAUTO(byte[] in_Data)
        {
            MemoryStream PacketStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PacketReader = new BinaryReader(PacketStream);

            ID3D10DEVICE_DRAWAUTO pObject = new ID3D10DEVICE_DRAWAUTO();
            {
                ulong temp = 0; //StateblockId;
                Load(ref temp, PacketReader);
                pObject.StateblockId = (UInt32)temp;
            }
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ParentId = (UInt32)temp;
            }
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ObjectId = (UInt32)temp;
            }
            return pObject;
        }


        /// <summary>
        /// Produces only the three 8-byte ids, so the buffer's size comes entirely from them unless
        /// EncodeSize reserves more.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_DRAWAUTO(ID3D10DEVICE_DRAWAUTO in_pObject)
        {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            MemoryStream PacketStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter PacketWriter = new BinaryWriter(PacketStream);

            {
                ulong temp = (ulong)in_pObject.StateblockId;
                PacketWriter.Write(temp);
            }
            {
                ulong temp = (ulong)in_pObject.ParentId;
                PacketWriter.Write(temp);
            }
            {
                ulong temp = (ulong)in_pObject.ObjectId;
                PacketWriter.Write(temp);
            }

            return EncodedData;
        }
        #endregion

        #region ID3D10DEVICE_DRAWINDEXED

        /// <summary>
        /// After the three ids come three arguments: the index count, the start index and the base
        /// vertex location.
        /// </summary>
        public static ID3D10DEVICE_DRAWINDEXED LoadID3D10DEVICE_DRAWINDEXED(byte[] in_Data)
        {
            MemoryStream PacketStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PacketReader = new BinaryReader(PacketStream);

            ID3D10DEVICE_DRAWINDEXED pObject = new ID3D10DEVICE_DRAWINDEXED();
            {
                ulong temp = 0; //StateblockId;
                Load(ref temp, PacketReader);
                pObject.StateblockId = (UInt32)temp;
            }
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ParentId = (UInt32)temp;
            }
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ObjectId = (UInt32)temp;
            }
            // Read in the same order the encoder writes them; the Load overload for each field's
            // type decides how many bytes it takes.
            Load(ref pObject.IndexCount, PacketReader);
            Load(ref pObject.StartIndexLocation, PacketReader);
            Load(ref pObject.BaseVertexLocation, PacketReader);
            return pObject;
        }


        /// <summary>
        /// Mirrors the indexed-draw loader field for field.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_DRAWINDEXED(ID3D10DEVICE_DRAWINDEXED in_pObject)
        {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            MemoryStream PacketStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter PacketWriter = new BinaryWriter(PacketStream);

            {
                ulong temp = (ulong)in_pObject.StateblockId;
                PacketWriter.Write(temp);
            }
            {
                ulong temp = (ulong)in_pObject.ParentId;
                PacketWriter.Write(temp);
            }
            {
                ulong temp = (ulong)in_pObject.ObjectId;
                PacketWriter.Write(temp);
            }
            PacketWriter.Write(in_pObject.IndexCount);
            PacketWriter.Write(in_pObject.StartIndexLocation);
            PacketWriter.Write(in_pObject.BaseVertexLocation);

            return EncodedData;
        }
        #endregion

        #region ID3D10DEVICE_DRAWINDEXEDINSTANCED

        /// <summary>
        /// After the three ids come five arguments, in the order the encoder writes them: index
        /// count per instance, instance count, start index, base vertex and start instance.
        /// </summary>
        public static ID3D10DEVICE_DRAWINDEXEDINSTANCED LoadID3D10DEVICE_DRAWINDEXEDINSTANCED(byte[] in_Data)
        {
            MemoryStream PacketStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PacketReader = new BinaryReader(PacketStream);

            ID3D10DEVICE_DRAWINDEXEDINSTANCED pObject = new ID3D10DEVICE_DRAWINDEXEDINSTANCED();
            {
                ulong temp = 0; //StateblockId;
                Load(ref temp, PacketReader);
                pObject.StateblockId = (UInt32)temp;
            }
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ParentId = (UInt32)temp;
            }
            {
                ulong temp = 0; //poolID
                Load(ref temp, PacketReader);
                pObject.ObjectId = (UInt32)temp;
            }
            // Five consecutive reads with no flags, so the packet has a fixed length set by the
            // field types.
            Load(ref pObject.IndexCountPerInstance, PacketReader);
            Load(ref pObject.InstanceCount, PacketReader);
            Load(ref pObject.StartIndexLocation, PacketReader);
            Load(ref pObject.BaseVertexLocation, PacketReader);
            Load(ref pObject.StartInstanceLocation, PacketReader);
            return pObject;
        }


        /// <summary>
        /// Mirrors the indexed-instanced loader; the buffer must be at least as large as the three
        /// ids plus the five arguments.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_DRAWINDEXEDINSTANCED(ID3D10DEVICE_DRAWINDEXEDINSTANCED in_pObject)
        {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            MemoryStream PacketStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter PacketWriter = new BinaryWriter(PacketStream);

            {
                ulong temp = (ulong)in_pObject.StateblockId;
                PacketWriter.Write(temp);
            }
            {
                ulong temp = (ulong)in_pObject.ParentId;
                PacketWriter.Write(temp);
            }
            {
                ulong temp = (ulong)in_pObject.ObjectId;
                PacketWriter.Write(temp);
            }
            // The order must stay identical to the loader's reads, since the fields are
            // distinguished only by position.
            PacketWriter.Write(in_pObject.IndexCountPerInstance);
            PacketWriter.Write(in_pObject.InstanceCount);
            PacketWriter.Write(in_pObject.StartIndexLocation);
            PacketWriter.Write(in_pObject.BaseVertexLocation);
            PacketWriter.Write(in_pObject.StartInstanceLocation);

            return EncodedData;
        }
        #endregion
    }
}
