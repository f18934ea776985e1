/*
 * Converts the ID3D10RenderTargetView, ID3D10RasterizerState, ID3D10SamplerState and
 * ID3D10ShaderReflection1 record types to and from flat little-endian byte arrays. Each Load
 * method wraps the given array in a MemoryStream and a BinaryReader, reads the fields in a set
 * order into a new record, and returns it. The matching Encode method allocates exactly EncodeSize
 * bytes and writes the same fields in the same order, so any change to one method of a pair has to
 * be made to the other, or round trips misalign. Object identifiers travel as 8-byte values but
 * are held as uint, and optional payloads are guarded by a one-byte presence flag.
 */
using System.IO;

namespace Database.Liaisons.DX10 {
    public partial class DX10PayloadLoader {

        #region ID3D10RenderTargetView
        #region struct ID3D10RenderTargetView_GetDevice
        /// <summary>
        /// Decodes a 24-byte record made of three 8-byte values, in the order ParentId, ObjectId
        /// and ppDevice, each narrowed to uint. A null in_Data throws NullReferenceException at
        /// in_Data.Length before any stream is created.
        /// </summary>
        public static ID3D10RENDERTARGETVIEW_GETDEVICE LoadID3D10RENDERTARGETVIEW_GETDEVICE(byte[] in_Data) {
            // The stream has no using of its own; disposing the BinaryReader at the end of the
            // block closes it as well, because the reader was not created with leaveOpen.
            MemoryStream oMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            using (BinaryReader oReader = new BinaryReader(oMemoryStream)) {
                ID3D10RENDERTARGETVIEW_GETDEVICE Return = new ID3D10RENDERTARGETVIEW_GETDEVICE();
                // iTemp is a scratch ulong that is reused for every 8-byte identifier: each wire
                // value is read into it and then cast down into the record.
                ulong iTemp = 0;
                Load(ref iTemp, oReader);
                // The explicit cast keeps only the low 32 bits in the default unchecked context,
                // so a wire value of 0x1_0000_0005 becomes 5. Values written by the matching
                // Encode method always fit, because they start out as uint.
                Return.ParentId = (uint)iTemp;
                Load(ref iTemp, oReader);
                Return.ObjectId = (uint)iTemp;
                Load(ref iTemp, oReader);
                Return.ppDevice = (uint)iTemp;
                return Return;
            }
        }

        /// <summary>
        /// Writes the same three fields as 8-byte little-endian values. For example, ParentId 3
        /// becomes the bytes 03 00 00 00 00 00 00 00 at offsets 0 to 7, ObjectId fills offsets 8 to
        /// 15 and ppDevice fills 16 to 23.
        /// </summary>
        public static byte[] EncodeID3D10RENDERTARGETVIEW_GETDEVICE(ID3D10RENDERTARGETVIEW_GETDEVICE in_pObject) {
            // The MemoryStream over this array cannot grow. If EncodeSize is smaller than the
            // bytes written, a Write throws NotSupportedException; if it is larger, the tail stays
            // zero.
            byte[] temp = new byte[in_pObject.EncodeSize];
            MemoryStream oMemoryStream = new MemoryStream(temp, 0, temp.Length);
            using (BinaryWriter oWriter = new BinaryWriter(oMemoryStream)) {
                // Assigning each uint field to a ulong before calling Write selects the 8-byte
                // overload. Writing the uint directly would emit only 4 bytes and shift every
                // later field away from where the loader reads it.
                ulong iTemp;
                iTemp = in_pObject.ParentId;
                oWriter.Write(iTemp);
                iTemp = in_pObject.ObjectId;
                oWriter.Write(iTemp);
                iTemp = in_pObject.ppDevice;
                oWriter.Write(iTemp);
                // Returning inside the using still disposes the writer, which closes the stream,
                // but the array stays usable and already holds every written byte.
                return temp;
            }
        }
        #endregion

        #region struct ID3D10RenderTargetView_GetPrivateData
        /// <summary>
        /// After the two identifiers, reads Return, the GUID, pDataSize and pData. Each one uses
        /// the overload picked by the field's declared type, so those types set how many bytes each
        /// field takes on the wire.
        /// </summary>
        public static ID3D10RENDERTARGETVIEW_GETPRIVATEDATA LoadID3D10RENDERTARGETVIEW_GETPRIVATEDATA(byte[] in_Data) {
            MemoryStream oMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            using (BinaryReader oReader = new BinaryReader(oMemoryStream)) {
                ID3D10RENDERTARGETVIEW_GETPRIVATEDATA Return = new ID3D10RENDERTARGETVIEW_GETPRIVATEDATA();
                ulong iTemp = 0;
                Load(ref iTemp, oReader);
                Return.ParentId = (uint)iTemp;
                Load(ref iTemp, oReader);
                Return.ObjectId = (uint)iTemp;
                // Return is read straight into the record field through ref, without the ulong
                // scratch, so its width is whatever its own type is.
                Load(ref Return.Return, oReader);
                // LoadGUID consumes the GUID at the current reader position. It has to stay
                // between Return and pDataSize to mirror the EncodeGUID call in the encoder.
                Return.guid = LoadGUID(oReader);
                Load(ref Return.pDataSize, oReader);
                Load(ref Return.pData, oReader);
                return Return;
            }
        }

