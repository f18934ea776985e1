/*
 * Converts call records to and from flat byte arrays, with one Load and one Encode method per
 * record type, and each pair sharing a field order that must match exactly. Every Load wraps the
 * whole input array in a MemoryStream and BinaryReader, fills a new record field by field and
 * returns it. Every Encode allocates exactly EncodeSize bytes, writes the same fields in the same
 * order through a BinaryWriter over that array, and returns the array. Each record starts with
 * ParentId and ObjectId, both stored as ulong, followed by Return and then any fields specific to
 * the call. Optional payloads are preceded by a one-byte flag, arrays take their element count
 * from a Count field written before them, and names carry a length prefix ahead of their bytes.
 */
using System.Text;
using System.IO;

namespace Database.Liaisons{
namespace DX10{

public partial class DX10PayloadLoader
{
    /// <summary>
    /// Reads the ASSAMPLER layout that EncodeID3D10EFFECTSCALARVARIABLE_ASSAMPLER writes: ParentId,
    /// then ObjectId, then Return. Nothing checks in_Data's length, so bytes past the last field
    /// are left unread.
    /// </summary>
    public static ID3D10EFFECTSCALARVARIABLE_ASSAMPLER LoadID3D10EFFECTSCALARVARIABLE_ASSAMPLER(byte[] in_Data)
    {
        // The stream spans the whole array, so reading starts at byte 0. A null in_Data throws at
        // in_Data.Length before any stream is created.
        MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader l_BinaryReader = new BinaryReader(l_MemoryStream);
        ID3D10EFFECTSCALARVARIABLE_ASSAMPLER l_Result = new ID3D10EFFECTSCALARVARIABLE_ASSAMPLER();
        
        {//scope
            // ParentId goes through a ulong temporary and is then cast to uint, so only the low 32
            // bits are kept; for example, a stored 0x100000005 becomes 5.
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ParentId = (uint)l_Load;
        }
        
        {//scope
            // The braces scope each temporary so both blocks can reuse the name l_Load. ObjectId
            // follows ParentId directly and is truncated to uint the same way.
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ObjectId = (uint)l_Load;
        }
        // Return is read last. The Load overload is chosen by the field's type, so it must consume
        // exactly what the encoder's Write overload produces for that same field.
        Load(ref l_Result.Return, l_BinaryReader);
        return l_Result;
    }
    
    /// <summary>
    /// Produces the bytes that LoadID3D10EFFECTSCALARVARIABLE_ASSAMPLER reads back: two ids of 8
    /// bytes each, followed by Return.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_ASSAMPLER(ID3D10EFFECTSCALARVARIABLE_ASSAMPLER in_pObject)
    {
        // The buffer length comes from EncodeSize, and a MemoryStream built over a fixed array
        // cannot grow. Writing more than EncodeSize bytes throws NotSupportedException, while
        // writing fewer leaves zero bytes at the end of the returned array.
        byte[] l_Result = new byte[in_pObject.EncodeSize];
        MemoryStream l_MemoryStream = new MemoryStream(l_Result, 0, l_Result.Length);
        BinaryWriter l_BinaryWriter = new BinaryWriter(l_MemoryStream);
        {//scope
            // Widening to ulong fixes each id at 8 bytes, the width the loader reads before
            // casting back to uint.
            ulong l_Write = in_pObject.ParentId;
            l_BinaryWriter.Write(l_Write);
        }
        {//scope
            ulong l_Write = in_pObject.ObjectId;
            l_BinaryWriter.Write(l_Write);
        }
        // Return is written with the Write overload that matches its field type; its width has to
        // agree with the loader's Load overload.
        l_BinaryWriter.Write(in_pObject.Return);
        // The returned array is the buffer the writer filled in place, so no separate copy step is
        // needed.
        return l_Result;
    }
    /// <summary>
    /// The ASSCALAR record has the same shape as ASSAMPLER: two ids and Return, with nothing after
    /// them.
    /// </summary>
    public static ID3D10EFFECTSCALARVARIABLE_ASSCALAR LoadID3D10EFFECTSCALARVARIABLE_ASSCALAR(byte[] in_Data)
    {
        MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader l_BinaryReader = new BinaryReader(l_MemoryStream);
        ID3D10EFFECTSCALARVARIABLE_ASSCALAR l_Result = new ID3D10EFFECTSCALARVARIABLE_ASSCALAR();
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            // Same truncation as in the other loaders: the 8-byte stored value keeps only its low
            // 32 bits.
            l_Result.ParentId = (uint)l_Load;
        }
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ObjectId = (uint)l_Load;
        }
        // Return is the final field, so the stream position after this call marks the end of the
        // record.
        Load(ref l_Result.Return, l_BinaryReader);
        return l_Result;
    }
    
