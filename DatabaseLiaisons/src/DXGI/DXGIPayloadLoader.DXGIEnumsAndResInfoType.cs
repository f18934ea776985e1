/*
 * Declares the DXGI enumerations used by DXGIPayloadLoader, nested in that class so that other
 * code refers to them as DXGIPayloadLoader.DXGI_FORMAT and so on. Most members carry explicit
 * numbers. DXGI_FORMAT instead relies on implicit sequential numbering from 0, so its member order
 * fixes each value. RESINFO_TYPE sits beside the DXGI enums and has only two explicitly numbered
 * members.
 */
namespace Database.Liaisons.DXGI
{
    public partial class DXGIPayloadLoader
    {

        /// <summary>
        /// A member without an initializer takes its position as its value: DXGI_FORMAT_UNKNOWN is
        /// 0, DXGI_FORMAT_R8G8B8A8_UNORM is 28 and DXGI_FORMAT_B4G4R4A4_UNORM is 115. Inserting,
        /// removing or reordering a member therefore shifts every later value. The long underlying
        /// type is needed because the last member's 0xffffffff does not fit in int.
        /// </summary>
        public enum DXGI_FORMAT : long
        {
            /// <summary>
            /// Value 0, which is also default(DXGI_FORMAT) and the value of any zero-filled field
            /// of this type.
            /// </summary>
            DXGI_FORMAT_UNKNOWN,
            DXGI_FORMAT_R32G32B32A32_TYPELESS,
            DXGI_FORMAT_R32G32B32A32_FLOAT,
            DXGI_FORMAT_R32G32B32A32_UINT,
            DXGI_FORMAT_R32G32B32A32_SINT,
            DXGI_FORMAT_R32G32B32_TYPELESS,
            DXGI_FORMAT_R32G32B32_FLOAT,
            DXGI_FORMAT_R32G32B32_UINT,
            DXGI_FORMAT_R32G32B32_SINT,
            DXGI_FORMAT_R16G16B16A16_TYPELESS,
            DXGI_FORMAT_R16G16B16A16_FLOAT,
            DXGI_FORMAT_R16G16B16A16_UNORM,
            DXGI_FORMAT_R16G16B16A16_UINT,
            DXGI_FORMAT_R16G16B16A16_SNORM,
            DXGI_FORMAT_R16G16B16A16_SINT,
            DXGI_FORMAT_R32G32_TYPELESS,
            DXGI_FORMAT_R32G32_FLOAT,
            DXGI_FORMAT_R32G32_UINT,
            DXGI_FORMAT_R32G32_SINT,
            DXGI_FORMAT_R32G8X24_TYPELESS,
            DXGI_FORMAT_D32_FLOAT_S8X24_UINT,
            DXGI_FORMAT_R32_FLOAT_X8X24_TYPELESS,
            DXGI_FORMAT_X32_TYPELESS_G8X24_UINT,
            DXGI_FORMAT_R10G10B10A2_TYPELESS,
            DXGI_FORMAT_R10G10B10A2_UNORM,
            DXGI_FORMAT_R10G10B10A2_UINT,
            DXGI_FORMAT_R11G11B10_FLOAT,
            DXGI_FORMAT_R8G8B8A8_TYPELESS,
            DXGI_FORMAT_R8G8B8A8_UNORM,
            DXGI_FORMAT_R8G8B8A8_UNORM_SRGB,
            DXGI_FORMAT_R8G8B8A8_UINT,
            DXGI_FORMAT_R8G8B8A8_SNORM,
            DXGI_FORMAT_R8G8B8A8_SINT,
            DXGI_FORMAT_R16G16_TYPELESS,
            DXGI_FORMAT_R16G16_FLOAT,
            DXGI_FORMAT_R16G16_UNORM,
            DXGI_FORMAT_R16G16_UINT,
            DXGI_FORMAT_R16G16_SNORM,
            DXGI_FORMAT_R16G16_SINT,
            DXGI_FORMAT_R32_TYPELESS,
            DXGI_FORMAT_D32_FLOAT,
            DXGI_FORMAT_R32_FLOAT,
            DXGI_FORMAT_R32_UINT,
            DXGI_FORMAT_R32_SINT,
            DXGI_FORMAT_R24G8_TYPELESS,
            DXGI_FORMAT_D24_UNORM_S8_UINT,
            DXGI_FORMAT_R24_UNORM_X8_TYPELESS,
            DXGI_FORMAT_X24_TYPELESS_G8_UINT,
            DXGI_FORMAT_R8G8_TYPELESS,
            DXGI_FORMAT_R8G8_UNORM,
            DXGI_FORMAT_R8G8_UINT,
            DXGI_FORMAT_R8G8_SNORM,
            DXGI_FORMAT_R8G8_SINT,
            DXGI_FORMAT_R16_TYPELESS,
            DXGI_FORMAT_R16_FLOAT,
            DXGI_FORMAT_D16_UNORM,
            DXGI_FORMAT_R16_UNORM,
            DXGI_FORMAT_R16_UINT,
            DXGI_FORMAT_R16_SNORM,
            DXGI_FORMAT_R16_SINT,
            DXGI_FORMAT_R8_TYPELESS,
            DXGI_FORMAT_R8_UNORM,
            DXGI_FORMAT_R8_UINT,
            DXGI_FORMAT_R8_SNORM,
            DXGI_FORMAT_R8_SINT,
            DXGI_FORMAT_A8_UNORM,
            DXGI_FORMAT_R1_UNORM,
            DXGI_FORMAT_R9G9B9E5_SHAREDEXP,
            DXGI_FORMAT_R8G8_B8G8_UNORM,
            DXGI_FORMAT_G8R8_G8B8_UNORM,
            /// <summary>
            /// The BC formats start here at 70 and run without gaps to DXGI_FORMAT_BC5_SNORM at 84,
            /// and a second group runs from DXGI_FORMAT_BC6H_TYPELESS at 94 to
            /// DXGI_FORMAT_BC7_UNORM_SRGB at 99.
            /// </summary>
            DXGI_FORMAT_BC1_TYPELESS,
            DXGI_FORMAT_BC1_UNORM,
            DXGI_FORMAT_BC1_UNORM_SRGB,
            DXGI_FORMAT_BC2_TYPELESS,
            DXGI_FORMAT_BC2_UNORM,
            DXGI_FORMAT_BC2_UNORM_SRGB,
            DXGI_FORMAT_BC3_TYPELESS,
            DXGI_FORMAT_BC3_UNORM,
            DXGI_FORMAT_BC3_UNORM_SRGB,
            DXGI_FORMAT_BC4_TYPELESS,
            DXGI_FORMAT_BC4_UNORM,
            DXGI_FORMAT_BC4_SNORM,
            DXGI_FORMAT_BC5_TYPELESS,
            DXGI_FORMAT_BC5_UNORM,
            DXGI_FORMAT_BC5_SNORM,
            DXGI_FORMAT_B5G6R5_UNORM,
            DXGI_FORMAT_B5G5R5A1_UNORM,
            DXGI_FORMAT_B8G8R8A8_UNORM,
            DXGI_FORMAT_B8G8R8X8_UNORM,
            DXGI_FORMAT_R10G10B10_XR_BIAS_A2_UNORM,
            DXGI_FORMAT_B8G8R8A8_TYPELESS,
            DXGI_FORMAT_B8G8R8A8_UNORM_SRGB,
            DXGI_FORMAT_B8G8R8X8_TYPELESS,
            DXGI_FORMAT_B8G8R8X8_UNORM_SRGB,
            DXGI_FORMAT_BC6H_TYPELESS,
            DXGI_FORMAT_BC6H_UF16,
            DXGI_FORMAT_BC6H_SF16,
            DXGI_FORMAT_BC7_TYPELESS,
            DXGI_FORMAT_BC7_UNORM,
            DXGI_FORMAT_BC7_UNORM_SRGB,
            DXGI_FORMAT_AYUV,
            DXGI_FORMAT_Y410,
            DXGI_FORMAT_Y416,
            DXGI_FORMAT_NV12,
            DXGI_FORMAT_P010,
            DXGI_FORMAT_P016,
            DXGI_FORMAT_420_OPAQUE,
            DXGI_FORMAT_YUY2,
            DXGI_FORMAT_Y210,
            DXGI_FORMAT_Y216,
            DXGI_FORMAT_NV11,
            DXGI_FORMAT_AI44,
            DXGI_FORMAT_IA44,
            DXGI_FORMAT_P8,
            DXGI_FORMAT_A8P8,
            DXGI_FORMAT_B4G4R4A4_UNORM,
            /// <summary>
            /// Explicit value 4294967295. It does not continue the sequence, so the values from 116
            /// up to it have no named member.
            /// </summary>
            DXGI_FORMAT_FORCE_UINT = 0xffffffff
        }

        
        /// <summary>
        /// Values are explicit and 2 is unused, so casting 2 gives an unnamed DXGI_SWAP_EFFECT;
        /// Enum.IsDefined returns false for it and ToString prints it as "2".
        /// </summary>
        public enum DXGI_SWAP_EFFECT
        {
            DXGI_SWAP_EFFECT_DISCARD = 0,
            DXGI_SWAP_EFFECT_SEQUENTIAL = 1,
            DXGI_SWAP_EFFECT_FLIP_SEQUENTIAL = 3
        }

