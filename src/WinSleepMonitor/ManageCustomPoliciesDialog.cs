using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App.Configuration;
using Localization;

namespace WinSleepMonitor
{
    /// <summary>
    /// Chooses which of a session's named policies the graph offers: a ticked policy is offered, an
    /// unticked one goes on the excluded series list and off the visible one. The lists are written
    /// on OK only.
    /// </summary>
    internal class ManageCustomPoliciesDialog : Form
    {
        private readonly CheckedListBox policyList = new CheckedListBox();
        private MonitorSession session;

        internal ManageCustomPoliciesDialog()
        {
            policyList.Location = new Point(12, 12);
            policyList.Size = new Size(260, 184);
            policyList.IntegralHeight = false;
            policyList.CheckOnClick = true;
            policyList.Sorted = true;
            Text = StringTable.AddPoliciesButtonText();
            ClientSize = new Size(284, 241);
            Controls.Add(policyList);
            Button okButton = RenameSleepPolicyDialog.AddOkCancel(this, new Point(112, 206), DialogResult.OK);
            okButton.Click += OnAccept;
        }

        /// <summary>
        /// The session whose named (non-device) policies are listed, ticked unless excluded.
        /// </summary>
        internal MonitorSession Session
        {
            get { return session; }
            set
            {
                session = value;
                List<string> excluded = session.GetSettings().GraphSeriesExcluded();
                policyList.Items.Clear();
                foreach (string policy in session.PolicySpans.Keys)
                {
                    if (!MonitorSession.IsDeviceOrPowerRequest(policy))
                    {
                        policyList.Items.Add(policy, !excluded.Contains(StringTable.GraphSeriesKeySuffix() + policy));
                    }
                }
            }
        }

        private void OnAccept(object sender, EventArgs e)
        {
            ProgramSettings settings = session.GetSettings();
            List<string> excluded = settings.GraphSeriesExcluded();
            List<string> visible = settings.GraphSeriesVisible();
            for (int index = 0; index < policyList.Items.Count; index++)
            {
                string seriesKey = StringTable.GraphSeriesKeySuffix() + policyList.Items[index];
                excluded.Remove(seriesKey);
                if (!policyList.GetItemChecked(index))
                {
                    excluded.Add(seriesKey);
                    visible.Remove(seriesKey);
                }
            }
            settings.GraphSeriesExcluded(excluded);
            settings.GraphSeriesVisible(visible);
        }
    }
}
