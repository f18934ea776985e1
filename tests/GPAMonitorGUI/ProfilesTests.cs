/*
 * Exercises the profiles dialog opened from the monitor: a new profile that is renamed and
 * survives a restart, metrics moved between the tree and the displayed list, and refusal of a
 * hotkey that another action already uses. OpenProfiles is the shared entry point. It clicks the
 * profiles button and waits for the dialog held in the monitor's m_profileNewDial field. Handlers
 * that normally fire on focus or key events are invoked directly by reflection, so the tests
 * control their order.
 */
using System;
using System.Windows.Forms;
using GPAMonitorGUI;
using Xunit;

namespace Tests.GPAMonitorGUITests
{
    [Collection("Monitor")]
    public class ProfilesTests
    {
        private static ProfilesDlg OpenProfiles(OpenDlg dlg)
        {
            dlg.Test_btn_profilesClick();
            // The dialog instance is read from the monitor's private field after the click, and
            // then waited on until visible.
            ProfilesDlg pd = MonitorEnv.Field<ProfilesDlg>(dlg, "m_profileNewDial");
            Assert.True(MonitorEnv.Pump(() => pd.Visible));
            return pd;
        }

        [Fact]
        public void NewProfileIsRenamedSavedAndReadBackOnTheNextStart()
        {
            MonitorEnv.Run(() =>
            {
                MonitorEnv.NewDocsDir();
                OpenDlg dlg = MonitorEnv.ShowMonitor();
                try
                {
                    ProfilesDlg pd = OpenProfiles(dlg);
                    pd.Test_buttonNewProfileClick();
                    TextBox name = MonitorEnv.Field<TextBox>(pd, "m_ProfileName");

                    // An empty name is refused and the name before the edit comes back.
                    name.Text = "";
                    MonitorEnv.Call(pd, "m_ProfileName_Leave", name, EventArgs.Empty);
                    // An empty name is rejected on leave, and the new profile's generated name
                    // CustomProfile_0 comes back.
                    Assert.Equal("CustomProfile_0", name.Text);

                    name.Text = "Racing";
                    MonitorEnv.Call(pd, "m_ProfileName_Leave", name, EventArgs.Empty);
                    // OK keeps the renamed profile, which the second monitor below must read back.
                    pd.Test_ClickOkButton();
                }
                finally
                {
                    dlg.Close();
                }

                // A second monitor on the same docs folder must list Default followed by Racing.
                OpenDlg next = MonitorEnv.ShowMonitor();
                try
                {
                    Assert.Equal(new object[] { "Default", "Racing" }, new System.Collections.ArrayList(next.combo_box_profile.Items).ToArray());
                    // The profile chosen in the combo box is the one the profiles dialog selects
                    // on opening.
                    next.combo_box_profile.SelectedItem = "Racing";
                    ProfilesDlg pd = OpenProfiles(next);
                    Assert.Equal("Racing", MonitorEnv.Field<ListBox>(pd, "listBoxProfiles").SelectedItem.ToString());
                    pd.Close();
                }
                finally
                {
                    next.Close();
                }
            });
        }

        [Fact]
        public void MetricsMoveFromTheTreeToTheDisplayedListAndBack()
        {
            MonitorEnv.Run(() =>
            {
                MonitorEnv.NewDocsDir();
                OpenDlg dlg = MonitorEnv.ShowMonitor();
                try
                {
                    ProfilesDlg pd = OpenProfiles(dlg);
                    pd.Test_SelectTabPageHUDMetrics();
                    ListView shown = MonitorEnv.Field<ListView>(pd, "listViewDisplayMetr");
                    Assert.True(MonitorEnv.Pump(() => shown.Visible));
                    int before = shown.Items.Count;
                    // Selecting tree item 1 and pressing Up adds one metric to the displayed list.
                    pd.Test_detailList(1);
                    pd.Test_buttonUp_Click();
                    Assert.Equal(before + 1, shown.Items.Count);
                    // The added row is last, at index before; with 5 rows at first it sits at
                    // index 5, and Down removes it.
                    pd.Test_listViewDisplayMetr(before);
                    pd.Test_buttonDown_Click();
                    Assert.Equal(before, shown.Items.Count);
                    pd.Close();
                }
                finally
                {
                    dlg.Close();
                }
            });
        }

        [Fact]
        public void HotkeyAlreadyUsedByAnotherActionIsRefused()
        {
            MonitorEnv.Run(() =>
            {
                MonitorEnv.NewDocsDir();
                OpenDlg dlg = MonitorEnv.ShowMonitor();
                try
                {
                    ProfilesDlg pd = OpenProfiles(dlg);
                    pd.Test_SelectTabPageHotKet();
                    ListView keys = MonitorEnv.Field<ListView>(pd, "HotKeyList");
                    Assert.True(MonitorEnv.Pump(() => keys.Visible));
                    // The first two actions start with CTRL+F1 and CTRL+F2.
                    Assert.Equal("CTRL+F1", keys.Items[0].SubItems[1].Text);
                    Assert.Equal("CTRL+F2", keys.Items[1].SubItems[1].Text);

                    // Giving the first action CTRL+F2, which the second action holds, leaves it at
                    // CTRL+F1.
                    Press(pd, keys, Keys.Control | Keys.F2);
                    Assert.Equal("CTRL+F1", keys.Items[0].SubItems[1].Text);

                    // A combination no other action uses is accepted.
                    Press(pd, keys, Keys.Control | Keys.F5);
                    Assert.Equal("CTRL+F5", keys.Items[0].SubItems[1].Text);
                    pd.Close();
                }
                finally
                {
                    dlg.Close();
                }
            });
        }

        /// <summary>
        /// Selects row 0 and opens its editor by the double-click handler. It then sends the
        /// combination to m_HotKeyBox as a key-down followed by a key-up.
        /// </summary>
        private static void Press(ProfilesDlg pd, ListView keys, Keys combination)
        {
            pd.Activate();
            keys.Focus();
            keys.Items[0].Selected = true;
            // Pending focus and selection messages run before the double-click handler reads the
            // selected row.
            Application.DoEvents();
            MonitorEnv.Call(pd, "HotKeyList_DoubleClick", keys, EventArgs.Empty);
            TextBox box = MonitorEnv.Field<TextBox>(pd, "m_HotKeyBox");
            MonitorEnv.Call(pd, "m_HotKeyBox_KeyDown", box, new KeyEventArgs(combination));
            MonitorEnv.Call(pd, "m_HotKeyBox_KeyUp", box, new KeyEventArgs(combination));
        }
    }
}
