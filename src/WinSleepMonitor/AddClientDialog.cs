/*
 * Collects a new client, given either as a domain name or as an IPv4 address, checks the input and
 * registers it as a PowerMonitor through SessionLogger. On load it fills in default port, idle
 * time and interval, hooks the grid's host selection and starts a network scan that is stopped
 * when the dialog closes. The two radio button handlers keep exactly one mode checked, and
 * UpdateControls enables only the inputs of that mode. Monitor stays null unless OK passes every
 * check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App.Configuration;
using Localization;

namespace WinSleepMonitor
{
    public partial class AddClientDialog : Form
    {
        public AddClientDialog()
        {
            InitializeComponent();
        }

        internal PowerMonitor Monitor { get; private set; }

        /// <summary>
        /// Fills the defaults, then subscribes to the grid before starting its scan.
        /// </summary>
        private void Window_Load(object sender, EventArgs e)
        {
            TxtPort.Text = 57170.ToString();
            TxtIdleTime.Text = 9.ToString();
            TimInterval.SetTime(PowerMonitor.DefaultInterval);
            GridAvailable.SetupColumns();
            GridAvailable.Subscribe(Grid_HostSelected);
            GridAvailable.StartScan();
            // StopScan is registered for the dialog's closing, so the scan started above ends with
            // the dialog.
            DialogHelper.WhenClosed(this, StopScan);
            TTip.Active = SessionLogger.CurrentSettings.ShowToolTips;
            // RbtnIPAdd starts checked, so this first call enables the IP field and disables the
            // domain controls.
            UpdateControls();
        }

        /// <summary>
        /// Handles CheckedChanged and does not call UpdateControls itself: changing RbtnDomain
        /// fires RbtnDomain_Click, which does.
        /// </summary>
        private void RbtnIPAdd_Click(object sender, EventArgs e)
        {
            RbtnDomain.Checked = !RbtnIPAdd.Checked;
        }

        private void RbtnDomain_Click(object sender, EventArgs e)
        {
            // The mirrored set fires RbtnIPAdd_Click, which then writes the value RbtnDomain
            // already has; since CheckedChanged fires only on an actual change, the two handlers
            // stop there.
            RbtnIPAdd.Checked = !RbtnDomain.Checked;
            UpdateControls();
        }

        private void UpdateControls()
        {
            bool useDomain = RbtnDomain.Checked;
            TxtIp.Enabled = RbtnIPAdd.Checked;
            GridAvailable.Enabled = useDomain;
            TxtDomain.Enabled = useDomain;
            BtnScan.Enabled = useDomain;
            // The grid is tinted only while domain mode is active.
            GridAvailable.SetBackColor(useDomain ? Color.Honeydew : SystemColors.Control);
        }

        private void Form_Ok(object sender, EventArgs e)
        {
            // BtnOK carries no DialogResult; any failed check returns with None and keeps the
            // dialog open.
            DialogResult = DialogResult.None;
            bool useDomain = RbtnDomain.Checked;
            // Only the active mode's field is read; the other is left empty for the duplicate
            // check.
            string domain = useDomain ? TxtDomain.Text : string.Empty;
            string ip = !useDomain ? TxtIp.Text : string.Empty;
            int port = -1;
            int idleTime = -1;
            bool enabled = ChkEnabled.Checked;

            if (useDomain && string.IsNullOrWhiteSpace(domain))
            {
                ShowError(StringTable.cla());
                return;
            }
            // A domain entry that parses as an IPv4 address is refused, so addresses must be
            // entered in IP mode.
            if (useDomain && RichTextHelper.IsIPv4Address(domain.Trim()))
            {
                ShowError(StringTable.clb());
                return;
            }
            if (!useDomain && string.IsNullOrWhiteSpace(ip))
            {
                ShowError(StringTable.clc());
                return;
            }
            if (!useDomain && !RichTextHelper.IsIPv4Address(ip))
            {
                ShowError(StringTable.cld());
                return;
            }
            // The port also takes part in the duplicate check below.
            if (!int.TryParse(TxtPort.Text, out port) || !PowerMonitor.IsValidPort(port))
            {
                ShowError(StringTable.cle());
                return;
            }
            if (!int.TryParse(TxtIdleTime.Text, out idleTime) || !PowerMonitor.IsValidIdleThreshold(idleTime))
            {
                ShowError(StringTable.clf());
                return;
            }
            if (!PowerMonitor.IsValidInterval(TimInterval.GetTime()))
            {
                ShowError(StringTable.clg());
                return;
            }
            if (SessionLogger.HasMatchingEntry(domain, ip, port))
            {
                ShowError(StringTable.clh());
                return;
            }

            // The first argument is the domain or the IP, whichever mode is active.
            Monitor = SessionLogger.AddEntry(useDomain ? domain : ip, useDomain, port, false);
            Monitor.SetName(TxtName.Text);
            Monitor.FreeText = TxtFreeText.Text;
            Monitor.SetEnabled(enabled);
            Monitor.SetInterval(TimInterval.GetTime());
            Monitor.IdleThreshold = idleTime;
            SessionLogger.WriteLog(StringTable.cli() + Monitor.GetLogName() + StringTable.chi());
            // Setting OK closes the dialog; Monitor is now set for the caller.
            DialogResult = DialogResult.OK;
        }

        private void ShowError(string message)
        {
            DialogHelper.ShowWarning(this, message, StringTable.clj());
        }

        private void BtnScan_Click(object sender, EventArgs e)
        {
            GridAvailable.StartScan();
        }

        private void Grid_HostSelected(object sender, HostSelectedEventArgs e)
        {
            // Copies the chosen host into the domain field without switching modes.
            TxtDomain.Text = e.GetName();
        }

        private void StopScan()
        {
            GridAvailable.StopScan();
        }
    }
}
