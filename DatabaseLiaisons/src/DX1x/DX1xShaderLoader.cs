using System;
using System.Collections.Generic;
using DBCommon;
using Database.Liaisons.DX_Common;
using Database.Liaisons.DX10;
using ThreeD;

namespace Database.Liaisons.DX1x {
    /// <summary>
    /// Base for Direct3D 10/11 shader loaders; both queries work by scanning the disassembly text
    /// held in m_shaderData.BinaryCode rather than reflecting on bytecode.
    /// </summary>
    public abstract class DX1xShaderLoader : ShaderLoader {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DX1xShaderLoader"/> class.
        /// </summary>
        /// <param name="shaderID">ID corresponding to the desired shader.</param>
        /// <param name="stage">Desired shader stage.</param>
        /// <param name="loadCompleteCallback">Function to call once loading is completed.</param>
        public DX1xShaderLoader(ID shaderID, Int32 stage, ShaderLoaderCallback loadCompleteCallback)
            : base(
            shaderID,
            stage,
            loadCompleteCallback)
        {
        } // DX1xShaderLoader constructor

        #endregion

        #region ShaderLoader Interface

        /// <summary>
        /// Determines the best position output register, and its component mask, by parsing DX assembly.
        /// </summary>
        /// <param name="positionSemantic"> Gets the name of the position semantic. Usually "POSITION" or "SV_POSITION". </param>
        /// <param name="registerNum"> Gets the register number of the shader output. </param>
        /// <param name="componentMask"> Gets the component mask of the shader output. </param>
        /// <returns> True if output position semantic and register were found, false otherwise. </returns>
        public override bool BestGuessAtPositionOutputRegister(out string positionSemantic, out UInt32 registerNum,
                                                               out UInt32 componentMask) {
            // Defaults returned when nothing is found: register 0 with all four components (15 =
            // x|y|z|w), so callers still get usable values alongside a false result.
            positionSemantic = "Position";
            registerNum = 0;
            componentMask = 15;

            // Try to locate any position declarations by parsing the assembly
            List<string[]> tokenList = TokenizeAssembly(m_shaderData.BinaryCode);

            // The first matching declaration wins, so an earlier dcl_position is preferred over a
            // later dcl_output_siv.
            foreach (string[] tokens in tokenList) {
                // Stays null unless the current line declares a position output; only then is the
                // register parsed.
                string output = null;

                // Look for output register declarations for position
                if (tokens[0] == "dcl_position") {
                    // The dcl_position declaration does not have a semantic associated with it, so it's the best case.
                    if (tokens.Length >= 2) {
                        output = tokens[1];
                    }
                } else if (tokens[0] == "dcl_output_siv") {
                    // The dcl_output_siv may have 'position', so it is the middle best case
                    if(tokens.Length >= 3 && tokens[2] == "position") {
                        // Only the semantic name changes here; the default "Position" is kept for
                        // the dcl_position case.
                        output = tokens[1];
                        positionSemantic = "SV_Position";
                    }
                }

                if (output != null) {
                    // Only output registers ("o" followed by a number) are accepted; anything else
                    // falls through to the next line.
                    if (output.Length >= 2 && output[0] == 'o') {
                        string[] split = output.Split('.');
                        // For "o0.xyzw" this yields "0"; a register without a mask still parses
                        // here.
                        string reg = split[0].Substring(1); // remove the 'o' to get the register

                        UInt32 result;
                        if (UInt32.TryParse(reg, out result)) {
                            // Needs a '.' in the register; without one the split has a single
                            // element and the mask lookup throws, which is not caught in this
                            // loop.
                            componentMask = GetOutputComponentMaskFromRegister(output);
                            registerNum = result;
                            return true;
                        } // if
                    }
                } // if
            } // foreach

            // Look through the output signature instead by parsing the assembly.
            try {
                // Fallback when no declaration matched: read the commented output signature table
                // instead. Any exception from parsing it is swallowed and the method reports
                // false.
                string[] tokens = GetPositionOutputSignature(m_shaderData.BinaryCode);

                // Expected tokens for "// POSITION 0 xyzw 0 NONE float": [0] "//", [1] name, [2]
                // index, [3] mask, [4] register.
                if(tokens != null && tokens.Length >= 5) {
                    componentMask = GetOutputComponentMask(tokens[3]);
                    registerNum = Convert.ToUInt32(tokens[4]);

                    // A signature row whose mask column has none of x, y, z, w counts as not
                    // found.
                    return componentMask != 0;
                }
            }
            catch { }

            return false;
        } // BestGuessAtPositionOutputRegister