        /// <summary>
        /// Mirrors the loader field for field. Each Write overload is chosen by the field's type,
        /// so it must consume the same byte count as the Load overload used for that field.
        /// </summary>
        public static byte[] EncodeID3D10RENDERTARGETVIEW_GETPRIVATEDATA(ID3D10RENDERTARGETVIEW_GETPRIVATEDATA in_pObject) {
            byte[] temp = new byte[in_pObject.EncodeSize];
            MemoryStream oMemoryStream = new MemoryStream(temp, 0, temp.Length);
            using (BinaryWriter oWriter = new BinaryWriter(oMemoryStream)) {
                ulong iTemp;
                iTemp = in_pObject.ParentId;
                oWriter.Write(iTemp);
                iTemp = in_pObject.ObjectId;
                oWriter.Write(iTemp);
                oWriter.Write(in_pObject.Return);
                EncodeGUID(oWriter, in_pObject.guid);
                oWriter.Write(in_pObject.pDataSize);
                // pData is written last, so a change in its size shifts no earlier field, but
                // EncodeSize still has to cover it.
                oWriter.Write(in_pObject.pData);
                return temp;
            }
        }
        #endregion

        #region struct ID3D10RenderTargetView_GetResource
        /// <summary>
        /// Has the same 24-byte shape as the GetDevice record; the third 8-byte value is narrowed
        /// into ppResource.
        /// </summary>
        public static ID3D10RENDERTARGETVIEW_GETRESOURCE LoadID3D10RENDERTARGETVIEW_GETRESOURCE(byte[] in_Data) {
            MemoryStream oMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            using (BinaryReader oReader = new BinaryReader(oMemoryStream)) {
                ID3D10RENDERTARGETVIEW_GETRESOURCE Return = new ID3D10RENDERTARGETVIEW_GETRESOURCE();
                ulong iTemp = 0;
                Load(ref iTemp, oReader);
                Return.ParentId = (uint)iTemp;
                Load(ref iTemp, oReader);
                Return.ObjectId = (uint)iTemp;
                Load(ref iTemp, oReader);
                Return.ppResource = (uint)iTemp;
                return Return;
            }
        }

        /// <summary>
        /// Writes ParentId, ObjectId and ppResource as three widened 8-byte values, in the loader's
        /// order.
        /// </summary>
        public static byte[] EncodeID3D10RENDERTARGETVIEW_GETRESOURCE(ID3D10RENDERTARGETVIEW_GETRESOURCE in_pObject) {
            byte[] temp = new byte[in_pObject.EncodeSize];
            MemoryStream oMemoryStream = new MemoryStream(temp, 0, temp.Length);
            using (BinaryWriter oWriter = new BinaryWriter(oMemoryStream)) {
                ulong iTemp;
                iTemp = in_pObject.ParentId;
                oWriter.Write(iTemp);
                iTemp = in_pObject.ObjectId;
                oWriter.Write(iTemp);
                iTemp = in_pObject.ppResource;
                oWriter.Write(iTemp);
                return temp;
            }
        }
        #endregion

        #region struct ID3D10RenderTargetView_QueryInterface
        /// <summary>
        /// Reads two 8-byte identifiers, then Return, then the riid GUID, and last one more 8-byte
        /// value narrowed into ppvObject.
        /// </summary>
        public static ID3D10RENDERTARGETVIEW_QUERYINTERFACE LoadID3D10RENDERTARGETVIEW_QUERYINTERFACE(byte[] in_Data) {
            MemoryStream oMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            using (BinaryReader oReader = new BinaryReader(oMemoryStream)) {
                ID3D10RENDERTARGETVIEW_QUERYINTERFACE Return = new ID3D10RENDERTARGETVIEW_QUERYINTERFACE();
                ulong iTemp = 0;
                Load(ref iTemp, oReader);
                Return.ParentId = (uint)iTemp;
                Load(ref iTemp, oReader);
                Return.ObjectId = (uint)iTemp;
                Load(ref Return.Return, oReader);
                Return.riid = LoadGUID(oReader);
                // This third read into iTemp comes after the GUID, not beside the other
                // identifiers, which matches the order in which the encoder writes the fields.
                Load(ref iTemp, oReader);
                Return.ppvObject = (uint)iTemp;
                return Return;
            }
        }

        /// <summary>
        /// Writes ParentId, ObjectId, Return, riid and ppvObject, in that order, exactly as the
        /// loader reads them. ppvObject is widened to ulong so that it takes 8 bytes.
        /// </summary>
        public static byte[] EncodeID3D10RENDERTARGETVIEW_QUERYINTERFACE(ID3D10RENDERTARGETVIEW_QUERYINTERFACE in_pObject) {
            byte[] temp = new byte[in_pObject.EncodeSize];
            MemoryStream oMemoryStream = new MemoryStream(temp, 0, temp.Length);
            using (BinaryWriter oWriter = new BinaryWriter(oMemoryStream)) {
                ulong iTemp;
                iTemp = in_pObject.ParentId;
                oWriter.Write(iTemp);
                iTemp = in_pObject.ObjectId;
                oWriter.Write(iTemp);
                oWriter.Write(in_pObject.Return);
                EncodeGUID(oWriter, in_pObject.riid);
                iTemp = in_pObject.ppvObject;
                oWriter.Write(iTemp);
                return temp;
            }
        }
        #endregion

