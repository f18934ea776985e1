/*
 * Wraps an element whose liaison is a State made by LiaisonsBase.MisterOfficer.SudoMakeMeAState
 * for the element's ID. MyOriginalLiaison builds a new State and fills it synchronously from
 * FrameDB.MrsCutie.
 */
using DBCommon;
using Database.Liaisons;

namespace Database.Elements
{
    public class StateBlock: Element
    {
        public StateBlock(ID id)
            : base(id)
        {
            m_liaison = (LiaisonsBase.MisterOfficer.SudoMakeMeAState(id));
        }

        public State MyLiaison
        {
            get
            {
                return (State)m_liaison;
            }
        }

        public State MyOriginalLiaison
        {
            get
            {
                State retVal = LiaisonsBase.MisterOfficer.SudoMakeMeAState(m_id);
                FrameDB.MrsCutie.GetSynchronousElementData(m_id, retVal);
                return retVal;
            }
        }

        public override void ClearLiaisons()
        {
            m_liaison = LiaisonsBase.MisterOfficer.SudoMakeMeAState(m_id);
        }

        public override void InvalidateModifiedLiaison()
        {
            // Copies both the buffer and the subtype, so the working liaison again matches the
            // stored data. Each access to MyOriginalLiaison does its own synchronous read.
            m_liaison.FromBuffer(MyOriginalLiaison.ToBuffer(), MyOriginalLiaison.SubType);
        }
    }
}
