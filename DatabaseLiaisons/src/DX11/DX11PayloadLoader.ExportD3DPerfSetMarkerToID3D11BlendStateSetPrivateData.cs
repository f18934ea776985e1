/*
 * Converts call records to and from flat byte arrays, mostly as matched Load and Encode pairs that
 * handle the same fields in the same order. Encode methods write through a BinaryWriter into an
 * array of exactly EncodeSize bytes. Load methods read the given array through a BinaryReader and
 * fill a new object. Ids and pointer-like fields such as ParentId, ObjectId, ppDevice and
 * ppvObject take eight little-endian bytes on the wire and are narrowed to 32 bits on load.
 * Variable-length parts come after their length, and optional parts after a one-byte flag, so the
 * reader must agree with the writer field by field.
 */
using System;
using System.IO;
using System.Text;
// DX11PayloadLoader.cs

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        #region Load
        /// <summary>
        /// Lays out a marker record as ParentId widened to eight bytes, then col, then a four-byte
        /// length and the null-terminated UTF-16 name. The result is exactly EncodeSize bytes long,
        /// so EncodeSize has to cover all three parts.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DPERF_SETMARKER(EXPORT_D3DPERF_SETMARKER in_pObject)
        {
            byte[] result = new byte[in_pObject.EncodeSize];
            // A MemoryStream built over a caller-supplied array has a fixed capacity. A write that
            // would pass result.Length throws NotSupportedException instead of growing the buffer,
            // and bytes that are never written stay zero.
            MemoryStream ms = new MemoryStream(result, 0, result.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            //
            {
                // Widening to UInt64 makes the id take eight bytes on the wire. This matches the
                // eight-byte read and 32-bit cast in the Load methods: an id of 7 is written as 07
                // followed by seven zero bytes.
                UInt64 iTemp = in_pObject.ParentId;
                bw.Write(iTemp);
            }
            //
            {
                // col is written with the BinaryWriter overload its declared type selects, so its
                // width on the wire comes from that type and must match what the reading side
                // consumes.
                bw.Write(in_pObject.col);
            }
            //
            {
                // Unicode must be a 2 byte aligned string
                bw.Write((System.Text.Encoding.Unicode.GetByteCount(in_pObject.wszName) + 2));
                // The int written just before this is the UTF-16 byte count plus 2 for the
                // terminator appended here. "Frame" has 10 bytes, so 12 is written and then 12
                // bytes follow. An empty name writes 2 and then two zero bytes, and a null name
                // makes GetByteCount throw ArgumentNullException before anything is written.
                bw.Write(System.Text.Encoding.Unicode.GetBytes(in_pObject.wszName + "\0"));
            }


            // The whole allocated array is returned, not just the bytes up to the stream position,
            // so the result length is always EncodeSize.
            return result;
        }
        //
        public static EXPORT_D3DPERF_SETOPTIONS LoadEXPORT_D3DPERF_SETOPTIONS(byte[] in_Data)
        {
            // Reads what EncodeEXPORT_D3DPERF_SETOPTIONS writes: eight bytes of ParentId, then
            // dwOptions. Nothing compares the final stream position with in_Data.Length, so extra
            // trailing bytes are silently ignored.
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            //

            EXPORT_D3DPERF_SETOPTIONS newObject = new EXPORT_D3DPERF_SETOPTIONS();

            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                // The cast keeps only the low 32 bits of the eight-byte value. A stored
                // 0x0000000100000005 loads as 5, so only ids up to UInt32.MaxValue come back
                // unchanged.
                newObject.ParentId = (UInt32)iTemp;
            }
            //
            {
                // dwOptions is passed by ref, so it has to be a field rather than a property. The
                // Load overload chosen by its type decides how many bytes it consumes.
                Load(ref newObject.dwOptions, br);
            }

            return newObject;
        }
        //
        public static byte[] EncodeEXPORT_D3DPERF_SETOPTIONS(EXPORT_D3DPERF_SETOPTIONS in_pObject)
        {
            // Mirrors LoadEXPORT_D3DPERF_SETOPTIONS: eight bytes of ParentId, then dwOptions at
            // its own width. If EncodeSize is smaller than that sum, the second write throws.
            byte[] result = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(result, 0, result.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            //
            {
                UInt64 iTemp = in_pObject.ParentId;
                bw.Write(iTemp);
            }
            //
            {
                bw.Write(in_pObject.dwOptions);
            }


            return result;
        }
        //
        public static EXPORT_D3DPERF_SETREGION LoadEXPORT_D3DPERF_SETREGION(byte[] in_Data)
        {
            // Reads ParentId, col and the name in the order EncodeEXPORT_D3DPERF_SETREGION writes
            // them. Changing the order of any two blocks here without doing the same in the
            // encoder misaligns every field after them.
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            //

            EXPORT_D3DPERF_SETREGION newObject = new EXPORT_D3DPERF_SETREGION();

            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ParentId = (UInt32)iTemp;
            }
            //
            {
                // col has to be read before the name, because the name's four-byte length starts
                // right after col. The string read that follows must consume that length and the
                // terminated UTF-16 bytes exactly as the encoder lays them out.
                Load(ref newObject.col, br);
            }
            //
            {
                // Unicode must be a 2 byte aligned string
                Load(ref newObject.wszName, br, true);
            }

            // The object is returned even when in_Data is longer than these three fields need.
            return newObject;
        }
        //
        public static byte[] EncodeEXPORT_D3DPERF_SETREGION(EXPORT_D3DPERF_SETREGION in_pObject)
        {
            // Writes the same layout as EncodeEXPORT_D3DPERF_SETMARKER: eight-byte ParentId, col,
            // then the length-prefixed UTF-16 name with its two-byte terminator.
            byte[] result = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(result, 0, result.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            //
            {
                UInt64 iTemp = in_pObject.ParentId;
                bw.Write(iTemp);
            }
            //
            {
                bw.Write(in_pObject.col);
            }
            //
            {
                // Unicode must be a 2 byte aligned string
                bw.Write((System.Text.Encoding.Unicode.GetByteCount(in_pObject.wszName) + 2));
                // For the two-character name "AB", GetByteCount gives 4, so the prefix is 6 and
                // six bytes follow. The string part then takes ten bytes including its four-byte
                // prefix.
                bw.Write(System.Text.Encoding.Unicode.GetBytes(in_pObject.wszName + "\0"));
            }


            return result;
        }
        //
        public static GenCaptSysInfo LoadGenCaptSysInfo(byte[] in_Data)
        {
            // arraySize is shared by both variable-length parts. It is set from the matching
            // length field just before each array is allocated.
            UInt32 arraySize = 0;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            //

            GenCaptSysInfo newObject = new GenCaptSysInfo();

            //
            {
                // The date length has to come first because it alone sizes the Capture_Date array
                // that follows. A stored length of 0 gives an empty array.
                Load(ref newObject.CaptureDate_str_length, br);
            }
            //
            {
                arraySize = newObject.CaptureDate_str_length;
                // The array is created with exactly the stored length and passed by ref to
                // LoadArray together with that same count.
                newObject.Capture_Date = new byte[arraySize];
                LoadArray(ref newObject.Capture_Date, arraySize, br);
            }
            //
            {
                // Info_str_length sits after the date bytes, so its position in in_Data moves with
                // CaptureDate_str_length. A longer date pushes this field and the Info_string
                // bytes further along.
                Load(ref newObject.Info_str_length, br);
            }
            //
            {
                arraySize = newObject.Info_str_length;
                newObject.Info_string = new byte[arraySize];
                // Info_string is sized only from Info_str_length, and it is the last field read,
                // so any bytes after it are ignored.
                LoadArray(ref newObject.Info_string, arraySize, br);
            }

            return newObject;
        }
        //
        public static byte[] EncodeGenCaptSysInfo(GenCaptSysInfo in_pObject)
        {
            // Writes each length before its bytes, in the same order as LoadGenCaptSysInfo reads
            // them. EncodeSize must cover both length fields and both arrays.
            byte[] result = new byte[in_pObject.EncodeSize];
            UInt32 arraySize = 0;
            MemoryStream ms = new MemoryStream(result, 0, result.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            //
            {
                // The lengths written come from the length fields, not from Capture_Date.Length or
                // Info_string.Length. Each length field must therefore stay in step with its
                // array, or the reader will allocate the wrong size.
                bw.Write(in_pObject.CaptureDate_str_length);
            }
            //
            {
                arraySize = in_pObject.CaptureDate_str_length;
                // EncodeArray gets the count separately from the array. The reader allocates
                // exactly this count, so the two must describe the same number of elements.
                EncodeArray(bw, in_pObject.Capture_Date, arraySize);
            }
            //
            {
                bw.Write(in_pObject.Info_str_length);
            }
            //
            {
                arraySize = in_pObject.Info_str_length;
                // The same length-then-bytes pattern repeats for the info string. It starts right
                // after the date bytes and carries no padding between the parts.
                EncodeArray(bw, in_pObject.Info_string, arraySize);
            }


            return result;
        }
        //
        public static GenData LoadGenData(byte[] in_Data)
        {
            // A single length-prefixed payload: DataSize first, then Data sized from it.
            UInt32 arraySize = 0;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            //

            GenData newObject = new GenData();

            //
            {
                // DataSize must be read before Data because nothing else in the record gives the
                // payload length. A DataSize of 0 gives an empty Data array.
                Load(ref newObject.DataSize, br);
            }
            //
            {
                arraySize = newObject.DataSize;
                newObject.Data = new byte[arraySize];
                LoadArray(ref newObject.Data, arraySize, br);
            }

            return newObject;
        }
        //
        public static byte[] EncodeGenData(GenData in_pObject)
        {
            // EncodeSize must cover the DataSize field plus whatever EncodeArray writes for
            // DataSize elements of Data. Any shortfall makes a write throw on the fixed-capacity
            // stream.
            byte[] result = new byte[in_pObject.EncodeSize];
            UInt32 arraySize = 0;
            MemoryStream ms = new MemoryStream(result, 0, result.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            //
            {
                // The size is written from DataSize, not Data.Length, so the two have to agree
                // before encoding.
                bw.Write(in_pObject.DataSize);
            }
            //
            {
                arraySize = in_pObject.DataSize;
                EncodeArray(bw, in_pObject.Data, arraySize);
            }


            return result;
        }
        //
        public static GenDataDiff LoadGenDataDiff(byte[] in_Data)
        {
            // Unlike GenData, both sizes come before both payloads. With ChunkHeadersSize 3 and
            // DataSize 5, the order is: both size fields, then the 3-element header array, then
            // the 5-element data array.
            UInt32 arraySize = 0;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            //

            GenDataDiff newObject = new GenDataDiff();

            //
            {
                Load(ref newObject.ChunkHeadersSize, br);
            }
            //
            {
                // DataSize is read here, before any payload, because the header bytes begin only
                // after both size fields. Reading ChunkHeadersData straight after its own size
                // would take DataSize's bytes as header data.
                Load(ref newObject.DataSize, br);
            }
            //
            {
                // The header array is loaded before Data, following the order the sizes were
                // stored in.
                arraySize = newObject.ChunkHeadersSize;
                newObject.ChunkHeadersData = new byte[arraySize];
                LoadArray(ref newObject.ChunkHeadersData, arraySize, br);
            }
            //
            {
                arraySize = newObject.DataSize;
                newObject.Data = new byte[arraySize];
                LoadArray(ref newObject.Data, arraySize, br);
            }

            return newObject;
        }
        //
        public static byte[] EncodeGenDataDiff(GenDataDiff in_pObject)
        {
            // Writes the same order LoadGenDataDiff reads: ChunkHeadersSize, DataSize, the header
            // bytes, then the data bytes.
            byte[] result = new byte[in_pObject.EncodeSize];
            UInt32 arraySize = 0;
            MemoryStream ms = new MemoryStream(result, 0, result.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            //
            {
                bw.Write(in_pObject.ChunkHeadersSize);
            }
            //
            {
                // Both sizes have to be written before either array, or the reader, which takes
                // two sizes in a row, misparses the record.
                bw.Write(in_pObject.DataSize);
            }
            //
            {
                arraySize = in_pObject.ChunkHeadersSize;
                EncodeArray(bw, in_pObject.ChunkHeadersData, arraySize);
            }
            //
            {
                // Data is the last block, so its element count DataSize decides where the record
                // ends inside the EncodeSize buffer.
                arraySize = in_pObject.DataSize;
                EncodeArray(bw, in_pObject.Data, arraySize);
            }


            return result;
        }
        //
        public static ID3D11ASYNCHRONOUS_ADDREF LoadID3D11ASYNCHRONOUS_ADDREF(byte[] in_Data)
        {
            // Reads an eight-byte ParentId, an eight-byte ObjectId, then Return. The GETDATASIZE
            // and RELEASE records use the same layout.
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            //

            ID3D11ASYNCHRONOUS_ADDREF newObject = new ID3D11ASYNCHRONOUS_ADDREF();

            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ParentId = (UInt32)iTemp;
            }
            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                // ObjectId is narrowed the same way as ParentId: only the low 32 bits of the eight
                // stored bytes are kept.
                newObject.ObjectId = (UInt32)iTemp;
            }
            //
            {
                // Return is read through the Load overload for its own type. Unlike the ids, it is
                // not routed through a UInt64 temporary.
                Load(ref newObject.Return, br);
            }

            return newObject;
        }
        //
        public static byte[] EncodeID3D11ASYNCHRONOUS_ADDREF(ID3D11ASYNCHRONOUS_ADDREF in_pObject)
        {
            // Mirrors LoadID3D11ASYNCHRONOUS_ADDREF. Both ids are widened to eight bytes, and
            // Return is written at its own width.
            byte[] result = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(result, 0, result.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            //
            {
                UInt64 iTemp = in_pObject.ParentId;
                bw.Write(iTemp);
            }
            //
            {
                UInt64 iTemp = in_pObject.ObjectId;
                bw.Write(iTemp);
            }
            //
            {
                // Return is written directly, so its byte width follows its declared type rather
                // than the fixed eight bytes used for ids.
                bw.Write(in_pObject.Return);
            }


            return result;
        }
        //
        public static ID3D11ASYNCHRONOUS_GETDATASIZE LoadID3D11ASYNCHRONOUS_GETDATASIZE(byte[] in_Data)
        {
            // Same three-field layout as the ADDREF record: ParentId, ObjectId, Return, in that
            // order.
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            //

            ID3D11ASYNCHRONOUS_GETDATASIZE newObject = new ID3D11ASYNCHRONOUS_GETDATASIZE();

            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ParentId = (UInt32)iTemp;
            }
            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ObjectId = (UInt32)iTemp;
            }
            //
            {
                Load(ref newObject.Return, br);
            }

            return newObject;
        }
        //
        public static byte[] EncodeID3D11ASYNCHRONOUS_GETDATASIZE(ID3D11ASYNCHRONOUS_GETDATASIZE in_pObject)
        {
            // The encoder writes the identical layout to EncodeID3D11ASYNCHRONOUS_ADDREF, so
            // EncodeSize must again cover 16 bytes of ids plus Return.
            byte[] result = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(result, 0, result.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            //
            {
                UInt64 iTemp = in_pObject.ParentId;
                bw.Write(iTemp);
            }
            //
            {
                UInt64 iTemp = in_pObject.ObjectId;
                bw.Write(iTemp);
            }
            //
            {
                bw.Write(in_pObject.Return);
            }


            return result;
        }
        //
        public static ID3D11ASYNCHRONOUS_GETDEVICE LoadID3D11ASYNCHRONOUS_GETDEVICE(byte[] in_Data)
        {
            // Three eight-byte values in a row: ParentId, ObjectId and ppDevice, each narrowed to
            // 32 bits on load.
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            //

            ID3D11ASYNCHRONOUS_GETDEVICE newObject = new ID3D11ASYNCHRONOUS_GETDEVICE();

            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ParentId = (UInt32)iTemp;
            }
            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ObjectId = (UInt32)iTemp;
            }
            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                // ppDevice is treated like an id: eight bytes are consumed and only the low 32
                // bits are kept. A stored 0x00000002_00000010 loads as 0x10.
                newObject.ppDevice = (UInt32)iTemp;
            }

            return newObject;
        }
        //
        public static byte[] EncodeID3D11ASYNCHRONOUS_GETDEVICE(ID3D11ASYNCHRONOUS_GETDEVICE in_pObject)
        {
            // Writes exactly 24 bytes of content, three UInt64 values, so an EncodeSize of 24
            // fills the buffer with nothing left over.
            byte[] result = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(result, 0, result.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            //
            {
                UInt64 iTemp = in_pObject.ParentId;
                bw.Write(iTemp);
            }
            //
            {
                UInt64 iTemp = in_pObject.ObjectId;
                bw.Write(iTemp);
            }
            //
            {
                // Widening ppDevice to UInt64 keeps this block at eight bytes, matching the
                // eight-byte read in the loader.
                UInt64 iTemp = in_pObject.ppDevice;
                bw.Write(iTemp);
            }


            return result;
        }
        //
        public static ID3D11ASYNCHRONOUS_GETPRIVATEDATA LoadID3D11ASYNCHRONOUS_GETPRIVATEDATA(byte[] in_Data)
        {
            // Reads the ids, Return and the GUID, then an optional pDataSize guarded by a flag
            // byte, then pData.
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            //

            ID3D11ASYNCHRONOUS_GETPRIVATEDATA newObject = new ID3D11ASYNCHRONOUS_GETPRIVATEDATA();

            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ParentId = (UInt32)iTemp;
            }
            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ObjectId = (UInt32)iTemp;
            }
            //
            {
                Load(ref newObject.Return, br);
            }
            //
            {
                // LoadGUID must consume exactly the bytes EncodeGUID writes, because the flag byte
                // that follows is read from wherever the GUID ends.
                newObject.guid = LoadGUID(br);
            }
            //
            {
                // ReadBoolean consumes one byte and treats any nonzero value as true. It throws
                // EndOfStreamException if in_Data ends before this byte.
                newObject.bpDataSizePtr = br.ReadBoolean();
                if (newObject.bpDataSizePtr)
                {
                    // pDataSize is read only when the flag is set. Otherwise it keeps its default
                    // value and pData starts right after the flag byte.
                    Load(ref newObject.pDataSize, br);
                }
            }
            //
            {
                Load(ref newObject.pData, br);
            }

            return newObject;
        }
        //
        public static byte[] EncodeID3D11ASYNCHRONOUS_GETPRIVATEDATA(ID3D11ASYNCHRONOUS_GETPRIVATEDATA in_pObject)
        {
            // Mirrors the loader: ids, Return, GUID, the flag byte, pDataSize only when the flag
            // is true, then pData.
            byte[] result = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(result, 0, result.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            //
            {
                UInt64 iTemp = in_pObject.ParentId;
                bw.Write(iTemp);
            }
            //
            {
                UInt64 iTemp = in_pObject.ObjectId;
                bw.Write(iTemp);
            }
            //
            {
                bw.Write(in_pObject.Return);
            }
            //
            {
                EncodeGUID(bw, in_pObject.guid);
            }
            //
            {
                // BinaryWriter stores a bool as one byte, 1 or 0. pDataSize follows only when it
                // is true, so EncodeSize must count pDataSize only in that case.
                bw.Write(in_pObject.bpDataSizePtr);
                if (in_pObject.bpDataSizePtr)
                {
                    bw.Write(in_pObject.pDataSize);
                }
            }
            //
            {
                // pData is written with the overload its type selects and has no length or flag in
                // front of it.
                bw.Write(in_pObject.pData);
            }


            return result;
        }
        //
        public static ID3D11ASYNCHRONOUS_QUERYINTERFACE LoadID3D11ASYNCHRONOUS_QUERYINTERFACE(byte[] in_Data)
        {
            // Reads the ids, Return, the interface GUID riid, then ppvObject as another eight-byte
            // value narrowed to 32 bits.
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            //

            ID3D11ASYNCHRONOUS_QUERYINTERFACE newObject = new ID3D11ASYNCHRONOUS_QUERYINTERFACE();

            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ParentId = (UInt32)iTemp;
            }
            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ObjectId = (UInt32)iTemp;
            }
            //
            {
                Load(ref newObject.Return, br);
            }
            //
            {
                // riid comes after Return here, so the GUID's position depends on the width of
                // Return.
                newObject.riid = LoadGUID(br);
            }
            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                // ppvObject is stored like an id: eight bytes on the wire, and only the low 32
                // bits are kept in the object.
                newObject.ppvObject = (UInt32)iTemp;
            }

            return newObject;
        }
        //
        public static byte[] EncodeID3D11ASYNCHRONOUS_QUERYINTERFACE(ID3D11ASYNCHRONOUS_QUERYINTERFACE in_pObject)
        {
            // Writes ParentId, ObjectId, Return, riid, then ppvObject widened to eight bytes.
            byte[] result = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(result, 0, result.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            //
            {
                UInt64 iTemp = in_pObject.ParentId;
                bw.Write(iTemp);
            }
            //
            {
                UInt64 iTemp = in_pObject.ObjectId;
                bw.Write(iTemp);
            }
            //
            {
                bw.Write(in_pObject.Return);
            }
            //
            {
                EncodeGUID(bw, in_pObject.riid);
            }
            //
            {
                // Widening ppvObject to UInt64 keeps this field at the eight bytes the loader
                // reads.
                UInt64 iTemp = in_pObject.ppvObject;
                bw.Write(iTemp);
            }


            return result;
        }
        //
        public static ID3D11ASYNCHRONOUS_RELEASE LoadID3D11ASYNCHRONOUS_RELEASE(byte[] in_Data)
        {
            // Same layout as the ADDREF record: eight-byte ParentId, eight-byte ObjectId, then
            // Return.
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            //

            ID3D11ASYNCHRONOUS_RELEASE newObject = new ID3D11ASYNCHRONOUS_RELEASE();

            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ParentId = (UInt32)iTemp;
            }
            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ObjectId = (UInt32)iTemp;
            }
            //
            {
                Load(ref newObject.Return, br);
            }

            return newObject;
        }
        //
        public static byte[] EncodeID3D11ASYNCHRONOUS_RELEASE(ID3D11ASYNCHRONOUS_RELEASE in_pObject)
        {
            // The bytes written match EncodeID3D11ASYNCHRONOUS_ADDREF, so the two records are told
            // apart only by how they are dispatched, not by their content.
            byte[] result = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(result, 0, result.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            //
            {
                UInt64 iTemp = in_pObject.ParentId;
                bw.Write(iTemp);
            }
            //
            {
                UInt64 iTemp = in_pObject.ObjectId;
                bw.Write(iTemp);
            }
            //
            {
                bw.Write(in_pObject.Return);
            }


            return result;
        }
        //
        public static ID3D11ASYNCHRONOUS_SETPRIVATEDATA LoadID3D11ASYNCHRONOUS_SETPRIVATEDATA(byte[] in_Data)
        {
            // Reads the ids, Return, the GUID, then DataSize and pData as two fixed fields with no
            // flag between them.
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            //

            ID3D11ASYNCHRONOUS_SETPRIVATEDATA newObject = new ID3D11ASYNCHRONOUS_SETPRIVATEDATA();

            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ParentId = (UInt32)iTemp;
            }
            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ObjectId = (UInt32)iTemp;
            }
            //
            {
                Load(ref newObject.Return, br);
            }
            //
            {
                newObject.guid = LoadGUID(br);
            }
            //
            {
                // DataSize is always present here, unlike the flagged pDataSize in the
                // GETPRIVATEDATA record.
                Load(ref newObject.DataSize, br);
            }
            //
            {
                // pData is read after DataSize and is not sized by it in this method; its own type
                // alone decides how many bytes are consumed.
                Load(ref newObject.pData, br);
            }

            return newObject;
        }
        //
        public static byte[] EncodeID3D11ASYNCHRONOUS_SETPRIVATEDATA(ID3D11ASYNCHRONOUS_SETPRIVATEDATA in_pObject)
        {
            // Writes ids, Return, GUID, DataSize, then pData, in the order the loader reads them.
            byte[] result = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(result, 0, result.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            //
            {
                UInt64 iTemp = in_pObject.ParentId;
                bw.Write(iTemp);
            }
            //
            {
                UInt64 iTemp = in_pObject.ObjectId;
                bw.Write(iTemp);
            }
            //
            {
                bw.Write(in_pObject.Return);
            }
            //
            {
                EncodeGUID(bw, in_pObject.guid);
            }
            //
            {
                // DataSize is written as a plain value. No array follows that is sized from it.
                bw.Write(in_pObject.DataSize);
            }
            //
            {
                bw.Write(in_pObject.pData);
            }


            return result;
        }
        //
        public static ID3D11ASYNCHRONOUS_SETPRIVATEDATAINTERFACE LoadID3D11ASYNCHRONOUS_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            // Same as the SETPRIVATEDATA record but without DataSize, so pData comes straight
            // after the GUID.
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            //

            ID3D11ASYNCHRONOUS_SETPRIVATEDATAINTERFACE newObject = new ID3D11ASYNCHRONOUS_SETPRIVATEDATAINTERFACE();

            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ParentId = (UInt32)iTemp;
            }
            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ObjectId = (UInt32)iTemp;
            }
            //
            {
                Load(ref newObject.Return, br);
            }
            //
            {
                newObject.guid = LoadGUID(br);
            }
            //
            {
                // pData is the last field and follows the GUID directly.
                Load(ref newObject.pData, br);
            }

            return newObject;
        }
        //
        public static byte[] EncodeID3D11ASYNCHRONOUS_SETPRIVATEDATAINTERFACE(ID3D11ASYNCHRONOUS_SETPRIVATEDATAINTERFACE in_pObject)
        {
            // Writes ids, Return, the GUID and pData. This is four fewer fields than a
            // SETPRIVATEDATA record would need, so EncodeSize is smaller by the width of DataSize.
            byte[] result = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(result, 0, result.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            //
            {
                UInt64 iTemp = in_pObject.ParentId;
                bw.Write(iTemp);
            }
            //
            {
                UInt64 iTemp = in_pObject.ObjectId;
                bw.Write(iTemp);
            }
            //
            {
                bw.Write(in_pObject.Return);
            }
            //
            {
                EncodeGUID(bw, in_pObject.guid);
            }
            //
            {
                bw.Write(in_pObject.pData);
            }


            return result;
        }
        //
        public static ID3D11BLENDSTATE_ADDREF LoadID3D11BLENDSTATE_ADDREF(byte[] in_Data)
        {
            // Same three-field layout as the asynchronous ADDREF record: eight-byte ParentId,
            // eight-byte ObjectId, Return.
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            //

            ID3D11BLENDSTATE_ADDREF newObject = new ID3D11BLENDSTATE_ADDREF();

            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ParentId = (UInt32)iTemp;
            }
            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ObjectId = (UInt32)iTemp;
            }
            //
            {
                Load(ref newObject.Return, br);
            }

            return newObject;
        }
        //
        public static byte[] EncodeID3D11BLENDSTATE_ADDREF(ID3D11BLENDSTATE_ADDREF in_pObject)
        {
            // Writes both ids widened to eight bytes, then Return at its own width.
            byte[] result = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(result, 0, result.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            //
            {
                UInt64 iTemp = in_pObject.ParentId;
                bw.Write(iTemp);
            }
            //
            {
                UInt64 iTemp = in_pObject.ObjectId;
                bw.Write(iTemp);
            }
            //
            {
                bw.Write(in_pObject.Return);
            }


            return result;
        }
        //
        public static ID3D11BLENDSTATE_GETDESC LoadID3D11BLENDSTATE_GETDESC(byte[] in_Data)
        {
            // Reads the ids, then a flag byte, then a full blend description only when the flag is
            // set.
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            //

            ID3D11BLENDSTATE_GETDESC newObject = new ID3D11BLENDSTATE_GETDESC();

            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ParentId = (UInt32)iTemp;
            }
            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ObjectId = (UInt32)iTemp;
            }
            //
            {
                // The flag is read with ReadBoolean, so one byte is consumed and any nonzero value
                // counts as true.
                newObject.bpDescPtr = br.ReadBoolean();
                if (newObject.bpDescPtr)
                {
                    // When the flag is false, pDesc keeps its default and the record ends right
                    // after the flag byte.
                    newObject.pDesc = LoadD3D11_BLEND_DESC(br);
                }
            }

            return newObject;
        }
        //
        public static byte[] EncodeID3D11BLENDSTATE_GETDESC(ID3D11BLENDSTATE_GETDESC in_pObject)
        {
            // Writes the ids, the flag byte, and the blend description only when bpDescPtr is
            // true.
            byte[] result = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(result, 0, result.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            //
            {
                UInt64 iTemp = in_pObject.ParentId;
                bw.Write(iTemp);
            }
            //
            {
                UInt64 iTemp = in_pObject.ObjectId;
                bw.Write(iTemp);
            }
            //
            {
                bw.Write(in_pObject.bpDescPtr);
                if (in_pObject.bpDescPtr)
                {
                    // EncodeD3D11_BLEND_DESC writes into the same writer, so its output has to fit
                    // inside EncodeSize together with the 17 bytes of ids and flag before it.
                    EncodeD3D11_BLEND_DESC(bw, in_pObject.pDesc);
                }
            }


            return result;
        }
        //
        public static ID3D11BLENDSTATE_GETDEVICE LoadID3D11BLENDSTATE_GETDEVICE(byte[] in_Data)
        {
            // Three eight-byte values in a row: ParentId, ObjectId and ppDevice, narrowed to 32
            // bits on load.
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            //

            ID3D11BLENDSTATE_GETDEVICE newObject = new ID3D11BLENDSTATE_GETDEVICE();

            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ParentId = (UInt32)iTemp;
            }
            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ObjectId = (UInt32)iTemp;
            }
            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                // Only the low 32 bits of the stored ppDevice are kept, the same as for the ids
                // above it.
                newObject.ppDevice = (UInt32)iTemp;
            }

            return newObject;
        }
        //
        public static byte[] EncodeID3D11BLENDSTATE_GETDEVICE(ID3D11BLENDSTATE_GETDEVICE in_pObject)
        {
            // Writes 24 bytes of content: ParentId, ObjectId and ppDevice, each as UInt64.
            byte[] result = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(result, 0, result.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            //
            {
                UInt64 iTemp = in_pObject.ParentId;
                bw.Write(iTemp);
            }
            //
            {
                UInt64 iTemp = in_pObject.ObjectId;
                bw.Write(iTemp);
            }
            //
            {
                UInt64 iTemp = in_pObject.ppDevice;
                bw.Write(iTemp);
            }


            return result;
        }
        //
        public static ID3D11BLENDSTATE_GETPRIVATEDATA LoadID3D11BLENDSTATE_GETPRIVATEDATA(byte[] in_Data)
        {
            // Reads ids, Return, the GUID, an optional pDataSize after a flag byte, then pData,
            // the same layout as the asynchronous GETPRIVATEDATA record.
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            //

            ID3D11BLENDSTATE_GETPRIVATEDATA newObject = new ID3D11BLENDSTATE_GETPRIVATEDATA();

            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ParentId = (UInt32)iTemp;
            }
            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ObjectId = (UInt32)iTemp;
            }
            //
            {
                Load(ref newObject.Return, br);
            }
            //
            {
                newObject.guid = LoadGUID(br);
            }
            //
            {
                // One flag byte decides whether pDataSize is present. If in_Data ends here,
                // ReadBoolean throws EndOfStreamException.
                newObject.bpDataSizePtr = br.ReadBoolean();
                if (newObject.bpDataSizePtr)
                {
                    // When the flag is false this read is skipped, so pData is taken from the
                    // bytes right after the flag.
                    Load(ref newObject.pDataSize, br);
                }
            }
            //
            {
                Load(ref newObject.pData, br);
            }

            return newObject;
        }
        //
        public static byte[] EncodeID3D11BLENDSTATE_GETPRIVATEDATA(ID3D11BLENDSTATE_GETPRIVATEDATA in_pObject)
        {
            // Writes the same sequence the loader expects, including pDataSize only when
            // bpDataSizePtr is true.
            byte[] result = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(result, 0, result.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            //
            {
                UInt64 iTemp = in_pObject.ParentId;
                bw.Write(iTemp);
            }
            //
            {
                UInt64 iTemp = in_pObject.ObjectId;
                bw.Write(iTemp);
            }
            //
            {
                bw.Write(in_pObject.Return);
            }
            //
            {
                EncodeGUID(bw, in_pObject.guid);
            }
            //
            {
                bw.Write(in_pObject.bpDataSizePtr);
                // With the flag false only its single zero byte is written, and pData follows at
                // once.
                if (in_pObject.bpDataSizePtr)
                {
                    bw.Write(in_pObject.pDataSize);
                }
            }
            //
            {
                bw.Write(in_pObject.pData);
            }


            return result;
        }
        //
        public static ID3D11BLENDSTATE_QUERYINTERFACE LoadID3D11BLENDSTATE_QUERYINTERFACE(byte[] in_Data)
        {
            // Reads ids, Return, riid, then ppvObject as an eight-byte value narrowed to 32 bits.
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            //

            ID3D11BLENDSTATE_QUERYINTERFACE newObject = new ID3D11BLENDSTATE_QUERYINTERFACE();

            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ParentId = (UInt32)iTemp;
            }
            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ObjectId = (UInt32)iTemp;
            }
            //
            {
                Load(ref newObject.Return, br);
            }
            //
            {
                newObject.riid = LoadGUID(br);
            }
            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                // Only the low 32 bits of the eight stored bytes survive in ppvObject.
                newObject.ppvObject = (UInt32)iTemp;
            }

            return newObject;
        }
        //
        public static byte[] EncodeID3D11BLENDSTATE_QUERYINTERFACE(ID3D11BLENDSTATE_QUERYINTERFACE in_pObject)
        {
            // Writes ParentId, ObjectId, Return, riid, then ppvObject widened to eight bytes.
            byte[] result = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(result, 0, result.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            //
            {
                UInt64 iTemp = in_pObject.ParentId;
                bw.Write(iTemp);
            }
            //
            {
                UInt64 iTemp = in_pObject.ObjectId;
                bw.Write(iTemp);
            }
            //
            {
                bw.Write(in_pObject.Return);
            }
            //
            {
                EncodeGUID(bw, in_pObject.riid);
            }
            //
            {
                UInt64 iTemp = in_pObject.ppvObject;
                bw.Write(iTemp);
            }


            return result;
        }
        //
        public static ID3D11BLENDSTATE_RELEASE LoadID3D11BLENDSTATE_RELEASE(byte[] in_Data)
        {
            // Same layout as the ADDREF record: eight-byte ParentId, eight-byte ObjectId, then
            // Return.
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            //

            ID3D11BLENDSTATE_RELEASE newObject = new ID3D11BLENDSTATE_RELEASE();

            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ParentId = (UInt32)iTemp;
            }
            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ObjectId = (UInt32)iTemp;
            }
            //
            {
                Load(ref newObject.Return, br);
            }

            return newObject;
        }
        //
        public static byte[] EncodeID3D11BLENDSTATE_RELEASE(ID3D11BLENDSTATE_RELEASE in_pObject)
        {
            // Produces the same bytes as EncodeID3D11BLENDSTATE_ADDREF would for equal field
            // values.
            byte[] result = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(result, 0, result.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            //
            {
                UInt64 iTemp = in_pObject.ParentId;
                bw.Write(iTemp);
            }
            //
            {
                UInt64 iTemp = in_pObject.ObjectId;
                bw.Write(iTemp);
            }
            //
            {
                bw.Write(in_pObject.Return);
            }


            return result;
        }
        //
        public static ID3D11BLENDSTATE_SETPRIVATEDATA LoadID3D11BLENDSTATE_SETPRIVATEDATA(byte[] in_Data)
        {
            // Reads ids, Return, the GUID, then DataSize and pData with no flag between them.
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            //

            ID3D11BLENDSTATE_SETPRIVATEDATA newObject = new ID3D11BLENDSTATE_SETPRIVATEDATA();

            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ParentId = (UInt32)iTemp;
            }
            //
            {
                UInt64 iTemp = new UInt64();
                Load(ref iTemp, br);
                newObject.ObjectId = (UInt32)iTemp;
            }
            //
            {
                Load(ref newObject.Return, br);
            }
            //
            {
                newObject.guid = LoadGUID(br);
            }
            //
            {
                // DataSize is always read here, and pData begins right after it.
                Load(ref newObject.DataSize, br);
            }
            //
            {
                Load(ref newObject.pData, br);
            }

            return newObject;
        }
        //
        public static byte[] EncodeID3D11BLENDSTATE_SETPRIVATEDATA(ID3D11BLENDSTATE_SETPRIVATEDATA in_pObject)
        {
            // Writes ids, Return, GUID, DataSize and pData in the loader's order. EncodeSize must
            // cover all six fields.
            byte[] result = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(result, 0, result.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            //
            {
                UInt64 iTemp = in_pObject.ParentId;
                bw.Write(iTemp);
            }
            //
            {
                UInt64 iTemp = in_pObject.ObjectId;
                bw.Write(iTemp);
            }
            //
            {
                bw.Write(in_pObject.Return);
            }
            //
            {
                EncodeGUID(bw, in_pObject.guid);
            }
            //
            {
                bw.Write(in_pObject.DataSize);
            }
            //
            {
                // pData is the final field. Whatever part of the EncodeSize buffer it leaves
                // unused remains zero in the returned array.
                bw.Write(in_pObject.pData);
            }


            // Returns the full EncodeSize array, including any zero tail left after pData.
            return result;
        }
        //
        #endregion
    }
}
