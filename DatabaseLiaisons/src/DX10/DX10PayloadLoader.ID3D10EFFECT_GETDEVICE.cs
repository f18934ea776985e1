namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		/// <summary>
		/// Sizes one ApiLog entry at a fixed 28 bytes: 8 each for the ApiLog part and ParentId, 4
		/// for Return and 8 for ppDevice.
		/// </summary>
		public class ID3D10EFFECT_GETDEVICE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint ppDevice;

			public uint EncodeSize
			{
				get
				{
					var r = 0u;
					r +=		8;	//	ApiLog
					r +=		8;	//	ParentId
					r +=		4;	//	Return
					r +=		8;	//	ppDevice
					return r;
				}
			}
		}
	}
}
