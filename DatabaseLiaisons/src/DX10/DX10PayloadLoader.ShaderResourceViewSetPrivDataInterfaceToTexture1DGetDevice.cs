/*
 * Converts Direct3D 10 call records and resource descriptions between flat byte arrays and typed
 * objects, with one Load and one Encode method per record type. Each Load method wraps the input
 * in a BinaryReader and fills a new object field by field. Each Encode method writes the same
 * fields, in the same order, into a buffer sized by the object's EncodeSize. Reading and writing
 * stay compatible only while the field order, the byte widths and any presence flags are the same
 * on both sides. Most call records begin with a ParentId and an ObjectId, each stored as 64 bits,
 * followed by a four-byte Return value.
 */
using System;
using System.IO;

//Struct encode and decode
namespace Database.Liaisons.DX10
{
      public partial class DX10PayloadLoader
      {
            /// <summary>
            /// Reads a set-private-data-interface record: parent id, object id, return value, a
            /// GUID and the pData value, consumed in exactly the order
            /// EncodeID3D10SHADERRESOURCEVIEW_SETPRIVATEDATAINTERFACE writes them.
            /// </summary>
            public static ID3D10SHADERRESOURCEVIEW_SETPRIVATEDATAINTERFACE LoadID3D10SHADERRESOURCEVIEW_SETPRIVATEDATAINTERFACE(byte[] in_Data)
            {

                  ID3D10SHADERRESOURCEVIEW_SETPRIVATEDATAINTERFACE toReturn = new ID3D10SHADERRESOURCEVIEW_SETPRIVATEDATAINTERFACE();

                  // The stream covers the whole input array, so reading starts at byte 0, and
                  // running past the end of the data makes the BinaryReader throw
                  // EndOfStreamException.
                  MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
                  BinaryReader Reader = new BinaryReader(Stream);

                  ulong tmpUlong = 0;

                  // Each id takes eight bytes in the record but is kept as a uint. In the default
                  // unchecked context the cast keeps only the low 32 bits, so a stored
                  // 0x1_0000_0005 loads as 5.
                  Load(ref tmpUlong, Reader);
                  toReturn.ParentId = (uint)tmpUlong;
                  Load(ref tmpUlong, Reader);
                  toReturn.ObjectId = (uint)tmpUlong;
                  // Return comes straight after the two eight-byte ids, at byte offset 16, and the
                  // encoder writes it as four bytes.
                  Load(ref toReturn.Return, Reader);
                  // The GUID is parsed by the shared LoadGUID helper on the same reader, so pData
                  // is read from wherever that helper leaves the stream position.
                  toReturn.guid = LoadGUID(Reader);

                  Load(ref toReturn.pData, Reader);

                  return toReturn;
            }

            /// <summary>
            /// Serializes the record into a new array of exactly EncodeSize bytes, mirroring the
            /// read order of LoadID3D10SHADERRESOURCEVIEW_SETPRIVATEDATAINTERFACE.
            /// </summary>
            public static byte[] EncodeID3D10SHADERRESOURCEVIEW_SETPRIVATEDATAINTERFACE(ID3D10SHADERRESOURCEVIEW_SETPRIVATEDATAINTERFACE in_pObject)
            {

                  // A MemoryStream built over an existing array cannot grow. Writing past
                  // EncodeSize throws NotSupportedException, and writing fewer bytes leaves the
                  // remaining bytes of the returned array zero.
                  byte[] toReturn = new byte[in_pObject.EncodeSize];
                  MemoryStream Stream = new MemoryStream(toReturn, 0, toReturn.Length);
                  BinaryWriter Writer = new BinaryWriter(Stream);

                  // The 32-bit id is widened to ulong so that Write emits eight bytes, matching
                  // the 64-bit read in the loader.
                  ulong tmpUlong = in_pObject.ParentId;

                  Writer.Write(tmpUlong);

                  tmpUlong = in_pObject.ObjectId;

                  Writer.Write(tmpUlong);

                  // The cast fixes Return at four bytes, whatever its declared type is.
                  Writer.Write((UInt32)in_pObject.Return);

                  EncodeGUID(Writer, in_pObject.guid);

                  // pData is always written as eight bytes, which gives 8 + 8 + 4 + GUID + 8 bytes
                  // in total for this record.
                  Writer.Write((UInt64)in_pObject.pData);

                  // The whole buffer is returned, not just the bytes actually written, so the
                  // result length always equals EncodeSize.
                  return toReturn;
            }

            //Struct encode and decode
            public static ID3D10STATEBLOCK_ADDREF LoadID3D10STATEBLOCK_ADDREF(byte[] in_Data)
            {

                  // The add-ref record holds only the common header: two eight-byte ids and the
                  // return value.
                  ID3D10STATEBLOCK_ADDREF toReturn = new ID3D10STATEBLOCK_ADDREF();

                  MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
                  BinaryReader Reader = new BinaryReader(Stream);

                  ulong tmpUlong = 0;

                  Load(ref tmpUlong, Reader);
                  toReturn.ParentId = (uint)tmpUlong;
                  Load(ref tmpUlong, Reader);
                  toReturn.ObjectId = (uint)tmpUlong;
                  Load(ref toReturn.Return, Reader);

                  return toReturn;
            }