        /// <summary>
        /// Retrieves the shader's position output signature from the assembly code.
        /// </summary>
        protected string[] GetPositionOutputSignature(string asm) {
            // Both separators with RemoveEmptyEntries handle CRLF and LF line endings alike.
            char[] splitSymbols = new char[] { '\r', '\n' };
            string[] lines = asm.Split(splitSymbols, StringSplitOptions.RemoveEmptyEntries);
            int signatureStart = 0;

            char[] outputSplitSymbols = new char[] { ' ', '\t', ',' };
            string prefix = "//";

            // signatureStart advances with i, so it ends on the header line; if no header exists
            // it equals lines.Length and the second loop does nothing.
            for(int i = 0; i < lines.Length; ++i, ++signatureStart) {
                string line = lines[i];

                if(line.StartsWith(@"// Output signature")) {
                    break;
                }
            }

            // Look for the POSITION signature after the starting index.
            for(int i = signatureStart; i < lines.Length; ++i) {
                // Trim lets indented comment lines match the "//" prefix checks.
                string line = lines[i].Trim();

                // Matches "POSITION" and "SV_Position" spellings only when written as "//
                // POSITION...", case ignored; a "// SV_Position" row does not match this prefix.
                if(line.StartsWith(@"// POSITION", StringComparison.OrdinalIgnoreCase)) {
                    return line.Split(outputSplitSymbols, StringSplitOptions.RemoveEmptyEntries);
                } else if(!line.StartsWith(prefix)) {
                    break;
                }
            }

            return null;
        }

        /// <summary>
        /// Helper to parse the mask component from a given register declaration.
        /// </summary>
        private UInt32 GetOutputComponentMaskFromRegister(string register) {
            // Assumes a "." is present; split[1] throws IndexOutOfRangeException otherwise.
            string[] split = register.Split('.');
            return GetOutputComponentMask(split[1]);
        }

        /// <summary>
        /// Retrieves the output component mask from the assembly format.
        /// </summary>
        /// <param name="components"> Assembly component string. </param>
        /// <returns> Returns a mask represeting the output components. </returns>
        private static uint GetOutputComponentMask(string components) {
            // Bit layout x=1, y=2, z=4, w=8; e.g. "xyw" gives 1|2|8 = 11. Letter order and repeats
            // do not matter.
            UInt32 output = 0;

            if (components.Contains("x")) {
                output |= 1;
            }

            if (components.Contains("y")) {
                output |= 2;
            }

            if (components.Contains("z")) {
                output |= 4;
            }

            if (components.Contains("w")) {
                output |= 8;
            }

            return output;
        }

        /// <summary>
        /// Returns the first topology declared by either a geometry shader (dcl_outputtopology) or
        /// a tessellator (dcl_tessellator_output_primitive), else Unknown.
        /// </summary>
        public override Topology DetectOutputTopology() {
            List<string[]> tokenList = TokenizeAssembly(m_shaderData.BinaryCode);

            foreach (string[] tokens in tokenList) {
                if (tokens.Length >= 2) {
                    if (tokens[0] == "dcl_outputtopology") {
                        // Geometry-shader outputs are strips; any other value is ignored and
                        // scanning continues.
                        if (tokens[1] == "pointlist") {
                            return Topology.PointList;
                        } else if (tokens[1] == "linestrip") {
                            return Topology.LineStrip;
                        } else if (tokens[1] == "trianglestrip") {
                            return Topology.TriStrip;
                        }
                    }

                    if(tokens[0] == "dcl_tessellator_output_primitive") {
                        // Substring tests, so the tessellator values are classified by the word
                        // they contain; any with "point" wins before "line" or "triangle".
                        if (tokens[1].Contains("point")) {
                            return Topology.PointList;
                        } else if(tokens[1].Contains("line")) {
                            return Topology.LineList;
                        } else if(tokens[1].Contains("triangle")) {
                            return Topology.TriList;
                        }
                    }
                }
            }

            return Topology.Unknown;
        }
        #endregion
    } // class DX1xShaderLoader
} // namespace Database.Liaisons.DX1x
