/*
 * Converts recorded compute-shader, discard and dispatch commands of a DX11 device context to and
 * from flat byte payloads, with an Encode and a Load method per command type. Each Encode method
 * allocates a buffer of the command's EncodeSize and writes fields in a fixed order through a
 * BinaryWriter. The matching Load method reads the same fields back in the same order through a
 * BinaryReader, so the two sides must change together. Ids and handle fields travel as 64-bit
 * values and are narrowed to 32 bits on load. Each optional array is preceded by a one-byte
 * presence flag, and its length is computed from a count field handled earlier in the same
 * payload.
 */
using System;
using System.IO;

namespace Database
{
    namespace Liaisons
    {
        namespace DX11
        {
            public partial class DX11PayloadLoader
            {
                /// <summary>
                /// Writes a samplers-query command as parent id, object id, StartSlot, NumSamplers
                /// and a presence flag. The sampler handles follow only when the flag is set, each
                /// widened into a 64-bit slot like the ids.
                /// </summary>
                public static byte[] EncodeID3D11DEVICECONTEXT1_CSGETSAMPLERS(ID3D11DEVICECONTEXT1_CSGETSAMPLERS in_pObject)
                {
                    // The buffer size comes from the command's own EncodeSize. A MemoryStream
                    // built over a given array cannot grow, so a write past that size throws
                    // NotSupportedException, and any bytes left unwritten stay zero.
                    byte[] Result = new byte[in_pObject.EncodeSize];
                    // Holds the element count of whichever optional array is being written; it
                    // stays zero when no array is present.
                    uint Temp = 0;

                    MemoryStream MemWriter = new MemoryStream(Result, 0, Result.Length);
                    BinaryWriter Writer = new BinaryWriter(MemWriter);
                    {
                        // Both ids are cast to UInt64 so each takes eight bytes; the loaders read
                        // eight bytes and narrow back to 32 bits.
                        Writer.Write((UInt64)in_pObject.ParentId);
                        Writer.Write((UInt64)in_pObject.ObjectId);
                        Writer.Write(in_pObject.StartSlot);
                        Writer.Write(in_pObject.NumSamplers);
                        // BinaryWriter stores a bool as a single byte, which the loader reads with
                        // ReadBoolean to decide whether handles follow.
                        Writer.Write(in_pObject.bppSamplersPtr);
                        if (in_pObject.bppSamplersPtr)
                        {
                            // Count times element width, divided by the same width, here eight for
                            // 64-bit handles: 3 samplers give 24, then 3 elements.
                            Temp = (in_pObject.NumSamplers * 8) / 8;
                            UInt64[] Temp64 = new UInt64[Temp];
                            // The 32-bit handles are widened into the 64-bit scratch array, which
                            // EncodeArray then writes using Temp as the count.
                            CopyArray32to64(in_pObject.ppSamplers, ref Temp64, Temp);
                            EncodeArray(Writer, Temp64, Temp);
                        }
                    }

                    return Result;
                }

                /// <summary>
                /// Rebuilds a get-shader command: parent id, object id and the compute shader
                /// handle, then two flagged sections. The class-instance array's length depends on
                /// the optional pNumClassInstances value, so that section must be read first.
                /// </summary>
                public static ID3D11DEVICECONTEXT1_CSGETSHADER LoadID3D11DEVICECONTEXT1_CSGETSHADER(byte[] in_Data)
                {
                    // Element count for the class-instance array; it stays zero if that array is
                    // absent.
                    uint Temp = 0;

	                // The reader spans the whole input array and starts at offset zero, so the
	                // payload must begin with the first field.
	                MemoryStream MemReader = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader Reader = new BinaryReader(MemReader);

                    ID3D11DEVICECONTEXT1_CSGETSHADER pCommand = new ID3D11DEVICECONTEXT1_CSGETSHADER();
                    {
                        UInt64 _ParentId = 0;
                        // Load fills the 64-bit local by reference, and the cast to UInt32 keeps
                        // only its low 32 bits.
                        Load(ref _ParentId, Reader);
                        pCommand.ParentId = (UInt32)_ParentId;
                    
                        UInt64 _ObjectId = 0;
                        Load(ref _ObjectId, Reader);
                        pCommand.ObjectId = (UInt32)_ObjectId;
                    
                        UInt64 _ppComputeShader = 0;
                        // The shader handle is stored at the same eight-byte width as the ids and
                        // is narrowed the same way.
                        Load(ref _ppComputeShader, Reader);
                        pCommand.ppComputeShader = (UInt32)_ppComputeShader;
                    
                        // ReadBoolean consumes one byte and returns true for any nonzero value; it
                        // throws EndOfStreamException if the payload has ended.
                        pCommand.bpNumClassInstancesPtr = Reader.ReadBoolean();
                        if (pCommand.bpNumClassInstancesPtr)
                        {
                            // Read only when flagged; otherwise pNumClassInstances keeps whatever
                            // value the new object holds.
                            Load(ref pCommand.pNumClassInstances, Reader);
                        }
                        
                        pCommand.bppClassInstancesPtr = Reader.ReadBoolean();
                        if (pCommand.bppClassInstancesPtr)
                        {
                            // If no count was stored, the ternary yields 0, so a set array flag
                            // still produces an empty array. A count of 2 gives (2*8)/8 = 2
                            // entries.
                            Temp = ((pCommand.bpNumClassInstancesPtr ? pCommand.pNumClassInstances : 0) * 8) / 8;
                            UInt64[] Temp64 = new UInt64[Temp];
                            // LoadArray fills Temp 64-bit entries, which CopyArray64to32 then
                            // narrows into the new UInt32 array of the same length.
                            LoadArray(ref Temp64, Temp, Reader);
                            
                            pCommand.ppClassInstances = new UInt32[Temp];
                            CopyArray64to32(Temp64, ref pCommand.ppClassInstances, Temp);
                        }
                        
                    }

                    return pCommand;
                }
                