            /// <summary>
            /// Writes 8 + 8 + 4 = 20 bytes. An EncodeSize below 20 makes a write throw, and any
            /// larger value leaves zero padding at the end.
            /// </summary>
            public static byte[] EncodeID3D10STATEBLOCK_ADDREF(ID3D10STATEBLOCK_ADDREF in_pObject)
            {

                  byte[] toReturn = new byte[in_pObject.EncodeSize];
                  MemoryStream Stream = new MemoryStream(toReturn, 0, toReturn.Length);
                  BinaryWriter Writer = new BinaryWriter(Stream);

                  ulong tmpUlong = in_pObject.ParentId;

                  Writer.Write(tmpUlong);

                  tmpUlong = in_pObject.ObjectId;

                  Writer.Write(tmpUlong);

                  Writer.Write((UInt32)in_pObject.Return);

                  return toReturn;
            }

            //Struct encode and decode
            public static ID3D10STATEBLOCK_APPLY LoadID3D10STATEBLOCK_APPLY(byte[] in_Data)
            {

                  // Same three-field layout as the add-ref record: parent id, object id, return
                  // value.
                  ID3D10STATEBLOCK_APPLY toReturn = new ID3D10STATEBLOCK_APPLY();

                  MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
                  BinaryReader Reader = new BinaryReader(Stream);

                  ulong tmpUlong = 0;

                  Load(ref tmpUlong, Reader);
                  toReturn.ParentId = (uint)tmpUlong;
                  Load(ref tmpUlong, Reader);
                  toReturn.ObjectId = (uint)tmpUlong;
                  Load(ref toReturn.Return, Reader);

                  return toReturn;
            }

            public static byte[] EncodeID3D10STATEBLOCK_APPLY(ID3D10STATEBLOCK_APPLY in_pObject)
            {

                  // As with the other header-only records, EncodeSize must be at least 20 bytes
                  // for the three writes to fit.
                  byte[] toReturn = new byte[in_pObject.EncodeSize];
                  MemoryStream Stream = new MemoryStream(toReturn, 0, toReturn.Length);
                  BinaryWriter Writer = new BinaryWriter(Stream);

                  ulong tmpUlong = in_pObject.ParentId;

                  Writer.Write(tmpUlong);

                  tmpUlong = in_pObject.ObjectId;

                  Writer.Write(tmpUlong);

                  Writer.Write((UInt32)in_pObject.Return);

                  return toReturn;
            }

            //Struct encode and decode
            public static ID3D10STATEBLOCK_CAPTURE LoadID3D10STATEBLOCK_CAPTURE(byte[] in_Data)
            {

                  // Capture records share the header-only layout, so Load and Encode differ from
                  // the apply pair only in the type they build.
                  ID3D10STATEBLOCK_CAPTURE toReturn = new ID3D10STATEBLOCK_CAPTURE();

                  MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
                  BinaryReader Reader = new BinaryReader(Stream);

                  ulong tmpUlong = 0;

                  Load(ref tmpUlong, Reader);
                  toReturn.ParentId = (uint)tmpUlong;
                  Load(ref tmpUlong, Reader);
                  toReturn.ObjectId = (uint)tmpUlong;
                  Load(ref toReturn.Return, Reader);

                  return toReturn;
            }

            public static byte[] EncodeID3D10STATEBLOCK_CAPTURE(ID3D10STATEBLOCK_CAPTURE in_pObject)
            {

                  byte[] toReturn = new byte[in_pObject.EncodeSize];
                  MemoryStream Stream = new MemoryStream(toReturn, 0, toReturn.Length);
                  BinaryWriter Writer = new BinaryWriter(Stream);

                  ulong tmpUlong = in_pObject.ParentId;

                  Writer.Write(tmpUlong);

                  tmpUlong = in_pObject.ObjectId;

                  Writer.Write(tmpUlong);

                  Writer.Write((UInt32)in_pObject.Return);

                  return toReturn;
            }

            //Struct encode and decode
            public static ID3D10STATEBLOCK_GETDEVICE LoadID3D10STATEBLOCK_GETDEVICE(byte[] in_Data)
            {

                  // The get-device record appends a device pointer value after the return value,
                  // at byte offset 20.
                  ID3D10STATEBLOCK_GETDEVICE toReturn = new ID3D10STATEBLOCK_GETDEVICE();

                  MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
                  BinaryReader Reader = new BinaryReader(Stream);

                  ulong tmpUlong = 0;

                  Load(ref tmpUlong, Reader);
                  toReturn.ParentId = (uint)tmpUlong;
                  Load(ref tmpUlong, Reader);
                  toReturn.ObjectId = (uint)tmpUlong;
                  Load(ref toReturn.Return, Reader);
                  // ppDevice is also stored as 64 bits and narrowed to uint, keeping only the low
                  // 32 bits.
                  Load(ref tmpUlong, Reader);
                  toReturn.ppDevice = (uint)tmpUlong;

                  return toReturn;
            }

            /// <summary>
            /// Writes parent id, object id, return value and then ppDevice, for 8 + 8 + 4 + 8 = 28
            /// bytes.
            /// </summary>
            public static byte[] EncodeID3D10STATEBLOCK_GETDEVICE(ID3D10STATEBLOCK_GETDEVICE in_pObject)
            {

                  byte[] toReturn = new byte[in_pObject.EncodeSize];
                  MemoryStream Stream = new MemoryStream(toReturn, 0, toReturn.Length);
                  BinaryWriter Writer = new BinaryWriter(Stream);

                  ulong tmpUlong = in_pObject.ParentId;

                  Writer.Write(tmpUlong);

                  tmpUlong = in_pObject.ObjectId;

                  Writer.Write(tmpUlong);

                  Writer.Write((UInt32)in_pObject.Return);

                  // ppDevice is widened back to eight bytes so its size matches the 64-bit read in
                  // the loader.
                  tmpUlong = (ulong)in_pObject.ppDevice;

                  Writer.Write(tmpUlong);

                  return toReturn;
            }

