/*
 * Converts DX11 call records and resource descriptions between in-memory objects and flat byte
 * arrays, with one Load and Encode pair per type and a single encoder for the exception-mode
 * record. Each encoder allocates exactly EncodeSize bytes, wraps them in a fixed-size MemoryStream
 * and writes the fields in a set order, little-endian as BinaryWriter does. Each loader reads a
 * byte array with a BinaryReader in that same order, so the two halves of a pair must change
 * together. Identifiers are widened to 64 bits on the wire and narrowed back to 32 bits on load.
 * GUIDs, nested descriptions and arrays go through shared helpers that advance the same reader or
 * writer.
 */
using System;
using System.IO;
using System.Windows.Forms;


namespace Database
{
    namespace Liaisons
    {
        namespace DX11
        {
            public partial class DX11PayloadLoader
            {
                
                #region ID3D11DEVICE_SETEXCEPTIONMODE

                /// <summary>
                /// Writes a 24-byte layout: ParentId and ObjectId as 64-bit words, then Return and
                /// RaiseFlags as 32-bit words. The buffer size comes from EncodeSize. A
                /// MemoryStream built over an existing array cannot grow, so an EncodeSize below 24
                /// makes a write throw NotSupportedException, and a larger one leaves zero bytes at
                /// the end.
                /// </summary>
                public static Byte[] EncodeID3D11DEVICE_SETEXCEPTIONMODE(
                    ID3D11DEVICE_SETEXCEPTIONMODE in_pObject)
                {
                    Byte[] pEncoded = new Byte[in_pObject.EncodeSize];
                    MemoryStream stream = new MemoryStream(pEncoded, 0, pEncoded.Length);
                    BinaryWriter writer = new BinaryWriter(stream);

                    // The ids are widened to 64 bits, so every call record in this class starts
                    // with two 8-byte ids at offsets 0 and 8. Return and RaiseFlags therefore land
                    // at offsets 16 and 20.
                    writer.Write((UInt64)in_pObject.ParentId);
                    writer.Write((UInt64)in_pObject.ObjectId);

                    // Data pack.
                    writer.Write((UInt32)in_pObject.Return);
                    writer.Write((UInt32)in_pObject.RaiseFlags);

                    

                    return pEncoded;
                }

                #endregion

                #region ID3D11DEVICE_SETPRIVATEDATA

                /// <summary>
                /// Reads the layout that EncodeID3D11DEVICE_SETPRIVATEDATA writes: two 64-bit ids,
                /// Return, the GUID, DataSize, then pData. There are no length checks here. An
                /// array shorter than the record ends with the reader hitting the end of the stream
                /// partway through.
                /// </summary>
                public static ID3D11DEVICE_SETPRIVATEDATA LoadID3D11DEVICE_SETPRIVATEDATA(Byte[] in_Data)
                {
                    MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader reader = new BinaryReader(stream);

                    ID3D11DEVICE_SETPRIVATEDATA pObject = new ID3D11DEVICE_SETPRIVATEDATA();

                    UInt64 tmpParent = 0;
                    Load(ref tmpParent, reader);
                    // The id field holds 32 bits, so the cast keeps only the low half of the
                    // stored word. For example, a stored 0x0000000100000005 loads as 5.
                    pObject.ParentId = (UInt32)tmpParent;
                    UInt64 tmpObjID = 0;
                    Load(ref tmpObjID, reader);
                    pObject.ObjectId = (UInt32)tmpObjID;
                    Load(ref pObject.Return, reader);
                    // LoadGUID consumes the GUID bytes from the same reader, so DataSize is read
                    // only after the reader has moved past them.
                    pObject.guid = LoadGUID(reader);
                    Load(ref pObject.DataSize, reader);
                   // DataSize is not passed to this call. How much pData takes is decided by the
                   // Load overload for its field type.
                   Load(ref pObject.pData, reader);
                    
                    return pObject;
                }

                /// <summary>
                /// Mirrors the loader field for field. Moving, dropping or retyping any write
                /// shifts every later offset that LoadID3D11DEVICE_SETPRIVATEDATA expects.
                /// </summary>
                public static Byte[] EncodeID3D11DEVICE_SETPRIVATEDATA(ID3D11DEVICE_SETPRIVATEDATA in_pObject)
                {

                    Byte[] pEncoded = new Byte[in_pObject.EncodeSize];

                    MemoryStream stream = new MemoryStream(pEncoded, 0, pEncoded.Length);
                    BinaryWriter writer = new BinaryWriter(stream);

                    writer.Write((UInt64)in_pObject.ParentId);
                    writer.Write((UInt64)in_pObject.ObjectId);
                    writer.Write((UInt32)in_pObject.Return);
                    EncodeGUID(writer, in_pObject.guid);
                    // DataSize goes out as a 32-bit word between the GUID and the payload, which
                    // is where the loader reads it back.
                    writer.Write((UInt32)in_pObject.DataSize);
                    writer.Write(in_pObject.pData);
                    

                    return pEncoded;
                }

                #endregion
                #region ID3D11DEVICE_SETPRIVATEDATAINTERFACE