                /// <summary>
                /// Writes the get-shader fields in the exact order the loader above reads them. It
                /// uses the same count rule, so both sides agree on how many class-instance entries
                /// follow.
                /// </summary>
                public static byte[] EncodeID3D11DEVICECONTEXT1_CSGETSHADER(ID3D11DEVICECONTEXT1_CSGETSHADER in_pObject)
                {
                    byte[] Result = new byte[in_pObject.EncodeSize];
                    uint Temp = 0;

                    MemoryStream MemWriter = new MemoryStream(Result, 0, Result.Length);
                    BinaryWriter Writer = new BinaryWriter(MemWriter);
                    {
                        Writer.Write((UInt64)in_pObject.ParentId);
                        Writer.Write((UInt64)in_pObject.ObjectId);
                           // The shader handle is widened to eight bytes, matching the 64-bit read
                           // in the loader.
                           Writer.Write((UInt64)in_pObject.ppComputeShader);
                           Writer.Write(in_pObject.bpNumClassInstancesPtr);
                        // The count appears in the stream only when its flag is set, so later
                        // fields shift by its width when it is absent.
                        if (in_pObject.bpNumClassInstancesPtr)
                        {
                            Writer.Write(in_pObject.pNumClassInstances);
                        }
                           Writer.Write(in_pObject.bppClassInstancesPtr);
                        if (in_pObject.bppClassInstancesPtr)
                        {
                            // Same derivation as the loader: without a stored count, zero entries
                            // are written even if ppClassInstances holds data.
                            Temp = ((in_pObject.bpNumClassInstancesPtr ? in_pObject.pNumClassInstances : 0) * 8) / 8;
                            UInt64[] Temp64 = new UInt64[Temp];
                            CopyArray32to64(in_pObject.ppClassInstances, ref Temp64, Temp);
                            EncodeArray(Writer, Temp64, Temp);
                        }
                    }

                    return Result;
                }






                /// <summary>
                /// Reads a get-shader-resources command: ids, StartSlot, NumViews, then an optional
                /// array of view handles sized by NumViews.
                /// </summary>
                public static ID3D11DEVICECONTEXT1_CSGETSHADERRESOURCES LoadID3D11DEVICECONTEXT1_CSGETSHADERRESOURCES(byte[] in_Data)
                {
                    uint Temp = 0;

	                MemoryStream MemReader = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader Reader = new BinaryReader(MemReader);

                    ID3D11DEVICECONTEXT1_CSGETSHADERRESOURCES pCommand = new ID3D11DEVICECONTEXT1_CSGETSHADERRESOURCES();
                    {
                        UInt64 _ParentId = 0;
                        Load(ref _ParentId, Reader);
                        pCommand.ParentId = (UInt32)_ParentId;
                    
                        UInt64 _ObjectId = 0;
                        Load(ref _ObjectId, Reader);
                        pCommand.ObjectId = (UInt32)_ObjectId;
                    
                        // StartSlot and NumViews are read at their own field width, not widened
                        // like the ids. NumViews must come before the array because it sets the
                        // array's size.
                        Load(ref pCommand.StartSlot, Reader);
                        Load(ref pCommand.NumViews, Reader);
                        
                        pCommand.bppShaderResourceViewsPtr = Reader.ReadBoolean();
                        if (pCommand.bppShaderResourceViewsPtr)
                        {
                            // NumViews = 5 gives (5*8)/8 = 5 handles, each stored in eight bytes.
                            Temp = (pCommand.NumViews * 8) / 8;
                            UInt64[] Temp64 = new UInt64[Temp];
                            LoadArray(ref Temp64, Temp, Reader);
                            
                            pCommand.ppShaderResourceViews = new UInt32[Temp];
                            // The 64-bit scratch values are narrowed into a UInt32 array of
                            // exactly Temp elements.
                            CopyArray64to32(Temp64, ref pCommand.ppShaderResourceViews, Temp);
                        }
                        
                    }

                    return pCommand;
                }
                
                /// <summary>
                /// Writes the shader-resources query in the layout
                /// LoadID3D11DEVICECONTEXT1_CSGETSHADERRESOURCES reads.
                /// </summary>
                public static byte[] EncodeID3D11DEVICECONTEXT1_CSGETSHADERRESOURCES(ID3D11DEVICECONTEXT1_CSGETSHADERRESOURCES in_pObject)
                {
                    byte[] Result = new byte[in_pObject.EncodeSize];
                    uint Temp = 0;

                    MemoryStream MemWriter = new MemoryStream(Result, 0, Result.Length);
                    BinaryWriter Writer = new BinaryWriter(MemWriter);
                    {
                        Writer.Write((UInt64)in_pObject.ParentId);
                        Writer.Write((UInt64)in_pObject.ObjectId);
                        // Written at their natural width, matching the Load calls on the read
                        // side.
                        Writer.Write(in_pObject.StartSlot);
                        Writer.Write(in_pObject.NumViews);
                        Writer.Write(in_pObject.bppShaderResourceViewsPtr);
                        if (in_pObject.bppShaderResourceViewsPtr)
                        {
                            // Uses the same count rule as the loader; with the flag clear, no
                            // handle bytes follow.
                            Temp = (in_pObject.NumViews * 8) / 8;
                            UInt64[] Temp64 = new UInt64[Temp];
                            CopyArray32to64(in_pObject.ppShaderResourceViews, ref Temp64, Temp);
                            EncodeArray(Writer, Temp64, Temp);
                        }
                    }

                    return Result;
                }

