/*
 * Converts recorded call data for effect-pool creation and shader preprocessing between in-memory
 * record objects and flat byte arrays, and reads one GenCaptSysInfo record. Each record has a Load
 * method that walks a BinaryReader over the array and an Encode method that writes the same
 * fields, in the same order and widths, into a buffer sized by the record's EncodeSize. The two
 * sides share no state: the call sequence alone fixes the layout, so reordering or resizing a
 * field on one side shifts every later field on the other. ParentId and several pointer-named
 * fields take 8 bytes on the wire but are held as uint. Optional parts follow a one-byte presence
 * flag, and strings carry a 4-byte length that counts their terminator.
 */
using System.IO;
using System.Text;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        #region EXPORT_D3DX10CreateEffectPoolFromFileW
        /// <summary>
        /// Rebuilds a file-based effect-pool record by reading _Data from offset 0 in exactly the
        /// order the matching encoder writes it. The file name is wide and the profile is ASCII.
        /// ppErrors comes before the optional pHResult and defines, and the three trailing pointer
        /// fields end the record. Nothing checks that the whole array was consumed, so trailing
        /// bytes are ignored.
        /// </summary>
        public static EXPORT_D3DX10CREATEEFFECTPOOLFROMFILEW LoadEXPORT_D3DX10CREATEEFFECTPOOLFROMFILEW( byte[] _Data )
        {
            MemoryStream _Mem = new MemoryStream ( _Data, 0, _Data.Length );
            BinaryReader _Reader = new BinaryReader ( _Mem );
            EXPORT_D3DX10CREATEEFFECTPOOLFROMFILEW _Obj = new EXPORT_D3DX10CREATEEFFECTPOOLFROMFILEW ( );
            // The 8-byte ParentId slot is read into a ulong first because the object field is a
            // uint.
            ulong _ParentIdTemp = 0;

            DX10PayloadLoader.Load ( ref _ParentIdTemp, _Reader );
            // The cast keeps only the low 32 bits. For example, a stored 0x100000005 loads as 5,
            // and the encoder then writes it back as 5 with zero upper bytes.
            _Obj.ParentId = ( uint ) _ParentIdTemp;

            DX10PayloadLoader.Load ( ref _Obj.Return, _Reader );
            // The true argument pairs with the Unicode encoding the encoder uses for pFileName,
            // while the ASCII fields below pass false. Keep both sides matched when changing a
            // field's encoding.
            DX10PayloadLoader.Load ( ref _Obj.pFileName, _Reader, true );

            // ppErrors occupies a full 8-byte slot, like every ulong temp in these loaders. A
            // narrower read would misalign all later fields.
            ulong _ppErrorsTemp = 0;
            DX10PayloadLoader.Load ( ref _ppErrorsTemp, _Reader );
            _Obj.ppErrors = ( uint ) _ppErrorsTemp;

            // This one byte, written by BinaryWriter.Write(bool), says whether pHResult follows.
            // When it is false, nothing is read and pHResult keeps its default.
            _Obj.bpHResultPtr = _Reader.ReadBoolean ( );
            if ( _Obj.bpHResultPtr )
            {
                DX10PayloadLoader.Load ( ref _Obj.pHResult, _Reader );
            }

            _Obj.bpDefinesPtr = _Reader.ReadBoolean ( );
            if ( _Obj.bpDefinesPtr )
            {
                // No length precedes the defines. LoadD3D_SHADER_MACRO must therefore consume
                // exactly the bytes EncodeD3D_SHADER_MACRO produced, or pInclude and everything
                // after it are read from the wrong offset.
                _Obj.pDefines = LoadD3D_SHADER_MACRO ( _Reader );
            }

            ulong _pIncludeTemp = 0;
            DX10PayloadLoader.Load ( ref _pIncludeTemp, _Reader );
            _Obj.pInclude = ( uint ) _pIncludeTemp;

            // The profile is read as ASCII even though this record's file name is wide.
            DX10PayloadLoader.Load ( ref _Obj.pProfile, _Reader, false );
            // Both flag words are read at their own field widths, with no ulong temp, so changing
            // their declared types changes the layout.
            DX10PayloadLoader.Load ( ref _Obj.HLSLFlags, _Reader );
            DX10PayloadLoader.Load ( ref _Obj.FXFlags, _Reader );

            ulong _pDeviceTemp = 0;
            DX10PayloadLoader.Load ( ref _pDeviceTemp, _Reader );
            _Obj.pDevice = ( uint ) _pDeviceTemp;

            ulong _pPumpTemp = 0;
            DX10PayloadLoader.Load ( ref _pPumpTemp, _Reader );
            _Obj.pPump = ( uint ) _pPumpTemp;

            ulong _ppEffectPoolTemp = 0;
            DX10PayloadLoader.Load ( ref _ppEffectPoolTemp, _Reader );
            _Obj.ppEffectPool = ( uint ) _ppEffectPoolTemp;

            return _Obj;
        }

        /// <summary>
        /// Writes the record into a freshly allocated array of exactly EncodeSize bytes. A
        /// MemoryStream over a fixed array cannot grow, so a write that passes the end throws
        /// NotSupportedException. If EncodeSize is larger than the bytes written, the tail stays
        /// zero.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DX10CREATEEFFECTPOOLFROMFILEW ( EXPORT_D3DX10CREATEEFFECTPOOLFROMFILEW _Obj )
        {
            byte[] _Data = new byte[_Obj.EncodeSize];

            MemoryStream _Mem = new MemoryStream ( _Data, 0, _Data.Length );
            BinaryWriter _Writer = new BinaryWriter ( _Mem );

            // Widening to ulong makes ParentId take the 8 bytes the loader reads.
            ulong _ParentIdTemp = _Obj.ParentId;
            _Writer.Write ( _ParentIdTemp );

            // Return is written at its own field width, with no widening.
            _Writer.Write ( _Obj.Return );
            // The Int32 prefix counts the two-byte UTF-16 terminator, so an empty file name gives
            // 2, followed only by that terminator. GetByteCount throws on a null string, so
            // pFileName must be set before encoding.
            _Writer.Write ( Encoding.Unicode.GetByteCount ( _Obj.pFileName ) + 2 );
            // Appending a zero character before encoding produces the terminator that the +2 in
            // the prefix already counted, so prefix and payload agree.
            _Writer.Write ( System.Text.Encoding.Unicode.GetBytes ( _Obj.pFileName + "\0" ));

            ulong _ppErrorsTemp = _Obj.ppErrors;
            _Writer.Write ( _ppErrorsTemp );

            // The presence byte is written whether or not pHResult is. The value itself goes out
            // only when the flag is true, matching the loader's conditional read.
            _Writer.Write ( _Obj.bpHResultPtr );
            if ( _Obj.bpHResultPtr )
            {
                _Writer.Write ( _Obj.pHResult );
            }

            _Writer.Write ( _Obj.bpDefinesPtr );
            if ( _Obj.bpDefinesPtr )
            {
                // The defines are written through the shared macro encoder with no length of their
                // own, so their size must be part of EncodeSize.
                DX10PayloadLoader.EncodeD3D_SHADER_MACRO ( _Writer, _Obj.pDefines );
            }

            // Here pInclude is widened to an 8-byte slot, unlike in the preprocess records, which
            // write it at the field's own width.
            ulong _pIncludeTemp = _Obj.pInclude;
            _Writer.Write ( _pIncludeTemp );

            // The ASCII prefix adds one byte for the terminator width. For example, "fx_4_0" gives
            // 7, followed by 6 bytes and a zero.
            _Writer.Write ( Encoding.ASCII.GetByteCount ( _Obj.pProfile ) + 1 );
            _Writer.Write ( System.Text.Encoding.ASCII.GetBytes ( _Obj.pProfile + "\0" ));
            // HLSLFlags and FXFlags are written unwidened, matching the loader's direct reads.
            _Writer.Write ( _Obj.HLSLFlags );
            _Writer.Write ( _Obj.FXFlags );

            ulong _pDeviceTemp = _Obj.pDevice;
            _Writer.Write ( _pDeviceTemp );

            ulong _pPumpTemp = _Obj.pPump;
            _Writer.Write ( _pPumpTemp );

            ulong _ppEffectPoolTemp = _Obj.ppEffectPool;
            _Writer.Write ( _ppEffectPoolTemp );

            // The whole buffer is returned, including any zero tail left when EncodeSize exceeds
            // what was written.
            return _Data;
        }
        #endregion 

        #region EXPORT_D3DX10CreateEffectPoolFromMemory
        /// <summary>
        /// Reads a memory-based effect-pool record. DataLength comes right after Return, and the
        /// source bytes sit behind their own presence flag after the optional pHResult.
        /// pSrcFileName is read as ASCII, and the trailing fields match the file-based form up to
        /// pDevice.
        /// </summary>
        public static EXPORT_D3DX10CREATEEFFECTPOOLFROMMEMORY LoadEXPORT_D3DX10CREATEEFFECTPOOLFROMMEMORY( byte[] _Data )
        {
            uint count = 0;
            MemoryStream _Mem = new MemoryStream ( _Data, 0, _Data.Length );
            BinaryReader _Reader = new BinaryReader ( _Mem );
            EXPORT_D3DX10CREATEEFFECTPOOLFROMMEMORY _Obj = new EXPORT_D3DX10CREATEEFFECTPOOLFROMMEMORY ( );
            ulong _ParentIdTemp = 0;

            DX10PayloadLoader.Load ( ref _ParentIdTemp, _Reader );
            _Obj.ParentId = ( uint ) _ParentIdTemp;

            DX10PayloadLoader.Load ( ref _Obj.Return, _Reader );
            // DataLength is read at its field width and later sizes pData, so it must be read
            // before the data flag.
            DX10PayloadLoader.Load ( ref _Obj.DataLength, _Reader );

            ulong _pPumpTemp = 0;
            DX10PayloadLoader.Load ( ref _pPumpTemp, _Reader );
            _Obj.pPump = ( uint ) _pPumpTemp;

            ulong _ppEffectPoolTemp = 0;
            DX10PayloadLoader.Load ( ref _ppEffectPoolTemp, _Reader );
            _Obj.ppEffectPool = ( uint ) _ppEffectPoolTemp;

            ulong _ppErrorsTemp = 0;
            DX10PayloadLoader.Load ( ref _ppErrorsTemp, _Reader );
            _Obj.ppErrors = ( uint ) _ppErrorsTemp;

            _Obj.bpHResultPtr = _Reader.ReadBoolean ( );
            if ( _Obj.bpHResultPtr )
            {
                DX10PayloadLoader.Load ( ref _Obj.pHResult, _Reader );
            }

            // pData is optional. When this flag is false, no array is allocated and pData keeps
            // whatever value the record's constructor left.
            _Obj.bpDataPtr = _Reader.ReadBoolean ( );
            if ( _Obj.bpDataPtr )
            {
                // pData is held as 8-byte words, so the count is DataLength divided by 8 with the
                // remainder dropped. For example, DataLength 20 gives 2 words, and 16 bytes are
                // read. The encoder computes the same count, so both sides agree on where
                // pSrcFileName starts.
                count = (uint) _Obj.DataLength / 8;
				// The array is allocated at the computed size before LoadArray fills it.
				_Obj.pData = new ulong[count];
                DX10PayloadLoader.LoadArray ( ref _Obj.pData, count, _Reader );
            }
            
            // This record has only an ASCII source name, read with false.
            DX10PayloadLoader.Load ( ref _Obj.pSrcFileName, _Reader, false );

            _Obj.bpDefinesPtr = _Reader.ReadBoolean ( );
            if ( _Obj.bpDefinesPtr )
            {
                _Obj.pDefines = DX10PayloadLoader.LoadD3D_SHADER_MACRO ( _Reader );
            }

            ulong _pIncludeTemp = 0;
            DX10PayloadLoader.Load ( ref _pIncludeTemp, _Reader );
            _Obj.pInclude = ( uint ) _pIncludeTemp;

            DX10PayloadLoader.Load ( ref _Obj.pProfile, _Reader, false );
            DX10PayloadLoader.Load ( ref _Obj.HLSLFlags, _Reader );
            DX10PayloadLoader.Load ( ref _Obj.FXFlags, _Reader );

            ulong _pDeviceTemp = 0;
            DX10PayloadLoader.Load ( ref _pDeviceTemp, _Reader );
            _Obj.pDevice = ( uint ) _pDeviceTemp;

            return _Obj;
        }

        /// <summary>
        /// Mirrors the memory-based loader field for field. The data words are written only when
        /// bpDataPtr is true, and their count is recomputed from DataLength rather than from
        /// pData's length, so the two must agree for the output to fit EncodeSize.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DX10CREATEEFFECTPOOLFROMMEMORY ( EXPORT_D3DX10CREATEEFFECTPOOLFROMMEMORY _Obj )
        {
            byte[] _Data = new byte[_Obj.EncodeSize];
            uint count = 0;

            MemoryStream _Mem = new MemoryStream ( _Data, 0, _Data.Length );
            BinaryWriter _Writer = new BinaryWriter ( _Mem );

            ulong _ParentIdTemp = _Obj.ParentId;
            _Writer.Write ( _ParentIdTemp );

            _Writer.Write ( _Obj.Return );
            // DataLength is written at its own width before the pointer slots, matching its early
            // read in the loader.
            _Writer.Write ( _Obj.DataLength );

            ulong _pPumpTemp = _Obj.pPump;
            _Writer.Write ( _pPumpTemp );

            ulong _ppEffectPoolTemp = _Obj.ppEffectPool;
            _Writer.Write ( _ppEffectPoolTemp );

            ulong _ppErrorsTemp = _Obj.ppErrors;
            _Writer.Write ( _ppErrorsTemp );

            _Writer.Write ( _Obj.bpHResultPtr );
            if ( _Obj.bpHResultPtr )
            {
                _Writer.Write ( _Obj.pHResult );
            }

            _Writer.Write ( _Obj.bpDataPtr );
            if ( _Obj.bpDataPtr )
            {
                // This uses the same truncating division as the loader. For example, DataLength 7
                // gives count 0 and writes no words.
                count = (uint) _Obj.DataLength / 8;
                DX10PayloadLoader.EncodeArray ( _Writer, _Obj.pData, count );
            }

            // The ASCII prefix adds one byte for the single-byte terminator, so an empty
            // pSrcFileName gives 1 followed by one zero byte.
            _Writer.Write ( Encoding.ASCII.GetByteCount ( _Obj.pSrcFileName ) + 1 );
            _Writer.Write ( System.Text.Encoding.ASCII.GetBytes ( _Obj.pSrcFileName + "\0" ));
            _Writer.Write ( _Obj.bpDefinesPtr );
            if ( _Obj.bpDefinesPtr )
            {
                DX10PayloadLoader.EncodeD3D_SHADER_MACRO ( _Writer, _Obj.pDefines );
            }

            ulong _pIncludeTemp = _Obj.pInclude;
            _Writer.Write ( _pIncludeTemp );

            // The profile uses the same ASCII prefix-plus-terminator form as the source name.
            _Writer.Write ( Encoding.ASCII.GetByteCount ( _Obj.pProfile ) + 1 );
            _Writer.Write ( System.Text.Encoding.ASCII.GetBytes ( _Obj.pProfile + "\0" ));
            _Writer.Write ( _Obj.HLSLFlags );
            _Writer.Write ( _Obj.FXFlags );

            ulong _pDeviceTemp = _Obj.pDevice;
            _Writer.Write ( _pDeviceTemp );

            return _Data;
        }
        #endregion

        #region EXPORT_D3DX10CreateEffectPoolFromResourceA
        /// <summary>
        /// Reads an ANSI resource-based effect-pool record. hModule follows Return at its own
        /// width, and both names come after the optional pHResult as two consecutive ASCII strings,
        /// each with its own prefix.
        /// </summary>
        public static EXPORT_D3DX10CREATEEFFECTPOOLFROMRESOURCEA LoadEXPORT_D3DX10CREATEEFFECTPOOLFROMRESOURCEA( byte[] _Data )
        {
            MemoryStream _Mem = new MemoryStream ( _Data, 0, _Data.Length );
            BinaryReader _Reader = new BinaryReader ( _Mem );
            EXPORT_D3DX10CREATEEFFECTPOOLFROMRESOURCEA _Obj = new EXPORT_D3DX10CREATEEFFECTPOOLFROMRESOURCEA ( );
            ulong _ParentIdTemp = 0;

            DX10PayloadLoader.Load ( ref _ParentIdTemp, _Reader );
            _Obj.ParentId = ( uint ) _ParentIdTemp;

            DX10PayloadLoader.Load ( ref _Obj.Return, _Reader );
            // hModule is read directly rather than through an 8-byte ulong slot, so its wire width
            // is its field type's width.
            DX10PayloadLoader.Load ( ref _Obj.hModule, _Reader );

            ulong _pPumpTemp = 0;
            DX10PayloadLoader.Load ( ref _pPumpTemp, _Reader );
            _Obj.pPump = ( uint ) _pPumpTemp;

            ulong _ppEffectPoolTemp = 0;
            DX10PayloadLoader.Load ( ref _ppEffectPoolTemp, _Reader );
            _Obj.ppEffectPool = ( uint ) _ppEffectPoolTemp;

            ulong _ppErrorsTemp = 0;
            DX10PayloadLoader.Load ( ref _ppErrorsTemp, _Reader );
            _Obj.ppErrors = ( uint ) _ppErrorsTemp;

            _Obj.bpHResultPtr = _Reader.ReadBoolean ( );
            if ( _Obj.bpHResultPtr )
            {
                DX10PayloadLoader.Load ( ref _Obj.pHResult, _Reader );
            }

            // Each name carries its own length prefix, so reading the first one fully positions
            // the reader at the second.
            DX10PayloadLoader.Load ( ref _Obj.pResourceName, _Reader, false );
            DX10PayloadLoader.Load ( ref _Obj.pSrcFileName, _Reader, false );

            _Obj.bpDefinesPtr = _Reader.ReadBoolean ( );
            if ( _Obj.bpDefinesPtr )
            {
                _Obj.pDefines = DX10PayloadLoader.LoadD3D_SHADER_MACRO ( _Reader );
            }

            ulong _pIncludeTemp = 0;
            DX10PayloadLoader.Load ( ref _pIncludeTemp, _Reader );
            _Obj.pInclude = ( uint ) _pIncludeTemp;

            DX10PayloadLoader.Load ( ref _Obj.pProfile, _Reader, false );
            DX10PayloadLoader.Load ( ref _Obj.HLSLFlags, _Reader );
            DX10PayloadLoader.Load ( ref _Obj.FXFlags, _Reader );

            ulong _pDeviceTemp = 0;
            DX10PayloadLoader.Load ( ref _pDeviceTemp, _Reader );
            _Obj.pDevice = ( uint ) _pDeviceTemp;

            return _Obj;
        }

        /// <summary>
        /// Writes the ANSI resource record in loader order. Both names, and the profile, are ASCII
        /// with one-byte terminators counted in their prefixes.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DX10CREATEEFFECTPOOLFROMRESOURCEA ( EXPORT_D3DX10CREATEEFFECTPOOLFROMRESOURCEA _Obj )
        {
            byte[] _Data = new byte[_Obj.EncodeSize];

            MemoryStream _Mem = new MemoryStream ( _Data, 0, _Data.Length );
            BinaryWriter _Writer = new BinaryWriter ( _Mem );

            ulong _ParentIdTemp = _Obj.ParentId;
            _Writer.Write ( _ParentIdTemp );

            _Writer.Write ( _Obj.Return );
            // hModule is written unwidened, matching the loader's direct read, while the pointer
            // fields that follow are widened to 8 bytes.
            _Writer.Write ( _Obj.hModule );

            ulong _pPumpTemp = _Obj.pPump;
            _Writer.Write ( _pPumpTemp );

            ulong _ppEffectPoolTemp = _Obj.ppEffectPool;
            _Writer.Write ( _ppEffectPoolTemp );

            ulong _ppErrorsTemp = _Obj.ppErrors;
            _Writer.Write ( _ppErrorsTemp );

            _Writer.Write ( _Obj.bpHResultPtr );
            if ( _Obj.bpHResultPtr )
            {
                _Writer.Write ( _Obj.pHResult );
            }

            // Encoding.ASCII turns characters outside ASCII into '?'. GetByteCount and GetBytes
            // count the same way, so the prefix still matches, but such a name does not load back
            // unchanged.
            _Writer.Write ( Encoding.ASCII.GetByteCount ( _Obj.pResourceName ) + 1 );
            _Writer.Write ( System.Text.Encoding.ASCII.GetBytes ( _Obj.pResourceName + "\0" ));
            _Writer.Write ( Encoding.ASCII.GetByteCount ( _Obj.pSrcFileName ) + 1 );
            _Writer.Write ( System.Text.Encoding.ASCII.GetBytes ( _Obj.pSrcFileName + "\0" ));

            _Writer.Write ( _Obj.bpDefinesPtr );
            if ( _Obj.bpDefinesPtr )
            {
                DX10PayloadLoader.EncodeD3D_SHADER_MACRO ( _Writer, _Obj.pDefines );
            }

            ulong _pIncludeTemp = _Obj.pInclude;
            _Writer.Write ( _pIncludeTemp );

            _Writer.Write ( Encoding.ASCII.GetByteCount ( _Obj.pProfile ) + 1 );
            _Writer.Write ( System.Text.Encoding.ASCII.GetBytes ( _Obj.pProfile + "\0" ));
            _Writer.Write ( _Obj.HLSLFlags );
            _Writer.Write ( _Obj.FXFlags );

            ulong _pDeviceTemp = _Obj.pDevice;
            _Writer.Write ( _pDeviceTemp );

            return _Data;
        }
        #endregion

        #region EXPORT_D3DX10CreateEffectPoolFromResourceW
        /// <summary>
        /// Reads the wide resource-based effect-pool record. Its layout matches the ANSI form,
        /// except that both names are read with true to match the encoder's Unicode output.
        /// </summary>
        public static EXPORT_D3DX10CREATEEFFECTPOOLFROMRESOURCEW LoadEXPORT_D3DX10CREATEEFFECTPOOLFROMRESOURCEW( byte[] _Data )
        {
            MemoryStream _Mem = new MemoryStream ( _Data, 0, _Data.Length );
            BinaryReader _Reader = new BinaryReader ( _Mem );
            EXPORT_D3DX10CREATEEFFECTPOOLFROMRESOURCEW _Obj = new EXPORT_D3DX10CREATEEFFECTPOOLFROMRESOURCEW ( );
            ulong _ParentIdTemp = 0;

            DX10PayloadLoader.Load ( ref _ParentIdTemp, _Reader );
            _Obj.ParentId = ( uint ) _ParentIdTemp;

            DX10PayloadLoader.Load ( ref _Obj.Return, _Reader );
            DX10PayloadLoader.Load ( ref _Obj.hModule, _Reader );

            ulong _pPumpTemp = 0;
            DX10PayloadLoader.Load ( ref _pPumpTemp, _Reader );
            _Obj.pPump = ( uint ) _pPumpTemp;

            ulong _ppEffectPoolTemp = 0;
            DX10PayloadLoader.Load ( ref _ppEffectPoolTemp, _Reader );
            _Obj.ppEffectPool = ( uint ) _ppEffectPoolTemp;

            ulong _ppErrorsTemp = 0;
            DX10PayloadLoader.Load ( ref _ppErrorsTemp, _Reader );
            _Obj.ppErrors = ( uint ) _ppErrorsTemp;

            _Obj.bpHResultPtr = _Reader.ReadBoolean ( );
            if ( _Obj.bpHResultPtr )
            {
                DX10PayloadLoader.Load ( ref _Obj.pHResult, _Reader );
            }

            // Both names pass true here, while the ANSI record passes false for the same two
            // fields.
            DX10PayloadLoader.Load ( ref _Obj.pResourceName, _Reader, true );
            DX10PayloadLoader.Load ( ref _Obj.pSrcFileName, _Reader, true );

            _Obj.bpDefinesPtr = _Reader.ReadBoolean ( );
            if ( _Obj.bpDefinesPtr )
            {
                _Obj.pDefines = DX10PayloadLoader.LoadD3D_SHADER_MACRO ( _Reader );
            }

            ulong _pIncludeTemp = 0;
            DX10PayloadLoader.Load ( ref _pIncludeTemp, _Reader );
            _Obj.pInclude = ( uint ) _pIncludeTemp;

            // Even in this wide record the profile stays ASCII, read with false.
            DX10PayloadLoader.Load ( ref _Obj.pProfile, _Reader, false );
            DX10PayloadLoader.Load ( ref _Obj.HLSLFlags, _Reader );
            DX10PayloadLoader.Load ( ref _Obj.FXFlags, _Reader );

            ulong _pDeviceTemp = 0;
            DX10PayloadLoader.Load ( ref _pDeviceTemp, _Reader );
            _Obj.pDevice = ( uint ) _pDeviceTemp;

            return _Obj;
        }

        /// <summary>
        /// Writes the wide resource record. Only the two names differ from the ANSI encoder: each
        /// takes two bytes per UTF-16 code unit, with a two-byte terminator.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DX10CREATEEFFECTPOOLFROMRESOURCEW ( EXPORT_D3DX10CREATEEFFECTPOOLFROMRESOURCEW _Obj )
        {
            byte[] _Data = new byte[_Obj.EncodeSize];

            MemoryStream _Mem = new MemoryStream ( _Data, 0, _Data.Length );
            BinaryWriter _Writer = new BinaryWriter ( _Mem );

            ulong _ParentIdTemp = _Obj.ParentId;
            _Writer.Write ( _ParentIdTemp );

            _Writer.Write ( _Obj.Return );
            _Writer.Write ( _Obj.hModule );

            ulong _pPumpTemp = _Obj.pPump;
            _Writer.Write ( _pPumpTemp );

            ulong _ppEffectPoolTemp = _Obj.ppEffectPool;
            _Writer.Write ( _ppEffectPoolTemp );

            ulong _ppErrorsTemp = _Obj.ppErrors;
            _Writer.Write ( _ppErrorsTemp );

            _Writer.Write ( _Obj.bpHResultPtr );
            if ( _Obj.bpHResultPtr )
            {
                _Writer.Write ( _Obj.pHResult );
            }

            // For example, a 5-character resource name gives 10 + 2 = 12, followed by 12 bytes of
            // UTF-16 that include the terminator.
            _Writer.Write ( Encoding.Unicode.GetByteCount ( _Obj.pResourceName ) + 2 );
            _Writer.Write ( System.Text.Encoding.Unicode.GetBytes ( _Obj.pResourceName + "\0" ));
            _Writer.Write ( Encoding.Unicode.GetByteCount ( _Obj.pSrcFileName ) + 2 );
            _Writer.Write ( System.Text.Encoding.Unicode.GetBytes ( _Obj.pSrcFileName + "\0" ));

            _Writer.Write ( _Obj.bpDefinesPtr );
            if ( _Obj.bpDefinesPtr )
            {
                DX10PayloadLoader.EncodeD3D_SHADER_MACRO ( _Writer, _Obj.pDefines );
            }

            ulong _pIncludeTemp = _Obj.pInclude;
            _Writer.Write ( _pIncludeTemp );

            // The profile remains ASCII with its one-byte terminator, so this record mixes both
            // string forms.
            _Writer.Write ( Encoding.ASCII.GetByteCount ( _Obj.pProfile ) + 1 );
            _Writer.Write ( System.Text.Encoding.ASCII.GetBytes ( _Obj.pProfile + "\0" ));
            _Writer.Write ( _Obj.HLSLFlags );
            _Writer.Write ( _Obj.FXFlags );

            ulong _pDeviceTemp = _Obj.pDevice;
            // pDevice fills the last 8 bytes, so the record should end here when EncodeSize is
            // exact.
            _Writer.Write ( _pDeviceTemp);

            return _Data;
        }
        #endregion

        #region EXPORT_D3DX10PreprocessShaderFromFileA
        /// <summary>
        /// Reads an ANSI file-based preprocess record. After the ASCII file name come the optional
        /// defines, pInclude at its own width, three 8-byte pointer slots, and finally the optional
        /// pHResult, which ends the record.
        /// </summary>
        public static EXPORT_D3DX10PREPROCESSSHADERFROMFILEA LoadEXPORT_D3DX10PREPROCESSSHADERFROMFILEA( byte[] _Data )
        {
            MemoryStream _Mem = new MemoryStream ( _Data, 0, _Data.Length );
            BinaryReader _Reader = new BinaryReader ( _Mem );
            EXPORT_D3DX10PREPROCESSSHADERFROMFILEA _Obj = new EXPORT_D3DX10PREPROCESSSHADERFROMFILEA ( );
            ulong _ParentIdTemp = 0;

            DX10PayloadLoader.Load ( ref _ParentIdTemp, _Reader );
            _Obj.ParentId = ( uint ) _ParentIdTemp;

            DX10PayloadLoader.Load ( ref _Obj.Return, _Reader );
            // The file name is ASCII, read with false to pair with the encoder's ASCII bytes.
            DX10PayloadLoader.Load ( ref _Obj.pFileName, _Reader, false );

            _Obj.bpDefinesPtr = _Reader.ReadBoolean ( );
            if ( _Obj.bpDefinesPtr )
            {
                _Obj.pDefines = DX10PayloadLoader.LoadD3D_SHADER_MACRO ( _Reader );
            }

            // pInclude is read straight into its field rather than through an 8-byte ulong slot as
            // in the effect-pool records. Its width here is the field type's width, and the
            // encoder writes it the same way.
            DX10PayloadLoader.Load ( ref _Obj.pInclude, _Reader );
            ulong _pPumpTemp = 0;
            DX10PayloadLoader.Load ( ref _pPumpTemp, _Reader );
            _Obj.pPump = ( uint ) _pPumpTemp;

            ulong _ppShaderTextTemp = 0;
            DX10PayloadLoader.Load ( ref _ppShaderTextTemp, _Reader );
            // ppShaderText keeps only the low 32 bits of its 8-byte slot.
            _Obj.ppShaderText = ( uint ) _ppShaderTextTemp;

            ulong _ppErrorMsgsTemp = 0;
            DX10PayloadLoader.Load ( ref _ppErrorMsgsTemp, _Reader );
            _Obj.ppErrorMsgs = ( uint ) _ppErrorMsgsTemp;

            // The pHResult flag comes last in preprocess records, so when it is false the record
            // ends with this one byte.
            _Obj.bpHResultPtr = _Reader.ReadBoolean ( );
            if ( _Obj.bpHResultPtr )
            {
                DX10PayloadLoader.Load ( ref _Obj.pHResult, _Reader );
            }

            return _Obj;
        }

        /// <summary>
        /// Writes the ANSI file-based preprocess record in loader order, ending with the pHResult
        /// flag and its optional value.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DX10PREPROCESSSHADERFROMFILEA ( EXPORT_D3DX10PREPROCESSSHADERFROMFILEA _Obj )
        {
            byte[] _Data = new byte[_Obj.EncodeSize];

            MemoryStream _Mem = new MemoryStream ( _Data, 0, _Data.Length );
            BinaryWriter _Writer = new BinaryWriter ( _Mem );

            ulong _ParentIdTemp = _Obj.ParentId;
            _Writer.Write ( _ParentIdTemp );

            _Writer.Write ( _Obj.Return );
            // An empty file name gives prefix 1 and a single zero byte. A null one makes
            // GetByteCount throw.
            _Writer.Write ( Encoding.ASCII.GetByteCount ( _Obj.pFileName ) + 1 );
            _Writer.Write ( System.Text.Encoding.ASCII.GetBytes ( _Obj.pFileName + "\0" ));

            _Writer.Write ( _Obj.bpDefinesPtr );
            if ( _Obj.bpDefinesPtr )
            {
                DX10PayloadLoader.EncodeD3D_SHADER_MACRO ( _Writer, _Obj.pDefines );
            }

            // pInclude is written unwidened, matching the loader's direct read.
            _Writer.Write ( _Obj.pInclude );

            ulong _pPumpTemp = _Obj.pPump;
            _Writer.Write ( _pPumpTemp );

            ulong _ppShaderTextTemp = _Obj.ppShaderText;
            _Writer.Write ( _ppShaderTextTemp );

            ulong _ppErrorMsgsTemp = _Obj.ppErrorMsgs;
            _Writer.Write ( _ppErrorMsgsTemp );

            // Because pHResult is last, a false flag makes this byte the final byte of the record.
            _Writer.Write ( _Obj.bpHResultPtr );
            if ( _Obj.bpHResultPtr )
            {
                _Writer.Write ( _Obj.pHResult );
            }

            return _Data;
        }
        #endregion

        #region EXPORT_D3DX10PreprocessShaderFromFileW
        /// <summary>
        /// Reads the wide file-based preprocess record. The layout equals the ANSI form, except
        /// that pFileName is read with true.
        /// </summary>
        public static EXPORT_D3DX10PREPROCESSSHADERFROMFILEW LoadEXPORT_D3DX10PREPROCESSSHADERFROMFILEW( byte[] _Data )
        {
            MemoryStream _Mem = new MemoryStream ( _Data, 0, _Data.Length );
            BinaryReader _Reader = new BinaryReader ( _Mem );
            EXPORT_D3DX10PREPROCESSSHADERFROMFILEW _Obj = new EXPORT_D3DX10PREPROCESSSHADERFROMFILEW ( );
            ulong _ParentIdTemp = 0;

            DX10PayloadLoader.Load ( ref _ParentIdTemp, _Reader );
            _Obj.ParentId = ( uint ) _ParentIdTemp;

            DX10PayloadLoader.Load ( ref _Obj.Return, _Reader );
            // true pairs with the encoder's Unicode file name and its two-byte terminator.
            DX10PayloadLoader.Load ( ref _Obj.pFileName, _Reader, true );

            _Obj.bpDefinesPtr = _Reader.ReadBoolean ( );
            if ( _Obj.bpDefinesPtr )
            {
                _Obj.pDefines = DX10PayloadLoader.LoadD3D_SHADER_MACRO ( _Reader );
            }

            // pInclude is again read at its own width, not as an 8-byte slot.
            DX10PayloadLoader.Load ( ref _Obj.pInclude, _Reader );

            ulong _pPumpTemp = 0;
            DX10PayloadLoader.Load ( ref _pPumpTemp, _Reader );
            _Obj.pPump = ( uint ) _pPumpTemp;

            ulong _ppShaderTextTemp = 0;
            DX10PayloadLoader.Load ( ref _ppShaderTextTemp, _Reader );
            _Obj.ppShaderText = ( uint ) _ppShaderTextTemp;

            ulong _ppErrorMsgsTemp = 0;
            DX10PayloadLoader.Load ( ref _ppErrorMsgsTemp, _Reader );
            _Obj.ppErrorMsgs = ( uint ) _ppErrorMsgsTemp;

            _Obj.bpHResultPtr = _Reader.ReadBoolean ( );
            if ( _Obj.bpHResultPtr )
            {
                DX10PayloadLoader.Load ( ref _Obj.pHResult, _Reader );
            }

            return _Obj;
        }

        /// <summary>
        /// Writes the wide file-based preprocess record. Only the file name's encoding and prefix
        /// differ from the ANSI encoder.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DX10PREPROCESSSHADERFROMFILEW ( EXPORT_D3DX10PREPROCESSSHADERFROMFILEW _Obj )
        {
            byte[] _Data = new byte[_Obj.EncodeSize];

            MemoryStream _Mem = new MemoryStream ( _Data, 0, _Data.Length );
            BinaryWriter _Writer = new BinaryWriter ( _Mem );

            ulong _ParentIdTemp = _Obj.ParentId;
            _Writer.Write ( _ParentIdTemp );

            _Writer.Write ( _Obj.Return );
            // The prefix is the byte count plus two. For example, "s.fx" gives 8 + 2 = 10,
            // followed by 8 bytes and a zero.
            _Writer.Write ( Encoding.Unicode.GetByteCount ( _Obj.pFileName ) + 2 );
            _Writer.Write ( System.Text.Encoding.Unicode.GetBytes ( _Obj.pFileName + "\0" ));

            // The defines follow the file name directly, guarded by their one-byte presence flag.
            _Writer.Write ( _Obj.bpDefinesPtr );
            if ( _Obj.bpDefinesPtr )
            {
                DX10PayloadLoader.EncodeD3D_SHADER_MACRO ( _Writer, _Obj.pDefines );
            }

            // pInclude goes out unwidened, while the three fields after it are widened to 8 bytes.
            _Writer.Write ( _Obj.pInclude );
            ulong _pPumpTemp = _Obj.pPump;
            _Writer.Write ( _pPumpTemp );

            ulong _ppShaderTextTemp = _Obj.ppShaderText;
            _Writer.Write ( _ppShaderTextTemp );

            ulong _ppErrorMsgsTemp = _Obj.ppErrorMsgs;
            _Writer.Write ( _ppErrorMsgsTemp );

            _Writer.Write ( _Obj.bpHResultPtr );
            if ( _Obj.bpHResultPtr )
            {
                _Writer.Write ( _Obj.pHResult );
            }

            return _Data;
        }
        #endregion

        #region EXPORT_D3DX10PreprocessShaderFromMemory
        /// <summary>
        /// Reads a memory-based preprocess record. Unlike the memory-based effect-pool record, the
        /// source words have no presence flag and always follow SrcDataSize, with the ASCII file
        /// name after them.
        /// </summary>
        public static EXPORT_D3DX10PREPROCESSSHADERFROMMEMORY LoadEXPORT_D3DX10PREPROCESSSHADERFROMMEMORY( byte[] _Data )
        {
            uint count = 0;
            MemoryStream _Mem = new MemoryStream ( _Data, 0, _Data.Length );
            BinaryReader _Reader = new BinaryReader ( _Mem );
            EXPORT_D3DX10PREPROCESSSHADERFROMMEMORY _Obj = new EXPORT_D3DX10PREPROCESSSHADERFROMMEMORY ( );
            ulong _ParentIdTemp = 0;

            DX10PayloadLoader.Load ( ref _ParentIdTemp, _Reader );
            _Obj.ParentId = ( uint ) _ParentIdTemp;

            DX10PayloadLoader.Load ( ref _Obj.Return, _Reader );
            // SrcDataSize is read at its field width and immediately sizes the source array.
            DX10PayloadLoader.Load ( ref _Obj.SrcDataSize, _Reader );
            // The count is SrcDataSize divided by 8, truncated. For example, SrcDataSize 0 gives
            // an empty array with nothing read, and 17 gives 2 words, or 16 bytes.
            count = (uint) _Obj.SrcDataSize / 8;
            _Obj.pSrcData = new ulong[count];
            DX10PayloadLoader.LoadArray ( ref _Obj.pSrcData, count, _Reader );

            // The file name here is ASCII and follows the source words directly.
            DX10PayloadLoader.Load ( ref _Obj.pFileName, _Reader, false );

            _Obj.bpDefinesPtr = _Reader.ReadBoolean ( );
            if ( _Obj.bpDefinesPtr )
            {
                _Obj.pDefines = DX10PayloadLoader.LoadD3D_SHADER_MACRO ( _Reader );
            }

            // pInclude is read at its own width, as in the other preprocess records.
            DX10PayloadLoader.Load ( ref _Obj.pInclude, _Reader );

            ulong _pPumpTemp = 0;
            DX10PayloadLoader.Load ( ref _pPumpTemp, _Reader );
            _Obj.pPump = ( uint ) _pPumpTemp;

            ulong _ppShaderTextTemp = 0;
            DX10PayloadLoader.Load ( ref _ppShaderTextTemp, _Reader );
            _Obj.ppShaderText = ( uint ) _ppShaderTextTemp;

            ulong _ppErrorMsgsTemp = 0;
            DX10PayloadLoader.Load ( ref _ppErrorMsgsTemp, _Reader );
            _Obj.ppErrorMsgs = ( uint ) _ppErrorMsgsTemp;

            _Obj.bpHResultPtr = _Reader.ReadBoolean ( );
            if ( _Obj.bpHResultPtr )
            {
                DX10PayloadLoader.Load ( ref _Obj.pHResult, _Reader );
            }

            return _Obj;
        }

        /// <summary>
        /// Writes the memory-based preprocess record. The source words are always written, counted
        /// from SrcDataSize, so pSrcData and SrcDataSize must agree for the bytes to fit
        /// EncodeSize.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DX10PREPROCESSSHADERFROMMEMORY ( EXPORT_D3DX10PREPROCESSSHADERFROMMEMORY _Obj )
        {
            byte[] _Data = new byte[_Obj.EncodeSize];
            uint count = 0;

            MemoryStream _Mem = new MemoryStream ( _Data, 0, _Data.Length );
            BinaryWriter _Writer = new BinaryWriter ( _Mem );

            ulong _ParentIdTemp = _Obj.ParentId;
            _Writer.Write ( _ParentIdTemp );

            _Writer.Write ( _Obj.Return );
            _Writer.Write ( _Obj.SrcDataSize );

            // The count uses the same truncating division as the loader, so both sides place the
            // file-name prefix at the same offset.
            count = (uint )_Obj.SrcDataSize / 8;
            DX10PayloadLoader.EncodeArray ( _Writer, _Obj.pSrcData, count );

            // The ASCII name's prefix counts its one-byte terminator, and a null name makes
            // GetByteCount throw.
            _Writer.Write ( Encoding.ASCII.GetByteCount ( _Obj.pFileName ) + 1 );
            _Writer.Write ( System.Text.Encoding.ASCII.GetBytes ( _Obj.pFileName + "\0" ));

            _Writer.Write ( _Obj.bpDefinesPtr );
            if ( _Obj.bpDefinesPtr )
            {
                DX10PayloadLoader.EncodeD3D_SHADER_MACRO ( _Writer, _Obj.pDefines );
            }

            _Writer.Write ( _Obj.pInclude );

            ulong _pPumpTemp = _Obj.pPump;
            _Writer.Write ( _pPumpTemp );

            ulong _ppShaderTextTemp = _Obj.ppShaderText;
            _Writer.Write ( _ppShaderTextTemp );

            ulong _ppErrorMsgsTemp = _Obj.ppErrorMsgs;
            _Writer.Write ( _ppErrorMsgsTemp );

            _Writer.Write ( _Obj.bpHResultPtr );
            if ( _Obj.bpHResultPtr )
            {
                _Writer.Write ( _Obj.pHResult );
            }

            return _Data;
        }
        #endregion

        #region EXPORT_D3DX10PreprocessShaderFromResourceA
        /// <summary>
        /// Reads an ANSI resource-based preprocess record. hModule and then two ASCII names follow
        /// Return directly, before the optional defines. The record ends with the pointer slots and
        /// the optional pHResult.
        /// </summary>
        public static EXPORT_D3DX10PREPROCESSSHADERFROMRESOURCEA LoadEXPORT_D3DX10PREPROCESSSHADERFROMRESOURCEA( byte[] _Data )
        {
            MemoryStream _Mem = new MemoryStream ( _Data, 0, _Data.Length );
            BinaryReader _Reader = new BinaryReader ( _Mem );
            EXPORT_D3DX10PREPROCESSSHADERFROMRESOURCEA _Obj = new EXPORT_D3DX10PREPROCESSSHADERFROMRESOURCEA ( );
            ulong _ParentIdTemp = 0;

            DX10PayloadLoader.Load ( ref _ParentIdTemp, _Reader );
            _Obj.ParentId = ( uint ) _ParentIdTemp;

            DX10PayloadLoader.Load ( ref _Obj.Return, _Reader );
            // hModule is read at its field width.
            DX10PayloadLoader.Load ( ref _Obj.hModule, _Reader );

            // Two prefixed ASCII strings are read back to back, with each prefix bounding its own
            // string.
            DX10PayloadLoader.Load ( ref _Obj.pResourceName, _Reader, false );
            DX10PayloadLoader.Load ( ref _Obj.pSrcFileName, _Reader, false );

            _Obj.bpDefinesPtr = _Reader.ReadBoolean ( );
            if ( _Obj.bpDefinesPtr )
            {
                _Obj.pDefines = DX10PayloadLoader.LoadD3D_SHADER_MACRO ( _Reader );
            }

            // pInclude is read at its own width rather than as an 8-byte slot.
            DX10PayloadLoader.Load ( ref _Obj.pInclude, _Reader );

            ulong _pPumpTemp = 0;
            DX10PayloadLoader.Load ( ref _pPumpTemp, _Reader );
            _Obj.pPump = ( uint ) _pPumpTemp;

            ulong _ppShaderTextTemp = 0;
            DX10PayloadLoader.Load ( ref _ppShaderTextTemp, _Reader );
            _Obj.ppShaderText = ( uint ) _ppShaderTextTemp;

            ulong _ppErrorMsgsTemp = 0;
            DX10PayloadLoader.Load ( ref _ppErrorMsgsTemp, _Reader );
            _Obj.ppErrorMsgs = ( uint ) _ppErrorMsgsTemp;

            _Obj.bpHResultPtr = _Reader.ReadBoolean ( );
            if ( _Obj.bpHResultPtr )
            {
                DX10PayloadLoader.Load ( ref _Obj.pHResult, _Reader );
            }

            return _Obj;
        }

        /// <summary>
        /// Writes the ANSI resource-based preprocess record in the same order the loader reads it.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DX10PREPROCESSSHADERFROMRESOURCEA ( EXPORT_D3DX10PREPROCESSSHADERFROMRESOURCEA _Obj )
        {
            byte[] _Data = new byte[_Obj.EncodeSize];

            MemoryStream _Mem = new MemoryStream ( _Data, 0, _Data.Length );
            BinaryWriter _Writer = new BinaryWriter ( _Mem );

            ulong _ParentIdTemp = _Obj.ParentId;
            _Writer.Write ( _ParentIdTemp );

            _Writer.Write ( _Obj.Return );
            _Writer.Write ( _Obj.hModule );
            // Both names use an ASCII prefix plus a one-byte terminator. For example, "fx" gives
            // 3, followed by 3 bytes.
            _Writer.Write ( Encoding.ASCII.GetByteCount ( _Obj.pResourceName ) + 1 );
            _Writer.Write ( System.Text.Encoding.ASCII.GetBytes ( _Obj.pResourceName + "\0" ));

            _Writer.Write ( Encoding.ASCII.GetByteCount ( _Obj.pSrcFileName ) + 1 );
            _Writer.Write ( System.Text.Encoding.ASCII.GetBytes ( _Obj.pSrcFileName + "\0" ));

            _Writer.Write ( _Obj.bpDefinesPtr );
            if ( _Obj.bpDefinesPtr )
            {
                DX10PayloadLoader.EncodeD3D_SHADER_MACRO ( _Writer, _Obj.pDefines );
            }

            // pInclude is written unwidened to match the loader.
            _Writer.Write ( _Obj.pInclude );

            ulong _pPumpTemp = _Obj.pPump;
            _Writer.Write ( _pPumpTemp );

            ulong _ppShaderTextTemp = _Obj.ppShaderText;
            _Writer.Write ( _ppShaderTextTemp );

            ulong _ppErrorMsgsTemp = _Obj.ppErrorMsgs;
            _Writer.Write ( _ppErrorMsgsTemp );

            _Writer.Write ( _Obj.bpHResultPtr );
            if ( _Obj.bpHResultPtr )
            {
                _Writer.Write ( _Obj.pHResult );
            }

            return _Data;
        }
        #endregion

        #region EXPORT_D3DX10PreprocessShaderFromResourceW
        /// <summary>
        /// Reads the wide resource-based preprocess record. It matches the ANSI form, except that
        /// both names are read with true.
        /// </summary>
        public static EXPORT_D3DX10PREPROCESSSHADERFROMRESOURCEW LoadEXPORT_D3DX10PREPROCESSSHADERFROMRESOURCEW( byte[] _Data )
        {
            MemoryStream _Mem = new MemoryStream ( _Data, 0, _Data.Length );
            BinaryReader _Reader = new BinaryReader ( _Mem );
            EXPORT_D3DX10PREPROCESSSHADERFROMRESOURCEW _Obj = new EXPORT_D3DX10PREPROCESSSHADERFROMRESOURCEW ( );
            ulong _ParentIdTemp = 0;

            DX10PayloadLoader.Load ( ref _ParentIdTemp, _Reader );
            _Obj.ParentId = ( uint ) _ParentIdTemp;

            DX10PayloadLoader.Load ( ref _Obj.Return, _Reader );
            DX10PayloadLoader.Load ( ref _Obj.hModule, _Reader );

            // true for both names pairs with their Unicode encoding in the encoder.
            DX10PayloadLoader.Load ( ref _Obj.pResourceName, _Reader, true );
            DX10PayloadLoader.Load ( ref _Obj.pSrcFileName, _Reader, true );

            _Obj.bpDefinesPtr = _Reader.ReadBoolean ( );
            if ( _Obj.bpDefinesPtr )
            {
                _Obj.pDefines = DX10PayloadLoader.LoadD3D_SHADER_MACRO ( _Reader );
            }

            DX10PayloadLoader.Load ( ref _Obj.pInclude, _Reader );

            ulong _pPumpTemp = 0;
            DX10PayloadLoader.Load ( ref _pPumpTemp, _Reader );
            _Obj.pPump = ( uint ) _pPumpTemp;

            ulong _ppShaderTextTemp = 0;
            DX10PayloadLoader.Load ( ref _ppShaderTextTemp, _Reader );
            _Obj.ppShaderText = ( uint ) _ppShaderTextTemp;

            ulong _ppErrorMsgsTemp = 0;
            DX10PayloadLoader.Load ( ref _ppErrorMsgsTemp, _Reader );
            _Obj.ppErrorMsgs = ( uint ) _ppErrorMsgsTemp;

            _Obj.bpHResultPtr = _Reader.ReadBoolean ( );
            if ( _Obj.bpHResultPtr )
            {
                DX10PayloadLoader.Load ( ref _Obj.pHResult, _Reader );
            }

            return _Obj;
        }

        /// <summary>
        /// Writes the wide resource-based preprocess record. The names are UTF-16 with two-byte
        /// terminators, and the rest matches the ANSI encoder.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DX10PREPROCESSSHADERFROMRESOURCEW ( EXPORT_D3DX10PREPROCESSSHADERFROMRESOURCEW _Obj )
        {
            byte[] _Data = new byte[_Obj.EncodeSize];

            MemoryStream _Mem = new MemoryStream ( _Data, 0, _Data.Length );
            BinaryWriter _Writer = new BinaryWriter ( _Mem );

            ulong _ParentIdTemp = _Obj.ParentId;
            _Writer.Write ( _ParentIdTemp );

            _Writer.Write ( _Obj.Return );
            _Writer.Write ( _Obj.hModule );
            // Each prefix is the UTF-16 byte count plus 2. An empty name gives 2 and just the
            // terminator.
            _Writer.Write ( Encoding.Unicode.GetByteCount ( _Obj.pResourceName ) + 2 );
            _Writer.Write ( System.Text.Encoding.Unicode.GetBytes ( _Obj.pResourceName + "\0" ));

            _Writer.Write ( Encoding.Unicode.GetByteCount ( _Obj.pSrcFileName ) + 2 );
            _Writer.Write ( System.Text.Encoding.Unicode.GetBytes ( _Obj.pSrcFileName + "\0" ));

            _Writer.Write ( _Obj.bpDefinesPtr );
            if ( _Obj.bpDefinesPtr )
            {
                DX10PayloadLoader.EncodeD3D_SHADER_MACRO ( _Writer, _Obj.pDefines );
            }

            // pInclude is written at its own width, as in every preprocess encoder.
            _Writer.Write ( _Obj.pInclude );

            ulong _pPumpTemp = _Obj.pPump;
            _Writer.Write ( _pPumpTemp );

            ulong _ppShaderTextTemp = _Obj.ppShaderText;
            _Writer.Write ( _ppShaderTextTemp );

            ulong _ppErrorMsgsTemp = _Obj.ppErrorMsgs;
            _Writer.Write ( _ppErrorMsgsTemp );

            _Writer.Write ( _Obj.bpHResultPtr );
            if ( _Obj.bpHResultPtr )
            {
                _Writer.Write ( _Obj.pHResult );
            }

            return _Data;
        }
        #endregion

        #region GenCaptSysInfo
        /// <summary>
        /// Reads a GenCaptSysInfo record as two length-prefixed byte runs. Unlike the call records,
        /// it has no ParentId, and both runs are kept as raw byte arrays rather than decoded into
        /// strings.
        /// </summary>
        public static GenCaptSysInfo LoadGenCaptSysInfo( byte[] _Data )
        {
            uint count = 0;
            MemoryStream _Mem = new MemoryStream ( _Data, 0, _Data.Length );
            BinaryReader _Reader = new BinaryReader ( _Mem );
            GenCaptSysInfo _Obj = new GenCaptSysInfo ( );

            // CaptureDate_str_length is the byte count of Capture_Date. It is cast to uint to size
            // the array, and a length of zero gives an empty array with nothing read.
            DX10PayloadLoader.Load ( ref _Obj.CaptureDate_str_length, _Reader );
            count = (uint)_Obj.CaptureDate_str_length;
            _Obj.Capture_Date = new byte[ count ];
            DX10PayloadLoader.LoadArray ( ref _Obj.Capture_Date, count, _Reader );

            // The second length is read right after the first run, so the first length must be
            // exact for Info_str_length to be found.
            DX10PayloadLoader.Load ( ref _Obj.Info_str_length, _Reader );
            count = (uint)_Obj.Info_str_length;
            _Obj.Info_string = new byte[ count ];
            DX10PayloadLoader.LoadArray ( ref _Obj.Info_string, count, _Reader );
            // Any bytes after Info_string are ignored.
            return _Obj;
        }
        #endregion
    }
}
