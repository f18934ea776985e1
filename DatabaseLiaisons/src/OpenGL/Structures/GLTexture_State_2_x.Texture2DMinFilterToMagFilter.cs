/*
 * Exposes the stored texture minification filter for units 18 through 31, and the magnification
 * filter for units 0 and 1, as typed properties of the GL texture state. Each property carries
 * component-model attributes, so a property browser can group it by texture unit and show help
 * text for it. Every property is a thin view over one backing member. The getter casts the
 * unsigned integer in that member's m_data to the filter enum, and the setter casts the enum back
 * and writes it to the same place. The property and its backing member therefore share one value,
 * with no copy or cache between them. No property depends on another or on call order, and a write
 * is visible to the next read at once.
 */
using System.ComponentModel;
using System.Linq;

namespace Database.Liaisons.OpenGL.Structures {
    public partial class GLTexture_State_2_x : StateComponent {
		/// <summary>
		/// ReadOnly(true) tells a property browser to show the value as not editable. It does not
		/// stop code from calling the setter below, which still compiles and writes through.
		/// Category files this entry under unit 18, and Description gives the help text shown when
		/// the entry is selected.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit18")]
		[Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		public Texture2DMinFilter_type Texture2DMinFilter_18 {
			// The cast from uint to the enum does no range check. A stored number that matches no
			// named member comes back as an unnamed enum value instead of throwing. Callers that
			// switch on the result therefore need a default branch.
			get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_18.m_data; }
			// Writing stores the enum's numeric value straight into m_data and replaces whatever
			// was there. No validation or change notification follows, so anything that displays
			// this value must read it again to see the change.
			set { m_Texture2DMinFilter_18.m_data = (uint)value; }
		}
			
		/// <summary>
		/// Unit 19 repeats the unit 18 pattern with its own backing member. The property suffix,
		/// the category number and the backing member number must stay the same. A mismatch would
		/// show one unit's filter under another unit's heading.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit19")]
		[Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		public Texture2DMinFilter_type Texture2DMinFilter_19 {
			// Reads only m_Texture2DMinFilter_19 and has no side effects, so a property grid may
			// call it as often as it refreshes.
			get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_19.m_data; }
			// The round trip is exact for any enum member whose number fits in a uint. Setting a
			// member and reading it back returns that same member.
			set { m_Texture2DMinFilter_19.m_data = (uint)value; }
		}
			
		/// <summary>
		/// Categories use two-digit unit numbers. If the browser sorts category names as text,
		/// "TextureUnit20" falls between "TextureUnit19" and "TextureUnit21". An unpadded
		/// "TextureUnit2" would instead land between "TextureUnit19" and "TextureUnit20", because
		/// '2' sorts after '1' and "TextureUnit2" is a prefix of "TextureUnit20".
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit20")]
		[Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		public Texture2DMinFilter_type Texture2DMinFilter_20 {
			// The raw m_data value is reinterpreted as a minification filter. The enum's member
			// numbers must match the numbers stored in m_data for the display to name the right
			// filter.
			get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_20.m_data; }
			// A value written here lands only in unit 20's backing member. Every other unit keeps
			// its own value, so setting one unit never changes another.
			set { m_Texture2DMinFilter_20.m_data = (uint)value; }
		}
			
		/// <summary>
		/// The Description text is the same on every minification property. Changing the wording
		/// means editing each copy, or different units will show different help.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit21")]
		[Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		public Texture2DMinFilter_type Texture2DMinFilter_21 {
			// Example: if m_data holds the number the enum gives one of its members, this returns
			// that member. If it holds a number the enum does not define, Enum.ToString yields the
			// bare digits, so a browser shows a number instead of a filter name.
			get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_21.m_data; }
			// The cast back to uint keeps the enum's numeric value, so for a non-negative member
			// the stored number is the member's own number.
			set { m_Texture2DMinFilter_21.m_data = (uint)value; }
		}
			
		/// <summary>
		/// The escaped "\n\n" sequences in the description split the help text into one paragraph
		/// per filter mode when the browser renders it.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit22")]
		[Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		public Texture2DMinFilter_type Texture2DMinFilter_22 {
			// Returns the current stored state on every call, not a snapshot. A change made
			// through the backing member by other code shows up here at once.
			get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_22.m_data; }
			// The ReadOnly attribute only shapes the browser, so this setter remains the way code
			// changes unit 22's stored filter.
			set { m_Texture2DMinFilter_22.m_data = (uint)value; }
		}
			
		/// <summary>
		/// As with its neighbours, the property suffix, the category label and the backing member
		/// all carry the same number, here 23.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit23")]
		[Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		public Texture2DMinFilter_type Texture2DMinFilter_23 {
			// Reads unit 23's m_data and converts it as is. The property itself places no limit on
			// which numbers can appear.
			get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_23.m_data; }
			// Writes the enum's number into unit 23's slot, and the next read of
			// Texture2DMinFilter_23 returns it.
			set { m_Texture2DMinFilter_23.m_data = (uint)value; }
		}
			
		/// <summary>
		/// The three attributes are read through reflection by component-model consumers such as a
		/// property grid. They have no effect on code that uses the property directly.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit24")]
		[Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		public Texture2DMinFilter_type Texture2DMinFilter_24 {
			// Same conversion as the other units, applied to unit 24's backing member alone.
			get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_24.m_data; }
			// Overwrites unit 24's stored number with no comparison to the old value, so setting
			// the same filter twice leaves the state unchanged.
			set { m_Texture2DMinFilter_24.m_data = (uint)value; }
		}
			
