using System;

namespace Database.Liaisons.DX11
{
public partial class DX11PayloadLoader
{
#region ID3D11DeviceContext Payloads

#region ID3D11DeviceContext::FinishCommandList (Also drawcall)
public partial class ID3D11DEVICECONTEXT_FINISHCOMMANDLIST : ApiLog
{
	/// <summary>
	/// The common header is 8+8+4+4+8 = 32 bytes; this record holds no call parameters beyond it.
	/// </summary>
	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;

			// ApiNumber, ThreadId and MethodId are not fields of this class, so their widths are
			// fixed here rather than read from any member.
			size += sizeof(UInt64);	// ApiNumber
			size += sizeof(UInt64);	// ThreadId
			size += sizeof(UInt32);	// FrameNumber
			size += sizeof(UInt32);	// BeginTick
			size += sizeof(UInt64);	// MethodId

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::Flush (Also drawcall)
public class ID3D11DEVICECONTEXT_FLUSH : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;

			// ParentId and ObjectId are held as UInt32 but encoded as 64-bit values, so each costs
			// 8 bytes; the record totals 16 bytes.
			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::GenerateMips
public class ID3D11DEVICECONTEXT_GENERATEMIPS : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 pShaderResourceView;	// ID3D11ShaderResourceView (Not NULL)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			// The resource view reference is encoded as 64 bits even though the field is UInt32,
			// giving 24 bytes in total.
			size += sizeof(UInt64);	// pShaderResourceView

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::GetContextFlags
public class ID3D11DEVICECONTEXT_GETCONTEXTFLAGS : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 Return;	// UINT

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			// A 4-byte return after the two 8-byte ids gives 20 bytes.
			size += sizeof(UInt32);	// Return

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::GetData
public class ID3D11DEVICECONTEXT_GETDATA : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 Return;	// HRESULT
	public UInt32 pAsync;		// ID3D11Asynchronous*
	public Boolean bpDataPtr;
	public UInt32 pData;			// VOID				(Optional)
	public UInt32 DataSize;		// UINT
	public UInt32 GetDataFlags;	// UINT

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// Return
			size += sizeof(UInt64);	// pAsync

			// Set if data is not null
			size += sizeof(Byte);	// bpDataPtr
			// The flag byte is always counted; the 4-byte pData field is added only when the flag
			// says the pointer was non-null. With the flag set the record is 8+8+4+8+1+4+4+4 = 41
			// bytes.
			if(bpDataPtr)
				size += sizeof(UInt32);	// pData

			size += sizeof(UInt32);	// DataSize
			size += sizeof(UInt32);	// GetDataFlags

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::GetDevice
public class ID3D11DEVICECONTEXT_GETDEVICE : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 ppDevice;	// ID3D11Device*

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt64);	// ppDevice

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::GetPredication
public class ID3D11DEVICECONTEXT_GETPREDICATION : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 ppPredicate;	// ID3D11Predicate*
	public Boolean bpPredicateValuePtr;
	public UInt32 pPredicateValue;	// BOOL

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt64);	// ppPredicate

			// Set if not null
			size += sizeof(Byte);	// bpPredicateValuePtr
			// The predicate value costs 4 bytes only when its flag is set, giving 25 bytes without
			// it and 29 with it.
			if(bpPredicateValuePtr)
				size += sizeof(UInt32);	// pPredicateValue

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::GetPrivateData
public class ID3D11DEVICECONTEXT_GETPRIVATEDATA : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 Return;	// HRESULT
	public GUID guid; // REFGUID
	public Boolean bpDataSizePtr;
	public UInt32 pDataSize;	// UINT*
	public UInt64 pData;			// VOID*

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// Return
			// The GUID width comes from GUID.EncodeSize rather than a literal, so the total
			// follows any change to that size.
			size += GUID.EncodeSize;	// guid

			size += sizeof(Byte);		// bpDataSizePtr
			// Only the size output is optional; pData is always counted as 8 bytes after it.
			if(bpDataSizePtr)
				size += sizeof(UInt32);	// pDataSize

