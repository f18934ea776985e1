/*
 * Converts Direct3D 10 effect-call packets between raw byte payloads and typed packet objects,
 * with one Load and one Encode method per packet type in this part of the partial
 * DX10PayloadLoader class. Each Load method wraps the payload in a MemoryStream and BinaryReader
 * and reads two 64-bit ids, which it narrows to uint. It then reads Return and any per-packet
 * arguments. Each Encode method writes the same fields in the same order into a fixed buffer sized
 * by the object's EncodeSize. The pairs share no state. Their only coupling is that each Load must
 * read exactly what its Encode writes, and nested structures go through the shared LoadD3D10_* and
 * EncodeD3D10_* helpers.
 */
namespace Database.Liaisons.DX10
{
    using System;
    using System.IO;
    using System.Text;

    public partial class DX10PayloadLoader
    {
        #region ID3D10EFFECTPOOL_RELEASE

        /////////////////////////////////////////////
        /// ID3D10EFFECTPOOL_RELEASE starter data ///////////////////
        //-----------------------------------------------------------
        /// <summary>
        /// Loads the packet data from the raw payload.
        /// </summary>
        /// <returns>Data packet structure</returns>
        public static ID3D10EFFECTPOOL_RELEASE LoadID3D10EFFECTPOOL_RELEASE( byte[] in_Data )
        {
            // The stream covers the whole payload from offset 0. A null in_Data fails with
            // NullReferenceException on in_Data.Length before any stream exists. An empty array
            // yields a stream with nothing for the first field read to consume.
            MemoryStream StreamReader = new MemoryStream( in_Data, 0, in_Data.Length );
            // Neither the reader nor the stream is disposed. They only wrap the caller's managed
            // array and go out of scope when the method returns.
            BinaryReader BinaryReaderObj = new BinaryReader( StreamReader );
            // Any field that the reads below do not set keeps the default this constructor gives
            // it.
            ID3D10EFFECTPOOL_RELEASE pObject = new ID3D10EFFECTPOOL_RELEASE();

            {
                // The id travels as 64 bits but is kept as uint. In an unchecked context the cast
                // keeps only the low 32 bits, so a wire value of 0x100000007 loads as ParentId 7.
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ParentId = (uint) srcVal;
            }
            { 
                // ObjectId is read second, straight after ParentId, with the same narrowing. Both
                // ids have the same width and nothing on the wire tells them apart, so swapping
                // these two blocks would silently swap the ids.
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ObjectId = (uint) srcVal;
            }
{ Load( ref pObject.Return, BinaryReaderObj ); }

            // Return has already been read third, through the Load overload chosen by its field
            // type. No check is made that the stream was fully consumed, so extra trailing bytes
            // in in_Data are ignored.
            return pObject;
        }

        /// <summary>
        /// Writes ParentId, ObjectId and Return in the order the loader above reads them. A packet
        /// encoded here and loaded back gives the same ids, because a uint widened to 64 bits and
        /// narrowed again is unchanged.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTPOOL_RELEASE( ID3D10EFFECTPOOL_RELEASE in_pObject )
        {
            // EncodeSize alone fixes the output length. If it exceeds the bytes written, the tail
            // stays zero. If it falls short, a write throws NotSupportedException, because a
            // MemoryStream over a supplied array cannot grow.
            byte[] Data = new byte[ in_pObject.EncodeSize ];
            MemoryStream StreamReader = new MemoryStream( Data, 0, Data.Length );
            // Each uint id is widened to ulong before writing, so it fills 8 little-endian bytes.
            // ParentId 7 becomes 07 00 00 00 00 00 00 00, which is the 64-bit layout the loader
            // reads back.
            BinaryWriter BinaryWriterObj = new BinaryWriter( StreamReader );

            { ulong tmpVal = in_pObject.ParentId; BinaryWriterObj.Write( tmpVal ); }
            { ulong tmpVal = in_pObject.ObjectId; BinaryWriterObj.Write( tmpVal ); }
// The BinaryWriter overload is picked by Return's declared type. Its byte width must equal what
// the matching Load overload consumes, or every later field of a longer packet shifts.
BinaryWriterObj.Write( in_pObject.Return );

            return Data;
        }
        #endregion
        #region ID3D10EFFECTRASTERIZERVARIABLE_ASBLEND

        /////////////////////////////////////////////
        /// ID3D10EFFECTRASTERIZERVARIABLE_ASBLEND starter data ///////////////////
        //-----------------------------------------------------------
        /// <summary>
        /// Loads the packet data from the raw payload.
        /// </summary>
        /// <returns>Data packet structure</returns>
        public static ID3D10EFFECTRASTERIZERVARIABLE_ASBLEND LoadID3D10EFFECTRASTERIZERVARIABLE_ASBLEND( byte[] in_Data )
        {
            // Same layout as the pool release packet: two 64-bit ids, then Return. Only the result
            // type differs.
            MemoryStream StreamReader = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader BinaryReaderObj = new BinaryReader( StreamReader );
            ID3D10EFFECTRASTERIZERVARIABLE_ASBLEND pObject = new ID3D10EFFECTRASTERIZERVARIABLE_ASBLEND();

            {
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                // As in the pool release loader, only the low 32 bits of the 64-bit value survive
                // the cast.
                pObject.ParentId = (uint) srcVal;
            }
            { 
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ObjectId = (uint) srcVal;
            }
{ Load( ref pObject.Return, BinaryReaderObj ); }

            return pObject;
        }

