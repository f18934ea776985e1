/*
 * Converts recorded call records to and from flat byte arrays. The calls covered are the
 * vertex-shader slot setters on ID3D10Device1, the ID3D10DeviceChild reference, private-data and
 * interface calls, and several ID3D10Device counter, format and clear calls. Each Encode method
 * allocates a buffer of the record's EncodeSize, wraps it in a MemoryStream and BinaryWriter, and
 * writes the fields in a fixed order; each Load method walks a BinaryReader over that same layout
 * and fills a new record. The layout is purely positional: ParentId and ObjectId lead as 8-byte
 * values, then come the call-specific fields, and optional data sits behind a one-byte presence
 * flag. Scalar, array, GUID and width-conversion work goes through the class's shared Load,
 * LoadArray, EncodeArray, CopyArray32to64, CopyArray64to32, LoadGUID and EncodeGUID helpers.
 */
using System.Data.Sql;
using System.Data.SqlClient;
using DBCommon;
using System.Data.SqlTypes;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Writes a VSSetConstantBuffers record as: the two ids, StartSlot, NumBuffers, a presence
        /// flag and, only when the flag is set, NumBuffers buffer handles staged as 64-bit entries.
        /// The buffer size comes from the record's EncodeSize, so that value must cover every byte
        /// written here.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_VSSETCONSTANTBUFFERS(ID3D10DEVICE1_VSSETCONSTANTBUFFERS in_pObject)
        {
            // A MemoryStream built over an existing array cannot grow, so writing past EncodeSize
            // throws NotSupportedException. If EncodeSize is larger than the bytes written, the
            // unused tail of the returned array stays zero.
            byte[] serial_data = new byte[in_pObject.EncodeSize];
            uint EncodeCount = 0;
            MemoryStream stream = new MemoryStream(serial_data, 0, serial_data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong tmp_encode = 0;

            // Each id is first copied into a ulong so that BinaryWriter takes its 8-byte overload.
            // The loaders read the ids back at that width and narrow them to uint.
            tmp_encode = in_pObject.ParentId;
            writer.Write(tmp_encode);

            tmp_encode = in_pObject.ObjectId;
            writer.Write(tmp_encode);

            // StartSlot and NumBuffers use whatever Write overload matches their declared types. A
            // reader must consume them in this same order and at the same widths.
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumBuffers);
            // A bool is written as a single byte. The reader tests this flag before touching any
            // handle entries, so the flag must come immediately before the array.
            writer.Write(in_pObject.bppConstantBuffersPtr);
            if(in_pObject.bppConstantBuffersPtr)
            {
                // The expression reduces to NumBuffers. For example, NumBuffers 3 gives 3 * 8 / 8
                // = 3 entries.
                EncodeCount = in_pObject.NumBuffers * 8 / 8;
                // The handles are staged in a ulong array so that the element width written
                // matches the ulong array that LoadArray fills on the decode side.
                ulong[] pConvertMem = new ulong[EncodeCount];
                CopyArray32to64(in_pObject.ppConstantBuffers, ref pConvertMem, EncodeCount);
                EncodeArray(writer, pConvertMem, EncodeCount);
            }

            // The whole preallocated array is returned, whatever number of bytes was actually
            // written into it.
            return serial_data;
        }

        /// <summary>
        /// Rebuilds a VSSetSamplers record from the bytes produced by
        /// EncodeID3D10DEVICE1_VSSETSAMPLERS, reading fields in exactly the order they were
        /// written. If a BinaryReader read such as ReadBoolean runs past the end of a short input,
        /// it throws EndOfStreamException.
        /// </summary>
        public static ID3D10DEVICE1_VSSETSAMPLERS LoadID3D10DEVICE1_VSSETSAMPLERS(byte[] in_Data)
        {
            // When the presence flag reads false, DecodeCount stays 0 and ppSamplers is left
            // unassigned.
            uint DecodeCount = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE1_VSSETSAMPLERS new_object = new ID3D10DEVICE1_VSSETSAMPLERS();
            ulong tmp_decode = 0;

            // Each id is read into a 64-bit temporary and then cast to uint, which in the default
            // unchecked context keeps only the low 32 bits. For example, 0x100000007 becomes 7.
            Load(ref tmp_decode, reader);
            new_object.ParentId = (uint)tmp_decode;

            Load(ref tmp_decode, reader);
            new_object.ObjectId = (uint)tmp_decode;

            // StartSlot and NumSamplers are read before the flag because NumSamplers sizes the
            // array that follows.
            Load(ref new_object.StartSlot, reader);
            Load(ref new_object.NumSamplers, reader);
            // ReadBoolean consumes one byte, and any nonzero byte reads as true.
            new_object.bppSamplersPtr = reader.ReadBoolean();
            if(new_object.bppSamplersPtr)
            {
                // DecodeCount equals NumSamplers. For example, 2 samplers means two ulong entries
                // are read.
                DecodeCount = new_object.NumSamplers * 8 / 8;
                ulong[] Samplers64 = new ulong[DecodeCount];
                LoadArray(ref Samplers64, DecodeCount, reader);

                // The 64-bit entries are copied into a new uint array of the same length, which is
                // the element type the record holds.
                new_object.ppSamplers = new uint[DecodeCount];
                CopyArray64to32(Samplers64, ref new_object.ppSamplers, DecodeCount);
            }
            
            return new_object;
        }

        /// <summary>
        /// Inverse of LoadID3D10DEVICE1_VSSETSAMPLERS: 8-byte ids, StartSlot, NumSamplers, the
        /// flag, then the sampler entries when the flag is set. Any change to this order needs the
        /// same change in the loader.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_VSSETSAMPLERS(ID3D10DEVICE1_VSSETSAMPLERS in_pObject)
        {
            byte[] serial_data = new byte[in_pObject.EncodeSize];
            uint EncodeCount = 0;
            MemoryStream stream = new MemoryStream(serial_data, 0, serial_data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong tmp_encode = 0;

            tmp_encode = in_pObject.ParentId;
            writer.Write(tmp_encode);

            tmp_encode = in_pObject.ObjectId;
            writer.Write(tmp_encode);

            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumSamplers);
            writer.Write(in_pObject.bppSamplersPtr);
            if(in_pObject.bppSamplersPtr)
            {
                // The count is taken from NumSamplers, not from the array's length. The loader
                // sizes its array from the NumSamplers it reads, so the two must agree for a round
                // trip to return the same entries.
                EncodeCount = in_pObject.NumSamplers * 8 / 8;
                ulong[] pConvertMem = new ulong[EncodeCount];
                CopyArray32to64(in_pObject.ppSamplers, ref pConvertMem, EncodeCount);
                EncodeArray(writer, pConvertMem, EncodeCount);
            }

            return serial_data;
        }

        /// <summary>
        /// The VSSetShader layout is three 8-byte values with no presence flag: ParentId, ObjectId
        /// and the shader handle, each narrowed to uint on load.
        /// </summary>
        public static ID3D10DEVICE1_VSSETSHADER LoadID3D10DEVICE1_VSSETSHADER(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE1_VSSETSHADER new_object = new ID3D10DEVICE1_VSSETSHADER();
            ulong tmp_decode = 0;

            Load(ref tmp_decode, reader);
            new_object.ParentId = (uint)tmp_decode;

            Load(ref tmp_decode, reader);
            new_object.ObjectId = (uint)tmp_decode;

            // The shader handle is always present on the wire as a 64-bit value; narrowing keeps
            // its low 32 bits, the same as for the ids.
            Load(ref tmp_decode, reader);
            new_object.pVertexShader = (uint)tmp_decode;

            return new_object;
        }

        /// <summary>
        /// Three ulong writes make a fixed 24-byte payload, so EncodeSize must be at least 24 for
        /// this record.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_VSSETSHADER(ID3D10DEVICE1_VSSETSHADER in_pObject)
        {
            byte[] serial_data = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(serial_data, 0, serial_data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong tmp_encode = 0;

            tmp_encode = in_pObject.ParentId;
            writer.Write(tmp_encode);

            tmp_encode = in_pObject.ObjectId;
            writer.Write(tmp_encode);

            tmp_encode = in_pObject.pVertexShader;
            writer.Write(tmp_encode);

            return serial_data;
        }

        /// <summary>
        /// Uses the same layout as the sampler loader, with NumViews as the count: ids, StartSlot,
        /// NumViews, a flag, then NumViews 64-bit view handles narrowed into a uint array.
        /// </summary>
        public static ID3D10DEVICE1_VSSETSHADERRESOURCES LoadID3D10DEVICE1_VSSETSHADERRESOURCES(byte[] in_Data)
        {
            uint DecodeCount = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE1_VSSETSHADERRESOURCES new_object = new ID3D10DEVICE1_VSSETSHADERRESOURCES();
            ulong tmp_decode = 0;

            Load(ref tmp_decode, reader);
            new_object.ParentId = (uint)tmp_decode;

            Load(ref tmp_decode, reader);
            new_object.ObjectId = (uint)tmp_decode;

            // NumViews must be read before the flag and the array, because it fixes how many
            // entries LoadArray consumes.
            Load(ref new_object.StartSlot, reader);
            Load(ref new_object.NumViews, reader);
            new_object.bppShaderResourceViewsPtr = reader.ReadBoolean();
            if(new_object.bppShaderResourceViewsPtr)
            {
                // For example, NumViews 4 reads four ulong entries; if the flag is false, nothing
                // follows and ppShaderResourceViews stays unassigned.
                DecodeCount = new_object.NumViews * 8 / 8;
                ulong[] Views64 = new ulong[DecodeCount];
                LoadArray(ref Views64, DecodeCount, reader);

                new_object.ppShaderResourceViews = new uint[DecodeCount];
                CopyArray64to32(Views64, ref new_object.ppShaderResourceViews, DecodeCount);
            }
            
            return new_object;
        }

        /// <summary>
        /// Writes the shader-resource-view record in the loader's order. EncodeCount is taken from
        /// NumViews, so NumViews must match the number of views meant to round-trip.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_VSSETSHADERRESOURCES(ID3D10DEVICE1_VSSETSHADERRESOURCES in_pObject)
        {
            byte[] serial_data = new byte[in_pObject.EncodeSize];
            uint EncodeCount = 0;
            MemoryStream stream = new MemoryStream(serial_data, 0, serial_data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong tmp_encode = 0;

            tmp_encode = in_pObject.ParentId;
            writer.Write(tmp_encode);

            tmp_encode = in_pObject.ObjectId;
            writer.Write(tmp_encode);

            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumViews);
            writer.Write(in_pObject.bppShaderResourceViewsPtr);
            if(in_pObject.bppShaderResourceViewsPtr)
            {
                EncodeCount = in_pObject.NumViews * 8 / 8;
                ulong[] pConvertMem = new ulong[EncodeCount];
                CopyArray32to64(in_pObject.ppShaderResourceViews, ref pConvertMem, EncodeCount);
                EncodeArray(writer, pConvertMem, EncodeCount);
            }

            return serial_data;
        }

        /// <summary>
        /// AddRef carries only the ids and the Return value; the Load overload chosen for Return
        /// sets how many bytes it consumes.
        /// </summary>
        public static ID3D10DEVICECHILD_ADDREF LoadID3D10DEVICECHILD_ADDREF(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICECHILD_ADDREF new_object = new ID3D10DEVICECHILD_ADDREF();
            ulong tmp_decode = 0;

            Load(ref tmp_decode, reader);
            new_object.ParentId = (uint)tmp_decode;

            Load(ref tmp_decode, reader);
            new_object.ObjectId = (uint)tmp_decode;

            Load(ref new_object.Return, reader);

            return new_object;
        }

        /// <summary>
        /// Return is written with the overload for its declared type. It must match the width that
        /// LoadID3D10DEVICECHILD_ADDREF reads.
        /// </summary>
        public static byte[] EncodeID3D10DEVICECHILD_ADDREF(ID3D10DEVICECHILD_ADDREF in_pObject)
        {
            byte[] serial_data = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(serial_data, 0, serial_data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong tmp_encode = 0;

            tmp_encode = in_pObject.ParentId;
            writer.Write(tmp_encode);

            tmp_encode = in_pObject.ObjectId;
            writer.Write(tmp_encode);

            writer.Write(in_pObject.Return);

            return serial_data;
        }

        /// <summary>
        /// GetDevice stores ppDevice as a handle: 8 bytes on the wire, narrowed to uint on load
        /// like the ids.
        /// </summary>
        public static ID3D10DEVICECHILD_GETDEVICE LoadID3D10DEVICECHILD_GETDEVICE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICECHILD_GETDEVICE new_object = new ID3D10DEVICECHILD_GETDEVICE();
            ulong tmp_decode = 0;

            Load(ref tmp_decode, reader);
            new_object.ParentId = (uint)tmp_decode;

            Load(ref tmp_decode, reader);
            new_object.ObjectId = (uint)tmp_decode;

            Load(ref tmp_decode, reader);
            new_object.ppDevice = (uint)tmp_decode;

            return new_object;
        }

        /// <summary>
        /// Writes three ulong values, so the payload is 24 bytes and EncodeSize must be at least
        /// that.
        /// </summary>
        public static byte[] EncodeID3D10DEVICECHILD_GETDEVICE(ID3D10DEVICECHILD_GETDEVICE in_pObject)
        {
            byte[] serial_data = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(serial_data, 0, serial_data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong tmp_encode = 0;

            tmp_encode = in_pObject.ParentId;
            writer.Write(tmp_encode);

            tmp_encode = in_pObject.ObjectId;
            writer.Write(tmp_encode);

            tmp_encode = in_pObject.ppDevice;
            writer.Write(tmp_encode);

            return serial_data;
        }

        /// <summary>
        /// Reads Return, then the GUID, then pDataSize, then pData. None of them is behind a
        /// presence flag, so each always occupies space in the input.
        /// </summary>
        public static ID3D10DEVICECHILD_GETPRIVATEDATA LoadID3D10DEVICECHILD_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICECHILD_GETPRIVATEDATA new_object = new ID3D10DEVICECHILD_GETPRIVATEDATA();
            ulong tmp_decode = 0;

            Load(ref tmp_decode, reader);
            new_object.ParentId = (uint)tmp_decode;

            Load(ref tmp_decode, reader);
            new_object.ObjectId = (uint)tmp_decode;

            Load(ref new_object.Return, reader);

            // LoadGUID and EncodeGUID must agree on the GUID's byte layout, or every field after
            // it is read from the wrong offset.
            new_object.guid = LoadGUID(reader);

            // pDataSize comes before pData; both go through the Load overload family, so their
            // wire widths follow their declared types.
            Load(ref new_object.pDataSize, reader);

            Load(ref new_object.pData, reader);

            return new_object;
        }

        /// <summary>
        /// Mirrors LoadID3D10DEVICECHILD_GETPRIVATEDATA field for field. Reordering Return, guid,
        /// pDataSize or pData here breaks decoding of every byte that follows.
        /// </summary>
        public static byte[] EncodeID3D10DEVICECHILD_GETPRIVATEDATA(ID3D10DEVICECHILD_GETPRIVATEDATA in_pObject)
        {
            byte[] serial_data = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(serial_data, 0, serial_data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong tmp_encode = 0;

            tmp_encode = in_pObject.ParentId;
            writer.Write(tmp_encode);

            tmp_encode = in_pObject.ObjectId;
            writer.Write(tmp_encode);

            writer.Write(in_pObject.Return);

            EncodeGUID(writer, in_pObject.guid);

            writer.Write(in_pObject.pDataSize);

            writer.Write(in_pObject.pData);

            return serial_data;
        }

        /// <summary>
        /// QueryInterface reads Return, the requested interface GUID and then the output handle
        /// ppvObject, which is stored as an 8-byte value and narrowed to uint.
        /// </summary>
        public static ID3D10DEVICECHILD_QUERYINTERFACE LoadID3D10DEVICECHILD_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICECHILD_QUERYINTERFACE new_object = new ID3D10DEVICECHILD_QUERYINTERFACE();
            ulong tmp_decode = 0;

            Load(ref tmp_decode, reader);
            new_object.ParentId = (uint)tmp_decode;

            Load(ref tmp_decode, reader);
            new_object.ObjectId = (uint)tmp_decode;

            Load(ref new_object.Return, reader);

            new_object.riid = LoadGUID(reader);

            // ppvObject goes through the 64-bit temporary like the ids, so only its low 32 bits
            // reach the record.
            Load(ref tmp_decode, reader);
            new_object.ppvObject = (uint)tmp_decode;

            return new_object;
        }

        /// <summary>
        /// Writes ppvObject through the ulong temporary so that it takes 8 bytes, matching the
        /// 64-bit read in the loader.
        /// </summary>
        public static byte[] EncodeID3D10DEVICECHILD_QUERYINTERFACE(ID3D10DEVICECHILD_QUERYINTERFACE in_pObject)
        {
            byte[] serial_data = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(serial_data, 0, serial_data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong tmp_encode = 0;

            tmp_encode = in_pObject.ParentId;
            writer.Write(tmp_encode);

            tmp_encode = in_pObject.ObjectId;
            writer.Write(tmp_encode);

            writer.Write(in_pObject.Return);

            EncodeGUID(writer, in_pObject.riid);

            tmp_encode = in_pObject.ppvObject;
            writer.Write(tmp_encode);

            return serial_data;
        }

        /// <summary>
        /// Release has the same shape as AddRef: the ids, then Return.
        /// </summary>
        public static ID3D10DEVICECHILD_RELEASE LoadID3D10DEVICECHILD_RELEASE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICECHILD_RELEASE new_object = new ID3D10DEVICECHILD_RELEASE();
            ulong tmp_decode = 0;

            Load(ref tmp_decode, reader);
            new_object.ParentId = (uint)tmp_decode;

            Load(ref tmp_decode, reader);
            new_object.ObjectId = (uint)tmp_decode;

            Load(ref new_object.Return, reader);

            return new_object;
        }

        /// <summary>
        /// Inverse of LoadID3D10DEVICECHILD_RELEASE; the Return width must match on both sides.
        /// </summary>
        public static byte[] EncodeID3D10DEVICECHILD_RELEASE(ID3D10DEVICECHILD_RELEASE in_pObject)
        {
            byte[] serial_data = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(serial_data, 0, serial_data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong tmp_encode = 0;

            tmp_encode = in_pObject.ParentId;
            writer.Write(tmp_encode);

            tmp_encode = in_pObject.ObjectId;
            writer.Write(tmp_encode);

            writer.Write(in_pObject.Return);

            return serial_data;
        }

        /// <summary>
        /// SetPrivateData reads Return, the GUID, DataSize and pData in that order, with no
        /// presence flags.
        /// </summary>
        public static ID3D10DEVICECHILD_SETPRIVATEDATA LoadID3D10DEVICECHILD_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICECHILD_SETPRIVATEDATA new_object = new ID3D10DEVICECHILD_SETPRIVATEDATA();
            ulong tmp_decode = 0;

            Load(ref tmp_decode, reader);
            new_object.ParentId = (uint)tmp_decode;

            Load(ref tmp_decode, reader);
            new_object.ObjectId = (uint)tmp_decode;

            Load(ref new_object.Return, reader);

            new_object.guid = LoadGUID(reader);

            // DataSize is read as its own scalar before pData, and nothing here uses it to size
            // pData.
            Load(ref new_object.DataSize, reader);

            Load(ref new_object.pData, reader);

            return new_object;
        }

        /// <summary>
        /// Writes the fields in the order the loader expects: ids, Return, guid, DataSize, pData.
        /// </summary>
        public static byte[] EncodeID3D10DEVICECHILD_SETPRIVATEDATA(ID3D10DEVICECHILD_SETPRIVATEDATA in_pObject)
        {
            byte[] serial_data = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(serial_data, 0, serial_data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong tmp_encode = 0;

            tmp_encode = in_pObject.ParentId;
            writer.Write(tmp_encode);

            tmp_encode = in_pObject.ObjectId;
            writer.Write(tmp_encode);

            writer.Write(in_pObject.Return);

            EncodeGUID(writer, in_pObject.guid);

            writer.Write(in_pObject.DataSize);

            writer.Write(in_pObject.pData);

            return serial_data;
        }

        /// <summary>
        /// SetPrivateDataInterface has no size field: Return, the GUID and then pData directly.
        /// </summary>
        public static ID3D10DEVICECHILD_SETPRIVATEDATAINTERFACE LoadID3D10DEVICECHILD_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICECHILD_SETPRIVATEDATAINTERFACE new_object = new ID3D10DEVICECHILD_SETPRIVATEDATAINTERFACE();
            ulong tmp_decode = 0;

            Load(ref tmp_decode, reader);
            new_object.ParentId = (uint)tmp_decode;

            Load(ref tmp_decode, reader);
            new_object.ObjectId = (uint)tmp_decode;

            Load(ref new_object.Return, reader);

            new_object.guid = LoadGUID(reader);

            Load(ref new_object.pData, reader);

            return new_object;
        }

        /// <summary>
        /// Inverse of LoadID3D10DEVICECHILD_SETPRIVATEDATAINTERFACE; pData follows the GUID
        /// immediately.
        /// </summary>
        public static byte[] EncodeID3D10DEVICECHILD_SETPRIVATEDATAINTERFACE(ID3D10DEVICECHILD_SETPRIVATEDATAINTERFACE in_pObject)
        {
            byte[] serial_data = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(serial_data, 0, serial_data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong tmp_encode = 0;

            tmp_encode = in_pObject.ParentId;
            writer.Write(tmp_encode);

            tmp_encode = in_pObject.ObjectId;
            writer.Write(tmp_encode);

            writer.Write(in_pObject.Return);

            EncodeGUID(writer, in_pObject.guid);

            writer.Write(in_pObject.pData);

            return serial_data;
        }

        /// <summary>
        /// The device-level AddRef uses the same layout as the device-child AddRef: ids, then
        /// Return.
        /// </summary>
        public static ID3D10DEVICE_ADDREF LoadID3D10DEVICE_ADDREF(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE_ADDREF new_object = new ID3D10DEVICE_ADDREF();
            ulong tmp_decode = 0;

            Load(ref tmp_decode, reader);
            new_object.ParentId = (uint)tmp_decode;

            Load(ref tmp_decode, reader);
            new_object.ObjectId = (uint)tmp_decode;

            Load(ref new_object.Return, reader);

            return new_object;
        }

        /// <summary>
        /// Writes the ids as 8-byte values followed by Return.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_ADDREF(ID3D10DEVICE_ADDREF in_pObject)
        {
            byte[] serial_data = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(serial_data, 0, serial_data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong tmp_encode = 0;

            tmp_encode = in_pObject.ParentId;
            writer.Write(tmp_encode);

            tmp_encode = in_pObject.ObjectId;
            writer.Write(tmp_encode);

            writer.Write(in_pObject.Return);

            return serial_data;
        }

        /// <summary>
        /// CheckCounter is a chain of optional fields, each one a flag byte followed by its value
        /// only when the flag is true. Each string's length field is read before the string,
        /// because that length sets how many characters LoadArray consumes.
        /// </summary>
        public static ID3D10DEVICE_CHECKCOUNTER LoadID3D10DEVICE_CHECKCOUNTER(byte[] in_Data)
        {
            uint DecodeCount = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE_CHECKCOUNTER new_object = new ID3D10DEVICE_CHECKCOUNTER();
            ulong tmp_decode = 0;

            Load(ref tmp_decode, reader);
            new_object.ParentId = (uint)tmp_decode;

            Load(ref tmp_decode, reader);
            new_object.ObjectId = (uint)tmp_decode;

            Load(ref new_object.Return, reader);

            new_object.bpDescPtr = reader.ReadBoolean();
            if(new_object.bpDescPtr)
            {
                // The counter description structure is decoded by LoadD3D10_COUNTER_DESC and is
                // present only when its flag is set.
                new_object.pDesc = LoadD3D10_COUNTER_DESC(reader);
            }

            new_object.bpTypePtr = reader.ReadBoolean();
            if(new_object.bpTypePtr)
            {
                // The counter type is read as a 4-byte unsigned value and cast to the enum; C#
                // does not check that the value is a defined member.
                new_object.pType = (D3D10_COUNTER_TYPE)reader.ReadUInt32();
            }

            new_object.bpActiveCountersPtr = reader.ReadBoolean();
            if(new_object.bpActiveCountersPtr)
            {
                Load(ref new_object.pActiveCounters, reader);
            }

            new_object.bpNameLengthPtr = reader.ReadBoolean();
            if(new_object.bpNameLengthPtr)
            {
                Load(ref new_object.pNameLength, reader);
            }

            new_object.bszNamePtr = reader.ReadBoolean();
            if(new_object.bszNamePtr)
            {
                // The character count is the name length when the length flag is set, otherwise 0;
                // dividing by sizeof(byte), which is 1, leaves it unchanged. For example,
                // pNameLength 8 reads 8 chars, while a set name flag with no length gives an empty
                // array.
                DecodeCount = (new_object.bpNameLengthPtr ? new_object.pNameLength : 0) / sizeof(byte);
                new_object.szName = new char[DecodeCount];
                LoadArray(ref new_object.szName, DecodeCount, reader);
            }

            new_object.bpUnitsLengthPtr = reader.ReadBoolean();
            if(new_object.bpUnitsLengthPtr)
            {
                Load(ref new_object.pUnitsLength, reader);
            }

            new_object.bszUnitsPtr = reader.ReadBoolean();
            if(new_object.bszUnitsPtr)
            {
                // Same rule as for the name: the units length sets the count, and a missing length
                // yields an empty units array.
                DecodeCount = (new_object.bpUnitsLengthPtr ? new_object.pUnitsLength : 0) / sizeof(byte);
                new_object.szUnits = new char[DecodeCount];
                LoadArray(ref new_object.szUnits, DecodeCount, reader);
            }

            new_object.bpDescriptionLengthPtr = reader.ReadBoolean();
            if(new_object.bpDescriptionLengthPtr)
            {
                Load(ref new_object.pDescriptionLength, reader);
            }

            new_object.bszDescriptionPtr = reader.ReadBoolean();
            if(new_object.bszDescriptionPtr)
            {
                // Same rule again for the description string, sized from pDescriptionLength or 0.
                DecodeCount = (new_object.bpDescriptionLengthPtr ? new_object.pDescriptionLength : 0) / sizeof(byte);
                new_object.szDescription = new char[DecodeCount];
                LoadArray(ref new_object.szDescription, DecodeCount, reader);
            }
            
            return new_object;
        }

        /// <summary>
        /// Must write the optional fields in the loader's exact order, each flag byte followed by
        /// its value only when set. Each string count is derived the same way the loader derives
        /// it, so both sides agree on the number of characters.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_CHECKCOUNTER(ID3D10DEVICE_CHECKCOUNTER in_pObject)
        {
            byte[] serial_data = new byte[in_pObject.EncodeSize];
            uint EncodeCount = 0;
            MemoryStream stream = new MemoryStream(serial_data, 0, serial_data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong tmp_encode = 0;

            tmp_encode = in_pObject.ParentId;
            writer.Write(tmp_encode);

            tmp_encode = in_pObject.ObjectId;
            writer.Write(tmp_encode);

            writer.Write(in_pObject.Return);

            writer.Write(in_pObject.bpDescPtr);
            if(in_pObject.bpDescPtr)
            {
                EncodeD3D10_COUNTER_DESC(writer, in_pObject.pDesc);
            }

            writer.Write(in_pObject.bpTypePtr);
            if(in_pObject.bpTypePtr)
            {
                // The enum is widened to uint to match the 4-byte ReadUInt32 in the loader.
                writer.Write((uint)in_pObject.pType);
            }

            writer.Write(in_pObject.bpActiveCountersPtr);
            if(in_pObject.bpActiveCountersPtr)
            {
                writer.Write(in_pObject.pActiveCounters);
            }

            writer.Write(in_pObject.bpNameLengthPtr);
            if(in_pObject.bpNameLengthPtr)
            {
                writer.Write(in_pObject.pNameLength);
            }

            writer.Write(in_pObject.bszNamePtr);
            if(in_pObject.bszNamePtr)
            {
                // Uses pNameLength, or 0 when its flag is clear, as the count, matching the count
                // the loader computes.
                EncodeCount = (in_pObject.bpNameLengthPtr ? in_pObject.pNameLength : 0) / sizeof(byte);
                EncodeArray(writer, in_pObject.szName, EncodeCount);
            }

            writer.Write(in_pObject.bpUnitsLengthPtr);
            if(in_pObject.bpUnitsLengthPtr)
            {
                writer.Write(in_pObject.pUnitsLength);
            }

            writer.Write(in_pObject.bszUnitsPtr);
            if(in_pObject.bszUnitsPtr)
            {
                // The units count follows the same flag-dependent rule as the loader.
                EncodeCount = (in_pObject.bpUnitsLengthPtr ? in_pObject.pUnitsLength : 0) / sizeof(byte);
                EncodeArray(writer, in_pObject.szUnits, EncodeCount);
            }

            writer.Write(in_pObject.bpDescriptionLengthPtr);
            if(in_pObject.bpDescriptionLengthPtr)
            {
                writer.Write(in_pObject.pDescriptionLength);
            }

            writer.Write(in_pObject.bszDescriptionPtr);
            if(in_pObject.bszDescriptionPtr)
            {
                // The description count is computed exactly as in the loader's decode step.
                EncodeCount = (in_pObject.bpDescriptionLengthPtr ? in_pObject.pDescriptionLength : 0) / sizeof(byte);
                EncodeArray(writer, in_pObject.szDescription, EncodeCount);
            }

            return serial_data;
        }

        /// <summary>
        /// CheckCounterInfo has no Return field: after the ids comes one flag and, when it is set,
        /// a counter-info structure decoded by LoadD3D10_COUNTER_INFO.
        /// </summary>
        public static ID3D10DEVICE_CHECKCOUNTERINFO LoadID3D10DEVICE_CHECKCOUNTERINFO(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE_CHECKCOUNTERINFO new_object = new ID3D10DEVICE_CHECKCOUNTERINFO();
            ulong tmp_decode = 0;

            Load(ref tmp_decode, reader);
            new_object.ParentId = (uint)tmp_decode;

            Load(ref tmp_decode, reader);
            new_object.ObjectId = (uint)tmp_decode;

            new_object.bpCounterInfoPtr = reader.ReadBoolean();
            if(new_object.bpCounterInfoPtr)
            {
                new_object.pCounterInfo = LoadD3D10_COUNTER_INFO(reader);
            }
            
            return new_object;
        }

        /// <summary>
        /// Writes the ids, the flag and the structure only when the flag is true.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_CHECKCOUNTERINFO(ID3D10DEVICE_CHECKCOUNTERINFO in_pObject)
        {
            byte[] serial_data = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(serial_data, 0, serial_data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong tmp_encode = 0;

            tmp_encode = in_pObject.ParentId;
            writer.Write(tmp_encode);

            tmp_encode = in_pObject.ObjectId;
            writer.Write(tmp_encode);

            writer.Write(in_pObject.bpCounterInfoPtr);
            if(in_pObject.bpCounterInfoPtr)
            {
                EncodeD3D10_COUNTER_INFO(writer, in_pObject.pCounterInfo);
            }

            return serial_data;
        }

        /// <summary>
        /// CheckFormatSupport reads Return, the format as a 4-byte value cast to the enum, then an
        /// optional pFormatSupport behind its flag.
        /// </summary>
        public static ID3D10DEVICE_CHECKFORMATSUPPORT LoadID3D10DEVICE_CHECKFORMATSUPPORT(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE_CHECKFORMATSUPPORT new_object = new ID3D10DEVICE_CHECKFORMATSUPPORT();
            ulong tmp_decode = 0;

            Load(ref tmp_decode, reader);
            new_object.ParentId = (uint)tmp_decode;

            Load(ref tmp_decode, reader);
            new_object.ObjectId = (uint)tmp_decode;

            Load(ref new_object.Return, reader);

            new_object.Format = (DXGI_FORMAT)reader.ReadUInt32();

            new_object.bpFormatSupportPtr = reader.ReadBoolean();
            if(new_object.bpFormatSupportPtr)
            {
                Load(ref new_object.pFormatSupport, reader);
            }
            
            return new_object;
        }

        /// <summary>
        /// Format is widened to uint so it takes 4 bytes, matching ReadUInt32 on load.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_CHECKFORMATSUPPORT(ID3D10DEVICE_CHECKFORMATSUPPORT in_pObject)
        {
            byte[] serial_data = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(serial_data, 0, serial_data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong tmp_encode = 0;

            tmp_encode = in_pObject.ParentId;
            writer.Write(tmp_encode);

            tmp_encode = in_pObject.ObjectId;
            writer.Write(tmp_encode);

            writer.Write(in_pObject.Return);

            writer.Write((uint)in_pObject.Format);

            writer.Write(in_pObject.bpFormatSupportPtr);
            if(in_pObject.bpFormatSupportPtr)
            {
                writer.Write(in_pObject.pFormatSupport);
            }

            return serial_data;
        }

        /// <summary>
        /// Reads Return, Format, SampleCount and then the optional quality-level count; SampleCount
        /// is always present, unlike the flagged output value.
        /// </summary>
        public static ID3D10DEVICE_CHECKMULTISAMPLEQUALITYLEVELS LoadID3D10DEVICE_CHECKMULTISAMPLEQUALITYLEVELS(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE_CHECKMULTISAMPLEQUALITYLEVELS new_object = new ID3D10DEVICE_CHECKMULTISAMPLEQUALITYLEVELS();
            ulong tmp_decode = 0;

            Load(ref tmp_decode, reader);
            new_object.ParentId = (uint)tmp_decode;

            Load(ref tmp_decode, reader);
            new_object.ObjectId = (uint)tmp_decode;

            Load(ref new_object.Return, reader);

            new_object.Format = (DXGI_FORMAT)reader.ReadUInt32();

            Load(ref new_object.SampleCount, reader);

            new_object.bpNumQualityLevelsPtr = reader.ReadBoolean();
            if(new_object.bpNumQualityLevelsPtr)
            {
                Load(ref new_object.pNumQualityLevels, reader);
            }
            
            return new_object;
        }

        /// <summary>
        /// Inverse of the multisample loader: Format as uint, SampleCount, then the flag and
        /// pNumQualityLevels only when the flag is set.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_CHECKMULTISAMPLEQUALITYLEVELS(ID3D10DEVICE_CHECKMULTISAMPLEQUALITYLEVELS in_pObject)
        {
            byte[] serial_data = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(serial_data, 0, serial_data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong tmp_encode = 0;

            tmp_encode = in_pObject.ParentId;
            writer.Write(tmp_encode);

            tmp_encode = in_pObject.ObjectId;
            writer.Write(tmp_encode);

            writer.Write(in_pObject.Return);

            writer.Write((uint)in_pObject.Format);

            writer.Write(in_pObject.SampleCount);

            writer.Write(in_pObject.bpNumQualityLevelsPtr);
            if(in_pObject.bpNumQualityLevelsPtr)
            {
                writer.Write(in_pObject.pNumQualityLevels);
            }

            return serial_data;
        }

        /// <summary>
        /// ClearDepthStencilView has no Return field: the ids and the view handle come as 8-byte
        /// values narrowed to uint, followed by ClearFlags, Depth and Stencil at their declared
        /// widths and in that order.
        /// </summary>
        public static ID3D10DEVICE_CLEARDEPTHSTENCILVIEW LoadID3D10DEVICE_CLEARDEPTHSTENCILVIEW(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10DEVICE_CLEARDEPTHSTENCILVIEW new_object = new ID3D10DEVICE_CLEARDEPTHSTENCILVIEW();
            ulong tmp_decode = 0;

            Load(ref tmp_decode, reader);
            new_object.ParentId = (uint)tmp_decode;

            Load(ref tmp_decode, reader);
            new_object.ObjectId = (uint)tmp_decode;

            Load(ref tmp_decode, reader);
            new_object.pDepthStencilView = (uint)tmp_decode;

            // ClearFlags, Depth and Stencil must be read in the order the encoder writes them,
            // since the stream carries no field tags.
            Load(ref new_object.ClearFlags, reader);

            Load(ref new_object.Depth, reader);

            Load(ref new_object.Stencil, reader);

            return new_object;
        }
    }
}
