using System;
using System.Security.Cryptography;
using System.Windows.Forms;

using DBCommon;

namespace Database.Elements
{
    /// <summary>
    /// An Environment.  Environments contain logs of work done on them.
    /// </summary>
    public class Erg : LogEntry
    {
        /// <summary>
        /// An Erg is only a log entry tagged CALL_ERG; it adds no state of its own.
        /// </summary>
        public Erg(ID id)
            : base(id, DBCommon.CALL_TYPE.CALL_ERG)
        {

        }

    } // Erg

}