            //Struct encode and decode
            public static ID3D10STATEBLOCK_QUERYINTERFACE LoadID3D10STATEBLOCK_QUERYINTERFACE(byte[] in_Data)
            {

                  // The query-interface record carries an interface GUID and an optional ppv value
                  // guarded by a one-byte presence flag.
                  ID3D10STATEBLOCK_QUERYINTERFACE toReturn = new ID3D10STATEBLOCK_QUERYINTERFACE();

                  MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
                  BinaryReader Reader = new BinaryReader(Stream);

                  ulong tmpUlong = 0;

                  Load(ref tmpUlong, Reader);
                  toReturn.ParentId = (uint)tmpUlong;
                  Load(ref tmpUlong, Reader);
                  toReturn.ObjectId = (uint)tmpUlong;
                  Load(ref toReturn.Return, Reader);
                  toReturn.iid = LoadGUID(Reader);

                  // ReadBoolean consumes one byte and treats any nonzero byte as true. The flag
                  // decides whether the next eight bytes belong to ppv.
                  toReturn.bppvPtr = Reader.ReadBoolean();
                  if (toReturn.bppvPtr)
                  {
                        // When the flag is false, nothing more is read and ppv keeps the default
                        // value it received at construction.
                        Load(ref toReturn.ppv, Reader);
                  }

                  return toReturn;
            }

            /// <summary>
            /// Output layout: ids, return value, GUID, one flag byte, then eight ppv bytes only
            /// when bppvPtr is set. EncodeSize has to account for whether that tail is present.
            /// </summary>
            public static byte[] EncodeID3D10STATEBLOCK_QUERYINTERFACE(ID3D10STATEBLOCK_QUERYINTERFACE in_pObject)
            {

                  byte[] toReturn = new byte[in_pObject.EncodeSize];
                  MemoryStream Stream = new MemoryStream(toReturn, 0, toReturn.Length);
                  BinaryWriter Writer = new BinaryWriter(Stream);

                  ulong tmpUlong = in_pObject.ParentId;

                  Writer.Write(tmpUlong);

                  tmpUlong = in_pObject.ObjectId;

                  Writer.Write(tmpUlong);

                  Writer.Write((UInt32)in_pObject.Return);

                  EncodeGUID(Writer, in_pObject.iid);

                  // Write(bool) emits a single byte, 1 or 0, which ReadBoolean in the loader reads
                  // back. The ppv write stays conditional on the same flag so both sides agree on
                  // the record length.
                  Writer.Write((bool)in_pObject.bppvPtr);  if (in_pObject.bppvPtr)
                  {
                        Writer.Write((UInt64)in_pObject.ppv);
                  }

                  return toReturn;
            }
            /// <summary>
            /// Release records use the header-only layout of two eight-byte ids and a four-byte
            /// return value.
            /// </summary>
            public static ID3D10STATEBLOCK_RELEASE LoadID3D10STATEBLOCK_RELEASE(byte[] in_Data)
            {

                  ID3D10STATEBLOCK_RELEASE toReturn = new ID3D10STATEBLOCK_RELEASE();

                  MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
                  BinaryReader Reader = new BinaryReader(Stream);

                  ulong tmpUlong = 0;

                  Load(ref tmpUlong, Reader);
                  toReturn.ParentId = (uint)tmpUlong;
                  Load(ref tmpUlong, Reader);
                  toReturn.ObjectId = (uint)tmpUlong;
                  Load(ref toReturn.Return, Reader);

                  return toReturn;
            }

            /// <summary>
            /// Produces the same 20-byte body as the other header-only encoders.
            /// </summary>
            public static byte[] EncodeID3D10STATEBLOCK_RELEASE(ID3D10STATEBLOCK_RELEASE in_pObject)
            {

                  byte[] toReturn = new byte[in_pObject.EncodeSize];
                  MemoryStream Stream = new MemoryStream(toReturn, 0, toReturn.Length);
                  BinaryWriter Writer = new BinaryWriter(Stream);

                  ulong tmpUlong = in_pObject.ParentId;

                  Writer.Write(tmpUlong);

                  tmpUlong = in_pObject.ObjectId;

                  Writer.Write(tmpUlong);

                  Writer.Write((UInt32)in_pObject.Return);

                  return toReturn;
            }

            //Struct encode and decode
            public static ID3D10STATEBLOCK_RELEASEALLDEVICEOBJECTS LoadID3D10STATEBLOCK_RELEASEALLDEVICEOBJECTS(byte[] in_Data)
            {

                  // Release-all-device-objects records also carry only the common header.
                  ID3D10STATEBLOCK_RELEASEALLDEVICEOBJECTS toReturn = new ID3D10STATEBLOCK_RELEASEALLDEVICEOBJECTS();

                  MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
                  BinaryReader Reader = new BinaryReader(Stream);

                  ulong tmpUlong = 0;

                  Load(ref tmpUlong, Reader);
                  toReturn.ParentId = (uint)tmpUlong;
                  Load(ref tmpUlong, Reader);
                  toReturn.ObjectId = (uint)tmpUlong;
                  Load(ref toReturn.Return, Reader);

                  return toReturn;
            }

