using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using RicherComponents.ControlsV4.RichTreeListNS;
using GT;
using gpautils1;


namespace GPAMonitorGUI
{
    public partial class ProfilesDlg
    {

        private void label21_MouseClick(object sender, MouseEventArgs e)
        {
        }




        void SaveGroupButton_Click(object sender, EventArgs e)
        {
            m_name_mistaken = false;
            // not empty name
            char[] charsToTrim = { ' ', '\t' };
            string newGroupName = comboBox_MetricGroup.Text.TrimEnd(charsToTrim);
            if (comboBox_MetricGroup.Text.Trim(charsToTrim) == "")
            {
                if (!OpenDlg.s_testMode)
                    System.Windows.Forms.MessageBox.Show(Utility.GetString((int)IDS.S_METRIC_GROUP_EMPTY), Utility.GetString((int)IDS.S_ERROR));
                m_name_mistaken = true;
                return;
            }

            // correct name pattern
            string matchPattern = "(^[a-zA-Z0-9_ .]+$)";
            if (!Regex.IsMatch(comboBox_MetricGroup.Text, matchPattern))
            {
                if (!OpenDlg.s_testMode)
                    System.Windows.Forms.MessageBox.Show(Utility.GetString((int)IDS.S_METRIC_GROUP_NAME_INCORRECT), Utility.GetString((int)IDS.S_ERROR));
                m_name_mistaken = true;
                return;
            }

            int ind = -1;
            Profile prof = FindCurrentProfileFromForm(ref ind);

            if (!comboBox_MetricGroup.Items.Contains(newGroupName))
            {
                comboBox_MetricGroup.Items.Add(newGroupName);
                string colon = "";
                if (prof.allHUDGroupName != "")
                    colon = ";";
                prof.allHUDGroupName += colon + newGroupName;
                if (colon != "")
                    colon = ":";
                prof.allHUDMetricsInAllGroups += colon + GetMetricsListFromDialog();
                prof.activeHUDGroup = newGroupName;
            }
            else
            {
                if(isMetricSetChanged(prof))
                {
                    if (!OpenDlg.s_testMode)
                    {
                        if (!OpenDlg.dontShowRewriteMetricGroup)
                        {
                            ConfirmationDialog dg = new ConfirmationDialog(Utility.GetString((int)IDS.S_REWRITE_METRIC_GROUP_3),
                                                                                Utility.GetString((int)IDS.S_ERROR),
                                                                                "Yes",
                                                                                "No");

                            if (dg.ShowDialog() == DialogResult.OK)
                            {
                                prof = RewriteMetricGroup(prof, newGroupName);
                            }
                            if (dg.checkBoxDoNotShowAgain.Checked)
                            {
                                OpenDlg.dontShowRewriteMetricGroup = true;
                            }
                        }
                        else
                        {
                            prof = RewriteMetricGroup(prof, newGroupName);
                        }
                    }
                    else
                    {
                        prof = RewriteMetricGroup(prof, newGroupName);
                    }
                }
            }
            
            m_profilesTmpForOkCancel.RemoveAt(ind);
            m_profilesTmpForOkCancel.Insert(ind, prof);
            
            EnableDisableDeleteButton();
        }

        private Profile RewriteMetricGroup(Profile prof, string group)
        {
            string [] strHUDGroupsArray = prof.allHUDGroupName.Split(';');
            string [] strHUDMetricsInAllGroupsArray = prof.allHUDMetricsInAllGroups.Split(':');
            string metrList = GetMetricsListFromDialog();
            int ind2 = -1;

            bool metricGroupAlreadyExist = false;
            foreach (string str in strHUDGroupsArray)
            {
                ind2++;
                if (str == group)
                {
                    metricGroupAlreadyExist = true;
                    break;
                }
            }

            if (metricGroupAlreadyExist)
            {
                int count = strHUDMetricsInAllGroupsArray.Length;
                string prevHUDMetricsInAllGroups = "";

                for (int i = 0; i < count; ++i)
                {
                    string colon = ":";
                    if (i == 0)
                        colon = "";
                    if (i != ind2)
                        prevHUDMetricsInAllGroups += colon + strHUDMetricsInAllGroupsArray[i];
                    else
                        prevHUDMetricsInAllGroups += colon + metrList;
                }

                prof.allHUDMetricsInAllGroups = prevHUDMetricsInAllGroups;
                prof.activeHUDGroup = group;
                comboBox_MetricGroup.Text = group;
            }
            return prof;
        }

