using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using Microsoft.Win32;

namespace GT
{
	/// <summary>
	/// Ids of the monitor's prompts in the string table.
	/// </summary>
	public enum IDS
	{
		S_ERROR = 50000,
		S_GENERIC_ERROR = 51009,
		S_PROF_NAME_EMPTY = 51012,
		S_PROF_NAME_ALREADY_EXSIST = 51013,
		S_PROF_NAME_INCORRECT = 51014,
		S_METRIC_GROUP_EMPTY = 51017,
		S_METRIC_GROUP_NAME_INCORRECT = 51018,
		S_REWRITE_METRIC_GROUP_3 = 51019,
		S_METRIC_GROUP_NOT_EXIST = 51020,
		S_ARE_YOU_SURE = 51021,
	}

	public partial class Utility
	{
		/// <summary>
		/// The string table holds the user text for return code N at ERROR_TEXT_BASE + N.
		/// </summary>
		internal const int ERROR_TEXT_BASE = 60000;

		private const String GPA_REGISTRY_KEY = @"SOFTWARE\GPA";

		private static readonly ResourceManager ms_strings = new ResourceManager("GT.Strings", typeof(Utility).Assembly);

		public static String GetString(int in_id)
		{
			return FindString(in_id) ?? String.Empty;
		}

		public static String FormatString(int in_id, params Object[] in_args)
		{
			return String.Format(GetString(in_id), in_args);
		}

		internal static String FindString(int in_id)
		{
			return ms_strings.GetString(in_id.ToString(CultureInfo.InvariantCulture));
		}

		public static String GetIGPADocsPath()
		{
			return GetIGPADocsPath(false);
		}

		/// <summary>
		/// The user's GPA documents folder; in_create makes it when it does not exist yet.
		/// </summary>
		public static String GetIGPADocsPath(bool in_create)
		{
			String path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "GPA");
			if (in_create && !Directory.Exists(path))
				Directory.CreateDirectory(path);
			return path;
		}

		public static String GetIGPAVersion()
		{
			Assembly assembly = Assembly.GetEntryAssembly() ?? typeof(Utility).Assembly;
			return ReadSettingString("Version", assembly.GetName().Version.ToString());
		}

		public static String GetGpaRegistryKey()
		{
			return GPA_REGISTRY_KEY;
		}

		/// <summary>
		/// A DWORD setting from the user's GPA key, else the machine's, else in_default.
		/// </summary>
		public static int ReadSettingIntW(String in_name, int in_default)
		{
			Object value = ReadSetting(in_name);
			return value is int ? (int)value : in_default;
		}

		public static String ReadSettingString(String in_name, String in_default)
		{
			Object value = ReadSetting(in_name);
			return value is String ? (String)value : in_default;
		}

		private static Object ReadSetting(String in_name)
		{
			foreach (RegistryKey hive in new RegistryKey[] { Registry.CurrentUser, Registry.LocalMachine })
			{
				using (RegistryKey key = hive.OpenSubKey(GPA_REGISTRY_KEY))
				{
					Object value = key == null ? null : key.GetValue(in_name);
					if (value != null)
						return value;
				}
			}
			return null;
		}

		/// <summary>
		/// "os,vendor,device,driver version" of the first display adapter; only the OS name when
		/// no adapter is known.
		/// </summary>
		public static String GetOSString()
		{
			String os = Environment.OSVersion.Platform == PlatformID.Unix ? "Linux" : "Windows";
			String device = "/sys/class/drm/card0/device/";
			if (!File.Exists(device + "vendor") || !File.Exists(device + "device"))
				return os;
			return os + "," + ReadHexId(device + "vendor") + "," + ReadHexId(device + "device") + "," + Environment.OSVersion.Version;
		}

		private static String ReadHexId(String in_file)
		{
			String id = File.ReadAllText(in_file).Trim();
			return id.StartsWith("0x") ? id.Substring(2) : id;
		}

		/// <summary>
		/// The processor's model name.
		/// </summary>
		public static String GetPlatformString()
		{
			if (File.Exists("/proc/cpuinfo"))
			{
				foreach (String line in File.ReadAllLines("/proc/cpuinfo"))
				{
					if (line.StartsWith("model name"))
						return line.Substring(line.IndexOf(':') + 1).Trim();
				}
			}
			return String.Empty;
		}

		/// <summary>
		/// Asks the system to restart; false when the request was refused.
		/// </summary>
		public static bool RestartSystemNow()
		{
			try
			{
				using (Process restart = Process.Start(new ProcessStartInfo("systemctl", "reboot") { UseShellExecute = false }))
				{
					restart.WaitForExit();
					return restart.ExitCode == 0;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
