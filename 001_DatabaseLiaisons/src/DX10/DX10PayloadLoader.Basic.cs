using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        public static UInt32 D3D10_BYTES_FROM_BITS(UInt32 x)
        {
            return ((x) + 7) / 8;
        }

        public static void Load(ref float val, BinaryReader rdr)
        {
            val = rdr.ReadSingle();
        }

        public static void Load(ref char val, BinaryReader rdr)
        {
            val = rdr.ReadChar();
        }

        public static void Load(ref Int16 val, BinaryReader rdr)
        {
            val = rdr.ReadInt16();
        }

        public static void Load(ref Int32 val, BinaryReader rdr)
        {
            val = rdr.ReadInt32();
        }

        public static void Load(ref Int64 val, BinaryReader rdr)
        {
            val = rdr.ReadInt64();
        }

        public static void Load(ref byte val, BinaryReader rdr)
        {
            val = rdr.ReadByte();
        }

        public static void Load(ref UInt16 val, BinaryReader rdr)
        {
            val = rdr.ReadUInt16();
        }

        public static void Load(ref UInt32 val, BinaryReader rdr)
        {
            val = rdr.ReadUInt32();
        }

        public static void Load(ref UInt64 val, BinaryReader rdr)
        {
            val = rdr.ReadUInt64();
        }

        public static void Load(ref string val, BinaryReader rdr, bool isWSTR)
        {
            Int32 len = 0;
            if (isWSTR)
            {
                len = rdr.ReadInt32();
                byte[] buffer1 = rdr.ReadBytes(len);
                val = System.Text.Encoding.Unicode.GetString(buffer1);
                // need to trim the trailing of the string of any NULL characters: this shouldn't get forwarded up to .NET
                val = val.TrimEnd(new char[] { '\0' });
            }
            else
            {
                // we need to know how long the string should be
                len = rdr.ReadInt32();

                // strings stored in integer numbers, so if there is an 'extra' character, we need to read it out
                if (len % 2 != 0)
                {
                    byte[] buffer1 = rdr.ReadBytes(len-1);
                    rdr.ReadByte();
                    val = System.Text.Encoding.ASCII.GetString(buffer1);
                }
                else
                {
                    byte[] buffer1 = rdr.ReadBytes(len);
                    val = System.Text.Encoding.ASCII.GetString(buffer1).TrimEnd(new char[] { '\0' });
                }
            }

        }

        public static void Load(ref D3D10_MESSAGE_CATEGORY val, BinaryReader rdr)
        {
            val = (D3D10_MESSAGE_CATEGORY)((int)(rdr.ReadUInt32()));
        }

        public static void Load(ref D3D10_MESSAGE_ID val, BinaryReader rdr)
        {
            val = (D3D10_MESSAGE_ID)((int)(rdr.ReadUInt32()));
        }

        public static void LoadArray(ref float[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                Load(ref val[i], rdr);
            }
        }

        public static void LoadArray(ref byte[] val, UInt32 size, BinaryReader rdr)
        {
            val = rdr.ReadBytes((int)size);
        }

        public static void LoadArray(ref char[] val, UInt32 size, BinaryReader rdr)
        {
            val = rdr.ReadChars((int)size);
        }

        public static void LoadArray(ref Int16[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                Load(ref val[i], rdr);
            }
        }

        public static void LoadArray(ref UInt16[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                Load(ref val[i], rdr);
            }
        }

        public static void LoadArray(ref Int32[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                Load(ref val[i], rdr);
            }
        }

        public static void LoadArray(ref UInt32[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                Load(ref val[i], rdr);
            }
        }

        public static void LoadArray(ref UInt64[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                Load(ref val[i], rdr);
            }
        }

        public static void EncodeArray(BinaryWriter wrw, byte[] val, UInt32 size)
        {
            if (size > 0)
            {
                wrw.Write(val, 0, (int)size);

            }
        }

        public static void EncodeArray(BinaryWriter wrw, char[] val, UInt32 size)
        {
            if (size > 0)
            {
                wrw.Write(val, 0, (int)size);
            }
        }

        public static void EncodeArray(BinaryWriter wrw, Int16[] val, UInt32 size)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                wrw.Write(val[i]);
            }
        }

        public static void EncodeArray(BinaryWriter wrw, UInt16[] val, UInt32 size)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                wrw.Write(val[i]);
            }
        }

        public static void EncodeArray(BinaryWriter wrw, Int32[] val, UInt32 size)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                wrw.Write(val[i]);
            }
        }

        public static void EncodeArray(BinaryWriter wrw, UInt32[] val, UInt32 size)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                wrw.Write(val[i]);
            }
        }

        public static void EncodeArray(BinaryWriter wrw, float[] val, UInt32 size)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                wrw.Write(val[i]);
            }
        }

        public static void EncodeArray(BinaryWriter wrw, UInt64[] val, UInt32 size)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                wrw.Write(val[i]);
            }
        }

        public static void LoadArray(ref RECT[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                val[i] = LoadRECT(rdr);
            }
        }

        public static void LoadArray(ref D3D10_VIEWPORT[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                val[i] = LoadD3D10_VIEWPORT(rdr);
            }
        }

        public static void LoadArray(ref D3D10_SO_DECLARATION_ENTRY[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                val[i] = LoadD3D10_SO_DECLARATION_ENTRY(rdr);
                rdr.ReadByte();
            }
        }

        public static void LoadArray(ref D3D10_INPUT_ELEMENT_DESC[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                val[i] = LoadD3D10_INPUT_ELEMENT_DESC(rdr);
            }
        }

        public static void LoadArray(ref D3D10_SUBRESOURCE_DATA[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                val[i] = LoadD3D10_SUBRESOURCE_DATA(rdr);
            }
        }

        public static void LoadArray(ref D3D10_SHADER_DEBUG_OUTPUTVAR[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                val[i] = LoadD3D10_SHADER_DEBUG_OUTPUTVAR(rdr);
            }
        }

        public static void LoadArray(ref D3D10_INFO_QUEUE_FILTER[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                val[i] = LoadD3D10_INFO_QUEUE_FILTER(rdr);
            }
        }

        public static void LoadArray(ref D3D10_RENDER_TARGET_BLEND_DESC1[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                val[i] = LoadD3D10_RENDER_TARGET_BLEND_DESC1(rdr);
                rdr.ReadBytes(3);
            }
        }

        public static void LoadArray(ref D3D10_MESSAGE[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                val[i] = LoadD3D10_MESSAGE(rdr);
            }
        }

        public static void EncodeArray(BinaryWriter wrw, RECT[] val, UInt32 size)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                EncodeRECT(wrw, val[i]);
            }
        }
    }
}
