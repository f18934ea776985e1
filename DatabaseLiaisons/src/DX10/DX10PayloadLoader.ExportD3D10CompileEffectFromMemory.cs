/*
 * Holds the fields of one logged effect-compile-from-memory call and computes its encoded byte
 * size. The size is fixed widths plus three variable parts: the optional data block, the file name
 * string and the optional macro block.
 */
using System;
using System.Text;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
		public class EXPORT_D3D10COMPILEEFFECTFROMMEMORY : DX10PayloadLoader.ApiLog
		{
			public uint ParentId = 0;
			public uint Return = 0;
			public UInt64 DataLength = 0;
			public Boolean bpDataPtr = false;
			public byte[] pData = null;
			public string pSrcFileName = null;
			public Boolean bpDefinesPtr = false;
			public D3D_SHADER_MACRO pDefines = null;
			public uint pInclude = 0;
			public uint HLSLFlags = 0;
			public uint FXFlags = 0;
			public uint ppCompiledEffect = 0;
			public uint ppErrors = 0;

			public uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					uint count = 0;
					iSize += 8;
					iSize += 4;
					iSize += 8;
					iSize += 1;
					// The data bytes and the macro block count only when their presence flag is
					// set. For example, with the flag set, DataLength 100, file name "fx.fx" and
					// no defines, the size is 54 fixed + 100 + 10 = 164.
					if (bpDataPtr)
					{
						count = (uint) DataLength/(1);
						iSize += count;
					}
					// pSrcFileName must be non-null before EncodeSize is read, because
					// Encoding.GetByteCount throws on null.
					iSize += (uint)(5 + System.Text.Encoding.ASCII.GetByteCount(pSrcFileName));
					iSize += 1;
					if (bpDefinesPtr)
					{
					iSize += D3D_SHADER_MACRO.EncodeSize;
					}
					iSize += 8;
					iSize += 4;
					iSize += 4;
					iSize += 8;
					iSize += 8;
					return iSize;
				} // END EncodeSize
			}
		}
	}
}
