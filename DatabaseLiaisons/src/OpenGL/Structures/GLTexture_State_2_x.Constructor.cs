/*
 * Builds the per-index texture state for this component: one storage object for each pairing of a
 * GL_STATE_KEY texture parameter with an index from 0 to 31, all bound to the single GLState
 * passed in. Eight enum keys (min filter, mag filter, S wrap and T wrap, each for both the 2D and
 * the cube variants) use EnumStorage, and the two mipmap-generation keys use BoolStorage. The 2D
 * maximum-anisotropy key uses FloatStorage, giving 11 keys times 32 indices, or 352 objects. Each
 * object is seeded with an initial value that matches OpenGL's own initial setting for that
 * parameter. The liaison reference is stored first so that every storage constructor receives it
 * rather than an unset field.
 */
using FrameElementsManaged;
using Tao.OpenGl;
using GUI = System.Windows.Forms;
using Database;
using Database.Liaisons.OpenGL;

namespace Database.Liaisons.OpenGL.Structures
{
	public partial class GLTexture_State_2_x : StateComponent
	{
		/// <summary>
		/// Takes the GLState that every storage object of this component will share. There is no
		/// null check here: the reference is handed as is to each of the 352 storage constructors,
		/// so what a null liaison does depends on EnumStorage, BoolStorage and FloatStorage. Every
		/// call below uses the same argument order: liaison, key, index, initial value. Nothing in
		/// this body calls a Gl function, so any OpenGL work at construction time can only come
		/// from the storage constructors themselves.
		/// </summary>
		public GLTexture_State_2_x(GLState liaison)
		{
			// This assignment must stay first. Every later line passes m_liaison, not the liaison
			// parameter. If the storages were created before this line, each would receive the
			// field's default value instead of the GLState the caller supplied, and nothing at
			// compile time would flag it.
			m_liaison = liaison;
			// 2D minification filter, index 0. GL_NEAREST_MIPMAP_LINEAR is OpenGL's initial
			// minification filter, so a freshly built storage agrees with a freshly created
			// texture object. It is a mipmap filter: OpenGL treats a texture sampled with it as
			// incomplete unless all its mipmap levels are present. This matters alongside the
			// GenerateMipmap storages further down, which start at false.
			m_Texture2DMinFilter_0 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 0 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			// Each following line repeats the pattern with the index raised by one. The numeric
			// suffix of the field must equal the index argument: m_Texture2DMinFilter_1 gets index
			// 1, m_Texture2DMinFilter_2 gets index 2, and so on. A copied line with only one of
			// the two numbers updated would tie two fields to the same index and leave one index
			// without a field.
			m_Texture2DMinFilter_1 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 1 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_2 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 2 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_3 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 3 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_4 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 4 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_5 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 5 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_6 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 6 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_7 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 7 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_8 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 8 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_9 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 9 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_10 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 10 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_11 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 11 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_12 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 12 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_13 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 13 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_14 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 14 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_15 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 15 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			// Indices from 16 upward take exactly the same arguments apart from the index, so
			// nothing here treats the upper half of the range differently from the lower; all 32
			// indices start from identical state.
			m_Texture2DMinFilter_16 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 16 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_17 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 17 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_18 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 18 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_19 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 19 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_20 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 20 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_21 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 21 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_22 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 22 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_23 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 23 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_24 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 24 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_25 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 25 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_26 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 26 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_27 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 27 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_28 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 28 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_29 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 29 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_Texture2DMinFilter_30 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 30 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			// Index 31 closes the run: the 2D min filter has 32 storages covering 0 through 31
			// with no gaps, and every other group here uses the same range. Widening the range
			// means adding a field and a line to each of the 11 groups. Otherwise the groups would
			// cover different index sets, and code that loops over indices for one key could not
			// rely on the others.
			m_Texture2DMinFilter_31 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMinFilter, 31 , Gl.GL_NEAREST_MIPMAP_LINEAR);
	
