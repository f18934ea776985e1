/*
 * Translates object-model types and relation kinds to and from their database and trace encodings,
 * using six static dictionaries that start empty. init must run before any lookup; until then, and
 * for any value it never adds, each lookup method throws KeyNotFoundException from the dictionary
 * indexer. Object types are mapped both ways in one pass over the PaObjectType enum, which packs
 * each value's class into the top bits of a byte. The relation tables are filled entry by entry.
 * The trace-to-model table is many-to-one, so converting a trace relation to the model and back
 * can give a different trace value.
 */
using System.Collections.Generic;
using GT.TraceAnalysis;

namespace PaCore.DataBase
{
    using InputTypeMap = Dictionary<byte, PaCore.PaObjectModel.PaObjectType>;
    using OutputTypeMap = Dictionary<PaCore.PaObjectModel.PaObjectType, byte>;
    using LiftTable = Dictionary<TAL_RELATION, PaCore.PaObjectModel.RelationType>;
    using ProblemTable = Dictionary<PaCore.PaObjectModel.RelationType, TAL_RELATION>;
    using LabelTable = Dictionary<dbTypeConverter.__itt_relation, PaCore.PaObjectModel.RelationType>;
    using RewriteTable = Dictionary<PaCore.PaObjectModel.RelationType, dbTypeConverter.__itt_relation>;

    static class dbTypeConverter
    {
        /// <summary>
        /// Both object-type maps are filled by the same loop in init, so each is the inverse of the
        /// other except where two enum values produce the same code.
        /// </summary>
        static private InputTypeMap s_DbType2PaType = new InputTypeMap();
        static private OutputTypeMap s_PaType2DbType = new OutputTypeMap();
        static private LiftTable s_TalRelation2PaRelation = new LiftTable();
        static private ProblemTable s_PaRelation2TalRelation = new ProblemTable();
        static private LabelTable s_IttRelation2PaRelation = new LabelTable();
        static private RewriteTable s_PaRelation2IttRelation = new RewriteTable();
        /// <summary>
        /// Code stored for the enum's zero value; every other code carries exactly one of the three
        /// class bits below.
        /// </summary>
        internal const byte B_UNKNOWN_TYPE = (byte)0;
        /// <summary>
        /// The class bits are the top three bits of the code; B_DESCRIPTIVE - 1 (0x1F) masks the
        /// low five bits, which are kept from the enum value.
        /// </summary>
        private const byte B_DETAIL = (byte)0x80;
        private const byte B_ORGANIZATIONAL = (byte)0x40;
        private const byte B_DESCRIPTIVE = (byte)0x20;

        /// <summary>
        /// Throws KeyNotFoundException for the two mask values, which init skips, and for every
        /// value if init has not run.
        /// </summary>
        public static byte PaType2DbType(PaCore.PaObjectModel.PaObjectType paType)
        {
            return s_PaType2DbType[paType];
        }

        public static PaCore.PaObjectModel.PaObjectType DbType2PaType(byte dbType)
        {
            return s_DbType2PaType[dbType];
        }

        /// <summary>
        /// Only the six direct IS_ values and the eight CAUSE_ values that init adds are accepted;
        /// any other TAL_RELATION throws.
        /// </summary>
        public static PaCore.PaObjectModel.RelationType TalRelation2PaRelation(TAL_RELATION rel)
        {
            return s_TalRelation2PaRelation[rel];
        }

        /// <summary>
        /// Returns the CAUSE_ form for each model relation, so a round trip need not return its
        /// input: TAL_RELATION_IS_DEPENDENT_ON becomes IsDependentOn, which converts back to
        /// TAL_RELATION_CAUSE_DEPENDENCY_TO.
        /// </summary>
        public static TAL_RELATION PaRelation2TalRelation(PaCore.PaObjectModel.RelationType rel)
        {
            return s_PaRelation2TalRelation[rel];
        }

        /// <summary>
        /// __itt_relation_is_unknown is never added to the table, so passing it throws.
        /// </summary>
        public static PaCore.PaObjectModel.RelationType IttRelation2PaRelation(__itt_relation rel)
        {
            return s_IttRelation2PaRelation[rel];
        }

        /// <summary>
        /// Declaration order sets the values: __itt_relation_is_unknown is 0 and
        /// __itt_relation_is_predecessor_to is 7.
        /// </summary>
        public enum __itt_relation
        {
            __itt_relation_is_unknown,
            __itt_relation_is_dependent_on, /**< "A is dependent on B" means that A cannot start until B completes */
            __itt_relation_is_sibling_of,   /**< "A is sibling of B" means that A and B were created as a group */
            __itt_relation_is_parent_of,    /**< "A is parent of B" means that A created B */
            __itt_relation_is_continuation_of, /**< "A is continuation of B" means that A assumes the dependencies of B */
            __itt_relation_is_child_of,        /**< "A is child of B" means that A was created by B (inverse of is_parent_of) */
            __itt_relation_is_continued_by,    /**< "A is continued by B" means that B assumes the dependencies of A (inverse of is_continuation_of) */
            __itt_relation_is_predecessor_to   /**< "A is predecessor to B" means that B cannot start until A completes (inverse of is_dependent_on) */
        };