        /// <summary>
        /// Encoding mirrors the load above field for field. For ParentId 3 and ObjectId 12 the
        /// buffer starts with 03 followed by seven zeros, then 0C followed by seven zeros, then
        /// Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_ASBLEND( ID3D10EFFECTRASTERIZERVARIABLE_ASBLEND in_pObject )
        {
            byte[] Data = new byte[ in_pObject.EncodeSize ];
            MemoryStream StreamReader = new MemoryStream( Data, 0, Data.Length );
            BinaryWriter BinaryWriterObj = new BinaryWriter( StreamReader );

            { ulong tmpVal = in_pObject.ParentId; BinaryWriterObj.Write( tmpVal ); }
            { ulong tmpVal = in_pObject.ObjectId; BinaryWriterObj.Write( tmpVal ); }
BinaryWriterObj.Write( in_pObject.Return );

            return Data;
        }
        #endregion
        #region ID3D10EFFECTRASTERIZERVARIABLE_ASCONSTANTBUFFER

        /////////////////////////////////////////////
        /// ID3D10EFFECTRASTERIZERVARIABLE_ASCONSTANTBUFFER starter data ///////////////////
        //-----------------------------------------------------------
        /// <summary>
        /// Loads the packet data from the raw payload.
        /// </summary>
        /// <returns>Data packet structure</returns>
        public static ID3D10EFFECTRASTERIZERVARIABLE_ASCONSTANTBUFFER LoadID3D10EFFECTRASTERIZERVARIABLE_ASCONSTANTBUFFER( byte[] in_Data )
        {
            // Nothing in the payload names the packet type. The bytes for this packet are laid out
            // exactly like the blend and pool release packets, so the caller's choice of Load
            // method alone decides how they are interpreted.
            MemoryStream StreamReader = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader BinaryReaderObj = new BinaryReader( StreamReader );
            ID3D10EFFECTRASTERIZERVARIABLE_ASCONSTANTBUFFER pObject = new ID3D10EFFECTRASTERIZERVARIABLE_ASCONSTANTBUFFER();

            {
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ParentId = (uint) srcVal;
            }
            { 
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ObjectId = (uint) srcVal;
            }
{ Load( ref pObject.Return, BinaryReaderObj ); }

            return pObject;
        }

        /// <summary>
        /// The id blocks below write 16 bytes in total before Return, so EncodeSize for this packet
        /// must be at least 16 plus the width of Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_ASCONSTANTBUFFER( ID3D10EFFECTRASTERIZERVARIABLE_ASCONSTANTBUFFER in_pObject )
        {
            byte[] Data = new byte[ in_pObject.EncodeSize ];
            MemoryStream StreamReader = new MemoryStream( Data, 0, Data.Length );
            BinaryWriter BinaryWriterObj = new BinaryWriter( StreamReader );

            { ulong tmpVal = in_pObject.ParentId; BinaryWriterObj.Write( tmpVal ); }
            { ulong tmpVal = in_pObject.ObjectId; BinaryWriterObj.Write( tmpVal ); }
BinaryWriterObj.Write( in_pObject.Return );

            return Data;
        }
        #endregion
        #region ID3D10EFFECTRASTERIZERVARIABLE_ASDEPTHSTENCIL

        /////////////////////////////////////////////
        /// ID3D10EFFECTRASTERIZERVARIABLE_ASDEPTHSTENCIL starter data ///////////////////
        //-----------------------------------------------------------
        /// <summary>
        /// Loads the packet data from the raw payload.
        /// </summary>
        /// <returns>Data packet structure</returns>
        public static ID3D10EFFECTRASTERIZERVARIABLE_ASDEPTHSTENCIL LoadID3D10EFFECTRASTERIZERVARIABLE_ASDEPTHSTENCIL( byte[] in_Data )
        {
            // A payload shorter than 16 bytes plus the width of Return cannot supply all three
            // fields. The reads do no length check of their own before starting.
            MemoryStream StreamReader = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader BinaryReaderObj = new BinaryReader( StreamReader );
            ID3D10EFFECTRASTERIZERVARIABLE_ASDEPTHSTENCIL pObject = new ID3D10EFFECTRASTERIZERVARIABLE_ASDEPTHSTENCIL();

            {
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ParentId = (uint) srcVal;
            }
            { 
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                // ObjectId is the last of the two fixed-width ids. Return follows immediately,
                // with no padding or separator.
                pObject.ObjectId = (uint) srcVal;
            }
{ Load( ref pObject.Return, BinaryReaderObj ); }

            return pObject;
        }

        /// <summary>
        /// Mirrors the depth-stencil loader. Changing the order of the writes here without changing
        /// the reads breaks the round trip.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_ASDEPTHSTENCIL( ID3D10EFFECTRASTERIZERVARIABLE_ASDEPTHSTENCIL in_pObject )
        {
            byte[] Data = new byte[ in_pObject.EncodeSize ];
            MemoryStream StreamReader = new MemoryStream( Data, 0, Data.Length );
            BinaryWriter BinaryWriterObj = new BinaryWriter( StreamReader );

            { ulong tmpVal = in_pObject.ParentId; BinaryWriterObj.Write( tmpVal ); }
            { ulong tmpVal = in_pObject.ObjectId; BinaryWriterObj.Write( tmpVal ); }
BinaryWriterObj.Write( in_pObject.Return );

            return Data;
        }
        #endregion
        #region ID3D10EFFECTRASTERIZERVARIABLE_ASDEPTHSTENCILVIEW