            /// <summary>
            /// Same three writes as the other header-only encoders; only the parameter type
            /// differs.
            /// </summary>
            public static byte[] EncodeID3D10STATEBLOCK_RELEASEALLDEVICEOBJECTS(ID3D10STATEBLOCK_RELEASEALLDEVICEOBJECTS in_pObject)
            {

                  byte[] toReturn = new byte[in_pObject.EncodeSize];
                  MemoryStream Stream = new MemoryStream(toReturn, 0, toReturn.Length);
                  BinaryWriter Writer = new BinaryWriter(Stream);

                  ulong tmpUlong = in_pObject.ParentId;

                  Writer.Write(tmpUlong);

                  tmpUlong = in_pObject.ObjectId;

                  Writer.Write(tmpUlong);

                  Writer.Write((UInt32)in_pObject.Return);

                  return toReturn;
            }
            /// <summary>
            /// Switch-to-ref add-ref records follow the same header-only layout as the state block
            /// ones.
            /// </summary>
            public static ID3D10SWITCHTOREF_ADDREF LoadID3D10SWITCHTOREF_ADDREF(byte[] in_Data)
            {

                  ID3D10SWITCHTOREF_ADDREF toReturn = new ID3D10SWITCHTOREF_ADDREF();

                  MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
                  BinaryReader Reader = new BinaryReader(Stream);

                  ulong tmpUlong = 0;

                  Load(ref tmpUlong, Reader);
                  toReturn.ParentId = (uint)tmpUlong;
                  Load(ref tmpUlong, Reader);
                  toReturn.ObjectId = (uint)tmpUlong;
                  Load(ref toReturn.Return, Reader);

                  return toReturn;
            }

            /// <summary>
            /// Writes the 20-byte header body: two widened ids and the four-byte return value.
            /// </summary>
            public static byte[] EncodeID3D10SWITCHTOREF_ADDREF(ID3D10SWITCHTOREF_ADDREF in_pObject)
            {

                  byte[] toReturn = new byte[in_pObject.EncodeSize];
                  MemoryStream Stream = new MemoryStream(toReturn, 0, toReturn.Length);
                  BinaryWriter Writer = new BinaryWriter(Stream);

                  ulong tmpUlong = in_pObject.ParentId;

                  Writer.Write(tmpUlong);

                  tmpUlong = in_pObject.ObjectId;

                  Writer.Write(tmpUlong);

                  Writer.Write((UInt32)in_pObject.Return);

                  return toReturn;
            }

            //Struct encode and decode
            public static ID3D10SWITCHTOREF_GETUSEREF LoadID3D10SWITCHTOREF_GETUSEREF(byte[] in_Data)
            {

                  // Only the header and return value are read here. No separate use-ref field
                  // appears in this record, so the return value is the only payload.
                  ID3D10SWITCHTOREF_GETUSEREF toReturn = new ID3D10SWITCHTOREF_GETUSEREF();

                  MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
                  BinaryReader Reader = new BinaryReader(Stream);

                  ulong tmpUlong = 0;

                  Load(ref tmpUlong, Reader);
                  toReturn.ParentId = (uint)tmpUlong;
                  Load(ref tmpUlong, Reader);
                  toReturn.ObjectId = (uint)tmpUlong;
                  Load(ref toReturn.Return, Reader);

                  return toReturn;
            }

            /// <summary>
            /// Writes the same 20 bytes as the other header-only encoders.
            /// </summary>
            public static byte[] EncodeID3D10SWITCHTOREF_GETUSEREF(ID3D10SWITCHTOREF_GETUSEREF in_pObject)
            {

                  byte[] toReturn = new byte[in_pObject.EncodeSize];
                  MemoryStream Stream = new MemoryStream(toReturn, 0, toReturn.Length);
                  BinaryWriter Writer = new BinaryWriter(Stream);

                  ulong tmpUlong = in_pObject.ParentId;

                  Writer.Write(tmpUlong);

                  tmpUlong = in_pObject.ObjectId;

                  Writer.Write(tmpUlong);

                  Writer.Write((UInt32)in_pObject.Return);

                  return toReturn;
            }

            //Struct encode and decode
            public static ID3D10SWITCHTOREF_QUERYINTERFACE LoadID3D10SWITCHTOREF_QUERYINTERFACE(byte[] in_Data)
            {

                  // Unlike the state block query-interface record, this one has no presence flag:
                  // ppvObject is always present as eight bytes after the GUID.
                  ID3D10SWITCHTOREF_QUERYINTERFACE toReturn = new ID3D10SWITCHTOREF_QUERYINTERFACE();

                  MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
                  BinaryReader Reader = new BinaryReader(Stream);

                  ulong tmpUlong = 0;

                  Load(ref tmpUlong, Reader);
                  toReturn.ParentId = (uint)tmpUlong;
                  Load(ref tmpUlong, Reader);
                  toReturn.ObjectId = (uint)tmpUlong;
                  Load(ref toReturn.Return, Reader);
                  toReturn.riid = LoadGUID(Reader);
                  // ppvObject is narrowed from 64 to 32 bits like the ids, so any high bits are
                  // dropped.
                  Load(ref tmpUlong, Reader);
                  toReturn.ppvObject = (uint)tmpUlong;

                  return toReturn;
            }

