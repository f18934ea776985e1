using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GPAMonitorGUI
{
    /// <summary>
    /// Helpers for the comma-separated domain lists shared by the main form and the profiles dialog.
    /// </summary>
    public class CommonDomainFunc
    {
        // Domains every application gets; they are never offered as profile choices.
        private static readonly string[] s_hardcodedDomains = { "default", "platform" };

        /// <summary>
        /// The domains of in_source that begin with (in_comparison) or contain in_target.
        /// </summary>
        public List<string> FilterDomensList(string in_source, string in_target, bool in_comparison)
        {
            IntPtr ptr = OpenDlg.FilterDomainsList(in_source, in_target, in_comparison);
            string filtered = Marshal.PtrToStringBSTR(ptr);
            Marshal.FreeBSTR(ptr);
            List<string> result = new List<string>();
            foreach (string domain in filtered.Split(','))
            {
                if (domain.Length != 0)
                {
                    result.Add(domain);
                }
            }
            return result;
        }

        public void RemoveHardcodedDomains(ref List<string> io_domains)
        {
            foreach (string domain in s_hardcodedDomains)
            {
                io_domains.Remove(domain);
            }
        }

        public string Concatenate(List<string> in_domains)
        {
            return string.Join(",", in_domains.ToArray());
        }
    }
}
