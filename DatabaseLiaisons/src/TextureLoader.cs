using GT;
using ThreeD;
using DBCommon;

namespace Database.Liaisons
{
	/// <summary>
	/// This is a callback type for the DB based driven paging
	/// </summary>
	public delegate void TextureLoaderCallback(TextureLoader sender);

	/// <summary>
	/// Base class for texture resource loading.
	/// </summary>
	public abstract class TextureLoader : Loader
	{
		public enum TextureType
		{
			Unknown		= 0,
			TwoD		= 1,
			Cubemap		= 2,
			Volume		= 3,
			Binary		= 4
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="ergId">Id of the erg the texture belongs to.</param>
		/// <param name="textureID">Id of the element being loaded.</param>
		/// <param name="loadCompleteCallback">Callback for when the text is loaded and ready.</param>
		public TextureLoader(ID ergId, ID textureID, TextureLoaderCallback loadCompleteCallback)
			: base(textureID)
		{
			m_loadCompleteCallback = loadCompleteCallback;
			m_ergId = ergId;
		}

		/// <summary>
		/// Call back for when the surface load is completed.
		/// This is called when paging selections are executed.
		/// </summary>
		protected override void HandleAnnounceCompletion()
		{
			// Called only from AnnounceCompletion when the load was not cancelled; a null callback
			// throws here.
			m_loadCompleteCallback(this);
		}

		/// <summary>
		/// Return created texture object.
		/// </summary>
		/// <param name="device">Device instance the texture will be allocated on.</param>
		/// <returns>A texture.</returns>
		public abstract ThreeD.Texture CreateTexture(ThreeDDevice device);

		#region Properties
		public bool Abandoned
		{
			get
			{
				return m_abandoned;
			}
		}

		public TextureType TypeOfTexture
		{
			get
			{
				return m_texType;
			}
		}

		/// <summary>
		/// Nested arrays of surface bitmaps, which derived loaders fill.
		/// </summary>
		public SurfaceBitmap[][] Surfaces
		{
			get
			{
				return m_bitmaps;
			}
		}

		public uint Stride
		{
			get
			{
				return m_stride;
			}
		}

		/// <summary>
		/// Raw texture bytes, for use with the Binary texture type.
		/// </summary>
		public byte[] BinaryData
		{
			get
			{
				return m_rawData;
			}
		}
		#endregion

		protected TextureType m_texType;
		protected SurfaceBitmap[][] m_bitmaps;
		protected uint m_stride;
		protected byte[] m_rawData;
		protected TextureLoaderCallback m_loadCompleteCallback;
		protected bool m_abandoned = false;
		protected ID m_ergId;
		protected Medic m_medic;
	}
}