        /////////////////////////////////////////////
        /// ID3D10EFFECTRASTERIZERVARIABLE_ASDEPTHSTENCILVIEW starter data ///////////////////
        //-----------------------------------------------------------
        /// <summary>
        /// Loads the packet data from the raw payload.
        /// </summary>
        /// <returns>Data packet structure</returns>
        public static ID3D10EFFECTRASTERIZERVARIABLE_ASDEPTHSTENCILVIEW LoadID3D10EFFECTRASTERIZERVARIABLE_ASDEPTHSTENCILVIEW( byte[] in_Data )
        {
            // Depth-stencil-view packets share the three-field id-and-Return layout; see the pool
            // release loader for the rules on narrowing and null input.
            MemoryStream StreamReader = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader BinaryReaderObj = new BinaryReader( StreamReader );
            ID3D10EFFECTRASTERIZERVARIABLE_ASDEPTHSTENCILVIEW pObject = new ID3D10EFFECTRASTERIZERVARIABLE_ASDEPTHSTENCILVIEW();

            {
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ParentId = (uint) srcVal;
            }
            { 
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ObjectId = (uint) srcVal;
            }
{ Load( ref pObject.Return, BinaryReaderObj ); }

            return pObject;
        }

        /// <summary>
        /// The id blocks write the ids as 64-bit values even though the object holds them as uint.
        /// This keeps the wire width that every loader in this class expects.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_ASDEPTHSTENCILVIEW( ID3D10EFFECTRASTERIZERVARIABLE_ASDEPTHSTENCILVIEW in_pObject )
        {
            byte[] Data = new byte[ in_pObject.EncodeSize ];
            MemoryStream StreamReader = new MemoryStream( Data, 0, Data.Length );
            BinaryWriter BinaryWriterObj = new BinaryWriter( StreamReader );

            { ulong tmpVal = in_pObject.ParentId; BinaryWriterObj.Write( tmpVal ); }
            { ulong tmpVal = in_pObject.ObjectId; BinaryWriterObj.Write( tmpVal ); }
BinaryWriterObj.Write( in_pObject.Return );

            return Data;
        }
        #endregion
        #region ID3D10EFFECTRASTERIZERVARIABLE_ASMATRIX

        /////////////////////////////////////////////
        /// ID3D10EFFECTRASTERIZERVARIABLE_ASMATRIX starter data ///////////////////
        //-----------------------------------------------------------
        /// <summary>
        /// Loads the packet data from the raw payload.
        /// </summary>
        /// <returns>Data packet structure</returns>
        public static ID3D10EFFECTRASTERIZERVARIABLE_ASMATRIX LoadID3D10EFFECTRASTERIZERVARIABLE_ASMATRIX( byte[] in_Data )
        {
            // An id at or above 2^32 in the payload cannot be represented here. 0xFFFFFFFF00000001
            // loads as 1 and would encode back as 01 followed by seven zeros, not the original
            // bytes.
            MemoryStream StreamReader = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader BinaryReaderObj = new BinaryReader( StreamReader );
            ID3D10EFFECTRASTERIZERVARIABLE_ASMATRIX pObject = new ID3D10EFFECTRASTERIZERVARIABLE_ASMATRIX();

            {
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ParentId = (uint) srcVal;
            }
            { 
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ObjectId = (uint) srcVal;
            }
{ Load( ref pObject.Return, BinaryReaderObj ); }

            return pObject;
        }

        /// <summary>
        /// The buffer is returned whole, including any zero bytes left after Return when EncodeSize
        /// exceeds the written length.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_ASMATRIX( ID3D10EFFECTRASTERIZERVARIABLE_ASMATRIX in_pObject )
        {
            byte[] Data = new byte[ in_pObject.EncodeSize ];
            MemoryStream StreamReader = new MemoryStream( Data, 0, Data.Length );
            BinaryWriter BinaryWriterObj = new BinaryWriter( StreamReader );

            { ulong tmpVal = in_pObject.ParentId; BinaryWriterObj.Write( tmpVal ); }
            { ulong tmpVal = in_pObject.ObjectId; BinaryWriterObj.Write( tmpVal ); }
BinaryWriterObj.Write( in_pObject.Return );

            return Data;
        }
        #endregion
        #region ID3D10EFFECTRASTERIZERVARIABLE_ASRASTERIZER

        /////////////////////////////////////////////
        /// ID3D10EFFECTRASTERIZERVARIABLE_ASRASTERIZER starter data ///////////////////
        //-----------------------------------------------------------
        /// <summary>
        /// Loads the packet data from the raw payload.
        /// </summary>
        /// <returns>Data packet structure</returns>
        public static ID3D10EFFECTRASTERIZERVARIABLE_ASRASTERIZER LoadID3D10EFFECTRASTERIZERVARIABLE_ASRASTERIZER( byte[] in_Data )
        {
            // Same layout as the other As* packets: ParentId, ObjectId, then Return.
            MemoryStream StreamReader = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader BinaryReaderObj = new BinaryReader( StreamReader );
            ID3D10EFFECTRASTERIZERVARIABLE_ASRASTERIZER pObject = new ID3D10EFFECTRASTERIZERVARIABLE_ASRASTERIZER();

            {
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ParentId = (uint) srcVal;
            }
            { 
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ObjectId = (uint) srcVal;
            }
{ Load( ref pObject.Return, BinaryReaderObj ); }

            return pObject;
        }

        /// <summary>
        /// The writer works directly on the freshly allocated Data array, so the array returned
        /// below holds everything written to it.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_ASRASTERIZER( ID3D10EFFECTRASTERIZERVARIABLE_ASRASTERIZER in_pObject )
        {
            byte[] Data = new byte[ in_pObject.EncodeSize ];
            MemoryStream StreamReader = new MemoryStream( Data, 0, Data.Length );
            BinaryWriter BinaryWriterObj = new BinaryWriter( StreamReader );

            { ulong tmpVal = in_pObject.ParentId; BinaryWriterObj.Write( tmpVal ); }
            { ulong tmpVal = in_pObject.ObjectId; BinaryWriterObj.Write( tmpVal ); }
BinaryWriterObj.Write( in_pObject.Return );

            return Data;
        }
        #endregion
        #region ID3D10EFFECTRASTERIZERVARIABLE_ASRENDERTARGETVIEW

