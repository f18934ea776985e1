using System;
using System.Collections.Generic;
using System.Linq;
using DBCommon;
using Database.Elements;
using ThreeD;
using Response = System.String;

namespace Database.Liaisons
{
	/// <summary>
	/// A loader/compiler for ERG shader elements.
	/// </summary>
	public abstract class ShaderLoader : Loader
	{
		#region Inter-Class Structs

		/// <summary>
		/// A helper structure describing a shader constant to patch.
		/// Not to be confused with ShaderVariableDesc, the structure returned by ShaderReflection
		/// </summary>
		protected class ConstantInfo
		{
			/// <summary>
			/// Register number
			/// </summary>
			public string Register;

			/// <summary>
			/// Number of registers
			/// </summary>
			public int Size;
		}

		#endregion


		#region Enumerations
		#endregion


		#region Fields

		/// <summary>
		/// The shader (format-specific class) itself after loading.
		/// </summary>
		protected ShaderResource m_shader;

		/// <summary>
		/// The shader data.
		/// </summary>
		protected ShaderData m_shaderData;

		/// <summary>
		/// The database resource of shader data.
		/// </summary>
		protected Elements.Resource m_shaderResource;

		/// <summary>
		/// The shader defines.
		/// </summary>
		protected List<ShaderDefine> m_shaderDefines;

		/// <summary>
		/// Shader stage. Will equal hull_shader_object_offset, domain_shader_object_offset, etc. depending on the stage this object is loading
		/// </summary>
		protected int m_stage;

		/// <summary>
		/// The callback invoked when a shader has completed loaded.
		/// </summary>
		protected ShaderLoaderCallback m_loadCompleteCallback;