                /// <summary>
                /// Uses the SETPRIVATEDATA layout without the DataSize word: the ids, Return and
                /// the GUID, then pData directly after the GUID.
                /// </summary>
                public static ID3D11DEVICE_SETPRIVATEDATAINTERFACE LoadID3D11DEVICE_SETPRIVATEDATAINTERFACE(Byte[] in_Data)
                {
                    MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader reader = new BinaryReader(stream);

                    ID3D11DEVICE_SETPRIVATEDATAINTERFACE pObject = new ID3D11DEVICE_SETPRIVATEDATAINTERFACE();

                    UInt64 tmpParent = 0;
                    Load(ref tmpParent, reader);
                    pObject.ParentId = (UInt32)tmpParent;
                    UInt64 tmpObjID = 0;
                    Load(ref tmpObjID, reader);
                    pObject.ObjectId = (UInt32)tmpObjID;
                    Load(ref pObject.Return, reader);
                    pObject.guid = LoadGUID(reader);
                   Load(ref pObject.pData, reader);
                    
                    return pObject;
                }

                /// <summary>
                /// Writes the same order the loader reads. Because no size word comes before pData,
                /// everything after the GUID belongs to the payload.
                /// </summary>
                public static Byte[] EncodeID3D11DEVICE_SETPRIVATEDATAINTERFACE(ID3D11DEVICE_SETPRIVATEDATAINTERFACE in_pObject)
                {

                    Byte[] pEncoded = new Byte[in_pObject.EncodeSize];

                    MemoryStream stream = new MemoryStream(pEncoded, 0, pEncoded.Length);
                    BinaryWriter writer = new BinaryWriter(stream);

                    writer.Write((UInt64)in_pObject.ParentId);
                    writer.Write((UInt64)in_pObject.ObjectId);
                    writer.Write((UInt32)in_pObject.Return);
                    EncodeGUID(writer, in_pObject.guid);
                    writer.Write(in_pObject.pData);
                    

                    return pEncoded;
                }

                #endregion
                #region ID3D11DOMAINSHADER_ADDREF

                /// <summary>
                /// Reads the shape shared by the AddRef and Release records: two 64-bit ids at
                /// offsets 0 and 8, then Return at offset 16. The encoder writes Return as a 32-bit
                /// word, for 20 bytes in all.
                /// </summary>
                public static ID3D11DOMAINSHADER_ADDREF LoadID3D11DOMAINSHADER_ADDREF(Byte[] in_Data)
                {
                    MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader reader = new BinaryReader(stream);

                    ID3D11DOMAINSHADER_ADDREF pObject = new ID3D11DOMAINSHADER_ADDREF();

                    UInt64 tmpParent = 0;
                    Load(ref tmpParent, reader);
                    pObject.ParentId = (UInt32)tmpParent;
                    UInt64 tmpObjID = 0;
                    Load(ref tmpObjID, reader);
                    pObject.ObjectId = (UInt32)tmpObjID;
                    Load(ref pObject.Return, reader);

                    return pObject;
                }

                /// <summary>
                /// Writes exactly 20 bytes. With ParentId 1, ObjectId 2 and Return 3, the array
                /// holds 01 followed by seven zero bytes, 02 followed by seven zero bytes, then 03
                /// 00 00 00.
                /// </summary>
                public static Byte[] EncodeID3D11DOMAINSHADER_ADDREF(ID3D11DOMAINSHADER_ADDREF in_pObject)
                {

                    Byte[] pEncoded = new Byte[in_pObject.EncodeSize];

                    MemoryStream stream = new MemoryStream(pEncoded, 0, pEncoded.Length);
                    BinaryWriter writer = new BinaryWriter(stream);

                    writer.Write((UInt64)in_pObject.ParentId);
                    writer.Write((UInt64)in_pObject.ObjectId);
                    writer.Write((UInt32)in_pObject.Return);

                    return pEncoded;
                }

                #endregion
                #region ID3D11DOMAINSHADER_GETDEVICE

                /// <summary>
                /// This record has no Return field. ppDevice follows the ids as a third 64-bit word
                /// at offset 16 and is narrowed to 32 bits like the ids.
                /// </summary>
                public static ID3D11DOMAINSHADER_GETDEVICE LoadID3D11DOMAINSHADER_GETDEVICE(Byte[] in_Data)
                {
                    MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader reader = new BinaryReader(stream);

                    ID3D11DOMAINSHADER_GETDEVICE pObject = new ID3D11DOMAINSHADER_GETDEVICE();

                    UInt64 tmpParent = 0;
                    Load(ref tmpParent, reader);
                    pObject.ParentId = (UInt32)tmpParent;
                    UInt64 tmpObjID = 0;
                    Load(ref tmpObjID, reader);
                    pObject.ObjectId = (UInt32)tmpObjID;
                    UInt64 tmpppDevice = 0;
                    Load(ref tmpppDevice, reader);
                    pObject.ppDevice = (UInt32)tmpppDevice;
                    
                    return pObject;
                }

                public static Byte[] EncodeID3D11DOMAINSHADER_GETDEVICE(ID3D11DOMAINSHADER_GETDEVICE in_pObject)
                {

                    Byte[] pEncoded = new Byte[in_pObject.EncodeSize];

                    MemoryStream stream = new MemoryStream(pEncoded, 0, pEncoded.Length);
                    BinaryWriter writer = new BinaryWriter(stream);

                    writer.Write((UInt64)in_pObject.ParentId);
                    writer.Write((UInt64)in_pObject.ObjectId);
                    // ppDevice is widened to 64 bits, so this record takes 24 bytes, four more
                    // than the AddRef record.
                    writer.Write((UInt64)in_pObject.ppDevice);
                    

                    return pEncoded;
                }

