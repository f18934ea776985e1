/*
 * Converts the payloads of ID3D11DeviceContext1 calls between byte arrays and the record objects
 * nested in DX11PayloadLoader. Each Load method parses bytes into a record, and most records also
 * have an Encode method that writes one back. Every payload starts with ParentId and ObjectId,
 * which are stored as 64-bit values but held in the record as 32-bit fields; the call's own fields
 * follow in a fixed order. Each optional pointer argument is preceded by a one-byte presence flag.
 * Arrays carry no length of their own, and their element count is recomputed from a count field
 * written earlier in the same payload, so a record's Load and Encode must keep the same field
 * order and count rules.
 */
namespace Database.Liaisons.DX11
{
using System;
using System.IO;

public unsafe partial class DX11PayloadLoader
{

/// <summary>
/// Reads the two ids, the destination resource handle and subresource, the source resource handle
/// and subresource, and finally a 4-byte format. The order is exactly the one
/// EncodeID3D11DEVICECONTEXT1_RESOLVESUBRESOURCE writes. Bytes after Format are never read.
/// </summary>
public static DX11PayloadLoader.ID3D11DEVICECONTEXT1_RESOLVESUBRESOURCE LoadID3D11DEVICECONTEXT1_RESOLVESUBRESOURCE( byte[] in_Data )
{

  MemoryStream lmemStream = new MemoryStream( in_Data, 0, in_Data.Length );
  BinaryReader lbinReader = new BinaryReader( lmemStream );

  DX11PayloadLoader.ID3D11DEVICECONTEXT1_RESOLVESUBRESOURCE returnObject = new DX11PayloadLoader.ID3D11DEVICECONTEXT1_RESOLVESUBRESOURCE();

  // Ids travel as 64-bit values, but the record keeps only 32 bits. In the default unchecked
  // context the cast drops the upper half, so a stored 0x100000005 loads as 5.
  UInt64 lParentId = 0;
  Load( ref lParentId, lbinReader );
  returnObject.ParentId = (UInt32)lParentId;



  UInt64 lObjectId = 0;
  Load( ref lObjectId, lbinReader );
  returnObject.ObjectId = (UInt32)lObjectId;



  // Resource handles are narrowed from 64 to 32 bits in the same way as the ids. The subresource
  // indexes in between are read at their own field width.
  UInt64 lpDstResource = 0;
  Load( ref lpDstResource, lbinReader );
  returnObject.pDstResource = (UInt32)lpDstResource;



  Load( ref returnObject.DstSubresource, lbinReader );


  UInt64 lpSrcResource = 0;
  Load( ref lpSrcResource, lbinReader );
  returnObject.pSrcResource = (UInt32)lpSrcResource;



  Load( ref returnObject.SrcSubresource, lbinReader );


  // The raw 32-bit value is cast to DXGI_FORMAT without a range check, so a value with no named
  // enum member still loads without error.
  returnObject.Format = (DX11PayloadLoader.DXGI_FORMAT)(UInt32)lbinReader.ReadUInt32();



  return returnObject;
}


/// <summary>
/// Writes the fields in the order the loader reads them, into a buffer of in_pObject.EncodeSize
/// bytes. The MemoryStream wraps that fixed array and cannot grow. If EncodeSize is smaller than
/// the bytes written, the writer throws NotSupportedException; if it is larger, the unused tail
/// stays zero.
/// </summary>
public static byte[] EncodeID3D11DEVICECONTEXT1_RESOLVESUBRESOURCE( DX11PayloadLoader.ID3D11DEVICECONTEXT1_RESOLVESUBRESOURCE in_pObject )
{

  byte[] data = new byte[ in_pObject.EncodeSize ];

  MemoryStream lmemStream = new MemoryStream( data, 0, data.Length );
  BinaryWriter lbinWriter = new BinaryWriter( lmemStream );

  // Widening the 32-bit id to UInt64 makes Write emit 8 bytes, which matches the 64-bit read in
  // Load. Writing the UInt32 directly would emit only 4 bytes and shift every later field.
  UInt64 lParentId = in_pObject.ParentId;
  lbinWriter.Write( lParentId );

  UInt64 lObjectId = in_pObject.ObjectId;
  lbinWriter.Write( lObjectId );

  UInt64 lpDstResource = in_pObject.pDstResource;
  lbinWriter.Write( lpDstResource );

  lbinWriter.Write( in_pObject.DstSubresource );

  UInt64 lpSrcResource = in_pObject.pSrcResource;
  lbinWriter.Write( lpSrcResource );

  lbinWriter.Write( in_pObject.SrcSubresource );

  // Format goes out as a UInt32, the width the loader reads back with ReadUInt32.
  lbinWriter.Write( (UInt32)in_pObject.Format );

  return data;
}


/// <summary>
/// Both arguments of this call are optional pointers, and each is announced by a one-byte flag that
/// ReadBoolean treats as true when nonzero. The rect array has no stored length. Its count comes
/// from pNumRects, and the count is zero when the count pointer was absent, even if the rect flag
/// is set.
/// </summary>
public static DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSGETSCISSORRECTS LoadID3D11DEVICECONTEXT1_RSGETSCISSORRECTS( byte[] in_Data )
{

  UInt32 lnElements = 0;
  MemoryStream lmemStream = new MemoryStream( in_Data, 0, in_Data.Length );
  BinaryReader lbinReader = new BinaryReader( lmemStream );

  DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSGETSCISSORRECTS returnObject = new DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSGETSCISSORRECTS();

  UInt64 lParentId = 0;
  Load( ref lParentId, lbinReader );
  returnObject.ParentId = (UInt32)lParentId;



  UInt64 lObjectId = 0;
  Load( ref lObjectId, lbinReader );
  returnObject.ObjectId = (UInt32)lObjectId;


  returnObject.bpNumRectsPtr = lbinReader.ReadBoolean();
  // When this flag is false, pNumRects is not read and keeps the value a freshly created record
  // gives it.
  if( returnObject.bpNumRectsPtr )
  {
    Load( ref returnObject.pNumRects, lbinReader );
  }

  returnObject.bpRectsPtr = lbinReader.ReadBoolean();
  if( returnObject.bpRectsPtr )
  {
    // Multiplying by RECT.EncodeSize and dividing by it again leaves the count as it was: with
    // pNumRects equal to 3 the result is 3. A missing count pointer gives 0, so an empty array is
    // allocated and LoadArray is asked for zero elements.
    lnElements = ((returnObject.bpNumRectsPtr ? returnObject.pNumRects * DX11PayloadLoader.RECT.EncodeSize : 0) / DX11PayloadLoader.RECT.EncodeSize);
    returnObject.pRects = new DX11PayloadLoader.RECT[ lnElements ];
    LoadArray( ref returnObject.pRects, lnElements, lbinReader );
  }


  return returnObject;
}


/// <summary>
/// Mirrors the loader: a flag byte precedes each optional pointer. The number of rects written
/// comes from pNumRects rather than from pRects.Length, so the two must agree for the loader to
/// read back what this method writes.
/// </summary>
public static byte[] EncodeID3D11DEVICECONTEXT1_RSGETSCISSORRECTS( DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSGETSCISSORRECTS in_pObject )
{

  byte[] data = new byte[ in_pObject.EncodeSize ];
  UInt32 lnpRects32bounds = (UInt32)0;

  MemoryStream lmemStream = new MemoryStream( data, 0, data.Length );
  BinaryWriter lbinWriter = new BinaryWriter( lmemStream );

  UInt64 lParentId = in_pObject.ParentId;
  lbinWriter.Write( lParentId );

  UInt64 lObjectId = in_pObject.ObjectId;
  lbinWriter.Write( lObjectId );

  // BinaryWriter writes a bool as a single byte, 1 or 0, which ReadBoolean in the loader turns
  // back into the flag.
  lbinWriter.Write( in_pObject.bpNumRectsPtr );
  if( in_pObject.bpNumRectsPtr )
  {
    lbinWriter.Write(in_pObject.pNumRects  );
  }

  lbinWriter.Write( in_pObject.bpRectsPtr );
  if( in_pObject.bpRectsPtr )
  {
    // Uses the same count rule as the loader. With bpNumRectsPtr false this is 0 even when pRects
    // holds elements, so only the flag byte marks the array and no rects are written.
    lnpRects32bounds = ((in_pObject.bpNumRectsPtr ? in_pObject.pNumRects * DX11PayloadLoader.RECT.EncodeSize : 0) / DX11PayloadLoader.RECT.EncodeSize);
    EncodeArray( lbinWriter, in_pObject.pRects, lnpRects32bounds );
  }

  return data;
}


/// <summary>
/// Reads the two ids and the single rasterizer-state handle. The handle travels as 64 bits and is
/// narrowed to 32, like the other handles.
/// </summary>
public static DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSGETSTATE LoadID3D11DEVICECONTEXT1_RSGETSTATE( byte[] in_Data )
{

  MemoryStream lmemStream = new MemoryStream( in_Data, 0, in_Data.Length );
  BinaryReader lbinReader = new BinaryReader( lmemStream );

  DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSGETSTATE returnObject = new DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSGETSTATE();

  UInt64 lParentId = 0;
  Load( ref lParentId, lbinReader );
  returnObject.ParentId = (UInt32)lParentId;



  UInt64 lObjectId = 0;
  Load( ref lObjectId, lbinReader );
  returnObject.ObjectId = (UInt32)lObjectId;



  UInt64 lppRasterizerState = 0;
  Load( ref lppRasterizerState, lbinReader );
  returnObject.ppRasterizerState = (UInt32)lppRasterizerState;



  return returnObject;
}


/// <summary>
/// Writes three 64-bit values (ParentId, ObjectId, ppRasterizerState), 24 bytes in all, so
/// EncodeSize must be at least 24 for the fixed buffer to hold them.
/// </summary>
public static byte[] EncodeID3D11DEVICECONTEXT1_RSGETSTATE( DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSGETSTATE in_pObject )
{

  byte[] data = new byte[ in_pObject.EncodeSize ];

  MemoryStream lmemStream = new MemoryStream( data, 0, data.Length );
  BinaryWriter lbinWriter = new BinaryWriter( lmemStream );

  UInt64 lParentId = in_pObject.ParentId;
  lbinWriter.Write( lParentId );

  UInt64 lObjectId = in_pObject.ObjectId;
  lbinWriter.Write( lObjectId );

  UInt64 lppRasterizerState = in_pObject.ppRasterizerState;
  lbinWriter.Write( lppRasterizerState );

  return data;
}


/// <summary>
/// Uses the same layout as the scissor-rect getter, with pNumViewports as the optional count and
/// D3D11_VIEWPORT elements in place of RECT.
/// </summary>
public static DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSGETVIEWPORTS LoadID3D11DEVICECONTEXT1_RSGETVIEWPORTS( byte[] in_Data )
{

  UInt32 lnElements = 0;
  MemoryStream lmemStream = new MemoryStream( in_Data, 0, in_Data.Length );
  BinaryReader lbinReader = new BinaryReader( lmemStream );

  DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSGETVIEWPORTS returnObject = new DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSGETVIEWPORTS();

  UInt64 lParentId = 0;
  Load( ref lParentId, lbinReader );
  returnObject.ParentId = (UInt32)lParentId;



  UInt64 lObjectId = 0;
  Load( ref lObjectId, lbinReader );
  returnObject.ObjectId = (UInt32)lObjectId;


  returnObject.bpNumViewportsPtr = lbinReader.ReadBoolean();
  if( returnObject.bpNumViewportsPtr )
  {
    // When the count flag is false, pNumViewports is not read, and the viewport count below
    // becomes 0.
    Load( ref returnObject.pNumViewports, lbinReader );
  }

  returnObject.bpViewportsPtr = lbinReader.ReadBoolean();
  if( returnObject.bpViewportsPtr )
  {
    // With pNumViewports equal to 2 this yields 2 viewports; without the count pointer it yields 0
    // and an empty array.
    lnElements = ((returnObject.bpNumViewportsPtr ? returnObject.pNumViewports * DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize : 0) / DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize);
    returnObject.pViewports = new DX11PayloadLoader.D3D11_VIEWPORT[ lnElements ];
    LoadArray( ref returnObject.pViewports, lnElements, lbinReader );
  }


  return returnObject;
}


/// <summary>
/// Mirrors the viewport getter's loader. The count is taken from pNumViewports, not from the length
/// of pViewports, so the two must match for a round trip.
/// </summary>
public static byte[] EncodeID3D11DEVICECONTEXT1_RSGETVIEWPORTS( DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSGETVIEWPORTS in_pObject )
{

  byte[] data = new byte[ in_pObject.EncodeSize ];
  UInt32 lnpViewports32bounds = (UInt32)0;

  MemoryStream lmemStream = new MemoryStream( data, 0, data.Length );
  BinaryWriter lbinWriter = new BinaryWriter( lmemStream );

  UInt64 lParentId = in_pObject.ParentId;
  lbinWriter.Write( lParentId );

  UInt64 lObjectId = in_pObject.ObjectId;
  lbinWriter.Write( lObjectId );

  lbinWriter.Write( in_pObject.bpNumViewportsPtr );
  if( in_pObject.bpNumViewportsPtr )
  {
    lbinWriter.Write(in_pObject.pNumViewports  );
  }

  lbinWriter.Write( in_pObject.bpViewportsPtr );
  if( in_pObject.bpViewportsPtr )
  {
    // Same count rule as the loader, so with the count flag false nothing follows the viewport
    // flag byte.
    lnpViewports32bounds = ((in_pObject.bpNumViewportsPtr ? in_pObject.pNumViewports * DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize : 0) / DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize);
    EncodeArray( lbinWriter, in_pObject.pViewports, lnpViewports32bounds );
  }

  return data;
}


/// <summary>
/// Unlike the getter, NumRects is a plain value that is always present in the payload, so only the
/// rect array is optional, and its flag comes after the count.
/// </summary>
public static DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSSETSCISSORRECTS LoadID3D11DEVICECONTEXT1_RSSETSCISSORRECTS( byte[] in_Data )
{

  UInt32 lnElements = 0;
  MemoryStream lmemStream = new MemoryStream( in_Data, 0, in_Data.Length );
  BinaryReader lbinReader = new BinaryReader( lmemStream );

  DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSSETSCISSORRECTS returnObject = new DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSSETSCISSORRECTS();

  UInt64 lParentId = 0;
  Load( ref lParentId, lbinReader );
  returnObject.ParentId = (UInt32)lParentId;



  UInt64 lObjectId = 0;
  Load( ref lObjectId, lbinReader );
  returnObject.ObjectId = (UInt32)lObjectId;



  Load( ref returnObject.NumRects, lbinReader );


  returnObject.bpRectsPtr = lbinReader.ReadBoolean();
  if( returnObject.bpRectsPtr )
  {
    // NumRects times RECT.EncodeSize divided by RECT.EncodeSize is just NumRects, so 4 rects give
    // 4 elements. The array is allocated only under the flag, so with the flag false pRects is
    // left unset even when NumRects is nonzero.
    lnElements = (returnObject.NumRects * DX11PayloadLoader.RECT.EncodeSize / DX11PayloadLoader.RECT.EncodeSize);
    returnObject.pRects = new DX11PayloadLoader.RECT[ lnElements ];
    LoadArray( ref returnObject.pRects, lnElements, lbinReader );
  }


  return returnObject;
}


/// <summary>
/// NumRects is written before the flag and regardless of it, so the loader already knows the count
/// when it reaches the rect array.
/// </summary>
public static byte[] EncodeID3D11DEVICECONTEXT1_RSSETSCISSORRECTS( DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSSETSCISSORRECTS in_pObject )
{

  byte[] data = new byte[ in_pObject.EncodeSize ];
  UInt32 lnpRects32bounds = (UInt32)0;

  MemoryStream lmemStream = new MemoryStream( data, 0, data.Length );
  BinaryWriter lbinWriter = new BinaryWriter( lmemStream );

  UInt64 lParentId = in_pObject.ParentId;
  lbinWriter.Write( lParentId );

  UInt64 lObjectId = in_pObject.ObjectId;
  lbinWriter.Write( lObjectId );

  lbinWriter.Write( in_pObject.NumRects );

  lbinWriter.Write( in_pObject.bpRectsPtr );
  if( in_pObject.bpRectsPtr )
  {
    // The count comes from NumRects rather than pRects.Length, so a record whose array and count
    // disagree does not round-trip.
    lnpRects32bounds = (in_pObject.NumRects * DX11PayloadLoader.RECT.EncodeSize / DX11PayloadLoader.RECT.EncodeSize);
    EncodeArray( lbinWriter, in_pObject.pRects, lnpRects32bounds );
  }

  return data;
}


/// <summary>
/// Reads the two ids and the rasterizer-state handle, narrowing the 64-bit handle to 32 bits.
/// </summary>
public static DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSSETSTATE LoadID3D11DEVICECONTEXT1_RSSETSTATE( byte[] in_Data )
{

  MemoryStream lmemStream = new MemoryStream( in_Data, 0, in_Data.Length );
  BinaryReader lbinReader = new BinaryReader( lmemStream );

  DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSSETSTATE returnObject = new DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSSETSTATE();

  UInt64 lParentId = 0;
  Load( ref lParentId, lbinReader );
  returnObject.ParentId = (UInt32)lParentId;



  UInt64 lObjectId = 0;
  Load( ref lObjectId, lbinReader );
  returnObject.ObjectId = (UInt32)lObjectId;



  UInt64 lpRasterizerState = 0;
  Load( ref lpRasterizerState, lbinReader );
  returnObject.pRasterizerState = (UInt32)lpRasterizerState;



  return returnObject;
}


/// <summary>
/// Writes the ids and the rasterizer-state handle as three 64-bit values, in the order the loader
/// reads them.
/// </summary>
public static byte[] EncodeID3D11DEVICECONTEXT1_RSSETSTATE( DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSSETSTATE in_pObject )
{

  byte[] data = new byte[ in_pObject.EncodeSize ];

  MemoryStream lmemStream = new MemoryStream( data, 0, data.Length );
  BinaryWriter lbinWriter = new BinaryWriter( lmemStream );

  UInt64 lParentId = in_pObject.ParentId;
  lbinWriter.Write( lParentId );

  UInt64 lObjectId = in_pObject.ObjectId;
  lbinWriter.Write( lObjectId );

  UInt64 lpRasterizerState = in_pObject.pRasterizerState;
  lbinWriter.Write( lpRasterizerState );

  return data;
}


/// <summary>
/// NumViewports is always present and precedes the optional viewport array's flag, as in the
/// scissor-rect setter.
/// </summary>
public static DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSSETVIEWPORTS LoadID3D11DEVICECONTEXT1_RSSETVIEWPORTS( byte[] in_Data )
{

  UInt32 lnElements = 0;
  MemoryStream lmemStream = new MemoryStream( in_Data, 0, in_Data.Length );
  BinaryReader lbinReader = new BinaryReader( lmemStream );

  DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSSETVIEWPORTS returnObject = new DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSSETVIEWPORTS();

  UInt64 lParentId = 0;
  Load( ref lParentId, lbinReader );
  returnObject.ParentId = (UInt32)lParentId;



  UInt64 lObjectId = 0;
  Load( ref lObjectId, lbinReader );
  returnObject.ObjectId = (UInt32)lObjectId;



  Load( ref returnObject.NumViewports, lbinReader );


  returnObject.bpViewportsPtr = lbinReader.ReadBoolean();
  if( returnObject.bpViewportsPtr )
  {
    // The expression reduces to NumViewports, so 2 viewports give an array of 2 read by LoadArray.
    lnElements = (returnObject.NumViewports * DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize / DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize);
    returnObject.pViewports = new DX11PayloadLoader.D3D11_VIEWPORT[ lnElements ];
    LoadArray( ref returnObject.pViewports, lnElements, lbinReader );
  }


  return returnObject;
}


/// <summary>
/// Writes NumViewports before the flag so the loader can size the viewport array before reading its
/// elements.
/// </summary>
public static byte[] EncodeID3D11DEVICECONTEXT1_RSSETVIEWPORTS( DX11PayloadLoader.ID3D11DEVICECONTEXT1_RSSETVIEWPORTS in_pObject )
{

  byte[] data = new byte[ in_pObject.EncodeSize ];
  UInt32 lnpViewports32bounds = (UInt32)0;

  MemoryStream lmemStream = new MemoryStream( data, 0, data.Length );
  BinaryWriter lbinWriter = new BinaryWriter( lmemStream );

  UInt64 lParentId = in_pObject.ParentId;
  lbinWriter.Write( lParentId );

  UInt64 lObjectId = in_pObject.ObjectId;
  lbinWriter.Write( lObjectId );

  lbinWriter.Write( in_pObject.NumViewports );

  lbinWriter.Write( in_pObject.bpViewportsPtr );
  if( in_pObject.bpViewportsPtr )
  {
    // The count is NumViewports, not the length of pViewports, so the two must agree for the
    // loader to read back what is written here.
    lnpViewports32bounds = (in_pObject.NumViewports * DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize / DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize);
    EncodeArray( lbinWriter, in_pObject.pViewports, lnpViewports32bounds );
  }

  return data;
}


/// <summary>
/// Reads the predicate handle, narrowed from 64 bits to 32, and then PredicateValue at its field's
/// own width.
/// </summary>
public static DX11PayloadLoader.ID3D11DEVICECONTEXT1_SETPREDICATION LoadID3D11DEVICECONTEXT1_SETPREDICATION( byte[] in_Data )
{

  MemoryStream lmemStream = new MemoryStream( in_Data, 0, in_Data.Length );
  BinaryReader lbinReader = new BinaryReader( lmemStream );

  DX11PayloadLoader.ID3D11DEVICECONTEXT1_SETPREDICATION returnObject = new DX11PayloadLoader.ID3D11DEVICECONTEXT1_SETPREDICATION();

  UInt64 lParentId = 0;
  Load( ref lParentId, lbinReader );
  returnObject.ParentId = (UInt32)lParentId;



  UInt64 lObjectId = 0;
  Load( ref lObjectId, lbinReader );
  returnObject.ObjectId = (UInt32)lObjectId;



  UInt64 lpPredicate = 0;
  Load( ref lpPredicate, lbinReader );
  returnObject.pPredicate = (UInt32)lpPredicate;



  Load( ref returnObject.PredicateValue, lbinReader );


  return returnObject;
}


/// <summary>
/// Writes the predicate handle widened to 64 bits, then PredicateValue, in the loader's order.
/// </summary>
public static byte[] EncodeID3D11DEVICECONTEXT1_SETPREDICATION( DX11PayloadLoader.ID3D11DEVICECONTEXT1_SETPREDICATION in_pObject )
{

  byte[] data = new byte[ in_pObject.EncodeSize ];

  MemoryStream lmemStream = new MemoryStream( data, 0, data.Length );
  BinaryWriter lbinWriter = new BinaryWriter( lmemStream );

  UInt64 lParentId = in_pObject.ParentId;
  lbinWriter.Write( lParentId );

  UInt64 lObjectId = in_pObject.ObjectId;
  lbinWriter.Write( lObjectId );

  UInt64 lpPredicate = in_pObject.pPredicate;
  lbinWriter.Write( lpPredicate );

  lbinWriter.Write( in_pObject.PredicateValue );

  return data;
}


/// <summary>
/// Fields follow the ids in this order: Return, guid, DataSize, pData. pData is read with one Load
/// call whose width follows its field type. DataSize is only stored and does not decide how many
/// bytes are read.
/// </summary>
public static DX11PayloadLoader.ID3D11DEVICECONTEXT1_SETPRIVATEDATA LoadID3D11DEVICECONTEXT1_SETPRIVATEDATA( byte[] in_Data )
{

  MemoryStream lmemStream = new MemoryStream( in_Data, 0, in_Data.Length );
  BinaryReader lbinReader = new BinaryReader( lmemStream );

  DX11PayloadLoader.ID3D11DEVICECONTEXT1_SETPRIVATEDATA returnObject = new DX11PayloadLoader.ID3D11DEVICECONTEXT1_SETPRIVATEDATA();

  UInt64 lParentId = 0;
  Load( ref lParentId, lbinReader );
  returnObject.ParentId = (UInt32)lParentId;



  UInt64 lObjectId = 0;
  Load( ref lObjectId, lbinReader );
  returnObject.ObjectId = (UInt32)lObjectId;



  Load( ref returnObject.Return, lbinReader );
  // LoadGUID reads the guid between Return and DataSize, so EncodeGUID must write it at the same
  // position.
  returnObject.guid = LoadGUID( lbinReader );


  Load( ref returnObject.DataSize, lbinReader );


  Load( ref returnObject.pData, lbinReader );


  return returnObject;
}


/// <summary>
/// Writes Return, guid, DataSize and pData in the loader's order. DataSize is written as a value
/// and does not control how much of pData is written.
/// </summary>
public static byte[] EncodeID3D11DEVICECONTEXT1_SETPRIVATEDATA( DX11PayloadLoader.ID3D11DEVICECONTEXT1_SETPRIVATEDATA in_pObject )
{

  byte[] data = new byte[ in_pObject.EncodeSize ];

  MemoryStream lmemStream = new MemoryStream( data, 0, data.Length );
  BinaryWriter lbinWriter = new BinaryWriter( lmemStream );

  UInt64 lParentId = in_pObject.ParentId;
  lbinWriter.Write( lParentId );

  UInt64 lObjectId = in_pObject.ObjectId;
  lbinWriter.Write( lObjectId );

  lbinWriter.Write( in_pObject.Return );
  EncodeGUID( lbinWriter, in_pObject.guid );

  lbinWriter.Write( in_pObject.DataSize );

  lbinWriter.Write( in_pObject.pData );

  return data;
}


/// <summary>
/// Same layout as SetPrivateData but without a DataSize field: Return, guid, then pData.
/// </summary>
public static DX11PayloadLoader.ID3D11DEVICECONTEXT1_SETPRIVATEDATAINTERFACE LoadID3D11DEVICECONTEXT1_SETPRIVATEDATAINTERFACE( byte[] in_Data )
{

  MemoryStream lmemStream = new MemoryStream( in_Data, 0, in_Data.Length );
  BinaryReader lbinReader = new BinaryReader( lmemStream );

  DX11PayloadLoader.ID3D11DEVICECONTEXT1_SETPRIVATEDATAINTERFACE returnObject = new DX11PayloadLoader.ID3D11DEVICECONTEXT1_SETPRIVATEDATAINTERFACE();

  UInt64 lParentId = 0;
  Load( ref lParentId, lbinReader );
  returnObject.ParentId = (UInt32)lParentId;



  UInt64 lObjectId = 0;
  Load( ref lObjectId, lbinReader );
  returnObject.ObjectId = (UInt32)lObjectId;



  Load( ref returnObject.Return, lbinReader );
  returnObject.guid = LoadGUID( lbinReader );


  Load( ref returnObject.pData, lbinReader );


  return returnObject;
}


/// <summary>
/// Writes Return, then the guid through EncodeGUID, then pData, matching the interface loader's
/// order.
/// </summary>
public static byte[] EncodeID3D11DEVICECONTEXT1_SETPRIVATEDATAINTERFACE( DX11PayloadLoader.ID3D11DEVICECONTEXT1_SETPRIVATEDATAINTERFACE in_pObject )
{

  byte[] data = new byte[ in_pObject.EncodeSize ];

  MemoryStream lmemStream = new MemoryStream( data, 0, data.Length );
  BinaryWriter lbinWriter = new BinaryWriter( lmemStream );

  UInt64 lParentId = in_pObject.ParentId;
  lbinWriter.Write( lParentId );

  UInt64 lObjectId = in_pObject.ObjectId;
  lbinWriter.Write( lObjectId );

  lbinWriter.Write( in_pObject.Return );
  EncodeGUID( lbinWriter, in_pObject.guid );

  lbinWriter.Write( in_pObject.pData );

  return data;
}


/// <summary>
/// Reads the resource handle, narrowed from 64 bits to 32, followed by MinLOD at its field's width.
/// </summary>
public static DX11PayloadLoader.ID3D11DEVICECONTEXT1_SETRESOURCEMINLOD LoadID3D11DEVICECONTEXT1_SETRESOURCEMINLOD( byte[] in_Data )
{

  MemoryStream lmemStream = new MemoryStream( in_Data, 0, in_Data.Length );
  BinaryReader lbinReader = new BinaryReader( lmemStream );

  DX11PayloadLoader.ID3D11DEVICECONTEXT1_SETRESOURCEMINLOD returnObject = new DX11PayloadLoader.ID3D11DEVICECONTEXT1_SETRESOURCEMINLOD();

  UInt64 lParentId = 0;
  Load( ref lParentId, lbinReader );
  returnObject.ParentId = (UInt32)lParentId;



  UInt64 lObjectId = 0;
  Load( ref lObjectId, lbinReader );
  returnObject.ObjectId = (UInt32)lObjectId;



  UInt64 lpResource = 0;
  Load( ref lpResource, lbinReader );
  returnObject.pResource = (UInt32)lpResource;



  Load( ref returnObject.MinLOD, lbinReader );


  return returnObject;
}


/// <summary>
/// Writes the resource handle widened to 64 bits and then MinLOD, as the loader expects.
/// </summary>
public static byte[] EncodeID3D11DEVICECONTEXT1_SETRESOURCEMINLOD( DX11PayloadLoader.ID3D11DEVICECONTEXT1_SETRESOURCEMINLOD in_pObject )
{

  byte[] data = new byte[ in_pObject.EncodeSize ];

  MemoryStream lmemStream = new MemoryStream( data, 0, data.Length );
  BinaryWriter lbinWriter = new BinaryWriter( lmemStream );

  UInt64 lParentId = in_pObject.ParentId;
  lbinWriter.Write( lParentId );

  UInt64 lObjectId = in_pObject.ObjectId;
  lbinWriter.Write( lObjectId );

  UInt64 lpResource = in_pObject.pResource;
  lbinWriter.Write( lpResource );

  lbinWriter.Write( in_pObject.MinLOD );

  return data;
}


/// <summary>
/// The stream-output target handles are stored as a UInt64 array, but the record keeps UInt32
/// handles. They are therefore loaded into a temporary 64-bit array, which is then passed to
/// CopyArray64to32 to fill ppSOTargets.
/// </summary>
public static DX11PayloadLoader.ID3D11DEVICECONTEXT1_SOGETTARGETS LoadID3D11DEVICECONTEXT1_SOGETTARGETS( byte[] in_Data )
{

  UInt32 lnElements = 0;
  MemoryStream lmemStream = new MemoryStream( in_Data, 0, in_Data.Length );
  BinaryReader lbinReader = new BinaryReader( lmemStream );

  DX11PayloadLoader.ID3D11DEVICECONTEXT1_SOGETTARGETS returnObject = new DX11PayloadLoader.ID3D11DEVICECONTEXT1_SOGETTARGETS();

  UInt64 lParentId = 0;
  Load( ref lParentId, lbinReader );
  returnObject.ParentId = (UInt32)lParentId;



  UInt64 lObjectId = 0;
  Load( ref lObjectId, lbinReader );
  returnObject.ObjectId = (UInt32)lObjectId;



  Load( ref returnObject.NumBuffers, lbinReader );


  returnObject.bppSOTargetsPtr = lbinReader.ReadBoolean();
  if( returnObject.bppSOTargetsPtr )
  {
    // The 8 pairs with the UInt64 element array, and the expression reduces to NumBuffers, so 2
    // buffers give 2 handles.
    lnElements = (returnObject.NumBuffers * 8 / 8);
    UInt64[] lppSOTargets_64 = new UInt64[ lnElements ];
    LoadArray( ref lppSOTargets_64, lnElements, lbinReader );
    returnObject.ppSOTargets = new UInt32[lnElements];
    CopyArray64to32( lppSOTargets_64, ref returnObject.ppSOTargets, lnElements );
  }


  return returnObject;
}


/// <summary>
/// Writes NumBuffers, then the flag, then the target handles. Each handle is widened to 64 bits so
/// it takes the 8 bytes the loader reads.
/// </summary>
public static byte[] EncodeID3D11DEVICECONTEXT1_SOGETTARGETS( DX11PayloadLoader.ID3D11DEVICECONTEXT1_SOGETTARGETS in_pObject )
{

  byte[] data = new byte[ in_pObject.EncodeSize ];
  UInt32 lnppSOTargets64bounds = (UInt32)0;

  MemoryStream lmemStream = new MemoryStream( data, 0, data.Length );
  BinaryWriter lbinWriter = new BinaryWriter( lmemStream );

  UInt64 lParentId = in_pObject.ParentId;
  lbinWriter.Write( lParentId );

  UInt64 lObjectId = in_pObject.ObjectId;
  lbinWriter.Write( lObjectId );

  lbinWriter.Write( in_pObject.NumBuffers );

  lbinWriter.Write( in_pObject.bppSOTargetsPtr );
  if( in_pObject.bppSOTargetsPtr )
  {
    // The count comes from NumBuffers, not from ppSOTargets.Length. CopyArray32to64 fills a fresh
    // UInt64 array of that size before EncodeArray writes it.
    lnppSOTargets64bounds = (in_pObject.NumBuffers * 8 / 8);
    UInt64[] lppSOTargets_64 = new UInt64[ lnppSOTargets64bounds ];
    CopyArray32to64( in_pObject.ppSOTargets, ref lppSOTargets_64, lnppSOTargets64bounds );
    EncodeArray( lbinWriter, lppSOTargets_64, lnppSOTargets64bounds );
  }

  return data;
}


/// <summary>
/// NumBuffers is shared by two optional arrays, the target handles and the offsets, each behind its
/// own flag and in that order. Offsets are read directly as UInt32, while the handles go through a
/// 64-bit temporary.
/// </summary>
public static DX11PayloadLoader.ID3D11DEVICECONTEXT1_SOSETTARGETS LoadID3D11DEVICECONTEXT1_SOSETTARGETS( byte[] in_Data )
{

  UInt32 lnElements = 0;
  MemoryStream lmemStream = new MemoryStream( in_Data, 0, in_Data.Length );
  BinaryReader lbinReader = new BinaryReader( lmemStream );

  DX11PayloadLoader.ID3D11DEVICECONTEXT1_SOSETTARGETS returnObject = new DX11PayloadLoader.ID3D11DEVICECONTEXT1_SOSETTARGETS();

  UInt64 lParentId = 0;
  Load( ref lParentId, lbinReader );
  returnObject.ParentId = (UInt32)lParentId;



  UInt64 lObjectId = 0;
  Load( ref lObjectId, lbinReader );
  returnObject.ObjectId = (UInt32)lObjectId;



  Load( ref returnObject.NumBuffers, lbinReader );


  returnObject.bppSOTargetsPtr = lbinReader.ReadBoolean();
  if( returnObject.bppSOTargetsPtr )
  {
    lnElements = (returnObject.NumBuffers * 8 / 8);
    UInt64[] lppSOTargets_64 = new UInt64[ lnElements ];
    LoadArray( ref lppSOTargets_64, lnElements, lbinReader );
    returnObject.ppSOTargets = new UInt32[lnElements];
    CopyArray64to32( lppSOTargets_64, ref returnObject.ppSOTargets, lnElements );
  }

  returnObject.bpOffsetsPtr = lbinReader.ReadBoolean();
  if( returnObject.bpOffsetsPtr )
  {
    // Here the 4 pairs with the UInt32 offset array. lnElements is recomputed from NumBuffers
    // rather than reused, so with both flags set both arrays get NumBuffers elements.
    lnElements = (returnObject.NumBuffers * 4 / 4);
    returnObject.pOffsets = new UInt32[ lnElements ];
    LoadArray( ref returnObject.pOffsets, lnElements, lbinReader );
  }


  return returnObject;
}


/// <summary>
/// Writes NumBuffers, then the flagged handle array widened to 64 bits, then the flagged offset
/// array, in the loader's order.
/// </summary>
public static byte[] EncodeID3D11DEVICECONTEXT1_SOSETTARGETS( DX11PayloadLoader.ID3D11DEVICECONTEXT1_SOSETTARGETS in_pObject )
{

  byte[] data = new byte[ in_pObject.EncodeSize ];
  UInt32 lnppSOTargets64bounds = (UInt32)0;
  UInt32 lnpOffsets32bounds = (UInt32)0;

  MemoryStream lmemStream = new MemoryStream( data, 0, data.Length );
  BinaryWriter lbinWriter = new BinaryWriter( lmemStream );

  UInt64 lParentId = in_pObject.ParentId;
  lbinWriter.Write( lParentId );

  UInt64 lObjectId = in_pObject.ObjectId;
  lbinWriter.Write( lObjectId );

  lbinWriter.Write( in_pObject.NumBuffers );

  lbinWriter.Write( in_pObject.bppSOTargetsPtr );
  if( in_pObject.bppSOTargetsPtr )
  {
    lnppSOTargets64bounds = (in_pObject.NumBuffers * 8 / 8);
    UInt64[] lppSOTargets_64 = new UInt64[ lnppSOTargets64bounds ];
    CopyArray32to64( in_pObject.ppSOTargets, ref lppSOTargets_64, lnppSOTargets64bounds );
    EncodeArray( lbinWriter, lppSOTargets_64, lnppSOTargets64bounds );
  }

  lbinWriter.Write( in_pObject.bpOffsetsPtr );
  if( in_pObject.bpOffsetsPtr )
  {
    // The offset count is again NumBuffers, so pOffsets must hold at least that many entries,
    // independent of the handle array.
    lnpOffsets32bounds = (in_pObject.NumBuffers * 4 / 4);
    EncodeArray( lbinWriter, in_pObject.pOffsets, lnpOffsets32bounds );
  }

  return data;
}


/// <summary>
/// pState and ppPreviousState are loaded straight into their fields, without the 64-to-32 narrowing
/// step used for the other handles, so their stored width follows their field types.
/// </summary>
public static DX11PayloadLoader.ID3D11DEVICECONTEXT1_SWAPDEVICECONTEXTSTATE LoadID3D11DEVICECONTEXT1_SWAPDEVICECONTEXTSTATE( byte[] in_Data )
{

  MemoryStream lmemStream = new MemoryStream( in_Data, 0, in_Data.Length );
  BinaryReader lbinReader = new BinaryReader( lmemStream );

  DX11PayloadLoader.ID3D11DEVICECONTEXT1_SWAPDEVICECONTEXTSTATE returnObject = new DX11PayloadLoader.ID3D11DEVICECONTEXT1_SWAPDEVICECONTEXTSTATE();

  UInt64 lParentId = 0;
  Load( ref lParentId, lbinReader );
  returnObject.ParentId = (UInt32)lParentId;



  UInt64 lObjectId = 0;
  Load( ref lObjectId, lbinReader );
  returnObject.ObjectId = (UInt32)lObjectId;



  Load( ref returnObject.pState, lbinReader );


  Load( ref returnObject.ppPreviousState, lbinReader );


  return returnObject;
}


/// <summary>
/// Writes pState and ppPreviousState at their field width, matching the direct loads in the loader.
/// </summary>
public static byte[] EncodeID3D11DEVICECONTEXT1_SWAPDEVICECONTEXTSTATE( DX11PayloadLoader.ID3D11DEVICECONTEXT1_SWAPDEVICECONTEXTSTATE in_pObject )
{

  byte[] data = new byte[ in_pObject.EncodeSize ];

  MemoryStream lmemStream = new MemoryStream( data, 0, data.Length );
  BinaryWriter lbinWriter = new BinaryWriter( lmemStream );

  UInt64 lParentId = in_pObject.ParentId;
  lbinWriter.Write( lParentId );

  UInt64 lObjectId = in_pObject.ObjectId;
  lbinWriter.Write( lObjectId );

  lbinWriter.Write( in_pObject.pState );

  lbinWriter.Write( in_pObject.ppPreviousState );

  return data;
}


/// <summary>
/// Reads the resource handle, narrowed from 64 bits to 32, and the subresource index.
/// </summary>
public static DX11PayloadLoader.ID3D11DEVICECONTEXT1_UNMAP LoadID3D11DEVICECONTEXT1_UNMAP( byte[] in_Data )
{

  MemoryStream lmemStream = new MemoryStream( in_Data, 0, in_Data.Length );
  BinaryReader lbinReader = new BinaryReader( lmemStream );

  DX11PayloadLoader.ID3D11DEVICECONTEXT1_UNMAP returnObject = new DX11PayloadLoader.ID3D11DEVICECONTEXT1_UNMAP();

  UInt64 lParentId = 0;
  Load( ref lParentId, lbinReader );
  returnObject.ParentId = (UInt32)lParentId;



  UInt64 lObjectId = 0;
  Load( ref lObjectId, lbinReader );
  returnObject.ObjectId = (UInt32)lObjectId;



  UInt64 lpResource = 0;
  Load( ref lpResource, lbinReader );
  returnObject.pResource = (UInt32)lpResource;



  Load( ref returnObject.Subresource, lbinReader );


  return returnObject;
}


/// <summary>
/// Writes the resource handle widened to 64 bits and then Subresource, in the loader's order.
/// </summary>
public static byte[] EncodeID3D11DEVICECONTEXT1_UNMAP( DX11PayloadLoader.ID3D11DEVICECONTEXT1_UNMAP in_pObject )
{

  byte[] data = new byte[ in_pObject.EncodeSize ];

  MemoryStream lmemStream = new MemoryStream( data, 0, data.Length );
  BinaryWriter lbinWriter = new BinaryWriter( lmemStream );

  UInt64 lParentId = in_pObject.ParentId;
  lbinWriter.Write( lParentId );

  UInt64 lObjectId = in_pObject.ObjectId;
  lbinWriter.Write( lObjectId );

  UInt64 lpResource = in_pObject.pResource;
  lbinWriter.Write( lpResource );

  lbinWriter.Write( in_pObject.Subresource );

  return data;
}


/// <summary>
/// Reads the destination resource and subresource, an optional destination box behind a flag, the
/// source-data handle, and the two pitches. This record has only a loader here, so the layout is
/// defined by the read order below.
/// </summary>
public static DX11PayloadLoader.ID3D11DEVICECONTEXT1_UPDATESUBRESOURCE LoadID3D11DEVICECONTEXT1_UPDATESUBRESOURCE( byte[] in_Data )
{

  MemoryStream lmemStream = new MemoryStream( in_Data, 0, in_Data.Length );
  BinaryReader lbinReader = new BinaryReader( lmemStream );

  DX11PayloadLoader.ID3D11DEVICECONTEXT1_UPDATESUBRESOURCE returnObject = new DX11PayloadLoader.ID3D11DEVICECONTEXT1_UPDATESUBRESOURCE();

  UInt64 lParentId = 0;
  Load( ref lParentId, lbinReader );
  returnObject.ParentId = (UInt32)lParentId;



  UInt64 lObjectId = 0;
  Load( ref lObjectId, lbinReader );
  returnObject.ObjectId = (UInt32)lObjectId;



  UInt64 lpDstResource = 0;
  Load( ref lpDstResource, lbinReader );
  returnObject.pDstResource = (UInt32)lpDstResource;



  Load( ref returnObject.DstSubresource, lbinReader );


  returnObject.bpDstBoxPtr = lbinReader.ReadBoolean();
  // LoadD3D11_BOX runs only when the flag is set. Otherwise no box bytes are expected, and the
  // next bytes are the source-data handle.
  if( returnObject.bpDstBoxPtr )
  {
    returnObject.pDstBox = LoadD3D11_BOX( lbinReader );
  }

  // pSrcData is one 64-bit value narrowed to 32 bits like the resource handles. Only SrcRowPitch
  // and SrcDepthPitch are read after it.
  UInt64 lpSrcData = 0;
  Load( ref lpSrcData, lbinReader );
  returnObject.pSrcData = (UInt32)lpSrcData;



  Load( ref returnObject.SrcRowPitch, lbinReader );


  Load( ref returnObject.SrcDepthPitch, lbinReader );


  return returnObject;
}

}
} ///  namespace Database::Liaisons::DX11
