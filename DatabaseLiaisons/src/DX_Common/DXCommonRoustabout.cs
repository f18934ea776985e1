/*
 * Abstract subclass of Roustabout that adds no members and passes the desired erg ids straight to
 * the base constructor.
 */
using System.Collections.Generic;
using DBCommon;
using Database.Elements;
using GT;
using Database.Liaisons;

namespace Database.Liaisons.DX_Common
{
    public abstract class DXCommonRoustabout : Roustabout
    {
        public DXCommonRoustabout(List<ID> desiredErgIDs)
            : base(desiredErgIDs)
        {
        }
    }
}