        private void comboBox_MetricGroup_SelectedIndexChanged(object sender, EventArgs e)
        {

            int ind = -1;
            Profile prof = FindCurrentProfileFromForm(ref ind);

            string allMetrics = "";
            string[] strHUDGroupsArray = prof.allHUDGroupName.Split(';');
            int nameInd = -1;
            bool metricGroupAlreadyExist = false;

            foreach (string str in strHUDGroupsArray)
            {
                nameInd++;
                if (str == comboBox_MetricGroup.Text)
                {
                    metricGroupAlreadyExist = true;
                    break;
                }
            }

            if (metricGroupAlreadyExist)
            {
                string[] HUDmetrics = prof.allHUDMetricsInAllGroups.Split(':');
                if (HUDmetrics.Length > nameInd)
                    allMetrics = HUDmetrics[nameInd];

                prof.activeHUDGroup = comboBox_MetricGroup.Text;
                prof.HUDMetrics = allMetrics;
                m_profilesTmpForOkCancel.RemoveAt(ind);
                m_profilesTmpForOkCancel.Insert(ind, prof);

                UpdateMetricsOnDialog(allMetrics, prof.activeHUDGroup);
                UpdateAllMetrics();
                buttonApply.Enabled = true;
            }

            EnableDisableDeleteButton();
        }

        private void FillMetricsGroupComboBox(string in_allHUDGroupName, string in_allHUDMetricsInAllGroups, string in_activeHUDGroup)
        {
            comboBox_MetricGroup.Items.Clear();

            string[] strHUDGroupsArray = in_allHUDGroupName.Split(';');
            string[] HUDmetrics = in_allHUDMetricsInAllGroups.Split(':');
            for (int i = 0; i < strHUDGroupsArray.Length; i++)
            {
                comboBox_MetricGroup.Items.Add(strHUDGroupsArray[i]);
            }
        }



        private void buttonDeleteGroup_Click(object sender, EventArgs e)
        {
            char[] charsToTrim = { ' ', '\t' };
            if (comboBox_MetricGroup.Text.Trim(charsToTrim) == "")
            {
                if (!OpenDlg.s_testMode)
                    MessageBox.Show(this, Utility.GetString((int)IDS.S_METRIC_GROUP_NOT_EXIST), Utility.GetString((int)IDS.S_ERROR));
                return;
            }

            int ind = -1;
            Profile prof = FindCurrentProfileFromForm(ref ind);

            string[] HUDGroupsArray = prof.allHUDGroupName.Split(';');
            string[] HUDmetrics = prof.allHUDMetricsInAllGroups.Split(':');

            int nameInd = -1;
            bool metricGroupAlreadyExist = false;

            foreach (string str in HUDGroupsArray)
            {
                nameInd++;
                if (str == comboBox_MetricGroup.Text.TrimEnd(charsToTrim))
                {
                    metricGroupAlreadyExist = true;
                    break;
                }
            }

            if (metricGroupAlreadyExist)
            {
                if (!OpenDlg.s_testMode)
                {
                    if (!OpenDlg.dontShowDeleteMetricGroup)
                    {
                        ConfirmationDialog dg = new ConfirmationDialog(Utility.GetString((int)IDS.S_ARE_YOU_SURE),
                                                                            Utility.GetString((int)IDS.S_ERROR),
                                                                            "Yes",
                                                                            "No");

                        if (dg.ShowDialog() == DialogResult.OK)
                            DeleteMetricGroup(prof, HUDmetrics, HUDGroupsArray, nameInd, ind);

                        if (dg.checkBoxDoNotShowAgain.Checked)
                        {
                            OpenDlg.dontShowDeleteMetricGroup = true;
                        }
                    }
                    else
                        DeleteMetricGroup(prof, HUDmetrics, HUDGroupsArray, nameInd, ind);
                }
                else
                    DeleteMetricGroup(prof, HUDmetrics, HUDGroupsArray, nameInd, ind);
            }
            else
                if (!OpenDlg.s_testMode)
                    MessageBox.Show(Utility.GetString(51016), Utility.GetString((int)IDS.S_ERROR));
        }