            /// <summary>
            /// Writes ids, return value, riid and an always-present eight-byte ppvObject, in the
            /// same order as LoadID3D10SWITCHTOREF_QUERYINTERFACE.
            /// </summary>
            public static byte[] EncodeID3D10SWITCHTOREF_QUERYINTERFACE(ID3D10SWITCHTOREF_QUERYINTERFACE in_pObject)
            {

                  byte[] toReturn = new byte[in_pObject.EncodeSize];
                  MemoryStream Stream = new MemoryStream(toReturn, 0, toReturn.Length);
                  BinaryWriter Writer = new BinaryWriter(Stream);

                  ulong tmpUlong = in_pObject.ParentId;

                  Writer.Write(tmpUlong);

                  tmpUlong = in_pObject.ObjectId;

                  Writer.Write(tmpUlong);

                  Writer.Write((UInt32)in_pObject.Return);

                  EncodeGUID(Writer, in_pObject.riid);
                  tmpUlong = (ulong)in_pObject.ppvObject;

                  Writer.Write(tmpUlong);

                  return toReturn;
            }
            /// <summary>
            /// Switch-to-ref release records use the header-only layout.
            /// </summary>
            public static ID3D10SWITCHTOREF_RELEASE LoadID3D10SWITCHTOREF_RELEASE(byte[] in_Data)
            {

                  ID3D10SWITCHTOREF_RELEASE toReturn = new ID3D10SWITCHTOREF_RELEASE();

                  MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
                  BinaryReader Reader = new BinaryReader(Stream);

                  ulong tmpUlong = 0;

                  Load(ref tmpUlong, Reader);
                  toReturn.ParentId = (uint)tmpUlong;
                  Load(ref tmpUlong, Reader);
                  toReturn.ObjectId = (uint)tmpUlong;
                  Load(ref toReturn.Return, Reader);

                  return toReturn;
            }

            public static byte[] EncodeID3D10SWITCHTOREF_RELEASE(ID3D10SWITCHTOREF_RELEASE in_pObject)
            {

                  byte[] toReturn = new byte[in_pObject.EncodeSize];
                  MemoryStream Stream = new MemoryStream(toReturn, 0, toReturn.Length);
                  BinaryWriter Writer = new BinaryWriter(Stream);

                  ulong tmpUlong = in_pObject.ParentId;

                  Writer.Write(tmpUlong);

                  tmpUlong = in_pObject.ObjectId;

                  Writer.Write(tmpUlong);

                  Writer.Write((UInt32)in_pObject.Return);

                  return toReturn;
            }

            //Struct encode and decode
            public static ID3D10SWITCHTOREF_SETUSEREF LoadID3D10SWITCHTOREF_SETUSEREF(byte[] in_Data)
            {

                  // The set-use-ref record adds the UseRef argument after the return value.
                  ID3D10SWITCHTOREF_SETUSEREF toReturn = new ID3D10SWITCHTOREF_SETUSEREF();

                  MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
                  BinaryReader Reader = new BinaryReader(Stream);

                  ulong tmpUlong = 0;

                  Load(ref tmpUlong, Reader);
                  toReturn.ParentId = (uint)tmpUlong;
                  Load(ref tmpUlong, Reader);
                  toReturn.ObjectId = (uint)tmpUlong;
                  Load(ref toReturn.Return, Reader);
                  // UseRef is read with the shared Load helper starting at byte offset 20, and the
                  // encoder writes it as four bytes.
                  Load(ref toReturn.UseRef, Reader);

                  return toReturn;
            }

            public static byte[] EncodeID3D10SWITCHTOREF_SETUSEREF(ID3D10SWITCHTOREF_SETUSEREF in_pObject)
            {

                  byte[] toReturn = new byte[in_pObject.EncodeSize];
                  MemoryStream Stream = new MemoryStream(toReturn, 0, toReturn.Length);
                  BinaryWriter Writer = new BinaryWriter(Stream);

                  ulong tmpUlong = in_pObject.ParentId;

                  Writer.Write(tmpUlong);

                  tmpUlong = in_pObject.ObjectId;

                  Writer.Write(tmpUlong);

                  Writer.Write((UInt32)in_pObject.Return);

                  // The cast fixes UseRef at four bytes, for a total of 8 + 8 + 4 + 4 = 24 bytes.
                  Writer.Write((UInt32)in_pObject.UseRef);

                  return toReturn;
            }
            /// <summary>
            /// A sampler-state resource record has a different layout from the call records. It
            /// starts with the Pointer value, follows with a 64-bit ParentID, and has no ObjectId
            /// or return value.
            /// </summary>
            public static ID3D10SamplerStateRsc LoadID3D10SamplerStateRsc(byte[] in_Data)
            {

                  ID3D10SamplerStateRsc toReturn = new ID3D10SamplerStateRsc();

                  MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
                  BinaryReader Reader = new BinaryReader(Stream);

                  ulong tmpUlong = 0;

                  // Pointer is read first with the shared Load helper, and the encoder writes it
                  // as eight bytes.
                  Load(ref toReturn.Pointer, Reader);
                  Load(ref tmpUlong, Reader);
                  toReturn.ParentID = (uint)tmpUlong;

                  // The sampler description is parsed by a shared helper from the current position
                  // of the same reader, so it has to come after the Pointer and ParentID reads.
                  toReturn.ResDesc = LoadD3D10_SAMPLER_DESC(Reader);

                  return toReturn;
            }

