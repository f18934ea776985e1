using System;
using System.Xml;

namespace GT
{
	/// <summary>
	/// Builds, names and writes error reports: one Error node per exception of the chain, under
	/// a root that records the tool, version, system and the ErrorReportConfig context.
	/// </summary>
	public static class GtErrors
	{
		private static readonly String[] ms_classNames =
		{
			"Undefined", "Core services", "Communication", "File", "Runtime", "Shim", "Arguments",
			"System", "Playback", "Test", "System Analyzer", "Frame Analyzer", "Frame capture",
			"Server", "Utilities", "Platform Analyzer", "Metro",
		};

		public static String GetErrorClassMsg(int in_class)
		{
			if (in_class >= 0 && in_class < ms_classNames.Length)
				return ms_classNames[in_class];
			String name = Enum.GetName(typeof(MANAGED_ERROR_CLASS), in_class);
			return name ?? "Unknown (" + in_class + ")";
		}

		public static XmlDataDocument ManagedGetErrorReportXML(ManagedException in_ex)
		{
			XmlDataDocument doc = new XmlDataDocument();
			ErrorReportConfig config = ErrorReportConfig.Instance;
			XmlElement root = doc.CreateElement("ErrorReport");
			root.SetAttribute("app", config.ErrorSourceApp.ToString());
			root.SetAttribute("version", Utility.GetIGPAVersion());
			root.SetAttribute("os", Environment.OSVersion.ToString());
			root.SetAttribute("date", DateTime.Now.ToString("s"));
			doc.AppendChild(root);

			AddValue(doc, "ApplicationPath", config.ApplicationPath);
			AddValue(doc, "WorkingDir", config.WorkingDir);
			AddValue(doc, "CmdLineArgs", config.CmdLineArgs);
			AddValue(doc, "TargetSystemInfo", config.TargetSystemInfo);
			AddValue(doc, "CaptureFileName", config.CaptureFileName);
			AddValue(doc, "CaptureFileHeader", config.CaptureFileHeader);

			for (ManagedException ex = in_ex; ex != null; ex = ex.GetPrevEx())
				root.AppendChild(CreateErrorNode(doc, ex));
			return doc;
		}

		private static void AddValue(XmlDataDocument in_doc, String in_name, String in_value)
		{
			if (in_value == null)
				return;
			XmlElement node = in_doc.CreateElement(in_name);
			node.InnerText = in_value;
			in_doc.DocumentElement.AppendChild(node);
		}

		public static void WriteErrorReport(XmlDataDocument in_errorDocument, string @description, string in_ReportName)
		{
			// A null encoding lets the writer use its default encoding. The file is only closed when
			// every step succeeds, because no try/finally guards it.
			var writer = new XmlTextWriter(in_ReportName, null);
			writer.Formatting = Formatting.Indented;
			writer.Indentation = 4;
			writer.WriteStartDocument();
			if (@description != null)
			{
				var node = in_errorDocument.CreateNode(XmlNodeType.Element, "Description", "");
				// The line breaks put the description text on its own line when the file is written
				// indented.
				node.AppendChild(in_errorDocument.CreateWhitespace(Environment.NewLine));
				node.AppendChild(in_errorDocument.CreateTextNode(@description));
				node.AppendChild(in_errorDocument.CreateWhitespace(Environment.NewLine));
				// The description is attached under the document's first child, so the document must
				// already have one; it is added after any existing children.
				in_errorDocument.FirstChild.AppendChild(node);
			}

			in_errorDocument.WriteTo(writer);
			writer.WriteEndDocument();
			writer.Close();
		}

		public static XmlNode CreateErrorNode(XmlDataDocument @doc, GT.ManagedException @ex)
		{
			var xmlnode = @doc.CreateNode(XmlNodeType.Element, "Error", "");
			var xmlnode2 = @doc.CreateNode(XmlNodeType.Element, "stack", "");
			xmlnode2.InnerText = @ex.GetManagedStack();
			var xmlattribute = @doc.CreateAttribute("errClass");
			var xmlattribute2 = @doc.CreateAttribute("errCode");
			var xmlattribute3 = @doc.CreateAttribute("srcRef");
			var xmlattribute4 = @doc.CreateAttribute("srcLine");
			xmlattribute.Value = @ex.GetErrClass().ToString();
			xmlattribute2.Value = @ex.GetErrCode().ToString();
			xmlattribute4.Value = @ex.GetSrcLine().ToString();
			string[] array = null;
			// Only the last path segment after a backslash is stored, so the report shows a file name
			// rather than a full path. For example, a source reference of a\b\c.cpp gives c.cpp.
			if (@ex.GetSrcRef() != null) array = @ex.GetSrcRef().Split('\\');
			int num;
			// A reference without a backslash, or a null one, is stored as it is.
			if ((array != null) && ((num = array.Length) > 1))
			{
				xmlattribute3.Value = array[num - 1];
			}
			else
			{
				xmlattribute3.Value = @ex.GetSrcRef();
			}

			xmlnode.Attributes.Append(xmlattribute);
			xmlnode.Attributes.Append(xmlattribute2);
			xmlnode.Attributes.Append(xmlattribute3);
			xmlnode.Attributes.Append(xmlattribute4);
			// Setting InnerText replaces all child nodes, so the stack child must be appended after it
			// or it would be lost.
			xmlnode.InnerText = @ex.GetMsg();
			xmlnode.AppendChild(xmlnode2);
			return xmlnode;
		}
	}
}