                #endregion
                #region ID3D11DOMAINSHADER_GETPRIVATEDATA

                /// <summary>
                /// Unlike the set records, the size here is optional. A one-byte flag after the
                /// GUID says whether a pDataSize word follows before pData.
                /// </summary>
                public static ID3D11DOMAINSHADER_GETPRIVATEDATA LoadID3D11DOMAINSHADER_GETPRIVATEDATA(Byte[] in_Data)
                {
                    MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader reader = new BinaryReader(stream);

                    ID3D11DOMAINSHADER_GETPRIVATEDATA pObject = new ID3D11DOMAINSHADER_GETPRIVATEDATA();

                    UInt64 tmpParent = 0;
                    Load(ref tmpParent, reader);
                    pObject.ParentId = (UInt32)tmpParent;
                    UInt64 tmpObjID = 0;
                    Load(ref tmpObjID, reader);
                    pObject.ObjectId = (UInt32)tmpObjID;
                    Load(ref pObject.Return, reader);
                    pObject.guid = LoadGUID(reader);
                    // BinaryReader.ReadBoolean consumes one byte and treats any nonzero byte as
                    // true.
                    pObject.bpDataSizePtr = reader.ReadBoolean();
                    // When the flag is false, pDataSize keeps its default value and the next bytes
                    // are pData. Reading the size word anyway would shift pData by the width of
                    // that word.
                    if (pObject.bpDataSizePtr)
                {
                    Load(ref pObject.pDataSize, reader);
                }
                   Load(ref pObject.pData, reader);
                    
                    return pObject;
                }

                public static Byte[] EncodeID3D11DOMAINSHADER_GETPRIVATEDATA(ID3D11DOMAINSHADER_GETPRIVATEDATA in_pObject)
                {

                    Byte[] pEncoded = new Byte[in_pObject.EncodeSize];

                    MemoryStream stream = new MemoryStream(pEncoded, 0, pEncoded.Length);
                    BinaryWriter writer = new BinaryWriter(stream);

                    writer.Write((UInt64)in_pObject.ParentId);
                    writer.Write((UInt64)in_pObject.ObjectId);
                    writer.Write((UInt32)in_pObject.Return);
                    EncodeGUID(writer, in_pObject.guid);
                    // BinaryWriter stores the Boolean as a single byte, 1 for true and 0 for
                    // false, which is what ReadBoolean expects.
                    writer.Write((Boolean)in_pObject.bpDataSizePtr);
// The size word is written only under the same flag the loader tests, so setting the flag adds
// four bytes to the record. EncodeSize has to include them, or the write runs past the fixed
// buffer.
if (in_pObject.bpDataSizePtr) {
                    writer.Write((UInt32)in_pObject.pDataSize);
}
                    writer.Write(in_pObject.pData);
                    

                    return pEncoded;
                }

                #endregion
                #region ID3D11DOMAINSHADER_QUERYINTERFACE

                /// <summary>
                /// Layout: the ids, Return, the interface GUID riid, then ppvObject as a 64-bit
                /// word that is narrowed to 32 bits like the ids.
                /// </summary>
                public static ID3D11DOMAINSHADER_QUERYINTERFACE LoadID3D11DOMAINSHADER_QUERYINTERFACE(Byte[] in_Data)
                {
                    MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader reader = new BinaryReader(stream);

                    ID3D11DOMAINSHADER_QUERYINTERFACE pObject = new ID3D11DOMAINSHADER_QUERYINTERFACE();

                    UInt64 tmpParent = 0;
                    Load(ref tmpParent, reader);
                    pObject.ParentId = (UInt32)tmpParent;
                    UInt64 tmpObjID = 0;
                    Load(ref tmpObjID, reader);
                    pObject.ObjectId = (UInt32)tmpObjID;
                    Load(ref pObject.Return, reader);
                    pObject.riid = LoadGUID(reader);
                    UInt64 tmpppvObject = 0;
                    Load(ref tmpppvObject, reader);
                    pObject.ppvObject = (UInt32)tmpppvObject;
                    
                    return pObject;
                }

                public static Byte[] EncodeID3D11DOMAINSHADER_QUERYINTERFACE(ID3D11DOMAINSHADER_QUERYINTERFACE in_pObject)
                {

                    Byte[] pEncoded = new Byte[in_pObject.EncodeSize];

                    MemoryStream stream = new MemoryStream(pEncoded, 0, pEncoded.Length);
                    BinaryWriter writer = new BinaryWriter(stream);

                    writer.Write((UInt64)in_pObject.ParentId);
                    writer.Write((UInt64)in_pObject.ObjectId);
                    writer.Write((UInt32)in_pObject.Return);
                    EncodeGUID(writer, in_pObject.riid);
                    // ppvObject is widened back to 64 bits, so it occupies the last eight bytes
                    // after riid.
                    writer.Write((UInt64)in_pObject.ppvObject);
                    

                    return pEncoded;
                }

                #endregion
                #region ID3D11DOMAINSHADER_RELEASE

                /// <summary>
                /// Same 20-byte shape as the AddRef record: two 64-bit ids followed by Return.
                /// </summary>
                public static ID3D11DOMAINSHADER_RELEASE LoadID3D11DOMAINSHADER_RELEASE(Byte[] in_Data)
                {
                    MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader reader = new BinaryReader(stream);

                    ID3D11DOMAINSHADER_RELEASE pObject = new ID3D11DOMAINSHADER_RELEASE();

                    UInt64 tmpParent = 0;
                    Load(ref tmpParent, reader);
                    pObject.ParentId = (UInt32)tmpParent;
                    UInt64 tmpObjID = 0;
                    Load(ref tmpObjID, reader);
                    pObject.ObjectId = (UInt32)tmpObjID;
                    Load(ref pObject.Return, reader);

                    return pObject;
                }

