/*
 * Packs process and thread numbers into one track value and unpacks them, reads a trace file's
 * last write time, and sums the times of the tasks that can be reached from a task group through
 * the database's relation tree. DetermineTaskGroupTimes reads the relation records whose left side
 * is the group's parse id. It merges each related task's start, end and duration into the caller's
 * ref values, and recurses into nested task groups, using an ancestor set to stop it re-entering
 * groups on the current path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics.Eventing.Reader;

namespace PaCore.DataBase
{
    internal static class dbUtils
    {
        /// <summary>
        /// Pid8 goes to bits 16–23 and Tid8 to bits 0–7, leaving bits 8–15 zero: Pid8 3 and Tid8 5
        /// give 0x00030005.
        /// </summary>
        public static UInt32 TrackId(byte Pid8, byte Tid8)
        {
            UInt32 ret;
            ret = (UInt32)Pid8 << 16;
            ret += Tid8;
            return (ret);
        }

        /// <summary>
        /// Inverse of TrackId; bits above 23 and bits 8–15 of the input are dropped.
        /// </summary>
        public static void GetPidTidofTrackId(UInt32 TrackId, out byte Pid8, out byte Tid8)
        {
            Pid8 = (byte)(TrackId >>16);
            Tid8 = (byte)( TrackId & 0xFF);
        }

        public static DateTime GetTraceFileDate(string traceFileName)
        {
            return File.GetLastWriteTimeUtc(traceFileName);
        }

        /// <summary>
        /// out_Start and out_End change only when their dirty flag is set or when a task widens the
        /// range; the first task merged clears both flags. out_Duration sums each task's own
        /// length, so overlapping tasks each add their full span.
        /// </summary>
        public static void DetermineTaskGroupTimes(DBMain in_Db,
                                                   key_DETAIL_OBJECT in_TaskGroupKey, data_DETAIL_OBJECT in_TaskGroupData,
                                                   ref UInt64 out_Start, ref UInt64 out_End, ref UInt64 out_Duration,
                                                   ref bool in_StartDirty, ref bool in_EndDirty,
                                                   ref HashSet<key_DB_ID_PARSE> in_Ancestors)
        {
            key_RELATION keyRel = new key_RELATION();
            keyRel.LHS_PARSE_ID = in_TaskGroupData.PARSE_ID;
            keyRel.RHS_PARSE_ID = new key_DB_ID_PARSE();
            data_RELATION dataRel=new data_RELATION();
            bool fFound=false;
            // The search key pairs the group's parse id with an empty RHS id; the loop then reads
            // records forward until the LHS id differs from the group's.
            syvoZa.ITreeIterator<key_RELATION, data_RELATION> relationIter = in_Db.db_RELATION.GetIterator(keyRel,out fFound);
            relationIter.GetNextMoveNext(ref keyRel, ref dataRel);
            while (keyRel.LHS_PARSE_ID == in_TaskGroupData.PARSE_ID)
            {
                key_DETAIL_OBJECT childKeyDO;
                // A record is followed only if its relation type is 10 and its RHS parse id
                // resolves to a detail key.
                if (dataRel.RELATION_TYPE == 10 &&
                    in_Db.db_PARSE_ID_TO_DETAIL_KEY.Get(keyRel.RHS_PARSE_ID, out childKeyDO))
                {
                    // get the object to check its type
                    data_DETAIL_OBJECT childData;
                    // Falls back to the temporary detail tree when the main detail tree has no
                    // record for the key.
                    if (!in_Db.db_DETAIL_OBJECT.Get(childKeyDO, out childData))
                    {
                        in_Db.db_TEMP_DETAIL_OBJECT.Get(childKeyDO, out childData);
                    }
                    // if its a task merge to calculate the group times, else if its a task group, then recursively get its times too
                    if (dbTypeConverter.PaType2DbType(PaCore.PaObjectModel.PaObjectType.Task) == childKeyDO.OBJECT_TYPE)
                    {
                        // Start comes from the key and end from the data record: a task starting
                        // at 100 and ending at 250 adds 150 to out_Duration.
                        if (childKeyDO.START_TIME < out_Start || in_StartDirty)
                        {
                            out_Start = childKeyDO.START_TIME;
                            in_StartDirty = false;
                        }
                        if (childData.END_TIME > out_End || in_EndDirty)
                        {
                            out_End = childData.END_TIME;
                            in_EndDirty = false;
                        }
                        out_Duration += (childData.END_TIME - childKeyDO.START_TIME);
                    }
                    else if (dbTypeConverter.PaType2DbType(PaCore.PaObjectModel.PaObjectType.TaskGroup) == childKeyDO.OBJECT_TYPE &&
                             !in_Ancestors.Contains(childData.PARSE_ID))
                    {
                        // The current group's id is added before the recursive call and removed
                        // after it, so a child group already on the current path (checked by its
                        // PARSE_ID) is not entered again.
                        in_Ancestors.Add(keyRel.LHS_PARSE_ID);
                        DetermineTaskGroupTimes(in_Db, childKeyDO, childData, ref out_Start, ref out_End, ref out_Duration, 
                                                  ref in_StartDirty, ref in_EndDirty, ref in_Ancestors);
                        in_Ancestors.Remove(keyRel.LHS_PARSE_ID);
                    }
                }
                relationIter.GetNextMoveNext(ref keyRel, ref dataRel);
            }
            relationIter.Close();
        }
    }
}
