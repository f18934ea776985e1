/*
 * Declares the numeric code sets the program shares: OpenGL component types, call sub-kinds, call
 * kinds and file-section record types. In the two call enums, the members declared first hold the
 * distinct values and every later member is an alias of one of them. Code therefore compares
 * numbers, not names, whichever alias produced the value.
 */
namespace DBCommon
{
    /// <summary>
    /// Codes match the OpenGL component-type constants; the values skip 0x1407 to 0x140B.
    /// </summary>
    public enum GL_DATA_TYPE
    {
        GL_BYTE = 0x1400,
        GL_UNSIGNED_BYTE = 0x1401,
        GL_SHORT = 0x1402,
        GL_UNSIGNED_SHORT = 0x1403,
        GL_INT = 0x1404,
        GL_UNSIGNED_INT = 0x1405,
        GL_FLOAT = 0x1406,
        GL_FIXED = 0x140C
    }
    /// <summary>
    /// Only 0 to 5 and 8 to 10 are distinct values here. A switch cannot list an alias and its base
    /// as separate cases, and turning a value into text may give any of the names that share it.
    /// </summary>
    public enum CALL_SUB_TYPE
    {
        UNKNOWN = 0x00000000,
        DRAW = 0x00000001,
        ERG_CLEAR = 0x00000002,
        SET_RENDER_TARGET = 0x00000003,
        GET_BACKBUFFER = 0x00000004,
        PRESENT = 0x00000005,
        /// <summary>
        /// The values skip 6 and 7.
        /// </summary>
        DISPATCH = 0x00000008,
        DRAW_WITH_FEEDBACK = 0x00000009,
        STRETCH_RECT = 0x0000000A,
        /// <summary>
        /// Each name from here down is an alias. A stored 9 reads back as DRAW_WITH_FEEDBACK
        /// whether it was written as that or as CALL_TYPE_DX1x_DRAW_AUTO.
        /// </summary>
        CALL_DRAW = DRAW,
        CALL_TYPE_DX1x_DRAW = DRAW,
        CALL_SUB_TYPE_DRAW_PRIMITIVE = DRAW,
        CALL_TYPE_DX1x_DRAW_AUTO = DRAW_WITH_FEEDBACK,
        CALL_CLEAR = ERG_CLEAR,
        CALL_TYPE_DX1x_CLEAR = ERG_CLEAR,
        CALL_SUB_TYPE_CLEAR = ERG_CLEAR,
        CALL_SETRENDERTARGETS = SET_RENDER_TARGET,
        CALL_TYPE_DX1x_SET = SET_RENDER_TARGET,
        CALL_SUB_TYPE_SET_RENDER_TARGET = SET_RENDER_TARGET,
        CALL_SUB_TYPE_GET_BACK_BUFFER = GET_BACKBUFFER,
        CALL_SUB_TYPE_STRETCH_RECT = STRETCH_RECT,
        DX9_STRETCH_RECT = STRETCH_RECT,
        EndScene = PRESENT,
        CALL_DISPATCH = DISPATCH,
        CALL_UNKNOWN = UNKNOWN,
        CALL_TYPE_NONE = UNKNOWN,
        CALL_SUB_TYPE_NONE = UNKNOWN
    }
    public enum CALL_TYPE
    {
        UNKNOWN = 0x00000000,
        ERG = 0x00000001,
        REGIONBEGIN = 0x00000002,
        REGIONEND = 0x00000003,
        MARKER = 0x00000004,
        INSTANCING = 0x00000005,
        PLAYBACK_ERG = 0x00000006,
        OTHER = 0x00000007,
        /// <summary>
        /// One past the last real kind, so it can size arrays indexed by CALL_TYPE.
        /// </summary>
        CALL_TYPE_COUNT = 0x00000008,
        /// <summary>
        /// The aliases below reuse some names from CALL_SUB_TYPE with other numbers. CLEAR here is
        /// OTHER (7), not ERG_CLEAR (2), and PRESENT here is REGIONBEGIN (2), not 5.
        /// </summary>
        CALL_ERG = ERG,
        CALL_TYPE_draw = ERG,
        CT_MARKER = MARKER,
        CALL_TYPE_reference = MARKER,
        REGION_BOUNDARY = REGIONBEGIN,
        CALL_TYPE_present = REGIONBEGIN,
        CALL_TYPE_presentEnd = REGIONEND,
        CALL_TYPE_assertLogEntry = OTHER,
        DRAW = ERG,
        CT_NORMAL = ERG,
        ANNOTATION_API = ERG,
        CALL_TYPE_DIRECTX = ERG,
        GRAPHICS_API = OTHER,
        API_TYPE_DX1x = OTHER,
        CALL_D3D11 = OTHER,
        COM = OTHER,
        CALL_TYPE_COLORFILL = OTHER,
        CLEAR = OTHER,
        PERF_HINT = MARKER,
        CALL_TYPE_SET_MARKER = MARKER,
        BEGIN_REGION = REGIONBEGIN,
        CT_REGION_BEGIN = REGIONBEGIN,
        CALL_TYPE_BEGIN_MARKER = REGIONBEGIN,
        PRESENT = REGIONBEGIN,
        END_REGION = REGIONEND,
        CT_REGION_END = REGIONEND,
        CALL_TYPE_END_MARKER = REGIONEND,
        INSTANCE_MARKER = INSTANCING,
        CALL_TYPE_SET_STREAM_SOURCE_FREQ = INSTANCING,
        NULL_TYPE = UNKNOWN,
        CT_UNKNOWN = UNKNOWN,
        CALL_TYPE_UNKNOWN = UNKNOWN
    }

    /// <summary>
    /// Record types of the Direct3D 10 data and resource sections a liaison creates; the numbers are the
    /// DX10 payload loader's DATA_TYPE and RESINFO_TYPE values of the same records.
    /// </summary>
    public enum FILE_SECTION_TYPE
    {
        /// <summary>
        /// The values are sparse (5, 7, then 64 to 66), so they cannot index a dense array.
        /// </summary>
        FST_DATA_SHADER_3D10 = 5,
        FST_DATA_SHADER_PRE_PROCESSOR_DEFINE = 7,
        FST_RESRC_SHADER_VERTEX_3D10 = 64,
        FST_RESRC_SHADER_GEOMETRY_3D10 = 65,
        FST_RESRC_SHADER_PIXEL_3D10 = 66
    }
}
