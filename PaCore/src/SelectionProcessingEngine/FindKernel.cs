/*
 * Selection-processing kernel for a find panel: it walks elements in track order and keeps only
 * the id of the last element seen. Start resets that id and notifies the panel, and Stop reports
 * the end of the run. Clear sends both notifications with no elements in between. Every entry
 * point throws InvalidCastException unless the view is a FindPanel.
 */
using System;
using PaCore.PaObjectModel;
using PaCore.DataBase;
using PaCore.Panels;

namespace PaCore.SelectionProcessingEngine
{
    class FindKernel: SelectionProcessingKernel
    {
        public FindKernel(SelectionProcessingEngine in_Engine) : base(in_Engine) 
        {
            m_Ordering = KernelDataOrdering.TRACK_ORDER;
        }

        public Id LastObjectID { get; private set; }

        public 
        override 
        void Start()
        {
            FindPanel findView = View as FindPanel;
            if (findView == null) 
            {
                throw new System.InvalidCastException("Find Kernel's view must be a Find Panel");
            }
            LastObjectID = null;
            findView.SelectionProcessingStarted();
        }


        protected 
        override 
        void DoElementProcessing(key_DETAIL_OBJECT in_Key, 
                                 data_DETAIL_OBJECT in_Data, 
                                 addendum_DETAIL_OBJECT in_Addendum)
        {
            // Overwritten for each element, so after a run it holds the id of the last element in
            // track order, or null if none arrived.
            LastObjectID = in_Addendum.Id;
        }

        public 
        override 
        void Stop(bool in_RanToCompletion)
        {
            FindPanel findView = View as FindPanel;
            if (findView == null) 
            {
                throw new System.InvalidCastException("Find Kernel's view must be a Find Panel");
            }
            findView.SelectionProcessingStopped();
        }
        public override
        void Clear()
        {
            FindPanel findView = View as FindPanel;
            if (findView == null)
            {
                throw new System.InvalidCastException("Find Kernel's view must be a Find Panel");
            }
            findView.SelectionProcessingStarted();
            findView.SelectionProcessingStopped();
        }
    }
}