        private void DeleteMetricGroup(Profile prof, string[] metricGroups, string[] nameOfGroup, int counter, int ind)
        {
            char[] charsToTrim = { ' ', '\t' };
            int count = metricGroups.Length;
            string newAllHUDMetricsInAllGroups = "";
            string newAllHUDGroupName = "";

            for (int i = 0; i < count; ++i)
            {
                if (i != counter)
                {
                    string colon = ":";
                    string colon2 = ";";
                    if (i == 0 || (i == 1 && counter == 0))
                    {
                        colon = "";
                        colon2 = "";
                    }
                    newAllHUDMetricsInAllGroups += colon + metricGroups[i];
                    newAllHUDGroupName += colon2 + nameOfGroup[i];
                }
            }
            prof.allHUDMetricsInAllGroups = newAllHUDMetricsInAllGroups;
            prof.allHUDGroupName = newAllHUDGroupName;

            int z = comboBox_MetricGroup.Items.IndexOf(comboBox_MetricGroup.Text.TrimEnd(charsToTrim));
            comboBox_MetricGroup.Items.RemoveAt(z);
            prof.activeHUDGroup = (string)comboBox_MetricGroup.Items[0];

            m_profilesTmpForOkCancel.RemoveAt(ind);
            m_profilesTmpForOkCancel.Insert(ind, prof);

            comboBox_MetricGroup.SelectedIndex = 0;
            EnableDisableDeleteButton();
            buttonApply.Enabled = true;
        }

        private void EnableDisableDeleteButton()
        {
            if (comboBox_MetricGroup.Items.Count == 1)
            {
                button_DeleteGroup.Enabled = false;
                return;
            }
            button_DeleteGroup.Enabled = true;
        }

        Profile FindCurrentProfileFromForm(ref int ind)
        {
            Profile prof = ((Profile)listBoxProfiles.SelectedItem);
            string CurProfName = prof.name;
            ind = -1;
            for (int i = 0; i < m_profilesTmpForOkCancel.Count; ++i)
                if (m_profilesTmpForOkCancel[i].name.Equals(CurProfName))
                {
                    ind = i;
                    break;
                }

            return m_profilesTmpForOkCancel[ind];
        }

        private void tableLayoutPanel3_MouseClick(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }


        private bool isMetricSetChanged(Profile prof)
        {
            bool Result = true;
            string[] strHUDGroupsArray = prof.allHUDGroupName.Split(';');
            string[] strHUDMetricsInAllGroupsArray = prof.allHUDMetricsInAllGroups.Split(':');

            string currentHUDMetrics = "";

            int nameInd = -1;
            bool metricGroupAlreadyExist = false;

            foreach (string str in strHUDGroupsArray)
            {
                nameInd++;
                if (str == comboBox_MetricGroup.Text)
                {
                    metricGroupAlreadyExist = true;
                    break;
                }
            }
            
            if (metricGroupAlreadyExist)
            {
                if (strHUDMetricsInAllGroupsArray.Length > nameInd)
                    currentHUDMetrics = strHUDMetricsInAllGroupsArray[nameInd];
            }

            if (currentHUDMetrics == GetMetricsListFromDialog())
                Result = false;

            return Result;
        }