        /////////////////////////////////////////////
        /// ID3D10EFFECTRASTERIZERVARIABLE_ASRENDERTARGETVIEW starter data ///////////////////
        //-----------------------------------------------------------
        /// <summary>
        /// Loads the packet data from the raw payload.
        /// </summary>
        /// <returns>Data packet structure</returns>
        public static ID3D10EFFECTRASTERIZERVARIABLE_ASRENDERTARGETVIEW LoadID3D10EFFECTRASTERIZERVARIABLE_ASRENDERTARGETVIEW( byte[] in_Data )
        {
            // Render-target-view packets carry no argument beyond the ids and Return.
            MemoryStream StreamReader = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader BinaryReaderObj = new BinaryReader( StreamReader );
            ID3D10EFFECTRASTERIZERVARIABLE_ASRENDERTARGETVIEW pObject = new ID3D10EFFECTRASTERIZERVARIABLE_ASRENDERTARGETVIEW();

            {
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ParentId = (uint) srcVal;
            }
            { 
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ObjectId = (uint) srcVal;
            }
{ Load( ref pObject.Return, BinaryReaderObj ); }

            return pObject;
        }

        /// <summary>
        /// Encodes the same 16 id bytes plus Return that the render-target-view loader expects.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_ASRENDERTARGETVIEW( ID3D10EFFECTRASTERIZERVARIABLE_ASRENDERTARGETVIEW in_pObject )
        {
            byte[] Data = new byte[ in_pObject.EncodeSize ];
            MemoryStream StreamReader = new MemoryStream( Data, 0, Data.Length );
            BinaryWriter BinaryWriterObj = new BinaryWriter( StreamReader );

            { ulong tmpVal = in_pObject.ParentId; BinaryWriterObj.Write( tmpVal ); }
            { ulong tmpVal = in_pObject.ObjectId; BinaryWriterObj.Write( tmpVal ); }
BinaryWriterObj.Write( in_pObject.Return );

            return Data;
        }
        #endregion
        #region ID3D10EFFECTRASTERIZERVARIABLE_ASSAMPLER

        /////////////////////////////////////////////
        /// ID3D10EFFECTRASTERIZERVARIABLE_ASSAMPLER starter data ///////////////////
        //-----------------------------------------------------------
        /// <summary>
        /// Loads the packet data from the raw payload.
        /// </summary>
        /// <returns>Data packet structure</returns>
        public static ID3D10EFFECTRASTERIZERVARIABLE_ASSAMPLER LoadID3D10EFFECTRASTERIZERVARIABLE_ASSAMPLER( byte[] in_Data )
        {
            // Sampler packets use the same id-and-Return layout. The two id reads must stay ahead
            // of Return.
            MemoryStream StreamReader = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader BinaryReaderObj = new BinaryReader( StreamReader );
            ID3D10EFFECTRASTERIZERVARIABLE_ASSAMPLER pObject = new ID3D10EFFECTRASTERIZERVARIABLE_ASSAMPLER();

            {
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ParentId = (uint) srcVal;
            }
            { 
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ObjectId = (uint) srcVal;
            }
{ Load( ref pObject.Return, BinaryReaderObj ); }

            return pObject;
        }

        /// <summary>
        /// If EncodeSize is smaller than 16 bytes plus the width of Return, the Return write throws
        /// instead of truncating.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_ASSAMPLER( ID3D10EFFECTRASTERIZERVARIABLE_ASSAMPLER in_pObject )
        {
            byte[] Data = new byte[ in_pObject.EncodeSize ];
            MemoryStream StreamReader = new MemoryStream( Data, 0, Data.Length );
            BinaryWriter BinaryWriterObj = new BinaryWriter( StreamReader );

            { ulong tmpVal = in_pObject.ParentId; BinaryWriterObj.Write( tmpVal ); }
            { ulong tmpVal = in_pObject.ObjectId; BinaryWriterObj.Write( tmpVal ); }
BinaryWriterObj.Write( in_pObject.Return );

            return Data;
        }
        #endregion
        #region ID3D10EFFECTRASTERIZERVARIABLE_ASSCALAR

        /////////////////////////////////////////////
        /// ID3D10EFFECTRASTERIZERVARIABLE_ASSCALAR starter data ///////////////////
        //-----------------------------------------------------------
        /// <summary>
        /// Loads the packet data from the raw payload.
        /// </summary>
        /// <returns>Data packet structure</returns>
        public static ID3D10EFFECTRASTERIZERVARIABLE_ASSCALAR LoadID3D10EFFECTRASTERIZERVARIABLE_ASSCALAR( byte[] in_Data )
        {
            // Scalar packets share the three-field layout; extra bytes after Return are ignored.
            MemoryStream StreamReader = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader BinaryReaderObj = new BinaryReader( StreamReader );
            ID3D10EFFECTRASTERIZERVARIABLE_ASSCALAR pObject = new ID3D10EFFECTRASTERIZERVARIABLE_ASSCALAR();

            {
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ParentId = (uint) srcVal;
            }
            { 
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ObjectId = (uint) srcVal;
            }
{ Load( ref pObject.Return, BinaryReaderObj ); }

            return pObject;
        }