		/// <summary>
		/// These attributes appear in a different order than on the other units. Attribute order
		/// carries no meaning in C#, so this entry behaves the same, filed under unit 25 with the
		/// same help text and read-only display.
		/// </summary>
		[Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		[Category("TextureUnit25")]
		[ReadOnly(true)]
		public Texture2DMinFilter_type Texture2DMinFilter_25 {
			// Converts unit 25's raw value to the minification enum, with the same lack of range
			// checking as every other getter here.
			get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_25.m_data; }
			// Stores into unit 25's m_data; the category spelling above must still read
			// "TextureUnit25" for this value to appear under that unit.
			set { m_Texture2DMinFilter_25.m_data = (uint)value; }
		}
			
		/// <summary>
		/// Unit 26 entry in the same layout. Renaming the property would change the name the
		/// browser shows, while the stored value stays with m_Texture2DMinFilter_26.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit26")]
		[Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		public Texture2DMinFilter_type Texture2DMinFilter_26 {
			// The getter is a pure read, so a browser refresh cannot change the stored state.
			get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_26.m_data; }
			// The enum-to-uint cast is the only transformation on the way in. The stored number is
			// exactly what the enum defines for the chosen member.
			set { m_Texture2DMinFilter_26.m_data = (uint)value; }
		}
			
		/// <summary>
		/// Unit 27 entry. It is read-only in the browser and writable from code, like every other
		/// property here.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit27")]
		[Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		public Texture2DMinFilter_type Texture2DMinFilter_27 {
			// Reads unit 27's raw number and reinterprets it. A zero in m_data comes back as
			// whatever member the enum numbers zero, or as an unnamed value if none is.
			get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_27.m_data; }
			// A write here is not mirrored to any other unit or to the magnification filter of the
			// same unit.
			set { m_Texture2DMinFilter_27.m_data = (uint)value; }
		}
			
		/// <summary>
		/// Unit 28 entry. The unit number appears three times, in the category, the property name
		/// and the backing member, and all three must change together if the numbering changes.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit28")]
		[Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		public Texture2DMinFilter_type Texture2DMinFilter_28 {
			// Converts unit 28's stored number on each call and keeps nothing between calls.
			get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_28.m_data; }
			// Replaces unit 28's stored number in place.
			set { m_Texture2DMinFilter_28.m_data = (uint)value; }
		}
			
		/// <summary>
		/// Unit 29 entry, same shape as its neighbours.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit29")]
		[Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		public Texture2DMinFilter_type Texture2DMinFilter_29 {
			// Returns unit 29's filter as the enum. Because of the shared backing member, a write
			// by any code to its m_data is visible here on the next call.
			get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_29.m_data; }
			// The setter stores into unit 29's slot only.
			set { m_Texture2DMinFilter_29.m_data = (uint)value; }
		}
			
		/// <summary>
		/// Unit 30 entry with the same help text and read-only browser display.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit30")]
		[Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		public Texture2DMinFilter_type Texture2DMinFilter_30 {
			// Reads unit 30's raw number and casts it to the minification enum without validation.
			get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_30.m_data; }
			// Writes unit 30's filter number. The value persists in the backing member, not in the
			// property.
			set { m_Texture2DMinFilter_30.m_data = (uint)value; }
		}
			
		/// <summary>
		/// Unit 31 has the highest unit number among these minification properties. Its category
		/// keeps the same two-digit pattern as the rest.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit31")]
		[Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		public Texture2DMinFilter_type Texture2DMinFilter_31 {
			// Same unchecked conversion as every other minification getter, applied to unit 31's
			// backing member.
			get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_31.m_data; }
			// Stores unit 31's filter number. This is the last minification setter before the
			// magnification properties begin.
			set { m_Texture2DMinFilter_31.m_data = (uint)value; }
		}
			
		/// <summary>
		/// The magnification properties use their own enum type. Their description lists only the
		/// nearest and linear modes, since OpenGL defines the mipmap modes for minification only.
		/// The category "TextureUnit00" places this entry in the same browser group as any unit 0
		/// entries that share that label.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit00")]
		[Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
		public Texture2DMagFilter_type Texture2DMagFilter_0 {
			// Same cast pattern, but to Texture2DMagFilter_type. Whether a stored number maps to a
			// named member depends only on that enum's members, not on the minification enum.
			get { return (Texture2DMagFilter_type)m_Texture2DMagFilter_0.m_data; }
			// Writes unit 0's magnification filter number into its own backing member, separate
			// from any minification value for the same unit.
			set { m_Texture2DMagFilter_0.m_data = (uint)value; }
		}
			
		/// <summary>
		/// Unit 1 magnification entry. It pairs with "TextureUnit01", so it groups with other unit
		/// 1 entries that use that exact label.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit01")]
		[Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
		public Texture2DMagFilter_type Texture2DMagFilter_1 {
			// Converts unit 1's stored magnification number to the enum. An undefined number comes
			// back as an unnamed value rather than an error.
			get { return (Texture2DMagFilter_type)m_Texture2DMagFilter_1.m_data; }
			// Stores the magnification filter's numeric value for unit 1. The next read of
			// Texture2DMagFilter_1 returns the same member.
			set { m_Texture2DMagFilter_1.m_data = (uint)value; }
		}
    }
}