            /// <summary>
            /// Writes Pointer (eight bytes), ParentID widened to eight bytes, and then the sampler
            /// description through the shared encoder.
            /// </summary>
            public static byte[] EncodeID3D10SamplerStateRsc(ID3D10SamplerStateRsc in_pObject)
            {

                  byte[] toReturn = new byte[in_pObject.EncodeSize];
                  MemoryStream Stream = new MemoryStream(toReturn, 0, toReturn.Length);
                  BinaryWriter Writer = new BinaryWriter(Stream);

                  Writer.Write((UInt64)in_pObject.Pointer);
                  ulong tmpUlong = in_pObject.ParentID;

                  Writer.Write(tmpUlong);

                  EncodeD3D10_SAMPLER_DESC(Writer, in_pObject.ResDesc);

                  return toReturn;
            }
            /// <summary>
            /// Reads a shader blob record: the binary and source sizes come first, then the two
            /// byte arrays, then a length-prefixed function name, then a count-prefixed list of
            /// definition ids. Every array length is taken from a size field read earlier.
            /// </summary>
            public static ID3D10ShaderData LoadID3D10ShaderData(byte[] in_Data)
            {
                  uint Counter = 0;

                  MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
                  BinaryReader Reader = new BinaryReader(Stream);

                  ID3D10ShaderData toReturn = new ID3D10ShaderData();

                  // Both size fields come before either array, so their order relative to the
                  // arrays cannot change without changing the encoder to match.
                  Load(ref toReturn.BinaryCodeSize, Reader);

                  Load(ref toReturn.SourceCodeSize, Reader);

                  // Each size field chooses both the array allocation and the number of elements
                  // read. A size of 0 gives an empty array and consumes no bytes.
                  Counter = toReturn.BinaryCodeSize;
                  toReturn.BinaryCode = new byte[Counter];
                  LoadArray(ref toReturn.BinaryCode, Counter, Reader);

                  Counter = toReturn.SourceCodeSize;
                  toReturn.SourceCode = new byte[Counter];
                  LoadArray(ref toReturn.SourceCode, Counter, Reader);

                  // Unlike the first two sizes, the function name length sits right before its own
                  // bytes.
                  Load(ref toReturn.ShaderFunctionNameSize, Reader);

                  Counter = toReturn.ShaderFunctionNameSize;
                  toReturn.ShaderFunctionName = new byte[Counter];
                  LoadArray(ref toReturn.ShaderFunctionName, Counter, Reader);


                  // Definition ids are stored as 64-bit values. With NumDefs = 2, sixteen bytes
                  // are read into the holder before narrowing.
                  Load(ref toReturn.NumDefs, Reader);

                  Counter = toReturn.NumDefs;
                  ulong[] holder = new ulong[Counter];
                  LoadArray(ref holder, Counter, Reader);
                  toReturn.DefIDs = new uint[Counter];
                  // CopyArray64to32 converts the 64-bit holder into the 32-bit DefIDs array for
                  // Counter elements.
                  CopyArray64to32(holder, ref toReturn.DefIDs, Counter);


                  return toReturn;
            }

            /// <summary>
            /// Writes the shader blob in the exact order LoadID3D10ShaderData reads it, allocating
            /// exactly EncodeSize bytes.
            /// </summary>
            public static byte[] EncodeID3D10ShaderData(ID3D10ShaderData in_pObject)
            {
                  byte[] toReturn = new byte[in_pObject.EncodeSize];
                  uint Counter = 0;

                  MemoryStream Stream = new MemoryStream(toReturn, 0, toReturn.Length);
                  BinaryWriter Writer = new BinaryWriter(Stream);

                  // The size fields are written with their own declared types, so their byte
                  // widths must match what the loader's Load calls expect.
                  Writer.Write(in_pObject.BinaryCodeSize);

                  Writer.Write(in_pObject.SourceCodeSize);

                  // Counter comes from the size field, not from the array's own length, so the
                  // stored size and the number of elements passed to EncodeArray stay tied
                  // together.
                  Counter = in_pObject.BinaryCodeSize;
                  EncodeArray(Writer, in_pObject.BinaryCode, Counter);

                  Counter = in_pObject.SourceCodeSize;
                  EncodeArray(Writer, in_pObject.SourceCode, Counter);

                  Writer.Write(in_pObject.ShaderFunctionNameSize);

                  Counter = in_pObject.ShaderFunctionNameSize;
                  EncodeArray(Writer, in_pObject.ShaderFunctionName, Counter);


                  Writer.Write(in_pObject.NumDefs);

                  Counter = in_pObject.NumDefs;
                  // The 32-bit definition ids are widened into a temporary 64-bit array so that
                  // each is written as eight bytes, matching the loader's 64-bit holder.
                  ulong[] holder = new ulong[Counter];
                  CopyArray32to64(in_pObject.DefIDs, ref holder, Counter);
                  EncodeArray(Writer, holder, Counter);


                  return toReturn;
            }
            /// <summary>
            /// Reads a version-1 shader resource view record: Pointer, then ParentID and ResourceID
            /// as 64-bit values, then a view description whose shape depends on a value read from
            /// further ahead in the input.
            /// </summary>
            public static ID3D10ShaderResourceView1Rsc LoadID3D10ShaderResourceView1Rsc(byte[] in_Data)
            {
                  MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
                  BinaryReader Reader = new BinaryReader(Stream);

                  ID3D10ShaderResourceView1Rsc toReturn = new ID3D10ShaderResourceView1Rsc();

                  Load(ref toReturn.Pointer, Reader);
                  ulong tmp = 0;
                  Load(ref tmp, Reader);
                  toReturn.ParentID = (uint)tmp;
                  Load(ref tmp, Reader);
                  toReturn.ResourceID = (uint)tmp;

                  // A second stream opens over the same array at the D3DSP_SRCMOD_SHIFT offset, so
                  // a value can be read ahead without moving the main reader. If the input is
                  // shorter than that offset, the MemoryStream constructor throws.
                  MemoryStream SubStream = new MemoryStream(in_Data, DX10PayloadLoader.D3DSP_SRCMOD_SHIFT, in_Data.Length - DX10PayloadLoader.D3DSP_SRCMOD_SHIFT);
                  BinaryReader SubReader = new BinaryReader(SubStream);
                  // The first four bytes at that offset are skipped, and the next four are taken
                  // as the dimension argument.
                  SubReader.ReadUInt32();
                  
                  // The value read ahead fills the same parameter slot that the encoder fills from
                  // ViewDesc.ViewDimension, while the description itself is read from the main
                  // reader after ResourceID.
                  toReturn.ViewDesc = LoadD3D10_SHADER_RESOURCE_VIEW_DESC1(Reader, SubReader.ReadUInt32());

                  return toReturn;
            }

