/*
 * Converts between byte arrays and record objects for a family of ID3D11DEVICECONTEXT1_* calls,
 * pairing a Load method that parses a record with an Encode method that writes one back. Each Load
 * wraps the input in a MemoryStream and BinaryReader and reads fields in a fixed order: two 64-bit
 * ids narrowed to 32 bits, then the scalar arguments, then each optional array as a one-byte
 * presence flag followed by its elements only when the flag is set. Each Encode writes the same
 * fields in the same order into a buffer of the object's EncodeSize, so the two halves of a pair
 * must change together or round trips break. Handle arrays are 64-bit in the stream and uint[] in
 * the objects, converted by the shared CopyArray64to32 and CopyArray32to64 helpers, while
 * per-buffer constant arrays stay 32-bit throughout. Array lengths come from a count field read
 * earlier in the same record, or are zero.
 */
using System;

using System.IO;

using Database;




namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {

        /// <summary>
        /// Parses a GSGETCONSTANTBUFFERS record: parent id, object id, StartSlot, NumBuffers, a
        /// presence flag, then NumBuffers handles when the flag is set. Nothing in the stream marks
        /// where one field ends and the next begins, so this read order must match
        /// EncodeID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS exactly. A null in_Data throws when
        /// in_Data.Length is evaluated, and ReadBoolean throws EndOfStreamException if the buffer
        /// runs out before the flag byte.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS(Byte[] in_Data)
        {
            uint u32DataArraySize = 0; // This will only work with 32bit code, but who has 4 gigs of RAM in their WoW client anyways? :D

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader TheBinaryStream = new BinaryReader( TheDataStream );

            ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERSObj = new ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS();

            // Parameters


            ulong uParentId = 0;
            // Ids are stored as 64-bit values in the stream but kept as 32-bit values in the
            // object.
            Load(ref uParentId, TheBinaryStream);
            // The explicit cast keeps only the low 32 bits in the default unchecked context, so a
            // stored 0x0000000100000005 becomes 5.
            ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERSObj.ParentId = (uint)uParentId;

            ulong uObjectId = 0;
            Load(ref uObjectId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERSObj.ObjectId = (uint)uObjectId;

            // StartSlot and NumBuffers are read straight into the object through ref, so the
            // number of bytes each one consumes follows the Load overload picked for that field's
            // type.
            Load(ref ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERSObj.StartSlot, TheBinaryStream);
            Load(ref ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERSObj.NumBuffers, TheBinaryStream);
            // ReadBoolean consumes one byte and treats any nonzero value as true. When it is
            // false, ppConstantBuffers is not assigned here and keeps whatever value the
            // constructor gave it.
            ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERSObj.bppConstantBuffersPtr = TheBinaryStream.ReadBoolean();
            if ( ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERSObj.bppConstantBuffersPtr == true)
            {
                // Multiplying by sizeof(ulong) and dividing again returns NumBuffers for ordinary
                // counts, e.g. 3 * 8 / 8 = 3. The product is computed in uint, so in an unchecked
                // context a count of 0x20000001 wraps to 8 and gives 1.
                u32DataArraySize = ( ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERSObj.NumBuffers * sizeof(ulong) ) / sizeof(ulong);
                // Handles are staged in a ulong array because the stream holds them as 64-bit
                // values.
                ulong[] Data64 = new ulong[u32DataArraySize];
                LoadArray(ref Data64, u32DataArraySize, TheBinaryStream);
                // The uint[] is allocated before the copy, and with NumBuffers = 0 it ends up as
                // an empty array rather than staying unassigned.
                ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERSObj.ppConstantBuffers = new uint[ u32DataArraySize ];
                // CopyArray64to32 narrows each staged handle into the array allocated just above,
                // using the same element count.
                CopyArray64to32( Data64, ref ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERSObj.ppConstantBuffers, u32DataArraySize );
            }


            return (ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERSObj);
        }



        /// <summary>
        /// Serialises a GSGETCONSTANTBUFFERS record into a new array of exactly
        /// in_pObject.EncodeSize bytes, in the order the matching loader reads. A MemoryStream
        /// built over a fixed array cannot grow, so if EncodeSize is too small a write throws
        /// NotSupportedException. If EncodeSize is too large, the unwritten tail stays zero.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS( ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS in_pObject )
        {
            byte[] DataOut = new byte[in_pObject.EncodeSize];
            uint u32DataArraySize = 0;

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( DataOut, 0, DataOut.Length );
            BinaryWriter TheBinaryStream = new BinaryWriter( TheDataStream );

            // Parameters

			ulong uParentId = in_pObject.ParentId;
            // ParentId was widened to ulong so it takes eight bytes, matching the 64-bit read in
            // the loader. Any high bits dropped on load come back as zero here.
            TheBinaryStream.Write(uParentId); // UINT_PTR D3DDevice


			ulong uObjectId = in_pObject.ObjectId;
            TheBinaryStream.Write(uObjectId); // UINT_PTR D3DObject

            // StartSlot and NumBuffers go out in the same order the loader reads them; swapping
            // the two would silently exchange the values on the other side.
            TheBinaryStream.Write(in_pObject.StartSlot); // UINT StartSlot
            TheBinaryStream.Write(in_pObject.NumBuffers); // UINT NumBuffers
            // The flag is written as a single byte, 1 or 0, before the array, so the loader knows
            // whether elements follow.
            TheBinaryStream.Write(in_pObject.bppConstantBuffersPtr); // bool ppConstantBuffersPtr
            if ( in_pObject.bppConstantBuffersPtr == true )
            {
                // Uses the same arithmetic as the loader, so both sides agree on the element count
                // for any NumBuffers.
                u32DataArraySize = ( in_pObject.NumBuffers * sizeof(ulong) ) / sizeof(ulong);
                ulong[] Data64 = new ulong[ u32DataArraySize ];
                // The copy length comes from NumBuffers and not from ppConstantBuffers.Length, so
                // the object keeps the two in step whenever the flag is set.
                CopyArray32to64( in_pObject.ppConstantBuffers, ref Data64, u32DataArraySize );
                EncodeArray(TheBinaryStream, Data64, u32DataArraySize);
            }

            // The full EncodeSize-length buffer is returned however many bytes were actually
            // written.
            return (DataOut);
        }





        /// <summary>
        /// Parses a GSGETCONSTANTBUFFERS1 record. It starts like the GSGETCONSTANTBUFFERS record
        /// and then adds two more flagged arrays, pFirstConstant and pNumConstants, each NumBuffers
        /// long and stored as 32-bit values. Each flag is read only after the section before it has
        /// been consumed, so a wrong element count in one section shifts every field after it. With
        /// NumBuffers = 2 and all flags set, the tail reads as: flag, two handles, flag, two
        /// first-constant values, flag, two count values.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1 LoadID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1(Byte[] in_Data)
        {
            uint u32DataArraySize = 0; // This will only work with 32bit code, but who has 4 gigs of RAM in their WoW client anyways? :D

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader TheBinaryStream = new BinaryReader( TheDataStream );

            ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1 ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1Obj = new ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1();

            // Parameters


            ulong uParentId = 0;
            Load(ref uParentId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1Obj.ParentId = (uint)uParentId;

            ulong uObjectId = 0;
            Load(ref uObjectId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1Obj.ObjectId = (uint)uObjectId;

            Load(ref ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1Obj.StartSlot, TheBinaryStream);
            Load(ref ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1Obj.NumBuffers, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1Obj.bppConstantBuffersPtr = TheBinaryStream.ReadBoolean();
            if ( ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1Obj.bppConstantBuffersPtr == true)
            {
                u32DataArraySize = ( ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1Obj.NumBuffers * sizeof(ulong) ) / sizeof(ulong);
                ulong[] Data64 = new ulong[u32DataArraySize];
                LoadArray(ref Data64, u32DataArraySize, TheBinaryStream);
                ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1Obj.ppConstantBuffers = new uint[ u32DataArraySize ];
                CopyArray64to32( Data64, ref ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1Obj.ppConstantBuffers, u32DataArraySize );
            }

            // This flag directly follows the handle array, or the first flag byte when no handles
            // were stored.
            ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1Obj.bpFirstConstantPtr = TheBinaryStream.ReadBoolean();
            if ( ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1Obj.bpFirstConstantPtr == true)
            {
                // The sizeof(uint) round trip again equals NumBuffers. These values are 32-bit in
                // the stream as well, so they need no staging array or narrowing copy.
                u32DataArraySize = ( ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1Obj.NumBuffers * sizeof(uint) ) / sizeof(uint);
                // The target array is allocated first, and LoadArray fills it in place through
                // ref.
                ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1Obj.pFirstConstant = new uint[ u32DataArraySize ];
                LoadArray( ref ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1Obj.pFirstConstant, u32DataArraySize, TheBinaryStream);
            }

            ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1Obj.bpNumConstantsPtr = TheBinaryStream.ReadBoolean();
            if ( ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1Obj.bpNumConstantsPtr == true)
            {
                // The length comes from NumBuffers, not from any stored value, so both per-buffer
                // arrays always match the handle count.
                u32DataArraySize = ( ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1Obj.NumBuffers * sizeof(uint) ) / sizeof(uint);
                ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1Obj.pNumConstants = new uint[ u32DataArraySize ];
                LoadArray( ref ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1Obj.pNumConstants, u32DataArraySize, TheBinaryStream);
            }


            return (ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1Obj);
        }



        /// <summary>
        /// Writes a GSGETCONSTANTBUFFERS1 record in the order its loader expects: the header, the
        /// flagged handle array widened to 64 bits, then the flagged pFirstConstant and
        /// pNumConstants arrays as they are. EncodeSize must cover every section that is present.
        /// For example, with NumBuffers = 4 and every flag set, it must include three flag bytes
        /// plus four elements in each of the three arrays.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1( ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1 in_pObject )
        {
            byte[] DataOut = new byte[in_pObject.EncodeSize];
            uint u32DataArraySize = 0;

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( DataOut, 0, DataOut.Length );
            BinaryWriter TheBinaryStream = new BinaryWriter( TheDataStream );

            // Parameters

			ulong uParentId = in_pObject.ParentId;
            TheBinaryStream.Write(uParentId); // UINT_PTR D3DDevice


			ulong uObjectId = in_pObject.ObjectId;
            TheBinaryStream.Write(uObjectId); // UINT_PTR D3DObject

            TheBinaryStream.Write(in_pObject.StartSlot); // UINT StartSlot
            TheBinaryStream.Write(in_pObject.NumBuffers); // UINT NumBuffers
            TheBinaryStream.Write(in_pObject.bppConstantBuffersPtr); // bool ppConstantBuffersPtr
            if ( in_pObject.bppConstantBuffersPtr == true )
            {
                // u32DataArraySize is shared by all three sections and recomputed from NumBuffers
                // before each one.
                u32DataArraySize = ( in_pObject.NumBuffers * sizeof(ulong) ) / sizeof(ulong);
                ulong[] Data64 = new ulong[ u32DataArraySize ];
                CopyArray32to64( in_pObject.ppConstantBuffers, ref Data64, u32DataArraySize );
                EncodeArray(TheBinaryStream, Data64, u32DataArraySize);
            }

            TheBinaryStream.Write(in_pObject.bpFirstConstantPtr); // bool pFirstConstantPtr
            if ( in_pObject.bpFirstConstantPtr == true )
            {
                u32DataArraySize = ( in_pObject.NumBuffers * sizeof(uint) ) / sizeof(uint);
                // pFirstConstant is passed to EncodeArray without widening, matching the 32-bit
                // LoadArray on the reading side.
                EncodeArray(TheBinaryStream, in_pObject.pFirstConstant, u32DataArraySize);
            }

            // This flag byte is written even when the array is absent, because the loader always
            // reads it.
            TheBinaryStream.Write(in_pObject.bpNumConstantsPtr); // bool pNumConstantsPtr
            if ( in_pObject.bpNumConstantsPtr == true )
            {
                u32DataArraySize = ( in_pObject.NumBuffers * sizeof(uint) ) / sizeof(uint);
                EncodeArray(TheBinaryStream, in_pObject.pNumConstants, u32DataArraySize);
            }

            return (DataOut);
        }





        /// <summary>
        /// Parses a GSGETSAMPLERS record. The layout matches GSGETCONSTANTBUFFERS, with NumSamplers
        /// as the count and ppSamplers as the flagged handle array, narrowed from 64 to 32 bits.
        /// For example, NumSamplers = 5 with the flag set yields a five-element ppSamplers. With
        /// the flag clear, ppSamplers is left untouched and nothing is read after the flag byte.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_GSGETSAMPLERS LoadID3D11DEVICECONTEXT1_GSGETSAMPLERS(Byte[] in_Data)
        {
            uint u32DataArraySize = 0; // This will only work with 32bit code, but who has 4 gigs of RAM in their WoW client anyways? :D

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader TheBinaryStream = new BinaryReader( TheDataStream );

            ID3D11DEVICECONTEXT1_GSGETSAMPLERS ID3D11DEVICECONTEXT1_GSGETSAMPLERSObj = new ID3D11DEVICECONTEXT1_GSGETSAMPLERS();

            // Parameters


            ulong uParentId = 0;
            Load(ref uParentId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSGETSAMPLERSObj.ParentId = (uint)uParentId;

            ulong uObjectId = 0;
            Load(ref uObjectId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSGETSAMPLERSObj.ObjectId = (uint)uObjectId;

            Load(ref ID3D11DEVICECONTEXT1_GSGETSAMPLERSObj.StartSlot, TheBinaryStream);
            Load(ref ID3D11DEVICECONTEXT1_GSGETSAMPLERSObj.NumSamplers, TheBinaryStream);
            // The flag decides whether any handles follow; NumSamplers alone does not, so a
            // nonzero count with a clear flag reads no elements.
            ID3D11DEVICECONTEXT1_GSGETSAMPLERSObj.bppSamplersPtr = TheBinaryStream.ReadBoolean();
            if ( ID3D11DEVICECONTEXT1_GSGETSAMPLERSObj.bppSamplersPtr == true)
            {
                // Evaluates to NumSamplers itself for any count below 2^29, e.g. 5 * 8 / 8 = 5.
                u32DataArraySize = ( ID3D11DEVICECONTEXT1_GSGETSAMPLERSObj.NumSamplers * sizeof(ulong) ) / sizeof(ulong);
                ulong[] Data64 = new ulong[u32DataArraySize];
                LoadArray(ref Data64, u32DataArraySize, TheBinaryStream);
                ID3D11DEVICECONTEXT1_GSGETSAMPLERSObj.ppSamplers = new uint[ u32DataArraySize ];
                // Each 64-bit handle is reduced to its low 32 bits as it is copied into
                // ppSamplers.
                CopyArray64to32( Data64, ref ID3D11DEVICECONTEXT1_GSGETSAMPLERSObj.ppSamplers, u32DataArraySize );
            }


            return (ID3D11DEVICECONTEXT1_GSGETSAMPLERSObj);
        }



        /// <summary>
        /// Writes a GSGETSAMPLERS record in loader order. ppSamplers is widened to a 64-bit staging
        /// array before EncodeArray, so each handle gets zero high bits.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_GSGETSAMPLERS( ID3D11DEVICECONTEXT1_GSGETSAMPLERS in_pObject )
        {
            byte[] DataOut = new byte[in_pObject.EncodeSize];
            uint u32DataArraySize = 0;

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( DataOut, 0, DataOut.Length );
            BinaryWriter TheBinaryStream = new BinaryWriter( TheDataStream );

            // Parameters

			ulong uParentId = in_pObject.ParentId;
            TheBinaryStream.Write(uParentId); // UINT_PTR D3DDevice


			ulong uObjectId = in_pObject.ObjectId;
            TheBinaryStream.Write(uObjectId); // UINT_PTR D3DObject

            TheBinaryStream.Write(in_pObject.StartSlot); // UINT StartSlot
            TheBinaryStream.Write(in_pObject.NumSamplers); // UINT NumSamplers
            TheBinaryStream.Write(in_pObject.bppSamplersPtr); // bool ppSamplersPtr
            if ( in_pObject.bppSamplersPtr == true )
            {
                u32DataArraySize = ( in_pObject.NumSamplers * sizeof(ulong) ) / sizeof(ulong);
                ulong[] Data64 = new ulong[ u32DataArraySize ];
                // Reads NumSamplers entries from ppSamplers, so that array is expected to hold at
                // least that many entries whenever bppSamplersPtr is true.
                CopyArray32to64( in_pObject.ppSamplers, ref Data64, u32DataArraySize );
                EncodeArray(TheBinaryStream, Data64, u32DataArraySize);
            }

            return (DataOut);
        }





        /// <summary>
        /// Parses a GSGETSHADER record, which has a different shape from the slot-range records.
        /// After the two ids comes ppGeometryShader as one 64-bit value narrowed to uint, then an
        /// optional pNumClassInstances count and an optional ppClassInstances handle array. The
        /// array length depends on both the count's flag and its value, so the count section has to
        /// be read first.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_GSGETSHADER LoadID3D11DEVICECONTEXT1_GSGETSHADER(Byte[] in_Data)
        {
            uint u32DataArraySize = 0; // This will only work with 32bit code, but who has 4 gigs of RAM in their WoW client anyways? :D

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader TheBinaryStream = new BinaryReader( TheDataStream );

            ID3D11DEVICECONTEXT1_GSGETSHADER ID3D11DEVICECONTEXT1_GSGETSHADERObj = new ID3D11DEVICECONTEXT1_GSGETSHADER();

            // Parameters


            ulong uParentId = 0;
            Load(ref uParentId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSGETSHADERObj.ParentId = (uint)uParentId;

            ulong uObjectId = 0;
            Load(ref uObjectId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSGETSHADERObj.ObjectId = (uint)uObjectId;

            // ppGeometryShader is a single value, not an array, and it is always present with no
            // flag before it.
            ulong uint64ppGeometryShader = 0;
            Load(ref uint64ppGeometryShader, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSGETSHADERObj.ppGeometryShader = (uint)uint64ppGeometryShader;

            // When this flag is clear, pNumClassInstances is not read and keeps its default value.
            ID3D11DEVICECONTEXT1_GSGETSHADERObj.bpNumClassInstancesPtr = TheBinaryStream.ReadBoolean();
            if ( ID3D11DEVICECONTEXT1_GSGETSHADERObj.bpNumClassInstancesPtr == true)
            {
                Load(ref ID3D11DEVICECONTEXT1_GSGETSHADERObj.pNumClassInstances, TheBinaryStream);
            }


            ID3D11DEVICECONTEXT1_GSGETSHADERObj.bppClassInstancesPtr = TheBinaryStream.ReadBoolean();
            if ( ID3D11DEVICECONTEXT1_GSGETSHADERObj.bppClassInstancesPtr == true)
            {
                // The length is zero when no count was stored, and the count otherwise. If the
                // count flag is false, the result is 0, so a true array flag still gives an empty
                // ppClassInstances and LoadArray is asked for zero elements. If the count flag is
                // true with pNumClassInstances = 3, the result is 3 * 8 / 8 = 3.
                u32DataArraySize = (ID3D11DEVICECONTEXT1_GSGETSHADERObj.bpNumClassInstancesPtr == false ? 0 : (ID3D11DEVICECONTEXT1_GSGETSHADERObj.pNumClassInstances * sizeof(ulong))) / sizeof(ulong);
                ulong[] Data64 = new ulong[u32DataArraySize];
                LoadArray(ref Data64, u32DataArraySize, TheBinaryStream);
                ID3D11DEVICECONTEXT1_GSGETSHADERObj.ppClassInstances = new uint[ u32DataArraySize ];
                CopyArray64to32( Data64, ref ID3D11DEVICECONTEXT1_GSGETSHADERObj.ppClassInstances, u32DataArraySize );
            }


            return (ID3D11DEVICECONTEXT1_GSGETSHADERObj);
        }



        /// <summary>
        /// Writes a GSGETSHADER record in loader order. The ppClassInstances length uses the same
        /// conditional expression as the loader, so both sides agree even when the count flag is
        /// clear.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_GSGETSHADER( ID3D11DEVICECONTEXT1_GSGETSHADER in_pObject )
        {
            byte[] DataOut = new byte[in_pObject.EncodeSize];
            uint u32DataArraySize = 0;

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( DataOut, 0, DataOut.Length );
            BinaryWriter TheBinaryStream = new BinaryWriter( TheDataStream );

            // Parameters

			ulong uParentId = in_pObject.ParentId;
            TheBinaryStream.Write(uParentId); // UINT_PTR D3DDevice


			ulong uObjectId = in_pObject.ObjectId;
            TheBinaryStream.Write(uObjectId); // UINT_PTR D3DObject

			// The uint shader value is widened to eight bytes, mirroring the 64-bit read in the
			// loader.
			ulong uint64ppGeometryShader = in_pObject.ppGeometryShader;
            TheBinaryStream.Write(uint64ppGeometryShader); // UINT_PTR ppGeometryShader

            TheBinaryStream.Write(in_pObject.bpNumClassInstancesPtr); // bool pNumClassInstancesPtr
            if ( in_pObject.bpNumClassInstancesPtr == true )
            {
                // The count is written only under its flag, and the loader tests the same flag
                // before reading it.
                TheBinaryStream.Write(in_pObject.pNumClassInstances); // UINT pNumClassInstances
            }

            TheBinaryStream.Write(in_pObject.bppClassInstancesPtr); // bool ppClassInstancesPtr
            if ( in_pObject.bppClassInstancesPtr == true )
            {
                // If bppClassInstancesPtr is set but bpNumClassInstancesPtr is not, the length is
                // 0 and only the flag byte is emitted for this section.
                u32DataArraySize = (in_pObject.bpNumClassInstancesPtr == false ? 0 : (in_pObject.pNumClassInstances * sizeof(ulong))) / sizeof(ulong);
                ulong[] Data64 = new ulong[ u32DataArraySize ];
                CopyArray32to64( in_pObject.ppClassInstances, ref Data64, u32DataArraySize );
                EncodeArray(TheBinaryStream, Data64, u32DataArraySize);
            }

            return (DataOut);
        }





        /// <summary>
        /// Parses a GSGETSHADERRESOURCES record: the same header pattern, with NumViews as the
        /// count and a flagged 64-bit ppShaderResourceViews array narrowed to uint[]. For example,
        /// NumViews = 2 with the flag set loads two ulongs into Data64, and each is reduced to its
        /// low 32 bits in ppShaderResourceViews.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_GSGETSHADERRESOURCES LoadID3D11DEVICECONTEXT1_GSGETSHADERRESOURCES(Byte[] in_Data)
        {
            uint u32DataArraySize = 0; // This will only work with 32bit code, but who has 4 gigs of RAM in their WoW client anyways? :D

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader TheBinaryStream = new BinaryReader( TheDataStream );

            ID3D11DEVICECONTEXT1_GSGETSHADERRESOURCES ID3D11DEVICECONTEXT1_GSGETSHADERRESOURCESObj = new ID3D11DEVICECONTEXT1_GSGETSHADERRESOURCES();

            // Parameters


            ulong uParentId = 0;
            Load(ref uParentId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSGETSHADERRESOURCESObj.ParentId = (uint)uParentId;

            ulong uObjectId = 0;
            Load(ref uObjectId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSGETSHADERRESOURCESObj.ObjectId = (uint)uObjectId;

            Load(ref ID3D11DEVICECONTEXT1_GSGETSHADERRESOURCESObj.StartSlot, TheBinaryStream);
            Load(ref ID3D11DEVICECONTEXT1_GSGETSHADERRESOURCESObj.NumViews, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSGETSHADERRESOURCESObj.bppShaderResourceViewsPtr = TheBinaryStream.ReadBoolean();
            if ( ID3D11DEVICECONTEXT1_GSGETSHADERRESOURCESObj.bppShaderResourceViewsPtr == true)
            {
                // NumViews * 8 / 8 gives back NumViews unless the uint product wraps past 2^32.
                u32DataArraySize = ( ID3D11DEVICECONTEXT1_GSGETSHADERRESOURCESObj.NumViews * sizeof(ulong) ) / sizeof(ulong);
                ulong[] Data64 = new ulong[u32DataArraySize];
                LoadArray(ref Data64, u32DataArraySize, TheBinaryStream);
                ID3D11DEVICECONTEXT1_GSGETSHADERRESOURCESObj.ppShaderResourceViews = new uint[ u32DataArraySize ];
                CopyArray64to32( Data64, ref ID3D11DEVICECONTEXT1_GSGETSHADERRESOURCESObj.ppShaderResourceViews, u32DataArraySize );
            }


            return (ID3D11DEVICECONTEXT1_GSGETSHADERRESOURCESObj);
        }



        /// <summary>
        /// Writes a GSGETSHADERRESOURCES record in loader order, widening ppShaderResourceViews to
        /// 64 bits before it reaches EncodeArray.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_GSGETSHADERRESOURCES( ID3D11DEVICECONTEXT1_GSGETSHADERRESOURCES in_pObject )
        {
            byte[] DataOut = new byte[in_pObject.EncodeSize];
            uint u32DataArraySize = 0;

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( DataOut, 0, DataOut.Length );
            BinaryWriter TheBinaryStream = new BinaryWriter( TheDataStream );

            // Parameters

			ulong uParentId = in_pObject.ParentId;
            TheBinaryStream.Write(uParentId); // UINT_PTR D3DDevice


			ulong uObjectId = in_pObject.ObjectId;
            TheBinaryStream.Write(uObjectId); // UINT_PTR D3DObject

            TheBinaryStream.Write(in_pObject.StartSlot); // UINT StartSlot
            TheBinaryStream.Write(in_pObject.NumViews); // UINT NumViews
            TheBinaryStream.Write(in_pObject.bppShaderResourceViewsPtr); // bool ppShaderResourceViewsPtr
            if ( in_pObject.bppShaderResourceViewsPtr == true )
            {
                u32DataArraySize = ( in_pObject.NumViews * sizeof(ulong) ) / sizeof(ulong);
                ulong[] Data64 = new ulong[ u32DataArraySize ];
                // The copy length is taken from NumViews, so ppShaderResourceViews has to be kept
                // in step with that count whenever the flag is set.
                CopyArray32to64( in_pObject.ppShaderResourceViews, ref Data64, u32DataArraySize );
                EncodeArray(TheBinaryStream, Data64, u32DataArraySize);
            }

            return (DataOut);
        }





        /// <summary>
        /// Parses a GSSETCONSTANTBUFFERS record using the same byte layout the GSGETCONSTANTBUFFERS
        /// loader reads: ids, StartSlot, NumBuffers, then a flagged handle array of NumBuffers
        /// entries narrowed to uint[].
        /// </summary>
        public static ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS(Byte[] in_Data)
        {
            uint u32DataArraySize = 0; // This will only work with 32bit code, but who has 4 gigs of RAM in their WoW client anyways? :D

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader TheBinaryStream = new BinaryReader( TheDataStream );

            ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERSObj = new ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS();

            // Parameters


            ulong uParentId = 0;
            Load(ref uParentId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERSObj.ParentId = (uint)uParentId;

            ulong uObjectId = 0;
            Load(ref uObjectId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERSObj.ObjectId = (uint)uObjectId;

            Load(ref ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERSObj.StartSlot, TheBinaryStream);
            Load(ref ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERSObj.NumBuffers, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERSObj.bppConstantBuffersPtr = TheBinaryStream.ReadBoolean();
            if ( ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERSObj.bppConstantBuffersPtr == true)
            {
                // With NumBuffers = 14 this gives 14 * 8 / 8 = 14 handles to read.
                u32DataArraySize = ( ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERSObj.NumBuffers * sizeof(ulong) ) / sizeof(ulong);
                ulong[] Data64 = new ulong[u32DataArraySize];
                LoadArray(ref Data64, u32DataArraySize, TheBinaryStream);
                ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERSObj.ppConstantBuffers = new uint[ u32DataArraySize ];
                CopyArray64to32( Data64, ref ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERSObj.ppConstantBuffers, u32DataArraySize );
            }


            return (ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERSObj);
        }



        /// <summary>
        /// Writes a GSSETCONSTANTBUFFERS record in the order its loader reads it, into a fixed
        /// buffer of EncodeSize bytes that cannot grow.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS( ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS in_pObject )
        {
            byte[] DataOut = new byte[in_pObject.EncodeSize];
            uint u32DataArraySize = 0;

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( DataOut, 0, DataOut.Length );
            BinaryWriter TheBinaryStream = new BinaryWriter( TheDataStream );

            // Parameters

			ulong uParentId = in_pObject.ParentId;
            TheBinaryStream.Write(uParentId); // UINT_PTR D3DDevice


			ulong uObjectId = in_pObject.ObjectId;
            TheBinaryStream.Write(uObjectId); // UINT_PTR D3DObject

            TheBinaryStream.Write(in_pObject.StartSlot); // UINT StartSlot
            TheBinaryStream.Write(in_pObject.NumBuffers); // UINT NumBuffers
            TheBinaryStream.Write(in_pObject.bppConstantBuffersPtr); // bool ppConstantBuffersPtr
            if ( in_pObject.bppConstantBuffersPtr == true )
            {
                u32DataArraySize = ( in_pObject.NumBuffers * sizeof(ulong) ) / sizeof(ulong);
                ulong[] Data64 = new ulong[ u32DataArraySize ];
                // CopyArray32to64 fills the staging array from ppConstantBuffers, using NumBuffers
                // as the count.
                CopyArray32to64( in_pObject.ppConstantBuffers, ref Data64, u32DataArraySize );
                EncodeArray(TheBinaryStream, Data64, u32DataArraySize);
            }

            return (DataOut);
        }





        /// <summary>
        /// Parses a GSSETCONSTANTBUFFERS1 record, which adds flagged 32-bit pFirstConstant and
        /// pNumConstants arrays after the handle array, each NumBuffers long. The flag bytes sit
        /// between sections, so each one is read only after the previous section has been fully
        /// consumed.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1 LoadID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1(Byte[] in_Data)
        {
            uint u32DataArraySize = 0; // This will only work with 32bit code, but who has 4 gigs of RAM in their WoW client anyways? :D

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader TheBinaryStream = new BinaryReader( TheDataStream );

            ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1 ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1Obj = new ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1();

            // Parameters


            ulong uParentId = 0;
            Load(ref uParentId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1Obj.ParentId = (uint)uParentId;

            ulong uObjectId = 0;
            Load(ref uObjectId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1Obj.ObjectId = (uint)uObjectId;

            Load(ref ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1Obj.StartSlot, TheBinaryStream);
            Load(ref ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1Obj.NumBuffers, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1Obj.bppConstantBuffersPtr = TheBinaryStream.ReadBoolean();
            if ( ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1Obj.bppConstantBuffersPtr == true)
            {
                u32DataArraySize = ( ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1Obj.NumBuffers * sizeof(ulong) ) / sizeof(ulong);
                ulong[] Data64 = new ulong[u32DataArraySize];
                LoadArray(ref Data64, u32DataArraySize, TheBinaryStream);
                ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1Obj.ppConstantBuffers = new uint[ u32DataArraySize ];
                CopyArray64to32( Data64, ref ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1Obj.ppConstantBuffers, u32DataArraySize );
            }

            // A clear flag leaves pFirstConstant unassigned, and the next byte is then taken as
            // the pNumConstants flag.
            ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1Obj.bpFirstConstantPtr = TheBinaryStream.ReadBoolean();
            if ( ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1Obj.bpFirstConstantPtr == true)
            {
                u32DataArraySize = ( ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1Obj.NumBuffers * sizeof(uint) ) / sizeof(uint);
                ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1Obj.pFirstConstant = new uint[ u32DataArraySize ];
                LoadArray( ref ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1Obj.pFirstConstant, u32DataArraySize, TheBinaryStream);
            }

            ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1Obj.bpNumConstantsPtr = TheBinaryStream.ReadBoolean();
            if ( ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1Obj.bpNumConstantsPtr == true)
            {
                // The length is computed again from NumBuffers, e.g. 2 * 4 / 4 = 2, rather than
                // reused from the earlier sections.
                u32DataArraySize = ( ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1Obj.NumBuffers * sizeof(uint) ) / sizeof(uint);
                ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1Obj.pNumConstants = new uint[ u32DataArraySize ];
                LoadArray( ref ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1Obj.pNumConstants, u32DataArraySize, TheBinaryStream);
            }


            return (ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1Obj);
        }



        /// <summary>
        /// Writes a GSSETCONSTANTBUFFERS1 record in loader order. The handle array is widened to 64
        /// bits, and the two constant arrays are written as 32-bit values, each preceded by its own
        /// flag byte.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1( ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1 in_pObject )
        {
            byte[] DataOut = new byte[in_pObject.EncodeSize];
            uint u32DataArraySize = 0;

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( DataOut, 0, DataOut.Length );
            BinaryWriter TheBinaryStream = new BinaryWriter( TheDataStream );

            // Parameters

			ulong uParentId = in_pObject.ParentId;
            TheBinaryStream.Write(uParentId); // UINT_PTR D3DDevice


			ulong uObjectId = in_pObject.ObjectId;
            TheBinaryStream.Write(uObjectId); // UINT_PTR D3DObject

            TheBinaryStream.Write(in_pObject.StartSlot); // UINT StartSlot
            TheBinaryStream.Write(in_pObject.NumBuffers); // UINT NumBuffers
            TheBinaryStream.Write(in_pObject.bppConstantBuffersPtr); // bool ppConstantBuffersPtr
            if ( in_pObject.bppConstantBuffersPtr == true )
            {
                u32DataArraySize = ( in_pObject.NumBuffers * sizeof(ulong) ) / sizeof(ulong);
                ulong[] Data64 = new ulong[ u32DataArraySize ];
                CopyArray32to64( in_pObject.ppConstantBuffers, ref Data64, u32DataArraySize );
                EncodeArray(TheBinaryStream, Data64, u32DataArraySize);
            }

            TheBinaryStream.Write(in_pObject.bpFirstConstantPtr); // bool pFirstConstantPtr
            if ( in_pObject.bpFirstConstantPtr == true )
            {
                u32DataArraySize = ( in_pObject.NumBuffers * sizeof(uint) ) / sizeof(uint);
                // pFirstConstant goes out unwidened, and its element count comes from NumBuffers.
                EncodeArray(TheBinaryStream, in_pObject.pFirstConstant, u32DataArraySize);
            }

            TheBinaryStream.Write(in_pObject.bpNumConstantsPtr); // bool pNumConstantsPtr
            if ( in_pObject.bpNumConstantsPtr == true )
            {
                u32DataArraySize = ( in_pObject.NumBuffers * sizeof(uint) ) / sizeof(uint);
                // The last section; if EncodeSize is larger than the bytes written up to here, the
                // rest of DataOut stays zero.
                EncodeArray(TheBinaryStream, in_pObject.pNumConstants, u32DataArraySize);
            }

            return (DataOut);
        }





        /// <summary>
        /// Parses a GSSETSAMPLERS record: ids, StartSlot, NumSamplers, then a flagged array of
        /// NumSamplers 64-bit handles narrowed into ppSamplers.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_GSSETSAMPLERS LoadID3D11DEVICECONTEXT1_GSSETSAMPLERS(Byte[] in_Data)
        {
            uint u32DataArraySize = 0; // This will only work with 32bit code, but who has 4 gigs of RAM in their WoW client anyways? :D

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader TheBinaryStream = new BinaryReader( TheDataStream );

            ID3D11DEVICECONTEXT1_GSSETSAMPLERS ID3D11DEVICECONTEXT1_GSSETSAMPLERSObj = new ID3D11DEVICECONTEXT1_GSSETSAMPLERS();

            // Parameters


            ulong uParentId = 0;
            Load(ref uParentId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSSETSAMPLERSObj.ParentId = (uint)uParentId;

            ulong uObjectId = 0;
            Load(ref uObjectId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSSETSAMPLERSObj.ObjectId = (uint)uObjectId;

            Load(ref ID3D11DEVICECONTEXT1_GSSETSAMPLERSObj.StartSlot, TheBinaryStream);
            Load(ref ID3D11DEVICECONTEXT1_GSSETSAMPLERSObj.NumSamplers, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSSETSAMPLERSObj.bppSamplersPtr = TheBinaryStream.ReadBoolean();
            if ( ID3D11DEVICECONTEXT1_GSSETSAMPLERSObj.bppSamplersPtr == true)
            {
                // With NumSamplers = 0 the length is 0, and a set flag still produces an empty
                // ppSamplers.
                u32DataArraySize = ( ID3D11DEVICECONTEXT1_GSSETSAMPLERSObj.NumSamplers * sizeof(ulong) ) / sizeof(ulong);
                ulong[] Data64 = new ulong[u32DataArraySize];
                LoadArray(ref Data64, u32DataArraySize, TheBinaryStream);
                ID3D11DEVICECONTEXT1_GSSETSAMPLERSObj.ppSamplers = new uint[ u32DataArraySize ];
                CopyArray64to32( Data64, ref ID3D11DEVICECONTEXT1_GSSETSAMPLERSObj.ppSamplers, u32DataArraySize );
            }


            return (ID3D11DEVICECONTEXT1_GSSETSAMPLERSObj);
        }



        /// <summary>
        /// Writes a GSSETSAMPLERS record in loader order, widening each ppSamplers entry to 64
        /// bits.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_GSSETSAMPLERS( ID3D11DEVICECONTEXT1_GSSETSAMPLERS in_pObject )
        {
            byte[] DataOut = new byte[in_pObject.EncodeSize];
            uint u32DataArraySize = 0;

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( DataOut, 0, DataOut.Length );
            BinaryWriter TheBinaryStream = new BinaryWriter( TheDataStream );

            // Parameters

			ulong uParentId = in_pObject.ParentId;
            TheBinaryStream.Write(uParentId); // UINT_PTR D3DDevice


			ulong uObjectId = in_pObject.ObjectId;
            TheBinaryStream.Write(uObjectId); // UINT_PTR D3DObject

            TheBinaryStream.Write(in_pObject.StartSlot); // UINT StartSlot
            TheBinaryStream.Write(in_pObject.NumSamplers); // UINT NumSamplers
            TheBinaryStream.Write(in_pObject.bppSamplersPtr); // bool ppSamplersPtr
            if ( in_pObject.bppSamplersPtr == true )
            {
                u32DataArraySize = ( in_pObject.NumSamplers * sizeof(ulong) ) / sizeof(ulong);
                ulong[] Data64 = new ulong[ u32DataArraySize ];
                CopyArray32to64( in_pObject.ppSamplers, ref Data64, u32DataArraySize );
                EncodeArray(TheBinaryStream, Data64, u32DataArraySize);
            }

            return (DataOut);
        }





        /// <summary>
        /// Parses a GSSETSHADER record. Unlike GSGETSHADER, it stores NumClassInstances
        /// unconditionally, so the class-instance array length comes straight from it with no
        /// second flag to consult. Example: pShader stored as a 64-bit value, NumClassInstances =
        /// 2, flag set, then two 64-bit handles.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_GSSETSHADER LoadID3D11DEVICECONTEXT1_GSSETSHADER(Byte[] in_Data)
        {
            uint u32DataArraySize = 0; // This will only work with 32bit code, but who has 4 gigs of RAM in their WoW client anyways? :D

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader TheBinaryStream = new BinaryReader( TheDataStream );

            ID3D11DEVICECONTEXT1_GSSETSHADER ID3D11DEVICECONTEXT1_GSSETSHADERObj = new ID3D11DEVICECONTEXT1_GSSETSHADER();

            // Parameters


            ulong uParentId = 0;
            Load(ref uParentId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSSETSHADERObj.ParentId = (uint)uParentId;

            ulong uObjectId = 0;
            Load(ref uObjectId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSSETSHADERObj.ObjectId = (uint)uObjectId;

            ulong uint64pShader = 0;
            Load(ref uint64pShader, TheBinaryStream);
            // The shader value is narrowed to its low 32 bits, the same way as the ids.
            ID3D11DEVICECONTEXT1_GSSETSHADERObj.pShader = (uint)uint64pShader;

            // No flag precedes this count; it is always present in the stream.
            Load(ref ID3D11DEVICECONTEXT1_GSSETSHADERObj.NumClassInstances, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSSETSHADERObj.bppClassInstancesPtr = TheBinaryStream.ReadBoolean();
            if ( ID3D11DEVICECONTEXT1_GSSETSHADERObj.bppClassInstancesPtr == true)
            {
                // Depends only on NumClassInstances, e.g. 2 * 8 / 8 = 2.
                u32DataArraySize = ( ID3D11DEVICECONTEXT1_GSSETSHADERObj.NumClassInstances * sizeof(ulong) ) / sizeof(ulong);
                ulong[] Data64 = new ulong[u32DataArraySize];
                LoadArray(ref Data64, u32DataArraySize, TheBinaryStream);
                ID3D11DEVICECONTEXT1_GSSETSHADERObj.ppClassInstances = new uint[ u32DataArraySize ];
                CopyArray64to32( Data64, ref ID3D11DEVICECONTEXT1_GSSETSHADERObj.ppClassInstances, u32DataArraySize );
            }


            return (ID3D11DEVICECONTEXT1_GSSETSHADERObj);
        }



        /// <summary>
        /// Writes a GSSETSHADER record in loader order: ids, pShader widened to 64 bits,
        /// NumClassInstances, then the flagged handle array.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_GSSETSHADER( ID3D11DEVICECONTEXT1_GSSETSHADER in_pObject )
        {
            byte[] DataOut = new byte[in_pObject.EncodeSize];
            uint u32DataArraySize = 0;

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( DataOut, 0, DataOut.Length );
            BinaryWriter TheBinaryStream = new BinaryWriter( TheDataStream );

            // Parameters

			ulong uParentId = in_pObject.ParentId;
            TheBinaryStream.Write(uParentId); // UINT_PTR D3DDevice


			ulong uObjectId = in_pObject.ObjectId;
            TheBinaryStream.Write(uObjectId); // UINT_PTR D3DObject

			ulong uint64pShader = in_pObject.pShader;
            TheBinaryStream.Write(uint64pShader); // UINT_PTR pShader

            // The count is written unconditionally, to match the unflagged read in the loader.
            TheBinaryStream.Write(in_pObject.NumClassInstances); // UINT NumClassInstances
            TheBinaryStream.Write(in_pObject.bppClassInstancesPtr); // bool ppClassInstancesPtr
            if ( in_pObject.bppClassInstancesPtr == true )
            {
                u32DataArraySize = ( in_pObject.NumClassInstances * sizeof(ulong) ) / sizeof(ulong);
                ulong[] Data64 = new ulong[ u32DataArraySize ];
                CopyArray32to64( in_pObject.ppClassInstances, ref Data64, u32DataArraySize );
                EncodeArray(TheBinaryStream, Data64, u32DataArraySize);
            }

            return (DataOut);
        }





        /// <summary>
        /// Parses a GSSETSHADERRESOURCES record: ids, StartSlot, NumViews, then a flagged array of
        /// NumViews 64-bit handles narrowed into ppShaderResourceViews.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_GSSETSHADERRESOURCES LoadID3D11DEVICECONTEXT1_GSSETSHADERRESOURCES(Byte[] in_Data)
        {
            uint u32DataArraySize = 0; // This will only work with 32bit code, but who has 4 gigs of RAM in their WoW client anyways? :D

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader TheBinaryStream = new BinaryReader( TheDataStream );

            ID3D11DEVICECONTEXT1_GSSETSHADERRESOURCES ID3D11DEVICECONTEXT1_GSSETSHADERRESOURCESObj = new ID3D11DEVICECONTEXT1_GSSETSHADERRESOURCES();

            // Parameters


            ulong uParentId = 0;
            Load(ref uParentId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSSETSHADERRESOURCESObj.ParentId = (uint)uParentId;

            ulong uObjectId = 0;
            Load(ref uObjectId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSSETSHADERRESOURCESObj.ObjectId = (uint)uObjectId;

            Load(ref ID3D11DEVICECONTEXT1_GSSETSHADERRESOURCESObj.StartSlot, TheBinaryStream);
            Load(ref ID3D11DEVICECONTEXT1_GSSETSHADERRESOURCESObj.NumViews, TheBinaryStream);
            ID3D11DEVICECONTEXT1_GSSETSHADERRESOURCESObj.bppShaderResourceViewsPtr = TheBinaryStream.ReadBoolean();
            if ( ID3D11DEVICECONTEXT1_GSSETSHADERRESOURCESObj.bppShaderResourceViewsPtr == true)
            {
                // For NumViews = 6 this evaluates to 6 * 8 / 8 = 6 elements.
                u32DataArraySize = ( ID3D11DEVICECONTEXT1_GSSETSHADERRESOURCESObj.NumViews * sizeof(ulong) ) / sizeof(ulong);
                ulong[] Data64 = new ulong[u32DataArraySize];
                LoadArray(ref Data64, u32DataArraySize, TheBinaryStream);
                ID3D11DEVICECONTEXT1_GSSETSHADERRESOURCESObj.ppShaderResourceViews = new uint[ u32DataArraySize ];
                CopyArray64to32( Data64, ref ID3D11DEVICECONTEXT1_GSSETSHADERRESOURCESObj.ppShaderResourceViews, u32DataArraySize );
            }


            return (ID3D11DEVICECONTEXT1_GSSETSHADERRESOURCESObj);
        }



        /// <summary>
        /// Writes a GSSETSHADERRESOURCES record in loader order, widening ppShaderResourceViews to
        /// 64 bits before encoding.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_GSSETSHADERRESOURCES( ID3D11DEVICECONTEXT1_GSSETSHADERRESOURCES in_pObject )
        {
            byte[] DataOut = new byte[in_pObject.EncodeSize];
            uint u32DataArraySize = 0;

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( DataOut, 0, DataOut.Length );
            BinaryWriter TheBinaryStream = new BinaryWriter( TheDataStream );

            // Parameters

			ulong uParentId = in_pObject.ParentId;
            TheBinaryStream.Write(uParentId); // UINT_PTR D3DDevice


			ulong uObjectId = in_pObject.ObjectId;
            TheBinaryStream.Write(uObjectId); // UINT_PTR D3DObject

            TheBinaryStream.Write(in_pObject.StartSlot); // UINT StartSlot
            TheBinaryStream.Write(in_pObject.NumViews); // UINT NumViews
            TheBinaryStream.Write(in_pObject.bppShaderResourceViewsPtr); // bool ppShaderResourceViewsPtr
            if ( in_pObject.bppShaderResourceViewsPtr == true )
            {
                u32DataArraySize = ( in_pObject.NumViews * sizeof(ulong) ) / sizeof(ulong);
                ulong[] Data64 = new ulong[ u32DataArraySize ];
                CopyArray32to64( in_pObject.ppShaderResourceViews, ref Data64, u32DataArraySize );
                EncodeArray(TheBinaryStream, Data64, u32DataArraySize);
            }

            return (DataOut);
        }





        /// <summary>
        /// Parses an HSGETCONSTANTBUFFERS record, using the same layout as the other
        /// constant-buffer records: ids, StartSlot, NumBuffers, then a flagged array of NumBuffers
        /// handles narrowed from 64 to 32 bits.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS(Byte[] in_Data)
        {
            uint u32DataArraySize = 0; // This will only work with 32bit code, but who has 4 gigs of RAM in their WoW client anyways? :D

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader TheBinaryStream = new BinaryReader( TheDataStream );

            ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERSObj = new ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS();

            // Parameters


            ulong uParentId = 0;
            Load(ref uParentId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERSObj.ParentId = (uint)uParentId;

            ulong uObjectId = 0;
            Load(ref uObjectId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERSObj.ObjectId = (uint)uObjectId;

            Load(ref ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERSObj.StartSlot, TheBinaryStream);
            Load(ref ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERSObj.NumBuffers, TheBinaryStream);
            ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERSObj.bppConstantBuffersPtr = TheBinaryStream.ReadBoolean();
            if ( ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERSObj.bppConstantBuffersPtr == true)
            {
                // Equals NumBuffers for counts below 2^29, e.g. 1 * 8 / 8 = 1.
                u32DataArraySize = ( ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERSObj.NumBuffers * sizeof(ulong) ) / sizeof(ulong);
                ulong[] Data64 = new ulong[u32DataArraySize];
                LoadArray(ref Data64, u32DataArraySize, TheBinaryStream);
                ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERSObj.ppConstantBuffers = new uint[ u32DataArraySize ];
                CopyArray64to32( Data64, ref ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERSObj.ppConstantBuffers, u32DataArraySize );
            }


            return (ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERSObj);
        }



        /// <summary>
        /// Writes an HSGETCONSTANTBUFFERS record in the order its loader reads, into a
        /// non-expandable buffer of EncodeSize bytes.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS( ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS in_pObject )
        {
            byte[] DataOut = new byte[in_pObject.EncodeSize];
            uint u32DataArraySize = 0;

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( DataOut, 0, DataOut.Length );
            BinaryWriter TheBinaryStream = new BinaryWriter( TheDataStream );

            // Parameters

			ulong uParentId = in_pObject.ParentId;
            TheBinaryStream.Write(uParentId); // UINT_PTR D3DDevice


			ulong uObjectId = in_pObject.ObjectId;
            TheBinaryStream.Write(uObjectId); // UINT_PTR D3DObject

            TheBinaryStream.Write(in_pObject.StartSlot); // UINT StartSlot
            TheBinaryStream.Write(in_pObject.NumBuffers); // UINT NumBuffers
            TheBinaryStream.Write(in_pObject.bppConstantBuffersPtr); // bool ppConstantBuffersPtr
            if ( in_pObject.bppConstantBuffersPtr == true )
            {
                u32DataArraySize = ( in_pObject.NumBuffers * sizeof(ulong) ) / sizeof(ulong);
                ulong[] Data64 = new ulong[ u32DataArraySize ];
                // The copy count comes from NumBuffers, not from the array's own length.
                CopyArray32to64( in_pObject.ppConstantBuffers, ref Data64, u32DataArraySize );
                EncodeArray(TheBinaryStream, Data64, u32DataArraySize);
            }

            return (DataOut);
        }





        /// <summary>
        /// Parses an HSGETCONSTANTBUFFERS1 record: the HSGETCONSTANTBUFFERS layout followed by
        /// flagged 32-bit pFirstConstant and pNumConstants arrays, each NumBuffers long. For
        /// example, NumBuffers = 3 with only the last flag set reads three handles if their flag is
        /// set, then a clear flag byte, then a set flag and three count values.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1 LoadID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1(Byte[] in_Data)
        {
            uint u32DataArraySize = 0; // This will only work with 32bit code, but who has 4 gigs of RAM in their WoW client anyways? :D

            // Setup streaming for access
            MemoryStream TheDataStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader TheBinaryStream = new BinaryReader( TheDataStream );

            ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1 ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1Obj = new ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1();

            // Parameters


            ulong uParentId = 0;
            Load(ref uParentId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1Obj.ParentId = (uint)uParentId;

            ulong uObjectId = 0;
            Load(ref uObjectId, TheBinaryStream);
            ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1Obj.ObjectId = (uint)uObjectId;

            Load(ref ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1Obj.StartSlot, TheBinaryStream);
            Load(ref ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1Obj.NumBuffers, TheBinaryStream);
            ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1Obj.bppConstantBuffersPtr = TheBinaryStream.ReadBoolean();
            if ( ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1Obj.bppConstantBuffersPtr == true)
            {
                u32DataArraySize = ( ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1Obj.NumBuffers * sizeof(ulong) ) / sizeof(ulong);
                ulong[] Data64 = new ulong[u32DataArraySize];
                LoadArray(ref Data64, u32DataArraySize, TheBinaryStream);
                ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1Obj.ppConstantBuffers = new uint[ u32DataArraySize ];
                CopyArray64to32( Data64, ref ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1Obj.ppConstantBuffers, u32DataArraySize );
            }

            // This flag is read only after the handle section, so its position depends on whether
            // handles were stored.
            ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1Obj.bpFirstConstantPtr = TheBinaryStream.ReadBoolean();
            if ( ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1Obj.bpFirstConstantPtr == true)
            {
                u32DataArraySize = ( ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1Obj.NumBuffers * sizeof(uint) ) / sizeof(uint);
                ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1Obj.pFirstConstant = new uint[ u32DataArraySize ];
                LoadArray( ref ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1Obj.pFirstConstant, u32DataArraySize, TheBinaryStream);
            }

            ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1Obj.bpNumConstantsPtr = TheBinaryStream.ReadBoolean();
            if ( ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1Obj.bpNumConstantsPtr == true)
            {
                // Taken from NumBuffers, so pNumConstants always matches the handle count when
                // present.
                u32DataArraySize = ( ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1Obj.NumBuffers * sizeof(uint) ) / sizeof(uint);
                ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1Obj.pNumConstants = new uint[ u32DataArraySize ];
                LoadArray( ref ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1Obj.pNumConstants, u32DataArraySize, TheBinaryStream);
            }


            return (ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1Obj);
        }
    }
}