                /// <summary>
                /// Writes the ids and Return in the order LoadID3D11DOMAINSHADER_RELEASE reads
                /// them.
                /// </summary>
                public static Byte[] EncodeID3D11DOMAINSHADER_RELEASE(ID3D11DOMAINSHADER_RELEASE in_pObject)
                {

                    Byte[] pEncoded = new Byte[in_pObject.EncodeSize];

                    MemoryStream stream = new MemoryStream(pEncoded, 0, pEncoded.Length);
                    BinaryWriter writer = new BinaryWriter(stream);

                    writer.Write((UInt64)in_pObject.ParentId);
                    writer.Write((UInt64)in_pObject.ObjectId);
                    writer.Write((UInt32)in_pObject.Return);

                    return pEncoded;
                }

                #endregion
                #region ID3D11DOMAINSHADER_SETPRIVATEDATA

                /// <summary>
                /// Same layout as the device SETPRIVATEDATA record: ids, Return, GUID, DataSize,
                /// pData. Only the object type differs.
                /// </summary>
                public static ID3D11DOMAINSHADER_SETPRIVATEDATA LoadID3D11DOMAINSHADER_SETPRIVATEDATA(Byte[] in_Data)
                {
                    MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader reader = new BinaryReader(stream);

                    ID3D11DOMAINSHADER_SETPRIVATEDATA pObject = new ID3D11DOMAINSHADER_SETPRIVATEDATA();

                    UInt64 tmpParent = 0;
                    Load(ref tmpParent, reader);
                    pObject.ParentId = (UInt32)tmpParent;
                    UInt64 tmpObjID = 0;
                    Load(ref tmpObjID, reader);
                    pObject.ObjectId = (UInt32)tmpObjID;
                    Load(ref pObject.Return, reader);
                    pObject.guid = LoadGUID(reader);
                    Load(ref pObject.DataSize, reader);
                   Load(ref pObject.pData, reader);
                    
                    return pObject;
                }

                /// <summary>
                /// Keep this in step with the loader above. DataSize sits between the GUID and
                /// pData as a 32-bit word.
                /// </summary>
                public static Byte[] EncodeID3D11DOMAINSHADER_SETPRIVATEDATA(ID3D11DOMAINSHADER_SETPRIVATEDATA in_pObject)
                {

                    Byte[] pEncoded = new Byte[in_pObject.EncodeSize];

                    MemoryStream stream = new MemoryStream(pEncoded, 0, pEncoded.Length);
                    BinaryWriter writer = new BinaryWriter(stream);

                    writer.Write((UInt64)in_pObject.ParentId);
                    writer.Write((UInt64)in_pObject.ObjectId);
                    writer.Write((UInt32)in_pObject.Return);
                    EncodeGUID(writer, in_pObject.guid);
                    writer.Write((UInt32)in_pObject.DataSize);
                    writer.Write(in_pObject.pData);
                    

                    return pEncoded;
                }

                #endregion
                #region ID3D11DOMAINSHADER_SETPRIVATEDATAINTERFACE

                /// <summary>
                /// Same layout as the device SETPRIVATEDATAINTERFACE record: ids, Return, GUID,
                /// then pData with no size word.
                /// </summary>
                public static ID3D11DOMAINSHADER_SETPRIVATEDATAINTERFACE LoadID3D11DOMAINSHADER_SETPRIVATEDATAINTERFACE(Byte[] in_Data)
                {
                    MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader reader = new BinaryReader(stream);

                    ID3D11DOMAINSHADER_SETPRIVATEDATAINTERFACE pObject = new ID3D11DOMAINSHADER_SETPRIVATEDATAINTERFACE();

                    UInt64 tmpParent = 0;
                    Load(ref tmpParent, reader);
                    pObject.ParentId = (UInt32)tmpParent;
                    UInt64 tmpObjID = 0;
                    Load(ref tmpObjID, reader);
                    pObject.ObjectId = (UInt32)tmpObjID;
                    Load(ref pObject.Return, reader);
                    pObject.guid = LoadGUID(reader);
                   Load(ref pObject.pData, reader);
                    
                    return pObject;
                }

                /// <summary>
                /// Writes the fields in the order LoadID3D11DOMAINSHADER_SETPRIVATEDATAINTERFACE
                /// reads them.
                /// </summary>
                public static Byte[] EncodeID3D11DOMAINSHADER_SETPRIVATEDATAINTERFACE(ID3D11DOMAINSHADER_SETPRIVATEDATAINTERFACE in_pObject)
                {

                    Byte[] pEncoded = new Byte[in_pObject.EncodeSize];

                    MemoryStream stream = new MemoryStream(pEncoded, 0, pEncoded.Length);
                    BinaryWriter writer = new BinaryWriter(stream);

                    writer.Write((UInt64)in_pObject.ParentId);
                    writer.Write((UInt64)in_pObject.ObjectId);
                    writer.Write((UInt32)in_pObject.Return);
                    EncodeGUID(writer, in_pObject.guid);
                    writer.Write(in_pObject.pData);
                    

                    return pEncoded;
                }