        /// <summary>
        /// The write order ParentId, ObjectId, Return matches the scalar loader above.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_ASSCALAR( ID3D10EFFECTRASTERIZERVARIABLE_ASSCALAR in_pObject )
        {
            byte[] Data = new byte[ in_pObject.EncodeSize ];
            MemoryStream StreamReader = new MemoryStream( Data, 0, Data.Length );
            BinaryWriter BinaryWriterObj = new BinaryWriter( StreamReader );

            { ulong tmpVal = in_pObject.ParentId; BinaryWriterObj.Write( tmpVal ); }
            { ulong tmpVal = in_pObject.ObjectId; BinaryWriterObj.Write( tmpVal ); }
BinaryWriterObj.Write( in_pObject.Return );

            return Data;
        }
        #endregion
        #region ID3D10EFFECTRASTERIZERVARIABLE_ASSHADER

        /////////////////////////////////////////////
        /// ID3D10EFFECTRASTERIZERVARIABLE_ASSHADER starter data ///////////////////
        //-----------------------------------------------------------
        /// <summary>
        /// Loads the packet data from the raw payload.
        /// </summary>
        /// <returns>Data packet structure</returns>
        public static ID3D10EFFECTRASTERIZERVARIABLE_ASSHADER LoadID3D10EFFECTRASTERIZERVARIABLE_ASSHADER( byte[] in_Data )
        {
            // Shader packets use the same layout of two 64-bit ids followed by Return.
            MemoryStream StreamReader = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader BinaryReaderObj = new BinaryReader( StreamReader );
            ID3D10EFFECTRASTERIZERVARIABLE_ASSHADER pObject = new ID3D10EFFECTRASTERIZERVARIABLE_ASSHADER();

            {
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ParentId = (uint) srcVal;
            }
            { 
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ObjectId = (uint) srcVal;
            }
{ Load( ref pObject.Return, BinaryReaderObj ); }

            return pObject;
        }

        /// <summary>
        /// Mirrors the shader loader; both ids are widened to 8 bytes each.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_ASSHADER( ID3D10EFFECTRASTERIZERVARIABLE_ASSHADER in_pObject )
        {
            byte[] Data = new byte[ in_pObject.EncodeSize ];
            MemoryStream StreamReader = new MemoryStream( Data, 0, Data.Length );
            BinaryWriter BinaryWriterObj = new BinaryWriter( StreamReader );

            { ulong tmpVal = in_pObject.ParentId; BinaryWriterObj.Write( tmpVal ); }
            { ulong tmpVal = in_pObject.ObjectId; BinaryWriterObj.Write( tmpVal ); }
BinaryWriterObj.Write( in_pObject.Return );

            return Data;
        }
        #endregion
        #region ID3D10EFFECTRASTERIZERVARIABLE_ASSHADERRESOURCE

        /////////////////////////////////////////////
        /// ID3D10EFFECTRASTERIZERVARIABLE_ASSHADERRESOURCE starter data ///////////////////
        //-----------------------------------------------------------
        /// <summary>
        /// Loads the packet data from the raw payload.
        /// </summary>
        /// <returns>Data packet structure</returns>
        public static ID3D10EFFECTRASTERIZERVARIABLE_ASSHADERRESOURCE LoadID3D10EFFECTRASTERIZERVARIABLE_ASSHADERRESOURCE( byte[] in_Data )
        {
            // Shader-resource packets use the same three-field layout as the other As* packets.
            MemoryStream StreamReader = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader BinaryReaderObj = new BinaryReader( StreamReader );
            ID3D10EFFECTRASTERIZERVARIABLE_ASSHADERRESOURCE pObject = new ID3D10EFFECTRASTERIZERVARIABLE_ASSHADERRESOURCE();

            {
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ParentId = (uint) srcVal;
            }
            { 
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ObjectId = (uint) srcVal;
            }
{ Load( ref pObject.Return, BinaryReaderObj ); }

            return pObject;
        }

        /// <summary>
        /// Encodes the shader-resource packet in the field order its loader reads.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_ASSHADERRESOURCE( ID3D10EFFECTRASTERIZERVARIABLE_ASSHADERRESOURCE in_pObject )
        {
            byte[] Data = new byte[ in_pObject.EncodeSize ];
            MemoryStream StreamReader = new MemoryStream( Data, 0, Data.Length );
            BinaryWriter BinaryWriterObj = new BinaryWriter( StreamReader );

            { ulong tmpVal = in_pObject.ParentId; BinaryWriterObj.Write( tmpVal ); }
            { ulong tmpVal = in_pObject.ObjectId; BinaryWriterObj.Write( tmpVal ); }
BinaryWriterObj.Write( in_pObject.Return );

            return Data;
        }
        #endregion
        #region ID3D10EFFECTRASTERIZERVARIABLE_ASSTRING

        /////////////////////////////////////////////
        /// ID3D10EFFECTRASTERIZERVARIABLE_ASSTRING starter data ///////////////////
        //-----------------------------------------------------------
        /// <summary>
        /// Loads the packet data from the raw payload.
        /// </summary>
        /// <returns>Data packet structure</returns>
        public static ID3D10EFFECTRASTERIZERVARIABLE_ASSTRING LoadID3D10EFFECTRASTERIZERVARIABLE_ASSTRING( byte[] in_Data )
        {
            // String packets carry the same fields as the other As* packets. No text is read here;
            // the payload holds only the ids and Return.
            MemoryStream StreamReader = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader BinaryReaderObj = new BinaryReader( StreamReader );
            ID3D10EFFECTRASTERIZERVARIABLE_ASSTRING pObject = new ID3D10EFFECTRASTERIZERVARIABLE_ASSTRING();

            {
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ParentId = (uint) srcVal;
            }
            { 
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ObjectId = (uint) srcVal;
            }
{ Load( ref pObject.Return, BinaryReaderObj ); }

            return pObject;
        }