                /// <summary>
                /// Reads a get-unordered-access-views command. Its layout matches the
                /// shader-resources one, with NumUAVs as the count.
                /// </summary>
                public static ID3D11DEVICECONTEXT1_CSGETUNORDEREDACCESSVIEWS LoadID3D11DEVICECONTEXT1_CSGETUNORDEREDACCESSVIEWS(byte[] in_Data)
                {
                    uint Temp = 0;

	                MemoryStream MemReader = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader Reader = new BinaryReader(MemReader);

                    ID3D11DEVICECONTEXT1_CSGETUNORDEREDACCESSVIEWS pCommand = new ID3D11DEVICECONTEXT1_CSGETUNORDEREDACCESSVIEWS();
                    {
                        UInt64 _ParentId = 0;
                        Load(ref _ParentId, Reader);
                        pCommand.ParentId = (UInt32)_ParentId;
                    
                        UInt64 _ObjectId = 0;
                        Load(ref _ObjectId, Reader);
                        pCommand.ObjectId = (UInt32)_ObjectId;
                    
                        Load(ref pCommand.StartSlot, Reader);
                        // NumUAVs must be read before the flag because it sets the handle array's
                        // size.
                        Load(ref pCommand.NumUAVs, Reader);
                        
                        pCommand.bppUnorderedAccessViewsPtr = Reader.ReadBoolean();
                        if (pCommand.bppUnorderedAccessViewsPtr)
                        {
                            // A set flag with NumUAVs = 0 gives Temp = 0 and a zero-length array.
                            Temp = (pCommand.NumUAVs * 8) / 8;
                            UInt64[] Temp64 = new UInt64[Temp];
                            LoadArray(ref Temp64, Temp, Reader);
                            
                            pCommand.ppUnorderedAccessViews = new UInt32[Temp];
                            CopyArray64to32(Temp64, ref pCommand.ppUnorderedAccessViews, Temp);
                        }
                        
                    }

                    return pCommand;
                }
                
                /// <summary>
                /// Writes the get-UAV layout; ppUnorderedAccessViews is read here only when its
                /// flag is set.
                /// </summary>
                public static byte[] EncodeID3D11DEVICECONTEXT1_CSGETUNORDEREDACCESSVIEWS(ID3D11DEVICECONTEXT1_CSGETUNORDEREDACCESSVIEWS in_pObject)
                {
                    byte[] Result = new byte[in_pObject.EncodeSize];
                    uint Temp = 0;

                    MemoryStream MemWriter = new MemoryStream(Result, 0, Result.Length);
                    BinaryWriter Writer = new BinaryWriter(MemWriter);
                    {
                        Writer.Write((UInt64)in_pObject.ParentId);
                        Writer.Write((UInt64)in_pObject.ObjectId);
                        Writer.Write(in_pObject.StartSlot);
                        Writer.Write(in_pObject.NumUAVs);
                        Writer.Write(in_pObject.bppUnorderedAccessViewsPtr);
                        if (in_pObject.bppUnorderedAccessViewsPtr)
                        {
                            Temp = (in_pObject.NumUAVs * 8) / 8;
                            UInt64[] Temp64 = new UInt64[Temp];
                            // The 32-bit view handles are widened into 64-bit slots before
                            // writing.
                            CopyArray32to64(in_pObject.ppUnorderedAccessViews, ref Temp64, Temp);
                            EncodeArray(Writer, Temp64, Temp);
                        }
                    }

                    return Result;
                }

                /// <summary>
                /// Reads a set-constant-buffers command: ids, StartSlot, NumBuffers, then an
                /// optional array of buffer handles.
                /// </summary>
                public static ID3D11DEVICECONTEXT1_CSSETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT1_CSSETCONSTANTBUFFERS(byte[] in_Data)
                {
                    uint Temp = 0;

	                MemoryStream MemReader = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader Reader = new BinaryReader(MemReader);

                    ID3D11DEVICECONTEXT1_CSSETCONSTANTBUFFERS pCommand = new ID3D11DEVICECONTEXT1_CSSETCONSTANTBUFFERS();
                    {
                        UInt64 _ParentId = 0;
                        Load(ref _ParentId, Reader);
                        pCommand.ParentId = (UInt32)_ParentId;
                    
                        UInt64 _ObjectId = 0;
                        Load(ref _ObjectId, Reader);
                        pCommand.ObjectId = (UInt32)_ObjectId;
                    
                        Load(ref pCommand.StartSlot, Reader);
                        Load(ref pCommand.NumBuffers, Reader);
                        
                        pCommand.bppConstantBuffersPtr = Reader.ReadBoolean();
                        if (pCommand.bppConstantBuffersPtr)
                        {
                            // NumBuffers = 4 gives (4*8)/8 = 4 handle entries.
                            Temp = (pCommand.NumBuffers * 8) / 8;
                            UInt64[] Temp64 = new UInt64[Temp];
                            LoadArray(ref Temp64, Temp, Reader);
                            
                            pCommand.ppConstantBuffers = new UInt32[Temp];
                            CopyArray64to32(Temp64, ref pCommand.ppConstantBuffers, Temp);
                        }
                        
                    }

                    return pCommand;
                }
                
