/*
 * Declares, inside DX10PayloadLoader, one record class per logged call on effect sampler, scalar
 * and shader-resource variables, each deriving from ApiLog. Each record holds the parent and
 * object identifiers, the call's return value and its arguments. Each class with a body has an
 * EncodeSize that adds fixed byte widths field by field: both identifiers always take 8 bytes, the
 * return takes 8 or 4 bytes depending on its declared type, and arguments take their own widths.
 * Strings count a 4-byte Int32, one more byte and their ASCII bytes. Pointer arguments count a
 * one-byte flag, plus a payload only when the matching flag field is true.
 */
using System;
namespace Database.Liaisons.DX10
{
public partial class DX10PayloadLoader
{
	#region CLASSES
	
	public partial class ID3D10EFFECTSAMPLERVARIABLE_ASSHADERRESOURCE : ApiLog
	{
	
	};
	

	/// <summary>
	/// Record whose encoded size is a fixed 24 bytes: three 8-byte slots for ParentId, ObjectId and
	/// Return, whatever the field values.
	/// </summary>
	public class ID3D10EFFECTSAMPLERVARIABLE_ASSTRING : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				// ParentId is held as a UInt32 but counted as 8 bytes here, and ObjectId on the
				// next line is counted the same way; every EncodeSize in this file counts both
				// identifiers this way.
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				// Return is a UInt64 in this class, so it takes 8 bytes; classes whose Return is a
				// UInt32 count 4 instead.
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSAMPLERVARIABLE_ASVECTOR : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	/// <summary>
	/// Same 24-byte head as the argument-free records, plus the 4-byte Index, for 28 bytes in all.
	/// </summary>
	public class ID3D10EFFECTSAMPLERVARIABLE_GETANNOTATIONBYINDEX : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;
		public UInt32 Index;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				return Size;
			}
		}
	};
	

	/// <summary>
	/// Record with one string argument, so its size grows with the length of Name.
	/// </summary>
	public class ID3D10EFFECTSAMPLERVARIABLE_GETANNOTATIONBYNAME : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;
		public String Name;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				// 4 bytes for an Int32, one more byte, then one byte per character of ASCII text;
				// for Name "abc" that is 4 + 1 + 3 = 8, giving 32 in all. Encoding.GetByteCount
				// throws ArgumentNullException on a null string, so Name must be set before
				// EncodeSize is read.
				Size += (UInt32)(sizeof(Int32) + sizeof(Byte) + System.Text.Encoding.ASCII.GetByteCount(Name));
				return Size;
			}
		}
	};
	

	/// <summary>
	/// Return is a UInt32 here, so the head is 8 + 8 + 4, then Index adds 4 and the flag byte 1,
	/// for a base of 25 bytes.
	/// </summary>
	public class ID3D10EFFECTSAMPLERVARIABLE_GETBACKINGSTORE : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;
		public UInt32 Index;
		
		/// <summary>
		/// When true, EncodeSize adds the size of pSamplerDesc. When false, the description is not
		/// counted, but the one flag byte still is.
		/// </summary>
		public Boolean bpSamplerDescPtr;
		public D3D10_SAMPLER_DESC pSamplerDesc;
		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				Size += sizeof(Byte);
				// The size is read from the D3D10_SAMPLER_DESC type, not from the pSamplerDesc
				// instance, so a present description always adds the same amount whatever its
				// contents.
				if (bpSamplerDescPtr) Size += D3D10_SAMPLER_DESC.EncodeSize;
				return Size;
			}
		}
	};
	

	/// <summary>
	/// Base of 8 + 8 + 4 for the head plus 1 flag byte, 21 bytes, before any description is added.
	/// </summary>
	public class ID3D10EFFECTSAMPLERVARIABLE_GETDESC : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;
		
		public Boolean bpDescPtr;
		public D3D10_EFFECT_VARIABLE_DESC pDesc;
		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				Size += sizeof(Byte);
				// As with the sampler description, the type's EncodeSize is used, so a present
				// description adds a constant amount.
				if (bpDescPtr) Size += D3D10_EFFECT_VARIABLE_DESC.EncodeSize;
				return Size;
			}
		}
	};
	

	/// <summary>
	/// 28-byte record: the 24-byte head plus a 4-byte Index.
	/// </summary>
	public class ID3D10EFFECTSAMPLERVARIABLE_GETELEMENT : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;
		public UInt32 Index;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSAMPLERVARIABLE_GETMEMBERBYINDEX : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;
		public UInt32 Index;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				return Size;
			}
		}
	};
	

	/// <summary>
	/// Sized like GETANNOTATIONBYNAME: 24 bytes plus 5 plus the ASCII length of Name.
	/// </summary>
	public class ID3D10EFFECTSAMPLERVARIABLE_GETMEMBERBYNAME : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;
		public String Name;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += (UInt32)(sizeof(Int32) + sizeof(Byte) + System.Text.Encoding.ASCII.GetByteCount(Name));
				return Size;
			}
		}
	};
	

	/// <summary>
	/// Same layout as the by-name records, with Semantic in place of Name.
	/// </summary>
	public class ID3D10EFFECTSAMPLERVARIABLE_GETMEMBERBYSEMANTIC : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;
		public String Semantic;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				// Semantic must not be null, since GetByteCount throws on a null string; an empty
				// Semantic still counts 5 bytes.
				Size += (UInt32)(sizeof(Int32) + sizeof(Byte) + System.Text.Encoding.ASCII.GetByteCount(Semantic));
				return Size;
			}
		}
	};
	

	/// <summary>
	/// Fixed 24-byte record with no arguments besides the identifiers and Return.
	/// </summary>
	public class ID3D10EFFECTSAMPLERVARIABLE_GETPARENTCONSTANTBUFFER : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	/// <summary>
	/// Base is 8 + 8 + 4 for the head, 4 each for Count and Offset, and 1 flag byte: 29 bytes
	/// before the data payload.
	/// </summary>
	public class ID3D10EFFECTSAMPLERVARIABLE_GETRAWVALUE : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;
		public UInt32 Count;
		public UInt32 Offset;
		
		public Boolean bpDataPtr;
		/// <summary>
		/// EncodeSize never reads pData; the counted payload length comes from Offset and Count,
		/// not from pData.Length.
		/// </summary>
		public Byte[] pData;
		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				Size += sizeof(Byte);
				if (bpDataPtr)
				{
				    // Dividing by sizeof(Byte), which is 1, leaves Offset + Count unchanged, so
				    // the counted payload covers Offset + Count bytes rather than Count alone.
				    // With Offset 4 and Count 16 this adds 20 to the base of 29, giving 49.
				    UInt32 Count0 = ((Offset + Count) / sizeof(Byte));
                Size += Count0  * sizeof(Byte);
				}
				return Size;
			}
		}
	};
	

	/// <summary>
	/// Return is a UInt32 and ppSampler is held as a UInt32, yet ppSampler is counted as 8 bytes,
	/// so the total is 8 + 8 + 4 + 4 + 8 = 32.
	/// </summary>
	public class ID3D10EFFECTSAMPLERVARIABLE_GETSAMPLER : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;
		public UInt32 Index;
		public UInt32 ppSampler;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				// This 8-byte slot is the one counted for ppSampler.
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSAMPLERVARIABLE_GETTYPE : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	/// <summary>
	/// Smallest record here: two 8-byte identifiers and a 4-byte Return, 20 bytes.
	/// </summary>
	public class ID3D10EFFECTSAMPLERVARIABLE_ISVALID : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				return Size;
			}
		}
	};
	

	/// <summary>
	/// Laid out and sized exactly like the sampler GETRAWVALUE record: 29 bytes, plus Offset +
	/// Count bytes when bpDataPtr is true.
	/// </summary>
	public class ID3D10EFFECTSAMPLERVARIABLE_SETRAWVALUE : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;
		public UInt32 Count;
		public UInt32 Offset;
		
		public Boolean bpDataPtr;
		public Byte[] pData;
		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				Size += sizeof(Byte);
				if (bpDataPtr)
				{
				    // For example, Offset 0 and Count 8 give 8 payload bytes and a total of 37.
				    UInt32 Count0 = ((Offset + Count) / sizeof(Byte));
                Size += Count0  * sizeof(Byte);
				}
				return Size;
			}
		}
	};
	

	/// <summary>
	/// Start of the scalar-variable As... records through ASVECTOR, each with the same fixed
	/// 24-byte size as the sampler ones.
	/// </summary>
	public class ID3D10EFFECTSCALARVARIABLE_ASBLEND : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSCALARVARIABLE_ASCONSTANTBUFFER : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSCALARVARIABLE_ASDEPTHSTENCIL : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSCALARVARIABLE_ASDEPTHSTENCILVIEW : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSCALARVARIABLE_ASMATRIX : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSCALARVARIABLE_ASRASTERIZER : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSCALARVARIABLE_ASRENDERTARGETVIEW : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSCALARVARIABLE_ASSAMPLER : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSCALARVARIABLE_ASSCALAR : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSCALARVARIABLE_ASSHADER : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSCALARVARIABLE_ASSHADERRESOURCE : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSCALARVARIABLE_ASSTRING : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSCALARVARIABLE_ASVECTOR : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	/// <summary>
	/// 28 bytes: the 24-byte head plus Index.
	/// </summary>
	public class ID3D10EFFECTSCALARVARIABLE_GETANNOTATIONBYINDEX : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;
		public UInt32 Index;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSCALARVARIABLE_GETANNOTATIONBYNAME : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;
		public String Name;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				// An empty Name still adds 5 bytes, for a total of 29.
				Size += (UInt32)(sizeof(Int32) + sizeof(Byte) + System.Text.Encoding.ASCII.GetByteCount(Name));
				return Size;
			}
		}
	};
	

	/// <summary>
	/// Base of 21 bytes, or 25 when bpValuePtr is true and the 4-byte pValue is counted.
	/// </summary>
	public class ID3D10EFFECTSCALARVARIABLE_GETBOOL : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;
		
		public Boolean bpValuePtr;
		public UInt32 pValue;
		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				Size += sizeof(Byte);
				// pValue counts only when the flag is set; its value never changes the size.
				if (bpValuePtr) Size += sizeof(UInt32);
				return Size;
			}
		}
	};
	

	/// <summary>
	/// 29-byte base, like the raw-value records, with the payload counted in 4-byte elements.
	/// </summary>
	public class ID3D10EFFECTSCALARVARIABLE_GETBOOLARRAY : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;
		public UInt32 Count;
		public UInt32 Offset;
		
		public Boolean bpDataPtr;
		/// <summary>
		/// As in the raw-value classes, EncodeSize uses Count rather than pData.Length.
		/// </summary>
		public UInt32[] pData;
		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				Size += sizeof(Byte);
				if (bpDataPtr)
				{
				    // Multiplying by 4 and dividing by 4 gives back Count whenever Count * 4 fits
				    // in 32 bits, so the payload is Count four-byte elements and Offset plays no
				    // part. Count 3 adds 12 to the base of 29, giving 41. In the raw-value
				    // classes, by contrast, Offset is added in.
				    UInt32 Count0 = ((Count * sizeof(UInt32)) / sizeof(UInt32));
                Size += Count0  * sizeof(UInt32);
				}
				return Size;
			}
		}
	};
	

	/// <summary>
	/// Same size rule as the sampler GETDESC: 21 bytes plus the description size when bpDescPtr is
	/// true.
	/// </summary>
	public class ID3D10EFFECTSCALARVARIABLE_GETDESC : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;
		
		public Boolean bpDescPtr;
		public D3D10_EFFECT_VARIABLE_DESC pDesc;
		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				Size += sizeof(Byte);
				if (bpDescPtr) Size += D3D10_EFFECT_VARIABLE_DESC.EncodeSize;
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSCALARVARIABLE_GETELEMENT : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;
		public UInt32 Index;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				return Size;
			}
		}
	};
	

	/// <summary>
	/// 21 bytes, or 25 when bpValuePtr is true, since a Single takes 4 bytes.
	/// </summary>
	public class ID3D10EFFECTSCALARVARIABLE_GETFLOAT : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;
		
		public Boolean bpValuePtr;
		public Single pValue;
		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				Size += sizeof(Byte);
				if (bpValuePtr) Size += sizeof(Single);
				return Size;
			}
		}
	};
	

	/// <summary>
	/// 29-byte base plus 4 bytes per Single when bpDataPtr is true.
	/// </summary>
	public class ID3D10EFFECTSCALARVARIABLE_GETFLOATARRAY : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;
		public UInt32 Count;
		public UInt32 Offset;
		
		public Boolean bpDataPtr;
		public Single[] pData;
		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				Size += sizeof(Byte);
				if (bpDataPtr)
				{
				    // Reduces to Count when Count * 4 fits in 32 bits; Count 10 adds 40 bytes, for
				    // a total of 69.
				    UInt32 Count0 = ((Count * sizeof(Single)) / sizeof(Single));
                Size += Count0  * sizeof(Single);
				}
				return Size;
			}
		}
	};
	

	/// <summary>
	/// Same shape as GETBOOL: pValue is a UInt32, so the size is 21, or 25 when bpValuePtr is true.
	/// </summary>
	public class ID3D10EFFECTSCALARVARIABLE_GETINT : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;
		
		public Boolean bpValuePtr;
		public UInt32 pValue;
		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				Size += sizeof(Byte);
				if (bpValuePtr) Size += sizeof(UInt32);
				return Size;
			}
		}
	};
	

	/// <summary>
	/// 29-byte base plus 4 bytes per Int32 element when bpDataPtr is true.
	/// </summary>
	public class ID3D10EFFECTSCALARVARIABLE_GETINTARRAY : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;
		public UInt32 Count;
		public UInt32 Offset;
		
		public Boolean bpDataPtr;
		public Int32[] pData;
		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				Size += sizeof(Byte);
				if (bpDataPtr)
				{
				    // Offset is ignored here as well; only Count sets the payload, so Count 0 adds
				    // nothing even with the flag set.
				    UInt32 Count0 = ((Count * sizeof(Int32)) / sizeof(Int32));
                Size += Count0  * sizeof(Int32);
				}
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSCALARVARIABLE_GETMEMBERBYINDEX : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;
		public UInt32 Index;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSCALARVARIABLE_GETMEMBERBYNAME : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;
		public String Name;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += (UInt32)(sizeof(Int32) + sizeof(Byte) + System.Text.Encoding.ASCII.GetByteCount(Name));
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSCALARVARIABLE_GETMEMBERBYSEMANTIC : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;
		public String Semantic;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += (UInt32)(sizeof(Int32) + sizeof(Byte) + System.Text.Encoding.ASCII.GetByteCount(Semantic));
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSCALARVARIABLE_GETPARENTCONSTANTBUFFER : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	/// <summary>
	/// Uses ByteCount and ByteOffset but follows the same rule as the sampler raw-value record.
	/// </summary>
	public class ID3D10EFFECTSCALARVARIABLE_GETRAWVALUE : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;
		public UInt32 ByteCount;
		public UInt32 ByteOffset;
		
		public Boolean bpDataPtr;
		public Byte[] pData;
		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				Size += sizeof(Byte);
				if (bpDataPtr)
				{
				    // The payload counted is ByteOffset + ByteCount bytes; ByteOffset 2 with
				    // ByteCount 6 adds 8 to the base of 29, giving 37.
				    UInt32 Count0 = ((ByteOffset + ByteCount) / sizeof(Byte));
                Size += Count0  * sizeof(Byte);
				}
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSCALARVARIABLE_GETTYPE : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSCALARVARIABLE_ISVALID : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				return Size;
			}
		}
	};
	

	/// <summary>
	/// The value is stored in the record itself, with no flag byte: 8 + 8 + 4 + 4 = 24 bytes.
	/// </summary>
	public class ID3D10EFFECTSCALARVARIABLE_SETBOOL : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;
		public UInt32 Value;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				return Size;
			}
		}
	};
	

	/// <summary>
	/// Mirrors GETBOOLARRAY: 29 bytes plus Count * 4 when bpDataPtr is true.
	/// </summary>
	public class ID3D10EFFECTSCALARVARIABLE_SETBOOLARRAY : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;
		public UInt32 Count;
		public UInt32 Offset;
		
		public Boolean bpDataPtr;
		public UInt32[] pData;
		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				Size += sizeof(Byte);
				if (bpDataPtr)
				{
				    // As in the getter, this gives back Count when Count * 4 fits in 32 bits, and
				    // Offset does not affect the size.
				    UInt32 Count0 = ((Count * sizeof(UInt32)) / sizeof(UInt32));
                Size += Count0  * sizeof(UInt32);
				}
				return Size;
			}
		}
	};
	

	/// <summary>
	/// Fixed 24 bytes: the 20-byte head plus a 4-byte Single, with no flag since Value is held
	/// directly.
	/// </summary>
	public class ID3D10EFFECTSCALARVARIABLE_SETFLOAT : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;
		public Single Value;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				Size += sizeof(Single);
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSCALARVARIABLE_SETFLOATARRAY : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;
		public UInt32 Count;
		public UInt32 Offset;
		
		public Boolean bpDataPtr;
		public Single[] pData;
		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				Size += sizeof(Byte);
				if (bpDataPtr)
				{
				    UInt32 Count0 = ((Count * sizeof(Single)) / sizeof(Single));
                Size += Count0  * sizeof(Single);
				}
				return Size;
			}
		}
	};
	

	/// <summary>
	/// Fixed 24 bytes: the 20-byte head plus a 4-byte Int32 Value.
	/// </summary>
	public class ID3D10EFFECTSCALARVARIABLE_SETINT : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;
		public Int32 Value;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				Size += sizeof(Int32);
				return Size;
			}
		}
	};
	

	/// <summary>
	/// 29-byte base plus 4 bytes per Int32 when bpDataPtr is true; Count 5 gives 49.
	/// </summary>
	public class ID3D10EFFECTSCALARVARIABLE_SETINTARRAY : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;
		public UInt32 Count;
		public UInt32 Offset;
		
		public Boolean bpDataPtr;
		public Int32[] pData;
		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				Size += sizeof(Byte);
				if (bpDataPtr)
				{
				    UInt32 Count0 = ((Count * sizeof(Int32)) / sizeof(Int32));
                Size += Count0  * sizeof(Int32);
				}
				return Size;
			}
		}
	};
	

	/// <summary>
	/// Sized like the scalar GETRAWVALUE record: 29 bytes plus ByteOffset + ByteCount when
	/// bpDataPtr is true.
	/// </summary>
	public class ID3D10EFFECTSCALARVARIABLE_SETRAWVALUE : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt32 Return;
		public UInt32 ByteCount;
		public UInt32 ByteOffset;
		
		public Boolean bpDataPtr;
		public Byte[] pData;
		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				Size += sizeof(UInt32);
				Size += sizeof(Byte);
				if (bpDataPtr)
				{
				    // ByteOffset is added to ByteCount here, unlike the typed array setters, so a
				    // nonzero offset enlarges the counted payload.
				    UInt32 Count0 = ((ByteOffset + ByteCount) / sizeof(Byte));
                Size += Count0  * sizeof(Byte);
				}
				return Size;
			}
		}
	};
	

	/// <summary>
	/// Start of the shader-resource-variable As... records, each sized at a fixed 24 bytes like the
	/// sampler and scalar ones.
	/// </summary>
	public class ID3D10EFFECTSHADERRESOURCEVARIABLE_ASBLEND : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSHADERRESOURCEVARIABLE_ASCONSTANTBUFFER : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	public class ID3D10EFFECTSHADERRESOURCEVARIABLE_ASDEPTHSTENCIL : ApiLog
	{
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	

	public partial class ID3D10EFFECTSHADERRESOURCEVARIABLE_ASDEPTHSTENCILVIEW : ApiLog
	{
		/// <summary>
		/// Fields of the partial shader-resource record, laid out like the other 24-byte records.
		/// </summary>
		public UInt32 ParentId;
		public UInt32 ObjectId;
		public UInt64 Return;


		/// <summary>
		/// Always 24: three 8-byte slots, whatever the values of the identifiers or Return.
		/// </summary>
		public UInt32 EncodeSize
		{
			get
			{
				UInt32 Size = 0;
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				Size += sizeof(UInt64);
				return Size;
			}
		}
	};
	#endregion
}
}