        /// <summary>
        /// Writes the two ids and Return, with no string data.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_ASSTRING( ID3D10EFFECTRASTERIZERVARIABLE_ASSTRING in_pObject )
        {
            byte[] Data = new byte[ in_pObject.EncodeSize ];
            MemoryStream StreamReader = new MemoryStream( Data, 0, Data.Length );
            BinaryWriter BinaryWriterObj = new BinaryWriter( StreamReader );

            { ulong tmpVal = in_pObject.ParentId; BinaryWriterObj.Write( tmpVal ); }
            { ulong tmpVal = in_pObject.ObjectId; BinaryWriterObj.Write( tmpVal ); }
BinaryWriterObj.Write( in_pObject.Return );

            return Data;
        }
        #endregion
        #region ID3D10EFFECTRASTERIZERVARIABLE_ASVECTOR

        /////////////////////////////////////////////
        /// ID3D10EFFECTRASTERIZERVARIABLE_ASVECTOR starter data ///////////////////
        //-----------------------------------------------------------
        /// <summary>
        /// Loads the packet data from the raw payload.
        /// </summary>
        /// <returns>Data packet structure</returns>
        public static ID3D10EFFECTRASTERIZERVARIABLE_ASVECTOR LoadID3D10EFFECTRASTERIZERVARIABLE_ASVECTOR( byte[] in_Data )
        {
            // Vector packets are the last of the As* packets and use the same three-field layout.
            MemoryStream StreamReader = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader BinaryReaderObj = new BinaryReader( StreamReader );
            ID3D10EFFECTRASTERIZERVARIABLE_ASVECTOR pObject = new ID3D10EFFECTRASTERIZERVARIABLE_ASVECTOR();

            {
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ParentId = (uint) srcVal;
            }
            { 
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ObjectId = (uint) srcVal;
            }
{ Load( ref pObject.Return, BinaryReaderObj ); }

            return pObject;
        }

        /// <summary>
        /// Mirrors the vector loader; see the pool release encoder for the sizing rule.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_ASVECTOR( ID3D10EFFECTRASTERIZERVARIABLE_ASVECTOR in_pObject )
        {
            byte[] Data = new byte[ in_pObject.EncodeSize ];
            MemoryStream StreamReader = new MemoryStream( Data, 0, Data.Length );
            BinaryWriter BinaryWriterObj = new BinaryWriter( StreamReader );

            { ulong tmpVal = in_pObject.ParentId; BinaryWriterObj.Write( tmpVal ); }
            { ulong tmpVal = in_pObject.ObjectId; BinaryWriterObj.Write( tmpVal ); }
BinaryWriterObj.Write( in_pObject.Return );

            return Data;
        }
        #endregion
        #region ID3D10EFFECTRASTERIZERVARIABLE_GETANNOTATIONBYINDEX

        /////////////////////////////////////////////
        /// ID3D10EFFECTRASTERIZERVARIABLE_GETANNOTATIONBYINDEX starter data ///////////////////
        //-----------------------------------------------------------
        /// <summary>
        /// Loads the packet data from the raw payload.
        /// </summary>
        /// <returns>Data packet structure</returns>
        public static ID3D10EFFECTRASTERIZERVARIABLE_GETANNOTATIONBYINDEX LoadID3D10EFFECTRASTERIZERVARIABLE_GETANNOTATIONBYINDEX( byte[] in_Data )
        {
            // Adds a fourth field, Index, read after Return through the overload for its type. If
            // Return and Index share a width, swapping their reads would go unnoticed and mix up
            // the two values.
            MemoryStream StreamReader = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader BinaryReaderObj = new BinaryReader( StreamReader );
            ID3D10EFFECTRASTERIZERVARIABLE_GETANNOTATIONBYINDEX pObject = new ID3D10EFFECTRASTERIZERVARIABLE_GETANNOTATIONBYINDEX();

            {
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ParentId = (uint) srcVal;
            }
            { 
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ObjectId = (uint) srcVal;
            }
{ Load( ref pObject.Return, BinaryReaderObj ); }
{ Load( ref pObject.Index, BinaryReaderObj ); }

            // Index is the final field here, so a payload that stops after Return leaves nothing
            // for the Index read.
            return pObject;
        }

        /// <summary>
        /// Writes the ids, then Return, then Index, which is the exact order the
        /// annotation-by-index loader consumes.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_GETANNOTATIONBYINDEX( ID3D10EFFECTRASTERIZERVARIABLE_GETANNOTATIONBYINDEX in_pObject )
        {
            byte[] Data = new byte[ in_pObject.EncodeSize ];
            MemoryStream StreamReader = new MemoryStream( Data, 0, Data.Length );
            BinaryWriter BinaryWriterObj = new BinaryWriter( StreamReader );

            { ulong tmpVal = in_pObject.ParentId; BinaryWriterObj.Write( tmpVal ); }
            { ulong tmpVal = in_pObject.ObjectId; BinaryWriterObj.Write( tmpVal ); }
BinaryWriterObj.Write( in_pObject.Return );
// Index goes after Return. EncodeSize must cover 16 id bytes plus the widths of both Return and
// Index.
BinaryWriterObj.Write( in_pObject.Index );

            return Data;
        }
        #endregion
        #region ID3D10EFFECTRASTERIZERVARIABLE_GETANNOTATIONBYNAME

