/*
 * Checks a web-hosted XML file for a newer release of a chosen application, or of the graphics
 * driver, and reports the result through a caller-supplied callback. Each check runs on its own
 * background thread, which picks a URL and fetches and parses the XML. It then compares the result
 * against a fixed current version and stores the outcome in a field. Afterwards the GUI thread
 * calls ShowAvailableUpdates or UpdateDriverProposal, which read those fields and open the
 * matching dialog. The registry and a shared settings store decide whether a check runs and which
 * URL it uses.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Xml;
using System.IO;
using System.Diagnostics;
using System.Text;
using Microsoft.Win32;
using GT;
using gpautils1;

namespace GT
{
    /// <summary>
    /// Owns the update state shared between the worker threads and the GUI thread: the parsed
    /// release info, the two found-new-version flags, the driver download URL and the two stored
    /// callbacks.
    /// </summary>
    public class SoftwareUpdate : GPAXMLServerUtility
    {
        /// <summary>
        /// Holds the latest release described by one XML document, fetched and parsed once, when
        /// the object is constructed.
        /// </summary>
        private class GpaVersion
        {
            XmlDocument m_Doc;
            public int LatestVersionMajor;
            public int LatestVersionMinor;
            public int LatestVersionBuild;
            public string LatestVersionLocation;
            public string LatestVersionText;

            /// <summary>
            /// Downloads the XML synchronously and reads the first latest_version element. Any
            /// failure (timeout, network error, bad XML, missing element or attribute, non-numeric
            /// number) is caught, and the version falls back to 1.0.0 with an empty location. That
            /// is lower than the 13.3 threshold used by the caller, so a failed fetch reports no
            /// update.
            /// </summary>
            public GpaVersion( string url )
            {
                WebResponse responseVersion = null;

                try
                {
                    WebRequest requestVersion = WebRequest.Create( url );
                    // Timeout is in milliseconds, so a request that gets no response within five
                    // seconds throws and takes the fallback path.
                    requestVersion.Timeout = 5000;
                    //Use only the system proxy settings to make requests.
                    requestVersion.Proxy = WebRequest.DefaultWebProxy;

                    responseVersion = requestVersion.GetResponse();
                    Stream s = responseVersion.GetResponseStream();
                    Encoding enc = Encoding.GetEncoding("utf-8");
                    StreamReader sr = new StreamReader(s, enc);
                    
                    m_Doc = new XmlDocument();
                    // With no resolver, the parser does not fetch DTDs or external entities that
                    // the downloaded XML refers to.
                    m_Doc.XmlResolver = null;
                    m_Doc.LoadXml(sr.ReadToEnd());
                    // Only the first latest_version element counts; if there is none, versions[0]
                    // throws and the catch block supplies the fallback values.
                    XmlNodeList versions = m_Doc.GetElementsByTagName("latest_version");
                    LatestVersionMajor = int.Parse(versions[0].Attributes["major"].Value);
                    LatestVersionMinor = int.Parse(versions[0].Attributes["minor"].Value);
                    LatestVersionBuild = int.Parse(versions[0].Attributes["build"].Value);
                    LatestVersionLocation = versions[0].Attributes["location"].Value;
                    LatestVersionText = versions[0].InnerText;
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    LatestVersionMajor = 1;
                    LatestVersionMinor = 0;
                    LatestVersionBuild = 0;
                    LatestVersionLocation = "";
                }
                finally
                {
                    // Runs whether or not parsing succeeded, so the HTTP response is released even
                    // on the fallback path.
                    if ( responseVersion != null )
                    {
                        ((IDisposable)responseVersion).Dispose();
                    }
                }
            }
        }

        public enum GPA_APP : int
        {
            FRAME_ANALYZER       = 0,
            PLATFORM_ANALYZER    = 1,
            MONITOR              = 2,
            MEDIA_PERFORMANCE    = 3
        }

        /// <summary>
        /// Set by the update-check thread and read later by ShowAvailableUpdates for the download
        /// location; it stays null until a check has fetched a URL.
        /// </summary>
        private GpaVersion m_gpaVersion;

        /// <summary>
        /// Written on the update-check thread and read on the GUI thread in ShowAvailableUpdates;
        /// the code only ever sets it to true.
        /// </summary>
        private bool m_bNewVersionExists;
        private bool m_bNewDriverVersionExists;
        
        /// <summary>
        /// One dialog instance is reused across calls, which lets ShowAvailableUpdates skip showing
        /// it when it is already visible.
        /// </summary>
        private SoftwareUpdateDlg m_SWUpdateDlg = new SoftwareUpdateDlg();

        public delegate void NewVersionCheckCallback( bool newVersionExists );
        NewVersionCheckCallback m_callback;

        public delegate void NewDriverVersionCheckCallback(bool newDricerVersionExists);
        NewDriverVersionCheckCallback m_dr_callback;

        // The download url for the new version of the driver.
        private string m_download_url = "";

        // Determine if the ip address ends with intel.com.
        private bool IsIntelIpAddress()
        {
            // Checks the DNS suffix of every network interface, ignoring case; one interface
            // ending in either listed domain is enough to choose the internal update URLs.
            bool isIntel = false;

            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface nic in nics)
            {
                IPInterfaceProperties properties = nic.GetIPProperties();
                string name = properties.DnsSuffix.ToLower();
                if ((name.EndsWith("intel.com")) || (name.EndsWith("syvinix.net")))
                {
                    isIntel = true;
                    break;
                }
            }

            return isIntel;
        }

        // Determine if automatic software update is enabled.
        private bool IsSoftwareUpdateEnabled()
        {
            // A missing GPA registry key counts as enabled, and so does a missing
            // EnableSoftwareUpdate value (default 1); only the value 1 enables, so 0 or 2 both
            // disable.
            RegistryKey key = Registry.LocalMachine.OpenSubKey(Utility.GetGpaRegistryKey());
            if (key == null)
                return true;
            int value = (int)key.GetValue("EnableSoftwareUpdate", (int)1);
            return (value == 1);
        }

        // Determine if automatic driver update is enabled.
        private bool IsDriverUpdateEnabled()
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(Utility.GetGpaRegistryKey());
            if (key == null)
                return true;
            // Inverted compared with the software flag: only DisableDriverUpdate equal to 1 turns
            // driver checks off, and a missing key or value leaves them on.
            int value = (int)key.GetValue("DisableDriverUpdate", 0);
            return (value != 1);
        }

        // Retrieve internal url from gpa_server_url registry.
        private string GetInternalUrl()
        {
            string url = null;

            RegistryKey key = Registry.LocalMachine.OpenSubKey(Utility.GetGpaRegistryKey());
            if (key == null)
            {
                url = null;
            }
            else
            {
                // A SoftwareUpdateUrl value overrides URL selection, and the callers then skip the
                // enable/disable registry checks entirely.
                url = (string)key.GetValue("SoftwareUpdateUrl");
            }

            return url;
        }

        /// <summary>
        /// Connect to the host with the specified server, retrive the latest version 
        /// information and pass it to callback and render results.
        /// </summary>
        /// <param name="gpaApp">Application whose latest version is checked.</param>
        /// <param name="callback">Delegate to be called with new version check result.</param>
        public void CheckForUpdates( GPA_APP gpaApp, NewVersionCheckCallback callback )
        {
            // Gated on the showUpdateDialog setting, which the NEVER_REMIND_ME choice in
            // ShowAvailableUpdates turns off; after that only ManualCheckForUpdates triggers a
            // check.
            if ( AutoUpdateEnabled == true )
            {
                ManualCheckForUpdates( gpaApp, callback );
            }
        }
        /// <summary>
        /// Connect to the host with the specified server, retrive the latest version 
        /// information and pass it to callback and render results.
        /// This method ignores user setting for automatic updates.  The user explicitly requested an update
        /// so it will be shown.
        /// </summary>
        /// <param name="gpaApp">Application whose latest version is checked.</param>
        /// <param name="callback">Delegate to be called with new version check result.</param>
        public void ManualCheckForUpdates( GPA_APP gpaApp, NewVersionCheckCallback callback )
        {
            // Stored in a field rather than passed to the thread, so a second call before the
            // first thread finishes makes both threads report to the newer callback.
            m_callback = callback;

            // start thread here
            Thread newVersionCheckThread = new Thread( CheckForUpdatesThread );
            newVersionCheckThread.Name = "CheckForUpdatesThread";
            // Background thread, so a check still waiting on the network does not keep the process
            // alive at exit; the callback then runs on this worker thread, not the GUI thread.
            newVersionCheckThread.IsBackground = true;
            newVersionCheckThread.Start( gpaApp );
        }

        public void CheckForDriverUpdates( NewDriverVersionCheckCallback callback )
        {
            m_dr_callback = callback;

            // start thread here
            Thread newDriverVersionCheckThread = new Thread( CheckForDriverUpdatesThread );
            newDriverVersionCheckThread.Name = "CheckForDriverUpdatesThread";
            newDriverVersionCheckThread.IsBackground = true;
            newDriverVersionCheckThread.Start();
        }

        /// <summary>
        /// Check the new version of the driver. UpdateDriverDialog will be prompted
        /// if there is a new version driver available.
        /// </summary>
        public void UpdateDriverProposal()
        {
            // Needs a completed driver check that found a newer version and a download URL, and
            // the dialog's own enable switch; otherwise nothing is shown.
            if ((m_bNewDriverVersionExists == true) && (m_download_url != "") &&
                (UpdateDriverDialog.IsEnabled == true))
            {
                using (UpdateDriverDialog udd = new UpdateDriverDialog(m_download_url))
                {
                    udd.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Cause UI dialog to be shown with available updates.
        /// NOTE: This call must be made on the GUI thread.
        /// </summary>
        public void ShowAvailableUpdates()
        {
            if (m_bNewVersionExists == true)
            {
                // ShowDialog blocks until the user closes the dialog, so the option handling below
                // runs only after a fresh showing.
                if (m_SWUpdateDlg.Visible == false)
                {
                    m_SWUpdateDlg.TopMost = false;
                    
                    m_SWUpdateDlg.ShowDialog();

                    if ( m_SWUpdateDlg.OKClicked == true )
                    {
                        // bring up browser for user
                        if ( SoftwareUpdateDlg.OPTION.YES_DOWNLOAD_LATEST_VERSION == m_SWUpdateDlg.option )
                        {
                            Uri location;
                            // Only absolute http or https locations are opened; an empty or
                            // malformed location from the fallback path fails TryCreate and
                            // nothing is launched.
                            if ( Uri.TryCreate( m_gpaVersion.LatestVersionLocation, UriKind.Absolute, out location ) &&
                                 ( location.Scheme == Uri.UriSchemeHttp || location.Scheme == Uri.UriSchemeHttps ) )
                            {
                                Process.Start( location.AbsoluteUri );
                            }
                        }
                        // disable auto software update
                        else if ( SoftwareUpdateDlg.OPTION.NEVER_REMIND_ME == m_SWUpdateDlg.option )
                        {
                            // Writes the same showUpdateDialog setting that AutoUpdateEnabled
                            // reads, so later CheckForUpdates calls do nothing.
                            CommonSettings cs = new CommonSettings();
                            cs.Load();
                            UpdateSettings us = cs.GetUpdateSettings();
                            us.showUpdateDialog = false;
                            cs.Save();
                        }
                    }
                }
                
                // Runs also when the dialog was already visible, bringing the existing one forward
                // instead of opening a second.
                m_SWUpdateDlg.Focus();
            }
        }

        /// <summary>
        /// Check current build for release build.
        /// </summary>
        /// <returns>True, if the product is a release build.</returns>
        private bool IsReleaseBuild()
        {
            bool isRelease;
            RegistryKey key = Registry.LocalMachine.OpenSubKey(Utility.GetGpaRegistryKey());
            if (key == null || (int)key.GetValue("SpoofReleaseBuild", 0) == 0)
            {
                isRelease = true;
            }
            else
            {
                isRelease = true;
            }

            return isRelease;
        }

        /// <summary>
        /// Worker body for ManualCheckForUpdates; data is the boxed GPA_APP passed to Thread.Start.
        /// </summary>
        private void CheckForUpdatesThread( object data )
        {
            GPA_APP gpaApp = (GPA_APP)data;

            string URL_EXTERNAL_FRAME_ANALYZER = GPAXMLServerUtility.URL_EXTERNAL_FRAME_ANALYZER;
            string URL_EXTERNAL_PLATFORM_ANALYZER = GPAXMLServerUtility.URL_EXTERNAL_PLATFORM_ANALYZER;
            string URL_EXTERNAL_MONITOR = GPAXMLServerUtility.URL_EXTERNAL_MONITOR;
            string URL_EXTERNAL_MEDIA_PERFORMANCE = GPAXMLServerUtility.URL_EXTERNAL_MEDIA_PERFORMANCE;

            // The local names keep the EXTERNAL prefix even when they are swapped to the internal
            // server URLs.
            if ( ( ! IsReleaseBuild() ) || ( IsIntelIpAddress() == true ) )
            {
                URL_EXTERNAL_FRAME_ANALYZER = GPAXMLServerUtility.URL_INTERNAL_FRAME_ANALYZER;
                URL_EXTERNAL_PLATFORM_ANALYZER = GPAXMLServerUtility.URL_INTERNAL_PLATFORM_ANALYZER;
                URL_EXTERNAL_MONITOR = GPAXMLServerUtility.URL_INTERNAL_MONITOR;
                URL_EXTERNAL_MEDIA_PERFORMANCE = GPAXMLServerUtility.URL_INTERNAL_MEDIA_PERFORMANCE;
            }

            // If URL method is used to specify the URL, use it. Else, use normal method.
            string url = GetInternalUrl(); ;
            // When update checking is disabled and no override URL is set, url stays null and the
            // callback is never invoked.
            if ((url == null) && (IsSoftwareUpdateEnabled() == true))
            {
                switch (gpaApp)
                {
                    case GPA_APP.FRAME_ANALYZER:
                        url = URL_EXTERNAL_FRAME_ANALYZER;
                        break;

                    case GPA_APP.PLATFORM_ANALYZER:
                        url = URL_EXTERNAL_PLATFORM_ANALYZER;
                        break;

                    case GPA_APP.MONITOR:
                        url = URL_EXTERNAL_MONITOR;
                        break;

                    case GPA_APP.MEDIA_PERFORMANCE:
                        url = URL_EXTERNAL_MEDIA_PERFORMANCE;
                        break;

                    default:
                        // Raised on the worker thread for a GPA_APP value outside the four named
                        // members.
                        throw new Exception("An invalid application was specified.");
                        
                }
            }

            if (url != null)
            {
                int current_build = 207307;

                if (current_build == 0)
                {
                    m_bNewVersionExists = false;
                }
                else
                {
                    m_gpaVersion = new GpaVersion(url);

                    // The installed version is taken as 13.3 with build current_build. Example:
                    // the server reports 13.3.207400, so the build is compared and a new version
                    // is reported. With 13.2.999999 the minor is lower, so nothing is reported,
                    // whatever the build. With 14.0.0 the major alone decides and a new version is
                    // reported.
                    if (m_gpaVersion.LatestVersionMajor > 13)
                    {
                        m_bNewVersionExists = true;
                    }
                    else if (m_gpaVersion.LatestVersionMajor == 13)
                    {
                        if (m_gpaVersion.LatestVersionMinor > 3)
                        {
                            m_bNewVersionExists = true;
                        }
                        else if ((m_gpaVersion.LatestVersionMinor == 3) && (m_gpaVersion.LatestVersionBuild > current_build))
                        {
                            m_bNewVersionExists = true;
                        }
                    }
                }
                // Called with the current flag value, so a later check that finds nothing still
                // reports any true result from an earlier check.
                if (m_callback != null)
                {
                    m_callback(m_bNewVersionExists);
                }
            }
        }

        /// <summary>
        /// Each get and set loads the settings store from scratch, and the setter saves it right
        /// away, so there is no cached value.
        /// </summary>
        public bool AutoUpdateEnabled
        {
            get
            {
                CommonSettings cs = new CommonSettings();
                cs.Load();
                UpdateSettings us = cs.GetUpdateSettings();
                return us.showUpdateDialog;
            }
            set
            {
                CommonSettings cs = new CommonSettings();
                cs.Load();
                UpdateSettings us = cs.GetUpdateSettings();
                us.showUpdateDialog = value;
                cs.Save();
            }        
        }

        /// <summary>
        /// Static, so the last exception text or not-found message is shared by every
        /// SoftwareUpdate instance.
        /// </summary>
        public static string ex_string = "";

        /// <summary>
        /// Transverse the XML file from the specific URL to find out the link
        /// for the latest driver for current platform.
        /// </summary>
        /// <param name="in_url">The specific URL that defines the latest drivers.</param>
        /// <param name="in_os">Operating system to uniquely identify latest driver.</param>
        /// <param name="in_vendor">Vendor Id to uniquely identify latest driver.</param>
        /// <param name="in_device">Device id to uniquely identify latest driver.</param>
        /// <param name="out_url">The download URL pointing to latest driver.</param>
        /// <returns>Latest driver version.</returns>
        private Version KnowLatestVersion(string in_url, string in_os, string in_vendor,
                                       string in_device, ref string out_url)
        {
            WebResponse responseVersion = null;

            string out_version = "";

            try
            {
                // The expected layout is a driver_info root whose child elements carry os_type,
                // vendor_id, latest_driver and url attributes, and whose own children hold device
                // ids as inner text.
                XmlDocument doc = GetXMLFromURL(in_url);

                if (doc != null)
                {
                    XmlNodeList root_node = doc.GetElementsByTagName("driver_info");
                    if (root_node.Count > 0)
                    {
                        XmlNodeList os_list = root_node[0].ChildNodes;
                        // The outer loop stops at the first OS/vendor entry that matched a device,
                        // so document order settles duplicates.
                        for (int i = 0; (i < os_list.Count) && (out_version == ""); i++)
                        {
                            XmlNode os_node = os_list.Item(i);

                            // Operation system type and vendor Id should match at first.
                            if ((in_os.ToLower() == os_node.Attributes["os_type"].Value.ToLower()) &&
                                 (in_vendor.ToLower() == os_node.Attributes["vendor_id"].Value.ToLower()))
                            {
                                XmlNodeList device_list = os_node.ChildNodes;
                                for (int j = 0; j < device_list.Count; j++)
                                {
                                    // Device ids are compared without leading zeros and
                                    // case-insensitively, so input "0A16" matches an entry "a16".
                                    string id_for_compare = in_device.TrimStart(new char[] { '0' }).ToLower();
                                    if (id_for_compare == device_list[j].InnerText.TrimStart(new char[] { '0' }).ToLower())
                                    {
                                        // Found out the latest driver. 
                                        out_version = os_node.Attributes["latest_driver"].Value;
                                        // out_url is passed by ref from m_download_url, so this
                                        // assignment updates the instance field directly, before
                                        // the method returns.
                                        out_url = os_node.Attributes["url"].Value;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                // An exception leaves out_version empty, so the method returns null and the text
                // is kept in ex_string for display elsewhere.
                ex_string = ex.ToString();
            }
            finally
            {
                if (responseVersion != null)
                {
                    ((IDisposable)responseVersion).Dispose();
                }

            }

            // The latest_driver attribute must be in Version format, for example "10.18.10.4000",
            // to be turned into a Version.
            if (out_version != "")
            {
                return new System.Version(out_version);
            }
            else
            {
                return null;
            }
        }

        private void CheckForDriverUpdatesThread()
        {

            // URL selection mirrors CheckForUpdatesThread, except that driver data always comes
            // from the monitor URL.
            string URL_EXTERNAL_MONITOR = GPAXMLServerUtility.URL_EXTERNAL_MONITOR;

            if ((!IsReleaseBuild()) || (IsIntelIpAddress() == true))
            {
                URL_EXTERNAL_MONITOR = GPAXMLServerUtility.URL_INTERNAL_MONITOR;
            }

            // An override URL from the registry wins even when DisableDriverUpdate is 1.
            string url = GetInternalUrl();
            if ((url == null) && (IsDriverUpdateEnabled() == true))
            {
                url = URL_EXTERNAL_MONITOR;
            }

            if (url != null)
            {
                int current_build = 207307;

                if (current_build == 0)
                {
                    m_bNewDriverVersionExists = false;
                }
                else
                {
                    // The string that includes OS type, vendor_id, device_id and the current driver version.
                    string current_os = Utility.GetOSString();
                    char[] split_seperator = new char[] { ',' };
                    // Expects a comma-separated string "os,vendor,device,version", for example
                    // "win10,1234,0a16,10.18.10.3412"; with fewer than four fields, the ids stay
                    // empty and no lookup is made.
                    string[] temp_os_info = current_os.Split(split_seperator);

                    string os_type = "";
                    string vendor_id = "";
                    string device_id = "";
                    Version current_version = null;
                    if (temp_os_info.Length >= 4)
                    {
                        os_type = temp_os_info[0];
                        vendor_id = temp_os_info[1];
                        device_id = temp_os_info[2];
                        current_version = new System.Version(temp_os_info[3]);
                    }

                    // Retrieve the latest driver version;
                    Version online_latest_version = null;
                    if ((os_type != "") && (vendor_id != "") && (device_id != ""))
                    {
                        online_latest_version = KnowLatestVersion(url, os_type, vendor_id,
                                                                   device_id, ref m_download_url);
                    }
                    // Records a not-found message only when no exception text is already present
                    // and the lookup produced neither a version nor a URL.
                    if (ex_string == "" && online_latest_version == null && m_download_url == "")
                    {
                        ex_string = "Information about latest driver for current platform is not found";
                    }

                    // Version comparison goes field by field: 10.18.10.4000 online against
                    // 10.18.10.3412 installed is newer. A missing installed version or download
                    // URL suppresses the flag.
                    if ((online_latest_version != null) && (current_version != null) && 
                        (online_latest_version > current_version) && (m_download_url != ""))
                    {
                        m_bNewDriverVersionExists = true;
                    }
                }

                // Skipped when no URL was chosen, so with driver updates disabled and no override
                // the caller gets no callback.
                if (m_dr_callback != null)
                {
                    m_dr_callback(m_bNewDriverVersionExists);
                }
            }
        }
    }
}
