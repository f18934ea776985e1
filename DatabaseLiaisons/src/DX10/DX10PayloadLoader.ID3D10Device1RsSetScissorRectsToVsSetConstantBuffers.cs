/*
 * Converts recorded call records for a group of device methods between byte arrays and in-memory
 * payload objects, with one Load method and, for every record type but the last, one Encode
 * method. Each Load wraps the input in a MemoryStream and BinaryReader and fills a new payload
 * field by field. Each Encode writes the same fields in the same order into a buffer sized by the
 * payload's EncodeSize. Parent ids, object ids and object references are 8 bytes on the wire but
 * 32 bits in the payload. Optional arrays and structs follow a one-byte presence flag, so every
 * Load and its Encode must stay exact mirrors.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
  public partial class DX10PayloadLoader
  {
    /// <summary>
    /// Decodes a scissor-rectangle record: two ids, the rectangle count, a presence flag, then the
    /// rectangles only when the flag is set. A null in_Data throws at in_Data.Length before
    /// anything is read.
    /// </summary>
    public static ID3D10DEVICE1_RSSETSCISSORRECTS LoadID3D10DEVICE1_RSSETSCISSORRECTS(byte[] in_Data)
    {
      UInt32 count;
      // The stream covers the whole array from offset 0, so the record must start at the first
      // byte. A record cut off before its presence flag makes ReadBoolean throw
      // EndOfStreamException.
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      DX10PayloadLoader.ID3D10DEVICE1_RSSETSCISSORRECTS payload = new DX10PayloadLoader.ID3D10DEVICE1_RSSETSCISSORRECTS();

      {
        // Passing a ulong picks the 64-bit overload of Load so the read matches the 8 bytes Encode
        // writes. In the default unchecked context the cast keeps only the low 32 bits, so an id
        // above UInt32.MaxValue loses its high half.
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ParentId = (UInt32)temp;
      }

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ObjectId = (UInt32)temp;
      }

      // The count is read whether or not the array follows, so a nonzero NumRects with a false
      // flag gives a payload whose pRects is null.
      Load(ref payload.NumRects, reader);
      // A single byte; any nonzero value reads as true.
      payload.bpRectsPtr = reader.ReadBoolean();
      if (payload.bpRectsPtr)
      {
          // Multiplying by the encoded RECT size and dividing by it again gives back the element
          // count. For example, NumRects 3 gives 3 * size / size = 3 entries for LoadArray.
          count = (UInt32)(payload.NumRects * DX10PayloadLoader.RECT.EncodeSize / DX10PayloadLoader.RECT.EncodeSize);
          // The array is allocated with exactly count entries before LoadArray fills it. When the
          // flag is false this line is skipped and pRects keeps its default.
          payload.pRects = new RECT[count];
          {
                LoadArray(ref payload.pRects, count, reader);
          }
      }
      return payload;
    }

    /// <summary>
    /// Writes the scissor record in the same order Load reads it, so output from this method can be
    /// passed back to LoadID3D10DEVICE1_RSSETSCISSORRECTS.
    /// </summary>
    public static byte[] EncodeID3D10DEVICE1_RSSETSCISSORRECTS(DX10PayloadLoader.ID3D10DEVICE1_RSSETSCISSORRECTS in_pObject)
    {
      // A MemoryStream built over an existing array cannot grow. If EncodeSize is smaller than the
      // bytes written, Write throws NotSupportedException. If it is larger, the unused tail stays
      // zero, so EncodeSize has to include the rectangles only when bpRectsPtr is set.
      byte[] data = new byte[in_pObject.EncodeSize];
      UInt32 count;
      MemoryStream stream = new MemoryStream(data, 0, data.Length);
      BinaryWriter writer = new BinaryWriter(stream);

      {
        // Ids are widened to UInt64 so each takes the 8 bytes that Load expects.
        UInt64 temp = (UInt64)in_pObject.ParentId;
        writer.Write(temp);
      }

      {
        UInt64 temp = (UInt64)in_pObject.ObjectId;
        writer.Write(temp);
      }

      // The count goes before the flag, as in Load. Swapping the two would shift every later byte.
      writer.Write(in_pObject.NumRects);
      writer.Write(in_pObject.bpRectsPtr);
      // When the flag is false nothing follows it, and pRects is never read here.
      if (in_pObject.bpRectsPtr)
      {
          count = (UInt32)(in_pObject.NumRects * DX10PayloadLoader.RECT.EncodeSize / DX10PayloadLoader.RECT.EncodeSize);
          EncodeArray(writer, in_pObject.pRects, count);
      }
      return data;
    }

    /// <summary>
    /// Decodes a rasterizer-state record made of three 8-byte values: parent id, object id and the
    /// state reference. Each is narrowed to 32 bits the same way.
    /// </summary>
    public static ID3D10DEVICE1_RSSETSTATE LoadID3D10DEVICE1_RSSETSTATE(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      DX10PayloadLoader.ID3D10DEVICE1_RSSETSTATE payload = new DX10PayloadLoader.ID3D10DEVICE1_RSSETSTATE();

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ParentId = (UInt32)temp;
      }

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ObjectId = (UInt32)temp;
      }

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.pRasterizerState = (UInt32)temp;
      }

      return payload;
    }

    /// <summary>
    /// Writes three UInt64 values, 24 bytes in all, in the order Load reads them.
    /// </summary>
    public static byte[] EncodeID3D10DEVICE1_RSSETSTATE(DX10PayloadLoader.ID3D10DEVICE1_RSSETSTATE in_pObject)
    {
      byte[] data = new byte[in_pObject.EncodeSize];
      MemoryStream stream = new MemoryStream(data, 0, data.Length);
      BinaryWriter writer = new BinaryWriter(stream);

      {
        UInt64 temp = (UInt64)in_pObject.ParentId;
        writer.Write(temp);
      }

      {
        UInt64 temp = (UInt64)in_pObject.ObjectId;
        writer.Write(temp);
      }

      {
        UInt64 temp = (UInt64)in_pObject.pRasterizerState;
        writer.Write(temp);
      }

      return data;
    }

    /// <summary>
    /// Decodes a viewport record with the same layout as the scissor record: ids, count, flag, then
    /// D3D10_VIEWPORT entries.
    /// </summary>
    public static ID3D10DEVICE1_RSSETVIEWPORTS LoadID3D10DEVICE1_RSSETVIEWPORTS(byte[] in_Data)
    {
      uint count;
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      DX10PayloadLoader.ID3D10DEVICE1_RSSETVIEWPORTS payload = new DX10PayloadLoader.ID3D10DEVICE1_RSSETVIEWPORTS();

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ParentId = (UInt32)temp;
      }

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ObjectId = (UInt32)temp;
      }

      Load(ref payload.NumViewports, reader);
      payload.bpViewportsPtr = reader.ReadBoolean();
      if (payload.bpViewportsPtr)
      {
          // This is uint arithmetic that yields the element count. For example, NumViewports 2
          // gives 2 * size / size = 2 entries.
          count = payload.NumViewports* DX10PayloadLoader.D3D10_VIEWPORT.EncodeSize / DX10PayloadLoader.D3D10_VIEWPORT.EncodeSize;
          payload.pViewports = new D3D10_VIEWPORT[count];
          {
                // Runs only when the flag is set; otherwise pViewports stays at its default.
                LoadArray(ref payload.pViewports, count, reader);
          }
      }

      return payload;
    }

    /// <summary>
    /// Mirror of the viewport Load. The count is written before the flag, and the array is written
    /// only when the flag is set.
    /// </summary>
    public static byte[] EncodeID3D10DEVICE1_RSSETVIEWPORTS(DX10PayloadLoader.ID3D10DEVICE1_RSSETVIEWPORTS in_pObject)
    {
      byte[] data = new byte[in_pObject.EncodeSize];
      UInt32 count;
      MemoryStream stream = new MemoryStream(data, 0, data.Length);
      BinaryWriter writer = new BinaryWriter(stream);

      {
        UInt64 temp = (UInt64)in_pObject.ParentId;
        writer.Write(temp);
      }

      {
        UInt64 temp = (UInt64)in_pObject.ObjectId;
        writer.Write(temp);
      }

      // Written unconditionally, so a reader always finds the count at this position whether or
      // not viewports follow.
      writer.Write(in_pObject.NumViewports);
      writer.Write(in_pObject.bpViewportsPtr);
      if (in_pObject.bpViewportsPtr)
      {
          count = in_pObject.NumViewports * DX10PayloadLoader.D3D10_VIEWPORT.EncodeSize / DX10PayloadLoader.D3D10_VIEWPORT.EncodeSize;
          EncodeArray(writer, in_pObject.pViewports, count);
      }
      return data;
    }

    /// <summary>
    /// Decodes an exception-mode record: the two ids, then Return, then RaiseFlags, each read by
    /// the Load overload chosen by the field's declared type.
    /// </summary>
    public static ID3D10DEVICE1_SETEXCEPTIONMODE LoadID3D10DEVICE1_SETEXCEPTIONMODE(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      DX10PayloadLoader.ID3D10DEVICE1_SETEXCEPTIONMODE payload = new DX10PayloadLoader.ID3D10DEVICE1_SETEXCEPTIONMODE();

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ParentId = (UInt32)temp;
      }

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ObjectId = (UInt32)temp;
      }

      // Return is read before RaiseFlags, the same order used by Encode at 219.
      Load(ref payload.Return, reader);
      Load(ref payload.RaiseFlags, reader);

      return payload;
    }

    /// <summary>
    /// Writes the ids as 8-byte values, then Return and RaiseFlags at their declared widths, since
    /// BinaryWriter.Write is chosen by argument type.
    /// </summary>
    public static byte[] EncodeID3D10DEVICE1_SETEXCEPTIONMODE(DX10PayloadLoader.ID3D10DEVICE1_SETEXCEPTIONMODE in_pObject)
    {
      byte[] data = new byte[in_pObject.EncodeSize];
      MemoryStream stream = new MemoryStream(data, 0, data.Length);
      BinaryWriter writer = new BinaryWriter(stream);

      {
        UInt64 temp = (UInt64)in_pObject.ParentId;
        writer.Write(temp);
      }

      {
        UInt64 temp = (UInt64)in_pObject.ObjectId;
        writer.Write(temp);
      }

      writer.Write(in_pObject.Return);
      writer.Write(in_pObject.RaiseFlags);

      return data;
    }

    /// <summary>
    /// Decodes a predication record. The predicate reference is stored like the ids (8 bytes read,
    /// low 32 bits kept) and is followed by PredicateValue.
    /// </summary>
    public static ID3D10DEVICE1_SETPREDICATION LoadID3D10DEVICE1_SETPREDICATION(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      DX10PayloadLoader.ID3D10DEVICE1_SETPREDICATION payload = new DX10PayloadLoader.ID3D10DEVICE1_SETPREDICATION();

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ParentId = (UInt32)temp;
      }

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ObjectId = (UInt32)temp;
      }

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.pPredicate = (UInt32)temp;
      }

      // PredicateValue is read at its declared width with no widening, unlike the reference before
      // it.
      Load(ref payload.PredicateValue, reader);

      return payload;
    }

    /// <summary>
    /// Writes the ids and the predicate reference as UInt64, then PredicateValue at its own width.
    /// </summary>
    public static byte[] EncodeID3D10DEVICE1_SETPREDICATION(DX10PayloadLoader.ID3D10DEVICE1_SETPREDICATION in_pObject)
    {
      byte[] data = new byte[in_pObject.EncodeSize];
      MemoryStream stream = new MemoryStream(data, 0, data.Length);
      BinaryWriter writer = new BinaryWriter(stream);

      {
        UInt64 temp = (UInt64)in_pObject.ParentId;
        writer.Write(temp);
      }

      {
        UInt64 temp = (UInt64)in_pObject.ObjectId;
        writer.Write(temp);
      }

      {
        UInt64 temp = (UInt64)in_pObject.pPredicate;
        writer.Write(temp);
      }

      writer.Write(in_pObject.PredicateValue);

      return data;
    }

    /// <summary>
    /// Decodes a private-data record in this order: ids, Return, a GUID, DataSize, then pData.
    /// </summary>
    public static ID3D10DEVICE1_SETPRIVATEDATA LoadID3D10DEVICE1_SETPRIVATEDATA(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      DX10PayloadLoader.ID3D10DEVICE1_SETPRIVATEDATA payload = new DX10PayloadLoader.ID3D10DEVICE1_SETPRIVATEDATA();

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ParentId = (UInt32)temp;
      }

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ObjectId = (UInt32)temp;
      }

      Load(ref payload.Return, reader);
      // LoadGUID and EncodeGUID at 323 must agree on the GUID's byte layout, because every later
      // field depends on it.
      payload.guid = LoadGUID(reader);
      Load(ref payload.DataSize, reader);
      // pData is read at its declared type with no presence flag and no 64-bit widening. DataSize
      // is read just before but is not used here to decide how many bytes to read.
      Load(ref payload.pData, reader);

      return payload;
    }

    /// <summary>
    /// Writes the private-data fields in the same order LoadID3D10DEVICE1_SETPRIVATEDATA reads
    /// them.
    /// </summary>
    public static byte[] EncodeID3D10DEVICE1_SETPRIVATEDATA(DX10PayloadLoader.ID3D10DEVICE1_SETPRIVATEDATA in_pObject)
    {
      byte[] data = new byte[in_pObject.EncodeSize];
      MemoryStream stream = new MemoryStream(data, 0, data.Length);
      BinaryWriter writer = new BinaryWriter(stream);

      {
        UInt64 temp = (UInt64)in_pObject.ParentId;
        writer.Write(temp);
      }

      {
        UInt64 temp = (UInt64)in_pObject.ObjectId;
        writer.Write(temp);
      }

      writer.Write(in_pObject.Return);
      EncodeGUID(writer, in_pObject.guid);
      writer.Write(in_pObject.DataSize);
      // pData is written at its declared width, so its type must match the overload Load picks at
      // 301.
      writer.Write(in_pObject.pData);

      return data;
    }

    /// <summary>
    /// Decodes the interface form of the private-data record. It matches the plain form except that
    /// there is no DataSize between the GUID and pData.
    /// </summary>
    public static ID3D10DEVICE1_SETPRIVATEDATAINTERFACE LoadID3D10DEVICE1_SETPRIVATEDATAINTERFACE(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      DX10PayloadLoader.ID3D10DEVICE1_SETPRIVATEDATAINTERFACE payload = new DX10PayloadLoader.ID3D10DEVICE1_SETPRIVATEDATAINTERFACE();

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ParentId = (UInt32)temp;
      }

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ObjectId = (UInt32)temp;
      }

      Load(ref payload.Return, reader);
      payload.guid = LoadGUID(reader);
      Load(ref payload.pData, reader);

      return payload;
    }

    /// <summary>
    /// Mirror of the interface Load: ids, Return, GUID, then pData.
    /// </summary>
    public static byte[] EncodeID3D10DEVICE1_SETPRIVATEDATAINTERFACE(DX10PayloadLoader.ID3D10DEVICE1_SETPRIVATEDATAINTERFACE in_pObject)
    {
      byte[] data = new byte[in_pObject.EncodeSize];
      MemoryStream stream = new MemoryStream(data, 0, data.Length);
      BinaryWriter writer = new BinaryWriter(stream);

      {
        UInt64 temp = (UInt64)in_pObject.ParentId;
        writer.Write(temp);
      }

      {
        UInt64 temp = (UInt64)in_pObject.ObjectId;
        writer.Write(temp);
      }

      writer.Write(in_pObject.Return);
      EncodeGUID(writer, in_pObject.guid);
      writer.Write(in_pObject.pData);

      return data;
    }

    /// <summary>
    /// Decodes a text-filter-size record: the two ids, then Width and Height in that order.
    /// </summary>
    public static ID3D10DEVICE1_SETTEXTFILTERSIZE LoadID3D10DEVICE1_SETTEXTFILTERSIZE(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      DX10PayloadLoader.ID3D10DEVICE1_SETTEXTFILTERSIZE payload = new DX10PayloadLoader.ID3D10DEVICE1_SETTEXTFILTERSIZE();

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ParentId = (UInt32)temp;
      }

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ObjectId = (UInt32)temp;
      }

      Load(ref payload.Width, reader);
      Load(ref payload.Height, reader);

      return payload;
    }

    /// <summary>
    /// Writes Width before Height, matching the read order in Load.
    /// </summary>
    public static byte[] EncodeID3D10DEVICE1_SETTEXTFILTERSIZE(DX10PayloadLoader.ID3D10DEVICE1_SETTEXTFILTERSIZE in_pObject)
    {
      byte[] data = new byte[in_pObject.EncodeSize];
      MemoryStream stream = new MemoryStream(data, 0, data.Length);
      BinaryWriter writer = new BinaryWriter(stream);

      {
        UInt64 temp = (UInt64)in_pObject.ParentId;
        writer.Write(temp);
      }

      {
        UInt64 temp = (UInt64)in_pObject.ObjectId;
        writer.Write(temp);
      }

      writer.Write(in_pObject.Width);
      writer.Write(in_pObject.Height);

      return data;
    }

    /// <summary>
    /// Decodes a stream-output target record with two optional arrays that share NumBuffers as
    /// their length. Each array has its own presence flag, so either one can be absent on its own.
    /// </summary>
    public static ID3D10DEVICE1_SOGETTARGETS LoadID3D10DEVICE1_SOGETTARGETS(byte[] in_Data)
    {
      uint count;
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      DX10PayloadLoader.ID3D10DEVICE1_SOGETTARGETS payload = new DX10PayloadLoader.ID3D10DEVICE1_SOGETTARGETS();

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ParentId = (UInt32)temp;
      }

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ObjectId = (UInt32)temp;
      }

      Load(ref payload.NumBuffers, reader);
      payload.bppSOTargetsPtr = reader.ReadBoolean();
      if (payload.bppSOTargetsPtr)
      {
          // 8 is the wire width of each target reference. For example, NumBuffers 4 gives 4 * 8 /
          // 8 = 4 entries, or 32 bytes of input.
          count = payload.NumBuffers* 8/ 8;
          {
            // The references are read into a UInt64 staging array and then narrowed into a new
            // UInt32 array of the same length.
            UInt64[] temp = new UInt64[count];
            LoadArray(ref temp, count, reader);
            payload.ppSOTargets = new UInt32[count];
            CopyArray64to32(temp, ref payload.ppSOTargets, count);
          }
      }
      // This flag comes right after the target array, so where it sits in the input depends on
      // whether the first array was present.
      payload.bpOffsetsPtr = reader.ReadBoolean();
      if (payload.bpOffsetsPtr)
      {
          // Offsets are 4 bytes each. For example, NumBuffers 4 gives 4 entries, or 16 bytes.
          count = payload.NumBuffers * 4/ 4;
          payload.pOffsets = new UInt32[count];
          {
                LoadArray(ref payload.pOffsets, count, reader);
          }
      }

      return payload;
    }

    /// <summary>
    /// Mirror of the target Load: count, first flag and targets, then second flag and offsets.
    /// </summary>
    public static byte[] EncodeID3D10DEVICE1_SOGETTARGETS(DX10PayloadLoader.ID3D10DEVICE1_SOGETTARGETS in_pObject)
    {
      byte[] data = new byte[in_pObject.EncodeSize];
      UInt32 count;
      MemoryStream stream = new MemoryStream(data, 0, data.Length);
      BinaryWriter writer = new BinaryWriter(stream);

      {
        UInt64 temp = (UInt64)in_pObject.ParentId;
        writer.Write(temp);
      }

      {
        UInt64 temp = (UInt64)in_pObject.ObjectId;
        writer.Write(temp);
      }

      writer.Write(in_pObject.NumBuffers);
      writer.Write(in_pObject.bppSOTargetsPtr);
      if (in_pObject.bppSOTargetsPtr)
      {
          count = in_pObject.NumBuffers * 8/ 8;
          {
            // Widens the 32-bit references into a temporary UInt64 array so each reference is
            // written as 8 bytes.
            UInt64[] temp = new UInt64[count];
            CopyArray32to64(in_pObject.ppSOTargets, ref temp, count);
            EncodeArray(writer, temp, count);
          }
      }
      // Always written, even when no targets preceded it, so Load can read it at 455.
      writer.Write(in_pObject.bpOffsetsPtr);
      if (in_pObject.bpOffsetsPtr)
      {
          count = in_pObject.NumBuffers * 4/ 4;
          EncodeArray(writer, in_pObject.pOffsets, count);
      }
      return data;
    }

    /// <summary>
    /// Decodes the set-targets record with the same layout as the get-targets record, so a change
    /// to either layout belongs in both.
    /// </summary>
    public static ID3D10DEVICE1_SOSETTARGETS LoadID3D10DEVICE1_SOSETTARGETS(byte[] in_Data)
    {
      uint count;
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      DX10PayloadLoader.ID3D10DEVICE1_SOSETTARGETS payload = new DX10PayloadLoader.ID3D10DEVICE1_SOSETTARGETS();

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ParentId = (UInt32)temp;
      }

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ObjectId = (UInt32)temp;
      }

      Load(ref payload.NumBuffers, reader);
      payload.bppSOTargetsPtr = reader.ReadBoolean();
      if (payload.bppSOTargetsPtr)
      {
          // The same count rule as in the get variant: NumBuffers 2 gives 2 references of 8 bytes
          // each.
          count = payload.NumBuffers* 8/ 8;
          {
            UInt64[] temp = new UInt64[count];
            LoadArray(ref temp, count, reader);
            payload.ppSOTargets = new UInt32[count];
            CopyArray64to32(temp, ref payload.ppSOTargets, count);
          }
      }
      payload.bpOffsetsPtr = reader.ReadBoolean();
      if (payload.bpOffsetsPtr)
      {
          count = payload.NumBuffers * 4/ 4;
          payload.pOffsets = new UInt32[count];
          {
                LoadArray(ref payload.pOffsets, count, reader);
          }
      }

      return payload;
    }

    /// <summary>
    /// Mirror of the set-targets Load, with the same widening of references and the same two flags.
    /// </summary>
    public static byte[] EncodeID3D10DEVICE1_SOSETTARGETS(DX10PayloadLoader.ID3D10DEVICE1_SOSETTARGETS in_pObject)
    {
      byte[] data = new byte[in_pObject.EncodeSize];
      UInt32 count;
      MemoryStream stream = new MemoryStream(data, 0, data.Length);
      BinaryWriter writer = new BinaryWriter(stream);

      {
        UInt64 temp = (UInt64)in_pObject.ParentId;
        writer.Write(temp);
      }

      {
        UInt64 temp = (UInt64)in_pObject.ObjectId;
        writer.Write(temp);
      }

      writer.Write(in_pObject.NumBuffers);
      writer.Write(in_pObject.bppSOTargetsPtr);
      if (in_pObject.bppSOTargetsPtr)
      {
          count = in_pObject.NumBuffers * 8/ 8;
          {
            UInt64[] temp = new UInt64[count];
            CopyArray32to64(in_pObject.ppSOTargets, ref temp, count);
            EncodeArray(writer, temp, count);
          }
      }
      writer.Write(in_pObject.bpOffsetsPtr);
      if (in_pObject.bpOffsetsPtr)
      {
          count = in_pObject.NumBuffers * 4/ 4;
          EncodeArray(writer, in_pObject.pOffsets, count);
      }
      return data;
    }

    /// <summary>
    /// Decodes an update-subresource record: ids, destination reference, subresource index, an
    /// optional box, a source-data reference, then the two pitches.
    /// </summary>
    public static ID3D10DEVICE1_UPDATESUBRESOURCE LoadID3D10DEVICE1_UPDATESUBRESOURCE(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      DX10PayloadLoader.ID3D10DEVICE1_UPDATESUBRESOURCE payload = new DX10PayloadLoader.ID3D10DEVICE1_UPDATESUBRESOURCE();

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ParentId = (UInt32)temp;
      }

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ObjectId = (UInt32)temp;
      }

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.pDstResource = (UInt32)temp;
      }

      Load(ref payload.DstSubresource, reader);
      payload.bpDstBoxPtr = reader.ReadBoolean();
      // The box is read only when the flag is set; otherwise pDstBox keeps its default value.
      if (payload.bpDstBoxPtr == true)
      {
        payload.pDstBox = LoadD3D10_BOX(reader);
      }

      {
        // Only one 8-byte value is read here, narrowed like the ids. The record stores the
        // source-data reference, not the source contents.
        ulong temp = 0;
        Load(ref temp, reader);
        payload.pSrcData = (UInt32)temp;
      }

      // The row pitch comes before the depth pitch; Encode writes them in the same order at 662.
      Load(ref payload.SrcRowPitch, reader);
      Load(ref payload.SrcDepthPitch, reader);

      return payload;
    }

    /// <summary>
    /// Writes the update-subresource fields in load order. The box takes space only when
    /// bpDstBoxPtr is set, which EncodeSize must reflect.
    /// </summary>
    public static byte[] EncodeID3D10DEVICE1_UPDATESUBRESOURCE(DX10PayloadLoader.ID3D10DEVICE1_UPDATESUBRESOURCE in_pObject)
    {
      byte[] data = new byte[in_pObject.EncodeSize];
      MemoryStream stream = new MemoryStream(data, 0, data.Length);
      BinaryWriter writer = new BinaryWriter(stream);

      {
        UInt64 temp = (UInt64)in_pObject.ParentId;
        writer.Write(temp);
      }

      {
        UInt64 temp = (UInt64)in_pObject.ObjectId;
        writer.Write(temp);
      }

      {
        UInt64 temp = (UInt64)in_pObject.pDstResource;
        writer.Write(temp);
      }

      writer.Write(in_pObject.DstSubresource);
      writer.Write(in_pObject.bpDstBoxPtr);
      // EncodeD3D10_BOX and LoadD3D10_BOX must use the same byte layout, or the pitches that
      // follow are misread.
      if (in_pObject.bpDstBoxPtr == true)
      {
        EncodeD3D10_BOX(writer, in_pObject.pDstBox);
      }

      {
        UInt64 temp = (UInt64)in_pObject.pSrcData;
        writer.Write(temp);
      }

      writer.Write(in_pObject.SrcRowPitch);
      writer.Write(in_pObject.SrcDepthPitch);

      return data;
    }

    /// <summary>
    /// Decodes a vertex-shader constant-buffer query: ids, StartSlot, NumBuffers, a flag, then the
    /// buffer references when the flag is set.
    /// </summary>
    public static ID3D10DEVICE1_VSGETCONSTANTBUFFERS LoadID3D10DEVICE1_VSGETCONSTANTBUFFERS(byte[] in_Data)
    {
      uint count;
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      DX10PayloadLoader.ID3D10DEVICE1_VSGETCONSTANTBUFFERS payload = new DX10PayloadLoader.ID3D10DEVICE1_VSGETCONSTANTBUFFERS();

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ParentId = (UInt32)temp;
      }

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ObjectId = (UInt32)temp;
      }

      Load(ref payload.StartSlot, reader);
      Load(ref payload.NumBuffers, reader);
      payload.bppConstantBuffersPtr = reader.ReadBoolean();
      if (payload.bppConstantBuffersPtr)
      {
          // Each reference is 8 bytes on the wire. For example, NumBuffers 2 gives 2 entries, or
          // 16 bytes read before narrowing.
          count = payload.NumBuffers* 8/ 8;
          {
            UInt64[] temp = new UInt64[count];
            LoadArray(ref temp, count, reader);
            payload.ppConstantBuffers = new UInt32[count];
            CopyArray64to32(temp, ref payload.ppConstantBuffers, count);
          }
      }

      return payload;
    }

    /// <summary>
    /// Mirror of the constant-buffer Load. StartSlot and NumBuffers are written unconditionally
    /// before the flag.
    /// </summary>
    public static byte[] EncodeID3D10DEVICE1_VSGETCONSTANTBUFFERS(DX10PayloadLoader.ID3D10DEVICE1_VSGETCONSTANTBUFFERS in_pObject)
    {
      byte[] data = new byte[in_pObject.EncodeSize];
      UInt32 count;
      MemoryStream stream = new MemoryStream(data, 0, data.Length);
      BinaryWriter writer = new BinaryWriter(stream);

      {
        UInt64 temp = (UInt64)in_pObject.ParentId;
        writer.Write(temp);
      }

      {
        UInt64 temp = (UInt64)in_pObject.ObjectId;
        writer.Write(temp);
      }

      writer.Write(in_pObject.StartSlot);
      writer.Write(in_pObject.NumBuffers);
      writer.Write(in_pObject.bppConstantBuffersPtr);
      if (in_pObject.bppConstantBuffersPtr)
      {
          count = in_pObject.NumBuffers * 8/ 8;
          {
            UInt64[] temp = new UInt64[count];
            CopyArray32to64(in_pObject.ppConstantBuffers, ref temp, count);
            EncodeArray(writer, temp, count);
          }
      }
      return data;
    }

    /// <summary>
    /// Decodes a vertex-shader sampler query. It matches the constant-buffer layout except that
    /// NumSamplers sets the array length.
    /// </summary>
    public static ID3D10DEVICE1_VSGETSAMPLERS LoadID3D10DEVICE1_VSGETSAMPLERS(byte[] in_Data)
    {
      uint count;
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      DX10PayloadLoader.ID3D10DEVICE1_VSGETSAMPLERS payload = new DX10PayloadLoader.ID3D10DEVICE1_VSGETSAMPLERS();

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ParentId = (UInt32)temp;
      }

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ObjectId = (UInt32)temp;
      }

      Load(ref payload.StartSlot, reader);
      Load(ref payload.NumSamplers, reader);
      payload.bppSamplersPtr = reader.ReadBoolean();
      if (payload.bppSamplersPtr)
      {
          // For example, NumSamplers 3 gives 3 references, or 24 bytes read into the staging
          // array.
          count = payload.NumSamplers* 8/ 8;
          {
            UInt64[] temp = new UInt64[count];
            LoadArray(ref temp, count, reader);
            payload.ppSamplers = new UInt32[count];
            CopyArray64to32(temp, ref payload.ppSamplers, count);
          }
      }

      return payload;
    }

    /// <summary>
    /// Writes StartSlot, NumSamplers and the flag, then the widened sampler references only when
    /// the flag is set.
    /// </summary>
    public static byte[] EncodeID3D10DEVICE1_VSGETSAMPLERS(DX10PayloadLoader.ID3D10DEVICE1_VSGETSAMPLERS in_pObject)
    {
      byte[] data = new byte[in_pObject.EncodeSize];
      UInt32 count;
      MemoryStream stream = new MemoryStream(data, 0, data.Length);
      BinaryWriter writer = new BinaryWriter(stream);

      {
        UInt64 temp = (UInt64)in_pObject.ParentId;
        writer.Write(temp);
      }

      {
        UInt64 temp = (UInt64)in_pObject.ObjectId;
        writer.Write(temp);
      }

      writer.Write(in_pObject.StartSlot);
      writer.Write(in_pObject.NumSamplers);
      writer.Write(in_pObject.bppSamplersPtr);
      if (in_pObject.bppSamplersPtr)
      {
          count = in_pObject.NumSamplers * 8/ 8;
          {
            UInt64[] temp = new UInt64[count];
            CopyArray32to64(in_pObject.ppSamplers, ref temp, count);
            EncodeArray(writer, temp, count);
          }
      }
      return data;
    }

    /// <summary>
    /// Decodes a vertex-shader query made of three 8-byte values: the ids and the shader reference.
    /// </summary>
    public static ID3D10DEVICE1_VSGETSHADER LoadID3D10DEVICE1_VSGETSHADER(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      DX10PayloadLoader.ID3D10DEVICE1_VSGETSHADER payload = new DX10PayloadLoader.ID3D10DEVICE1_VSGETSHADER();

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ParentId = (UInt32)temp;
      }

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ObjectId = (UInt32)temp;
      }

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ppVertexShader = (UInt32)temp;
      }

      return payload;
    }

    /// <summary>
    /// Writes the three references as UInt64, 24 bytes in all.
    /// </summary>
    public static byte[] EncodeID3D10DEVICE1_VSGETSHADER(DX10PayloadLoader.ID3D10DEVICE1_VSGETSHADER in_pObject)
    {
      byte[] data = new byte[in_pObject.EncodeSize];
      MemoryStream stream = new MemoryStream(data, 0, data.Length);
      BinaryWriter writer = new BinaryWriter(stream);

      {
        UInt64 temp = (UInt64)in_pObject.ParentId;
        writer.Write(temp);
      }

      {
        UInt64 temp = (UInt64)in_pObject.ObjectId;
        writer.Write(temp);
      }

      {
        UInt64 temp = (UInt64)in_pObject.ppVertexShader;
        writer.Write(temp);
      }

      return data;
    }

    /// <summary>
    /// Decodes a vertex-shader resource-view query. The array length is taken from NumViews, and
    /// each view reference is 8 bytes on the wire.
    /// </summary>
    public static ID3D10DEVICE1_VSGETSHADERRESOURCES LoadID3D10DEVICE1_VSGETSHADERRESOURCES(byte[] in_Data)
    {
      uint count;
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      DX10PayloadLoader.ID3D10DEVICE1_VSGETSHADERRESOURCES payload = new DX10PayloadLoader.ID3D10DEVICE1_VSGETSHADERRESOURCES();

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ParentId = (UInt32)temp;
      }

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ObjectId = (UInt32)temp;
      }

      Load(ref payload.StartSlot, reader);
      Load(ref payload.NumViews, reader);
      payload.bppShaderResourceViewsPtr = reader.ReadBoolean();
      if (payload.bppShaderResourceViewsPtr)
      {
          // For example, NumViews 5 gives 5 entries, or 40 bytes, narrowed into
          // ppShaderResourceViews.
          count = payload.NumViews* 8/ 8;
          {
            UInt64[] temp = new UInt64[count];
            LoadArray(ref temp, count, reader);
            payload.ppShaderResourceViews = new UInt32[count];
            CopyArray64to32(temp, ref payload.ppShaderResourceViews, count);
          }
      }

      return payload;
    }

    /// <summary>
    /// Mirror of the resource-view Load. The views are widened through a temporary UInt64 array
    /// before they are written.
    /// </summary>
    public static byte[] EncodeID3D10DEVICE1_VSGETSHADERRESOURCES(DX10PayloadLoader.ID3D10DEVICE1_VSGETSHADERRESOURCES in_pObject)
    {
      byte[] data = new byte[in_pObject.EncodeSize];
      UInt32 count;
      MemoryStream stream = new MemoryStream(data, 0, data.Length);
      BinaryWriter writer = new BinaryWriter(stream);

      {
        UInt64 temp = (UInt64)in_pObject.ParentId;
        writer.Write(temp);
      }

      {
        UInt64 temp = (UInt64)in_pObject.ObjectId;
        writer.Write(temp);
      }

      writer.Write(in_pObject.StartSlot);
      writer.Write(in_pObject.NumViews);
      writer.Write(in_pObject.bppShaderResourceViewsPtr);
      if (in_pObject.bppShaderResourceViewsPtr)
      {
          count = in_pObject.NumViews * 8/ 8;
          {
            UInt64[] temp = new UInt64[count];
            CopyArray32to64(in_pObject.ppShaderResourceViews, ref temp, count);
            EncodeArray(writer, temp, count);
          }
      }
      return data;
    }

    /// <summary>
    /// Decodes a vertex-shader constant-buffer set record using the same layout as the get variant:
    /// StartSlot, NumBuffers, a flag, then 8-byte references narrowed to 32 bits.
    /// </summary>
    public static ID3D10DEVICE1_VSSETCONSTANTBUFFERS LoadID3D10DEVICE1_VSSETCONSTANTBUFFERS(byte[] in_Data)
    {
      uint count;
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      DX10PayloadLoader.ID3D10DEVICE1_VSSETCONSTANTBUFFERS payload = new DX10PayloadLoader.ID3D10DEVICE1_VSSETCONSTANTBUFFERS();

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ParentId = (UInt32)temp;
      }

      {
        ulong temp = 0;
        Load(ref temp, reader);
        payload.ObjectId = (UInt32)temp;
      }

      Load(ref payload.StartSlot, reader);
      Load(ref payload.NumBuffers, reader);
      payload.bppConstantBuffersPtr = reader.ReadBoolean();
      if (payload.bppConstantBuffersPtr)
      {
          // NumBuffers 4 gives 4 references. When the flag is false, ppConstantBuffers stays at
          // its default.
          count = payload.NumBuffers* 8/ 8;
          {
            UInt64[] temp = new UInt64[count];
            LoadArray(ref temp, count, reader);
            payload.ppConstantBuffers = new UInt32[count];
            CopyArray64to32(temp, ref payload.ppConstantBuffers, count);
          }
      }

      return payload;
    }
  }
}
