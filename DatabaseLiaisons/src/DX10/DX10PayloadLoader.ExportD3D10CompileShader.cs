/*
 * Holds the fields of one logged shader-compile call and computes its encoded size. The size is 50
 * fixed bytes, plus the source data rounded down to whole 8-byte elements when present, plus three
 * strings at 5 bytes each plus their ASCII length, plus the macro block when flagged.
 */
using System;
using System.Text;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
		public class EXPORT_D3D10COMPILESHADER : DX10PayloadLoader.ApiLog
		{
			public uint ParentId = 0;
			public uint Return = 0;
			public UInt64 SrcDataLen = 0;
			public uint ppErrorMsgs = 0;
			public Boolean bpSrcDataPtr = false;
			public UInt64[] pSrcData = null;
			public string pFileName = null;
			public Boolean bpDefinesPtr = false;
			public D3D_SHADER_MACRO pDefines = null;
			public UInt64 pInclude = new UInt64();
			public string pFunctionName = null;
			public string pProfile = null;
			public uint Flags = 0;
			public uint ppShader = 0;

			public uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					uint count = 0;
					iSize += 8;
					iSize += 4;
					iSize += 8;
					iSize += 8;
					iSize += 1;
					if (bpSrcDataPtr)
					{
						// Integer division drops any remainder: SrcDataLen 20 gives count 2 and
						// adds 16 bytes.
						count = (uint) SrcDataLen/(8);
						iSize += (count * 8);
					}
					// pFileName, pFunctionName and pProfile must all be non-null here and below,
					// since GetByteCount throws on null. For example, "a.hlsl", "main" and
					// "ps_4_0" add 11 + 9 + 11 = 31 bytes.
					iSize += (uint)(5 + System.Text.Encoding.ASCII.GetByteCount(pFileName));
					iSize += 1;
					if (bpDefinesPtr)
					{
					iSize += D3D_SHADER_MACRO.EncodeSize;
					}
					iSize += 8;
					iSize += (uint)(5 + System.Text.Encoding.ASCII.GetByteCount(pFunctionName));
					iSize += (uint)(5 + System.Text.Encoding.ASCII.GetByteCount(pProfile));
					iSize += 4;
					iSize += 8;
					return iSize;
				} // END EncodeSize
			}
		}
	}
}
