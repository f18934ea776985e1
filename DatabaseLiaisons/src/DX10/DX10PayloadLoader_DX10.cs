/*
 * Converts records of D3D10 info-queue and include-open calls to and from flat little-endian byte
 * arrays, one static Load/Encode pair per record type (a few types have only one side). Every
 * record starts with ParentId and ObjectId, each stored as an 8-byte ulong, followed in most types
 * by Return and then the type's own fields in a fixed order. Each Load method must read fields in
 * exactly the order its Encode counterpart writes them, because nothing in the bytes names a
 * field. Optional pointer-like fields are each preceded by a bool flag, and the value is present
 * only when the flag is true. Strings are stored as a 4-byte count followed by the ASCII bytes.
 * Shared helpers on the partial class do the nested work: the generic Load overloads,
 * LoadArray/EncodeArray and the D3D10_INFO_QUEUE_FILTER reader and writer.
 */
using System;
using System.Text;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Writes an include-open record into a buffer of exactly in_pObject.EncodeSize bytes. The
        /// order is the two ids, Return, IncludeType, the counted file name, pParentData, then
        /// pBytes and the ppData array, each behind its own flag. EncodeSize must be at least the
        /// number of bytes actually written.
        /// </summary>
        public static byte[] EncodeID3D10INCLUDE_OPEN(ID3D10INCLUDE_OPEN in_pObject)
        {
            byte[] l_pData = new byte[in_pObject.EncodeSize];

            uint in_pObjectpBytes_array_len = 0;

            // This MemoryStream wraps the fixed array and cannot grow. A write that runs past
            // EncodeSize throws NotSupportedException, while any bytes left unwritten at the end
            // of the buffer stay zero.
            MemoryStream l_Stream = new MemoryStream(l_pData, 0, l_pData.Length);
            BinaryWriter l_BinWriter = new BinaryWriter(l_Stream);
			{
			    // Each id is widened to ulong so it always takes 8 bytes. The loaders read it back
			    // as ulong and cast it down to uint.
			    ulong l_CopyValue = in_pObject.ParentId;
                l_BinWriter.Write(l_CopyValue);
			}
			{
			    ulong l_CopyValue = in_pObject.ObjectId;
                l_BinWriter.Write(l_CopyValue);
			}
			l_BinWriter.Write(in_pObject.Return);
			// The enum is cast to UInt32 so it always takes 4 bytes, whatever its underlying type.
			l_BinWriter.Write((UInt32)in_pObject.IncludeType);
			// The name uses the same count-then-bytes layout as the description strings further
			// down, so an empty name writes a count of 1 and a single zero byte. A null name
			// throws ArgumentNullException here, before any of its bytes are written.
			l_BinWriter.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pFileName) + 1);
			l_BinWriter.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pFileName + "\0"));
			l_BinWriter.Write(in_pObject.pParentData);
			// The flag is written ahead of pBytes so that a reader can tell whether the
			// 4-or-more-byte value that follows belongs to this field.
			l_BinWriter.Write(in_pObject.bpBytesPtr);
			if (in_pObject.bpBytesPtr)
			{
				l_BinWriter.Write(in_pObject.pBytes);
			}			
			l_BinWriter.Write(in_pObject.bppDataPtr);
			if (in_pObject.bppDataPtr)
			{
				// The element count is pBytes divided by 8 in integer arithmetic, so pBytes of 20
				// gives 2 elements and the remaining 4 bytes are not encoded. EncodeArray writes
				// that many entries of ppData.
				in_pObjectpBytes_array_len = in_pObject.pBytes / 8;
				EncodeArray(l_BinWriter, in_pObject.ppData, in_pObjectpBytes_array_len);
			}
                                    // The whole buffer is returned, including any zero padding
                                    // that EncodeSize reserved beyond the last field.
                                    return l_pData;
		}

        /// <summary>
        /// Reads an application-message record in the order
        /// EncodeID3D10INFOQUEUE_ADDAPPLICATIONMESSAGE writes it: ids, Return, Severity, then the
        /// description string. Input shorter than that layout makes the reader throw partway
        /// through, and the partly filled record is not returned.
        /// </summary>
        public static ID3D10INFOQUEUE_ADDAPPLICATIONMESSAGE LoadID3D10INFOQUEUE_ADDAPPLICATIONMESSAGE(byte[] in_Data)
        {
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_BinReader = new BinaryReader(l_Stream);
            ID3D10INFOQUEUE_ADDAPPLICATIONMESSAGE l_RetVal = new ID3D10INFOQUEUE_ADDAPPLICATIONMESSAGE();
            {
                // The id is read into a ulong first because the encoder wrote 8 bytes. Reading it
                // straight into a uint would leave the stream 4 bytes short and shift every later
                // field.
                ulong l_ParentId = 0;
                Load(ref l_ParentId, l_BinReader);
                // In C#'s default unchecked context this cast keeps only the low 32 bits, so an
                // encoded id of 0x1_0000_0005 loads as 5.
                l_RetVal.ParentId = (uint) l_ParentId;
            }
            {
                ulong l_ObjectId = 0;
                Load(ref l_ObjectId, l_BinReader);
                l_RetVal.ObjectId = (uint) l_ObjectId;
            }
			// Load picks its overload by the type of Return, which must match the overload
			// BinaryWriter.Write chose in the encoder so that both sides use the same width.
			Load(ref l_RetVal.Return, l_BinReader);
			// The encoder wrote the enum as UInt32 and it is read here as Int32. Both are 4 bytes,
			// so the bit pattern survives, and 0xFFFFFFFF comes back as -1 cast to the enum.
			l_RetVal.Severity = (D3D10_MESSAGE_SEVERITY)l_BinReader.ReadInt32();			
			// The string is read by the shared Load overload, which has to consume the count and
			// the terminated bytes that the encoder writes.
			Load(ref l_RetVal.pDescription, l_BinReader, false); // Type = STRING
			

            return l_RetVal;
        }

		/// <summary>
		/// Serialises the application-message record as ids, Return, Severity and description, the
		/// exact order its loader above reads.
		/// </summary>
		public static byte[] EncodeID3D10INFOQUEUE_ADDAPPLICATIONMESSAGE(ID3D10INFOQUEUE_ADDAPPLICATIONMESSAGE in_pObject)
        {
            // Buffer size comes from the record's EncodeSize, which must include the description's
            // 4-byte count, its characters and the trailing zero.
            byte[] l_pData = new byte[in_pObject.EncodeSize];

            MemoryStream l_Stream = new MemoryStream(l_pData, 0, l_pData.Length);
            BinaryWriter l_BinWriter = new BinaryWriter(l_Stream);
			{
			    ulong l_CopyValue = in_pObject.ParentId;
                l_BinWriter.Write(l_CopyValue);
			}
			{
			    ulong l_CopyValue = in_pObject.ObjectId;
                l_BinWriter.Write(l_CopyValue);
			}
			l_BinWriter.Write(in_pObject.Return);
			l_BinWriter.Write((UInt32)in_pObject.Severity);
			// The prefix counts one byte more than the characters written, so "warn" gives 5
			// followed by 4 bytes and a zero.
			l_BinWriter.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pDescription) + 1);
			// GetBytes encodes the string with "\0" appended, so the terminator is written as part
			// of the same byte array that the count describes.
			l_BinWriter.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pDescription + "\0"));
                        return l_pData;
		}

        /// <summary>
        /// Loads a full info-queue message record. After Return it reads three 4-byte enums,
        /// Category, Severity and ID, in that order, and then the description.
        /// </summary>
        public static ID3D10INFOQUEUE_ADDMESSAGE LoadID3D10INFOQUEUE_ADDMESSAGE(byte[] in_Data)
        {
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_BinReader = new BinaryReader(l_Stream);
            ID3D10INFOQUEUE_ADDMESSAGE l_RetVal = new ID3D10INFOQUEUE_ADDMESSAGE();
            {
                ulong l_ParentId = 0;
                Load(ref l_ParentId, l_BinReader);
                l_RetVal.ParentId = (uint) l_ParentId;
            }
            {
                ulong l_ObjectId = 0;
                Load(ref l_ObjectId, l_BinReader);
                l_RetVal.ObjectId = (uint) l_ObjectId;
            }
			Load(ref l_RetVal.Return, l_BinReader);
			// These three reads must stay in the same order as the three UInt32 writes in
			// EncodeID3D10INFOQUEUE_ADDMESSAGE. All three are 4 bytes wide, so swapping two of
			// them would silently exchange the values instead of failing.
			l_RetVal.Category = (D3D10_MESSAGE_CATEGORY)l_BinReader.ReadInt32();
			l_RetVal.Severity = (D3D10_MESSAGE_SEVERITY)l_BinReader.ReadInt32();
			l_RetVal.ID = (D3D10_MESSAGE_ID)l_BinReader.ReadInt32();
			Load(ref l_RetVal.pDescription, l_BinReader, false); // Type = STRING
			

            return l_RetVal;
        }

		/// <summary>
		/// Encodes the message record field for field in its loader's order. The description uses
		/// the count-plus-terminator string layout.
		/// </summary>
		public static byte[] EncodeID3D10INFOQUEUE_ADDMESSAGE(ID3D10INFOQUEUE_ADDMESSAGE in_pObject)
        {
            byte[] l_pData = new byte[in_pObject.EncodeSize];

            MemoryStream l_Stream = new MemoryStream(l_pData, 0, l_pData.Length);
            BinaryWriter l_BinWriter = new BinaryWriter(l_Stream);
			{
			    ulong l_CopyValue = in_pObject.ParentId;
                l_BinWriter.Write(l_CopyValue);
			}
			{
			    ulong l_CopyValue = in_pObject.ObjectId;
                l_BinWriter.Write(l_CopyValue);
			}
			l_BinWriter.Write(in_pObject.Return);
			l_BinWriter.Write((UInt32)in_pObject.Category);
			l_BinWriter.Write((UInt32)in_pObject.Severity);
			// ID is written as the third 4-byte enum, directly before the description's count
			// prefix.
			l_BinWriter.Write((UInt32)in_pObject.ID);
			l_BinWriter.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pDescription) + 1);
			l_BinWriter.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pDescription + "\0"));
                        return l_pData;
		}

        /// <summary>
        /// Loads a reference-count record, which carries only the two ids and Return.
        /// </summary>
        public static ID3D10INFOQUEUE_ADDREF LoadID3D10INFOQUEUE_ADDREF(byte[] in_Data)
        {
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_BinReader = new BinaryReader(l_Stream);
            ID3D10INFOQUEUE_ADDREF l_RetVal = new ID3D10INFOQUEUE_ADDREF();
            {
                ulong l_ParentId = 0;
                Load(ref l_ParentId, l_BinReader);
                l_RetVal.ParentId = (uint) l_ParentId;
            }
            {
                ulong l_ObjectId = 0;
                Load(ref l_ObjectId, l_BinReader);
                l_RetVal.ObjectId = (uint) l_ObjectId;
            }
			Load(ref l_RetVal.Return, l_BinReader);
			
            return l_RetVal;
        }

		/// <summary>
		/// Encodes the reference-count record as two 8-byte ids followed by Return.
		/// </summary>
		public static byte[] EncodeID3D10INFOQUEUE_ADDREF(ID3D10INFOQUEUE_ADDREF in_pObject)
        {
            byte[] l_pData = new byte[in_pObject.EncodeSize];

            MemoryStream l_Stream = new MemoryStream(l_pData, 0, l_pData.Length);
            BinaryWriter l_BinWriter = new BinaryWriter(l_Stream);
			{
			    ulong l_CopyValue = in_pObject.ParentId;
                l_BinWriter.Write(l_CopyValue);
			}
			{
			    ulong l_CopyValue = in_pObject.ObjectId;
                l_BinWriter.Write(l_CopyValue);
			}
			l_BinWriter.Write(in_pObject.Return);
                        return l_pData;
		}

        /// <summary>
        /// Loads a retrieval-filter record. A filter follows Return only when the flag read just
        /// before it is true. If the flag is false, pFilter keeps the value the constructor gave
        /// it.
        /// </summary>
        public static ID3D10INFOQUEUE_ADDRETRIEVALFILTERENTRIES LoadID3D10INFOQUEUE_ADDRETRIEVALFILTERENTRIES(byte[] in_Data)
        {
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_BinReader = new BinaryReader(l_Stream);
            ID3D10INFOQUEUE_ADDRETRIEVALFILTERENTRIES l_RetVal = new ID3D10INFOQUEUE_ADDRETRIEVALFILTERENTRIES();
            {
                ulong l_ParentId = 0;
                Load(ref l_ParentId, l_BinReader);
                l_RetVal.ParentId = (uint) l_ParentId;
            }
            {
                ulong l_ObjectId = 0;
                Load(ref l_ObjectId, l_BinReader);
                l_RetVal.ObjectId = (uint) l_ObjectId;
            }
			Load(ref l_RetVal.Return, l_BinReader);
			// The flag has to be read before the filter because the encoder writes the filter's
			// bytes only when this bool is true.
			l_RetVal.bpFilterPtr = l_BinReader.ReadBoolean();			
			if (l_RetVal.bpFilterPtr)
			{
				// The filter helper reads from the same BinaryReader, so the stream position moves
				// past the whole nested filter. Any fields added after this point would have to be
				// read after it.
				l_RetVal.pFilter = LoadD3D10_INFO_QUEUE_FILTER(l_BinReader);
			}
			

            return l_RetVal;
        }

		/// <summary>
		/// Encodes the retrieval-filter record. EncodeD3D10_INFO_QUEUE_FILTER writes the nested
		/// filter into this same writer, and only when bpFilterPtr is true.
		/// </summary>
		public static byte[] EncodeID3D10INFOQUEUE_ADDRETRIEVALFILTERENTRIES(ID3D10INFOQUEUE_ADDRETRIEVALFILTERENTRIES in_pObject)
        {
            byte[] l_pData = new byte[in_pObject.EncodeSize];

            MemoryStream l_Stream = new MemoryStream(l_pData, 0, l_pData.Length);
            BinaryWriter l_BinWriter = new BinaryWriter(l_Stream);
			{
			    ulong l_CopyValue = in_pObject.ParentId;
                l_BinWriter.Write(l_CopyValue);
			}
			{
			    ulong l_CopyValue = in_pObject.ObjectId;
                l_BinWriter.Write(l_CopyValue);
			}
			l_BinWriter.Write(in_pObject.Return);
			l_BinWriter.Write(in_pObject.bpFilterPtr);
			if (in_pObject.bpFilterPtr)
			{
				EncodeD3D10_INFO_QUEUE_FILTER(l_BinWriter, in_pObject.pFilter);
			}			
                        return l_pData;
		}

        /// <summary>
        /// Loads the storage-filter record, whose byte layout matches the retrieval-filter record:
        /// ids, Return, a flag and an optional filter.
        /// </summary>
        public static ID3D10INFOQUEUE_ADDSTORAGEFILTERENTRIES LoadID3D10INFOQUEUE_ADDSTORAGEFILTERENTRIES(byte[] in_Data)
        {
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_BinReader = new BinaryReader(l_Stream);
            ID3D10INFOQUEUE_ADDSTORAGEFILTERENTRIES l_RetVal = new ID3D10INFOQUEUE_ADDSTORAGEFILTERENTRIES();
            {
                ulong l_ParentId = 0;
                Load(ref l_ParentId, l_BinReader);
                l_RetVal.ParentId = (uint) l_ParentId;
            }
            {
                ulong l_ObjectId = 0;
                Load(ref l_ObjectId, l_BinReader);
                l_RetVal.ObjectId = (uint) l_ObjectId;
            }
			Load(ref l_RetVal.Return, l_BinReader);
			l_RetVal.bpFilterPtr = l_BinReader.ReadBoolean();			
			if (l_RetVal.bpFilterPtr)
			{
				// The nested filter is consumed here exactly as in the retrieval loader, using the
				// same helper on the shared reader.
				l_RetVal.pFilter = LoadD3D10_INFO_QUEUE_FILTER(l_BinReader);
			}
			

            return l_RetVal;
        }

		/// <summary>
		/// Encodes the storage-filter record. The optional filter is written by the same shared
		/// helper that the retrieval encoder uses.
		/// </summary>
		public static byte[] EncodeID3D10INFOQUEUE_ADDSTORAGEFILTERENTRIES(ID3D10INFOQUEUE_ADDSTORAGEFILTERENTRIES in_pObject)
        {
            byte[] l_pData = new byte[in_pObject.EncodeSize];

            MemoryStream l_Stream = new MemoryStream(l_pData, 0, l_pData.Length);
            BinaryWriter l_BinWriter = new BinaryWriter(l_Stream);
			{
			    ulong l_CopyValue = in_pObject.ParentId;
                l_BinWriter.Write(l_CopyValue);
			}
			{
			    ulong l_CopyValue = in_pObject.ObjectId;
                l_BinWriter.Write(l_CopyValue);
			}
			l_BinWriter.Write(in_pObject.Return);
			l_BinWriter.Write(in_pObject.bpFilterPtr);
			if (in_pObject.bpFilterPtr)
			{
				EncodeD3D10_INFO_QUEUE_FILTER(l_BinWriter, in_pObject.pFilter);
			}			
                        return l_pData;
		}

        /// <summary>
        /// Loads a clear-retrieval-filter record, which holds only the two ids and has no Return
        /// field to read.
        /// </summary>
        public static ID3D10INFOQUEUE_CLEARRETRIEVALFILTER LoadID3D10INFOQUEUE_CLEARRETRIEVALFILTER(byte[] in_Data)
        {
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_BinReader = new BinaryReader(l_Stream);
            ID3D10INFOQUEUE_CLEARRETRIEVALFILTER l_RetVal = new ID3D10INFOQUEUE_CLEARRETRIEVALFILTER();
            {
                ulong l_ParentId = 0;
                Load(ref l_ParentId, l_BinReader);
                l_RetVal.ParentId = (uint) l_ParentId;
            }
            {
                ulong l_ObjectId = 0;
                Load(ref l_ObjectId, l_BinReader);
                l_RetVal.ObjectId = (uint) l_ObjectId;
            }
			

            return l_RetVal;
        }

		/// <summary>
		/// Encodes the clear-retrieval-filter record as 16 bytes of ids, provided EncodeSize allows
		/// for them.
		/// </summary>
		public static byte[] EncodeID3D10INFOQUEUE_CLEARRETRIEVALFILTER(ID3D10INFOQUEUE_CLEARRETRIEVALFILTER in_pObject)
        {
            byte[] l_pData = new byte[in_pObject.EncodeSize];

            MemoryStream l_Stream = new MemoryStream(l_pData, 0, l_pData.Length);
            BinaryWriter l_BinWriter = new BinaryWriter(l_Stream);
			{
			    ulong l_CopyValue = in_pObject.ParentId;
                l_BinWriter.Write(l_CopyValue);
			}
			{
			    ulong l_CopyValue = in_pObject.ObjectId;
                l_BinWriter.Write(l_CopyValue);
			}
                        return l_pData;
		}

        /// <summary>
        /// Loads the clear-storage-filter record. Like the other clear records, it reads only the
        /// ParentId and ObjectId pair.
        /// </summary>
        public static ID3D10INFOQUEUE_CLEARSTORAGEFILTER LoadID3D10INFOQUEUE_CLEARSTORAGEFILTER(byte[] in_Data)
        {
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_BinReader = new BinaryReader(l_Stream);
            ID3D10INFOQUEUE_CLEARSTORAGEFILTER l_RetVal = new ID3D10INFOQUEUE_CLEARSTORAGEFILTER();
            {
                ulong l_ParentId = 0;
                Load(ref l_ParentId, l_BinReader);
                l_RetVal.ParentId = (uint) l_ParentId;
            }
            {
                ulong l_ObjectId = 0;
                Load(ref l_ObjectId, l_BinReader);
                l_RetVal.ObjectId = (uint) l_ObjectId;
            }
			

            return l_RetVal;
        }

		/// <summary>
		/// Encodes the clear-storage-filter record as the two 8-byte ids and nothing more.
		/// </summary>
		public static byte[] EncodeID3D10INFOQUEUE_CLEARSTORAGEFILTER(ID3D10INFOQUEUE_CLEARSTORAGEFILTER in_pObject)
        {
            byte[] l_pData = new byte[in_pObject.EncodeSize];

            MemoryStream l_Stream = new MemoryStream(l_pData, 0, l_pData.Length);
            BinaryWriter l_BinWriter = new BinaryWriter(l_Stream);
			{
			    ulong l_CopyValue = in_pObject.ParentId;
                l_BinWriter.Write(l_CopyValue);
			}
			{
			    ulong l_CopyValue = in_pObject.ObjectId;
                l_BinWriter.Write(l_CopyValue);
			}
                        return l_pData;
		}

        /// <summary>
        /// Loads a clear-stored-messages record, again made up of the two ids alone.
        /// </summary>
        public static ID3D10INFOQUEUE_CLEARSTOREDMESSAGES LoadID3D10INFOQUEUE_CLEARSTOREDMESSAGES(byte[] in_Data)
        {
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_BinReader = new BinaryReader(l_Stream);
            ID3D10INFOQUEUE_CLEARSTOREDMESSAGES l_RetVal = new ID3D10INFOQUEUE_CLEARSTOREDMESSAGES();
            {
                ulong l_ParentId = 0;
                Load(ref l_ParentId, l_BinReader);
                l_RetVal.ParentId = (uint) l_ParentId;
            }
            {
                ulong l_ObjectId = 0;
                Load(ref l_ObjectId, l_BinReader);
                l_RetVal.ObjectId = (uint) l_ObjectId;
            }
			

            return l_RetVal;
        }

		/// <summary>
		/// Encodes the clear-stored-messages record as the two ids only. Any bytes that EncodeSize
		/// reserves beyond them stay zero.
		/// </summary>
		public static byte[] EncodeID3D10INFOQUEUE_CLEARSTOREDMESSAGES(ID3D10INFOQUEUE_CLEARSTOREDMESSAGES in_pObject)
        {
            byte[] l_pData = new byte[in_pObject.EncodeSize];

            MemoryStream l_Stream = new MemoryStream(l_pData, 0, l_pData.Length);
            BinaryWriter l_BinWriter = new BinaryWriter(l_Stream);
			{
			    ulong l_CopyValue = in_pObject.ParentId;
                l_BinWriter.Write(l_CopyValue);
			}
			{
			    ulong l_CopyValue = in_pObject.ObjectId;
                l_BinWriter.Write(l_CopyValue);
			}
                        return l_pData;
		}

        /// <summary>
        /// Loads a get-break-on-category record: the ids, Return, and then one 4-byte Category
        /// enum.
        /// </summary>
        public static ID3D10INFOQUEUE_GETBREAKONCATEGORY LoadID3D10INFOQUEUE_GETBREAKONCATEGORY(byte[] in_Data)
        {
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_BinReader = new BinaryReader(l_Stream);
            ID3D10INFOQUEUE_GETBREAKONCATEGORY l_RetVal = new ID3D10INFOQUEUE_GETBREAKONCATEGORY();
            {
                ulong l_ParentId = 0;
                Load(ref l_ParentId, l_BinReader);
                l_RetVal.ParentId = (uint) l_ParentId;
            }
            {
                ulong l_ObjectId = 0;
                Load(ref l_ObjectId, l_BinReader);
                l_RetVal.ObjectId = (uint) l_ObjectId;
            }
			Load(ref l_RetVal.Return, l_BinReader);
			l_RetVal.Category = (D3D10_MESSAGE_CATEGORY)l_BinReader.ReadInt32();
			

            return l_RetVal;
        }

		/// <summary>
		/// Encodes the get-break-on-category record. Category is written as UInt32 to match the
		/// loader's ReadInt32.
		/// </summary>
		public static byte[] EncodeID3D10INFOQUEUE_GETBREAKONCATEGORY(ID3D10INFOQUEUE_GETBREAKONCATEGORY in_pObject)
        {
            byte[] l_pData = new byte[in_pObject.EncodeSize];

            MemoryStream l_Stream = new MemoryStream(l_pData, 0, l_pData.Length);
            BinaryWriter l_BinWriter = new BinaryWriter(l_Stream);
			{
			    ulong l_CopyValue = in_pObject.ParentId;
                l_BinWriter.Write(l_CopyValue);
			}
			{
			    ulong l_CopyValue = in_pObject.ObjectId;
                l_BinWriter.Write(l_CopyValue);
			}
			l_BinWriter.Write(in_pObject.Return);
			l_BinWriter.Write((UInt32)in_pObject.Category);
                        return l_pData;
		}

        /// <summary>
        /// Loads a get-break-on-ID record. The single enum after Return is the message ID.
        /// </summary>
        public static ID3D10INFOQUEUE_GETBREAKONID LoadID3D10INFOQUEUE_GETBREAKONID(byte[] in_Data)
        {
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_BinReader = new BinaryReader(l_Stream);
            ID3D10INFOQUEUE_GETBREAKONID l_RetVal = new ID3D10INFOQUEUE_GETBREAKONID();
            {
                ulong l_ParentId = 0;
                Load(ref l_ParentId, l_BinReader);
                l_RetVal.ParentId = (uint) l_ParentId;
            }
            {
                ulong l_ObjectId = 0;
                Load(ref l_ObjectId, l_BinReader);
                l_RetVal.ObjectId = (uint) l_ObjectId;
            }
			Load(ref l_RetVal.Return, l_BinReader);
			l_RetVal.ID = (D3D10_MESSAGE_ID)l_BinReader.ReadInt32();
			

            return l_RetVal;
        }

		/// <summary>
		/// Encodes the get-break-on-ID record, with ID as the final 4-byte field.
		/// </summary>
		public static byte[] EncodeID3D10INFOQUEUE_GETBREAKONID(ID3D10INFOQUEUE_GETBREAKONID in_pObject)
        {
            byte[] l_pData = new byte[in_pObject.EncodeSize];

            MemoryStream l_Stream = new MemoryStream(l_pData, 0, l_pData.Length);
            BinaryWriter l_BinWriter = new BinaryWriter(l_Stream);
			{
			    ulong l_CopyValue = in_pObject.ParentId;
                l_BinWriter.Write(l_CopyValue);
			}
			{
			    ulong l_CopyValue = in_pObject.ObjectId;
                l_BinWriter.Write(l_CopyValue);
			}
			l_BinWriter.Write(in_pObject.Return);
			l_BinWriter.Write((UInt32)in_pObject.ID);
                        return l_pData;
		}

        /// <summary>
        /// Loads a get-break-on-severity record, which ends with one Severity enum.
        /// </summary>
        public static ID3D10INFOQUEUE_GETBREAKONSEVERITY LoadID3D10INFOQUEUE_GETBREAKONSEVERITY(byte[] in_Data)
        {
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_BinReader = new BinaryReader(l_Stream);
            ID3D10INFOQUEUE_GETBREAKONSEVERITY l_RetVal = new ID3D10INFOQUEUE_GETBREAKONSEVERITY();
            {
                ulong l_ParentId = 0;
                Load(ref l_ParentId, l_BinReader);
                l_RetVal.ParentId = (uint) l_ParentId;
            }
            {
                ulong l_ObjectId = 0;
                Load(ref l_ObjectId, l_BinReader);
                l_RetVal.ObjectId = (uint) l_ObjectId;
            }
			Load(ref l_RetVal.Return, l_BinReader);
			l_RetVal.Severity = (D3D10_MESSAGE_SEVERITY)l_BinReader.ReadInt32();
			

            return l_RetVal;
        }

		/// <summary>
		/// Encodes the get-break-on-severity record, with Severity cast to UInt32 as the last
		/// field.
		/// </summary>
		public static byte[] EncodeID3D10INFOQUEUE_GETBREAKONSEVERITY(ID3D10INFOQUEUE_GETBREAKONSEVERITY in_pObject)
        {
            byte[] l_pData = new byte[in_pObject.EncodeSize];

            MemoryStream l_Stream = new MemoryStream(l_pData, 0, l_pData.Length);
            BinaryWriter l_BinWriter = new BinaryWriter(l_Stream);
			{
			    ulong l_CopyValue = in_pObject.ParentId;
                l_BinWriter.Write(l_CopyValue);
			}
			{
			    ulong l_CopyValue = in_pObject.ObjectId;
                l_BinWriter.Write(l_CopyValue);
			}
			l_BinWriter.Write(in_pObject.Return);
			l_BinWriter.Write((UInt32)in_pObject.Severity);
                        return l_pData;
		}

        /// <summary>
        /// Loads a get-message record. The fields come in this order: ids, Return, MessageIndex, an
        /// optional pMessageByteLength, then an optional array of D3D10_MESSAGE entries whose count
        /// depends on that length. Both optional parts are guarded by their own flags, read in the
        /// same order the encoder writes them.
        /// </summary>
        public static ID3D10INFOQUEUE_GETMESSAGE LoadID3D10INFOQUEUE_GETMESSAGE(byte[] in_Data)
        {
			uint l_pMessage_array_len = 0;

			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_BinReader = new BinaryReader(l_Stream);
            ID3D10INFOQUEUE_GETMESSAGE l_RetVal = new ID3D10INFOQUEUE_GETMESSAGE();
            {
                ulong l_ParentId = 0;
                Load(ref l_ParentId, l_BinReader);
                l_RetVal.ParentId = (uint) l_ParentId;
            }
            {
                ulong l_ObjectId = 0;
                Load(ref l_ObjectId, l_BinReader);
                l_RetVal.ObjectId = (uint) l_ObjectId;
            }
			Load(ref l_RetVal.Return, l_BinReader);
			// MessageIndex comes directly after Return and before the first flag, matching the
			// encoder's write order.
			Load(ref l_RetVal.MessageIndex, l_BinReader);
			l_RetVal.bpMessageByteLengthPtr = l_BinReader.ReadBoolean();			
			if (l_RetVal.bpMessageByteLengthPtr)
			{
				// pMessageByteLength is present only when its flag is true. When the flag is
				// false, the field keeps its default and is ignored when the array count is worked
				// out below.
				Load(ref l_RetVal.pMessageByteLength, l_BinReader);
			}			
			l_RetVal.bpMessagePtr = l_BinReader.ReadBoolean();			
			if (l_RetVal.bpMessagePtr)
			{
				// The count multiplies pMessageByteLength by D3D10_MESSAGE.EncodeSize and then
				// divides by it again, so it equals pMessageByteLength when that field is present
				// and 0 when it is absent. For example, a length of 3 gives 3 times the size,
				// divided by the size, which is 3 entries.
				l_pMessage_array_len = (uint)(l_RetVal.bpMessageByteLengthPtr ? (uint)(l_RetVal.pMessageByteLength * D3D10_MESSAGE.EncodeSize) : 0)  / D3D10_MESSAGE.EncodeSize;
                // The array is allocated to the computed count before LoadArray fills it. When no
                // length was encoded, the count is 0, so the array is empty even though the
                // message flag was true.
                l_RetVal.pMessage = new D3D10_MESSAGE[l_pMessage_array_len];
                LoadArray(ref l_RetVal.pMessage, l_pMessage_array_len, l_BinReader);
			}
			

            return l_RetVal;
        }

		/// <summary>
		/// Encodes the get-message record. It must produce the exact field and flag order that
		/// LoadID3D10INFOQUEUE_GETMESSAGE expects, including the optional byte length written
		/// before the message array.
		/// </summary>
		public static byte[] EncodeID3D10INFOQUEUE_GETMESSAGE(ID3D10INFOQUEUE_GETMESSAGE in_pObject)
        {
			uint in_pObjectpMessage_array_len = 0;

            byte[] l_pData = new byte[in_pObject.EncodeSize];

            MemoryStream l_Stream = new MemoryStream(l_pData, 0, l_pData.Length);
            BinaryWriter l_BinWriter = new BinaryWriter(l_Stream);
			{
			    ulong l_CopyValue = in_pObject.ParentId;
                l_BinWriter.Write(l_CopyValue);
			}
			{
			    ulong l_CopyValue = in_pObject.ObjectId;
                l_BinWriter.Write(l_CopyValue);
			}
			l_BinWriter.Write(in_pObject.Return);
			l_BinWriter.Write(in_pObject.MessageIndex);
			l_BinWriter.Write(in_pObject.bpMessageByteLengthPtr);
			if (in_pObject.bpMessageByteLengthPtr)
			{
				// The byte length is written only under its flag, and the array count below
				// depends on it. Clearing this flag while setting bpMessagePtr results in an empty
				// array being encoded.
				l_BinWriter.Write(in_pObject.pMessageByteLength);
			}			
			l_BinWriter.Write(in_pObject.bpMessagePtr);
			if (in_pObject.bpMessagePtr)
			{
				// This is the same count formula the loader uses, so the encoder and loader agree
				// on how many D3D10_MESSAGE entries follow. A pMessageByteLength of 2 means
				// EncodeArray writes pMessage[0] and pMessage[1].
				in_pObjectpMessage_array_len = (uint)(in_pObject.bpMessageByteLengthPtr ? (uint)(in_pObject.pMessageByteLength * D3D10_MESSAGE.EncodeSize) : 0) / D3D10_MESSAGE.EncodeSize;
				EncodeArray(l_BinWriter, in_pObject.pMessage, in_pObjectpMessage_array_len);
			}			
                        return l_pData;
		}

        /// <summary>
        /// Loads a get-message-count-limit record, which carries the ids and Return.
        /// </summary>
        public static ID3D10INFOQUEUE_GETMESSAGECOUNTLIMIT LoadID3D10INFOQUEUE_GETMESSAGECOUNTLIMIT(byte[] in_Data)
        {
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_BinReader = new BinaryReader(l_Stream);
            ID3D10INFOQUEUE_GETMESSAGECOUNTLIMIT l_RetVal = new ID3D10INFOQUEUE_GETMESSAGECOUNTLIMIT();
            {
                ulong l_ParentId = 0;
                Load(ref l_ParentId, l_BinReader);
                l_RetVal.ParentId = (uint) l_ParentId;
            }
            {
                ulong l_ObjectId = 0;
                Load(ref l_ObjectId, l_BinReader);
                l_RetVal.ObjectId = (uint) l_ObjectId;
            }
			Load(ref l_RetVal.Return, l_BinReader);
			

            return l_RetVal;
        }

		/// <summary>
		/// Encodes the get-message-count-limit record as the two ids followed by Return.
		/// </summary>
		public static byte[] EncodeID3D10INFOQUEUE_GETMESSAGECOUNTLIMIT(ID3D10INFOQUEUE_GETMESSAGECOUNTLIMIT in_pObject)
        {
            byte[] l_pData = new byte[in_pObject.EncodeSize];

            MemoryStream l_Stream = new MemoryStream(l_pData, 0, l_pData.Length);
            BinaryWriter l_BinWriter = new BinaryWriter(l_Stream);
			{
			    ulong l_CopyValue = in_pObject.ParentId;
                l_BinWriter.Write(l_CopyValue);
			}
			{
			    ulong l_CopyValue = in_pObject.ObjectId;
                l_BinWriter.Write(l_CopyValue);
			}
			l_BinWriter.Write(in_pObject.Return);
                        return l_pData;
		}

        /// <summary>
        /// Loads a get-mute-debug-output record, which has the same ids-plus-Return layout as the
        /// other getters that take no arguments.
        /// </summary>
        public static ID3D10INFOQUEUE_GETMUTEDEBUGOUTPUT LoadID3D10INFOQUEUE_GETMUTEDEBUGOUTPUT(byte[] in_Data)
        {
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_BinReader = new BinaryReader(l_Stream);
            ID3D10INFOQUEUE_GETMUTEDEBUGOUTPUT l_RetVal = new ID3D10INFOQUEUE_GETMUTEDEBUGOUTPUT();
            {
                ulong l_ParentId = 0;
                Load(ref l_ParentId, l_BinReader);
                l_RetVal.ParentId = (uint) l_ParentId;
            }
            {
                ulong l_ObjectId = 0;
                Load(ref l_ObjectId, l_BinReader);
                l_RetVal.ObjectId = (uint) l_ObjectId;
            }
			Load(ref l_RetVal.Return, l_BinReader);
			

            return l_RetVal;
        }

		/// <summary>
		/// Encodes the get-mute-debug-output record. Return is written with whichever BinaryWriter
		/// overload matches its declared type.
		/// </summary>
		public static byte[] EncodeID3D10INFOQUEUE_GETMUTEDEBUGOUTPUT(ID3D10INFOQUEUE_GETMUTEDEBUGOUTPUT in_pObject)
        {
            byte[] l_pData = new byte[in_pObject.EncodeSize];

            MemoryStream l_Stream = new MemoryStream(l_pData, 0, l_pData.Length);
            BinaryWriter l_BinWriter = new BinaryWriter(l_Stream);
			{
			    ulong l_CopyValue = in_pObject.ParentId;
                l_BinWriter.Write(l_CopyValue);
			}
			{
			    ulong l_CopyValue = in_pObject.ObjectId;
                l_BinWriter.Write(l_CopyValue);
			}
			l_BinWriter.Write(in_pObject.Return);
                        return l_pData;
		}

        /// <summary>
        /// Loads the record counting messages that the storage filter allowed, which holds only the
        /// ids and Return.
        /// </summary>
        public static ID3D10INFOQUEUE_GETNUMMESSAGESALLOWEDBYSTORAGEFILTER LoadID3D10INFOQUEUE_GETNUMMESSAGESALLOWEDBYSTORAGEFILTER(byte[] in_Data)
        {
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_BinReader = new BinaryReader(l_Stream);
            ID3D10INFOQUEUE_GETNUMMESSAGESALLOWEDBYSTORAGEFILTER l_RetVal = new ID3D10INFOQUEUE_GETNUMMESSAGESALLOWEDBYSTORAGEFILTER();
            {
                ulong l_ParentId = 0;
                Load(ref l_ParentId, l_BinReader);
                l_RetVal.ParentId = (uint) l_ParentId;
            }
            {
                ulong l_ObjectId = 0;
                Load(ref l_ObjectId, l_BinReader);
                l_RetVal.ObjectId = (uint) l_ObjectId;
            }
			Load(ref l_RetVal.Return, l_BinReader);
			

            return l_RetVal;
        }

		/// <summary>
		/// Encodes the allowed-by-storage-filter count record in the ids-then-Return order its
		/// loader reads.
		/// </summary>
		public static byte[] EncodeID3D10INFOQUEUE_GETNUMMESSAGESALLOWEDBYSTORAGEFILTER(ID3D10INFOQUEUE_GETNUMMESSAGESALLOWEDBYSTORAGEFILTER in_pObject)
        {
            byte[] l_pData = new byte[in_pObject.EncodeSize];

            MemoryStream l_Stream = new MemoryStream(l_pData, 0, l_pData.Length);
            BinaryWriter l_BinWriter = new BinaryWriter(l_Stream);
			{
			    ulong l_CopyValue = in_pObject.ParentId;
                l_BinWriter.Write(l_CopyValue);
			}
			{
			    ulong l_CopyValue = in_pObject.ObjectId;
                l_BinWriter.Write(l_CopyValue);
			}
			l_BinWriter.Write(in_pObject.Return);
                        return l_pData;
		}

        /// <summary>
        /// Loads the record counting messages that the storage filter denied, which has the same
        /// layout as the allowed-count record above.
        /// </summary>
        public static ID3D10INFOQUEUE_GETNUMMESSAGESDENIEDBYSTORAGEFILTER LoadID3D10INFOQUEUE_GETNUMMESSAGESDENIEDBYSTORAGEFILTER(byte[] in_Data)
        {
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_BinReader = new BinaryReader(l_Stream);
            ID3D10INFOQUEUE_GETNUMMESSAGESDENIEDBYSTORAGEFILTER l_RetVal = new ID3D10INFOQUEUE_GETNUMMESSAGESDENIEDBYSTORAGEFILTER();
            {
                ulong l_ParentId = 0;
                Load(ref l_ParentId, l_BinReader);
                l_RetVal.ParentId = (uint) l_ParentId;
            }
            {
                ulong l_ObjectId = 0;
                Load(ref l_ObjectId, l_BinReader);
                l_RetVal.ObjectId = (uint) l_ObjectId;
            }
			Load(ref l_RetVal.Return, l_BinReader);
			

            return l_RetVal;
        }

		/// <summary>
		/// Encodes the denied-by-storage-filter count record as two ids and Return.
		/// </summary>
		public static byte[] EncodeID3D10INFOQUEUE_GETNUMMESSAGESDENIEDBYSTORAGEFILTER(ID3D10INFOQUEUE_GETNUMMESSAGESDENIEDBYSTORAGEFILTER in_pObject)
        {
            byte[] l_pData = new byte[in_pObject.EncodeSize];

            MemoryStream l_Stream = new MemoryStream(l_pData, 0, l_pData.Length);
            BinaryWriter l_BinWriter = new BinaryWriter(l_Stream);
			{
			    ulong l_CopyValue = in_pObject.ParentId;
                l_BinWriter.Write(l_CopyValue);
			}
			{
			    ulong l_CopyValue = in_pObject.ObjectId;
                l_BinWriter.Write(l_CopyValue);
			}
			l_BinWriter.Write(in_pObject.Return);
                        return l_pData;
		}

        /// <summary>
        /// Loads the record counting messages discarded by the count limit, which holds ids and
        /// Return only.
        /// </summary>
        public static ID3D10INFOQUEUE_GETNUMMESSAGESDISCARDEDBYMESSAGECOUNTLIMIT LoadID3D10INFOQUEUE_GETNUMMESSAGESDISCARDEDBYMESSAGECOUNTLIMIT(byte[] in_Data)
        {
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_BinReader = new BinaryReader(l_Stream);
            ID3D10INFOQUEUE_GETNUMMESSAGESDISCARDEDBYMESSAGECOUNTLIMIT l_RetVal = new ID3D10INFOQUEUE_GETNUMMESSAGESDISCARDEDBYMESSAGECOUNTLIMIT();
            {
                ulong l_ParentId = 0;
                Load(ref l_ParentId, l_BinReader);
                l_RetVal.ParentId = (uint) l_ParentId;
            }
            {
                ulong l_ObjectId = 0;
                Load(ref l_ObjectId, l_BinReader);
                l_RetVal.ObjectId = (uint) l_ObjectId;
            }
			Load(ref l_RetVal.Return, l_BinReader);
			

            return l_RetVal;
        }

		/// <summary>
		/// Encodes the discarded-by-limit count record in the same three-field order that its
		/// loader reads.
		/// </summary>
		public static byte[] EncodeID3D10INFOQUEUE_GETNUMMESSAGESDISCARDEDBYMESSAGECOUNTLIMIT(ID3D10INFOQUEUE_GETNUMMESSAGESDISCARDEDBYMESSAGECOUNTLIMIT in_pObject)
        {
            byte[] l_pData = new byte[in_pObject.EncodeSize];

            MemoryStream l_Stream = new MemoryStream(l_pData, 0, l_pData.Length);
            BinaryWriter l_BinWriter = new BinaryWriter(l_Stream);
			{
			    ulong l_CopyValue = in_pObject.ParentId;
                l_BinWriter.Write(l_CopyValue);
			}
			{
			    ulong l_CopyValue = in_pObject.ObjectId;
                l_BinWriter.Write(l_CopyValue);
			}
			l_BinWriter.Write(in_pObject.Return);
                        return l_pData;
		}

        /// <summary>
        /// Loads the stored-message count record. The ids are narrowed from 8 bytes to uint as in
        /// every loader here, and Return follows them.
        /// </summary>
        public static ID3D10INFOQUEUE_GETNUMSTOREDMESSAGES LoadID3D10INFOQUEUE_GETNUMSTOREDMESSAGES(byte[] in_Data)
        {
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_BinReader = new BinaryReader(l_Stream);
            ID3D10INFOQUEUE_GETNUMSTOREDMESSAGES l_RetVal = new ID3D10INFOQUEUE_GETNUMSTOREDMESSAGES();
            {
                ulong l_ParentId = 0;
                Load(ref l_ParentId, l_BinReader);
                l_RetVal.ParentId = (uint) l_ParentId;
            }
            {
                ulong l_ObjectId = 0;
                Load(ref l_ObjectId, l_BinReader);
                l_RetVal.ObjectId = (uint) l_ObjectId;
            }
			Load(ref l_RetVal.Return, l_BinReader);
			

            return l_RetVal;
        }

    }
}