			size += sizeof(UInt64);	// pData

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::GetResourceMinLOD
public class ID3D11DEVICECONTEXT_GETRESOURCEMINLOD : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public Single Return;		// FLOAT
	public UInt32 pResource;	// ID3D11Resource (Not NULL)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			// The float return value is counted as 4 bytes, the same width as sizeof(UInt32).
			size += sizeof(UInt32);	// Return
			size += sizeof(UInt64);	// pResource

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::GetType
public class ID3D11DEVICECONTEXT_GETTYPE : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public D3D11_DEVICE_CONTEXT_TYPE Return;

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			// The enum return is counted as a fixed 4-byte value, independent of the enum's
			// declared underlying type.
			size += sizeof(UInt32);	// Return

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::GSGetConstantBuffers
public class ID3D11DEVICECONTEXT_GSGETCONSTANTBUFFERS : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 StartSlot;	// UINT
	public UInt32 NumBuffers;	// UINT
	public Boolean bppConstantBuffersPtr;	// UINT64 REF
	public UInt32[] ppConstantBuffers;		// ID3D11Buffer + 				Not NULL

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// StartSlot
			size += sizeof(UInt32);	// NumBuffers

			// Always there
			size += sizeof(Byte);	// bppConstantBuffersPtr
			if(bppConstantBuffersPtr)
			{
				// The multiply by 8 then divide by 8 cancels, so this adds exactly NumBuffers * 8
				// bytes, one 64-bit reference per slot; for example NumBuffers 3 adds 24 bytes.
				// UInt32 arithmetic wraps if NumBuffers exceeds 536870911, so the size is only
				// meaningful for realistic slot counts.
				os = NumBuffers * 8; // 64-bit
				os/= 8;
				size += (os * 8);	// PTR array
			}

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::GSGetSamplers
public class ID3D11DEVICECONTEXT_GSGETSAMPLERS : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 StartSlot;	// UINT
	public UInt32 NumSamplers;	// UINT
	public Boolean bppSamplersPtr;	// UINT64 REF
	public UInt32[] ppSamplers;		// ID3D11SamplerState + 			Not NULL (Array of Ptrs)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// StartSlot
			size += sizeof(UInt32);	// NumSamplers

			// Always there
			size += sizeof(Byte);	// bppSamplersPtr
			if(bppSamplersPtr)
			{
				os = NumSamplers * 8; // 64-bit
				os/= 8;
				size += (os * 8);	// PTR array
			}

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::GSGetShader
public class ID3D11DEVICECONTEXT_GSGETSHADER : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 ppGeometryShader;				// ID3D11GeometryShader* 			Not NULL
	public Boolean bpNumClassInstancesPtr;
	public UInt32 pNumClassInstances;			// UINT								(Optional)
	public Boolean bppClassInstancesPtr;
	public UInt32[] ppClassInstances;			// ID3D11ClassInstance (array of)	Not NULL (Array of Ptrs based on count above)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt64);	// ppGeometryShader

			size += sizeof(Byte);	// bpNumClassInstancesPtr
			if(bpNumClassInstancesPtr)
				size += sizeof(UInt32);	// pNumClassInstances

			// Always there
			size += sizeof(Byte);	// bppClassInstancesPtr
			if(bppClassInstancesPtr)
			{
				// The reference array length comes from pNumClassInstances only when that optional
				// count was recorded; without it the array contributes nothing, even if
				// bppClassInstancesPtr is set.
				UInt32 actualCount = bpNumClassInstancesPtr ? pNumClassInstances : 0;

				// With a recorded count of 2 this adds 16 bytes after the two flag bytes; the
				// array length never comes from ppClassInstances.Length.
				os = actualCount * 8; // 64-bit
				os/= 8;
				size += (os * 8);	// PTR array
			}

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::GSGetShaderResources
public class ID3D11DEVICECONTEXT_GSGETSHADERRESOURCES : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 StartSlot;		// UINT
	public UInt32 NumViews;			// UINT
	public Boolean bppShaderResourceViewsPtr;
	public UInt32[] ppShaderResourceViews;	// ID3D11ShaderResourceView* Not NULL (Array of Ptrs)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// StartSlot
			size += sizeof(UInt32);	// NumViews