    /// <summary>
    /// Writes ParentId, ObjectId and Return in the order LoadID3D10EFFECTSCALARVARIABLE_ASSCALAR
    /// expects.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_ASSCALAR(ID3D10EFFECTSCALARVARIABLE_ASSCALAR in_pObject)
    {
        // EncodeSize has to cover 16 bytes of ids plus the width of Return, or the fixed stream
        // throws during a write.
        byte[] l_Result = new byte[in_pObject.EncodeSize];
        MemoryStream l_MemoryStream = new MemoryStream(l_Result, 0, l_Result.Length);
        BinaryWriter l_BinaryWriter = new BinaryWriter(l_MemoryStream);
        {//scope
            ulong l_Write = in_pObject.ParentId;
            l_BinaryWriter.Write(l_Write);
        }
        {//scope
            ulong l_Write = in_pObject.ObjectId;
            l_BinaryWriter.Write(l_Write);
        }
        l_BinaryWriter.Write(in_pObject.Return);
        return l_Result;
    }
    /// <summary>
    /// The ASSHADER record also holds only the two ids and Return, read in that order.
    /// </summary>
    public static ID3D10EFFECTSCALARVARIABLE_ASSHADER LoadID3D10EFFECTSCALARVARIABLE_ASSHADER(byte[] in_Data)
    {
        MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader l_BinaryReader = new BinaryReader(l_MemoryStream);
        ID3D10EFFECTSCALARVARIABLE_ASSHADER l_Result = new ID3D10EFFECTSCALARVARIABLE_ASSHADER();
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ParentId = (uint)l_Load;
        }
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ObjectId = (uint)l_Load;
        }
        // Return is read from byte offset 16, right after the two 8-byte ids.
        Load(ref l_Result.Return, l_BinaryReader);
        return l_Result;
    }
    
    /// <summary>
    /// Writes the ASSHADER record in the loader's order; reordering any Write here would shift
    /// every later field for the reader.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_ASSHADER(ID3D10EFFECTSCALARVARIABLE_ASSHADER in_pObject)
    {
        byte[] l_Result = new byte[in_pObject.EncodeSize];
        MemoryStream l_MemoryStream = new MemoryStream(l_Result, 0, l_Result.Length);
        BinaryWriter l_BinaryWriter = new BinaryWriter(l_MemoryStream);
        {//scope
            ulong l_Write = in_pObject.ParentId;
            l_BinaryWriter.Write(l_Write);
        }
        {//scope
            ulong l_Write = in_pObject.ObjectId;
            l_BinaryWriter.Write(l_Write);
        }
        l_BinaryWriter.Write(in_pObject.Return);
        return l_Result;
    }
    /// <summary>
    /// Reads the ASSHADERRESOURCE record, which has the same three-field layout as the other As
    /// records.
    /// </summary>
    public static ID3D10EFFECTSCALARVARIABLE_ASSHADERRESOURCE LoadID3D10EFFECTSCALARVARIABLE_ASSHADERRESOURCE(byte[] in_Data)
    {
        MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader l_BinaryReader = new BinaryReader(l_MemoryStream);
        ID3D10EFFECTSCALARVARIABLE_ASSHADERRESOURCE l_Result = new ID3D10EFFECTSCALARVARIABLE_ASSHADERRESOURCE();
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ParentId = (uint)l_Load;
        }
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ObjectId = (uint)l_Load;
        }
        // Return is read after the two ids and ends the record.
        Load(ref l_Result.Return, l_BinaryReader);
        return l_Result;
    }
    
    /// <summary>
    /// Encoder for ASSHADERRESOURCE; the byte order must mirror
    /// LoadID3D10EFFECTSCALARVARIABLE_ASSHADERRESOURCE.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_ASSHADERRESOURCE(ID3D10EFFECTSCALARVARIABLE_ASSHADERRESOURCE in_pObject)
    {
        byte[] l_Result = new byte[in_pObject.EncodeSize];
        MemoryStream l_MemoryStream = new MemoryStream(l_Result, 0, l_Result.Length);
        BinaryWriter l_BinaryWriter = new BinaryWriter(l_MemoryStream);
        {//scope
            ulong l_Write = in_pObject.ParentId;
            l_BinaryWriter.Write(l_Write);
        }
        {//scope
            ulong l_Write = in_pObject.ObjectId;
            l_BinaryWriter.Write(l_Write);
        }
        l_BinaryWriter.Write(in_pObject.Return);
        return l_Result;
    }
    /// <summary>
    /// Reads the ASSTRING record: two ids and Return, with no string payload in this layout.
    /// </summary>
    public static ID3D10EFFECTSCALARVARIABLE_ASSTRING LoadID3D10EFFECTSCALARVARIABLE_ASSTRING(byte[] in_Data)
    {
        MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader l_BinaryReader = new BinaryReader(l_MemoryStream);
        ID3D10EFFECTSCALARVARIABLE_ASSTRING l_Result = new ID3D10EFFECTSCALARVARIABLE_ASSTRING();
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ParentId = (uint)l_Load;
        }
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ObjectId = (uint)l_Load;
        }
        // Return is the last field read for this record.
        Load(ref l_Result.Return, l_BinaryReader);
        return l_Result;
    }
    
    /// <summary>
    /// Writes the ASSTRING record; the size check relies on EncodeSize matching these three writes.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_ASSTRING(ID3D10EFFECTSCALARVARIABLE_ASSTRING in_pObject)
    {
        byte[] l_Result = new byte[in_pObject.EncodeSize];
        MemoryStream l_MemoryStream = new MemoryStream(l_Result, 0, l_Result.Length);
        BinaryWriter l_BinaryWriter = new BinaryWriter(l_MemoryStream);
        {//scope
            ulong l_Write = in_pObject.ParentId;
            l_BinaryWriter.Write(l_Write);
        }
        {//scope
            ulong l_Write = in_pObject.ObjectId;
            l_BinaryWriter.Write(l_Write);
        }
        l_BinaryWriter.Write(in_pObject.Return);
        return l_Result;
    }
    /// <summary>
    /// Reads the ASVECTOR record, which follows the same id, id, Return layout.
    /// </summary>
    public static ID3D10EFFECTSCALARVARIABLE_ASVECTOR LoadID3D10EFFECTSCALARVARIABLE_ASVECTOR(byte[] in_Data)
    {
        MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader l_BinaryReader = new BinaryReader(l_MemoryStream);
        ID3D10EFFECTSCALARVARIABLE_ASVECTOR l_Result = new ID3D10EFFECTSCALARVARIABLE_ASVECTOR();
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ParentId = (uint)l_Load;
        }
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ObjectId = (uint)l_Load;
        }
        // Return is read once both ids are consumed.
        Load(ref l_Result.Return, l_BinaryReader);
        return l_Result;
    }
    
    /// <summary>
    /// Encoder paired with LoadID3D10EFFECTSCALARVARIABLE_ASVECTOR, using the same field order.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_ASVECTOR(ID3D10EFFECTSCALARVARIABLE_ASVECTOR in_pObject)
    {
        byte[] l_Result = new byte[in_pObject.EncodeSize];
        MemoryStream l_MemoryStream = new MemoryStream(l_Result, 0, l_Result.Length);
        BinaryWriter l_BinaryWriter = new BinaryWriter(l_MemoryStream);
        {//scope
            ulong l_Write = in_pObject.ParentId;
            l_BinaryWriter.Write(l_Write);
        }
        {//scope
            ulong l_Write = in_pObject.ObjectId;
            l_BinaryWriter.Write(l_Write);
        }
        l_BinaryWriter.Write(in_pObject.Return);
        return l_Result;
    }
    /// <summary>
    /// Reads the GETANNOTATIONBYINDEX record, which adds Index after the shared fields.
    /// </summary>
    public static ID3D10EFFECTSCALARVARIABLE_GETANNOTATIONBYINDEX LoadID3D10EFFECTSCALARVARIABLE_GETANNOTATIONBYINDEX(byte[] in_Data)
    {
        MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader l_BinaryReader = new BinaryReader(l_MemoryStream);
        ID3D10EFFECTSCALARVARIABLE_GETANNOTATIONBYINDEX l_Result = new ID3D10EFFECTSCALARVARIABLE_GETANNOTATIONBYINDEX();
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ParentId = (uint)l_Load;
        }
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ObjectId = (uint)l_Load;
        }
        // Return comes before Index here, matching the encoder, which writes Return before Index.
        Load(ref l_Result.Return, l_BinaryReader);
        // Index is the final field; its width is set by its type through the chosen Load overload.
        Load(ref l_Result.Index, l_BinaryReader);
        return l_Result;
    }
    
    /// <summary>
    /// Writes the shared fields, then Index, in the order the matching loader reads them.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_GETANNOTATIONBYINDEX(ID3D10EFFECTSCALARVARIABLE_GETANNOTATIONBYINDEX in_pObject)
    {
        byte[] l_Result = new byte[in_pObject.EncodeSize];
        MemoryStream l_MemoryStream = new MemoryStream(l_Result, 0, l_Result.Length);
        BinaryWriter l_BinaryWriter = new BinaryWriter(l_MemoryStream);
        {//scope
            ulong l_Write = in_pObject.ParentId;
            l_BinaryWriter.Write(l_Write);
        }
        {//scope
            ulong l_Write = in_pObject.ObjectId;
            l_BinaryWriter.Write(l_Write);
        }
        l_BinaryWriter.Write(in_pObject.Return);
        // Index is written last, after Return, in line with
        // LoadID3D10EFFECTSCALARVARIABLE_GETANNOTATIONBYINDEX.
        l_BinaryWriter.Write(in_pObject.Index);
        return l_Result;
    }
    /// <summary>
    /// Reads the GETANNOTATIONBYNAME record: the shared fields, then a length-prefixed Name.
    /// </summary>
    public static ID3D10EFFECTSCALARVARIABLE_GETANNOTATIONBYNAME LoadID3D10EFFECTSCALARVARIABLE_GETANNOTATIONBYNAME(byte[] in_Data)
    {
        MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader l_BinaryReader = new BinaryReader(l_MemoryStream);
        ID3D10EFFECTSCALARVARIABLE_GETANNOTATIONBYNAME l_Result = new ID3D10EFFECTSCALARVARIABLE_GETANNOTATIONBYNAME();
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ParentId = (uint)l_Load;
        }
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ObjectId = (uint)l_Load;
        }
        Load(ref l_Result.Return, l_BinaryReader);
        // Name is the last field, so it consumes the length prefix and name bytes that the encoder
        // writes at the end of the buffer.
        Load(ref l_Result.Name, l_BinaryReader, false);
        return l_Result;
    }
    
    /// <summary>
    /// Writes the shared fields and then Name, in the form described beside its two writes.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_GETANNOTATIONBYNAME(ID3D10EFFECTSCALARVARIABLE_GETANNOTATIONBYNAME in_pObject)
    {
        byte[] l_Result = new byte[in_pObject.EncodeSize];
        MemoryStream l_MemoryStream = new MemoryStream(l_Result, 0, l_Result.Length);
        BinaryWriter l_BinaryWriter = new BinaryWriter(l_MemoryStream);
        {//scope
            ulong l_Write = in_pObject.ParentId;
            l_BinaryWriter.Write(l_Write);
        }
        {//scope
            ulong l_Write = in_pObject.ObjectId;
            l_BinaryWriter.Write(l_Write);
        }
        l_BinaryWriter.Write(in_pObject.Return);
        // The length prefix counts the ASCII bytes plus one for the
        // terminating zero, which is written after them. EncodeSize and the
        // matching Load(ref Name, reader, false) must agree with this exact layout, or the buffer
        // overflows or the reader falls out of step.
        l_BinaryWriter.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
        // BinaryWriter.Write(byte[]) writes the raw bytes with no prefix of its own, which is why
        // the count is written separately just before. For example, the name abc gives a 4-byte
        // int holding 4, then the three letters and a zero byte, 8 bytes in all. Encoding.ASCII
        // replaces each non-ASCII character with a question mark, one byte per character, so the
        // count and the bytes stay equal in length.
        l_BinaryWriter.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));
        return l_Result;
    }
    /// <summary>
    /// Reads the GETBOOL record: the shared fields, a one-byte presence flag, then pValue only when
    /// that flag is set.
    /// </summary>
    public static ID3D10EFFECTSCALARVARIABLE_GETBOOL LoadID3D10EFFECTSCALARVARIABLE_GETBOOL(byte[] in_Data)
    {
        MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader l_BinaryReader = new BinaryReader(l_MemoryStream);
        ID3D10EFFECTSCALARVARIABLE_GETBOOL l_Result = new ID3D10EFFECTSCALARVARIABLE_GETBOOL();
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ParentId = (uint)l_Load;
        }
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ObjectId = (uint)l_Load;
        }
        Load(ref l_Result.Return, l_BinaryReader);
        // ReadBoolean consumes one byte and treats any nonzero value as true. When the flag is
        // false, pValue is not read and keeps the default value of a newly created record.
        l_Result.bpValuePtr = l_BinaryReader.ReadBoolean();
        if(l_Result.bpValuePtr){
        // pValue is read with the overload for its field type, right after the flag byte.
        Load(ref l_Result.pValue, l_BinaryReader);
        }
        return l_Result;
    }
    
    /// <summary>
    /// Writes the GETBOOL record, including pValue only when bpValuePtr is set.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_GETBOOL(ID3D10EFFECTSCALARVARIABLE_GETBOOL in_pObject)
    {
        byte[] l_Result = new byte[in_pObject.EncodeSize];
        MemoryStream l_MemoryStream = new MemoryStream(l_Result, 0, l_Result.Length);
        BinaryWriter l_BinaryWriter = new BinaryWriter(l_MemoryStream);
        {//scope
            ulong l_Write = in_pObject.ParentId;
            l_BinaryWriter.Write(l_Write);
        }
        {//scope
            ulong l_Write = in_pObject.ObjectId;
            l_BinaryWriter.Write(l_Write);
        }
        l_BinaryWriter.Write(in_pObject.Return);
        // The bool is stored as a single byte, 1 or 0. pValue follows only when the flag is true,
        // so EncodeSize has to count pValue only in that case.
        l_BinaryWriter.Write(in_pObject.bpValuePtr);
        if(in_pObject.bpValuePtr){
        l_BinaryWriter.Write(in_pObject.pValue);
        }
        return l_Result;
    }
    /// <summary>
    /// Reads the GETBOOLARRAY record: the shared fields, Count, Offset, a presence flag, then Count
    /// elements when the flag is set.
    /// </summary>
    public static ID3D10EFFECTSCALARVARIABLE_GETBOOLARRAY LoadID3D10EFFECTSCALARVARIABLE_GETBOOLARRAY(byte[] in_Data)
    {
        // l_DataSize stays 0 when no data follows, and in that case pData is left unassigned by
        // this method.
        uint l_DataSize = 0;
        MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader l_BinaryReader = new BinaryReader(l_MemoryStream);
        ID3D10EFFECTSCALARVARIABLE_GETBOOLARRAY l_Result = new ID3D10EFFECTSCALARVARIABLE_GETBOOLARRAY();
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ParentId = (uint)l_Load;
        }
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ObjectId = (uint)l_Load;
        }
        Load(ref l_Result.Return, l_BinaryReader);
        // Count and Offset are read before the flag. Count sets the element count below, and
        // Offset is stored but not used in sizing.
        Load(ref l_Result.Count, l_BinaryReader);
        Load(ref l_Result.Offset, l_BinaryReader);
        l_Result.bpDataPtr = l_BinaryReader.ReadBoolean();
        if(l_Result.bpDataPtr){
            // For Count 5, this gives 5 * 4 / 4 = 5 elements. The result equals Count whenever
            // Count * 4 fits in a uint.
            l_DataSize = l_Result.Count * 4 / 4;
            // The array is allocated here and then passed by ref to LoadArray together with the
            // same element count.
            l_Result.pData = new uint[l_DataSize];
        LoadArray(ref l_Result.pData, l_DataSize, l_BinaryReader);
        }
        return l_Result;
    }
    
    /// <summary>
    /// Writes GETBOOLARRAY in the loader's order: shared fields, Count, Offset, the flag, then the
    /// elements.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_GETBOOLARRAY(ID3D10EFFECTSCALARVARIABLE_GETBOOLARRAY in_pObject)
    {
        byte[] l_Result = new byte[in_pObject.EncodeSize];
        uint l_DataSize = 0;
        MemoryStream l_MemoryStream = new MemoryStream(l_Result, 0, l_Result.Length);
        BinaryWriter l_BinaryWriter = new BinaryWriter(l_MemoryStream);
        {//scope
            ulong l_Write = in_pObject.ParentId;
            l_BinaryWriter.Write(l_Write);
        }
        {//scope
            ulong l_Write = in_pObject.ObjectId;
            l_BinaryWriter.Write(l_Write);
        }
        l_BinaryWriter.Write(in_pObject.Return);
        l_BinaryWriter.Write(in_pObject.Count);
        l_BinaryWriter.Write(in_pObject.Offset);
        l_BinaryWriter.Write(in_pObject.bpDataPtr);
        if(in_pObject.bpDataPtr){
            // The element count handed to EncodeArray is derived from Count rather than from
            // pData.Length, mirroring the loader. Count and pData must therefore agree for the
            // bytes written to match what the loader reads.
            l_DataSize = in_pObject.Count * 4 / 4;
        EncodeArray(l_BinaryWriter, in_pObject.pData, l_DataSize);
        }
        return l_Result;
    }
    /// <summary>
    /// Reads the GETDESC record, whose optional payload is a nested structure rather than a single
    /// value.
    /// </summary>
    public static ID3D10EFFECTSCALARVARIABLE_GETDESC LoadID3D10EFFECTSCALARVARIABLE_GETDESC(byte[] in_Data)
    {
        MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader l_BinaryReader = new BinaryReader(l_MemoryStream);
        ID3D10EFFECTSCALARVARIABLE_GETDESC l_Result = new ID3D10EFFECTSCALARVARIABLE_GETDESC();
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ParentId = (uint)l_Load;
        }
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ObjectId = (uint)l_Load;
        }
        Load(ref l_Result.Return, l_BinaryReader);
        // The flag byte decides whether the nested structure follows; when it is false, pDesc
        // keeps its default value.
        l_Result.bpDescPtr = l_BinaryReader.ReadBoolean();
        if(l_Result.bpDescPtr){
        // The nested loader reads from the same reader, so the stream position moves past the
        // whole structure. Its own layout determines how many bytes are consumed.
        l_Result.pDesc = LoadD3D10_EFFECT_VARIABLE_DESC(l_BinaryReader);
        }
        return l_Result;
    }
    
    /// <summary>
    /// Writes GETDESC, delegating the nested structure to EncodeD3D10_EFFECT_VARIABLE_DESC on the
    /// same writer.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_GETDESC(ID3D10EFFECTSCALARVARIABLE_GETDESC in_pObject)
    {
        byte[] l_Result = new byte[in_pObject.EncodeSize];
        MemoryStream l_MemoryStream = new MemoryStream(l_Result, 0, l_Result.Length);
        BinaryWriter l_BinaryWriter = new BinaryWriter(l_MemoryStream);
        {//scope
            ulong l_Write = in_pObject.ParentId;
            l_BinaryWriter.Write(l_Write);
        }
        {//scope
            ulong l_Write = in_pObject.ObjectId;
            l_BinaryWriter.Write(l_Write);
        }
        l_BinaryWriter.Write(in_pObject.Return);
        l_BinaryWriter.Write(in_pObject.bpDescPtr);
        if(in_pObject.bpDescPtr){
        // Writing the nested structure through the shared writer places it directly after the flag
        // byte, where the loader expects it.
        EncodeD3D10_EFFECT_VARIABLE_DESC(l_BinaryWriter, in_pObject.pDesc);
        }
        return l_Result;
    }
    /// <summary>
    /// Reads the GETELEMENT record: the shared fields, then Index.
    /// </summary>
    public static ID3D10EFFECTSCALARVARIABLE_GETELEMENT LoadID3D10EFFECTSCALARVARIABLE_GETELEMENT(byte[] in_Data)
    {
        MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader l_BinaryReader = new BinaryReader(l_MemoryStream);
        ID3D10EFFECTSCALARVARIABLE_GETELEMENT l_Result = new ID3D10EFFECTSCALARVARIABLE_GETELEMENT();
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ParentId = (uint)l_Load;
        }
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ObjectId = (uint)l_Load;
        }
        Load(ref l_Result.Return, l_BinaryReader);
        // Index follows Return, the same order GETANNOTATIONBYINDEX uses.
        Load(ref l_Result.Index, l_BinaryReader);
        return l_Result;
    }
    
    /// <summary>
    /// Writes GETELEMENT with Index as the last field, matching its loader.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_GETELEMENT(ID3D10EFFECTSCALARVARIABLE_GETELEMENT in_pObject)
    {
        byte[] l_Result = new byte[in_pObject.EncodeSize];
        MemoryStream l_MemoryStream = new MemoryStream(l_Result, 0, l_Result.Length);
        BinaryWriter l_BinaryWriter = new BinaryWriter(l_MemoryStream);
        {//scope
            ulong l_Write = in_pObject.ParentId;
            l_BinaryWriter.Write(l_Write);
        }
        {//scope
            ulong l_Write = in_pObject.ObjectId;
            l_BinaryWriter.Write(l_Write);
        }
        l_BinaryWriter.Write(in_pObject.Return);
        l_BinaryWriter.Write(in_pObject.Index);
        return l_Result;
    }
    /// <summary>
    /// Reads the GETFLOAT record: the shared fields, a flag byte, then pValue when the flag is set.
    /// </summary>
    public static ID3D10EFFECTSCALARVARIABLE_GETFLOAT LoadID3D10EFFECTSCALARVARIABLE_GETFLOAT(byte[] in_Data)
    {
        MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader l_BinaryReader = new BinaryReader(l_MemoryStream);
        ID3D10EFFECTSCALARVARIABLE_GETFLOAT l_Result = new ID3D10EFFECTSCALARVARIABLE_GETFLOAT();
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ParentId = (uint)l_Load;
        }
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ObjectId = (uint)l_Load;
        }
        Load(ref l_Result.Return, l_BinaryReader);
        // When the flag is false, the record ends here and pValue stays at its default.
        l_Result.bpValuePtr = l_BinaryReader.ReadBoolean();
        if(l_Result.bpValuePtr){
        // pValue is read with the overload for its field type and must match the encoder's Write
        // overload.
        Load(ref l_Result.pValue, l_BinaryReader);
        }
        return l_Result;
    }
    
    /// <summary>
    /// Writes GETFLOAT, including pValue only when bpValuePtr is true.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_GETFLOAT(ID3D10EFFECTSCALARVARIABLE_GETFLOAT in_pObject)
    {
        byte[] l_Result = new byte[in_pObject.EncodeSize];
        MemoryStream l_MemoryStream = new MemoryStream(l_Result, 0, l_Result.Length);
        BinaryWriter l_BinaryWriter = new BinaryWriter(l_MemoryStream);
        {//scope
            ulong l_Write = in_pObject.ParentId;
            l_BinaryWriter.Write(l_Write);
        }
        {//scope
            ulong l_Write = in_pObject.ObjectId;
            l_BinaryWriter.Write(l_Write);
        }
        l_BinaryWriter.Write(in_pObject.Return);
        // The flag is one byte, and the optional value directly follows it.
        l_BinaryWriter.Write(in_pObject.bpValuePtr);
        if(in_pObject.bpValuePtr){
        l_BinaryWriter.Write(in_pObject.pValue);
        }
        return l_Result;
    }
    /// <summary>
    /// Reads the GETFLOATARRAY record, using the same Count, Offset, flag and elements layout as
    /// GETBOOLARRAY, with float elements.
    /// </summary>
    public static ID3D10EFFECTSCALARVARIABLE_GETFLOATARRAY LoadID3D10EFFECTSCALARVARIABLE_GETFLOATARRAY(byte[] in_Data)
    {
        uint l_DataSize = 0;
        MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader l_BinaryReader = new BinaryReader(l_MemoryStream);
        ID3D10EFFECTSCALARVARIABLE_GETFLOATARRAY l_Result = new ID3D10EFFECTSCALARVARIABLE_GETFLOATARRAY();
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ParentId = (uint)l_Load;
        }
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ObjectId = (uint)l_Load;
        }
        Load(ref l_Result.Return, l_BinaryReader);
        Load(ref l_Result.Count, l_BinaryReader);
        Load(ref l_Result.Offset, l_BinaryReader);
        // Elements are present only when this flag byte is nonzero.
        l_Result.bpDataPtr = l_BinaryReader.ReadBoolean();
        if(l_Result.bpDataPtr){
            // The element count equals Count whenever Count * 4 fits in a uint; for example, Count
            // 3 gives 12 / 4 = 3.
            l_DataSize = l_Result.Count * 4 / 4;
            // The float array is sized before LoadArray fills it by ref.
            l_Result.pData = new float[l_DataSize];
        LoadArray(ref l_Result.pData, l_DataSize, l_BinaryReader);
        }
        return l_Result;
    }
    
    /// <summary>
    /// Writes GETFLOATARRAY; the element section is written only when bpDataPtr is true.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_GETFLOATARRAY(ID3D10EFFECTSCALARVARIABLE_GETFLOATARRAY in_pObject)
    {
        byte[] l_Result = new byte[in_pObject.EncodeSize];
        uint l_DataSize = 0;
        MemoryStream l_MemoryStream = new MemoryStream(l_Result, 0, l_Result.Length);
        BinaryWriter l_BinaryWriter = new BinaryWriter(l_MemoryStream);
        {//scope
            ulong l_Write = in_pObject.ParentId;
            l_BinaryWriter.Write(l_Write);
        }
        {//scope
            ulong l_Write = in_pObject.ObjectId;
            l_BinaryWriter.Write(l_Write);
        }
        l_BinaryWriter.Write(in_pObject.Return);
        l_BinaryWriter.Write(in_pObject.Count);
        l_BinaryWriter.Write(in_pObject.Offset);
        l_BinaryWriter.Write(in_pObject.bpDataPtr);
        if(in_pObject.bpDataPtr){
            // The count comes from Count, the same way the loader computes it, so both sides
            // handle the same number of elements.
            l_DataSize = in_pObject.Count * 4 / 4;
        EncodeArray(l_BinaryWriter, in_pObject.pData, l_DataSize);
        }
        return l_Result;
    }
    /// <summary>
    /// Reads the GETINT record: the shared fields, a flag byte, then pValue when flagged.
    /// </summary>
    public static ID3D10EFFECTSCALARVARIABLE_GETINT LoadID3D10EFFECTSCALARVARIABLE_GETINT(byte[] in_Data)
    {
        MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader l_BinaryReader = new BinaryReader(l_MemoryStream);
        ID3D10EFFECTSCALARVARIABLE_GETINT l_Result = new ID3D10EFFECTSCALARVARIABLE_GETINT();
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ParentId = (uint)l_Load;
        }
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ObjectId = (uint)l_Load;
        }
        Load(ref l_Result.Return, l_BinaryReader);
        // A false flag leaves pValue unread and at its default value.
        l_Result.bpValuePtr = l_BinaryReader.ReadBoolean();
        if(l_Result.bpValuePtr){
        Load(ref l_Result.pValue, l_BinaryReader);
        }
        return l_Result;
    }
    
    /// <summary>
    /// Writes GETINT, with pValue only behind a true bpValuePtr.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_GETINT(ID3D10EFFECTSCALARVARIABLE_GETINT in_pObject)
    {
        byte[] l_Result = new byte[in_pObject.EncodeSize];
        MemoryStream l_MemoryStream = new MemoryStream(l_Result, 0, l_Result.Length);
        BinaryWriter l_BinaryWriter = new BinaryWriter(l_MemoryStream);
        {//scope
            ulong l_Write = in_pObject.ParentId;
            l_BinaryWriter.Write(l_Write);
        }
        {//scope
            ulong l_Write = in_pObject.ObjectId;
            l_BinaryWriter.Write(l_Write);
        }
        l_BinaryWriter.Write(in_pObject.Return);
        // The flag byte is written before the optional value so the loader can decide whether to
        // read it.
        l_BinaryWriter.Write(in_pObject.bpValuePtr);
        if(in_pObject.bpValuePtr){
        l_BinaryWriter.Write(in_pObject.pValue);
        }
        return l_Result;
    }
    /// <summary>
    /// Reads the GETINTARRAY record: Count, Offset and a flag follow the shared fields, then int
    /// elements when flagged.
    /// </summary>
    public static ID3D10EFFECTSCALARVARIABLE_GETINTARRAY LoadID3D10EFFECTSCALARVARIABLE_GETINTARRAY(byte[] in_Data)
    {
        uint l_DataSize = 0;
        MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader l_BinaryReader = new BinaryReader(l_MemoryStream);
        ID3D10EFFECTSCALARVARIABLE_GETINTARRAY l_Result = new ID3D10EFFECTSCALARVARIABLE_GETINTARRAY();
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ParentId = (uint)l_Load;
        }
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ObjectId = (uint)l_Load;
        }
        Load(ref l_Result.Return, l_BinaryReader);
        Load(ref l_Result.Count, l_BinaryReader);
        Load(ref l_Result.Offset, l_BinaryReader);
        // When the flag is false, l_DataSize stays 0 and pData is not created here.
        l_Result.bpDataPtr = l_BinaryReader.ReadBoolean();
        if(l_Result.bpDataPtr){
            // For Count 4, this gives 16 / 4 = 4 int elements.
            l_DataSize = l_Result.Count * 4 / 4;
            // The int array is allocated with the derived count and then filled by LoadArray by
            // ref.
            l_Result.pData = new int[l_DataSize];
        LoadArray(ref l_Result.pData, l_DataSize, l_BinaryReader);
        }
        return l_Result;
    }
    
    /// <summary>
    /// Writes GETINTARRAY in the same field order its loader reads.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_GETINTARRAY(ID3D10EFFECTSCALARVARIABLE_GETINTARRAY in_pObject)
    {
        byte[] l_Result = new byte[in_pObject.EncodeSize];
        uint l_DataSize = 0;
        MemoryStream l_MemoryStream = new MemoryStream(l_Result, 0, l_Result.Length);
        BinaryWriter l_BinaryWriter = new BinaryWriter(l_MemoryStream);
        {//scope
            ulong l_Write = in_pObject.ParentId;
            l_BinaryWriter.Write(l_Write);
        }
        {//scope
            ulong l_Write = in_pObject.ObjectId;
            l_BinaryWriter.Write(l_Write);
        }
        l_BinaryWriter.Write(in_pObject.Return);
        l_BinaryWriter.Write(in_pObject.Count);
        l_BinaryWriter.Write(in_pObject.Offset);
        l_BinaryWriter.Write(in_pObject.bpDataPtr);
        if(in_pObject.bpDataPtr){
            // This count must equal the one the loader derives from the same Count, or the reader
            // falls out of step.
            l_DataSize = in_pObject.Count * 4 / 4;
        EncodeArray(l_BinaryWriter, in_pObject.pData, l_DataSize);
        }
        return l_Result;
    }
    /// <summary>
    /// Reads the GETMEMBERBYINDEX record: the shared fields followed by Index.
    /// </summary>
    public static ID3D10EFFECTSCALARVARIABLE_GETMEMBERBYINDEX LoadID3D10EFFECTSCALARVARIABLE_GETMEMBERBYINDEX(byte[] in_Data)
    {
        MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader l_BinaryReader = new BinaryReader(l_MemoryStream);
        ID3D10EFFECTSCALARVARIABLE_GETMEMBERBYINDEX l_Result = new ID3D10EFFECTSCALARVARIABLE_GETMEMBERBYINDEX();
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ParentId = (uint)l_Load;
        }
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ObjectId = (uint)l_Load;
        }
        Load(ref l_Result.Return, l_BinaryReader);
        // Index is read last, after Return.
        Load(ref l_Result.Index, l_BinaryReader);
        return l_Result;
    }
    
    /// <summary>
    /// Writes GETMEMBERBYINDEX with Index following Return.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_GETMEMBERBYINDEX(ID3D10EFFECTSCALARVARIABLE_GETMEMBERBYINDEX in_pObject)
    {
        byte[] l_Result = new byte[in_pObject.EncodeSize];
        MemoryStream l_MemoryStream = new MemoryStream(l_Result, 0, l_Result.Length);
        BinaryWriter l_BinaryWriter = new BinaryWriter(l_MemoryStream);
        {//scope
            ulong l_Write = in_pObject.ParentId;
            l_BinaryWriter.Write(l_Write);
        }
        {//scope
            ulong l_Write = in_pObject.ObjectId;
            l_BinaryWriter.Write(l_Write);
        }
        l_BinaryWriter.Write(in_pObject.Return);
        l_BinaryWriter.Write(in_pObject.Index);
        return l_Result;
    }
    /// <summary>
    /// Reads the GETMEMBERBYNAME record: the shared fields, then a length-prefixed Name that ends
    /// the record.
    /// </summary>
    public static ID3D10EFFECTSCALARVARIABLE_GETMEMBERBYNAME LoadID3D10EFFECTSCALARVARIABLE_GETMEMBERBYNAME(byte[] in_Data)
    {
        MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader l_BinaryReader = new BinaryReader(l_MemoryStream);
        ID3D10EFFECTSCALARVARIABLE_GETMEMBERBYNAME l_Result = new ID3D10EFFECTSCALARVARIABLE_GETMEMBERBYNAME();
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ParentId = (uint)l_Load;
        }
        
        {//scope
            ulong l_Load = 0;
            Load(ref l_Load, l_BinaryReader);
            l_Result.ObjectId = (uint)l_Load;
        }
        Load(ref l_Result.Return, l_BinaryReader);
        // Name is the last field and uses the same string form as GETANNOTATIONBYNAME.
        Load(ref l_Result.Name, l_BinaryReader, false);
        return l_Result;
    }
    
    /// <summary>
    /// Writes the shared fields, then Name as a prefixed, zero-terminated byte run.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_GETMEMBERBYNAME(ID3D10EFFECTSCALARVARIABLE_GETMEMBERBYNAME in_pObject)
    {
        byte[] l_Result = new byte[in_pObject.EncodeSize];
        MemoryStream l_MemoryStream = new MemoryStream(l_Result, 0, l_Result.Length);
        BinaryWriter l_BinaryWriter = new BinaryWriter(l_MemoryStream);
        {//scope
            ulong l_Write = in_pObject.ParentId;
            l_BinaryWriter.Write(l_Write);
        }
        {//scope
            ulong l_Write = in_pObject.ObjectId;
            l_BinaryWriter.Write(l_Write);
        }
        l_BinaryWriter.Write(in_pObject.Return);
        // The length prefix counts the ASCII bytes plus one for the
        // terminating zero, which is written after them. Keep this in step with
        // EncodeSize and with Load(ref Name, reader, false) in the loader.
        l_BinaryWriter.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
        // For an empty Name, this writes a prefix of 1 followed by a single zero byte, 5 bytes
        // after Return.
        l_BinaryWriter.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));
        return l_Result;
    }
}
}
}