                /// <summary>
                /// Writes the set-constant-buffers layout read by the method above, with buffer
                /// handles in 64-bit slots.
                /// </summary>
                public static byte[] EncodeID3D11DEVICECONTEXT1_CSSETCONSTANTBUFFERS(ID3D11DEVICECONTEXT1_CSSETCONSTANTBUFFERS in_pObject)
                {
                    byte[] Result = new byte[in_pObject.EncodeSize];
                    uint Temp = 0;

                    MemoryStream MemWriter = new MemoryStream(Result, 0, Result.Length);
                    BinaryWriter Writer = new BinaryWriter(MemWriter);
                    {
                        Writer.Write((UInt64)in_pObject.ParentId);
                        Writer.Write((UInt64)in_pObject.ObjectId);
                        Writer.Write(in_pObject.StartSlot);
                        Writer.Write(in_pObject.NumBuffers);
                        Writer.Write(in_pObject.bppConstantBuffersPtr);
                        if (in_pObject.bppConstantBuffersPtr)
                        {
                            Temp = (in_pObject.NumBuffers * 8) / 8;
                            UInt64[] Temp64 = new UInt64[Temp];
                            CopyArray32to64(in_pObject.ppConstantBuffers, ref Temp64, Temp);
                            EncodeArray(Writer, Temp64, Temp);
                        }
                    }

                    return Result;
                }

                /// <summary>
                /// Reads the extended constant-buffer command. Three flagged arrays follow
                /// NumBuffers, all sized by it, in this order: buffer handles in 64-bit slots,
                /// first-constant values, then constant counts as 32-bit values.
                /// </summary>
                public static ID3D11DEVICECONTEXT1_CSSETCONSTANTBUFFERS1 LoadID3D11DEVICECONTEXT1_CSSETCONSTANTBUFFERS1(byte[] in_Data)
                {
                    uint Temp = 0;

	                MemoryStream MemReader = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader Reader = new BinaryReader(MemReader);

                    ID3D11DEVICECONTEXT1_CSSETCONSTANTBUFFERS1 pCommand = new ID3D11DEVICECONTEXT1_CSSETCONSTANTBUFFERS1();
                    {
                        UInt64 _ParentId = 0;
                        Load(ref _ParentId, Reader);
                        pCommand.ParentId = (UInt32)_ParentId;
                    
                        UInt64 _ObjectId = 0;
                        Load(ref _ObjectId, Reader);
                        pCommand.ObjectId = (UInt32)_ObjectId;
                    
                        Load(ref pCommand.StartSlot, Reader);
                        Load(ref pCommand.NumBuffers, Reader);
                        
                        pCommand.bppConstantBuffersPtr = Reader.ReadBoolean();
                        if (pCommand.bppConstantBuffersPtr)
                        {
                            Temp = (pCommand.NumBuffers * 8) / 8;
                            UInt64[] Temp64 = new UInt64[Temp];
                            LoadArray(ref Temp64, Temp, Reader);
                            
                            pCommand.ppConstantBuffers = new UInt32[Temp];
                            CopyArray64to32(Temp64, ref pCommand.ppConstantBuffers, Temp);
                        }
                        
                        // This flag is read right after the handle section, whether or not handles
                        // were present, so every payload carries all three flags.
                        pCommand.bpFirstConstantPtr = Reader.ReadBoolean();
                        if (pCommand.bpFirstConstantPtr)
                        {
                            // The width is four for 32-bit values: NumBuffers = 4 gives 16, then
                            // 4. LoadArray fills the UInt32 array directly, with no narrowing
                            // step.
                            Temp = (pCommand.NumBuffers * 4) / 4;
                            pCommand.pFirstConstant = new UInt32[Temp];
                            LoadArray(ref pCommand.pFirstConstant, Temp, Reader);
                        }
                        
                        pCommand.bpNumConstantsPtr = Reader.ReadBoolean();
                        if (pCommand.bpNumConstantsPtr)
                        {
                            // Sized by the same NumBuffers but guarded by its own flag, so either
                            // 32-bit array can be present without the other.
                            Temp = (pCommand.NumBuffers * 4) / 4;
                            pCommand.pNumConstants = new UInt32[Temp];
                            LoadArray(ref pCommand.pNumConstants, Temp, Reader);
                        }
                        
                    }

                    return pCommand;
                }
                
                /// <summary>
                /// Writes the three flagged arrays in the order the loader expects: buffer handles,
                /// first constants, then constant counts.
                /// </summary>
                public static byte[] EncodeID3D11DEVICECONTEXT1_CSSETCONSTANTBUFFERS1(ID3D11DEVICECONTEXT1_CSSETCONSTANTBUFFERS1 in_pObject)
                {
                    byte[] Result = new byte[in_pObject.EncodeSize];
                    uint Temp = 0;

                    MemoryStream MemWriter = new MemoryStream(Result, 0, Result.Length);
                    BinaryWriter Writer = new BinaryWriter(MemWriter);
                    {
                        Writer.Write((UInt64)in_pObject.ParentId);
                        Writer.Write((UInt64)in_pObject.ObjectId);
                        Writer.Write(in_pObject.StartSlot);
                        Writer.Write(in_pObject.NumBuffers);
                        Writer.Write(in_pObject.bppConstantBuffersPtr);
                        if (in_pObject.bppConstantBuffersPtr)
                        {
                            Temp = (in_pObject.NumBuffers * 8) / 8;
                            UInt64[] Temp64 = new UInt64[Temp];
                            CopyArray32to64(in_pObject.ppConstantBuffers, ref Temp64, Temp);
                            EncodeArray(Writer, Temp64, Temp);
                        }
                           // Each flag byte is written even when its array is absent, so the
                           // reader always finds it where it looks.
                           Writer.Write(in_pObject.bpFirstConstantPtr);
                        if (in_pObject.bpFirstConstantPtr)
                        {
                            Temp = (in_pObject.NumBuffers * 4) / 4;
                            // The 32-bit values go straight to EncodeArray without the widening
                            // used for handles.
                            EncodeArray(Writer, in_pObject.pFirstConstant, Temp);
                        }
                           Writer.Write(in_pObject.bpNumConstantsPtr);
                        if (in_pObject.bpNumConstantsPtr)
                        {
                            Temp = (in_pObject.NumBuffers * 4) / 4;
                            // The same NumBuffers count governs this array, matching the loader.
                            EncodeArray(Writer, in_pObject.pNumConstants, Temp);
                        }
                    }

                    return Result;
                }