			// Always there
			size += sizeof(Byte);	// bppShaderResourceViewsPtr
			if (bppShaderResourceViewsPtr)
			{
				os = NumViews * 8; // 64-bit
				os /= 8;
				size += (os * 8);	// PTR array
			}

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::GSSetConstantBuffers
public class ID3D11DEVICECONTEXT_GSSETCONSTANTBUFFERS : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 StartSlot;	// UINT
	public UInt32 NumBuffers;	// UINT
	public Boolean bppConstantBuffersPtr;	// UINT64 REF
	public UInt32[] ppConstantBuffers;		// ID3D11Buffer* Not NULL (Array of Ptrs)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// StartSlot
			size += sizeof(UInt32);	// NumBuffers

			// Always there
			size += sizeof(Byte);	// bppConstantBuffersPtr
			if(bppConstantBuffersPtr)
			{
				os = NumBuffers * 8; // 64-bit
				os/= 8;
				size += (os * 8);	// PTR array
			}

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::GSSetSamplers
public class ID3D11DEVICECONTEXT_GSSETSAMPLERS : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 StartSlot;	// UINT
	public UInt32 NumSamplers;	// UINT
	public Boolean bppSamplersPtr;	// UINT64 REF
	public UInt32[] ppSamplers;		// ID3D11SamplerState* Not NULL (Array of Ptrs)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// StartSlot
			size += sizeof(UInt32);	// NumSamplers

			// Always there
			size += sizeof(Byte);	// bppSamplersPtr
			if(bppSamplersPtr)
			{
				os = NumSamplers * 8; // 64-bit
				os/= 8;
				size += (os * 8);	// PTR array
			}

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::GSSetShader
public class ID3D11DEVICECONTEXT_GSSETSHADER : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 pShader;			// ID3D11GeometryShader*
	public UInt32 NumClassInstances;	// UINT
	public Boolean bppClassInstancesPtr;	// UINT64 REF
	public UInt32[] ppClassInstances;		// ID3D11ClassInstance* Not NULL (Array of Ptrs)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt64);	// pShader
			size += sizeof(UInt32);	// NumClassInstances

			// Always there
			size += sizeof(Byte);	// bppClassInstancesPtr
			if(bppClassInstancesPtr)
			{
				// NumClassInstances is always recorded here, so the array length comes directly
				// from it; 3 instances add 24 bytes.
				os = NumClassInstances * 8; // 64-bit
				os/= 8;
				size += (os * 8);	// PTR array
			}

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::GSSetShaderResources
public class ID3D11DEVICECONTEXT_GSSETSHADERRESOURCES : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 StartSlot;		// UINT
	public UInt32 NumViews;			// UINT
	public Boolean bppShaderResourceViewsPtr;	// UINT64 REF
	public UInt32[] ppShaderResourceViews;	// ID3D11ShaderResourceView* Not NULL (Array of Ptrs)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// StartSlot
			size += sizeof(UInt32);	// NumViews

			// Always there
			size += sizeof(Byte);	// bppShaderResourceViewsPtr
			if(bppShaderResourceViewsPtr)
			{
				os = NumViews * 8; // 64-bit
				os/= 8;
				size += (os * 8);	// PTR array
			}

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::HSGetConstantBuffers
public class ID3D11DEVICECONTEXT_HSGETCONSTANTBUFFERS : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 StartSlot;		// UINT
	public UInt32 NumBuffers;		// UINT
	public Boolean bppConstantBuffersPtr;	// UINT64 REF
	public UInt32[] ppConstantBuffers;		// ID3D11Buffer + 	Not NULL (Array of Ptrs)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// StartSlot
			size += sizeof(UInt32);	// NumBuffers

			// Always there
			size += sizeof(Byte);	// bppConstantBuffersPtr
			if(bppConstantBuffersPtr)
			{
				os = NumBuffers * 8; // 64-bit
				os/= 8;
				size += (os * 8);	// PTR array
			}
			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::HSGetSamplers
public class ID3D11DEVICECONTEXT_HSGETSAMPLERS : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 StartSlot;	// UINT
	public UInt32 NumSamplers;	// UINT
	public Boolean bppSamplersPtr;	// UINT64 REF
	public UInt32[] ppSamplers;		// ID3D11SamplerState + Not NULL (Array of Ptrs)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// StartSlot
			size += sizeof(UInt32);	// NumSamplers

