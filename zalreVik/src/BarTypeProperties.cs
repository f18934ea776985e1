/*
 * Describes one bar type: a name and the colors for its unselected, selected and partially
 * selected states. Component-model attributes supply the category, display name, description and
 * default value that property grids and data binding show.
 */
using System.ComponentModel;              // for Category, Description etc
using System.Drawing;

namespace zalreVik
{
	[Description("Attributes for a single bar type")]
	[DisplayName("BarTypePropertiesDisplayName")]
	[Category("BarTypePropertiesCategory")]
	public class BarTypeProperties
	{
		[Bindable(true),
		DefaultValue("Default"),
		Category("Appearance"),
		DisplayName("Name"),
		Description("Name of the this bar type")]
		public string name { get; set; }

		/// <summary>
		/// DefaultValue does not set the property; it only tells designers which value counts as
		/// the default.
		/// </summary>
		[Bindable(true),
		DefaultValue(typeof(Color), "5,5,200,0"),
		Category("Appearance"),
		DisplayName("ColorWhenUnselected"),
		Description("Color of the bar(s) when they are in their normal/unselected state")]
		public Color normal { get; set; }

		[Bindable(true), DefaultValue(typeof(Color), "250,220,5,0"),
				Category("Appearance"),
				DisplayName("ColorWhenSelected"),
				Description("Color of the bar(s) when they are in selected/highlighted")]
		public Color selected { get; set; }

		/// <summary>
		/// Has no attributes, so it gets no category, description or default value.
		/// </summary>
		public Color partialSelected { get; set; }
	}
}