                /// <summary>
                /// Reads a set-samplers command: ids, StartSlot, NumSamplers, and an optional array
                /// of sampler handles.
                /// </summary>
                public static ID3D11DEVICECONTEXT1_CSSETSAMPLERS LoadID3D11DEVICECONTEXT1_CSSETSAMPLERS(byte[] in_Data)
                {
                    uint Temp = 0;

	                MemoryStream MemReader = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader Reader = new BinaryReader(MemReader);

                    ID3D11DEVICECONTEXT1_CSSETSAMPLERS pCommand = new ID3D11DEVICECONTEXT1_CSSETSAMPLERS();
                    {
                        UInt64 _ParentId = 0;
                        Load(ref _ParentId, Reader);
                        pCommand.ParentId = (UInt32)_ParentId;
                    
                        UInt64 _ObjectId = 0;
                        Load(ref _ObjectId, Reader);
                        pCommand.ObjectId = (UInt32)_ObjectId;
                    
                        Load(ref pCommand.StartSlot, Reader);
                        Load(ref pCommand.NumSamplers, Reader);
                        
                        pCommand.bppSamplersPtr = Reader.ReadBoolean();
                        if (pCommand.bppSamplersPtr)
                        {
                            // NumSamplers = 2 gives (2*8)/8 = 2 handles read as 64-bit values.
                            Temp = (pCommand.NumSamplers * 8) / 8;
                            UInt64[] Temp64 = new UInt64[Temp];
                            LoadArray(ref Temp64, Temp, Reader);
                            
                            pCommand.ppSamplers = new UInt32[Temp];
                            CopyArray64to32(Temp64, ref pCommand.ppSamplers, Temp);
                        }
                        
                    }

                    return pCommand;
                }
                
                /// <summary>
                /// Writes set-samplers with the same byte layout as the samplers-query encoder at
                /// the top.
                /// </summary>
                public static byte[] EncodeID3D11DEVICECONTEXT1_CSSETSAMPLERS(ID3D11DEVICECONTEXT1_CSSETSAMPLERS in_pObject)
                {
                    byte[] Result = new byte[in_pObject.EncodeSize];
                    uint Temp = 0;

                    MemoryStream MemWriter = new MemoryStream(Result, 0, Result.Length);
                    BinaryWriter Writer = new BinaryWriter(MemWriter);
                    {
                        Writer.Write((UInt64)in_pObject.ParentId);
                        Writer.Write((UInt64)in_pObject.ObjectId);
                        Writer.Write(in_pObject.StartSlot);
                        Writer.Write(in_pObject.NumSamplers);
                        Writer.Write(in_pObject.bppSamplersPtr);
                        if (in_pObject.bppSamplersPtr)
                        {
                            Temp = (in_pObject.NumSamplers * 8) / 8;
                            UInt64[] Temp64 = new UInt64[Temp];
                            CopyArray32to64(in_pObject.ppSamplers, ref Temp64, Temp);
                            EncodeArray(Writer, Temp64, Temp);
                        }
                    }

                    return Result;
                }

                /// <summary>
                /// Reads a set-shader command: ids, the compute shader handle as a 64-bit field,
                /// NumClassInstances, and an optional class-instance array. Here the count is
                /// always stored, so the array size does not depend on a second flag.
                /// </summary>
                public static ID3D11DEVICECONTEXT1_CSSETSHADER LoadID3D11DEVICECONTEXT1_CSSETSHADER(byte[] in_Data)
                {
                    uint Temp = 0;

	                MemoryStream MemReader = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader Reader = new BinaryReader(MemReader);

                    ID3D11DEVICECONTEXT1_CSSETSHADER pCommand = new ID3D11DEVICECONTEXT1_CSSETSHADER();
                    {
                        UInt64 _ParentId = 0;
                        Load(ref _ParentId, Reader);
                        pCommand.ParentId = (UInt32)_ParentId;
                    
                        UInt64 _ObjectId = 0;
                        Load(ref _ObjectId, Reader);
                        pCommand.ObjectId = (UInt32)_ObjectId;
                    
                        UInt64 _pComputeShader = 0;
                        Load(ref _pComputeShader, Reader);
                        pCommand.pComputeShader = (UInt32)_pComputeShader;
                    
                        // Read at its natural width; it must precede the flag because it sizes the
                        // array.
                        Load(ref pCommand.NumClassInstances, Reader);
                        
                        pCommand.bppClassInstancesPtr = Reader.ReadBoolean();
                        if (pCommand.bppClassInstancesPtr)
                        {
                            // NumClassInstances = 2 gives (2*8)/8 = 2 entries.
                            Temp = (pCommand.NumClassInstances * 8) / 8;
                            UInt64[] Temp64 = new UInt64[Temp];
                            LoadArray(ref Temp64, Temp, Reader);
                            
                            pCommand.ppClassInstances = new UInt32[Temp];
                            CopyArray64to32(Temp64, ref pCommand.ppClassInstances, Temp);
                        }
                        
                    }

                    return pCommand;
                }
                
