/*
 * Exposes the enable flag and the four plane-equation coefficients of six clip planes as read-only
 * properties for display in a property grid. Every property reads or writes the m_data of its own
 * storage object, and the constructor builds all 30 storage objects from the one GLState it is
 * given. A storage object's state key selects the kind of value (the enable flag, or coefficient
 * p1, p2, p3 or p4), and its index 0 to 5 selects the plane. The constructor must run before any
 * property is read, because the storage fields are null until then.
 */
using FrameElementsManaged;
using System.ComponentModel;
using System.Windows.Forms;



namespace Database.Liaisons.OpenGL.Structures;

public class GLClip_Planes : StateComponent
{
	/// <summary>
	/// Enable flags for planes 0 to 5, one per field; the numeric suffix is the plane number and
	/// matches the index passed to the storage constructor.
	/// </summary>
	private BoolStorage m_ClipPlaneEnabled_0;

	private BoolStorage m_ClipPlaneEnabled_1;

	private BoolStorage m_ClipPlaneEnabled_2;

	private BoolStorage m_ClipPlaneEnabled_3;

	private BoolStorage m_ClipPlaneEnabled_4;

	private BoolStorage m_ClipPlaneEnabled_5;

	/// <summary>
	/// First coefficient (p1) of each plane's equation. Fields sharing a suffix across P1 to P4
	/// together make up that plane's four coefficients.
	/// </summary>
	private FloatStorage m_ClipPlaneP1_0;

	private FloatStorage m_ClipPlaneP1_1;

	private FloatStorage m_ClipPlaneP1_2;

	private FloatStorage m_ClipPlaneP1_3;

	private FloatStorage m_ClipPlaneP1_4;

	private FloatStorage m_ClipPlaneP1_5;

	/// <summary>
	/// Second coefficient (p2) of each plane, indexed by the same plane suffix as the P1 fields.
	/// </summary>
	private FloatStorage m_ClipPlaneP2_0;

	private FloatStorage m_ClipPlaneP2_1;

	private FloatStorage m_ClipPlaneP2_2;

	private FloatStorage m_ClipPlaneP2_3;

	private FloatStorage m_ClipPlaneP2_4;

	private FloatStorage m_ClipPlaneP2_5;

	/// <summary>
	/// Third coefficient (p3) of each plane.
	/// </summary>
	private FloatStorage m_ClipPlaneP3_0;

	private FloatStorage m_ClipPlaneP3_1;

	private FloatStorage m_ClipPlaneP3_2;

	private FloatStorage m_ClipPlaneP3_3;

	private FloatStorage m_ClipPlaneP3_4;

	private FloatStorage m_ClipPlaneP3_5;

	/// <summary>
	/// Fourth coefficient (p4) of each plane.
	/// </summary>
	private FloatStorage m_ClipPlaneP4_0;

	private FloatStorage m_ClipPlaneP4_1;

	private FloatStorage m_ClipPlaneP4_2;

	private FloatStorage m_ClipPlaneP4_3;

	private FloatStorage m_ClipPlaneP4_4;

	private FloatStorage m_ClipPlaneP4_5;

	/// <summary>
	/// Held so that the constructor can hand the same GLState to every storage object. No property
	/// reads it after construction.
	/// </summary>
	private GLState m_liaison;

	/// <summary>
	/// Returns the fixed label under which this group of clip-plane properties is shown.
	/// </summary>
	public string GetComponentName()
	{
		return "Clip Planes";
	}

	/// <summary>
	/// Category puts the flag and the four coefficients of plane 0 under one "Plane 0" heading in a
	/// PropertyGrid. ReadOnly(true) only stops editing in the grid; code can still call the setter.
	/// </summary>
	[Category("Plane 0")]
	[Description("If enabled, clip geometry against user-defined clipping plane 0.")]
	[ReadOnly(true)]
	public bool ClipPlaneEnabled_0
	{
		get
		{
			// Returns whatever the storage currently holds; nothing is cached in this class.
			return m_ClipPlaneEnabled_0.m_data;
		}
		set
		{
			// Assigns the storage directly with no check of its own, so any bool the caller passes
			// is kept.
			m_ClipPlaneEnabled_0.m_data = value;
		}
	}

