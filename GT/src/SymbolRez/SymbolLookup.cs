/*
 * Fixed-layout, byte-packed Unicode record that carries one resolved symbol across interop as
 * three inline strings and a trailing 32-bit line number.
 */
using System.Runtime.InteropServices;

namespace SymbolRez
{
    [ StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=1) ]
    public struct SymbolLookup
    {
        public SymbolLookup(string name, string signature, string filename, int lineNum)
        {
            Name = name;
            Signature = signature;
            Filename = filename;
            LineNum = lineNum;
        }

        /// <summary>
        /// Each string takes exactly SizeConst characters natively and is truncated to fit, leaving
        /// room for a terminating null.
        /// </summary>
        [ MarshalAs(UnmanagedType.ByValTStr, SizeConst=256) ]
        public string Name;

        [ MarshalAs(UnmanagedType.ByValTStr, SizeConst=256) ]
        public string Signature;

        [ MarshalAs(UnmanagedType.ByValTStr, SizeConst=260) ]
        public string Filename;

        public int LineNum;
    };
} // SymbolRez