        #region struct ID3D10RenderTargetView_Release
        /// <summary>
        /// Reads the 16 bytes of identifiers followed by Return; nothing else is read.
        /// </summary>
        public static ID3D10RENDERTARGETVIEW_RELEASE LoadID3D10RENDERTARGETVIEW_RELEASE(byte[] in_Data) {
            MemoryStream oMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            using (BinaryReader oReader = new BinaryReader(oMemoryStream)) {
                ID3D10RENDERTARGETVIEW_RELEASE Return = new ID3D10RENDERTARGETVIEW_RELEASE();
                ulong iTemp = 0;
                Load(ref iTemp, oReader);
                Return.ParentId = (uint)iTemp;
                Load(ref iTemp, oReader);
                Return.ObjectId = (uint)iTemp;
                Load(ref Return.Return, oReader);
                return Return;
            }
        }

        /// <summary>
        /// Emits 16 bytes of identifiers plus Return, whose width comes from its declared type.
        /// </summary>
        public static byte[] EncodeID3D10RENDERTARGETVIEW_RELEASE(ID3D10RENDERTARGETVIEW_RELEASE in_pObject) {
            byte[] temp = new byte[in_pObject.EncodeSize];
            MemoryStream oMemoryStream = new MemoryStream(temp, 0, temp.Length);
            using (BinaryWriter oWriter = new BinaryWriter(oMemoryStream)) {
                ulong iTemp;
                iTemp = in_pObject.ParentId;
                oWriter.Write(iTemp);
                iTemp = in_pObject.ObjectId;
                oWriter.Write(iTemp);
                oWriter.Write(in_pObject.Return);
                return temp;
            }
        }
        #endregion

        #region struct ID3D10RenderTargetView_SetPrivateData
        /// <summary>
        /// Uses the same field order as the GetPrivateData record, except that the size field read
        /// after the GUID is DataSize rather than pDataSize.
        /// </summary>
        public static ID3D10RENDERTARGETVIEW_SETPRIVATEDATA LoadID3D10RENDERTARGETVIEW_SETPRIVATEDATA(byte[] in_Data) {
            MemoryStream oMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            using (BinaryReader oReader = new BinaryReader(oMemoryStream)) {
                ID3D10RENDERTARGETVIEW_SETPRIVATEDATA Return = new ID3D10RENDERTARGETVIEW_SETPRIVATEDATA();
                ulong iTemp = 0;
                Load(ref iTemp, oReader);
                Return.ParentId = (uint)iTemp;
                Load(ref iTemp, oReader);
                Return.ObjectId = (uint)iTemp;
                Load(ref Return.Return, oReader);
                Return.guid = LoadGUID(oReader);
                Load(ref Return.DataSize, oReader);
                Load(ref Return.pData, oReader);
                return Return;
            }
        }

        /// <summary>
        /// DataSize is written before pData because the loader reads them in that order.
        /// </summary>
        public static byte[] EncodeID3D10RENDERTARGETVIEW_SETPRIVATEDATA(ID3D10RENDERTARGETVIEW_SETPRIVATEDATA in_pObject) {
            byte[] temp = new byte[in_pObject.EncodeSize];
            MemoryStream oMemoryStream = new MemoryStream(temp, 0, temp.Length);
            using (BinaryWriter oWriter = new BinaryWriter(oMemoryStream)) {
                ulong iTemp;
                iTemp = in_pObject.ParentId;
                oWriter.Write(iTemp);
                iTemp = in_pObject.ObjectId;
                oWriter.Write(iTemp);
                oWriter.Write(in_pObject.Return);
                EncodeGUID(oWriter, in_pObject.guid);
                oWriter.Write(in_pObject.DataSize);
                oWriter.Write(in_pObject.pData);
                return temp;
            }
        }
        #endregion

        #region struct ID3D10RenderTargetView_SetPrivateDataInterface
        /// <summary>
        /// Unlike SetPrivateData, this record has no size field: pData follows the GUID directly.
        /// </summary>
        public static ID3D10RENDERTARGETVIEW_SETPRIVATEDATAINTERFACE LoadID3D10RENDERTARGETVIEW_SETPRIVATEDATAINTERFACE(byte[] in_Data) {
            MemoryStream oMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            using (BinaryReader oReader = new BinaryReader(oMemoryStream)) {
                ID3D10RENDERTARGETVIEW_SETPRIVATEDATAINTERFACE Return = new ID3D10RENDERTARGETVIEW_SETPRIVATEDATAINTERFACE();
                ulong iTemp = 0;
                Load(ref iTemp, oReader);
                Return.ParentId = (uint)iTemp;
                Load(ref iTemp, oReader);
                Return.ObjectId = (uint)iTemp;
                Load(ref Return.Return, oReader);
                Return.guid = LoadGUID(oReader);
                Load(ref Return.pData, oReader);
                return Return;
            }
        }