	/// <summary>
	/// Same pattern as plane 0, bound to the flag storage built with index 1.
	/// </summary>
	[Category("Plane 1")]
	[ReadOnly(true)]
	[Description("If enabled, clip geometry against user-defined clipping plane 1.")]
	public bool ClipPlaneEnabled_1
	{
		get
		{
			return m_ClipPlaneEnabled_1.m_data;
		}
		set
		{
			m_ClipPlaneEnabled_1.m_data = value;
		}
	}

	/// <summary>
	/// Bound to the flag storage built with index 2.
	/// </summary>
	[Category("Plane 2")]
	[ReadOnly(true)]
	[Description("If enabled, clip geometry against user-defined clipping plane 2.")]
	public bool ClipPlaneEnabled_2
	{
		get
		{
			return m_ClipPlaneEnabled_2.m_data;
		}
		set
		{
			m_ClipPlaneEnabled_2.m_data = value;
		}
	}

	/// <summary>
	/// Bound to the flag storage built with index 3.
	/// </summary>
	[Category("Plane 3")]
	[ReadOnly(true)]
	[Description("If enabled, clip geometry against user-defined clipping plane 3.")]
	public bool ClipPlaneEnabled_3
	{
		get
		{
			return m_ClipPlaneEnabled_3.m_data;
		}
		set
		{
			m_ClipPlaneEnabled_3.m_data = value;
		}
	}

	/// <summary>
	/// Bound to the flag storage built with index 4.
	/// </summary>
	[Category("Plane 4")]
	[ReadOnly(true)]
	[Description("If enabled, clip geometry against user-defined clipping plane 4.")]
	public bool ClipPlaneEnabled_4
	{
		get
		{
			return m_ClipPlaneEnabled_4.m_data;
		}
		set
		{
			m_ClipPlaneEnabled_4.m_data = value;
		}
	}

