/*
 * Exposes a native symbol library through P/Invoke and turns its raw address lookups into managed
 * SymbolRez.SymbolLookup values. LookupAddress hands a sequential Unicode record to the native
 * call and, on success, copies its string pointers and line number into the caller's lookup.
 */
using System;
using System.Runtime.InteropServices;

namespace PaCore.DataBase
{
	class DBSymbolServer
	{
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
			private struct NativeLookup
		{
			/// <summary>
			/// Each pointer refers to a native UTF-16 string and may be zero, which
			/// PtrToNonNullString maps to an empty string.
			/// </summary>
			public IntPtr Name;
			public IntPtr Signature;
			public IntPtr Filename;

			public int LineNum;
		};

		private const String theDLL = "libsymbolserver.dll";

		[DllImport(theDLL)]
		public static extern void talsymInit();

		[DllImport(theDLL, CharSet = CharSet.Unicode)]
		public static extern void talsymSetSearchPath(
			[MarshalAs(UnmanagedType.LPWStr)] String path);
          
        [DllImport(theDLL, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I1)]
		public static extern bool talsymLoadModule(
			[MarshalAs(UnmanagedType.LPWStr)] String filename, UInt64 lo, UInt64 hi);


		/// <summary>
		/// The I1 return marshaling reads a one-byte native bool rather than the default four-byte
		/// BOOL.
		/// </summary>
		[DllImport(theDLL)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool talsymLookupAddress(UInt64 rawAddress, ref NativeLookup lookup);


		[DllImport(theDLL)]
		public static extern void talsymUnloadModules();

		[DllImport(theDLL)]
		public static extern void talsymShutdown();



		[DllImport(theDLL)]
		private static extern IntPtr talsymGetLastModuleLoadErrorMessage();



		/// <summary>
		/// A zero pointer becomes "" so that the copied lookup fields are never null.
		/// </summary>
		private static String PtrToNonNullString(IntPtr ptr)
		{
			if (0 == ptr.ToInt64())
			{
				return "";
			}
			return Marshal.PtrToStringUni(ptr);
		}

		public static bool LookupAddress(UInt64 rawAddress, ref SymbolRez.SymbolLookup lookup)
		{
			NativeLookup nativeLookup = new NativeLookup();
			bool success = talsymLookupAddress(rawAddress, ref nativeLookup);
			// On failure the caller's lookup is left exactly as it was passed in.
			if (success)
			{
				lookup.Name = PtrToNonNullString(nativeLookup.Name);
				lookup.Signature = PtrToNonNullString(nativeLookup.Signature);
				lookup.Filename = PtrToNonNullString(nativeLookup.Filename);
				lookup.LineNum = nativeLookup.LineNum;
			}
			return success;
		}

		public static String GetLastModuleLoadErrorMessage()
		{
			IntPtr ptr = talsymGetLastModuleLoadErrorMessage();
			return Marshal.PtrToStringUni(ptr);
		}
    }
}
