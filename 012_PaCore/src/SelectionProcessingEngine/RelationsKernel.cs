using System;
using System.Collections.Generic;
using PaCore.PaObjectModel;

namespace PaCore.SelectionProcessingEngine
{
    /// <summary>
    /// Collects the relations of the selected objects (what each depends on, precedes, continues,
    /// ...) and shows them in a RelationsPanel: one row per object with its related objects under it.
    /// </summary>
    class RelationsKernel : SelectionProcessingKernel
    {
        const int MAX_OBJECTS = 2000;

        protected struct ObjectRelations
        {
            public syvoZa.key_STRING_HANDLE Name;
            public Id Id;
            public Dictionary<RelationType, List<RelationItem>> Relations;
        }

        protected List<ObjectRelations> m_Relations = new List<ObjectRelations>();

        public RelationsKernel(SelectionProcessingEngine in_Engine) : base(in_Engine) { }

        public override void Clear()
        {
            m_Relations.Clear();
            PopulateView();
        }

        public override void Start()
        {
            Panels.RelationsPanel panel = View as Panels.RelationsPanel;
            if (panel != null)
            {
                panel.SetBusyState(true);
            }
            m_Relations.Clear();
        }

        protected override void DoElementProcessing(DataBase.key_DETAIL_OBJECT in_Key, DataBase.data_DETAIL_OBJECT in_Data, addendum_DETAIL_OBJECT in_Addendum)
        {
            if (m_Relations.Count >= MAX_OBJECTS)
                return;

            ObjectRelations item = new ObjectRelations();
            Id sourceId;
            item.Name = in_Data.NAME;
            item.Id = in_Addendum.Id;
            m_Engine.GetAllRelations(in_Data.PARSE_ID, out sourceId, out item.Relations);
            // Objects without relations add nothing to the panel.
            if (item.Relations != null && item.Relations.Count > 0)
            {
                m_Relations.Add(item);
            }
        }

        public override void Stop(bool in_RanToCompletion)
        {
            if (in_RanToCompletion)
            {
                PopulateView();
            }
        }

        protected virtual void PopulateView()
        {
            if (View.InvokeRequired)
            {
                View.BeginInvoke(new GT.VoidCallback(PopulateView));
                return;
            }

            Panels.RelationsPanel panel = View as Panels.RelationsPanel;
            if (panel == null)
                return;

            panel.Start();
            foreach (ObjectRelations item in m_Relations)
            {
                panel.BeginRow();
                panel.AddDataRow(m_Engine.StringFromStringHandle(item.Name), "", 0, 0, 0, "", item.Id);
                foreach (KeyValuePair<RelationType, List<RelationItem>> relation in item.Relations)
                {
                    foreach (RelationItem related in relation.Value)
                    {
                        panel.BeginRow();
                        panel.AddDataRow(m_Engine.StringFromStringHandle(related.Name), relation.Key.ToString(),
                            related.WallTime, related.Start, related.End,
                            m_Engine.StringFromStringHandle(related.SourceLocation), related.Id);
                        panel.EndRow();
                    }
                }
                panel.EndRow();
            }
            panel.Finish();
            m_Relations.Clear();
            panel.SetBusyState(false);
        }
    }
}
