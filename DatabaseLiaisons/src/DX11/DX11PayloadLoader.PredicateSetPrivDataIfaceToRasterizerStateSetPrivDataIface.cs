/*
 * Converts DX11 call records and resource records to and from flat byte arrays, with Load and
 * Encode methods per record type. Every Load wraps the input array in a MemoryStream and
 * BinaryReader and fills a new record field by field. Every Encode allocates exactly the record's
 * EncodeSize bytes and writes the same fields in the same order with a BinaryWriter, so the two
 * halves of a pair have to change together. Object ids are 64-bit values in the byte stream and
 * 32-bit values in memory. Optional sub-structures follow a one-byte flag and are read or written
 * only when that flag is set.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        #region ID3D11PREDICATE_SETPRIVATEDATAINTERFACE

        /// <summary>
        /// Reads parent id, object id, Return, the GUID and pData in that order, which is the order
        /// the matching Encode writes. A null in_Data throws at in_Data.Length before any stream
        /// exists, and bytes after pData are never read, so trailing data is ignored.
        /// </summary>
        public static ID3D11PREDICATE_SETPRIVATEDATAINTERFACE LoadID3D11PREDICATE_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            // The stream covers the whole array from offset 0 and cannot grow, so every read is
            // bounded by in_Data.Length and a short array fails partway through the field
            // sequence.
            MemoryStream	Stream	= new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader	Reader	= new BinaryReader(Stream);

            ID3D11PREDICATE_SETPRIVATEDATAINTERFACE result = new ID3D11PREDICATE_SETPRIVATEDATAINTERFACE();

            {
                // Ids are stored as 64-bit values, so they are read into a UInt64 first and then
                // narrowed.
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                // The cast runs in the default unchecked context and keeps only the low 32 bits: a
                // stored 0x1_0000_0007 loads as 7 with no error.
                result.ParentId = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ObjectId = (UInt32)Temp;
            }
            // Return sits between the ids and the GUID, so moving it here or in the Encode method
            // shifts every later field.
            Load(ref result.Return, Reader);
            result.guid = LoadGUID(Reader);
            Load(ref result.pData, Reader);

            return	result;
        }

        /// <summary>
        /// Writes the fields in loader order into a buffer of exactly EncodeSize bytes. The stream
        /// over that buffer cannot grow, so EncodeSize must cover every byte written: writing past
        /// it throws NotSupportedException, and any bytes it leaves unwritten stay zero in the
        /// returned array.
        /// </summary>
        public static byte[] EncodeID3D11PREDICATE_SETPRIVATEDATAINTERFACE(ID3D11PREDICATE_SETPRIVATEDATAINTERFACE in_pObject)
        {
            byte[] Res	= new byte[in_pObject.EncodeSize];

            MemoryStream		Stream	= new MemoryStream(Res, 0, Res.Length);
            BinaryWriter		Writer	= new BinaryWriter(Stream);

            {
                // Widening to UInt64 picks the 8-byte Write overload, so a ParentId of 5 goes out
                // as 05 00 00 00 00 00 00 00 in little-endian order; that is the form the loader
                // narrows back to 5.
                UInt64		Temp	= in_pObject.ParentId;
                Writer.Write(Temp);
            }

            {
                UInt64		Temp	= in_pObject.ObjectId;
                Writer.Write(Temp);
            }
            Writer.Write(in_pObject.Return);
            // The GUID is written by the shared helper, so its layout matches what LoadGUID reads
            // back.
            EncodeGUID(Writer, in_pObject.guid);
            Writer.Write(in_pObject.pData);
            // The whole buffer is returned, whether or not the writer filled it.
            return	Res;
        }

        #endregion

        #region ID3D11PixelShaderRsc

        /// <summary>
        /// Reads a pixel shader resource record: Pointer, parent id, the two FX fields, then four
        /// ids. The sequence must stay in step with EncodeID3D11PixelShaderRsc.
        /// </summary>
        public static ID3D11PixelShaderRsc LoadID3D11PixelShaderRsc(byte[] in_Data)
        {
            MemoryStream	Stream	= new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader	Reader	= new BinaryReader(Stream);

            ID3D11PixelShaderRsc Rsc = new ID3D11PixelShaderRsc();

            // Pointer is read straight into its field at its declared type, with none of the
            // 64-bit narrowing the ids below go through.
            Load(ref Rsc.Pointer, Reader);

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                Rsc.ParentID = (UInt32)Temp;
            }
            // The FX compilation flags and model sit between the parent id and the effect id and
            // are read at their own field types.
            Load(ref Rsc.FXCompilationFlags, Reader);
            Load(ref Rsc.FXModel, Reader);

            {
                // The next four ids all use the 64-bit read and 32-bit narrowing, in the order
                // effect, class linkage, stream-out data, data; swapping any two would silently
                // exchange their values.
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                Rsc.EffectID = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                Rsc.ClassLinkageID = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                Rsc.StreamOutDataID = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                Rsc.DataID = (UInt32)Temp;
            }


            return	Rsc;
        }

        /// <summary>
        /// Mirrors the loader: Pointer, parent id, FX flags and model, then the four ids, each id
        /// widened to 8 bytes.
        /// </summary>
        public static byte[] EncodeID3D11PixelShaderRsc(ID3D11PixelShaderRsc in_pObject)
        {
            byte[] Res	= new byte[in_pObject.EncodeSize];

            MemoryStream		Stream	= new MemoryStream(Res, 0, Res.Length);
            BinaryWriter		Writer	= new BinaryWriter(Stream);

            // BinaryWriter picks its overload from the static type of Pointer, so changing that
            // field's type changes its width in the byte stream and the loader has to follow.
            Writer.Write(in_pObject.Pointer);

            {
                UInt64		Temp	= in_pObject.ParentID;
                Writer.Write(Temp);
            }
            // Same rule as Pointer: these two are written at their declared types, unlike the
            // widened ids.
            Writer.Write(in_pObject.FXCompilationFlags);
            Writer.Write(in_pObject.FXModel);

            {
                // Effect, class linkage, stream-out data and data ids follow in exactly the order
                // the loader expects.
                UInt64		Temp	= in_pObject.EffectID;
                Writer.Write(Temp);
            }

            {
                UInt64		Temp	= in_pObject.ClassLinkageID;
                Writer.Write(Temp);
            }

            {
                UInt64		Temp	= in_pObject.StreamOutDataID;
                Writer.Write(Temp);
            }

            {
                UInt64		Temp	= in_pObject.DataID;
                Writer.Write(Temp);
            }

            return	Res;
        }

        #endregion

        #region ID3D11PredicateRsc

        /// <summary>
        /// Reads a predicate resource record: Pointer, parent id, then a query descriptor decoded
        /// from the same reader.
        /// </summary>
        public static ID3D11PredicateRsc LoadID3D11PredicateRsc(byte[] in_Data)
        {
            MemoryStream	Stream	= new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader	Reader	= new BinaryReader(Stream);

            ID3D11PredicateRsc Rsc = new ID3D11PredicateRsc();

            Load(ref Rsc.Pointer, Reader);

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                Rsc.ParentID = (UInt32)Temp;
            }
            // The descriptor is always present in this record; no flag precedes it, unlike the
            // GETDESC call records.
            Rsc.QueryDesc = LoadD3D11_QUERY_DESC(Reader);

            return	Rsc;
        }

        /// <summary>
        /// Writes Pointer, the widened parent id and the query descriptor; EncodeSize has to
        /// include the descriptor's encoded size.
        /// </summary>
        public static byte[] EncodeID3D11PredicateRsc(ID3D11PredicateRsc in_pObject)
        {
            byte[] Res	= new byte[in_pObject.EncodeSize];

            MemoryStream		Stream	= new MemoryStream(Res, 0, Res.Length);
            BinaryWriter		Writer	= new BinaryWriter(Stream);

            Writer.Write(in_pObject.Pointer);

            {
                UInt64		Temp	= in_pObject.ParentID;
                Writer.Write(Temp);
            }
            // The descriptor helper writes onto the same writer, so its bytes follow the parent id
            // directly.
            EncodeD3D11_QUERY_DESC(Writer, in_pObject.QueryDesc);

            return	Res;
        }

        #endregion

        #region ID3D11QUERY_ADDREF

        /// <summary>
        /// Reads the smallest call record layout: parent id, object id, Return. With two 8-byte
        /// ids, Return always starts at byte offset 16.
        /// </summary>
        public static ID3D11QUERY_ADDREF LoadID3D11QUERY_ADDREF(byte[] in_Data)
        {
            MemoryStream	Stream	= new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader	Reader	= new BinaryReader(Stream);

            ID3D11QUERY_ADDREF result = new ID3D11QUERY_ADDREF();

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ParentId = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ObjectId = (UInt32)Temp;
            }
            // Return is read at its declared field type rather than through a 64-bit temporary.
            Load(ref result.Return, Reader);

            return	result;
        }

        /// <summary>
        /// Writes the 16 bytes of ids and then Return; EncodeSize must equal 16 plus Return's
        /// encoded width.
        /// </summary>
        public static byte[] EncodeID3D11QUERY_ADDREF(ID3D11QUERY_ADDREF in_pObject)
        {
            byte[] Res	= new byte[in_pObject.EncodeSize];

            MemoryStream		Stream	= new MemoryStream(Res, 0, Res.Length);
            BinaryWriter		Writer	= new BinaryWriter(Stream);

            {
                UInt64		Temp	= in_pObject.ParentId;
                Writer.Write(Temp);
            }

            {
                UInt64		Temp	= in_pObject.ObjectId;
                Writer.Write(Temp);
            }
            Writer.Write(in_pObject.Return);
            return	Res;
        }

        #endregion

        #region ID3D11QUERY_GETDATASIZE

        /// <summary>
        /// Uses the same three-field layout as QUERY_ADDREF: two ids, then Return.
        /// </summary>
        public static ID3D11QUERY_GETDATASIZE LoadID3D11QUERY_GETDATASIZE(byte[] in_Data)
        {
            MemoryStream	Stream	= new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader	Reader	= new BinaryReader(Stream);

            ID3D11QUERY_GETDATASIZE result = new ID3D11QUERY_GETDATASIZE();

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ParentId = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ObjectId = (UInt32)Temp;
            }
            // Return is the only payload after the ids here; the record has no further fields.
            Load(ref result.Return, Reader);

            return	result;
        }

        /// <summary>
        /// Writes the same three fields as the loader, ids widened to 8 bytes.
        /// </summary>
        public static byte[] EncodeID3D11QUERY_GETDATASIZE(ID3D11QUERY_GETDATASIZE in_pObject)
        {
            byte[] Res	= new byte[in_pObject.EncodeSize];

            MemoryStream		Stream	= new MemoryStream(Res, 0, Res.Length);
            BinaryWriter		Writer	= new BinaryWriter(Stream);

            {
                UInt64		Temp	= in_pObject.ParentId;
                Writer.Write(Temp);
            }

            {
                UInt64		Temp	= in_pObject.ObjectId;
                Writer.Write(Temp);
            }
            Writer.Write(in_pObject.Return);
            return	Res;
        }

        #endregion

        #region ID3D11QUERY_GETDESC

        /// <summary>
        /// Reads the ids, a presence flag and, only when the flag is set, a query descriptor.
        /// </summary>
        public static ID3D11QUERY_GETDESC LoadID3D11QUERY_GETDESC(byte[] in_Data)
        {
            MemoryStream	Stream	= new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader	Reader	= new BinaryReader(Stream);

            ID3D11QUERY_GETDESC result = new ID3D11QUERY_GETDESC();

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ParentId = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ObjectId = (UInt32)Temp;
            }
            // ReadBoolean consumes one byte and treats any nonzero byte as true.
            result.bpDescPtr = Reader.ReadBoolean();
            // When the flag is false no descriptor bytes are read, and pDesc keeps the value it
            // had on the new record.
            if (result.bpDescPtr)
            {
                result.pDesc = LoadD3D11_QUERY_DESC(Reader);
            }

            return	result;
        }

        /// <summary>
        /// Writes the ids, the presence flag and the descriptor only when the flag is set;
        /// EncodeSize has to include or omit the descriptor on the same condition.
        /// </summary>
        public static byte[] EncodeID3D11QUERY_GETDESC(ID3D11QUERY_GETDESC in_pObject)
        {
            byte[] Res	= new byte[in_pObject.EncodeSize];

            MemoryStream		Stream	= new MemoryStream(Res, 0, Res.Length);
            BinaryWriter		Writer	= new BinaryWriter(Stream);

            {
                UInt64		Temp	= in_pObject.ParentId;
                Writer.Write(Temp);
            }

            {
                UInt64		Temp	= in_pObject.ObjectId;
                Writer.Write(Temp);
            }
            // Write(bool) emits a single byte, 1 or 0, which the loader's ReadBoolean turns back
            // into the flag.
            Writer.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
            {
                EncodeD3D11_QUERY_DESC(Writer, in_pObject.pDesc);
            }
            return	Res;
        }

        #endregion

        #region ID3D11QUERY_GETDEVICE

        /// <summary>
        /// Reads three ids; ppDevice is treated like the object ids, stored as 64 bits and kept as
        /// 32.
        /// </summary>
        public static ID3D11QUERY_GETDEVICE LoadID3D11QUERY_GETDEVICE(byte[] in_Data)
        {
            MemoryStream	Stream	= new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader	Reader	= new BinaryReader(Stream);

            ID3D11QUERY_GETDEVICE result = new ID3D11QUERY_GETDEVICE();

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ParentId = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ObjectId = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                // The same low-32-bit narrowing applies here, so a stored ppDevice above
                // 0xFFFFFFFF loses its high half.
                result.ppDevice = (UInt32)Temp;
            }

            return	result;
        }

        /// <summary>
        /// Writes all three ids widened to UInt64, giving 24 bytes in total.
        /// </summary>
        public static byte[] EncodeID3D11QUERY_GETDEVICE(ID3D11QUERY_GETDEVICE in_pObject)
        {
            byte[] Res	= new byte[in_pObject.EncodeSize];

            MemoryStream		Stream	= new MemoryStream(Res, 0, Res.Length);
            BinaryWriter		Writer	= new BinaryWriter(Stream);

            {
                UInt64		Temp	= in_pObject.ParentId;
                Writer.Write(Temp);
            }

            {
                UInt64		Temp	= in_pObject.ObjectId;
                Writer.Write(Temp);
            }

            {
                // ppDevice is widened like the other ids so its 8 bytes line up with the loader's
                // 64-bit read.
                UInt64		Temp	= in_pObject.ppDevice;
                Writer.Write(Temp);
            }

            return	Res;
        }

        #endregion

        #region ID3D11QUERY_GETPRIVATEDATA

        /// <summary>
        /// Reads parent id, object id, Return and the GUID, then a flag that decides whether
        /// pDataSize follows, and finally pData.
        /// </summary>
        public static ID3D11QUERY_GETPRIVATEDATA LoadID3D11QUERY_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream	Stream	= new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader	Reader	= new BinaryReader(Stream);

            ID3D11QUERY_GETPRIVATEDATA result = new ID3D11QUERY_GETPRIVATEDATA();

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ParentId = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ObjectId = (UInt32)Temp;
            }
            Load(ref result.Return, Reader);
            result.guid = LoadGUID(Reader);
            result.bpDataSizePtr = Reader.ReadBoolean();
            // pDataSize is read only when the flag is set; otherwise it keeps the value it had on
            // the new record and the next bytes belong to pData.
            if (result.bpDataSizePtr)
            {
                Load(ref result.pDataSize, Reader);
            }
            // pData is read whether or not the flag was set, so it always comes last in this
            // record.
            Load(ref result.pData, Reader);

            return	result;
        }

        /// <summary>
        /// Writes the fields in loader order, including pDataSize only when bpDataSizePtr is set.
        /// </summary>
        public static byte[] EncodeID3D11QUERY_GETPRIVATEDATA(ID3D11QUERY_GETPRIVATEDATA in_pObject)
        {
            byte[] Res	= new byte[in_pObject.EncodeSize];

            MemoryStream		Stream	= new MemoryStream(Res, 0, Res.Length);
            BinaryWriter		Writer	= new BinaryWriter(Stream);

            {
                UInt64		Temp	= in_pObject.ParentId;
                Writer.Write(Temp);
            }

            {
                UInt64		Temp	= in_pObject.ObjectId;
                Writer.Write(Temp);
            }
            Writer.Write(in_pObject.Return);
            EncodeGUID(Writer, in_pObject.guid);
            // The flag byte comes before the optional size, so the loader can decide whether to
            // read the size before it reaches pData.
            Writer.Write(in_pObject.bpDataSizePtr);
            if (in_pObject.bpDataSizePtr)
            {
                Writer.Write(in_pObject.pDataSize);
            }
            // pData goes out unconditionally, matching the loader's unconditional read.
            Writer.Write(in_pObject.pData);
            return	Res;
        }

        #endregion

        #region ID3D11QUERY_QUERYINTERFACE

        /// <summary>
        /// Reads the ids, Return, the interface GUID riid and ppvObject, which is carried as a
        /// widened id.
        /// </summary>
        public static ID3D11QUERY_QUERYINTERFACE LoadID3D11QUERY_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream	Stream	= new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader	Reader	= new BinaryReader(Stream);

            ID3D11QUERY_QUERYINTERFACE result = new ID3D11QUERY_QUERYINTERFACE();

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ParentId = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ObjectId = (UInt32)Temp;
            }
            Load(ref result.Return, Reader);
            // riid comes after Return and before ppvObject, the same position the Encode method
            // writes it in.
            result.riid = LoadGUID(Reader);

            {
                // ppvObject is narrowed from 64 to 32 bits like the ids above.
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ppvObject = (UInt32)Temp;
            }

            return	result;
        }

        /// <summary>
        /// Writes ids, Return, riid and the widened ppvObject in loader order.
        /// </summary>
        public static byte[] EncodeID3D11QUERY_QUERYINTERFACE(ID3D11QUERY_QUERYINTERFACE in_pObject)
        {
            byte[] Res	= new byte[in_pObject.EncodeSize];

            MemoryStream		Stream	= new MemoryStream(Res, 0, Res.Length);
            BinaryWriter		Writer	= new BinaryWriter(Stream);

            {
                UInt64		Temp	= in_pObject.ParentId;
                Writer.Write(Temp);
            }

            {
                UInt64		Temp	= in_pObject.ObjectId;
                Writer.Write(Temp);
            }
            Writer.Write(in_pObject.Return);
            EncodeGUID(Writer, in_pObject.riid);

            {
                // Widening keeps ppvObject at 8 bytes, so the record ends where the loader stops
                // reading.
                UInt64		Temp	= in_pObject.ppvObject;
                Writer.Write(Temp);
            }

            return	Res;
        }

        #endregion

        #region ID3D11QUERY_RELEASE

        /// <summary>
        /// Reads the two ids and Return; the layout matches ADDREF and GETDATASIZE.
        /// </summary>
        public static ID3D11QUERY_RELEASE LoadID3D11QUERY_RELEASE(byte[] in_Data)
        {
            MemoryStream	Stream	= new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader	Reader	= new BinaryReader(Stream);

            ID3D11QUERY_RELEASE result = new ID3D11QUERY_RELEASE();

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ParentId = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ObjectId = (UInt32)Temp;
            }
            Load(ref result.Return, Reader);

            return	result;
        }

        /// <summary>
        /// Writes the ids as 8 bytes each and then Return.
        /// </summary>
        public static byte[] EncodeID3D11QUERY_RELEASE(ID3D11QUERY_RELEASE in_pObject)
        {
            byte[] Res	= new byte[in_pObject.EncodeSize];

            MemoryStream		Stream	= new MemoryStream(Res, 0, Res.Length);
            BinaryWriter		Writer	= new BinaryWriter(Stream);

            {
                UInt64		Temp	= in_pObject.ParentId;
                Writer.Write(Temp);
            }

            {
                UInt64		Temp	= in_pObject.ObjectId;
                Writer.Write(Temp);
            }
            Writer.Write(in_pObject.Return);
            return	Res;
        }

        #endregion

        #region ID3D11QUERY_SETPRIVATEDATA

        /// <summary>
        /// Reads ids, Return and the GUID, then DataSize and pData. Unlike GETPRIVATEDATA, the size
        /// is always present and has no flag before it.
        /// </summary>
        public static ID3D11QUERY_SETPRIVATEDATA LoadID3D11QUERY_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream	Stream	= new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader	Reader	= new BinaryReader(Stream);

            ID3D11QUERY_SETPRIVATEDATA result = new ID3D11QUERY_SETPRIVATEDATA();

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ParentId = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ObjectId = (UInt32)Temp;
            }
            Load(ref result.Return, Reader);
            result.guid = LoadGUID(Reader);
            // DataSize is read before pData, which keeps the layout in line with the Encode
            // method.
            Load(ref result.DataSize, Reader);
            Load(ref result.pData, Reader);

            return	result;
        }

        /// <summary>
        /// Writes ids, Return, GUID, DataSize and pData in loader order.
        /// </summary>
        public static byte[] EncodeID3D11QUERY_SETPRIVATEDATA(ID3D11QUERY_SETPRIVATEDATA in_pObject)
        {
            byte[] Res	= new byte[in_pObject.EncodeSize];

            MemoryStream		Stream	= new MemoryStream(Res, 0, Res.Length);
            BinaryWriter		Writer	= new BinaryWriter(Stream);

            {
                UInt64		Temp	= in_pObject.ParentId;
                Writer.Write(Temp);
            }

            {
                UInt64		Temp	= in_pObject.ObjectId;
                Writer.Write(Temp);
            }
            Writer.Write(in_pObject.Return);
            EncodeGUID(Writer, in_pObject.guid);
            // DataSize is written unconditionally, so EncodeSize always counts it.
            Writer.Write(in_pObject.DataSize);
            Writer.Write(in_pObject.pData);

            return	Res;
        }

        #endregion

        #region ID3D11QUERY_SETPRIVATEDATAINTERFACE

        /// <summary>
        /// Reads the same field sequence as the predicate SETPRIVATEDATAINTERFACE record: ids,
        /// Return, GUID, pData, with no size field.
        /// </summary>
        public static ID3D11QUERY_SETPRIVATEDATAINTERFACE LoadID3D11QUERY_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream	Stream	= new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader	Reader	= new BinaryReader(Stream);

            ID3D11QUERY_SETPRIVATEDATAINTERFACE result = new ID3D11QUERY_SETPRIVATEDATAINTERFACE();

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ParentId = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ObjectId = (UInt32)Temp;
            }
            Load(ref result.Return, Reader);
            result.guid = LoadGUID(Reader);
            // pData follows the GUID directly because this layout has no DataSize field.
            Load(ref result.pData, Reader);

            return	result;
        }

        /// <summary>
        /// Writes the same sequence, ids widened, with no size field between the GUID and pData.
        /// </summary>
        public static byte[] EncodeID3D11QUERY_SETPRIVATEDATAINTERFACE(ID3D11QUERY_SETPRIVATEDATAINTERFACE in_pObject)
        {
            byte[] Res	= new byte[in_pObject.EncodeSize];

            MemoryStream		Stream	= new MemoryStream(Res, 0, Res.Length);
            BinaryWriter		Writer	= new BinaryWriter(Stream);

            {
                UInt64		Temp	= in_pObject.ParentId;
                Writer.Write(Temp);
            }

            {
                UInt64		Temp	= in_pObject.ObjectId;
                Writer.Write(Temp);
            }
            Writer.Write(in_pObject.Return);
            EncodeGUID(Writer, in_pObject.guid);
            Writer.Write(in_pObject.pData);
            return	Res;
        }

        #endregion

        #region ID3D11RASTERIZERSTATE_ADDREF

        /// <summary>
        /// Reads the two ids and Return for the rasterizer-state form of the ADDREF record; the
        /// byte layout is the same as the query form.
        /// </summary>
        public static ID3D11RASTERIZERSTATE_ADDREF LoadID3D11RASTERIZERSTATE_ADDREF(byte[] in_Data)
        {
            MemoryStream	Stream	= new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader	Reader	= new BinaryReader(Stream);

            ID3D11RASTERIZERSTATE_ADDREF result = new ID3D11RASTERIZERSTATE_ADDREF();

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ParentId = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ObjectId = (UInt32)Temp;
            }
            Load(ref result.Return, Reader);

            return	result;
        }

        /// <summary>
        /// Writes the ids as 8 bytes each, then Return.
        /// </summary>
        public static byte[] EncodeID3D11RASTERIZERSTATE_ADDREF(ID3D11RASTERIZERSTATE_ADDREF in_pObject)
        {
            byte[] Res	= new byte[in_pObject.EncodeSize];

            MemoryStream		Stream	= new MemoryStream(Res, 0, Res.Length);
            BinaryWriter		Writer	= new BinaryWriter(Stream);

            {
                UInt64		Temp	= in_pObject.ParentId;
                Writer.Write(Temp);
            }

            {
                UInt64		Temp	= in_pObject.ObjectId;
                Writer.Write(Temp);
            }
            Writer.Write(in_pObject.Return);
            return	Res;
        }

        #endregion

        #region ID3D11RASTERIZERSTATE_GETDESC

        /// <summary>
        /// Reads the ids and the presence flag, then a rasterizer descriptor only when the flag is
        /// set.
        /// </summary>
        public static ID3D11RASTERIZERSTATE_GETDESC LoadID3D11RASTERIZERSTATE_GETDESC(byte[] in_Data)
        {
            MemoryStream	Stream	= new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader	Reader	= new BinaryReader(Stream);

            ID3D11RASTERIZERSTATE_GETDESC result = new ID3D11RASTERIZERSTATE_GETDESC();

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ParentId = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ObjectId = (UInt32)Temp;
            }
            // One byte decides whether LoadD3D11_RASTERIZER_DESC runs; any nonzero value counts as
            // set.
            result.bpDescPtr = Reader.ReadBoolean();
            if (result.bpDescPtr)
            {
                result.pDesc = LoadD3D11_RASTERIZER_DESC(Reader);
            }

            return	result;
        }

        /// <summary>
        /// Writes ids and the flag, then the rasterizer descriptor only when the flag is set.
        /// </summary>
        public static byte[] EncodeID3D11RASTERIZERSTATE_GETDESC(ID3D11RASTERIZERSTATE_GETDESC in_pObject)
        {
            byte[] Res	= new byte[in_pObject.EncodeSize];

            MemoryStream		Stream	= new MemoryStream(Res, 0, Res.Length);
            BinaryWriter		Writer	= new BinaryWriter(Stream);

            {
                UInt64		Temp	= in_pObject.ParentId;
                Writer.Write(Temp);
            }

            {
                UInt64		Temp	= in_pObject.ObjectId;
                Writer.Write(Temp);
            }
            Writer.Write(in_pObject.bpDescPtr);
            // Skipping the descriptor when the flag is false keeps the stream in step with the
            // loader, which reads nothing after the flag in that case.
            if (in_pObject.bpDescPtr)
            {
                EncodeD3D11_RASTERIZER_DESC(Writer, in_pObject.pDesc);
            }
            return	Res;
        }

        #endregion

        #region ID3D11RASTERIZERSTATE_GETDEVICE

        /// <summary>
        /// Reads parent id, object id and ppDevice, all 64-bit in the byte stream and narrowed to
        /// 32 bits.
        /// </summary>
        public static ID3D11RASTERIZERSTATE_GETDEVICE LoadID3D11RASTERIZERSTATE_GETDEVICE(byte[] in_Data)
        {
            MemoryStream	Stream	= new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader	Reader	= new BinaryReader(Stream);

            ID3D11RASTERIZERSTATE_GETDEVICE result = new ID3D11RASTERIZERSTATE_GETDEVICE();

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ParentId = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ObjectId = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ppDevice = (UInt32)Temp;
            }

            return	result;
        }

        /// <summary>
        /// Writes the three ids widened to UInt64, giving 24 bytes in total.
        /// </summary>
        public static byte[] EncodeID3D11RASTERIZERSTATE_GETDEVICE(ID3D11RASTERIZERSTATE_GETDEVICE in_pObject)
        {
            byte[] Res	= new byte[in_pObject.EncodeSize];

            MemoryStream		Stream	= new MemoryStream(Res, 0, Res.Length);
            BinaryWriter		Writer	= new BinaryWriter(Stream);

            {
                UInt64		Temp	= in_pObject.ParentId;
                Writer.Write(Temp);
            }

            {
                UInt64		Temp	= in_pObject.ObjectId;
                Writer.Write(Temp);
            }

            {
                UInt64		Temp	= in_pObject.ppDevice;
                Writer.Write(Temp);
            }

            return	Res;
        }

        #endregion

        #region ID3D11RASTERIZERSTATE_GETPRIVATEDATA

        /// <summary>
        /// Reads ids, Return, GUID, the size flag, the optional pDataSize and then pData, matching
        /// the query form of this record.
        /// </summary>
        public static ID3D11RASTERIZERSTATE_GETPRIVATEDATA LoadID3D11RASTERIZERSTATE_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream	Stream	= new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader	Reader	= new BinaryReader(Stream);

            ID3D11RASTERIZERSTATE_GETPRIVATEDATA result = new ID3D11RASTERIZERSTATE_GETPRIVATEDATA();

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ParentId = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ObjectId = (UInt32)Temp;
            }
            Load(ref result.Return, Reader);
            result.guid = LoadGUID(Reader);
            // The flag must be read before pData; if pDataSize is absent, the next bytes already
            // belong to pData.
            result.bpDataSizePtr = Reader.ReadBoolean();
            if (result.bpDataSizePtr)
            {
                Load(ref result.pDataSize, Reader);
            }
            Load(ref result.pData, Reader);

            return	result;
        }

        /// <summary>
        /// Writes ids, Return and the GUID, then the flag, the size only when flagged, and pData.
        /// </summary>
        public static byte[] EncodeID3D11RASTERIZERSTATE_GETPRIVATEDATA(ID3D11RASTERIZERSTATE_GETPRIVATEDATA in_pObject)
        {
            byte[] Res	= new byte[in_pObject.EncodeSize];

            MemoryStream		Stream	= new MemoryStream(Res, 0, Res.Length);
            BinaryWriter		Writer	= new BinaryWriter(Stream);

            {
                UInt64		Temp	= in_pObject.ParentId;
                Writer.Write(Temp);
            }

            {
                UInt64		Temp	= in_pObject.ObjectId;
                Writer.Write(Temp);
            }
            Writer.Write(in_pObject.Return);
            EncodeGUID(Writer, in_pObject.guid);
            Writer.Write(in_pObject.bpDataSizePtr);
            // The size is written on the same condition the loader tests, which keeps the offset
            // of pData the same on both sides.
            if (in_pObject.bpDataSizePtr)
            {
                Writer.Write(in_pObject.pDataSize);
            }
            Writer.Write(in_pObject.pData);
            return	Res;
        }

        #endregion

        #region ID3D11RASTERIZERSTATE_QUERYINTERFACE

        /// <summary>
        /// Reads ids, Return, riid and ppvObject for the rasterizer-state QueryInterface record.
        /// </summary>
        public static ID3D11RASTERIZERSTATE_QUERYINTERFACE LoadID3D11RASTERIZERSTATE_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream	Stream	= new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader	Reader	= new BinaryReader(Stream);

            ID3D11RASTERIZERSTATE_QUERYINTERFACE result = new ID3D11RASTERIZERSTATE_QUERYINTERFACE();

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ParentId = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ObjectId = (UInt32)Temp;
            }
            Load(ref result.Return, Reader);
            result.riid = LoadGUID(Reader);

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                // ppvObject keeps only its low 32 bits after the read.
                result.ppvObject = (UInt32)Temp;
            }

            return	result;
        }

        /// <summary>
        /// Writes ids, Return, riid and the widened ppvObject.
        /// </summary>
        public static byte[] EncodeID3D11RASTERIZERSTATE_QUERYINTERFACE(ID3D11RASTERIZERSTATE_QUERYINTERFACE in_pObject)
        {
            byte[] Res	= new byte[in_pObject.EncodeSize];

            MemoryStream		Stream	= new MemoryStream(Res, 0, Res.Length);
            BinaryWriter		Writer	= new BinaryWriter(Stream);

            {
                UInt64		Temp	= in_pObject.ParentId;
                Writer.Write(Temp);
            }

            {
                UInt64		Temp	= in_pObject.ObjectId;
                Writer.Write(Temp);
            }
            Writer.Write(in_pObject.Return);
            EncodeGUID(Writer, in_pObject.riid);

            {
                UInt64		Temp	= in_pObject.ppvObject;
                Writer.Write(Temp);
            }

            return	Res;
        }

        #endregion

        #region ID3D11RASTERIZERSTATE_RELEASE

        /// <summary>
        /// Reads the two ids and Return, the minimal layout shared with the ADDREF records.
        /// </summary>
        public static ID3D11RASTERIZERSTATE_RELEASE LoadID3D11RASTERIZERSTATE_RELEASE(byte[] in_Data)
        {
            MemoryStream	Stream	= new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader	Reader	= new BinaryReader(Stream);

            ID3D11RASTERIZERSTATE_RELEASE result = new ID3D11RASTERIZERSTATE_RELEASE();

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ParentId = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ObjectId = (UInt32)Temp;
            }
            Load(ref result.Return, Reader);

            return	result;
        }

        /// <summary>
        /// Writes the ids as 8 bytes each, then Return.
        /// </summary>
        public static byte[] EncodeID3D11RASTERIZERSTATE_RELEASE(ID3D11RASTERIZERSTATE_RELEASE in_pObject)
        {
            byte[] Res	= new byte[in_pObject.EncodeSize];

            MemoryStream		Stream	= new MemoryStream(Res, 0, Res.Length);
            BinaryWriter		Writer	= new BinaryWriter(Stream);

            {
                UInt64		Temp	= in_pObject.ParentId;
                Writer.Write(Temp);
            }

            {
                UInt64		Temp	= in_pObject.ObjectId;
                Writer.Write(Temp);
            }
            Writer.Write(in_pObject.Return);
            return	Res;
        }

        #endregion

        #region ID3D11RASTERIZERSTATE_SETPRIVATEDATA

        /// <summary>
        /// Reads ids, Return, GUID, then the unconditional DataSize and pData.
        /// </summary>
        public static ID3D11RASTERIZERSTATE_SETPRIVATEDATA LoadID3D11RASTERIZERSTATE_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream	Stream	= new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader	Reader	= new BinaryReader(Stream);

            ID3D11RASTERIZERSTATE_SETPRIVATEDATA result = new ID3D11RASTERIZERSTATE_SETPRIVATEDATA();

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ParentId = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ObjectId = (UInt32)Temp;
            }
            Load(ref result.Return, Reader);
            result.guid = LoadGUID(Reader);
            // DataSize comes before pData here; the matching Encode method writes them in the same
            // order.
            Load(ref result.DataSize, Reader);
            Load(ref result.pData, Reader);

            return	result;
        }

        /// <summary>
        /// Writes ids, Return, GUID, DataSize and pData; EncodeSize must cover all five.
        /// </summary>
        public static byte[] EncodeID3D11RASTERIZERSTATE_SETPRIVATEDATA(ID3D11RASTERIZERSTATE_SETPRIVATEDATA in_pObject)
        {
            byte[] Res	= new byte[in_pObject.EncodeSize];

            MemoryStream		Stream	= new MemoryStream(Res, 0, Res.Length);
            BinaryWriter		Writer	= new BinaryWriter(Stream);

            {
                UInt64		Temp	= in_pObject.ParentId;
                Writer.Write(Temp);
            }

            {
                UInt64		Temp	= in_pObject.ObjectId;
                Writer.Write(Temp);
            }
            Writer.Write(in_pObject.Return);
            EncodeGUID(Writer, in_pObject.guid);
            Writer.Write(in_pObject.DataSize);
            Writer.Write(in_pObject.pData);

            return	Res;
        }

        #endregion

        #region ID3D11RASTERIZERSTATE_SETPRIVATEDATAINTERFACE

        /// <summary>
        /// Reads ids, Return, the GUID and pData for the rasterizer-state SETPRIVATEDATAINTERFACE
        /// record, in the same order as the other SETPRIVATEDATAINTERFACE loaders.
        /// </summary>
        public static ID3D11RASTERIZERSTATE_SETPRIVATEDATAINTERFACE LoadID3D11RASTERIZERSTATE_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream	Stream	= new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader	Reader	= new BinaryReader(Stream);

            ID3D11RASTERIZERSTATE_SETPRIVATEDATAINTERFACE result = new ID3D11RASTERIZERSTATE_SETPRIVATEDATAINTERFACE();

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ParentId = (UInt32)Temp;
            }

            {
                UInt64		Temp = 0;
                Load(ref Temp, Reader);
                result.ObjectId = (UInt32)Temp;
            }
            Load(ref result.Return, Reader);
            result.guid = LoadGUID(Reader);
            // pData comes right after the GUID, with no size field before it.
            Load(ref result.pData, Reader);

            return	result;
        }
        #endregion

    }
}