			// Always there
			size += sizeof(Byte);	// bppSamplersPtr
			if(bppSamplersPtr)
			{
				os = NumSamplers * 8; // 64-bit
				os/= 8;
				size += (os * 8);	// PTR array
			}

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::HSGetShader
public class ID3D11DEVICECONTEXT_HSGETSHADER : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 ppHullShader;			// ID3D11HullShader* 	Not NULL
	public Boolean bpNumClassInstancesPtr;
	public UInt32 pNumClassInstances;			// UINT			(Optional)
	public Boolean bppClassInstancesPtr;
	public UInt32[] ppClassInstances;	// ID3D11ClassInstance (array of)	Not NULL (Array of Ptrs based on count above)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt64);	// ppHullShader

			size += sizeof(Byte);	// bpNumClassInstancesPtr
			if(bpNumClassInstancesPtr)
				size += sizeof(UInt32);	// pNumClassInstances

			// Always there
			size += sizeof(Byte);	// bppClassInstancesPtr
			if(bppClassInstancesPtr)
			{
				// The array length is taken from the optional count, so a record with
				// bppClassInstancesPtr set but no recorded count still encodes only the flag byte.
				UInt32 actualCount = bpNumClassInstancesPtr ? pNumClassInstances : 0;

				os = actualCount * 8; // 64-bit
				os/= 8;
				size += (os * 8);	// PTR array
			}
			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::HSGetShaderResources
public class ID3D11DEVICECONTEXT_HSGETSHADERRESOURCES : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 StartSlot;		// UINT
	public UInt32 NumViews;			// UINT
	public Boolean bppShaderResourceViewsPtr;	// UINT64 REF
	public UInt32[] ppShaderResourceViews;	// ID3D11ShaderResourceView* Not NULL (Array of Ptrs)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// StartSlot
			size += sizeof(UInt32);	// NumViews

			// Always there
			size += sizeof(Byte);	// bppShaderResourceViewsPtr
			if(bppShaderResourceViewsPtr)
			{
				os = NumViews * 8; // 64-bit
				os/= 8;
				size += (os * 8);	// PTR array
			}

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::HSSetConstantBuffers
public class ID3D11DEVICECONTEXT_HSSETCONSTANTBUFFERS : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 StartSlot;	// UINT
	public UInt32 NumBuffers;	// UINT
	public Boolean bppConstantBuffersPtr;	// UINT64 REF
	public UInt32[] ppConstantBuffers;		// ID3D11Buffer* Not NULL (Array of Ptrs)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// StartSlot
			size += sizeof(UInt32);	// NumBuffers

			// Always there
			size += sizeof(Byte);	// bppConstantBuffersPtr
			if(bppConstantBuffersPtr)
			{
				os = NumBuffers * 8; // 64-bit
				os/= 8;
				size += (os * 8);	// PTR array
			}

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::HSSetSamplers
public class ID3D11DEVICECONTEXT_HSSETSAMPLERS : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 StartSlot;	// UINT
	public UInt32 NumSamplers;	// UINT
	public Boolean bppSamplersPtr;	// UINT64 REF
	public UInt32[] ppSamplers;		// ID3D11SamplerState* Not NULL (Array of Ptrs)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// StartSlot
			size += sizeof(UInt32);	// NumSamplers

			// Always there
			size += sizeof(Byte);	// bppSamplersPtr
			if(bppSamplersPtr)
			{
				os = NumSamplers * 8; // 64-bit
				os/= 8;
				size += (os * 8);	// PTR array
			}

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::HSSetShader
public class ID3D11DEVICECONTEXT_HSSETSHADER : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 pHullShader;			// ID3D11HullShader*
	public UInt32 NumClassInstances;	// UINT
	public Boolean bppClassInstancesPtr;	// UINT64 REF
	public UInt32[] ppClassInstances;	// ID3D11ClassInstance* Not NULL (Array of Ptrs)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt64);	// pHullShader
			size += sizeof(UInt32);	// NumClassInstances

			// Always there
			size += sizeof(Byte);	// bppClassInstancesPtr
			if(bppClassInstancesPtr)
			{
				// The array length comes directly from the always-recorded NumClassInstances, 8
				// bytes per instance.
				os = NumClassInstances * 8; // 64-bit
				os/= 8;
				size += (os * 8);	// PTR array
			}
			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::HSSetShaderResources
public class ID3D11DEVICECONTEXT_HSSETSHADERRESOURCES : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 StartSlot;		// UINT
	public UInt32 NumViews;			// UINT
	public Boolean bppShaderResourceViewsPtr;	// UINT64 REF
	public UInt32[] ppShaderResourceViews;	// ID3D11ShaderResourceView* Not NULL (Array of Ptrs)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// StartSlot
			size += sizeof(UInt32);	// NumViews

