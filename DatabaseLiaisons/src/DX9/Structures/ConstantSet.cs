/*
 * Describes a named set of constant registers (element type, elements per register and a data ID)
 * and turns loaded register payloads into lists of typed arrays. The constructor fetches the Data
 * object for a nonzero ID through LiaisonsBase.MisterOfficer.SudoMakeMeAData. The static
 * converters read RegisterData chunk IDs and RegisterChunkData bytes, producing one array per
 * register.
 */
using System;
using DBCommon;
using Database.Elements;
using System.Collections.Generic;

namespace Database.Liaisons.DX9.Structures
{
    using static Database.Liaisons.State;

    class ConstantSet : ConstantRegistersSet
    {
        string m_name;
        ID m_id;
        Type m_type;
        int m_elementCount;

        Data m_data;

        public ConstantSet(string name, UInt32 id, Type type, int elementsPerRegister)
        {
            m_name = name;
            m_id = (ID)id;
            m_type = type;
            m_elementCount = elementsPerRegister;

            // An ID of zero leaves m_data null.
            if (id != 0)
            {
                m_data = (Data)LiaisonsBase.MisterOfficer.SudoMakeMeAData((ID)id);
            }
        }

        public String GetComponentName()
        {
            return m_name;
        }

        public int GetRegisterElementCount()
        {
            return m_elementCount;
        }

        public ID GetRegisterData()
        {
            return m_id;
        }

        public System.Type GetElementType()
        {
            return m_type;
        }

        public static ConstantRegisterData ConvertPayloadToConstantRegisterData(DX9PayloadLoader.Data data)
        {
            // The cast through object reinterprets the payload as RegisterData; a payload of
            // another type throws InvalidCastException.
            DX9PayloadLoader.RegisterData rBlob = (DX9PayloadLoader.RegisterData)(object)data;
           ConstantRegisterData ret;
            ret = new ConstantRegisterData();
            // One ID per chunk, copied in order.
            ret.chunkIDs = new ID[rBlob.NumChunks];
            for (int i = 0; i < rBlob.NumChunks; i++)
            {
                ret.chunkIDs[i] = (ID)rBlob.ChunkIDs[i];
            }

            return ret;

        }

        public static ConstantRegisterChunkData ConvertPayloadToConstantRegisterChunkData(DX9PayloadLoader.Data data, System.Type type)
        {
            DX9PayloadLoader.RegisterChunkData ret = (DX9PayloadLoader.RegisterChunkData)(object)data;

            ConstantRegisterChunkData chunks;
            chunks = new ConstantRegisterChunkData();
            chunks.startRegister = (int)ret.StartReg;
            chunks.registerData = new List<System.Object>();

            // idx runs across all registers, so each register continues where the previous one
            // ended.
            int idx = 0;

            // Boolean registers take one byte per element, so RegSize elements; float and any
            // other type take four bytes each, so RegSize/4.
            for (int j = 0; j < ret.Length; ++j)
            {
                if (type == typeof(Boolean))
                {
                    UInt32 RegSize = ret.RegSize / 1;
                    Boolean[] test = new Boolean[RegSize];
                    for (UInt32 i = 0; i < RegSize; ++i)
                    {
                        Boolean value = System.BitConverter.ToBoolean(ret.Data, idx);
                        test[i] = value;
                        ++idx;
                    }

                    chunks.registerData.Add(test);
                }
                else if (type == typeof(float))
                {
                    // Example: RegSize 16 and Length 2 give two float[4] arrays and leave idx at
                    // 32.
                    UInt32 RegSize = ret.RegSize / 4;
                    float[] test = new float[RegSize];
                    for (UInt32 i = 0; i < RegSize; ++i)
                    {
                        float value = System.BitConverter.ToSingle(ret.Data, idx);
                        test[i] = value;
                        idx += 4;
                    }

                    chunks.registerData.Add(test);
                }
                else
                {
                    // Every type other than Boolean and float is read as Int32.
                    UInt32 RegSize = ret.RegSize / 4;
                    Int32[] test = new Int32[RegSize];
                    for (UInt32 i = 0; i < RegSize; ++i)
                    {
                        Int32 value = System.BitConverter.ToInt32(ret.Data, idx);
                        test[i] = value;
                        idx += 4;
                    }

                    chunks.registerData.Add(test);
                }
            }

            return chunks;
        }
    } // ConstantSet
}
