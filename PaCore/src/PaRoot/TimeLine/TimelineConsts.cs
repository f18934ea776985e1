using System.Collections.Generic;
using System.Drawing;
using PaCore.Panels;

namespace PaCore.PaRoot.TimeLine
{
    /// <summary>
    /// Constants and the per-pass render bookkeeping shared by the timeline, its tracks and the ruler.
    /// </summary>
    public static class TimelineConsts
    {
        /// <summary>Width of the label column left of every track.</summary>
        public const int TrackLabelWidth = 150;

        /// <summary>
        /// What a render pass may reuse from the previous one. A full recompute is Recompute to the
        /// timeline, RecomputeAll to the nested-rectangle tracks, FromScratch to the aggregates and
        /// ReuseBackground to the overlapping-rectangle tracks.
        /// </summary>
        public enum RenderAction
        {
            Recompute,
            RecomputeAll = Recompute,
            FromScratch = Recompute,
            ReuseBackground = Recompute,
            ReuseBackgroundThenRecompute,
            ReuseDetail,
            ReuseDetailThenRecompute
        }

        /// <summary>The render buffer a pass draws into; the timeline toggles it after each pass.</summary>
        public enum RenderState
        {
            Front,
            Back,
            FrontBuffer = Front,
            BackBuffer = Back
        }

        /// <summary>
        /// One render pass: the action, the buffer and the time window it draws, and the tracks,
        /// lenders and borrowers still taking part in it.
        /// </summary>
        public class RenderDispatchInfo
        {
            public RenderDispatchInfo(RenderAction in_Action, RenderState in_State, double in_StartTime, double in_EndTime)
            {
                Action = in_Action;
                State = in_State;
                StartTime = in_StartTime;
                EndTime = in_EndTime;
            }

            public RenderAction Action { get; private set; }
            public RenderState State { get; private set; }
            public double StartTime { get; private set; }
            public double EndTime { get; private set; }

            public bool TimeRulerReadyForRefresh;
            public readonly List<Track> TracksDispatched = new List<Track>();
            public readonly List<Track> TracksReadyForRefresh = new List<Track>();
            public readonly List<ITimelineDataBorrower> Borrowers = new List<ITimelineDataBorrower>();
            public readonly List<ITimelineDataLender> Lenders = new List<ITimelineDataLender>();
        }

        /// <summary>Colours of the hardware tracks' rows (CPU cores, depths).</summary>
        public static readonly Color[] HWTrackPalette =
        {
            Color.FromArgb(0x1F, 0x77, 0xB4), Color.FromArgb(0xFF, 0x7F, 0x0E), Color.FromArgb(0x2C, 0xA0, 0x2C), Color.FromArgb(0xD6, 0x27, 0x28),
            Color.FromArgb(0x94, 0x67, 0xBD), Color.FromArgb(0x8C, 0x56, 0x4B), Color.FromArgb(0xE3, 0x77, 0xC2), Color.FromArgb(0x7F, 0x7F, 0x7F),
            Color.FromArgb(0xBC, 0xBD, 0x22), Color.FromArgb(0x17, 0xBE, 0xCF), Color.FromArgb(0xAE, 0xC7, 0xE8), Color.FromArgb(0xFF, 0xBB, 0x78),
            Color.FromArgb(0x98, 0xDF, 0x8A), Color.FromArgb(0xFF, 0x98, 0x96), Color.FromArgb(0xC5, 0xB0, 0xD5), Color.FromArgb(0xC4, 0x9C, 0x94)
        };

        /// <summary>
        /// Colours of the context-switch states: this process instrumented, this process not
        /// instrumented, unknown process, unknown thread of this process, other known process, idle.
        /// </summary>
        public static readonly Color[] HWTaskStatePalette =
        {
            Color.FromArgb(0x00, 0x80, 0x00), Color.FromArgb(0x90, 0xEE, 0x90), Color.FromArgb(0xA0, 0xA0, 0xA0),
            Color.FromArgb(0xFF, 0xD7, 0x00), Color.FromArgb(0x46, 0x82, 0xB4), Color.FromArgb(0xF0, 0xF0, 0xF0)
        };
    }
}
