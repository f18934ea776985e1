/*
 * Abstract handler notified with completed element IDs; per-ID arrival notice does nothing by
 * default.
 */
using System.Collections.Generic;
using DBCommon;

namespace Database.CallbackHandlers
{
	public abstract class ElementCallbackHandler
	{
		public abstract void Complete(List<DBCommon.ID> ids);
		public virtual void IncrementalArrival(DBCommon.ID id)
		{
		}
	}
}