			// Always there
			size += sizeof(Byte);	// bppShaderResourceViewsPtr
			if(bppShaderResourceViewsPtr)
			{
				os = NumViews * 8; // 64-bit
				os/= 8;
				size += (os * 8);	// PTR array
			}
			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::IAGetIndexBuffer
public class ID3D11DEVICECONTEXT_IAGETINDEXBUFFER : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 pIndexBuffer;			// ID3D11Buffer*
	public Boolean bFormatPtr;
	public DXGI_FORMAT Format;					// DXGI_FORMAT		(Optional)
	public Boolean bOffsetPtr;
	public UInt32 Offset;						// UINT				(Optional)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt64);	// pIndexBuffer
			size += sizeof(Byte);	// bFormatPtr
			// Format and Offset are each optional; each adds its flag byte always and 4 bytes only
			// when present, so the size ranges from 26 to 34 bytes.
			if(bFormatPtr)
				size += sizeof(UInt32);	// Format

			size += sizeof(Byte);	// bOffsetPtr
			if(bOffsetPtr)
				size += sizeof(UInt32);	// Offset

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::IAGetInputLayout
public class ID3D11DEVICECONTEXT_IAGETINPUTLAYOUT : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 ppInputLayout;	// ID3D11InputLayout*

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt64);	// ppInputLayout

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::IAGetPrimitiveTopology
public class ID3D11DEVICECONTEXT_IAGETPRIMITIVETOPOLOGY : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public Boolean bpTopologyPtr;
	public D3D_PRIMITIVE_TOPOLOGY pTopology;	// D3D_PRIMITIVE_TOPOLOGY			(Optional)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId

			size += sizeof(Byte);	// bpTopologyPtr
			// The topology enum is counted as 4 bytes only when its pointer flag is set, giving 17
			// or 21 bytes.
			if(bpTopologyPtr)
				size += sizeof(UInt32);	// pTopology

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::IAGetVertexBuffers
public class ID3D11DEVICECONTEXT_IAGETVERTEXBUFFERS : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 StartSlot;	// UINT
	public UInt32 NumBuffers;	// UINT
	public Boolean bppVertexBuffersPtr;	// UINT64 REF
	public UInt32[] ppVertexBuffers;	// ID3D11Buffer* Not NULL (Array of Ptrs)
	public Boolean bpStridesPtr;		// UINT64 REF
	public UInt32[] pStrides;			// UINT Not NULL (Array of Uints)
	public Boolean bpOffsetsPtr;		// UINT64 REF
	public UInt32[] pOffsets;			// UINT Not NULL (Array of Uints)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// StartSlot
			size += sizeof(UInt32);	// NumBuffers

			// Always there
			size += sizeof(Byte);	// bppVertexBuffersPtr
			if(bppVertexBuffersPtr)
			{
				os = NumBuffers * 8; // 64-bit
				os/= 8;
				size += (os * 8);	// PTR array
			}

			size += sizeof(Byte);	// bpStridesPtr 
			if(bpStridesPtr)
			{
				// Strides are 32-bit values sized by the same NumBuffers as the buffer references;
				// NumBuffers 2 adds 8 bytes here and 8 more for offsets.
				os = NumBuffers * 4; // 32-bit
				os/= 4;
				size += (os * 4);	// PTR array
			}

			size += sizeof(Byte);	// bpOffsetsPtr 
			if(bpOffsetsPtr)
			{
				os = NumBuffers * 4; // 32-bit
				os/= 4;
				size += (os * 4);	// PTR array
			}

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::IASetIndexBuffer
public class ID3D11DEVICECONTEXT_IASETINDEXBUFFER : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 pIndexBuffer;			// ID3D11Buffer*
	public DXGI_FORMAT Format;					// DXGI_FORMAT
	public UInt32 Offset;						// UINT

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt64);	// pIndexBuffer
			// The format enum is encoded as 4 bytes, so the record is 8+8+8+4+4 = 32 bytes.
			size += sizeof(UInt32);	// Format
			size += sizeof(UInt32);	// Offset

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::IASetInputLayout
public class ID3D11DEVICECONTEXT_IASETINPUTLAYOUT : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 pInputLayout;	// ID3D11InputLayout*

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt64);	// pInputLayout

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::IASetPrimitiveTopology
public class ID3D11DEVICECONTEXT_IASETPRIMITIVETOPOLOGY : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public D3D_PRIMITIVE_TOPOLOGY Topology;	// D3D_PRIMITIVE_TOPOLOGY

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// Topology

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::IASetVertexBuffers
public class ID3D11DEVICECONTEXT_IASETVERTEXBUFFERS : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 StartSlot;	// UINT
	public UInt32 NumBuffers;	// UINT
	public Boolean bppVertexBuffersPtr;	// UINT64 REF
	public UInt32[] ppVertexBuffers;	// ID3D11Buffer*
	public Boolean bpStridesPtr;		// UINT64 REF
	public UInt32[] pStrides;			// UINT
	public Boolean bpOffsetsPtr;		// UINT64 REF
	public UInt32[] pOffsets;			// UINT

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// StartSlot
			size += sizeof(UInt32);	// NumBuffers

			// Always there
			size += sizeof(Byte);	// bppVertexBuffersPtr
			if(bppVertexBuffersPtr)
			{
				// Each vertex buffer reference costs 8 bytes; NumBuffers 2 with all three arrays
				// present gives 24+1+16+1+8+1+8 = 59 bytes.
				os = NumBuffers * 8; // 64-bit
				os/= 8;
				size += (os * 8);	// PTR array
			}

			size += sizeof(Byte);	// bpStridesPtr 
			if(bpStridesPtr)
			{
				// Strides and offsets share NumBuffers with the vertex buffer array, so each
				// present array adds NumBuffers * 4 bytes; all three flag bytes are always
				// counted.
				os = NumBuffers * 4; // 32-bit
				os/= 4;
				size += (os * 4);	// PTR array
			}

			size += sizeof(Byte);	// bpOffsetsPtr 
			if(bpOffsetsPtr)
			{
				os = NumBuffers * 4; // 32-bit
				os/= 4;
				size += (os * 4);	// PTR array
			}

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::Map
public class ID3D11DEVICECONTEXT_MAP : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 Return;	// HRESULT
	public UInt32 pResource;		// ID3D11Resource
	public UInt32 Subresource;		// UINT
	public D3D11_MAP MapType;		// D3D11_MAP
	public UInt32 MapFlags;			// UINT
	public UInt32 pMappedResource;	// D3D11_MAPPED_SUBRESOURCE {data64,u32,u32}

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// Return
			size += sizeof(UInt64);	// pResource
			size += sizeof(UInt32);	// Subresource
			size += sizeof(UInt32);	// MapType
			size += sizeof(UInt32);	// MapFlags
			// The mapped-subresource output is stored as a single 64-bit reference, not as its
			// three fields, so it costs 8 bytes regardless of MapType.
			size += sizeof(UInt64);	// D3D11_MAPPED_SUBRESOURCE pairRef

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::OMGetBlendState
public class ID3D11DEVICECONTEXT_OMGETBLENDSTATE : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 ppBlendState;		// ID3D11BlendState* Not NULL
	public Boolean bBlendFactorPtr;
	public Single[] BlendFactor;	// FLOAT[4]			(Optional)
	public Boolean bpSampleMaskPtr;	// UINT64 REF
	public UInt32 pSampleMask;		// UINT				(Optional)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt64);	// ppBlendState

			// Ptr test
			size += sizeof(Byte);	// bBlendFactorPtr 
			if(bBlendFactorPtr)
			{
				// BlendFactor is a fixed four-float block, so the length is constant 4 * 4 = 16
				// bytes and does not depend on BlendFactor.Length.
				os = 4; // FLOAT 32-bit[4]
				size += (os * 4);	// PTR array
			}

			size += sizeof(Byte);	// bpSampleMaskPtr
			// The sample mask is optional here, unlike the set call where it is always 4 bytes.
			if(bpSampleMaskPtr)
				size += sizeof(UInt32);	// pSampleMask

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::OMGetDepthStencilState
public class ID3D11DEVICECONTEXT_OMGETDEPTHSTENCILSTATE : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 ppDepthStencilState;	// ID3D11DepthStencilState*
	public Boolean bpStencilRefPtr;
	public UInt32 pStencilRef;			// UINT					(Optional)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt64);	// ppDepthStencilState

			size += sizeof(Byte);	// bpStencilRefPtr
			// The stencil reference adds 4 bytes only when its flag is set.
			if(bpStencilRefPtr)
				size += sizeof(UInt32);	// pStencilRef

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::OMGetRenderTargets
public class ID3D11DEVICECONTEXT_OMGETRENDERTARGETS : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 NumViews;							// UINT
	public Boolean bppRenderTargetViewsPtr;
	public UInt32[] ppRenderTargetViews;			// ID3D11RenderTargetView[] (ARRAY) Not NULL
	public UInt32 ppDepthStencilView;				// ID3D11DepthStencilView* NOT NULL	 (May be empty which output API 0000000000000000ULL)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// NumViews

			// Always there
			size += sizeof(Byte);	// bppRenderTargetViewsPtr
			if (bppRenderTargetViewsPtr)
			{
				os = NumViews * 8; // 64-bit
				os /= 8;
				size += (os * 8);	// PTR array
			}

			// The depth-stencil reference is always written as 8 bytes, with no presence flag,
			// even when the view is empty.
			size += sizeof(UInt64);	// ppDepthStencilView

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::OMGetRenderTargetsAndUnorderedAccessViews
public class ID3D11DEVICECONTEXT_OMGETRENDERTARGETSANDUNORDEREDACCESSVIEWS : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 NumRTVs;							// UINT
	public Boolean bppRenderTargetViewsPtr;
	public UInt32[] ppRenderTargetViews;			// ID3D11RenderTargetView[] (ARRAY) Not NULL
	public UInt32 ppDepthStencilView;				// ID3D11DepthStencilView* NOT NULL	 (May be empty which output API 0000000000000000ULL)
	public UInt32 UAVStartSlot;						// UINT
	public UInt32 NumUAVs;							// UINT
	public Boolean bppUnorderedAccessViewsPtr;
	public UInt32[] ppUnorderedAccessViews;			// ID3D11UnorderedAccessView* ARRAY Of (Not NULL)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// NumRTVs

			// Always there
			size += sizeof(Byte);	// bppRenderTargetViewsPtr
			if (bppRenderTargetViewsPtr)
			{
				// The render target array is sized by NumRTVs and the UAV array below by NumUAVs;
				// each costs 8 bytes per entry when its flag is set.
				os = NumRTVs * 8; // 64-bit
				os /= 8;
				size += (os * 8);	// PTR array
			}

			// The depth-stencil reference follows the render target array and always costs 8
			// bytes; the UAV fields follow it in this fixed order.
			size += sizeof(UInt64);	// ppDepthStencilView
			size += sizeof(UInt32);	// UAVStartSlot
			size += sizeof(UInt32);	// NumUAVs

			// Always there
			size += sizeof(Byte);	// bppUnorderedAccessViewsPtr
			if (bppUnorderedAccessViewsPtr)
			{
				os = NumUAVs * 8; // 64-bit
				os /= 8;
				size += (os * 8);	// PTR array
			}

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::OMSetBlendState
public class ID3D11DEVICECONTEXT_OMSETBLENDSTATE : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 pBlendState;		// ID3D11BlendState*
	public Boolean bBlendFactorPtr;
	public Single[] BlendFactor;	// FLOAT[4] 		(Optional)
	public UInt32 SampleMask;		// UINT

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt64);	// pBlendState

			size += sizeof(Byte);	// bBlendFactorPtr 
			// The blend factor block is optional; SampleMask after it is always present.
			if(bBlendFactorPtr)
			{
				os = 4; // FLOAT 32-bit[4]
				size += (os * 4);	// PTR array
			}

			size += sizeof(UInt32);	// SampleMask
			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::OMSetDepthStencilState