        /// <summary>
        /// UNSPECIFIED is 0, so a default or zero-filled value reads as unspecified;
        /// DXGI_MODE_SCALING below follows the same rule.
        /// </summary>
        public enum DXGI_MODE_SCANLINE_ORDER
        {

            DXGI_MODE_SCANLINE_ORDER_UNSPECIFIED = 0,
            DXGI_MODE_SCANLINE_ORDER_PROGRESSIVE = 1,
            DXGI_MODE_SCANLINE_ORDER_UPPER_FIELD_FIRST = 2,
            DXGI_MODE_SCANLINE_ORDER_LOWER_FIELD_FIRST = 3
        }


        public enum DXGI_MODE_SCALING
        {
            DXGI_MODE_SCALING_UNSPECIFIED = 0,
            DXGI_MODE_SCALING_CENTERED = 1,
            DXGI_MODE_SCALING_STRETCHED = 2
        }

        /// <summary>
        /// After UNSPECIFIED at 0, the rotations run from 1 to 4 in 90-degree steps, so IDENTITY is
        /// 1, not 0.
        /// </summary>
        public enum DXGI_MODE_ROTATION
        {
            DXGI_MODE_ROTATION_UNSPECIFIED = 0,
            DXGI_MODE_ROTATION_IDENTITY = 1,
            DXGI_MODE_ROTATION_ROTATE90 = 2,
            DXGI_MODE_ROTATION_ROTATE180 = 3,
            DXGI_MODE_ROTATION_ROTATE270 = 4
        }

        

