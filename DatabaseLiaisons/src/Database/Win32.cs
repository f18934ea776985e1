/*
 * Reads total physical memory in megabytes through the Win32 GlobalMemoryStatusEx call, returning
 * 0 if the call fails.
 */
using System.Runtime.InteropServices;

namespace Database
{
    public class Win32
    {
        public static int GetSystemMemoryInMB()
        {
            int physicalMemory = 0;
            ulong[] data = new ulong[8];
            // The eight ulongs form the 64-byte MEMORYSTATUSEX, whose length field is set through
            // element 0; element 1 holds total physical bytes, so 16 GB gives 16384.
            data[0] = 64;
            bool success = GlobalMemoryStatusEx(data);
            if (success)
                physicalMemory = (int)(data[1] / 0x100000);

            return physicalMemory;
        }

        [DllImport("kernel32.dll")]
        private static extern bool GlobalMemoryStatusEx([MarshalAs(UnmanagedType.LPArray)] ulong[] data);
    }
}