        private void tabPageTrigger_MouseClick(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }




        public void UpdateActiveProfileFromMainForm(string in_activeProf)
        {
            int ind = -1;
            for (int i = 0; i < m_profilesTmpForOkCancel.Count; ++i)
                if (m_profilesTmpForOkCancel[i].name.Equals(in_activeProf))
                {
                    ind = i;
                    break;
                }

            if (ind != -1)
                listBoxProfiles.SelectedIndex = ind;
        }


        public void Test_SelectMectricGroupView(string group_name)
        {
            for (int i = 0; i < comboBox_MetricGroup.Items.Count; ++i)
                if (comboBox_MetricGroup.Items[i].ToString().StartsWith(group_name))
                {
                    comboBox_MetricGroup.SelectedIndex = i;
                    return;
                }
            throw new ManagedException(MANAGED_ERROR_CLASS.MEC_UNKNOWN, MANAGED_RETURN.MR_ERROR, "Incorrect group name in SelectMectricGroupView(...)");
        }


        public void Test_cmb_box_DXDataLeval(string dxlevel)
        {
            for (int i = 0; i < cmb_box_DXDataLevel.Items.Count; ++i)
                if (cmb_box_DXDataLevel.Items[i].ToString().StartsWith(dxlevel))
                {
                    cmb_box_DXDataLevel.SelectedIndex = i;
                    return;
                }
        }


        void Test_ClickSaveGroupButton()
        {
            button_AddGroup.PerformClick();
        }
        public void Test_buttonDeleteProfile_Click()
        {
            buttonDeleteProfile.PerformClick();
        }
        public void Test_EnterMetricGroupName(string metric_group_name)
        {
            comboBox_MetricGroup.Text = metric_group_name;
        }
        public void Test_textBoxProfName(string profile_name)
        {
        }
        public void Test_SelectTabPageHUDMetrics()
        {
            tabControlDomains.SelectedIndex = 1;
        }
        public void Test_SelectTabPageHotKet()
        {
            tabControlDomains.SelectedIndex = 0;
        }
        public void Test_SelectTabPageHUDOptions()
        {
            tabControlDomains.SelectedIndex = 2;
        }
        public void Test_SelectTabPageTrigger()
        {
            tabControlDomains.SelectedIndex = 3;
        }
        public void Test_SelectTabPageDomains()
        {
            tabControlDomains.SelectedIndex = 4;
        }
        public void Test_ClickButtonDeleteGroup()
        {
            button_DeleteGroup.PerformClick();
        }
        public void Test_ClickOkButton()
        {
            buttonOk.PerformClick();
        }
        public void Test_buttonApplyClick()
        {
            buttonApply.PerformClick();
        }
        public void Test_buttonNewProfileClick()
        {
            buttonNewProfile.PerformClick();
        }
        public void Test_listViewDisplayMetr(int metric_index)
        {
            for (int i = 0; i < listViewDisplayMetr.Items.Count; ++i)
                if (i == metric_index)
                {
                    listViewDisplayMetr.Items[i].Selected = true;
                    return;
                }
        }
        public void Test_detailList(int item)
        {
            if (item < detailsList.Nodes[0].Nodes.Count)
            {
                detailsList.Nodes[0].Nodes[item].Selected = true;
            }
        }
        public void Test_listBoxProfiles(string name)
        {
            for (int i = 0; i < this.listBoxProfiles.Items.Count; ++i)
                if (listBoxProfiles.Items[i].ToString().StartsWith(name))
                {
                    listBoxProfiles.SelectedIndex = i;
                    return;
                }
            throw new ManagedException(MANAGED_ERROR_CLASS.MEC_UNKNOWN, MANAGED_RETURN.MR_ERROR, "Incorrect group name in Test_listBoxProfiles(...)");
        }
        public void Test_buttonDown_Click()
        {
            button_RemoveMetric.PerformClick();
        }
        public void Test_buttonUp_Click()
        {
            button_AddMetric.PerformClick();
        }



