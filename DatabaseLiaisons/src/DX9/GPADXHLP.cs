/*
 * P/Invoke declarations for functions in the native gpadxhlp.dll, all using the cdecl calling
 * convention. Each returns an int status, and DisplayableShaderData counts only 0 as success.
 */
using System;
using System.Runtime.InteropServices;

namespace Database.Liaisons.DX9
{
    class GPADXHLP
    {
        /// <summary>
        /// Fills out_string with the disassembly of the first size bytes of in_data; the string is
        /// marshalled back through the ref parameter.
        /// </summary>
        [DllImport(@"gpadxhlp.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DisassembleShaderToString([MarshalAs(UnmanagedType.LPArray)] byte[] in_data, uint size, ref string out_string);

        [DllImport(@"gpadxhlp.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ConvertSurfaceToRGB(uint in_width, uint in_height, uint in_pitch, int in_format, [MarshalAs(UnmanagedType.LPArray)] byte[] in_data, ref IntPtr ptr);

        /// <summary>
        /// Same conversion as the overload above, but it takes the surface as 32-bit words instead
        /// of bytes.
        /// </summary>
        [DllImport(@"gpadxhlp.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ConvertSurfaceToRGB(uint in_width, uint in_height, uint in_pitch, int in_format, [MarshalAs(UnmanagedType.LPArray)] uint[] in_data, ref IntPtr ptr);        

        [DllImport(@"gpadxhlp.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SaveSurfaceToDDS(uint in_width, uint in_height, uint in_pitch, int in_format, [MarshalAs(UnmanagedType.LPArray)] byte[] in_data, [MarshalAs(UnmanagedType.LPWStr)] string in_filename);

        /// <summary>
        /// Takes the same IntPtr that ConvertSurfaceToRGB writes into its ptr argument.
        /// </summary>
        [DllImport(@"gpadxhlp.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int FreeSurface(IntPtr ptr);
    }
}
