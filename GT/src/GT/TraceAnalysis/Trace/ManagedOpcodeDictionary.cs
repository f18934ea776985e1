/*
 * Looks up opcodes by name in a native opcode dictionary and returns each match as a
 * ManagedCommand that owns a freshly allocated command block.
 */
using System;

using System.Runtime.InteropServices;

namespace GT.TraceAnalysis.Trace
{
    public class ManagedOpcodeDictionary
    {
        private unsafe OpcodeDictionaryTemplate* m_dict;

        public unsafe uint OpcodeCountCount
        {
            get
            {
                return PInvoke.GetOpcodeCount(m_dict);
            }
        }

        public unsafe ManagedCommand GetOpcodeCmd(string opCodeName)
        {
            // Allocate unmanaged heap buffer and copy string to it.
            SByte* nativeString = (SByte*)((IntPtr)Marshal.StringToHGlobalAnsi(opCodeName)).ToPointer();

            unsafe
            {
                // Invoke the command_dictionary_get_opcode_command
                uint currCommand = PInvoke.command_dictionary_get_opcode_cmd(this.m_dict, nativeString);

                // Clean up.
                Marshal.FreeHGlobal((IntPtr)((void*)nativeString));

                // A zero command word means no match, so the method returns null; the ANSI name
                // copy has already been freed by then in both cases.
                if (0 != currCommand)
                {
                    // The dictionary's command word is passed whole to InitCommand, whereas the
                    // ManagedCommand opcode constructor first shifts the opcode into bits 21 and
                    // up. A throw from InitCommand frees the raw block before the exception
                    // propagates.
                    Command* pAllocated = (Command*)PInvoke.New((uint)sizeof(Command));
                    Command* cmd;
                    bool bConstructed = false;
                    try
                    {
                        cmd = pAllocated != null ? PInvoke.InitCommand(pAllocated, currCommand) : null;
                        bConstructed = true;
                    }
                    finally
                    {
                        if (!bConstructed)
                        {
                            PInvoke.Delete(pAllocated);
                        }
                    }
                    // The wrapper owns cmd, so disposing it frees the command block.
                    return new ManagedCommand(cmd) { m_bOwnCommand = true };
                }
            }
            return null;
        }
    }
}