        public static void init()
        {
            // Every enum value except the two masks gets a code: the low five bits of the value
            // are kept, and a class bit chosen from its ObjectClassMask bits replaces the rest.
            // For example, a detail-class value whose low byte is 0x23 keeps 0x03 and is coded
            // 0x83.
            foreach (PaCore.PaObjectModel.PaObjectType type in
                    System.Enum.GetValues(typeof(PaCore.PaObjectModel.PaObjectType)))
            {
                if (type == PaCore.PaObjectModel.PaObjectType.ObjectClassMask ||
                    type == PaCore.PaObjectModel.PaObjectType.ObjectKindMask)
                {
                    continue;
                }
                byte dbType;
                // Compares with the enum's zero value, which maps to B_UNKNOWN_TYPE whether or not
                // the enum gives it a name.
                if (type == 0)
                {
                    dbType = B_UNKNOWN_TYPE;
                }
                else if ((type & PaCore.PaObjectModel.PaObjectType.ObjectClassMask) == PaCore.PaObjectModel.PaObjectType.DetailObjects)
                {
                    // Only the low byte of the enum value is read, and then only its low five bits
                    // survive the mask.
                    dbType = (byte)(B_DETAIL | (((byte)type) & (B_DESCRIPTIVE-1)));
                }
                else if ((type & PaCore.PaObjectModel.PaObjectType.ObjectClassMask) == PaCore.PaObjectModel.PaObjectType.OrganizationalObjects)
                {
                    dbType = (byte)(B_ORGANIZATIONAL | (((byte)type) & (B_DESCRIPTIVE - 1)));
                }
                else 
                {
                    // Any class that is neither detail nor organizational is coded with the
                    // descriptive bit.
                    dbType = (byte)(B_DESCRIPTIVE | (((byte)type) & (B_DESCRIPTIVE - 1)));
                }
                // When two enum values share a class and their low five bits, the later one
                // overwrites the earlier one in s_DbType2PaType, while both keep the same code in
                // s_PaType2DbType.
                s_DbType2PaType[dbType] = type;
                s_PaType2DbType[type] = dbType;
            }

            // Direct trace relations map one to one onto the model relation of the same name.
            s_TalRelation2PaRelation[TAL_RELATION.TAL_RELATION_IS_DEPENDENT_ON] = PaCore.PaObjectModel.RelationType.IsDependentOn;
            s_TalRelation2PaRelation[TAL_RELATION.TAL_RELATION_IS_SIBLING_OF] = PaCore.PaObjectModel.RelationType.IsSiblingOf;
            s_TalRelation2PaRelation[TAL_RELATION.TAL_RELATION_IS_PARENT_OF] = PaCore.PaObjectModel.RelationType.IsParentOf;
            s_TalRelation2PaRelation[TAL_RELATION.TAL_RELATION_IS_CONTINUATION_OF] = PaCore.PaObjectModel.RelationType.IsContinuationOf;
            s_TalRelation2PaRelation[TAL_RELATION.TAL_RELATION_IS_CHILD_OF] = PaCore.PaObjectModel.RelationType.IsChildOf;
            s_TalRelation2PaRelation[TAL_RELATION.TAL_RELATION_IS_PREDECESSOR_TO] = PaCore.PaObjectModel.RelationType.IsPredecessorTo;

            // CAUSE_ values fold onto model relations, so several trace values share one target.
            // Both DEPENDENCY_ADD and DEPENDENCY_TO give IsDependentOn. CHILD_ADD gives
            // IsParentOf, PARENT_ADD gives IsChildOf, and PREDECESSOR_ADD gives IsContinuedBy.
            s_TalRelation2PaRelation[TAL_RELATION.TAL_RELATION_CAUSE_DEPENDENCY_ADD] = PaCore.PaObjectModel.RelationType.IsDependentOn;
            s_TalRelation2PaRelation[TAL_RELATION.TAL_RELATION_CAUSE_DEPENDENCY_TO] = PaCore.PaObjectModel.RelationType.IsDependentOn;
            s_TalRelation2PaRelation[TAL_RELATION.TAL_RELATION_CAUSE_SIBLING_ADD] = PaCore.PaObjectModel.RelationType.IsSiblingOf;
            s_TalRelation2PaRelation[TAL_RELATION.TAL_RELATION_CAUSE_CHILD_ADD] = PaCore.PaObjectModel.RelationType.IsParentOf;
            s_TalRelation2PaRelation[TAL_RELATION.TAL_RELATION_CAUSE_CONTINUATION_ADD] = PaCore.PaObjectModel.RelationType.IsContinuationOf;
            s_TalRelation2PaRelation[TAL_RELATION.TAL_RELATION_CAUSE_PARENT_ADD] = PaCore.PaObjectModel.RelationType.IsChildOf;
            s_TalRelation2PaRelation[TAL_RELATION.TAL_RELATION_CAUSE_PREDECESSOR_ADD] = PaCore.PaObjectModel.RelationType.IsContinuedBy;
            s_TalRelation2PaRelation[TAL_RELATION.TAL_RELATION_CAUSE_PREDECESSOR_TO] = PaCore.PaObjectModel.RelationType.IsPredecessorTo;

            // In this direction every model relation yields a CAUSE_ value and never the direct
            // IS_ form.
            s_PaRelation2TalRelation[PaCore.PaObjectModel.RelationType.IsDependentOn] = TAL_RELATION.TAL_RELATION_CAUSE_DEPENDENCY_TO;
            s_PaRelation2TalRelation[PaCore.PaObjectModel.RelationType.IsSiblingOf] = TAL_RELATION.TAL_RELATION_CAUSE_SIBLING_ADD;
            s_PaRelation2TalRelation[PaCore.PaObjectModel.RelationType.IsParentOf] = TAL_RELATION.TAL_RELATION_CAUSE_CHILD_ADD;
            s_PaRelation2TalRelation[PaCore.PaObjectModel.RelationType.IsContinuationOf] = TAL_RELATION.TAL_RELATION_CAUSE_CONTINUATION_ADD;
            s_PaRelation2TalRelation[PaCore.PaObjectModel.RelationType.IsChildOf] = TAL_RELATION.TAL_RELATION_CAUSE_PARENT_ADD;
            s_PaRelation2TalRelation[PaCore.PaObjectModel.RelationType.IsContinuedBy] = TAL_RELATION.TAL_RELATION_CAUSE_PREDECESSOR_ADD;
            s_PaRelation2TalRelation[PaCore.PaObjectModel.RelationType.IsPredecessorTo] = TAL_RELATION.TAL_RELATION_CAUSE_PREDECESSOR_TO;

            s_IttRelation2PaRelation[__itt_relation.__itt_relation_is_dependent_on] = PaCore.PaObjectModel.RelationType.IsDependentOn;
            s_IttRelation2PaRelation[__itt_relation.__itt_relation_is_sibling_of] = PaCore.PaObjectModel.RelationType.IsSiblingOf;
            s_IttRelation2PaRelation[__itt_relation.__itt_relation_is_parent_of] = PaCore.PaObjectModel.RelationType.IsParentOf;
            s_IttRelation2PaRelation[__itt_relation.__itt_relation_is_continuation_of] = PaCore.PaObjectModel.RelationType.IsContinuationOf;
            s_IttRelation2PaRelation[__itt_relation.__itt_relation_is_child_of] = PaCore.PaObjectModel.RelationType.IsChildOf;
            s_IttRelation2PaRelation[__itt_relation.__itt_relation_is_continued_by] = PaCore.PaObjectModel.RelationType.IsContinuedBy;
            s_IttRelation2PaRelation[__itt_relation.__itt_relation_is_predecessor_to] = PaCore.PaObjectModel.RelationType.IsPredecessorTo;

            // Entry-for-entry inverse of s_IttRelation2PaRelation; like that table, it has no
            // entry for is_unknown.
            s_PaRelation2IttRelation[PaCore.PaObjectModel.RelationType.IsDependentOn] = __itt_relation.__itt_relation_is_dependent_on;
            s_PaRelation2IttRelation[PaCore.PaObjectModel.RelationType.IsSiblingOf] = __itt_relation.__itt_relation_is_sibling_of;
            s_PaRelation2IttRelation[PaCore.PaObjectModel.RelationType.IsParentOf] = __itt_relation.__itt_relation_is_parent_of;
            s_PaRelation2IttRelation[PaCore.PaObjectModel.RelationType.IsContinuationOf] = __itt_relation.__itt_relation_is_continuation_of;
            s_PaRelation2IttRelation[PaCore.PaObjectModel.RelationType.IsChildOf] = __itt_relation.__itt_relation_is_child_of;
            s_PaRelation2IttRelation[PaCore.PaObjectModel.RelationType.IsContinuedBy] = __itt_relation.__itt_relation_is_continued_by;
            s_PaRelation2IttRelation[PaCore.PaObjectModel.RelationType.IsPredecessorTo] = __itt_relation.__itt_relation_is_predecessor_to;

        }
    }
}