                /// <summary>
                /// Writes the set-shader layout read by the method above.
                /// </summary>
                public static byte[] EncodeID3D11DEVICECONTEXT1_CSSETSHADER(ID3D11DEVICECONTEXT1_CSSETSHADER in_pObject)
                {
                    byte[] Result = new byte[in_pObject.EncodeSize];
                    uint Temp = 0;

                    MemoryStream MemWriter = new MemoryStream(Result, 0, Result.Length);
                    BinaryWriter Writer = new BinaryWriter(MemWriter);
                    {
                        Writer.Write((UInt64)in_pObject.ParentId);
                        Writer.Write((UInt64)in_pObject.ObjectId);
                           // The shader handle is widened to eight bytes to match the 64-bit read.
                           Writer.Write((UInt64)in_pObject.pComputeShader);
                        Writer.Write(in_pObject.NumClassInstances);
                        Writer.Write(in_pObject.bppClassInstancesPtr);
                        if (in_pObject.bppClassInstancesPtr)
                        {
                            Temp = (in_pObject.NumClassInstances * 8) / 8;
                            UInt64[] Temp64 = new UInt64[Temp];
                            CopyArray32to64(in_pObject.ppClassInstances, ref Temp64, Temp);
                            EncodeArray(Writer, Temp64, Temp);
                        }
                    }

                    return Result;
                }

                /// <summary>
                /// Reads a set-shader-resources command: ids, StartSlot, NumViews, then an optional
                /// array of view handles.
                /// </summary>
                public static ID3D11DEVICECONTEXT1_CSSETSHADERRESOURCES LoadID3D11DEVICECONTEXT1_CSSETSHADERRESOURCES(byte[] in_Data)
                {
                    uint Temp = 0;

	                MemoryStream MemReader = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader Reader = new BinaryReader(MemReader);

                    ID3D11DEVICECONTEXT1_CSSETSHADERRESOURCES pCommand = new ID3D11DEVICECONTEXT1_CSSETSHADERRESOURCES();
                    {
                        UInt64 _ParentId = 0;
                        Load(ref _ParentId, Reader);
                        pCommand.ParentId = (UInt32)_ParentId;
                    
                        UInt64 _ObjectId = 0;
                        Load(ref _ObjectId, Reader);
                        pCommand.ObjectId = (UInt32)_ObjectId;
                    
                        Load(ref pCommand.StartSlot, Reader);
                        Load(ref pCommand.NumViews, Reader);
                        
                        pCommand.bppShaderResourceViewsPtr = Reader.ReadBoolean();
                        if (pCommand.bppShaderResourceViewsPtr)
                        {
                            // The view count times eight, divided by eight, gives the handle
                            // count, e.g. 3 views give 3 entries.
                            Temp = (pCommand.NumViews * 8) / 8;
                            UInt64[] Temp64 = new UInt64[Temp];
                            LoadArray(ref Temp64, Temp, Reader);
                            
                            pCommand.ppShaderResourceViews = new UInt32[Temp];
                            CopyArray64to32(Temp64, ref pCommand.ppShaderResourceViews, Temp);
                        }
                        
                    }

                    return pCommand;
                }
                
                /// <summary>
                /// Writes the set-shader-resources layout read by the method above.
                /// </summary>
                public static byte[] EncodeID3D11DEVICECONTEXT1_CSSETSHADERRESOURCES(ID3D11DEVICECONTEXT1_CSSETSHADERRESOURCES in_pObject)
                {
                    byte[] Result = new byte[in_pObject.EncodeSize];
                    uint Temp = 0;

                    MemoryStream MemWriter = new MemoryStream(Result, 0, Result.Length);
                    BinaryWriter Writer = new BinaryWriter(MemWriter);
                    {
                        Writer.Write((UInt64)in_pObject.ParentId);
                        Writer.Write((UInt64)in_pObject.ObjectId);
                        Writer.Write(in_pObject.StartSlot);
                        Writer.Write(in_pObject.NumViews);
                        Writer.Write(in_pObject.bppShaderResourceViewsPtr);
                        if (in_pObject.bppShaderResourceViewsPtr)
                        {
                            Temp = (in_pObject.NumViews * 8) / 8;
                            UInt64[] Temp64 = new UInt64[Temp];
                            CopyArray32to64(in_pObject.ppShaderResourceViews, ref Temp64, Temp);
                            EncodeArray(Writer, Temp64, Temp);
                        }
                    }

                    return Result;
                }

                /// <summary>
                /// Reads a set-UAV command. After the flagged handle array comes a second flagged
                /// array of 32-bit initial counts, also sized by NumUAVs.
                /// </summary>
                public static ID3D11DEVICECONTEXT1_CSSETUNORDEREDACCESSVIEWS LoadID3D11DEVICECONTEXT1_CSSETUNORDEREDACCESSVIEWS(byte[] in_Data)
                {
                    uint Temp = 0;

	                MemoryStream MemReader = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader Reader = new BinaryReader(MemReader);

                    ID3D11DEVICECONTEXT1_CSSETUNORDEREDACCESSVIEWS pCommand = new ID3D11DEVICECONTEXT1_CSSETUNORDEREDACCESSVIEWS();
                    {
                        UInt64 _ParentId = 0;
                        Load(ref _ParentId, Reader);
                        pCommand.ParentId = (UInt32)_ParentId;
                    
                        UInt64 _ObjectId = 0;
                        Load(ref _ObjectId, Reader);
                        pCommand.ObjectId = (UInt32)_ObjectId;
                    
                        Load(ref pCommand.StartSlot, Reader);
                        Load(ref pCommand.NumUAVs, Reader);
                        
                        pCommand.bppUnorderedAccessViewsPtr = Reader.ReadBoolean();
                        if (pCommand.bppUnorderedAccessViewsPtr)
                        {
                            Temp = (pCommand.NumUAVs * 8) / 8;
                            UInt64[] Temp64 = new UInt64[Temp];
                            LoadArray(ref Temp64, Temp, Reader);
                            
                            pCommand.ppUnorderedAccessViews = new UInt32[Temp];
                            CopyArray64to32(Temp64, ref pCommand.ppUnorderedAccessViews, Temp);
                        }
                        
                        // Read after the handle section whether or not handles were present.
                        pCommand.bpUAVInitialCountsPtr = Reader.ReadBoolean();
                        if (pCommand.bpUAVInitialCountsPtr)
                        {
                            // The width is four for 32-bit counts: NumUAVs = 3 gives 12, then 3.
                            Temp = (pCommand.NumUAVs * 4) / 4;
                            pCommand.pUAVInitialCounts = new UInt32[Temp];
                            LoadArray(ref pCommand.pUAVInitialCounts, Temp, Reader);
                        }
                        
                    }

                    return pCommand;
                }
                
