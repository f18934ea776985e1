using System;

namespace GT.Test
{
    /// <summary>Marks a class or method that is not covered by automated tests.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class NotTestableAttribute : Attribute
    {
    }
}