public class ID3D11DEVICECONTEXT_OMSETDEPTHSTENCILSTATE : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 pDepthStencilState;	// ID3D11DepthStencilState*
	public UInt32 StencilRef;			// UINT

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt64);	// pDepthStencilState
			// The record is 8+8+8+4 = 28 bytes.
			size += sizeof(UInt32);	// StencilRef

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::OMSetRenderTargets
public class ID3D11DEVICECONTEXT_OMSETRENDERTARGETS : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 NumViews;							// UINT
	public Boolean bppRenderTargetViewsPtr;
	public UInt32[] ppRenderTargetViews;			// ID3D11RenderTargetView[] (ARRAY)
	public UInt32 pDepthStencilView;				// ID3D11DepthStencilView*

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// NumViews

			// Always there
			size += sizeof(Byte);	// bppRenderTargetViewsPtr
			// Only the reference array is optional; NumViews is always counted even when the array
			// is absent.
			if (bppRenderTargetViewsPtr)
			{
				os = NumViews * 8; // 64-bit
				os /= 8;
				size += (os * 8);	// PTR array
			}

			size += sizeof(UInt64);	// pDepthStencilView

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::OMSetRenderTargetsAndUnorderedAccessViews
public class ID3D11DEVICECONTEXT_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 NumRTVs;							// UINT
	public Boolean bppRenderTargetViewsPtr;
	public UInt32[] ppRenderTargetViews;			// ID3D11RenderTargetView[] (ARRAY)
	public UInt32 pDepthStencilView;				// ID3D11DepthStencilView*
	public UInt32 UAVStartSlot;						// UINT
	public UInt32 NumUAVs;							// UINT
	public Boolean bppUnorderedAccessViewsPtr;
	public UInt32[] ppUnorderedAccessViews;			// ID3D11UnorderedAccessView* ARRAY OF ...
	public Boolean bpUAVInitialCountsPtr;
	public UInt32[] pUAVInitialCounts;				// UINT (ARRAY)	(Optional)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// NumRTVs

			// Always there
			size += sizeof(Byte);	// bppRenderTargetViewsPtr
			if (bppRenderTargetViewsPtr)
			{
				os = NumRTVs * 8; // 64-bit
				os /= 8;
				size += (os * 8);	// PTR array
			}

			// The order here must match the writer: render target array, depth-stencil reference,
			// UAV slot and count, UAV array, then initial counts.
			size += sizeof(UInt64);	// pDepthStencilView
			size += sizeof(UInt32);	// UAVStartSlot
			size += sizeof(UInt32);	// NumUAVs

			// Always there
			size += sizeof(Byte);	// bppUnorderedAccessViewsPtr
			if (bppUnorderedAccessViewsPtr)
			{
				os = NumUAVs * 8; // 64-bit
				os /= 8;
				size += (os * 8);	// PTR array
			}

			size += sizeof(Byte);	// bpUAVInitialCountsPtr
			if (bpUAVInitialCountsPtr)
			{
				// Initial counts are sized by NumUAVs, one 32-bit value per UAV, and are counted
				// only when their own flag is set, independent of the UAV reference array flag.
				os = NumUAVs * 4; // 32-bit
				os /= 4;
				size += (os * 4);	// PTR array
			}

			return size;
		}
	}
}
#endregion