                /// <summary>
                /// Writes the set-UAV layout: handles in 64-bit slots, then initial counts as
                /// 32-bit values, each behind its own flag.
                /// </summary>
                public static byte[] EncodeID3D11DEVICECONTEXT1_CSSETUNORDEREDACCESSVIEWS(ID3D11DEVICECONTEXT1_CSSETUNORDEREDACCESSVIEWS in_pObject)
                {
                    byte[] Result = new byte[in_pObject.EncodeSize];
                    uint Temp = 0;

                    MemoryStream MemWriter = new MemoryStream(Result, 0, Result.Length);
                    BinaryWriter Writer = new BinaryWriter(MemWriter);
                    {
                        Writer.Write((UInt64)in_pObject.ParentId);
                        Writer.Write((UInt64)in_pObject.ObjectId);
                        Writer.Write(in_pObject.StartSlot);
                        Writer.Write(in_pObject.NumUAVs);
                        Writer.Write(in_pObject.bppUnorderedAccessViewsPtr);
                        if (in_pObject.bppUnorderedAccessViewsPtr)
                        {
                            Temp = (in_pObject.NumUAVs * 8) / 8;
                            UInt64[] Temp64 = new UInt64[Temp];
                            CopyArray32to64(in_pObject.ppUnorderedAccessViews, ref Temp64, Temp);
                            EncodeArray(Writer, Temp64, Temp);
                        }
                           // Always written, so the loader finds this flag byte even when no
                           // handle array precedes it.
                           Writer.Write(in_pObject.bpUAVInitialCountsPtr);
                        if (in_pObject.bpUAVInitialCountsPtr)
                        {
                            Temp = (in_pObject.NumUAVs * 4) / 4;
                            // Initial counts are written at 32-bit width without widening.
                            EncodeArray(Writer, in_pObject.pUAVInitialCounts, Temp);
                        }
                    }

                    return Result;
                }

                /// <summary>
                /// Reads a discard-resource command made of three 64-bit fields: parent id, object
                /// id and the resource handle. Each is narrowed to 32 bits, and since there is no
                /// optional data, no count is needed.
                /// </summary>
                public static ID3D11DEVICECONTEXT1_DISCARDRESOURCE LoadID3D11DEVICECONTEXT1_DISCARDRESOURCE(byte[] in_Data)
                {
	                MemoryStream MemReader = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader Reader = new BinaryReader(MemReader);

                    ID3D11DEVICECONTEXT1_DISCARDRESOURCE pCommand = new ID3D11DEVICECONTEXT1_DISCARDRESOURCE();
                    {
                        UInt64 _ParentId = 0;
                        Load(ref _ParentId, Reader);
                        pCommand.ParentId = (UInt32)_ParentId;
                    
                        UInt64 _ObjectId = 0;
                        Load(ref _ObjectId, Reader);
                        pCommand.ObjectId = (UInt32)_ObjectId;
                    
                        UInt64 _pResource = 0;
                        Load(ref _pResource, Reader);
                        pCommand.pResource = (UInt32)_pResource;
                    
                    }

                    return pCommand;
                }
                
                /// <summary>
                /// Writes the three fields as UInt64, 24 bytes in all. Any extra EncodeSize bytes
                /// stay zero.
                /// </summary>
                public static byte[] EncodeID3D11DEVICECONTEXT1_DISCARDRESOURCE(ID3D11DEVICECONTEXT1_DISCARDRESOURCE in_pObject)
                {
                    byte[] Result = new byte[in_pObject.EncodeSize];

                    MemoryStream MemWriter = new MemoryStream(Result, 0, Result.Length);
                    BinaryWriter Writer = new BinaryWriter(MemWriter);
                    {
                        Writer.Write((UInt64)in_pObject.ParentId);
                        Writer.Write((UInt64)in_pObject.ObjectId);
                        Writer.Write((UInt64)in_pObject.pResource);
                    }

                    return Result;
                }

                /// <summary>
                /// Reads a discard-view command with the same three-field shape as
                /// discard-resource, carrying a view handle.
                /// </summary>
                public static ID3D11DEVICECONTEXT1_DISCARDVIEW LoadID3D11DEVICECONTEXT1_DISCARDVIEW(byte[] in_Data)
                {
	                MemoryStream MemReader = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader Reader = new BinaryReader(MemReader);

                    ID3D11DEVICECONTEXT1_DISCARDVIEW pCommand = new ID3D11DEVICECONTEXT1_DISCARDVIEW();
                    {
                        UInt64 _ParentId = 0;
                        Load(ref _ParentId, Reader);
                        pCommand.ParentId = (UInt32)_ParentId;
                    
                        UInt64 _ObjectId = 0;
                        Load(ref _ObjectId, Reader);
                        pCommand.ObjectId = (UInt32)_ObjectId;
                    
                        UInt64 _pResourceView = 0;
                        Load(ref _pResourceView, Reader);
                        pCommand.pResourceView = (UInt32)_pResourceView;
                    
                    }

                    return pCommand;
                }
                
