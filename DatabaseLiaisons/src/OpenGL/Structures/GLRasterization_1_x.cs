/*
 * Presents rasterization settings (face culling, depth testing, depth range, line width and
 * smoothing, logic op and polygon offset) as read-only, categorized properties for a property
 * grid. Each property wraps one storage object created in the constructor from the shared GLState,
 * a state key, index 0 and a default value. Enum-typed properties keep raw uint codes in
 * EnumStorage and cast them to and from the nested enums. The nested enums therefore carry the
 * numeric codes themselves, so that a stored number maps back to a named member.
 */
using FrameElementsManaged;
using System.ComponentModel;
using System.Windows.Forms;



namespace Database.Liaisons.OpenGL.Structures;

public class GLRasterization_1_x : StateComponent
{
	/// <summary>
	/// Member values are the numeric codes held in m_CullFace. The getter casts the stored uint
	/// straight to this type, so these values must match what the storage holds.
	/// </summary>
	public enum CullFace_type
	{
		GL_FRONT = 1028,
		GL_BACK = 1029,
		GL_FRONT_AND_BACK = 1032
	}

	/// <summary>
	/// Depth comparison functions, with codes 512 to 519 stored raw in m_DepthFunc.
	/// </summary>
	public enum DepthFunc_type
	{
		GL_NEVER = 512,
		GL_LESS = 513,
		GL_EQUAL = 514,
		GL_LEQUAL = 515,
		GL_GREATER = 516,
		GL_NOTEQUAL = 517,
		GL_GEQUAL = 518,
		GL_ALWAYS = 519
	}

	/// <summary>
	/// Logic operations, with codes 5376 to 5391. Declaration order differs from numeric order, but
	/// only the assigned values matter for the casts.
	/// </summary>
	public enum LogicOp_type
	{
		GL_CLEAR = 5376,
		GL_SET = 5391,
		GL_COPY = 5379,
		GL_COPY_INVERTED = 5388,
		GL_NOOP = 5381,
		GL_INVERT = 5386,
		GL_AND = 5377,
		GL_NAND = 5390,
		GL_OR = 5383,
		GL_NOR = 5384,
		GL_XOR = 5382,
		GL_EQUIV = 5385,
		GL_AND_REVERSE = 5378,
		GL_AND_INVERTED = 5380,
		GL_OR_REVERSE = 5387,
		GL_OR_INVERTED = 5389
	}

	/// <summary>
	/// Holds a raw uint code, read back through CullFace_type.
	/// </summary>
	private EnumStorage m_CullFace;

	private BoolStorage m_CullFaceEnabled;

	private BoolStorage m_DepthTestEnabled;

	private EnumStorage m_DepthFunc;

	private BoolStorage m_DepthMask;

	/// <summary>
	/// Near and far ends of the depth range, which start at 0 and 1 respectively.
	/// </summary>
	private FloatStorage m_DepthRangeNear;

	private FloatStorage m_DepthRangeFar;

	private FloatStorage m_LineWidth;

	private BoolStorage m_LineSmoothEnabled;

	private EnumStorage m_LogicOp;

	private BoolStorage m_LogicEnabled;

	private BoolStorage m_PolygonOffsetEnabled;

	private FloatStorage m_PolygonOffsetFactor;

	private FloatStorage m_PolygonOffsetUnits;

	/// <summary>
	/// Passed to every storage object in the constructor and not used after that.
	/// </summary>
	private GLState m_liaison;

	/// <summary>
	/// Returns the fixed label for this group of settings.
	/// </summary>
	public string GetComponentName()
	{
		return "Rasterization 1.x";
	}

	[Category("Culling")]
	[Description("Specifies whether front- or back-facing polygons are culled.")]
	[ReadOnly(true)]
	public CullFace_type CullFace
	{
		get
		{
			// The cast never fails. A stored 1029 reads as GL_BACK, while a code that matches no
			// member comes back as an unnamed numeric enum value.
			return (CullFace_type)m_CullFace.m_data;
		}
		set
		{
			// The enum is cast to uint before being stored. For example, GL_FRONT_AND_BACK is
			// stored as 1032u.
			m_CullFace.m_data = (uint)value;
		}
	}

