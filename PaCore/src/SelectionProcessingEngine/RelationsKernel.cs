/*
 * Collects each selected object that has at least one relation, with its related items grouped by
 * relation type, and shows them in a RelationsPanel once a run completes. Start marks the panel
 * busy and empties the list. DoElementProcessing adds to the list once per element. Stop hands the
 * list to PopulateView, which writes the rows on the view's thread and then empties the list
 * again. Clear empties the list and repopulates, leaving the panel with no rows and no longer
 * busy.
 */
using System;
using System.Collections.Generic;
using PaCore.PaObjectModel;
using PaCore.Panels;

namespace PaCore.SelectionProcessingEngine
{
    /// <summary>
    /// Lists, for each selected object, the objects it is related to, grouped by relation type.
    /// </summary>
    class RelationsKernel : SelectionProcessingKernel
    {
        public RelationsKernel(SelectionProcessingEngine in_Engine)
            : base(in_Engine)
        {
        }

        protected struct ObjectRelations
        {
            public syvoZa.key_STRING_HANDLE Name;
            public Id Id;
            public Dictionary<RelationType, List<RelationItem>> Relations;
        }

        protected List<ObjectRelations> m_RelationData = new List<ObjectRelations>();

        public override void Clear()
        {
            this.m_RelationData.Clear();
            this.PopulateView();
        }

        public override void Start()
        {
            if (this.View is RelationsPanel)
            {
                (this.View as RelationsPanel).SetBusyState(true);
            }
            this.m_RelationData.Clear();
        }

        protected override void DoElementProcessing(DataBase.key_DETAIL_OBJECT in_Key, DataBase.data_DETAIL_OBJECT in_Data, SelectionProcessingKernel.addendum_DETAIL_OBJECT in_Addendum)
        {
            // The list only grows for objects that have relations, so objects without any don't
            // count toward the cap; once the list holds more than MAX_OBJECTS entries, further
            // elements are dropped without notice.
            const int MAX_OBJECTS = 2000;

            if (this.m_RelationData.Count < MAX_OBJECTS + 1)
            {
                ObjectRelations item = new ObjectRelations();
                item.Name = in_Data.NAME;
                Id sourceId;
                m_Engine.GetAllRelations(in_Data.PARSE_ID, out sourceId, out item.Relations);
                // When the engine reports no id of its own, the element's addendum id is used
                // instead.
                item.Id = (sourceId != null) ? sourceId : in_Addendum.Id;
                if (item.Relations.Count > 0)
                {
                    m_RelationData.Add(item);
                }
            }
        }

        public override void Stop(bool in_RanToCompletion)
        {
            // An interrupted run leaves the panel as it was; the partial list is emptied by the
            // next Start or Clear.
            if (in_RanToCompletion)
            {
                PopulateView();
            }
        }

        protected virtual void PopulateView()
        {
            if (this.View == null)
            {
                return;
            }
            // Called from another thread, the method reposts itself to the view's thread and
            // returns, and the list is read there later.
            if (this.View.InvokeRequired)
            {
                this.View.BeginInvoke(new GT.VoidCallback(this.PopulateView));
                return;
            }

            RelationsPanel panel = this.View as RelationsPanel;
            if (panel != null)
            {
                panel.Start();
                // Each object's row is opened before its related rows and closed after them, so
                // those rows sit between its BeginRow and EndRow; the object's own row has no
                // type, times or source.
                foreach (ObjectRelations item in this.m_RelationData)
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
                                m_Engine.StringFromStringHandle(related.SourceLocation) ?? "", related.Id);
                            panel.EndRow();
                        }
                    }
                    panel.EndRow();
                }
                panel.Finish();
                panel.SetBusyState(false);
            }

            // Emptied even when the view is not a RelationsPanel, so a second call writes no rows.
            this.m_RelationData.Clear();
        }
    }
}