            /// <summary>
            /// Writes Pointer, ParentID and ResourceID as eight bytes each, then the view
            /// description together with its own ViewDimension as the selector.
            /// </summary>
            public static byte[] EncodeID3D10ShaderResourceView1Rsc(ID3D10ShaderResourceView1Rsc in_pObject)
            {
                  byte[] toReturn = new byte[in_pObject.EncodeSize];
                  MemoryStream Stream = new MemoryStream(toReturn, 0, toReturn.Length);
                  BinaryWriter Writer = new BinaryWriter(Stream);

                  Writer.Write((ulong)in_pObject.Pointer);
                  ulong tmp = in_pObject.ParentID;

                  Writer.Write(tmp);
                  tmp = in_pObject.ResourceID;

                  Writer.Write(tmp);

                  EncodeD3D10_SHADER_RESOURCE_VIEW_DESC1(Writer, in_pObject.ViewDesc, (uint)in_pObject.ViewDesc.ViewDimension);

                  return toReturn;
            }
            /// <summary>
            /// Same layout and read-ahead scheme as the version-1 loader, but parses the view
            /// description with the non-1 helper.
            /// </summary>
            public static ID3D10ShaderResourceViewRsc LoadID3D10ShaderResourceViewRsc(byte[] in_Data)
            {
                  MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
                  BinaryReader Reader = new BinaryReader(Stream);

                  ID3D10ShaderResourceViewRsc toReturn = new ID3D10ShaderResourceViewRsc();

                  Load(ref toReturn.Pointer, Reader);
                  ulong tmp = 0;
                  Load(ref tmp, Reader);
                  toReturn.ParentID = (uint)tmp;
                  Load(ref tmp, Reader);
                  toReturn.ResourceID = (uint)tmp;

                  // The secondary reader is positioned independently of the main one, so the main
                  // read position stays directly after ResourceID.
                  MemoryStream SubStream = new MemoryStream(in_Data, DX10PayloadLoader.D3DSP_SRCMOD_SHIFT, in_Data.Length - DX10PayloadLoader.D3DSP_SRCMOD_SHIFT);
                  BinaryReader SubReader = new BinaryReader(SubStream);
                  SubReader.ReadUInt32();
                  
                  // Fewer than eight bytes past the offset make the ReadUInt32 calls on the
                  // secondary reader throw EndOfStreamException.
                  toReturn.ViewDesc = LoadD3D10_SHADER_RESOURCE_VIEW_DESC(Reader, SubReader.ReadUInt32());
                  

                  return toReturn;
            }

            /// <summary>
            /// Writes the three leading values as eight bytes each, then the view description keyed
            /// by its ViewDimension, mirroring LoadID3D10ShaderResourceViewRsc.
            /// </summary>
            public static byte[] EncodeID3D10ShaderResourceViewRsc(ID3D10ShaderResourceViewRsc in_pObject)
            {
                  byte[] toReturn = new byte[in_pObject.EncodeSize];
                  MemoryStream Stream = new MemoryStream(toReturn, 0, toReturn.Length);
                  BinaryWriter Writer = new BinaryWriter(Stream);

                  Writer.Write((ulong)in_pObject.Pointer);
                  ulong tmp = in_pObject.ParentID;

                  Writer.Write(tmp);
                  tmp = in_pObject.ResourceID;

                  Writer.Write(tmp);

                  EncodeD3D10_SHADER_RESOURCE_VIEW_DESC(Writer, in_pObject.ViewDesc, (uint)in_pObject.ViewDesc.ViewDimension);
                  


                  return toReturn;
            }

