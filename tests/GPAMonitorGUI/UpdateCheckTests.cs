/*
 * Runs a local UpdateServer on a free loopback port that serves two version files. The registry's
 * SoftwareUpdateUrl is pointed at each file in turn, and a manual update check must report a newer
 * version for newer.xml but not for same.xml. The registry value is removed and the server stopped
 * in finally.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using GT;
using Microsoft.Win32;
using Xunit;

namespace Tests.GPAMonitorGUITests
{
    [Collection("Monitor")]
    public class UpdateCheckTests
    {
        [Fact]
        public void NewerVersionOnTheServerIsReportedAndTheSameVersionIsNot()
        {
            string dir = MonitorEnv.NewDocsDir();
            File.WriteAllText(Path.Combine(dir, "newer.xml"), "<v><latest_version major=\"13\" minor=\"4\" build=\"0\" location=\"http://127.0.0.1/\">13.4</latest_version></v>");
            File.WriteAllText(Path.Combine(dir, "same.xml"), "<v><latest_version major=\"13\" minor=\"3\" build=\"207307\" location=\"http://127.0.0.1/\">13.3</latest_version></v>");
            // Port 0 lets the system pick a free port, and the listener is stopped again to
            // release it for the server.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // UpdateServer.exe is loaded from the bin folder two levels above the test output
            // folder.
            Type serverType = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "UpdateServer.exe")).GetType("UpdateServer.Server");
            object server = Activator.CreateInstance(serverType, port, dir);
            serverType.GetMethod("Start").Invoke(server, null);
            // CreateSubKey opens the key, or creates it if it is absent.
            RegistryKey key = Registry.LocalMachine.CreateSubKey(Utility.GetGpaRegistryKey());
            try
            {
                key.SetValue("SoftwareUpdateUrl", "http://127.0.0.1:" + port + "/newer.xml");
                Assert.True(Check());
                key.SetValue("SoftwareUpdateUrl", "http://127.0.0.1:" + port + "/same.xml");
                Assert.False(Check());
            }
            finally
            {
                // With false, DeleteValue doesn't throw if the value is already gone.
                key.DeleteValue("SoftwareUpdateUrl", false);
                serverType.GetMethod("Stop").Invoke(server, null);
            }
        }

        /// <summary>
        /// Starts a manual check whose callback stores the answer. The nullable stays null until
        /// the callback runs, and Pump waits for it.
        /// </summary>
        private static bool Check()
        {
            bool? found = null;
            new SoftwareUpdate().ManualCheckForUpdates(SoftwareUpdate.GPA_APP.MONITOR, delegate(bool newer) { found = newer; });
            Assert.True(MonitorEnv.Pump(() => found.HasValue));
            return found.Value;
        }
    }
}