        void EditBoxAppears()
        {
            m_ProfileName = new TextBox();

            m_ProfileName.Name = "textBoxProfName";
  
            m_ProfileName.Location = new System.Drawing.Point(this.listBoxProfiles.GetItemRectangle(this.listBoxProfiles.SelectedIndex).X,
                                                              this.listBoxProfiles.GetItemRectangle(this.listBoxProfiles.SelectedIndex).Y);

            m_ProfileName.Size = new System.Drawing.Size(this.listBoxProfiles.GetItemRectangle(this.listBoxProfiles.SelectedIndex).Right, this.listBoxProfiles.GetItemRectangle(this.listBoxProfiles.SelectedIndex).Bottom);
            Profile SelectedItem = ((Profile)listBoxProfiles.SelectedItem);
            m_ProfileName.Text = SelectedItem.name;
            profile_name_before_edit = SelectedItem.name;
            m_ProfileName.TextChanged += new EventHandler(m_ProfileName_TextChanged);
            m_ProfileName.Leave += new EventHandler(this.m_ProfileName_Leave);
            m_ProfileName.KeyPress += new KeyPressEventHandler(this.m_ProfileName_KeyPress);
            this.listBoxProfiles.Controls.Add(m_ProfileName);
            m_ProfileName.Show();
            m_ProfileName.Focus();
        }

        void m_ProfileName_Leave(object sender, EventArgs e)
        {
            // edit box contain only whitespaces
            if (m_ProfileName.Text.Trim() == "")
            {
                if (!OpenDlg.s_testMode)
                    System.Windows.Forms.MessageBox.Show(this,
                                Utility.GetString((int)IDS.S_PROF_NAME_EMPTY),
                                Utility.GetString((int)IDS.S_ERROR),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                m_ProfileName.Text = profile_name_before_edit;
                m_ProfileName.Focus();
                return;
            }

            // profile with such name already exsist(and where)
            foreach (Profile p in m_profilesTmpForOkCancel)
            {
                if (m_ProfileName.Text.Trim() != ((Profile)listBoxProfiles.SelectedItem).name)
                    if (m_ProfileName.Text.Trim() == p.name)
                    {
                        if (!OpenDlg.s_testMode)
                            System.Windows.Forms.MessageBox.Show(this,
                                Utility.GetString((int)IDS.S_PROF_NAME_ALREADY_EXSIST),
                                Utility.GetString((int)IDS.S_ERROR),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        m_ProfileName.Text = profile_name_before_edit;
                        m_ProfileName.Focus();
                        return;
                    }
            }

            int ind = -1;
            Profile prof = FindCurrentProfileFromForm(ref ind);
            m_ProfileName.Text = prof.name;
            this.listBoxProfiles.Controls.Remove(m_ProfileName);
            m_ProfileName = null;
        }

        void m_ProfileName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                char[] charsToTrim = { ' ', '\t' };

                if (m_ProfileName.Text != m_ProfileName.Text.TrimStart(charsToTrim))
                {
                    m_ProfileName.Text = m_ProfileName.Text.TrimStart(charsToTrim);
                }

                // test name unicality
                bool fl = false;
                foreach (Profile p in m_profilesTmpForOkCancel)
                {
                    if (m_ProfileName.Text.TrimEnd(charsToTrim) != ((Profile)listBoxProfiles.SelectedItem).name)
                        if (m_ProfileName.Text.TrimEnd(charsToTrim) == p.name)
                        {
                            fl = true;
                            break;
                        }
                }

                if (m_ProfileName.Text.Trim() == "" || fl == true)
                    return;


                int ind = -1;
                Profile prof = FindCurrentProfileFromForm(ref ind);
                if (prof.name == m_ProfileName.Text.TrimEnd(charsToTrim))
                    return;


                // correct name pattern
                string matchPattern = "(^[a-zA-Z0-9_ .]+$)";
                if (!Regex.IsMatch(m_ProfileName.Text, matchPattern))
                {
                    if (!OpenDlg.s_testMode)
                        System.Windows.Forms.MessageBox.Show(this,
                                Utility.GetString((int)IDS.S_PROF_NAME_INCORRECT),
                                Utility.GetString((int)IDS.S_ERROR),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                    m_ProfileName.Text = prof.name;
                    return;
                }

                m_profilesTmpForOkCancel.RemoveAt(ind);
                prof.name = m_ProfileName.Text.TrimEnd(charsToTrim);
                m_profilesTmpForOkCancel.Insert(ind, prof);
                
                this.listBoxProfiles.Items.Clear();
                foreach (Profile p in m_profilesTmpForOkCancel)
                {
                    listBoxProfiles.Items.Add(p);
                }
                listBoxProfiles.SelectedIndex = ind;
            }
            catch (Exception ex)
            {
                if (!OpenDlg.s_testMode)
                    MessageBox.Show(GT.Utility.FormatString((int)IDS.S_GENERIC_ERROR, ex.Message), Utility.GetString((int)IDS.S_ERROR));
            }
            buttonApply.Enabled = true;
        }

        void listBoxProfiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tabControlDomains.Focus();
            if (PrepareForEdit(sender, e))
            {
                EditBoxAppears();
            }
        }

