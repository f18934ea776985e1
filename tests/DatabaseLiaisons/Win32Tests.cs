/*
 * Checks that Database.Win32.GetSystemMemoryInMB matches the MemTotal line of /proc/meminfo,
 * converted from kilobytes to megabytes.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Tests.DatabaseLiaisonsTests
{
    public class Win32Tests
    {
        [Fact]
        public void SystemMemoryIsTheMachinesTotalInMegabytes()
        {
            string total = File.ReadAllLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:"));
            ulong kb = ulong.Parse(total.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)[1]);
            // Integer division truncates, so 16384256 kB gives 16000 MB.
            Assert.Equal((int)(kb / 1024), Database.Win32.GetSystemMemoryInMB());
        }
    }
}
