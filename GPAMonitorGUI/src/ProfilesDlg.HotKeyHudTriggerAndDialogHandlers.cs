/*
 * Handles the profile dialog's editing of HUD metrics, hot keys, HUD and trigger settings and
 * domains, storing every change in working copies that only a save writes to XML. Metric edits
 * move rows between the detailsList tree and listViewDisplayMetr, and the result is serialized
 * into the current profile's HUDMetrics string. Hot key lists are read from native calls into
 * marshalled HotKeyPage_Info structures, then edited through a temporary TextBox laid over the
 * list. Most setting handlers find the current profile with FindCurrentProfileFromForm, change one
 * field and put it back at the same index in m_profilesTmpForOkCancel. buttonApply_Click saves
 * those working lists, and FormClosing restores the shared profile names when nothing was applied.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using GT;
using RicherComponents.ControlsV4.RichTreeListNS;
namespace GPAMonitorGUI
{
    public partial class ProfilesDlg : Form
    {
        /// <summary>
        /// Copies each selected metric row into listViewDisplayMetr and turns its node gray, which
        /// UpDownEnableDisable later uses to block adding it again. Nothing is added when more than
        /// four nodes are selected or the node is a top-level group. The count check runs for each
        /// node, so adding stops once the list holds four rows. A row whose three column texts
        /// already appear in the list is skipped.
        /// </summary>
        private void buttonUp_Click(object sender, EventArgs e)//add metrics
        {
            UpDownEnableDisable();
            for (int j = 0; j < detailsList.SelectedNodes.Count; j++)
            {
                if (detailsList.SelectedNodes.Count <= 4 && isNormalNodeSelected(detailsList.SelectedNodes[j]))
                {
                    if (listViewDisplayMetr.Items.Count < 4)
                    {
                        string[] subitems = new string[] { 
                            detailsList.SelectedNodes[j].SubItems[0].Text,
                            detailsList.SelectedNodes[j].SubItems[1].Text,
                            detailsList.SelectedNodes[j].SubItems[2].Text
                        };
                        ListViewItem listitem = new ListViewItem(subitems);
                        // The Tag goes with the row because GetMetricsListFromDialog writes it
                        // into the profile's metric string.
                        listitem.Tag = detailsList.SelectedNodes[j].Tag;
                        bool flag = false;
                        // flag ends true only if some existing row matches all three columns, and
                        // the break stops the loop there.
                        foreach (ListViewItem itemTwo in listViewDisplayMetr.Items)
                        {
                            if (itemTwo.SubItems[0].Text == detailsList.SelectedNodes[j].SubItems[0].Text &&
                                itemTwo.SubItems[1].Text == detailsList.SelectedNodes[j].SubItems[1].Text &&
                                itemTwo.SubItems[2].Text == detailsList.SelectedNodes[j].SubItems[2].Text)
                            {
                                flag = true;
                                break;
                            }
                            else
                            {
                                flag = false;
                            }
                        }
                        if (!flag)
                        {
                            listViewDisplayMetr.Items.Add(listitem);
                            detailsList.SelectedNodes[j].ForeColor = Color.Gray;
                        }
                    }
                }
            }
            UpDownEnableDisable();
            // Button state is refreshed after adding, and the new list is written into the working
            // profile straight away.
            this.UpdateMetricsInProfile();
            buttonApply.Enabled = true;
        }

        private void detailsList_DoubleClick(object sender, EventArgs e)
        {
            buttonUp_Click(sender, e);
        }

        /// <summary>
        /// Sets the add, remove and tree enable states from the current selection and the four-row
        /// limit. Add is enabled only when the list has fewer than four rows, something is
        /// selected, every selected node is a non-group node, the selection plus the existing rows
        /// is at most four, and no selected node is gray. For example, with 3 rows listed and 2
        /// nodes selected, 3 + 2 = 5 &gt; 4, so Add is disabled.
        /// </summary>
        private void UpDownEnableDisable()
        {
            try
            {
                // Starts true and becomes false at the first group node in the selection, so an
                // empty selection leaves it true; the SelectedNodes.Count == 0 check below covers
                // that case.
                bool anyRootNodeSelected = true;
                for (int j = 0; j < detailsList.SelectedNodes.Count; j++)
                {
                    anyRootNodeSelected = isNormalNodeSelected(detailsList.SelectedNodes[j]);
                    if (!anyRootNodeSelected)
                    {
                        break;
                    }
                }
                button_AddMetric.Enabled = true;
                // The whole tree is disabled once four metrics are shown, so no more can be
                // picked.
                detailsList.Enabled = (listViewDisplayMetr.Items.Count < 4);
                if ((((listViewDisplayMetr.Items.Count >= 4) 
                    || (detailsList.SelectedNodes.Count == 0)) 
                    || (!anyRootNodeSelected)) 
                    || ((detailsList.SelectedNodes.Count + listViewDisplayMetr.Items.Count) > 4))
                {
                    button_AddMetric.Enabled = false;
                }
                else
                {
                    for (int j = 0; j < detailsList.SelectedNodes.Count; j++)
                    {
                        if (detailsList.SelectedNodes[j].ForeColor == Color.Gray)
                        {
                            button_AddMetric.Enabled = false;
                            break;
                        }
                    }
                }
                button_RemoveMetric.Enabled = (listViewDisplayMetr.Items.Count > 0);

            }
            catch (System.Exception exc)
            {
                // In test mode errors are swallowed without a message box.
                if (!OpenDlg.s_testMode)
                {
                    MessageBox.Show(Utility.FormatString(51009, exc.Message), Utility.GetString(50000));
                }
            }
        }

        /// <summary>
        /// Returns false when the node's text and second and third columns equal those of some
        /// top-level node. A top-level node is a group header, not a metric. Any other node counts
        /// as normal.
        /// </summary>
        private bool isNormalNodeSelected(RTLTreeNode node)
        {
            bool normalNode = true;
            for (int i = 0; i < detailsList.Nodes.Count; i++)
            {
                if (
                    (detailsList.Nodes[i].Text == node.Text)
                    && (detailsList.Nodes[i].SubItems[1].Text == node.SubItems[1].Text)
                    && (detailsList.Nodes[i].SubItems[2].Text == node.SubItems[2].Text)
                )
                {
                    normalNode = false;
                    break;
                }
            }
            return normalNode;
        }

        /// <summary>
        /// Removes the selected rows from listViewDisplayMetr and turns the matching tree nodes
        /// black again so they can be added once more. With nothing selected, the last row is
        /// selected first, so the button removes the last metric.
        /// </summary>
        private void buttonDown_Click(object sender, EventArgs e) //remove metrics
        {
            UpDownEnableDisable();
            if (listViewDisplayMetr.SelectedItems.Count == 0)
            {
                listViewDisplayMetr.Items[listViewDisplayMetr.Items.Count - 1].Selected = true;
            }
            foreach (ListViewItem item in listViewDisplayMetr.SelectedItems)
            {
                // Nodes are matched only by the first column, and only the first matching child
                // under each top-level node is reset, because of the break.
                for (int i = 0; i < detailsList.Nodes.Count; i++)
                {
                    for (int j = 0; j < detailsList.Nodes[i].Nodes.Count; j++)
                    {
                        if (detailsList.Nodes[i].Nodes[j].SubItems[0].Text == item.SubItems[0].Text)
                        {
                            detailsList.Nodes[i].Nodes[j].ForeColor = Color.Black;                            
                            break;
                        }
                    }
                }                
                listViewDisplayMetr.Items.Remove(item);
            }
            UpDownEnableDisable();
            this.UpdateMetricsInProfile();
            buttonApply.Enabled = true;
        }

        /// <summary>
        /// Removal is forwarded only when a row is selected, so a double click never takes the
        /// remove-last-row path.
        /// </summary>
        private void listViewDisplayMetr_DoubleClick(object sender, EventArgs e)
        {
            if (listViewDisplayMetr.SelectedItems.Count > 0)
            {
                buttonDown_Click(sender, e);
            }
        }

        /// <summary>
        /// Writes the current metric list into the working copy of the profile chosen in
        /// listBoxProfiles, matching by name. The loop has no break, so the last entry with that
        /// name is used. When no entry matches, indexCurr stays -1 and nothing is changed.
        /// </summary>
        private void UpdateMetricsInProfile()
        {
            Profile curProf = (Profile)listBoxProfiles.SelectedItem;
            string profName = curProf.name;
            int indexCurr = -1;
            for (int i = 0; i < m_profilesTmpForOkCancel.Count; i++)
            {
                if (m_profilesTmpForOkCancel[i].name.Equals(profName))
                {
                    indexCurr = i;
                }
            }
            if (indexCurr >= 0)
            {
                curProf = m_profilesTmpForOkCancel[indexCurr];
                // The entry is removed, updated and inserted back at the same index, so the list
                // keeps its order.
                m_profilesTmpForOkCancel.RemoveAt(indexCurr);
                curProf.HUDMetrics = GetMetricsListFromDialog();
                m_profilesTmpForOkCancel.Insert(indexCurr, curProf);
            }
        }

        /// <summary>
        /// Builds the HUDMetrics string as "Tag,Text" pairs joined by ';'. For example, rows with
        /// tags A and B and texts x and y give "A,x;B,y;", and removing the last character leaves
        /// "A,x;B,y". No rows give "".
        /// </summary>
        private String GetMetricsListFromDialog()
        {
            String HUDMetrics = "";
            foreach (ListViewItem lvi in listViewDisplayMetr.Items)
            {
                HUDMetrics += lvi.Tag.ToString();
                HUDMetrics += ",";
                HUDMetrics += lvi.Text;
                HUDMetrics += ";";
            }
            if (HUDMetrics.Length > 0)
            {
                HUDMetrics = HUDMetrics.Remove(HUDMetrics.Length - 1);
            }
            return HUDMetrics;
        }

        /// <summary>
        /// Shows the track bar value as a percentage, e.g. 35 shows as "35%". Only the label and
        /// the Apply button change here.
        /// </summary>
        private void trackBarTransparency_ValueChanged(object sender, EventArgs e)
        {
            scrollLabel.Text = trackBarTransparency.Value.ToString() + "%";
            buttonApply.Enabled = true;
        }

        /// <summary>
        /// Loads the default hot key table and default HUD metrics into m_defaultHotKeys,
        /// m_defaultHotKeyFlags and m_default_hud_metrics. m_countOfHotKey is set to the count that
        /// LoadDefaultHotKeys returns. The two lists are filled in step, so index i of each
        /// describes the same entry, which buttonRestoreDef_Click relies on.
        /// </summary>
        private void GetDefaultSettings()
        {
            m_defaultHotKeyFlags.Clear();
            m_defaultHotKeys.Clear();
            m_countOfHotKey = LoadDefaultHotKeys();
            for (int i = 0; i < m_countOfHotKey; i++)
            {
                HotKeyPage_Info info = new HotKeyPage_Info();
                // The structure is marshalled into COM task memory so the native LoadDefaultHotKey
                // can fill it. It is then copied back into info before DestroyStructure releases
                // the memory the marshaler allocated inside the block, and FreeCoTaskMem frees the
                // block.
                IntPtr tmp = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(info));
                System.Runtime.InteropServices.Marshal.StructureToPtr(info, tmp, false);
                LoadDefaultHotKey((uint)i, tmp);
                info = (HotKeyPage_Info)System.Runtime.InteropServices.Marshal.PtrToStructure(tmp, typeof(HotKeyPage_Info));
                System.Runtime.InteropServices.Marshal.DestroyStructure(tmp, info.GetType());
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(tmp);
                bool groupFlag;
                // Entries tagged "NameofBlock" are group headers. They get flag true and an empty
                // key, so they never show a shortcut.
                if (info.tag == "NameofBlock")
                {
                    groupFlag = true;
                    info.key = "";
                }
                else
                {
                    groupFlag = false;
                }
                m_defaultHotKeyFlags.Add(groupFlag);
                m_defaultHotKeys.Add(info);
            }

            // The native call returns a BSTR. It is copied into a managed string and then freed
            // with FreeBSTR.
            IntPtr defaultMetrics = LoadHudMetrics();
            string metricsUriList = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(defaultMetrics);
            System.Runtime.InteropServices.Marshal.FreeBSTR(defaultMetrics);
            m_default_hud_metrics = metricsUriList;
        }

        /// <summary>
        /// For each working profile, in list order, reads its hot key table into a new info list
        /// and flag list and appends both to m_allHotKeys and m_hotKeyFlags. Index i of those lists
        /// therefore belongs to profile i of m_profilesTmpForOkCancel. m_countOfHotKey is
        /// overwritten for each profile and ends with the last profile's count.
        /// </summary>
        private void GetHotKeyForAllProfiles()
        {
            foreach (Profile prof in m_profilesTmpForOkCancel)
            {
                m_countOfHotKey = LoadAllHotKeys(prof.name);
                List<bool> list = new List<bool>();
                List<HotKeyPage_Info> info_list = new List<HotKeyPage_Info>();
                for (int i = 0; i < m_countOfHotKey; i++)
                {
                    HotKeyPage_Info info = new HotKeyPage_Info();
                    IntPtr tmp = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(info));
                    System.Runtime.InteropServices.Marshal.StructureToPtr(info, tmp, false);
                    // Same marshalling steps as in GetDefaultSettings, with LoadHotKey reading
                    // entry i of the table that LoadAllHotKeys just loaded.
                    LoadHotKey((uint)i, tmp);
                    info = (HotKeyPage_Info)System.Runtime.InteropServices.Marshal.PtrToStructure(tmp, typeof(HotKeyPage_Info));
                    System.Runtime.InteropServices.Marshal.DestroyStructure(tmp, info.GetType());
                    System.Runtime.InteropServices.Marshal.FreeCoTaskMem(tmp);
                    bool groupFlag;
                    if (info.tag == "NameofBlock")
                    {
                        groupFlag = true;
                        info.key = "";
                 
                    }
                    else
                    {
                        groupFlag = false;
                    }
                    list.Add(groupFlag);
                    info_list.Add(info);

                }
                m_allHotKeys.Add(info_list);
                m_hotKeyFlags.Add(list);
            }
            // These are reference assignments, so the working fields and m_allHotKeys /
            // m_hotKeyFlags refer to the same list objects, and an edit through either is seen by
            // both.
            m_allHotKeysTmpForOkCancel = m_allHotKeys;
            m_hotKeyFlagsTmpForOkCancel = m_hotKeyFlags;
        }

        /// <summary>
        /// Ends hot key capture when the key released is the non-modifier key recorded in KeyDown.
        /// Releasing any other key, such as a modifier, only redraws the text from the modifiers
        /// still held and keeps the editor open. While KeyDown has recorded no key,
        /// m_HotKeyBox_KeyCode is Keys.None and every release takes this redraw path.
        /// </summary>
        private void m_HotKeyBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (m_HotKeyBox == null)
                return;
            if ((e.KeyCode & Keys.KeyCode) != m_HotKeyBox_KeyCode)
            {
                m_HotKeyBox.Text = "";
                if (e.Control == true)
                {
                    m_HotKeyBox.Text += "CTRL+";
                }
                if (e.Shift == true)
                {
                    m_HotKeyBox.Text += "SHIFT+";
                }
                if (e.Alt == true)
                {
                    m_HotKeyBox.Text += "ALT+";
                }
                m_HotKeyBox.Text += m_HotKeyBox_KeyName;
                return;
            }
            // The text is read before the editor is removed; after this m_HotKeyBox is null, so
            // later key events are ignored.
            string oldvalue = m_HotKeyBox.Text;
            HotKeyList.Controls.Remove(m_HotKeyBox);
            m_HotKeyBox = null;
            if (HotKeyList.SelectedItems.Count <= 0 ||
                HotKeyList.SelectedItems[0].SubItems.Count <= 1 ||
                HotKeyList.SelectedItems[0].SubItems[1] == null)
            {
                return;
            }
            // The shortcut is refused if another row already has the same text. The row being
            // edited is excluded, so setting a row to its own value is allowed. After the warning
            // the row keeps its old value.
            foreach (ListViewItem item in HotKeyList.Items)
            {
                if (item.SubItems[1].Text == oldvalue && item != m_HotKeyBox_SelectedItem)
                {
                    if (!OpenDlg.s_testMode)
                    {
                        MessageBox.Show(this, Utility.FormatString(51011, item.SubItems[0].Text), Utility.GetString(50000), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return;
                }
            }
            HotKeyList.SelectedItems[0].SubItems[1].Text = oldvalue;
            HotKeyList.SelectedItems[0].Focused = true;
            {
                // Rebuilds the current profile's working hot key lists from the list view. Groups
                // come first with flag true and an empty key, then every item with flag false. The
                // match by name breaks at the first hit. If no profile matches, indexCurr stays -1
                // for the indexing below.
                Profile curProf = (Profile)listBoxProfiles.SelectedItem;
                string profName = curProf.name;
                int indexCurr = -1;
                for (int i = 0; i < m_profilesTmpForOkCancel.Count; i++)
                {
                    if (m_profilesTmpForOkCancel[i].name.Equals(profName))
                    {
                        indexCurr = i;
                        break;
                    }
                }
                m_allHotKeysTmpForOkCancel[indexCurr].Clear();
                m_hotKeyFlagsTmpForOkCancel[indexCurr].Clear();
                HotKeyPage_Info info;
                foreach (ListViewGroup group in HotKeyList.Groups)
                {
                    info = new HotKeyPage_Info();
                    info.name = group.Header;
                    info.key = "";
                    info.group_name = group.Name;
                    info.tag = (group.Tag != null) ? group.Tag.ToString() : "";
                    m_allHotKeysTmpForOkCancel[indexCurr].Add(info);
                    m_hotKeyFlagsTmpForOkCancel[indexCurr].Add(true);
                }
                foreach (ListViewItem iitem in HotKeyList.Items)
                {
                    info = new HotKeyPage_Info();
                    info.name = iitem.Text;
                    info.key = iitem.SubItems[1].Text;
                    info.group_name = iitem.Group.Name;
                    info.tag = (iitem.Tag != null) ? iitem.Tag.ToString() : "";
                    m_allHotKeysTmpForOkCancel[indexCurr].Add(info);
                    m_hotKeyFlagsTmpForOkCancel[indexCurr].Add(false);
                }
                buttonApply.Enabled = true;
                // Focus moves to OK so the editor's last key release does not act on the list.
                buttonOk.Focus();
            }
        }

        /// <summary>
        /// Shows the shortcut being pressed in the editor and suppresses the key's normal text
        /// input. Ctrl, Shift and Alt alone leave the recorded key unchanged. Any other key has its
        /// display name read from GetGHotKeyName, and its code is kept for KeyUp to compare. The
        /// prefixes always appear in the order CTRL+, SHIFT+, ALT+, whatever order the keys were
        /// pressed in, e.g. Shift then Ctrl then a key gives "CTRL+SHIFT+" followed by the key
        /// name.
        /// </summary>
        private void m_HotKeyBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_HotKeyBox == null)
                return;
            e.Handled = true;            
            if (e.KeyCode != Keys.Menu && e.KeyCode != Keys.ControlKey && e.KeyCode != Keys.ShiftKey)
            {
                // The name comes back as a BSTR, which is copied and then freed.
                IntPtr ptr = GetGHotKeyName((uint)e.KeyCode);
                m_HotKeyBox_KeyName = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr);
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr);

                m_HotKeyBox_KeyCode = (e.KeyCode & Keys.KeyCode);
            }
            m_HotKeyBox.Text = "";
            if (e.Control == true)
            {
                m_HotKeyBox.Text += "CTRL+";
            }
            if (e.Shift == true)
            {
                m_HotKeyBox.Text += "SHIFT+";
            }
            if (e.Alt == true)
            {
                m_HotKeyBox.Text += "ALT+";
            }
            m_HotKeyBox.Text += m_HotKeyBox_KeyName;
        }

        /// <summary>
        /// ItemCheck fires before CheckedItems is updated, so the list is built from the old
        /// checked items and the changing item is added or removed by hand. The result is joined by
        /// m_domainsHelper into the profile's enabled_domains.
        /// </summary>
        private void checkedListBoxDomains_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int indexCurr = -1;
            Profile curProf = FindCurrentProfileFromForm(ref indexCurr);
            string changedName = (string)checkedListBoxDomains.Items[e.Index];
            List<string> strings = new List<string>();
            foreach (string str in checkedListBoxDomains.CheckedItems)
            {
                strings.Add(str);
            }
            if (CheckState.Checked == e.NewValue)
            {
                strings.Add(changedName);
            }
            else if (CheckState.Unchecked == e.NewValue)
            {
                strings.Remove(changedName);
            } 
            string domainsString  = m_domainsHelper.Concatenate(strings);

            curProf.enabled_domains = domainsString;
            m_profilesTmpForOkCancel.RemoveAt(indexCurr);
            m_profilesTmpForOkCancel.Insert(indexCurr, curProf);
            buttonApply.Enabled = true;
        }

        /// <summary>
        /// This and the setting handlers below each take the current profile, set one field from
        /// its control, put the profile back at the same index and enable Apply.
        /// </summary>
        private void checkBoxCaptureOverride_CheckedChanged(object sender, EventArgs e)
        {
            int indexCurr = -1;
            Profile curProf = FindCurrentProfileFromForm(ref indexCurr);
            m_profilesTmpForOkCancel.RemoveAt(indexCurr);
            curProf.triggerEnabledWhenHUDEnabled = checkBoxCaptureOverride.Checked;
            m_profilesTmpForOkCancel.Insert(indexCurr, curProf);
            buttonApply.Enabled = true;
        }

        private void cmbHUDMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = -1;
            Profile curProf = FindCurrentProfileFromForm(ref index);
            m_profilesTmpForOkCancel.RemoveAt(index);
            curProf.HUDMode = cmbHUDMode.SelectedIndex;
            m_profilesTmpForOkCancel.Insert(index, curProf);
            buttonApply.Enabled = true;
        }

        private void cmbHUDLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns while no profiles are listed, before FindCurrentProfileFromForm is called.
            if (0 == listBoxProfiles.Items.Count) return;
            int index = -1;
            Profile curProf = FindCurrentProfileFromForm(ref index);
            m_profilesTmpForOkCancel.RemoveAt(index);
            curProf.HUDLocation = (string)cmbHUDLocation.SelectedValue;
            m_profilesTmpForOkCancel.Insert(index, curProf);
            buttonApply.Enabled = true;
        }

        private void numericHUDOverDur_ValueChanged(object sender, EventArgs e)
        {
            int index = -1;
            Profile curProf = FindCurrentProfileFromForm(ref index);
            m_profilesTmpForOkCancel.RemoveAt(index);
            curProf.HUDDuration = (int)numericHUDOverDur.Value;
            m_profilesTmpForOkCancel.Insert(index, curProf);
            buttonApply.Enabled = true;
        }

        private void comboBoxMetric_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = -1;
            Profile prof = FindCurrentProfileFromForm(ref index);
            m_profilesTmpForOkCancel.RemoveAt(index);
            // EnumSupportedMetrics calls the lambda once for each supported metric. The entry
            // whose display name equals the combo text sets metricName to its URI. If several
            // names match, the last one wins. If none match, the field is unchanged.
            EnumSupportedMetrics((string uri, string name, string desc, string units, string group, int mtype) =>
            {
                string comboBoxItemString = comboBoxMetric.SelectedItem.ToString();
                if (comboBoxItemString == name)
                {
                    prof.metricName = uri;
                }
            }); 
            m_profilesTmpForOkCancel.Insert(index, prof);
            buttonApply.Enabled = true;
        }

        private void comboBoxCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = -1;
            Profile curProf = FindCurrentProfileFromForm(ref index);
            m_profilesTmpForOkCancel.RemoveAt(index);
            curProf.conditionSign = comboBoxCondition.SelectedIndex;
            m_profilesTmpForOkCancel.Insert(index, curProf);
            buttonApply.Enabled = true;
        }

        private void numericUpDownConditionValue_ValueChanged(object sender, EventArgs e)
        {
            int index = -1;
            Profile curProf = FindCurrentProfileFromForm(ref index);
            m_profilesTmpForOkCancel.RemoveAt(index);
            curProf.conditionValue = (uint)numericUpDownConditionValue.Value;
            m_profilesTmpForOkCancel.Insert(index, curProf);
            buttonApply.Enabled = true;
        }

        private void comboBoxCapture_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = -1;
            Profile curProf = FindCurrentProfileFromForm(ref index);
            m_profilesTmpForOkCancel.RemoveAt(index);
            curProf.capture = comboBoxCapture.SelectedIndex;
            m_profilesTmpForOkCancel.Insert(index, curProf);
            buttonApply.Enabled = true;
        }

        private void comboBoxAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = -1;
            Profile curProf = FindCurrentProfileFromForm(ref index);
            m_profilesTmpForOkCancel.RemoveAt(index);
            curProf.action = comboBoxAction.SelectedIndex;
            m_profilesTmpForOkCancel.Insert(index, curProf);
            buttonApply.Enabled = true;
        }
        private void numericUpDownRetriggeredDelay_ValueChanged(object sender, EventArgs e)
        {
            int index = -1;
            Profile curProf = FindCurrentProfileFromForm(ref index);
            m_profilesTmpForOkCancel.RemoveAt(index);
            curProf.retriggerDelay = (int)numericUpDownRetriggeredDelay.Value;
            m_profilesTmpForOkCancel.Insert(index, curProf);
            buttonApply.Enabled = true;
        }

        /// <summary>
        /// Puts the default entries back into the first m_countOfHotKey positions of the current
        /// profile's working hot key and flag lists, then redraws the list with
        /// FillNewContentToHotKeyAtForm. The lists are replaced by position, so index i of the
        /// defaults must describe the same entry as index i of the profile's list. m_countOfHotKey
        /// holds the count from the most recent load call.
        /// </summary>
        private void buttonRestoreDef_Click(object sender, EventArgs e)
        {
            try
            {
                Profile curProf = (Profile)listBoxProfiles.SelectedItem;
                string profName = curProf.name;
                int indexCurr = -1;
                for (int i = 0; i < m_profilesTmpForOkCancel.Count; i++)
                {
                    if (m_profilesTmpForOkCancel[i].name.Equals(profName))
                    {
                        indexCurr = i;
                        break;
                    }
                }
                // Each position is replaced by RemoveAt then Insert, so the list length stays the
                // same.
                for (int i = 0; i < m_countOfHotKey; i++)
                {
                    m_allHotKeysTmpForOkCancel[indexCurr].RemoveAt(i);
                    m_allHotKeysTmpForOkCancel[indexCurr].Insert(i, m_defaultHotKeys[i]);
                    m_hotKeyFlagsTmpForOkCancel[indexCurr].RemoveAt(i);
                    m_hotKeyFlagsTmpForOkCancel[indexCurr].Insert(i, m_defaultHotKeyFlags[i]);
                }

                FillNewContentToHotKeyAtForm(
                    m_allHotKeysTmpForOkCancel[indexCurr],
                    m_hotKeyFlagsTmpForOkCancel[indexCurr]
                    );

                buttonApply.Enabled = true;
            }
            catch (System.Exception exc)
            {
                if (!OpenDlg.s_testMode)
                {
                    MessageBox.Show(Utility.FormatString(51009, exc.Message), Utility.GetString(50000));
                }
            }
        }

        /// <summary>
        /// Opens an inline shortcut editor over the second column of the selected row. It returns
        /// when there is no selected row, the row has no second column, or an editor is already
        /// open, so only one editor exists at a time.
        /// </summary>
        private void HotKeyList_DoubleClick(object sender, EventArgs e)
        {
            if (sender != HotKeyList)
                return;
            if (HotKeyList.SelectedItems.Count <= 0 ||
                HotKeyList.SelectedItems[0].SubItems.Count <= 1 ||
                HotKeyList.SelectedItems[0].SubItems[1] == null)
            {
                return;
            }
            if (m_HotKeyBox != null)
            {
                return;
            }
            // The recorded key is reset to Keys.None so that releasing only modifiers does not
            // commit. The edited row is kept so the duplicate check in KeyUp can skip it.
            m_HotKeyBox_KeyCode = Keys.None;
            m_HotKeyBox_SelectedItem = HotKeyList.SelectedItems[0];
            m_HotKeyBox_KeyName = "";
            m_HotKeyBox = new TextBox();
            m_HotKeyBox.Name = "HotKeyCtrl";
            // The TextBox is placed exactly over the cell's bounds inside HotKeyList.
            m_HotKeyBox.Location = new Point(HotKeyList.SelectedItems[0].SubItems[1].Bounds.Left, HotKeyList.SelectedItems[0].SubItems[1].Bounds.Top);
            m_HotKeyBox.Size = new Size(HotKeyList.SelectedItems[0].SubItems[1].Bounds.Width, HotKeyList.SelectedItems[0].SubItems[1].Bounds.Height);
            m_HotKeyBox.CharacterCasing = CharacterCasing.Upper;
            m_HotKeyBox.TabIndex = 0;
            m_HotKeyBox.Tag = HotKeyList.SelectedItems[0].Tag;
            m_HotKeyBox.KeyDown += new KeyEventHandler(m_HotKeyBox_KeyDown);
            m_HotKeyBox.KeyUp += new KeyEventHandler(m_HotKeyBox_KeyUp);
            m_HotKeyBox.LostFocus += new EventHandler(m_HotKeyBox_LostFocus);
            // Read-only stops typed characters, while KeyDown still builds the text from the keys
            // pressed.
            m_HotKeyBox.ReadOnly = true;
            HotKeyList.Controls.Add(m_HotKeyBox);
            m_HotKeyBox.Show();
            m_HotKeyBox.Focus();
            m_HotKeyBox.ShortcutsEnabled = true;
        }

        /// <summary>
        /// Losing focus removes the editor without saving, so a shortcut is stored only through
        /// KeyUp.
        /// </summary>
        private void m_HotKeyBox_LostFocus(object sender, EventArgs e)
        {
            HotKeyList.Controls.Remove(m_HotKeyBox);
            m_HotKeyBox = null;
        }

        private void textBoxProfName_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Saves the working profiles and hot keys to XML. If the active profile's name no longer
        /// exists among the working profiles, the profile selected in listBoxProfiles becomes
        /// active. After saving, it refreshes the shared profile name list and sets
        /// m_FlagForOkApply so FormClosing keeps the new names. It then calls
        /// TALmustKnowAboutUpdate, disables Apply and updates the main form. Any exception is shown
        /// as a message unless in test mode.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            try
            {
                PrepareForSaving();
                bool flag = false;
                foreach (Profile profile in m_profilesTmpForOkCancel)
                {
                    if (profile.name == OpenDlg.m_activeProfileName)
                    {
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    Profile curProf = (Profile)listBoxProfiles.SelectedItem;
                    this.m_activeProfile = curProf.name;
                     OpenDlg.m_activeProfileName = this.m_activeProfile;
                }
                SaveProfileInfoToXML(m_profilesTmpForOkCancel, m_allHotKeysTmpForOkCancel);

                OpenDlg.m_profileNames.Clear();
                foreach (Profile profile in m_profilesTmpForOkCancel)
                {
                    OpenDlg.m_profileNames.Add(profile.name);
                }
                m_FlagForOkApply = true;
                TALmustKnowAboutUpdate();
                buttonApply.Enabled = false;
                m_UpdateMainForm();
            }
            catch (Exception exc)
            {
                if (!OpenDlg.s_testMode)
                {
                    MessageBox.Show(Utility.FormatString(51009, exc.Message), Utility.GetString(50000));
                }
            }
        }

        /// <summary>
        /// Stores the dialog size, position, the three column widths of both lists, the selected
        /// tab and the sort state in the shared OpenDlg.m_ProfileDlgInfo; FormClosing calls it.
        /// </summary>
        private void memorizeSize()
        {
            OpenDlg.m_ProfileDlgInfo.size = this.Size;
            OpenDlg.m_ProfileDlgInfo.startPos = this.Location;
            OpenDlg.m_ProfileDlgInfo.wigthOfDescriptionColumnsUp[0] = listViewDisplayMetr.Columns[0].Width;
            OpenDlg.m_ProfileDlgInfo.wigthOfDescriptionColumnsUp[1] = listViewDisplayMetr.Columns[1].Width;
            OpenDlg.m_ProfileDlgInfo.wigthOfDescriptionColumnsUp[2] = listViewDisplayMetr.Columns[2].Width;

            OpenDlg.m_ProfileDlgInfo.wigthOfDescriptionColumnsDown[0] = detailsList.Columns[0].Width;
            OpenDlg.m_ProfileDlgInfo.wigthOfDescriptionColumnsDown[1] = detailsList.Columns[1].Width;
            OpenDlg.m_ProfileDlgInfo.wigthOfDescriptionColumnsDown[2] = detailsList.Columns[2].Width;
            OpenDlg.m_ProfileDlgInfo.tab = this.tabControlDomains.SelectedIndex;
            OpenDlg.m_ProfileDlgInfo.sortedColumn = this.m_sizeFromUser.sortedColumn;
            OpenDlg.m_ProfileDlgInfo.isAscending = this.m_sizeFromUser.isAscending;
        }

        /// <summary>
        /// Removes the selected domain from every working profile's comma-separated enabled_domains
        /// and from the list box, and records it in invisible_tmp. For example, "a,b,c" with b
        /// selected becomes the list [a, c], which m_domainsHelper joins again.
        /// </summary>
        private void btn_deleteDomain_Click(object sender, EventArgs e)
        {
            if (checkedListBoxDomains.SelectedIndex != -1)
            {
                for (int i = 0; i < m_profilesTmpForOkCancel.Count; i++)
                {
                    Profile prof = m_profilesTmpForOkCancel[i];
                    string[] strings = prof.enabled_domains.Split(',');
                    List<string> oldStrings = new List<string>();
                    foreach (string str in strings)
                    {
                        if (str != checkedListBoxDomains.SelectedItem.ToString())
                        {
                            oldStrings.Add(str);
                        }
                    }

                    string string_without_sel = m_domainsHelper.Concatenate(oldStrings);
                    prof.enabled_domains = string_without_sel;
                    m_profilesTmpForOkCancel.RemoveAt(i);
                    m_profilesTmpForOkCancel.Insert(i, prof);
                }

                invisible_tmp.Add(checkedListBoxDomains.SelectedItem.ToString());
                checkedListBoxDomains.Items.RemoveAt(checkedListBoxDomains.SelectedIndex);
                buttonApply.Enabled = true;
                // After the item is removed there may be no selection left, and then the delete
                // button is disabled.
                if (checkedListBoxDomains.SelectedIndex == -1)
                {
                    btn_deleteDomain.Enabled = false;
                }
            }
        }

        private void checkedListBoxDomains_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (checkedListBoxDomains.SelectedIndex != -1)
                btn_deleteDomain.Enabled = true;
            else
                btn_deleteDomain.Enabled = false;
        }

        /// <summary>
        /// Saves the dialog layout, and if neither OK nor Apply ran, resets the shared name list
        /// from the profiles in m_profiles.
        /// </summary>
        private void ProfilesDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            memorizeSize();
            if (!m_FlagForOkApply)
            {
                OpenDlg.m_profileNames.Clear();
                foreach (Profile profile in m_profiles)
                {
                    OpenDlg.m_profileNames.Add(profile.name);
                }
            }
        }

        /// <summary>
        /// Forwards each key release to the value-changed handler, so typed numbers are stored
        /// without waiting for the control to lose focus; here both arguments are null.
        /// </summary>
        private void UpDownBufSize_KeyUp(object sender, KeyEventArgs e)
        {
            UpDownBufSize_ValueChanged(null, null);
        }

        private void numericHUDOverDur_KeyUp(object sender, KeyEventArgs e)
        {
            // Passes null event args; the handler does not use them.
            numericHUDOverDur_ValueChanged(sender, null);
        }

        private void numericUpDownConditionValue_KeyUp(object sender, KeyEventArgs e)
        {
            numericUpDownConditionValue_ValueChanged(sender, null);
        }

        private void numericUpDownRetriggeredDelay_KeyUp(object sender, KeyEventArgs e)
        {
            numericUpDownRetriggeredDelay_ValueChanged(sender, null);
        }

        private void tabControlDomains_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ProfileShowHelp(sender);
        }

        /// <summary>
        /// Opens the help page for the selected tab, for indexes 0 to 4, and index.htm for any
        /// other index. It does nothing while the hot key editor is open, so F1 pressed during
        /// capture does not open help. Any exception shows a generic message unless in test mode.
        /// </summary>
        public void ProfileShowHelp(object sender)        
        {
            try
            {
                if (m_HotKeyBox != null) return;
                string fileName = "index.htm";
                switch (tabControlDomains.SelectedIndex)
                {
                    case 0:
                        fileName = "Default_Keyboard-shortcut_Assignments.htm";
                        break;
                    case 1:
                        fileName = "Configuring_Metrics_to_be_Collected.htm";
                        break;
                    case 2:
                        fileName = "Configuring_HUD_Display_Options.htm";
                        break;
                    case 3:
                        fileName = "Setting_up_Triggers.htm";
                        break;
                    case 4:
                        fileName = "Enabling_Tracing_in_Your_Application.htm";
                        break;
                    default:
                        break;
                }
                OpenDlg.ShowHelp((Control)sender, fileName);
                this.Focus();
            }
            catch (System.Exception exc)
            {
                if (!OpenDlg.s_testMode)
                {
                    MessageBox.Show(Utility.GetString(51000), Utility.GetString(50000));
                }
                exc.ToString();
            }
        }

        private void List_IndexChanged(object source, GTSelectionChangedEventArgs e)
        {
            // Selection changes in the tree re-evaluate the add and remove button states.
            UpDownEnableDisable();
        }

        private void getToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the form itself as sender, so help is shown against the dialog.
            tabControlDomains_HelpRequested(this, null);
        }

        private void tableLayoutPanelProfileName_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void tableLayoutPanel1_MouseClick(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }

        private void tableLayoutPanel10_MouseClick(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }

        private void tableLayoutPanel4_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void tableLayoutPanel6_MouseClick(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }

        private void tableLayoutPanel7_MouseClick(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }

        private void tableLayoutPanel8_MouseClick(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }

        private void tableLayoutPanelGeneral_MouseClick(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }

        private void tableLayoutPanelGlobal_MouseClick(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }

        private void tableLayoutPanelGlOkCancel_MouseClick(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }

        private void tableLayoutPanelHUDMetrics_MouseClick(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }

        private void panel1_MouseClick(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }

        private void tabPageHUDOption_MouseClick(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }

        private void TriggersPanel_MouseClick(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }

        private void checkedListBoxDomains_MouseClick(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }

        /// <summary>
        /// Only a right click opens the help menu, at the click point relative to the clicked
        /// control; the panel handlers above and below forward to it.
        /// </summary>
        private void ShowContextMenuIfNeed(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                HelpContextMenu.Show((Control)sender, e.X, e.Y);
            }
        }

        private void tableLayoutPanel2_MouseClick(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }
    }
}
