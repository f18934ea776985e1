// Stand-in for the ITT instrumentation API (ittnotify) that GT.Itt wraps. No collector is ever present here, so,
// as ittnotify does without a collector, domains and string handles are not created and nothing is recorded.
using System;
using System.Runtime.InteropServices;

namespace GT.Itt
{
    public unsafe struct ___itt_domain
    {
        public int flags;
        public sbyte* nameA;
        public char* nameW;
        public int extra1;
        public void* extra2;
        public ___itt_domain* next;
    }

    public struct ___itt_id
    {
        public ulong d1;
        public ulong d2;
        public ulong d3;
    }

    public unsafe struct ___itt_string_handle
    {
        public sbyte* strA;
        public char* strW;
        public int extra1;
        public void* extra2;
        public ___itt_string_handle* next;
    }

    public static unsafe class PInvoke
    {
        public static void Delete(void* p)
        {
            if (p != null)
                Marshal.FreeHGlobal((IntPtr)p);
        }

        public static ___itt_domain* __itt_domain_create(string name)
        {
            return null;
        }

        public static ___itt_string_handle* __itt_string_handle_create(string name)
        {
            return null;
        }

        public static void __itt_id_destroy(___itt_domain* domain, ___itt_id* id)
        {
        }
    }
}
