using System;

namespace GT
{
	/// <summary>
	/// Marks a member that is only reached by late binding, so it is not taken for unused.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor)]
	public sealed class AlwaysUsedAttribute : Attribute
	{
	}
}
