/*
 * Converts the ID3D11DEVICECONTEXT1_* payload objects to and from flat little-endian byte arrays.
 * Each Encode method allocates a buffer of the object's EncodeSize, writes the fields in a fixed
 * order through a BinaryWriter and returns that buffer. Each Load method reads a byte array in the
 * same order with a BinaryReader and fills a new payload. Ids and handles are 64-bit on the wire
 * and narrowed to 32-bit fields on load. Optional pointer arguments are a one-byte flag followed
 * by data only when the flag is true, with array lengths taken from an earlier count field, so
 * both sides must keep the same field order.
 */
using System;
using System.IO;
using DBCommon;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        /// <summary>
        /// Layout is StateblockId, ParentId and ObjectId as 8 bytes each, then ThreadGroupCountX, Y
        /// and Z at their declared widths. The MemoryStream over the fixed buffer cannot grow, so
        /// it throws NotSupportedException if EncodeSize is smaller than the bytes written. If
        /// EncodeSize is larger, the unwritten tail stays zero and is still returned.
        /// </summary>
        static public byte[] EncodeID3D11DEVICECONTEXT1_DISPATCH(ID3D11DEVICECONTEXT1_DISPATCH in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            
            
            // Each id is widened to ulong so it takes exactly 8 bytes; the loaders read it into a
            // UInt64 and cast it back down to uint.
            bw.Write((ulong)in_pObject.StateblockId);
                     
                       
            bw.Write((ulong)in_pObject.ParentId);
                     
                       
            bw.Write((ulong)in_pObject.ObjectId);
            // The counts use the BinaryWriter overload for the field's declared type, so any
            // reader must take the same width at offset 24, right after the three 8-byte ids.
            bw.Write(in_pObject.ThreadGroupCountX);
                       
            bw.Write(in_pObject.ThreadGroupCountY);
                       
            bw.Write(in_pObject.ThreadGroupCountZ);
            
                        
            // The whole buffer is returned, not just the part that was written, so its length is
            // always EncodeSize.
            return buffer;
        }

        
        /// <summary>
        /// Reads the layout EncodeID3D11DEVICECONTEXT1_DISPATCHINDIRECT writes: three 64-bit ids,
        /// the 64-bit args buffer handle, then AlignedByteOffsetForArgs. Only field order positions
        /// the reader, and nothing checks whether in_Data holds more bytes after the last field.
        /// </summary>
        static public ID3D11DEVICECONTEXT1_DISPATCHINDIRECT LoadID3D11DEVICECONTEXT1_DISPATCHINDIRECT(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            ID3D11DEVICECONTEXT1_DISPATCHINDIRECT payload = new ID3D11DEVICECONTEXT1_DISPATCHINDIRECT();
            
            // A single 64-bit staging variable receives each wire-width value, because the uint
            // payload fields cannot be passed by ref where a UInt64 is expected.
            UInt64 value_tmp;
            
            // A ref argument must be definitely assigned, so this first reset is needed to
            // compile; the later resets make each field start from zero rather than from the
            // previous value.
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            // The explicit cast keeps only the low 32 bits in the default unchecked context; for
            // example 0x1_0000_0005 becomes 5.
            payload.StateblockId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ParentId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ObjectId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            // The args buffer handle goes through the same 64-bit-to-uint path as the ids, but the
            // offset after it is loaded straight into its field at its own width.
            payload.pBufferForArgs = (uint)value_tmp;
            Load(ref payload.AlignedByteOffsetForArgs, br);
           
            
            
            return payload;
        }

        /// <summary>
        /// Mirror of LoadID3D11DEVICECONTEXT1_DISPATCHINDIRECT. Moving, adding or removing a write
        /// here shifts every later field that the loader reads.
        /// </summary>
        static public byte[] EncodeID3D11DEVICECONTEXT1_DISPATCHINDIRECT(ID3D11DEVICECONTEXT1_DISPATCHINDIRECT in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            
            
            bw.Write((ulong)in_pObject.StateblockId);
                     
                       
            bw.Write((ulong)in_pObject.ParentId);
                     
                       
            bw.Write((ulong)in_pObject.ObjectId);
                     
                       
            // The handle is widened to 8 bytes to match the 64-bit read in the loader, so the
            // offset starts at byte 32.
            bw.Write((ulong)in_pObject.pBufferForArgs);
            bw.Write(in_pObject.AlignedByteOffsetForArgs);
            
                        
            return buffer;
        }

        
        /// <summary>
        /// Reads three 64-bit ids, then VertexCount and StartVertexLocation, in the order
        /// EncodeID3D11DEVICECONTEXT1_DRAW writes them.
        /// </summary>
        static public ID3D11DEVICECONTEXT1_DRAW LoadID3D11DEVICECONTEXT1_DRAW(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            ID3D11DEVICECONTEXT1_DRAW payload = new ID3D11DEVICECONTEXT1_DRAW();
            
            UInt64 value_tmp;
            
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.StateblockId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ParentId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ObjectId = (uint)value_tmp;
            // The plain fields are read by ref directly into the payload, with no staging
            // variable, because their wire width matches their field type.
            Load(ref payload.VertexCount, br);
           
            Load(ref payload.StartVertexLocation, br);
           
            
            
            return payload;
        }

        /// <summary>
        /// Same id prefix as the other draw records, followed by the two vertex fields at their
        /// declared widths.
        /// </summary>
        static public byte[] EncodeID3D11DEVICECONTEXT1_DRAW(ID3D11DEVICECONTEXT1_DRAW in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            
            
            bw.Write((ulong)in_pObject.StateblockId);
                     
                       
            bw.Write((ulong)in_pObject.ParentId);
                     
                       
            bw.Write((ulong)in_pObject.ObjectId);
            bw.Write(in_pObject.VertexCount);
                       
            bw.Write(in_pObject.StartVertexLocation);
            
                        
            return buffer;
        }

        
        /// <summary>
        /// Only the three ids are carried, so the matching encoder writes 24 bytes in total.
        /// </summary>
        static public ID3D11DEVICECONTEXT1_DRAWAUTO LoadID3D11DEVICECONTEXT1_DRAWAUTO(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            ID3D11DEVICECONTEXT1_DRAWAUTO payload = new ID3D11DEVICECONTEXT1_DRAWAUTO();
            
            UInt64 value_tmp;
            
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.StateblockId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ParentId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ObjectId = (uint)value_tmp;
           
            
            
            return payload;
        }

        /// <summary>
        /// Writes just the three widened ids; the rest of the buffer, if EncodeSize exceeds 24,
        /// remains zero.
        /// </summary>
        static public byte[] EncodeID3D11DEVICECONTEXT1_DRAWAUTO(ID3D11DEVICECONTEXT1_DRAWAUTO in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            
            
            bw.Write((ulong)in_pObject.StateblockId);
                     
                       
            bw.Write((ulong)in_pObject.ParentId);
                     
                       
            bw.Write((ulong)in_pObject.ObjectId);
                     
                       
            
                        
            return buffer;
        }

        
        /// <summary>
        /// After the ids come IndexCount, StartIndexLocation and BaseVertexLocation, in exactly the
        /// order EncodeID3D11DEVICECONTEXT1_DRAWINDEXED writes them.
        /// </summary>
        static public ID3D11DEVICECONTEXT1_DRAWINDEXED LoadID3D11DEVICECONTEXT1_DRAWINDEXED(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            ID3D11DEVICECONTEXT1_DRAWINDEXED payload = new ID3D11DEVICECONTEXT1_DRAWINDEXED();
            
            UInt64 value_tmp;
            
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.StateblockId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ParentId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ObjectId = (uint)value_tmp;
            Load(ref payload.IndexCount, br);
           
            Load(ref payload.StartIndexLocation, br);
           
            Load(ref payload.BaseVertexLocation, br);
           
            
            
            return payload;
        }

        /// <summary>
        /// Field order here is the contract with LoadID3D11DEVICECONTEXT1_DRAWINDEXED; swapping two
        /// same-width fields would still load without error but with the values exchanged.
        /// </summary>
        static public byte[] EncodeID3D11DEVICECONTEXT1_DRAWINDEXED(ID3D11DEVICECONTEXT1_DRAWINDEXED in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            
            
            bw.Write((ulong)in_pObject.StateblockId);
                     
                       
            bw.Write((ulong)in_pObject.ParentId);
                     
                       
            bw.Write((ulong)in_pObject.ObjectId);
            bw.Write(in_pObject.IndexCount);
                       
            bw.Write(in_pObject.StartIndexLocation);
                       
            bw.Write(in_pObject.BaseVertexLocation);
            
                        
            return buffer;
        }

        
        /// <summary>
        /// Five scalars follow the ids, ending with StartInstanceLocation; each is read at its
        /// field's own width.
        /// </summary>
        static public ID3D11DEVICECONTEXT1_DRAWINDEXEDINSTANCED LoadID3D11DEVICECONTEXT1_DRAWINDEXEDINSTANCED(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            ID3D11DEVICECONTEXT1_DRAWINDEXEDINSTANCED payload = new ID3D11DEVICECONTEXT1_DRAWINDEXEDINSTANCED();
            
            UInt64 value_tmp;
            
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.StateblockId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ParentId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ObjectId = (uint)value_tmp;
            Load(ref payload.IndexCountPerInstance, br);
           
            Load(ref payload.InstanceCount, br);
           
            Load(ref payload.StartIndexLocation, br);
           
            Load(ref payload.BaseVertexLocation, br);
           
            Load(ref payload.StartInstanceLocation, br);
           
            
            
            return payload;
        }

        /// <summary>
        /// Writes the five instanced-draw fields after the ids, in the same sequence the loader
        /// reads them.
        /// </summary>
        static public byte[] EncodeID3D11DEVICECONTEXT1_DRAWINDEXEDINSTANCED(ID3D11DEVICECONTEXT1_DRAWINDEXEDINSTANCED in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            
            
            bw.Write((ulong)in_pObject.StateblockId);
                     
                       
            bw.Write((ulong)in_pObject.ParentId);
                     
                       
            bw.Write((ulong)in_pObject.ObjectId);
            bw.Write(in_pObject.IndexCountPerInstance);
                       
            bw.Write(in_pObject.InstanceCount);
                       
            bw.Write(in_pObject.StartIndexLocation);
                       
            bw.Write(in_pObject.BaseVertexLocation);
                       
            bw.Write(in_pObject.StartInstanceLocation);
            
                        
            return buffer;
        }

        
        /// <summary>
        /// Same shape as the other indirect records: three ids and the args buffer handle, each
        /// 64-bit and narrowed to uint, then the offset at its own width.
        /// </summary>
        static public ID3D11DEVICECONTEXT1_DRAWINDEXEDINSTANCEDINDIRECT LoadID3D11DEVICECONTEXT1_DRAWINDEXEDINSTANCEDINDIRECT(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            ID3D11DEVICECONTEXT1_DRAWINDEXEDINSTANCEDINDIRECT payload = new ID3D11DEVICECONTEXT1_DRAWINDEXEDINSTANCEDINDIRECT();
            
            UInt64 value_tmp;
            
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.StateblockId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ParentId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ObjectId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.pBufferForArgs = (uint)value_tmp;
            Load(ref payload.AlignedByteOffsetForArgs, br);
           
            
            
            return payload;
        }

        /// <summary>
        /// The args buffer handle is widened to ulong like the ids, and only the trailing offset is
        /// written at its own width.
        /// </summary>
        static public byte[] EncodeID3D11DEVICECONTEXT1_DRAWINDEXEDINSTANCEDINDIRECT(ID3D11DEVICECONTEXT1_DRAWINDEXEDINSTANCEDINDIRECT in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            
            
            bw.Write((ulong)in_pObject.StateblockId);
                     
                       
            bw.Write((ulong)in_pObject.ParentId);
                     
                       
            bw.Write((ulong)in_pObject.ObjectId);
                     
                       
            bw.Write((ulong)in_pObject.pBufferForArgs);
            bw.Write(in_pObject.AlignedByteOffsetForArgs);
            
                        
            return buffer;
        }

        
        /// <summary>
        /// Reads VertexCountPerInstance, InstanceCount, StartVertexLocation and
        /// StartInstanceLocation after the three 64-bit ids.
        /// </summary>
        static public ID3D11DEVICECONTEXT1_DRAWINSTANCED LoadID3D11DEVICECONTEXT1_DRAWINSTANCED(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            ID3D11DEVICECONTEXT1_DRAWINSTANCED payload = new ID3D11DEVICECONTEXT1_DRAWINSTANCED();
            
            UInt64 value_tmp;
            
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.StateblockId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ParentId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ObjectId = (uint)value_tmp;
            Load(ref payload.VertexCountPerInstance, br);
           
            Load(ref payload.InstanceCount, br);
           
            Load(ref payload.StartVertexLocation, br);
           
            Load(ref payload.StartInstanceLocation, br);
           
            
            
            return payload;
        }

        /// <summary>
        /// Mirror of LoadID3D11DEVICECONTEXT1_DRAWINSTANCED, so both methods must change together.
        /// </summary>
        static public byte[] EncodeID3D11DEVICECONTEXT1_DRAWINSTANCED(ID3D11DEVICECONTEXT1_DRAWINSTANCED in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            
            
            bw.Write((ulong)in_pObject.StateblockId);
                     
                       
            bw.Write((ulong)in_pObject.ParentId);
                     
                       
            bw.Write((ulong)in_pObject.ObjectId);
            bw.Write(in_pObject.VertexCountPerInstance);
                       
            bw.Write(in_pObject.InstanceCount);
                       
            bw.Write(in_pObject.StartVertexLocation);
                       
            bw.Write(in_pObject.StartInstanceLocation);
            
                        
            return buffer;
        }

        
        /// <summary>
        /// Identical byte layout to the other indirect loaders; only the payload type differs.
        /// </summary>
        static public ID3D11DEVICECONTEXT1_DRAWINSTANCEDINDIRECT LoadID3D11DEVICECONTEXT1_DRAWINSTANCEDINDIRECT(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            ID3D11DEVICECONTEXT1_DRAWINSTANCEDINDIRECT payload = new ID3D11DEVICECONTEXT1_DRAWINSTANCEDINDIRECT();
            
            UInt64 value_tmp;
            
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.StateblockId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ParentId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ObjectId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.pBufferForArgs = (uint)value_tmp;
            Load(ref payload.AlignedByteOffsetForArgs, br);
           
            
            
            return payload;
        }

        /// <summary>
        /// Writes the ids and args handle as 8 bytes each, then the offset, matching
        /// LoadID3D11DEVICECONTEXT1_DRAWINSTANCEDINDIRECT.
        /// </summary>
        static public byte[] EncodeID3D11DEVICECONTEXT1_DRAWINSTANCEDINDIRECT(ID3D11DEVICECONTEXT1_DRAWINSTANCEDINDIRECT in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            
            
            bw.Write((ulong)in_pObject.StateblockId);
                     
                       
            bw.Write((ulong)in_pObject.ParentId);
                     
                       
            bw.Write((ulong)in_pObject.ObjectId);
                     
                       
            bw.Write((ulong)in_pObject.pBufferForArgs);
            bw.Write(in_pObject.AlignedByteOffsetForArgs);
            
                        
            return buffer;
        }

        
        /// <summary>
        /// The Get-style records have no StateblockId, so the first 8 bytes are ParentId; reading
        /// one with a draw loader would shift every field. The constant-buffer handle array follows
        /// only when its flag byte is true, and its length comes from NumBuffers, so NumBuffers
        /// must be read before the array.
        /// </summary>
        static public ID3D11DEVICECONTEXT1_DSGETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT1_DSGETCONSTANTBUFFERS(byte[] in_Data)
        {
            // num is recomputed before each use; the initial zero only matters if no array is
            // read.
            UInt32 num = 0U;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            ID3D11DEVICECONTEXT1_DSGETCONSTANTBUFFERS payload = new ID3D11DEVICECONTEXT1_DSGETCONSTANTBUFFERS();
            
            UInt64 value_tmp;
            
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ParentId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ObjectId = (uint)value_tmp;
            Load(ref payload.StartSlot, br);
           
            Load(ref payload.NumBuffers, br);
           
            // BinaryWriter.Write(bool) emits one byte, and ReadBoolean treats any nonzero byte as
            // true.
            payload.bppConstantBuffersPtr = br.ReadBoolean();
           
            if (payload.bppConstantBuffersPtr)
            {
                // The element count equals NumBuffers; for example, 3 buffers gives 3*8 = 24, and
                // 24/8 = 3 entries.
                num = payload.NumBuffers * 8U / 8U;
                // The handles are read into a temporary 64-bit array, then passed with a uint
                // array of the same length to CopyArray64to32, which fills the payload field.
                UInt64[] ppConstantBuffers = new UInt64[num];
                LoadArray(ref ppConstantBuffers, num, br);
                payload.ppConstantBuffers = new UInt32[num];
                CopyArray64to32(ppConstantBuffers, ref payload.ppConstantBuffers, num);
            }
                
            return payload;
        }

        /// <summary>
        /// Writes ParentId, ObjectId, StartSlot, NumBuffers and the flag. Only when the flag is
        /// true does it add NumBuffers handles widened to 64 bits, so a false flag is the last byte
        /// written.
        /// </summary>
        static public byte[] EncodeID3D11DEVICECONTEXT1_DSGETCONSTANTBUFFERS(ID3D11DEVICECONTEXT1_DSGETCONSTANTBUFFERS in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            UInt32 num = 0U;
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            
            
            bw.Write((ulong)in_pObject.ParentId);
                     
                       
            bw.Write((ulong)in_pObject.ObjectId);
            bw.Write(in_pObject.StartSlot);
                       
            bw.Write(in_pObject.NumBuffers);
                       
            bw.Write(in_pObject.bppConstantBuffersPtr);
            
            if (in_pObject.bppConstantBuffersPtr)
            {
                // The count comes from NumBuffers, not from the payload array's Length, so the
                // number of entries written always matches what the loader will read.
                num = in_pObject.NumBuffers * 8U / 8U;
                UInt64[] ppConstantBuffers = new UInt64[num];
                // The 32-bit handles are copied into a 64-bit array of length num before encoding,
                // so each entry takes 8 bytes as the loader expects.
                CopyArray32to64(in_pObject.ppConstantBuffers, ref ppConstantBuffers, num);
                EncodeArray(bw, ppConstantBuffers, num);
            }
            
                        
            return buffer;
        }

        
        /// <summary>
        /// After NumBuffers come three optional parts, each behind its own flag byte, in this
        /// order: buffer handles, first-constant values, constant counts. All three are sized by
        /// the one NumBuffers. Each flag sits right after the previous array, so a wrong length for
        /// one array misplaces every later flag.
        /// </summary>
        static public ID3D11DEVICECONTEXT1_DSGETCONSTANTBUFFERS1 LoadID3D11DEVICECONTEXT1_DSGETCONSTANTBUFFERS1(byte[] in_Data)
        {
            UInt32 num = 0U;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            ID3D11DEVICECONTEXT1_DSGETCONSTANTBUFFERS1 payload = new ID3D11DEVICECONTEXT1_DSGETCONSTANTBUFFERS1();
            
            UInt64 value_tmp;
            
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ParentId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ObjectId = (uint)value_tmp;
            Load(ref payload.StartSlot, br);
           
            Load(ref payload.NumBuffers, br);
           
            // When this flag is false, no handle bytes follow, and the next byte read is the
            // first-constant flag.
            payload.bppConstantBuffersPtr = br.ReadBoolean();
           
            if (payload.bppConstantBuffersPtr)
            {
                num = payload.NumBuffers * 8U / 8U;
                UInt64[] ppConstantBuffers = new UInt64[num];
                LoadArray(ref ppConstantBuffers, num, br);
                payload.ppConstantBuffers = new UInt32[num];
                CopyArray64to32(ppConstantBuffers, ref payload.ppConstantBuffers, num);
            }
            // This flag is read in every case, whether or not the handle array was present.
            payload.bpFirstConstantPtr = br.ReadBoolean();
           
            if (payload.bpFirstConstantPtr)
            {
                // The first-constant values are 32-bit on both sides, so they load straight into
                // the payload array with no 64-bit step; 4U/4U again leaves num equal to
                // NumBuffers.
                num = payload.NumBuffers * 4U / 4U;
                payload.pFirstConstant = new UInt32[num];
                LoadArray(ref payload.pFirstConstant, num, br);
            }
            payload.bpNumConstantsPtr = br.ReadBoolean();
           
            if (payload.bpNumConstantsPtr)
            {
                // The constant counts use the same NumBuffers length as the other two arrays, not
                // a count of their own.
                num = payload.NumBuffers * 4U / 4U;
                payload.pNumConstants = new UInt32[num];
                LoadArray(ref payload.pNumConstants, num, br);
            }
            
                
            return payload;
        }

        /// <summary>
        /// Writes the fixed prefix, then the three flag-and-array pairs in the loader's order. The
        /// two 32-bit arrays are encoded directly from the payload, and only the handle array is
        /// widened to 64 bits first.
        /// </summary>
        static public byte[] EncodeID3D11DEVICECONTEXT1_DSGETCONSTANTBUFFERS1(ID3D11DEVICECONTEXT1_DSGETCONSTANTBUFFERS1 in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            UInt32 num = 0U;
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            
            
            bw.Write((ulong)in_pObject.ParentId);
                     
                       
            bw.Write((ulong)in_pObject.ObjectId);
            bw.Write(in_pObject.StartSlot);
                       
            bw.Write(in_pObject.NumBuffers);
                       
            bw.Write(in_pObject.bppConstantBuffersPtr);
            
            if (in_pObject.bppConstantBuffersPtr)
            {
                num = in_pObject.NumBuffers * 8U / 8U;
                UInt64[] ppConstantBuffers = new UInt64[num];
                CopyArray32to64(in_pObject.ppConstantBuffers, ref ppConstantBuffers, num);
                EncodeArray(bw, ppConstantBuffers, num);
            }
            
            
            // The flag is written even when the handle array was skipped, so the loader always
            // finds three flags in sequence.
            bw.Write(in_pObject.bpFirstConstantPtr);
            
            if (in_pObject.bpFirstConstantPtr)
            {
                // num comes from NumBuffers, so this writes NumBuffers first-constant entries, the
                // count LoadID3D11DEVICECONTEXT1_DSGETCONSTANTBUFFERS1 reads back.
                num = in_pObject.NumBuffers * 4U / 4U;
                EncodeArray(bw, in_pObject.pFirstConstant, num);
            }
            
            
            bw.Write(in_pObject.bpNumConstantsPtr);
            
            if (in_pObject.bpNumConstantsPtr)
            {
                // Same NumBuffers-based length as the first-constant array just written.
                num = in_pObject.NumBuffers * 4U / 4U;
                EncodeArray(bw, in_pObject.pNumConstants, num);
            }
            
                        
            return buffer;
        }

        
        /// <summary>
        /// Same layout as the constant-buffer Get record, with NumSamplers as the count; the
        /// sampler handles are 64-bit on the wire and copied into a uint array.
        /// </summary>
        static public ID3D11DEVICECONTEXT1_DSGETSAMPLERS LoadID3D11DEVICECONTEXT1_DSGETSAMPLERS(byte[] in_Data)
        {
            UInt32 num = 0U;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            ID3D11DEVICECONTEXT1_DSGETSAMPLERS payload = new ID3D11DEVICECONTEXT1_DSGETSAMPLERS();
            
            UInt64 value_tmp;
            
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ParentId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ObjectId = (uint)value_tmp;
            Load(ref payload.StartSlot, br);
           
            Load(ref payload.NumSamplers, br);
           
            payload.bppSamplersPtr = br.ReadBoolean();
           
            if (payload.bppSamplersPtr)
            {
                // For example, NumSamplers of 2 gives 16/8 = 2 entries, each read as 8 bytes.
                num = payload.NumSamplers * 8U / 8U;
                UInt64[] ppSamplers = new UInt64[num];
                LoadArray(ref ppSamplers, num, br);
                payload.ppSamplers = new UInt32[num];
                CopyArray64to32(ppSamplers, ref payload.ppSamplers, num);
            }
                
            return payload;
        }

        /// <summary>
        /// Writes the flag, then NumSamplers handles widened to 64 bits only when the flag is true.
        /// </summary>
        static public byte[] EncodeID3D11DEVICECONTEXT1_DSGETSAMPLERS(ID3D11DEVICECONTEXT1_DSGETSAMPLERS in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            UInt32 num = 0U;
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            
            
            bw.Write((ulong)in_pObject.ParentId);
                     
                       
            bw.Write((ulong)in_pObject.ObjectId);
            bw.Write(in_pObject.StartSlot);
                       
            bw.Write(in_pObject.NumSamplers);
                       
            bw.Write(in_pObject.bppSamplersPtr);
            
            if (in_pObject.bppSamplersPtr)
            {
                num = in_pObject.NumSamplers * 8U / 8U;
                UInt64[] ppSamplers = new UInt64[num];
                CopyArray32to64(in_pObject.ppSamplers, ref ppSamplers, num);
                EncodeArray(bw, ppSamplers, num);
            }
            
                        
            return buffer;
        }

        
        /// <summary>
        /// The shader handle is always present and is narrowed from 64 bits like the ids. Two
        /// optional parts follow: a class-instance count, then a handle array whose length depends
        /// on that count.
        /// </summary>
        static public ID3D11DEVICECONTEXT1_DSGETSHADER LoadID3D11DEVICECONTEXT1_DSGETSHADER(byte[] in_Data)
        {
            UInt32 num = 0U;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            ID3D11DEVICECONTEXT1_DSGETSHADER payload = new ID3D11DEVICECONTEXT1_DSGETSHADER();
            
            UInt64 value_tmp;
            
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ParentId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ObjectId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ppDomainShader = (uint)value_tmp;
           
            payload.bpNumClassInstancesPtr = br.ReadBoolean();
           
            if (payload.bpNumClassInstancesPtr)
            {
                // The count is read only when its flag is set, and it has to come before the array
                // because the array's length is derived from it.
                Load(ref payload.pNumClassInstances, br);
            }
            payload.bppClassInstancesPtr = br.ReadBoolean();
           
            if (payload.bppClassInstancesPtr)
            {
                // With the count present, 2 instances gives 16/8 = 2 entries. With the count flag
                // clear, num is 0, so a zero-length array is allocated even when the array flag is
                // true.
                num = (!payload.bpNumClassInstancesPtr ? 0U : payload.pNumClassInstances * 8U) / 8U;
                UInt64[] ppClassInstances = new UInt64[num];
                LoadArray(ref ppClassInstances, num, br);
                payload.ppClassInstances = new UInt32[num];
                CopyArray64to32(ppClassInstances, ref payload.ppClassInstances, num);
            }
                
            return payload;
        }

        /// <summary>
        /// Writes ParentId, ObjectId and the domain shader handle as 8 bytes each, then the count
        /// flag, the optional count, the array flag and the optional handle array.
        /// </summary>
        static public byte[] EncodeID3D11DEVICECONTEXT1_DSGETSHADER(ID3D11DEVICECONTEXT1_DSGETSHADER in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            UInt32 num = 0U;
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            
            
            bw.Write((ulong)in_pObject.ParentId);
                     
                       
            bw.Write((ulong)in_pObject.ObjectId);
                     
                       
            bw.Write((ulong)in_pObject.ppDomainShader);
            
            bw.Write(in_pObject.bpNumClassInstancesPtr);
            
            if (in_pObject.bpNumClassInstancesPtr)
            {
                // The count is written only behind its flag, so a false flag is followed directly
                // by the array flag.
                bw.Write(in_pObject.pNumClassInstances);
            }
            
            bw.Write(in_pObject.bppClassInstancesPtr);
            
            if (in_pObject.bppClassInstancesPtr)
            {
                // Uses the same length rule as the loader, so an array marked present still writes
                // zero entries when bpNumClassInstancesPtr is false.
                num = (!in_pObject.bpNumClassInstancesPtr ? 0U : in_pObject.pNumClassInstances * 8U) / 8U;
                UInt64[] ppClassInstances = new UInt64[num];
                CopyArray32to64(in_pObject.ppClassInstances, ref ppClassInstances, num);
                EncodeArray(bw, ppClassInstances, num);
            }
            
                        
            return buffer;
        }

        
        /// <summary>
        /// Same layout as the other Get records, with NumViews setting how many 64-bit view handles
        /// follow a true flag.
        /// </summary>
        static public ID3D11DEVICECONTEXT1_DSGETSHADERRESOURCES LoadID3D11DEVICECONTEXT1_DSGETSHADERRESOURCES(byte[] in_Data)
        {
            UInt32 num = 0U;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            ID3D11DEVICECONTEXT1_DSGETSHADERRESOURCES payload = new ID3D11DEVICECONTEXT1_DSGETSHADERRESOURCES();
            
            UInt64 value_tmp;
            
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ParentId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ObjectId = (uint)value_tmp;
            Load(ref payload.StartSlot, br);
           
            Load(ref payload.NumViews, br);
           
            payload.bppShaderResourceViewsPtr = br.ReadBoolean();
           
            if (payload.bppShaderResourceViewsPtr)
            {
                // The entry count equals NumViews; for example, 5 views gives 40/8 = 5.
                num = payload.NumViews * 8U / 8U;
                UInt64[] ppShaderResourceViews = new UInt64[num];
                LoadArray(ref ppShaderResourceViews, num, br);
                payload.ppShaderResourceViews = new UInt32[num];
                CopyArray64to32(ppShaderResourceViews, ref payload.ppShaderResourceViews, num);
            }
                
            return payload;
        }

        /// <summary>
        /// Mirror of LoadID3D11DEVICECONTEXT1_DSGETSHADERRESOURCES: the view handles are widened to
        /// 64 bits, and the count comes from NumViews.
        /// </summary>
        static public byte[] EncodeID3D11DEVICECONTEXT1_DSGETSHADERRESOURCES(ID3D11DEVICECONTEXT1_DSGETSHADERRESOURCES in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            UInt32 num = 0U;
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            
            
            bw.Write((ulong)in_pObject.ParentId);
                     
                       
            bw.Write((ulong)in_pObject.ObjectId);
            bw.Write(in_pObject.StartSlot);
                       
            bw.Write(in_pObject.NumViews);
                       
            bw.Write(in_pObject.bppShaderResourceViewsPtr);
            
            if (in_pObject.bppShaderResourceViewsPtr)
            {
                num = in_pObject.NumViews * 8U / 8U;
                UInt64[] ppShaderResourceViews = new UInt64[num];
                CopyArray32to64(in_pObject.ppShaderResourceViews, ref ppShaderResourceViews, num);
                EncodeArray(bw, ppShaderResourceViews, num);
            }
            
                        
            return buffer;
        }

        
        /// <summary>
        /// Reads the same layout as the DSGETCONSTANTBUFFERS record: two 64-bit ids, StartSlot,
        /// NumBuffers, a flag byte, then NumBuffers 64-bit handles narrowed to uint when the flag
        /// is true.
        /// </summary>
        static public ID3D11DEVICECONTEXT1_DSSETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT1_DSSETCONSTANTBUFFERS(byte[] in_Data)
        {
            UInt32 num = 0U;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            ID3D11DEVICECONTEXT1_DSSETCONSTANTBUFFERS payload = new ID3D11DEVICECONTEXT1_DSSETCONSTANTBUFFERS();
            
            UInt64 value_tmp;
            
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ParentId = (uint)value_tmp;
           
            value_tmp = 0;
            Load(ref value_tmp, br);
            
            payload.ObjectId = (uint)value_tmp;
            Load(ref payload.StartSlot, br);
           
            Load(ref payload.NumBuffers, br);
           
            payload.bppConstantBuffersPtr = br.ReadBoolean();
           
            if (payload.bppConstantBuffersPtr)
            {
                // The length comes from NumBuffers, read just above, so the count must come before
                // the flag in the byte stream.
                num = payload.NumBuffers * 8U / 8U;
                UInt64[] ppConstantBuffers = new UInt64[num];
                LoadArray(ref ppConstantBuffers, num, br);
                payload.ppConstantBuffers = new UInt32[num];
                CopyArray64to32(ppConstantBuffers, ref payload.ppConstantBuffers, num);
            }
                
            return payload;
        }
    }
}