                /// <summary>
                /// Writes the three discard-view fields as 8-byte values, 24 bytes in all.
                /// </summary>
                public static byte[] EncodeID3D11DEVICECONTEXT1_DISCARDVIEW(ID3D11DEVICECONTEXT1_DISCARDVIEW in_pObject)
                {
                    byte[] Result = new byte[in_pObject.EncodeSize];

                    MemoryStream MemWriter = new MemoryStream(Result, 0, Result.Length);
                    BinaryWriter Writer = new BinaryWriter(MemWriter);
                    {
                        Writer.Write((UInt64)in_pObject.ParentId);
                        Writer.Write((UInt64)in_pObject.ObjectId);
                        Writer.Write((UInt64)in_pObject.pResourceView);
                    }

                    return Result;
                }

                /// <summary>
                /// Reads a discard-view command with rectangles: the three 64-bit fields, then
                /// NumRects and an optional RECT array sized by it.
                /// </summary>
                public static ID3D11DEVICECONTEXT1_DISCARDVIEW1 LoadID3D11DEVICECONTEXT1_DISCARDVIEW1(byte[] in_Data)
                {
                    uint Temp = 0;

	                MemoryStream MemReader = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader Reader = new BinaryReader(MemReader);

                    ID3D11DEVICECONTEXT1_DISCARDVIEW1 pCommand = new ID3D11DEVICECONTEXT1_DISCARDVIEW1();
                    {
                        UInt64 _ParentId = 0;
                        Load(ref _ParentId, Reader);
                        pCommand.ParentId = (UInt32)_ParentId;
                    
                        UInt64 _ObjectId = 0;
                        Load(ref _ObjectId, Reader);
                        pCommand.ObjectId = (UInt32)_ObjectId;
                    
                        UInt64 _pResourceView = 0;
                        Load(ref _pResourceView, Reader);
                        pCommand.pResourceView = (UInt32)_pResourceView;
                    
                        // NumRects must be read before the flag because it sets the rectangle
                        // array's size.
                        Load(ref pCommand.NumRects, Reader);
                        
                        pCommand.bpRectsPtr = Reader.ReadBoolean();
                        if (pCommand.bpRectsPtr)
                        {
                            // The element width is RECT.EncodeSize, which cancels out: 2 rects
                            // give 2*RECT.EncodeSize bytes, then 2 elements. The rectangles load
                            // directly as RECT values.
                            Temp = (pCommand.NumRects * RECT.EncodeSize) / RECT.EncodeSize;
                            pCommand.pRects = new RECT[Temp];
                            LoadArray(ref pCommand.pRects, Temp, Reader);
                        }
                        
                    }

                    return pCommand;
                }
                
                /// <summary>
                /// Writes the rectangle variant in the layout the loader above reads.
                /// </summary>
                public static byte[] EncodeID3D11DEVICECONTEXT1_DISCARDVIEW1(ID3D11DEVICECONTEXT1_DISCARDVIEW1 in_pObject)
                {
                    byte[] Result = new byte[in_pObject.EncodeSize];
                    uint Temp = 0;

                    MemoryStream MemWriter = new MemoryStream(Result, 0, Result.Length);
                    BinaryWriter Writer = new BinaryWriter(MemWriter);
                    {
                        Writer.Write((UInt64)in_pObject.ParentId);
                        Writer.Write((UInt64)in_pObject.ObjectId);
                           Writer.Write((UInt64)in_pObject.pResourceView);
                        Writer.Write(in_pObject.NumRects);
                        Writer.Write(in_pObject.bpRectsPtr);
                        if (in_pObject.bpRectsPtr)
                        {
                            // Same count rule as the loader; with the flag clear, no rectangle
                            // bytes are written.
                            Temp = (in_pObject.NumRects * RECT.EncodeSize) / RECT.EncodeSize;
                            EncodeArray(Writer, in_pObject.pRects, Temp);
                        }
                    }

                    return Result;
                }





                /// <summary>
                /// Reads a dispatch command. Its header puts StateblockId before the parent and
                /// object ids, each stored as 64 bits and narrowed to 32. The three thread-group
                /// counts follow at their natural width.
                /// </summary>
                public static ID3D11DEVICECONTEXT1_DISPATCH LoadID3D11DEVICECONTEXT1_DISPATCH(byte[] in_Data)
                {
	                MemoryStream MemReader = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader Reader = new BinaryReader(MemReader);

                    ID3D11DEVICECONTEXT1_DISPATCH pCommand = new ID3D11DEVICECONTEXT1_DISPATCH();
                    {
                        // StateblockId comes first; reading the parent id here would shift every
                        // later field by eight bytes.
                        UInt64 _StateblockId = 0;
                        Load(ref _StateblockId, Reader);
                        pCommand.StateblockId = (UInt32)_StateblockId;
                    
                        UInt64 _ParentId = 0;
                        Load(ref _ParentId, Reader);
                        pCommand.ParentId = (UInt32)_ParentId;
                    
                        UInt64 _ObjectId = 0;
                        Load(ref _ObjectId, Reader);
                        pCommand.ObjectId = (UInt32)_ObjectId;
                    
                        // The X, Y, Z order is part of the layout and must match whatever produced
                        // the payload.
                        Load(ref pCommand.ThreadGroupCountX, Reader);
                        Load(ref pCommand.ThreadGroupCountY, Reader);
                        Load(ref pCommand.ThreadGroupCountZ, Reader);
                    }

                    return pCommand;
                }
            }
        }
    }
}