                #endregion
                #region ID3D11DepthStencilStateRsc

                /// <summary>
                /// Resource records start with Pointer instead of a ParentId and ObjectId pair.
                /// Pointer is read straight into its field with no 32-bit cast. ParentID follows as
                /// a 64-bit word cut to 32 bits, then the nested depth-stencil description.
                /// </summary>
                public static ID3D11DepthStencilStateRsc LoadID3D11DepthStencilStateRsc(Byte[] in_Data)
                {
                    MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader reader = new BinaryReader(stream);

                    ID3D11DepthStencilStateRsc pObject = new ID3D11DepthStencilStateRsc();

                    Load(ref pObject.Pointer, reader);
                    UInt64 tmpParentID = 0;
                    Load(ref tmpParentID, reader);
                    pObject.ParentID = (UInt32)tmpParentID;

                    // The description is read through the same reader, so it starts at offset 16,
                    // right after the two header words.
                    pObject.ResDesc = LoadD3D11_DEPTH_STENCIL_DESC(reader);
                    return pObject;
                }

                /// <summary>
                /// Writes Pointer and ParentID as 64-bit words, then hands the writer to
                /// EncodeD3D11_DEPTH_STENCIL_DESC, which continues at offset 16.
                /// </summary>
                public static Byte[] EncodeID3D11DepthStencilStateRsc(ID3D11DepthStencilStateRsc in_pObject)
                {

                    Byte[] pEncoded = new Byte[in_pObject.EncodeSize];

                    MemoryStream stream = new MemoryStream(pEncoded, 0, pEncoded.Length);
                    BinaryWriter writer = new BinaryWriter(stream);

                    writer.Write((UInt64)in_pObject.Pointer);
                    writer.Write((UInt64)in_pObject.ParentID);

                    EncodeD3D11_DEPTH_STENCIL_DESC(writer, in_pObject.ResDesc);
                    return pEncoded;
                }

                #endregion
                #region ID3D11DepthStencilViewRsc

                /// <summary>
                /// Reads three 64-bit header words: Pointer, ParentID and ResourceID. The view
                /// description follows, and its loader needs the view dimension before it begins.
                /// </summary>
                public static ID3D11DepthStencilViewRsc LoadID3D11DepthStencilViewRsc(Byte[] in_Data)
                {
                    MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader reader = new BinaryReader(stream);

                    ID3D11DepthStencilViewRsc pObject = new ID3D11DepthStencilViewRsc();

                    Load(ref pObject.Pointer, reader);
                    UInt64 tmpParentID = 0;
                    Load(ref tmpParentID, reader);
                    pObject.ParentID = (UInt32)tmpParentID;
                    UInt64 tmpResourceID = 0;
                    Load(ref tmpResourceID, reader);
                    pObject.ResourceID = (UInt32)tmpResourceID;

                    // A second stream over the same array starts just past the three 8-byte words,
                    // at offset 24, and reads ahead. The main reader stays at offset 24, so the
                    // description is still read from its start.
                    MemoryStream memoryStreamTemp = new MemoryStream(in_Data, sizeof(UInt64) + sizeof(UInt64) + sizeof(UInt64), in_Data.Length - (sizeof(UInt64) + sizeof(UInt64) + sizeof(UInt64)));
                    BinaryReader readerTemp = new BinaryReader(memoryStreamTemp);
                    // The first 32-bit word after the header is skipped, and the second, at offset
                    // 28, is taken as the view dimension. For example, bytes 28 to 31 holding 03
                    // 00 00 00 give tempViewDimension 3.
                    readerTemp.ReadUInt32();
                    UInt32 tempViewDimension = readerTemp.ReadUInt32();

                    // The dimension is passed alongside the reader, just as the encoder passes
                    // ViewDesc.ViewDimension to its description writer.
                    pObject.ViewDesc = LoadD3D11_DEPTH_STENCIL_VIEW_DESC(reader, tempViewDimension);
                    return pObject;
                }

                /// <summary>
                /// Writes Pointer, ParentID and ResourceID as three 64-bit words, then the view
                /// description. The loader depends on this 24-byte header to find the dimension
                /// word at offset 28.
                /// </summary>
                public static Byte[] EncodeID3D11DepthStencilViewRsc(ID3D11DepthStencilViewRsc in_pObject)
                {

                    Byte[] pEncoded = new Byte[in_pObject.EncodeSize];

                    MemoryStream stream = new MemoryStream(pEncoded, 0, pEncoded.Length);
                    BinaryWriter writer = new BinaryWriter(stream);

                    writer.Write((UInt64)in_pObject.Pointer);
                    writer.Write((UInt64)in_pObject.ParentID);
                    writer.Write((UInt64)in_pObject.ResourceID);

                    EncodeD3D11_DEPTH_STENCIL_VIEW_DESC(writer, in_pObject.ViewDesc, (UInt32)in_pObject.ViewDesc.ViewDimension);
                    return pEncoded;
                }

                #endregion
                #region DEVICE

                /// <summary>
                /// Writes 24 bytes: Pointer and ParentID as 64-bit words, then ContextType and
                /// ContextFlags as 32-bit words. The loader below reads them in the same order.
                /// </summary>
                public static Byte[] EncodeID3D11DeviceContext1Rsc(ID3D11DeviceContext1Rsc in_pObject)
                {

                    Byte[] pEncoded = new Byte[in_pObject.EncodeSize];

                    MemoryStream stream = new MemoryStream(pEncoded, 0, pEncoded.Length);
                    BinaryWriter writer = new BinaryWriter(stream);

                    writer.Write((UInt64)in_pObject.Pointer);
                    writer.Write((UInt64)in_pObject.ParentID);
                    writer.Write((UInt32)in_pObject.ContextType);
                    writer.Write((UInt32)in_pObject.ContextFlags);

                    return pEncoded;
                }