        /////////////////////////////////////////////
        /// ID3D10EFFECTRASTERIZERVARIABLE_GETANNOTATIONBYNAME starter data ///////////////////
        //-----------------------------------------------------------
        /// <summary>
        /// Loads the packet data from the raw payload.
        /// </summary>
        /// <returns>Data packet structure</returns>
        public static ID3D10EFFECTRASTERIZERVARIABLE_GETANNOTATIONBYNAME LoadID3D10EFFECTRASTERIZERVARIABLE_GETANNOTATIONBYNAME( byte[] in_Data )
        {
            // Adds a Name string after Return, read through the Load overload that takes a flag,
            // here false.
            MemoryStream StreamReader = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader BinaryReaderObj = new BinaryReader( StreamReader );
            ID3D10EFFECTRASTERIZERVARIABLE_GETANNOTATIONBYNAME pObject = new ID3D10EFFECTRASTERIZERVARIABLE_GETANNOTATIONBYNAME();

            {
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ParentId = (uint) srcVal;
            }
            { 
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ObjectId = (uint) srcVal;
            }
{ Load( ref pObject.Return, BinaryReaderObj ); }
{ Load( ref pObject.Name, BinaryReaderObj, false ); }

            // Name is read last, so the string's length prefix has to sit directly after Return in
            // the payload.
            return pObject;
        }

        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_GETANNOTATIONBYNAME( ID3D10EFFECTRASTERIZERVARIABLE_GETANNOTATIONBYNAME in_pObject )
        {
            // EncodeSize has to include the 4-byte int length prefix and the name bytes with their
            // terminator. For "Fill" that part is 4 + 5 = 9 bytes after the ids and Return.
            byte[] Data = new byte[ in_pObject.EncodeSize ];
            MemoryStream StreamReader = new MemoryStream( Data, 0, Data.Length );
            BinaryWriter BinaryWriterObj = new BinaryWriter( StreamReader );

            { ulong tmpVal = in_pObject.ParentId; BinaryWriterObj.Write( tmpVal ); }
            { ulong tmpVal = in_pObject.ObjectId; BinaryWriterObj.Write( tmpVal ); }
BinaryWriterObj.Write( in_pObject.Return );
// The length prefix counts one byte more than the ASCII characters, matching a
// terminator slot; the load side reads Name with the false flag, so a change here must stay in
// step with that read. For "Fill" the prefix is 5 and four bytes and a zero follow.
BinaryWriterObj.Write( Encoding.ASCII.GetByteCount( in_pObject.Name ) + 1 );
// Appending "\0" makes GetBytes return one more byte than the name's ASCII byte count, so the body
// length equals the prefix written just above. ASCII encoding turns each non-ASCII character into
// '?', so such names do not survive a round trip unchanged.
BinaryWriterObj.Write( Encoding.ASCII.GetBytes( in_pObject.Name + "\0" ) );

            return Data;
        }
        #endregion
        #region ID3D10EFFECTRASTERIZERVARIABLE_GETBACKINGSTORE

        /////////////////////////////////////////////
        /// ID3D10EFFECTRASTERIZERVARIABLE_GETBACKINGSTORE starter data ///////////////////
        //-----------------------------------------------------------
        /// <summary>
        /// Loads the packet data from the raw payload.
        /// </summary>
        /// <returns>Data packet structure</returns>
        public static ID3D10EFFECTRASTERIZERVARIABLE_GETBACKINGSTORE LoadID3D10EFFECTRASTERIZERVARIABLE_GETBACKINGSTORE( byte[] in_Data )
        {
            // Layout: the ids, Return and Index, then a presence flag that decides whether a
            // rasterizer description follows.
            MemoryStream StreamReader = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader BinaryReaderObj = new BinaryReader( StreamReader );
            ID3D10EFFECTRASTERIZERVARIABLE_GETBACKINGSTORE pObject = new ID3D10EFFECTRASTERIZERVARIABLE_GETBACKINGSTORE();

            {
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ParentId = (uint) srcVal;
            }
            { 
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ObjectId = (uint) srcVal;
            }
{ Load( ref pObject.Return, BinaryReaderObj ); }
{ Load( ref pObject.Index, BinaryReaderObj ); }
// One byte signals whether a description follows. ReadBoolean treats any nonzero byte as true and
// throws EndOfStreamException if the payload ends before it.
pObject.bpRasterizerDescPtr = BinaryReaderObj.ReadBoolean();
// When the flag is false, no more bytes are read and pRasterizerDesc keeps its constructor
// default. Code using the result must check bpRasterizerDescPtr before trusting pRasterizerDesc.
if(pObject.bpRasterizerDescPtr)
    { pObject.pRasterizerDesc = LoadD3D10_RASTERIZER_DESC( BinaryReaderObj ); }

            return pObject;
        }

        /// <summary>
        /// Mirrors the backing-store loader, including the conditional description that follows the
        /// flag byte.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_GETBACKINGSTORE( ID3D10EFFECTRASTERIZERVARIABLE_GETBACKINGSTORE in_pObject )
        {
            byte[] Data = new byte[ in_pObject.EncodeSize ];
            MemoryStream StreamReader = new MemoryStream( Data, 0, Data.Length );
            BinaryWriter BinaryWriterObj = new BinaryWriter( StreamReader );

            { ulong tmpVal = in_pObject.ParentId; BinaryWriterObj.Write( tmpVal ); }
            { ulong tmpVal = in_pObject.ObjectId; BinaryWriterObj.Write( tmpVal ); }
BinaryWriterObj.Write( in_pObject.Return );
BinaryWriterObj.Write( in_pObject.Index );
// Write(bool) emits a single byte, 1 or 0, which the loader's ReadBoolean reads back.
BinaryWriterObj.Write( in_pObject.bpRasterizerDescPtr );
// The description is written only under the flag, so a packet with the flag cleared is shorter by
// the description's size. EncodeSize must reflect that choice, or the write overflows the fixed
// buffer or leaves a zero tail.
if(in_pObject.bpRasterizerDescPtr)
{
    // The nested structure continues on the same writer right after the flag byte.
    // LoadD3D10_RASTERIZER_DESC must read it back in the same field order.
    EncodeD3D10_RASTERIZER_DESC( BinaryWriterObj, in_pObject.pRasterizerDesc );
}
            return Data;
        }
        #endregion
        #region ID3D10EFFECTRASTERIZERVARIABLE_GETDESC