	[ReadOnly(true)]
	[Category("Culling")]
	[Description("If enabled, cull polygons based on their winding in window coordinates.")]
	public bool CullFaceEnabled
	{
		get
		{
			return m_CullFaceEnabled.m_data;
		}
		set
		{
			m_CullFaceEnabled.m_data = value;
		}
	}

	[ReadOnly(true)]
	[Category("Depth Testing")]
	[Description("If enabled, do depth comparisons and update the depth buffer.")]
	public bool DepthTestEnabled
	{
		get
		{
			return m_DepthTestEnabled.m_data;
		}
		set
		{
			m_DepthTestEnabled.m_data = value;
		}
	}

	/// <summary>
	/// The \n escapes in Description put one comparison function per line in the grid's help text.
	/// </summary>
	[ReadOnly(true)]
	[Category("Depth Testing")]
	[Description("GL_NEVER Never passes.\nGL_LESS Passes if the incoming depth value is less than the stored depth value.\nGL_EQUAL Passes if the incoming depth value is equal to the stored depth value.\nGL_LEQUAL Passes if the incoming depth value is less than or equal to the stored depth value.\nGL_GREATER Passes if the incoming depth value is greater than the stored depth value.\nGL_NOTEQUAL Passes if the incoming depth value is not equal to the stored depth value.\nGL_GEQUAL Passes if the incoming depth value is greater than or equal to the stored depth value.\nGL_ALWAYS Always passes.")]
	public DepthFunc_type DepthFunc
	{
		get
		{
			// The same unchecked cast as in CullFace: 513 reads as GL_LESS.
			return (DepthFunc_type)m_DepthFunc.m_data;
		}
		set
		{
			m_DepthFunc.m_data = (uint)value;
		}
	}

	[ReadOnly(true)]
	[Category("Depth Testing")]
	[Description("Specifies whether the depth buffer is enabled for writing.")]
	public bool DepthMask
	{
		get
		{
			return m_DepthMask.m_data;
		}
		set
		{
			m_DepthMask.m_data = value;
		}
	}

	[ReadOnly(true)]
	[Category("Depth Testing")]
	[Description("Specifies the mapping of the near clipping plane to window coordinates.")]
	public float DepthRangeNear
	{
		get
		{
			return m_DepthRangeNear.m_data;
		}
		set
		{
			m_DepthRangeNear.m_data = value;
		}
	}

	[ReadOnly(true)]
	[Category("Depth Testing")]
	[Description("Specifies the mapping of the far clipping plane to window coordinates.")]
	public float DepthRangeFar
	{
		get
		{
			return m_DepthRangeFar.m_data;
		}
		set
		{
			m_DepthRangeFar.m_data = value;
		}
	}

	[ReadOnly(true)]
	[Description("Specifies the width of rasterized lines.")]
	[Category("LineWidth")]
	public float LineWidth
	{
		get
		{
			return m_LineWidth.m_data;
		}
		set
		{
			m_LineWidth.m_data = value;
		}
	}

	[Category("LineWidth")]
	[ReadOnly(true)]
	[Description("Enables line antialiasing.")]
	public bool LineSmoothEnabled
	{
		get
		{
			return m_LineSmoothEnabled.m_data;
		}
		set
		{
			m_LineSmoothEnabled.m_data = value;
		}
	}

	[Category("Logic")]
	[ReadOnly(true)]
	[Description("Specifies a logical operation that, when enabled, is applied between the incoming color and the color at the corresponding location in the frame buffer. ")]
	public LogicOp_type LogicOp
	{
		get
		{
			// The same unchecked cast: 5381 reads as GL_NOOP.
			return (LogicOp_type)m_LogicOp.m_data;
		}
		set
		{
			m_LogicOp.m_data = (uint)value;
		}
	}

	[Category("Logic")]
	[ReadOnly(true)]
	[Description("Enables logic operation.")]
	public bool LogicEnabled
	{
		get
		{
			return m_LogicEnabled.m_data;
		}
		set
		{
			m_LogicEnabled.m_data = value;
		}
	}