                /// <summary>
                /// Reverses the encoder above. ContextType is read as a raw 32-bit word and cast to
                /// the enum before ContextFlags is read.
                /// </summary>
                public static ID3D11DeviceContext1Rsc LoadID3D11DeviceContext1Rsc(Byte[] in_Data)
                {
                    MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader reader = new BinaryReader(stream);

                    ID3D11DeviceContext1Rsc pObject = new ID3D11DeviceContext1Rsc();

                    Load(ref pObject.Pointer, reader);
                    UInt64 tmpParentID = 0;
                    Load(ref tmpParentID, reader);
                    pObject.ParentID = (UInt32)tmpParentID;
                    // C# enum casts do not validate, so any 32-bit value loads unchanged,
                    // including one with no named member.
                    pObject.ContextType = (D3D11_DEVICE_CONTEXT_TYPE)reader.ReadUInt32();
                    Load(ref pObject.ContextFlags, reader);

                    return pObject;
                }


                /// <summary>
                /// Same layout and code as the ID3D11DeviceContext1Rsc pair, told apart only by the
                /// object type.
                /// </summary>
                public static Byte[] EncodeID3D11DeviceContextRsc(ID3D11DeviceContextRsc in_pObject)
                {

                    Byte[] pEncoded = new Byte[in_pObject.EncodeSize];

                    MemoryStream stream = new MemoryStream(pEncoded, 0, pEncoded.Length);
                    BinaryWriter writer = new BinaryWriter(stream);

                    writer.Write((UInt64)in_pObject.Pointer);
                    writer.Write((UInt64)in_pObject.ParentID);
                    writer.Write((UInt32)in_pObject.ContextType);
                    writer.Write((UInt32)in_pObject.ContextFlags);

                    return pEncoded;
                }

                /// <summary>
                /// Reads Pointer, ParentID, ContextType and ContextFlags in the order
                /// EncodeID3D11DeviceContextRsc writes them.
                /// </summary>
                public static ID3D11DeviceContextRsc LoadID3D11DeviceContextRsc(Byte[] in_Data)
                {
                    MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader reader = new BinaryReader(stream);

                    ID3D11DeviceContextRsc pObject = new ID3D11DeviceContextRsc();

                    Load(ref pObject.Pointer, reader);
                    UInt64 tmpParentID = 0;
                    Load(ref tmpParentID, reader);
                    pObject.ParentID = (UInt32)tmpParentID;
                    pObject.ContextType = (D3D11_DEVICE_CONTEXT_TYPE)reader.ReadUInt32();
                    Load(ref pObject.ContextFlags, reader);

                    return pObject;
                }

                /// <summary>
                /// Writes 28 bytes: Pointer and DXGIAdapterID as 64-bit words, then DriverType,
                /// CreationFlags and HardwareLevel as 32-bit words at offsets 16, 20 and 24.
                /// </summary>
                public static Byte[] EncodeID3D11DeviceRsc(ID3D11DeviceRsc in_pObject)
                {

                    Byte[] pEncoded = new Byte[in_pObject.EncodeSize];

                    MemoryStream stream = new MemoryStream(pEncoded, 0, pEncoded.Length);
                    BinaryWriter writer = new BinaryWriter(stream);

                    writer.Write((UInt64)in_pObject.Pointer);
                    writer.Write((UInt64)in_pObject.DXGIAdapterID);
                    writer.Write((UInt32)in_pObject.DriverType);
                    writer.Write((UInt32)in_pObject.CreationFlags);
                    writer.Write((UInt32)in_pObject.HardwareLevel);

                    return pEncoded;
                }

                /// <summary>
                /// The two enums are read as raw UInt32 values and cast, so unknown values pass
                /// through. CreationFlags sits between them and must stay there for HardwareLevel
                /// to be read from offset 24.
                /// </summary>
                public static ID3D11DeviceRsc LoadID3D11DeviceRsc(Byte[] in_Data)
                {
                    MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader reader = new BinaryReader(stream);

                    ID3D11DeviceRsc pObject = new ID3D11DeviceRsc();

                    Load(ref pObject.Pointer, reader);
                    UInt64 tmpDXGIAdapterID = 0;
                    Load(ref tmpDXGIAdapterID, reader);
                    // The adapter id is narrowed to 32 bits like the other ids, keeping only the
                    // low half of the stored word.
                    pObject.DXGIAdapterID = (UInt32)tmpDXGIAdapterID;
                    pObject.DriverType = (D3D_DRIVER_TYPE)reader.ReadUInt32();
                    Load(ref pObject.CreationFlags, reader);
                    pObject.HardwareLevel = (D3D_FEATURE_LEVEL)reader.ReadUInt32();

                    return pObject;
                }
                #endregion

                #region ID3D11DomainShaderRsc

