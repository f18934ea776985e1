/*
 * Converts recorded Direct3D 11 depth-stencil-view and device calls between byte arrays and packet
 * objects, with one Load and one Encode method per call type. Each Load wraps the given array in a
 * BinaryReader and fills a new packet field by field. Each Encode allocates exactly EncodeSize
 * bytes and writes the same fields, in the same order, with a BinaryWriter. Every record starts
 * with ParentId and ObjectId stored as 8-byte values, and most then carry Return before the call's
 * arguments. Optional pointer arguments are preceded by a one-byte presence flag, and
 * variable-length arrays take their element count from a length field stored earlier in the same
 * record, so each Load/Encode pair must change together or stored records stop decoding.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        /* ID3D11DEPTHSTENCILVIEW */
        /////////////////////////////////////////////////////////////////////////////////////////////
        public static ID3D11DEPTHSTENCILVIEW_SETPRIVATEDATA LoadID3D11DEPTHSTENCILVIEW_SETPRIVATEDATA(byte[] in_Data)
        {
            // Reading starts at offset 0 and may span the whole array; no check is made that every
            // byte is consumed, so bytes left after the last field are silently ignored.
            MemoryStream OutStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(OutStream);
            ID3D11DEPTHSTENCILVIEW_SETPRIVATEDATA ReturnPacket = new ID3D11DEPTHSTENCILVIEW_SETPRIVATEDATA();
            // The id is stored as 8 bytes but the packet keeps a UInt32, so the cast drops the
            // upper half: a stored 0x100000005 becomes 5. Every id and handle field in this file
            // is read with this same ulong-then-narrow pattern.
            ulong ParentId = 0; Load(ref ParentId, BinaryStream); ReturnPacket.ParentId = (UInt32)ParentId;
            ulong ObjectId = 0; Load(ref ObjectId, BinaryStream); ReturnPacket.ObjectId = (UInt32)ObjectId;
            // The read order here is the wire layout: ids, Return, guid, DataSize, then pData.
            // EncodeID3D11DEPTHSTENCILVIEW_SETPRIVATEDATA writes the same sequence, and any change
            // to one must be made to the other.
            Load(ref ReturnPacket.Return, BinaryStream);
            ReturnPacket.guid = LoadGUID(BinaryStream);
            // DataSize is only copied into the packet; nothing in this method uses it to size
            // pData.
            Load(ref ReturnPacket.DataSize, BinaryStream);
            // pData has no presence flag in this record, so it is read every time, right after
            // DataSize.
            Load(ref ReturnPacket.pData, BinaryStream);
            return ReturnPacket;
        }
        /// <summary>
        /// Mirrors LoadID3D11DEPTHSTENCILVIEW_SETPRIVATEDATA. The MemoryStream built over the fixed
        /// array cannot grow, so writing more than EncodeSize bytes makes the writer throw
        /// NotSupportedException. If EncodeSize is larger than what is written, the unused tail
        /// stays zero.
        /// </summary>
        public static byte[] EncodeID3D11DEPTHSTENCILVIEW_SETPRIVATEDATA(ID3D11DEPTHSTENCILVIEW_SETPRIVATEDATA in_pObject)
        {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            MemoryStream OutStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter BinaryStream = new BinaryWriter(OutStream);
            // Widening to ulong fills the 8-byte id slot the loader expects: a UInt32 id of 5 is
            // written as the little-endian bytes 05 00 00 00 00 00 00 00.
            ulong ParentId = (ulong)in_pObject.ParentId; BinaryStream.Write(ParentId);
            ulong ObjectId = (ulong)in_pObject.ObjectId; BinaryStream.Write(ObjectId);
            BinaryStream.Write(in_pObject.Return);
            // EncodeGUID is the write-side counterpart of LoadGUID and must consume the same
            // number of bytes, or every later field shifts.
            EncodeGUID(BinaryStream, in_pObject.guid);
            BinaryStream.Write(in_pObject.DataSize);
            BinaryStream.Write(in_pObject.pData);
            return EncodedData;
        }

        //////////////////////////////////
        public static ID3D11DEPTHSTENCILVIEW_SETPRIVATEDATAINTERFACE LoadID3D11DEPTHSTENCILVIEW_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            // The INTERFACE variant has the SETPRIVATEDATA layout without DataSize: pData follows
            // the guid directly. Feeding one variant's bytes to the other's loader therefore
            // misaligns everything after the guid.
            MemoryStream OutStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(OutStream);
            ID3D11DEPTHSTENCILVIEW_SETPRIVATEDATAINTERFACE ReturnPacket = new ID3D11DEPTHSTENCILVIEW_SETPRIVATEDATAINTERFACE();
            ulong ParentId = 0; Load(ref ParentId, BinaryStream); ReturnPacket.ParentId = (UInt32)ParentId;
            ulong ObjectId = 0; Load(ref ObjectId, BinaryStream); ReturnPacket.ObjectId = (UInt32)ObjectId;
            Load(ref ReturnPacket.Return, BinaryStream);
            ReturnPacket.guid = LoadGUID(BinaryStream);
            // As in the non-interface record, pData carries no presence flag and is always read.
            Load(ref ReturnPacket.pData, BinaryStream);
            return ReturnPacket;
        }
        /// <summary>
        /// Writes ids, Return, guid and pData in exactly the order
        /// LoadID3D11DEPTHSTENCILVIEW_SETPRIVATEDATAINTERFACE reads them.
        /// </summary>
        public static byte[] EncodeID3D11DEPTHSTENCILVIEW_SETPRIVATEDATAINTERFACE(ID3D11DEPTHSTENCILVIEW_SETPRIVATEDATAINTERFACE in_pObject)
        {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            MemoryStream OutStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter BinaryStream = new BinaryWriter(OutStream);
            ulong ParentId = (ulong)in_pObject.ParentId; BinaryStream.Write(ParentId);
            ulong ObjectId = (ulong)in_pObject.ObjectId; BinaryStream.Write(ObjectId);
            BinaryStream.Write(in_pObject.Return);
            EncodeGUID(BinaryStream, in_pObject.guid);
            BinaryStream.Write(in_pObject.pData);
            return EncodedData;
        }
        /* ID3D11Device */
        /////////////////////////////////////////////////////////////////////////////////////////////
        public static ID3D11DEVICE1_ADDREF LoadID3D11DEVICE1_ADDREF(byte[] in_Data)
        {
            // The smallest record in this set: the two ids and Return, with no arguments.
            MemoryStream OutStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(OutStream);
            ID3D11DEVICE1_ADDREF ReturnPacket = new ID3D11DEVICE1_ADDREF();
            ulong ParentId = 0; Load(ref ParentId, BinaryStream); ReturnPacket.ParentId = (UInt32)ParentId;
            ulong ObjectId = 0; Load(ref ObjectId, BinaryStream); ReturnPacket.ObjectId = (UInt32)ObjectId;
            Load(ref ReturnPacket.Return, BinaryStream);
            return ReturnPacket;
        }
        /// <summary>
        /// EncodeSize for this record must cover the 16 bytes of the two ids plus whatever Return
        /// occupies; nothing else is written.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_ADDREF(ID3D11DEVICE1_ADDREF in_pObject)
        {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            MemoryStream OutStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter BinaryStream = new BinaryWriter(OutStream);
            ulong ParentId = (ulong)in_pObject.ParentId; BinaryStream.Write(ParentId);
            ulong ObjectId = (ulong)in_pObject.ObjectId; BinaryStream.Write(ObjectId);
            BinaryStream.Write(in_pObject.Return);
            return EncodedData;
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        public static ID3D11DEVICE1_CHECKCOUNTER LoadID3D11DEVICE1_CHECKCOUNTER(byte[] in_Data)
        {
            // NumChars is shared scratch for the three strings below. Each block assigns it before
            // use, so no count carries over from one string to the next.
            uint NumChars = 0;
            MemoryStream OutStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(OutStream);
            ID3D11DEVICE1_CHECKCOUNTER ReturnPacket = new ID3D11DEVICE1_CHECKCOUNTER();
            ulong ParentId = 0; Load(ref ParentId, BinaryStream); ReturnPacket.ParentId = (UInt32)ParentId;
            ulong ObjectId = 0; Load(ref ObjectId, BinaryStream); ReturnPacket.ObjectId = (UInt32)ObjectId;
            Load(ref ReturnPacket.Return, BinaryStream);
            // ReadBoolean consumes one byte and treats any nonzero value as true. When the flag is
            // false, pDesc keeps its default and no bytes are read for it.
            ReturnPacket.bpDescPtr = BinaryStream.ReadBoolean();
            if (ReturnPacket.bpDescPtr) ReturnPacket.pDesc = LoadD3D11_COUNTER_DESC(BinaryStream);
            ReturnPacket.bpTypePtr = BinaryStream.ReadBoolean();
            // The counter type is stored as a 4-byte unsigned value and cast to the enum without a
            // range check, so a number with no named member is kept as it is.
            if (ReturnPacket.bpTypePtr) ReturnPacket.pType = (D3D11_COUNTER_TYPE)BinaryStream.ReadUInt32();
            ReturnPacket.bpActiveCountersPtr = BinaryStream.ReadBoolean();
            if (ReturnPacket.bpActiveCountersPtr) Load(ref ReturnPacket.pActiveCounters, BinaryStream);
            // The name length is read before the name itself because the name's character count is
            // derived from it below.
            ReturnPacket.bpNameLengthPtr = BinaryStream.ReadBoolean();
            if (ReturnPacket.bpNameLengthPtr) Load(ref ReturnPacket.pNameLength, BinaryStream);
            ReturnPacket.bszNamePtr = BinaryStream.ReadBoolean();
            if (ReturnPacket.bszNamePtr) { 
                // Dividing by sizeof(byte), which is 1, leaves the length unchanged: a pNameLength
                // of 12 reads 12 chars. If the length flag was false, the count is 0 and a
                // zero-length szName is created even though the name flag is set.
                NumChars = (ReturnPacket.bpNameLengthPtr ? ReturnPacket.pNameLength : 0) / sizeof(byte);
                ReturnPacket.szName = new char[NumChars];
                LoadArray(ref ReturnPacket.szName, NumChars, BinaryStream);
            }
            // Units use the same length-then-text pairing as the name, in the same flag order.
            ReturnPacket.bpUnitsLengthPtr = BinaryStream.ReadBoolean();
            if (ReturnPacket.bpUnitsLengthPtr) Load(ref ReturnPacket.pUnitsLength, BinaryStream);
            ReturnPacket.bszUnitsPtr = BinaryStream.ReadBoolean();
            if (ReturnPacket.bszUnitsPtr) {
                // Same derivation as for the name: the count is pUnitsLength, or 0 when its flag
                // was clear.
                NumChars = (ReturnPacket.bpUnitsLengthPtr ? ReturnPacket.pUnitsLength : 0) / sizeof(byte);
                ReturnPacket.szUnits = new char[NumChars];
                LoadArray(ref ReturnPacket.szUnits, NumChars, BinaryStream);
            }
            // Description is the last length/text pair. Its length flag and value precede its text
            // flag, like the two pairs before it.
            ReturnPacket.bpDescriptionLengthPtr = BinaryStream.ReadBoolean();
            if (ReturnPacket.bpDescriptionLengthPtr) Load(ref ReturnPacket.pDescriptionLength, BinaryStream);
            ReturnPacket.bszDescriptionPtr = BinaryStream.ReadBoolean();
            if (ReturnPacket.bszDescriptionPtr) {
                // The count is pDescriptionLength, or 0 when bpDescriptionLengthPtr is false.
                NumChars = (ReturnPacket.bpDescriptionLengthPtr ? ReturnPacket.pDescriptionLength : 0) / sizeof(byte);
                ReturnPacket.szDescription = new char[NumChars];
                LoadArray(ref ReturnPacket.szDescription, NumChars, BinaryStream);
            }
            // The record ends after the description; no trailing fields are read.
            return ReturnPacket;
        }
        /// <summary>
        /// Each presence flag is written unconditionally and its value only when the flag is true,
        /// matching the loader. A field whose flag is false is skipped even if it holds data.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CHECKCOUNTER(ID3D11DEVICE1_CHECKCOUNTER in_pObject) {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            uint NumChars = 0;
            MemoryStream OutStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter BinaryStream = new BinaryWriter(OutStream);
            ulong ParentId = (ulong)in_pObject.ParentId; BinaryStream.Write(ParentId);
            ulong ObjectId = (ulong)in_pObject.ObjectId; BinaryStream.Write(ObjectId);
            BinaryStream.Write(in_pObject.Return);
            BinaryStream.Write(in_pObject.bpDescPtr);
            // The description is written only when bpDescPtr is set; its bytes must match what
            // LoadD3D11_COUNTER_DESC reads back.
            if (in_pObject.bpDescPtr) EncodeD3D11_COUNTER_DESC(BinaryStream, (D3D11_COUNTER_DESC)in_pObject.pDesc);
            BinaryStream.Write(in_pObject.bpTypePtr);
            // The enum is written as a 4-byte uint to match the loader's ReadUInt32.
            if (in_pObject.bpTypePtr) BinaryStream.Write((uint)in_pObject.pType);
            BinaryStream.Write(in_pObject.bpActiveCountersPtr);
            if (in_pObject.bpActiveCountersPtr) BinaryStream.Write(in_pObject.pActiveCounters);
            BinaryStream.Write(in_pObject.bpNameLengthPtr);
            if (in_pObject.bpNameLengthPtr) BinaryStream.Write(in_pObject.pNameLength);
            BinaryStream.Write(in_pObject.bszNamePtr);
            if (in_pObject.bszNamePtr)
            {
                // The count comes from pNameLength, not from szName's length, so szName must hold
                // at least that many chars. When bpNameLengthPtr is false, the count is zero.
                NumChars = (in_pObject.bpNameLengthPtr ? in_pObject.pNameLength : 0) / sizeof(byte);
                EncodeArray(BinaryStream, in_pObject.szName, NumChars);
            }
            BinaryStream.Write(in_pObject.bpUnitsLengthPtr);
            if (in_pObject.bpUnitsLengthPtr) BinaryStream.Write(in_pObject.pUnitsLength);
            BinaryStream.Write(in_pObject.bszUnitsPtr);
            if (in_pObject.bszUnitsPtr)
            {
                // The units count is taken from pUnitsLength in the same way, and is 0 when its
                // flag is clear.
                NumChars = (in_pObject.bpUnitsLengthPtr ? in_pObject.pUnitsLength : 0) / sizeof(byte);
                EncodeArray(BinaryStream, in_pObject.szUnits, NumChars);
            }
            BinaryStream.Write(in_pObject.bpDescriptionLengthPtr);
            if (in_pObject.bpDescriptionLengthPtr) BinaryStream.Write(in_pObject.pDescriptionLength);
            BinaryStream.Write(in_pObject.bszDescriptionPtr);
            if (in_pObject.bszDescriptionPtr)
            {
                // The description count is taken from pDescriptionLength, and is 0 when
                // bpDescriptionLengthPtr is false.
                NumChars = (in_pObject.bpDescriptionLengthPtr ? in_pObject.pDescriptionLength : 0) / sizeof(byte);
                EncodeArray(BinaryStream, in_pObject.szDescription, NumChars);
            }
            return EncodedData;
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        public static ID3D11DEVICE1_CHECKCOUNTERINFO LoadID3D11DEVICE1_CHECKCOUNTERINFO(byte[] in_Data)
        {
            // This record has no Return field: the presence flag for pCounterInfo follows the two
            // ids directly.
            MemoryStream OutStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(OutStream);
            ID3D11DEVICE1_CHECKCOUNTERINFO ReturnPacket = new ID3D11DEVICE1_CHECKCOUNTERINFO();
            ulong ParentId = 0; Load(ref ParentId, BinaryStream); ReturnPacket.ParentId = (UInt32)ParentId;
            ulong ObjectId = 0; Load(ref ObjectId, BinaryStream); ReturnPacket.ObjectId = (UInt32)ObjectId;
            ReturnPacket.bpCounterInfoPtr = BinaryStream.ReadBoolean();
            // LoadD3D11_COUNTER_INFO reads from the same reader, so it consumes the bytes
            // immediately after the flag byte.
            if (ReturnPacket.bpCounterInfoPtr) ReturnPacket.pCounterInfo = LoadD3D11_COUNTER_INFO(BinaryStream);
            return ReturnPacket;
        }
        /// <summary>
        /// Writes the two ids, the flag byte, and the counter info struct only when the flag is
        /// set, in the order LoadID3D11DEVICE1_CHECKCOUNTERINFO expects.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CHECKCOUNTERINFO(ID3D11DEVICE1_CHECKCOUNTERINFO in_pObject) {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            MemoryStream OutStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter BinaryStream = new BinaryWriter(OutStream);
            ulong ParentId = (ulong)in_pObject.ParentId; BinaryStream.Write(ParentId);
            ulong ObjectId = (ulong)in_pObject.ObjectId; BinaryStream.Write(ObjectId);
            BinaryStream.Write(in_pObject.bpCounterInfoPtr);
            if (in_pObject.bpCounterInfoPtr) EncodeD3D11_COUNTER_INFO(BinaryStream, (D3D11_COUNTER_INFO)in_pObject.pCounterInfo);
            return EncodedData;
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        public static ID3D11DEVICE1_CHECKFEATURESUPPORT LoadID3D11DEVICE1_CHECKFEATURESUPPORT(byte[] in_Data)
        {
            // NumItems holds the byte count of the feature data array when that array is present.
            uint NumItems = 0;
            MemoryStream OutStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(OutStream);
            ID3D11DEVICE1_CHECKFEATURESUPPORT ReturnPacket = new ID3D11DEVICE1_CHECKFEATURESUPPORT();
            ulong ParentId = 0; Load(ref ParentId, BinaryStream); ReturnPacket.ParentId = (UInt32)ParentId;
            ulong ObjectId = 0; Load(ref ObjectId, BinaryStream); ReturnPacket.ObjectId = (UInt32)ObjectId;
            Load(ref ReturnPacket.Return, BinaryStream);
            // Feature is stored as a 4-byte unsigned value and cast to D3D11_FEATURE unchecked.
            ReturnPacket.Feature = (D3D11_FEATURE)BinaryStream.ReadUInt32();
            // FeatureSupportDataSize is read whether or not the data follows, because it sizes the
            // array below.
            Load(ref ReturnPacket.FeatureSupportDataSize, BinaryStream);
            ReturnPacket.bpFeatureSupportDataPtr = BinaryStream.ReadBoolean();
            if (ReturnPacket.bpFeatureSupportDataPtr) {
                // The count equals the size itself: a FeatureSupportDataSize of 8 with the flag
                // set reads 8 bytes into a new 8-byte array. With the flag false, the size is
                // still kept, but pFeatureSupportData is left unset.
                NumItems = ReturnPacket.FeatureSupportDataSize / sizeof(byte); 
                ReturnPacket.pFeatureSupportData = new byte[NumItems];
                LoadArray(ref ReturnPacket.pFeatureSupportData, NumItems, BinaryStream);
            }
            return ReturnPacket;
        }
        /// <summary>
        /// The size field is written before the flag, even when no data follows, so the loader
        /// always finds it in the same position.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CHECKFEATURESUPPORT(ID3D11DEVICE1_CHECKFEATURESUPPORT in_pObject) {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            uint NumItems = 0;
            MemoryStream OutStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter BinaryStream = new BinaryWriter(OutStream);
            ulong ParentId = (ulong)in_pObject.ParentId; BinaryStream.Write(ParentId);
            ulong ObjectId = (ulong)in_pObject.ObjectId; BinaryStream.Write(ObjectId);
            BinaryStream.Write(in_pObject.Return);
            BinaryStream.Write((uint)in_pObject.Feature);
            BinaryStream.Write(in_pObject.FeatureSupportDataSize);
            BinaryStream.Write(in_pObject.bpFeatureSupportDataPtr);
            if (in_pObject.bpFeatureSupportDataPtr) {
                // The count comes from FeatureSupportDataSize, not from the array's Length, so the
                // array must be at least that long.
                NumItems = in_pObject.FeatureSupportDataSize / sizeof(byte); 
                EncodeArray(BinaryStream, in_pObject.pFeatureSupportData, NumItems);
            }
            return EncodedData;
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        public static ID3D11DEVICE1_CHECKFORMATSUPPORT LoadID3D11DEVICE1_CHECKFORMATSUPPORT(byte[] in_Data)
        {
            MemoryStream OutStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(OutStream);
            ID3D11DEVICE1_CHECKFORMATSUPPORT ReturnPacket = new ID3D11DEVICE1_CHECKFORMATSUPPORT();
            ulong ParentId = 0; Load(ref ParentId, BinaryStream); ReturnPacket.ParentId = (UInt32)ParentId;
            ulong ObjectId = 0; Load(ref ObjectId, BinaryStream); ReturnPacket.ObjectId = (UInt32)ObjectId;
            Load(ref ReturnPacket.Return, BinaryStream);
            // Format is read as a 4-byte unsigned value and cast to DXGI_FORMAT without
            // validation.
            ReturnPacket.Format = (DXGI_FORMAT)BinaryStream.ReadUInt32();
            ReturnPacket.bpFormatSupportPtr = BinaryStream.ReadBoolean();
            // pFormatSupport is present only when its flag byte is set; otherwise the record ends
            // after the flag.
            if (ReturnPacket.bpFormatSupportPtr) Load(ref ReturnPacket.pFormatSupport, BinaryStream);
            return ReturnPacket;
        }
        /// <summary>
        /// Writes ids, Return, Format as a uint, the flag, and pFormatSupport when flagged,
        /// matching LoadID3D11DEVICE1_CHECKFORMATSUPPORT.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CHECKFORMATSUPPORT(ID3D11DEVICE1_CHECKFORMATSUPPORT in_pObject) {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            MemoryStream OutStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter BinaryStream = new BinaryWriter(OutStream);
            ulong ParentId = (ulong)in_pObject.ParentId; BinaryStream.Write(ParentId);
            ulong ObjectId = (ulong)in_pObject.ObjectId; BinaryStream.Write(ObjectId);
            BinaryStream.Write(in_pObject.Return);
            BinaryStream.Write((uint)in_pObject.Format);
            BinaryStream.Write(in_pObject.bpFormatSupportPtr);
            if (in_pObject.bpFormatSupportPtr) BinaryStream.Write(in_pObject.pFormatSupport);
            return EncodedData;
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        public static ID3D11DEVICE1_CHECKMULTISAMPLEQUALITYLEVELS LoadID3D11DEVICE1_CHECKMULTISAMPLEQUALITYLEVELS(byte[] in_Data)
        {
            MemoryStream OutStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(OutStream);
            ID3D11DEVICE1_CHECKMULTISAMPLEQUALITYLEVELS ReturnPacket = new ID3D11DEVICE1_CHECKMULTISAMPLEQUALITYLEVELS();
            ulong ParentId = 0; Load(ref ParentId, BinaryStream); ReturnPacket.ParentId = (UInt32)ParentId;
            ulong ObjectId = 0; Load(ref ObjectId, BinaryStream); ReturnPacket.ObjectId = (UInt32)ObjectId;
            Load(ref ReturnPacket.Return, BinaryStream);
            ReturnPacket.Format = (DXGI_FORMAT)BinaryStream.ReadUInt32();
            // SampleCount is always present. Only pNumQualityLevels, which follows it, is
            // optional.
            Load(ref ReturnPacket.SampleCount, BinaryStream);
            ReturnPacket.bpNumQualityLevelsPtr = BinaryStream.ReadBoolean();
            if (ReturnPacket.bpNumQualityLevelsPtr) Load(ref ReturnPacket.pNumQualityLevels, BinaryStream);
            return ReturnPacket;
        }
        /// <summary>
        /// Writes the fields in the order LoadID3D11DEVICE1_CHECKMULTISAMPLEQUALITYLEVELS reads
        /// them: ids, Return, Format, SampleCount, flag, then the optional level count.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CHECKMULTISAMPLEQUALITYLEVELS(ID3D11DEVICE1_CHECKMULTISAMPLEQUALITYLEVELS in_pObject) {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            MemoryStream OutStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter BinaryStream = new BinaryWriter(OutStream);
            ulong ParentId = (ulong)in_pObject.ParentId; BinaryStream.Write(ParentId);
            ulong ObjectId = (ulong)in_pObject.ObjectId; BinaryStream.Write(ObjectId);
            BinaryStream.Write(in_pObject.Return);
            BinaryStream.Write((uint)in_pObject.Format);
            BinaryStream.Write(in_pObject.SampleCount);
            BinaryStream.Write(in_pObject.bpNumQualityLevelsPtr);
            if (in_pObject.bpNumQualityLevelsPtr) BinaryStream.Write(in_pObject.pNumQualityLevels);
            return EncodedData;
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        public static ID3D11DEVICE1_CREATEBLENDSTATE LoadID3D11DEVICE1_CREATEBLENDSTATE(byte[] in_Data)
        {
            MemoryStream OutStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(OutStream);
            ID3D11DEVICE1_CREATEBLENDSTATE ReturnPacket = new ID3D11DEVICE1_CREATEBLENDSTATE();
            ulong ParentId = 0; Load(ref ParentId, BinaryStream); ReturnPacket.ParentId = (UInt32)ParentId;
            ulong ObjectId = 0; Load(ref ObjectId, BinaryStream); ReturnPacket.ObjectId = (UInt32)ObjectId;
            Load(ref ReturnPacket.Return, BinaryStream);
            ReturnPacket.bpBlendStateDescPtr = BinaryStream.ReadBoolean();
            // The blend description is decoded only when its flag is set, by LoadD3D11_BLEND_DESC,
            // which reads from the same stream.
            if (ReturnPacket.bpBlendStateDescPtr) ReturnPacket.pBlendStateDesc = LoadD3D11_BLEND_DESC(BinaryStream);
            // ppBlendState has no presence flag: its 8 bytes are always read and narrowed to
            // UInt32, like the ids.
            ulong ppBlendState = 0; Load(ref ppBlendState, BinaryStream); ReturnPacket.ppBlendState = (UInt32)ppBlendState;
            return ReturnPacket;
        }
        /// <summary>
        /// Writes the blend description only when flagged, then always writes the 8-byte
        /// ppBlendState slot.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATEBLENDSTATE(ID3D11DEVICE1_CREATEBLENDSTATE in_pObject) {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            MemoryStream OutStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter BinaryStream = new BinaryWriter(OutStream);
            ulong ParentId = (ulong)in_pObject.ParentId; BinaryStream.Write(ParentId);
            ulong ObjectId = (ulong)in_pObject.ObjectId; BinaryStream.Write(ObjectId);
            BinaryStream.Write(in_pObject.Return);
            BinaryStream.Write(in_pObject.bpBlendStateDescPtr);
            if (in_pObject.bpBlendStateDescPtr) EncodeD3D11_BLEND_DESC(BinaryStream, in_pObject.pBlendStateDesc);
            ulong ppBlendState = (ulong)in_pObject.ppBlendState; BinaryStream.Write(ppBlendState);
            return EncodedData;
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        public static ID3D11DEVICE1_CREATEBLENDSTATE1 LoadID3D11DEVICE1_CREATEBLENDSTATE1(byte[] in_Data)
        {
            // Has the same layout as CREATEBLENDSTATE, except the description is decoded with
            // LoadD3D11_BLEND_DESC1, so the two record kinds differ only in that struct's bytes.
            MemoryStream OutStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(OutStream);
            ID3D11DEVICE1_CREATEBLENDSTATE1 ReturnPacket = new ID3D11DEVICE1_CREATEBLENDSTATE1();
            ulong ParentId = 0; Load(ref ParentId, BinaryStream); ReturnPacket.ParentId = (UInt32)ParentId;
            ulong ObjectId = 0; Load(ref ObjectId, BinaryStream); ReturnPacket.ObjectId = (UInt32)ObjectId;
            Load(ref ReturnPacket.Return, BinaryStream);
            ReturnPacket.bpBlendStateDescPtr = BinaryStream.ReadBoolean();
            if (ReturnPacket.bpBlendStateDescPtr) ReturnPacket.pBlendStateDesc = LoadD3D11_BLEND_DESC1(BinaryStream);
            ulong ppBlendState = 0; Load(ref ppBlendState, BinaryStream); ReturnPacket.ppBlendState = (UInt32)ppBlendState;
            return ReturnPacket;
        }
        /// <summary>
        /// Pairs with LoadID3D11DEVICE1_CREATEBLENDSTATE1 and uses EncodeD3D11_BLEND_DESC1, so it
        /// must not be swapped with the non-1 encoder.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATEBLENDSTATE1(ID3D11DEVICE1_CREATEBLENDSTATE1 in_pObject) {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            MemoryStream OutStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter BinaryStream = new BinaryWriter(OutStream);
            ulong ParentId = (ulong)in_pObject.ParentId; BinaryStream.Write(ParentId);
            ulong ObjectId = (ulong)in_pObject.ObjectId; BinaryStream.Write(ObjectId);
            BinaryStream.Write(in_pObject.Return);
            BinaryStream.Write(in_pObject.bpBlendStateDescPtr);
            if (in_pObject.bpBlendStateDescPtr) EncodeD3D11_BLEND_DESC1(BinaryStream, in_pObject.pBlendStateDesc);
            ulong ppBlendState = (ulong)in_pObject.ppBlendState; BinaryStream.Write(ppBlendState);
            return EncodedData;
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        public static ID3D11DEVICE1_CREATEBUFFER LoadID3D11DEVICE1_CREATEBUFFER(byte[] in_Data)
        {
            MemoryStream OutStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(OutStream);
            ID3D11DEVICE1_CREATEBUFFER ReturnPacket = new ID3D11DEVICE1_CREATEBUFFER();
            ulong ParentId = 0; Load(ref ParentId, BinaryStream); ReturnPacket.ParentId = (UInt32)ParentId;
            ulong ObjectId = 0; Load(ref ObjectId, BinaryStream); ReturnPacket.ObjectId = (UInt32)ObjectId;
            Load(ref ReturnPacket.Return, BinaryStream);
            // The two optional structs each have their own flag, read in order: description first,
            // then initial data.
            ReturnPacket.bpDescPtr = BinaryStream.ReadBoolean();
            if (ReturnPacket.bpDescPtr) ReturnPacket.pDesc = LoadD3D11_BUFFER_DESC(BinaryStream);
            ReturnPacket.bpInitialDataPtr = BinaryStream.ReadBoolean();
            if (ReturnPacket.bpInitialDataPtr) ReturnPacket.pInitialData = LoadD3D11_SUBRESOURCE_DATA(BinaryStream);
            // ppBuffer is always present after the optional structs and is narrowed from 8 bytes
            // to UInt32.
            ulong ppBuffer = 0; Load(ref ppBuffer, BinaryStream); ReturnPacket.ppBuffer = (UInt32)ppBuffer;
            return ReturnPacket;
        }
        /// <summary>
        /// Each flag is written before its struct, and both flags are written even when false,
        /// keeping the layout LoadID3D11DEVICE1_CREATEBUFFER expects.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATEBUFFER(ID3D11DEVICE1_CREATEBUFFER in_pObject) {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            MemoryStream OutStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter BinaryStream = new BinaryWriter(OutStream);
            ulong ParentId = (ulong)in_pObject.ParentId; BinaryStream.Write(ParentId);
            ulong ObjectId = (ulong)in_pObject.ObjectId; BinaryStream.Write(ObjectId);
            BinaryStream.Write(in_pObject.Return);
            BinaryStream.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr) EncodeD3D11_BUFFER_DESC(BinaryStream, in_pObject.pDesc);
            BinaryStream.Write(in_pObject.bpInitialDataPtr);
            if (in_pObject.bpInitialDataPtr) EncodeD3D11_SUBRESOURCE_DATA(BinaryStream, in_pObject.pInitialData);
            ulong ppBuffer = (ulong)in_pObject.ppBuffer; BinaryStream.Write(ppBuffer);
            return EncodedData;
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        public static ID3D11DEVICE1_CREATECLASSLINKAGE LoadID3D11DEVICE1_CREATECLASSLINKAGE(byte[] in_Data)
        {
            MemoryStream OutStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(OutStream);
            ID3D11DEVICE1_CREATECLASSLINKAGE ReturnPacket = new ID3D11DEVICE1_CREATECLASSLINKAGE();
            ulong ParentId = 0; Load(ref ParentId, BinaryStream); ReturnPacket.ParentId = (UInt32)ParentId;
            ulong ObjectId = 0; Load(ref ObjectId, BinaryStream); ReturnPacket.ObjectId = (UInt32)ObjectId;
            Load(ref ReturnPacket.Return, BinaryStream);
            // This record has no optional arguments: ids, Return, and the always-present 8-byte
            // ppLinkage.
            ulong ppLinkage = 0; Load(ref ppLinkage, BinaryStream); ReturnPacket.ppLinkage = (UInt32)ppLinkage;
            return ReturnPacket;
        }
        /// <summary>
        /// Writes four fields: two ids, Return, and ppLinkage widened to ulong.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATECLASSLINKAGE(ID3D11DEVICE1_CREATECLASSLINKAGE in_pObject) {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            MemoryStream OutStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter BinaryStream = new BinaryWriter(OutStream);
            ulong ParentId = (ulong)in_pObject.ParentId; BinaryStream.Write(ParentId);
            ulong ObjectId = (ulong)in_pObject.ObjectId; BinaryStream.Write(ObjectId);
            BinaryStream.Write(in_pObject.Return);
            ulong ppLinkage = (ulong)in_pObject.ppLinkage; BinaryStream.Write(ppLinkage);
            return EncodedData;
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        public static ID3D11DEVICE1_CREATECOMPUTESHADER LoadID3D11DEVICE1_CREATECOMPUTESHADER(byte[] in_Data)
        {
            // NumItems holds the bytecode length in bytes when bytecode is present.
            uint NumItems = 0;
            MemoryStream OutStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(OutStream);
            ID3D11DEVICE1_CREATECOMPUTESHADER ReturnPacket = new ID3D11DEVICE1_CREATECOMPUTESHADER();
            ulong ParentId = 0; Load(ref ParentId, BinaryStream); ReturnPacket.ParentId = (UInt32)ParentId;
            ulong ObjectId = 0; Load(ref ObjectId, BinaryStream); ReturnPacket.ObjectId = (UInt32)ObjectId;
            Load(ref ReturnPacket.Return, BinaryStream);
            // BytecodeLength is read before the flag, because it sizes the bytecode array below.
            Load(ref ReturnPacket.BytecodeLength, BinaryStream);
            ReturnPacket.bpShaderBytecodePtr = BinaryStream.ReadBoolean();
            if (ReturnPacket.bpShaderBytecodePtr) {
                // The (uint) cast fixes the count type, and dividing by sizeof(byte) leaves it
                // unchanged: a BytecodeLength of 1024 with the flag set allocates and reads 1024
                // bytes.
                NumItems = (uint)ReturnPacket.BytecodeLength / sizeof(byte);
                ReturnPacket.pShaderBytecode = new byte[NumItems];
                LoadArray(ref ReturnPacket.pShaderBytecode, NumItems, BinaryStream);
            }
            // Both handles after the bytecode have no flag: each is always 8 bytes on the wire and
            // kept as UInt32.
            ulong pClassLinkage = 0; Load(ref pClassLinkage, BinaryStream); ReturnPacket.pClassLinkage = (UInt32)pClassLinkage;
            ulong ppComputeShader = 0; Load(ref ppComputeShader, BinaryStream); ReturnPacket.ppComputeShader = (UInt32)ppComputeShader;
            return ReturnPacket;
        }
        /// <summary>
        /// The bytecode length is written whether or not bytecode follows, so the loader can size
        /// its array from it.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATECOMPUTESHADER(ID3D11DEVICE1_CREATECOMPUTESHADER in_pObject) {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            uint NumItems = 0;
            MemoryStream OutStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter BinaryStream = new BinaryWriter(OutStream);
            ulong ParentId = (ulong)in_pObject.ParentId; BinaryStream.Write(ParentId);
            ulong ObjectId = (ulong)in_pObject.ObjectId; BinaryStream.Write(ObjectId);
            BinaryStream.Write(in_pObject.Return);
            BinaryStream.Write(in_pObject.BytecodeLength);
            BinaryStream.Write(in_pObject.bpShaderBytecodePtr);
            if (in_pObject.bpShaderBytecodePtr) {
                // The count comes from BytecodeLength rather than pShaderBytecode.Length, so the
                // array must hold at least that many bytes.
                NumItems = (uint)in_pObject.BytecodeLength / sizeof(byte);
                EncodeArray(BinaryStream, in_pObject.pShaderBytecode, NumItems);
            }
            // pClassLinkage and ppComputeShader are always written, after any bytecode, in the
            // order the loader reads them.
            ulong pClassLinkage = (ulong)in_pObject.pClassLinkage; BinaryStream.Write(pClassLinkage);
            ulong ppComputeShader = (ulong)in_pObject.ppComputeShader; BinaryStream.Write(ppComputeShader);
            return EncodedData;
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        public static ID3D11DEVICE1_CREATECOUNTER LoadID3D11DEVICE1_CREATECOUNTER(byte[] in_Data)
        {
            MemoryStream OutStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(OutStream);
            ID3D11DEVICE1_CREATECOUNTER ReturnPacket = new ID3D11DEVICE1_CREATECOUNTER();
            ulong ParentId = 0; Load(ref ParentId, BinaryStream); ReturnPacket.ParentId = (UInt32)ParentId;
            ulong ObjectId = 0; Load(ref ObjectId, BinaryStream); ReturnPacket.ObjectId = (UInt32)ObjectId;
            Load(ref ReturnPacket.Return, BinaryStream);
            ReturnPacket.bpCounterDescPtr = BinaryStream.ReadBoolean();
            // The counter description is optional and flag-guarded, read by LoadD3D11_COUNTER_DESC
            // from the same stream.
            if (ReturnPacket.bpCounterDescPtr) ReturnPacket.pCounterDesc = LoadD3D11_COUNTER_DESC(BinaryStream);
            // ppCounter is always present and narrowed from 8 bytes to UInt32.
            ulong ppCounter = 0; Load(ref ppCounter, BinaryStream); ReturnPacket.ppCounter = (UInt32)ppCounter;
            return ReturnPacket;
        }
        /// <summary>
        /// Writes ids, Return, the description flag, the description when flagged, then the 8-byte
        /// ppCounter, mirroring LoadID3D11DEVICE1_CREATECOUNTER.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATECOUNTER(ID3D11DEVICE1_CREATECOUNTER in_pObject) {
            byte[] EncodedData = new byte[in_pObject.EncodeSize];
            MemoryStream OutStream = new MemoryStream(EncodedData, 0, EncodedData.Length);
            BinaryWriter BinaryStream = new BinaryWriter(OutStream);
            ulong ParentId = (ulong)in_pObject.ParentId; BinaryStream.Write(ParentId);
            ulong ObjectId = (ulong)in_pObject.ObjectId; BinaryStream.Write(ObjectId);
            BinaryStream.Write(in_pObject.Return);
            BinaryStream.Write(in_pObject.bpCounterDescPtr);
            if (in_pObject.bpCounterDescPtr) EncodeD3D11_COUNTER_DESC(BinaryStream, in_pObject.pCounterDesc);
            ulong ppCounter = (ulong)in_pObject.ppCounter; BinaryStream.Write(ppCounter);
            return EncodedData;
        }

    }
}
