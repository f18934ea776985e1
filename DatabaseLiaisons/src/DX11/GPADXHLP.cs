/*
 * Declares a cdecl P/Invoke binding to a native helper that turns a byte array of shader bytecode,
 * with its given size, into a text string.
 */
using System;
using System.Runtime.InteropServices;

namespace Database.Liaisons.DX11
{
    class GPADXHLP
    {
        [DllImport("gpadx10hlp.dll", EntryPoint = "DisassembleDx1xShaderToString", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 DisassembleDx1xShaderToString(
                                [MarshalAs(UnmanagedType.LPArray)]
                                byte[] in_data, 
                                UInt32  size, 
                                ref string out_string);
    }

}