        /// <summary>
        /// Writes the identifiers, Return, the GUID and pData in the loader's order, with no size
        /// field.
        /// </summary>
        public static byte[] EncodeID3D10RENDERTARGETVIEW_SETPRIVATEDATAINTERFACE(ID3D10RENDERTARGETVIEW_SETPRIVATEDATAINTERFACE in_pObject) {
            byte[] temp = new byte[in_pObject.EncodeSize];
            MemoryStream oMemoryStream = new MemoryStream(temp, 0, temp.Length);
            using (BinaryWriter oWriter = new BinaryWriter(oMemoryStream)) {
                ulong iTemp;
                iTemp = in_pObject.ParentId;
                oWriter.Write(iTemp);
                iTemp = in_pObject.ObjectId;
                oWriter.Write(iTemp);
                oWriter.Write(in_pObject.Return);
                EncodeGUID(oWriter, in_pObject.guid);
                oWriter.Write(in_pObject.pData);
                return temp;
            }
        }
        #endregion
        #endregion

        #region ID3D10RasterizerState
        #region Resource constructor
        /// <summary>
        /// Reads Pointer through its own typed overload, then one 8-byte parent identifier narrowed
        /// to uint. It then reads the descriptor, which LoadD3D10_RASTERIZER_DESC takes from the
        /// same reader position.
        /// </summary>
        public static ID3D10RasterizerStateRsc LoadID3D10RasterizerStateRsc(byte[] in_Data) {
            MemoryStream oMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            using (BinaryReader oReader = new BinaryReader(oMemoryStream)) {
                ID3D10RasterizerStateRsc Return = new ID3D10RasterizerStateRsc();
                // Pointer comes first here, whereas the call records start with ParentId, so
                // ParentID sits after however many bytes Pointer occupies.
                Load(ref Return.Pointer, oReader);
                ulong iTemp = 0;
                Load(ref iTemp, oReader);
                Return.ParentID = (uint)iTemp;
                Return.ResDesc = LoadD3D10_RASTERIZER_DESC(oReader);
                return Return;
            }
        }

        /// <summary>
        /// Writes Pointer, the widened ParentID and then the descriptor, in the loader's order.
        /// </summary>
        public static byte[] EncodeID3D10RasterizerStateRsc(ID3D10RasterizerStateRsc in_pObject) {
            byte[] temp = new byte[in_pObject.EncodeSize];
            MemoryStream oMemoryStream = new MemoryStream(temp, 0, temp.Length);
            using (BinaryWriter oWriter = new BinaryWriter(oMemoryStream)) {
                ulong iTemp;
                oWriter.Write(in_pObject.Pointer);
                iTemp = in_pObject.ParentID;
                oWriter.Write(iTemp);
                EncodeD3D10_RASTERIZER_DESC(oWriter, in_pObject.ResDesc);
                return temp;
            }
        }
        #endregion
        #endregion

        #region ID3D10RenderTargetView
        #region Resource constructor
        /// <summary>
        /// Reads Pointer, ParentID and ResourceID in sequence. It needs a view dimension to parse
        /// the descriptor, and takes that dimension from a second reader over the same array
        /// instead of from oReader.
        /// </summary>
        public static ID3D10RenderTargetViewRsc LoadID3D10RenderTargetViewRsc(byte[] in_Data) {
            MemoryStream oMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            using (BinaryReader oReader = new BinaryReader(oMemoryStream)) {
                ID3D10RenderTargetViewRsc Return = new ID3D10RenderTargetViewRsc();
                Load(ref Return.Pointer, oReader);

                ulong iTemp = 0;
                Load(ref iTemp, oReader);
                Return.ParentID = (uint)iTemp;
                Load(ref iTemp, oReader);
                Return.ResourceID = (uint)iTemp;
                // The second stream starts at offset D3DSP_SRCMOD_SHIFT in in_Data and is separate
                // from oReader, so reading from it does not move oReader away from the start of
                // the descriptor. If in_Data is shorter than that offset, the negative count makes
                // the MemoryStream constructor throw ArgumentException.
                MemoryStream tempStream = new MemoryStream(in_Data, DX10PayloadLoader.D3DSP_SRCMOD_SHIFT, in_Data.Length - D3DSP_SRCMOD_SHIFT);
                using (BinaryReader tempReader = new BinaryReader(tempStream)) {
                    // The first uint after the offset is skipped, and the second is taken as the
                    // dimension. If fewer than 8 bytes lie past the offset, ReadUInt32 throws
                    // EndOfStreamException.
                    tempReader.ReadUInt32();
                    // oReader, not tempReader, is passed on. The descriptor is therefore parsed
                    // from the position right after ResourceID, while the dimension comes from the
                    // constant offset.
                    Return.ViewDesc = LoadD3D10_RENDER_TARGET_VIEW_DESC(oReader, tempReader.ReadUInt32());
                }
                return Return;
            }
        }

