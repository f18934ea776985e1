/*
 * Defines the records for ID3D10Asynchronous calls, D3DX10 exported functions and generic data
 * blocks as nested classes of DX10PayloadLoader. Each record has public fields for the call's
 * values and an EncodeSize property that adds up the record's byte count. Each sum starts from
 * fixed widths. It then adds 5 plus the ASCII byte count for each ANSI string, 6 plus the UTF-16
 * byte count for each wide string, one byte for each presence flag, and each flagged block only
 * when its flag is true. EncodeSize is declared with new, so it hides the base member instead of
 * overriding it, and callers reach it only through a reference typed as the concrete class. Every
 * string that EncodeSize reads must be non-null first, because Encoding.GetByteCount throws
 * ArgumentNullException on a null string.
 */
using System.Text;
using System.Windows.Forms;
using gpu_shader_create_load_info_t = Database.Liaisons.DX10.DX10PayloadLoader.D3DX10_IMAGE_LOAD_INFO;
using Database.Liaisons.DX10;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        //
        // ID3D10Asynchronous
        //
        public class ID3D10ASYNCHRONOUS_ADDREF : ApiLog {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            /// <summary>
            /// The size is fixed at 8 + 8 + 4 = 20 bytes, and no field value changes it, so every
            /// ADDREF record counts the same. Because the property is declared with new, code that
            /// holds this object as an ApiLog reads the base EncodeSize, not this 20.
            /// </summary>
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                  //paylaod
                    sizeInBytes += 8;                  //payload
                    sizeInBytes += 4;                  //payload
                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// Begin records have the same shape as End records: two ids and a fixed size. The result
        /// does not depend on ParentId or ObjectId.
        /// </summary>
        public class ID3D10ASYNCHRONOUS_BEGIN : ApiLog {
            public uint ParentId;
            public uint ObjectId;
            /// <summary>
            /// The size is always 16 bytes (8 + 8). Unlike ADDREF, no 4-byte step is added for a
            /// return value, and this class has no Return field.
            /// </summary>
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                  //paylaod
                    sizeInBytes += 8;                  //payload
                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// End records mirror Begin records field for field. Only the type tells the two calls
        /// apart.
        /// </summary>
        public class ID3D10ASYNCHRONOUS_END : ApiLog {
            public uint ParentId;
            public uint ObjectId;
            /// <summary>
            /// The size is a constant 16 bytes, the same as Begin. Changing one without the other
            /// makes the two record kinds differ in size.
            /// </summary>
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                  //paylaod
                    sizeInBytes += 8;                  //payload
                    return sizeInBytes;
                }
            }
        }

        public partial class ID3D10ASYNCHRONOUS_GETDATA : ApiLog {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public bool    bpDataPtr;                  //payload bool flag
            /// <summary>
            /// pData is held as a uint, so it stores the recorded pointer value itself and not any
            /// of the bytes it points to. DataSize and GetDataFlags sit beside it as plain 32-bit
            /// values.
            /// </summary>
            public uint    pData;                      //payload ptr
            public uint    DataSize;                   //payload uint32
            public uint    GetDataFlags;               //payload uint32
        }
        //
        // Top level APIs
        //
        public partial class EXPORT_D3DX10CREATEASYNCEFFECTPOOLCREATEPROCESSOR : ApiLog {
            /// <summary>
            /// Fixed widths total 63 bytes. To these it adds the ASCII counts of pFileName and
            /// pProfile, plus D3D_SHADER_MACRO.EncodeSize when bpDefinesPtr is true. For "fx.fx"
            /// and "fx_4_0" with no defines: 63 + 5 + 6 = 74. The fields read here are declared
            /// with the rest of this partial class.
            /// </summary>
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                    //pFunctionListHeader
                    sizeInBytes += 4;                    //payload uint32
                    // A string costs at least 5 bytes even when empty: an empty name adds 5 and
                    // "a.fx" adds 9. A null pFileName makes GetByteCount throw, so the name must
                    // be set before EncodeSize is read.
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pFileName));    //pData
                    // The flag byte is always counted, whether or not the defines follow.
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpDefinesPtr)
                    {
                        // EncodeSize is read through the type name D3D_SHADER_MACRO, so it adds
                        // the same amount whatever the pDefines value holds. Only the flag decides
                        // whether it is counted.
                        sizeInBytes += D3D_SHADER_MACRO.EncodeSize;
                    }

                    sizeInBytes += 8;                    //payload
                    // pProfile is sized like pFileName: 5 plus one byte per character for plain
                    // ASCII text, so "fx_4_0" adds 11.
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pProfile));    //pData
                    sizeInBytes += 4;                    //payload uint32
                    sizeInBytes += 4;                    //payload uint32
                    sizeInBytes += 8;                    //payload
                    sizeInBytes += 8;                    //payload
                    sizeInBytes += 8;                    //payload
                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// Records a file-loader creation with an ANSI path. The size is 25 bytes plus the ASCII
        /// byte count of pFileName, so "tex.dds" (7 characters) gives 32.
        /// </summary>
        public class EXPORT_D3DX10CREATEASYNCFILELOADERA : ApiLog {
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                  //paylaod
                    sizeInBytes += 4;                  //paylaod
                    // Encoding.ASCII counts one byte per character for plain ASCII text, so this
                    // step grows with the character count, not with a UTF-8 or UTF-16 size.
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pFileName)); //paylaod
                    sizeInBytes += 8;                  //paylaod
                    return sizeInBytes;
                }
            }
            /// <summary>
            /// Declaring these fields after the property has no effect on the result. EncodeSize
            /// reads only pFileName, and ParentId, Return and ppDataLoader are covered by the fixed
            /// steps, whatever their values.
            /// </summary>
            public uint ParentId;
            public uint Return;
            public string pFileName;                   //payload ANSI string
            public uint ppDataLoader;                  //payload pointer

        }

        /// <summary>
        /// The wide-path twin of the ANSI file loader. The size is 26 bytes plus two bytes per
        /// UTF-16 code unit of pFileName, so "tex.dds" gives 26 + 14 = 40.
        /// </summary>
        public class EXPORT_D3DX10CREATEASYNCFILELOADERW : ApiLog {
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;
                    sizeInBytes += 8;                      //paylaod
                    sizeInBytes += 4;                      //paylaod
                    // Encoding.Unicode is UTF-16 little-endian, so GetByteCount returns twice the
                    // string's Length. The fixed part here is 6, not the 5 used for ANSI strings,
                    // so an empty wide name still costs 6 bytes.
                    sizeInBytes += (uint)(6 + Encoding.Unicode.GetByteCount(pFileName));  //paylaod
                    sizeInBytes += 8;                      //paylaod
                    return sizeInBytes;
                }
            }
            public uint ParentId;
            public uint Return;
            public string pFileName;                   //payload Unicode string
            public uint ppDataLoader;                  //payload pointer
        }

        /// <summary>
        /// Sizes a memory-loader record: 29 fixed bytes, plus the loader's data block when
        /// bpDataPtr is true.
        /// </summary>
        public class EXPORT_D3DX10CREATEASYNCMEMORYLOADER : ApiLog {
            public uint ParentId;
            public uint Return;
            public ulong cbData;                       //paylaod
            public bool    bpDataPtr;                  //payload bool flag
            /// <summary>
            /// The array holds ulong elements, so the data is kept in 8-byte units. EncodeSize
            /// never reads the array's length; it works the block size out from cbData alone.
            /// </summary>
            public ulong[] pData;                      //paylaod
            public uint ppDataLoader;                  //payload pointer

            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;
                    uint nPayloadCount = 0;

                    sizeInBytes += 8;                       //paylaod
                    sizeInBytes += 4;                       //paylaod
                    sizeInBytes += 8;                       //paylaod
                    // This flag byte is counted even when no data block follows, so a record with
                    // bpDataPtr false is exactly 29 bytes.
                    sizeInBytes += 1;                       //payload flag

                    if( bpDataPtr )
                    {
                        // The uint cast applies to cbData before the division, and integer
                        // division drops any remainder, so only whole 8-byte units count. With
                        // cbData = 20, nPayloadCount is 2 and 16 bytes are added; with cbData = 7,
                        // nothing is added. When bpDataPtr is false, cbData is ignored.
                        nPayloadCount    = (uint)cbData / 8;
                        sizeInBytes     += (nPayloadCount * 8);
                    }

                    sizeInBytes += 8;                       //paylaod
                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// Records a resource-loader creation with an ANSI resource name. The size is 33 bytes plus
        /// the ASCII byte count of pSrcResource, so "IDR_TEX" gives 40.
        /// </summary>
        public class EXPORT_D3DX10CREATEASYNCRESOURCELOADERA : ApiLog {
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;
                    sizeInBytes += 8;                          //paylaod
                    sizeInBytes += 4;                          //paylaod
                    sizeInBytes += 8;                          //paylaod
                    // The module handle's 8 bytes are counted just before this step. The name
                    // comes after them at 5 plus its length, so an empty name still adds 5.
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pSrcResource));   //paylaod
                    sizeInBytes += 8;                          //paylaod
                    return sizeInBytes;
                }
            }
            public uint ParentId;
            public uint Return;
            public ulong hSrcModule;                   //payload
            public string pSrcResource;                //paylaod ANSI string
            public uint ppDataLoader;                  //payload pointer
        }

        /// <summary>
        /// The wide-name twin of the ANSI resource loader. The size is 34 bytes plus twice the
        /// UTF-16 length of pSrcResource, so "IDR_TEX" gives 34 + 14 = 48.
        /// </summary>
        public class EXPORT_D3DX10CREATEASYNCRESOURCELOADERW : ApiLog {
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    // The 6-byte base here matches the other wide strings in this file. A null
                    // pSrcResource throws before any size is returned.
                    sizeInBytes += (uint)(6 + Encoding.Unicode.GetByteCount(pSrcResource));      //paylaod
                    sizeInBytes += 8;                    //paylaod
                    return sizeInBytes;
                }
            }
            public uint ParentId;
            public uint Return;
            public ulong hSrcModule;                   //payload
            public string pSrcResource;                //Unicode string payload
            public uint ppDataLoader;                  //payload pointer
        }

        /// <summary>
        /// Sizes the shader-preprocess processor record: 50 fixed bytes, plus the ASCII length of
        /// pFileName, plus D3D_SHADER_MACRO.EncodeSize when bpDefinesPtr is true. "shader.fx" with
        /// no defines gives 59.
        /// </summary>
        public class EXPORT_D3DX10CREATEASYNCSHADERPREPROCESSPROCESSOR : ApiLog {
            public uint ParentId;
            public uint Return;
            public string pFileName;                   //payload ANSI string
            public bool  bpDefinesPtr;                 //payload bool Flag
            /// <summary>
            /// A single macro value. Its contents never change the size, because only the type's
            /// size is added, and only when bpDefinesPtr is true.
            /// </summary>
            public D3D_SHADER_MACRO pDefines;                 //payload bool Data
            public ulong pInclude;                     //paylaod
            public uint ppShaderText;                  //payload
            public uint ppErrorBuffer;                 //payload
            public uint ppProcessor;                   //payload
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                    //pFunctionListHeader
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pFileName));    //payload
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpDefinesPtr)
                    {
                        sizeInBytes += D3D_SHADER_MACRO.EncodeSize;
                    }

                    // After the optional defines, four 8-byte steps follow. They add 32 bytes
                    // whatever pInclude or the output pointer fields hold.
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// Sizes the shader-resource-view processor record: 29 fixed bytes, plus the load-info size
        /// when bpLoadInfoPtr is true.
        /// </summary>
        public class EXPORT_D3DX10CREATEASYNCSHADERRESOURCEVIEWPROCESSOR : ApiLog {
            public uint ParentId;
            public uint Return;
            public uint pDevice;                       //paylaod
            public bool  bpLoadInfoPtr;                //payload bool Flag
            /// <summary>
            /// gpu_shader_create_load_info_t is the using alias for D3DX10_IMAGE_LOAD_INFO, so this
            /// field has that type.
            /// </summary>
            public gpu_shader_create_load_info_t pLoadInfo;                //payload bool Data
            public uint ppDataProcessor;               //payload
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 1;                    //payload flag

                    if (bpLoadInfoPtr)
                    {
                        // Through the alias, this adds the same size that the texture processor
                        // adds when it names D3DX10_IMAGE_LOAD_INFO directly. The two records
                        // therefore stay equal in size for equal flags.
                        sizeInBytes += gpu_shader_create_load_info_t.EncodeSize;
                    }

                    sizeInBytes += 8;                    //paylaod
                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// Sizes the texture-info processor record: 21 fixed bytes, plus
        /// D3DX10_IMAGE_INFO.EncodeSize when bpImageInfoPtr is true. There is no device step here,
        /// so it is 8 bytes shorter than the texture processor.
        /// </summary>
        public class EXPORT_D3DX10CREATEASYNCTEXTUREINFOPROCESSOR : ApiLog {
            public uint ParentId;
            public uint Return;
            public bool  bpImageInfoPtr;               //payload bool Flag
            public D3DX10_IMAGE_INFO pImageInfo;              //payload bool Data
            public uint ppDataProcessor;               //payload
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 1;                    //payload flag

                    if (bpImageInfoPtr)
                    {
                        // The image-info size comes from the type, so it is the same for any
                        // pImageInfo value. A false flag leaves the record at exactly 21 bytes.
                        sizeInBytes += D3DX10_IMAGE_INFO.EncodeSize;
                    }

                    sizeInBytes += 8;                    //paylaod
                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// Sizes the texture processor record. Its fields and steps match the shader-resource-view
        /// processor, giving 29 bytes plus the load-info size when bpLoadInfoPtr is true.
        /// </summary>
        public class EXPORT_D3DX10CREATEASYNCTEXTUREPROCESSOR : ApiLog {
            public uint ParentId;
            public uint Return;
            public uint pDevice;                       //paylaod
            public bool  bpLoadInfoPtr;                //payload bool Flag
            public gpu_shader_create_load_info_t pLoadInfo;                //payload bool Data
            public uint ppDataProcessor;               //payload
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 1;                    //payload flag

                    if (bpLoadInfoPtr)
                    {
                        // This names the type directly, where the sibling class uses its alias;
                        // both resolve to D3DX10_IMAGE_LOAD_INFO, so the added size is identical.
                        sizeInBytes += D3DX10_IMAGE_LOAD_INFO.EncodeSize;
                    }

                    sizeInBytes += 8;                    //paylaod
                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// Records an effect created from an ANSI file. The size is 80 fixed bytes plus the ASCII
        /// lengths of pFileName and pProfile, with 4 more when bpHResultPtr is true and the macro
        /// size when bpDefinesPtr is true. "effect.fx" and "fx_4_0" with neither block come to 95;
        /// with pHResult recorded, 99.
        /// </summary>
        public class EXPORT_D3DX10CREATEEFFECTFROMFILEA : ApiLog {
            public uint ParentId;
            public uint Return;
            public string pFileName;                   //payload ANSI string
            public uint ppEffect;                      //payload
            public uint ppErrors;                      //payload
            public bool  bpHResultPtr;                 //payload bool Flag
            public uint pHResult;                      //paylaod
            public bool  bpDefinesPtr;                 //payload bool Flag
            public D3D_SHADER_MACRO pDefines;                 //payload bool Data
            public uint pInclude;                      //paylaod
            public string pProfile;                    //payload ANSI string
            public uint HLSLFlags;                     //payload
            public uint FXFlags;                       //payload
            public uint pDevice;                       //payload
            public uint pEffectPool;                   //payload
            public uint pPump;                         //payload
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                    //pFunctionListHeader
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pFileName));    //pData
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 1;                    //pDataFlag

                    // pHResult is a uint, and its 4 bytes are counted only when the flag before it
                    // is true.
                    if (bpHResultPtr)
                    {
                        sizeInBytes += 4;
                    }

                    // This second flag byte belongs to the defines. Both flag bytes are always
                    // counted, so a record without either block still spends 2 bytes on flags.
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpDefinesPtr)
                    {
                        sizeInBytes += D3D_SHADER_MACRO.EncodeSize;
                    }

                    sizeInBytes += 8;                    //paylaod
                    // pProfile is an ANSI string, so a null profile throws here just as a null
                    // file name does.
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pProfile));    //pData
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// The wide-path variant of effect-from-file. pFileName costs 6 plus two bytes per UTF-16
        /// unit, giving 81 fixed bytes. "effect.fx" and "fx_4_0" with no blocks come to 81 + 18 + 6
        /// = 105.
        /// </summary>
        public class EXPORT_D3DX10CREATEEFFECTFROMFILEW : ApiLog {
            public uint ParentId;
            public uint Return;
            public string pFileName;                   //payload unicode string
            public uint ppEffect;                      //payload
            public uint ppErrors;                      //payload
            public bool  bpHResultPtr;                 //payload bool Flag
            public uint pHResult;                      //paylaod
            public bool  bpDefinesPtr;                 //payload bool Flag
            public D3D_SHADER_MACRO pDefines;                 //payload bool Data
            public uint pInclude;                      //paylaod
            public string pProfile;                    //payload ANSI string
            public uint HLSLFlags;                     //payload
            public uint FXFlags;                       //payload
            public uint pDevice;                       //payload
            public uint pEffectPool;                   //payload
            public uint pPump;                         //payload
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                    //pFunctionListHeader
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += (uint)(6 + Encoding.Unicode.GetByteCount(pFileName));    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpHResultPtr)
                    {
                        sizeInBytes += 4;
                    }

                    sizeInBytes += 1;                    //pDataFlag

                    if (bpDefinesPtr)
                    {
                        sizeInBytes += D3D_SHADER_MACRO.EncodeSize;
                    }

                    sizeInBytes += 8;                    //paylaod
                    // pProfile is still sized with Encoding.ASCII here, even though the file name
                    // above is sized as UTF-16, so the profile adds 5 plus its character count.
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pProfile));    //pData
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// Records an effect created from memory: 89 fixed bytes plus the ASCII lengths of
        /// pSrcFileName and pProfile, and three optional blocks. With DataLength 1000, "mem.fx",
        /// "fx_4_0", pHResult and data present and no defines: 89 + 6 + 6 + 4 + 1000 = 1105.
        /// </summary>
        public class EXPORT_D3DX10CREATEEFFECTFROMMEMORY : ApiLog {
            public uint ParentId;
            public uint Return;
            public ulong DataLength;                   //paylaod
            public uint pEffectPool;                   //paylaod
            public uint pPump;                         //paylaod
            public uint ppEffect;                      //payload
            public uint ppErrors;                      //payload
            public bool  bpHResultPtr;                 //payload bool Flag
            public uint pHResult;                      //paylaod
            public bool  bpDataPtr;                    //payload bool Flag
            /// <summary>
            /// The effect bytes are kept as ulong elements. EncodeSize works their size out from
            /// DataLength alone and never reads this array.
            /// </summary>
            public ulong[] pData;                      //paylaod
            public string pSrcFileName;                //payload ANSI string
            public bool  bpDefinesPtr;                 //payload bool Flag
            public D3D_SHADER_MACRO pDefines;                 //payload bool Data
            public uint pInclude;                      //paylaod
            public string pProfile;                    //payload ANSI string
            public uint HLSLFlags;                     //payload
            public uint FXFlags;                       //payload
            public uint pDevice;                       //payload
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;
                    uint nPayloadCount = 0;

                    sizeInBytes += 8;                    //pFunctionListHeader
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpHResultPtr)
                    {
                        sizeInBytes += 4;
                    }

                    sizeInBytes += 1;                    //pDataFlag

                    if (bpDataPtr)                       //pData
                    {
                        // As in the memory loader, DataLength is cast to uint and then divided, so
                        // a trailing partial unit is dropped: 1001 gives 125 units, or 1000 bytes.
                        nPayloadCount    = (uint)DataLength / 8;
                        sizeInBytes     += (nPayloadCount * 8);
                    }

                    // pSrcFileName is counted whether or not the data block was present, so it
                    // must be non-null even when bpDataPtr is false.
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pSrcFileName));    //pData
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpDefinesPtr)
                    {
                        sizeInBytes += D3D_SHADER_MACRO.EncodeSize;
                    }

                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pProfile));    //pData
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// Records an effect created from an ANSI resource: 93 fixed bytes plus the ASCII lengths
        /// of pResourceName, pSrcFileName and pProfile. "IDR_FX", "a.fx" and "fx_4_0" with no
        /// blocks come to 93 + 6 + 4 + 6 = 109; recording pHResult makes it 113.
        /// </summary>
        public class EXPORT_D3DX10CREATEEFFECTFROMRESOURCEA : ApiLog {
            public uint ParentId;
            public uint Return;
            public ulong hModule;                      //paylaod method
            public uint pEffectPool;                   //paylaod method
            public uint pPump;                         //paylaod method
            public uint ppEffect;                      //payload
            public uint ppErrors;                      //payload
            public bool  bpHResultPtr;                 //payload bool Flag
            public uint pHResult;                      //paylaod
            public string pResourceName;               //payload ANSI string
            public string pSrcFileName;                //payload
            public bool  bpDefinesPtr;                 //payload bool Flag
            public D3D_SHADER_MACRO pDefines;                 //payload
            public uint pInclude;                      //paylaod
            public string pProfile;                    //payload ANSI string
            public uint HLSLFlags;                     //payload
            public uint FXFlags;                       //payload
            public uint pDevice;                       //payload
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                    //pFunctionListHeader
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpHResultPtr)
                    {
                        sizeInBytes += 4;
                    }

                    // The two names sit next to each other with no flag between them, and each
                    // carries its own 5-byte base. Two empty names therefore still cost 10 bytes.
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pResourceName));    //pData
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pSrcFileName));    //pData
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpDefinesPtr)
                    {
                        sizeInBytes += D3D_SHADER_MACRO.EncodeSize;
                    }

                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pProfile));    //pData
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// The wide variant of effect-from-resource: 95 fixed bytes. Both resource strings are
        /// UTF-16 and pProfile is ASCII. "IDR_FX", "a.fx" and "fx_4_0" with no blocks come to 95 +
        /// 12 + 8 + 6 = 121.
        /// </summary>
        public class EXPORT_D3DX10CREATEEFFECTFROMRESOURCEW : ApiLog {
            public uint ParentId;
            public uint Return;
            public ulong hModule;                      //paylaod method
            public uint pEffectPool;                   //paylaod method
            public uint pPump;                         //paylaod method
            public uint ppEffect;                      //payload
            public uint ppErrors;                      //payload
            public bool  bpHResultPtr;                 //payload bool Flag
            public uint pHResult;                      //paylaod
            public string pResourceName;               //payload Unicode string
            public string pSrcFileName;                //Unicode string payload
            public bool  bpDefinesPtr;                 //payload bool Flag
            public D3D_SHADER_MACRO pDefines;                 //payload
            public uint pInclude;                      //paylaod
            public string pProfile;                    //ANSI string payload
            public uint HLSLFlags;                     //payload
            public uint FXFlags;                       //payload
            public uint pDevice;                       //payload
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                    //pFunctionListHeader
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpHResultPtr)
                    {
                        sizeInBytes += 4;
                    }

                    // Each wide name adds 6 plus twice its Length, so "IDR_FX" adds 18 and an
                    // empty name adds 6.
                    sizeInBytes += (uint)(6 + Encoding.Unicode.GetByteCount(pResourceName));    //pData
                    sizeInBytes += (uint)(6 + Encoding.Unicode.GetByteCount(pSrcFileName));    //pData
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpDefinesPtr)
                    {
                        sizeInBytes += D3D_SHADER_MACRO.EncodeSize;
                    }

                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pProfile));    //pData
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// Records an effect pool created from an ANSI file: 72 fixed bytes plus the ASCII lengths
        /// of pFileName and pProfile, with the same optional HRESULT and defines blocks as the
        /// effect records. "pool.fx" and "fx_4_0" with no blocks come to 85.
        /// </summary>
        public class EXPORT_D3DX10CREATEEFFECTPOOLFROMFILEA : ApiLog {
            public uint ParentId;
            public uint Return;
            public string pFileName;                   //payload ANSI string
            public uint ppErrors;                      //payload
            public bool  bpHResultPtr;                 //payload bool Flag
            public uint pHResult;                      //paylaod
            public bool  bpDefinesPtr;                 //payload bool Flag
            public D3D_SHADER_MACRO pDefines;                 //payload bool Data
            public uint pInclude;                      //paylaod
            public string pProfile;                    //payload ANSI string
            public uint HLSLFlags;                     //payload
            public uint FXFlags;                       //payload
            public uint pDevice;                       //payload
            public uint pPump;                         //payload
            public uint ppEffectPool;                  //payload
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                    //pFunctionListHeader
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pFileName));    //pData
                    // There is only one 8-byte step between the name and the first flag here; the
                    // effect-from-file record has two. That is why this record's fixed part is 8
                    // bytes smaller.
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpHResultPtr)
                    {
                        sizeInBytes += 4;
                    }

                    sizeInBytes += 1;                    //pDataFlag

                    if (bpDefinesPtr)
                    {
                        sizeInBytes += D3D_SHADER_MACRO.EncodeSize;
                    }

                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pProfile));    //pData
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// The wide-path pool variant: 73 fixed bytes, with pFileName as UTF-16 and pProfile still
        /// ASCII. "pool.fx" and "fx_4_0" with no blocks come to 73 + 14 + 6 = 93.
        /// </summary>
        public class EXPORT_D3DX10CREATEEFFECTPOOLFROMFILEW : ApiLog {
            public uint ParentId;
            public uint Return;
            public string pFileName;                   //payload Unicode string
            public uint ppErrors;                      //payload
            public bool  bpHResultPtr;                 //payload bool Flag
            public uint pHResult;                      //paylaod
            public bool  bpDefinesPtr;                 //payload bool Flag
            public D3D_SHADER_MACRO pDefines;                 //payload bool Data
            public uint pInclude;                      //paylaod
            public string pProfile;                    //ANSI string payload
            public uint HLSLFlags;                     //payload
            public uint FXFlags;                       //payload
            public uint pDevice;                       //payload
            public uint pPump;                         //payload
            public uint ppEffectPool;                  //payload
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                    //pFunctionListHeader
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += (uint)(6 + Encoding.Unicode.GetByteCount(pFileName));    //pData
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpHResultPtr)
                    {
                        sizeInBytes += 4;
                    }

                    sizeInBytes += 1;                    //pDataFlag

                    if (bpDefinesPtr)
                    {
                        sizeInBytes += D3D_SHADER_MACRO.EncodeSize;
                    }

                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pProfile));    //pData
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// Records an effect pool created from memory: 81 fixed bytes plus the ASCII lengths of
        /// pSrcFileName and pProfile, plus the optional HRESULT, data and defines blocks.
        /// DataLength 64 with data present, "p.fx" and "fx_4_0" give 81 + 64 + 4 + 6 = 155.
        /// </summary>
        public class EXPORT_D3DX10CREATEEFFECTPOOLFROMMEMORY : ApiLog {
            public uint ParentId;
            public uint Return;
            public ulong DataLength;                   //paylaod
            public uint pPump;                         //paylaod
            public uint ppEffectPool;                  //paylaod
            public uint ppErrors;                      //payload
            public bool  bpHResultPtr;                 //payload bool Flag
            public uint pHResult;                      //paylaod
            public bool  bpDataPtr;                    //payload bool Flag
            public ulong[] pData;                      //paylaod
            public string pSrcFileName;                //payload ANSI string
            public bool  bpDefinesPtr;                 //payload bool Flag
            public D3D_SHADER_MACRO pDefines;                 //payload bool Data
            public uint pInclude;                      //paylaod
            public string pProfile;                    //ANSI string payload
            public uint HLSLFlags;                     //payload
            public uint FXFlags;                       //payload
            public uint pDevice;                       //paylaod
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;
                    uint nPayloadCount = 0;

                    sizeInBytes += 8;                    //pFunctionListHeader
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpHResultPtr)
                    {
                        sizeInBytes += 4;
                    }

                    sizeInBytes += 1;                    //pDataFlag

                    if (bpDataPtr)                       //pData
                    {
                        // Only whole 8-byte units of DataLength count. DataLength 64 adds 64 and
                        // DataLength 70 also adds 64, matching the effect-from-memory rule.
                        nPayloadCount    = (uint)DataLength / 8;
                        sizeInBytes     += (nPayloadCount * 8);
                    }

                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pSrcFileName));    //pData
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpDefinesPtr)
                    {
                        sizeInBytes += D3D_SHADER_MACRO.EncodeSize;
                    }

                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pProfile));    //pData
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// Records an effect pool created from an ANSI resource: 85 fixed bytes plus the ASCII
        /// lengths of pResourceName, pSrcFileName and pProfile. "IDR_P", "p.fx" and "fx_4_0" with
        /// no blocks come to 85 + 5 + 4 + 6 = 100.
        /// </summary>
        public class EXPORT_D3DX10CREATEEFFECTPOOLFROMRESOURCEA : ApiLog {
            public uint ParentId;
            public uint Return;
            public ulong hModule;                      //payload method
            public uint pPump;                         //payload method
            public uint ppEffectPool;                  //payload
            public uint ppErrors;                      //payload
            public bool  bpHResultPtr;                 //payload bool Flag
            public uint pHResult;                      //paylaod
            public string pResourceName;               //ANSI string payload
            public string pSrcFileName;                //ANSI string payload
            public bool  bpDefinesPtr;                 //payload bool Flag
            public D3D_SHADER_MACRO pDefines;                 //payload bool Data
            public uint pInclude;                      //paylaod
            public string pProfile;                    //ANSI string payload
            public uint HLSLFlags;                     //payload
            public uint FXFlags;                       //payload
            public uint pDevice;                       //payload
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                    //pFunctionListHeader
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpHResultPtr)
                    {
                        sizeInBytes += 4;
                    }

                    // Both resource strings are counted unconditionally, so both must be non-null
                    // whenever EncodeSize is read, even if the HRESULT flag above is false.
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pResourceName));    //pData
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pSrcFileName));    //pData
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpDefinesPtr)
                    {
                        sizeInBytes += D3D_SHADER_MACRO.EncodeSize;
                    }

                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pProfile));    //pData
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// The wide variant of pool-from-resource: 87 fixed bytes, with both resource strings as
        /// UTF-16 and pProfile as ASCII. "IDR_P", "p.fx" and "fx_4_0" with no blocks come to 87 +
        /// 10 + 8 + 6 = 111.
        /// </summary>
        public class EXPORT_D3DX10CREATEEFFECTPOOLFROMRESOURCEW : ApiLog {
            public uint ParentId;
            public uint Return;
            public ulong hModule;                      //payload method
            public uint pPump;                         //payload method
            public uint ppEffectPool;                  //payload
            public uint ppErrors;                      //payload
            public bool  bpHResultPtr;                 //payload bool Flag
            public uint pHResult;                      //paylaod
            public string pResourceName;               //Unicode string payload
            public string pSrcFileName;                //Unicode string payload
            public bool  bpDefinesPtr;                 //payload bool Flag
            public D3D_SHADER_MACRO pDefines;                 //payload bool Data
            public uint pInclude;                      //paylaod
            public string pProfile;                    //ANSI string payload
            public uint HLSLFlags;                     //payload
            public uint FXFlags;                       //payload
            public uint pDevice;                       //payload
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                    //pFunctionListHeader
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpHResultPtr)
                    {
                        sizeInBytes += 4;
                    }

                    sizeInBytes += (uint)(6 + Encoding.Unicode.GetByteCount(pResourceName));    //pData
                    sizeInBytes += (uint)(6 + Encoding.Unicode.GetByteCount(pSrcFileName));    //pData
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpDefinesPtr)
                    {
                        sizeInBytes += D3D_SHADER_MACRO.EncodeSize;
                    }

                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pProfile));    //pData
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// Records a shader preprocessed from an ANSI file: 51 fixed bytes plus the ASCII length of
        /// pFileName, with the macro size and 4 HRESULT bytes when their flags are true. "s.hlsl"
        /// with neither block gives 57; with pHResult, 61.
        /// </summary>
        public class EXPORT_D3DX10PREPROCESSSHADERFROMFILEA : ApiLog {
            public uint ParentId;
            public uint Return;
            public string pFileName;                   //payload ANSI string
            public bool  bpDefinesPtr;                 //payload bool Flag
            public D3D_SHADER_MACRO pDefines;                 //payload bool Data
            public ulong pInclude;                     //paylaod method
            public uint pPump;                         //paylaod
            public uint ppShaderText;                  //payload
            public uint ppErrorMsgs;                   //payload
            public bool  bpHResultPtr;                 //payload bool Flag
            public uint pHResult;                      //paylaod
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                    //pFunctionListHeader
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pFileName));    //pData
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpDefinesPtr)
                    {
                        sizeInBytes += D3D_SHADER_MACRO.EncodeSize;
                    }

                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    // Here the HRESULT flag and its 4 bytes come last, after the four 8-byte
                    // steps, rather than near the front as in the effect records. The total does
                    // not depend on the order of the additions, only on which flags are true.
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpHResultPtr)
                    {
                        sizeInBytes += 4;
                    }

                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// The wide-path variant of preprocess-from-file: 52 fixed bytes plus twice the UTF-16
        /// length of pFileName. "s.hlsl" with no blocks gives 52 + 12 = 64.
        /// </summary>
        public class EXPORT_D3DX10PREPROCESSSHADERFROMFILEW : ApiLog {
            public uint ParentId;
            public uint Return;
            public string pFileName;                   //payload Unicode string
            public bool  bpDefinesPtr;                 //payload bool Flag
            public D3D_SHADER_MACRO pDefines;                 //payload bool Data
            public ulong pInclude;                     //paylaod method
            public uint pPump;                         //paylaod
            public uint ppShaderText;                  //payload
            public uint ppErrorMsgs;                   //payload
            public bool  bpHResultPtr;                 //payload bool Flag
            public uint pHResult;                      //paylaod
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                    //pFunctionListHeader
                    sizeInBytes += 4;                    //paylaod
                    // This is the only string in this record, so the 6-byte wide base is the only
                    // difference from the ANSI variant's fixed total.
                    sizeInBytes += (uint)(6 + Encoding.Unicode.GetByteCount(pFileName));    //pData
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpDefinesPtr)
                    {
                        sizeInBytes += D3D_SHADER_MACRO.EncodeSize;
                    }

                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpHResultPtr)
                    {
                        sizeInBytes += 4;
                    }

                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// Records a shader preprocessed from memory: 59 fixed bytes, whole 8-byte units of
        /// SrcDataSize, the ASCII length of pFileName, and the optional defines and HRESULT blocks.
        /// SrcDataSize 30 with "s.hlsl" and no blocks gives 59 + 24 + 6 = 89.
        /// </summary>
        public class EXPORT_D3DX10PREPROCESSSHADERFROMMEMORY : ApiLog {
            public uint ParentId;
            public uint Return;
            public ulong SrcDataSize;                  //paylaod
            /// <summary>
            /// The source bytes are kept as ulong elements. The size step reads SrcDataSize and
            /// never the array's length.
            /// </summary>
            public ulong[] pSrcData;                      //paylaod
            public string pFileName;                   //payload ANSI string
            public bool  bpDefinesPtr;                 //payload bool Flag
            public D3D_SHADER_MACRO pDefines;                 //payload bool Data
            public ulong pInclude;                     //paylaod method
            public uint pPump;                         //paylaod
            public uint ppShaderText;                  //payload
            public uint ppErrorMsgs;                   //payload
            public bool  bpHResultPtr;                 //payload bool Flag
            public uint pHResult;                      //paylaod
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;
                    uint nPayloadCount = 0;

                    sizeInBytes += 8;                    //pFunctionListHeader
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod

                    // No presence flag gates this block, so the source bytes are always counted.
                    // SrcDataSize 0 adds nothing, and SrcDataSize 15 adds 8 because the uint cast
                    // and integer division drop the remainder.
                    nPayloadCount    = (uint)SrcDataSize / 8;
                    sizeInBytes     += (nPayloadCount * 8);

                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pFileName));    //pData
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpDefinesPtr)
                    {
                        sizeInBytes += D3D_SHADER_MACRO.EncodeSize;
                    }

                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpHResultPtr)
                    {
                        sizeInBytes += 4;
                    }

                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// Records a shader preprocessed from an ANSI resource: 64 fixed bytes plus the ASCII
        /// lengths of pResourceName and pSrcFileName. "IDR_S" and "s.hlsl" with no blocks come to
        /// 64 + 5 + 6 = 75.
        /// </summary>
        public class EXPORT_D3DX10PREPROCESSSHADERFROMRESOURCEA : ApiLog {
            public uint ParentId;
            public uint Return;
            public ulong hModule;                      //payload method
            public string pResourceName;               //ANSI string payload
            public string pSrcFileName;                //ANSI string payload
            public bool  bpDefinesPtr;                 //payload bool Flag
            public D3D_SHADER_MACRO pDefines;                 //payload bool Data
            public ulong pInclude;                     //paylaod method
            public uint pPump;                         //paylaod
            public uint ppShaderText;                  //payload
            public uint ppErrorMsgs;                   //payload
            public bool  bpHResultPtr;                 //payload bool Flag
            public uint pHResult;                      //paylaod
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                    //pFunctionListHeader
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    // The module handle's 8 bytes come just before the two names. Each name
                    // carries its own 5-byte base, so two empty names still add 10.
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pResourceName));    //pData
                    sizeInBytes += (uint)(5 + Encoding.ASCII.GetByteCount(pSrcFileName));    //pData
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpDefinesPtr)
                    {
                        sizeInBytes += D3D_SHADER_MACRO.EncodeSize;
                    }

                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpHResultPtr)
                    {
                        sizeInBytes += 4;
                    }

                    return sizeInBytes;
                }
            }
        }

        /// <summary>
        /// The wide variant of preprocess-from-resource: 66 fixed bytes plus twice the UTF-16
        /// lengths of both names. "IDR_S" and "s.hlsl" with no blocks come to 66 + 10 + 12 = 88.
        /// </summary>
        public class EXPORT_D3DX10PREPROCESSSHADERFROMRESOURCEW : ApiLog {
            public uint ParentId;
            public uint Return;
            public ulong hModule;                      //payload method
            public string pResourceName;               //Unicode string payload
            public string pSrcFileName;                //Unicode string payload
            public bool  bpDefinesPtr;                 //payload bool Flag
            public D3D_SHADER_MACRO pDefines;                 //payload bool Data
            public ulong pInclude;                     //paylaod method
            public uint pPump;                         //paylaod
            public uint ppShaderText;                  //payload
            public uint ppErrorMsgs;                   //payload
            public bool  bpHResultPtr;                 //payload bool Flag
            public uint pHResult;                      //paylaod
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;

                    sizeInBytes += 8;                    //pFunctionListHeader
                    sizeInBytes += 4;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    // Each wide name adds 6 plus two bytes per UTF-16 unit, so the pair costs at
                    // least 12 bytes even when both names are empty.
                    sizeInBytes += (uint)(6 + Encoding.Unicode.GetByteCount(pResourceName));    //pData
                    sizeInBytes += (uint)(6 + Encoding.Unicode.GetByteCount(pSrcFileName));    //pData
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpDefinesPtr)
                    {
                        sizeInBytes += D3D_SHADER_MACRO.EncodeSize;
                    }

                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 8;                    //paylaod
                    sizeInBytes += 1;                    //pDataFlag

                    if (bpHResultPtr)
                    {
                        sizeInBytes += 4;
                    }

                    return sizeInBytes;
                }
            }
        }

        //
        // Payloads
        //
        public class GenData : Data {
            /// <summary>
            /// The size is 4 bytes plus DataSize, so DataSize 256 gives 260. Only DataSize is read;
            /// the Data array's actual length does not affect the result.
            /// </summary>
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;
                    uint nPayloadCount;

                    sizeInBytes += 4;
                    nPayloadCount = DataSize;
                    sizeInBytes += nPayloadCount;
                    return sizeInBytes;
                }
            }
            /// <summary>
            /// EncodeSize counts exactly this many payload bytes, so this value, not Data.Length,
            /// decides the size reported for the block.
            /// </summary>
            public uint DataSize;
            public byte[] Data;
        }

        public class GenDataDiff : Data {
            /// <summary>
            /// The size is 8 bytes plus ChunkHeadersSize plus DataSize. With 12 bytes of chunk
            /// headers and 100 bytes of data, it gives 4 + 4 + 12 + 100 = 120.
            /// </summary>
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;
                    uint nPayloadCount;

                    sizeInBytes += 4;
                    sizeInBytes += 4;
                    nPayloadCount = ChunkHeadersSize;
                    sizeInBytes += nPayloadCount;
                    nPayloadCount = DataSize;
                    sizeInBytes += nPayloadCount;
                    return sizeInBytes;
                }
            }
            /// <summary>
            /// The two length fields are the only inputs to EncodeSize. ChunkHeadersData and Data
            /// are not measured, so their lengths can differ from these counts without changing the
            /// reported size.
            /// </summary>
            public uint ChunkHeadersSize;
            public uint DataSize;
            public byte[] ChunkHeadersData;
            public byte[] Data;
        }

        public class GenCaptSysInfo : Data {
            /// <summary>
            /// Two length-prefixed byte strings: 4 bytes for each length plus the bytes themselves.
            /// A 10-byte date and a 40-byte info string give 4 + 10 + 4 + 40 = 58, and empty
            /// strings still give 8.
            /// </summary>
            new public uint EncodeSize
            {
                get
                {
                    uint sizeInBytes = 0;
                    uint nPayloadCount;

                    sizeInBytes += 4;
                    // The lengths come from the _str_length fields, not from Capture_Date or
                    // Info_string, so each length field alone decides how many bytes are counted
                    // for its string.
                    nPayloadCount = CaptureDate_str_length;
                    sizeInBytes += nPayloadCount;
                    sizeInBytes += 4;
                    nPayloadCount = Info_str_length;
                    sizeInBytes += nPayloadCount;
                    return sizeInBytes;
                }
            }
            /// <summary>
            /// The fields are paired as a length followed by its bytes. EncodeSize reads only the
            /// two uint lengths, which are counted in the same order as they are declared.
            /// </summary>
            public uint CaptureDate_str_length;
            public byte[] Capture_Date;
            public uint Info_str_length;
            public byte[] Info_string;
        }
    }
}
