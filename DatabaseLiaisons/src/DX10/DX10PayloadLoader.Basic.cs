/*
 * Reads Direct3D 10 message enums and arrays of structures from a BinaryReader, and writes RECT
 * arrays back to a BinaryWriter. Each array loader fills a caller-supplied array one element at a
 * time through the matching per-structure loader, so the reader moves forward by one structure per
 * element, plus any skipped bytes.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// The 4 bytes are read as unsigned, then reinterpreted as int before the enum cast. In an
        /// unchecked context, 0xFFFFFFFF becomes -1.
        /// </summary>
        public static void Load(ref D3D10_MESSAGE_CATEGORY val, BinaryReader rdr)
        {
            val = (D3D10_MESSAGE_CATEGORY)((int)(rdr.ReadUInt32()));
        }

        public static void Load(ref D3D10_MESSAGE_ID val, BinaryReader rdr)
        {
            val = (D3D10_MESSAGE_ID)((int)(rdr.ReadUInt32()));
        }

        /// <summary>
        /// The array is filled in place and never reassigned despite ref. The caller must allocate
        /// at least size elements, or the indexing throws.
        /// </summary>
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
                // One byte after each entry is read and discarded. Removing this read would shift
                // every later entry by one byte.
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
                // Three bytes after each entry are skipped, where the stream-output loader above
                // skips one.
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

        /// <summary>
        /// Writes only the first size entries, so val must hold at least that many.
        /// </summary>
        public static void EncodeArray(BinaryWriter wrw, RECT[] val, UInt32 size)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                EncodeRECT(wrw, val[i]);
            }
        }
    }
}
