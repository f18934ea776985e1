/*
 * A static constructor assigns the file version, the maximum equation token count and the magic
 * number as static fields. The struct has no instance fields.
 */
using System.Runtime.InteropServices;

namespace gen_query_compiler
{
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1, CharSet = CharSet.Unicode)]
    public struct METRIC_FILE_CONSTANTS_T
    {
        public static uint MAGIC_NUMBER;
        public static uint MAX_EQUATION_TOKEN_COUNT;
        public static uint FILE_VERSION;

        static METRIC_FILE_CONSTANTS_T()
        {
            FILE_VERSION = 10u;
            MAX_EQUATION_TOKEN_COUNT = 32u;
            MAGIC_NUMBER = 1126240820u;
        }
    }
}
