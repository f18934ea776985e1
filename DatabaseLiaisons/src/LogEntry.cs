/*
 * Declares what each log entry liaison must report about its recorded call: ids, call text, call
 * type and subtype, parameters, resource references, primitive data, buffer-lock details and
 * render-target bindings. GeometryLoadingInfo bundles an element id, a state block and a position
 * index.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using Database.Elements;

namespace Database.Liaisons
{
    /// <summary>
    /// Information about loading a state block's geometry.
    /// </summary>
    public class GeometryLoadingInfo
    {
        public DBCommon.ID ergId;
        public StateBlock stateBlock;
        public uint positionIndex;
    };

    /// <summary>
    /// LogEntryLiaison class.
    /// </summary>
    public abstract class LogEntry : LiaisonsBase
    {
        public LogEntry(DBCommon.ID elementId)
            : base(elementId) { }

        public string GetCall()
        {
            // Uses the friendly form of the call text.
            return this.GetCall(true);
        }

        public abstract uint GetParentId();
        public abstract uint GetObjectId();

        public abstract string GetCall(bool friendly);

        public abstract DBCommon.CALL_TYPE GetCallType();

        public abstract DBCommon.CALL_SUB_TYPE GetCallSubType();

        /// <summary>
        /// Returns whether the call is a buffer lock; the out values give the buffer, its data
        /// block, and the locked range as an offset and size.
        /// </summary>
        public abstract bool IsBufferLockCall(out DBCommon.ID bufferId, out DBCommon.ID dataBlockId, out uint offset, out int size);

        /// <summary>
        /// Parameters come back as name-value pairs, with hr filled as an out value beside them.
        /// </summary>
        public abstract NameValueCollection GetParams(out uint hr);

        public abstract DBCommon.ID GetStateBlockAssociation();

        public abstract string GetNameIfAvailable();

        public abstract DBCommon.ID GetResourceReference(bool bSourceSurface);

        public abstract string GetPrimitiveType();

        public abstract uint GetPrimitiveCount();

        public abstract void GetStretchRectParameters(out DBCommon.ID sourceSurface, out DBCommon.ID destSurface);

        /// <summary>
        /// Both are passed by ref, so an implementation can change or replace the caller's
        /// render-target list and depth-stencil id based on this entry.
        /// </summary>
        public abstract void UpdateRenderTargetsBindings(Database.Elements.LogEntry logEntry,
            ref List<DBCommon.ID> renderTargets, ref DBCommon.ID depthStencil);
    }
}