            /// <summary>
            /// The 1D texture add-ref record uses the common header: two eight-byte ids and a
            /// return value.
            /// </summary>
            public static ID3D10TEXTURE1D_ADDREF LoadID3D10TEXTURE1D_ADDREF(byte[] in_Data)
            {

                  ID3D10TEXTURE1D_ADDREF toReturn = new ID3D10TEXTURE1D_ADDREF();

                  MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
                  BinaryReader Reader = new BinaryReader(Stream);

                  ulong tmpUlong = 0;

                  Load(ref tmpUlong, Reader);
                  toReturn.ParentId = (uint)tmpUlong;
                  Load(ref tmpUlong, Reader);
                  toReturn.ObjectId = (uint)tmpUlong;
                  Load(ref toReturn.Return, Reader);

                  return toReturn;
            }

            /// <summary>
            /// Writes the 20-byte header body, like the other add-ref encoders.
            /// </summary>
            public static byte[] EncodeID3D10TEXTURE1D_ADDREF(ID3D10TEXTURE1D_ADDREF in_pObject)
            {

                  byte[] toReturn = new byte[in_pObject.EncodeSize];
                  MemoryStream Stream = new MemoryStream(toReturn, 0, toReturn.Length);
                  BinaryWriter Writer = new BinaryWriter(Stream);

                  ulong tmpUlong = in_pObject.ParentId;

                  Writer.Write(tmpUlong);

                  tmpUlong = in_pObject.ObjectId;

                  Writer.Write(tmpUlong);

                  Writer.Write((UInt32)in_pObject.Return);

                  return toReturn;
            }

            //Struct encode and decode
            public static ID3D10TEXTURE1D_GETDESC LoadID3D10TEXTURE1D_GETDESC(byte[] in_Data)
            {

                  // This get-desc record has no return value: a presence flag follows the ids
                  // directly at byte offset 16.
                  ID3D10TEXTURE1D_GETDESC toReturn = new ID3D10TEXTURE1D_GETDESC();

                  MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
                  BinaryReader Reader = new BinaryReader(Stream);

                  ulong tmpUlong = 0;

                  Load(ref tmpUlong, Reader);
                  toReturn.ParentId = (uint)tmpUlong;
                  Load(ref tmpUlong, Reader);
                  toReturn.ObjectId = (uint)tmpUlong;

                  // When the flag byte is zero, pDesc is left at its default and no description
                  // bytes are read.
                  toReturn.bpDescPtr = Reader.ReadBoolean();
                  if (toReturn.bpDescPtr)
                  {
                        toReturn.pDesc = LoadD3D10_TEXTURE1D_DESC(Reader);
                  }

                  return toReturn;
            }

            public static byte[] EncodeID3D10TEXTURE1D_GETDESC(ID3D10TEXTURE1D_GETDESC in_pObject)
            {

                  byte[] toReturn = new byte[in_pObject.EncodeSize];
                  MemoryStream Stream = new MemoryStream(toReturn, 0, toReturn.Length);
                  BinaryWriter Writer = new BinaryWriter(Stream);

                  ulong tmpUlong = in_pObject.ParentId;

                  Writer.Write(tmpUlong);

                  tmpUlong = in_pObject.ObjectId;

                  Writer.Write(tmpUlong);

                  // The flag byte is always written, and the description follows only when
                  // bpDescPtr is set, so EncodeSize must match that choice.
                  Writer.Write((bool)in_pObject.bpDescPtr);  if (in_pObject.bpDescPtr)
                  {
                        EncodeD3D10_TEXTURE1D_DESC(Writer, in_pObject.pDesc);
                  }

                  return toReturn;
            }
            /// <summary>
            /// The 1D texture get-device record has no return value either. ppDevice follows the
            /// two ids directly as a 64-bit value narrowed to uint.
            /// </summary>
            public static ID3D10TEXTURE1D_GETDEVICE LoadID3D10TEXTURE1D_GETDEVICE(byte[] in_Data)
            {

                  ID3D10TEXTURE1D_GETDEVICE toReturn = new ID3D10TEXTURE1D_GETDEVICE();

                  MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
                  BinaryReader Reader = new BinaryReader(Stream);

                  ulong tmpUlong = 0;

                  Load(ref tmpUlong, Reader);
                  toReturn.ParentId = (uint)tmpUlong;
                  Load(ref tmpUlong, Reader);
                  toReturn.ObjectId = (uint)tmpUlong;
                  Load(ref tmpUlong, Reader);
                  toReturn.ppDevice = (uint)tmpUlong;

                  return toReturn;
            }

            /// <summary>
            /// Writes 8 + 8 + 8 = 24 bytes: parent id, object id and ppDevice, each widened to
            /// eight bytes.
            /// </summary>
            public static byte[] EncodeID3D10TEXTURE1D_GETDEVICE(ID3D10TEXTURE1D_GETDEVICE in_pObject)
            {

                  byte[] toReturn = new byte[in_pObject.EncodeSize];
                  MemoryStream Stream = new MemoryStream(toReturn, 0, toReturn.Length);
                  BinaryWriter Writer = new BinaryWriter(Stream);

                  ulong tmpUlong = in_pObject.ParentId;

                  Writer.Write(tmpUlong);

                  tmpUlong = in_pObject.ObjectId;

                  Writer.Write(tmpUlong);

                  tmpUlong = (ulong)in_pObject.ppDevice;

                  Writer.Write(tmpUlong);

                  return toReturn;
            }

      }

    
}
