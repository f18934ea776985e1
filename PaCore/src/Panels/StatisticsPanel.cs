/*
 * Shows summary statistics for top-level tasks and queue tasks as a three-column list of label,
 * formatted value and unit, held in a PAList. Callers first store figures through
 * AddTopLevelTaskData, AddTopLevelTaskActiveData and AddQueueTaskData, then call DisplayStats to
 * turn the stored fields into StatisticsItem rows. Clear empties only the list and keeps the
 * stored numbers, which lets the active-time toggle rebuild the rows from them. A busy panel with
 * a centred label sits among the content controls, and SetBusyState changes which controls are in
 * front. InitializeView adds the list control and loads its column layout, so it has to run before
 * the list can show anything.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PaCore.PaRoot;
using PaCore.Utils;

using GT.Test;

namespace PaCore.Panels
{
    [GT.Test.TestableAttribute]
    public class StatisticsPanel : PAPanelView
    {
        /// <summary>
        /// Item to store the text, value, and unit
        /// </summary>
        public class StatisticsItem : PAList.PAListViewItem
        {
            /// <summary>
            /// Value is a double even for counts. Heading and blank spacer rows use 0 with Unit
            /// None.
            /// </summary>
            public StatisticsItem(string text, double value, StatisticsUnit unit) : base()
            {
                Text = text;
                Value = value;
                Unit = unit;
            }

            /// <summary>
            /// Returns { Text, value, unit }, and Unit picks the formatting. Time uses the passed
            /// formatter and its unit name, Percent and Tasks use the Helpers methods, and None
            /// leaves both cells empty, as heading and spacer rows need.
            /// </summary>
            public override string[] ToStringArray(TimeFormatter formatter)
            {
                string valueStr = "";
                string unitStr = "";

                if (Unit == StatisticsUnit.Time)
                {
                    valueStr = formatter.ToString((double)Value);
                    unitStr = formatter.Unit;
                }
                else if (Unit == StatisticsUnit.Percent)
                {
                    valueStr = Helpers.FormatPercent(Value);
                    unitStr = "%";
                }
                else if (Unit == StatisticsUnit.Tasks)
                {
                    // Task counts go through the same helper as clock values, with the unit text
                    // "tasks".
                    valueStr = Helpers.FormatClocks(Value);
                    unitStr = "tasks";
                }
                else
                {
                    valueStr = "";
                    unitStr = "";
                }

                string [] strings = new string[] { Text, valueStr, unitStr };
                return strings;
            }

            public string Text { get; private set; }
            public double Value { get; private set; }
            public StatisticsUnit Unit { get; private set; }
        }

        /// <summary>
        /// Selects the branch in ToStringArray. Any value not listed falls through to empty cells,
        /// like None.
        /// </summary>
        public enum StatisticsUnit
        {
            None,
            Time,
            Percent,
            Tasks
        };

        /// <summary>
        /// Bold copy of the panel font, used only for the two section heading rows.
        /// </summary>
        private Font m_BoldFont;

        /// <summary>
        /// Top-level figures, overwritten by AddTopLevelTaskData. A count of 0 hides the whole
        /// top-level section in DisplayStats.
        /// </summary>
        private int m_Count;
        private double m_WallTime;
        private double m_ParallelTraced;
        private double m_ParallelUntraced;
        private double m_SerializedTraced;
        private double m_SerializedUntraced;
        private double m_Utilization;
        private double m_AverageDuration;
        private double m_MinDuration;
        private double m_MaxDuration;
        private double m_StdDev;
        private double m_Cv;

        /// <summary>
        /// Active-time figures, set separately by AddTopLevelTaskActiveData. They are shown only
        /// when the document shows active time and m_TotalActive is above zero.
        /// </summary>
        private double m_TotalActive;
        private double m_ActiveRatio;
        private double m_MinActive;
        private double m_MaxActive;
        private double m_StdDevActive;
        private double m_CvActive;

        /// <summary>
        /// Queue task figures from AddQueueTaskData. A count of 0 hides the queue section.
        /// </summary>
        private int m_QtCount;
        private double m_QtWallTime;
        private double m_QtParallelizedTraced;
        private double m_QtParallelizedUntraced;
        private double m_QtAverageDuration;
        private double m_QtMinDuration;
        private double m_QtMaxDuration;
        private double m_QtStdDev;
        private double m_QtCv;

        private PAList m_PAList = new PAList();

        /// <summary>
        /// Three columns of 200 pixels each, passed when settings are loaded and when the view is
        /// reset. The names only act as keys, because column names are hidden.
        /// </summary>
        private string[] m_DefaultColumnOrder = new string[] { "A", "B", "C" };
        private int[] m_DefaultColumnWidths = new int[] { 200, 200, 200 };

        //Busy pannel
        private Panel m_BusyPanel = new Panel();
        /// <summary>
        /// Centred on the panel by the constructor and again on every resize.
        /// </summary>
        private Label m_BusyLabel = new Label();

        //Assembly qualified name to save to configuration file
        private string m_AssemblyQualifiedName = typeof(StatisticsPanel).FullName + ".";

        /// <summary>
        /// Hooks three handlers: a time-format change reformats the list, the active-time toggle
        /// rebuilds the rows, and resize redoes the layout. The busy label is centred here using
        /// its width before AutoSize and text are set, so the resize handler recomputes that
        /// position later.
        /// </summary>
        public StatisticsPanel( PaCoreDocument in_Document )
            : base(in_Document)
        {
            this.Resize += new System.EventHandler(StatisticsPanel_Resize);
            m_Document.TimeUnitFormatter.FormatChanged += new System.EventHandler(TimeUnitFormatter_FormatChanged);
            m_Document.ShowActiveTimeChanged += new System.EventHandler(m_Document_ShowActiveTimeChanged);


            m_BusyPanel.Parent = this; // !!!!!! IMPORTANT - otherwise dockmanager does unexpected things !!!!!!!
            m_BusyPanel.Location = new Point(7, 7);
            m_BusyPanel.Size = new Size(this.Size.Width, this.Size.Height);
            m_BusyLabel.Left = this.Width / 2 - m_BusyLabel.Width / 2;
            m_BusyLabel.Top = this.Height / 2 - m_BusyLabel.Height / 2;
            m_BusyPanel.Controls.Add(m_BusyLabel);

            // Set after the label is positioned, so the centring above does not account for this
            // font or text.
            m_BusyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_BusyLabel.Text = "Calculating...";
            m_BusyLabel.BackColor = System.Drawing.SystemColors.ButtonFace;
            m_BusyLabel.AutoSize = true;
            // Listed as content so the z-order loops in SetBusyState include it.
            m_ContentControls.Add(m_BusyPanel);

            //Initialize fonts
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Derived from the panel font that was just set, so headings match the body text in
            // face and size.
            m_BoldFont = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
        }

        /// <summary>
        /// Clears the rows and rebuilds them from the stored fields, so the active-time block
        /// appears or disappears to match the document setting.
        /// </summary>
        void m_Document_ShowActiveTimeChanged(object sender, System.EventArgs e)
        {
            Clear();
            DisplayStats();
        }

        /// <summary>
        /// Display determined task stats.
        /// </summary>
        public void DisplayStats()
        {
            // Amounts
            if (m_Count > 0)
            {
                // Rows are appended in a fixed order: bold heading, count, spacer, time totals,
                // duration spread, then the optional active block. DisplayStats does not clear the
                // list itself; the active-time handler calls Clear before it.
                AddListItem(m_BoldFont, new StatisticsItem("Top Level Tasks", 0, StatisticsUnit.None));
                AddListItem(Font, new StatisticsItem("Count", m_Count, StatisticsUnit.Tasks));
                // Blank rows with Unit None format to empty cells and act as separators between
                // groups.
                AddListItem(Font, new StatisticsItem("", 0, StatisticsUnit.None));

                AddListItem(Font, new StatisticsItem("Wall Time:", m_WallTime, StatisticsUnit.Time));
                AddListItem(Font, new StatisticsItem("Parallelized Traced Time:", m_ParallelTraced, StatisticsUnit.Time));
                AddListItem(Font, new StatisticsItem("Parallelized Untraced Time:", m_ParallelUntraced, StatisticsUnit.Time));
                AddListItem(Font, new StatisticsItem("Serialized Traced Time:", m_SerializedTraced, StatisticsUnit.Time));
                AddListItem(Font, new StatisticsItem("Serialized Untraced Time:", m_SerializedUntraced, StatisticsUnit.Time));
                AddListItem(Font, new StatisticsItem("Utilization:", m_Utilization, StatisticsUnit.Percent));
                AddListItem(Font, new StatisticsItem("", 0, StatisticsUnit.None));

                AddListItem(Font, new StatisticsItem("Average Duration:", m_AverageDuration, StatisticsUnit.Time));
                AddListItem(Font, new StatisticsItem("Minimum Duration:", m_MinDuration, StatisticsUnit.Time));
                AddListItem(Font, new StatisticsItem("Maximum Duration:", m_MaxDuration, StatisticsUnit.Time));
                AddListItem(Font, new StatisticsItem("STDV of Duration:", m_StdDev, StatisticsUnit.Time));
                AddListItem(Font, new StatisticsItem("Coefficient of Variation:", m_Cv, StatisticsUnit.Percent));
                AddListItem(Font, new StatisticsItem("", 0, StatisticsUnit.None));

                // Both conditions are required. With active time hidden, or with a recorded total
                // of 0, the six active rows and their spacer are skipped.
                if (m_Document.ShowActiveTime && m_TotalActive > 0)
                {
                    AddListItem(Font, new StatisticsItem("Total Active Time:", m_TotalActive, StatisticsUnit.Time));
                    AddListItem(Font, new StatisticsItem("Active Time Ratio:", m_ActiveRatio, StatisticsUnit.Percent));
                    AddListItem(Font, new StatisticsItem("Minimum Active Time:", m_MinActive, StatisticsUnit.Time));
                    AddListItem(Font, new StatisticsItem("Maximum Active Time:", m_MaxActive, StatisticsUnit.Time));
                    AddListItem(Font, new StatisticsItem("STDV of Active Time:", m_StdDevActive, StatisticsUnit.Time));
                    AddListItem(Font, new StatisticsItem("Coefficient of Variation of Active Time:", m_CvActive, StatisticsUnit.Percent));
                    AddListItem(Font, new StatisticsItem("", 0, StatisticsUnit.None));
                }
            }

            // Queue Task Stats
            if (m_QtCount > 0)
            {
                // The queue section follows the top-level layout but has no serialized times,
                // utilization or active-time rows.
                AddListItem(m_BoldFont, new StatisticsItem("Queue Tasks", 0, StatisticsUnit.None));
                AddListItem(Font, new StatisticsItem("Count", m_QtCount, StatisticsUnit.Tasks));
                AddListItem(Font, new StatisticsItem("", 0, StatisticsUnit.None));

                AddListItem(Font, new StatisticsItem("Wall Time:", m_QtWallTime, StatisticsUnit.Time));
                AddListItem(Font, new StatisticsItem("Parallelized Traced Time:", m_QtParallelizedTraced, StatisticsUnit.Time));
                AddListItem(Font, new StatisticsItem("Parallelized Untraced Time:", m_QtParallelizedUntraced, StatisticsUnit.Time));
                AddListItem(Font, new StatisticsItem("", 0, StatisticsUnit.None));

                AddListItem(Font, new StatisticsItem("Average Duration:", m_QtAverageDuration, StatisticsUnit.Time));
                AddListItem(Font, new StatisticsItem("Minimum Duration:", m_QtMinDuration, StatisticsUnit.Time));
                AddListItem(Font, new StatisticsItem("Maximum Duration:", m_QtMaxDuration, StatisticsUnit.Time));
                AddListItem(Font, new StatisticsItem("STDV of Duration:", m_QtStdDev, StatisticsUnit.Time));
                AddListItem(Font, new StatisticsItem("Coefficient of Variation:", m_QtCv, StatisticsUnit.Percent));
            }
        }

        new public Panel BusyPanel
        {
            // Returns the busy panel built in the constructor.
            get { return m_BusyPanel; }
        }

        public void SetBusyState(bool busy)
        {
            // Can be called from any thread. Off the UI thread it posts itself with BeginInvoke
            // and returns at once, so the change takes effect later on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new VoidBoolDelegate(SetBusyState), busy);
                return;
            }
            // True puts the busy panel in front and sends the content controls back. False brings
            // the content controls forward and sends the busy panel behind them.
            if (busy)
            {
                m_BusyPanel.BringToFront();
                foreach (var ctrl in m_ContentControls)
                {
                    ctrl.SendToBack();
                }
            } else {
                foreach (var ctrl in m_ContentControls)
                {
                    ctrl.BringToFront();
                }
                m_BusyPanel.SendToBack();
            }
        }

        /// <summary>
        /// Save the details panel settings.
        /// </summary>
        public override void SaveSettings()
        {
            // Settings are keyed by the panel type's full name plus a trailing dot, the same key
            // that InitializeView loads with.
            m_PAList.SaveColumnSettings(m_AssemblyQualifiedName);
        }

        /// <summary>
        /// Initialize the view.
        /// </summary>
        public override void InitializeView()
        {
            // The list control is added as a child of the panel and given the panel's current
            // size; later resizes adjust it with a 7-pixel margin.
            var control = m_PAList.GetControl();
            this.Controls.Add(control);
            control.Parent = this; // !!!!!! IMPORTANT - otherwise dockmanager does unexpected things !!!!!!!

            control.Size = this.Size;
            m_PAList.MouseClick = new System.Windows.Forms.MouseEventHandler(ListMouseClick);

            //Creates a Context Menu with Select, Copy, and Save To Excel
            m_PAList.AllowColumnReorder = false;
            m_PAList.ShowColumnNames = false;
            // Loads the saved layout for this key and passes the three default columns alongside
            // it.
            m_PAList.LoadColumnSettings(m_AssemblyQualifiedName, m_DefaultColumnOrder, m_DefaultColumnWidths);
            m_PAList.AddDefaultContextMenuItems();
            // The handler runs each time the menu opens, so item states follow the current row
            // count.
            m_PAList.ContextMenuOpeningHandler = new System.ComponentModel.CancelEventHandler(ContextMenuStrip_Opening);
            m_ContentControls.Add(control);
            // Runs after the list joins m_ContentControls, so the list ends up in front of the
            // busy panel.
            SetBusyState(false);
        }

        /// <summary>
        /// Reset the view back to the default.
        /// </summary>
        public override void ResetView()
        {
            m_PAList.ResetColumnsToDefault(m_DefaultColumnOrder, m_DefaultColumnWidths);
        }

        /// <summary>
        /// Clear all the data.
        /// </summary>
        public void Clear()
        {
            // Only the rows are removed. The stored statistic fields stay, so DisplayStats can
            // fill the list again.
            m_PAList.Clear();
        }

        /// <summary>
        /// Only stores the values; nothing is shown until DisplayStats runs. Each call replaces the
        /// previous figures rather than adding to them.
        /// </summary>
        public void AddTopLevelTaskData(int count, double wallTime, double parallelTraced, double parallelUntraced, double serializedTraced,
                                        double serializedUntraced, double utilization, double averageDuration, double minDuration,
                                        double maxDuration, double stdDev, double cv)
        {
            m_Count = count;
            m_WallTime = wallTime;
            m_ParallelTraced = parallelTraced;
            m_ParallelUntraced = parallelUntraced;
            m_SerializedTraced = serializedTraced;
            m_SerializedUntraced = serializedUntraced;
            m_Utilization = utilization;
            m_AverageDuration = averageDuration;
            m_MinDuration = minDuration;
            m_MaxDuration = maxDuration;
            m_StdDev = stdDev;
            m_Cv = cv;
        }

        /// <summary>
        /// Replaces the stored active-time figures. They are shown only if m_TotalActive is above 0
        /// and the document shows active time.
        /// </summary>
        public void AddTopLevelTaskActiveData(double totalActive, double activeRatio, double minActive, double maxActive, double stdDevActive, double cvActive)
        {
            m_TotalActive = totalActive;
            m_ActiveRatio = activeRatio;
            m_MinActive = minActive;
            m_MaxActive = maxActive;
            m_StdDevActive = stdDevActive;
            m_CvActive = cvActive;
        }

        /// <summary>
        /// Replaces the stored queue figures. A qtCount of 0 makes DisplayStats skip the queue
        /// section.
        /// </summary>
        public void AddQueueTaskData(int qtCount, double qtWallTime, double qtParallelizedTraced, double qtParallelizedUntraced,
                                     double qtAverageDuration, double qtMinDuration, double qtMaxDuration, double qtStdDev, double qtCv)
        {
            m_QtCount = qtCount;
            m_QtWallTime = qtWallTime;
            m_QtParallelizedTraced = qtParallelizedTraced;
            m_QtParallelizedUntraced = qtParallelizedUntraced;
            m_QtAverageDuration = qtAverageDuration;
            m_QtMinDuration = qtMinDuration;
            m_QtMaxDuration = qtMaxDuration;
            m_QtStdDev = qtStdDev;
            m_QtCv = qtCv;
        }

        public void AddListItem(Font font, StatisticsItem item)
        {
            // Each item is formatted with the document's current time formatter and drawn in the
            // given font.
            m_PAList.AddListItem(m_Document.TimeUnitFormatter, font, item);
        }

        /// <summary>
        /// Determine whether to grey out or keep items in the context menu based on whether the list is empty.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextMenuStrip_Opening(System.Object sender, CancelEventArgs e)
        {
            //Copy data to the clipboard if there's any to take
            if (m_PAList.IsEmpty())
            {
                // With no rows, the default menu items are disabled; otherwise they are enabled.
                m_PAList.SetDefaultContextMenuItemState(false);
            } else
            {
                m_PAList.SetDefaultContextMenuItemState(true);
            }
        }

        #region Event Handlers

        /// <summary>
        /// Resize the list to fill the panel.
        /// This allows scrolling, if desired.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StatisticsPanel_Resize(object sender, System.EventArgs e)
        {
            // Repeats the constructor's busy-panel layout for the new size. The list keeps a
            // 7-pixel margin: its width is the panel width minus 14 and its height is the panel
            // height minus (its top + 7). For example, a 300x200 panel with the list at Y 0 gives
            // a 286x193 list.
            m_BusyPanel.Location = new Point(7, 7);
            m_BusyPanel.Size = new Size(this.Size.Width, this.Size.Height);
            m_BusyLabel.Left = this.Width / 2 - m_BusyLabel.Width / 2;
            m_BusyLabel.Top = this.Height / 2 - m_BusyLabel.Height / 2;

            var control = m_PAList.GetControl();
            control.Size = new Size(this.Width - 14, this.Height - (control.Location.Y + 7));
        }

        void TimeUnitFormatter_FormatChanged(object sender, System.EventArgs e)
        {
            // Passes the new formatter to the list. The stored rows are not rebuilt here.
            m_PAList.SetTimeUnit(m_Document.TimeUnitFormatter);
        }

        /// <summary>
        /// Handle a mouse click event on the list.
        /// Activate the panel to provide visual feedback.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Focus is taken only when this panel's form is the active MDI child of the document's
            // root container.
            if (m_Document.RootContainer.ActiveMdiChild == this.FindForm())
            {
                this.Focus();
            }
        }
        #endregion // Event Handlers
    }
}
