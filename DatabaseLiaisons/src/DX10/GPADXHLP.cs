/*
 * Declares entry points into a native helper library for shader disassembly, surface format
 * conversion and saving surfaces as DDS files. Every call uses the Cdecl convention and reports
 * its outcome as an int, and the class keeps no state of its own.
 */
using System;
using System.Runtime.InteropServices;

namespace Database.Liaisons.DX10
{
	/********  Helper Functions  ********/
	
	class GPADXHLP
	{
		/// <summary>
		/// The byte array is passed as a pointer to its first element, so its length has to be sent
		/// separately in size; the disassembly text comes back through out_string.
		/// </summary>
		[DllImport("gpadx10hlp.dll", EntryPoint = "DisassembleDx1xShaderToString", CallingConvention = CallingConvention.Cdecl)]
		public static extern int DisassembleDx1xShaderToString([MarshalAs(UnmanagedType.LPArray)] byte[] in_data, uint size, ref string out_string);

		/// <summary>
		/// The caller passes the whole array together with in_dataOffset rather than a slice of it,
		/// and receives the converted pixels as a native pointer in ptr.
		/// </summary>
		[DllImport("gpadx10hlp.dll", EntryPoint = "ConvertDx10SurfaceToRGB", CallingConvention = CallingConvention.Cdecl)]
		public static extern int ConvertDx10SurfaceToRGB(
														uint in_width, 
														uint in_height,
														uint in_mipCount,
														uint in_inputFormat,
														uint in_outputFormat,
														[MarshalAs(UnmanagedType.LPArray)] byte[] in_data, 
														uint in_dataOffset,
														uint in_mipLevel,
														ref System.IntPtr ptr
														);

		/// <summary>
		/// Binds the same native entry point as the byte overload above; only the managed element
		/// type differs, since both arrays reach native code as a pointer.
		/// </summary>
		[DllImport("gpadx10hlp.dll", EntryPoint = "ConvertDx10SurfaceToRGB", CallingConvention = CallingConvention.Cdecl)]
		public static extern int ConvertDx10SurfaceToRGB(
														uint in_width,
														uint in_height,
														uint in_mipCount,
														uint in_inputFormat,
														uint in_outputFormat,
														[MarshalAs(UnmanagedType.LPArray)] float[] in_data,
														uint in_dataOffset,
														uint in_mipLevel,
														ref System.IntPtr ptr
														);

		/// <summary>
		/// The file name is marshalled as a UTF-16 string.
		/// </summary>
		[DllImport("gpadx10hlp.dll", EntryPoint = "SaveDx10SurfaceToDDS", CallingConvention = CallingConvention.Cdecl)]
		public static extern int SaveDx10SurfaceToDDS(
												uint in_width,
												uint in_height,
												uint in_format,
												[MarshalAs(UnmanagedType.LPArray)] byte[] in_data,
												uint in_dataOffset,
												[MarshalAs(UnmanagedType.LPWStr)] string in_filename
												);
	}
}
