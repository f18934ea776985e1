/*
 * Converts call records of several kinds to and from a flat byte layout, with one Load and one
 * Encode method for each record type. Each Load wraps the input in a BinaryReader and reads fields
 * in a fixed order. The matching Encode writes the same fields in the same order into a buffer of
 * EncodeSize bytes, so the two methods of a pair must change together. Identifier fields travel as
 * 64-bit values but are held as UInt32 in the records. Optional values and arrays are each
 * preceded by a boolean presence byte, and an array's element count comes from a count field read
 * earlier.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX11 {

public partial class DX11PayloadLoader {

 /// <summary>
 /// Reads two 64-bit ids, StartSlot, NumSamplers, a presence byte and then the optional sampler
 /// array, in the same order EncodeID3D11DEVICECONTEXT_DSGETSAMPLERS writes them. If the input is
 /// too short, BinaryReader throws EndOfStreamException. Any bytes left after the last field are
 /// ignored.
 /// </summary>
 public static ID3D11DEVICECONTEXT_DSGETSAMPLERS LoadID3D11DEVICECONTEXT_DSGETSAMPLERS(byte[] in_Data) {
  UInt32 len = 0;
  // The stream starts at offset 0 of the caller's array, and every later read advances one shared
  // position, so the order of the reads below is the byte layout.
  MemoryStream iterator = new MemoryStream(in_Data, 0, in_Data.Length);
  BinaryReader reader = new BinaryReader(iterator);
  ID3D11DEVICECONTEXT_DSGETSAMPLERS ret = new ID3D11DEVICECONTEXT_DSGETSAMPLERS();

  // Ids are stored as 64 bits on the wire, and the cast keeps only the low 32 bits. For example,
  // 0x1_0000_0005 becomes 5.
  UInt64 UINT64_ParentId = 0;
  Load(ref UINT64_ParentId, reader);
  ret.ParentId = (UInt32)UINT64_ParentId;

  UInt64 UINT64_ObjectId = 0;
  Load(ref UINT64_ObjectId, reader);
  ret.ObjectId = (UInt32)UINT64_ObjectId;

  // C# picks the Load overload from the field's declared type, and the Encode side picks its Write
  // overload the same way, so a change to a field's type changes both directions at once.
  Load(ref ret.StartSlot, reader);

  Load(ref ret.NumSamplers, reader);

  // ReadBoolean consumes one byte, and any nonzero byte counts as true. When the flag is false, no
  // array bytes follow and ppSamplers is not assigned here.
  ret.bppSamplersPtr = reader.ReadBoolean();
  if ( ret.bppSamplersPtr == true ) {
   // The count is turned into a byte size and divided back by 8, so len equals NumSamplers. For
   // example, 3 samplers give 3*8 = 24, and 24/8 = 3 elements. A count of 0 gives empty arrays and
   // consumes no bytes.
   len = (UInt32)((UInt32)ret.NumSamplers * (UInt32)sizeof(UInt64)) / 8;
   UInt64[] singleArray = new UInt64[len];
   // Elements are read as 64-bit values into a temporary array and then narrowed one by one into a
   // UInt32 array of the same length.
   LoadArray(ref singleArray, len, reader);
   ret.ppSamplers = new UInt32[len];
   CopyArray64to32(singleArray, ref ret.ppSamplers, len);
  }

  return ret;
 }

 /// <summary>
 /// Mirrors the loader field for field. A MemoryStream built over a fixed array cannot grow, so
 /// writing more bytes than EncodeSize throws NotSupportedException. Any unused tail of the buffer
 /// stays zero and is returned with the rest.
 /// </summary>
 public static byte[] EncodeID3D11DEVICECONTEXT_DSGETSAMPLERS(ID3D11DEVICECONTEXT_DSGETSAMPLERS in_pObject) {
  UInt32 len = 0;
  byte[] ret = new byte[in_pObject.EncodeSize];
  MemoryStream iterator = new MemoryStream(ret, 0, ret.Length);
  BinaryWriter writer = new BinaryWriter(iterator);

  // Widening from UInt32 to UInt64 zero-extends the value, so the loader's narrowing cast gives
  // back exactly the value written here.
  UInt64 UINT64_ParentId = (UInt64)in_pObject.ParentId;
  writer.Write(UINT64_ParentId);

  UInt64 UINT64_ObjectId = (UInt64)in_pObject.ObjectId;
  writer.Write(UINT64_ObjectId);

  writer.Write(in_pObject.StartSlot);

  writer.Write(in_pObject.NumSamplers);

  // The flag is written even when it is false, because the loader always reads this byte before
  // deciding whether an array follows.
  writer.Write(in_pObject.bppSamplersPtr);

  if ( in_pObject.bppSamplersPtr == true ) {
   // Uses the same formula as the loader, based on NumSamplers. That count was already written
   // above, so the reader knows how many elements to expect before it reaches them.
   len = (UInt32)((UInt32)in_pObject.NumSamplers * (UInt32)sizeof(UInt64)) / 8;
   UInt64[] singleArray = new UInt64[len];
   CopyArray32to64(in_pObject.ppSamplers, ref singleArray, len);
   EncodeArray(writer, singleArray, len);
  }

  return ret;
 }

 /// <summary>
 /// Unlike the samplers records, the array length here depends on a count that is itself optional,
 /// so the count's flag and value must be read before the array.
 /// </summary>
 public static ID3D11DEVICECONTEXT_DSGETSHADER LoadID3D11DEVICECONTEXT_DSGETSHADER(byte[] in_Data) {
  UInt32 len = 0;
  MemoryStream iterator = new MemoryStream(in_Data, 0, in_Data.Length);
  BinaryReader reader = new BinaryReader(iterator);
  ID3D11DEVICECONTEXT_DSGETSHADER ret = new ID3D11DEVICECONTEXT_DSGETSHADER();

  UInt64 UINT64_ParentId = 0;
  Load(ref UINT64_ParentId, reader);
  ret.ParentId = (UInt32)UINT64_ParentId;

  UInt64 UINT64_ObjectId = 0;
  Load(ref UINT64_ObjectId, reader);
  ret.ObjectId = (UInt32)UINT64_ObjectId;

  // The shader reference is one 64-bit id narrowed to UInt32, not an array, even though it sits
  // beside the class-instance array.
  UInt64 UINT64_ppDomainShader = 0;
  Load(ref UINT64_ppDomainShader, reader);
  ret.ppDomainShader = (UInt32)UINT64_ppDomainShader;

  // The class-instance count has its own presence byte. When that byte is false,
  // pNumClassInstances is not read.
  ret.bpNumClassInstancesPtr = reader.ReadBoolean();
  if ( ret.bpNumClassInstancesPtr == true ) {
   Load(ref ret.pNumClassInstances, reader);
  }

  ret.bppClassInstancesPtr = reader.ReadBoolean();
  if ( ret.bppClassInstancesPtr == true ) {
   // With the count present and equal to 4, len is (4*8)/8*1 = 4. With the count absent, len is 0
   // even when the array flag is true, so that flag byte is consumed, no elements are read, and
   // ppClassInstances becomes an empty array.
   len = ((ret.bpNumClassInstancesPtr == false ? 0 : (UInt32)ret.pNumClassInstances * (UInt32)sizeof(UInt64)) / (UInt32)sizeof(UInt64)) * 1;
   UInt64[] singleArray = new UInt64[len];
   LoadArray(ref singleArray, len, reader);
   ret.ppClassInstances = new UInt32[len];
   CopyArray64to32(singleArray, ref ret.ppClassInstances, len);
  }

  return ret;
 }

 /// <summary>
 /// Writes the same sequence the loader reads: three ids, the count flag and optional count, then
 /// the array flag and the optional array.
 /// </summary>
 public static byte[] EncodeID3D11DEVICECONTEXT_DSGETSHADER(ID3D11DEVICECONTEXT_DSGETSHADER in_pObject) {
  UInt32 len = 0;
  byte[] ret = new byte[in_pObject.EncodeSize];
  MemoryStream iterator = new MemoryStream(ret, 0, ret.Length);
  BinaryWriter writer = new BinaryWriter(iterator);

  UInt64 UINT64_ParentId = (UInt64)in_pObject.ParentId;
  writer.Write(UINT64_ParentId);

  UInt64 UINT64_ObjectId = (UInt64)in_pObject.ObjectId;
  writer.Write(UINT64_ObjectId);

  UInt64 UINT64_ppDomainShader = (UInt64)in_pObject.ppDomainShader;
  writer.Write(UINT64_ppDomainShader);

  writer.Write(in_pObject.bpNumClassInstancesPtr);

  // The count is written only behind its flag, which matches the loader reading pNumClassInstances
  // only when that flag is true.
  if ( in_pObject.bpNumClassInstancesPtr == true ) {
   writer.Write(in_pObject.pNumClassInstances);
  }

  writer.Write(in_pObject.bppClassInstancesPtr);

  if ( in_pObject.bppClassInstancesPtr == true ) {
   // If the count flag is false, len is 0 and no elements are written, whatever ppClassInstances
   // holds. This matches the loader, which then reads none.
   len = ((in_pObject.bpNumClassInstancesPtr == false ? 0 : (UInt32)in_pObject.pNumClassInstances * (UInt32)sizeof(UInt64)) / (UInt32)sizeof(UInt64)) * 1;
   UInt64[] singleArray = new UInt64[len];
   CopyArray32to64(in_pObject.ppClassInstances, ref singleArray, len);
   EncodeArray(writer, singleArray, len);
  }

  return ret;
 }

 /// <summary>
 /// Has the same layout as the samplers loader, with NumViews as the count for the view array.
 /// </summary>
 public static ID3D11DEVICECONTEXT_DSGETSHADERRESOURCES LoadID3D11DEVICECONTEXT_DSGETSHADERRESOURCES(byte[] in_Data) {
  UInt32 len = 0;
  MemoryStream iterator = new MemoryStream(in_Data, 0, in_Data.Length);
  BinaryReader reader = new BinaryReader(iterator);
  ID3D11DEVICECONTEXT_DSGETSHADERRESOURCES ret = new ID3D11DEVICECONTEXT_DSGETSHADERRESOURCES();

  UInt64 UINT64_ParentId = 0;
  Load(ref UINT64_ParentId, reader);
  ret.ParentId = (UInt32)UINT64_ParentId;

  UInt64 UINT64_ObjectId = 0;
  Load(ref UINT64_ObjectId, reader);
  ret.ObjectId = (UInt32)UINT64_ObjectId;

  Load(ref ret.StartSlot, reader);

  Load(ref ret.NumViews, reader);

  ret.bppShaderResourceViewsPtr = reader.ReadBoolean();
  if ( ret.bppShaderResourceViewsPtr == true ) {
   // len equals NumViews. For example, 2 views give 16/8 = 2 elements.
   len = (UInt32)((UInt32)ret.NumViews * (UInt32)sizeof(UInt64)) / 8;
   UInt64[] singleArray = new UInt64[len];
   LoadArray(ref singleArray, len, reader);
   ret.ppShaderResourceViews = new UInt32[len];
   CopyArray64to32(singleArray, ref ret.ppShaderResourceViews, len);
  }

  return ret;
 }

 /// <summary>
 /// Writes StartSlot and NumViews before the flag and the array, which is the order the matching
 /// loader expects.
 /// </summary>
 public static byte[] EncodeID3D11DEVICECONTEXT_DSGETSHADERRESOURCES(ID3D11DEVICECONTEXT_DSGETSHADERRESOURCES in_pObject) {
  UInt32 len = 0;
  byte[] ret = new byte[in_pObject.EncodeSize];
  MemoryStream iterator = new MemoryStream(ret, 0, ret.Length);
  BinaryWriter writer = new BinaryWriter(iterator);

  UInt64 UINT64_ParentId = (UInt64)in_pObject.ParentId;
  writer.Write(UINT64_ParentId);

  UInt64 UINT64_ObjectId = (UInt64)in_pObject.ObjectId;
  writer.Write(UINT64_ObjectId);

  writer.Write(in_pObject.StartSlot);

  writer.Write(in_pObject.NumViews);

  writer.Write(in_pObject.bppShaderResourceViewsPtr);

  if ( in_pObject.bppShaderResourceViewsPtr == true ) {
   // The element count comes from NumViews, exactly as in the loader, so both sides agree on how
   // many 64-bit values the array takes.
   len = (UInt32)((UInt32)in_pObject.NumViews * (UInt32)sizeof(UInt64)) / 8;
   UInt64[] singleArray = new UInt64[len];
   CopyArray32to64(in_pObject.ppShaderResourceViews, ref singleArray, len);
   EncodeArray(writer, singleArray, len);
  }

  return ret;
 }

 /// <summary>
 /// Reads the same shape as the other slot-range records: two ids, StartSlot, NumBuffers, a
 /// presence byte and the optional buffer array.
 /// </summary>
 public static ID3D11DEVICECONTEXT_DSSETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT_DSSETCONSTANTBUFFERS(byte[] in_Data) {
  UInt32 len = 0;
  MemoryStream iterator = new MemoryStream(in_Data, 0, in_Data.Length);
  BinaryReader reader = new BinaryReader(iterator);
  ID3D11DEVICECONTEXT_DSSETCONSTANTBUFFERS ret = new ID3D11DEVICECONTEXT_DSSETCONSTANTBUFFERS();

  UInt64 UINT64_ParentId = 0;
  Load(ref UINT64_ParentId, reader);
  ret.ParentId = (UInt32)UINT64_ParentId;

  UInt64 UINT64_ObjectId = 0;
  Load(ref UINT64_ObjectId, reader);
  ret.ObjectId = (UInt32)UINT64_ObjectId;

  Load(ref ret.StartSlot, reader);

  Load(ref ret.NumBuffers, reader);

  ret.bppConstantBuffersPtr = reader.ReadBoolean();
  if ( ret.bppConstantBuffersPtr == true ) {
   // len equals NumBuffers. For example, 5 buffers give 40/8 = 5 elements.
   len = (UInt32)((UInt32)ret.NumBuffers * (UInt32)sizeof(UInt64)) / 8;
   UInt64[] singleArray = new UInt64[len];
   LoadArray(ref singleArray, len, reader);
   ret.ppConstantBuffers = new UInt32[len];
   CopyArray64to32(singleArray, ref ret.ppConstantBuffers, len);
  }

  return ret;
 }

 /// <summary>
 /// Mirrors the loader above. The buffer array is written only when bppConstantBuffersPtr is true.
 /// </summary>
 public static byte[] EncodeID3D11DEVICECONTEXT_DSSETCONSTANTBUFFERS(ID3D11DEVICECONTEXT_DSSETCONSTANTBUFFERS in_pObject) {
  UInt32 len = 0;
  byte[] ret = new byte[in_pObject.EncodeSize];
  MemoryStream iterator = new MemoryStream(ret, 0, ret.Length);
  BinaryWriter writer = new BinaryWriter(iterator);

  UInt64 UINT64_ParentId = (UInt64)in_pObject.ParentId;
  writer.Write(UINT64_ParentId);

  UInt64 UINT64_ObjectId = (UInt64)in_pObject.ObjectId;
  writer.Write(UINT64_ObjectId);

  writer.Write(in_pObject.StartSlot);

  writer.Write(in_pObject.NumBuffers);

  writer.Write(in_pObject.bppConstantBuffersPtr);

  if ( in_pObject.bppConstantBuffersPtr == true ) {
   len = (UInt32)((UInt32)in_pObject.NumBuffers * (UInt32)sizeof(UInt64)) / 8;
   UInt64[] singleArray = new UInt64[len];
   CopyArray32to64(in_pObject.ppConstantBuffers, ref singleArray, len);
   EncodeArray(writer, singleArray, len);
  }

  return ret;
 }

 /// <summary>
 /// The byte layout is identical to the DSGETSAMPLERS record. It gets separate methods only because
 /// the record type is different.
 /// </summary>
 public static ID3D11DEVICECONTEXT_DSSETSAMPLERS LoadID3D11DEVICECONTEXT_DSSETSAMPLERS(byte[] in_Data) {
  UInt32 len = 0;
  MemoryStream iterator = new MemoryStream(in_Data, 0, in_Data.Length);
  BinaryReader reader = new BinaryReader(iterator);
  ID3D11DEVICECONTEXT_DSSETSAMPLERS ret = new ID3D11DEVICECONTEXT_DSSETSAMPLERS();

  UInt64 UINT64_ParentId = 0;
  Load(ref UINT64_ParentId, reader);
  ret.ParentId = (UInt32)UINT64_ParentId;

  UInt64 UINT64_ObjectId = 0;
  Load(ref UINT64_ObjectId, reader);
  ret.ObjectId = (UInt32)UINT64_ObjectId;

  Load(ref ret.StartSlot, reader);

  Load(ref ret.NumSamplers, reader);

  ret.bppSamplersPtr = reader.ReadBoolean();
  if ( ret.bppSamplersPtr == true ) {
   // len equals NumSamplers, and a zero count reads nothing even when the flag is set.
   len = (UInt32)((UInt32)ret.NumSamplers * (UInt32)sizeof(UInt64)) / 8;
   UInt64[] singleArray = new UInt64[len];
   LoadArray(ref singleArray, len, reader);
   ret.ppSamplers = new UInt32[len];
   CopyArray64to32(singleArray, ref ret.ppSamplers, len);
  }

  return ret;
 }

 /// <summary>
 /// Writes the same field order as its loader, so the two sampler record kinds produce
 /// byte-for-byte alike payloads for equal field values.
 /// </summary>
 public static byte[] EncodeID3D11DEVICECONTEXT_DSSETSAMPLERS(ID3D11DEVICECONTEXT_DSSETSAMPLERS in_pObject) {
  UInt32 len = 0;
  byte[] ret = new byte[in_pObject.EncodeSize];
  MemoryStream iterator = new MemoryStream(ret, 0, ret.Length);
  BinaryWriter writer = new BinaryWriter(iterator);

  UInt64 UINT64_ParentId = (UInt64)in_pObject.ParentId;
  writer.Write(UINT64_ParentId);

  UInt64 UINT64_ObjectId = (UInt64)in_pObject.ObjectId;
  writer.Write(UINT64_ObjectId);

  writer.Write(in_pObject.StartSlot);

  writer.Write(in_pObject.NumSamplers);

  writer.Write(in_pObject.bppSamplersPtr);

  if ( in_pObject.bppSamplersPtr == true ) {
   len = (UInt32)((UInt32)in_pObject.NumSamplers * (UInt32)sizeof(UInt64)) / 8;
   UInt64[] singleArray = new UInt64[len];
   CopyArray32to64(in_pObject.ppSamplers, ref singleArray, len);
   EncodeArray(writer, singleArray, len);
  }

  return ret;
 }

 /// <summary>
 /// Here the class-instance count is always present with no flag in front of it, unlike in the
 /// DSGETSHADER record. So when the array flag is true, the array length is always
 /// NumClassInstances.
 /// </summary>
 public static ID3D11DEVICECONTEXT_DSSETSHADER LoadID3D11DEVICECONTEXT_DSSETSHADER(byte[] in_Data) {
  UInt32 len = 0;
  MemoryStream iterator = new MemoryStream(in_Data, 0, in_Data.Length);
  BinaryReader reader = new BinaryReader(iterator);
  ID3D11DEVICECONTEXT_DSSETSHADER ret = new ID3D11DEVICECONTEXT_DSSETSHADER();

  UInt64 UINT64_ParentId = 0;
  Load(ref UINT64_ParentId, reader);
  ret.ParentId = (UInt32)UINT64_ParentId;

  UInt64 UINT64_ObjectId = 0;
  Load(ref UINT64_ObjectId, reader);
  ret.ObjectId = (UInt32)UINT64_ObjectId;

  UInt64 UINT64_pDomainShader = 0;
  Load(ref UINT64_pDomainShader, reader);
  ret.pDomainShader = (UInt32)UINT64_pDomainShader;

  Load(ref ret.NumClassInstances, reader);

  ret.bppClassInstancesPtr = reader.ReadBoolean();
  if ( ret.bppClassInstancesPtr == true ) {
   // len equals NumClassInstances. For example, 1 instance gives 8/8 = 1 element.
   len = (UInt32)((UInt32)ret.NumClassInstances * (UInt32)sizeof(UInt64)) / 8;
   UInt64[] singleArray = new UInt64[len];
   LoadArray(ref singleArray, len, reader);
   ret.ppClassInstances = new UInt32[len];
   CopyArray64to32(singleArray, ref ret.ppClassInstances, len);
  }

  return ret;
 }

 /// <summary>
 /// Writes the shader id and then the count without a flag, matching the loader, which reads the
 /// count unconditionally.
 /// </summary>
 public static byte[] EncodeID3D11DEVICECONTEXT_DSSETSHADER(ID3D11DEVICECONTEXT_DSSETSHADER in_pObject) {
  UInt32 len = 0;
  byte[] ret = new byte[in_pObject.EncodeSize];
  MemoryStream iterator = new MemoryStream(ret, 0, ret.Length);
  BinaryWriter writer = new BinaryWriter(iterator);

  UInt64 UINT64_ParentId = (UInt64)in_pObject.ParentId;
  writer.Write(UINT64_ParentId);

  UInt64 UINT64_ObjectId = (UInt64)in_pObject.ObjectId;
  writer.Write(UINT64_ObjectId);

  UInt64 UINT64_pDomainShader = (UInt64)in_pObject.pDomainShader;
  writer.Write(UINT64_pDomainShader);

  // The count is written before the array flag, so the loader has len available by the time it
  // reaches the array.
  writer.Write(in_pObject.NumClassInstances);

  writer.Write(in_pObject.bppClassInstancesPtr);

  if ( in_pObject.bppClassInstancesPtr == true ) {
   len = (UInt32)((UInt32)in_pObject.NumClassInstances * (UInt32)sizeof(UInt64)) / 8;
   UInt64[] singleArray = new UInt64[len];
   CopyArray32to64(in_pObject.ppClassInstances, ref singleArray, len);
   EncodeArray(writer, singleArray, len);
  }

  return ret;
 }

 /// <summary>
 /// Same layout as the DSGETSHADERRESOURCES loader: ids, StartSlot, NumViews, a presence byte and
 /// the optional view array.
 /// </summary>
 public static ID3D11DEVICECONTEXT_DSSETSHADERRESOURCES LoadID3D11DEVICECONTEXT_DSSETSHADERRESOURCES(byte[] in_Data) {
  UInt32 len = 0;
  MemoryStream iterator = new MemoryStream(in_Data, 0, in_Data.Length);
  BinaryReader reader = new BinaryReader(iterator);
  ID3D11DEVICECONTEXT_DSSETSHADERRESOURCES ret = new ID3D11DEVICECONTEXT_DSSETSHADERRESOURCES();

  UInt64 UINT64_ParentId = 0;
  Load(ref UINT64_ParentId, reader);
  ret.ParentId = (UInt32)UINT64_ParentId;

  UInt64 UINT64_ObjectId = 0;
  Load(ref UINT64_ObjectId, reader);
  ret.ObjectId = (UInt32)UINT64_ObjectId;

  Load(ref ret.StartSlot, reader);

  Load(ref ret.NumViews, reader);

  ret.bppShaderResourceViewsPtr = reader.ReadBoolean();
  if ( ret.bppShaderResourceViewsPtr == true ) {
   // len equals NumViews, and the whole array is read before the record is returned.
   len = (UInt32)((UInt32)ret.NumViews * (UInt32)sizeof(UInt64)) / 8;
   UInt64[] singleArray = new UInt64[len];
   LoadArray(ref singleArray, len, reader);
   ret.ppShaderResourceViews = new UInt32[len];
   CopyArray64to32(singleArray, ref ret.ppShaderResourceViews, len);
  }

  return ret;
 }

 /// <summary>
 /// Mirrors the loader above, including writing the flag byte when no array follows.
 /// </summary>
 public static byte[] EncodeID3D11DEVICECONTEXT_DSSETSHADERRESOURCES(ID3D11DEVICECONTEXT_DSSETSHADERRESOURCES in_pObject) {
  UInt32 len = 0;
  byte[] ret = new byte[in_pObject.EncodeSize];
  MemoryStream iterator = new MemoryStream(ret, 0, ret.Length);
  BinaryWriter writer = new BinaryWriter(iterator);

  UInt64 UINT64_ParentId = (UInt64)in_pObject.ParentId;
  writer.Write(UINT64_ParentId);

  UInt64 UINT64_ObjectId = (UInt64)in_pObject.ObjectId;
  writer.Write(UINT64_ObjectId);

  writer.Write(in_pObject.StartSlot);

  writer.Write(in_pObject.NumViews);

  writer.Write(in_pObject.bppShaderResourceViewsPtr);

  if ( in_pObject.bppShaderResourceViewsPtr == true ) {
   len = (UInt32)((UInt32)in_pObject.NumViews * (UInt32)sizeof(UInt64)) / 8;
   UInt64[] singleArray = new UInt64[len];
   CopyArray32to64(in_pObject.ppShaderResourceViews, ref singleArray, len);
   EncodeArray(writer, singleArray, len);
  }

  return ret;
 }

 /// <summary>
 /// This record has no optional parts, so no len is needed: it is three 64-bit values read in a
 /// fixed order.
 /// </summary>
 public static ID3D11DEVICECONTEXT_END LoadID3D11DEVICECONTEXT_END(byte[] in_Data) {
  MemoryStream iterator = new MemoryStream(in_Data, 0, in_Data.Length);
  BinaryReader reader = new BinaryReader(iterator);
  ID3D11DEVICECONTEXT_END ret = new ID3D11DEVICECONTEXT_END();

  UInt64 UINT64_ParentId = 0;
  Load(ref UINT64_ParentId, reader);
  ret.ParentId = (UInt32)UINT64_ParentId;

  UInt64 UINT64_ObjectId = 0;
  Load(ref UINT64_ObjectId, reader);
  ret.ObjectId = (UInt32)UINT64_ObjectId;

  UInt64 UINT64_pAsync = 0;
  Load(ref UINT64_pAsync, reader);
  ret.pAsync = (UInt32)UINT64_pAsync;

  return ret;
 }

 /// <summary>
 /// Writes exactly three UInt64 values, which is 24 bytes, so EncodeSize must be at least 24 or the
 /// last write throws.
 /// </summary>
 public static byte[] EncodeID3D11DEVICECONTEXT_END(ID3D11DEVICECONTEXT_END in_pObject) {
  byte[] ret = new byte[in_pObject.EncodeSize];
  MemoryStream iterator = new MemoryStream(ret, 0, ret.Length);
  BinaryWriter writer = new BinaryWriter(iterator);

  UInt64 UINT64_ParentId = (UInt64)in_pObject.ParentId;
  writer.Write(UINT64_ParentId);

  UInt64 UINT64_ObjectId = (UInt64)in_pObject.ObjectId;
  writer.Write(UINT64_ObjectId);

  UInt64 UINT64_pAsync = (UInt64)in_pObject.pAsync;
  writer.Write(UINT64_pAsync);

  return ret;
 }

 /// <summary>
 /// The command-list id comes before RestoreContextState. Swapping them here without swapping them
 /// in the encoder would misread both values.
 /// </summary>
 public static ID3D11DEVICECONTEXT_EXECUTECOMMANDLIST LoadID3D11DEVICECONTEXT_EXECUTECOMMANDLIST(byte[] in_Data) {
  MemoryStream iterator = new MemoryStream(in_Data, 0, in_Data.Length);
  BinaryReader reader = new BinaryReader(iterator);
  ID3D11DEVICECONTEXT_EXECUTECOMMANDLIST ret = new ID3D11DEVICECONTEXT_EXECUTECOMMANDLIST();

  UInt64 UINT64_ParentId = 0;
  Load(ref UINT64_ParentId, reader);
  ret.ParentId = (UInt32)UINT64_ParentId;

  UInt64 UINT64_ObjectId = 0;
  Load(ref UINT64_ObjectId, reader);
  ret.ObjectId = (UInt32)UINT64_ObjectId;

  UInt64 UINT64_pCommandList = 0;
  Load(ref UINT64_pCommandList, reader);
  ret.pCommandList = (UInt32)UINT64_pCommandList;

  // RestoreContextState is read with the overload chosen by its declared type, matching the
  // writer's Write call.
  Load(ref ret.RestoreContextState, reader);

  return ret;
 }

 /// <summary>
 /// Writes the ids, the command-list id and then RestoreContextState, in the order the loader reads
 /// them.
 /// </summary>
 public static byte[] EncodeID3D11DEVICECONTEXT_EXECUTECOMMANDLIST(ID3D11DEVICECONTEXT_EXECUTECOMMANDLIST in_pObject) {
  byte[] ret = new byte[in_pObject.EncodeSize];
  MemoryStream iterator = new MemoryStream(ret, 0, ret.Length);
  BinaryWriter writer = new BinaryWriter(iterator);

  UInt64 UINT64_ParentId = (UInt64)in_pObject.ParentId;
  writer.Write(UINT64_ParentId);

  UInt64 UINT64_ObjectId = (UInt64)in_pObject.ObjectId;
  writer.Write(UINT64_ObjectId);

  UInt64 UINT64_pCommandList = (UInt64)in_pObject.pCommandList;
  writer.Write(UINT64_pCommandList);

  writer.Write(in_pObject.RestoreContextState);

  return ret;
 }

 /// <summary>
 /// Here Return and the restore flag come before the command-list id, which is the reverse of the
 /// ExecuteCommandList record. Keep this order in step with the encoder.
 /// </summary>
 public static ID3D11DEVICECONTEXT_FINISHCOMMANDLIST LoadID3D11DEVICECONTEXT_FINISHCOMMANDLIST(byte[] in_Data) {
  MemoryStream iterator = new MemoryStream(in_Data, 0, in_Data.Length);
  BinaryReader reader = new BinaryReader(iterator);
  ID3D11DEVICECONTEXT_FINISHCOMMANDLIST ret = new ID3D11DEVICECONTEXT_FINISHCOMMANDLIST();

  UInt64 UINT64_ParentId = 0;
  Load(ref UINT64_ParentId, reader);
  ret.ParentId = (UInt32)UINT64_ParentId;

  UInt64 UINT64_ObjectId = 0;
  Load(ref UINT64_ObjectId, reader);
  ret.ObjectId = (UInt32)UINT64_ObjectId;

  // Return is read directly after the two ids, before any other field.
  Load(ref ret.Return, reader);

  Load(ref ret.RestoreDeferredContextState, reader);

  UInt64 UINT64_ppCommandList = 0;
  Load(ref UINT64_ppCommandList, reader);
  ret.ppCommandList = (UInt32)UINT64_ppCommandList;

  return ret;
 }

 /// <summary>
 /// Writes Return, then RestoreDeferredContextState, then the widened command-list id, matching the
 /// loader.
 /// </summary>
 public static byte[] EncodeID3D11DEVICECONTEXT_FINISHCOMMANDLIST(ID3D11DEVICECONTEXT_FINISHCOMMANDLIST in_pObject) {
  byte[] ret = new byte[in_pObject.EncodeSize];
  MemoryStream iterator = new MemoryStream(ret, 0, ret.Length);
  BinaryWriter writer = new BinaryWriter(iterator);

  UInt64 UINT64_ParentId = (UInt64)in_pObject.ParentId;
  writer.Write(UINT64_ParentId);

  UInt64 UINT64_ObjectId = (UInt64)in_pObject.ObjectId;
  writer.Write(UINT64_ObjectId);

  writer.Write(in_pObject.Return);

  writer.Write(in_pObject.RestoreDeferredContextState);

  UInt64 UINT64_ppCommandList = (UInt64)in_pObject.ppCommandList;
  writer.Write(UINT64_ppCommandList);

  return ret;
 }

 /// <summary>
 /// The record carries only the two ids, so the payload is two 64-bit values.
 /// </summary>
 public static ID3D11DEVICECONTEXT_FLUSH LoadID3D11DEVICECONTEXT_FLUSH(byte[] in_Data) {
  MemoryStream iterator = new MemoryStream(in_Data, 0, in_Data.Length);
  BinaryReader reader = new BinaryReader(iterator);
  ID3D11DEVICECONTEXT_FLUSH ret = new ID3D11DEVICECONTEXT_FLUSH();

  UInt64 UINT64_ParentId = 0;
  Load(ref UINT64_ParentId, reader);
  ret.ParentId = (UInt32)UINT64_ParentId;

  UInt64 UINT64_ObjectId = 0;
  Load(ref UINT64_ObjectId, reader);
  ret.ObjectId = (UInt32)UINT64_ObjectId;

  return ret;
 }

 /// <summary>
 /// Writes 16 bytes in total, so EncodeSize needs to be at least that.
 /// </summary>
 public static byte[] EncodeID3D11DEVICECONTEXT_FLUSH(ID3D11DEVICECONTEXT_FLUSH in_pObject) {
  byte[] ret = new byte[in_pObject.EncodeSize];
  MemoryStream iterator = new MemoryStream(ret, 0, ret.Length);
  BinaryWriter writer = new BinaryWriter(iterator);

  UInt64 UINT64_ParentId = (UInt64)in_pObject.ParentId;
  writer.Write(UINT64_ParentId);

  UInt64 UINT64_ObjectId = (UInt64)in_pObject.ObjectId;
  writer.Write(UINT64_ObjectId);

  return ret;
 }

 /// <summary>
 /// Reads the two ids followed by a single 64-bit view id, narrowed to UInt32 like the others.
 /// </summary>
 public static ID3D11DEVICECONTEXT_GENERATEMIPS LoadID3D11DEVICECONTEXT_GENERATEMIPS(byte[] in_Data) {
  MemoryStream iterator = new MemoryStream(in_Data, 0, in_Data.Length);
  BinaryReader reader = new BinaryReader(iterator);
  ID3D11DEVICECONTEXT_GENERATEMIPS ret = new ID3D11DEVICECONTEXT_GENERATEMIPS();

  UInt64 UINT64_ParentId = 0;
  Load(ref UINT64_ParentId, reader);
  ret.ParentId = (UInt32)UINT64_ParentId;

  UInt64 UINT64_ObjectId = 0;
  Load(ref UINT64_ObjectId, reader);
  ret.ObjectId = (UInt32)UINT64_ObjectId;

  UInt64 UINT64_pShaderResourceView = 0;
  Load(ref UINT64_pShaderResourceView, reader);
  ret.pShaderResourceView = (UInt32)UINT64_pShaderResourceView;

  return ret;
 }

 /// <summary>
 /// Writes three widened ids, which is 24 bytes, in the loader's order.
 /// </summary>
 public static byte[] EncodeID3D11DEVICECONTEXT_GENERATEMIPS(ID3D11DEVICECONTEXT_GENERATEMIPS in_pObject) {
  byte[] ret = new byte[in_pObject.EncodeSize];
  MemoryStream iterator = new MemoryStream(ret, 0, ret.Length);
  BinaryWriter writer = new BinaryWriter(iterator);

  UInt64 UINT64_ParentId = (UInt64)in_pObject.ParentId;
  writer.Write(UINT64_ParentId);

  UInt64 UINT64_ObjectId = (UInt64)in_pObject.ObjectId;
  writer.Write(UINT64_ObjectId);

  UInt64 UINT64_pShaderResourceView = (UInt64)in_pObject.pShaderResourceView;
  writer.Write(UINT64_pShaderResourceView);

  return ret;
 }

 /// <summary>
 /// The only field after the ids is Return, read with the overload chosen by its type.
 /// </summary>
 public static ID3D11DEVICECONTEXT_GETCONTEXTFLAGS LoadID3D11DEVICECONTEXT_GETCONTEXTFLAGS(byte[] in_Data) {
  MemoryStream iterator = new MemoryStream(in_Data, 0, in_Data.Length);
  BinaryReader reader = new BinaryReader(iterator);
  ID3D11DEVICECONTEXT_GETCONTEXTFLAGS ret = new ID3D11DEVICECONTEXT_GETCONTEXTFLAGS();

  UInt64 UINT64_ParentId = 0;
  Load(ref UINT64_ParentId, reader);
  ret.ParentId = (UInt32)UINT64_ParentId;

  UInt64 UINT64_ObjectId = 0;
  Load(ref UINT64_ObjectId, reader);
  ret.ObjectId = (UInt32)UINT64_ObjectId;

  Load(ref ret.Return, reader);

  return ret;
 }

 /// <summary>
 /// Mirrors the loader: two ids followed by Return.
 /// </summary>
 public static byte[] EncodeID3D11DEVICECONTEXT_GETCONTEXTFLAGS(ID3D11DEVICECONTEXT_GETCONTEXTFLAGS in_pObject) {
  byte[] ret = new byte[in_pObject.EncodeSize];
  MemoryStream iterator = new MemoryStream(ret, 0, ret.Length);
  BinaryWriter writer = new BinaryWriter(iterator);

  UInt64 UINT64_ParentId = (UInt64)in_pObject.ParentId;
  writer.Write(UINT64_ParentId);

  UInt64 UINT64_ObjectId = (UInt64)in_pObject.ObjectId;
  writer.Write(UINT64_ObjectId);

  writer.Write(in_pObject.Return);

  return ret;
 }

 /// <summary>
 /// pData is optional, but DataSize and GetDataFlags always follow it. The flag byte and the
 /// optional pData must therefore be consumed first, or the later reads shift.
 /// </summary>
 public static ID3D11DEVICECONTEXT_GETDATA LoadID3D11DEVICECONTEXT_GETDATA(byte[] in_Data) {
  MemoryStream iterator = new MemoryStream(in_Data, 0, in_Data.Length);
  BinaryReader reader = new BinaryReader(iterator);
  ID3D11DEVICECONTEXT_GETDATA ret = new ID3D11DEVICECONTEXT_GETDATA();

  UInt64 UINT64_ParentId = 0;
  Load(ref UINT64_ParentId, reader);
  ret.ParentId = (UInt32)UINT64_ParentId;

  UInt64 UINT64_ObjectId = 0;
  Load(ref UINT64_ObjectId, reader);
  ret.ObjectId = (UInt32)UINT64_ObjectId;

  // In this record Return comes before pAsync, so it precedes the async id on the wire.
  Load(ref ret.Return, reader);

  UInt64 UINT64_pAsync = 0;
  Load(ref UINT64_pAsync, reader);
  ret.pAsync = (UInt32)UINT64_pAsync;

  // When the flag is false, pData is skipped and the next bytes are read as DataSize.
  ret.bpDataPtr = reader.ReadBoolean();
  if ( ret.bpDataPtr == true ) {
   Load(ref ret.pData, reader);
  }

  Load(ref ret.DataSize, reader);

  Load(ref ret.GetDataFlags, reader);

  return ret;
 }

 /// <summary>
 /// Writes the same sequence the loader reads: ids, Return, the async id, the optional pData,
 /// DataSize and GetDataFlags.
 /// </summary>
 public static byte[] EncodeID3D11DEVICECONTEXT_GETDATA(ID3D11DEVICECONTEXT_GETDATA in_pObject) {
  byte[] ret = new byte[in_pObject.EncodeSize];
  MemoryStream iterator = new MemoryStream(ret, 0, ret.Length);
  BinaryWriter writer = new BinaryWriter(iterator);

  UInt64 UINT64_ParentId = (UInt64)in_pObject.ParentId;
  writer.Write(UINT64_ParentId);

  UInt64 UINT64_ObjectId = (UInt64)in_pObject.ObjectId;
  writer.Write(UINT64_ObjectId);

  writer.Write(in_pObject.Return);

  UInt64 UINT64_pAsync = (UInt64)in_pObject.pAsync;
  writer.Write(UINT64_pAsync);

  writer.Write(in_pObject.bpDataPtr);

  // pData is written only behind its flag. DataSize is still written afterwards in every case.
  if ( in_pObject.bpDataPtr == true ) {
   writer.Write(in_pObject.pData);
  }

  writer.Write(in_pObject.DataSize);

  writer.Write(in_pObject.GetDataFlags);

  return ret;
 }

 /// <summary>
 /// Reads two ids and the device id, each as a 64-bit value narrowed to UInt32.
 /// </summary>
 public static ID3D11DEVICECONTEXT_GETDEVICE LoadID3D11DEVICECONTEXT_GETDEVICE(byte[] in_Data) {
  MemoryStream iterator = new MemoryStream(in_Data, 0, in_Data.Length);
  BinaryReader reader = new BinaryReader(iterator);
  ID3D11DEVICECONTEXT_GETDEVICE ret = new ID3D11DEVICECONTEXT_GETDEVICE();

  UInt64 UINT64_ParentId = 0;
  Load(ref UINT64_ParentId, reader);
  ret.ParentId = (UInt32)UINT64_ParentId;

  UInt64 UINT64_ObjectId = 0;
  Load(ref UINT64_ObjectId, reader);
  ret.ObjectId = (UInt32)UINT64_ObjectId;

  UInt64 UINT64_ppDevice = 0;
  Load(ref UINT64_ppDevice, reader);
  ret.ppDevice = (UInt32)UINT64_ppDevice;

  return ret;
 }

 /// <summary>
 /// Writes three widened ids in the same order as the loader.
 /// </summary>
 public static byte[] EncodeID3D11DEVICECONTEXT_GETDEVICE(ID3D11DEVICECONTEXT_GETDEVICE in_pObject) {
  byte[] ret = new byte[in_pObject.EncodeSize];
  MemoryStream iterator = new MemoryStream(ret, 0, ret.Length);
  BinaryWriter writer = new BinaryWriter(iterator);

  UInt64 UINT64_ParentId = (UInt64)in_pObject.ParentId;
  writer.Write(UINT64_ParentId);

  UInt64 UINT64_ObjectId = (UInt64)in_pObject.ObjectId;
  writer.Write(UINT64_ObjectId);

  UInt64 UINT64_ppDevice = (UInt64)in_pObject.ppDevice;
  writer.Write(UINT64_ppDevice);

  return ret;
 }

 /// <summary>
 /// Reads the predicate id unconditionally, and then the predicate value only when its presence
 /// byte is true.
 /// </summary>
 public static ID3D11DEVICECONTEXT_GETPREDICATION LoadID3D11DEVICECONTEXT_GETPREDICATION(byte[] in_Data) {
  MemoryStream iterator = new MemoryStream(in_Data, 0, in_Data.Length);
  BinaryReader reader = new BinaryReader(iterator);
  ID3D11DEVICECONTEXT_GETPREDICATION ret = new ID3D11DEVICECONTEXT_GETPREDICATION();

  UInt64 UINT64_ParentId = 0;
  Load(ref UINT64_ParentId, reader);
  ret.ParentId = (UInt32)UINT64_ParentId;

  UInt64 UINT64_ObjectId = 0;
  Load(ref UINT64_ObjectId, reader);
  ret.ObjectId = (UInt32)UINT64_ObjectId;

  UInt64 UINT64_ppPredicate = 0;
  Load(ref UINT64_ppPredicate, reader);
  ret.ppPredicate = (UInt32)UINT64_ppPredicate;

  // With the flag false, pPredicateValue is not read and the record ends here.
  ret.bpPredicateValuePtr = reader.ReadBoolean();
  if ( ret.bpPredicateValuePtr == true ) {
   Load(ref ret.pPredicateValue, reader);
  }

  return ret;
 }

 /// <summary>
 /// Mirrors the loader. The presence byte is always written, and the value only when it is set.
 /// </summary>
 public static byte[] EncodeID3D11DEVICECONTEXT_GETPREDICATION(ID3D11DEVICECONTEXT_GETPREDICATION in_pObject) {
  byte[] ret = new byte[in_pObject.EncodeSize];
  MemoryStream iterator = new MemoryStream(ret, 0, ret.Length);
  BinaryWriter writer = new BinaryWriter(iterator);

  UInt64 UINT64_ParentId = (UInt64)in_pObject.ParentId;
  writer.Write(UINT64_ParentId);

  UInt64 UINT64_ObjectId = (UInt64)in_pObject.ObjectId;
  writer.Write(UINT64_ObjectId);

  UInt64 UINT64_ppPredicate = (UInt64)in_pObject.ppPredicate;
  writer.Write(UINT64_ppPredicate);

  writer.Write(in_pObject.bpPredicateValuePtr);

  // The value's byte width follows pPredicateValue's declared type through Write overload
  // resolution, and the loader's Load call must resolve to the matching type.
  if ( in_pObject.bpPredicateValuePtr == true ) {
   writer.Write(in_pObject.pPredicateValue);
  }

  return ret;
 }

}
}
