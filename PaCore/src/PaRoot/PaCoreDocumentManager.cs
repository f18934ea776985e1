/*
 * Keeps the open PaCoreDocument objects in a list with a current and a previous index, and loads a
 * global color style table once at construction. The constructor reads styles.csv through
 * InitializeGlobalStyle. That file's style, group and apply_style lines fill m_nameColors and
 * m_nameStateColors, and CreateNewDocument hands both dictionaries to every document it
 * initializes. A newly created document becomes current, and the old current index becomes the
 * previous one. DestroyCurrentDocument and Exit take a document out of the list before calling its
 * own Exit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PaCore.DataBase;
using PaCore.PaObjectModel;
using PaCore.Utils;

namespace PaCore.PaRoot
{
	public class PaCoreDocumentManager
	{
		/// <summary>
		/// Documents in creation order; the two indices below point into it, with -1 meaning none.
		/// </summary>
		private List<PaCoreDocument> m_PaCoreDocumentList;
		private int m_PreviousDocumentIndex = -1;
		private int m_CurrentDocumentIndex = -1;
		/// <summary>
		/// Maps an object name to its fill and text colors, built by ParseApplyStyle; stays null
		/// when no apply_style line matched a style, and is passed as null to each new document in
		/// that case.
		/// </summary>
		Dictionary<string, ObjectColorInfo> m_nameColors;
		/// <summary>
		/// Maps an object name to up to MAX_NUM_STATE_COLORS state colors, built the same way from
		/// state_colors entries.
		/// </summary>
		Dictionary<string, uint[]> m_nameStateColors;

		public const int MAX_NUM_STATE_COLORS = 8;

		Form m_RootContainer;
		PaRoot m_PaRoot;

		public PaCoreDocumentManager(PaRoot in_PaRoot, Form in_RootContainer)
		{
			m_RootContainer = in_RootContainer;
			m_PaRoot = in_PaRoot;
			// Styles are loaded before any document exists, since CreateNewDocument passes the
			// resulting dictionaries to each one.
			InitializeGlobalStyle();
			m_PaCoreDocumentList = new List<PaCoreDocument>();
			m_CurrentDocumentIndex = -1;
			m_PreviousDocumentIndex = -1;
		}

		public bool CreateNewDocument(string in_Filename)
		{
			//create new
			PaCoreDocument pacoreDocument = new PaCoreDocument(in_Filename);
			bool initialized = pacoreDocument.InitializeInternals(m_nameColors, m_nameStateColors);

			// A document that fails to initialize is dropped: it is never added to the list and
			// the indices stay as they were.
			if (initialized)
			{
				pacoreDocument.SetContainers(m_PaRoot, m_RootContainer);
				pacoreDocument.InitializeMdiForm();
				pacoreDocument.CreatePanelManager();
				m_PaCoreDocumentList.Add(pacoreDocument);
				// The new document is appended, so it becomes current at Count - 1; with two
				// documents already open it lands at index 2, and the earlier current index
				// becomes the previous one.
				m_PreviousDocumentIndex = m_CurrentDocumentIndex;
				m_CurrentDocumentIndex = m_PaCoreDocumentList.Count() - 1;
			}

			return initialized;
		}

		public void DestroyCurrentDocument()
		{
			if (m_CurrentDocumentIndex >= 0)
			{
				PaCoreDocument pacoreDocument = m_PaCoreDocumentList[m_CurrentDocumentIndex];

				// The document leaves the list before its Exit runs; the last remaining document
				// then becomes current, or -1 when the list is empty.
				m_PaCoreDocumentList.Remove(pacoreDocument);
				m_CurrentDocumentIndex = m_PaCoreDocumentList.Count() - 1;
				pacoreDocument.Exit();
			}
		}

		public void Exit()
		{
			int numDocs = m_PaCoreDocumentList.Count();
			for (int iDoc = 0; iDoc < numDocs; ++iDoc)
			{
				// Always takes index 0 because each Remove shifts the rest down; the count is
				// captured beforehand so every document is exited once.
				PaCoreDocument pacoreDocument = m_PaCoreDocumentList[0];
				m_PaCoreDocumentList.Remove(pacoreDocument);
				pacoreDocument.Exit();
			}
		}

		public int NumDocuments()
		{
			return m_PaCoreDocumentList.Count();
		}

		public string DocumentName(int i)
		{
			return m_PaCoreDocumentList[i].Name;
		}

		public PaCoreDocument CurrentDocument
		{
			get
			{
				// Returns null for an empty list; otherwise indexes by m_CurrentDocumentIndex
				// directly.
				if (m_PaCoreDocumentList == null || m_PaCoreDocumentList.Count == 0)
					return null;
				return m_PaCoreDocumentList[m_CurrentDocumentIndex];
			}
			set
			{
				if (value != null)
				{
					for (int i = 0; i < m_PaCoreDocumentList.Count; ++i)
					{
						// Documents are matched by Name, not by reference, so the first document
						// with the same name becomes current.
						if (m_PaCoreDocumentList[i].Name == value.Name)
						{
							m_PreviousDocumentIndex = m_CurrentDocumentIndex;
							m_CurrentDocumentIndex = i;
							return;
						}
					}
					// A non-null value with no matching name clears both indices; a null value
					// leaves them unchanged.
					m_PreviousDocumentIndex = m_CurrentDocumentIndex = -1;
				}
			}
		}

		public PaCoreDocument PreviousDocument
		{
			get
			{
				if (m_PaCoreDocumentList != null && m_PaCoreDocumentList.Count > 0)
				{
					// The range check returns null when the previous index is -1 or no longer fits
					// after documents were removed.
					if (m_PreviousDocumentIndex >= 0 && m_PreviousDocumentIndex < m_PaCoreDocumentList.Count)
						return m_PaCoreDocumentList[m_PreviousDocumentIndex];
				}
				return null;
			}
		}
		public List<PaCoreDocument> DocumentList
		{
			get
			{
				return m_PaCoreDocumentList;
			}
		}

		void InitializeGlobalStyle()
		{
			//from profiler check either the current directory where the executable is
			//or %USERPROFILE%\IGPA\Profiler\IGPA Docs
			//values files in the latter directory always overwrite values files in the
			//former directory
			string styleFilePath = GT.Utility.GetIGPADocsPath() + @"\styles.csv";
			// The IGPA docs path is tried first and the working directory second; only the first
			// file found is read, and with neither present no styles are loaded.
			if (!File.Exists(styleFilePath))
			{
				styleFilePath = "styles.csv";
				if (!File.Exists(styleFilePath))
					return;
			}

			StreamReader file = new StreamReader(styleFilePath);

			Dictionary<string, List<string>> groups = new Dictionary<string, List<string>>();
			Dictionary<string, ObjectColorInfo> styles = new Dictionary<string, ObjectColorInfo>();
			Dictionary<string, uint[]> stateColorStyles = new Dictionary<string, uint[]>();
			char[] delimiters = { ',' };
			while (!file.EndOfStream)
			{
				string line = file.ReadLine();
				// Each line is comma separated and its first token picks the handler, for example
				// style,"Busy",fill=0xff0000. Unknown keywords are skipped. Groups and styles are
				// looked up when an apply_style line is read, so they must appear above it in the
				// file.
				string[] tokens = line.Split(delimiters);
				bool parsed = true;
				if (tokens.Length > 0)
				{
					switch (tokens[0])
					{
						case "style":
							parsed = ParseStyle(tokens, styles, stateColorStyles);
							break;
						case "group":
							parsed = ParseGroup(tokens, groups);
							break;
						case "apply_style":
							parsed = ParseApplyStyle(tokens, styles, stateColorStyles, groups);
							break;
					}
				}
			}

			file.Close();
		}

		string GetQuotelessName(string name)
		{
			// Whitespace is trimmed before the quotes, so  "name"  becomes name; quotes inside the
			// text stay.
			name = name.Trim();
			char[] charactersToRemove = { '\"' };
			name = name.TrimStart(charactersToRemove);
			name = name.TrimEnd(charactersToRemove);

			return name;
		}

		bool ParseStyle(string[] tokens, Dictionary<string, ObjectColorInfo> styles, Dictionary<string, uint[]> statestyles)
		{
			if (tokens.Length < 2)
				return false;

			string name = GetQuotelessName(tokens[1]);
			if (name.Length == 0)
				return false;

			// Fields start at zero; a zero fill, a zero text color and FillTaskBase false together
			// mean nothing is stored for this name.
			ObjectColorInfo curColor;
			curColor.FillColor = 0;
			curColor.TextColor = 0;
			curColor.FillTaskBase = false;
			char[] delimiters = { '=' };

			bool parsed = false;
			//start at 2, since the first 2 tokens will always be "style", "name"
			for (int i = 2; i < tokens.Length; ++i)
			{
				string[] components = tokens[i].Split(delimiters);
				// Declared inside the loop, so every key=value token starts with an intensity of
				// 0.
				int intensity = 0;

				//for now require that the string can only be fill=0xffffff or text=0xffffff 
				//same for intensity=128
				if (components.Length == 2)
				{
					string tokenName = GetQuotelessName(components[0]);
					switch (tokenName)
					{
						case "fill":
							// A fill entry clears FillTaskBase, so a later fill overrides an
							// earlier intensity-only setting; its brighten call uses this token's
							// intensity, which is 0.
							if (!ParseSingleColor(components[1], out curColor.FillColor))
								continue;
							curColor.FillTaskBase = false;
							{
							Color c = Helpers.Brighten(Color.FromArgb((int)curColor.FillColor), intensity);
							curColor.FillColor = (uint)c.ToArgb();
							}
							parsed = true;
							continue;
						case "text":
							if (!ParseSingleColor(components[1], out curColor.TextColor))
								continue;
							parsed = true;
							continue;
						case "state_colors":
							uint[] colors;
							if (!ParseStateColors(components[1], out colors))
								continue;
							// State colors go straight into the state-color table, whether or not
							// this style ends up in styles.
							statestyles[name] = colors;
							parsed = true;
							continue;
						case "intensity":
							int intens;
							if (!ParseSingleIntensity(components[1], out intens))
								continue;
							intensity = intens;
							// With no fill yet, the intensity value itself becomes FillColor and
							// FillTaskBase marks it as such; for example intensity=128 alone
							// stores FillColor 128. Otherwise the switch falls out to the brighten
							// step below using this intensity.
							if (curColor.FillColor == 0)
							{
								curColor.FillTaskBase = true;
								curColor.FillColor = (uint)intens;
								parsed = true;
								continue;
							}
							break;
						default:
							continue;
					}
					curColor.FillColor = (uint)Helpers.Brighten(Color.FromArgb((int)curColor.FillColor), intensity).ToArgb();
					parsed = true;
				}
			}

			// Since && binds tighter than ||, a style is stored when something parsed and either
			// color is nonzero, or whenever FillTaskBase is set; a repeated style name replaces
			// the earlier entry.
			if (parsed && (curColor.FillColor != 0 || curColor.TextColor != 0) || curColor.FillTaskBase)
			{
				styles[name] = curColor;
			}

			return parsed;
		}
		bool ParseSingleColor(string token, out uint color)
		{
			try
			{
				// Base 16 accepts an optional 0x prefix, so 0xff0000 and ff0000 both give
				// 16711680; any failure yields 0 and false.
				color = Convert.ToUInt32(token, 16);
			}
			catch
			{
				color = 0;
				return false;
			}
			return true;
		}
		bool ParseSingleIntensity(string token, out int intensity)
		{
			try
			{
				// Decimal only; a non-numeric token yields 0 and false.
				intensity = Convert.ToInt32(token);
			}
			catch
			{
				intensity = 0;
				return false;
			}
			return true;
		}

		bool ParseStateColors(string token, out uint[] colors)
		{
			//only keep track of up to 8 colors
			colors = new uint[MAX_NUM_STATE_COLORS];
			// Expects a form such as [ff0000 00ff00]: brackets are trimmed, then entries are split
			// on spaces and tabs.
			char[] removeStartDelim = { '[' };
			char[] removeEndDelim = { ']' };
			char[] delimiters = { ' ', '\t' };

			token = token.TrimStart(removeStartDelim);
			token = token.TrimEnd(removeEndDelim);

			string[] components = token.Split(delimiters);
			int i = 0;
			foreach (string widthStr in components)
			{
				uint col;
				// Parsed colors fill the fixed array from index 0; the example above sets slots 0
				// and 1 and leaves the other six at 0. Parsing stops after eight colors, and a
				// single bad entry discards the whole list.
				if (ParseSingleColor(widthStr, out col))
				{
					colors[i] = col;
					i++;
					if (i >= MAX_NUM_STATE_COLORS)
						break;
				}
				else
				{
					colors = null;
					return false;
				}
			}
			return true;
		}

		bool ParseGroup(string[] tokens, Dictionary<string, List<string>> groups)
		{
			// A group needs a name and at least one member, as in group,name,member1,member2.
			if (tokens.Length < 3)
				return false;

			string name = GetQuotelessName(tokens[1]);
			if (name.Length == 0)
				return false;

			List<string> groupNames = new List<string>(tokens.Length - 2);
			for (int i = 2; i < tokens.Length; ++i)
			{
				string tokenName = GetQuotelessName(tokens[i]);
				// Empty or quote-only members are skipped; a group left with no members is
				// rejected, and a repeated group name replaces the earlier list.
				if (tokenName.Length > 0)
					groupNames.Add(tokenName);
			}

			if (groupNames.Count == 0)
				return false;

			groups[name] = groupNames;
			return true;
		}

		bool ParseApplyStyle(string[] tokens, Dictionary<string, ObjectColorInfo> styles, Dictionary<string, uint[]> statestyles, Dictionary<string, List<string>> groups)
		{
			if (tokens.Length < 3)
				return false;

			bool parsed = false;
			string aplyName = GetQuotelessName(tokens[1]);
			string groupName = GetQuotelessName(tokens[2]);

			List<string> curGroup = null;
			ObjectColorInfo curStyle = new ObjectColorInfo();
			curStyle.FillColor = 0;
			curStyle.TextColor = 0;

			// TryGetValue overwrites curStyle, so the zeroed defaults above have no effect when
			// the style is missing.
			bool foundStyle = styles.TryGetValue(aplyName, out curStyle);
			bool foundGroup = groups.TryGetValue(groupName, out curGroup);

			if (foundStyle)
			{
				if (m_nameColors == null)
				{
					m_nameColors = new Dictionary<string, ObjectColorInfo>();
				}
				// The third token names a group if one exists, otherwise it is taken as a single
				// object name; later apply_style lines overwrite earlier ones for the same name.
				if (foundGroup)
				{
					foreach (string groupMemberName in curGroup)
					{
						m_nameColors[groupMemberName] = curStyle;
					}
				}
				else
				{
					m_nameColors[groupName] = curStyle;
				}
				parsed = true;
			}
			{
				uint[] curColors;
				// State colors are checked on their own, so a style with only state_colors still
				// applies; the same array instance is shared by every group member.
				bool foundColors = statestyles.TryGetValue(aplyName, out curColors);

				if (foundColors)
				{
					if (m_nameStateColors == null)
					{
						m_nameStateColors = new Dictionary<string, uint[]>();
					}
					if (foundGroup)
					{
						foreach (string groupMemberName in curGroup)
						{
							m_nameStateColors[groupMemberName] = curColors;
						}
					}
					else
					{
						m_nameStateColors[groupName] = curColors;
					}
					parsed = true;
				}
			}

			return parsed;
		}
	}
}
