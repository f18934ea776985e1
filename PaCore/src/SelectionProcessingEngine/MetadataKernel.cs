/*
 * Collects the metadata of processed selection elements and shows it in a metadata panel. Start
 * marks the panel busy and empties the buffer, DoElementProcessing appends one entry per element
 * up to a cap, and Stop passes the buffer to PopulateView only when the run completed.
 * PopulateView moves itself onto the view's thread and writes one row per object, with nested rows
 * for that object's metadata. It then empties the buffer and clears the busy state.
 */
using System;
using System.Collections.Generic;

namespace PaCore.SelectionProcessingEngine
{
    class MetadataKernel : SelectionProcessingKernel
    {
        public MetadataKernel(SelectionProcessingEngine in_Engine)
            : base(in_Engine)
        {
        }

        /// <summary>
        /// One buffered object: its name handle, its id from the addendum and the metadata list the
        /// engine returned for its parse id.
        /// </summary>
        protected struct ObjectMetadata
        {
            public syvoZa.key_STRING_HANDLE Name;
            public PaObjectModel.Id Id;
            public List<MetadataItem> Metadatas;
        }

        protected List<ObjectMetadata> m_MetadataData = new List<ObjectMetadata>();

        public override void Clear()
        {
            this.m_MetadataData.Clear();
            this.PopulateView();
        }

        public override void Start()
        {
            if (this.View is Panels.MetadataPanel)
            {
                (this.View as Panels.MetadataPanel).SetBusyState(true);
            }
            this.m_MetadataData.Clear();
        }


        protected override void DoElementProcessing(DataBase.key_DETAIL_OBJECT in_Key, DataBase.data_DETAIL_OBJECT in_Data, SelectionProcessingKernel.addendum_DETAIL_OBJECT in_Addendum)
        {
            const int MAX_OBJECTS = 2000;

            // Appends while fewer than MAX_OBJECTS + 1 entries are held; elements past that point
            // are dropped without notice.
            if (this.m_MetadataData.Count < MAX_OBJECTS + 1)
            {

                ObjectMetadata item = new ObjectMetadata();
                item.Name = in_Data.NAME;
                item.Id = in_Addendum.Id;
                m_Engine.GetAllMetadata(in_Data.PARSE_ID, out item.Metadatas);
                m_MetadataData.Add(item);
            }
        }

        public override void Stop(bool in_RanToCompletion)
        {
            // On an incomplete run the buffer is left as it is until the next Start or Clear
            // empties it.
            if (in_RanToCompletion)
            {
                PopulateView();
            }
        }

        protected virtual void PopulateView()
        {
            if (this.View.InvokeRequired)
            {
                // BeginInvoke queues the call on the view's thread and returns at once, so the
                // buffer is read later on that thread, not by the caller.
                this.View.BeginInvoke(new GT.VoidCallback(this.PopulateView));
                return;
            }

            if (this.View is Panels.MetadataPanel)
            {
                Panels.MetadataPanel panel = this.View as Panels.MetadataPanel;

                panel.Start();

                foreach (ObjectMetadata item in this.m_MetadataData)
                {
                    panel.BeginRow();
                    {
                        //Top level object

                        string Name = m_Engine.StringFromStringHandle(item.Name);

                        panel.AddDataRow(Name, "", item.Id);

                        //now Metadata
                        foreach (MetadataItem metadata in item.Metadatas)
                        {
                            // Each metadata row opens and closes inside the object's row begun
                            // above, which nests it under that object, and it passes no id.
                            panel.BeginRow();

                            Name = m_Engine.StringFromStringHandle(metadata.Name);
                            panel.AddDataRow(Name, metadata.Value, null);

                            panel.EndRow();
                        }
                    }
                    panel.EndRow();
                }
                panel.Finish();
            }

            // Cleared even when the view is not a MetadataPanel, so buffered data never outlives
            // one display pass.
            this.m_MetadataData.Clear();

            if (this.View is Panels.MetadataPanel)
            {
                (this.View as Panels.MetadataPanel).SetBusyState(false);
            }
        }
    }
}