        /// <summary>
        /// Writes Pointer, ParentID and ResourceID, then the descriptor. The dimension here is
        /// taken from ViewDesc.ViewDimension rather than from bytes, so a round trip relies on the
        /// loader finding the same value at its constant offset.
        /// </summary>
        public static byte[] EncodeID3D10RenderTargetViewRsc(ID3D10RenderTargetViewRsc in_pObject) {
            byte[] temp = new byte[in_pObject.EncodeSize];
            MemoryStream oMemoryStream = new MemoryStream(temp, 0, temp.Length);
            using (BinaryWriter oWriter = new BinaryWriter(oMemoryStream)) {
                ulong iTemp;
                oWriter.Write(in_pObject.Pointer);
                iTemp = in_pObject.ParentID;
                oWriter.Write(iTemp);
                iTemp = in_pObject.ResourceID;
                oWriter.Write(iTemp);
                // The enum is cast to uint to match the loader, which passes a raw uint read from
                // the buffer.
                EncodeD3D10_RENDER_TARGET_VIEW_DESC(oWriter, in_pObject.ViewDesc, (uint)in_pObject.ViewDesc.ViewDimension);
                return temp;
            }
        }
        #endregion
        #endregion

        #region ID3D10SamplerState
        #region struct ID3D10SamplerState_AddRef
        /// <summary>
        /// Reads two 8-byte identifiers and then Return, the same layout as the Release records.
        /// </summary>
        public static ID3D10SAMPLERSTATE_ADDREF LoadID3D10SAMPLERSTATE_ADDREF(byte[] in_Data) {
            MemoryStream oMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            using (BinaryReader oReader = new BinaryReader(oMemoryStream)) {
                ID3D10SAMPLERSTATE_ADDREF Return = new ID3D10SAMPLERSTATE_ADDREF();
                ulong iTemp = 0;
                Load(ref iTemp, oReader);
                Return.ParentId = (uint)iTemp;
                Load(ref iTemp, oReader);
                Return.ObjectId = (uint)iTemp;
                Load(ref Return.Return, oReader);
                return Return;
            }
        }

        /// <summary>
        /// Writes the 16 identifier bytes, then Return.
        /// </summary>
        public static byte[] EncodeID3D10SAMPLERSTATE_ADDREF(ID3D10SAMPLERSTATE_ADDREF in_pObject) {
            byte[] temp = new byte[in_pObject.EncodeSize];
            MemoryStream oMemoryStream = new MemoryStream(temp, 0, temp.Length);
            using (BinaryWriter oWriter = new BinaryWriter(oMemoryStream)) {
                ulong iTemp;
                iTemp = in_pObject.ParentId;
                oWriter.Write(iTemp);
                iTemp = in_pObject.ObjectId;
                oWriter.Write(iTemp);
                oWriter.Write(in_pObject.Return);
                return temp;
            }
        }
        #endregion

        #region struct ID3D10SamplerState_GetDesc
        /// <summary>
        /// Reads the identifiers and then a one-byte flag. A sampler descriptor follows only when
        /// the flag is true; when it is false, pDesc keeps its default value and the record ends
        /// after the flag.
        /// </summary>
        public static ID3D10SAMPLERSTATE_GETDESC LoadID3D10SAMPLERSTATE_GETDESC(byte[] in_Data) {
            MemoryStream oMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            using (BinaryReader oReader = new BinaryReader(oMemoryStream)) {
                ID3D10SAMPLERSTATE_GETDESC Return = new ID3D10SAMPLERSTATE_GETDESC();
                ulong iTemp = 0;
                Load(ref iTemp, oReader);
                Return.ParentId = (uint)iTemp;
                Load(ref iTemp, oReader);
                Return.ObjectId = (uint)iTemp;
                // ReadBoolean consumes one byte and treats any nonzero byte as true. If the input
                // ends here, it throws EndOfStreamException.
                Return.bpDescPtr = oReader.ReadBoolean();
                if(Return.bpDescPtr) {
                    Return.pDesc = LoadD3D10_SAMPLER_DESC(oReader);
                }
                return Return;
            }
        }

        /// <summary>
        /// The flag is written as one byte and gates the descriptor exactly as in the loader. The
        /// output is 8 + 8 + 1 = 17 bytes when the flag is false, and 17 plus the descriptor's
        /// bytes when it is true.
        /// </summary>
        public static byte[] EncodeID3D10SAMPLERSTATE_GETDESC(ID3D10SAMPLERSTATE_GETDESC in_pObject) {
            byte[] temp = new byte[in_pObject.EncodeSize];
            MemoryStream oMemoryStream = new MemoryStream(temp, 0, temp.Length);
            using (BinaryWriter oWriter = new BinaryWriter(oMemoryStream)) {
                ulong iTemp;
                iTemp = in_pObject.ParentId;
                oWriter.Write(iTemp);
                iTemp = in_pObject.ObjectId;
                oWriter.Write(iTemp);
                oWriter.Write(in_pObject.bpDescPtr);
                // When the flag is false the descriptor is skipped, so pDesc is not written even
                // if it holds data.
                if(in_pObject.bpDescPtr) {
                    EncodeD3D10_SAMPLER_DESC(oWriter, in_pObject.pDesc);
                }
                return temp;
            }
        }
        #endregion

