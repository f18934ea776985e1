namespace Database.Liaisons.DX10
{
    using System.IO;

    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Reads a draw-instanced record: three 64-bit ids (state block, parent, object), then the
        /// four draw counts in that order. The order must match EncodeID3D10DEVICE_DRAWINSTANCED
        /// exactly.
        /// </summary>
        public static ID3D10DEVICE_DRAWINSTANCED LoadID3D10DEVICE_DRAWINSTANCED(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_DRAWINSTANCED iddevice_drawinstanced = new ID3D10DEVICE_DRAWINSTANCED();
            ulong num = 0;
            Load(ref num, reader);
            // Ids are stored as 64 bits but kept as 32 bits in memory; the cast keeps the low
            // half, so a stored id of 0x1_0000_0005 loads as 5.
            iddevice_drawinstanced.StateblockId = (uint) num;
            ulong num2 = 0;
            Load(ref num2, reader);
            iddevice_drawinstanced.ParentId = (uint) num2;
            ulong num3 = 0;
            Load(ref num3, reader);
            iddevice_drawinstanced.ObjectId = (uint) num3;
            Load(ref iddevice_drawinstanced.VertexCountPerInstance, reader);
            Load(ref iddevice_drawinstanced.InstanceCount, reader);
            Load(ref iddevice_drawinstanced.StartVertexLocation, reader);
            Load(ref iddevice_drawinstanced.StartInstanceLocation, reader);
            return iddevice_drawinstanced;
        }

        /// <summary>
        /// Writes into a buffer sized by EncodeSize. If the fields written exceed that size the
        /// fixed-length MemoryStream throws, and if they fall short the tail stays zero.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_DRAWINSTANCED(ID3D10DEVICE_DRAWINSTANCED in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            // Widening each 32-bit id to ulong picks the 8-byte overload of BinaryWriter.Write,
            // which is what the loader expects; writing the uint directly would emit only 4 bytes.
            ulong stateblockId = in_pObject.StateblockId;
            writer.Write(stateblockId);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.VertexCountPerInstance);
            writer.Write(in_pObject.InstanceCount);
            writer.Write(in_pObject.StartVertexLocation);
            writer.Write(in_pObject.StartInstanceLocation);
            return buffer;
        }

        /// <summary>
        /// A flush record carries only the parent and object ids, 16 bytes in all.
        /// </summary>
        public static ID3D10DEVICE_FLUSH LoadID3D10DEVICE_FLUSH(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_FLUSH iddevice_flush = new ID3D10DEVICE_FLUSH();
            ulong num = 0;
            Load(ref num, reader);
            iddevice_flush.ParentId = (uint) num;
            ulong num2 = 0;
            Load(ref num2, reader);
            iddevice_flush.ObjectId = (uint) num2;
            return iddevice_flush;
        }

        public static byte[] EncodeID3D10DEVICE_FLUSH(ID3D10DEVICE_FLUSH in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            return buffer;
        }

        /// <summary>
        /// The shader resource view is stored as a 64-bit handle after the two ids and narrowed to
        /// 32 bits on load.
        /// </summary>
        public static ID3D10DEVICE_GENERATEMIPS LoadID3D10DEVICE_GENERATEMIPS(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GENERATEMIPS igeneratemips = new ID3D10DEVICE_GENERATEMIPS();
            ulong num = 0;
            Load(ref num, reader);
            igeneratemips.ParentId = (uint) num;
            ulong num2 = 0;
            Load(ref num2, reader);
            igeneratemips.ObjectId = (uint) num2;
            ulong num3 = 0;
            Load(ref num3, reader);
            igeneratemips.pShaderResourceView = (uint) num3;
            return igeneratemips;
        }

        public static byte[] EncodeID3D10DEVICE_GENERATEMIPS(ID3D10DEVICE_GENERATEMIPS in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            ulong pShaderResourceView = in_pObject.pShaderResourceView;
            writer.Write(pShaderResourceView);
            return buffer;
        }

        /// <summary>
        /// The return value is read in whatever width its field type has; the writer uses the same
        /// field, so both sides stay matched through its type.
        /// </summary>
        public static ID3D10DEVICE_GETCREATIONFLAGS LoadID3D10DEVICE_GETCREATIONFLAGS(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GETCREATIONFLAGS idevice_getcreationflags = new ID3D10DEVICE_GETCREATIONFLAGS();
            ulong num = 0;
            Load(ref num, reader);
            idevice_getcreationflags.ParentId = (uint) num;
            ulong num2 = 0;
            Load(ref num2, reader);
            idevice_getcreationflags.ObjectId = (uint) num2;
            Load(ref idevice_getcreationflags.Return, reader);
            return idevice_getcreationflags;
        }

        public static byte[] EncodeID3D10DEVICE_GETCREATIONFLAGS(ID3D10DEVICE_GETCREATIONFLAGS in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        public static ID3D10DEVICE_GETDEVICEREMOVEDREASON LoadID3D10DEVICE_GETDEVICEREMOVEDREASON(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GETDEVICEREMOVEDREASON idevice_getdeviceremovedreason = new ID3D10DEVICE_GETDEVICEREMOVEDREASON();
            ulong num = 0;
            Load(ref num, reader);
            idevice_getdeviceremovedreason.ParentId = (uint) num;
            ulong num2 = 0;
            Load(ref num2, reader);
            idevice_getdeviceremovedreason.ObjectId = (uint) num2;
            Load(ref idevice_getdeviceremovedreason.Return, reader);
            return idevice_getdeviceremovedreason;
        }

        public static byte[] EncodeID3D10DEVICE_GETDEVICEREMOVEDREASON(ID3D10DEVICE_GETDEVICEREMOVEDREASON in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        public static ID3D10DEVICE_GETEXCEPTIONMODE LoadID3D10DEVICE_GETEXCEPTIONMODE(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GETEXCEPTIONMODE idevice_getexceptionmode = new ID3D10DEVICE_GETEXCEPTIONMODE();
            ulong num = 0;
            Load(ref num, reader);
            idevice_getexceptionmode.ParentId = (uint) num;
            ulong num2 = 0;
            Load(ref num2, reader);
            idevice_getexceptionmode.ObjectId = (uint) num2;
            Load(ref idevice_getexceptionmode.Return, reader);
            return idevice_getexceptionmode;
        }

        public static byte[] EncodeID3D10DEVICE_GETEXCEPTIONMODE(ID3D10DEVICE_GETEXCEPTIONMODE in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        public static ID3D10DEVICE_GETPREDICATION LoadID3D10DEVICE_GETPREDICATION(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GETPREDICATION idevice_getpredication = new ID3D10DEVICE_GETPREDICATION();
            ulong num = 0;
            Load(ref num, reader);
            idevice_getpredication.ParentId = (uint) num;
            ulong num2 = 0;
            Load(ref num2, reader);
            idevice_getpredication.ObjectId = (uint) num2;
            ulong num3 = 0;
            Load(ref num3, reader);
            idevice_getpredication.ppPredicate = (uint) num3;
            // One boolean byte records whether the caller passed a predicate value pointer. The
            // value follows only when this is true, so the record length depends on the flag and
            // the writer must emit the same flag first.
            idevice_getpredication.bpPredicateValuePtr = reader.ReadBoolean();
            if (idevice_getpredication.bpPredicateValuePtr)
            {
                Load(ref idevice_getpredication.pPredicateValue, reader);
            }
            return idevice_getpredication;
        }

        public static byte[] EncodeID3D10DEVICE_GETPREDICATION(ID3D10DEVICE_GETPREDICATION in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            ulong ppPredicate = in_pObject.ppPredicate;
            writer.Write(ppPredicate);
            writer.Write(in_pObject.bpPredicateValuePtr);
            // The flag is written even when false, so the loader can tell "no pointer" apart from
            // a zero value. Skipping the flag would shift every later field.
            if (in_pObject.bpPredicateValuePtr)
            {
                writer.Write(in_pObject.pPredicateValue);
            }
            return buffer;
        }

        /// <summary>
        /// Field order is ids, return value, GUID, data size, then data. The GUID goes through
        /// LoadGUID and EncodeGUID so both sides use one layout.
        /// </summary>
        public static ID3D10DEVICE_GETPRIVATEDATA LoadID3D10DEVICE_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GETPRIVATEDATA idevice_getprivatedata = new ID3D10DEVICE_GETPRIVATEDATA();
            ulong num = 0;
            Load(ref num, reader);
            idevice_getprivatedata.ParentId = (uint) num;
            ulong num2 = 0;
            Load(ref num2, reader);
            idevice_getprivatedata.ObjectId = (uint) num2;
            Load(ref idevice_getprivatedata.Return, reader);
            idevice_getprivatedata.guid = LoadGUID(reader);
            Load(ref idevice_getprivatedata.pDataSize, reader);
            // pData is read through the overload that matches its field type. Its width comes from
            // that type and not from pDataSize.
            Load(ref idevice_getprivatedata.pData, reader);
            return idevice_getprivatedata;
        }

        public static byte[] EncodeID3D10DEVICE_GETPRIVATEDATA(ID3D10DEVICE_GETPRIVATEDATA in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.guid);
            writer.Write(in_pObject.pDataSize);
            writer.Write(in_pObject.pData);
            return buffer;
        }

        public static ID3D10DEVICE_GETTEXTFILTERSIZE LoadID3D10DEVICE_GETTEXTFILTERSIZE(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GETTEXTFILTERSIZE idevice_gettextfiltersize = new ID3D10DEVICE_GETTEXTFILTERSIZE();
            ulong num = 0;
            Load(ref num, reader);
            idevice_gettextfiltersize.ParentId = (uint) num;
            ulong num2 = 0;
            Load(ref num2, reader);
            idevice_gettextfiltersize.ObjectId = (uint) num2;
            // Each optional out-pointer gets its own flag and is read in a fixed order: width flag
            // and value, then height flag and value. Swapping the order breaks decoding of earlier
            // records.
            idevice_gettextfiltersize.bpWidthPtr = reader.ReadBoolean();
            if (idevice_gettextfiltersize.bpWidthPtr)
            {
                Load(ref idevice_gettextfiltersize.pWidth, reader);
            }
            idevice_gettextfiltersize.bpHeightPtr = reader.ReadBoolean();
            if (idevice_gettextfiltersize.bpHeightPtr)
            {
                Load(ref idevice_gettextfiltersize.pHeight, reader);
            }
            return idevice_gettextfiltersize;
        }

        public static byte[] EncodeID3D10DEVICE_GETTEXTFILTERSIZE(ID3D10DEVICE_GETTEXTFILTERSIZE in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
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
            return buffer;
        }

        /// <summary>
        /// Constant buffer handles follow StartSlot and NumBuffers only when the pointer flag is
        /// set. With the flag false nothing follows, and ppConstantBuffers stays unassigned.
        /// </summary>
        public static ID3D10DEVICE_GSGETCONSTANTBUFFERS LoadID3D10DEVICE_GSGETCONSTANTBUFFERS(byte[] in_Data)
        {
            uint num2;
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GSGETCONSTANTBUFFERS igsgetconstantbuffers = new ID3D10DEVICE_GSGETCONSTANTBUFFERS();
            ulong num = 0;
            Load(ref num, reader);
            igsgetconstantbuffers.ParentId = (uint) num;
            ulong num3 = 0;
            Load(ref num3, reader);
            igsgetconstantbuffers.ObjectId = (uint) num3;
            Load(ref igsgetconstantbuffers.StartSlot, reader);
            Load(ref igsgetconstantbuffers.NumBuffers, reader);
            // NumBuffers is read before the flag so the array length is known before any handles
            // are read.
            igsgetconstantbuffers.bppConstantBuffersPtr = reader.ReadBoolean();
            if (igsgetconstantbuffers.bppConstantBuffersPtr)
            {
                // The element count is NumBuffers handles; "* 8 / 8" multiplies by the 8-byte slot
                // size and divides it back out, so the result equals NumBuffers unless the
                // multiply overflows uint. For NumBuffers 3 this gives 24 / 8 = 3 handles, read as
                // 24 bytes.
                num2 = (igsgetconstantbuffers.NumBuffers * 8) / 8;
                ulong[] anArray = new ulong[num2];
                // Reads num2 consecutive 8-byte values. A count larger than the remaining data
                // ends the stream early.
                LoadArray(ref anArray, num2, reader);
                igsgetconstantbuffers.ppConstantBuffers = new uint[num2];
                // Narrowing drops the upper 32 bits of each stored handle; a stored value above
                // uint.MaxValue reads back as a different handle.
                CopyArray64to32(anArray, ref igsgetconstantbuffers.ppConstantBuffers, num2);
            }
            return igsgetconstantbuffers;
        }

        public static byte[] EncodeID3D10DEVICE_GSGETCONSTANTBUFFERS(ID3D10DEVICE_GSGETCONSTANTBUFFERS in_pObject)
        {
            uint num3;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumBuffers);
            writer.Write(in_pObject.bppConstantBuffersPtr);
            if (in_pObject.bppConstantBuffersPtr)
            {
                // Must compute the same count as the loader, or the reader and writer disagree on
                // how many 8-byte slots follow the flag. For NumBuffers 4 this writes 4 ulongs, 32
                // bytes.
                num3 = (in_pObject.NumBuffers * 8) / 8;
                ulong[] array = new ulong[num3];
                // Handles are held as uint in memory but stored as ulong, so each one is widened
                // before it is written. The loader narrows them back with CopyArray64to32, which
                // keeps only the low 32 bits.
                CopyArray32to64(in_pObject.ppConstantBuffers, ref array, num3);
                EncodeArray(writer, array, num3);
            }
            return buffer;
        }

        /// <summary>
        /// Same layout as the constant buffer getter, with NumSamplers as the count and sampler
        /// handles as the elements.
        /// </summary>
        public static ID3D10DEVICE_GSGETSAMPLERS LoadID3D10DEVICE_GSGETSAMPLERS(byte[] in_Data)
        {
            uint num2;
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GSGETSAMPLERS igsgetsamplers = new ID3D10DEVICE_GSGETSAMPLERS();
            ulong num = 0;
            Load(ref num, reader);
            igsgetsamplers.ParentId = (uint) num;
            ulong num3 = 0;
            Load(ref num3, reader);
            igsgetsamplers.ObjectId = (uint) num3;
            Load(ref igsgetsamplers.StartSlot, reader);
            Load(ref igsgetsamplers.NumSamplers, reader);
            igsgetsamplers.bppSamplersPtr = reader.ReadBoolean();
            if (igsgetsamplers.bppSamplersPtr)
            {
                // Evaluates to NumSamplers; each sampler handle takes 8 bytes on the wire.
                num2 = (igsgetsamplers.NumSamplers * 8) / 8;
                ulong[] anArray = new ulong[num2];
                LoadArray(ref anArray, num2, reader);
                igsgetsamplers.ppSamplers = new uint[num2];
                CopyArray64to32(anArray, ref igsgetsamplers.ppSamplers, num2);
            }
            return igsgetsamplers;
        }

        public static byte[] EncodeID3D10DEVICE_GSGETSAMPLERS(ID3D10DEVICE_GSGETSAMPLERS in_pObject)
        {
            uint num2;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumSamplers);
            writer.Write(in_pObject.bppSamplersPtr);
            if (in_pObject.bppSamplersPtr)
            {
                // Must match the loader's count. CopyArray32to64 reads num2 entries from
                // ppSamplers, so the in-memory array needs at least NumSamplers elements when the
                // flag is set.
                num2 = (in_pObject.NumSamplers * 8) / 8;
                ulong[] array = new ulong[num2];
                CopyArray32to64(in_pObject.ppSamplers, ref array, num2);
                EncodeArray(writer, array, num2);
            }
            return buffer;
        }

        /// <summary>
        /// The geometry shader out-handle is a single 64-bit value after the ids, with no presence
        /// flag.
        /// </summary>
        public static ID3D10DEVICE_GSGETSHADER LoadID3D10DEVICE_GSGETSHADER(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GSGETSHADER igsgetshader = new ID3D10DEVICE_GSGETSHADER();
            ulong num = 0;
            Load(ref num, reader);
            igsgetshader.ParentId = (uint) num;
            ulong num2 = 0;
            Load(ref num2, reader);
            igsgetshader.ObjectId = (uint) num2;
            ulong num3 = 0;
            Load(ref num3, reader);
            igsgetshader.ppGeometryShader = (uint) num3;
            return igsgetshader;
        }

        public static byte[] EncodeID3D10DEVICE_GSGETSHADER(ID3D10DEVICE_GSGETSHADER in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            ulong ppGeometryShader = in_pObject.ppGeometryShader;
            writer.Write(ppGeometryShader);
            return buffer;
        }

        /// <summary>
        /// Shader resource view handles are counted by NumViews and only present when the pointer
        /// flag is true.
        /// </summary>
        public static ID3D10DEVICE_GSGETSHADERRESOURCES LoadID3D10DEVICE_GSGETSHADERRESOURCES(byte[] in_Data)
        {
            uint num2;
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GSGETSHADERRESOURCES igsgetshaderresources = new ID3D10DEVICE_GSGETSHADERRESOURCES();
            ulong num = 0;
            Load(ref num, reader);
            igsgetshaderresources.ParentId = (uint) num;
            ulong num3 = 0;
            Load(ref num3, reader);
            igsgetshaderresources.ObjectId = (uint) num3;
            Load(ref igsgetshaderresources.StartSlot, reader);
            Load(ref igsgetshaderresources.NumViews, reader);
            igsgetshaderresources.bppShaderResourceViewsPtr = reader.ReadBoolean();
            if (igsgetshaderresources.bppShaderResourceViewsPtr)
            {
                // Equals NumViews; for NumViews 2 this reads 16 bytes of handles.
                num2 = (igsgetshaderresources.NumViews * 8) / 8;
                ulong[] anArray = new ulong[num2];
                LoadArray(ref anArray, num2, reader);
                igsgetshaderresources.ppShaderResourceViews = new uint[num2];
                CopyArray64to32(anArray, ref igsgetshaderresources.ppShaderResourceViews, num2);
            }
            return igsgetshaderresources;
        }

        public static byte[] EncodeID3D10DEVICE_GSGETSHADERRESOURCES(ID3D10DEVICE_GSGETSHADERRESOURCES in_pObject)
        {
            uint num2;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumViews);
            writer.Write(in_pObject.bppShaderResourceViewsPtr);
            if (in_pObject.bppShaderResourceViewsPtr)
            {
                num2 = (in_pObject.NumViews * 8) / 8;
                ulong[] array = new ulong[num2];
                CopyArray32to64(in_pObject.ppShaderResourceViews, ref array, num2);
                EncodeArray(writer, array, num2);
            }
            return buffer;
        }

        /// <summary>
        /// Set-calls share the getter layout: ids, start slot, count, flag, then widened handles.
        /// </summary>
        public static ID3D10DEVICE_GSSETCONSTANTBUFFERS LoadID3D10DEVICE_GSSETCONSTANTBUFFERS(byte[] in_Data)
        {
            uint num2;
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GSSETCONSTANTBUFFERS igsgetconstantbuffers = new ID3D10DEVICE_GSSETCONSTANTBUFFERS();
            ulong num = 0;
            Load(ref num, reader);
            igsgetconstantbuffers.ParentId = (uint) num;
            ulong num3 = 0;
            Load(ref num3, reader);
            igsgetconstantbuffers.ObjectId = (uint) num3;
            Load(ref igsgetconstantbuffers.StartSlot, reader);
            Load(ref igsgetconstantbuffers.NumBuffers, reader);
            igsgetconstantbuffers.bppConstantBuffersPtr = reader.ReadBoolean();
            if (igsgetconstantbuffers.bppConstantBuffersPtr)
            {
                num2 = (igsgetconstantbuffers.NumBuffers * 8) / 8;
                ulong[] anArray = new ulong[num2];
                LoadArray(ref anArray, num2, reader);
                igsgetconstantbuffers.ppConstantBuffers = new uint[num2];
                CopyArray64to32(anArray, ref igsgetconstantbuffers.ppConstantBuffers, num2);
            }
            return igsgetconstantbuffers;
        }

        public static byte[] EncodeID3D10DEVICE_GSSETCONSTANTBUFFERS(ID3D10DEVICE_GSSETCONSTANTBUFFERS in_pObject)
        {
            uint num2;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumBuffers);
            writer.Write(in_pObject.bppConstantBuffersPtr);
            if (in_pObject.bppConstantBuffersPtr)
            {
                num2 = (in_pObject.NumBuffers * 8) / 8;
                ulong[] array = new ulong[num2];
                CopyArray32to64(in_pObject.ppConstantBuffers, ref array, num2);
                EncodeArray(writer, array, num2);
            }
            return buffer;
        }

        /// <summary>
        /// Sampler set record; the layout matches LoadID3D10DEVICE_GSGETSAMPLERS so both share one
        /// wire format.
        /// </summary>
        public static ID3D10DEVICE_GSSETSAMPLERS LoadID3D10DEVICE_GSSETSAMPLERS(byte[] in_Data)
        {
            uint num2;
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GSSETSAMPLERS igssetsamplers = new ID3D10DEVICE_GSSETSAMPLERS();
            ulong num = 0;
            Load(ref num, reader);
            igssetsamplers.ParentId = (uint) num;
            ulong num3 = 0;
            Load(ref num3, reader);
            igssetsamplers.ObjectId = (uint) num3;
            Load(ref igssetsamplers.StartSlot, reader);
            Load(ref igssetsamplers.NumSamplers, reader);
            igssetsamplers.bppSamplersPtr = reader.ReadBoolean();
            if (igssetsamplers.bppSamplersPtr)
            {
                num2 = (igssetsamplers.NumSamplers * 8) / 8;
                ulong[] anArray = new ulong[num2];
                LoadArray(ref anArray, num2, reader);
                igssetsamplers.ppSamplers = new uint[num2];
                CopyArray64to32(anArray, ref igssetsamplers.ppSamplers, num2);
            }
            return igssetsamplers;
        }

        public static byte[] EncodeID3D10DEVICE_GSSETSAMPLERS(ID3D10DEVICE_GSSETSAMPLERS in_pObject)
        {
            uint num2;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumSamplers);
            writer.Write(in_pObject.bppSamplersPtr);
            if (in_pObject.bppSamplersPtr)
            {
                num2 = (in_pObject.NumSamplers * 8) / 8;
                ulong[] array = new ulong[num2];
                CopyArray32to64(in_pObject.ppSamplers, ref array, num2);
                EncodeArray(writer, array, num2);
            }
            return buffer;
        }

        /// <summary>
        /// The bound shader handle is always written, with no flag, so a missing shader is carried
        /// as whatever value pShader holds.
        /// </summary>
        public static ID3D10DEVICE_GSSETSHADER LoadID3D10DEVICE_GSSETSHADER(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GSSETSHADER igssetshader = new ID3D10DEVICE_GSSETSHADER();
            ulong num = 0;
            Load(ref num, reader);
            igssetshader.ParentId = (uint) num;
            ulong num2 = 0;
            Load(ref num2, reader);
            igssetshader.ObjectId = (uint) num2;
            ulong num3 = 0;
            Load(ref num3, reader);
            igssetshader.pShader = (uint) num3;
            return igssetshader;
        }

        public static byte[] EncodeID3D10DEVICE_GSSETSHADER(ID3D10DEVICE_GSSETSHADER in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            ulong pShader = in_pObject.pShader;
            writer.Write(pShader);
            return buffer;
        }

        /// <summary>
        /// View handles are narrowed to 32 bits after loading, as in every other handle list here.
        /// </summary>
        public static ID3D10DEVICE_GSSETSHADERRESOURCES LoadID3D10DEVICE_GSSETSHADERRESOURCES(byte[] in_Data)
        {
            uint num2;
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GSSETSHADERRESOURCES igssetshaderresources = new ID3D10DEVICE_GSSETSHADERRESOURCES();
            ulong num = 0;
            Load(ref num, reader);
            igssetshaderresources.ParentId = (uint) num;
            ulong num3 = 0;
            Load(ref num3, reader);
            igssetshaderresources.ObjectId = (uint) num3;
            Load(ref igssetshaderresources.StartSlot, reader);
            Load(ref igssetshaderresources.NumViews, reader);
            igssetshaderresources.bppShaderResourceViewsPtr = reader.ReadBoolean();
            if (igssetshaderresources.bppShaderResourceViewsPtr)
            {
                num2 = (igssetshaderresources.NumViews * 8) / 8;
                ulong[] anArray = new ulong[num2];
                LoadArray(ref anArray, num2, reader);
                igssetshaderresources.ppShaderResourceViews = new uint[num2];
                CopyArray64to32(anArray, ref igssetshaderresources.ppShaderResourceViews, num2);
            }
            return igssetshaderresources;
        }

        /// <summary>
        /// Writes the count before the flag and the widened handles, the order the loader reads
        /// them back.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_GSSETSHADERRESOURCES(ID3D10DEVICE_GSSETSHADERRESOURCES in_pObject)
        {
            uint num2;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumViews);
            writer.Write(in_pObject.bppShaderResourceViewsPtr);
            if (in_pObject.bppShaderResourceViewsPtr)
            {
                num2 = (in_pObject.NumViews * 8) / 8;
                ulong[] array = new ulong[num2];
                CopyArray32to64(in_pObject.ppShaderResourceViews, ref array, num2);
                EncodeArray(writer, array, num2);
            }
            return buffer;
        }
    }
}
