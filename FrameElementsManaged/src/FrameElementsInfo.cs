/*
 * Exposes the native FrameElements library's version number through one static P/Invoke call, with
 * no managed state.
 */
using System;
using System.Runtime.InteropServices;

namespace FrameElementsManaged
{
    public static class FrameElementsInfo
    {
        #region DLL Functions
        [DllImport("FrameElements.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 GetFrameElementsVersion();
        #endregion
    }
}