                /// <summary>
                /// Writes 56 bytes. Pointer and ParentID take 16, FXCompilationFlags and FXModel
                /// take 8 as 32-bit words, and EffectID, ClassLinkageID, StreamOutDataID and DataID
                /// take 32 as 64-bit words.
                /// </summary>
                public static Byte[] EncodeID3D11DomainShaderRsc(ID3D11DomainShaderRsc in_pObject)
                {

                    Byte[] pEncoded = new Byte[in_pObject.EncodeSize];

                    MemoryStream stream = new MemoryStream(pEncoded, 0, pEncoded.Length);
                    BinaryWriter writer = new BinaryWriter(stream);

                    writer.Write((UInt64)in_pObject.Pointer);
                    writer.Write((UInt64)in_pObject.ParentID);
                    writer.Write((UInt32)in_pObject.FXCompilationFlags);
                    writer.Write((UInt32)in_pObject.FXModel);
                    writer.Write((UInt64)in_pObject.EffectID);
                    writer.Write((UInt64)in_pObject.ClassLinkageID);
                    writer.Write((UInt64)in_pObject.StreamOutDataID);
                    writer.Write((UInt64)in_pObject.DataID);

                    return pEncoded;
                }

                /// <summary>
                /// Reads the encoder's order back. Each of the four trailing ids is narrowed to 32
                /// bits after reading, the same as ParentID.
                /// </summary>
                public static ID3D11DomainShaderRsc LoadID3D11DomainShaderRsc(Byte[] in_Data)
                {
                    MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader reader = new BinaryReader(stream);

                    ID3D11DomainShaderRsc pObject = new ID3D11DomainShaderRsc();

                    Load(ref pObject.Pointer, reader);
                    UInt64 tmpParentID = 0;
                    Load(ref tmpParentID, reader);
                    pObject.ParentID = (UInt32)tmpParentID;
                    // The flags and model are read straight into their fields by the Load overload
                    // for their types. The encoder writes each as a 32-bit word.
                    Load(ref pObject.FXCompilationFlags, reader);
                    Load(ref pObject.FXModel, reader);
                    UInt64 tempRscEffectID = 0;
                    Load(ref tempRscEffectID, reader);
                    pObject.EffectID = (UInt32)tempRscEffectID;
                    UInt64 tempRscClassLinkageID = 0;
                    Load(ref tempRscClassLinkageID, reader);
                    pObject.ClassLinkageID = (UInt32)tempRscClassLinkageID;
                    UInt64 tempRscStreamOutDataID = 0;
                    Load(ref tempRscStreamOutDataID, reader);
                    pObject.StreamOutDataID = (UInt32)tempRscStreamOutDataID;
                    UInt64 tempRsc = 0;
                    Load(ref tempRsc, reader);
                    pObject.DataID = (UInt32)tempRsc;

                    return pObject;
                }

                #endregion
                #region ID3D11EffectData

                /// <summary>
                /// Writes two counted sections: SourceCodeSize as a 32-bit count followed by the
                /// SourceCode elements, then NumDefs followed by the DefIDs. The counts come from
                /// the size fields, not from the array lengths.
                /// </summary>
                public static Byte[] EncodeID3D11EffectData(ID3D11EffectData in_pObject)
                {

                    Byte[] pEncoded = new Byte[in_pObject.EncodeSize];
                    UInt32 Count = 0;

                    MemoryStream stream = new MemoryStream(pEncoded, 0, pEncoded.Length);
                    BinaryWriter writer = new BinaryWriter(stream);

                    writer.Write((UInt32)in_pObject.SourceCodeSize);

                    Count = in_pObject.SourceCodeSize;
                    EncodeArray(writer, in_pObject.SourceCode, Count);
                    writer.Write((UInt32)in_pObject.NumDefs);

                    Count = in_pObject.NumDefs;

                    // DefIDs are 32-bit in memory but are written as 64-bit words, as ids are
                    // everywhere else in this class. The defs section therefore takes 4 + 8 ×
                    // NumDefs bytes, so NumDefs 3 gives 28 bytes.
                    UInt64[] DefIDsCopy = new UInt64[Count];
                    CopyArray32to64(in_pObject.DefIDs, ref DefIDsCopy, Count);

                    EncodeArray(writer, DefIDsCopy, Count);

                    return pEncoded;
                }

                /// <summary>
                /// Each count is read before its array is allocated and filled, so the section
                /// sizes follow the stored counts. A count of zero yields an empty array.
                /// </summary>
                public static ID3D11EffectData LoadID3D11EffectData(Byte[] in_Data)
                {
                    UInt32 Count = 0;

                    MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader reader = new BinaryReader(stream);

                    ID3D11EffectData pObject = new ID3D11EffectData();


                    Load(ref pObject.SourceCodeSize, reader);
                    Count = pObject.SourceCodeSize;
                    pObject.SourceCode = new Byte[Count];
                    LoadArray(ref pObject.SourceCode, Count, reader);
                    Load(ref pObject.NumDefs, reader);
                    Count = pObject.NumDefs;

                    // The stored DefIDs are 64-bit words, so they are read into a scratch array
                    // first and then copied down into the 32-bit DefIDs array.
                    UInt64[] tempRsc = new UInt64[Count];
                    LoadArray(ref tempRsc, Count, reader);

                    pObject.DefIDs = new UInt32[Count];
                    CopyArray64to32(tempRsc, ref pObject.DefIDs, Count);

                    return pObject;
                }
                #endregion

