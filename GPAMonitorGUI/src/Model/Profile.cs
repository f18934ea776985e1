using System;
using System.Runtime.InteropServices;

namespace GPAMonitorGUI
{
    /// <summary>
    /// One monitor profile as the native core stores it (strings first, then the numbers, then the flags).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Profile
    {
        /// <summary>
        /// Field order and widths must match the native struct. Each string is marshaled as a
        /// pointer to a UTF-16 string.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)] public string name;
        [MarshalAs(UnmanagedType.LPWStr)] public string enabled_domains;
        [MarshalAs(UnmanagedType.LPWStr)] public string metricName;
        [MarshalAs(UnmanagedType.LPWStr)] public string HUDLocation;
        [MarshalAs(UnmanagedType.LPWStr)] public string HUDMetrics;
        [MarshalAs(UnmanagedType.LPWStr)] public string activeHUDGroup;
        [MarshalAs(UnmanagedType.LPWStr)] public string allHUDGroupName;
        [MarshalAs(UnmanagedType.LPWStr)] public string allHUDMetricsInAllGroups;
        public int dxDataLevel;
        public int bufferSize;
        public int conditionSign;
        public uint conditionValue;
        public int capture;
        public int action;
        public int retriggerDelay;
        public int HUDColor;
        public int HUDDuration;
        public int FPSLimit;
        public int HUDMode;
        /// <summary>
        /// The flags are one byte each (I1), not the default four-byte BOOL, so the six of them
        /// take six bytes after the ints.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)] public bool mediaData;
        [MarshalAs(UnmanagedType.I1)] public bool internalData;
        [MarshalAs(UnmanagedType.I1)] public bool captureBegining;
        [MarshalAs(UnmanagedType.I1)] public bool contextSwitching;
        [MarshalAs(UnmanagedType.I1)] public bool triggerEnabled;
        [MarshalAs(UnmanagedType.I1)] public bool triggerEnabledWhenHUDEnabled;

        /// <summary>
        /// List boxes display this, and the test helpers find profiles by matching the start of
        /// this text.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }

    /// <summary>
    /// Orders profiles by name.
    /// </summary>
    public class profileListComparer : System.Collections.Generic.IComparer<Profile>
    {
        public int Compare(Profile x, Profile y)
        {
            // This comparison is culture-sensitive, and a null name sorts before any non-null one.
            return string.Compare(x.name, y.name, StringComparison.CurrentCulture);
        }
    }
}
