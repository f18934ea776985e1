/*
 * Converts recorded ID3D10Device1 call records between in-memory objects and flat little-endian
 * byte payloads, with one Load/Encode pair per call type and an Encode only for
 * OMSetRenderTargets. Each Encode allocates a buffer of the object's EncodeSize, wraps it in a
 * fixed-size MemoryStream and writes the fields in a set order. The matching Load runs a
 * BinaryReader over the payload in that same order and fills a fresh object. Ids and interface
 * pointers are written as 64-bit values and narrowed to UInt32 on load. Optional arrays sit behind
 * a one-byte presence flag, and their element counts come from fields written earlier in the same
 * payload, so field order is the only contract between the two sides.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Layout is ParentId and ObjectId as 8 bytes each, then NumViews, then a presence flag,
        /// then NumViews 8-byte view handles only when the flag is set, and last the 8-byte
        /// depth-stencil view.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_OMSETRENDERTARGETS(ID3D10DEVICE1_OMSETRENDERTARGETS in_pObject)
        {
            UInt32 arrayLength = 0;
            // The stream over this array cannot grow. If EncodeSize is smaller than the bytes
            // written below, the BinaryWriter throws NotSupportedException. If it is larger, the
            // unwritten tail of the returned array stays zero.
            byte[] encoded_array = new byte[in_pObject.EncodeSize];
            // The stream writes straight into encoded_array, which is the array returned at the
            // end, so there is no separate copy-out step.
            MemoryStream memstream = new MemoryStream(encoded_array, 0, encoded_array.Length);
            BinaryWriter binwriter = new BinaryWriter(memstream);
            // Ids are widened to UInt64 here; the loaders read them back as UInt64 and cast down
            // to UInt32.
            binwriter.Write((UInt64)in_pObject.ParentId);
            binwriter.Write((UInt64)in_pObject.ObjectId);
            binwriter.Write(in_pObject.NumViews);
            // The flag byte is always written, present or not, so a reader must consume it before
            // it decides whether handles follow.
            binwriter.Write(in_pObject.bppRenderTargetViewsPtr);
            if (in_pObject.bppRenderTargetViewsPtr)
            {
                // The element count works out to NumViews: for NumViews = 3, 3 * 8 / 8 = 3
                // handles, which is 24 bytes after the flag.
                arrayLength = in_pObject.NumViews * 8 / 8;
                UInt64[] encoded_tmp1_array = new UInt64[arrayLength];
                // The object holds handles as UInt32, but the payload stores them as UInt64. They
                // are first copied into a 64-bit array of the same length and then written.
                CopyArray32to64(in_pObject.ppRenderTargetViews, ref encoded_tmp1_array, arrayLength);
                EncodeArray(binwriter, encoded_tmp1_array, arrayLength);
            }
            // This comes after the optional array, so its offset depends on the flag and NumViews.
            // With the flag clear, it starts right after the flag byte.
            binwriter.Write((UInt64)in_pObject.pDepthStencilView);
            return encoded_array;
        }

        /// <summary>
        /// Reads the layout written by EncodeID3D10DEVICE1_OPENSHAREDRESOURCE: two 8-byte ids,
        /// Return, hResource, the interface GUID, then the 8-byte output pointer. Bytes left after
        /// these are ignored.
        /// </summary>
        public static DX10PayloadLoader.ID3D10DEVICE1_OPENSHAREDRESOURCE LoadID3D10DEVICE1_OPENSHAREDRESOURCE(byte[] in_Data)
        {
            MemoryStream memstream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binreader = new BinaryReader(memstream);

            DX10PayloadLoader.ID3D10DEVICE1_OPENSHAREDRESOURCE pObject = new DX10PayloadLoader.ID3D10DEVICE1_OPENSHAREDRESOURCE();

            // Each 64-bit id goes into a scratch UInt64 and is then cast. In an unchecked context
            // the cast keeps only the low 32 bits, so 0x100000005 becomes 5.
            UInt64 tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ParentId = (UInt32)tmp_var;

            tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ObjectId = (UInt32)tmp_var;
            Load(ref pObject.Return, binreader);
            Load(ref pObject.hResource, binreader);
            // The GUID sits between hResource and the pointer. Its byte form belongs to LoadGUID
            // and EncodeGUID, and every field after it depends on both agreeing on its size.
            pObject.ReturnedInterface = LoadGUID(binreader);
            tmp_var = 0;
            Load(ref tmp_var, binreader);
            // The output pointer is narrowed the same way as the ids.
            pObject.ppResource = (UInt32)tmp_var;
            return pObject;
        }

        /// <summary>
        /// Field order must match LoadID3D10DEVICE1_OPENSHAREDRESOURCE exactly, because the payload
        /// carries no field tags or lengths to resync on.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_OPENSHAREDRESOURCE(ID3D10DEVICE1_OPENSHAREDRESOURCE in_pObject)
        {
            byte[] encoded_array = new byte[in_pObject.EncodeSize];
            MemoryStream memstream = new MemoryStream(encoded_array, 0, encoded_array.Length);
            BinaryWriter binwriter = new BinaryWriter(memstream);
            binwriter.Write((UInt64)in_pObject.ParentId);
            binwriter.Write((UInt64)in_pObject.ObjectId);
            binwriter.Write(in_pObject.Return);
            binwriter.Write(in_pObject.hResource);
            DX10PayloadLoader.EncodeGUID(binwriter, in_pObject.ReturnedInterface);
            // ppResource is widened to 8 bytes, like the ids.
            binwriter.Write((UInt64)in_pObject.ppResource);
            return encoded_array;
        }

        /// <summary>
        /// Payload is two 8-byte ids, StartSlot, NumBuffers, a presence flag, then NumBuffers
        /// 8-byte buffer handles when the flag is set. When the flag is clear, ppConstantBuffers is
        /// not assigned here and keeps whatever the new object holds.
        /// </summary>
        public static DX10PayloadLoader.ID3D10DEVICE1_PSGETCONSTANTBUFFERS LoadID3D10DEVICE1_PSGETCONSTANTBUFFERS(byte[] in_Data)
        {
            UInt32 arrayLength = 0;
            MemoryStream memstream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binreader = new BinaryReader(memstream);

            DX10PayloadLoader.ID3D10DEVICE1_PSGETCONSTANTBUFFERS pObject = new DX10PayloadLoader.ID3D10DEVICE1_PSGETCONSTANTBUFFERS();

            UInt64 tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ParentId = (UInt32)tmp_var;

            tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ObjectId = (UInt32)tmp_var;
            Load(ref pObject.StartSlot, binreader);
            Load(ref pObject.NumBuffers, binreader);
            // ReadBoolean consumes one byte and treats any nonzero value as true. If the data ends
            // here, it throws EndOfStreamException.
            pObject.bppConstantBuffersPtr = binreader.ReadBoolean();
            if (pObject.bppConstantBuffersPtr)
            {
                // NumBuffers must already be loaded because the count comes from it. For
                // NumBuffers = 2, 2 * 8 / 8 = 2 handles, which is 16 bytes.
                arrayLength = pObject.NumBuffers * 8 / 8;
                UInt64[] encoded_tmp1_array = new UInt64[arrayLength];
                // Handles are read at full 64-bit width into the scratch array.
                LoadArray(ref encoded_tmp1_array, arrayLength, binreader);
                // The UInt32 target is allocated at the same length before the copy, which narrows
                // each handle into it.
                pObject.ppConstantBuffers = new UInt32[arrayLength];
                CopyArray64to32(encoded_tmp1_array, ref pObject.ppConstantBuffers, arrayLength);
            }
            return pObject;
        }

        /// <summary>
        /// Mirror of the loader above. The array is written only when bppConstantBuffersPtr is
        /// true, and its length comes from NumBuffers, not from ppConstantBuffers.Length.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_PSGETCONSTANTBUFFERS(ID3D10DEVICE1_PSGETCONSTANTBUFFERS in_pObject)
        {
            UInt32 arrayLength = 0;
            byte[] encoded_array = new byte[in_pObject.EncodeSize];
            MemoryStream memstream = new MemoryStream(encoded_array, 0, encoded_array.Length);
            BinaryWriter binwriter = new BinaryWriter(memstream);
            binwriter.Write((UInt64)in_pObject.ParentId);
            binwriter.Write((UInt64)in_pObject.ObjectId);
            binwriter.Write(in_pObject.StartSlot);
            // NumBuffers goes out before the flag and the array, so the loader knows the count
            // before it reaches the handles.
            binwriter.Write(in_pObject.NumBuffers);
            binwriter.Write(in_pObject.bppConstantBuffersPtr);
            if (in_pObject.bppConstantBuffersPtr)
            {
                // Same count rule as the loader: NumBuffers = 2 writes 2 handles, 16 bytes.
                arrayLength = in_pObject.NumBuffers * 8 / 8;
                UInt64[] encoded_tmp1_array = new UInt64[arrayLength];
                CopyArray32to64(in_pObject.ppConstantBuffers, ref encoded_tmp1_array, arrayLength);
                EncodeArray(binwriter, encoded_tmp1_array, arrayLength);
            }
            return encoded_array;
        }

        /// <summary>
        /// Same layout as the constant-buffer loaders, with NumSamplers as the count and sampler
        /// handles as the array.
        /// </summary>
        public static DX10PayloadLoader.ID3D10DEVICE1_PSGETSAMPLERS LoadID3D10DEVICE1_PSGETSAMPLERS(byte[] in_Data)
        {
            UInt32 arrayLength = 0;
            MemoryStream memstream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binreader = new BinaryReader(memstream);

            DX10PayloadLoader.ID3D10DEVICE1_PSGETSAMPLERS pObject = new DX10PayloadLoader.ID3D10DEVICE1_PSGETSAMPLERS();

            UInt64 tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ParentId = (UInt32)tmp_var;

            tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ObjectId = (UInt32)tmp_var;
            Load(ref pObject.StartSlot, binreader);
            Load(ref pObject.NumSamplers, binreader);
            // The flag alone decides whether handle bytes follow. NumSamplers is always read, even
            // when no array is present.
            pObject.bppSamplersPtr = binreader.ReadBoolean();
            if (pObject.bppSamplersPtr)
            {
                // For NumSamplers = 4, 4 * 8 / 8 = 4 handles, which is 32 bytes after the flag.
                arrayLength = pObject.NumSamplers * 8 / 8;
                UInt64[] encoded_tmp1_array = new UInt64[arrayLength];
                LoadArray(ref encoded_tmp1_array, arrayLength, binreader);
                pObject.ppSamplers = new UInt32[arrayLength];
                CopyArray64to32(encoded_tmp1_array, ref pObject.ppSamplers, arrayLength);
            }
            return pObject;
        }

        /// <summary>
        /// Writes StartSlot and NumSamplers ahead of the flag, in the order
        /// LoadID3D10DEVICE1_PSGETSAMPLERS reads them back.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_PSGETSAMPLERS(ID3D10DEVICE1_PSGETSAMPLERS in_pObject)
        {
            UInt32 arrayLength = 0;
            byte[] encoded_array = new byte[in_pObject.EncodeSize];
            MemoryStream memstream = new MemoryStream(encoded_array, 0, encoded_array.Length);
            BinaryWriter binwriter = new BinaryWriter(memstream);
            binwriter.Write((UInt64)in_pObject.ParentId);
            binwriter.Write((UInt64)in_pObject.ObjectId);
            binwriter.Write(in_pObject.StartSlot);
            binwriter.Write(in_pObject.NumSamplers);
            binwriter.Write(in_pObject.bppSamplersPtr);
            if (in_pObject.bppSamplersPtr)
            {
                // The length comes from NumSamplers, not from ppSamplers.Length.
                arrayLength = in_pObject.NumSamplers * 8 / 8;
                UInt64[] encoded_tmp1_array = new UInt64[arrayLength];
                CopyArray32to64(in_pObject.ppSamplers, ref encoded_tmp1_array, arrayLength);
                EncodeArray(binwriter, encoded_tmp1_array, arrayLength);
            }
            return encoded_array;
        }

        /// <summary>
        /// Reads three 64-bit values (ParentId, ObjectId and the pixel shader pointer) and narrows
        /// each to UInt32.
        /// </summary>
        public static DX10PayloadLoader.ID3D10DEVICE1_PSGETSHADER LoadID3D10DEVICE1_PSGETSHADER(byte[] in_Data)
        {
            MemoryStream memstream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binreader = new BinaryReader(memstream);

            DX10PayloadLoader.ID3D10DEVICE1_PSGETSHADER pObject = new DX10PayloadLoader.ID3D10DEVICE1_PSGETSHADER();

            UInt64 tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ParentId = (UInt32)tmp_var;

            tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ObjectId = (UInt32)tmp_var;
            // The scratch value is reset before each 64-bit read, as in the other loaders.
            tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ppPixelShader = (UInt32)tmp_var;
            return pObject;
        }

        /// <summary>
        /// Writes exactly 24 bytes. An EncodeSize below 24 makes a write throw
        /// NotSupportedException, and one above 24 leaves zero padding at the end of the returned
        /// array.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_PSGETSHADER(ID3D10DEVICE1_PSGETSHADER in_pObject)
        {
            byte[] encoded_array = new byte[in_pObject.EncodeSize];
            MemoryStream memstream = new MemoryStream(encoded_array, 0, encoded_array.Length);
            BinaryWriter binwriter = new BinaryWriter(memstream);
            binwriter.Write((UInt64)in_pObject.ParentId);
            binwriter.Write((UInt64)in_pObject.ObjectId);
            binwriter.Write((UInt64)in_pObject.ppPixelShader);
            return encoded_array;
        }

        /// <summary>
        /// Same pattern as the constant-buffer loaders, keyed on NumViews and
        /// bppShaderResourceViewsPtr.
        /// </summary>
        public static DX10PayloadLoader.ID3D10DEVICE1_PSGETSHADERRESOURCES LoadID3D10DEVICE1_PSGETSHADERRESOURCES(byte[] in_Data)
        {
            UInt32 arrayLength = 0;
            MemoryStream memstream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binreader = new BinaryReader(memstream);

            DX10PayloadLoader.ID3D10DEVICE1_PSGETSHADERRESOURCES pObject = new DX10PayloadLoader.ID3D10DEVICE1_PSGETSHADERRESOURCES();

            UInt64 tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ParentId = (UInt32)tmp_var;

            tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ObjectId = (UInt32)tmp_var;
            Load(ref pObject.StartSlot, binreader);
            Load(ref pObject.NumViews, binreader);
            pObject.bppShaderResourceViewsPtr = binreader.ReadBoolean();
            if (pObject.bppShaderResourceViewsPtr)
            {
                // For NumViews = 5, 5 * 8 / 8 = 5 view handles are read, 40 bytes, and then
                // narrowed.
                arrayLength = pObject.NumViews * 8 / 8;
                UInt64[] encoded_tmp1_array = new UInt64[arrayLength];
                LoadArray(ref encoded_tmp1_array, arrayLength, binreader);
                pObject.ppShaderResourceViews = new UInt32[arrayLength];
                CopyArray64to32(encoded_tmp1_array, ref pObject.ppShaderResourceViews, arrayLength);
            }
            return pObject;
        }

        /// <summary>
        /// Mirror of the loader above. The view handles are written only when the flag is set, and
        /// NumViews sets how many.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_PSGETSHADERRESOURCES(ID3D10DEVICE1_PSGETSHADERRESOURCES in_pObject)
        {
            UInt32 arrayLength = 0;
            byte[] encoded_array = new byte[in_pObject.EncodeSize];
            MemoryStream memstream = new MemoryStream(encoded_array, 0, encoded_array.Length);
            BinaryWriter binwriter = new BinaryWriter(memstream);
            binwriter.Write((UInt64)in_pObject.ParentId);
            binwriter.Write((UInt64)in_pObject.ObjectId);
            binwriter.Write(in_pObject.StartSlot);
            binwriter.Write(in_pObject.NumViews);
            binwriter.Write(in_pObject.bppShaderResourceViewsPtr);
            if (in_pObject.bppShaderResourceViewsPtr)
            {
                // The count comes from NumViews, as in the loader.
                arrayLength = in_pObject.NumViews * 8 / 8;
                UInt64[] encoded_tmp1_array = new UInt64[arrayLength];
                CopyArray32to64(in_pObject.ppShaderResourceViews, ref encoded_tmp1_array, arrayLength);
                EncodeArray(binwriter, encoded_tmp1_array, arrayLength);
            }
            return encoded_array;
        }

        /// <summary>
        /// The Set call uses the same byte layout as PSGetConstantBuffers, so only the returned
        /// type tells the two payloads apart.
        /// </summary>
        public static DX10PayloadLoader.ID3D10DEVICE1_PSSETCONSTANTBUFFERS LoadID3D10DEVICE1_PSSETCONSTANTBUFFERS(byte[] in_Data)
        {
            UInt32 arrayLength = 0;
            MemoryStream memstream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binreader = new BinaryReader(memstream);

            DX10PayloadLoader.ID3D10DEVICE1_PSSETCONSTANTBUFFERS pObject = new DX10PayloadLoader.ID3D10DEVICE1_PSSETCONSTANTBUFFERS();

            UInt64 tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ParentId = (UInt32)tmp_var;

            tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ObjectId = (UInt32)tmp_var;
            Load(ref pObject.StartSlot, binreader);
            Load(ref pObject.NumBuffers, binreader);
            pObject.bppConstantBuffersPtr = binreader.ReadBoolean();
            if (pObject.bppConstantBuffersPtr)
            {
                // For NumBuffers = 0, the flag can still be true and an empty array is allocated
                // with no handle bytes read.
                arrayLength = pObject.NumBuffers * 8 / 8;
                UInt64[] encoded_tmp1_array = new UInt64[arrayLength];
                LoadArray(ref encoded_tmp1_array, arrayLength, binreader);
                pObject.ppConstantBuffers = new UInt32[arrayLength];
                CopyArray64to32(encoded_tmp1_array, ref pObject.ppConstantBuffers, arrayLength);
            }
            return pObject;
        }

        /// <summary>
        /// Same field order as EncodeID3D10DEVICE1_PSGETCONSTANTBUFFERS.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_PSSETCONSTANTBUFFERS(ID3D10DEVICE1_PSSETCONSTANTBUFFERS in_pObject)
        {
            UInt32 arrayLength = 0;
            byte[] encoded_array = new byte[in_pObject.EncodeSize];
            MemoryStream memstream = new MemoryStream(encoded_array, 0, encoded_array.Length);
            BinaryWriter binwriter = new BinaryWriter(memstream);
            binwriter.Write((UInt64)in_pObject.ParentId);
            binwriter.Write((UInt64)in_pObject.ObjectId);
            binwriter.Write(in_pObject.StartSlot);
            binwriter.Write(in_pObject.NumBuffers);
            binwriter.Write(in_pObject.bppConstantBuffersPtr);
            if (in_pObject.bppConstantBuffersPtr)
            {
                arrayLength = in_pObject.NumBuffers * 8 / 8;
                UInt64[] encoded_tmp1_array = new UInt64[arrayLength];
                CopyArray32to64(in_pObject.ppConstantBuffers, ref encoded_tmp1_array, arrayLength);
                EncodeArray(binwriter, encoded_tmp1_array, arrayLength);
            }
            return encoded_array;
        }

        /// <summary>
        /// Same layout as LoadID3D10DEVICE1_PSGETSAMPLERS, with NumSamplers giving the handle
        /// count.
        /// </summary>
        public static DX10PayloadLoader.ID3D10DEVICE1_PSSETSAMPLERS LoadID3D10DEVICE1_PSSETSAMPLERS(byte[] in_Data)
        {
            UInt32 arrayLength = 0;
            MemoryStream memstream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binreader = new BinaryReader(memstream);

            DX10PayloadLoader.ID3D10DEVICE1_PSSETSAMPLERS pObject = new DX10PayloadLoader.ID3D10DEVICE1_PSSETSAMPLERS();

            UInt64 tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ParentId = (UInt32)tmp_var;

            tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ObjectId = (UInt32)tmp_var;
            Load(ref pObject.StartSlot, binreader);
            Load(ref pObject.NumSamplers, binreader);
            pObject.bppSamplersPtr = binreader.ReadBoolean();
            if (pObject.bppSamplersPtr)
            {
                // For NumSamplers = 4, 4 * 8 / 8 = 4 handles.
                arrayLength = pObject.NumSamplers * 8 / 8;
                UInt64[] encoded_tmp1_array = new UInt64[arrayLength];
                LoadArray(ref encoded_tmp1_array, arrayLength, binreader);
                pObject.ppSamplers = new UInt32[arrayLength];
                CopyArray64to32(encoded_tmp1_array, ref pObject.ppSamplers, arrayLength);
            }
            return pObject;
        }

        /// <summary>
        /// Mirror of LoadID3D10DEVICE1_PSSETSAMPLERS. The flag byte is written whether or not any
        /// handles follow.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_PSSETSAMPLERS(ID3D10DEVICE1_PSSETSAMPLERS in_pObject)
        {
            UInt32 arrayLength = 0;
            byte[] encoded_array = new byte[in_pObject.EncodeSize];
            MemoryStream memstream = new MemoryStream(encoded_array, 0, encoded_array.Length);
            BinaryWriter binwriter = new BinaryWriter(memstream);
            binwriter.Write((UInt64)in_pObject.ParentId);
            binwriter.Write((UInt64)in_pObject.ObjectId);
            binwriter.Write(in_pObject.StartSlot);
            binwriter.Write(in_pObject.NumSamplers);
            binwriter.Write(in_pObject.bppSamplersPtr);
            if (in_pObject.bppSamplersPtr)
            {
                arrayLength = in_pObject.NumSamplers * 8 / 8;
                UInt64[] encoded_tmp1_array = new UInt64[arrayLength];
                CopyArray32to64(in_pObject.ppSamplers, ref encoded_tmp1_array, arrayLength);
                EncodeArray(binwriter, encoded_tmp1_array, arrayLength);
            }
            return encoded_array;
        }

        /// <summary>
        /// Three 64-bit values, each narrowed to UInt32. This is the same shape as the PSGetShader
        /// payload.
        /// </summary>
        public static DX10PayloadLoader.ID3D10DEVICE1_PSSETSHADER LoadID3D10DEVICE1_PSSETSHADER(byte[] in_Data)
        {
            MemoryStream memstream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binreader = new BinaryReader(memstream);

            DX10PayloadLoader.ID3D10DEVICE1_PSSETSHADER pObject = new DX10PayloadLoader.ID3D10DEVICE1_PSSETSHADER();

            UInt64 tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ParentId = (UInt32)tmp_var;

            tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ObjectId = (UInt32)tmp_var;
            tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.pPixelShader = (UInt32)tmp_var;
            return pObject;
        }

        /// <summary>
        /// Writes 24 bytes: the two ids and the shader pointer, each as UInt64.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_PSSETSHADER(ID3D10DEVICE1_PSSETSHADER in_pObject)
        {
            byte[] encoded_array = new byte[in_pObject.EncodeSize];
            MemoryStream memstream = new MemoryStream(encoded_array, 0, encoded_array.Length);
            BinaryWriter binwriter = new BinaryWriter(memstream);
            binwriter.Write((UInt64)in_pObject.ParentId);
            binwriter.Write((UInt64)in_pObject.ObjectId);
            binwriter.Write((UInt64)in_pObject.pPixelShader);
            return encoded_array;
        }

        /// <summary>
        /// Same layout as LoadID3D10DEVICE1_PSGETSHADERRESOURCES.
        /// </summary>
        public static DX10PayloadLoader.ID3D10DEVICE1_PSSETSHADERRESOURCES LoadID3D10DEVICE1_PSSETSHADERRESOURCES(byte[] in_Data)
        {
            UInt32 arrayLength = 0;
            MemoryStream memstream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binreader = new BinaryReader(memstream);

            DX10PayloadLoader.ID3D10DEVICE1_PSSETSHADERRESOURCES pObject = new DX10PayloadLoader.ID3D10DEVICE1_PSSETSHADERRESOURCES();

            UInt64 tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ParentId = (UInt32)tmp_var;

            tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ObjectId = (UInt32)tmp_var;
            Load(ref pObject.StartSlot, binreader);
            Load(ref pObject.NumViews, binreader);
            pObject.bppShaderResourceViewsPtr = binreader.ReadBoolean();
            if (pObject.bppShaderResourceViewsPtr)
            {
                // The count is NumViews, read just above. The flag is read in between, so the
                // count is known before any handle bytes.
                arrayLength = pObject.NumViews * 8 / 8;
                UInt64[] encoded_tmp1_array = new UInt64[arrayLength];
                LoadArray(ref encoded_tmp1_array, arrayLength, binreader);
                pObject.ppShaderResourceViews = new UInt32[arrayLength];
                CopyArray64to32(encoded_tmp1_array, ref pObject.ppShaderResourceViews, arrayLength);
            }
            return pObject;
        }

        /// <summary>
        /// Mirror of the loader above, with the field order unchanged.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_PSSETSHADERRESOURCES(ID3D10DEVICE1_PSSETSHADERRESOURCES in_pObject)
        {
            UInt32 arrayLength = 0;
            byte[] encoded_array = new byte[in_pObject.EncodeSize];
            MemoryStream memstream = new MemoryStream(encoded_array, 0, encoded_array.Length);
            BinaryWriter binwriter = new BinaryWriter(memstream);
            binwriter.Write((UInt64)in_pObject.ParentId);
            binwriter.Write((UInt64)in_pObject.ObjectId);
            binwriter.Write(in_pObject.StartSlot);
            binwriter.Write(in_pObject.NumViews);
            binwriter.Write(in_pObject.bppShaderResourceViewsPtr);
            if (in_pObject.bppShaderResourceViewsPtr)
            {
                arrayLength = in_pObject.NumViews * 8 / 8;
                UInt64[] encoded_tmp1_array = new UInt64[arrayLength];
                CopyArray32to64(in_pObject.ppShaderResourceViews, ref encoded_tmp1_array, arrayLength);
                EncodeArray(binwriter, encoded_tmp1_array, arrayLength);
            }
            return encoded_array;
        }

        /// <summary>
        /// Layout is two ids, Return, the requested interface GUID, then the 8-byte out pointer
        /// narrowed to UInt32.
        /// </summary>
        public static DX10PayloadLoader.ID3D10DEVICE1_QUERYINTERFACE LoadID3D10DEVICE1_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream memstream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binreader = new BinaryReader(memstream);

            DX10PayloadLoader.ID3D10DEVICE1_QUERYINTERFACE pObject = new DX10PayloadLoader.ID3D10DEVICE1_QUERYINTERFACE();

            UInt64 tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ParentId = (UInt32)tmp_var;

            tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ObjectId = (UInt32)tmp_var;
            Load(ref pObject.Return, binreader);
            // The GUID is read after Return, so Return's encoded width decides where the GUID
            // starts.
            pObject.riid = LoadGUID(binreader);
            tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ppvObject = (UInt32)tmp_var;
            return pObject;
        }

        /// <summary>
        /// Writes the fields in the order LoadID3D10DEVICE1_QUERYINTERFACE reads them.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_QUERYINTERFACE(ID3D10DEVICE1_QUERYINTERFACE in_pObject)
        {
            byte[] encoded_array = new byte[in_pObject.EncodeSize];
            MemoryStream memstream = new MemoryStream(encoded_array, 0, encoded_array.Length);
            BinaryWriter binwriter = new BinaryWriter(memstream);
            binwriter.Write((UInt64)in_pObject.ParentId);
            binwriter.Write((UInt64)in_pObject.ObjectId);
            binwriter.Write(in_pObject.Return);
            DX10PayloadLoader.EncodeGUID(binwriter, in_pObject.riid);
            binwriter.Write((UInt64)in_pObject.ppvObject);
            return encoded_array;
        }

        /// <summary>
        /// Only the two ids and Return; no pointer or array follows.
        /// </summary>
        public static DX10PayloadLoader.ID3D10DEVICE1_RELEASE LoadID3D10DEVICE1_RELEASE(byte[] in_Data)
        {
            MemoryStream memstream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binreader = new BinaryReader(memstream);

            DX10PayloadLoader.ID3D10DEVICE1_RELEASE pObject = new DX10PayloadLoader.ID3D10DEVICE1_RELEASE();

            UInt64 tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ParentId = (UInt32)tmp_var;

            tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ObjectId = (UInt32)tmp_var;
            Load(ref pObject.Return, binreader);
            return pObject;
        }

        /// <summary>
        /// The smallest payload shape in this set: two 8-byte ids and Return.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_RELEASE(ID3D10DEVICE1_RELEASE in_pObject)
        {
            byte[] encoded_array = new byte[in_pObject.EncodeSize];
            MemoryStream memstream = new MemoryStream(encoded_array, 0, encoded_array.Length);
            BinaryWriter binwriter = new BinaryWriter(memstream);
            binwriter.Write((UInt64)in_pObject.ParentId);
            binwriter.Write((UInt64)in_pObject.ObjectId);
            binwriter.Write(in_pObject.Return);
            return encoded_array;
        }

        /// <summary>
        /// Order is ids, the 8-byte destination pointer, DstSubresource, the 8-byte source pointer,
        /// SrcSubresource, then Format as a 4-byte value.
        /// </summary>
        public static DX10PayloadLoader.ID3D10DEVICE1_RESOLVESUBRESOURCE LoadID3D10DEVICE1_RESOLVESUBRESOURCE(byte[] in_Data)
        {
            MemoryStream memstream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binreader = new BinaryReader(memstream);

            DX10PayloadLoader.ID3D10DEVICE1_RESOLVESUBRESOURCE pObject = new DX10PayloadLoader.ID3D10DEVICE1_RESOLVESUBRESOURCE();

            UInt64 tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ParentId = (UInt32)tmp_var;

            tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ObjectId = (UInt32)tmp_var;
            tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.pDstResource = (UInt32)tmp_var;
            Load(ref pObject.DstSubresource, binreader);
            tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.pSrcResource = (UInt32)tmp_var;
            Load(ref pObject.SrcSubresource, binreader);
            // Format is read as a raw UInt32 and cast. The encoder writes it back as UInt32, so
            // the pair round-trips the numeric value unchanged.
            pObject.Format = (DXGI_FORMAT)binreader.ReadUInt32();
            return pObject;
        }

        /// <summary>
        /// Mirror of the loader above. Both resource pointers are widened to 8 bytes, while the
        /// subresource indices keep their own width.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_RESOLVESUBRESOURCE(ID3D10DEVICE1_RESOLVESUBRESOURCE in_pObject)
        {
            byte[] encoded_array = new byte[in_pObject.EncodeSize];
            MemoryStream memstream = new MemoryStream(encoded_array, 0, encoded_array.Length);
            BinaryWriter binwriter = new BinaryWriter(memstream);
            binwriter.Write((UInt64)in_pObject.ParentId);
            binwriter.Write((UInt64)in_pObject.ObjectId);
            binwriter.Write((UInt64)in_pObject.pDstResource);
            binwriter.Write(in_pObject.DstSubresource);
            binwriter.Write((UInt64)in_pObject.pSrcResource);
            binwriter.Write(in_pObject.SrcSubresource);
            binwriter.Write((UInt32)in_pObject.Format);
            return encoded_array;
        }

        /// <summary>
        /// Two optional parts, each behind its own flag: NumRects, then the RECT array. The array
        /// length depends on the first flag, so a payload with the array flag set but the count
        /// flag clear gives an empty pRects and reads no RECT bytes.
        /// </summary>
        public static DX10PayloadLoader.ID3D10DEVICE1_RSGETSCISSORRECTS LoadID3D10DEVICE1_RSGETSCISSORRECTS(byte[] in_Data)
        {
            UInt32 arrayLength = 0;
            MemoryStream memstream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binreader = new BinaryReader(memstream);

            DX10PayloadLoader.ID3D10DEVICE1_RSGETSCISSORRECTS pObject = new DX10PayloadLoader.ID3D10DEVICE1_RSGETSCISSORRECTS();

            UInt64 tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ParentId = (UInt32)tmp_var;

            tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ObjectId = (UInt32)tmp_var;
            pObject.bNumRectsPtr = binreader.ReadBoolean();
            // When the count flag is clear, NumRects is not read and no bytes are consumed for it.
            if (pObject.bNumRectsPtr)
                Load(ref pObject.NumRects, binreader);
            pObject.bpRectsPtr = binreader.ReadBoolean();
            if (pObject.bpRectsPtr)
            {
                // Multiplying by RECT.EncodeSize and dividing again gives back NumRects: NumRects
                // = 2 yields (2 * size) / size = 2 elements. With the count flag clear, the result
                // is 0.
                arrayLength = (pObject.bNumRectsPtr == false ? 0 : pObject.NumRects * RECT.EncodeSize) / RECT.EncodeSize;
                // The array is allocated before LoadArray fills it by reference, unlike the handle
                // arrays, which need no 64-to-32 conversion.
                pObject.pRects = new RECT[arrayLength];
                LoadArray(ref pObject.pRects, arrayLength, binreader);
            }
            return pObject;
        }

        /// <summary>
        /// NumRects is written only behind its flag, and the RECT count follows the same rule as
        /// the loader. Entries in pRects beyond NumRects, or any entries at all when the count flag
        /// is clear, are not written.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_RSGETSCISSORRECTS(ID3D10DEVICE1_RSGETSCISSORRECTS in_pObject)
        {
            UInt32 arrayLength = 0;
            byte[] encoded_array = new byte[in_pObject.EncodeSize];
            MemoryStream memstream = new MemoryStream(encoded_array, 0, encoded_array.Length);
            BinaryWriter binwriter = new BinaryWriter(memstream);
            binwriter.Write((UInt64)in_pObject.ParentId);
            binwriter.Write((UInt64)in_pObject.ObjectId);
            // Each flag byte is written even when its part is absent, so the loader can always
            // read both flags at fixed positions relative to the optional count.
            binwriter.Write(in_pObject.bNumRectsPtr);
            if (in_pObject.bNumRectsPtr)
                binwriter.Write(in_pObject.NumRects);
            binwriter.Write(in_pObject.bpRectsPtr);
            if (in_pObject.bpRectsPtr)
            {
                arrayLength = (in_pObject.bNumRectsPtr == false ? 0 : in_pObject.NumRects * RECT.EncodeSize) / RECT.EncodeSize;
                EncodeArray(binwriter, in_pObject.pRects, arrayLength);
            }
            return encoded_array;
        }

        /// <summary>
        /// Three 64-bit values, with the rasterizer-state pointer narrowed to UInt32 like the ids.
        /// </summary>
        public static DX10PayloadLoader.ID3D10DEVICE1_RSGETSTATE LoadID3D10DEVICE1_RSGETSTATE(byte[] in_Data)
        {
            MemoryStream memstream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binreader = new BinaryReader(memstream);

            DX10PayloadLoader.ID3D10DEVICE1_RSGETSTATE pObject = new DX10PayloadLoader.ID3D10DEVICE1_RSGETSTATE();

            UInt64 tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ParentId = (UInt32)tmp_var;

            tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ObjectId = (UInt32)tmp_var;
            tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ppRasterizerState = (UInt32)tmp_var;
            return pObject;
        }

        /// <summary>
        /// Writes the two ids and the state pointer as UInt64, 24 bytes in all.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_RSGETSTATE(ID3D10DEVICE1_RSGETSTATE in_pObject)
        {
            byte[] encoded_array = new byte[in_pObject.EncodeSize];
            MemoryStream memstream = new MemoryStream(encoded_array, 0, encoded_array.Length);
            BinaryWriter binwriter = new BinaryWriter(memstream);
            binwriter.Write((UInt64)in_pObject.ParentId);
            binwriter.Write((UInt64)in_pObject.ObjectId);
            binwriter.Write((UInt64)in_pObject.ppRasterizerState);
            return encoded_array;
        }

        /// <summary>
        /// Same two-flag scheme as the scissor-rect loader, using NumViewports and D3D10_VIEWPORT
        /// elements.
        /// </summary>
        public static DX10PayloadLoader.ID3D10DEVICE1_RSGETVIEWPORTS LoadID3D10DEVICE1_RSGETVIEWPORTS(byte[] in_Data)
        {
            UInt32 arrayLength = 0;
            MemoryStream memstream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binreader = new BinaryReader(memstream);

            DX10PayloadLoader.ID3D10DEVICE1_RSGETVIEWPORTS pObject = new DX10PayloadLoader.ID3D10DEVICE1_RSGETVIEWPORTS();

            UInt64 tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ParentId = (UInt32)tmp_var;

            tmp_var = 0;
            Load(ref tmp_var, binreader);
            pObject.ObjectId = (UInt32)tmp_var;
            pObject.bNumViewportsPtr = binreader.ReadBoolean();
            // NumViewports is read only when its flag is set; otherwise the field keeps whatever
            // the new object holds.
            if (pObject.bNumViewportsPtr)
                Load(ref pObject.NumViewports, binreader);
            pObject.bpViewportsPtr = binreader.ReadBoolean();
            if (pObject.bpViewportsPtr)
            {
                // NumViewports = 3 yields (3 * size) / size = 3 viewports. A clear count flag
                // yields 0 even when bpViewportsPtr is true.
                arrayLength = (pObject.bNumViewportsPtr == false ? 0 : pObject.NumViewports * D3D10_VIEWPORT.EncodeSize) / D3D10_VIEWPORT.EncodeSize;
                pObject.pViewports = new D3D10_VIEWPORT[arrayLength];
                LoadArray(ref pObject.pViewports, arrayLength, binreader);
            }
            return pObject;
        }

        /// <summary>
        /// Mirror of the viewport loader. Both flag bytes are always written, so the smallest
        /// payload is 8 + 8 + 1 + 1 = 18 bytes.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_RSGETVIEWPORTS(ID3D10DEVICE1_RSGETVIEWPORTS in_pObject)
        {
            UInt32 arrayLength = 0;
            byte[] encoded_array = new byte[in_pObject.EncodeSize];
            MemoryStream memstream = new MemoryStream(encoded_array, 0, encoded_array.Length);
            BinaryWriter binwriter = new BinaryWriter(memstream);
            binwriter.Write((UInt64)in_pObject.ParentId);
            binwriter.Write((UInt64)in_pObject.ObjectId);
            binwriter.Write(in_pObject.bNumViewportsPtr);
            if (in_pObject.bNumViewportsPtr)
                binwriter.Write(in_pObject.NumViewports);
            binwriter.Write(in_pObject.bpViewportsPtr);
            if (in_pObject.bpViewportsPtr)
            {
                // The array length follows the count flag, not pViewports.Length, so with the
                // count flag clear no viewport data is written.
                arrayLength = (in_pObject.bNumViewportsPtr == false ? 0 : in_pObject.NumViewports * D3D10_VIEWPORT.EncodeSize) / D3D10_VIEWPORT.EncodeSize;
                EncodeArray(binwriter, in_pObject.pViewports, arrayLength);
            }
            return encoded_array;
        }

    }
}