                #region ID3D11EffectRsc
                /// <summary>
                /// Writes 36 bytes: Pointer and ParentID as 64-bit words, three 32-bit compile
                /// settings, then DataID as a 64-bit word at offset 28.
                /// </summary>
                public static Byte[] EncodeID3D11EffectRsc(ID3D11EffectRsc in_pObject)
                {

                    Byte[] pEncoded = new Byte[in_pObject.EncodeSize];

                    MemoryStream stream = new MemoryStream(pEncoded, 0, pEncoded.Length);
                    BinaryWriter writer = new BinaryWriter(stream);

                    writer.Write((UInt64)in_pObject.Pointer);
                    writer.Write((UInt64)in_pObject.ParentID);
                    writer.Write((UInt32)in_pObject.HLSLCompilationFlags);
                    writer.Write((UInt32)in_pObject.FXCompilationFlags);
                    writer.Write((UInt32)in_pObject.FXModel);
                    writer.Write((UInt64)in_pObject.DataID);

                    return pEncoded;
                }

                /// <summary>
                /// Reads the fields in the encoder's order. Only ParentID and DataID pass through
                /// 64-bit temporaries and are narrowed to 32 bits.
                /// </summary>
                public static ID3D11EffectRsc LoadID3D11EffectRsc(Byte[] in_Data)
                {
                    MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader reader = new BinaryReader(stream);

                    ID3D11EffectRsc pObject = new ID3D11EffectRsc();

                    Load(ref pObject.Pointer, reader);
                    UInt64 tmpParentID = 0;
                    Load(ref tmpParentID, reader);
                    pObject.ParentID = (UInt32)tmpParentID;
                    Load(ref pObject.HLSLCompilationFlags, reader);
                    Load(ref pObject.FXCompilationFlags, reader);
                    Load(ref pObject.FXModel, reader);
                    UInt64 tmpDataID = 0;
                    Load(ref tmpDataID, reader);
                    pObject.DataID = (UInt32)tmpDataID;

                    return pObject;
                }
                #endregion
                #region ID3D11FrameBufferRsc

                /// <summary>
                /// The texture description sits between ParentID and DataID. DataID's offset
                /// therefore depends on how many bytes EncodeD3D11_TEXTURE2D_DESC writes.
                /// </summary>
                public static Byte[] EncodeID3D11FrameBufferRsc(ID3D11FrameBufferRsc in_pObject)
                {

                    Byte[] pEncoded = new Byte[in_pObject.EncodeSize];

                    MemoryStream stream = new MemoryStream(pEncoded, 0, pEncoded.Length);
                    BinaryWriter writer = new BinaryWriter(stream);

                    writer.Write((UInt64)in_pObject.Pointer);
                    writer.Write((UInt64)in_pObject.ParentID);
                    EncodeD3D11_TEXTURE2D_DESC(writer, in_pObject.Desc);
                    writer.Write((UInt64)in_pObject.DataID);

                    return pEncoded;
                }

                /// <summary>
                /// LoadD3D11_TEXTURE2D_DESC has to consume exactly what the encoder wrote, or
                /// DataID is read from the wrong position.
                /// </summary>
                public static ID3D11FrameBufferRsc LoadID3D11FrameBufferRsc(Byte[] in_Data)
                {
                    MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader reader = new BinaryReader(stream);

                    ID3D11FrameBufferRsc pObject = new ID3D11FrameBufferRsc();

                    Load(ref pObject.Pointer, reader);
                    UInt64 tmpParentResource = 0;
                    Load(ref tmpParentResource, reader);
                    pObject.ParentID = (UInt32)tmpParentResource;
                    pObject.Desc = LoadD3D11_TEXTURE2D_DESC(reader);
                    UInt64 tempRsc = 0;
                    Load(ref tempRsc, reader);
                    pObject.DataID = (UInt32)tempRsc;

                    return pObject;
                }
                #endregion

                #region ID3D11GEOMETRYSHADER_ADDREF

                /// <summary>
                /// Same 20-byte AddRef shape as the domain shader version: two 64-bit ids narrowed
                /// to 32 bits, then Return.
                /// </summary>
                public static ID3D11GEOMETRYSHADER_ADDREF LoadID3D11GEOMETRYSHADER_ADDREF(Byte[] in_Data)
                {
                    MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
                    BinaryReader reader = new BinaryReader(stream);

                    ID3D11GEOMETRYSHADER_ADDREF pObject = new ID3D11GEOMETRYSHADER_ADDREF();

                    UInt64 tmpParent = 0;
                    Load(ref tmpParent, reader);
                    pObject.ParentId = (UInt32)tmpParent;
                    UInt64 tmpObjID = 0;
                    Load(ref tmpObjID, reader);
                    pObject.ObjectId = (UInt32)tmpObjID;
                    Load(ref pObject.Return, reader);

                    return pObject;
                }

                /// <summary>
                /// Writes the ids and Return in the order LoadID3D11GEOMETRYSHADER_ADDREF reads
                /// them, 20 bytes in all.
                /// </summary>
                public static Byte[] EncodeID3D11GEOMETRYSHADER_ADDREF(ID3D11GEOMETRYSHADER_ADDREF in_pObject)
                {

                    Byte[] pEncoded = new Byte[in_pObject.EncodeSize];

                    MemoryStream stream = new MemoryStream(pEncoded, 0, pEncoded.Length);
                    BinaryWriter writer = new BinaryWriter(stream);

                    writer.Write((UInt64)in_pObject.ParentId);
                    writer.Write((UInt64)in_pObject.ObjectId);
                    writer.Write((UInt32)in_pObject.Return);

                    return pEncoded;
                }

                #endregion
            }
        }
    }
}
