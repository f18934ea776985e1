/*
 * Gathers marker objects during a selection pass and lists them in a MarkersPanel. Start clears
 * the list and marks the panel busy, then DoElementProcessing is called for each element and keeps
 * only markers. Stop and Clear call PopulateView, which re-posts itself to the panel's UI thread
 * when needed, fills the rows and clears the busy state.
 */
using System.Collections.Generic;

using PaCore.PaObjectModel;
using PaCore.PaRoot.TimeLine;

using GT;

using PaCore.DataBase;
using PaCore.Panels;

#pragma warning disable 0659

namespace PaCore.SelectionProcessingEngine
{
    class MarkersKernel : SelectionProcessingKernel
    {
        public MarkersKernel(SelectionProcessingEngine in_Engine) : base(in_Engine) { }

        override public void Clear()
        {
            m_Markers.Clear();

            PopulateView();
        }

        override public void Start()
        {
            MarkersPanel mp = View as MarkersPanel;

            if (mp != null)
            {
                mp.SetBusyState(true);
            }

            m_Markers.Clear();
        }

        override protected void DoElementProcessing(PaCore.DataBase.key_DETAIL_OBJECT in_Key, PaCore.DataBase.data_DETAIL_OBJECT in_Data, addendum_DETAIL_OBJECT in_Addendum)
        {
            // Collection stops once more than 2000 markers are held; since the check runs before
            // adding, at most 2001 are kept.
            if (m_Markers.Count > 2000)
                return;

            // Markers are recognised by comparing the key's database type byte with the marker
            // type converted to its database form.
            byte type = dbTypeConverter.PaType2DbType(PaObjectType.Marker);

            if (in_Key.OBJECT_TYPE == type)
            {
                MarkerInfo marker;

                marker.Name = in_Data.NAME;
                marker.Time = in_Addendum.StartTime;
                marker.Id = in_Addendum.Id;

                m_Markers.Add(marker);
            }

        }

        override public void Stop(bool in_RanToCompletion)
        {
            PopulateView();
        }

        protected virtual void PopulateView()
        {
            // When called off the control's thread, PopulateView schedules itself with BeginInvoke
            // and returns at once, so the rows appear later on the UI thread.
            if (View.InvokeRequired == true)
            {
                View.BeginInvoke(new VoidCallback(PopulateView));

                return;
            }

            MarkersPanel mp;

            mp = View as MarkersPanel;

            if (mp != null)
            {
                mp.Start();

                foreach (MarkerInfo prof in m_Markers)
                {
                    mp.BeginRow();
                    // Names are stored as string handles and turned into text only here, as each
                    // row is built.
                    string nameStr = m_Engine.StringFromStringHandle(prof.Name);
                    mp.AddDataRow(nameStr, prof.Time, prof.Id);
                    mp.EndRow();
                }

                mp.Finish();


                if (mp != null)
                {
                    mp.SetBusyState(false);
                }
            }
        }

        protected struct MarkerInfo
        {
            public syvoZa.key_STRING_HANDLE Name;
            public double Time;
            public Id Id;
        };

        protected List<MarkerInfo> m_Markers = new List<MarkerInfo>();
    }
}

#pragma warning restore
