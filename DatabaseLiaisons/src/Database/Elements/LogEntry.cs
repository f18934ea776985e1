/*
 * Element for one recorded call, holding its call type and a log entry liaison from
 * LiaisonsBase.MisterOfficer.SudoMakeMeALogEntry for its ID. Marker is a log entry of type
 * CT_MARKER with an editable name.
 */
using System;
using DBCommon;
using Database.Liaisons;

namespace Database.Elements
{
    /// <summary>
    /// This object represents a LogEntry element
    /// </summary>
    public class LogEntry : Element
    {
        private readonly CALL_TYPE m_type;

        public LogEntry(ID id, CALL_TYPE callType)
            : base(id)
        {
            m_liaison = LiaisonsBase.MisterOfficer.SudoMakeMeALogEntry(id);
            m_type = callType;
        }

        public CALL_TYPE Type
        {
            get { return m_type; }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the stored liaison is not a Liaisons.LogEntry.
        /// </summary>
        public Liaisons.LogEntry MyLiaison
        {
            get { return (Liaisons.LogEntry)m_liaison; }
        }

        /// <summary>
        /// Gets a new liaison from the same factory for the same ID; the call type stays as it was.
        /// </summary>
        public override void ClearLiaisons()
        { m_liaison = LiaisonsBase.MisterOfficer.SudoMakeMeALogEntry(m_id); }
    }

    /// <summary>
    /// Defines a Marker log entry.
    /// </summary>
    public class Marker : LogEntry
    {
        private string m_name;

        public Marker(ID id)
            : base(id, CALL_TYPE.CT_MARKER)
        {
            // Default name, kept until the Name setter changes it.
            m_name = LocalizationStrings.Marker;
        }

        public string Name
        { get { return m_name; } set { m_name = value; } }
    }
}
