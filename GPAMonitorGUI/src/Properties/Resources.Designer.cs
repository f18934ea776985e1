namespace GPAMonitorGUI.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("GPAMonitorGUI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string OpenDlg_Profiles_ToolTipTitle {
            get {
                return ResourceManager.GetString("OpenDlg_Profiles_ToolTipTitle", resourceCulture);
            }
        }

        internal static string OpenDlg_Profiles_ToolTipText {
            get {
                return ResourceManager.GetString("OpenDlg_Profiles_ToolTipText", resourceCulture);
            }
        }

        internal static string ProfilesDlg_Metrics_MetricGroups_ToolTipTitle {
            get {
                return ResourceManager.GetString("ProfilesDlg_Metrics_MetricGroups_ToolTipTitle", resourceCulture);
            }
        }

        internal static string ProfilesDlg_Metrics_MetricGroups_ToolTipText {
            get {
                return ResourceManager.GetString("ProfilesDlg_Metrics_MetricGroups_ToolTipText", resourceCulture);
            }
        }

        internal static string ProfilesDlg_Metrics_DisplayedMetrics_ToolTipTitle {
            get {
                return ResourceManager.GetString("ProfilesDlg_Metrics_DisplayedMetrics_ToolTipTitle", resourceCulture);
            }
        }

        internal static string ProfilesDlg_Metrics_DisplayedMetrics_ToolTipText {
            get {
                return ResourceManager.GetString("ProfilesDlg_Metrics_DisplayedMetrics_ToolTipText", resourceCulture);
            }
        }

        internal static string ProfilesDlg_Tracing_DirectXDataLevel_ToolTipTitle {
            get {
                return ResourceManager.GetString("ProfilesDlg_Tracing_DirectXDataLevel_ToolTipTitle", resourceCulture);
            }
        }

        internal static string ProfilesDlg_Tracing_DirectXDataLevel_ToolTipText {
            get {
                return ResourceManager.GetString("ProfilesDlg_Tracing_DirectXDataLevel_ToolTipText", resourceCulture);
            }
        }

        internal static string ProfilesDlg_Tracing_InternalDataLevel_ToolTipTitle {
            get {
                return ResourceManager.GetString("ProfilesDlg_Tracing_InternalDataLevel_ToolTipTitle", resourceCulture);
            }
        }

        internal static string ProfilesDlg_Tracing_InternalDataLevel_ToolTipText {
            get {
                return ResourceManager.GetString("ProfilesDlg_Tracing_InternalDataLevel_ToolTipText", resourceCulture);
            }
        }

        internal static string ProfilesDlg_Tracing_BufferSize_ToolTipTitle {
            get {
                return ResourceManager.GetString("ProfilesDlg_Tracing_BufferSize_ToolTipTitle", resourceCulture);
            }
        }

        internal static string ProfilesDlg_Tracing_BufferSize_ToolTipText {
            get {
                return ResourceManager.GetString("ProfilesDlg_Tracing_BufferSize_ToolTipText", resourceCulture);
            }
        }

        internal static string ProfilesDlg_Tracing_Domains_ToolTipTitle {
            get {
                return ResourceManager.GetString("ProfilesDlg_Tracing_Domains_ToolTipTitle", resourceCulture);
            }
        }

        internal static string ProfilesDlg_Tracing_Domains_ToolTipText {
            get {
                return ResourceManager.GetString("ProfilesDlg_Tracing_Domains_ToolTipText", resourceCulture);
            }
        }

        internal static string ProfilesDlg_KeyboardShortcuts_ToolTipTitle {
            get {
                return ResourceManager.GetString("ProfilesDlg_KeyboardShortcuts_ToolTipTitle", resourceCulture);
            }
        }

        internal static string ProfilesDlg_KeyboardShortcuts_ToolTipText {
            get {
                return ResourceManager.GetString("ProfilesDlg_KeyboardShortcuts_ToolTipText", resourceCulture);
            }
        }

        internal static string ProfilesDlg_Tracing_CaptureAppStartup_ToolTipTitle {
            get {
                return ResourceManager.GetString("ProfilesDlg_Tracing_CaptureAppStartup_ToolTipTitle", resourceCulture);
            }
        }

        internal static string ProfilesDlg_Tracing_CaptureAppStartup_ToolTipText {
            get {
                return ResourceManager.GetString("ProfilesDlg_Tracing_CaptureAppStartup_ToolTipText", resourceCulture);
            }
        }

        internal static string ProfilesDlg_Tracing_MediaData_ToolTipTitle {
            get {
                return ResourceManager.GetString("ProfilesDlg_Tracing_MediaData_ToolTipTitle", resourceCulture);
            }
        }

        internal static string ProfilesDlg_Tracing_MediaData_ToolTipText {
            get {
                return ResourceManager.GetString("ProfilesDlg_Tracing_MediaData_ToolTipText", resourceCulture);
            }
        }

        internal static string ProfilesDlg_Tracing_HWContextData_ToolTipTitle {
            get {
                return ResourceManager.GetString("ProfilesDlg_Tracing_HWContextData_ToolTipTitle", resourceCulture);
            }
        }

        internal static string ProfilesDlg_Tracing_HWContextData_ToolTipText {
            get {
                return ResourceManager.GetString("ProfilesDlg_Tracing_HWContextData_ToolTipText", resourceCulture);
            }
        }

        internal static System.Drawing.Icon x_icon_16 {
            get {
                object obj = ResourceManager.GetObject("x_icon_16", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon _default {
            get {
                object obj = ResourceManager.GetObject("_default", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon monitor_gray {
            get {
                object obj = ResourceManager.GetObject("monitor_gray", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