		/// <summary>
		/// ClassLinkanID to use when setting this shader (if it is a class instance).
		/// </summary>
		protected uint m_classLinkageID;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Constructor. Initiates an asynchronous loading operation. Instantiate the object with
		/// this constructor, and access via the object's fields when the load does complete.
		/// </summary>
		/// <param name="shaderID">The ID of the SHDR element to load and compile.</param>
		/// <param name="loadCompleteCallback">The function to call when the load operation has 
		/// completed.</param>
		/// <remarks>Before calling this constructor, the caller should first call 
		/// <see cref="Loader.NoteOutstandingLoad"/> unless this is an update shader load. 
		/// The reason is because a completion announcement might not actually be made 
		/// before the constructor returns.
		/// </remarks>
		public ShaderLoader(ID shaderID, int stage,
			ShaderLoaderCallback loadCompleteCallback) :
			base(shaderID)
		{
			// The stage value is passed back unchanged to the completion callback, so a listener
			// can tell which stage finished.
			m_stage = stage;
			m_loadCompleteCallback = loadCompleteCallback;
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Compiles and makes a shader with given source code and defines.
		/// </summary>
		/// <param name="ergs">The list of ergs to search</param>
		/// <param name="source">The shader source code.</param>
		/// <param name="defines">The shader defines.</param>
		/// <param name="includePath">The include path for include shader files.</param>
		/// <param name="entryPoint">Entry point to shader code to start from</param>
		/// <param name="errorMessage">Error message if any.</param>
		/// <returns>ID of new ERG, Null on error</returns>
		public abstract ID CompileAndMakeShader(List<ID> ergs, string source, string defines, 
			string includePath, string entryPoint, out string errorMessage);

		/// <summary>
		/// Assembles and makes a shader with given assembly source and defines.
		/// </summary>
		/// <param name="source">The shader source code.</param>
		/// <param name="defines">The shader defines.</param>
		/// <param name="includePath">The include path for include shader files.</param>
		/// <param name="errorMessage">Error message if any.</param>
		/// <returns>ID of new ERG, Null on error</returns>
		public abstract ID AssembleAndMakeShader(string source, 
			string defines, string includePath, out string errorMessage);

		/// <summary>
		/// A wrapper for <see cref="D3DReflect"/> to detect constant register reassignments.
		/// </summary>
		/// <param name="startingAssignments">List of pertinent register assignments is returned via this parameter</param>
		/// <returns><c>true</c>if any constants were reassigned compared to compile parameters
		/// passed to CompileAndMakeShader. <c>False</c> if not </returns>
		public abstract bool DetectConstantRegisterReassignments(ref List<string> startingAssignments);

		/// <summary>
		/// Remap ERG registers to new register locations.
		/// </summary>
		/// <returns>The ERG Id of the new ERG.</returns>
		public abstract ID RemapConstants();

		/// <summary>
		/// Determines which register and fields are contain SV_Position semantic, to the best of our ability.
		/// </summary>
		/// <param name="positionSemantic">The position semantic's name. May be null if none is found.</param>
		/// <param name="registerNum">The register number.</param>
		/// <param name="componentMask">Bitmask indicating the components we think contain SV_Position data.</param>
		/// <returns><c>true</c> if there is an output register containing a position semantic, <c>false</c> if not.</returns>
		public virtual bool BestGuessAtPositionOutputRegister(out string positionSemantic, out uint registerNum, out uint componentMask)
		{
			// By default no position register is found. The mask value 15 has all four component
			// bits set (x, y, z and w).
			positionSemantic = null;
			registerNum = 0;
			componentMask = 15u;
			return false;
		}

		/// <summary>
		/// Returns the geometry shader's known output topology
		/// Only works if we have a compiled geometry shader.
		/// </summary>
		/// <returns></returns>
		public virtual Topology DetectOutputTopology()
		{
			// Zero is the default topology for loaders that have no compiled geometry shader.
			return 0;
		}

		/// <summary>
		/// Announces the completion of a shader loading operation. Populates the shader and data 
		/// structures with payload data. Asynchronous loading operations need to wait until this
		/// method is called before announcing completion, otherwise premature access to the loaded
		/// element data is possible.
		/// </summary>
		protected override void HandleAnnounceCompletion()
		{
			// Notify interested class(es) that the object has completed loading.
			m_loadCompleteCallback(this, m_stage);
		}

		/// <summary>
		/// Returns a list of constants in the passed asm, formatted as follows:
		///   <Constant name> <RegisterName#, if any > <number of registers used> <whether constant is unsed by the shader>
		/// i.e. g_WorldView_byRef   float4x4         c30             c30             c33       1
		/// </summary>
		/// <param name="asm">The asm from which to extract the constant info</param>
		/// <returns>A list of parsed constants</returns>
		protected List<string> ParseConstants(string asm)
		{
			List<string> constants = new List<string>();
			string json = "Registers:";
			// LastIndexOf is used so that only the final "Registers:" header in the listing
			// counts.
			int idx = asm.LastIndexOf(json);
			if (idx == -1)
				return constants;

			// Skips past the header text, so the split starts at the table body.
			idx += json.Length;
			string substr = asm.Substring(idx);
			string sep = "//";
			// Each "//" starts a comment segment, so every table row becomes one part. Empty parts
			// stay in place so the indexes line up.
			string[] parts = substr.Split(new string[]{sep}, StringSplitOptions.None);
			
			// A const table will always at least have the header of a table and a newline code,
			// so anything less than 5 elements means nope, skip
			if (parts.GetLength(0) < 5)
				return constants;

			int partSize = parts.GetLength(0);
			// The first four parts are the header rows of the table and are skipped.
			for (int i = 4; i < partSize; i++)
			{
				// Trim returns a new string and the result is not stored, so the comparisons below
				// see the untrimmed text.
				parts[i].Trim();
				// End of the asm, which in an imperfect world means end of the the const table
				if (parts[i].Equals("\n"))
				{
					// Could be a newline in the list, if so, skip it. Break if the next one is not a newline.
					if (i+1 < partSize && parts[i+1].Equals("\n"))
						break;
				}
				else if (parts[i].StartsWith("\n\n"))
					break;
				else
					constants.Add(parts[i]);
			}

			return constants;
		}

		/// <summary>
		/// Builds a remapping dictionary from two const tables.
		/// </summary>
		/// <param name="constants">A table of uninitialized constraint registers that go with the shader</param>
		/// <returns>A dictionary whose keys are constraint names and whose values are constraint registers</returns>
		protected Dictionary<string, ConstantInfo> BuildRemappingDictionary(List<string> constants)
		{
			// Each kept row must split into exactly three tokens: a name, a register and a size.
			Dictionary<string, ConstantInfo> remapping = new Dictionary<string, ConstantInfo>(constants.Count);
			char[] split = { ' ', '\t' };

			foreach (string constant in constants)
			{
				string[] parts = constant.Split(split, StringSplitOptions.RemoveEmptyEntries);
				if (parts.GetLength(0) == 3)
				{
					ConstantInfo info = new ConstantInfo();
					info.Register = parts[1];
					// Be defensive here, don't want to make map entries where the registers can't be matched up
					if (info.Register.Length > 1)
					{
						switch (info.Register[0])
						{
							case 'c':
							case 'i':
							case 'b':
							case 's':
								try
								{
									// The number is parsed only to check it. On failure the
									// register is cleared, so the entry is dropped by the length
									// test below.
									int.Parse(info.Register.Substring(1));
								}
								catch
								{
									info.Register = "";
								}
								break;
							default:
								info.Register = "";
								break;
						}
					}
					try
					{
						info.Size = int.Parse(parts[2]);
					}
					catch
					{
						info.Size = 0;
					}

					// Entries with no usable register, or a size of 0 or less, are left out. Only
					// the first row for a repeated name is kept.
					if (info.Register.Length > 1 && info.Size > 0)
					{
						if (!remapping.ContainsKey(parts[0]))
						{
							remapping.Add(parts[0], info);
						}
					}
				}
			}

			return remapping;
		}

		/// <summary>
		/// Tokenize an internal fxc.exe shader assembly. Split by newlines and spaces.
		/// </summary>
		/// <param name="asm">The asm to tokenize</param>
		/// <returns>A list of tokenized assembly</returns>
		protected List<string[]> TokenizeAssembly(string asm)
		{
			List<string[]> splitAsm = new List<string[]>();
			char[] split = { '\n' };
			string assemblyString = asm;
			// Split the assembly by lines so we can split by word
			string[] assembly = assemblyString.Split(split, StringSplitOptions.RemoveEmptyEntries);
			char[] delimiters = { ' ', '\t', ',' };
			string comment = "//";

			foreach (string assemblyLine in assembly)
			{
				// Trim's result is not used, so a line with leading spaces before "//" is still
				// tokenized.
				assemblyLine.Trim();
				// Don't tokenize const table or other comments
				if (!assemblyLine.StartsWith(comment))
				{
					string[] lineParts = assemblyLine.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
					splitAsm.Add(lineParts);
				}
			}
			return splitAsm;
		}

		/// <summary>
		/// Converts tokens of asmbly back into an fxc assembly format
		/// </summary>
		/// <param name="tokens">The tokens to be combined back into asm</param>
		/// <returns>An assembly, as a string</returns>
		protected string TokensToAssembly(List<string[]> tokens)
		{
			string assembly = "";
			foreach (string[] token in tokens)
			{
				int count = token.GetLength(0);
				for (int i = 0; i < count; i++)
				{
					assembly += token[i];
					// Tokens between the first and the last get ", " after them; all others get "
					// ". Example: ["mov","r0","c1"] becomes "mov r0, c1 ".
					if (i > 0 && i+1 < count)
						assembly += ", ";
					else
						assembly += " ";
				}
				assembly += "\n";
			}

			return assembly;
		}

		/// <summary>
		/// Remaps the ERG registers to SRB registers given a list of registers to remap and new destinations.
		/// This is a dead simple remapping based on a simple, static list of registers, but it should work in almost
		/// every case. The only falacy I see is in a case where a section of constants uses registers that are
		/// later reverted to their original place by another update, and the remaining patch uses constants in the
		/// middle that section of constants the constants that were remapped to their original register
		/// 
		/// i.e. Assume we have two constants that use registers c0 and c1 stored in an ERG built against these constant
		///		registers.  Assume the I am running can only launch a shader that uses c2 and c3 for those constants.  mapFrom
		///		will contain c0 and c1, and mapTo will contain c2 and c3.
		///	   Consider the next erg patches in the system, which patch a constant c1 referencing to c0, and then revert
		///		it back to c0 in the next erg patch. If the next patch updates constant c3, we have some erroneous remapping
		///		that occurs since we remap c2 to c0, and then the next constant revert tries to remap c1 to c2, despite
		///		that c2 is supposed to be part of the constant that was remapped to c0.
		/// 
		///		Multiple remappings throughout the patch levels should not occur in views, so this was deemed a safe enough 
		///		algorithm
		/// </summary>
		/// <param name="assemblyTokens">A tokenized version of fxc assembly.</param>
		/// <param name="mapFrom">The registers to remap from</param>
		/// <param name="mapTo">The registers to remap to</param>
		/// <returns>A tokenized assembly where register locations have been corrected</returns>
		protected List<string[]> RemapRegisters(List<string[]> assemblyTokens, List<ConstantInfo> mapFrom, List<ConstantInfo> mapTo)
		{
			HashSet<string> usedRegisters = new HashSet<string>();
			Dictionary<char, int> usedLimits = new Dictionary<char, int>();

			// If we passed mismatched constant counts, return an empty assembly to signal shader failure
			if (mapFrom.Count != mapTo.Count)
				return new List<string[]>();
			
			// Consolidate and remove any one to one mappings or missing semantics
			{
				int j = 0;
				// mapFrom and mapTo are changed in place, index by index. Callers see the trimmed
				// lists afterwards.
				while (j < mapFrom.Count)
				{
					ConstantInfo info = mapFrom[j];
					ConstantInfo info2 = mapTo[j];
					// Why bother doing the copy if it's to the same place in memory?  One less instruction to the shader.
					if (info.Register.Equals(info2.Register) && info.Size == info2.Size)
					{
						mapFrom.RemoveAt(j);
						mapTo.RemoveAt(j);
					}
					else
					{
						// Never remap more registers than the source constant occupies
						if (info.Size < info2.Size)
						{
							// The target ConstantInfo object is shrunk in place, so the caller's
							// instance changes too.
							info2.Size = info.Size;
						}

						// Keep track of the high water mark of registers we need to remap to
						ConstantInfo mappedTo = mapTo[j];
						if (mappedTo.Register.Length > 1)
						{
							char type;
							int number;
							string suffix;
							if (SplitRegisterToken(mappedTo.Register, out type, out number, out suffix))
							{
								int highest = 0;
								// Every target register is marked as taken. Example: c2 with Size
								// 2 marks c2 and c3 and sets the c limit to 3.
								for (int i = 0; i < mappedTo.Size; i++)
								{
									highest = number + i;
									string key = type + highest.ToString();
									usedRegisters.Add(key);
								}

								int existingNum;
								bool usedKey = usedLimits.TryGetValue(type, out existingNum);
								if (!usedKey || existingNum < highest)
								{
									// Update the rolling register limit for remapping
									usedLimits[type] = highest;
								}
							}
							else
							{
								// Could be a color constant
								usedRegisters.Add(mappedTo.Register);
							}
						}
						j++;
					}
				}
			}

			// The registers we are going to map the incoming regs to.
			Dictionary<string, string> remapLookup = new Dictionary<string, string>();

			// Build the remapping dict consisting of a complete "from to" map from the consolidated constant lists
			char typeTo;
			int numTo;
			string suffixTo;
			int count = mapFrom.Count;
			int iInfo2 = 0;
			for (; iInfo2 < count; iInfo2++)
			{
				bool foundTo = SplitRegisterToken(mapTo[iInfo2].Register, out typeTo, out numTo, out suffixTo);
				char typeFrom;
				int numFrom;
				string suffixFrom;
				bool foundFrom = SplitRegisterToken(mapFrom[iInfo2].Register, out typeFrom, out numFrom, out suffixFrom);
				// Pairs whose registers fail to parse get no lookup entry, and their tokens stay
				// as they are.
				if (foundFrom)
				{
					if (foundTo)
					{
						int k = 0;
						for (; k < mapTo[iInfo2].Size; k++)
						{
							string fromReg = typeFrom +((numFrom+k)).ToString();
							string toReg = typeTo + (numTo + k).ToString();
							// Add throws if two source ranges overlap, for example c0 size 2 and
							// c1 size 1 both produce c1.
							remapLookup.Add(fromReg, toReg);
						}
					}
				}
			}

			// This loop is for any registers referenced in the asm that are not included in the const table
			foreach (string[] lineParts in assemblyTokens)
			{
				// An fxc asm statement could contain a doesn't necessarily represent a 
				// register and must be skipped when remapping registers
				for (int i = 1; i < lineParts.GetLength(0); i++)
				{
					if (SplitRegisterToken(lineParts[i], out typeTo, out numTo, out suffixTo))
					{
						int limit;
						bool found = usedLimits.TryGetValue(typeTo, out limit);
						if (!found || limit < numTo)
						{
							usedLimits[typeTo] = numTo;
						}
					}
				}
			}

			// Map output constants and ensure they're not being remapped over a constant we need to keep around
			foreach (string[] lineParts in assemblyTokens)
			{
				// An fxc asm statement could contain a doesn't necessarily represent a 
				// register and must be skipped when remapping registers
				for (int i = 1; i < lineParts.GetLength(0); i++)
				{
					bool found = SplitRegisterToken(lineParts[i], out typeTo, out numTo, out suffixTo);
					if (found)
					{
						string token = typeTo + numTo.ToString();
						string mappedToken;
						bool foundSwizzle = remapLookup.TryGetValue(token, out mappedToken);
						// A token that is in the lookup is rewritten and keeps its swizzle suffix.
						if (foundSwizzle)
						{
							lineParts[i] = mappedToken + suffixTo;
						}
						else if (usedRegisters.Contains(token))
						{
							// Add the missing mapping. Note this will update the destination of an unitialized constant that maps to
							// a constant we need to keep. This is more of a visual thing and not totally necessary to initialize both
							// constants, but it's nice to know and doesn't hurt anything, since the actual const that gets overwritten
							// will remain unitialized.
							int limit;
							found = usedLimits.TryGetValue(typeTo, out limit);
							if (found)
							{
								// Increment the used limit so it doesn't get used again.
								numTo = limit + 1;
								usedLimits[typeTo] = numTo;

								// Add the next highest mapping now
								mappedToken = typeTo + numTo.ToString();
								// The new mapping is recorded, so later uses of the same register
								// move to the same place.
								remapLookup.Add(token, mappedToken);
								lineParts[i] = mappedToken + suffixTo;
							}
						}
					}
				}
			}

			// Return the actual tokenized remapped assembly
			return assemblyTokens;
		}

		/// <summary>
		/// Splits a register into its register type, index, and suffix
		/// i.e. c1 => c, 1
		/// i.e. c0.xxxx => c, 0, .xxxx
		/// </summary>
		/// <param name="register">The register to split</param>
		/// <param name="regType">Type of the register out. i.e. c, r, b</param>
		/// <param name="regIndex">Index of the register out. i.e. 5 of register r5 </param>
		/// <param name="suffix">Suffix of the register out. i.e. .xyzw</param>
		/// <returns>True if parsed successfully, false if not</returns>
		protected bool SplitRegisterToken(string register, out char regType, out int regIndex, out string suffix)
		{
			// Only split real registers with "(register #)+optional suffix" format
			if (register.Length > 1)
			{
				regType = register[0];
				// Only c, i, b and s registers are split. Any other token, such as r or v
				// registers, fails and is left alone.
				if (regType == 'c' || regType == 'i' || regType == 'b' || regType == 's')
				{
					char[] sep = { '.' };
					// Only the text after the first dot is kept as the suffix; anything after a
					// second dot is dropped.
					string[] numAndSuffix = register.Substring(1).Split(sep);
					if (numAndSuffix.GetLength(0) > 1)
						suffix = ("." + numAndSuffix[1]);
					else
						suffix = "";

					try
					{
						// A non-numeric index makes this throw, which falls through to the failure
						// result below.
						regIndex = int.Parse(numAndSuffix[0]);
						return true;
					}
					catch
					{
 					}
				}
			}

			regType = '\x0';
			regIndex = 0;
			suffix = "";
			return false;
		}

		#endregion Methods

		#region Properties

		/// <summary>
		/// The shader (format-specific class) itself after loading.
		/// </summary>
		public ShaderResource Shader
		{
			get { return m_shader; }
		}

		/// <summary>
		/// The shader data.
		/// </summary>
		public ShaderData ShaderData
		{
			get { return m_shaderData; }
		}

		/// <summary>
		/// The shader defines.
		/// </summary>
		public List<ShaderDefine> ShaderDefines
		{
			get { return m_shaderDefines; }
		}

		/// <summary>
		/// The database resource of shader data.
		/// </summary>
		public Elements.Resource ShaderElementyResource
		{
			get { return m_shaderResource; }
		}

		#endregion Properties
	}
}