        /// <summary>
        /// Each member is a distinct power of two, so values can be combined with bitwise OR. The
        /// enum has no [Flags] attribute, though, so a combination such as 3 (NONPREROTATED |
        /// ALLOW_MODE_SWITCH) prints as "3" from ToString and fails Enum.IsDefined. No member is 0,
        /// so an empty set has no name.
        /// </summary>
        public enum DXGI_SWAP_CHAIN_FLAG
        {
            DXGI_SWAP_CHAIN_FLAG_NONPREROTATED = 1,
            DXGI_SWAP_CHAIN_FLAG_ALLOW_MODE_SWITCH = 2,
            DXGI_SWAP_CHAIN_FLAG_GDI_COMPATIBLE = 4,
            DXGI_SWAP_CHAIN_FLAG_RESTRICTED_CONTENT = 8,
            DXGI_SWAP_CHAIN_FLAG_RESTRICT_SHARED_RESOURCE_DRIVER = 0x10,
            DXGI_SWAP_CHAIN_FLAG_DISPLAY_ONLY = 0x20
        }

        /// <summary>
        /// Numbering starts at 1, so default(DXGI_RESIDENCY) is 0 and matches no member.
        /// </summary>
        public enum DXGI_RESIDENCY
        {
            DXGI_RESIDENCY_FULLY_RESIDENT = 1,
            DXGI_RESIDENCY_RESIDENT_IN_SHARED_MEMORY = 2,
            DXGI_RESIDENCY_EVICTED_TO_DISK = 3
        }

        