#region ID3D11DeviceContext::PSGetConstantBuffers
public class ID3D11DEVICECONTEXT_PSGETCONSTANTBUFFERS : ApiLog
{
	public UInt32 ParentId;
	public UInt32 ObjectId;
	public UInt32 StartSlot;								// UINT
	public UInt32 NumBuffers;								// UINT
	public Boolean bppConstantBuffersPtr;
	public UInt32[] ppConstantBuffers;						// ID3D11Buffer* ARRAY OF (Not NULL)

	public UInt32 EncodeSize
	{
		get
		{
			UInt32 size = 0;
			UInt32 os = 0;

			size += sizeof(UInt64);	// ParentId
			size += sizeof(UInt64);	// ObjectId
			size += sizeof(UInt32);	// StartSlot
			size += sizeof(UInt32);	// NumBuffers

			// Always there
			size += sizeof(Byte);	// bppConstantBuffersPtr
			if (bppConstantBuffersPtr)
			{
				// With NumBuffers 4 and the flag set this adds 32 bytes, for a record of
				// 8+8+4+4+1+32 = 57 bytes.
				os = NumBuffers * 8; // 64-bit
				os /= 8;
				size += (os * 8);	// PTR array
			}

			return size;
		}
	}
}
#endregion

#endregion // Payload specific loaders

} // END CLASS
} // END NAMESPACE
