/*
 * Converts records of device calls to and from flat byte payloads, mostly as matching Encode and
 * Load pairs, one pair per call type. Each encoder allocates an array of the record's EncodeSize,
 * wraps it in a fixed-size MemoryStream and a BinaryWriter, and writes the fields in a set order.
 * Each loader walks a BinaryReader over the payload in that same order and fills a new record.
 * Identifiers and handles are widened to 8 bytes on the wire and narrowed to 32 bits on load.
 * Optional values carry a one-byte presence flag, and handle arrays pass through 64-bit temporary
 * arrays, so any change to one side of a pair must be mirrored on the other.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        #region ID3D10DEVICE1 DrawIndexedInstanced

        /// <summary>
        /// Writes three 8-byte ids, then the five draw parameters at their own field widths.
        /// EncodeSize must cover all of them: a MemoryStream built over a supplied array cannot
        /// grow, so a write past its end throws NotSupportedException.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_DRAWINDEXEDINSTANCED(ID3D10DEVICE1_DRAWINDEXEDINSTANCED in_pObject)
        {
            Byte[] returnPayload;
            // A new byte array is zero-filled, so if EncodeSize is larger than the bytes actually
            // written, the tail of the returned payload stays zero.
            returnPayload = new Byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(returnPayload, 0, returnPayload.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            // StateblockId leads only in the two draw records in this file; every other record
            // here starts with ParentId, so the leading layout depends on the record type.
            writer.Write((ulong)in_pObject.StateblockId);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);

            // The draw parameters follow the ids directly, with no flag or length prefix, so only
            // the record type tells a reader how to decode these bytes.
            writer.Write(in_pObject.IndexCountPerInstance);
            writer.Write(in_pObject.InstanceCount);
            writer.Write(in_pObject.StartIndexLocation);
            writer.Write(in_pObject.BaseVertexLocation);
            writer.Write(in_pObject.StartInstanceLocation);

            return returnPayload;
        }

        #endregion

        #region ID3D10DEVICE1 DrawInstanced

        /// <summary>
        /// Rebuilds a DrawInstanced record from a payload made by
        /// EncodeID3D10DEVICE1_DRAWINSTANCED, reading the same seven fields in the same order. A
        /// payload shorter than that layout makes the reader throw EndOfStreamException, and bytes
        /// past the last field are ignored.
        /// </summary>
        public static ID3D10DEVICE1_DRAWINSTANCED LoadID3D10DEVICE1_DRAWINSTANCED(Byte[] in_Data)
        {
            // The stream spans the whole array, so decoding always starts at byte 0 of the
            // payload.
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE1_DRAWINSTANCED drawInstanced = new ID3D10DEVICE1_DRAWINSTANCED();

            // Each id passes through this 64-bit scratch value and is then narrowed to 32 bits,
            // keeping only the low half: a stored 0x0000000100000007 would come out as 7. Values
            // written by the matching encoder came from 32-bit fields, so they round-trip
            // unchanged.
            ulong data = 0;
            Load(ref data, reader);
            drawInstanced.StateblockId = (uint)data;
            data = 0;
            Load(ref data, reader);
            drawInstanced.ParentId = (uint)data;
            data = 0;
            Load(ref data, reader);
            drawInstanced.ObjectId = (uint)data;
            // The four draw parameters load straight into the record's fields, through the Load
            // overload matching each field's type, in the order the encoder wrote them.
            Load(ref drawInstanced.VertexCountPerInstance, reader);
            Load(ref drawInstanced.InstanceCount, reader);
            Load(ref drawInstanced.StartVertexLocation, reader);
            Load(ref drawInstanced.StartInstanceLocation, reader);

            return drawInstanced;
        }

        /// <summary>
        /// Mirror of LoadID3D10DEVICE1_DRAWINSTANCED: the same three ids, then
        /// VertexCountPerInstance, InstanceCount, StartVertexLocation and StartInstanceLocation,
        /// each at its field width.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_DRAWINSTANCED(ID3D10DEVICE1_DRAWINSTANCED in_pObject)
        {
            Byte[] returnPayload;
            returnPayload = new Byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(returnPayload, 0, returnPayload.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            // Casting to ulong fixes each id at 8 bytes on the wire whatever the field's own type,
            // which is the width the loader's 64-bit scratch value expects.
            writer.Write((ulong)in_pObject.StateblockId);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);

            // These four go out at their declared widths, so changing a field's type changes the
            // payload layout and EncodeSize together.
            writer.Write(in_pObject.VertexCountPerInstance);
            writer.Write(in_pObject.InstanceCount);
            writer.Write(in_pObject.StartVertexLocation);
            writer.Write(in_pObject.StartInstanceLocation);

            return returnPayload;
        }

        #endregion

        #region ID3D10DEVICE1 Flush

        /// <summary>
        /// A Flush record holds only ParentId and ObjectId, so its encoder writes 16 bytes of ids
        /// and nothing else. Unlike the draw records, no StateblockId is read first.
        /// </summary>
        public static ID3D10DEVICE1_FLUSH LoadID3D10DEVICE1_FLUSH(Byte[] in_Data)
        {
            MemoryStream      stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader      reader = new BinaryReader(stream);


            ID3D10DEVICE1_FLUSH returnValue = new ID3D10DEVICE1_FLUSH();

            ulong data = 0;
            Load(ref data, reader);
            // The narrowing here follows the same rule as in the draw loaders: only the low 32
            // bits of each stored id survive.
            returnValue.ParentId = (uint)data;
            data = 0;
            Load(ref data, reader);
            returnValue.ObjectId = (uint)data;

            return returnValue;
        }

        /// <summary>
        /// The field order must stay ParentId then ObjectId to match the loader, since nothing in
        /// the payload labels either value.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_FLUSH(ID3D10DEVICE1_FLUSH in_pObject)
        {
            Byte[] returnPayload;
            returnPayload = new Byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(returnPayload, 0, returnPayload.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            
            return returnPayload;
        }
        #endregion

        #region ID3D10DEVICE1 GenerateMips

        /// <summary>
        /// The shader resource view handle is stored like an id, after ParentId and ObjectId. It is
        /// widened to 8 bytes when encoded and narrowed back to 32 bits here.
        /// </summary>
        public static ID3D10DEVICE1_GENERATEMIPS LoadID3D10DEVICE1_GENERATEMIPS(Byte[] in_Data)
        {
            MemoryStream      stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader      reader = new BinaryReader(stream);


            ID3D10DEVICE1_GENERATEMIPS returnValue = new ID3D10DEVICE1_GENERATEMIPS();

            ulong data = 0;
            Load(ref data, reader);
            returnValue.ParentId = (uint)data;
            data = 0;
            Load(ref data, reader);
            returnValue.ObjectId = (uint)data;
            data = 0;
            Load(ref data, reader);
            // The high 32 bits of the stored handle are dropped on assignment, as with the ids
            // above.
            returnValue.pShaderResourceView =(uint)data;

            return returnValue;
        }

        /// <summary>
        /// Writes 24 bytes in all: three ulongs, matching the three 64-bit loads in
        /// LoadID3D10DEVICE1_GENERATEMIPS.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_GENERATEMIPS(ID3D10DEVICE1_GENERATEMIPS in_pObject)
        {
            Byte[] returnPayload;
            returnPayload = new Byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(returnPayload, 0, returnPayload.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write((ulong)in_pObject.pShaderResourceView);
            
            return returnPayload;
        }
        #endregion

        #region ID3D10DEVICE1 GetCreationFlags

        /// <summary>
        /// Return is read by the Load overload picked by its field type, so its width on the wire
        /// is set by the type used in writer.Write in the encoder. Changing that type changes the
        /// layout on both sides.
        /// </summary>
        public static ID3D10DEVICE1_GETCREATIONFLAGS LoadID3D10DEVICE1_GETCREATIONFLAGS(Byte[] in_Data)
        {
            MemoryStream      stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader      reader = new BinaryReader(stream);


            ID3D10DEVICE1_GETCREATIONFLAGS returnValue = new ID3D10DEVICE1_GETCREATIONFLAGS();

            ulong data = 0;
            Load(ref data, reader);
            returnValue.ParentId = (uint)data;
            data = 0;
            Load(ref data, reader);
            returnValue.ObjectId = (uint)data;
            Load(ref returnValue.Return, reader);

            return returnValue;
        }

        /// <summary>
        /// Two 8-byte ids followed by Return at its own width; EncodeSize must equal 16 plus that
        /// width.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_GETCREATIONFLAGS(ID3D10DEVICE1_GETCREATIONFLAGS in_pObject)
        {
            Byte[] returnPayload;
            returnPayload = new Byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(returnPayload, 0, returnPayload.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);

            return returnPayload;
        }

        #endregion

        #region ID3D10DEVICE1 GetDeviceRemovedReason

        /// <summary>
        /// Same layout as GetCreationFlags: two 8-byte ids, then Return read at the width its field
        /// type implies.
        /// </summary>
        public static ID3D10DEVICE1_GETDEVICEREMOVEDREASON LoadID3D10DEVICE1_GETDEVICEREMOVEDREASON(Byte[] in_Data)
        {
            MemoryStream      stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader      reader = new BinaryReader(stream);


            ID3D10DEVICE1_GETDEVICEREMOVEDREASON returnValue = new ID3D10DEVICE1_GETDEVICEREMOVEDREASON();

            ulong data = 0;
            Load(ref data, reader);
            returnValue.ParentId = (uint)data;
            data = 0;
            Load(ref data, reader);
            returnValue.ObjectId = (uint)data;
            Load(ref returnValue.Return, reader);

            return returnValue;
        }

        /// <summary>
        /// Return follows the ids with no prefix, so the loader relies purely on position to find
        /// it.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_GETDEVICEREMOVEDREASON(ID3D10DEVICE1_GETDEVICEREMOVEDREASON in_pObject)
        {
            Byte[] returnPayload;
            returnPayload = new Byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(returnPayload, 0, returnPayload.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);

            return returnPayload;
        }

        #endregion

        #region ID3D10DEVICE1 GetExceptionMode

        /// <summary>
        /// Shares the two-ids-plus-Return layout of the neighbouring getters, so the record type
        /// alone separates these payloads.
        /// </summary>
        public static ID3D10DEVICE1_GETEXCEPTIONMODE LoadID3D10DEVICE1_GETEXCEPTIONMODE(Byte[] in_Data)
        {
            MemoryStream      stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader      reader = new BinaryReader(stream);


            ID3D10DEVICE1_GETEXCEPTIONMODE returnValue = new ID3D10DEVICE1_GETEXCEPTIONMODE();

            ulong data = 0;
            Load(ref data, reader);
            returnValue.ParentId = (uint)data;
            data = 0;
            Load(ref data, reader);
            returnValue.ObjectId = (uint)data;
            Load(ref returnValue.Return, reader);

            return returnValue;
        }

        /// <summary>
        /// Matches LoadID3D10DEVICE1_GETEXCEPTIONMODE field for field: ParentId, ObjectId, Return.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_GETEXCEPTIONMODE(ID3D10DEVICE1_GETEXCEPTIONMODE in_pObject)
        {
            Byte[] returnPayload;
            returnPayload = new Byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(returnPayload, 0, returnPayload.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);

            return returnPayload;
        }

        #endregion

        #region ID3D10DEVICE1 GetFeatureLevel

        /// <summary>
        /// Return is an enum, so it is read as a raw 4-byte unsigned value and cast back. Any
        /// number is accepted, including ones that match no named member of D3D10_FEATURE_LEVEL1.
        /// </summary>
        public static ID3D10DEVICE1_GETFEATURELEVEL LoadID3D10DEVICE1_GETFEATURELEVEL(Byte[] in_Data)
        {
            MemoryStream      stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader      reader = new BinaryReader(stream);


            ID3D10DEVICE1_GETFEATURELEVEL returnValue = new ID3D10DEVICE1_GETFEATURELEVEL();

            ulong data = 0;
            Load(ref data, reader);
            returnValue.ParentId = (uint)data;
            data = 0;
            Load(ref data, reader);
            returnValue.ObjectId = (uint)data;
            returnValue.Return = (D3D10_FEATURE_LEVEL1)reader.ReadUInt32();

            return returnValue;
        }

        /// <summary>
        /// The enum result is pinned to 4 bytes so that the loader's ReadUInt32 lines up with it.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_GETFEATURELEVEL(ID3D10DEVICE1_GETFEATURELEVEL in_pObject)
        {
            Byte[] returnPayload;
            returnPayload = new Byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(returnPayload, 0, returnPayload.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            // Going through uint writes exactly 4 bytes whatever the enum's underlying type,
            // keeping the layout fixed at 16 + 4 = 20 bytes.
            writer.Write((uint)in_pObject.Return);

            return returnPayload;
        }

        #endregion

        #region ID3D10DEVICE1 GetPredication

        /// <summary>
        /// After the two ids comes ppPredicate as an 8-byte handle, then a one-byte flag, then
        /// pPredicateValue only when the flag is set.
        /// </summary>
        public static ID3D10DEVICE1_GETPREDICATION LoadID3D10DEVICE1_GETPREDICATION(Byte[] in_Data)
        {
            MemoryStream      stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader      reader = new BinaryReader(stream);


            ID3D10DEVICE1_GETPREDICATION returnValue = new ID3D10DEVICE1_GETPREDICATION();

            ulong data = 0;
            Load(ref data, reader);
            returnValue.ParentId = (uint)data;
            data = 0;
            Load(ref data, reader);
            returnValue.ObjectId = (uint)data;
            data = 0;
            Load(ref data, reader);
            returnValue.ppPredicate        = (uint)data;
            // ReadBoolean consumes one byte and treats any nonzero byte as true, so this flag
            // decides whether the next bytes are the value or the end of the record.
            returnValue.bpPredicateValuePtr = reader.ReadBoolean();
            if (returnValue.bpPredicateValuePtr)
            {
                // When the flag is false this read is skipped and pPredicateValue keeps whatever
                // the new record holds.
                Load(ref returnValue.pPredicateValue, reader);
            }

            return returnValue;
        }

        /// <summary>
        /// Writes 24 bytes of ids and handle, one flag byte, and then the value only when
        /// bpPredicateValuePtr is true. EncodeSize must count the value bytes in that case alone.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_GETPREDICATION(ID3D10DEVICE1_GETPREDICATION in_pObject)
        {
            Byte[] returnPayload;
            returnPayload = new Byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(returnPayload, 0, returnPayload.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write((ulong)in_pObject.ppPredicate);
            // The flag is written in every case, so the loader can always read it before deciding
            // whether to read the value.
            writer.Write(in_pObject.bpPredicateValuePtr);
            if (in_pObject.bpPredicateValuePtr)
            {
                writer.Write(in_pObject.pPredicateValue);
            }

            return returnPayload;
        }
        #endregion

        #region ID3D10DEVICE1 GetPrivateData

        /// <summary>
        /// Layout is the two ids, Return, the GUID, pDataSize and pData, in that order. pData is
        /// loaded by the overload chosen by its field type, with no reference to pDataSize.
        /// </summary>
        public static ID3D10DEVICE1_GETPRIVATEDATA LoadID3D10DEVICE1_GETPRIVATEDATA(Byte[] in_Data)
        {
            MemoryStream      stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader      reader = new BinaryReader(stream);


            ID3D10DEVICE1_GETPRIVATEDATA returnValue = new ID3D10DEVICE1_GETPRIVATEDATA();

            ulong data = 0;
            Load(ref data, reader);
            returnValue.ParentId = (uint)data;
            data = 0;
            Load(ref data, reader);
            returnValue.ObjectId = (uint)data;
            Load(ref returnValue.Return, reader);
            // LoadGUID reads from the reader's current position, so it must stay between Return
            // and pDataSize to line up with EncodeGUID in the encoder.
            returnValue.guid = LoadGUID(reader);
            Load(ref returnValue.pDataSize, reader);
            Load(ref returnValue.pData, reader);

            return returnValue;
        }

        /// <summary>
        /// Writes the same sequence the loader reads. The GUID goes through the shared helper so
        /// that both directions use one layout for it.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_GETPRIVATEDATA(ID3D10DEVICE1_GETPRIVATEDATA in_pObject)
        {
            Byte[] returnPayload;
            returnPayload = new Byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(returnPayload, 0, returnPayload.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.guid);
            writer.Write(in_pObject.pDataSize);
            writer.Write(in_pObject.pData);
            
            return returnPayload;
        }

        #endregion

        #region ID3D10DEVICE1 GetTextFilterSize

        /// <summary>
        /// Width and height are independent optional values, each with its own presence flag, so a
        /// payload can hold both, one or neither. For example, width present and height absent
        /// gives ids, true, the width, then false.
        /// </summary>
        public static ID3D10DEVICE1_GETTEXTFILTERSIZE LoadID3D10DEVICE1_GETTEXTFILTERSIZE(Byte[] in_Data)
        {
            MemoryStream      stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader      reader = new BinaryReader(stream);


            ID3D10DEVICE1_GETTEXTFILTERSIZE returnValue = new ID3D10DEVICE1_GETTEXTFILTERSIZE();

            ulong data = 0;
            Load(ref data, reader);
            returnValue.ParentId = (uint)data;
            data = 0;
            Load(ref data, reader);
            returnValue.ObjectId = (uint)data;
            // The width flag must be read before the height flag because the width value, when
            // present, sits between them.
            returnValue.bpWidthPtr = reader.ReadBoolean();
            if (returnValue.bpWidthPtr)
            {
                Load(ref returnValue.pWidth, reader);
            }
            returnValue.bpHeightPtr = reader.ReadBoolean();
            if (returnValue.bpHeightPtr)
            {
                Load(ref returnValue.pHeight, reader);
            }

            return returnValue;
        }

        /// <summary>
        /// Each value is written only after its own flag and only when that flag is true.
        /// EncodeSize therefore varies with which of the two values were captured.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_GETTEXTFILTERSIZE(ID3D10DEVICE1_GETTEXTFILTERSIZE in_pObject)
        {
            Byte[] returnPayload;
            returnPayload = new Byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(returnPayload, 0, returnPayload.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.bpWidthPtr);
            if (in_pObject.bpWidthPtr)
            {
                writer.Write(in_pObject.pWidth);
            }
            writer.Write(in_pObject.bpHeightPtr);
            if (in_pObject.bpHeightPtr)
            {
                writer.Write(in_pObject.pHeight);
            }

            return returnPayload;
        }
        #endregion

        #region ID3D10DEVICE1 GsGetConstantBuffers

        /// <summary>
        /// Reads StartSlot and NumBuffers, then a flag. When the flag is set, NumBuffers 64-bit
        /// handles follow and are narrowed into a 32-bit array of the same length.
        /// </summary>
        public static ID3D10DEVICE1_GSGETCONSTANTBUFFERS LoadID3D10DEVICE1_GSGETCONSTANTBUFFERS(Byte[] in_Data)
        {
            // Stays 0 when the flag is false, and is used only inside the flagged branch.
            uint arrayLength = 0;
            MemoryStream      stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader      reader = new BinaryReader(stream);


            ID3D10DEVICE1_GSGETCONSTANTBUFFERS returnValue = new ID3D10DEVICE1_GSGETCONSTANTBUFFERS();

            ulong data = 0;
            Load(ref data, reader);
            returnValue.ParentId = (uint)data;
            data = 0;
            Load(ref data, reader);
            returnValue.ObjectId = (uint)data;
            Load(ref returnValue.StartSlot, reader);
            Load(ref returnValue.NumBuffers, reader);
            returnValue.bppConstantBuffersPtr = reader.ReadBoolean();
            if (returnValue.bppConstantBuffersPtr)
            {
                // The expression reduces to NumBuffers: each element takes two uint widths, 8
                // bytes, divided by the size of a ulong. NumBuffers = 3 gives 3 * 8 / 8 = 3
                // elements. The count comes from the record, not from the bytes left in the
                // payload.
                arrayLength = (returnValue.NumBuffers * (sizeof(uint) * 2)) / sizeof(ulong);
                ulong[] longArray = new ulong[arrayLength];
               
                // The handles are read into the temporary 64-bit array first and then copied into
                // a freshly allocated uint array of the same length, dropping the high half of
                // each.
                LoadArray(ref longArray, arrayLength, reader);
                returnValue.ppConstantBuffers = new uint[arrayLength];
                CopyArray64to32(longArray, ref returnValue.ppConstantBuffers, arrayLength);
            }

            return returnValue;
        }

        /// <summary>
        /// With the flag set, ppConstantBuffers is widened into a 64-bit array of NumBuffers
        /// entries before writing. The copy is given that count, and EncodeSize must include 8
        /// bytes per entry.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_GSGETCONSTANTBUFFERS(ID3D10DEVICE1_GSGETCONSTANTBUFFERS in_pObject)
        {
            Byte[] returnPayload;
            uint arrayLength = 0;
            returnPayload = new Byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(returnPayload, 0, returnPayload.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.StartSlot);
            // NumBuffers is written even when the flag is false, so the loader always reads the
            // count before the flag.
            writer.Write(in_pObject.NumBuffers);
            writer.Write(in_pObject.bppConstantBuffersPtr);
            if (in_pObject.bppConstantBuffersPtr)
            {
                // Same arithmetic as the loader, so both sides agree on the element count:
                // NumBuffers = 4 gives 4 elements, 32 bytes.
                arrayLength = (in_pObject.NumBuffers * (sizeof(uint) * 2))/sizeof(ulong);
                ulong[] longArray = new ulong[arrayLength];

                CopyArray32to64(in_pObject.ppConstantBuffers, ref longArray, arrayLength);
                EncodeArray(writer, longArray, arrayLength);
            }

            return returnPayload;
        }

        #endregion

        #region ID3D10DEVICE1 GsGetSamplers

        /// <summary>
        /// Same pattern as the constant-buffer records, with NumSamplers as the count and
        /// ppSamplers as the handle array.
        /// </summary>
        public static ID3D10DEVICE1_GSGETSAMPLERS LoadID3D10DEVICE1_GSGETSAMPLERS(Byte[] in_Data)
        {
            uint arrayLength = 0;
            MemoryStream      stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader      reader = new BinaryReader(stream);


            ID3D10DEVICE1_GSGETSAMPLERS returnValue = new ID3D10DEVICE1_GSGETSAMPLERS();

            ulong data = 0;
            Load(ref data, reader);
            returnValue.ParentId = (uint)data;
            data = 0;
            Load(ref data, reader);
            returnValue.ObjectId = (uint)data;
            Load(ref returnValue.StartSlot, reader);
            Load(ref returnValue.NumSamplers, reader);
            returnValue.bppSamplersPtr = reader.ReadBoolean();
            if (returnValue.bppSamplersPtr)
            {
                // NumSamplers = 2 gives 2 * 8 / 8 = 2 handles, read as 16 bytes of payload.
                arrayLength = (returnValue.NumSamplers * (sizeof(uint) * 2)) / sizeof(ulong);
                ulong[] longArray = new ulong[arrayLength];
                LoadArray(ref longArray, arrayLength, reader);
                // Allocated only when the flag is set; otherwise ppSamplers keeps whatever the new
                // record holds.
                returnValue.ppSamplers = new uint[arrayLength];
                CopyArray64to32(longArray, ref returnValue.ppSamplers, arrayLength);
               
            }

            return returnValue;
        }

        /// <summary>
        /// The count and flag are written ahead of the widened sampler handles, in the order
        /// LoadID3D10DEVICE1_GSGETSAMPLERS reads them.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_GSGETSAMPLERS(ID3D10DEVICE1_GSGETSAMPLERS in_pObject)
        {
            Byte[] returnPayload;
            uint arrayLength = 0;
            returnPayload = new Byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(returnPayload, 0, returnPayload.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumSamplers);
            writer.Write(in_pObject.bppSamplersPtr);
            if (in_pObject.bppSamplersPtr)
            {
                // The element count equals NumSamplers, and ppSamplers is expected to hold at
                // least that many entries for the widening copy.
                arrayLength = (in_pObject.NumSamplers * (sizeof(uint) * 2))/sizeof(ulong);
                ulong[] longArray = new ulong[arrayLength];
               
                CopyArray32to64(in_pObject.ppSamplers, ref longArray, arrayLength);
                EncodeArray(writer, longArray, arrayLength);
            }

            return returnPayload;
        }

        #endregion

        #region ID3D10DEVICE1 GsGetShader

        /// <summary>
        /// Holds a single geometry-shader handle after the two ids, stored in 8 bytes and narrowed
        /// to 32 bits on load.
        /// </summary>
        public static ID3D10DEVICE1_GSGETSHADER LoadID3D10DEVICE1_GSGETSHADER(Byte[] in_Data)
        {
            MemoryStream      stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader      reader = new BinaryReader(stream);


            ID3D10DEVICE1_GSGETSHADER returnValue = new ID3D10DEVICE1_GSGETSHADER();

            ulong data = 0;
            Load(ref data, reader);
            returnValue.ParentId = (uint)data;
            data = 0;
            Load(ref data, reader);
            returnValue.ObjectId = (uint)data;
            data = 0;
            Load(ref data, reader);
            returnValue.ppGeometryShader =  (uint)data;

            return returnValue;
        }

        /// <summary>
        /// Writes three ulongs, 24 bytes, so EncodeSize for this record is fixed.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_GSGETSHADER(ID3D10DEVICE1_GSGETSHADER in_pObject)
        {
            Byte[] returnPayload;
            returnPayload = new Byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(returnPayload, 0, returnPayload.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write((ulong)in_pObject.ppGeometryShader);

            return returnPayload;
        }

        #endregion

        #region ID3D10DEVICE1 GsGetShaderResources

        /// <summary>
        /// Same layout as the constant-buffer and sampler records, with NumViews as the count. The
        /// three share one array pattern, so a change to the array encoding must be made to all of
        /// them and their encoders.
        /// </summary>
        public static ID3D10DEVICE1_GSGETSHADERRESOURCES LoadID3D10DEVICE1_GSGETSHADERRESOURCES(Byte[] in_Data)
        {
            uint arrayLength = 0;
            MemoryStream      stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader      reader = new BinaryReader(stream);


            ID3D10DEVICE1_GSGETSHADERRESOURCES returnValue = new ID3D10DEVICE1_GSGETSHADERRESOURCES();

            ulong data = 0;
            Load(ref data, reader);
            returnValue.ParentId = (uint)data;
            data = 0;
            Load(ref data, reader);
            returnValue.ObjectId = (uint)data;
            Load(ref returnValue.StartSlot, reader);
            Load(ref returnValue.NumViews, reader);
            returnValue.bppShaderResourceViewsPtr = reader.ReadBoolean();
            if (returnValue.bppShaderResourceViewsPtr)
            {
                // NumViews = 5 gives 5 * 8 / 8 = 5 view handles to read.
                arrayLength = (returnValue.NumViews * (sizeof(uint) * 2)) / sizeof(ulong);
                ulong[] longArray = new ulong[arrayLength];
                LoadArray(ref longArray, arrayLength, reader);
                returnValue.ppShaderResourceViews = new uint[arrayLength];
                CopyArray64to32(longArray, ref returnValue.ppShaderResourceViews, arrayLength);
            }

            return returnValue;
        }

        /// <summary>
        /// Widens ppShaderResourceViews to 64-bit entries after writing StartSlot, NumViews and the
        /// flag.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_GSGETSHADERRESOURCES(ID3D10DEVICE1_GSGETSHADERRESOURCES in_pObject)
        {
            Byte[] returnPayload;
            uint arrayLength = 0;
            returnPayload = new Byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(returnPayload, 0, returnPayload.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumViews);
            writer.Write(in_pObject.bppShaderResourceViewsPtr);
            if (in_pObject.bppShaderResourceViewsPtr)
            {
                // The view array is expected to hold at least NumViews entries whenever the flag
                // is set.
                arrayLength = (in_pObject.NumViews * (sizeof(uint) * 2))/sizeof(ulong);
                ulong[] longArray = new ulong[arrayLength];
                
                CopyArray32to64(in_pObject.ppShaderResourceViews, ref longArray, arrayLength);
                EncodeArray(writer, longArray, arrayLength);
            }

            return returnPayload;
        }

        #endregion

        #region ID3D10DEVICE1 GsSetConstantBuffers

        /// <summary>
        /// The byte layout read here matches GsGetConstantBuffers field for field: ids, StartSlot,
        /// NumBuffers, flag, then the optional handle array.
        /// </summary>
        public static ID3D10DEVICE1_GSSETCONSTANTBUFFERS LoadID3D10DEVICE1_GSSETCONSTANTBUFFERS(Byte[] in_Data)
        {
            uint arrayLength = 0;
            MemoryStream      stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader      reader = new BinaryReader(stream);


            ID3D10DEVICE1_GSSETCONSTANTBUFFERS returnValue = new ID3D10DEVICE1_GSSETCONSTANTBUFFERS();

            ulong data = 0;
            Load(ref data, reader);
            returnValue.ParentId = (uint)data;
            data = 0;
            Load(ref data, reader);
            returnValue.ObjectId = (uint)data;
            Load(ref returnValue.StartSlot, reader);
            Load(ref returnValue.NumBuffers, reader);
            returnValue.bppConstantBuffersPtr = reader.ReadBoolean();
            if (returnValue.bppConstantBuffersPtr)
            {
                // As in the get variant, the element count works out to NumBuffers.
                arrayLength = (returnValue.NumBuffers * (sizeof(uint) * 2)) / sizeof(ulong);
                ulong[] longArray = new ulong[arrayLength];
               
                LoadArray(ref longArray, arrayLength, reader);
                returnValue.ppConstantBuffers = new uint[arrayLength];
                CopyArray64to32(longArray, ref returnValue.ppConstantBuffers, arrayLength);
            }

            return returnValue;
        }

        /// <summary>
        /// Encodes the same layout the loader above expects. EncodeSize must grow by 8 bytes per
        /// buffer when the flag is set.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_GSSETCONSTANTBUFFERS(ID3D10DEVICE1_GSSETCONSTANTBUFFERS in_pObject)
        {
            Byte[] returnPayload;
            uint arrayLength = 0;
            returnPayload = new Byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(returnPayload, 0, returnPayload.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumBuffers);
            writer.Write(in_pObject.bppConstantBuffersPtr);
            if (in_pObject.bppConstantBuffersPtr)
            {
                arrayLength = (in_pObject.NumBuffers * (sizeof(uint) * 2))/sizeof(ulong);
                ulong[] longArray = new ulong[arrayLength];

                CopyArray32to64(in_pObject.ppConstantBuffers, ref longArray, arrayLength);
                EncodeArray(writer, longArray, arrayLength);
            }

            return returnPayload;
        }

        #endregion

        #region ID3D10DEVICE1 GsSetSamplers

        /// <summary>
        /// Mirrors GsGetSamplers: StartSlot, NumSamplers, the flag, then NumSamplers 64-bit handles
        /// narrowed into ppSamplers.
        /// </summary>
        public static ID3D10DEVICE1_GSSETSAMPLERS LoadID3D10DEVICE1_GSSETSAMPLERS(Byte[] in_Data)
        {
            uint arrayLength = 0;
            MemoryStream      stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader      reader = new BinaryReader(stream);


            ID3D10DEVICE1_GSSETSAMPLERS returnValue = new ID3D10DEVICE1_GSSETSAMPLERS();

            ulong data = 0;
            Load(ref data, reader);
            returnValue.ParentId = (uint)data;
            data = 0;
            Load(ref data, reader);
            returnValue.ObjectId = (uint)data;
            Load(ref returnValue.StartSlot, reader);
            Load(ref returnValue.NumSamplers, reader);
            returnValue.bppSamplersPtr = reader.ReadBoolean();
            if (returnValue.bppSamplersPtr)
            {
                arrayLength = (returnValue.NumSamplers * (sizeof(uint) * 2)) / sizeof(ulong);
                ulong[] longArray = new ulong[arrayLength];
            
                LoadArray(ref longArray, arrayLength, reader);
                returnValue.ppSamplers = new uint[arrayLength];
                CopyArray64to32(longArray, ref returnValue.ppSamplers, arrayLength);
            }

            return returnValue;
        }

        /// <summary>
        /// Writes the sampler handles widened to 8 bytes each, after the count and the flag.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_GSSETSAMPLERS(ID3D10DEVICE1_GSSETSAMPLERS in_pObject)
        {
            Byte[] returnPayload;
            uint arrayLength = 0;
            returnPayload = new Byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(returnPayload, 0, returnPayload.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumSamplers);
            writer.Write(in_pObject.bppSamplersPtr);
            if (in_pObject.bppSamplersPtr)
            {
                arrayLength = (in_pObject.NumSamplers * (sizeof(uint) * 2))/sizeof(ulong);
                ulong[] longArray = new ulong[arrayLength];
                
                CopyArray32to64(in_pObject.ppSamplers, ref longArray, arrayLength);
                EncodeArray(writer, longArray, arrayLength);
            }

            return returnPayload;
        }

        #endregion

        #region ID3D10DEVICE1 GsSetShader

        /// <summary>
        /// Holds one shader handle after the two ids, narrowed from its 8-byte stored form.
        /// </summary>
        public static ID3D10DEVICE1_GSSETSHADER LoadID3D10DEVICE1_GSSETSHADER(Byte[] in_Data)
        {
            MemoryStream      stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader      reader = new BinaryReader(stream);


            ID3D10DEVICE1_GSSETSHADER returnValue = new ID3D10DEVICE1_GSSETSHADER();

            ulong data = 0;
            Load(ref data, reader);
            returnValue.ParentId = (uint)data;
            data = 0;
            Load(ref data, reader);
            returnValue.ObjectId = (uint)data;
            data = 0;
            Load(ref data, reader);
            returnValue.pShader =  (uint)data;

            return returnValue;
        }

        /// <summary>
        /// Three ulongs, 24 bytes, in the order LoadID3D10DEVICE1_GSSETSHADER reads them.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_GSSETSHADER(ID3D10DEVICE1_GSSETSHADER in_pObject)
        {
            Byte[] returnPayload;
            returnPayload = new Byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(returnPayload, 0, returnPayload.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write((ulong)in_pObject.pShader);

            return returnPayload;
        }

        #endregion

    }
}