        /////////////////////////////////////////////
        /// ID3D10EFFECTRASTERIZERVARIABLE_GETDESC starter data ///////////////////
        //-----------------------------------------------------------
        /// <summary>
        /// Loads the packet data from the raw payload.
        /// </summary>
        /// <returns>Data packet structure</returns>
        public static ID3D10EFFECTRASTERIZERVARIABLE_GETDESC LoadID3D10EFFECTRASTERIZERVARIABLE_GETDESC( byte[] in_Data )
        {
            // Layout: the ids and Return, then a presence flag and an optional effect-variable
            // description.
            MemoryStream StreamReader = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader BinaryReaderObj = new BinaryReader( StreamReader );
            ID3D10EFFECTRASTERIZERVARIABLE_GETDESC pObject = new ID3D10EFFECTRASTERIZERVARIABLE_GETDESC();

            {
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ParentId = (uint) srcVal;
            }
            { 
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ObjectId = (uint) srcVal;
            }
{ Load( ref pObject.Return, BinaryReaderObj ); }
// Unlike the backing-store packet, there is no Index here: the flag byte comes right after Return.
pObject.bpDescPtr = BinaryReaderObj.ReadBoolean();
// Flag byte 0 leaves pDesc at its default and loading ends. Flag 1 hands the same reader to
// LoadD3D10_EFFECT_VARIABLE_DESC, which continues from the next byte.
if(pObject.bpDescPtr)
    { pObject.pDesc = LoadD3D10_EFFECT_VARIABLE_DESC( BinaryReaderObj ); }

            return pObject;
        }

        /// <summary>
        /// Mirrors the get-desc loader; the description bytes are present only when bpDescPtr is
        /// set.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_GETDESC( ID3D10EFFECTRASTERIZERVARIABLE_GETDESC in_pObject )
        {
            byte[] Data = new byte[ in_pObject.EncodeSize ];
            MemoryStream StreamReader = new MemoryStream( Data, 0, Data.Length );
            BinaryWriter BinaryWriterObj = new BinaryWriter( StreamReader );

            { ulong tmpVal = in_pObject.ParentId; BinaryWriterObj.Write( tmpVal ); }
            { ulong tmpVal = in_pObject.ObjectId; BinaryWriterObj.Write( tmpVal ); }
BinaryWriterObj.Write( in_pObject.Return );
// The flag must be written before the description so the loader can decide whether to read it.
BinaryWriterObj.Write( in_pObject.bpDescPtr );
if(in_pObject.bpDescPtr)
{
    // Writes the description through the shared encoder on the same writer, so its bytes land
    // directly after the flag inside the fixed buffer.
    EncodeD3D10_EFFECT_VARIABLE_DESC( BinaryWriterObj, in_pObject.pDesc );
}
            return Data;
        }
        #endregion
        #region ID3D10EFFECTRASTERIZERVARIABLE_GETELEMENT

        /////////////////////////////////////////////
        /// ID3D10EFFECTRASTERIZERVARIABLE_GETELEMENT starter data ///////////////////
        //-----------------------------------------------------------
        /// <summary>
        /// Loads the packet data from the raw payload.
        /// </summary>
        /// <returns>Data packet structure</returns>
        public static ID3D10EFFECTRASTERIZERVARIABLE_GETELEMENT LoadID3D10EFFECTRASTERIZERVARIABLE_GETELEMENT( byte[] in_Data )
        {
            // Same wire layout as the annotation-by-index packet: two 64-bit ids, Return, then
            // Index.
            MemoryStream StreamReader = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader BinaryReaderObj = new BinaryReader( StreamReader );
            ID3D10EFFECTRASTERIZERVARIABLE_GETELEMENT pObject = new ID3D10EFFECTRASTERIZERVARIABLE_GETELEMENT();

            {
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ParentId = (uint) srcVal;
            }
            { 
                ulong srcVal = 0;
                Load( ref srcVal, BinaryReaderObj );
                pObject.ObjectId = (uint) srcVal;
            }
{ Load( ref pObject.Return, BinaryReaderObj ); }
{ Load( ref pObject.Index, BinaryReaderObj ); }

            // Extra bytes after Index are ignored, since the position is never checked.
            return pObject;
        }

        /// <summary>
        /// Writes the fields in the order the get-element loader reads them.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_GETELEMENT( ID3D10EFFECTRASTERIZERVARIABLE_GETELEMENT in_pObject )
        {
            byte[] Data = new byte[ in_pObject.EncodeSize ];
            MemoryStream StreamReader = new MemoryStream( Data, 0, Data.Length );
            BinaryWriter BinaryWriterObj = new BinaryWriter( StreamReader );

            { ulong tmpVal = in_pObject.ParentId; BinaryWriterObj.Write( tmpVal ); }
            { ulong tmpVal = in_pObject.ObjectId; BinaryWriterObj.Write( tmpVal ); }
BinaryWriterObj.Write( in_pObject.Return );
// Index is the last field written. Any bytes that EncodeSize allows beyond it stay zero.
BinaryWriterObj.Write( in_pObject.Index );

            return Data;
        }
        #endregion
    }
}
