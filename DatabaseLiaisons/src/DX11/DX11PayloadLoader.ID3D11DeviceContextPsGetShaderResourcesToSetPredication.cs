/*
 * Converts recorded Direct3D 11 device-context call records between in-memory objects and a flat
 * byte layout, with one Load/Encode pair per record type. Each Load wraps the input bytes in a
 * BinaryReader and fills a new object field by field. Each Encode writes the same fields in the
 * same order into a buffer sized by the object's EncodeSize, so the two methods of a pair must
 * change together. Every record starts with ParentId and ObjectId, which are written as 64-bit
 * values but held as 32-bit fields; the object handles in these records are widened and narrowed
 * the same way. Optional pointers are preceded by a one-byte presence flag, and each array length
 * comes from a count field that appears earlier in the same record.
 */
using System;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        /// <summary>
        /// Rebuilds the record in wire order: two 64-bit ids, StartSlot, NumViews, a presence flag
        /// and, if the flag is set, NumViews 64-bit view handles. Bytes after the last field are
        /// never read. ReadBoolean throws EndOfStreamException if the input ends before the flag.
        /// </summary>
        public static ID3D11DEVICECONTEXT_PSGETSHADERRESOURCES LoadID3D11DEVICECONTEXT_PSGETSHADERRESOURCES(byte[] in_Data)
        {
            // Stays zero unless the array flag is set, and only then receives the element count.
            uint loadedArraySize = 0;
            // The stream spans all of in_Data, so a null array throws at in_Data.Length before any
            // field is read.
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(in_Data,0,in_Data.Length);
            System.IO.BinaryReader _reader = new System.IO.BinaryReader(_bufferStream);
            ID3D11DEVICECONTEXT_PSGETSHADERRESOURCES retObj = new ID3D11DEVICECONTEXT_PSGETSHADERRESOURCES();

            ulong  ___tempULONG    = 0;
            // The id is read into a 64-bit temporary because the encoder writes it as a ulong. In
            // the default unchecked context the cast below keeps only the low 32 bits, so
            // 0x100000005 becomes 5.
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG, _reader );
            retObj.ParentId = (UInt32)___tempULONG;
            ulong  ___tempULONG1    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG1, _reader );
            retObj.ObjectId = (UInt32)___tempULONG1;
            // StartSlot and NumViews are loaded straight into the record's fields by ref. NumViews
            // must come before the array because it sets the array's length.
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref retObj.StartSlot, _reader );
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref retObj.NumViews, _reader );
            // Reads one byte, and any nonzero value counts as true. When it is false, this method
            // never assigns ppShaderResourceViews and reads no array bytes.
            retObj.bppShaderResourceViewsPtr = _reader.ReadBoolean();
            if( retObj.bppShaderResourceViewsPtr )
            {
                // The multiply and divide by eight cancel, so the length is just NumViews. For
                // example, 3 views gives (3 * 8) / 8 = 3 ulong handles.
                loadedArraySize = ((retObj.NumViews) * 8) / 8;
                ulong [] ___tempArray = new ulong [loadedArraySize] ;
                // Handles arrive as 64-bit values and are narrowed into the 32-bit field array.
                // The temporary and the final array are both given loadedArraySize so the copy
                // lines up element for element.
                Database.Liaisons.DX11.DX11PayloadLoader.LoadArray(ref ___tempArray, loadedArraySize, _reader );
                retObj.ppShaderResourceViews = new UInt32 [loadedArraySize] ;
                Database.Liaisons.DX11.DX11PayloadLoader.CopyArray64to32( ___tempArray , ref retObj.ppShaderResourceViews, loadedArraySize);
            }
            return retObj;
        }

        /// <summary>
        /// Writes the fields in exactly the order LoadID3D11DEVICECONTEXT_PSGETSHADERRESOURCES
        /// reads them. A MemoryStream built over a supplied array cannot grow, so writing more than
        /// EncodeSize bytes throws NotSupportedException. Any bytes past the last write stay zero.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_PSGETSHADERRESOURCES(ID3D11DEVICECONTEXT_PSGETSHADERRESOURCES in_pObject)
        {
            byte[] _buffer = new byte[in_pObject.EncodeSize];
            uint loadedArraySize = 0;
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(_buffer,0,_buffer.Length);
            System.IO.BinaryWriter _writer = new System.IO.BinaryWriter(_bufferStream);

            // Assigning to a ulong local selects the 8-byte Write overload. This widens the 32-bit
            // id so it matches the loader's 64-bit read.
            ulong ___tempULONG = in_pObject.ParentId;
            _writer.Write( ___tempULONG );
            ulong ___tempULONG1 = in_pObject.ObjectId;
            _writer.Write( ___tempULONG1 );
            _writer.Write( in_pObject.StartSlot );
            _writer.Write( in_pObject.NumViews );
            // Written as a single byte, 1 or 0. The loader uses it to decide whether a handle
            // array follows.
            _writer.Write( in_pObject.bppShaderResourceViewsPtr );
            if( in_pObject.bppShaderResourceViewsPtr )
            {
                // The count written is NumViews, not ppShaderResourceViews.Length. The two must
                // agree for the bytes to load back into the same array.
                loadedArraySize = ((in_pObject.NumViews) * 8) / 8;
                ulong [] ___tempArray = new ulong [loadedArraySize];
                // Each 32-bit handle is widened into the ulong temporary before EncodeArray writes
                // it, which is the reverse of CopyArray64to32 in the loader.
                Database.Liaisons.DX11.DX11PayloadLoader.CopyArray32to64(in_pObject.ppShaderResourceViews  , ref ___tempArray , loadedArraySize);
                Database.Liaisons.DX11.DX11PayloadLoader.EncodeArray(_writer, ___tempArray , loadedArraySize);
            }
            // Returns the whole EncodeSize buffer, including any unwritten zero bytes at the end.
            return _buffer;
        }

        /// <summary>
        /// Same layout as the shader-resource records, with NumBuffers as the count and
        /// ppConstantBuffers as the 64-bit-on-wire handle array.
        /// </summary>
        public static ID3D11DEVICECONTEXT_PSSETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT_PSSETCONSTANTBUFFERS(byte[] in_Data)
        {
            uint loadedArraySize = 0;
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(in_Data,0,in_Data.Length);
            System.IO.BinaryReader _reader = new System.IO.BinaryReader(_bufferStream);
            ID3D11DEVICECONTEXT_PSSETCONSTANTBUFFERS retObj = new ID3D11DEVICECONTEXT_PSSETCONSTANTBUFFERS();

            // Parent id first, then object id. Both are 64-bit reads narrowed to 32 bits, in the
            // same order the encoder writes them.
            ulong  ___tempULONG    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG, _reader );
            retObj.ParentId = (UInt32)___tempULONG;
            ulong  ___tempULONG1    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG1, _reader );
            retObj.ObjectId = (UInt32)___tempULONG1;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref retObj.StartSlot, _reader );
            // NumBuffers must be loaded before the flag and the array, because it alone decides
            // how many handles are read.
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref retObj.NumBuffers, _reader );
            retObj.bppConstantBuffersPtr = _reader.ReadBoolean();
            // When the flag byte is zero, the record ends here and ppConstantBuffers is not
            // assigned.
            if( retObj.bppConstantBuffersPtr )
            {
                // For example, NumBuffers = 2 gives (2 * 8) / 8 = 2, so two ulong handles are read
                // and then narrowed into a two-element UInt32 array.
                loadedArraySize = ((retObj.NumBuffers) * 8) / 8;
                ulong [] ___tempArray = new ulong [loadedArraySize] ;
                Database.Liaisons.DX11.DX11PayloadLoader.LoadArray(ref ___tempArray, loadedArraySize, _reader );
                retObj.ppConstantBuffers = new UInt32 [loadedArraySize] ;
                Database.Liaisons.DX11.DX11PayloadLoader.CopyArray64to32( ___tempArray , ref retObj.ppConstantBuffers, loadedArraySize);
            }
            return retObj;
        }

        /// <summary>
        /// Reverse of the loader above. The ids, StartSlot, NumBuffers and the flag are written
        /// unconditionally, and the handle array follows only when the flag is true.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_PSSETCONSTANTBUFFERS(ID3D11DEVICECONTEXT_PSSETCONSTANTBUFFERS in_pObject)
        {
            byte[] _buffer = new byte[in_pObject.EncodeSize];
            uint loadedArraySize = 0;
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(_buffer,0,_buffer.Length);
            System.IO.BinaryWriter _writer = new System.IO.BinaryWriter(_bufferStream);

            // The ulong temporaries make both ids take 8 bytes each, so StartSlot lands where the
            // loader expects it.
            ulong ___tempULONG = in_pObject.ParentId;
            _writer.Write( ___tempULONG );
            ulong ___tempULONG1 = in_pObject.ObjectId;
            _writer.Write( ___tempULONG1 );
            _writer.Write( in_pObject.StartSlot );
            _writer.Write( in_pObject.NumBuffers );
            _writer.Write( in_pObject.bppConstantBuffersPtr );
            if( in_pObject.bppConstantBuffersPtr )
            {
                // The array length comes from NumBuffers. With the flag set and NumBuffers = 0,
                // nothing is written after the flag byte.
                loadedArraySize = ((in_pObject.NumBuffers) * 8) / 8;
                ulong [] ___tempArray = new ulong [loadedArraySize];
                // Widening happens into a fresh temporary, so ppConstantBuffers itself is left
                // unchanged.
                Database.Liaisons.DX11.DX11PayloadLoader.CopyArray32to64(in_pObject.ppConstantBuffers  , ref ___tempArray , loadedArraySize);
                Database.Liaisons.DX11.DX11PayloadLoader.EncodeArray(_writer, ___tempArray , loadedArraySize);
            }
            return _buffer;
        }

        /// <summary>
        /// Same shape as the constant-buffer record, with NumSamplers counting the sampler handles
        /// in ppSamplers.
        /// </summary>
        public static ID3D11DEVICECONTEXT_PSSETSAMPLERS LoadID3D11DEVICECONTEXT_PSSETSAMPLERS(byte[] in_Data)
        {
            uint loadedArraySize = 0;
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(in_Data,0,in_Data.Length);
            System.IO.BinaryReader _reader = new System.IO.BinaryReader(_bufferStream);
            ID3D11DEVICECONTEXT_PSSETSAMPLERS retObj = new ID3D11DEVICECONTEXT_PSSETSAMPLERS();

            ulong  ___tempULONG    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG, _reader );
            retObj.ParentId = (UInt32)___tempULONG;
            ulong  ___tempULONG1    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG1, _reader );
            retObj.ObjectId = (UInt32)___tempULONG1;
            // StartSlot is loaded before NumSamplers. Swapping these two reads would swap the
            // values, because both come straight from the stream in sequence.
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref retObj.StartSlot, _reader );
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref retObj.NumSamplers, _reader );
            retObj.bppSamplersPtr = _reader.ReadBoolean();
            if( retObj.bppSamplersPtr )
            {
                // If the flag is set but NumSamplers is 0, an empty ppSamplers array is created
                // and no further bytes are consumed.
                loadedArraySize = ((retObj.NumSamplers) * 8) / 8;
                ulong [] ___tempArray = new ulong [loadedArraySize] ;
                // LoadArray fills the temporary from the stream, and CopyArray64to32 then narrows
                // each handle into ppSamplers.
                Database.Liaisons.DX11.DX11PayloadLoader.LoadArray(ref ___tempArray, loadedArraySize, _reader );
                retObj.ppSamplers = new UInt32 [loadedArraySize] ;
                Database.Liaisons.DX11.DX11PayloadLoader.CopyArray64to32( ___tempArray , ref retObj.ppSamplers, loadedArraySize);
            }
            return retObj;
        }

        /// <summary>
        /// Produces the bytes LoadID3D11DEVICECONTEXT_PSSETSAMPLERS expects: 64-bit ids, StartSlot,
        /// NumSamplers, a flag, then optional 64-bit sampler handles.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_PSSETSAMPLERS(ID3D11DEVICECONTEXT_PSSETSAMPLERS in_pObject)
        {
            byte[] _buffer = new byte[in_pObject.EncodeSize];
            uint loadedArraySize = 0;
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(_buffer,0,_buffer.Length);
            System.IO.BinaryWriter _writer = new System.IO.BinaryWriter(_bufferStream);

            ulong ___tempULONG = in_pObject.ParentId;
            _writer.Write( ___tempULONG );
            ulong ___tempULONG1 = in_pObject.ObjectId;
            _writer.Write( ___tempULONG1 );
            _writer.Write( in_pObject.StartSlot );
            _writer.Write( in_pObject.NumSamplers );
            // The flag is written whether or not an array follows, so the loader always finds a
            // flag byte at this position.
            _writer.Write( in_pObject.bppSamplersPtr );
            if( in_pObject.bppSamplersPtr )
            {
                // For example, NumSamplers = 5 gives (5 * 8) / 8 = 5, so five handles are widened
                // and written.
                loadedArraySize = ((in_pObject.NumSamplers) * 8) / 8;
                ulong [] ___tempArray = new ulong [loadedArraySize];
                Database.Liaisons.DX11.DX11PayloadLoader.CopyArray32to64(in_pObject.ppSamplers  , ref ___tempArray , loadedArraySize);
                Database.Liaisons.DX11.DX11PayloadLoader.EncodeArray(_writer, ___tempArray , loadedArraySize);
            }
            return _buffer;
        }

        /// <summary>
        /// This layout has no StartSlot. The pixel-shader handle follows the two ids, then come
        /// NumClassInstances, a flag and the class-instance handles.
        /// </summary>
        public static ID3D11DEVICECONTEXT_PSSETSHADER LoadID3D11DEVICECONTEXT_PSSETSHADER(byte[] in_Data)
        {
            uint loadedArraySize = 0;
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(in_Data,0,in_Data.Length);
            System.IO.BinaryReader _reader = new System.IO.BinaryReader(_bufferStream);
            ID3D11DEVICECONTEXT_PSSETSHADER retObj = new ID3D11DEVICECONTEXT_PSSETSHADER();

            ulong  ___tempULONG    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG, _reader );
            retObj.ParentId = (UInt32)___tempULONG;
            ulong  ___tempULONG1    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG1, _reader );
            retObj.ObjectId = (UInt32)___tempULONG1;
            // The shader handle is also stored as 64 bits on the wire and narrowed to 32 bits
            // here, just like the ids.
            ulong  ___tempULONG2    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG2, _reader );
            retObj.pPixelShader = (UInt32)___tempULONG2;
            // NumClassInstances is read before the flag because it sets the length of
            // ppClassInstances.
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref retObj.NumClassInstances, _reader );
            retObj.bppClassInstancesPtr = _reader.ReadBoolean();
            if( retObj.bppClassInstancesPtr )
            {
                // For example, NumClassInstances = 1 gives (1 * 8) / 8 = 1, so one handle is read.
                loadedArraySize = ((retObj.NumClassInstances) * 8) / 8;
                ulong [] ___tempArray = new ulong [loadedArraySize] ;
                Database.Liaisons.DX11.DX11PayloadLoader.LoadArray(ref ___tempArray, loadedArraySize, _reader );
                retObj.ppClassInstances = new UInt32 [loadedArraySize] ;
                Database.Liaisons.DX11.DX11PayloadLoader.CopyArray64to32( ___tempArray , ref retObj.ppClassInstances, loadedArraySize);
            }
            return retObj;
        }

        /// <summary>
        /// Writes the shader handle widened to 8 bytes between the ids and NumClassInstances,
        /// matching the loader's read order.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_PSSETSHADER(ID3D11DEVICECONTEXT_PSSETSHADER in_pObject)
        {
            byte[] _buffer = new byte[in_pObject.EncodeSize];
            uint loadedArraySize = 0;
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(_buffer,0,_buffer.Length);
            System.IO.BinaryWriter _writer = new System.IO.BinaryWriter(_bufferStream);

            ulong ___tempULONG = in_pObject.ParentId;
            _writer.Write( ___tempULONG );
            ulong ___tempULONG1 = in_pObject.ObjectId;
            _writer.Write( ___tempULONG1 );
            // Widening through a ulong local keeps this field at 8 bytes. Writing the 32-bit field
            // directly would shift every later field by 4 bytes.
            ulong ___tempULONG2 = in_pObject.pPixelShader;
            _writer.Write( ___tempULONG2 );
            _writer.Write( in_pObject.NumClassInstances );
            _writer.Write( in_pObject.bppClassInstancesPtr );
            if( in_pObject.bppClassInstancesPtr )
            {
                // Uses NumClassInstances rather than the array's Length, so the written count and
                // the handles that follow stay consistent with the earlier count field.
                loadedArraySize = ((in_pObject.NumClassInstances) * 8) / 8;
                ulong [] ___tempArray = new ulong [loadedArraySize];
                Database.Liaisons.DX11.DX11PayloadLoader.CopyArray32to64(in_pObject.ppClassInstances  , ref ___tempArray , loadedArraySize);
                Database.Liaisons.DX11.DX11PayloadLoader.EncodeArray(_writer, ___tempArray , loadedArraySize);
            }
            return _buffer;
        }

        /// <summary>
        /// Byte for byte, this uses the same layout as the PSGETSHADERRESOURCES record, so the two
        /// loaders read identical input the same way.
        /// </summary>
        public static ID3D11DEVICECONTEXT_PSSETSHADERRESOURCES LoadID3D11DEVICECONTEXT_PSSETSHADERRESOURCES(byte[] in_Data)
        {
            uint loadedArraySize = 0;
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(in_Data,0,in_Data.Length);
            System.IO.BinaryReader _reader = new System.IO.BinaryReader(_bufferStream);
            ID3D11DEVICECONTEXT_PSSETSHADERRESOURCES retObj = new ID3D11DEVICECONTEXT_PSSETSHADERRESOURCES();

            ulong  ___tempULONG    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG, _reader );
            retObj.ParentId = (UInt32)___tempULONG;
            ulong  ___tempULONG1    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG1, _reader );
            retObj.ObjectId = (UInt32)___tempULONG1;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref retObj.StartSlot, _reader );
            // NumViews is loaded before the flag, and the array read below depends on it.
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref retObj.NumViews, _reader );
            retObj.bppShaderResourceViewsPtr = _reader.ReadBoolean();
            if( retObj.bppShaderResourceViewsPtr )
            {
                // For example, NumViews = 4 gives (4 * 8) / 8 = 4 handles, read as ulongs and then
                // narrowed.
                loadedArraySize = ((retObj.NumViews) * 8) / 8;
                ulong [] ___tempArray = new ulong [loadedArraySize] ;
                Database.Liaisons.DX11.DX11PayloadLoader.LoadArray(ref ___tempArray, loadedArraySize, _reader );
                retObj.ppShaderResourceViews = new UInt32 [loadedArraySize] ;
                Database.Liaisons.DX11.DX11PayloadLoader.CopyArray64to32( ___tempArray , ref retObj.ppShaderResourceViews, loadedArraySize);
            }
            return retObj;
        }

        /// <summary>
        /// Mirrors the loader above: ids, StartSlot and NumViews, then the flag, then widened view
        /// handles only when the flag is set.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_PSSETSHADERRESOURCES(ID3D11DEVICECONTEXT_PSSETSHADERRESOURCES in_pObject)
        {
            byte[] _buffer = new byte[in_pObject.EncodeSize];
            uint loadedArraySize = 0;
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(_buffer,0,_buffer.Length);
            System.IO.BinaryWriter _writer = new System.IO.BinaryWriter(_bufferStream);

            ulong ___tempULONG = in_pObject.ParentId;
            _writer.Write( ___tempULONG );
            ulong ___tempULONG1 = in_pObject.ObjectId;
            _writer.Write( ___tempULONG1 );
            _writer.Write( in_pObject.StartSlot );
            _writer.Write( in_pObject.NumViews );
            _writer.Write( in_pObject.bppShaderResourceViewsPtr );
            if( in_pObject.bppShaderResourceViewsPtr )
            {
                // The count comes from NumViews. An array longer than NumViews has its extra
                // entries left out of the output.
                loadedArraySize = ((in_pObject.NumViews) * 8) / 8;
                ulong [] ___tempArray = new ulong [loadedArraySize];
                Database.Liaisons.DX11.DX11PayloadLoader.CopyArray32to64(in_pObject.ppShaderResourceViews  , ref ___tempArray , loadedArraySize);
                Database.Liaisons.DX11.DX11PayloadLoader.EncodeArray(_writer, ___tempArray , loadedArraySize);
            }
            return _buffer;
        }

        /// <summary>
        /// No arrays appear in this record, so no length variable is needed. After the ids come
        /// Return, the riid GUID and the ppvObject handle.
        /// </summary>
        public static ID3D11DEVICECONTEXT_QUERYINTERFACE LoadID3D11DEVICECONTEXT_QUERYINTERFACE(byte[] in_Data)
        {
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(in_Data,0,in_Data.Length);
            System.IO.BinaryReader _reader = new System.IO.BinaryReader(_bufferStream);
            ID3D11DEVICECONTEXT_QUERYINTERFACE retObj = new ID3D11DEVICECONTEXT_QUERYINTERFACE();

            ulong  ___tempULONG    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG, _reader );
            retObj.ParentId = (UInt32)___tempULONG;
            ulong  ___tempULONG1    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG1, _reader );
            retObj.ObjectId = (UInt32)___tempULONG1;
            // Return is loaded directly into its field. Its width is whatever the matching Load
            // overload reads, and it must match the encoder's Write overload.
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref retObj.Return, _reader );
            // The GUID sits between Return and ppvObject, so LoadGUID and EncodeGUID must agree on
            // its byte count or ppvObject is read from the wrong position.
            retObj.riid = Database.Liaisons.DX11.DX11PayloadLoader.LoadGUID( _reader );
            ulong  ___tempULONG2    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG2, _reader );
            // ppvObject is narrowed from its 64-bit wire form to 32 bits, like the ids.
            retObj.ppvObject = (UInt32)___tempULONG2;
            return retObj;
        }

        /// <summary>
        /// Writes the ids, Return, the GUID through EncodeGUID, and the widened ppvObject, in that
        /// order.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_QUERYINTERFACE(ID3D11DEVICECONTEXT_QUERYINTERFACE in_pObject)
        {
            byte[] _buffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(_buffer,0,_buffer.Length);
            System.IO.BinaryWriter _writer = new System.IO.BinaryWriter(_bufferStream);

            ulong ___tempULONG = in_pObject.ParentId;
            _writer.Write( ___tempULONG );
            ulong ___tempULONG1 = in_pObject.ObjectId;
            _writer.Write( ___tempULONG1 );
            _writer.Write( in_pObject.Return );
            Database.Liaisons.DX11.DX11PayloadLoader.EncodeGUID( _writer, in_pObject.riid );
            // The ulong local makes ppvObject take 8 bytes, the last field in the record.
            ulong ___tempULONG2 = in_pObject.ppvObject;
            _writer.Write( ___tempULONG2 );
            return _buffer;
        }

        /// <summary>
        /// This is the shortest record here: the two 64-bit ids followed by Return.
        /// </summary>
        public static ID3D11DEVICECONTEXT_RELEASE LoadID3D11DEVICECONTEXT_RELEASE(byte[] in_Data)
        {
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(in_Data,0,in_Data.Length);
            System.IO.BinaryReader _reader = new System.IO.BinaryReader(_bufferStream);
            ID3D11DEVICECONTEXT_RELEASE retObj = new ID3D11DEVICECONTEXT_RELEASE();

            ulong  ___tempULONG    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG, _reader );
            retObj.ParentId = (UInt32)___tempULONG;
            ulong  ___tempULONG1    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG1, _reader );
            retObj.ObjectId = (UInt32)___tempULONG1;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref retObj.Return, _reader );
            return retObj;
        }

        /// <summary>
        /// Writes the two ids as 8-byte values, then Return, which together must fit within
        /// EncodeSize.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_RELEASE(ID3D11DEVICECONTEXT_RELEASE in_pObject)
        {
            byte[] _buffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(_buffer,0,_buffer.Length);
            System.IO.BinaryWriter _writer = new System.IO.BinaryWriter(_bufferStream);

            ulong ___tempULONG = in_pObject.ParentId;
            _writer.Write( ___tempULONG );
            ulong ___tempULONG1 = in_pObject.ObjectId;
            _writer.Write( ___tempULONG1 );
            _writer.Write( in_pObject.Return );
            return _buffer;
        }

        /// <summary>
        /// Reads the destination handle and subresource first, then the source handle and
        /// subresource, and finally Format. Both handles are narrowed from 64 to 32 bits.
        /// </summary>
        public static ID3D11DEVICECONTEXT_RESOLVESUBRESOURCE LoadID3D11DEVICECONTEXT_RESOLVESUBRESOURCE(byte[] in_Data)
        {
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(in_Data,0,in_Data.Length);
            System.IO.BinaryReader _reader = new System.IO.BinaryReader(_bufferStream);
            ID3D11DEVICECONTEXT_RESOLVESUBRESOURCE retObj = new ID3D11DEVICECONTEXT_RESOLVESUBRESOURCE();

            ulong  ___tempULONG    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG, _reader );
            retObj.ParentId = (UInt32)___tempULONG;
            ulong  ___tempULONG1    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG1, _reader );
            retObj.ObjectId = (UInt32)___tempULONG1;
            ulong  ___tempULONG2    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG2, _reader );
            retObj.pDstResource = (UInt32)___tempULONG2;
            // DstSubresource sits between the two handles, so it must be loaded before
            // pSrcResource.
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref retObj.DstSubresource, _reader );
            ulong  ___tempULONG3    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG3, _reader );
            retObj.pSrcResource = (UInt32)___tempULONG3;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref retObj.SrcSubresource, _reader );
            // Format is stored as a 4-byte unsigned value. It is widened through Convert.ToUInt64
            // and cast to DXGI_FORMAT, so a number with no named member still loads as a numeric
            // enum value.
            retObj.Format = (Database.Liaisons.DX11.DX11PayloadLoader.DXGI_FORMAT)System.Convert.ToUInt64(_reader.ReadUInt32());
            return retObj;
        }

        /// <summary>
        /// Writes the destination pair, the source pair and then Format, which is the order the
        /// loader expects.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_RESOLVESUBRESOURCE(ID3D11DEVICECONTEXT_RESOLVESUBRESOURCE in_pObject)
        {
            byte[] _buffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(_buffer,0,_buffer.Length);
            System.IO.BinaryWriter _writer = new System.IO.BinaryWriter(_bufferStream);

            ulong ___tempULONG = in_pObject.ParentId;
            _writer.Write( ___tempULONG );
            ulong ___tempULONG1 = in_pObject.ObjectId;
            _writer.Write( ___tempULONG1 );
            ulong ___tempULONG2 = in_pObject.pDstResource;
            _writer.Write( ___tempULONG2 );
            _writer.Write( in_pObject.DstSubresource );
            ulong ___tempULONG3 = in_pObject.pSrcResource;
            _writer.Write( ___tempULONG3 );
            _writer.Write( in_pObject.SrcSubresource );
            // The cast to uint makes exactly four bytes get written, which matches the loader's
            // ReadUInt32.
            _writer.Write( ((uint)in_pObject.Format) ) ;
            return _buffer;
        }

        /// <summary>
        /// Both the count and the array are optional. One flag precedes pNumRects, and a second
        /// flag precedes the RECT array, whose length depends on whether pNumRects was present.
        /// </summary>
        public static ID3D11DEVICECONTEXT_RSGETSCISSORRECTS LoadID3D11DEVICECONTEXT_RSGETSCISSORRECTS(byte[] in_Data)
        {
            uint loadedArraySize = 0;
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(in_Data,0,in_Data.Length);
            System.IO.BinaryReader _reader = new System.IO.BinaryReader(_bufferStream);
            ID3D11DEVICECONTEXT_RSGETSCISSORRECTS retObj = new ID3D11DEVICECONTEXT_RSGETSCISSORRECTS();

            ulong  ___tempULONG    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG, _reader );
            retObj.ParentId = (UInt32)___tempULONG;
            ulong  ___tempULONG1    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG1, _reader );
            retObj.ObjectId = (UInt32)___tempULONG1;
            // pNumRects is read only when this flag is set. Otherwise it keeps the value from the
            // constructor.
            retObj.bpNumRectsPtr = _reader.ReadBoolean();
            if( retObj.bpNumRectsPtr )
            {
                Database.Liaisons.DX11.DX11PayloadLoader.Load(ref retObj.pNumRects, _reader );
            }
            // The second flag is always read, even when the first was false.
            retObj.bpRectsPtr = _reader.ReadBoolean();
            if( retObj.bpRectsPtr )
            {
                // The count is used only when pNumRects was present; otherwise the expression is 0
                // / RECT.EncodeSize = 0 and an empty array results. With pNumRects = 4 the result
                // is (4 * EncodeSize) / EncodeSize = 4.
                loadedArraySize = ((( retObj.bpNumRectsPtr ? retObj.pNumRects * Database.Liaisons.DX11.DX11PayloadLoader.RECT.EncodeSize : 0)) / Database.Liaisons.DX11.DX11PayloadLoader.RECT.EncodeSize);
                retObj.pRects = new Database.Liaisons.DX11.DX11PayloadLoader.RECT [loadedArraySize] ;
                // RECT elements are read directly into pRects, with no 64-to-32 conversion step of
                // the kind used for handles.
                Database.Liaisons.DX11.DX11PayloadLoader.LoadArray(ref retObj.pRects, loadedArraySize, _reader );
            }
            return retObj;
        }

        /// <summary>
        /// Writes each optional part behind its own flag, in the loader's order: flag, count, flag,
        /// array.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_RSGETSCISSORRECTS(ID3D11DEVICECONTEXT_RSGETSCISSORRECTS in_pObject)
        {
            byte[] _buffer = new byte[in_pObject.EncodeSize];
            uint loadedArraySize = 0;
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(_buffer,0,_buffer.Length);
            System.IO.BinaryWriter _writer = new System.IO.BinaryWriter(_bufferStream);

            ulong ___tempULONG = in_pObject.ParentId;
            _writer.Write( ___tempULONG );
            ulong ___tempULONG1 = in_pObject.ObjectId;
            _writer.Write( ___tempULONG1 );
            _writer.Write( in_pObject.bpNumRectsPtr );
            if( in_pObject.bpNumRectsPtr )
            {
                // Written only when bpNumRectsPtr is true, so the loader finds the second flag
                // directly after the first when there is no count.
                _writer.Write( in_pObject.pNumRects);
            }
            _writer.Write( in_pObject.bpRectsPtr );
            if( in_pObject.bpRectsPtr )
            {
                // Uses the same rule as the loader: no count flag means zero rects are written,
                // even if bpRectsPtr is true and pRects holds entries.
                loadedArraySize = ((( in_pObject.bpNumRectsPtr ? in_pObject.pNumRects * Database.Liaisons.DX11.DX11PayloadLoader.RECT.EncodeSize : 0)) / Database.Liaisons.DX11.DX11PayloadLoader.RECT.EncodeSize);
                Database.Liaisons.DX11.DX11PayloadLoader.EncodeArray(_writer, in_pObject.pRects  , loadedArraySize);
            }
            return _buffer;
        }

        /// <summary>
        /// After the ids there is a single rasterizer-state handle, stored as 64 bits and narrowed
        /// to 32.
        /// </summary>
        public static ID3D11DEVICECONTEXT_RSGETSTATE LoadID3D11DEVICECONTEXT_RSGETSTATE(byte[] in_Data)
        {
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(in_Data,0,in_Data.Length);
            System.IO.BinaryReader _reader = new System.IO.BinaryReader(_bufferStream);
            ID3D11DEVICECONTEXT_RSGETSTATE retObj = new ID3D11DEVICECONTEXT_RSGETSTATE();

            ulong  ___tempULONG    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG, _reader );
            retObj.ParentId = (UInt32)___tempULONG;
            ulong  ___tempULONG1    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG1, _reader );
            retObj.ObjectId = (UInt32)___tempULONG1;
            ulong  ___tempULONG2    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG2, _reader );
            retObj.ppRasterizerState = (UInt32)___tempULONG2;
            return retObj;
        }

        /// <summary>
        /// Widens all three 32-bit values to 8 bytes each, giving 24 bytes of payload.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_RSGETSTATE(ID3D11DEVICECONTEXT_RSGETSTATE in_pObject)
        {
            byte[] _buffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(_buffer,0,_buffer.Length);
            System.IO.BinaryWriter _writer = new System.IO.BinaryWriter(_bufferStream);

            ulong ___tempULONG = in_pObject.ParentId;
            _writer.Write( ___tempULONG );
            ulong ___tempULONG1 = in_pObject.ObjectId;
            _writer.Write( ___tempULONG1 );
            ulong ___tempULONG2 = in_pObject.ppRasterizerState;
            _writer.Write( ___tempULONG2 );
            return _buffer;
        }

        /// <summary>
        /// Follows the same two-flag pattern as the scissor-rect query, using pNumViewports and
        /// D3D11_VIEWPORT elements.
        /// </summary>
        public static ID3D11DEVICECONTEXT_RSGETVIEWPORTS LoadID3D11DEVICECONTEXT_RSGETVIEWPORTS(byte[] in_Data)
        {
            uint loadedArraySize = 0;
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(in_Data,0,in_Data.Length);
            System.IO.BinaryReader _reader = new System.IO.BinaryReader(_bufferStream);
            ID3D11DEVICECONTEXT_RSGETVIEWPORTS retObj = new ID3D11DEVICECONTEXT_RSGETVIEWPORTS();

            ulong  ___tempULONG    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG, _reader );
            retObj.ParentId = (UInt32)___tempULONG;
            ulong  ___tempULONG1    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG1, _reader );
            retObj.ObjectId = (UInt32)___tempULONG1;
            // When this flag is false, pNumViewports is skipped and the next byte is taken as the
            // viewport-array flag.
            retObj.bpNumViewportsPtr = _reader.ReadBoolean();
            if( retObj.bpNumViewportsPtr )
            {
                Database.Liaisons.DX11.DX11PayloadLoader.Load(ref retObj.pNumViewports, _reader );
            }
            retObj.bpViewportsPtr = _reader.ReadBoolean();
            if( retObj.bpViewportsPtr )
            {
                // Without a count the length is 0, so bpViewportsPtr = true yields an empty
                // pViewports. With pNumViewports = 2 it is (2 * EncodeSize) / EncodeSize = 2.
                loadedArraySize = ((( retObj.bpNumViewportsPtr ? retObj.pNumViewports * Database.Liaisons.DX11.DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize : 0)) / Database.Liaisons.DX11.DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize);
                retObj.pViewports = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_VIEWPORT [loadedArraySize] ;
                // Viewport structs are read directly into pViewports, with no handle conversion.
                Database.Liaisons.DX11.DX11PayloadLoader.LoadArray(ref retObj.pViewports, loadedArraySize, _reader );
            }
            return retObj;
        }

        /// <summary>
        /// Writes the count flag, the optional count, the array flag and the optional viewports, in
        /// the same order the loader reads them.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_RSGETVIEWPORTS(ID3D11DEVICECONTEXT_RSGETVIEWPORTS in_pObject)
        {
            byte[] _buffer = new byte[in_pObject.EncodeSize];
            uint loadedArraySize = 0;
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(_buffer,0,_buffer.Length);
            System.IO.BinaryWriter _writer = new System.IO.BinaryWriter(_bufferStream);

            ulong ___tempULONG = in_pObject.ParentId;
            _writer.Write( ___tempULONG );
            ulong ___tempULONG1 = in_pObject.ObjectId;
            _writer.Write( ___tempULONG1 );
            _writer.Write( in_pObject.bpNumViewportsPtr );
            if( in_pObject.bpNumViewportsPtr )
            {
                _writer.Write( in_pObject.pNumViewports);
            }
            _writer.Write( in_pObject.bpViewportsPtr );
            if( in_pObject.bpViewportsPtr )
            {
                // The length comes only from pNumViewports when it is present. This keeps the
                // encoder in step with the loader for any flag combination.
                loadedArraySize = ((( in_pObject.bpNumViewportsPtr ? in_pObject.pNumViewports * Database.Liaisons.DX11.DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize : 0)) / Database.Liaisons.DX11.DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize);
                Database.Liaisons.DX11.DX11PayloadLoader.EncodeArray(_writer, in_pObject.pViewports  , loadedArraySize);
            }
            return _buffer;
        }

        /// <summary>
        /// Unlike the query variant, NumRects is always present, so only the RECT array is
        /// optional.
        /// </summary>
        public static ID3D11DEVICECONTEXT_RSSETSCISSORRECTS LoadID3D11DEVICECONTEXT_RSSETSCISSORRECTS(byte[] in_Data)
        {
            uint loadedArraySize = 0;
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(in_Data,0,in_Data.Length);
            System.IO.BinaryReader _reader = new System.IO.BinaryReader(_bufferStream);
            ID3D11DEVICECONTEXT_RSSETSCISSORRECTS retObj = new ID3D11DEVICECONTEXT_RSSETSCISSORRECTS();

            ulong  ___tempULONG    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG, _reader );
            retObj.ParentId = (UInt32)___tempULONG;
            ulong  ___tempULONG1    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG1, _reader );
            retObj.ObjectId = (UInt32)___tempULONG1;
            // NumRects is read unconditionally, right after the ids.
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref retObj.NumRects, _reader );
            retObj.bpRectsPtr = _reader.ReadBoolean();
            if( retObj.bpRectsPtr )
            {
                // The multiply and divide cancel, so the length is NumRects. For example, NumRects
                // = 3 gives three RECT elements.
                loadedArraySize = ((retObj.NumRects * Database.Liaisons.DX11.DX11PayloadLoader.RECT.EncodeSize) / Database.Liaisons.DX11.DX11PayloadLoader.RECT.EncodeSize);
                retObj.pRects = new Database.Liaisons.DX11.DX11PayloadLoader.RECT [loadedArraySize] ;
                Database.Liaisons.DX11.DX11PayloadLoader.LoadArray(ref retObj.pRects, loadedArraySize, _reader );
            }
            return retObj;
        }

        /// <summary>
        /// Writes NumRects unconditionally, then the flag, then NumRects RECT elements when the
        /// flag is set.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_RSSETSCISSORRECTS(ID3D11DEVICECONTEXT_RSSETSCISSORRECTS in_pObject)
        {
            byte[] _buffer = new byte[in_pObject.EncodeSize];
            uint loadedArraySize = 0;
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(_buffer,0,_buffer.Length);
            System.IO.BinaryWriter _writer = new System.IO.BinaryWriter(_bufferStream);

            ulong ___tempULONG = in_pObject.ParentId;
            _writer.Write( ___tempULONG );
            ulong ___tempULONG1 = in_pObject.ObjectId;
            _writer.Write( ___tempULONG1 );
            _writer.Write( in_pObject.NumRects );
            _writer.Write( in_pObject.bpRectsPtr );
            if( in_pObject.bpRectsPtr )
            {
                // The length comes from NumRects. The pRects array must match it for the output to
                // load back the same.
                loadedArraySize = ((in_pObject.NumRects * Database.Liaisons.DX11.DX11PayloadLoader.RECT.EncodeSize) / Database.Liaisons.DX11.DX11PayloadLoader.RECT.EncodeSize);
                Database.Liaisons.DX11.DX11PayloadLoader.EncodeArray(_writer, in_pObject.pRects  , loadedArraySize);
            }
            return _buffer;
        }

        /// <summary>
        /// After the ids there is a single rasterizer-state handle, narrowed from 64 to 32 bits.
        /// </summary>
        public static ID3D11DEVICECONTEXT_RSSETSTATE LoadID3D11DEVICECONTEXT_RSSETSTATE(byte[] in_Data)
        {
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(in_Data,0,in_Data.Length);
            System.IO.BinaryReader _reader = new System.IO.BinaryReader(_bufferStream);
            ID3D11DEVICECONTEXT_RSSETSTATE retObj = new ID3D11DEVICECONTEXT_RSSETSTATE();

            ulong  ___tempULONG    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG, _reader );
            retObj.ParentId = (UInt32)___tempULONG;
            ulong  ___tempULONG1    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG1, _reader );
            retObj.ObjectId = (UInt32)___tempULONG1;
            ulong  ___tempULONG2    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG2, _reader );
            retObj.pRasterizerState = (UInt32)___tempULONG2;
            return retObj;
        }

        /// <summary>
        /// All three values are widened to 8 bytes, the same layout used by the rasterizer-state
        /// query record.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_RSSETSTATE(ID3D11DEVICECONTEXT_RSSETSTATE in_pObject)
        {
            byte[] _buffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(_buffer,0,_buffer.Length);
            System.IO.BinaryWriter _writer = new System.IO.BinaryWriter(_bufferStream);

            ulong ___tempULONG = in_pObject.ParentId;
            _writer.Write( ___tempULONG );
            ulong ___tempULONG1 = in_pObject.ObjectId;
            _writer.Write( ___tempULONG1 );
            ulong ___tempULONG2 = in_pObject.pRasterizerState;
            _writer.Write( ___tempULONG2 );
            return _buffer;
        }

        /// <summary>
        /// NumViewports is always present, followed by a flag and, if the flag is set, that many
        /// D3D11_VIEWPORT elements.
        /// </summary>
        public static ID3D11DEVICECONTEXT_RSSETVIEWPORTS LoadID3D11DEVICECONTEXT_RSSETVIEWPORTS(byte[] in_Data)
        {
            uint loadedArraySize = 0;
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(in_Data,0,in_Data.Length);
            System.IO.BinaryReader _reader = new System.IO.BinaryReader(_bufferStream);
            ID3D11DEVICECONTEXT_RSSETVIEWPORTS retObj = new ID3D11DEVICECONTEXT_RSSETVIEWPORTS();

            ulong  ___tempULONG    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG, _reader );
            retObj.ParentId = (UInt32)___tempULONG;
            ulong  ___tempULONG1    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG1, _reader );
            retObj.ObjectId = (UInt32)___tempULONG1;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref retObj.NumViewports, _reader );
            retObj.bpViewportsPtr = _reader.ReadBoolean();
            if( retObj.bpViewportsPtr )
            {
                // For example, NumViewports = 1 gives (1 * EncodeSize) / EncodeSize = 1 viewport
                // to read.
                loadedArraySize = ((retObj.NumViewports * Database.Liaisons.DX11.DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize) / Database.Liaisons.DX11.DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize);
                retObj.pViewports = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_VIEWPORT [loadedArraySize] ;
                Database.Liaisons.DX11.DX11PayloadLoader.LoadArray(ref retObj.pViewports, loadedArraySize, _reader );
            }
            return retObj;
        }

        /// <summary>
        /// Writes NumViewports, the flag and the optional viewport array, in the loader's order.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_RSSETVIEWPORTS(ID3D11DEVICECONTEXT_RSSETVIEWPORTS in_pObject)
        {
            byte[] _buffer = new byte[in_pObject.EncodeSize];
            uint loadedArraySize = 0;
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(_buffer,0,_buffer.Length);
            System.IO.BinaryWriter _writer = new System.IO.BinaryWriter(_bufferStream);

            ulong ___tempULONG = in_pObject.ParentId;
            _writer.Write( ___tempULONG );
            ulong ___tempULONG1 = in_pObject.ObjectId;
            _writer.Write( ___tempULONG1 );
            _writer.Write( in_pObject.NumViewports );
            _writer.Write( in_pObject.bpViewportsPtr );
            if( in_pObject.bpViewportsPtr )
            {
                // The count is recomputed from NumViewports rather than taken from
                // pViewports.Length.
                loadedArraySize = ((in_pObject.NumViewports * Database.Liaisons.DX11.DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize) / Database.Liaisons.DX11.DX11PayloadLoader.D3D11_VIEWPORT.EncodeSize);
                Database.Liaisons.DX11.DX11PayloadLoader.EncodeArray(_writer, in_pObject.pViewports  , loadedArraySize);
            }
            return _buffer;
        }

        /// <summary>
        /// After the ids come the predicate handle, narrowed from 64 to 32 bits, and then
        /// PredicateValue.
        /// </summary>
        public static ID3D11DEVICECONTEXT_SETPREDICATION LoadID3D11DEVICECONTEXT_SETPREDICATION(byte[] in_Data)
        {
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(in_Data,0,in_Data.Length);
            System.IO.BinaryReader _reader = new System.IO.BinaryReader(_bufferStream);
            ID3D11DEVICECONTEXT_SETPREDICATION retObj = new ID3D11DEVICECONTEXT_SETPREDICATION();

            ulong  ___tempULONG    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG, _reader );
            retObj.ParentId = (UInt32)___tempULONG;
            ulong  ___tempULONG1    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG1, _reader );
            retObj.ObjectId = (UInt32)___tempULONG1;
            ulong  ___tempULONG2    = 0;
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref ___tempULONG2, _reader );
            retObj.pPredicate = (UInt32)___tempULONG2;
            // PredicateValue is the last field, so any bytes after it in in_Data are ignored.
            Database.Liaisons.DX11.DX11PayloadLoader.Load(ref retObj.PredicateValue, _reader );
            return retObj;
        }

        /// <summary>
        /// Writes the ids and the predicate handle as 8-byte values, then PredicateValue.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_SETPREDICATION(ID3D11DEVICECONTEXT_SETPREDICATION in_pObject)
        {
            byte[] _buffer = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _bufferStream = new System.IO.MemoryStream(_buffer,0,_buffer.Length);
            System.IO.BinaryWriter _writer = new System.IO.BinaryWriter(_bufferStream);

            ulong ___tempULONG = in_pObject.ParentId;
            _writer.Write( ___tempULONG );
            ulong ___tempULONG1 = in_pObject.ObjectId;
            _writer.Write( ___tempULONG1 );
            ulong ___tempULONG2 = in_pObject.pPredicate;
            _writer.Write( ___tempULONG2 );
            // The width of PredicateValue on the wire depends on its field type's Write overload,
            // which must match the loader's Load overload.
            _writer.Write( in_pObject.PredicateValue);
            return _buffer;
        }
    }
}
