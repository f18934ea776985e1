/*
 * Pairs of static Load and Encode methods convert each recorded device call to and from a flat
 * little-endian byte layout. Each pair reads and writes the same field order. Every record begins
 * with the parent id and object id as eight-byte values, which are narrowed to uint on load and
 * widened back on encode. Handles to other objects get the same treatment, including arrays of
 * handles, which are copied through temporary ulong arrays. Optional arrays and structures are
 * preceded by a one-byte presence flag and sized by a count field written earlier in the record.
 * So any change to one method of a pair must be made identically in the other.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    // RSSETVIEWPORTS
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Rebuilds a viewport-setting record from bytes laid out by
        /// EncodeID3D10DEVICE_RSSETVIEWPORTS: two ids, the viewport count, a presence flag, then
        /// the viewports when the flag is set.
        /// </summary>
        public static ID3D10DEVICE_RSSETVIEWPORTS LoadID3D10DEVICE_RSSETVIEWPORTS(byte[] in_Data )
        {
            uint NumElements = 0;

            MemoryStream memStream;
            BinaryReader reader;

            // De-serialize the data
            memStream = new MemoryStream( in_Data, 0, in_Data.Length );
            reader = new BinaryReader( memStream );

            ID3D10DEVICE_RSSETVIEWPORTS temp = new ID3D10DEVICE_RSSETVIEWPORTS();

            UInt64 tempParentId = 0;
            UInt64 tempObjectId = 0;

            // Payload
            Load( ref tempParentId, reader );
            // Ids travel as eight bytes but are stored as uint, so the cast keeps only the low 32
            // bits; an id of 0x100000005 loads as 5.
            temp.ParentId = (uint)tempParentId;

            Load( ref tempObjectId, reader );
            temp.ObjectId = (uint)tempObjectId;

            Load( ref temp.NumViewports, reader );
            // The flag is one byte and any nonzero byte reads as true; when it is false no
            // viewport bytes follow and pViewports is not assigned by this method.
            temp.bpViewportsPtr = reader.ReadBoolean();

            if( temp.bpViewportsPtr == true )
            {
                // Multiplying by D3D10_VIEWPORT.EncodeSize and dividing by it again leaves
                // NumViewports, so 4 viewports give a 4-element array filled by one LoadArray
                // call.
                NumElements = ( temp.NumViewports * D3D10_VIEWPORT.EncodeSize ) / D3D10_VIEWPORT.EncodeSize;
                temp.pViewports = new D3D10_VIEWPORT[ NumElements ];
                LoadArray( ref temp.pViewports, NumElements, reader );
            }

            return temp;
        }

        /// <summary>
        /// Writes the inverse of LoadID3D10DEVICE_RSSETVIEWPORTS into a buffer of EncodeSize bytes,
        /// which has to cover the 16 id bytes, the count, the flag byte and the viewport data, or
        /// the fixed-size stream throws.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_RSSETVIEWPORTS(ID3D10DEVICE_RSSETVIEWPORTS in_pObject)
        {
            byte[] byteBuf = new byte[in_pObject.EncodeSize];
            uint NumElements = 0;

            // The stream writes straight into byteBuf, so the array returned below holds
            // everything written and any unused tail stays zero.
            MemoryStream memStream = new MemoryStream( byteBuf, 0, byteBuf.Length );
            BinaryWriter writer = new BinaryWriter( memStream );

            UInt64 tempParentId = (UInt64)in_pObject.ParentId;
            UInt64 tempObjectId = (UInt64)in_pObject.ObjectId;
            writer.Write( tempParentId );
            writer.Write( tempObjectId );

            writer.Write( in_pObject.NumViewports );
            writer.Write( in_pObject.bpViewportsPtr );

            // The viewports are written only when the flag is set, matching the reader, and
            // EncodeArray is given NumViewports as the element count, not the length of
            // pViewports.
            if( in_pObject.bpViewportsPtr == true )
            {
                NumElements = ( in_pObject.NumViewports * D3D10_VIEWPORT.EncodeSize ) / D3D10_VIEWPORT.EncodeSize;
                EncodeArray( writer, in_pObject.pViewports, NumElements );
            }

            return byteBuf;
        }
    } // DX10PayloadLoader

    //
    // ID3D10Device (continued)
    //
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Reads a fixed-layout record with no optional parts: parent id, object id, then Return
        /// and RaiseFlags, each through the Load overload for its field type.
        /// </summary>
        public static ID3D10DEVICE_SETEXCEPTIONMODE LoadID3D10DEVICE_SETEXCEPTIONMODE(byte[] in_Data )
        {
            MemoryStream memStream;
            BinaryReader reader;

            // De-serialize the data
            memStream = new MemoryStream( in_Data, 0, in_Data.Length );
            reader = new BinaryReader( memStream );

            ID3D10DEVICE_SETEXCEPTIONMODE temp = new ID3D10DEVICE_SETEXCEPTIONMODE();

            UInt64 tempParentId = 0;
            UInt64 tempObjectId = 0;

            // Payload
            Load( ref tempParentId, reader );
            temp.ParentId = (uint)tempParentId;

            Load( ref tempObjectId, reader );
            temp.ObjectId = (uint)tempObjectId;

            // Return comes before RaiseFlags here and in the encoder; if only one side swapped
            // them, each field would be read from the other's bytes.
            Load( ref temp.Return, reader );
            Load( ref temp.RaiseFlags, reader );

            return temp;
        }

        /// <summary>
        /// Writes the same four fields; writer.Write picks its overload from each field's declared
        /// type, so the byte width of Return and RaiseFlags follows their declarations.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_SETEXCEPTIONMODE(ID3D10DEVICE_SETEXCEPTIONMODE in_pObject)
        {
            byte[] byteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream( byteBuf, 0, byteBuf.Length );
            BinaryWriter writer = new BinaryWriter( memStream );

            UInt64 tempParentId = (UInt64)in_pObject.ParentId;
            UInt64 tempObjectId = (UInt64)in_pObject.ObjectId;
            writer.Write( tempParentId );
            writer.Write( tempObjectId );

            writer.Write( in_pObject.Return );
            writer.Write( in_pObject.RaiseFlags );
        
            return byteBuf;
        }
    } // DX10PayloadLoader

    //
    // ID3D10Device (continued)
    //
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Loads a predication record whose predicate handle is stored as eight bytes like the ids
        /// and narrowed to uint, followed by PredicateValue.
        /// </summary>
        public static ID3D10DEVICE_SETPREDICATION LoadID3D10DEVICE_SETPREDICATION(byte[] in_Data )
        {
            MemoryStream memStream;
            BinaryReader reader;

            // De-serialize the data
            memStream = new MemoryStream( in_Data, 0, in_Data.Length );
            reader = new BinaryReader( memStream );

            ID3D10DEVICE_SETPREDICATION temp = new ID3D10DEVICE_SETPREDICATION();

            UInt64 tempParentId = 0;
            UInt64 tempObjectId = 0;
            UInt64 tempObjectpPredicate = 0;

            // Payload
            Load( ref tempParentId, reader );
            temp.ParentId = (uint)tempParentId;

            Load( ref tempObjectId, reader );
            temp.ObjectId = (uint)tempObjectId;

            Load( ref tempObjectpPredicate, reader );
            // As with the ids, only the low 32 bits of the predicate handle are kept.
            temp.pPredicate = (uint)tempObjectpPredicate;

            Load( ref temp.PredicateValue, reader );

            return temp;
        }

        /// <summary>
        /// Widens both ids and the predicate handle to UInt64 before writing, so the record starts
        /// with three 64-bit values, 24 bytes, then PredicateValue.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_SETPREDICATION(ID3D10DEVICE_SETPREDICATION in_pObject)
        {
            byte[] byteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream( byteBuf, 0, byteBuf.Length );
            BinaryWriter writer = new BinaryWriter( memStream );

            UInt64 tempParentId = (UInt64)in_pObject.ParentId;
            UInt64 tempObjectId = (UInt64)in_pObject.ObjectId;
            UInt64 temppPredicate = (UInt64)in_pObject.pPredicate;
            writer.Write( tempParentId );
            writer.Write( tempObjectId );
            writer.Write( temppPredicate );

            writer.Write( in_pObject.PredicateValue );
            
            return byteBuf;
        }
    } // DX10PayloadLoader

    //
    // ID3D10Device (continued)
    //
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Loads a private-data record: ids, Return, a GUID, then DataSize and pData; no presence
        /// flag guards pData, so it is read in every record.
        /// </summary>
        public static ID3D10DEVICE_SETPRIVATEDATA LoadID3D10DEVICE_SETPRIVATEDATA(byte[] in_Data )
        {
            MemoryStream memStream;
            BinaryReader reader;

            // De-serialize the data
            memStream = new MemoryStream( in_Data, 0, in_Data.Length );
            reader = new BinaryReader( memStream );

            ID3D10DEVICE_SETPRIVATEDATA temp = new ID3D10DEVICE_SETPRIVATEDATA();

            UInt64 tempParentId = 0;
            UInt64 tempObjectId = 0;

            // Payload
            Load( ref tempParentId, reader );
            temp.ParentId = (uint)tempParentId;

            Load( ref tempObjectId, reader );
            temp.ObjectId = (uint)tempObjectId;

            Load( ref temp.Return, reader );

            // The GUID sits between Return and DataSize and is decoded by LoadGUID, the
            // counterpart of the EncodeGUID call in the encoder.
            temp.guid = LoadGUID( reader );

            Load( ref temp.DataSize, reader );
            Load( ref temp.pData, reader );

            return temp;
        }

        /// <summary>
        /// Mirrors the loader field for field: ids, Return, GUID through EncodeGUID, DataSize, then
        /// pData written by the writer.Write overload for its declared type.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_SETPRIVATEDATA(ID3D10DEVICE_SETPRIVATEDATA in_pObject)
        {
            byte[] byteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream( byteBuf, 0, byteBuf.Length );
            BinaryWriter writer = new BinaryWriter( memStream );

            UInt64 tempParentId = (UInt64)in_pObject.ParentId;
            UInt64 tempObjectId = (UInt64)in_pObject.ObjectId;
            writer.Write( tempParentId );
            writer.Write( tempObjectId );

            writer.Write( in_pObject.Return );

            EncodeGUID( writer, in_pObject.guid );

            writer.Write( in_pObject.DataSize );
            writer.Write( in_pObject.pData );
        
            return byteBuf;
        }
    } // DX10PayloadLoader

    //
    // ID3D10Device (continued)
    //
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Same layout as the private-data record without DataSize: ids, Return, GUID, then pData
        /// directly after the GUID.
        /// </summary>
        public static ID3D10DEVICE_SETPRIVATEDATAINTERFACE LoadID3D10DEVICE_SETPRIVATEDATAINTERFACE(byte[] in_Data )
        {
            MemoryStream memStream;
            BinaryReader reader;

            // De-serialize the data
            memStream = new MemoryStream( in_Data, 0, in_Data.Length );
            reader = new BinaryReader( memStream );

            ID3D10DEVICE_SETPRIVATEDATAINTERFACE temp = new ID3D10DEVICE_SETPRIVATEDATAINTERFACE();

            UInt64 tempParentId = 0;
            UInt64 tempObjectId = 0;

            // Payload
            Load( ref tempParentId, reader );
            temp.ParentId = (uint)tempParentId;

            Load( ref tempObjectId, reader );
            temp.ObjectId = (uint)tempObjectId;

            Load( ref temp.Return, reader );

            temp.guid = LoadGUID( reader );

            Load( ref temp.pData, reader );

            return temp;
        }

        /// <summary>
        /// Keeps the field order of LoadID3D10DEVICE_SETPRIVATEDATAINTERFACE; because there is no
        /// DataSize field, these bytes are not interchangeable with the SETPRIVATEDATA layout.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_SETPRIVATEDATAINTERFACE(ID3D10DEVICE_SETPRIVATEDATAINTERFACE in_pObject)
        {
            byte[] byteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream( byteBuf, 0, byteBuf.Length );
            BinaryWriter writer = new BinaryWriter( memStream );

            UInt64 tempParentId = (UInt64)in_pObject.ParentId;
            UInt64 tempObjectId = (UInt64)in_pObject.ObjectId;
            writer.Write( tempParentId );
            writer.Write( tempObjectId );

            writer.Write( in_pObject.Return );

            EncodeGUID( writer, in_pObject.guid );

            writer.Write( in_pObject.pData );
        
            return byteBuf;
        }
    } // DX10PayloadLoader

    //
    // ID3D10Device (continued)
    //
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Reads a fixed record of the two ids followed by Width and then Height.
        /// </summary>
        public static ID3D10DEVICE_SETTEXTFILTERSIZE LoadID3D10DEVICE_SETTEXTFILTERSIZE(byte[] in_Data )
        {
            MemoryStream memStream;
            BinaryReader reader;

            // De-serialize the data
            memStream = new MemoryStream( in_Data, 0, in_Data.Length );
            reader = new BinaryReader( memStream );

            ID3D10DEVICE_SETTEXTFILTERSIZE temp = new ID3D10DEVICE_SETTEXTFILTERSIZE();

            UInt64 tempParentId = 0;
            UInt64 tempObjectId = 0;

            // Payload
            Load( ref tempParentId, reader );
            temp.ParentId = (uint)tempParentId;

            Load( ref tempObjectId, reader );
            temp.ObjectId = (uint)tempObjectId;

            Load( ref temp.Width, reader );
            Load( ref temp.Height, reader );

            return temp;
        }

        /// <summary>
        /// Width is written before Height to match the order in which the loader reads them.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_SETTEXTFILTERSIZE(ID3D10DEVICE_SETTEXTFILTERSIZE in_pObject)
        {
            byte[] byteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream( byteBuf, 0, byteBuf.Length );
            BinaryWriter writer = new BinaryWriter( memStream );

            UInt64 tempParentId = (UInt64)in_pObject.ParentId;
            UInt64 tempObjectId = (UInt64)in_pObject.ObjectId;
            writer.Write( tempParentId );
            writer.Write( tempObjectId );

            writer.Write( in_pObject.Width );
            writer.Write( in_pObject.Height );

            return byteBuf;
        }
    } // DX10PayloadLoader

    //
    // ID3D10Device (continued)
    //
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Loads a stream-output target query with two optional arrays sharing the NumBuffers
        /// count: target handles, eight bytes each on the wire, and uint offsets. Each array has
        /// its own presence flag, and the offsets flag comes after the target array, so its
        /// position depends on whether targets were present and how many.
        /// </summary>
        public static ID3D10DEVICE_SOGETTARGETS LoadID3D10DEVICE_SOGETTARGETS(byte[] in_Data )
        {
            uint NumElements = 0;

            MemoryStream memStream;
            BinaryReader reader;

            // De-serialize the data
            memStream = new MemoryStream( in_Data, 0, in_Data.Length );
            reader = new BinaryReader( memStream );

            ID3D10DEVICE_SOGETTARGETS temp = new ID3D10DEVICE_SOGETTARGETS();
            // Holds the 64-bit handles as read, before they are narrowed into ppSOTargets.
            ulong[] tempBuf;

            UInt64 tempParentId = 0;
            UInt64 tempObjectId = 0;

            // Payload
            Load( ref tempParentId, reader );
            temp.ParentId = (uint)tempParentId;

            Load( ref tempObjectId, reader );
            temp.ObjectId = (uint)tempObjectId;

            Load( ref temp.NumBuffers, reader );
            temp.bppSOTargetsPtr = reader.ReadBoolean();

            if( temp.bppSOTargetsPtr == true )
            {
                // (NumBuffers * 8) / 8 equals NumBuffers; with 3 buffers, 3 ulongs are read and
                // then copied into a 3-element uint array by CopyArray64to32.
                NumElements = ( temp.NumBuffers * 8 ) / 8;
                tempBuf = new ulong[ NumElements ];
                LoadArray( ref tempBuf, NumElements, reader );
                temp.ppSOTargets = new uint[ NumElements ];
                CopyArray64to32( tempBuf, ref temp.ppSOTargets, NumElements );
            }

            // Read whatever the first flag held: the offsets flag is present whether or not target
            // handles were.
            temp.bpOffsetsPtr = reader.ReadBoolean();

            if( temp.bpOffsetsPtr == true )
            {
                // This also reduces to NumBuffers, so when both arrays are present they have the
                // same length.
                NumElements = ( temp.NumBuffers * 4 ) / 4;
                temp.pOffsets = new uint[ NumElements ];
                LoadArray( ref temp.pOffsets, NumElements, reader );
            }

            return temp;
        }

        /// <summary>
        /// Writes the loader's layout in order: ids, NumBuffers, targets flag, widened target
        /// handles, offsets flag, offsets. Skipping the offsets flag when targets are absent would
        /// shift every later byte, because the loader always reads that flag.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_SOGETTARGETS(ID3D10DEVICE_SOGETTARGETS in_pObject)
        {
            byte[] byteBuf = new byte[in_pObject.EncodeSize];
            uint NumElements = 0;

            MemoryStream memStream = new MemoryStream( byteBuf, 0, byteBuf.Length );
            BinaryWriter writer = new BinaryWriter( memStream );

            UInt64 tempParentId = (UInt64)in_pObject.ParentId;
            UInt64 tempObjectId = (UInt64)in_pObject.ObjectId;
            writer.Write( tempParentId );
            writer.Write( tempObjectId );

            writer.Write( in_pObject.NumBuffers );
            writer.Write( in_pObject.bppSOTargetsPtr );

            if( in_pObject.bppSOTargetsPtr == true )
            {
                NumElements = ( in_pObject.NumBuffers * 8 ) / 8;
                // Target handles are held as uint but travel as ulong, so they are copied into a
                // temporary 64-bit array first; NumBuffers of 2 writes two ulong entries.
                ulong[] tempBuf = new ulong[ NumElements ];
                CopyArray32to64( in_pObject.ppSOTargets, ref tempBuf, NumElements );
                EncodeArray( writer, tempBuf, NumElements );
            }

            writer.Write( in_pObject.bpOffsetsPtr );
            if( in_pObject.bpOffsetsPtr == true )
            {
                NumElements = ( in_pObject.NumBuffers * 4 ) / 4;
                EncodeArray( writer, in_pObject.pOffsets, NumElements );
            }

            return byteBuf;
        }
    } // DX10PayloadLoader

    //
    // ID3D10Device (continued)
    //
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Uses the same field sequence as the stream-output query record: NumBuffers, a flag and
        /// 64-bit target handles, then a flag and uint offsets, both arrays sized by NumBuffers.
        /// </summary>
        public static ID3D10DEVICE_SOSETTARGETS LoadID3D10DEVICE_SOSETTARGETS(byte[] in_Data )
        {
            uint NumElements = 0;

            MemoryStream memStream;
            BinaryReader reader;

            // De-serialize the data
            memStream = new MemoryStream( in_Data, 0, in_Data.Length );
            reader = new BinaryReader( memStream );

            ID3D10DEVICE_SOSETTARGETS temp = new ID3D10DEVICE_SOSETTARGETS();
            ulong[] tempBuf;

            UInt64 tempParentId = 0;
            UInt64 tempObjectId = 0;

            // Payload
            Load( ref tempParentId, reader );
            temp.ParentId = (uint)tempParentId;

            Load( ref tempObjectId, reader );
            temp.ObjectId = (uint)tempObjectId;

            Load( ref temp.NumBuffers, reader );
            temp.bppSOTargetsPtr = reader.ReadBoolean();

            // With this flag clear no handle bytes are consumed, and the next byte read is the
            // offsets flag.
            if( temp.bppSOTargetsPtr == true )
            {
                NumElements = ( temp.NumBuffers * 8 ) / 8;
                tempBuf = new ulong[ NumElements ];
                LoadArray( ref tempBuf, NumElements, reader );
                temp.ppSOTargets = new uint[ NumElements ];
                CopyArray64to32( tempBuf, ref temp.ppSOTargets, NumElements );
            }

            temp.bpOffsetsPtr = reader.ReadBoolean();

            if( temp.bpOffsetsPtr == true )
            {
                NumElements = ( temp.NumBuffers * 4 ) / 4;
                temp.pOffsets = new uint[ NumElements ];
                LoadArray( ref temp.pOffsets, NumElements, reader );
            }

            return temp;
        }

        /// <summary>
        /// The bytes written here must stay identical in order and width to what
        /// LoadID3D10DEVICE_SOSETTARGETS reads, both flags included.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_SOSETTARGETS(ID3D10DEVICE_SOSETTARGETS in_pObject)
        {
            byte[] byteBuf = new byte[in_pObject.EncodeSize];
            uint NumElements = 0;

            MemoryStream memStream = new MemoryStream( byteBuf, 0, byteBuf.Length );
            BinaryWriter writer = new BinaryWriter( memStream );

            UInt64 tempParentId = (UInt64)in_pObject.ParentId;
            UInt64 tempObjectId = (UInt64)in_pObject.ObjectId;
            writer.Write( tempParentId );
            writer.Write( tempObjectId );

            writer.Write( in_pObject.NumBuffers );
            writer.Write( in_pObject.bppSOTargetsPtr );

            if( in_pObject.bppSOTargetsPtr == true )
            {
                NumElements = ( in_pObject.NumBuffers * 8 ) / 8;
                ulong[] tempBuf = new ulong[ NumElements ];
                CopyArray32to64( in_pObject.ppSOTargets, ref tempBuf, NumElements );
                EncodeArray( writer, tempBuf, NumElements );
            }

            writer.Write( in_pObject.bpOffsetsPtr );
            if( in_pObject.bpOffsetsPtr == true )
            {
                // Offsets are uint in memory and on the wire, so they go to EncodeArray directly,
                // without the widening step used for handles.
                NumElements = ( in_pObject.NumBuffers * 4 ) / 4;
                EncodeArray( writer, in_pObject.pOffsets, NumElements );
            }

            return byteBuf;
        }
    } // DX10PayloadLoader

    //
    // ID3D10Device (continued)
    //
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Loads a subresource update record: ids, destination resource handle, DstSubresource, an
        /// optional box, the source data handle, then row and depth pitch. Both handles are eight
        /// bytes on the wire and narrowed to uint.
        /// </summary>
        public static ID3D10DEVICE_UPDATESUBRESOURCE LoadID3D10DEVICE_UPDATESUBRESOURCE(byte[] in_Data )
        {
            MemoryStream memStream;
            BinaryReader reader;

            // De-serialize the data
            memStream = new MemoryStream( in_Data, 0, in_Data.Length );
            reader = new BinaryReader( memStream );

            ID3D10DEVICE_UPDATESUBRESOURCE temp = new ID3D10DEVICE_UPDATESUBRESOURCE();

            UInt64 tempParentId = 0;
            UInt64 tempObjectId = 0;
            UInt64 temppDstResource = 0;
            UInt64 temppSrcData = 0;

            // Payload
            Load( ref tempParentId, reader );
            temp.ParentId = (uint)tempParentId;

            Load( ref tempObjectId, reader );
            temp.ObjectId = (uint)tempObjectId;

            Load( ref temppDstResource, reader );
            temp.pDstResource = (uint)temppDstResource;
            
            Load( ref temp.DstSubresource, reader );
            // When the flag is false no box bytes follow and pDstBox is not assigned here, so the
            // next eight bytes are the source data handle.
            temp.bpDstBoxPtr = reader.ReadBoolean();

            if( temp.bpDstBoxPtr == true )
                temp.pDstBox = LoadD3D10_BOX( reader );

            // This read happens after the optional box, so its offset shifts by the box's encoded
            // size when bpDstBoxPtr is true.
            Load( ref temppSrcData, reader );
            temp.pSrcData = (uint)temppSrcData;

            Load( ref temp.SrcRowPitch, reader );
            Load( ref temp.SrcDepthPitch, reader );

            return temp;
        }

        /// <summary>
        /// Writes in the loader's order; temppSrcData is widened up front with the other handles
        /// but written only after the optional box, since the box sits between DstSubresource and
        /// the source handle.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_UPDATESUBRESOURCE(ID3D10DEVICE_UPDATESUBRESOURCE in_pObject)
        {
            byte[] byteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream( byteBuf, 0, byteBuf.Length );
            BinaryWriter writer = new BinaryWriter( memStream );

            UInt64 tempParentId = (UInt64)in_pObject.ParentId;
            UInt64 tempObjectId = (UInt64)in_pObject.ObjectId;
            UInt64 temppDstResource = (UInt64)in_pObject.pDstResource;
            UInt64 temppSrcData = (UInt64)in_pObject.pSrcData;
            writer.Write( tempParentId );
            writer.Write( tempObjectId );
            writer.Write( temppDstResource );

            writer.Write( in_pObject.DstSubresource );
            writer.Write( in_pObject.bpDstBoxPtr );
            
            if( in_pObject.bpDstBoxPtr == true )
                EncodeD3D10_BOX( writer, in_pObject.pDstBox );

            // Writing this before the box would put the source handle where the loader expects box
            // data.
            writer.Write( temppSrcData );

            writer.Write( in_pObject.SrcRowPitch );
            writer.Write( in_pObject.SrcDepthPitch );
        
            return byteBuf;
        }
    } // DX10PayloadLoader

    //
    // ID3D10Device (continued)
    //
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Loads a vertex-shader constant-buffer query: ids, StartSlot, NumBuffers, a presence flag
        /// and, when it is set, NumBuffers 64-bit buffer handles narrowed into ppConstantBuffers.
        /// There is no second array, so the record ends after the handles, or after the flag when
        /// it is clear.
        /// </summary>
        public static ID3D10DEVICE_VSGETCONSTANTBUFFERS LoadID3D10DEVICE_VSGETCONSTANTBUFFERS(byte[] in_Data )
        {
            uint NumElements = 0;

            MemoryStream memStream;
            BinaryReader reader;

            // De-serialize the data
            memStream = new MemoryStream( in_Data, 0, in_Data.Length );
            reader = new BinaryReader( memStream );

            ID3D10DEVICE_VSGETCONSTANTBUFFERS temp = new ID3D10DEVICE_VSGETCONSTANTBUFFERS();
            ulong[] tempBuf;

            UInt64 tempParentId = 0;
            UInt64 tempObjectId = 0;

            // Payload
            Load( ref tempParentId, reader );
            temp.ParentId = (uint)tempParentId;

            Load( ref tempObjectId, reader );
            temp.ObjectId = (uint)tempObjectId;

            Load( ref temp.StartSlot, reader );
            Load( ref temp.NumBuffers, reader );
            temp.bppConstantBuffersPtr = reader.ReadBoolean();

            if( temp.bppConstantBuffersPtr == true )
            {
                // Reduces to NumBuffers; with NumBuffers 0 and the flag set, a zero-length array
                // is allocated.
                NumElements = ( temp.NumBuffers * 8 ) / 8;

                tempBuf = new ulong[ NumElements ];
                LoadArray( ref tempBuf, NumElements, reader );
                temp.ppConstantBuffers = new uint[ NumElements ];
                CopyArray64to32( tempBuf, ref temp.ppConstantBuffers, NumElements );
            }

            return temp;
        }

        /// <summary>
        /// StartSlot is written before NumBuffers to match the loader, and only NumBuffers sets how
        /// many handles follow.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_VSGETCONSTANTBUFFERS(ID3D10DEVICE_VSGETCONSTANTBUFFERS in_pObject)
        {
            byte[] byteBuf = new byte[in_pObject.EncodeSize];
            uint NumElements = 0;

            MemoryStream memStream = new MemoryStream( byteBuf, 0, byteBuf.Length );
            BinaryWriter writer = new BinaryWriter( memStream );

            UInt64 tempParentId = (UInt64)in_pObject.ParentId;
            UInt64 tempObjectId = (UInt64)in_pObject.ObjectId;
            writer.Write( tempParentId );
            writer.Write( tempObjectId );

            writer.Write( in_pObject.StartSlot );
            writer.Write( in_pObject.NumBuffers );
            writer.Write( in_pObject.bppConstantBuffersPtr );

            if( in_pObject.bppConstantBuffersPtr == true )
            {
                NumElements = ( in_pObject.NumBuffers * 8 ) / 8;
                // Handles are widened to 64 bits through a temporary array, so the wire holds the
                // ulong entries that the loader reads back with LoadArray.
                ulong[] tempBuf = new ulong[ NumElements ];
                CopyArray32to64( in_pObject.ppConstantBuffers, ref tempBuf, NumElements );
                EncodeArray( writer, tempBuf, NumElements );
            }

            return byteBuf;
        }
    } // DX10PayloadLoader

    //
    // ID3D10Device (continued)
    //
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Same structure as the constant-buffer query but counted by NumSamplers: ids, StartSlot,
        /// NumSamplers, flag, then sampler handles stored as ulong on the wire and as uint in
        /// ppSamplers.
        /// </summary>
        public static ID3D10DEVICE_VSGETSAMPLERS LoadID3D10DEVICE_VSGETSAMPLERS(byte[] in_Data )
        {
            uint NumElements = 0;

            MemoryStream memStream;
            BinaryReader reader;

            // De-serialize the data
            memStream = new MemoryStream( in_Data, 0, in_Data.Length );
            reader = new BinaryReader( memStream );

            ID3D10DEVICE_VSGETSAMPLERS temp = new ID3D10DEVICE_VSGETSAMPLERS();
            ulong[] tempBuf;

            UInt64 tempParentId = 0;
            UInt64 tempObjectId = 0;

            // Payload
            Load( ref tempParentId, reader );
            temp.ParentId = (uint)tempParentId;

            Load( ref tempObjectId, reader );
            temp.ObjectId = (uint)tempObjectId;

            Load( ref temp.StartSlot, reader );
            Load( ref temp.NumSamplers, reader );
            temp.bppSamplersPtr = reader.ReadBoolean();

            if( temp.bppSamplersPtr == true )
            {
                // Equals NumSamplers; 2 samplers give a 2-element handle array.
                NumElements = ( temp.NumSamplers * 8 ) / 8;

                tempBuf = new ulong[ NumElements ];
                LoadArray( ref tempBuf, NumElements, reader );
                temp.ppSamplers = new uint[ NumElements ];
                CopyArray64to32( tempBuf, ref temp.ppSamplers, NumElements );
            }

            return temp;
        }

        /// <summary>
        /// The handle array is written only when bppSamplersPtr is true, and its length comes from
        /// NumSamplers, not from ppSamplers.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_VSGETSAMPLERS(ID3D10DEVICE_VSGETSAMPLERS in_pObject)
        {
            byte[] byteBuf = new byte[in_pObject.EncodeSize];
            uint NumElements = 0;

            MemoryStream memStream = new MemoryStream( byteBuf, 0, byteBuf.Length );
            BinaryWriter writer = new BinaryWriter( memStream );

            UInt64 tempParentId = (UInt64)in_pObject.ParentId;
            UInt64 tempObjectId = (UInt64)in_pObject.ObjectId;
            writer.Write( tempParentId );
            writer.Write( tempObjectId );

            writer.Write( in_pObject.StartSlot );
            writer.Write( in_pObject.NumSamplers );
            writer.Write( in_pObject.bppSamplersPtr );

            if( in_pObject.bppSamplersPtr == true )
            {
                NumElements = ( in_pObject.NumSamplers * 8 ) / 8;
                ulong[] tempBuf = new ulong[ NumElements ];
                CopyArray32to64( in_pObject.ppSamplers, ref tempBuf, NumElements );
                EncodeArray( writer, tempBuf, NumElements );
            }

            return byteBuf;
        }
    } // DX10PayloadLoader

    //
    // ID3D10Device (continued)
    //
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Reads a record holding only the two ids and the vertex shader handle, all three as
        /// eight-byte values, with the handle narrowed to uint.
        /// </summary>
        public static ID3D10DEVICE_VSGETSHADER LoadID3D10DEVICE_VSGETSHADER(byte[] in_Data )
        {
            MemoryStream memStream;
            BinaryReader reader;

            // De-serialize the data
            memStream = new MemoryStream( in_Data, 0, in_Data.Length );
            reader = new BinaryReader( memStream );

            ID3D10DEVICE_VSGETSHADER temp = new ID3D10DEVICE_VSGETSHADER();

            UInt64 tempParentId = 0;
            UInt64 tempObjectId = 0;
            UInt64 tempObjectppVertexShader = 0;

            // Payload
            Load( ref tempParentId, reader );
            temp.ParentId = (uint)tempParentId;

            Load( ref tempObjectId, reader );
            temp.ObjectId = (uint)tempObjectId;

            Load( ref tempObjectppVertexShader, reader );
            temp.ppVertexShader = (uint)tempObjectppVertexShader;

            return temp;
        }

        /// <summary>
        /// Writes exactly three UInt64 values, 24 bytes; any remaining bytes of an EncodeSize
        /// buffer stay zero.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_VSGETSHADER(ID3D10DEVICE_VSGETSHADER in_pObject)
        {
            byte[] byteBuf = new byte[in_pObject.EncodeSize];

            MemoryStream memStream = new MemoryStream( byteBuf, 0, byteBuf.Length );
            BinaryWriter writer = new BinaryWriter( memStream );

            UInt64 tempParentId = (UInt64)in_pObject.ParentId;
            UInt64 tempObjectId = (UInt64)in_pObject.ObjectId;
            UInt64 tempObjectppVertexShader = (UInt64)in_pObject.ppVertexShader;
            writer.Write( tempParentId );
            writer.Write( tempObjectId );
            writer.Write( tempObjectppVertexShader );

            return byteBuf;
        }
    } // DX10PayloadLoader

    //
    // ID3D10Device (continued)
    //
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Loads a shader-resource-view query: ids, StartSlot, NumViews, a flag, then NumViews view
        /// handles read as ulong and narrowed into ppShaderResourceViews.
        /// </summary>
        public static ID3D10DEVICE_VSGETSHADERRESOURCES LoadID3D10DEVICE_VSGETSHADERRESOURCES(byte[] in_Data )
        {
            uint NumElements = 0;

            MemoryStream memStream;
            BinaryReader reader;

            // De-serialize the data
            memStream = new MemoryStream( in_Data, 0, in_Data.Length );
            reader = new BinaryReader( memStream );

            ID3D10DEVICE_VSGETSHADERRESOURCES temp = new ID3D10DEVICE_VSGETSHADERRESOURCES();
            ulong[] tempBuf;

            UInt64 tempParentId = 0;
            UInt64 tempObjectId = 0;

            // Payload
            Load( ref tempParentId, reader );
            temp.ParentId = (uint)tempParentId;

            Load( ref tempObjectId, reader );
            temp.ObjectId = (uint)tempObjectId;

            Load( ref temp.StartSlot, reader );
            Load( ref temp.NumViews, reader );
            temp.bppShaderResourceViewsPtr = reader.ReadBoolean();

            if( temp.bppShaderResourceViewsPtr == true )
            {
                // The count comes from NumViews; 5 views give 5 handles, read as 5 ulongs and then
                // narrowed.
                NumElements = ( temp.NumViews * 8 ) / 8;

                tempBuf = new ulong[ NumElements ];
                LoadArray( ref tempBuf, NumElements, reader );
                temp.ppShaderResourceViews = new uint[ NumElements ];
                CopyArray64to32( tempBuf, ref temp.ppShaderResourceViews, NumElements );
            }

            return temp;
        }

        /// <summary>
        /// Mirrors the loader; when bppShaderResourceViewsPtr is false the record ends right after
        /// the flag byte.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_VSGETSHADERRESOURCES(ID3D10DEVICE_VSGETSHADERRESOURCES in_pObject)
        {
            byte[] byteBuf = new byte[in_pObject.EncodeSize];
            uint NumElements = 0;

            MemoryStream memStream = new MemoryStream( byteBuf, 0, byteBuf.Length );
            BinaryWriter writer = new BinaryWriter( memStream );

            UInt64 tempParentId = (UInt64)in_pObject.ParentId;
            UInt64 tempObjectId = (UInt64)in_pObject.ObjectId;
            writer.Write( tempParentId );
            writer.Write( tempObjectId );

            writer.Write( in_pObject.StartSlot );
            writer.Write( in_pObject.NumViews );
            writer.Write( in_pObject.bppShaderResourceViewsPtr );

            if( in_pObject.bppShaderResourceViewsPtr == true )
            {
                NumElements = ( in_pObject.NumViews * 8 ) / 8;
                ulong[] tempBuf = new ulong[ NumElements ];
                CopyArray32to64( in_pObject.ppShaderResourceViews, ref tempBuf, NumElements );
                EncodeArray( writer, tempBuf, NumElements );
            }

            return byteBuf;
        }
    } // DX10PayloadLoader

    //
    // ID3D10Device (continued)
    //
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Reads the same field sequence as LoadID3D10DEVICE_VSGETCONSTANTBUFFERS: ids, StartSlot,
        /// NumBuffers, a flag and optional 64-bit buffer handles.
        /// </summary>
        public static ID3D10DEVICE_VSSETCONSTANTBUFFERS LoadID3D10DEVICE_VSSETCONSTANTBUFFERS(byte[] in_Data )
        {
            uint NumElements = 0;

            MemoryStream memStream;
            BinaryReader reader;

            // De-serialize the data
            memStream = new MemoryStream( in_Data, 0, in_Data.Length );
            reader = new BinaryReader( memStream );

            ID3D10DEVICE_VSSETCONSTANTBUFFERS temp = new ID3D10DEVICE_VSSETCONSTANTBUFFERS();
            ulong[] tempBuf;

            UInt64 tempParentId = 0;
            UInt64 tempObjectId = 0;

            // Payload
            Load( ref tempParentId, reader );
            temp.ParentId = (uint)tempParentId;

            Load( ref tempObjectId, reader );
            temp.ObjectId = (uint)tempObjectId;

            Load( ref temp.StartSlot, reader );
            Load( ref temp.NumBuffers, reader );
            temp.bppConstantBuffersPtr = reader.ReadBoolean();

            if( temp.bppConstantBuffersPtr == true )
            {
                // Equals NumBuffers, so a set of 4 buffers loads 4 handles.
                NumElements = ( temp.NumBuffers * 8 ) / 8;
                tempBuf = new ulong[ NumElements ];
                LoadArray( ref tempBuf, NumElements, reader );
                temp.ppConstantBuffers = new uint[ NumElements ];
                CopyArray64to32( tempBuf, ref temp.ppConstantBuffers, NumElements );
            }

            return temp;
        }

        /// <summary>
        /// Buffer handles are widened into a temporary ulong array before EncodeArray, which keeps
        /// the eight-byte entries that the loader expects.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_VSSETCONSTANTBUFFERS(ID3D10DEVICE_VSSETCONSTANTBUFFERS in_pObject)
        {
            byte[] byteBuf = new byte[in_pObject.EncodeSize];
            uint NumElements = 0;

            MemoryStream memStream = new MemoryStream( byteBuf, 0, byteBuf.Length );
            BinaryWriter writer = new BinaryWriter( memStream );

            UInt64 tempParentId = (UInt64)in_pObject.ParentId;
            UInt64 tempObjectId = (UInt64)in_pObject.ObjectId;
            writer.Write( tempParentId );
            writer.Write( tempObjectId );

            writer.Write( in_pObject.StartSlot );
            writer.Write( in_pObject.NumBuffers );
            writer.Write( in_pObject.bppConstantBuffersPtr );

            if( in_pObject.bppConstantBuffersPtr == true )
            {
                NumElements = ( in_pObject.NumBuffers * 8 ) / 8;
                ulong[] tempBuf = new ulong[ NumElements ];
                CopyArray32to64( in_pObject.ppConstantBuffers, ref tempBuf, NumElements );
                EncodeArray( writer, tempBuf, NumElements );
            }

            return byteBuf;
        }
    } // DX10PayloadLoader

    //
    // ID3D10Device (continued)
    //
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Reads the sampler-setting record with the same field sequence as the sampler query: ids,
        /// StartSlot, NumSamplers, a flag and optional 64-bit sampler handles.
        /// </summary>
        public static ID3D10DEVICE_VSSETSAMPLERS LoadID3D10DEVICE_VSSETSAMPLERS(byte[] in_Data )
        {
            uint NumElements = 0;

            MemoryStream memStream;
            BinaryReader reader;

            // De-serialize the data
            memStream = new MemoryStream( in_Data, 0, in_Data.Length );
            reader = new BinaryReader( memStream );

            ID3D10DEVICE_VSSETSAMPLERS temp = new ID3D10DEVICE_VSSETSAMPLERS();
            ulong[] tempBuf;

            UInt64 tempParentId = 0;
            UInt64 tempObjectId = 0;

            // Payload
            Load( ref tempParentId, reader );
            temp.ParentId = (uint)tempParentId;

            Load( ref tempObjectId, reader );
            temp.ObjectId = (uint)tempObjectId;

            Load( ref temp.StartSlot, reader );
            Load( ref temp.NumSamplers, reader );
            temp.bppSamplersPtr = reader.ReadBoolean();

            // A cleared flag ends the read and leaves ppSamplers unassigned by this method.
            if( temp.bppSamplersPtr == true )
            {
                NumElements = ( temp.NumSamplers * 8 ) / 8;
                tempBuf = new ulong[ NumElements ];
                LoadArray( ref tempBuf, NumElements, reader );
                temp.ppSamplers = new uint[ NumElements ];
                CopyArray64to32( tempBuf, ref temp.ppSamplers, NumElements );
            }

            return temp;
        }

        /// <summary>
        /// Writes the fields in the loader's order into an EncodeSize buffer; the handle array adds
        /// NumSamplers ulong entries only when bppSamplersPtr is set.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_VSSETSAMPLERS(ID3D10DEVICE_VSSETSAMPLERS in_pObject)
        {
            byte[] byteBuf = new byte[in_pObject.EncodeSize];
            uint NumElements = 0;

            MemoryStream memStream = new MemoryStream( byteBuf, 0, byteBuf.Length );
            BinaryWriter writer = new BinaryWriter( memStream );

            UInt64 tempParentId = (UInt64)in_pObject.ParentId;
            UInt64 tempObjectId = (UInt64)in_pObject.ObjectId;
            writer.Write( tempParentId );
            writer.Write( tempObjectId );

            writer.Write( in_pObject.StartSlot );
            writer.Write( in_pObject.NumSamplers );
            writer.Write( in_pObject.bppSamplersPtr );

            if( in_pObject.bppSamplersPtr == true )
            {
                NumElements = ( in_pObject.NumSamplers * 8 ) / 8;
                ulong[] tempBuf = new ulong[ NumElements ];
                // CopyArray32to64 is given the count from NumSamplers, the same count that was
                // written just above, so reader and writer agree on the array length.
                CopyArray32to64( in_pObject.ppSamplers, ref tempBuf, NumElements );
                EncodeArray( writer, tempBuf, NumElements );
            }

            return byteBuf;
        }
    } // DX10PayloadLoader
} // Database.Liaisons.DX10
