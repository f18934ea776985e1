using System;
using System.Collections.Generic;
using System.IO;
using DBCommon;

namespace Database
{
    /// <summary>
    /// One record of the frame file's entry table. It is stored as a fixed 24-byte little-endian
    /// record with ID, Offset, Size, packed Type/Present and Subtype, in that order.
    /// </summary>
    public class Entry
    {
        public ID Id;
        public GT.ENTRY_TYPE Type;
        public ushort Subtype;
        public uint Size;
        /// <summary>
        /// Note: Present affects the data bring loaded.
        /// For states and API entries, Present must be true to load data.
        /// For other Entry types, like textures, vb, ib, etc...  The client (RMV)
        /// must set Present to be true to load the data.
        /// </summary>
        public bool Present;
        /// <summary>
        /// Used for API entries from MemPayloadLoader, such as
        /// TempVBLock1 or TempMappedResource1.
        /// </summary>
        public bool Temporary;
        /// <summary>
        /// This field has been added for API entries of the sort Lock Vertex Buffer.
        /// The client needs to keep track of where within a block should the data
        /// for a specific VB begin. This is accomplished by deferring the seek into the block
        /// to be just at the right position from where the data needs to be loaded. Hence,
        /// just before loading data for a lock Vertex Buffer, an actual vertex buffer, etc...
        /// the client will do a seek of Entry.Offset bytes into the block.
        /// </summary>
        public ulong Offset;
        /// <summary>
        /// This constructor creates an empty db.Entry.
        /// </summary>
        public Entry()
        {
        }

        public Entry( ID in_id, GT.ENTRY_TYPE in_Type, ushort in_Subtype, uint in_Size, bool in_DataPresent )
        {
            Id = in_id;
            Type = in_Type;
            Subtype = in_Subtype;
            Size = in_Size;
            Present = in_DataPresent;
            Temporary = false;
            Offset = 0;
        }

        public Entry(ID in_id, GT.ENTRY_TYPE in_Type, ushort in_Subtype, uint in_Size, bool in_DataPresent, bool temporary)
        {
            Id = in_id;
            Type = in_Type;
            Subtype = in_Subtype;
            Size = in_Size;
            Present = in_DataPresent;
            Temporary = temporary;
            Offset = 0;
        }
        /// <summary>
        /// This constructor converts a 24 byte linear array into an Entry.
        /// </summary>
        /// <param name="buffer"></param>
        public Entry( byte[] buffer )
        {
            MemoryStream MS = new MemoryStream(buffer);
            BinaryReader BR = new BinaryReader( MS );

            // The ID takes 8 bytes in the record, but only its low 32 bits are kept.
            Id.value = (uint)(ID)(uint)BR.ReadUInt64();
            Offset = BR.ReadUInt64();
            Size = BR.ReadUInt32();
            ushort temp = BR.ReadUInt16();
            // Bits 9-15 of the packed word hold Type (0-127) and bit 8 holds Present. For example,
            // 0x0B00 gives Type 5 with Present set.
            Type = (GT.ENTRY_TYPE)( ( temp >> 9 ) & 0x7F );
            Subtype = BR.ReadUInt16();
            Present = ( temp & 0x0100 ) != 0;
            // A zero-size entry has no data to load, so it counts as present. The writer never
            // sets the bit when Size is 0, so a round trip depends on this.
            if( Size == 0 && Present == false )
                Present = true;

            //close streams
            BR.Close();
            MS.Close();
        }

        public Entry(Entry rh)
        {
            Id = (ID)rh.Id;
            Type = rh.Type;
            Subtype = rh.Subtype;
            Size = rh.Size;
            Present = rh.Present;
            Offset = 0;

            // This is the same rule as the byte-array constructor: a zero-size entry always counts
            // as present.
            if (Size == 0 && Present == false)
                Present = true;

            Temporary = false;
        }

        /// <summary>
        /// This function creates an the native C Library Video.Entry array
        /// for interfacing with the C Library back end.
        /// </summary>
        public static Entry[] ConvertToArray(List<Entry> entries)
        {
            // Only Id, Size, Type, Subtype and Present are copied. Offset and Temporary do not
            // reach the native array.
            int index = 0;
            Entry[] output = new Entry[entries.Count];

            foreach (Entry entry in entries)
            {
                output[index] = new Entry();
                output[index].Id = (uint)entry.Id;
                output[index].Size = entry.Size;
                output[index].Type = entry.Type;
                output[index].Subtype = entry.Subtype;
                output[index].Present = entry.Present;
                index++;
            }

            return output;
        }

        public byte[] ConvertToByteArray()
        {
            byte[] buffer = new byte[24];

            //8 Bytes: ID
            //8 Bytes: Offset
            //4 Bytes: Size
            //2 Bytes: Type and Present together.
            //2 Bytes: Subtype
            MemoryStream MS = new MemoryStream(buffer);
            BinaryWriter BW = new BinaryWriter( MS );

            // Widened to 8 bytes with the high half zero, which matches the reader keeping only
            // the low 32 bits.
            ulong id = (uint)Id;
            BW.Write( id );
            BW.Write( Offset );
            BW.Write( Size );
            ushort temp = 0;
            // Type has only 7 bits in the record, so values above 127 lose their high bits.
            temp = (ushort)( ( (int)Type & 0x7F ) << 9 );
            // Present is written only for non-empty entries. The reader turns it back on when Size
            // is 0.
            if (Present == true && Size != 0)
                temp = (ushort)( temp | 0x0100  );
            BW.Write( temp );
            BW.Write( Subtype );

            //close streams
            BW.Close();
            MS.Close();

            return buffer;
        }

    }
}
