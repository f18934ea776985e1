using System;
using System.Collections.Generic;
using DBCommon;
using GT;

namespace Database.Liaisons.DX9
{
    /// <summary>
    /// The goal of this class is to reform data that has been chunked by the DX specific saving code into
    /// one full buffer.  The loader will set up the buffer and then for each chunked element it is going to pull out that binary
    /// block and cast it to the correct type and then insert that into the general buffer at the correct starting point.
    /// </summary>
    public class DX9ConstantBufferLoader : ConstantBufferLoader
    {   
        /// <summary>
        /// The constructor starts the fetch at once, so the callback may fire before the caller has
        /// finished with the new object.
        /// </summary>
        public DX9ConstantBufferLoader(ID ergId, ID bufferID, ConstantBufferType type, ConstantBufferLoaderCallback loadCompleteCallback)
            :base(ergId, bufferID, type, loadCompleteCallback)
        {

            switch (type)
            {
                case ConstantBufferType.FLOAT:
                    // A float or integer register holds four components and a boolean register
                    // holds one. This must agree with the counts in GotTheChunksDataBlocks.
                    m_elementsPerRow = 4;
                    break;
                case ConstantBufferType.INTEGER:
                    m_elementsPerRow = 4;
                    break;
                case ConstantBufferType.BOOLEAN:
                    m_elementsPerRow = 1;
                    break;
                default:
                    throw new ManagedException(MANAGED_ERROR_CLASS.MEC_DATABASE_ERROR, MANAGED_RETURN.MR_FAILED, "Invalid constant buffer type");
            }

            BeginWork();
        }

        // get the constant register data block and then pass the byte blocks on to the block loader
        private void BeginWork()
        {

            // DX constant bufers have this data element
            List<ID> intIds = new List<ID>(1);
            intIds.Add(m_elementId);
            
            // First step of a two-stage fetch: the buffer's own block lists the IDs of its chunks.
            m_currentOperation = FrameDB.MrsCutie.GetDataBlocks(intIds, GotTheConstantBufferDataBlock);
        }

        private void GotTheConstantBufferDataBlock(List<Database.Elements.DataBlock> dataBlocks)
        {
            // for each one, get the cbregisterdata, then for each data chunk, ask for the data block chunk in and extract the raw block out
            List<ID> dataChunkIds = new List<ID>();
            foreach (Database.Elements.DataBlock constantBufferDataBlock in dataBlocks)
            {
                // convert to the constant data register
               ConstantRegisterData registerData = constantBufferDataBlock.MyLiaison.ConvertToConstantRegisterData();

                // next load the constant data chunks
                foreach (ID id in registerData.chunkIDs)
                {
                    dataChunkIds.Add(id);
                }
            }

            // Gathers the chunk IDs from every register block and asks for all of them in one
            // request.
            m_currentOperation = FrameDB.MrsCutie.GetDataBlocks(dataChunkIds, GotTheChunksDataBlocks);

        }

        private void GotTheChunksDataBlocks(List<Database.Elements.DataBlock> dataBlocks)
        {
            Type elementType;
            int elementComponentCount; 

            // ok...now we actually have to do our own unpacking of the strictly defined binary data
            // first our own byte array that we need to re-construct
            int constantBufferSize;
            

            switch (m_constantBufferType)
            {
                case ConstantBufferType.FLOAT:
                    elementType = typeof(Single);
                    elementComponentCount = 4;
                    break;
                case ConstantBufferType.INTEGER:
                    elementType = typeof(Int32);
                    elementComponentCount = 4;
                    break;
                case ConstantBufferType.BOOLEAN:
                    elementType = typeof(bool);
                    elementComponentCount = 1;
                    break;
                default:
                    throw new ManagedException(MANAGED_ERROR_CLASS.MEC_DATABASE_ERROR, MANAGED_RETURN.MR_FAILED, "Invalid constant buffer type");

            }


            // now pull all of the actual binary blocks from each chunk, figure out how many registers it needs and expands
            // our scratch array if necessary

            var dcIDs = new List<ID>();
            List<ConstantRegisterChunkData> constantRegisterChunks = new List<ConstantRegisterChunkData>();

            constantBufferSize = 0;

            int maxRegisters = 0;
            foreach (Database.Elements.DataBlock dataChunkBlock in dataBlocks)
            {

                // grab the data chunk, stuff it into the right constant buffer by casting it!
                ConstantRegisterChunkData rChunk = dataChunkBlock.MyLiaison.ConvertToConstantRegisterChunkData(elementType);
                constantRegisterChunks.Add(rChunk);


                // The buffer must reach the highest register any chunk touches. For example, a
                // chunk starting at register 3 with 2 registers needs 5 registers.
                int max = rChunk.startRegister + rChunk.registerData.Count;
                if (max > maxRegisters)
                    maxRegisters = max;

                // update buffer size
                constantBufferSize = elementComponentCount * m_elementsPerRow * maxRegisters;

                // IDs prs we can free them later.
                dcIDs.Add(dataChunkBlock.Id);
            }


            // create the scratch byte array
            m_rawData = new byte[constantBufferSize];

            // Registers that no chunk covers stay zero in the rebuilt buffer.
            int byteOffset;
          
            // zero the byte array
            for (int i = 0; i < constantBufferSize; ++i)
                m_rawData[i] = 0;

            // go through all of the chunks again, and this time, we are inserting the data into the byte array
            // depending upon the actual constant buffer register it was stored in.
            // Cast the registers to the proper values.
            foreach (ConstantRegisterChunkData chunk in constantRegisterChunks)
            {
                // Each chunk is placed by its start register, so chunks may arrive in any order
                // and gaps stay zeroed.
                byteOffset = (int)chunk.startRegister * m_elementsPerRow * elementComponentCount;

                // CASTING!
                foreach (object registerObject in chunk.registerData)
                {
                    int dataBytes;

                    switch (m_constantBufferType)
                    {
                        case ConstantBufferType.FLOAT:
                            float[] floatRegister = (float[])registerObject;
                            dataBytes = floatRegister.Length * elementComponentCount;
                            // The length in bytes is the number of array elements times the byte
                            // size, for example 4 floats give 16 bytes.
                            Buffer.BlockCopy(floatRegister, 0, m_rawData, byteOffset, dataBytes);

                            break;
                        case ConstantBufferType.INTEGER:
                            int[] intRegister = (int[])registerObject;
                            dataBytes = intRegister.Length * elementComponentCount;
                            Buffer.BlockCopy(intRegister, 0, m_rawData, byteOffset, dataBytes);

                            break;
                        case ConstantBufferType.BOOLEAN:
                            bool[] boolRegister = (bool[])registerObject;
                            dataBytes = boolRegister.Length * elementComponentCount;
                            Buffer.BlockCopy(boolRegister, 0, m_rawData, byteOffset, dataBytes);

                            break;
                        default:
                            throw new ManagedException(MANAGED_ERROR_CLASS.MEC_DATABASE_ERROR, MANAGED_RETURN.MR_FAILED, "Invalid constant buffer type");
                    }

                    // Moves to the next register, since the registers of a chunk are contiguous.
                    byteOffset += dataBytes;

                }
            }

            // fire off the data ready event
            base.AnnounceCompletion();

            // store away elements that we needed to have at this stage
            // all of data chunks, elements and blocks, everything but the buffer itself to be safe
            // if we are asynching this rather than compiling up a command list or whatever we
            // won't need to store away anything, the call back will just do the compiling
            FrameDB.MrsCutie.AllDone(dcIDs);
        }
    }
}
