/*
 * Computes the encoded byte length of a logged vertex shader creation record: 37 fixed bytes, plus
 * the raw bytecode when bpShaderBytecodePtr is set. The bytecode size comes from BytecodeLength,
 * not from the length of pShaderBytecode.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_CREATEVERTEXSHADER : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public ulong BytecodeLength;
			public bool bpShaderBytecodePtr;
			public byte[] pShaderBytecode;
			public uint ppVertexShader;
        
            public uint EncodeSize
            {
                get
                {
                    uint cumulativeOffset = 0;
                    uint modifiedNumElements = 0;

                    // First/all strings (fields: PayloadTypeId, DX11Test, Platform, deviceId, LogLineNumber, LogFile) to encode
                    cumulativeOffset += 8;

                    // Strings (ObjectHashString, m_hashTableString) lengths to encode
                    cumulativeOffset += 8;

                    // ref count diff
                    cumulativeOffset += 4;

                    cumulativeOffset += 8;

                    cumulativeOffset += 1;
                    if (bpShaderBytecodePtr)
                    {
                     	// The unchecked cast keeps only the low 32 bits of BytecodeLength, and
                     	// sizeof(byte) is 1, so a 1200-byte shader adds exactly 1200 bytes.
                     	modifiedNumElements = unchecked((uint) BytecodeLength ) / sizeof(byte);
						cumulativeOffset += modifiedNumElements;
						
                    
                    }

                    cumulativeOffset+=8;
                    return cumulativeOffset;

                }
            }
		}
#pragma warning restore 0169, 0219
	}
}