	[ReadOnly(true)]
	[Description("If enabled, an offset is added to depth values of a polygon's fragments before the depth comparison is performed.")]
	[Category("PolygonOffset")]
	public bool PolygonOffsetEnabled
	{
		get
		{
			return m_PolygonOffsetEnabled.m_data;
		}
		set
		{
			m_PolygonOffsetEnabled.m_data = value;
		}
	}

	[Category("PolygonOffset")]
	[ReadOnly(true)]
	[Description("Specifies a scale factor that is used to create a variable depth offset for each polygon.")]
	public float PolygonOffsetFactor
	{
		get
		{
			return m_PolygonOffsetFactor.m_data;
		}
		set
		{
			m_PolygonOffsetFactor.m_data = value;
		}
	}

	[Description("Is multiplied by an implementation-specific value to create a constant depth offset. ")]
	[Category("PolygonOffset")]
	[ReadOnly(true)]
	public float PolygonOffsetUnits
	{
		get
		{
			return m_PolygonOffsetUnits.m_data;
		}
		set
		{
			m_PolygonOffsetUnits.m_data = value;
		}
	}

	/// <summary>
	/// Creates all 14 storage objects. Every property dereferences one of them, so none can be used
	/// before this runs.
	/// </summary>
	public GLRasterization_1_x(GLState liaison)
		: base()
	{
		// Assigned first because each storage constructor below receives m_liaison.
		m_liaison = liaison;
		// The default of 1029u equals CullFace_type.GL_BACK, so CullFace starts as GL_BACK.
		m_CullFace = new EnumStorage(m_liaison, GL_STATE_KEY.CULL_FACE_KEY, 0, 1029u);
		m_CullFaceEnabled = new BoolStorage(m_liaison, GL_STATE_KEY.CULL_FACE_ENABLE_KEY, 0, false);
		m_DepthTestEnabled = new BoolStorage(m_liaison, GL_STATE_KEY.DEPTH_TEST_KEY, 0, false);
		// The default of 513u equals DepthFunc_type.GL_LESS.
		m_DepthFunc = new EnumStorage(m_liaison, GL_STATE_KEY.DEPTH_FUNC_KEY, 0, 513u);
		// This is the only flag that starts true. All the other bool defaults here are false.
		m_DepthMask = new BoolStorage(m_liaison, GL_STATE_KEY.DEPTH_WRITEMASK_KEY, 0, true);
		m_DepthRangeNear = new FloatStorage(m_liaison, GL_STATE_KEY.DEPTH_RANGE_NEAR_KEY, 0, 0f);
		m_DepthRangeFar = new FloatStorage(m_liaison, GL_STATE_KEY.DEPTH_RANGE_FAR_KEY, 0, 1f);
		m_LineWidth = new FloatStorage(m_liaison, GL_STATE_KEY.LINE_WIDTH_KEY, 0, 1f);
		m_LineSmoothEnabled = new BoolStorage(m_liaison, GL_STATE_KEY.LINE_SMOOTH_ENABLE_KEY, 0, false);
		// The default of 5381u equals LogicOp_type.GL_NOOP.
		m_LogicOp = new EnumStorage(m_liaison, GL_STATE_KEY.LOGICOP_MODE_KEY, 0, 5381u);
		m_LogicEnabled = new BoolStorage(m_liaison, GL_STATE_KEY.LOGIC_OP_ENABLE_KEY, 0, false);
		m_PolygonOffsetEnabled = new BoolStorage(m_liaison, GL_STATE_KEY.POLYGON_OFFSET_ENABLE_KEY, 0, false);
		m_PolygonOffsetFactor = new FloatStorage(m_liaison, GL_STATE_KEY.POLYGON_OFFSET_FACTOR_KEY, 0, 0f);
		m_PolygonOffsetUnits = new FloatStorage(m_liaison, GL_STATE_KEY.POLYGON_OFFSET_UNITS_KEY, 0, 0f);
	}
}
