/*
 * Turns a resource into bytes by dispatching on its subtype, and only the swap chain subtype has
 * an encoder here.
 */
namespace Database.Liaisons.DXGI
{
    using Microsoft.Win32;


    public partial class DXGIPayloadLoader
    {
        #region EncodeRsc
        #region transtype DXGIPayloadLoader.RESINFO_TYPE.Resource
        public static byte[] EncodeResource(RESINFO_TYPE in_SubType, Resource in_pObject)
        {
            switch (in_SubType)
            {
                case RESINFO_TYPE.RESINFO_IDXGISWAPCHAIN:
                    {
                        // Casting through object defers the type check to run time, so an object
                        // that is not this type throws InvalidCastException.
                        return EncodeIDXGISwapChainRsc((IDXGISwapChainRsc)(object)in_pObject);
                    }

                default:
                    {
                        // Unhandled subtypes yield null, not an empty array, so callers must check
                        // for null.
                        return null;
                    }
            }
        }
        #endregion
        #endregion
    }
}
