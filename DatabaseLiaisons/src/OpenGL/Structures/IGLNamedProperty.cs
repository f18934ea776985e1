using System.Collections.Generic;

namespace Database.Liaisons.OpenGL.Structures
{
    // Access to named properties of an OpenGL structure.
    public interface IGLNamedProperty
    {
        /// <summary>
        /// Names returned by GetNames are valid keys here; GetKeyName gives the one that identifies
        /// the structure.
        /// </summary>
        object GetProperty(string name);
        List<string> GetNames();
        string GetKeyName();
    }
}
