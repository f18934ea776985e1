using System.Runtime.InteropServices;

namespace GPAMonitorGUI
{
    /// <summary>
    /// A recent application: path, command line, working folder, run date (FILETIME text) and process id.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct AppInfo
    {
        [MarshalAs(UnmanagedType.LPWStr)] public string path;
        [MarshalAs(UnmanagedType.LPWStr)] public string cmd;
        [MarshalAs(UnmanagedType.LPWStr)] public string work_dir;
        [MarshalAs(UnmanagedType.LPWStr)] public string date;
        public uint pid;
    }

    /// <summary>
    /// One row of the hotkey page: a group header (tag "NameofBlock") or a hotkey of a group.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct HotKeyPage_Info
    {
        [MarshalAs(UnmanagedType.LPWStr)] public string name;
        [MarshalAs(UnmanagedType.LPWStr)] public string key;
        [MarshalAs(UnmanagedType.LPWStr)] public string group_name;
        [MarshalAs(UnmanagedType.LPWStr)] public string tag;
    }

    public struct MetricInfo
    {
        public string uri;
        public string name;
        public string desc;
        public string units;
        public string group;
        public METRIC_TYPE mtype;
    }

    public enum METRIC_TYPE : int
    {
        MT_UNFILTERED = 0,
        MT_FILTERED = 1,
    }

    public enum TracingType
    {
        enumTALTracing,
        enumVTuneTracing,
        enumTracingDisabled,
    }

    public enum DomainType
    {
        enumUnknownDomain,
        enumMetricDomain,
    }

    public delegate void UpdateProfilesInForm();

    public delegate void EnumSupportedMetricsCallback([MarshalAs(UnmanagedType.LPWStr)]string uri, [MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string desc, [MarshalAs(UnmanagedType.LPWStr)]string units, [MarshalAs(UnmanagedType.LPWStr)]string group, [MarshalAs(UnmanagedType.U4)]int mtype);
}
