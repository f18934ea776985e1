using System;
using System.IO;

namespace GT
{
	/// <summary>
	/// Addresses of the documentation. The registry values OnlineHelpUrl and PdfDownloadUrl
	/// point elsewhere; by default the help folder next to the programs is used.
	/// </summary>
	public static class OnlineHelp
	{
		public enum APP
		{
			PA,
		}

		public static String GetURLRoot()
		{
			String local = new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help") + Path.DirectorySeparatorChar).AbsoluteUri;
			return Utility.ReadSettingString("OnlineHelpUrl", local);
		}

		public static String GetURL(APP in_app)
		{
			switch (in_app)
			{
			case APP.PA:
				return GetURLRoot() + "platform_analyzer.htm";
			}
			return GetURLRoot();
		}

		public static String GetPDFDownloadURL()
		{
			return Utility.ReadSettingString("PdfDownloadUrl", GetURLRoot() + "gpa_help.pdf");
		}
	}
}
