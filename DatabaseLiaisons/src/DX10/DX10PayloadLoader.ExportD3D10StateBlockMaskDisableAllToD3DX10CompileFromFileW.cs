/*
 * Converts each message type in this region between its object form and a byte array, with one
 * Load/Encode pair per type. Each Load wraps the array in a MemoryStream and reads fields with
 * BinaryReader in exactly the order its Encode writes them with BinaryWriter, so the two methods
 * of a pair must always change together. Every encoder first writes an 8-byte parent id, most then
 * write a return value, and the arguments follow. Optional sub-structures are preceded by a
 * one-byte presence flag, and encoded strings by an int byte-count prefix. Encode sizes its output
 * from the object's EncodeSize, so that value must equal the number of bytes written.
 */
using System;
using System.Data;
using System.IO;
using DBCommon;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        #region Loads/Encoder export and import messages

        /// <summary>
        /// Rebuilds a DisableAll message in the order its encoder writes it: id, Return, then a
        /// presence byte and an optional mask. Nothing checks the stream position at the end, so
        /// any bytes left over in in_Data are ignored.
        /// </summary>
        public static EXPORT_D3D10STATEBLOCKMASKDISABLEALL LoadEXPORT_D3D10STATEBLOCKMASKDISABLEALL( byte[] in_Data )
        {                  
	        // The stream starts at offset 0 of the array, so the first 8 bytes must be the parent
	        // id.
	        MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryReader BR = new BinaryReader(ms);

	        EXPORT_D3D10STATEBLOCKMASKDISABLEALL pObject = new EXPORT_D3D10STATEBLOCKMASKDISABLEALL();

            UInt64 IdRead = 0;
            // The id travels as 8 bytes but is kept as uint. In an unchecked context the cast
            // keeps only the low 32 bits, so a stored 0x1_0000_0007 loads as 7.
            Load(ref IdRead, BR);
            pObject.ParentId = (uint)IdRead;


	        // Load is chosen by overload on the field's type, so the number of bytes consumed here
	        // depends on how Return is declared and must match the BW.Write overload in the
	        // encoder.
	        Load(ref pObject.Return, BR);

            // ReadBoolean consumes one byte and treats any nonzero value as true, and it throws
            // EndOfStreamException if the array has run out. When the flag is false no mask bytes
            // follow and pMask keeps its default value.
            pObject.bpMaskPtr = (BR.ReadBoolean());
            if(pObject.bpMaskPtr)
            { pObject.pMask = LoadD3D10_STATE_BLOCK_MASK(BR); }

	        return pObject;
        }

        /// <summary>
        /// Writes into a buffer of exactly in_pObject.EncodeSize bytes. A MemoryStream over a fixed
        /// array cannot grow, so a too-small EncodeSize makes a write throw NotSupportedException,
        /// while a too-large one leaves zero bytes at the end of the returned array.
        /// </summary>
        public static byte[] EncodeEXPORT_D3D10STATEBLOCKMASKDISABLEALL( EXPORT_D3D10STATEBLOCKMASKDISABLEALL in_pObject )
        {
            Byte[] in_Data = new Byte[in_pObject.EncodeSize];

            MemoryStream StreamData = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryWriter BW = new BinaryWriter(StreamData);

            // Widening the uint to UInt64 makes the id take 8 bytes, matching the 8-byte read in
            // the loader.
            UInt64 TempId = in_pObject.ParentId;
            BW.Write(TempId);


	        BW.Write(in_pObject.Return);

            // The presence byte is written even when it is false, so the loader always finds a
            // byte here. The mask bytes follow only when the flag is set.
            BW.Write(in_pObject.bpMaskPtr);
            if(in_pObject.bpMaskPtr)
            { EncodeD3D10_STATE_BLOCK_MASK(BW , in_pObject.pMask); }

	        return in_Data;
        }

        /// <summary>
        /// DisableCapture extends the DisableAll layout. After the optional mask come StateType as
        /// a 4-byte int, then RangeStart and then RangeLength.
        /// </summary>
        public static EXPORT_D3D10STATEBLOCKMASKDISABLECAPTURE LoadEXPORT_D3D10STATEBLOCKMASKDISABLECAPTURE( byte[] in_Data )
        {                  
	        MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryReader BR = new BinaryReader(ms);

	        EXPORT_D3D10STATEBLOCKMASKDISABLECAPTURE pObject = new EXPORT_D3D10STATEBLOCKMASKDISABLECAPTURE();

            UInt64 IdRead = 0;
            Load(ref IdRead, BR);
            pObject.ParentId = (uint)IdRead;


	        Load(ref pObject.Return, BR);

            pObject.bpMaskPtr = (BR.ReadBoolean());
            if(pObject.bpMaskPtr)
            { pObject.pMask = LoadD3D10_STATE_BLOCK_MASK(BR); }

            // C# enum casts do not check the value, so any Int32 loads here, including numbers
            // that name no member of D3D10_DEVICE_STATE_TYPES.
            pObject.StateType = (DX10PayloadLoader.D3D10_DEVICE_STATE_TYPES)BR.ReadInt32();
            // RangeStart is read before RangeLength, the same order the encoder writes them.
            // Swapping either side would silently exchange the two values.
            Load(ref pObject.RangeStart, BR);
            Load(ref pObject.RangeLength, BR);

	        return pObject;
        }

        /// <summary>
        /// Encoder counterpart of LoadEXPORT_D3D10STATEBLOCKMASKDISABLECAPTURE, and its writes must
        /// stay in the same order as that loader's reads.
        /// </summary>
        public static byte[] EncodeEXPORT_D3D10STATEBLOCKMASKDISABLECAPTURE( EXPORT_D3D10STATEBLOCKMASKDISABLECAPTURE in_pObject )
        {
            Byte[] in_Data = new Byte[in_pObject.EncodeSize];

            MemoryStream StreamData = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryWriter BW = new BinaryWriter(StreamData);

            UInt64 TempId = in_pObject.ParentId;
            BW.Write(TempId);


	        BW.Write(in_pObject.Return);

            BW.Write(in_pObject.bpMaskPtr);
            if(in_pObject.bpMaskPtr)
            { EncodeD3D10_STATE_BLOCK_MASK(BW , in_pObject.pMask); }

            // Written as an int so that it occupies the 4 bytes the loader takes with ReadInt32.
            BW.Write((int)in_pObject.StateType);

            BW.Write(in_pObject.RangeStart);
            BW.Write(in_pObject.RangeLength);


	        return in_Data;
        }

        /// <summary>
        /// EnableAll has the same byte layout as DisableAll (id, Return, presence byte, optional
        /// mask); only the object type differs.
        /// </summary>
        public static EXPORT_D3D10STATEBLOCKMASKENABLEALL LoadEXPORT_D3D10STATEBLOCKMASKENABLEALL( byte[] in_Data )
        {                  
	        MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryReader BR = new BinaryReader(ms);

	        EXPORT_D3D10STATEBLOCKMASKENABLEALL pObject = new EXPORT_D3D10STATEBLOCKMASKENABLEALL();

            UInt64 IdRead = 0;
            Load(ref IdRead, BR);
            pObject.ParentId = (uint)IdRead;


	        Load(ref pObject.Return, BR);

            pObject.bpMaskPtr = (BR.ReadBoolean());
            if(pObject.bpMaskPtr)
            { pObject.pMask = LoadD3D10_STATE_BLOCK_MASK(BR); }

	        return pObject;
        }

        /// <summary>
        /// Mirrors LoadEXPORT_D3D10STATEBLOCKMASKENABLEALL field for field.
        /// </summary>
        public static byte[] EncodeEXPORT_D3D10STATEBLOCKMASKENABLEALL( EXPORT_D3D10STATEBLOCKMASKENABLEALL in_pObject )
        {
            Byte[] in_Data = new Byte[in_pObject.EncodeSize];

            MemoryStream StreamData = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryWriter BW = new BinaryWriter(StreamData);

            UInt64 TempId = in_pObject.ParentId;
            BW.Write(TempId);


	        BW.Write(in_pObject.Return);

            BW.Write(in_pObject.bpMaskPtr);
            if(in_pObject.bpMaskPtr)
            { EncodeD3D10_STATE_BLOCK_MASK(BW , in_pObject.pMask); }

	        return in_Data;
        }

        /// <summary>
        /// EnableCapture uses the same layout as DisableCapture: a mask section, then StateType,
        /// RangeStart and RangeLength.
        /// </summary>
        public static EXPORT_D3D10STATEBLOCKMASKENABLECAPTURE LoadEXPORT_D3D10STATEBLOCKMASKENABLECAPTURE( byte[] in_Data )
        {                  
	        MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryReader BR = new BinaryReader(ms);

	        EXPORT_D3D10STATEBLOCKMASKENABLECAPTURE pObject = new EXPORT_D3D10STATEBLOCKMASKENABLECAPTURE();

            UInt64 IdRead = 0;
            Load(ref IdRead, BR);
            pObject.ParentId = (uint)IdRead;


	        Load(ref pObject.Return, BR);

            pObject.bpMaskPtr = (BR.ReadBoolean());
            if(pObject.bpMaskPtr)
            { pObject.pMask = LoadD3D10_STATE_BLOCK_MASK(BR); }

            // The offset of StateType depends on the flag just read. With no mask it starts right
            // after the single flag byte, and with a mask it follows the mask's encoded bytes.
            pObject.StateType = (DX10PayloadLoader.D3D10_DEVICE_STATE_TYPES)BR.ReadInt32();
            Load(ref pObject.RangeStart, BR);
            Load(ref pObject.RangeLength, BR);

	        return pObject;
        }

        /// <summary>
        /// Mirrors LoadEXPORT_D3D10STATEBLOCKMASKENABLECAPTURE, including the int cast of
        /// StateType.
        /// </summary>
        public static byte[] EncodeEXPORT_D3D10STATEBLOCKMASKENABLECAPTURE( EXPORT_D3D10STATEBLOCKMASKENABLECAPTURE in_pObject )
        {
            Byte[] in_Data = new Byte[in_pObject.EncodeSize];

            MemoryStream StreamData = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryWriter BW = new BinaryWriter(StreamData);

            UInt64 TempId = in_pObject.ParentId;
            BW.Write(TempId);


	        BW.Write(in_pObject.Return);

            BW.Write(in_pObject.bpMaskPtr);
            if(in_pObject.bpMaskPtr)
            { EncodeD3D10_STATE_BLOCK_MASK(BW , in_pObject.pMask); }

            // Written as a 4-byte int to pair with ReadInt32 in the loader.
            BW.Write((int)in_pObject.StateType);

            BW.Write(in_pObject.RangeStart);
            BW.Write(in_pObject.RangeLength);


	        return in_Data;
        }

        /// <summary>
        /// GetSetting shares the mask-then-StateType prefix of the capture messages, but ends with
        /// a single Entry field instead of a start and length.
        /// </summary>
        public static EXPORT_D3D10STATEBLOCKMASKGETSETTING LoadEXPORT_D3D10STATEBLOCKMASKGETSETTING( byte[] in_Data )
        {                  
	        MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryReader BR = new BinaryReader(ms);

	        EXPORT_D3D10STATEBLOCKMASKGETSETTING pObject = new EXPORT_D3D10STATEBLOCKMASKGETSETTING();

            UInt64 IdRead = 0;
            Load(ref IdRead, BR);
            pObject.ParentId = (uint)IdRead;


	        Load(ref pObject.Return, BR);

            pObject.bpMaskPtr = (BR.ReadBoolean());
            if(pObject.bpMaskPtr)
            { pObject.pMask = LoadD3D10_STATE_BLOCK_MASK(BR); }

            pObject.StateType = (DX10PayloadLoader.D3D10_DEVICE_STATE_TYPES)BR.ReadInt32();
            // Entry is the last field read, so its declared type decides how many bytes the
            // message must end with.
            Load(ref pObject.Entry, BR);

	        return pObject;
        }

        /// <summary>
        /// Mirrors LoadEXPORT_D3D10STATEBLOCKMASKGETSETTING.
        /// </summary>
        public static byte[] EncodeEXPORT_D3D10STATEBLOCKMASKGETSETTING( EXPORT_D3D10STATEBLOCKMASKGETSETTING in_pObject )
        {
            Byte[] in_Data = new Byte[in_pObject.EncodeSize];

            MemoryStream StreamData = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryWriter BW = new BinaryWriter(StreamData);

            UInt64 TempId = in_pObject.ParentId;
            BW.Write(TempId);


	        BW.Write(in_pObject.Return);

            BW.Write(in_pObject.bpMaskPtr);
            if(in_pObject.bpMaskPtr)
            { EncodeD3D10_STATE_BLOCK_MASK(BW , in_pObject.pMask); }

            BW.Write((int)in_pObject.StateType);

            // Final field; its BW.Write overload must match the Load overload used for Entry.
            BW.Write(in_pObject.Entry);

	        return in_Data;
        }

        /// <summary>
        /// Intersect carries three independently optional masks, each behind its own presence byte,
        /// in the fixed order A, B, Result.
        /// </summary>
        public static EXPORT_D3D10STATEBLOCKMASKINTERSECT LoadEXPORT_D3D10STATEBLOCKMASKINTERSECT( byte[] in_Data )
        {                  
	        MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryReader BR = new BinaryReader(ms);

	        EXPORT_D3D10STATEBLOCKMASKINTERSECT pObject = new EXPORT_D3D10STATEBLOCKMASKINTERSECT();

            UInt64 IdRead = 0;
            Load(ref IdRead, BR);
            pObject.ParentId = (uint)IdRead;


	        Load(ref pObject.Return, BR);

            // Each flag is read right before the mask it guards, so a false flag here means the
            // next byte is already B's flag.
            pObject.bpAPtr = (BR.ReadBoolean());
            if(pObject.bpAPtr)
            { pObject.pA = LoadD3D10_STATE_BLOCK_MASK(BR); }

            // B is read only after A's section has been fully consumed.
            pObject.bpBPtr = (BR.ReadBoolean());
            if(pObject.bpBPtr)
            { pObject.pB = LoadD3D10_STATE_BLOCK_MASK(BR); }

            // Result's section comes last. When its flag is false the message ends right after
            // this byte.
            pObject.bpResultPtr = (BR.ReadBoolean());
            if(pObject.bpResultPtr)
            { pObject.pResult = LoadD3D10_STATE_BLOCK_MASK(BR); }

	        return pObject;
        }

        /// <summary>
        /// Each flag is written directly before its mask. For example, with A present, B absent and
        /// Result present the output after Return is flag 1, mask A, flag 0, flag 1, mask Result.
        /// </summary>
        public static byte[] EncodeEXPORT_D3D10STATEBLOCKMASKINTERSECT( EXPORT_D3D10STATEBLOCKMASKINTERSECT in_pObject )
        {
            Byte[] in_Data = new Byte[in_pObject.EncodeSize];

            MemoryStream StreamData = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryWriter BW = new BinaryWriter(StreamData);

            UInt64 TempId = in_pObject.ParentId;
            BW.Write(TempId);


	        BW.Write(in_pObject.Return);

            BW.Write(in_pObject.bpAPtr);
            if(in_pObject.bpAPtr)
            { EncodeD3D10_STATE_BLOCK_MASK(BW , in_pObject.pA); }

            BW.Write(in_pObject.bpBPtr);
            if(in_pObject.bpBPtr)
            { EncodeD3D10_STATE_BLOCK_MASK(BW , in_pObject.pB); }

            BW.Write(in_pObject.bpResultPtr);
            if(in_pObject.bpResultPtr)
            { EncodeD3D10_STATE_BLOCK_MASK(BW , in_pObject.pResult); }


	        return in_Data;
        }

        /// <summary>
        /// Union has the same layout as Intersect: three optional masks in the order A, B, Result.
        /// </summary>
        public static EXPORT_D3D10STATEBLOCKMASKUNION LoadEXPORT_D3D10STATEBLOCKMASKUNION( byte[] in_Data )
        {                  
	        MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryReader BR = new BinaryReader(ms);

	        EXPORT_D3D10STATEBLOCKMASKUNION pObject = new EXPORT_D3D10STATEBLOCKMASKUNION();

            UInt64 IdRead = 0;
            Load(ref IdRead, BR);
            pObject.ParentId = (uint)IdRead;


	        Load(ref pObject.Return, BR);

            pObject.bpAPtr = (BR.ReadBoolean());
            if(pObject.bpAPtr)
            { pObject.pA = LoadD3D10_STATE_BLOCK_MASK(BR); }

            pObject.bpBPtr = (BR.ReadBoolean());
            if(pObject.bpBPtr)
            { pObject.pB = LoadD3D10_STATE_BLOCK_MASK(BR); }

            pObject.bpResultPtr = (BR.ReadBoolean());
            if(pObject.bpResultPtr)
            { pObject.pResult = LoadD3D10_STATE_BLOCK_MASK(BR); }

	        return pObject;
        }

        /// <summary>
        /// Same write sequence as the Intersect encoder, so one layout change must be applied to
        /// both message types.
        /// </summary>
        public static byte[] EncodeEXPORT_D3D10STATEBLOCKMASKUNION( EXPORT_D3D10STATEBLOCKMASKUNION in_pObject )
        {
            Byte[] in_Data = new Byte[in_pObject.EncodeSize];

            MemoryStream StreamData = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryWriter BW = new BinaryWriter(StreamData);

            UInt64 TempId = in_pObject.ParentId;
            BW.Write(TempId);


	        BW.Write(in_pObject.Return);

            BW.Write(in_pObject.bpAPtr);
            if(in_pObject.bpAPtr)
            { EncodeD3D10_STATE_BLOCK_MASK(BW , in_pObject.pA); }

            BW.Write(in_pObject.bpBPtr);
            if(in_pObject.bpBPtr)
            { EncodeD3D10_STATE_BLOCK_MASK(BW , in_pObject.pB); }

            BW.Write(in_pObject.bpResultPtr);
            if(in_pObject.bpResultPtr)
            { EncodeD3D10_STATE_BLOCK_MASK(BW , in_pObject.pResult); }


	        return in_Data;
        }

        /// <summary>
        /// BeginEvent is read as id, Return, col, then a UTF-16 name string.
        /// </summary>
        public static EXPORT_D3DPERF_BEGINEVENT LoadEXPORT_D3DPERF_BEGINEVENT( byte[] in_Data )
        {                  
	        MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryReader BR = new BinaryReader(ms);

	        EXPORT_D3DPERF_BEGINEVENT pObject = new EXPORT_D3DPERF_BEGINEVENT();

            UInt64 IdRead = 0;
            Load(ref IdRead, BR);
            pObject.ParentId = (uint)IdRead;


	        Load(ref pObject.Return, BR);

	        Load(ref pObject.col, BR);
	        // The third argument is true wherever the encoder writes the string as UTF-16 and
	        // false wherever it writes ASCII, so it must follow the encoding used on the encode
	        // side.
	        Load(ref pObject.wszName, BR , true);

	        return pObject;
        }

        /// <summary>
        /// Mirrors LoadEXPORT_D3DPERF_BEGINEVENT.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DPERF_BEGINEVENT( EXPORT_D3DPERF_BEGINEVENT in_pObject )
        {
            Byte[] in_Data = new Byte[in_pObject.EncodeSize];

            MemoryStream StreamData = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryWriter BW = new BinaryWriter(StreamData);

            UInt64 TempId = in_pObject.ParentId;
            BW.Write(TempId);


	        BW.Write(in_pObject.Return);

	        BW.Write(in_pObject.col);
        // The 4-byte prefix counts bytes including the two-byte terminator. For "Draw" it is 8 + 2
        // = 10, followed by the 10 bytes of "Draw\0". A null wszName makes GetByteCount throw
        // ArgumentNullException.
        BW.Write(System.Text.Encoding.Unicode.GetByteCount(in_pObject.wszName) + 2);
        BW.Write(System.Text.Encoding.Unicode.GetBytes(in_pObject.wszName + "\0"));


	        return in_Data;
        }

        /// <summary>
        /// EndEvent carries only the id and Return.
        /// </summary>
        public static EXPORT_D3DPERF_ENDEVENT LoadEXPORT_D3DPERF_ENDEVENT( byte[] in_Data )
        {                  
	        MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryReader BR = new BinaryReader(ms);

	        EXPORT_D3DPERF_ENDEVENT pObject = new EXPORT_D3DPERF_ENDEVENT();

            UInt64 IdRead = 0;
            Load(ref IdRead, BR);
            pObject.ParentId = (uint)IdRead;


	        Load(ref pObject.Return, BR);


	        return pObject;
        }

        /// <summary>
        /// Writes exactly 8 id bytes plus Return, so EncodeSize must equal that sum.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DPERF_ENDEVENT( EXPORT_D3DPERF_ENDEVENT in_pObject )
        {
            Byte[] in_Data = new Byte[in_pObject.EncodeSize];

            MemoryStream StreamData = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryWriter BW = new BinaryWriter(StreamData);

            UInt64 TempId = in_pObject.ParentId;
            BW.Write(TempId);


	        BW.Write(in_pObject.Return);


	        return in_Data;
        }

        /// <summary>
        /// GetStatus has the same two-field shape as EndEvent.
        /// </summary>
        public static EXPORT_D3DPERF_GETSTATUS LoadEXPORT_D3DPERF_GETSTATUS( byte[] in_Data )
        {                  
	        MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryReader BR = new BinaryReader(ms);

	        EXPORT_D3DPERF_GETSTATUS pObject = new EXPORT_D3DPERF_GETSTATUS();

            UInt64 IdRead = 0;
            Load(ref IdRead, BR);
            pObject.ParentId = (uint)IdRead;


	        Load(ref pObject.Return, BR);


	        return pObject;
        }

        public static byte[] EncodeEXPORT_D3DPERF_GETSTATUS( EXPORT_D3DPERF_GETSTATUS in_pObject )
        {
            Byte[] in_Data = new Byte[in_pObject.EncodeSize];

            MemoryStream StreamData = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryWriter BW = new BinaryWriter(StreamData);

            UInt64 TempId = in_pObject.ParentId;
            BW.Write(TempId);


	        BW.Write(in_pObject.Return);


	        return in_Data;
        }

        /// <summary>
        /// QueryRepeatFrame likewise holds only the id and Return.
        /// </summary>
        public static EXPORT_D3DPERF_QUERYREPEATFRAME LoadEXPORT_D3DPERF_QUERYREPEATFRAME( byte[] in_Data )
        {                  
	        MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryReader BR = new BinaryReader(ms);

	        EXPORT_D3DPERF_QUERYREPEATFRAME pObject = new EXPORT_D3DPERF_QUERYREPEATFRAME();

            UInt64 IdRead = 0;
            Load(ref IdRead, BR);
            pObject.ParentId = (uint)IdRead;


	        Load(ref pObject.Return, BR);


	        return pObject;
        }

        public static byte[] EncodeEXPORT_D3DPERF_QUERYREPEATFRAME( EXPORT_D3DPERF_QUERYREPEATFRAME in_pObject )
        {
            Byte[] in_Data = new Byte[in_pObject.EncodeSize];

            MemoryStream StreamData = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryWriter BW = new BinaryWriter(StreamData);

            UInt64 TempId = in_pObject.ParentId;
            BW.Write(TempId);


	        BW.Write(in_pObject.Return);


	        return in_Data;
        }

        /// <summary>
        /// SetMarker has no Return, so col follows the id directly. Its offsets therefore differ
        /// from BeginEvent's even though the name is encoded the same way.
        /// </summary>
        public static EXPORT_D3DPERF_SETMARKER LoadEXPORT_D3DPERF_SETMARKER( byte[] in_Data )
        {                  
	        MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryReader BR = new BinaryReader(ms);

	        EXPORT_D3DPERF_SETMARKER pObject = new EXPORT_D3DPERF_SETMARKER();

            UInt64 IdRead = 0;
            Load(ref IdRead, BR);
            pObject.ParentId = (uint)IdRead;


	        Load(ref pObject.col, BR);
	        Load(ref pObject.wszName, BR , true);

	        return pObject;
        }

        /// <summary>
        /// Mirrors LoadEXPORT_D3DPERF_SETMARKER; no Return is written.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DPERF_SETMARKER( EXPORT_D3DPERF_SETMARKER in_pObject )
        {
            Byte[] in_Data = new Byte[in_pObject.EncodeSize];

            MemoryStream StreamData = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryWriter BW = new BinaryWriter(StreamData);

            UInt64 TempId = in_pObject.ParentId;
            BW.Write(TempId);


	        BW.Write(in_pObject.col);
        // The same prefix rule as BeginEvent applies: UTF-16 byte count plus 2 for the terminator
        // written on the next line.
        BW.Write(System.Text.Encoding.Unicode.GetByteCount(in_pObject.wszName) + 2);
        BW.Write(System.Text.Encoding.Unicode.GetBytes(in_pObject.wszName + "\0"));


	        return in_Data;
        }

        /// <summary>
        /// SetOptions holds the id followed by dwOptions, with no Return.
        /// </summary>
        public static EXPORT_D3DPERF_SETOPTIONS LoadEXPORT_D3DPERF_SETOPTIONS( byte[] in_Data )
        {                  
	        MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryReader BR = new BinaryReader(ms);

	        EXPORT_D3DPERF_SETOPTIONS pObject = new EXPORT_D3DPERF_SETOPTIONS();

            UInt64 IdRead = 0;
            Load(ref IdRead, BR);
            pObject.ParentId = (uint)IdRead;


	        Load(ref pObject.dwOptions, BR);

	        return pObject;
        }

        /// <summary>
        /// Mirrors LoadEXPORT_D3DPERF_SETOPTIONS.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DPERF_SETOPTIONS( EXPORT_D3DPERF_SETOPTIONS in_pObject )
        {
            Byte[] in_Data = new Byte[in_pObject.EncodeSize];

            MemoryStream StreamData = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryWriter BW = new BinaryWriter(StreamData);

            UInt64 TempId = in_pObject.ParentId;
            BW.Write(TempId);


	        BW.Write(in_pObject.dwOptions);

	        return in_Data;
        }

        /// <summary>
        /// SetRegion uses the same layout as SetMarker: id, col, then a UTF-16 name.
        /// </summary>
        public static EXPORT_D3DPERF_SETREGION LoadEXPORT_D3DPERF_SETREGION( byte[] in_Data )
        {                  
	        MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryReader BR = new BinaryReader(ms);

	        EXPORT_D3DPERF_SETREGION pObject = new EXPORT_D3DPERF_SETREGION();

            UInt64 IdRead = 0;
            Load(ref IdRead, BR);
            pObject.ParentId = (uint)IdRead;


	        Load(ref pObject.col, BR);
	        Load(ref pObject.wszName, BR , true);

	        return pObject;
        }

        /// <summary>
        /// Mirrors LoadEXPORT_D3DPERF_SETREGION.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DPERF_SETREGION( EXPORT_D3DPERF_SETREGION in_pObject )
        {
            Byte[] in_Data = new Byte[in_pObject.EncodeSize];

            MemoryStream StreamData = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryWriter BW = new BinaryWriter(StreamData);

            UInt64 TempId = in_pObject.ParentId;
            BW.Write(TempId);


	        BW.Write(in_pObject.col);
        BW.Write(System.Text.Encoding.Unicode.GetByteCount(in_pObject.wszName) + 2);
        BW.Write(System.Text.Encoding.Unicode.GetBytes(in_pObject.wszName + "\0"));


	        return in_Data;
        }

        /// <summary>
        /// CompileFromFileA has the longest layout here: id, Return, ASCII pSrcFile, 8-byte
        /// ppErrorMsgs, optional pHResult, optional defines, pInclude, ASCII function name and
        /// profile, Flags1, Flags2, then 8-byte pPump and ppShader.
        /// </summary>
        public static EXPORT_D3DX10COMPILEFROMFILEA LoadEXPORT_D3DX10COMPILEFROMFILEA( byte[] in_Data )
        {                  
	        MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryReader BR = new BinaryReader(ms);

	        EXPORT_D3DX10COMPILEFROMFILEA pObject = new EXPORT_D3DX10COMPILEFROMFILEA();

            UInt64 IdRead = 0;
            Load(ref IdRead, BR);
            pObject.ParentId = (uint)IdRead;


	        Load(ref pObject.Return, BR);

	        // false is passed because the encoder writes pSrcFile as ASCII in this variant.
	        Load(ref pObject.pSrcFile, BR , false);
            // Carried in 8 bytes and narrowed to uint, with the same low-32-bit truncation as
            // ParentId.
            UInt64 PtrValue_ppErrorMsgs = 0;
            Load(ref PtrValue_ppErrorMsgs, BR);
            pObject.ppErrorMsgs = (uint)PtrValue_ppErrorMsgs;

            // pHResult is read only when the flag is set and otherwise keeps its default value.
            pObject.bpHResultPtr = (BR.ReadBoolean());
            if(pObject.bpHResultPtr)
            {
	        Load(ref pObject.pHResult, BR);
            }

            pObject.bpDefinesPtr = (BR.ReadBoolean());
            // The defines are read with one LoadD3D_SHADER_MACRO call, paired with one
            // EncodeD3D_SHADER_MACRO call in the encoder.
            if(pObject.bpDefinesPtr)
            { pObject.pDefines = LoadD3D_SHADER_MACRO(BR); }

	        // Unlike ppErrorMsgs, pPump and ppShader, this field does not pass through an 8-byte
	        // temporary, so its size on the wire comes from its own declared type.
	        Load(ref pObject.pInclude, BR);
	        Load(ref pObject.pFunctionName, BR , false);
	        Load(ref pObject.pProfile, BR , false);

	        // Flags1 precedes Flags2 on both sides.
	        Load(ref pObject.Flags1, BR);
	        Load(ref pObject.Flags2, BR);
            UInt64 PtrValue_pPump = 0;
            Load(ref PtrValue_pPump, BR);
            pObject.pPump = (uint)PtrValue_pPump;

            // ppShader is the last field; with an exact EncodeSize the reader ends at the array's
            // end.
            UInt64 PtrValue_ppShader = 0;
            Load(ref PtrValue_ppShader, BR);
            pObject.ppShader = (uint)PtrValue_ppShader;

	        return pObject;
        }

        /// <summary>
        /// Mirrors LoadEXPORT_D3DX10COMPILEFROMFILEA in write order.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DX10COMPILEFROMFILEA( EXPORT_D3DX10COMPILEFROMFILEA in_pObject )
        {
            Byte[] in_Data = new Byte[in_pObject.EncodeSize];

            MemoryStream StreamData = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryWriter BW = new BinaryWriter(StreamData);

            UInt64 TempId = in_pObject.ParentId;
            BW.Write(TempId);


	        BW.Write(in_pObject.Return);

        // ASCII uses one byte per character plus a one-byte terminator, so "fx.hlsl" gives 7 + 1 =
        // 8 followed by 8 bytes. Non-ASCII characters are replaced by '?', which keeps the count
        // in step with the bytes written.
        BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pSrcFile) + 1));
        BW.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pSrcFile + "\0"));
            // Widened to 8 bytes to match the UInt64 read in the loader.
            UInt64 TempPtrValue_ppErrorMsgs = in_pObject.ppErrorMsgs;
            BW.Write(TempPtrValue_ppErrorMsgs);

            // The flag is always written, and pHResult only when it is set.
            BW.Write(in_pObject.bpHResultPtr);
            if(in_pObject.bpHResultPtr)
            {
	        BW.Write(in_pObject.pHResult);
            }

            BW.Write(in_pObject.bpDefinesPtr);
            if(in_pObject.bpDefinesPtr)
            { EncodeD3D_SHADER_MACRO(BW , in_pObject.pDefines); }

	        // The overload follows pInclude's declared type, matching the loader's plain Load
	        // call.
	        BW.Write(in_pObject.pInclude);
        BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pFunctionName) + 1));
        BW.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pFunctionName + "\0"));
        BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pProfile) + 1));
        BW.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pProfile + "\0"));

	        BW.Write(in_pObject.Flags1);
	        BW.Write(in_pObject.Flags2);
            // Like ppErrorMsgs, pPump and ppShader are widened to UInt64 so that each takes 8
            // bytes.
            UInt64 TempPtrValue_pPump = in_pObject.pPump;
            BW.Write(TempPtrValue_pPump);

            UInt64 TempPtrValue_ppShader = in_pObject.ppShader;
            BW.Write(TempPtrValue_ppShader);

	        return in_Data;
        }

        /// <summary>
        /// The W variant differs from the A variant only in pSrcFile, which is UTF-16. The function
        /// name and profile stay ASCII, and every other field keeps its position.
        /// </summary>
        public static EXPORT_D3DX10COMPILEFROMFILEW LoadEXPORT_D3DX10COMPILEFROMFILEW( byte[] in_Data )
        {                  
	        MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryReader BR = new BinaryReader(ms);

	        EXPORT_D3DX10COMPILEFROMFILEW pObject = new EXPORT_D3DX10COMPILEFROMFILEW();

            UInt64 IdRead = 0;
            Load(ref IdRead, BR);
            pObject.ParentId = (uint)IdRead;


	        Load(ref pObject.Return, BR);

	        // true, because pSrcFile is UTF-16 in this variant.
	        Load(ref pObject.pSrcFile, BR , true);
            UInt64 PtrValue_ppErrorMsgs = 0;
            Load(ref PtrValue_ppErrorMsgs, BR);
            pObject.ppErrorMsgs = (uint)PtrValue_ppErrorMsgs;

            pObject.bpHResultPtr = (BR.ReadBoolean());
            if(pObject.bpHResultPtr)
            {
	        Load(ref pObject.pHResult, BR);
            }

            pObject.bpDefinesPtr = (BR.ReadBoolean());
            if(pObject.bpDefinesPtr)
            { pObject.pDefines = LoadD3D_SHADER_MACRO(BR); }

	        Load(ref pObject.pInclude, BR);
	        // Still read as ASCII, matching the encoder.
	        Load(ref pObject.pFunctionName, BR , false);
	        Load(ref pObject.pProfile, BR , false);

	        Load(ref pObject.Flags1, BR);
	        Load(ref pObject.Flags2, BR);
            UInt64 PtrValue_pPump = 0;
            Load(ref PtrValue_pPump, BR);
            pObject.pPump = (uint)PtrValue_pPump;

            UInt64 PtrValue_ppShader = 0;
            Load(ref PtrValue_ppShader, BR);
            pObject.ppShader = (uint)PtrValue_ppShader;

	        return pObject;
        }

        /// <summary>
        /// Mirrors LoadEXPORT_D3DX10COMPILEFROMFILEW, and it differs from the A encoder only in how
        /// pSrcFile is written.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DX10COMPILEFROMFILEW( EXPORT_D3DX10COMPILEFROMFILEW in_pObject )
        {
            Byte[] in_Data = new Byte[in_pObject.EncodeSize];

            MemoryStream StreamData = new MemoryStream(in_Data, 0, in_Data.Length);
	        BinaryWriter BW = new BinaryWriter(StreamData);

            UInt64 TempId = in_pObject.ParentId;
            BW.Write(TempId);


	        BW.Write(in_pObject.Return);

        // The UTF-16 prefix adds 2 for the terminator. For "a.fx" it is 8 + 2 = 10, followed by
        // the 10 bytes of "a.fx\0".
        BW.Write(System.Text.Encoding.Unicode.GetByteCount(in_pObject.pSrcFile) + 2);
        BW.Write(System.Text.Encoding.Unicode.GetBytes(in_pObject.pSrcFile + "\0"));
            UInt64 TempPtrValue_ppErrorMsgs = in_pObject.ppErrorMsgs;
            BW.Write(TempPtrValue_ppErrorMsgs);

            BW.Write(in_pObject.bpHResultPtr);
            if(in_pObject.bpHResultPtr)
            {
	        BW.Write(in_pObject.pHResult);
            }

            BW.Write(in_pObject.bpDefinesPtr);
            if(in_pObject.bpDefinesPtr)
            { EncodeD3D_SHADER_MACRO(BW , in_pObject.pDefines); }

	        BW.Write(in_pObject.pInclude);
        // The function name and profile use the ASCII rule (count plus 1) even in this variant.
        BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pFunctionName) + 1));
        BW.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pFunctionName + "\0"));
        BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pProfile) + 1));
        BW.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pProfile + "\0"));

	        BW.Write(in_pObject.Flags1);
	        BW.Write(in_pObject.Flags2);
            UInt64 TempPtrValue_pPump = in_pObject.pPump;
            BW.Write(TempPtrValue_pPump);

            // The last write. When EncodeSize is exact, the stream position now equals
            // in_Data.Length.
            UInt64 TempPtrValue_ppShader = in_pObject.ppShader;
            BW.Write(TempPtrValue_ppShader);

	        return in_Data;
        }


        #endregion
    }
}