	/// <summary>
	/// Bound to the flag storage built with index 5, the last of the six planes.
	/// </summary>
	[Category("Plane 5")]
	[ReadOnly(true)]
	[Description("If enabled, clip geometry against user-defined clipping plane 5.")]
	public bool ClipPlaneEnabled_5
	{
		get
		{
			return m_ClipPlaneEnabled_5.m_data;
		}
		set
		{
			m_ClipPlaneEnabled_5.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p1 of plane 0. The shared "Plane 0" category lists it beside ClipPlaneEnabled_0
	/// and the other three coefficients of the same plane.
	/// </summary>
	[Category("Plane 0")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP1_0
	{
		get
		{
			// Returns the float held by the storage built with key CLIP_PLANE1_KEY and index 0.
			return m_ClipPlaneP1_0.m_data;
		}
		set
		{
			// Writes the float unchanged. No range is enforced, so any float value, including NaN,
			// is stored as given.
			m_ClipPlaneP1_0.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p1 of plane 1, backed by key CLIP_PLANE1_KEY and index 1.
	/// </summary>
	[Category("Plane 1")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP1_1
	{
		get
		{
			return m_ClipPlaneP1_1.m_data;
		}
		set
		{
			m_ClipPlaneP1_1.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p1 of plane 2, backed by key CLIP_PLANE1_KEY and index 2.
	/// </summary>
	[Category("Plane 2")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP1_2
	{
		get
		{
			return m_ClipPlaneP1_2.m_data;
		}
		set
		{
			m_ClipPlaneP1_2.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p1 of plane 3, backed by key CLIP_PLANE1_KEY and index 3.
	/// </summary>
	[Category("Plane 3")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP1_3
	{
		get
		{
			return m_ClipPlaneP1_3.m_data;
		}
		set
		{
			m_ClipPlaneP1_3.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p1 of plane 4, backed by key CLIP_PLANE1_KEY and index 4.
	/// </summary>
	[Category("Plane 4")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP1_4
	{
		get
		{
			return m_ClipPlaneP1_4.m_data;
		}
		set
		{
			m_ClipPlaneP1_4.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p1 of plane 5, backed by key CLIP_PLANE1_KEY and index 5.
	/// </summary>
	[Category("Plane 5")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP1_5
	{
		get
		{
			return m_ClipPlaneP1_5.m_data;
		}
		set
		{
			m_ClipPlaneP1_5.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p2 of plane 0. The suffix still names the plane, while the storage key
	/// (CLIP_PLANE2_KEY) names the coefficient.
	/// </summary>
	[Category("Plane 0")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP2_0
	{
		get
		{
			return m_ClipPlaneP2_0.m_data;
		}
		set
		{
			m_ClipPlaneP2_0.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p2 of plane 1, backed by key CLIP_PLANE2_KEY and index 1.
	/// </summary>
	[Category("Plane 1")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP2_1
	{
		get
		{
			return m_ClipPlaneP2_1.m_data;
		}
		set
		{
			m_ClipPlaneP2_1.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p2 of plane 2.
	/// </summary>
	[Category("Plane 2")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP2_2
	{
		get
		{
			return m_ClipPlaneP2_2.m_data;
		}
		set
		{
			m_ClipPlaneP2_2.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p2 of plane 3.
	/// </summary>
	[Category("Plane 3")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP2_3
	{
		get
		{
			return m_ClipPlaneP2_3.m_data;
		}
		set
		{
			m_ClipPlaneP2_3.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p2 of plane 4.
	/// </summary>
	[Category("Plane 4")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP2_4
	{
		get
		{
			return m_ClipPlaneP2_4.m_data;
		}
		set
		{
			m_ClipPlaneP2_4.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p2 of plane 5.
	/// </summary>
	[Category("Plane 5")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP2_5
	{
		get
		{
			return m_ClipPlaneP2_5.m_data;
		}
		set
		{
			m_ClipPlaneP2_5.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p3 of plane 0, backed by key CLIP_PLANE3_KEY and index 0.
	/// </summary>
	[Category("Plane 0")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP3_0
	{
		get
		{
			return m_ClipPlaneP3_0.m_data;
		}
		set
		{
			m_ClipPlaneP3_0.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p3 of plane 1.
	/// </summary>
	[Category("Plane 1")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP3_1
	{
		get
		{
			return m_ClipPlaneP3_1.m_data;
		}
		set
		{
			m_ClipPlaneP3_1.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p3 of plane 2.
	/// </summary>
	[Category("Plane 2")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP3_2
	{
		get
		{
			return m_ClipPlaneP3_2.m_data;
		}
		set
		{
			m_ClipPlaneP3_2.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p3 of plane 3.
	/// </summary>
	[Category("Plane 3")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP3_3
	{
		get
		{
			return m_ClipPlaneP3_3.m_data;
		}
		set
		{
			m_ClipPlaneP3_3.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p3 of plane 4.
	/// </summary>
	[Category("Plane 4")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP3_4
	{
		get
		{
			return m_ClipPlaneP3_4.m_data;
		}
		set
		{
			m_ClipPlaneP3_4.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p3 of plane 5.
	/// </summary>
	[Category("Plane 5")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP3_5
	{
		get
		{
			return m_ClipPlaneP3_5.m_data;
		}
		set
		{
			m_ClipPlaneP3_5.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p4 of plane 0, backed by key CLIP_PLANE4_KEY and index 0.
	/// </summary>
	[Category("Plane 0")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP4_0
	{
		get
		{
			return m_ClipPlaneP4_0.m_data;
		}
		set
		{
			m_ClipPlaneP4_0.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p4 of plane 1.
	/// </summary>
	[Category("Plane 1")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP4_1
	{
		get
		{
			return m_ClipPlaneP4_1.m_data;
		}
		set
		{
			m_ClipPlaneP4_1.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p4 of plane 2.
	/// </summary>
	[Category("Plane 2")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP4_2
	{
		get
		{
			return m_ClipPlaneP4_2.m_data;
		}
		set
		{
			m_ClipPlaneP4_2.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p4 of plane 3.
	/// </summary>
	[Category("Plane 3")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP4_3
	{
		get
		{
			return m_ClipPlaneP4_3.m_data;
		}
		set
		{
			m_ClipPlaneP4_3.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p4 of plane 4.
	/// </summary>
	[Category("Plane 4")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP4_4
	{
		get
		{
			return m_ClipPlaneP4_4.m_data;
		}
		set
		{
			m_ClipPlaneP4_4.m_data = value;
		}
	}

	/// <summary>
	/// Coefficient p4 of plane 5, the last of the 24 coefficient properties.
	/// </summary>
	[Category("Plane 5")]
	[ReadOnly(true)]
	[Description("Specifies the address of an array of four fixed-point or floating-point values. These are the coefficients of a plane equation in object coordinates: p1, p2, p3, and p4, in that order.")]
	public float ClipPlaneP4_5
	{
		get
		{
			return m_ClipPlaneP4_5.m_data;
		}
		set
		{
			m_ClipPlaneP4_5.m_data = value;
		}
	}

	/// <summary>
	/// Builds every storage object. Until this runs, every property would dereference a null field.
	/// </summary>
	public GLClip_Planes(GLState liaison)
		: base()
	{
		// Must come first, because each storage constructor below receives m_liaison. Moving this
		// line down would pass null to those constructors.
		m_liaison = liaison;
		// The six enable flags all share CLIP_PLANE0_KEY and differ only in index 0 to 5. Each
		// starts at false, so every plane begins disabled.
		m_ClipPlaneEnabled_0 = new BoolStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE0_KEY, 0, false);
		m_ClipPlaneEnabled_1 = new BoolStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE0_KEY, 1, false);
		m_ClipPlaneEnabled_2 = new BoolStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE0_KEY, 2, false);
		m_ClipPlaneEnabled_3 = new BoolStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE0_KEY, 3, false);
		m_ClipPlaneEnabled_4 = new BoolStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE0_KEY, 4, false);
		m_ClipPlaneEnabled_5 = new BoolStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE0_KEY, 5, false);

		// Key CLIP_PLANE1_KEY identifies coefficient p1, and the index picks the plane. For
		// example, m_ClipPlaneP1_3 is (CLIP_PLANE1_KEY, index 3), which is p1 of plane 3. Every
		// coefficient starts at 0.
		m_ClipPlaneP1_0 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE1_KEY, 0, 0);
		m_ClipPlaneP1_1 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE1_KEY, 1, 0);
		m_ClipPlaneP1_2 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE1_KEY, 2, 0);
		m_ClipPlaneP1_3 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE1_KEY, 3, 0);
		m_ClipPlaneP1_4 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE1_KEY, 4, 0);
		m_ClipPlaneP1_5 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE1_KEY, 5, 0);

		// The same layout for p2: key CLIP_PLANE2_KEY, with indexes 0 to 5 for planes 0 to 5.
		m_ClipPlaneP2_0 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE2_KEY, 0, 0);
		m_ClipPlaneP2_1 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE2_KEY, 1, 0);
		m_ClipPlaneP2_2 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE2_KEY, 2, 0);
		m_ClipPlaneP2_3 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE2_KEY, 3, 0);
		m_ClipPlaneP2_4 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE2_KEY, 4, 0);
		m_ClipPlaneP2_5 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE2_KEY, 5, 0);

		// The same layout for p3 under CLIP_PLANE3_KEY.
		m_ClipPlaneP3_0 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE3_KEY, 0, 0);
		m_ClipPlaneP3_1 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE3_KEY, 1, 0);
		m_ClipPlaneP3_2 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE3_KEY, 2, 0);
		m_ClipPlaneP3_3 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE3_KEY, 3, 0);
		m_ClipPlaneP3_4 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE3_KEY, 4, 0);
		m_ClipPlaneP3_5 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE3_KEY, 5, 0);

		// The same layout for p4 under CLIP_PLANE4_KEY. Changing a key or index pair here rebinds
		// the matching property to a different value.
		m_ClipPlaneP4_0 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE4_KEY, 0, 0);
		m_ClipPlaneP4_1 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE4_KEY, 1, 0);
		m_ClipPlaneP4_2 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE4_KEY, 2, 0);
		m_ClipPlaneP4_3 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE4_KEY, 3, 0);
		m_ClipPlaneP4_4 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE4_KEY, 4, 0);
		m_ClipPlaneP4_5 = new FloatStorage(m_liaison, GL_STATE_KEY.CLIP_PLANE4_KEY, 5, 0);
	}
}
