/*
 * Static helpers that move primitive values, strings and arrays through a BinaryReader or
 * BinaryWriter. The Load overloads fill the caller's variable through ref. LoadArray either fills
 * an array the caller has already sized, element by element or with one block copy, or, for bytes
 * and chars, replaces the array with what the reader returns. EncodeArray writes the first size
 * elements of an array back out in the same layout.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Database.Liaisons
{
    /// <summary>
    /// The primitive readers and writers the Direct3D payload loaders share.
    /// </summary>
    public class PayloadLoaderBase
    {
        /// <summary>
        /// Rounds a bit count up to whole bytes. For example, 9 gives (9+7)/8 = 2, 8 gives 1 and 0
        /// gives 0. In an unchecked context, x of 0xFFFFFFF9 or more wraps the addition, so
        /// 0xFFFFFFFF yields 0.
        /// </summary>
        public static UInt32 D3D10_BYTES_FROM_BITS(UInt32 x)
        {
            return ((x) + 7) / 8;
        }

        #region LOADERS FOR BASIC DATA TYPES
        /// <summary>
        /// Each fixed-size overload consumes exactly the width of its type in little-endian order.
        /// Reading past the end throws EndOfStreamException.
        /// </summary>
        public static void Load(ref float val, BinaryReader rdr)
        {
            val = rdr.ReadSingle();
        }

        /// <summary>
        /// ReadChar decodes a single character with the reader's encoding, so it may consume more
        /// than one byte. It is not a fixed two-byte read.
        /// </summary>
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
        /// <summary>
        /// Every string is stored as a 32-bit byte count followed by that many bytes, the
        /// terminator included: UTF-16 text when isWSTR is set, ASCII text otherwise. A negative
        /// count makes ReadBytes throw, and a count past the end of the stream gives a shorter
        /// string rather than an error.
        /// </summary>
        public static void Load(ref string val, BinaryReader rdr, bool isWSTR)
        {
            Int32 len = 0;
            if (isWSTR)
            {
                // A count of 8 holds four UTF-16 code units, so the stored text "abc\0" decodes to
                // "abc" once trimmed.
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
                    // With an odd count, the final byte is consumed but not decoded. For example,
                    // a count of 5 decodes 4 bytes and skips 1, keeping the stream aligned with
                    // the next field.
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
        #endregion

        /// <summary>
        /// Fills val in place, so it must already hold at least size elements or
        /// IndexOutOfRangeException is thrown. A size of 0 leaves it untouched.
        /// </summary>
        public static void LoadArray(ref float[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                Load(ref val[i], rdr);
            }
        }

        /// <summary>
        /// Replaces val with a new array, which may be shorter than size at the end of the stream.
        /// A size above Int32.MaxValue turns negative when cast and makes ReadBytes throw.
        /// </summary>
        public static void LoadArray(ref byte[] val, UInt32 size, BinaryReader rdr)
        {
            val = rdr.ReadBytes((int)size);
        }

        /// <summary>
        /// Counts characters rather than bytes, so the bytes consumed depend on the reader's
        /// encoding.
        /// </summary>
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


        /// <summary>
        /// When size is 0 no write is made, so an empty or null val is accepted in that case.
        /// </summary>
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


        /// <summary>
        /// The element-wise overloads write size values in order. A size of 0 writes nothing, and
        /// val needs at least size elements.
        /// </summary>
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

        /// <summary>
        /// Reads size primitive values of T, little-endian, into the preallocated val.
        /// </summary>
        public static void LoadArray<T>(ref T[] val, UInt32 size, BinaryReader rdr) where T : struct
        {
            // The byte count is the element count times the marshalled size; for example, 10
            // floats need 40 bytes. Unlike the byte overload, a short read throws rather than
            // returning less.
            int count = (int)size * Marshal.SizeOf(typeof(T));
            byte[] bytes = rdr.ReadBytes(count);
            if (bytes.Length < count)
            {
                throw new EndOfStreamException();
            }
            // Buffer.BlockCopy accepts only arrays of primitive types, and val must be long enough
            // to take count bytes.
            Buffer.BlockCopy(bytes, 0, val, 0, count);
        }

        public static void EncodeArray<T>(BinaryWriter wrw, T[] val, UInt32 size) where T : struct
        {
            // The buffer is sized the same way as in LoadArray<T>, so what this writes lays out
            // the same as what that method reads back.
            byte[] bytes = new byte[(int)size * Marshal.SizeOf(typeof(T))];
            Buffer.BlockCopy(val, 0, bytes, 0, bytes.Length);
            wrw.Write(bytes);
        }
    }
}