        #region struct ID3D10SamplerState_GetDevice
        /// <summary>
        /// Same 24-byte layout as the render target view GetDevice record: three 8-byte values
        /// narrowed to uint.
        /// </summary>
        public static ID3D10SAMPLERSTATE_GETDEVICE LoadID3D10SAMPLERSTATE_GETDEVICE(byte[] in_Data) {
            MemoryStream oMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            using (BinaryReader oReader = new BinaryReader(oMemoryStream)) {
                ID3D10SAMPLERSTATE_GETDEVICE Return = new ID3D10SAMPLERSTATE_GETDEVICE();
                ulong iTemp = 0;
                Load(ref iTemp, oReader);
                Return.ParentId = (uint)iTemp;
                Load(ref iTemp, oReader);
                Return.ObjectId = (uint)iTemp;
                Load(ref iTemp, oReader);
                Return.ppDevice = (uint)iTemp;
                return Return;
            }
        }

        /// <summary>
        /// Writes three widened 8-byte values in the loader's order.
        /// </summary>
        public static byte[] EncodeID3D10SAMPLERSTATE_GETDEVICE(ID3D10SAMPLERSTATE_GETDEVICE in_pObject) {
            byte[] temp = new byte[in_pObject.EncodeSize];
            MemoryStream oMemoryStream = new MemoryStream(temp, 0, temp.Length);
            using (BinaryWriter oWriter = new BinaryWriter(oMemoryStream)) {
                ulong iTemp;
                iTemp = in_pObject.ParentId;
                oWriter.Write(iTemp);
                iTemp = in_pObject.ObjectId;
                oWriter.Write(iTemp);
                iTemp = in_pObject.ppDevice;
                oWriter.Write(iTemp);
                return temp;
            }
        }
        #endregion

        #region struct ID3D10SamplerState_GetPrivateData
        /// <summary>
        /// Same field order as the render target view GetPrivateData record: identifiers, Return,
        /// GUID, pDataSize, pData.
        /// </summary>
        public static ID3D10SAMPLERSTATE_GETPRIVATEDATA LoadID3D10SAMPLERSTATE_GETPRIVATEDATA(byte[] in_Data) {
            MemoryStream oMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            using (BinaryReader oReader = new BinaryReader(oMemoryStream)) {
                ID3D10SAMPLERSTATE_GETPRIVATEDATA Return = new ID3D10SAMPLERSTATE_GETPRIVATEDATA();
                ulong iTemp = 0;
                Load(ref iTemp, oReader);
                Return.ParentId = (uint)iTemp;
                Load(ref iTemp, oReader);
                Return.ObjectId = (uint)iTemp;
                Load(ref Return.Return, oReader);
                Return.guid = LoadGUID(oReader);
                Load(ref Return.pDataSize, oReader);
                Load(ref Return.pData, oReader);
                return Return;
            }
        }

        /// <summary>
        /// Mirrors the loader; the GUID goes through EncodeGUID between Return and pDataSize.
        /// </summary>
        public static byte[] EncodeID3D10SAMPLERSTATE_GETPRIVATEDATA(ID3D10SAMPLERSTATE_GETPRIVATEDATA in_pObject) {
            byte[] temp = new byte[in_pObject.EncodeSize];
            MemoryStream oMemoryStream = new MemoryStream(temp, 0, temp.Length);
            using (BinaryWriter oWriter = new BinaryWriter(oMemoryStream)) {
                ulong iTemp;
                iTemp = in_pObject.ParentId;
                oWriter.Write(iTemp);
                iTemp = in_pObject.ObjectId;
                oWriter.Write(iTemp);
                oWriter.Write(in_pObject.Return);
                EncodeGUID(oWriter, in_pObject.guid);
                oWriter.Write(in_pObject.pDataSize);
                oWriter.Write(in_pObject.pData);
                return temp;
            }
        }
        #endregion

        #region struct ID3D10SamplerState_QueryInterface
        /// <summary>
        /// Same layout as the render target view QueryInterface record: identifiers, Return, riid,
        /// and then ppvObject as an 8-byte value.
        /// </summary>
        public static ID3D10SAMPLERSTATE_QUERYINTERFACE LoadID3D10SAMPLERSTATE_QUERYINTERFACE(byte[] in_Data) {
            MemoryStream oMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            using (BinaryReader oReader = new BinaryReader(oMemoryStream)) {
                ID3D10SAMPLERSTATE_QUERYINTERFACE Return = new ID3D10SAMPLERSTATE_QUERYINTERFACE();
                ulong iTemp = 0;
                Load(ref iTemp, oReader);
                Return.ParentId = (uint)iTemp;
                Load(ref iTemp, oReader);
                Return.ObjectId = (uint)iTemp;
                Load(ref Return.Return, oReader);
                Return.riid = LoadGUID(oReader);
                Load(ref iTemp, oReader);
                Return.ppvObject = (uint)iTemp;
                return Return;
            }
        }