        void listBoxProfiles_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (m_ProfileName != null)//avoid reentry during edit
                    return;

                for (int index = 0; index < this.listBoxProfiles.Items.Count; index++)
                    if (this.listBoxProfiles.GetItemRectangle(index).Contains(e.X, e.Y))
                        this.listBoxProfiles.SelectedIndex = index;

                if (PrepareForEdit(sender, e))
                {
                    EditNameContextMenu.Show((Control)sender, e.X, e.Y);
                }
            }
        }

        bool PrepareForEdit(object sender, MouseEventArgs e)
        {
            if (this.listBoxProfiles != sender) return false;

            if (m_ProfileName != null)//avoid reentry during edit
                return false;

            if (this.listBoxProfiles.SelectedItem == null) return false;

            Rectangle r = this.listBoxProfiles.GetItemRectangle(this.listBoxProfiles.Items.Count - 1);
            if (r.Bottom < e.Y)
                return false;

            if (!this.listBoxProfiles.GetItemRectangle(this.listBoxProfiles.SelectedIndex).Contains(e.X, e.Y))
                return false;

            return true;
        }

        void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditBoxAppears();
        }

        void m_ProfileName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                Control nextControl = GetNextControl((Control)sender, true);
                if (nextControl != null)
                    nextControl.Focus();
            }
        }



        private void tableLayoutPanel11_MouseClick(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }

        void numericFPSLimit_ValueChanged(object sender, EventArgs e)
        {
            int ind = -1;
            Profile prof = FindCurrentProfileFromForm(ref ind);

            m_profilesTmpForOkCancel.RemoveAt(ind);
            prof.FPSLimit = (int)numericFPSLimit.Value;
            m_profilesTmpForOkCancel.Insert(ind, prof);
            buttonApply.Enabled = true;
        }


        void numericFPSLimit_KeyUp(object sender, KeyEventArgs e)
        {
            numericFPSLimit_ValueChanged(sender, null);
        }

        void numericUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.OemMinus || e.KeyCode == Keys.Subtract)
                e.SuppressKeyPress = true;
        }

        void numericUpdown_Leave(object sender, EventArgs e)
        {
            if (((NumericUpDown)sender).Text == "")
                ((NumericUpDown)sender).Text = ((NumericUpDown)sender).Value.ToString();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
