/*
 * Forwards RPC requests and works out the wire sizes of the values they carry. It also holds small
 * helpers that work on raw native string, stream-buffer, locale and socket memory through fixed
 * byte offsets. Each Send method recasts its argument block to the matching request type and hands
 * it, with the socket, to a routine that takes eleven arguments in all. The marshalling helpers
 * come in per-type groups of size, write and read functions, and many group members are empty
 * placeholders or return zero. Array and string sizes add a fixed 4 bytes to the payload, and
 * struct sizes come from sizeof or from a reflection walk over public fields.
 */
using System;
using System.Runtime.InteropServices;
internal unsafe partial class Module1
{
	/// <summary>
	/// Casts the argument block to its request type and forwards it with the socket and four
	/// values. The five NullType locals fill the callee's remaining parameter slots, passed in
	/// reverse order of declaration, so every sender here supplies eleven arguments.
	/// </summary>
	internal static unsafe void SendRpcWithStringArgument(RpcStringArgs* args, RPCClientSocket* socket, uint arg0, string arg1, uint arg2, ulong arg3)
	{
		NullType pad1, pad2, pad3, pad4, pad5;
		bll((RpcStringArgsRequest*)args, socket, arg0, arg1, arg2, arg3, pad5, pad4, pad3, pad2, pad1);
	}
	/// <summary>
	/// No values to pass, so nine NullType fillers make up the eleven slots.
	/// </summary>
	internal static unsafe void SendRpcNoArguments(RpcNoArgs* args, RPCClientSocket* socket)
	{
		NullType pad1, pad2, pad3, pad4, pad5, pad6, pad7, pad8, pad9;
		blm((RpcNoArgsRequest*)args, socket, pad9, pad8, pad7, pad6, pad5, pad4, pad3, pad2, pad1);
	}
	/// <summary>
	/// Both string arrays go by ref, so any array the callee assigns is seen by the caller.
	/// </summary>
	internal static unsafe void SendRpcStringArrays(RpcStringArrayArgs* args, RPCClientSocket* socket, uint arg0, ref string[] arg1, ref string[] arg2)
	{
		NullType pad1, pad2, pad3, pad4, pad5, pad6;
		bln((RpcStringArrayRequest*)args, socket, arg0, ref arg1, ref arg2, pad6, pad5, pad4, pad3, pad2, pad1);
	}
	internal static unsafe void SendRpcUintPair(RpcUintPairArgs* args, RPCClientSocket* socket, uint arg0, uint arg1)
	{
		NullType pad1, pad2, pad3, pad4, pad5, pad6, pad7;
		blo((RpcUintPairRequest*)args, socket, arg0, arg1, pad7, pad6, pad5, pad4, pad3, pad2, pad1);
	}
	/// <summary>
	/// Same shape as SendRpcUintPair, but it casts to a different request type and calls blp, so
	/// the two are not interchangeable.
	/// </summary>
	internal static unsafe void SendRpcUintPairAlt(RpcUintPairAltArgs* args, RPCClientSocket* socket, uint arg0, uint arg1)
	{
		NullType pad1, pad2, pad3, pad4, pad5, pad6, pad7;
		blp((RpcUintPairAltRequest*)args, socket, arg0, arg1, pad7, pad6, pad5, pad4, pad3, pad2, pad1);
	}
	/// <summary>
	/// The bool pointer is forwarded untouched, so it must point at memory that stays valid for the
	/// whole call.
	/// </summary>
	internal static unsafe void SendRpcStringAndFlag(RpcStringFlagArgs* args, RPCClientSocket* socket, string arg0, ulong arg1, ulong arg2, bool* arg3)
	{
		NullType pad1, pad2, pad3, pad4, pad5;
		blq((RpcStringFlagRequest*)args, socket, arg0, arg1, arg2, arg3, pad5, pad4, pad3, pad2, pad1);
	}
	/// <summary>
	/// Both arrays go by ref, letting the callee hand back replaced address and lookup arrays.
	/// </summary>
	internal static unsafe void SendRpcSymbolLookup(RpcSymbolLookupArgs* args, RPCClientSocket* socket, ref ulong[] arg0, ref SymbolRez.SymbolLookup[] arg1)
	{
		NullType pad1, pad2, pad3, pad4, pad5, pad6, pad7;
		blr((RpcSymbolLookupRequest*)args, socket, ref arg0, ref arg1, pad7, pad6, pad5, pad4, pad3, pad2, pad1);
	}
	/// <summary>
	/// Same no-argument pattern as SendRpcNoArguments, but with its own request type and bls.
	/// </summary>
	internal static unsafe void SendRpcSimpleCommand(RpcSimpleArgs* args, RPCClientSocket* socket)
	{
		NullType pad1, pad2, pad3, pad4, pad5, pad6, pad7, pad8, pad9;
		bls((RpcSimpleRequest*)args, socket, pad9, pad8, pad7, pad6, pad5, pad4, pad3, pad2, pad1);
	}
	/// <summary>
	/// One string value, padded with eight fillers to reach eleven arguments.
	/// </summary>
	internal static unsafe void SendRpcStringCommand(RpcStringCommandArgs* args, RPCClientSocket* socket, string arg0)
	{
		NullType pad1, pad2, pad3, pad4, pad5, pad6, pad7, pad8;
		blt((RpcStringCommandRequest*)args, socket, arg0, pad8, pad7, pad6, pad5, pad4, pad3, pad2, pad1);
	}
	/// <summary>
	/// As with SendRpcStringAndFlag, the bool pointer must stay valid for the call.
	/// </summary>
	internal static unsafe void SendRpcBoolCommand(RpcBoolCommandArgs* args, RPCClientSocket* socket, bool* arg0)
	{
		NullType pad1, pad2, pad3, pad4, pad5, pad6, pad7, pad8;
		blu((RpcBoolCommandRequest*)args, socket, arg0, pad8, pad7, pad6, pad5, pad4, pad3, pad2, pad1);
	}
	/// <summary>
	/// Reports 0 and its writer is empty, so version info only moves inward through
	/// ReadVersionInfo.
	/// </summary>
	internal static uint GetVersionInfoSize(ref GT_VERSION_INFO value)
	{
		return 0u;
	}
	internal static unsafe void WriteVersionInfoPlaceholder(byte** ppDestBuf, ref GT_VERSION_INFO value)
	{
	}
	/// <summary>
	/// Passes the target and a pointer to the source cursor to bpb, so the callee can move the
	/// cursor past what it reads.
	/// </summary>
	internal static unsafe void ReadVersionInfo(ref GT_VERSION_INFO arg, byte** ppSrcBuf)
	{
		bpb(ref arg, ppSrcBuf);
	}
	/// <summary>
	/// Inert size and writer; ManagedException is only read, through bdj.
	/// </summary>
	internal static uint GetManagedExceptionSize(ref GT.ManagedException value)
	{
		return 0u;
	}
	internal static unsafe void WriteManagedExceptionPlaceholder(byte** ppDestBuf, ref GT.ManagedException value)
	{
	}
	internal static unsafe void ReadManagedException(ref GT.ManagedException arg, byte** ppSrcBuf)
	{
		bdj(ref arg, ppSrcBuf);
	}
	/// <summary>
	/// Device config follows the same read-only pattern, with the work done in bpc.
	/// </summary>
	internal static uint GetDeviceConfigSize(ref GT_DEVICE_CONFIG value)
	{
		return 0u;
	}
	internal static unsafe void WriteDeviceConfigPlaceholder(byte** ppDestBuf, ref GT_DEVICE_CONFIG value)
	{
	}
	internal static unsafe void ReadDeviceConfig(ref GT_DEVICE_CONFIG arg, byte** ppSrcBuf)
	{
		bpc(ref arg, ppSrcBuf);
	}
	/// <summary>
	/// System info is likewise read-only, decoded by bpd.
	/// </summary>
	internal static uint GetSystemInfoSize(ref GT_SYSTEM_INFO value)
	{
		return 0u;
	}
	internal static unsafe void WriteSystemInfoPlaceholder(byte** ppDestBuf, ref GT_SYSTEM_INFO value)
	{
	}
	internal static unsafe void ReadSystemInfo(ref GT_SYSTEM_INFO arg, byte** ppSrcBuf)
	{
		bpd(ref arg, ppSrcBuf);
	}
	/// <summary>
	/// Wire size of a string: a fixed 4 bytes plus 2 bytes per character plus a 2-byte terminator,
	/// and an empty string sends no characters at all. For example, "abc" gives (3+1)*2+4 = 12 and
	/// "" gives 4. Length is read directly, so a null string throws NullReferenceException.
	/// </summary>
	internal static uint GetStringMarshalSize(ref string value)
	{
		string text = value;
		int charCount;
		if (0 < text.Length)
		{
			charCount = text.Length + 1;
		}
		else
		{
			charCount = 0;
		}
		return (uint)(charCount * 2 + 4);
	}
	/// <summary>
	/// Writes through bgu, the same routine WriteStringValue uses, so both string writers keep one
	/// format.
	/// </summary>
	internal static unsafe void WriteString(byte** ppDestBuf, ref string arg)
	{
		bgu(ppDestBuf, arg);
	}
	internal static unsafe void ReadStringPlaceholder(ref string value, byte** ppSrcBuf)
	{
	}
	/// <summary>
	/// CachedFile arrays only arrive from the peer, so the size and writer here do nothing.
	/// </summary>
	internal static uint GetCachedFileArraySize(ref CacheManager.CachedFile[] value)
	{
		return 0u;
	}
	internal static unsafe void WriteCachedFileArrayPlaceholder(byte** ppDestBuf, ref CacheManager.CachedFile[] value)
	{
	}
	internal static unsafe void ReadCachedFileArray(ref CacheManager.CachedFile[] arg, byte** ppSrcBuf)
	{
		bpe(ref arg, ppSrcBuf);
	}
	/// <summary>
	/// Always 8, whatever the value.
	/// </summary>
	internal static uint GetUInt64Size(ulong value)
	{
		return 8u;
	}
	internal static unsafe void WriteUInt64Placeholder(ulong value, byte** ppSrcBuf)
	{
	}
	internal static uint GetUInt32Size(uint value)
	{
		return 4u;
	}
	internal static unsafe void WriteUInt32Placeholder(uint value, byte** ppSrcBuf)
	{
	}
	/// <summary>
	/// Returns 0, while GetByteArrayTotalSize computes the real length, so the two are not
	/// interchangeable.
	/// </summary>
	internal static uint GetByteArrayBaseSize(ref byte[] value)
	{
		return 0u;
	}
	internal static unsafe void WriteByteArrayPlaceholder(byte** ppDestBuf, ref byte[] value)
	{
	}
	internal static unsafe void ReadByteArray(ref byte[] arg, byte** ppSrcBuf)
	{
		bdt(ref arg, ppSrcBuf);
	}
	/// <summary>
	/// Delegates to ComputeByteArrayPayloadSize; a 10-byte array gives 14.
	/// </summary>
	internal static uint GetByteArrayTotalSize(ref byte[] value)
	{
		return ComputeByteArrayPayloadSize(ref value);
	}
	internal static unsafe void WriteByteArray(byte** ppDestBuf, ref byte[] arg)
	{
		bpi(ppDestBuf, ref arg);
	}
	internal static unsafe void ReadByteArrayPlaceholder(ref byte[] value, byte** ppSrcBuf)
	{
	}
	/// <summary>
	/// One byte, matching the U1 marshalling applied to the bool.
	/// </summary>
	internal static uint GetBoolMarshalSize([MarshalAs(UnmanagedType.U1)] bool value)
	{
		return 1u;
	}
	internal static unsafe void WriteBoolPlaceholder([MarshalAs(UnmanagedType.U1)] bool value, byte** ppSrcBuf)
	{
	}
	internal static uint GetFileInfoSize(ref GT.FILE_INFO value)
	{
		return 0u;
	}
	internal static unsafe void WriteFileInfoPlaceholder(byte** ppDestBuf, ref GT.FILE_INFO value)
	{
	}
	internal static unsafe void ReadFileInfo(ref GT.FILE_INFO arg, byte** ppSrcBuf)
	{
		bpo(ref arg, ppSrcBuf);
	}
	/// <summary>
	/// Reports 0 for any string, unlike GetStringMarshalSize and GetStringValueSize.
	/// </summary>
	internal static uint GetStringFixedSize(ref string value)
	{
		return 0u;
	}
	internal static unsafe void WriteStringPlaceholder(byte** ppDestBuf, ref string value)
	{
	}
	/// <summary>
	/// Real size of a FILE_INFO, taken from sizeof or from the field walk in
	/// ComputeFileInfoPayloadSize.
	/// </summary>
	internal static uint GetFileInfoTotalSize(ref GT.FILE_INFO value)
	{
		return ComputeFileInfoPayloadSize(ref value);
	}
	internal static unsafe void WriteFileInfo(byte** ppDestBuf, ref GT.FILE_INFO arg)
	{
		bpn(ppDestBuf, ref arg);
	}
	internal static unsafe void ReadFileInfoPlaceholder(ref GT.FILE_INFO value, byte** ppSrcBuf)
	{
	}
	internal static uint GetEntryArrayBaseSize(ref Playback.Entry[] value)
	{
		return 0u;
	}
	internal static unsafe void WriteEntryArrayPlaceholder(byte** ppDestBuf, ref Playback.Entry[] value)
	{
	}
	internal static unsafe void ReadEntryArray(ref Playback.Entry[] arg, byte** ppSrcBuf)
	{
		bpr(ref arg, ppSrcBuf);
	}
	internal static uint GetEntryArrayTotalSize(ref Playback.Entry[] value)
	{
		return ComputeEntryArrayPayloadSize(ref value);
	}
	internal static unsafe void WriteEntryArray(byte** ppDestBuf, ref Playback.Entry[] arg)
	{
		bpq(ppDestBuf, ref arg);
	}
	internal static unsafe void ReadEntryArrayPlaceholder(ref Playback.Entry[] value, byte** ppSrcBuf)
	{
	}
	/// <summary>
	/// sizeof on an enum gives the size of its underlying integral type, so this value follows any
	/// change to that base type.
	/// </summary>
	internal static unsafe uint GetEntryTypeSize(GT.ENTRY_TYPE value)
	{
		return (uint)sizeof(GT.ENTRY_TYPE);
	}
	internal static unsafe void WriteEntryTypePlaceholder(GT.ENTRY_TYPE value, byte** ppSrcBuf)
	{
	}
	internal static uint GetUInt16Size(ushort value)
	{
		return 2u;
	}
	internal static unsafe void WriteUInt16Placeholder(ushort value, byte** ppSrcBuf)
	{
	}
	/// <summary>
	/// Delegates to ComputeUInt32ArrayPayloadSize; three elements give 3*4+4 = 16.
	/// </summary>
	internal static uint GetUInt32ArrayTotalSize(ref uint[] value)
	{
		return ComputeUInt32ArrayPayloadSize(ref value);
	}
	internal static unsafe void WriteUInt32Array(byte** ppDestBuf, ref uint[] arg)
	{
		bpx(ppDestBuf, ref arg);
	}
	internal static unsafe void ReadUInt32ArrayPlaceholder(ref uint[] value, byte** ppSrcBuf)
	{
	}
	internal static uint GetMetricSupportArrayBaseSize(ref GT_METRIC_SUPPORT_EX[] value)
	{
		return 0u;
	}
	internal static unsafe void WriteMetricSupportArrayPlaceholder(byte** ppDestBuf, ref GT_METRIC_SUPPORT_EX[] value)
	{
	}
	internal static unsafe void ReadMetricSupportArray(ref GT_METRIC_SUPPORT_EX[] arg, byte** ppSrcBuf)
	{
		bpy(ref arg, ppSrcBuf);
	}
	/// <summary>
	/// Returns 0, whereas GetBoolPointerSize returns 1 for the same argument type.
	/// </summary>
	internal static unsafe uint GetBoolPointerBaseSize(bool* value)
	{
		return 0u;
	}
	internal static unsafe void WriteBoolPointerPlaceholder(byte** ppDestBuf, bool* value)
	{
	}
	internal static uint GetEntryInfoArrayTotalSize(ref Playback.EntryInfo[] value)
	{
		return ComputeEntryInfoArrayPayloadSize(ref value);
	}
	internal static unsafe void WriteEntryInfoArray(byte** ppDestBuf, ref Playback.EntryInfo[] arg)
	{
		bqa(ppDestBuf, ref arg);
	}
	internal static unsafe void ReadEntryInfoArrayPlaceholder(ref Playback.EntryInfo[] value, byte** ppSrcBuf)
	{
	}
	internal static uint GetServerProcessArrayBaseSize(ref TaServer.TA_SERVER_PROCESS[] value)
	{
		return 0u;
	}
	internal static unsafe void WriteServerProcessArrayPlaceholder(byte** ppDestBuf, ref TaServer.TA_SERVER_PROCESS[] value)
	{
	}
	internal static unsafe void ReadServerProcessArray(ref TaServer.TA_SERVER_PROCESS[] arg, byte** ppSrcBuf)
	{
		bqb(ref arg, ppSrcBuf);
	}
	internal static uint GetServerSettingArrayBaseSize(ref TaServer.TA_SERVER_SETTING[] value)
	{
		return 0u;
	}
	internal static unsafe void WriteServerSettingArrayPlaceholder(byte** ppDestBuf, ref TaServer.TA_SERVER_SETTING[] value)
	{
	}
	internal static unsafe void ReadServerSettingArray(ref TaServer.TA_SERVER_SETTING[] arg, byte** ppSrcBuf)
	{
		bqc(ref arg, ppSrcBuf);
	}
	/// <summary>
	/// Same computation as GetStringMarshalSize, but the string is taken by value; "hello" gives
	/// (5+1)*2+4 = 16, and null throws on Length.
	/// </summary>
	internal static uint GetStringValueSize(string value)
	{
		int charCount;
		if (0 < value.Length)
		{
			charCount = value.Length + 1;
		}
		else
		{
			charCount = 0;
		}
		return (uint)(charCount * 2 + 4);
	}
	internal static unsafe void WriteStringValue(byte** ppDestBuf, string arg)
	{
		bgu(ppDestBuf, arg);
	}
	internal static unsafe void ReadStringValuePlaceholder(string value, byte** ppSrcBuf)
	{
	}
	internal static uint GetStringArrayBaseSize(ref string[] value)
	{
		return 0u;
	}
	internal static unsafe void WriteStringArrayPlaceholder(byte** ppDestBuf, ref string[] value)
	{
	}
	internal static unsafe void ReadStringArray(ref string[] arg, byte** ppSrcBuf)
	{
		bqd(ref arg, ppSrcBuf);
	}
	/// <summary>
	/// Delegates to ComputeUInt64ArrayPayloadSize; two elements give 2*8+4 = 20.
	/// </summary>
	internal static uint GetUInt64ArrayTotalSize(ref ulong[] value)
	{
		return ComputeUInt64ArrayPayloadSize(ref value);
	}
	internal static unsafe void WriteUInt64Array(byte** ppDestBuf, ref ulong[] arg)
	{
		bqf(ppDestBuf, ref arg);
	}
	internal static unsafe void ReadUInt64ArrayPlaceholder(ref ulong[] value, byte** ppSrcBuf)
	{
	}
	internal static uint GetSymbolLookupArrayBaseSize(ref SymbolRez.SymbolLookup[] value)
	{
		return 0u;
	}
	internal static unsafe void WriteSymbolLookupArrayPlaceholder(byte** ppDestBuf, ref SymbolRez.SymbolLookup[] value)
	{
	}
	internal static unsafe void ReadSymbolLookupArray(ref SymbolRez.SymbolLookup[] arg, byte** ppSrcBuf)
	{
		bqg(ref arg, ppSrcBuf);
	}
	/// <summary>
	/// Pointer size helpers report the size of the pointee, not of the pointer, so they stay 8 and
	/// 4 on any platform.
	/// </summary>
	internal static unsafe uint GetUInt64PointerSize(ulong* value)
	{
		return 8u;
	}
	internal static unsafe uint GetUInt32PointerSize(uint* value)
	{
		return 4u;
	}
	/// <summary>
	/// Starts at 4 bytes, which is also the result for a null array. When IsBlittable accepts byte,
	/// the payload is Length bytes. Otherwise the first element's measured size is multiplied by
	/// the count, and an empty array stays at 4.
	/// </summary>
	internal static uint ComputeByteArrayPayloadSize(ref byte[] arg)
	{
		uint size = 4u;
		if (arg != null)
		{
			if (IsBlittable(typeof(byte)))
			{
				size = (uint)(arg.Length + 4);
			}
			else
			{
				byte[] items = arg;
				if (items.Length > 0)
				{
					// Measuring only the first element is enough, because every element of a
					// fixed-layout type has the same size.
					size = ComputeBytePayloadSize(ref items[0]) * (uint)arg.Length + 4u;
				}
			}
		}
		return size;
	}
	internal static unsafe uint GetBoolPointerSize(bool* value)
	{
		return 1u;
	}
	/// <summary>
	/// Uses sizeof when IsBlittable accepts FILE_INFO, otherwise sums the public fields that
	/// GetFields returns. No alignment padding is added between fields. For example, an int, an
	/// enum and a string with SizeConst 260 in a non-ANSI class come to 4 + 4 + 520 = 528.
	/// </summary>
	internal static unsafe uint ComputeFileInfoPayloadSize(ref GT.FILE_INFO value)
	{
		int index;
		uint size = 0u;
		if (IsBlittable(typeof(GT.FILE_INFO)))
		{
			size = (uint)sizeof(GT.FILE_INFO);
		}
		else
		{
			System.Reflection.FieldInfo[] fields = typeof(GT.FILE_INFO).GetFields();
			index = 0;
			if (0 < fields.Length)
			{
				do
				{
					if (fields[index].FieldType.IsPrimitive)
					{
						size = (uint)Marshal.SizeOf(fields[index].FieldType) + size;
					}
					else if (fields[index].FieldType.IsEnum)
					{
						// Every enum counts as 4 bytes, whatever its underlying type.
						size = size + 4u;
					}
					else if (IsBlittable(fields[index].FieldType))
					{
						size = (uint)Marshal.SizeOf(fields[index].FieldType) + size;
					}
					else if (fields[index].FieldType == typeof(string))
					{
						MarshalAsAttribute marshalAs = (MarshalAsAttribute)(object)System.Attribute.GetCustomAttribute(fields[index], typeof(MarshalAsAttribute));
						if (null == marshalAs)
						{
							System.Diagnostics.Debugger.Log(1, "", "Missing Marshalling attribute for " + typeof(GT.FILE_INFO).Name + "." + fields[index].Name);
						}
						// An ANSI class stores one byte per fixed character, any other class two,
						// so SizeConst 260 becomes 260 or 520 bytes.
						if (typeof(GT.FILE_INFO).IsAnsiClass)
						{
							size = (uint)marshalAs.SizeConst + size;
						}
						else
						{
							size = (uint)(marshalAs.SizeConst * 2) + size;
						}
					}
					else
					{
						// A field of any other type is logged to an attached debugger and adds
						// nothing to the size.
						System.Diagnostics.Debugger.Log(1, "", "Unhandled type " + fields[index].FieldType.Name);
					}
					index = index + 1;
				}
				while (index < fields.Length);
			}
		}
		return size;
	}
	/// <summary>
	/// Null gives 4. A blittable Entry gives Length * sizeof(Entry) + 4. Otherwise the first
	/// element's ComputeEntrySize result is multiplied by the count and 4 is added, and an empty
	/// array stays at 4.
	/// </summary>
	internal static unsafe uint ComputeEntryArrayPayloadSize(ref Playback.Entry[] arg)
	{
		uint size = 4u;
		if (arg != null)
		{
			if (IsBlittable(typeof(Playback.Entry)))
			{
				size = (uint)(arg.Length * sizeof(Playback.Entry) + 4);
			}
			else
			{
				Playback.Entry[] items = arg;
				if (items.Length > 0)
				{
					size = ComputeEntrySize(ref items[0]) * (uint)arg.Length + 4u;
				}
			}
		}
		return size;
	}
	internal static unsafe uint GetEntryTypePointerSize(GT.ENTRY_TYPE* value)
	{
		return (uint)sizeof(GT.ENTRY_TYPE);
	}
	internal static unsafe uint GetUInt16PointerSize(ushort* value)
	{
		return 2u;
	}
	/// <summary>
	/// Null gives 4, and a blittable uint gives 4 bytes per element, so five elements come to 24.
	/// </summary>
	internal static uint ComputeUInt32ArrayPayloadSize(ref uint[] arg)
	{
		uint size = 4u;
		if (arg != null)
		{
			if (IsBlittable(typeof(uint)))
			{
				size = (uint)(arg.Length * 4 + 4);
			}
			else
			{
				uint[] items = arg;
				if (items.Length > 0)
				{
					size = ComputeUInt32Size(ref items[0]) * (uint)arg.Length + 4u;
				}
			}
		}
		return size;
	}
	/// <summary>
	/// Same scheme for EntryInfo: a null or empty array gives 4, and otherwise each element counts
	/// sizeof(EntryInfo) or ComputeEntryInfoSize.
	/// </summary>
	internal static unsafe uint ComputeEntryInfoArrayPayloadSize(ref Playback.EntryInfo[] arg)
	{
		uint size = 4u;
		if (arg != null)
		{
			if (IsBlittable(typeof(Playback.EntryInfo)))
			{
				size = (uint)(arg.Length * sizeof(Playback.EntryInfo) + 4);
			}
			else
			{
				Playback.EntryInfo[] items = arg;
				if (items.Length > 0)
				{
					size = ComputeEntryInfoSize(ref items[0]) * (uint)arg.Length + 4u;
				}
			}
		}
		return size;
	}
	/// <summary>
	/// Null gives 4, and a blittable ulong gives 8 bytes per element, so three elements come to 28.
	/// </summary>
	internal static uint ComputeUInt64ArrayPayloadSize(ref ulong[] arg)
	{
		uint size = 4u;
		if (arg != null)
		{
			if (IsBlittable(typeof(ulong)))
			{
				size = (uint)(arg.Length * 8 + 4);
			}
			else
			{
				ulong[] items = arg;
				if (items.Length > 0)
				{
					size = ComputeUInt64Size(ref items[0]) * (uint)arg.Length + 4u;
				}
			}
		}
		return size;
	}
	/// <summary>
	/// Element size used for non-blittable byte arrays: 1 when IsBlittable accepts byte, else a
	/// walk of byte's own public fields under the same rules as ComputeFileInfoPayloadSize.
	/// </summary>
	internal static uint ComputeBytePayloadSize(ref byte value)
	{
		int index;
		uint size = 0u;
		if (IsBlittable(typeof(byte)))
		{
			size = 1u;
		}
		else
		{
			System.Reflection.FieldInfo[] fields = typeof(byte).GetFields();
			index = 0;
			if (0 < fields.Length)
			{
				do
				{
					if (fields[index].FieldType.IsPrimitive)
					{
						size = (uint)Marshal.SizeOf(fields[index].FieldType) + size;
					}
					else if (fields[index].FieldType.IsEnum)
					{
						size = size + 4u;
					}
					else if (IsBlittable(fields[index].FieldType))
					{
						size = (uint)Marshal.SizeOf(fields[index].FieldType) + size;
					}
					else if (fields[index].FieldType == typeof(string))
					{
						MarshalAsAttribute marshalAs = (MarshalAsAttribute)(object)System.Attribute.GetCustomAttribute(fields[index], typeof(MarshalAsAttribute));
						if (null == marshalAs)
						{
							System.Diagnostics.Debugger.Log(1, "", "Missing Marshalling attribute for " + typeof(byte).Name + "." + fields[index].Name);
						}
						if (typeof(byte).IsAnsiClass)
						{
							size = (uint)marshalAs.SizeConst + size;
						}
						else
						{
							size = (uint)(marshalAs.SizeConst * 2) + size;
						}
					}
					else
					{
						System.Diagnostics.Debugger.Log(1, "", "Unhandled type " + fields[index].FieldType.Name);
					}
					index = index + 1;
				}
				while (index < fields.Length);
			}
		}
		return size;
	}
	/// <summary>
	/// Per-element size used by ComputeEntryArrayPayloadSize. It uses sizeof when blittable,
	/// otherwise the field-by-field sum with the rules explained for FILE_INFO.
	/// </summary>
	internal static unsafe uint ComputeEntrySize(ref Playback.Entry value)
	{
		int index;
		uint size = 0u;
		if (IsBlittable(typeof(Playback.Entry)))
		{
			size = (uint)sizeof(Playback.Entry);
		}
		else
		{
			System.Reflection.FieldInfo[] fields = typeof(Playback.Entry).GetFields();
			index = 0;
			if (0 < fields.Length)
			{
				do
				{
					if (fields[index].FieldType.IsPrimitive)
					{
						size = (uint)Marshal.SizeOf(fields[index].FieldType) + size;
					}
					else if (fields[index].FieldType.IsEnum)
					{
						size = size + 4u;
					}
					else if (IsBlittable(fields[index].FieldType))
					{
						size = (uint)Marshal.SizeOf(fields[index].FieldType) + size;
					}
					else if (fields[index].FieldType == typeof(string))
					{
						MarshalAsAttribute marshalAs = (MarshalAsAttribute)(object)System.Attribute.GetCustomAttribute(fields[index], typeof(MarshalAsAttribute));
						if (null == marshalAs)
						{
							System.Diagnostics.Debugger.Log(1, "", "Missing Marshalling attribute for " + typeof(Playback.Entry).Name + "." + fields[index].Name);
						}
						if (typeof(Playback.Entry).IsAnsiClass)
						{
							size = (uint)marshalAs.SizeConst + size;
						}
						else
						{
							size = (uint)(marshalAs.SizeConst * 2) + size;
						}
					}
					else
					{
						System.Diagnostics.Debugger.Log(1, "", "Unhandled type " + fields[index].FieldType.Name);
					}
					index = index + 1;
				}
				while (index < fields.Length);
			}
		}
		return size;
	}
	/// <summary>
	/// Gives 4 through the blittable branch, otherwise reflects over uint's public fields.
	/// </summary>
	internal static uint ComputeUInt32Size(ref uint value)
	{
		int index;
		uint size = 0u;
		if (IsBlittable(typeof(uint)))
		{
			size = 4u;
		}
		else
		{
			System.Reflection.FieldInfo[] fields = typeof(uint).GetFields();
			index = 0;
			if (0 < fields.Length)
			{
				do
				{
					if (fields[index].FieldType.IsPrimitive)
					{
						size = (uint)Marshal.SizeOf(fields[index].FieldType) + size;
					}
					else if (fields[index].FieldType.IsEnum)
					{
						size = size + 4u;
					}
					else if (IsBlittable(fields[index].FieldType))
					{
						size = (uint)Marshal.SizeOf(fields[index].FieldType) + size;
					}
					else if (fields[index].FieldType == typeof(string))
					{
						MarshalAsAttribute marshalAs = (MarshalAsAttribute)(object)System.Attribute.GetCustomAttribute(fields[index], typeof(MarshalAsAttribute));
						if (null == marshalAs)
						{
							System.Diagnostics.Debugger.Log(1, "", "Missing Marshalling attribute for " + typeof(uint).Name + "." + fields[index].Name);
						}
						if (typeof(uint).IsAnsiClass)
						{
							size = (uint)marshalAs.SizeConst + size;
						}
						else
						{
							size = (uint)(marshalAs.SizeConst * 2) + size;
						}
					}
					else
					{
						System.Diagnostics.Debugger.Log(1, "", "Unhandled type " + fields[index].FieldType.Name);
					}
					index = index + 1;
				}
				while (index < fields.Length);
			}
		}
		return size;
	}
	/// <summary>
	/// Per-element size used by ComputeEntryInfoArrayPayloadSize, following the same two-branch
	/// rules.
	/// </summary>
	internal static unsafe uint ComputeEntryInfoSize(ref Playback.EntryInfo value)
	{
		int index;
		uint size = 0u;
		if (IsBlittable(typeof(Playback.EntryInfo)))
		{
			size = (uint)sizeof(Playback.EntryInfo);
		}
		else
		{
			System.Reflection.FieldInfo[] fields = typeof(Playback.EntryInfo).GetFields();
			index = 0;
			if (0 < fields.Length)
			{
				do
				{
					if (fields[index].FieldType.IsPrimitive)
					{
						size = (uint)Marshal.SizeOf(fields[index].FieldType) + size;
					}
					else if (fields[index].FieldType.IsEnum)
					{
						size = size + 4u;
					}
					else if (IsBlittable(fields[index].FieldType))
					{
						size = (uint)Marshal.SizeOf(fields[index].FieldType) + size;
					}
					else if (fields[index].FieldType == typeof(string))
					{
						MarshalAsAttribute marshalAs = (MarshalAsAttribute)(object)System.Attribute.GetCustomAttribute(fields[index], typeof(MarshalAsAttribute));
						if (null == marshalAs)
						{
							System.Diagnostics.Debugger.Log(1, "", "Missing Marshalling attribute for " + typeof(Playback.EntryInfo).Name + "." + fields[index].Name);
						}
						if (typeof(Playback.EntryInfo).IsAnsiClass)
						{
							size = (uint)marshalAs.SizeConst + size;
						}
						else
						{
							size = (uint)(marshalAs.SizeConst * 2) + size;
						}
					}
					else
					{
						System.Diagnostics.Debugger.Log(1, "", "Unhandled type " + fields[index].FieldType.Name);
					}
					index = index + 1;
				}
				while (index < fields.Length);
			}
		}
		return size;
	}
	/// <summary>
	/// Gives 8 through the blittable branch, otherwise reflects over ulong's public fields.
	/// </summary>
	internal static uint ComputeUInt64Size(ref ulong value)
	{
		int index;
		uint size = 0u;
		if (IsBlittable(typeof(ulong)))
		{
			size = 8u;
		}
		else
		{
			System.Reflection.FieldInfo[] fields = typeof(ulong).GetFields();
			index = 0;
			if (0 < fields.Length)
			{
				do
				{
					if (fields[index].FieldType.IsPrimitive)
					{
						size = (uint)Marshal.SizeOf(fields[index].FieldType) + size;
					}
					else if (fields[index].FieldType.IsEnum)
					{
						size = size + 4u;
					}
					else if (IsBlittable(fields[index].FieldType))
					{
						size = (uint)Marshal.SizeOf(fields[index].FieldType) + size;
					}
					else if (fields[index].FieldType == typeof(string))
					{
						MarshalAsAttribute marshalAs = (MarshalAsAttribute)(object)System.Attribute.GetCustomAttribute(fields[index], typeof(MarshalAsAttribute));
						if (null == marshalAs)
						{
							System.Diagnostics.Debugger.Log(1, "", "Missing Marshalling attribute for " + typeof(ulong).Name + "." + fields[index].Name);
						}
						if (typeof(ulong).IsAnsiClass)
						{
							size = (uint)marshalAs.SizeConst + size;
						}
						else
						{
							size = (uint)(marshalAs.SizeConst * 2) + size;
						}
					}
					else
					{
						System.Diagnostics.Debugger.Log(1, "", "Unhandled type " + fields[index].FieldType.Name);
					}
					index = index + 1;
				}
				while (index < fields.Length);
			}
		}
		return size;
	}
	/// <summary>
	/// Reinterprets the wrapper pointer as the Win32 critical section itself, so the section must
	/// sit at offset 0 of CCriticalSection. Win32 requires that only the thread that entered the
	/// section leave it.
	/// </summary>
	internal static unsafe void ReleaseCriticalSection(GT.CCriticalSection* section)
	{
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)section);
	}
	/// <summary>
	/// Scans 2 bytes at a time for the zero terminator, then passes the start pointer and the
	/// character count to ber.
	/// </summary>
	internal static unsafe NativeStd.NativeString* AssignFromCString(NativeStd.NativeString* target, char* _Ptr)
	{
		char* end = _Ptr;
		if (*(short*)_Ptr != 0)
		{
			do
			{
				end = (char*)((nint)end + 2);
			}
			while (*(short*)end != 0);
		}
		// The byte span is halved to count characters: for "hi" the scan stops after two steps, so
		// the span is 4 and the count is 2. An empty string never enters the loop and gives 0.
		uint length = (uint)(int)((nint)end - (nint)_Ptr >> 1);
		return ber(target, _Ptr, length);
	}
	/// <summary>
	/// Always reports the handles as equal, whatever they point at; IsNotEqualTo is its exact
	/// inverse.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEqualTo(NativeStd.NativeHandle* _Left, NativeStd.NativeHandle* _Right)
	{
		return true;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotEqualTo(NativeStd.NativeHandle* _Left, NativeStd.NativeHandle* _Right)
	{
		return false;
	}
	/// <summary>
	/// Returns the iterator argument unchanged; source is never read.
	/// </summary>
	internal static unsafe NativeStd.NativeHandle* ConvertToCharIterator(NativeStd.NativeString* source, NativeStd.NativeHandle* iterator)
	{
		return iterator;
	}
	/// <summary>
	/// Passes offset 0 and uint.MaxValue as the count to ber; AssignFromStringCopy makes the same
	/// call.
	/// </summary>
	internal static unsafe NativeStd.NativeString* AssignFromString(NativeStd.NativeString* target, NativeStd.NativeString* _Right)
	{
		return ber(target, _Right, 0u, uint.MaxValue);
	}
	internal static unsafe NativeStd.NativeString* AssignFromStringCopy(NativeStd.NativeString* target, NativeStd.NativeString* _Right)
	{
		return ber(target, _Right, 0u, uint.MaxValue);
	}
	/// <summary>
	/// Moves _Right into target using this layout: characters inline at offset 0 while the capacity
	/// at offset 20 is below 8, otherwise a heap pointer there; the length sits at offset 16. When
	/// target and _Right are the same address, nothing changes.
	/// </summary>
	internal static unsafe NativeStd.NativeString* MoveAssignString(NativeStd.NativeString* target, NativeStd.NativeString* _Right)
	{
		if ((nint)target != (nint)_Right)
		{
			// A capacity of 8 or more means offset 0 holds a heap pointer owned by target, so it
			// is freed before being overwritten; target is then reset to empty (capacity 7, length
			// 0, terminator).
			if (8u <= (uint)(*(int*)((nint)target + 20)))
			{
				delete(*(int*)target);
			}
			*(int*)((nint)target + 20) = 7;
			*(int*)((nint)target + 16) = 0;
			*(short*)target = 0;
			// For a short source the characters live inline, so length*2+2 bytes (terminator
			// included) are copied; length 3 copies 8 bytes. For a long source the pointer is
			// taken over and zeroed in _Right, so only one string owns it. _Right is then reset to
			// empty.
			if ((uint)(*(int*)((nint)_Right + 20)) < 8u)
			{
				memmove((void*)target, (void*)_Right, (uint)(*(int*)((nint)_Right + 16) * 2 + 2));
			}
			else
			{
				*(int*)target = *(int*)_Right;
				*(int*)_Right = 0;
			}
			*(int*)((nint)target + 16) = *(int*)((nint)_Right + 16);
			*(int*)((nint)target + 20) = *(int*)((nint)_Right + 20);
			*(int*)((nint)_Right + 20) = 7;
			*(int*)((nint)_Right + 16) = 0;
			*(short*)_Right = 0;
		}
		return target;
	}
	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal static unsafe NativeStd.NativeString* GetSelfReference(NativeStd.NativeString* _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Operator form that forwards to MoveAssignString and returns target.
	/// </summary>
	internal static unsafe NativeStd.NativeString* MoveAssignStringOperator(NativeStd.NativeString* target, NativeStd.NativeString* _Right)
	{
		return MoveAssignString(target, _Right);
	}
	/// <summary>
	/// wcsncpy_s treats the destination as 64 wide characters including the terminator. It returns
	/// zero on success, and a copy that does not fit gives a nonzero code instead of a silent
	/// truncation.
	/// </summary>
	internal static unsafe int CopyWideCharsSafe(a.FixedWideBuffer* _Dest, char* _Source, uint _Count)
	{
		return wcsncpy_s((char*)_Dest, 64u, _Source, _Count);
	}
	/// <summary>
	/// Calls dbz on the client, applies the int at offset 24 through ddt only when it is nonzero,
	/// then calls dcf with the address and the fixed value 27016. Finally it sets the byte at
	/// offset 28 to 1, the flag that DisconnectSocket clears.
	/// </summary>
	internal static unsafe void ConnectSocket(RPCClientSocket* client, char* in_pTargetAddr)
	{
		dbz((GT.CSocket*)client);
		uint setting = (uint)(*(int*)((nint)client + 24));
		if (setting != 0u)
		{
			ddt((GT.CSocket*)client, setting);
		}
		dcf((GT.CSocket*)client, in_pTargetAddr, 27016);
		*(sbyte*)((nint)client + 28) = 1;
	}
	/// <summary>
	/// Calls dcc, then clears the byte at offset 28 that ConnectSocket set.
	/// </summary>
	internal static unsafe void DisconnectSocket(RPCClientSocket* client)
	{
		dcc((GT.CSocket*)client);
		*(sbyte*)((nint)client + 28) = 0;
	}
	/// <summary>
	/// The embedded buffer lives 80 bytes into the owner; brh and then dds both act on that inner
	/// object, in that order.
	/// </summary>
	internal static unsafe void ResetEmbeddedBuffer(NativeStd.EmbeddedStreamBuffer* owner)
	{
		NativeStd.EmbeddedStreamBuffer* embedded = (NativeStd.EmbeddedStreamBuffer*)((nint)owner + 80);
		brh(embedded);
		dds((NativeStd.StreamBase*)embedded);
	}
	/// <summary>
	/// Steps the stream position back one character. It returns 65535 without changes when dda is
	/// null or not past dch. It also refuses with 65535 when _Meta is not 65535, differs from the
	/// preceding character, and flag bit 2 at offset 64 is set. Otherwise dcz moves the position by
	/// -1 and _Meta is stored there unless it is 65535. The result is _Meta, or 0 for 65535.
	/// </summary>
	internal static unsafe ushort PutBackCharacter(NativeStd.StreamBuffer* stream, ushort _Meta)
	{
		if (dda((NativeStd.StreamBufferBase*)stream) != null && (nuint)(nint)dda((NativeStd.StreamBufferBase*)stream) > (nuint)(nint)dch((NativeStd.StreamBufferBase*)stream))
		{
			if (_Meta != 65535)
			{
				// previous is the 2-byte character just before the current position, compared
				// against _Meta.
				char* previous = (char*)((nint)dda((NativeStd.StreamBufferBase*)stream) - 2);
				if (_Meta != *(ushort*)previous && (*(int*)((nint)stream + 64) & 2) != 0)
				{
					return 65535;
				}
			}
			dcz((NativeStd.StreamBufferBase*)stream, -1);
			if (_Meta != 65535)
			{
				*(ushort*)dda((NativeStd.StreamBufferBase*)stream) = _Meta;
			}
			int result;
			if (_Meta != 65535)
			{
				result = _Meta;
			}
			else
			{
				result = 0;
			}
			return (ushort)result;
		}
		return 65535;
	}
	/// <summary>
	/// Returns the character at dda while dda is below dcj. Beyond that, flag bit 4 at offset 64
	/// must be clear, ddc must be non-null, and ddc or the saved value at offset 60 must lie above
	/// dda. The saved value is then raised to ddc if lower, and dck sets (dch, dda, saved value)
	/// before the character at dda is read. Any other case, including a null dda, gives 65535.
	/// </summary>
	internal static unsafe ushort PeekNextCharacter(NativeStd.StreamBuffer* stream)
	{
		if (dda((NativeStd.StreamBufferBase*)stream) == null)
		{
			return 65535;
		}
		if ((nuint)(nint)dda((NativeStd.StreamBufferBase*)stream) < (nuint)(nint)dcj((NativeStd.StreamBufferBase*)stream))
		{
			return *(ushort*)dda((NativeStd.StreamBufferBase*)stream);
		}
		if ((*(int*)((nint)stream + 64) & 4) == 0 && ddc((NativeStd.StreamBufferBase*)stream) != null)
		{
			if ((nuint)(nint)ddc((NativeStd.StreamBufferBase*)stream) > (nuint)(nint)dda((NativeStd.StreamBufferBase*)stream) || !((uint)(*(int*)((nint)stream + 60)) <= (nuint)(nint)dda((NativeStd.StreamBufferBase*)stream)))
			{
				if (!((uint)(*(int*)((nint)stream + 60)) >= (nuint)(nint)ddc((NativeStd.StreamBufferBase*)stream)))
				{
					*(int*)((nint)stream + 60) = ddc((NativeStd.StreamBufferBase*)stream);
				}
				dck((NativeStd.StreamBufferBase*)stream, dch((NativeStd.StreamBufferBase*)stream), dda((NativeStd.StreamBufferBase*)stream), *(int*)((nint)stream + 60));
				return *(ushort*)dda((NativeStd.StreamBufferBase*)stream);
			}
		}
		return 65535;
	}
	/// <summary>
	/// When flag bit 1 at offset 64 is set, deletes the buffer whose address dch returns. It then
	/// calls dck and dcm with zeros, zeroes the saved value at offset 60 and clears bit 1, so a
	/// repeat call skips the delete.
	/// </summary>
	internal static unsafe void FreeStreamBuffer(NativeStd.StreamBuffer* stream)
	{
		if ((*(int*)((nint)stream + 64) & 1) != 0)
		{
			if (ddc((NativeStd.StreamBufferBase*)stream) != null)
			{
				dcl((NativeStd.StreamBufferBase*)stream);
			}
			else
			{
				dcj((NativeStd.StreamBufferBase*)stream);
			}
			dch((NativeStd.StreamBufferBase*)stream);
			delete((void*)dch((NativeStd.StreamBufferBase*)stream));
		}
		dck((NativeStd.StreamBufferBase*)stream, 0, 0, 0);
		dcm((NativeStd.StreamBufferBase*)stream, 0, 0);
		*(int*)((nint)stream + 60) = 0;
		*(int*)((nint)stream + 64) = *(int*)((nint)stream + 64) & -2;
	}
	/// <summary>
	/// Resets target to empty (capacity 7, length 0, terminator) before ber runs, so ber never
	/// reads stale length or capacity. Use it only on fresh memory, because an existing heap
	/// pointer is overwritten without being freed.
	/// </summary>
	internal static unsafe NativeStd.NativeString* InitializeFromBuffer(NativeStd.NativeString* target, char* _Ptr, uint _Count)
	{
		*(int*)((nint)target + 20) = 7;
		*(int*)((nint)target + 16) = 0;
		*(short*)target = 0;
		ber(target, _Ptr, _Count);
		return target;
	}
	/// <summary>
	/// Maps _Mode bits to flags: a clear bit 1 adds 4, a clear bit 2 adds 2, bit 8 adds 8 and bit 4
	/// adds 16. Mode 1 gives 2, mode 3 gives 0, and mode 8 gives 4|2|8 = 14.
	/// </summary>
	internal static unsafe int ConvertOpenMode(NativeStd.StreamBuffer* stream, int _Mode)
	{
		int flags = 0;
		if ((_Mode & 1) == 0)
		{
			flags = 4;
		}
		if ((_Mode & 2) == 0)
		{
			flags = flags | 2;
		}
		if ((_Mode & 8) != 0)
		{
			flags = flags | 8;
		}
		if ((_Mode & 4) != 0)
		{
			flags = flags | 16;
		}
		return flags;
	}
	/// <summary>
	/// Forwards the facet pointer to dar.
	/// </summary>
	internal static unsafe void ReleaseFacet(NativeStd.locale.facet* facet)
	{
		dar(facet);
	}
	/// <summary>
	/// Returns target without copying anything from source.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static unsafe NativeStd.NativeValue* AssignValue(NativeStd.NativeValue* target, NativeStd.NativeValue* source)
	{
		return target;
	}
	/// <summary>
	/// 65535 is the same value the stream helpers above return when they cannot read or put back a
	/// character.
	/// </summary>
	internal static ushort GetEndOfFileMarker()
	{
		return 65535;
	}
	/// <summary>
	/// Compares the two 16-bit values pointed at, not the pointers themselves.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreCharsEqual(ushort* _Left, ushort* _Right)
	{
		return (*_Left == *_Right);
	}
	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal static unsafe NativeStd.NativeHandle* IdentityCharIterator(NativeStd.NativeHandle* _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Resets target to empty first, so MoveAssignString sees capacity 7 and does not delete a
	/// leftover pointer from uninitialized memory.
	/// </summary>
	internal static unsafe NativeStd.NativeString* InitializeMoveString(NativeStd.NativeString* target, NativeStd.NativeString* _Right)
	{
		*(int*)((nint)target + 20) = 7;
		*(int*)((nint)target + 16) = 0;
		*(short*)target = 0;
		MoveAssignString(target, _Right);
		return target;
	}
	/// <summary>
	/// Copies the implementation pointer at offset 0 of _Right into target and passes it to ddf.
	/// target's previous pointer is overwritten with no call made on it.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static unsafe NativeStd.locale* AssignLocale(NativeStd.locale* target, NativeStd.locale* _Right)
	{
		int implementation = *(int*)_Right;
		*(int*)target = implementation;
		ddf(implementation);
		return target;
	}
	/// <summary>
	/// Empty body; the struct is left as it is.
	/// </summary>
	internal static unsafe void ResetBoolStruct(NativeStd._Bool_struct* value)
	{
	}
}