			// 2D magnification filter, seeded with GL_LINEAR, which is OpenGL's initial
			// magnification filter. OpenGL accepts only GL_NEAREST or GL_LINEAR for magnification,
			// so unlike the min filter this key never takes a mipmap mode. The value is still a GL
			// enumerant and is held in EnumStorage like the min filter.
			m_Texture2DMagFilter_0 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 0 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_1 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 1 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_2 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 2 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_3 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 3 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_4 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 4 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_5 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 5 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_6 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 6 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_7 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 7 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_8 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 8 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_9 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 9 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_10 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 10 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_11 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 11 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_12 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 12 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_13 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 13 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_14 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 14 , Gl.GL_LINEAR);
			// Same pattern at index 15; a maintainer changing the mag-filter default must change
			// the last argument on all 32 lines of this group, not just the first, or indices
			// would start out with different filters.
			m_Texture2DMagFilter_15 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 15 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_16 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 16 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_17 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 17 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_18 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 18 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_19 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 19 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_20 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 20 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_21 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 21 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_22 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 22 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_23 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 23 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_24 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 24 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_25 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 25 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_26 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 26 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_27 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 27 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_28 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 28 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_29 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 29 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_30 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 30 , Gl.GL_LINEAR);
			m_Texture2DMagFilter_31 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DMagFilter, 31 , Gl.GL_LINEAR);
	
			// 2D wrap mode along S, the first texture coordinate, seeded with GL_REPEAT, OpenGL's
			// initial wrap mode. Under repeat, coordinates outside 0 to 1 tile the texture. For
			// example, a coordinate of 1.25 keeps only its fractional part and samples the same
			// place as 0.25, and -0.25 samples the same place as 0.75.
			m_Texture2DWrapS_0 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 0 , Gl.GL_REPEAT);
			m_Texture2DWrapS_1 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 1 , Gl.GL_REPEAT);
			m_Texture2DWrapS_2 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 2 , Gl.GL_REPEAT);
			m_Texture2DWrapS_3 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 3 , Gl.GL_REPEAT);
			m_Texture2DWrapS_4 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 4 , Gl.GL_REPEAT);
			m_Texture2DWrapS_5 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 5 , Gl.GL_REPEAT);
			m_Texture2DWrapS_6 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 6 , Gl.GL_REPEAT);
			m_Texture2DWrapS_7 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 7 , Gl.GL_REPEAT);
			m_Texture2DWrapS_8 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 8 , Gl.GL_REPEAT);
			m_Texture2DWrapS_9 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 9 , Gl.GL_REPEAT);
			m_Texture2DWrapS_10 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 10 , Gl.GL_REPEAT);
			m_Texture2DWrapS_11 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 11 , Gl.GL_REPEAT);
			m_Texture2DWrapS_12 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 12 , Gl.GL_REPEAT);
			m_Texture2DWrapS_13 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 13 , Gl.GL_REPEAT);
			m_Texture2DWrapS_14 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 14 , Gl.GL_REPEAT);
			m_Texture2DWrapS_15 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 15 , Gl.GL_REPEAT);
			m_Texture2DWrapS_16 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 16 , Gl.GL_REPEAT);
			m_Texture2DWrapS_17 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 17 , Gl.GL_REPEAT);
			m_Texture2DWrapS_18 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 18 , Gl.GL_REPEAT);
			m_Texture2DWrapS_19 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 19 , Gl.GL_REPEAT);
			m_Texture2DWrapS_20 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 20 , Gl.GL_REPEAT);
			m_Texture2DWrapS_21 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 21 , Gl.GL_REPEAT);
			m_Texture2DWrapS_22 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 22 , Gl.GL_REPEAT);
			m_Texture2DWrapS_23 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 23 , Gl.GL_REPEAT);
			m_Texture2DWrapS_24 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 24 , Gl.GL_REPEAT);
			m_Texture2DWrapS_25 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 25 , Gl.GL_REPEAT);
			m_Texture2DWrapS_26 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 26 , Gl.GL_REPEAT);
			m_Texture2DWrapS_27 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 27 , Gl.GL_REPEAT);
			m_Texture2DWrapS_28 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 28 , Gl.GL_REPEAT);
			m_Texture2DWrapS_29 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 29 , Gl.GL_REPEAT);
			m_Texture2DWrapS_30 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 30 , Gl.GL_REPEAT);
			// With this line the 2D S-wrap group is complete. Its 32 objects, like those of every
			// group, all received the same liaison reference stored at the top of the constructor
			// rather than separate GLState instances.
			m_Texture2DWrapS_31 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapS, 31 , Gl.GL_REPEAT);
	
			// T wrap for 2D textures, the second coordinate, also starting at GL_REPEAT. S and T
			// use separate keys and separate storage objects per index, so the two axes are held
			// independently here. Changing the default for one axis means editing only that axis's
			// 32 lines.
			m_Texture2DWrapT_0 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 0 , Gl.GL_REPEAT);
			m_Texture2DWrapT_1 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 1 , Gl.GL_REPEAT);
			m_Texture2DWrapT_2 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 2 , Gl.GL_REPEAT);
			m_Texture2DWrapT_3 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 3 , Gl.GL_REPEAT);
			m_Texture2DWrapT_4 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 4 , Gl.GL_REPEAT);
			m_Texture2DWrapT_5 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 5 , Gl.GL_REPEAT);
			m_Texture2DWrapT_6 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 6 , Gl.GL_REPEAT);
			m_Texture2DWrapT_7 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 7 , Gl.GL_REPEAT);
			m_Texture2DWrapT_8 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 8 , Gl.GL_REPEAT);
			m_Texture2DWrapT_9 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 9 , Gl.GL_REPEAT);
			m_Texture2DWrapT_10 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 10 , Gl.GL_REPEAT);
			m_Texture2DWrapT_11 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 11 , Gl.GL_REPEAT);
			m_Texture2DWrapT_12 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 12 , Gl.GL_REPEAT);
			m_Texture2DWrapT_13 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 13 , Gl.GL_REPEAT);
			m_Texture2DWrapT_14 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 14 , Gl.GL_REPEAT);
			m_Texture2DWrapT_15 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 15 , Gl.GL_REPEAT);
			m_Texture2DWrapT_16 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 16 , Gl.GL_REPEAT);
			m_Texture2DWrapT_17 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 17 , Gl.GL_REPEAT);
			m_Texture2DWrapT_18 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 18 , Gl.GL_REPEAT);
			m_Texture2DWrapT_19 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 19 , Gl.GL_REPEAT);
			m_Texture2DWrapT_20 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 20 , Gl.GL_REPEAT);
			m_Texture2DWrapT_21 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 21 , Gl.GL_REPEAT);
			m_Texture2DWrapT_22 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 22 , Gl.GL_REPEAT);
			m_Texture2DWrapT_23 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 23 , Gl.GL_REPEAT);
			m_Texture2DWrapT_24 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 24 , Gl.GL_REPEAT);
			m_Texture2DWrapT_25 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 25 , Gl.GL_REPEAT);
			m_Texture2DWrapT_26 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 26 , Gl.GL_REPEAT);
			m_Texture2DWrapT_27 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 27 , Gl.GL_REPEAT);
			m_Texture2DWrapT_28 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 28 , Gl.GL_REPEAT);
			m_Texture2DWrapT_29 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 29 , Gl.GL_REPEAT);
			m_Texture2DWrapT_30 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 30 , Gl.GL_REPEAT);
			m_Texture2DWrapT_31 = new EnumStorage(m_liaison, GL_STATE_KEY.kTexture2DWrapT, 31 , Gl.GL_REPEAT);

			// Automatic mipmap generation flag for 2D textures, held in BoolStorage and seeded
			// with false, OpenGL's initial value for that parameter. Together with the
			// GL_NEAREST_MIPMAP_LINEAR min filter seeded above, the initial pair describes a
			// texture whose mipmap levels are not generated automatically.
			m_Texture2DGenerateMipmap_0 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 0 , false);
			m_Texture2DGenerateMipmap_1 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 1 , false);
			m_Texture2DGenerateMipmap_2 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 2 , false);
			m_Texture2DGenerateMipmap_3 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 3 , false);
			m_Texture2DGenerateMipmap_4 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 4 , false);
			m_Texture2DGenerateMipmap_5 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 5 , false);
			m_Texture2DGenerateMipmap_6 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 6 , false);
			m_Texture2DGenerateMipmap_7 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 7 , false);
			m_Texture2DGenerateMipmap_8 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 8 , false);
			m_Texture2DGenerateMipmap_9 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 9 , false);
			m_Texture2DGenerateMipmap_10 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 10 , false);
			m_Texture2DGenerateMipmap_11 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 11 , false);
			m_Texture2DGenerateMipmap_12 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 12 , false);
			m_Texture2DGenerateMipmap_13 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 13 , false);
			m_Texture2DGenerateMipmap_14 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 14 , false);
			m_Texture2DGenerateMipmap_15 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 15 , false);
			m_Texture2DGenerateMipmap_16 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 16 , false);
			m_Texture2DGenerateMipmap_17 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 17 , false);
			m_Texture2DGenerateMipmap_18 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 18 , false);
			m_Texture2DGenerateMipmap_19 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 19 , false);
			m_Texture2DGenerateMipmap_20 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 20 , false);
			m_Texture2DGenerateMipmap_21 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 21 , false);
			m_Texture2DGenerateMipmap_22 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 22 , false);
			m_Texture2DGenerateMipmap_23 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 23 , false);
			m_Texture2DGenerateMipmap_24 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 24 , false);
			m_Texture2DGenerateMipmap_25 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 25 , false);
			m_Texture2DGenerateMipmap_26 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 26 , false);
			m_Texture2DGenerateMipmap_27 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 27 , false);
			m_Texture2DGenerateMipmap_28 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 28 , false);
			m_Texture2DGenerateMipmap_29 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 29 , false);
			m_Texture2DGenerateMipmap_30 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 30 , false);
			// This ends the five 2D groups: 5 keys times 32 indices gives 160 storages. The cube
			// groups that follow add another 160 and the anisotropy group 32, for the total of
			// 352.
			m_Texture2DGenerateMipmap_31 = new BoolStorage(m_liaison, GL_STATE_KEY.kTexture2DGenerateMipmap, 31 , false);
	
			// Cube-map counterparts start here. They repeat the four 2D enum groups key for key
			// with the same initial values, but under their own kTextureCube* keys. A 2D storage
			// and a cube storage at the same index are therefore distinct objects. Setting one
			// changes nothing in the other through this code.
			m_TextureCubeMinFilter_0 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 0 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_1 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 1 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_2 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 2 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_3 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 3 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_4 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 4 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_5 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 5 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_6 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 6 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_7 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 7 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_8 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 8 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_9 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 9 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_10 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 10 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_11 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 11 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_12 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 12 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_13 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 13 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_14 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 14 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_15 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 15 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_16 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 16 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_17 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 17 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_18 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 18 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_19 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 19 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_20 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 20 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_21 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 21 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_22 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 22 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_23 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 23 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_24 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 24 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_25 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 25 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_26 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 26 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_27 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 27 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_28 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 28 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_29 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 29 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_30 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 30 , Gl.GL_NEAREST_MIPMAP_LINEAR);
			m_TextureCubeMinFilter_31 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMinFilter, 31 , Gl.GL_NEAREST_MIPMAP_LINEAR);
	
			// Cube-map magnification filter, GL_LINEAR like its 2D counterpart. Only the key
			// differs from the 2D mag group, kTextureCubeMagFilter instead of kTexture2DMagFilter,
			// so the two groups stay in step only as long as their last arguments are edited
			// together.
			m_TextureCubeMagFilter_0 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 0 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_1 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 1 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_2 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 2 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_3 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 3 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_4 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 4 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_5 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 5 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_6 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 6 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_7 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 7 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_8 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 8 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_9 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 9 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_10 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 10 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_11 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 11 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_12 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 12 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_13 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 13 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_14 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 14 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_15 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 15 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_16 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 16 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_17 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 17 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_18 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 18 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_19 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 19 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_20 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 20 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_21 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 21 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_22 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 22 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_23 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 23 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_24 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 24 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_25 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 25 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_26 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 26 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_27 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 27 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_28 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 28 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_29 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 29 , Gl.GL_LINEAR);
			m_TextureCubeMagFilter_30 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 30 , Gl.GL_LINEAR);
			// Index 31 completes the cube mag group with the same 0 to 31 range as the 2D groups.
			m_TextureCubeMagFilter_31 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeMagFilter, 31 , Gl.GL_LINEAR);
	
			// Cube-map wrap along S, GL_REPEAT, mirroring the 2D S group line for line. Mixing up
			// kTextureCubeWrapS and kTexture2DWrapS would still compile because both are
			// GL_STATE_KEY values. The wrong group of storages would then answer for that key, so
			// the key on each line should be checked against the field name.
			m_TextureCubeWrapS_0 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 0 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_1 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 1 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_2 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 2 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_3 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 3 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_4 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 4 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_5 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 5 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_6 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 6 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_7 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 7 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_8 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 8 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_9 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 9 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_10 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 10 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_11 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 11 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_12 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 12 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_13 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 13 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_14 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 14 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_15 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 15 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_16 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 16 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_17 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 17 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_18 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 18 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_19 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 19 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_20 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 20 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_21 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 21 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_22 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 22 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_23 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 23 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_24 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 24 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_25 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 25 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_26 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 26 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_27 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 27 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_28 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 28 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_29 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 29 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_30 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 30 , Gl.GL_REPEAT);
			m_TextureCubeWrapS_31 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapS, 31 , Gl.GL_REPEAT);
	
			// Cube-map wrap along T, again GL_REPEAT. Its fields follow the naming and index rule
			// of the other groups: suffix and index argument must match, for example
			// m_TextureCubeWrapT_7 with index 7.
			m_TextureCubeWrapT_0 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 0 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_1 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 1 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_2 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 2 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_3 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 3 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_4 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 4 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_5 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 5 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_6 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 6 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_7 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 7 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_8 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 8 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_9 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 9 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_10 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 10 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_11 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 11 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_12 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 12 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_13 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 13 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_14 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 14 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_15 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 15 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_16 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 16 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_17 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 17 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_18 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 18 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_19 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 19 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_20 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 20 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_21 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 21 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_22 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 22 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_23 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 23 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_24 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 24 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_25 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 25 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_26 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 26 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_27 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 27 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_28 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 28 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_29 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 29 , Gl.GL_REPEAT);
			m_TextureCubeWrapT_30 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 30 , Gl.GL_REPEAT);
			// Last cube T-wrap storage; all eight enum groups now exist, 8 times 32 giving 256
			// EnumStorage objects.
			m_TextureCubeWrapT_31 = new EnumStorage(m_liaison, GL_STATE_KEY.kTextureCubeWrapT, 31 , Gl.GL_REPEAT);

			// Cube-map mipmap generation flag, BoolStorage seeded with false, the same initial
			// value as the 2D flag. The two flags use different keys, kTextureCubeGenerateMipmap
			// and kTexture2DGenerateMipmap, so each index holds one flag for each texture kind.
			m_TextureCubeGenerateMipmap_0 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 0 , false);
			m_TextureCubeGenerateMipmap_1 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 1 , false);
			m_TextureCubeGenerateMipmap_2 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 2 , false);
			m_TextureCubeGenerateMipmap_3 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 3 , false);
			m_TextureCubeGenerateMipmap_4 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 4 , false);
			m_TextureCubeGenerateMipmap_5 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 5 , false);
			m_TextureCubeGenerateMipmap_6 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 6 , false);
			m_TextureCubeGenerateMipmap_7 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 7 , false);
			m_TextureCubeGenerateMipmap_8 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 8 , false);
			m_TextureCubeGenerateMipmap_9 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 9 , false);
			m_TextureCubeGenerateMipmap_10 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 10 , false);
			m_TextureCubeGenerateMipmap_11 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 11 , false);
			m_TextureCubeGenerateMipmap_12 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 12 , false);
			m_TextureCubeGenerateMipmap_13 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 13 , false);
			m_TextureCubeGenerateMipmap_14 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 14 , false);
			m_TextureCubeGenerateMipmap_15 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 15 , false);
			m_TextureCubeGenerateMipmap_16 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 16 , false);
			m_TextureCubeGenerateMipmap_17 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 17 , false);
			m_TextureCubeGenerateMipmap_18 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 18 , false);
			m_TextureCubeGenerateMipmap_19 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 19 , false);
			m_TextureCubeGenerateMipmap_20 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 20 , false);
			m_TextureCubeGenerateMipmap_21 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 21 , false);
			m_TextureCubeGenerateMipmap_22 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 22 , false);
			m_TextureCubeGenerateMipmap_23 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 23 , false);
			m_TextureCubeGenerateMipmap_24 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 24 , false);
			m_TextureCubeGenerateMipmap_25 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 25 , false);
			m_TextureCubeGenerateMipmap_26 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 26 , false);
			m_TextureCubeGenerateMipmap_27 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 27 , false);
			m_TextureCubeGenerateMipmap_28 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 28 , false);
			m_TextureCubeGenerateMipmap_29 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 29 , false);
			m_TextureCubeGenerateMipmap_30 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 30 , false);
			// Last cube storage; at this point 10 keys times 32 indices, 320 of the 352 objects,
			// have been created.
			m_TextureCubeGenerateMipmap_31 = new BoolStorage(m_liaison, GL_STATE_KEY.kTextureCubeGenerateMipmap, 31 , false);
	
			// Maximum anisotropy for 2D textures, the only FloatStorage group, seeded with 1. In
			// OpenGL's anisotropic filtering an anisotropy of 1 is the initial value and means
			// plain isotropic filtering. Larger values, up to the implementation's limit, let the
			// sampler take more samples along the stretched axis of a texture viewed at a slant.
			m_Texture2DMaxAnisotropy_0 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 0 , 1);
			m_Texture2DMaxAnisotropy_1 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 1 , 1);
			m_Texture2DMaxAnisotropy_2 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 2 , 1);
			m_Texture2DMaxAnisotropy_3 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 3 , 1);
			m_Texture2DMaxAnisotropy_4 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 4 , 1);
			m_Texture2DMaxAnisotropy_5 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 5 , 1);
			m_Texture2DMaxAnisotropy_6 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 6 , 1);
			m_Texture2DMaxAnisotropy_7 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 7 , 1);
			m_Texture2DMaxAnisotropy_8 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 8 , 1);
			m_Texture2DMaxAnisotropy_9 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 9 , 1);
			m_Texture2DMaxAnisotropy_10 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 10 , 1);
			m_Texture2DMaxAnisotropy_11 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 11 , 1);
			m_Texture2DMaxAnisotropy_12 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 12 , 1);
			m_Texture2DMaxAnisotropy_13 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 13 , 1);
			m_Texture2DMaxAnisotropy_14 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 14 , 1);
			m_Texture2DMaxAnisotropy_15 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 15 , 1);
			m_Texture2DMaxAnisotropy_16 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 16 , 1);
			m_Texture2DMaxAnisotropy_17 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 17 , 1);
			m_Texture2DMaxAnisotropy_18 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 18 , 1);
			m_Texture2DMaxAnisotropy_19 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 19 , 1);
			m_Texture2DMaxAnisotropy_20 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 20 , 1);
			m_Texture2DMaxAnisotropy_21 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 21 , 1);
			m_Texture2DMaxAnisotropy_22 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 22 , 1);
			m_Texture2DMaxAnisotropy_23 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 23 , 1);
			m_Texture2DMaxAnisotropy_24 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 24 , 1);
			m_Texture2DMaxAnisotropy_25 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 25 , 1);
			m_Texture2DMaxAnisotropy_26 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 26 , 1);
			m_Texture2DMaxAnisotropy_27 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 27 , 1);
			m_Texture2DMaxAnisotropy_28 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 28 , 1);
			m_Texture2DMaxAnisotropy_29 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 29 , 1);
			m_Texture2DMaxAnisotropy_30 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 30 , 1);
			// Last of the 352 storages. A C# object creation either yields an object or throws, so
			// once the constructor returns every field it assigned refers to a storage object.
			// Reading any of them right after construction does not meet a null field unless
			// something later replaces it.
			m_Texture2DMaxAnisotropy_31 = new FloatStorage(m_liaison, GL_STATE_KEY.kTexture2DMaxAnisotropy, 31 , 1);
	
		}
	}
}
