/*
 * Keeps an ordered list of timeline track descriptions and a map from each track's id to its
 * position in that list. It also counts the aggregate tracks and the CPU, GPU, hardware-thread and
 * custom tracks inserted. InsertTrackInfo appends the track, bumps the counters and then records
 * its index through AddLastTid, which keeps the list and the map aligned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PaCore.DataBase;

namespace PaCore.Panels
{
    #region Helper Classes

    class TimelineTracks
    {
        uint m_NumHardwareTracks = 0;
        int m_NumAggTracks = 0;
        int m_NumNRTracks = 0;
        /// <summary>
        /// Maps a TrackId to its index in m_TrackInfo; indexes stay valid because tracks are only
        /// ever appended.
        /// </summary>
        Dictionary<UInt32, int> m_TidLookup = new Dictionary<UInt32, int>();
        List<TrackInfo> m_TrackInfo = new List<TrackInfo>();

        public TimelineTracks() { }

        public void InsertTrackInfo(string in_Handle, string in_Id, UInt32 in_TrackId, PaCore.PaObjectModel.TrackType in_Type)
        {
            TrackInfo info = new TrackInfo(in_Handle, in_Id, in_TrackId, in_Type, 0.0, 0);
            InsertTrackInfo(info);
        }

        /// <summary>
        /// Example: inserting CPU, Aggregate and GPU tracks gives NumSWTracks 3, NumAggTracks 1 and
        /// NumNRTracks 2; other types count only toward NumSWTracks.
        /// </summary>
        public void InsertTrackInfo(TrackInfo in_TrackInfo)
        {
            if (in_TrackInfo.Type == PaCore.PaObjectModel.TrackType.Aggregate)
                m_NumAggTracks++;
        
            if (in_TrackInfo.Type == PaCore.PaObjectModel.TrackType.CPU ||
                in_TrackInfo.Type == PaCore.PaObjectModel.TrackType.GPU ||
                in_TrackInfo.Type == PaCore.PaObjectModel.TrackType.HardwareThread ||
                in_TrackInfo.Type == PaCore.PaObjectModel.TrackType.Custom)
                m_NumNRTracks++;

            // Track ids must be unique: a repeated id makes the dictionary Add in AddLastTid throw
            // after the track has already been appended and counted.
            m_TrackInfo.Add(in_TrackInfo);
            AddLastTid();
        }

        /// <summary>
        /// Maps only the last appended track. Calling it again for the same track throws because
        /// the id is already a key, and on an empty list the index -1 throws.
        /// </summary>
        public void AddLastTid()
        {
            int last = this.m_TrackInfo.Count - 1;
            this.m_TidLookup.Add(this.m_TrackInfo[last].TrackId, last);
        }

        /// <summary>
        /// Returns -1 for an unknown id instead of throwing.
        /// </summary>
        public int GetTrackIndex(UInt32 in_Key)
        {
            int value = -1;
            if (this.m_TidLookup.ContainsKey(in_Key))
            { 
                value = this.m_TidLookup[in_Key];
            }

            return value;
        }

        public UInt32 GetTrackId(int in_Index)
        {
            return this.m_TrackInfo[in_Index].TrackId;
        }

        /// <summary>
        /// An unknown id gives index -1, so the list indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public TrackInfo GetTrackInfo(UInt32 in_Key)
        {
            int index = GetTrackIndex(in_Key);
            return this.m_TrackInfo[index];
        }

        /// <summary>
        /// Stored apart from the inserted tracks; HardwareThread tracks are counted in NumNRTracks,
        /// not here.
        /// </summary>
        public UInt32 NumHWTracks
        {
            get
            {
                return this.m_NumHardwareTracks;
            }
            set
            {
                this.m_NumHardwareTracks = value;
            }
        }
        /// <summary>
        /// Counts every inserted track, whatever its type.
        /// </summary>
        public int NumSWTracks
        {
            get
            {
                return this.m_TrackInfo.Count;
            }
        }
        public int NumAggTracks
        {
            get
            {
                return this.m_NumAggTracks;
            }
        }
        public int NumNRTracks
        {
            get
            {
                return this.m_NumNRTracks;
            }
        }
    }
    #endregion
}
