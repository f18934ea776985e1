/*
 * Converts Direct3D 11 call records for vertex-shader resource binding, device reference counting,
 * capability queries and object creation to and from flat byte arrays. Each record type has a Load
 * method and an Encode method that read and write the same fields in the same order. That order is
 * two ids stored as 64-bit values, then scalar fields, then optional parts, each preceded by a
 * one-byte presence flag. Arrays are sized from count or length fields that come earlier in the
 * stream. Encoding fills a buffer of exactly EncodeSize bytes. Both directions use Load,
 * LoadArray, EncodeArray and the nested-structure helpers of the partial class.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
		
		/// <summary>
		/// Rebuilds a vertex-shader resource binding record from bytes written by
		/// EncodeID3D11DEVICECONTEXT_VSSETSHADERRESOURCES. Nothing in the stream marks where one
		/// field ends, so fields must be read in exactly the order the encoder writes them.
		/// </summary>
		static public ID3D11DEVICECONTEXT_VSSETSHADERRESOURCES LoadID3D11DEVICECONTEXT_VSSETSHADERRESOURCES(byte[] in_Data)
		{
			uint lNumElements = 0;
			// The stream spans the whole input array. If the bytes run out before all fields are
			// read, BinaryReader throws EndOfStreamException instead of returning a partial
			// record.
			MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(mStream);

			ID3D11DEVICECONTEXT_VSSETSHADERRESOURCES Payload = new ID3D11DEVICECONTEXT_VSSETSHADERRESOURCES();

			{
				// Ids are stored as 64-bit values. In the default unchecked context, the cast to
				// uint keeps only the low 32 bits, so only ids that fit in 32 bits come back
				// unchanged.
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ParentId = (uint)val;
			}
			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ObjectId = (uint)val;
			}
			Load(ref Payload.StartSlot, reader);
			Load(ref Payload.NumViews, reader);
			// One-byte flag telling whether the view array follows. When it is false, no array
			// bytes are consumed and ppShaderResourceViews keeps its default value.
			Payload.bppShaderResourceViewsPtr = reader.ReadBoolean();
			if (Payload.bppShaderResourceViewsPtr)
			{
				// NumViews is scaled to a byte size at 8 bytes per entry and then divided back by
				// 8, so the count equals NumViews for ordinary values. For example, NumViews 3
				// gives 24 / 8 = 3 entries, which means 24 bytes are read.
				lNumElements = ((uint)(((uint)(Payload.NumViews * 8))/((uint)(8))));
				ulong[] _arr = new ulong[lNumElements];
				// Entries are stored as 64-bit values and then copied into the 32-bit id array
				// that the payload keeps.
				LoadArray(ref _arr, lNumElements, reader);
				Payload.ppShaderResourceViews = new uint[lNumElements];
				CopyArray64to32(_arr, ref Payload.ppShaderResourceViews, lNumElements);
			}
			return Payload;
		}

		/// <summary>
		/// Serializes the binding record in the field order the matching Load method expects. The
		/// flag decides whether the view array is written at all.
		/// </summary>
		static public byte[] EncodeID3D11DEVICECONTEXT_VSSETSHADERRESOURCES(ID3D11DEVICECONTEXT_VSSETSHADERRESOURCES in_pObject)
		{
			// The MemoryStream over this fixed buffer cannot grow, so EncodeSize must cover every
			// byte written below, or a write throws NotSupportedException. Any bytes not written
			// stay zero at the end of the returned array.
			byte[] lData = new byte[in_pObject.EncodeSize];
			uint lNumElements = 0;
			MemoryStream mStream = new MemoryStream(lData, 0, lData.Length);
			BinaryWriter writer = new BinaryWriter(mStream);
			{
				// Widening to ulong makes each id take 8 bytes, which matches the 64-bit value the
				// Load side reads and then narrows.
				ulong val = in_pObject.ParentId;
				writer.Write(val);
			}
			{
				ulong val = in_pObject.ObjectId;
				writer.Write(val);
			}
			writer.Write(in_pObject.StartSlot);
			writer.Write(in_pObject.NumViews);
			// The flag is written even when it is false, so the reader can tell whether array
			// bytes follow.
			writer.Write(in_pObject.bppShaderResourceViewsPtr);
			if (in_pObject.bppShaderResourceViewsPtr)
			{
				// Uses the same count as the Load side. The 32-bit ids are widened into a new
				// ulong array of that length before being written, so each entry takes 8 bytes.
				lNumElements = ((uint)(((uint)(in_pObject.NumViews * 8))/((uint)(8))));
				ulong[] _arr = new ulong[lNumElements];
				CopyArray32to64(in_pObject.ppShaderResourceViews, ref _arr, lNumElements);
				EncodeArray(writer, _arr, lNumElements);
			}
			return lData;
		}

		/// <summary>
		/// Reference-count record: two ids followed by Return, with no optional parts and no
		/// arrays.
		/// </summary>
		static public ID3D11DEVICE_ADDREF LoadID3D11DEVICE_ADDREF(byte[] in_Data)
		{
			MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(mStream);

			ID3D11DEVICE_ADDREF Payload = new ID3D11DEVICE_ADDREF();

			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ParentId = (uint)val;
			}
			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ObjectId = (uint)val;
			}
			// Return is the last field read, so EncodeID3D11DEVICE_ADDREF must also write it last.
			Load(ref Payload.Return, reader);
			return Payload;
		}

		static public byte[] EncodeID3D11DEVICE_ADDREF(ID3D11DEVICE_ADDREF in_pObject)
		{
			byte[] lData = new byte[in_pObject.EncodeSize];
			MemoryStream mStream = new MemoryStream(lData, 0, lData.Length);
			BinaryWriter writer = new BinaryWriter(mStream);
			{
				ulong val = in_pObject.ParentId;
				writer.Write(val);
			}
			{
				ulong val = in_pObject.ObjectId;
				writer.Write(val);
			}
			writer.Write(in_pObject.Return);
			return lData;
		}

		/// <summary>
		/// Counter query record. After the ids and Return, every field is optional and has its own
		/// presence flag, read in this order: description, type, active counter count, and then
		/// name, units and description text, each as a length followed by its characters.
		/// </summary>
		static public ID3D11DEVICE_CHECKCOUNTER LoadID3D11DEVICE_CHECKCOUNTER(byte[] in_Data)
		{
			uint lNumElements = 0;
			MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(mStream);

			ID3D11DEVICE_CHECKCOUNTER Payload = new ID3D11DEVICE_CHECKCOUNTER();

			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ParentId = (uint)val;
			}
			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ObjectId = (uint)val;
			}
			Load(ref Payload.Return, reader);
			Payload.bpDescPtr = reader.ReadBoolean();
			if (Payload.bpDescPtr)
			{
				Payload.pDesc = LoadD3D11_COUNTER_DESC(reader);
			}
			Payload.bpTypePtr = reader.ReadBoolean();
			if (Payload.bpTypePtr)
			{
				// The type is read as a raw 32-bit number and cast to the enum, so any value is
				// accepted, including values the enum does not name.
				Payload.pType = (D3D11_COUNTER_TYPE)reader.ReadUInt32();
			}
			Payload.bpActiveCountersPtr = reader.ReadBoolean();
			if (Payload.bpActiveCountersPtr)
			{
				Load(ref Payload.pActiveCounters, reader);
			}
			Payload.bpNameLengthPtr = reader.ReadBoolean();
			if (Payload.bpNameLengthPtr)
			{
				Load(ref Payload.pNameLength, reader);
			}
			Payload.bszNamePtr = reader.ReadBoolean();
			if (Payload.bszNamePtr)
			{
				// The character count is taken from pNameLength only when that length's flag was
				// set; otherwise it is 0. So a set name flag with no length reads zero characters.
				// For example, pNameLength 12 gives 12 / 1 = 12 characters.
				lNumElements = ((uint)(((uint)((Payload.bpNameLengthPtr ? Payload.pNameLength : 0)))/((uint)(1))));
				Payload.szName = new char[lNumElements];
				LoadArray(ref Payload.szName, lNumElements, reader);
			}
			Payload.bpUnitsLengthPtr = reader.ReadBoolean();
			if (Payload.bpUnitsLengthPtr)
			{
				Load(ref Payload.pUnitsLength, reader);
			}
			Payload.bszUnitsPtr = reader.ReadBoolean();
			if (Payload.bszUnitsPtr)
			{
				// Units follow the same rule: if bpUnitsLengthPtr is false, zero characters are
				// read even when bszUnitsPtr is true.
				lNumElements = ((uint)(((uint)((Payload.bpUnitsLengthPtr ? Payload.pUnitsLength : 0)))/((uint)(1))));
				Payload.szUnits = new char[lNumElements];
				LoadArray(ref Payload.szUnits, lNumElements, reader);
			}
			Payload.bpDescriptionLengthPtr = reader.ReadBoolean();
			if (Payload.bpDescriptionLengthPtr)
			{
				Load(ref Payload.pDescriptionLength, reader);
			}
			Payload.bszDescriptionPtr = reader.ReadBoolean();
			if (Payload.bszDescriptionPtr)
			{
				// The description text is sized the same way, from pDescriptionLength only when
				// bpDescriptionLengthPtr was set.
				lNumElements = ((uint)(((uint)((Payload.bpDescriptionLengthPtr ? Payload.pDescriptionLength : 0)))/((uint)(1))));
				Payload.szDescription = new char[lNumElements];
				LoadArray(ref Payload.szDescription, lNumElements, reader);
			}
			return Payload;
		}

		/// <summary>
		/// Mirrors LoadID3D11DEVICE_CHECKCOUNTER flag for flag. Each length is written before its
		/// text because the reader needs it to size the character array.
		/// </summary>
		static public byte[] EncodeID3D11DEVICE_CHECKCOUNTER(ID3D11DEVICE_CHECKCOUNTER in_pObject)
		{
			byte[] lData = new byte[in_pObject.EncodeSize];
			uint lNumElements = 0;
			MemoryStream mStream = new MemoryStream(lData, 0, lData.Length);
			BinaryWriter writer = new BinaryWriter(mStream);
			{
				ulong val = in_pObject.ParentId;
				writer.Write(val);
			}
			{
				ulong val = in_pObject.ObjectId;
				writer.Write(val);
			}
			writer.Write(in_pObject.Return);
			writer.Write(in_pObject.bpDescPtr);
			if (in_pObject.bpDescPtr)
			{
				EncodeD3D11_COUNTER_DESC(writer, in_pObject.pDesc);
			}
			writer.Write(in_pObject.bpTypePtr);
			if (in_pObject.bpTypePtr)
			{
				// The enum is written as its 32-bit value, the same form the Load side casts back.
				writer.Write((UInt32)in_pObject.pType);
			}
			writer.Write(in_pObject.bpActiveCountersPtr);
			if (in_pObject.bpActiveCountersPtr)
			{
				writer.Write(in_pObject.pActiveCounters);
			}
			writer.Write(in_pObject.bpNameLengthPtr);
			if (in_pObject.bpNameLengthPtr)
			{
				writer.Write(in_pObject.pNameLength);
			}
			writer.Write(in_pObject.bszNamePtr);
			if (in_pObject.bszNamePtr)
			{
				// Uses the same length rule as the Load side, so the number of characters written
				// is set by pNameLength, not by the size of szName.
				lNumElements = ((uint)(((uint)((in_pObject.bpNameLengthPtr ? in_pObject.pNameLength : 0)))/((uint)(1))));
				EncodeArray(writer, in_pObject.szName, lNumElements);
			}
			writer.Write(in_pObject.bpUnitsLengthPtr);
			if (in_pObject.bpUnitsLengthPtr)
			{
				writer.Write(in_pObject.pUnitsLength);
			}
			writer.Write(in_pObject.bszUnitsPtr);
			if (in_pObject.bszUnitsPtr)
			{
				// The units text count comes from pUnitsLength and is zero when bpUnitsLengthPtr
				// is false.
				lNumElements = ((uint)(((uint)((in_pObject.bpUnitsLengthPtr ? in_pObject.pUnitsLength : 0)))/((uint)(1))));
				EncodeArray(writer, in_pObject.szUnits, lNumElements);
			}
			writer.Write(in_pObject.bpDescriptionLengthPtr);
			if (in_pObject.bpDescriptionLengthPtr)
			{
				writer.Write(in_pObject.pDescriptionLength);
			}
			writer.Write(in_pObject.bszDescriptionPtr);
			if (in_pObject.bszDescriptionPtr)
			{
				// The description text count comes from pDescriptionLength under the same flag
				// rule.
				lNumElements = ((uint)(((uint)((in_pObject.bpDescriptionLengthPtr ? in_pObject.pDescriptionLength : 0)))/((uint)(1))));
				EncodeArray(writer, in_pObject.szDescription, lNumElements);
			}
			return lData;
		}

		/// <summary>
		/// Counter info record. It has no Return field; after the ids there is only an optional
		/// counter info structure behind its flag.
		/// </summary>
		static public ID3D11DEVICE_CHECKCOUNTERINFO LoadID3D11DEVICE_CHECKCOUNTERINFO(byte[] in_Data)
		{
			MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(mStream);

			ID3D11DEVICE_CHECKCOUNTERINFO Payload = new ID3D11DEVICE_CHECKCOUNTERINFO();

			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ParentId = (uint)val;
			}
			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ObjectId = (uint)val;
			}
			Payload.bpCounterInfoPtr = reader.ReadBoolean();
			if (Payload.bpCounterInfoPtr)
			{
				// The nested structure is decoded by its own loader from the same reader. It must
				// consume exactly the bytes EncodeD3D11_COUNTER_INFO wrote, so that the stream
				// position stays aligned.
				Payload.pCounterInfo = LoadD3D11_COUNTER_INFO(reader);
			}
			return Payload;
		}

		static public byte[] EncodeID3D11DEVICE_CHECKCOUNTERINFO(ID3D11DEVICE_CHECKCOUNTERINFO in_pObject)
		{
			byte[] lData = new byte[in_pObject.EncodeSize];
			MemoryStream mStream = new MemoryStream(lData, 0, lData.Length);
			BinaryWriter writer = new BinaryWriter(mStream);
			{
				ulong val = in_pObject.ParentId;
				writer.Write(val);
			}
			{
				ulong val = in_pObject.ObjectId;
				writer.Write(val);
			}
			writer.Write(in_pObject.bpCounterInfoPtr);
			if (in_pObject.bpCounterInfoPtr)
			{
				EncodeD3D11_COUNTER_INFO(writer, in_pObject.pCounterInfo);
			}
			return lData;
		}

		/// <summary>
		/// Feature support record. The support data is a block of raw bytes whose length is the
		/// FeatureSupportDataSize field read just before it.
		/// </summary>
		static public ID3D11DEVICE_CHECKFEATURESUPPORT LoadID3D11DEVICE_CHECKFEATURESUPPORT(byte[] in_Data)
		{
			uint lNumElements = 0;
			MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(mStream);

			ID3D11DEVICE_CHECKFEATURESUPPORT Payload = new ID3D11DEVICE_CHECKFEATURESUPPORT();

			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ParentId = (uint)val;
			}
			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ObjectId = (uint)val;
			}
			Load(ref Payload.Return, reader);
			// The feature is read as a raw 32-bit value and cast, so unnamed values pass through
			// unchanged.
			Payload.Feature = (D3D11_FEATURE)reader.ReadUInt32();
			Load(ref Payload.FeatureSupportDataSize, reader);
			Payload.bpFeatureSupportDataPtr = reader.ReadBoolean();
			if (Payload.bpFeatureSupportDataPtr)
			{
				// FeatureSupportDataSize is a byte count. For example, 8 gives 8 / 1 = 8 bytes
				// read into pFeatureSupportData.
				lNumElements = ((uint)(((uint)(Payload.FeatureSupportDataSize))/((uint)(1))));
				Payload.pFeatureSupportData = new byte[lNumElements];
				LoadArray(ref Payload.pFeatureSupportData, lNumElements, reader);
			}
			return Payload;
		}

		static public byte[] EncodeID3D11DEVICE_CHECKFEATURESUPPORT(ID3D11DEVICE_CHECKFEATURESUPPORT in_pObject)
		{
			byte[] lData = new byte[in_pObject.EncodeSize];
			uint lNumElements = 0;
			MemoryStream mStream = new MemoryStream(lData, 0, lData.Length);
			BinaryWriter writer = new BinaryWriter(mStream);
			{
				ulong val = in_pObject.ParentId;
				writer.Write(val);
			}
			{
				ulong val = in_pObject.ObjectId;
				writer.Write(val);
			}
			writer.Write(in_pObject.Return);
			writer.Write((UInt32)in_pObject.Feature);
			// The size is written before the flag and the data because the Load side needs it to
			// allocate the byte block.
			writer.Write(in_pObject.FeatureSupportDataSize);
			writer.Write(in_pObject.bpFeatureSupportDataPtr);
			if (in_pObject.bpFeatureSupportDataPtr)
			{
				// The number of bytes written is FeatureSupportDataSize, whatever the actual size
				// of pFeatureSupportData.
				lNumElements = ((uint)(((uint)(in_pObject.FeatureSupportDataSize))/((uint)(1))));
				EncodeArray(writer, in_pObject.pFeatureSupportData, lNumElements);
			}
			return lData;
		}

		/// <summary>
		/// Format support record: Return, then the format as a 32-bit enum value, then an optional
		/// support value behind a presence flag.
		/// </summary>
		static public ID3D11DEVICE_CHECKFORMATSUPPORT LoadID3D11DEVICE_CHECKFORMATSUPPORT(byte[] in_Data)
		{
			MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(mStream);

			ID3D11DEVICE_CHECKFORMATSUPPORT Payload = new ID3D11DEVICE_CHECKFORMATSUPPORT();

			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ParentId = (uint)val;
			}
			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ObjectId = (uint)val;
			}
			Load(ref Payload.Return, reader);
			// Any 32-bit value is accepted as the format, because the cast does not check it
			// against the enum.
			Payload.Format = (DXGI_FORMAT)reader.ReadUInt32();
			Payload.bpFormatSupportPtr = reader.ReadBoolean();
			if (Payload.bpFormatSupportPtr)
			{
				Load(ref Payload.pFormatSupport, reader);
			}
			return Payload;
		}

		static public byte[] EncodeID3D11DEVICE_CHECKFORMATSUPPORT(ID3D11DEVICE_CHECKFORMATSUPPORT in_pObject)
		{
			byte[] lData = new byte[in_pObject.EncodeSize];
			MemoryStream mStream = new MemoryStream(lData, 0, lData.Length);
			BinaryWriter writer = new BinaryWriter(mStream);
			{
				ulong val = in_pObject.ParentId;
				writer.Write(val);
			}
			{
				ulong val = in_pObject.ObjectId;
				writer.Write(val);
			}
			writer.Write(in_pObject.Return);
			writer.Write((UInt32)in_pObject.Format);
			writer.Write(in_pObject.bpFormatSupportPtr);
			if (in_pObject.bpFormatSupportPtr)
			{
				writer.Write(in_pObject.pFormatSupport);
			}
			return lData;
		}

		/// <summary>
		/// Multisample quality record: Return, format and SampleCount are always present, and the
		/// quality level count is optional behind its flag.
		/// </summary>
		static public ID3D11DEVICE_CHECKMULTISAMPLEQUALITYLEVELS LoadID3D11DEVICE_CHECKMULTISAMPLEQUALITYLEVELS(byte[] in_Data)
		{
			MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(mStream);

			ID3D11DEVICE_CHECKMULTISAMPLEQUALITYLEVELS Payload = new ID3D11DEVICE_CHECKMULTISAMPLEQUALITYLEVELS();

			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ParentId = (uint)val;
			}
			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ObjectId = (uint)val;
			}
			Load(ref Payload.Return, reader);
			Payload.Format = (DXGI_FORMAT)reader.ReadUInt32();
			// SampleCount is read unconditionally and comes before the flag, matching the
			// encoder's order.
			Load(ref Payload.SampleCount, reader);
			Payload.bpNumQualityLevelsPtr = reader.ReadBoolean();
			if (Payload.bpNumQualityLevelsPtr)
			{
				Load(ref Payload.pNumQualityLevels, reader);
			}
			return Payload;
		}

		static public byte[] EncodeID3D11DEVICE_CHECKMULTISAMPLEQUALITYLEVELS(ID3D11DEVICE_CHECKMULTISAMPLEQUALITYLEVELS in_pObject)
		{
			byte[] lData = new byte[in_pObject.EncodeSize];
			MemoryStream mStream = new MemoryStream(lData, 0, lData.Length);
			BinaryWriter writer = new BinaryWriter(mStream);
			{
				ulong val = in_pObject.ParentId;
				writer.Write(val);
			}
			{
				ulong val = in_pObject.ObjectId;
				writer.Write(val);
			}
			writer.Write(in_pObject.Return);
			writer.Write((UInt32)in_pObject.Format);
			writer.Write(in_pObject.SampleCount);
			writer.Write(in_pObject.bpNumQualityLevelsPtr);
			if (in_pObject.bpNumQualityLevelsPtr)
			{
				writer.Write(in_pObject.pNumQualityLevels);
			}
			return lData;
		}

		/// <summary>
		/// Blend state creation record. The description is optional, but the created state's id is
		/// always present as the final 64-bit value, with no flag.
		/// </summary>
		static public ID3D11DEVICE_CREATEBLENDSTATE LoadID3D11DEVICE_CREATEBLENDSTATE(byte[] in_Data)
		{
			MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(mStream);

			ID3D11DEVICE_CREATEBLENDSTATE Payload = new ID3D11DEVICE_CREATEBLENDSTATE();

			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ParentId = (uint)val;
			}
			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ObjectId = (uint)val;
			}
			Load(ref Payload.Return, reader);
			Payload.bpBlendStateDescPtr = reader.ReadBoolean();
			if (Payload.bpBlendStateDescPtr)
			{
				Payload.pBlendStateDesc = LoadD3D11_BLEND_DESC(reader);
			}
			{
				// No presence flag comes before this id, so the encoder always writes it, even
				// when no state was produced.
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ppBlendState = (uint)val;
			}
			return Payload;
		}

		/// <summary>
		/// Mirrors the Load method: ids, Return, the flagged description, and then the unflagged
		/// output id.
		/// </summary>
		static public byte[] EncodeID3D11DEVICE_CREATEBLENDSTATE(ID3D11DEVICE_CREATEBLENDSTATE in_pObject)
		{
			byte[] lData = new byte[in_pObject.EncodeSize];
			MemoryStream mStream = new MemoryStream(lData, 0, lData.Length);
			BinaryWriter writer = new BinaryWriter(mStream);
			{
				ulong val = in_pObject.ParentId;
				writer.Write(val);
			}
			{
				ulong val = in_pObject.ObjectId;
				writer.Write(val);
			}
			writer.Write(in_pObject.Return);
			writer.Write(in_pObject.bpBlendStateDescPtr);
			if (in_pObject.bpBlendStateDescPtr)
			{
				EncodeD3D11_BLEND_DESC(writer, in_pObject.pBlendStateDesc);
			}
			{
				ulong val = in_pObject.ppBlendState;
				writer.Write(val);
			}
			return lData;
		}

		/// <summary>
		/// Buffer creation record: an optional description and optional initial data, each behind
		/// its own flag, then the output buffer id, which is always present.
		/// </summary>
		static public ID3D11DEVICE_CREATEBUFFER LoadID3D11DEVICE_CREATEBUFFER(byte[] in_Data)
		{
			MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(mStream);

			ID3D11DEVICE_CREATEBUFFER Payload = new ID3D11DEVICE_CREATEBUFFER();

			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ParentId = (uint)val;
			}
			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ObjectId = (uint)val;
			}
			Load(ref Payload.Return, reader);
			Payload.bpDescPtr = reader.ReadBoolean();
			if (Payload.bpDescPtr)
			{
				Payload.pDesc = LoadD3D11_BUFFER_DESC(reader);
			}
			// This flag is read right after the description, whether or not the description was
			// present. Reordering the two optional parts here would require the same change in
			// EncodeID3D11DEVICE_CREATEBUFFER.
			Payload.bpInitialDataPtr = reader.ReadBoolean();
			if (Payload.bpInitialDataPtr)
			{
				Payload.pInitialData = LoadD3D11_SUBRESOURCE_DATA(reader);
			}
			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ppBuffer = (uint)val;
			}
			return Payload;
		}

		static public byte[] EncodeID3D11DEVICE_CREATEBUFFER(ID3D11DEVICE_CREATEBUFFER in_pObject)
		{
			byte[] lData = new byte[in_pObject.EncodeSize];
			MemoryStream mStream = new MemoryStream(lData, 0, lData.Length);
			BinaryWriter writer = new BinaryWriter(mStream);
			{
				ulong val = in_pObject.ParentId;
				writer.Write(val);
			}
			{
				ulong val = in_pObject.ObjectId;
				writer.Write(val);
			}
			writer.Write(in_pObject.Return);
			writer.Write(in_pObject.bpDescPtr);
			if (in_pObject.bpDescPtr)
			{
				EncodeD3D11_BUFFER_DESC(writer, in_pObject.pDesc);
			}
			writer.Write(in_pObject.bpInitialDataPtr);
			if (in_pObject.bpInitialDataPtr)
			{
				EncodeD3D11_SUBRESOURCE_DATA(writer, in_pObject.pInitialData);
			}
			{
				// The output buffer id is written as 8 bytes even when bpInitialDataPtr and
				// bpDescPtr are both false.
				ulong val = in_pObject.ppBuffer;
				writer.Write(val);
			}
			return lData;
		}

		/// <summary>
		/// Class linkage creation record. It has only the two ids, Return and the output linkage
		/// id, with no flags.
		/// </summary>
		static public ID3D11DEVICE_CREATECLASSLINKAGE LoadID3D11DEVICE_CREATECLASSLINKAGE(byte[] in_Data)
		{
			MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(mStream);

			ID3D11DEVICE_CREATECLASSLINKAGE Payload = new ID3D11DEVICE_CREATECLASSLINKAGE();

			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ParentId = (uint)val;
			}
			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ObjectId = (uint)val;
			}
			Load(ref Payload.Return, reader);
			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ppLinkage = (uint)val;
			}
			return Payload;
		}

		static public byte[] EncodeID3D11DEVICE_CREATECLASSLINKAGE(ID3D11DEVICE_CREATECLASSLINKAGE in_pObject)
		{
			byte[] lData = new byte[in_pObject.EncodeSize];
			MemoryStream mStream = new MemoryStream(lData, 0, lData.Length);
			BinaryWriter writer = new BinaryWriter(mStream);
			{
				ulong val = in_pObject.ParentId;
				writer.Write(val);
			}
			{
				ulong val = in_pObject.ObjectId;
				writer.Write(val);
			}
			writer.Write(in_pObject.Return);
			{
				ulong val = in_pObject.ppLinkage;
				writer.Write(val);
			}
			return lData;
		}

		/// <summary>
		/// Compute shader creation record. The bytecode is an optional byte block sized by
		/// BytecodeLength. It is followed by two ids that are always present: the class linkage and
		/// the created shader.
		/// </summary>
		static public ID3D11DEVICE_CREATECOMPUTESHADER LoadID3D11DEVICE_CREATECOMPUTESHADER(byte[] in_Data)
		{
			uint lNumElements = 0;
			MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(mStream);

			ID3D11DEVICE_CREATECOMPUTESHADER Payload = new ID3D11DEVICE_CREATECOMPUTESHADER();

			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ParentId = (uint)val;
			}
			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ObjectId = (uint)val;
			}
			Load(ref Payload.Return, reader);
			// BytecodeLength is read even when no bytecode follows, because it sits before the
			// flag.
			Load(ref Payload.BytecodeLength, reader);
			Payload.bpShaderBytecodePtr = reader.ReadBoolean();
			if (Payload.bpShaderBytecodePtr)
			{
				// For example, BytecodeLength 1024 gives 1024 / 1 = 1024 bytes read into
				// pShaderBytecode.
				lNumElements = ((uint)(((uint)(Payload.BytecodeLength))/((uint)(1))));
				Payload.pShaderBytecode = new byte[lNumElements];
				LoadArray(ref Payload.pShaderBytecode, lNumElements, reader);
			}
			{
				ulong val = new ulong();
				Load(ref val, reader);
				// The class linkage id is read whether or not any bytecode was present; it has no
				// presence flag.
				Payload.pClassLinkage = (uint)val;
			}
			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ppComputeShader = (uint)val;
			}
			return Payload;
		}

		static public byte[] EncodeID3D11DEVICE_CREATECOMPUTESHADER(ID3D11DEVICE_CREATECOMPUTESHADER in_pObject)
		{
			byte[] lData = new byte[in_pObject.EncodeSize];
			uint lNumElements = 0;
			MemoryStream mStream = new MemoryStream(lData, 0, lData.Length);
			BinaryWriter writer = new BinaryWriter(mStream);
			{
				ulong val = in_pObject.ParentId;
				writer.Write(val);
			}
			{
				ulong val = in_pObject.ObjectId;
				writer.Write(val);
			}
			writer.Write(in_pObject.Return);
			writer.Write(in_pObject.BytecodeLength);
			writer.Write(in_pObject.bpShaderBytecodePtr);
			if (in_pObject.bpShaderBytecodePtr)
			{
				// The number of bytecode bytes written is BytecodeLength, so that field must agree
				// with what the Load side will read.
				lNumElements = ((uint)(((uint)(in_pObject.BytecodeLength))/((uint)(1))));
				EncodeArray(writer, in_pObject.pShaderBytecode, lNumElements);
			}
			{
				ulong val = in_pObject.pClassLinkage;
				writer.Write(val);
			}
			{
				ulong val = in_pObject.ppComputeShader;
				writer.Write(val);
			}
			return lData;
		}

		/// <summary>
		/// Counter creation record: an optional counter description behind its flag, then the
		/// output counter id, which is always present.
		/// </summary>
		static public ID3D11DEVICE_CREATECOUNTER LoadID3D11DEVICE_CREATECOUNTER(byte[] in_Data)
		{
			MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(mStream);

			ID3D11DEVICE_CREATECOUNTER Payload = new ID3D11DEVICE_CREATECOUNTER();

			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ParentId = (uint)val;
			}
			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ObjectId = (uint)val;
			}
			Load(ref Payload.Return, reader);
			Payload.bpCounterDescPtr = reader.ReadBoolean();
			if (Payload.bpCounterDescPtr)
			{
				// This uses the same counter description loader as LoadID3D11DEVICE_CHECKCOUNTER,
				// so both records share one nested layout.
				Payload.pCounterDesc = LoadD3D11_COUNTER_DESC(reader);
			}
			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ppCounter = (uint)val;
			}
			return Payload;
		}

		static public byte[] EncodeID3D11DEVICE_CREATECOUNTER(ID3D11DEVICE_CREATECOUNTER in_pObject)
		{
			byte[] lData = new byte[in_pObject.EncodeSize];
			MemoryStream mStream = new MemoryStream(lData, 0, lData.Length);
			BinaryWriter writer = new BinaryWriter(mStream);
			{
				ulong val = in_pObject.ParentId;
				writer.Write(val);
			}
			{
				ulong val = in_pObject.ObjectId;
				writer.Write(val);
			}
			writer.Write(in_pObject.Return);
			writer.Write(in_pObject.bpCounterDescPtr);
			if (in_pObject.bpCounterDescPtr)
			{
				EncodeD3D11_COUNTER_DESC(writer, in_pObject.pCounterDesc);
			}
			{
				ulong val = in_pObject.ppCounter;
				writer.Write(val);
			}
			return lData;
		}

		/// <summary>
		/// Deferred context creation record. ContextFlags is a plain scalar that sits between
		/// Return and the output context id.
		/// </summary>
		static public ID3D11DEVICE_CREATEDEFERREDCONTEXT LoadID3D11DEVICE_CREATEDEFERREDCONTEXT(byte[] in_Data)
		{
			MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(mStream);

			ID3D11DEVICE_CREATEDEFERREDCONTEXT Payload = new ID3D11DEVICE_CREATEDEFERREDCONTEXT();

			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ParentId = (uint)val;
			}
			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ObjectId = (uint)val;
			}
			Load(ref Payload.Return, reader);
			Load(ref Payload.ContextFlags, reader);
			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ppDeferredContext = (uint)val;
			}
			return Payload;
		}

		static public byte[] EncodeID3D11DEVICE_CREATEDEFERREDCONTEXT(ID3D11DEVICE_CREATEDEFERREDCONTEXT in_pObject)
		{
			byte[] lData = new byte[in_pObject.EncodeSize];
			MemoryStream mStream = new MemoryStream(lData, 0, lData.Length);
			BinaryWriter writer = new BinaryWriter(mStream);
			{
				ulong val = in_pObject.ParentId;
				writer.Write(val);
			}
			{
				ulong val = in_pObject.ObjectId;
				writer.Write(val);
			}
			writer.Write(in_pObject.Return);
			writer.Write(in_pObject.ContextFlags);
			{
				ulong val = in_pObject.ppDeferredContext;
				writer.Write(val);
			}
			return lData;
		}

		/// <summary>
		/// Depth-stencil state creation record. It has the same shape as blend state creation: an
		/// optional description behind a flag, then an unflagged 64-bit output id.
		/// </summary>
		static public ID3D11DEVICE_CREATEDEPTHSTENCILSTATE LoadID3D11DEVICE_CREATEDEPTHSTENCILSTATE(byte[] in_Data)
		{
			MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(mStream);

			ID3D11DEVICE_CREATEDEPTHSTENCILSTATE Payload = new ID3D11DEVICE_CREATEDEPTHSTENCILSTATE();

			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ParentId = (uint)val;
			}
			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ObjectId = (uint)val;
			}
			Load(ref Payload.Return, reader);
			Payload.bpDepthStencilDescPtr = reader.ReadBoolean();
			if (Payload.bpDepthStencilDescPtr)
			{
				Payload.pDepthStencilDesc = LoadD3D11_DEPTH_STENCIL_DESC(reader);
			}
			{
				ulong val = new ulong();
				Load(ref val, reader);
				Payload.ppDepthStencilState = (uint)val;
			}
			return Payload;
		}

		static public byte[] EncodeID3D11DEVICE_CREATEDEPTHSTENCILSTATE(ID3D11DEVICE_CREATEDEPTHSTENCILSTATE in_pObject)
		{
			byte[] lData = new byte[in_pObject.EncodeSize];
			MemoryStream mStream = new MemoryStream(lData, 0, lData.Length);
			BinaryWriter writer = new BinaryWriter(mStream);
			{
				ulong val = in_pObject.ParentId;
				writer.Write(val);
			}
			{
				ulong val = in_pObject.ObjectId;
				writer.Write(val);
			}
			writer.Write(in_pObject.Return);
			writer.Write(in_pObject.bpDepthStencilDescPtr);
			if (in_pObject.bpDepthStencilDescPtr)
			{
				// The nested description is written inline, so its byte count must be part of
				// EncodeSize for this record.
				EncodeD3D11_DEPTH_STENCIL_DESC(writer, in_pObject.pDepthStencilDesc);
			}
			{
				ulong val = in_pObject.ppDepthStencilState;
				writer.Write(val);
			}
			return lData;
		}
	}
}