        /// <summary>
        /// STRETCH is 0 and is therefore the default value.
        /// </summary>
        public enum DXGI_SCALING
        {
            DXGI_SCALING_STRETCH = 0,
            DXGI_SCALING_NONE = 1
        }

        /// <summary>
        /// Powers of two like the swap-chain flags, with no zero member, so 0 is unnamed.
        /// </summary>
        public enum DXGI_OUTDUPL_POINTER_SHAPE_TYPE
        {
            DXGI_OUTDUPL_POINTER_SHAPE_TYPE_MONOCHROME = 1,
            DXGI_OUTDUPL_POINTER_SHAPE_TYPE_COLOR = 2,
            DXGI_OUTDUPL_POINTER_SHAPE_TYPE_MASKED_COLOR = 4,
        }

        /// <summary>
        /// Values run from 0 to 4 without gaps, so DMA_BUFFER_BOUNDARY is the default; the compute
        /// enum below uses the same 0 to 4 layout.
        /// </summary>
        public enum DXGI_GRAPHICS_PREEMPTION_GRANULARITY
        {
            DXGI_GRAPHICS_PREEMPTION_DMA_BUFFER_BOUNDARY = 0,
            DXGI_GRAPHICS_PREEMPTION_PRIMITIVE_BOUNDARY = 1,
            DXGI_GRAPHICS_PREEMPTION_TRIANGLE_BOUNDARY = 2,
            DXGI_GRAPHICS_PREEMPTION_PIXEL_BOUNDARY = 3,
            DXGI_GRAPHICS_PREEMPTION_INSTRUCTION_BOUNDARY = 4,
        }

        public enum DXGI_COMPUTE_PREEMPTION_GRANULARITY
        {
            DXGI_COMPUTE_PREEMPTION_DMA_BUFFER_BOUNDARY = 0,
            DXGI_COMPUTE_PREEMPTION_DISPATCH_BOUNDARY = 1,
            DXGI_COMPUTE_PREEMPTION_THREAD_GROUP_BOUNDARY = 2,
            DXGI_COMPUTE_PREEMPTION_THREAD_BOUNDARY = 3,
            DXGI_COMPUTE_PREEMPTION_INSTRUCTION_BOUNDARY = 4,
        }

        /// <summary>
        /// Numbering starts at 1, so 0 is unnamed here too.
        /// </summary>
        public enum DXGI_OFFER_RESOURCE_PRIORITY
        {
            DXGI_OFFER_RESOURCE_PRIORITY_LOW = 1,
            DXGI_OFFER_RESOURCE_PRIORITY_NORMAL = 2,
            DXGI_OFFER_RESOURCE_PRIORITY_HIGH = 3,
        }


        /// <summary>
        /// Only two explicit values with a large gap between them. C# allows any other number to be
        /// cast to RESINFO_TYPE but gives it no name, so a switch over this type needs a default
        /// branch to cover such values.
        /// </summary>
        public enum RESINFO_TYPE
        {
            RESINFO_IDXGISWAPCHAIN = 56,
            RESINFO_IDXGISWAPCHAIN1 = 96
        }

    }
}