        /// <summary>
        /// ppvObject is widened to ulong after the GUID so that it takes 8 bytes, as the loader
        /// expects.
        /// </summary>
        public static byte[] EncodeID3D10SAMPLERSTATE_QUERYINTERFACE(ID3D10SAMPLERSTATE_QUERYINTERFACE in_pObject) {
            byte[] temp = new byte[in_pObject.EncodeSize];
            MemoryStream oMemoryStream = new MemoryStream(temp, 0, temp.Length);
            using (BinaryWriter oWriter = new BinaryWriter(oMemoryStream)) {
                ulong iTemp;
                iTemp = in_pObject.ParentId;
                oWriter.Write(iTemp);
                iTemp = in_pObject.ObjectId;
                oWriter.Write(iTemp);
                oWriter.Write(in_pObject.Return);
                EncodeGUID(oWriter, in_pObject.riid);
                iTemp = in_pObject.ppvObject;
                oWriter.Write(iTemp);
                return temp;
            }
        }
        #endregion

        #region struct ID3D10SamplerState_Release
        /// <summary>
        /// Reads the identifiers followed by Return, and nothing else.
        /// </summary>
        public static ID3D10SAMPLERSTATE_RELEASE LoadID3D10SAMPLERSTATE_RELEASE(byte[] in_Data) {
            MemoryStream oMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            using (BinaryReader oReader = new BinaryReader(oMemoryStream)) {
                ID3D10SAMPLERSTATE_RELEASE Return = new ID3D10SAMPLERSTATE_RELEASE();
                ulong iTemp = 0;
                Load(ref iTemp, oReader);
                Return.ParentId = (uint)iTemp;
                Load(ref iTemp, oReader);
                Return.ObjectId = (uint)iTemp;
                Load(ref Return.Return, oReader);
                return Return;
            }
        }

        public static byte[] EncodeID3D10SAMPLERSTATE_RELEASE(ID3D10SAMPLERSTATE_RELEASE in_pObject) {
            byte[] temp = new byte[in_pObject.EncodeSize];
            MemoryStream oMemoryStream = new MemoryStream(temp, 0, temp.Length);
            using (BinaryWriter oWriter = new BinaryWriter(oMemoryStream)) {
                ulong iTemp;
                iTemp = in_pObject.ParentId;
                oWriter.Write(iTemp);
                iTemp = in_pObject.ObjectId;
                oWriter.Write(iTemp);
                oWriter.Write(in_pObject.Return);
                return temp;
            }
        }
        #endregion

        #region struct ID3D10SamplerState_SetPrivateData
        /// <summary>
        /// DataSize comes before pData, as in the render target view variant.
        /// </summary>
        public static ID3D10SAMPLERSTATE_SETPRIVATEDATA LoadID3D10SAMPLERSTATE_SETPRIVATEDATA(byte[] in_Data) {
            MemoryStream oMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            using (BinaryReader oReader = new BinaryReader(oMemoryStream)) {
                ID3D10SAMPLERSTATE_SETPRIVATEDATA Return = new ID3D10SAMPLERSTATE_SETPRIVATEDATA();
                ulong iTemp = 0;
                Load(ref iTemp, oReader);
                Return.ParentId = (uint)iTemp;
                Load(ref iTemp, oReader);
                Return.ObjectId = (uint)iTemp;
                Load(ref Return.Return, oReader);
                Return.guid = LoadGUID(oReader);
                Load(ref Return.DataSize, oReader);
                Load(ref Return.pData, oReader);
                return Return;
            }
        }

        public static byte[] EncodeID3D10SAMPLERSTATE_SETPRIVATEDATA(ID3D10SAMPLERSTATE_SETPRIVATEDATA in_pObject) {
            byte[] temp = new byte[in_pObject.EncodeSize];
            MemoryStream oMemoryStream = new MemoryStream(temp, 0, temp.Length);
            using (BinaryWriter oWriter = new BinaryWriter(oMemoryStream)) {
                ulong iTemp;
                iTemp = in_pObject.ParentId;
                oWriter.Write(iTemp);
                iTemp = in_pObject.ObjectId;
                oWriter.Write(iTemp);
                oWriter.Write(in_pObject.Return);
                EncodeGUID(oWriter, in_pObject.guid);
                oWriter.Write(in_pObject.DataSize);
                oWriter.Write(in_pObject.pData);
                return temp;
            }
        }
        #endregion

        #region struct ID3D10SamplerState_SetPrivateDataInterface
        /// <summary>
        /// There is no size field: pData is read directly after the GUID.
        /// </summary>
        public static ID3D10SAMPLERSTATE_SETPRIVATEDATAINTERFACE LoadID3D10SAMPLERSTATE_SETPRIVATEDATAINTERFACE(byte[] in_Data) {
            MemoryStream oMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            using (BinaryReader oReader = new BinaryReader(oMemoryStream)) {
                ID3D10SAMPLERSTATE_SETPRIVATEDATAINTERFACE Return = new ID3D10SAMPLERSTATE_SETPRIVATEDATAINTERFACE();
                ulong iTemp = 0;
                Load(ref iTemp, oReader);
                Return.ParentId = (uint)iTemp;
                Load(ref iTemp, oReader);
                Return.ObjectId = (uint)iTemp;
                Load(ref Return.Return, oReader);
                Return.guid = LoadGUID(oReader);
                Load(ref Return.pData, oReader);
                return Return;
            }
        }

