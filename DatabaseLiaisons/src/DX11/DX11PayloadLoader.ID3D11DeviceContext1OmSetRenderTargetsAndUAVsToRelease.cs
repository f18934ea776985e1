/*
 * Converts records of captured device-context calls to and from flat byte arrays, one Encode
 * method and usually one Load method per record type. Each record starts with two 8-byte ids,
 * followed by its scalar fields in a fixed order. Each optional array is a one-byte presence flag
 * followed, only when the flag is set, by its elements. Object handles are uint in memory but take
 * 8 bytes each on the wire, so encoders widen them and loaders narrow them back. Nothing in the
 * bytes marks where a field starts, so a record's loader must read exactly the sequence its
 * encoder writes, and any count must come before the array it sizes.
 */
using System.IO;
using System.Windows.Forms;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        /// <summary>
        /// Writes ids, render-target count, flagged render-target handles, depth-stencil handle,
        /// UAV start slot, UAV count, flagged UAV handles and flagged initial counts, in that
        /// order, into a buffer sized up front by the record's EncodeSize.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS(ID3D11DEVICECONTEXT1_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS in_pObject)
        {
            // EncodeSize must match the bytes written below. A MemoryStream built over an existing
            // array cannot grow, so writing past its end throws NotSupportedException. If
            // EncodeSize is larger, the unwritten tail stays zero and is still returned.
            byte[] ret = new byte[in_pObject.EncodeSize];

            // This one variable is reused by every array section and recomputed before each use,
            // so a value left over from an earlier section never leaks into a later one.
            uint array_size = 0;

            // The stream writes straight into ret, so returning ret returns the encoded bytes
            // without a copy. Position starts at 0, so the parent id lands at offset 0.
            var ms = new MemoryStream(ret, 0, ret.Length);
            var bw = new BinaryWriter(ms);

            // parentId
            ulong _ParentId = in_pObject.ParentId;
            // The id is widened to ulong, so it always takes 8 bytes. Loaders read 8 bytes and
            // cast back to uint, so only the low 32 bits survive a round trip.
            bw.Write(_ParentId);

            // objectId
            ulong _ObjectId = in_pObject.ObjectId;
            // After the two ids every record is 16 bytes in, whatever its type.
            bw.Write(_ObjectId);

            // NumRTVs
            bw.Write(in_pObject.NumRTVs);

            // bppRenderTargetViewsPtr
            bw.Write(in_pObject.bppRenderTargetViewsPtr);

            // The flag byte is always written and the array only when it is true. The count was
            // already written above, so a reader knows the count even when no array follows.
            if (in_pObject.bppRenderTargetViewsPtr)
            {
                // Multiplying by 8 and dividing by 8 leaves the element count unchanged, e.g.
                // NumRTVs 3 gives 24 / 8 = 3. array_size counts elements, not bytes.
                array_size = (uint)(((uint)(in_pObject.NumRTVs)) * 8 / 8);
                ulong[] _ppRenderTargetViews = new ulong[array_size];
                // Each 32-bit handle is copied into a 64-bit slot, so with NumRTVs 3 the section
                // after the flag is 3 × 8 = 24 bytes.
                CopyArray32to64(in_pObject.ppRenderTargetViews, ref _ppRenderTargetViews, array_size);
                EncodeArray(bw, _ppRenderTargetViews, array_size);
            }
            // pDepthStencilView
            ulong _pDepthStencilView = in_pObject.pDepthStencilView;
            // Unlike the view arrays, the depth-stencil handle has no presence flag and is always
            // written as 8 bytes.
            bw.Write(_pDepthStencilView);

            // UAVStartSlot
            bw.Write(in_pObject.UAVStartSlot);

            // NumUAVs
            bw.Write(in_pObject.NumUAVs);

            // bppUnorderedAccessViewsPtr
            bw.Write(in_pObject.bppUnorderedAccessViewsPtr);

            // Same flag-then-array layout as the render targets, but sized by NumUAVs, which must
            // be written before this block.
            if (in_pObject.bppUnorderedAccessViewsPtr)
            {
                // NumUAVs 2 gives 16 / 8 = 2 handles, which take 16 bytes after widening.
                array_size = (uint)(((uint)(in_pObject.NumUAVs)) * 8 / 8);
                ulong[] _ppUnorderedAccessViews = new ulong[array_size];
                CopyArray32to64(in_pObject.ppUnorderedAccessViews, ref _ppUnorderedAccessViews, array_size);
                EncodeArray(bw, _ppUnorderedAccessViews, array_size);
            }
            // bpUAVInitialCountsPtr
            bw.Write(in_pObject.bpUAVInitialCountsPtr);

            // The initial counts have their own flag, independent of the UAV handle flag. Either
            // array can be present without the other, but both are sized by NumUAVs.
            if (in_pObject.bpUAVInitialCountsPtr)
            {
                // These are 4-byte values written as they are, without widening. The * 4 / 4 keeps
                // the count, so NumUAVs 2 means 8 bytes follow the flag.
                array_size = (uint)(((uint)(in_pObject.NumUAVs)) * 4 / 4);
                EncodeArray(bw, in_pObject.pUAVInitialCounts, array_size);
            }
            // The whole EncodeSize-length buffer is returned, including any bytes past the last
            // write.
            return ret;
        }

        /// <summary>
        /// Reads the layout written by EncodeID3D11DEVICECONTEXT1_PSGETCONSTANTBUFFERS: ids,
        /// StartSlot, NumBuffers, then a flag and, if set, NumBuffers handles of 8 bytes each.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_PSGETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT1_PSGETCONSTANTBUFFERS(byte[] in_Data)
        {
            // Stays 0 unless the flagged array is present.
            uint array_size = 0;

            // Reading starts at offset 0 of in_Data. If the data ends early, BinaryReader throws
            // EndOfStreamException, and bytes left after the last field are ignored.
            var ms = new MemoryStream(in_Data, 0, in_Data.Length);
            var br = new BinaryReader(ms);
            var payload = new ID3D11DEVICECONTEXT1_PSGETCONSTANTBUFFERS();

            // parentId
            ulong _ParentId = 0;
            // The id is read into a 64-bit temporary because the wire field is 8 bytes wide, even
            // though the payload keeps 32 bits.
            Load(ref _ParentId, br);
            // The cast keeps only the low 32 bits, so a wire value of 0x100000005 loads as 5.
            payload.ParentId = (uint)_ParentId;

            // objectId
            ulong _ObjectId = 0;
            Load(ref _ObjectId, br);
            payload.ObjectId = (uint)_ObjectId;

            // StartSlot
            Load(ref payload.StartSlot, br);

            // NumBuffers
            Load(ref payload.NumBuffers, br);

            // bppConstantBuffersPtr
            payload.bppConstantBuffersPtr = br.ReadBoolean();

            // ReadBoolean consumes one byte and treats any nonzero value as true. When it is
            // false, ppConstantBuffers keeps whatever the payload constructor gave it.
            if (payload.bppConstantBuffersPtr)
            {
                // This relies on NumBuffers having been read just above. With NumBuffers 4 it
                // reads 4 × 8 = 32 bytes.
                array_size = (uint)(((uint)(payload.NumBuffers)) * 8 / 8);
                ulong[] _ppConstantBuffers = new ulong[array_size];
                // The handles are read at wire width into a temporary ulong array first, because
                // the payload field is a uint array.
                LoadArray(ref _ppConstantBuffers, array_size, br);
                payload.ppConstantBuffers = new uint[array_size];
                // Each 64-bit handle is narrowed into the freshly allocated uint array. As with
                // the ids, upper bits are dropped.
                CopyArray64to32(_ppConstantBuffers, ref payload.ppConstantBuffers, array_size);
            }
            return payload;
        }

        /// <summary>
        /// Mirrors the loader above field for field. Changing the order here without changing it
        /// there shifts every later field read.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_PSGETCONSTANTBUFFERS(ID3D11DEVICECONTEXT1_PSGETCONSTANTBUFFERS in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];

            uint array_size = 0;

            var ms = new MemoryStream(ret, 0, ret.Length);
            var bw = new BinaryWriter(ms);

            // parentId
            ulong _ParentId = in_pObject.ParentId;
            bw.Write(_ParentId);

            // objectId
            ulong _ObjectId = in_pObject.ObjectId;
            bw.Write(_ObjectId);

            // StartSlot
            bw.Write(in_pObject.StartSlot);

            // NumBuffers
            bw.Write(in_pObject.NumBuffers);

            // bppConstantBuffersPtr
            bw.Write(in_pObject.bppConstantBuffersPtr);

            if (in_pObject.bppConstantBuffersPtr)
            {
                // Element count equals NumBuffers, e.g. 5 buffers give 40 / 8 = 5 entries and 40
                // bytes on the wire.
                array_size = (uint)(((uint)(in_pObject.NumBuffers)) * 8 / 8);
                ulong[] _ppConstantBuffers = new ulong[array_size];
                CopyArray32to64(in_pObject.ppConstantBuffers, ref _ppConstantBuffers, array_size);
                EncodeArray(bw, _ppConstantBuffers, array_size);
            }
            return ret;
        }

        /// <summary>
        /// Extends the constant-buffer layout with two more flagged arrays, first constants and
        /// constant counts. All three arrays are sized by the same NumBuffers, and each is read
        /// only if its own flag is set.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_PSGETCONSTANTBUFFERS1 LoadID3D11DEVICECONTEXT1_PSGETCONSTANTBUFFERS1(byte[] in_Data)
        {
            uint array_size = 0;

            var ms = new MemoryStream(in_Data, 0, in_Data.Length);
            var br = new BinaryReader(ms);
            var payload = new ID3D11DEVICECONTEXT1_PSGETCONSTANTBUFFERS1();

            // parentId
            ulong _ParentId = 0;
            Load(ref _ParentId, br);
            payload.ParentId = (uint)_ParentId;

            // objectId
            ulong _ObjectId = 0;
            Load(ref _ObjectId, br);
            payload.ObjectId = (uint)_ObjectId;

            // StartSlot
            Load(ref payload.StartSlot, br);

            // NumBuffers
            Load(ref payload.NumBuffers, br);

            // bppConstantBuffersPtr
            payload.bppConstantBuffersPtr = br.ReadBoolean();

            // If this flag is false, no handle bytes are consumed and the next byte read is the
            // first-constant flag.
            if (payload.bppConstantBuffersPtr)
            {
                array_size = (uint)(((uint)(payload.NumBuffers)) * 8 / 8);
                ulong[] _ppConstantBuffers = new ulong[array_size];
                LoadArray(ref _ppConstantBuffers, array_size, br);
                payload.ppConstantBuffers = new uint[array_size];
                CopyArray64to32(_ppConstantBuffers, ref payload.ppConstantBuffers, array_size);
            }
            // bpFirstConstantPtr
            payload.bpFirstConstantPtr = br.ReadBoolean();

            // The flag is read even when the handle array was absent, because the encoder always
            // writes all three flags.
            if (payload.bpFirstConstantPtr)
            {
                // These 4-byte values go directly into the payload's uint array with no 64-bit
                // temporary, since wire and memory widths match.
                array_size = (uint)(((uint)(payload.NumBuffers)) * 4 / 4);
                payload.pFirstConstant = new uint[array_size];
                LoadArray(ref payload.pFirstConstant, array_size, br);
            }
            // bpNumConstantsPtr
            payload.bpNumConstantsPtr = br.ReadBoolean();

            if (payload.bpNumConstantsPtr)
            {
                // Same count as the handle array: NumBuffers 3 means 12 bytes of constant counts
                // when the flag is set.
                array_size = (uint)(((uint)(payload.NumBuffers)) * 4 / 4);
                payload.pNumConstants = new uint[array_size];
                LoadArray(ref payload.pNumConstants, array_size, br);
            }
            return payload;
        }

        /// <summary>
        /// Writes the same sequence the loader above reads: ids, StartSlot, NumBuffers, then three
        /// flag-plus-array sections in a fixed order.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_PSGETCONSTANTBUFFERS1(ID3D11DEVICECONTEXT1_PSGETCONSTANTBUFFERS1 in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];

            uint array_size = 0;

            var ms = new MemoryStream(ret, 0, ret.Length);
            var bw = new BinaryWriter(ms);

            // parentId
            ulong _ParentId = in_pObject.ParentId;
            bw.Write(_ParentId);

            // objectId
            ulong _ObjectId = in_pObject.ObjectId;
            bw.Write(_ObjectId);

            // StartSlot
            bw.Write(in_pObject.StartSlot);

            // NumBuffers
            bw.Write(in_pObject.NumBuffers);

            // bppConstantBuffersPtr
            bw.Write(in_pObject.bppConstantBuffersPtr);

            if (in_pObject.bppConstantBuffersPtr)
            {
                array_size = (uint)(((uint)(in_pObject.NumBuffers)) * 8 / 8);
                ulong[] _ppConstantBuffers = new ulong[array_size];
                CopyArray32to64(in_pObject.ppConstantBuffers, ref _ppConstantBuffers, array_size);
                EncodeArray(bw, _ppConstantBuffers, array_size);
            }
            // bpFirstConstantPtr
            bw.Write(in_pObject.bpFirstConstantPtr);

            if (in_pObject.bpFirstConstantPtr)
            {
                array_size = (uint)(((uint)(in_pObject.NumBuffers)) * 4 / 4);
                // pFirstConstant is written at its own 4-byte width, unlike the handle arrays, and
                // must hold at least NumBuffers entries.
                EncodeArray(bw, in_pObject.pFirstConstant, array_size);
            }
            // bpNumConstantsPtr
            bw.Write(in_pObject.bpNumConstantsPtr);

            if (in_pObject.bpNumConstantsPtr)
            {
                array_size = (uint)(((uint)(in_pObject.NumBuffers)) * 4 / 4);
                // Sized by NumBuffers again, not by any value inside pFirstConstant.
                EncodeArray(bw, in_pObject.pNumConstants, array_size);
            }
            return ret;
        }

        /// <summary>
        /// The sampler record has the same shape as the constant-buffer record, with NumSamplers as
        /// the count for the flagged handle array.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_PSGETSAMPLERS LoadID3D11DEVICECONTEXT1_PSGETSAMPLERS(byte[] in_Data)
        {
            uint array_size = 0;

            var ms = new MemoryStream(in_Data, 0, in_Data.Length);
            var br = new BinaryReader(ms);
            var payload = new ID3D11DEVICECONTEXT1_PSGETSAMPLERS();

            // parentId
            ulong _ParentId = 0;
            Load(ref _ParentId, br);
            payload.ParentId = (uint)_ParentId;

            // objectId
            ulong _ObjectId = 0;
            Load(ref _ObjectId, br);
            payload.ObjectId = (uint)_ObjectId;

            // StartSlot
            Load(ref payload.StartSlot, br);

            // NumSamplers
            Load(ref payload.NumSamplers, br);

            // bppSamplersPtr
            payload.bppSamplersPtr = br.ReadBoolean();

            if (payload.bppSamplersPtr)
            {
                // NumSamplers 2 gives 16 / 8 = 2 handles.
                array_size = (uint)(((uint)(payload.NumSamplers)) * 8 / 8);
                ulong[] _ppSamplers = new ulong[array_size];
                LoadArray(ref _ppSamplers, array_size, br);
                payload.ppSamplers = new uint[array_size];
                CopyArray64to32(_ppSamplers, ref payload.ppSamplers, array_size);
            }
            return payload;
        }

        /// <summary>
        /// Each sampler handle is widened to 8 bytes before EncodeArray writes it.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_PSGETSAMPLERS(ID3D11DEVICECONTEXT1_PSGETSAMPLERS in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];

            uint array_size = 0;

            var ms = new MemoryStream(ret, 0, ret.Length);
            var bw = new BinaryWriter(ms);

            // parentId
            ulong _ParentId = in_pObject.ParentId;
            bw.Write(_ParentId);

            // objectId
            ulong _ObjectId = in_pObject.ObjectId;
            bw.Write(_ObjectId);

            // StartSlot
            bw.Write(in_pObject.StartSlot);

            // NumSamplers
            bw.Write(in_pObject.NumSamplers);

            // bppSamplersPtr
            bw.Write(in_pObject.bppSamplersPtr);

            if (in_pObject.bppSamplersPtr)
            {
                array_size = (uint)(((uint)(in_pObject.NumSamplers)) * 8 / 8);
                ulong[] _ppSamplers = new ulong[array_size];
                CopyArray32to64(in_pObject.ppSamplers, ref _ppSamplers, array_size);
                EncodeArray(bw, _ppSamplers, array_size);
            }
            return ret;
        }

        /// <summary>
        /// This layout differs from the slot-based records. A shader handle comes first, then an
        /// optional count, then an optional handle array whose length comes from that optional
        /// count.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_PSGETSHADER LoadID3D11DEVICECONTEXT1_PSGETSHADER(byte[] in_Data)
        {
            uint array_size = 0;

            var ms = new MemoryStream(in_Data, 0, in_Data.Length);
            var br = new BinaryReader(ms);
            var payload = new ID3D11DEVICECONTEXT1_PSGETSHADER();

            // parentId
            ulong _ParentId = 0;
            Load(ref _ParentId, br);
            payload.ParentId = (uint)_ParentId;

            // objectId
            ulong _ObjectId = 0;
            Load(ref _ObjectId, br);
            payload.ObjectId = (uint)_ObjectId;

            // ppPixelShader
            ulong _ppPixelShader = 0;
            // The shader handle is always present and stored as 8 bytes, then narrowed like the
            // ids.
            Load(ref _ppPixelShader, br);
            payload.ppPixelShader = (uint)_ppPixelShader;

            // bpNumClassInstancesPtr
            payload.bpNumClassInstancesPtr = br.ReadBoolean();

            // The class-instance count exists on the wire only when its flag byte was true.
            // Otherwise pNumClassInstances is left untouched and no bytes are consumed.
            if (payload.bpNumClassInstancesPtr)
            {
                Load(ref payload.pNumClassInstances, br);
            }
            // bppClassInstancesPtr
            payload.bppClassInstancesPtr = br.ReadBoolean();

            if (payload.bppClassInstancesPtr)
            {
                // If the count flag was set with pNumClassInstances 2, the size is 16 / 8 = 2. If
                // the count flag was false, the size is 0 even when the array flag is true, so an
                // empty array is created and nothing is read.
                array_size = (payload.bpNumClassInstancesPtr ? (uint)(((uint)(payload.pNumClassInstances)) * 8) : 0) / 8;
                ulong[] _ppClassInstances = new ulong[array_size];
                LoadArray(ref _ppClassInstances, array_size, br);
                payload.ppClassInstances = new uint[array_size];
                // The narrowed handles replace any earlier ppClassInstances content with a new
                // array of array_size entries.
                CopyArray64to32(_ppClassInstances, ref payload.ppClassInstances, array_size);
            }
            return payload;
        }

        /// <summary>
        /// Must write the two flags and their optional data in the same order the loader reads
        /// them. The count goes before the array because the loader needs it to size the array.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_PSGETSHADER(ID3D11DEVICECONTEXT1_PSGETSHADER in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];

            uint array_size = 0;

            var ms = new MemoryStream(ret, 0, ret.Length);
            var bw = new BinaryWriter(ms);

            // parentId
            ulong _ParentId = in_pObject.ParentId;
            bw.Write(_ParentId);

            // objectId
            ulong _ObjectId = in_pObject.ObjectId;
            bw.Write(_ObjectId);

            // ppPixelShader
            ulong _ppPixelShader = in_pObject.ppPixelShader;
            bw.Write(_ppPixelShader);

            // bpNumClassInstancesPtr
            bw.Write(in_pObject.bpNumClassInstancesPtr);

            if (in_pObject.bpNumClassInstancesPtr)
            {
                // The count is written only when its flag is set, which is why the loader can read
                // it conditionally.
                bw.Write(in_pObject.pNumClassInstances);
            }
            // bppClassInstancesPtr
            bw.Write(in_pObject.bppClassInstancesPtr);

            if (in_pObject.bppClassInstancesPtr)
            {
                // Same rule as the loader: without the count flag the array is encoded as zero
                // elements even if ppClassInstances holds entries.
                array_size = (in_pObject.bpNumClassInstancesPtr ? (uint)(((uint)(in_pObject.pNumClassInstances)) * 8) : 0) / 8;
                ulong[] _ppClassInstances = new ulong[array_size];
                CopyArray32to64(in_pObject.ppClassInstances, ref _ppClassInstances, array_size);
                EncodeArray(bw, _ppClassInstances, array_size);
            }
            return ret;
        }

        /// <summary>
        /// The shader-resource-view record follows the slot, count, flag, handles pattern, with
        /// NumViews as the count.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_PSGETSHADERRESOURCES LoadID3D11DEVICECONTEXT1_PSGETSHADERRESOURCES(byte[] in_Data)
        {
            uint array_size = 0;

            var ms = new MemoryStream(in_Data, 0, in_Data.Length);
            var br = new BinaryReader(ms);
            var payload = new ID3D11DEVICECONTEXT1_PSGETSHADERRESOURCES();

            // parentId
            ulong _ParentId = 0;
            Load(ref _ParentId, br);
            payload.ParentId = (uint)_ParentId;

            // objectId
            ulong _ObjectId = 0;
            Load(ref _ObjectId, br);
            payload.ObjectId = (uint)_ObjectId;

            // StartSlot
            Load(ref payload.StartSlot, br);

            // NumViews
            Load(ref payload.NumViews, br);

            // bppShaderResourceViewsPtr
            payload.bppShaderResourceViewsPtr = br.ReadBoolean();

            if (payload.bppShaderResourceViewsPtr)
            {
                // NumViews 6 gives 6 handles and 48 bytes read after the flag.
                array_size = (uint)(((uint)(payload.NumViews)) * 8 / 8);
                ulong[] _ppShaderResourceViews = new ulong[array_size];
                LoadArray(ref _ppShaderResourceViews, array_size, br);
                payload.ppShaderResourceViews = new uint[array_size];
                CopyArray64to32(_ppShaderResourceViews, ref payload.ppShaderResourceViews, array_size);
            }
            return payload;
        }

        /// <summary>
        /// Encodes the record read by the loader above, widening each view handle to 8 bytes.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_PSGETSHADERRESOURCES(ID3D11DEVICECONTEXT1_PSGETSHADERRESOURCES in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];

            uint array_size = 0;

            var ms = new MemoryStream(ret, 0, ret.Length);
            var bw = new BinaryWriter(ms);

            // parentId
            ulong _ParentId = in_pObject.ParentId;
            bw.Write(_ParentId);

            // objectId
            ulong _ObjectId = in_pObject.ObjectId;
            bw.Write(_ObjectId);

            // StartSlot
            bw.Write(in_pObject.StartSlot);

            // NumViews
            bw.Write(in_pObject.NumViews);

            // bppShaderResourceViewsPtr
            bw.Write(in_pObject.bppShaderResourceViewsPtr);

            if (in_pObject.bppShaderResourceViewsPtr)
            {
                array_size = (uint)(((uint)(in_pObject.NumViews)) * 8 / 8);
                ulong[] _ppShaderResourceViews = new ulong[array_size];
                CopyArray32to64(in_pObject.ppShaderResourceViews, ref _ppShaderResourceViews, array_size);
                EncodeArray(bw, _ppShaderResourceViews, array_size);
            }
            return ret;
        }

        /// <summary>
        /// The byte layout is identical to the get-constant-buffers record above. Only the payload
        /// type differs, so the two decode the same bytes the same way.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_PSSETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT1_PSSETCONSTANTBUFFERS(byte[] in_Data)
        {
            uint array_size = 0;

            var ms = new MemoryStream(in_Data, 0, in_Data.Length);
            var br = new BinaryReader(ms);
            var payload = new ID3D11DEVICECONTEXT1_PSSETCONSTANTBUFFERS();

            // parentId
            ulong _ParentId = 0;
            Load(ref _ParentId, br);
            payload.ParentId = (uint)_ParentId;

            // objectId
            ulong _ObjectId = 0;
            Load(ref _ObjectId, br);
            payload.ObjectId = (uint)_ObjectId;

            // StartSlot
            Load(ref payload.StartSlot, br);

            // NumBuffers
            Load(ref payload.NumBuffers, br);

            // bppConstantBuffersPtr
            payload.bppConstantBuffersPtr = br.ReadBoolean();

            if (payload.bppConstantBuffersPtr)
            {
                // As elsewhere, the size depends on NumBuffers, which is already loaded.
                array_size = (uint)(((uint)(payload.NumBuffers)) * 8 / 8);
                ulong[] _ppConstantBuffers = new ulong[array_size];
                LoadArray(ref _ppConstantBuffers, array_size, br);
                payload.ppConstantBuffers = new uint[array_size];
                CopyArray64to32(_ppConstantBuffers, ref payload.ppConstantBuffers, array_size);
            }
            return payload;
        }

        /// <summary>
        /// Writes ids, StartSlot, NumBuffers and the flagged 8-byte handles.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_PSSETCONSTANTBUFFERS(ID3D11DEVICECONTEXT1_PSSETCONSTANTBUFFERS in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];

            uint array_size = 0;

            var ms = new MemoryStream(ret, 0, ret.Length);
            var bw = new BinaryWriter(ms);

            // parentId
            ulong _ParentId = in_pObject.ParentId;
            bw.Write(_ParentId);

            // objectId
            ulong _ObjectId = in_pObject.ObjectId;
            bw.Write(_ObjectId);

            // StartSlot
            bw.Write(in_pObject.StartSlot);

            // NumBuffers
            bw.Write(in_pObject.NumBuffers);

            // bppConstantBuffersPtr
            bw.Write(in_pObject.bppConstantBuffersPtr);

            if (in_pObject.bppConstantBuffersPtr)
            {
                array_size = (uint)(((uint)(in_pObject.NumBuffers)) * 8 / 8);
                ulong[] _ppConstantBuffers = new ulong[array_size];
                CopyArray32to64(in_pObject.ppConstantBuffers, ref _ppConstantBuffers, array_size);
                EncodeArray(bw, _ppConstantBuffers, array_size);
            }
            return ret;
        }

        /// <summary>
        /// Same three flagged arrays as the get variant, all sized by NumBuffers and read in the
        /// order handles, first constants, constant counts.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_PSSETCONSTANTBUFFERS1 LoadID3D11DEVICECONTEXT1_PSSETCONSTANTBUFFERS1(byte[] in_Data)
        {
            uint array_size = 0;

            var ms = new MemoryStream(in_Data, 0, in_Data.Length);
            var br = new BinaryReader(ms);
            var payload = new ID3D11DEVICECONTEXT1_PSSETCONSTANTBUFFERS1();

            // parentId
            ulong _ParentId = 0;
            Load(ref _ParentId, br);
            payload.ParentId = (uint)_ParentId;

            // objectId
            ulong _ObjectId = 0;
            Load(ref _ObjectId, br);
            payload.ObjectId = (uint)_ObjectId;

            // StartSlot
            Load(ref payload.StartSlot, br);

            // NumBuffers
            Load(ref payload.NumBuffers, br);

            // bppConstantBuffersPtr
            payload.bppConstantBuffersPtr = br.ReadBoolean();

            if (payload.bppConstantBuffersPtr)
            {
                array_size = (uint)(((uint)(payload.NumBuffers)) * 8 / 8);
                ulong[] _ppConstantBuffers = new ulong[array_size];
                LoadArray(ref _ppConstantBuffers, array_size, br);
                payload.ppConstantBuffers = new uint[array_size];
                CopyArray64to32(_ppConstantBuffers, ref payload.ppConstantBuffers, array_size);
            }
            // bpFirstConstantPtr
            payload.bpFirstConstantPtr = br.ReadBoolean();

            // If the flag is set but NumBuffers is 0, an empty array is allocated and no bytes are
            // read.
            if (payload.bpFirstConstantPtr)
            {
                array_size = (uint)(((uint)(payload.NumBuffers)) * 4 / 4);
                payload.pFirstConstant = new uint[array_size];
                LoadArray(ref payload.pFirstConstant, array_size, br);
            }
            // bpNumConstantsPtr
            payload.bpNumConstantsPtr = br.ReadBoolean();

            // This is the last field, so a missing flag byte at the end raises
            // EndOfStreamException rather than leaving the flag false.
            if (payload.bpNumConstantsPtr)
            {
                array_size = (uint)(((uint)(payload.NumBuffers)) * 4 / 4);
                payload.pNumConstants = new uint[array_size];
                LoadArray(ref payload.pNumConstants, array_size, br);
            }
            return payload;
        }

        /// <summary>
        /// Each optional section writes its flag byte before its data, so a reader can skip data it
        /// was told is absent.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_PSSETCONSTANTBUFFERS1(ID3D11DEVICECONTEXT1_PSSETCONSTANTBUFFERS1 in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];

            uint array_size = 0;

            var ms = new MemoryStream(ret, 0, ret.Length);
            var bw = new BinaryWriter(ms);

            // parentId
            ulong _ParentId = in_pObject.ParentId;
            bw.Write(_ParentId);

            // objectId
            ulong _ObjectId = in_pObject.ObjectId;
            bw.Write(_ObjectId);

            // StartSlot
            bw.Write(in_pObject.StartSlot);

            // NumBuffers
            bw.Write(in_pObject.NumBuffers);

            // bppConstantBuffersPtr
            bw.Write(in_pObject.bppConstantBuffersPtr);

            if (in_pObject.bppConstantBuffersPtr)
            {
                array_size = (uint)(((uint)(in_pObject.NumBuffers)) * 8 / 8);
                ulong[] _ppConstantBuffers = new ulong[array_size];
                CopyArray32to64(in_pObject.ppConstantBuffers, ref _ppConstantBuffers, array_size);
                EncodeArray(bw, _ppConstantBuffers, array_size);
            }
            // bpFirstConstantPtr
            bw.Write(in_pObject.bpFirstConstantPtr);

            if (in_pObject.bpFirstConstantPtr)
            {
                array_size = (uint)(((uint)(in_pObject.NumBuffers)) * 4 / 4);
                // pFirstConstant is written at its native 4-byte width, as in the get variant.
                EncodeArray(bw, in_pObject.pFirstConstant, array_size);
            }
            // bpNumConstantsPtr
            bw.Write(in_pObject.bpNumConstantsPtr);

            if (in_pObject.bpNumConstantsPtr)
            {
                array_size = (uint)(((uint)(in_pObject.NumBuffers)) * 4 / 4);
                EncodeArray(bw, in_pObject.pNumConstants, array_size);
            }
            return ret;
        }

        /// <summary>
        /// The set-samplers record has the same layout as get-samplers.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_PSSETSAMPLERS LoadID3D11DEVICECONTEXT1_PSSETSAMPLERS(byte[] in_Data)
        {
            uint array_size = 0;

            var ms = new MemoryStream(in_Data, 0, in_Data.Length);
            var br = new BinaryReader(ms);
            var payload = new ID3D11DEVICECONTEXT1_PSSETSAMPLERS();

            // parentId
            ulong _ParentId = 0;
            Load(ref _ParentId, br);
            payload.ParentId = (uint)_ParentId;

            // objectId
            ulong _ObjectId = 0;
            Load(ref _ObjectId, br);
            payload.ObjectId = (uint)_ObjectId;

            // StartSlot
            Load(ref payload.StartSlot, br);

            // NumSamplers
            Load(ref payload.NumSamplers, br);

            // bppSamplersPtr
            payload.bppSamplersPtr = br.ReadBoolean();

            if (payload.bppSamplersPtr)
            {
                // NumSamplers 0 gives an empty array with the flag still recorded as true.
                array_size = (uint)(((uint)(payload.NumSamplers)) * 8 / 8);
                ulong[] _ppSamplers = new ulong[array_size];
                LoadArray(ref _ppSamplers, array_size, br);
                payload.ppSamplers = new uint[array_size];
                CopyArray64to32(_ppSamplers, ref payload.ppSamplers, array_size);
            }
            return payload;
        }

        /// <summary>
        /// Encodes StartSlot, NumSamplers, then the flag and the widened handles if present.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_PSSETSAMPLERS(ID3D11DEVICECONTEXT1_PSSETSAMPLERS in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];

            uint array_size = 0;

            var ms = new MemoryStream(ret, 0, ret.Length);
            var bw = new BinaryWriter(ms);

            // parentId
            ulong _ParentId = in_pObject.ParentId;
            bw.Write(_ParentId);

            // objectId
            ulong _ObjectId = in_pObject.ObjectId;
            bw.Write(_ObjectId);

            // StartSlot
            bw.Write(in_pObject.StartSlot);

            // NumSamplers
            bw.Write(in_pObject.NumSamplers);

            // bppSamplersPtr
            bw.Write(in_pObject.bppSamplersPtr);

            if (in_pObject.bppSamplersPtr)
            {
                array_size = (uint)(((uint)(in_pObject.NumSamplers)) * 8 / 8);
                ulong[] _ppSamplers = new ulong[array_size];
                CopyArray32to64(in_pObject.ppSamplers, ref _ppSamplers, array_size);
                EncodeArray(bw, _ppSamplers, array_size);
            }
            return ret;
        }

        /// <summary>
        /// Unlike the get-shader record, the class-instance count here is a plain field that is
        /// always present, so the array size never falls back to 0 on a missing count.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_PSSETSHADER LoadID3D11DEVICECONTEXT1_PSSETSHADER(byte[] in_Data)
        {
            uint array_size = 0;

            var ms = new MemoryStream(in_Data, 0, in_Data.Length);
            var br = new BinaryReader(ms);
            var payload = new ID3D11DEVICECONTEXT1_PSSETSHADER();

            // parentId
            ulong _ParentId = 0;
            Load(ref _ParentId, br);
            payload.ParentId = (uint)_ParentId;

            // objectId
            ulong _ObjectId = 0;
            Load(ref _ObjectId, br);
            payload.ObjectId = (uint)_ObjectId;

            // pPixelShader
            ulong _pPixelShader = 0;
            // The shader handle is read at 8 bytes and narrowed to 32 bits.
            Load(ref _pPixelShader, br);
            payload.pPixelShader = (uint)_pPixelShader;

            // NumClassInstances
            Load(ref payload.NumClassInstances, br);

            // bppClassInstancesPtr
            payload.bppClassInstancesPtr = br.ReadBoolean();

            if (payload.bppClassInstancesPtr)
            {
                // NumClassInstances 3 gives 24 / 8 = 3 handles.
                array_size = (uint)(((uint)(payload.NumClassInstances)) * 8 / 8);
                ulong[] _ppClassInstances = new ulong[array_size];
                LoadArray(ref _ppClassInstances, array_size, br);
                payload.ppClassInstances = new uint[array_size];
                CopyArray64to32(_ppClassInstances, ref payload.ppClassInstances, array_size);
            }
            return payload;
        }

        /// <summary>
        /// Writes the shader handle widened to 8 bytes, the count, then the flag and the widened
        /// instance handles.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_PSSETSHADER(ID3D11DEVICECONTEXT1_PSSETSHADER in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];

            uint array_size = 0;

            var ms = new MemoryStream(ret, 0, ret.Length);
            var bw = new BinaryWriter(ms);

            // parentId
            ulong _ParentId = in_pObject.ParentId;
            bw.Write(_ParentId);

            // objectId
            ulong _ObjectId = in_pObject.ObjectId;
            bw.Write(_ObjectId);

            // pPixelShader
            ulong _pPixelShader = in_pObject.pPixelShader;
            bw.Write(_pPixelShader);

            // NumClassInstances
            bw.Write(in_pObject.NumClassInstances);

            // bppClassInstancesPtr
            bw.Write(in_pObject.bppClassInstancesPtr);

            if (in_pObject.bppClassInstancesPtr)
            {
                array_size = (uint)(((uint)(in_pObject.NumClassInstances)) * 8 / 8);
                ulong[] _ppClassInstances = new ulong[array_size];
                CopyArray32to64(in_pObject.ppClassInstances, ref _ppClassInstances, array_size);
                EncodeArray(bw, _ppClassInstances, array_size);
            }
            return ret;
        }

        /// <summary>
        /// The set-shader-resources record has the same layout as get-shader-resources.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_PSSETSHADERRESOURCES LoadID3D11DEVICECONTEXT1_PSSETSHADERRESOURCES(byte[] in_Data)
        {
            uint array_size = 0;

            var ms = new MemoryStream(in_Data, 0, in_Data.Length);
            var br = new BinaryReader(ms);
            var payload = new ID3D11DEVICECONTEXT1_PSSETSHADERRESOURCES();

            // parentId
            ulong _ParentId = 0;
            Load(ref _ParentId, br);
            payload.ParentId = (uint)_ParentId;

            // objectId
            ulong _ObjectId = 0;
            Load(ref _ObjectId, br);
            payload.ObjectId = (uint)_ObjectId;

            // StartSlot
            Load(ref payload.StartSlot, br);

            // NumViews
            Load(ref payload.NumViews, br);

            // bppShaderResourceViewsPtr
            payload.bppShaderResourceViewsPtr = br.ReadBoolean();

            if (payload.bppShaderResourceViewsPtr)
            {
                // Element count equals NumViews, and each element is 8 bytes on the wire.
                array_size = (uint)(((uint)(payload.NumViews)) * 8 / 8);
                ulong[] _ppShaderResourceViews = new ulong[array_size];
                LoadArray(ref _ppShaderResourceViews, array_size, br);
                payload.ppShaderResourceViews = new uint[array_size];
                CopyArray64to32(_ppShaderResourceViews, ref payload.ppShaderResourceViews, array_size);
            }
            return payload;
        }

        /// <summary>
        /// Mirrors the loader above, with NumViews written before the flagged handle array.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_PSSETSHADERRESOURCES(ID3D11DEVICECONTEXT1_PSSETSHADERRESOURCES in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];

            uint array_size = 0;

            var ms = new MemoryStream(ret, 0, ret.Length);
            var bw = new BinaryWriter(ms);

            // parentId
            ulong _ParentId = in_pObject.ParentId;
            bw.Write(_ParentId);

            // objectId
            ulong _ObjectId = in_pObject.ObjectId;
            bw.Write(_ObjectId);

            // StartSlot
            bw.Write(in_pObject.StartSlot);

            // NumViews
            bw.Write(in_pObject.NumViews);

            // bppShaderResourceViewsPtr
            bw.Write(in_pObject.bppShaderResourceViewsPtr);

            if (in_pObject.bppShaderResourceViewsPtr)
            {
                array_size = (uint)(((uint)(in_pObject.NumViews)) * 8 / 8);
                ulong[] _ppShaderResourceViews = new ulong[array_size];
                CopyArray32to64(in_pObject.ppShaderResourceViews, ref _ppShaderResourceViews, array_size);
                EncodeArray(bw, _ppShaderResourceViews, array_size);
            }
            return ret;
        }

        /// <summary>
        /// Has no arrays, so no array_size is needed. Fields are ids, Return, a GUID via LoadGUID,
        /// and an 8-byte object handle narrowed to 32 bits.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_QUERYINTERFACE LoadID3D11DEVICECONTEXT1_QUERYINTERFACE(byte[] in_Data)
        {
            var ms = new MemoryStream(in_Data, 0, in_Data.Length);
            var br = new BinaryReader(ms);
            var payload = new ID3D11DEVICECONTEXT1_QUERYINTERFACE();

            // parentId
            ulong _ParentId = 0;
            Load(ref _ParentId, br);
            payload.ParentId = (uint)_ParentId;

            // objectId
            ulong _ObjectId = 0;
            Load(ref _ObjectId, br);
            payload.ObjectId = (uint)_ObjectId;

            // Return
            Load(ref payload.Return, br);

            // riid
            payload.riid = LoadGUID(br);

            // ppvObject
            ulong _ppvObject = 0;
            Load(ref _ppvObject, br);
            // Only the low 32 bits of the 8-byte wire value are kept.
            payload.ppvObject = (uint)_ppvObject;

            return payload;
        }

        /// <summary>
        /// The GUID sits between Return and ppvObject, so EncodeGUID and LoadGUID must agree on its
        /// width for ppvObject to line up.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_QUERYINTERFACE(ID3D11DEVICECONTEXT1_QUERYINTERFACE in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];

            var ms = new MemoryStream(ret, 0, ret.Length);
            var bw = new BinaryWriter(ms);

            // parentId
            ulong _ParentId = in_pObject.ParentId;
            bw.Write(_ParentId);

            // objectId
            ulong _ObjectId = in_pObject.ObjectId;
            bw.Write(_ObjectId);

            // Return
            bw.Write(in_pObject.Return);

            // riid
            EncodeGUID(bw, in_pObject.riid);

            // ppvObject
            ulong _ppvObject = in_pObject.ppvObject;
            // The output handle is widened to 8 bytes to match the loader's 64-bit read.
            bw.Write(_ppvObject);

            return ret;
        }

        /// <summary>
        /// The smallest record here: the two ids followed by Return.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_RELEASE LoadID3D11DEVICECONTEXT1_RELEASE(byte[] in_Data)
        {
            var ms = new MemoryStream(in_Data, 0, in_Data.Length);
            var br = new BinaryReader(ms);
            var payload = new ID3D11DEVICECONTEXT1_RELEASE();

            // parentId
            ulong _ParentId = 0;
            Load(ref _ParentId, br);
            payload.ParentId = (uint)_ParentId;

            // objectId
            ulong _ObjectId = 0;
            Load(ref _ObjectId, br);
            payload.ObjectId = (uint)_ObjectId;

            // Return
            Load(ref payload.Return, br);

            // Any bytes after Return are ignored.
            return payload;
        }

        /// <summary>
        /// Writes the two 8-byte ids and then Return, whose width depends on its declared type
        /// through the matching BinaryWriter.Write overload.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_RELEASE(ID3D11DEVICECONTEXT1_RELEASE in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];

            var ms = new MemoryStream(ret, 0, ret.Length);
            var bw = new BinaryWriter(ms);

            // parentId
            ulong _ParentId = in_pObject.ParentId;
            bw.Write(_ParentId);

            // objectId
            ulong _ObjectId = in_pObject.ObjectId;
            bw.Write(_ObjectId);

            // Return
            bw.Write(in_pObject.Return);

            // EncodeSize must cover exactly the 16 id bytes plus the width of Return.
            return ret;
        }
    }
}