        /// <summary>
        /// Writes the identifiers, Return, the GUID and pData, with no size field in between.
        /// </summary>
        public static byte[] EncodeID3D10SAMPLERSTATE_SETPRIVATEDATAINTERFACE(ID3D10SAMPLERSTATE_SETPRIVATEDATAINTERFACE in_pObject) {
            byte[] temp = new byte[in_pObject.EncodeSize];
            MemoryStream oMemoryStream = new MemoryStream(temp, 0, temp.Length);
            using (BinaryWriter oWriter = new BinaryWriter(oMemoryStream)) {
                ulong iTemp;
                iTemp = in_pObject.ParentId;
                oWriter.Write(iTemp);
                iTemp = in_pObject.ObjectId;
                oWriter.Write(iTemp);
                oWriter.Write(in_pObject.Return);
                EncodeGUID(oWriter, in_pObject.guid);
                oWriter.Write(in_pObject.pData);
                return temp;
            }
        }
        #endregion
        #endregion

        #region ID3D10ShaderReflection1
        #region struct ID3D10ShaderReflection1_AddRef
        /// <summary>
        /// Uses the same identifiers-plus-Return layout as the other AddRef and Release records in
        /// this class.
        /// </summary>
        public static ID3D10SHADERREFLECTION1_ADDREF LoadID3D10SHADERREFLECTION1_ADDREF(byte[] in_Data) {
            MemoryStream oMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            using (BinaryReader oReader = new BinaryReader(oMemoryStream)) {
                ID3D10SHADERREFLECTION1_ADDREF Return = new ID3D10SHADERREFLECTION1_ADDREF();
                ulong iTemp = 0;
                Load(ref iTemp, oReader);
                Return.ParentId = (uint)iTemp;
                Load(ref iTemp, oReader);
                Return.ObjectId = (uint)iTemp;
                Load(ref Return.Return, oReader);
                return Return;
            }
        }

        public static byte[] EncodeID3D10SHADERREFLECTION1_ADDREF(ID3D10SHADERREFLECTION1_ADDREF in_pObject) {
            byte[] temp = new byte[in_pObject.EncodeSize];
            MemoryStream oMemoryStream = new MemoryStream(temp, 0, temp.Length);
            using (BinaryWriter oWriter = new BinaryWriter(oMemoryStream)) {
                ulong iTemp;
                iTemp = in_pObject.ParentId;
                oWriter.Write(iTemp);
                iTemp = in_pObject.ObjectId;
                oWriter.Write(iTemp);
                oWriter.Write(in_pObject.Return);
                return temp;
            }
        }
        #endregion

        #region struct ID3D10ShaderReflection1_GetBitwiseInstructionCount
        /// <summary>
        /// Reads the identifiers and Return, then a one-byte flag that says whether pCount follows.
        /// Unlike the sampler GetDesc record, Return comes before the flag here.
        /// </summary>
        public static ID3D10SHADERREFLECTION1_GETBITWISEINSTRUCTIONCOUNT LoadID3D10SHADERREFLECTION1_GETBITWISEINSTRUCTIONCOUNT(byte[] in_Data) {
            MemoryStream oMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            using (BinaryReader oReader = new BinaryReader(oMemoryStream)) {
                ID3D10SHADERREFLECTION1_GETBITWISEINSTRUCTIONCOUNT Return = new ID3D10SHADERREFLECTION1_GETBITWISEINSTRUCTIONCOUNT();
                ulong iTemp = 0;
                Load(ref iTemp, oReader);
                Return.ParentId = (uint)iTemp;
                Load(ref iTemp, oReader);
                Return.ObjectId = (uint)iTemp;
                Load(ref Return.Return, oReader);
                Return.bpCountPtr = oReader.ReadBoolean();
                if(Return.bpCountPtr) {
                    // Runs only for a true flag. Otherwise pCount stays at its default and nothing
                    // more is read after the flag.
                    Load(ref Return.pCount, oReader);
                }
                return Return;
            }
        }

        /// <summary>
        /// The 16 identifier bytes, Return and the flag byte are always written. pCount follows
        /// only when the flag is true, written with the overload for pCount's type.
        /// </summary>
        public static byte[] EncodeID3D10SHADERREFLECTION1_GETBITWISEINSTRUCTIONCOUNT(ID3D10SHADERREFLECTION1_GETBITWISEINSTRUCTIONCOUNT in_pObject) {
            byte[] temp = new byte[in_pObject.EncodeSize];
            MemoryStream oMemoryStream = new MemoryStream(temp, 0, temp.Length);
            using (BinaryWriter oWriter = new BinaryWriter(oMemoryStream)) {
                ulong iTemp;
                iTemp = in_pObject.ParentId;
                oWriter.Write(iTemp);
                iTemp = in_pObject.ObjectId;
                oWriter.Write(iTemp);
                oWriter.Write(in_pObject.Return);
                oWriter.Write(in_pObject.bpCountPtr);
                if(in_pObject.bpCountPtr) {
                    // pCount is the last field, so a false flag simply ends the output one field
                    // earlier.
                    oWriter.Write(in_pObject.pCount);
                }
                return temp;
            }
        }
        #endregion
        #endregion
    }
}
