/*
 * Edits the shared AppSettings object from SessionLogger.CurrentSettings through five check boxes.
 * Form_Load copies its values into the boxes, and Form_Ok writes the boxes back into the same
 * object. BtnOK carries DialogResult.OK, so the dialog closes after Form_Ok. Cancel writes
 * nothing.
 */
using System;
using System.Windows.Forms;
using App.Configuration;
using Localization;

namespace WinSleepMonitor
{
    public partial class SettingsDialog : Form
    {
        public SettingsDialog()
        {
            InitializeComponent();
            // Replaces the designer's icon with the executable's own icon.
            Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.Text = StringTable.cnj() + this.Text;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            AppSettings settings = SessionLogger.CurrentSettings;
            ChkEnable.Checked = settings.ShowToolTips;
            ChkLogEvent.Checked = settings.LogEvents;
            ChkRememberClients.Checked = settings.RememberClients;
            ChkLogMovement.Checked = settings.LogMovement;
            ChkCheckDuration.Checked = settings.CheckDuration;
            // Follows the stored setting rather than ChkEnable, so toggling that box affects
            // tooltips only the next time a dialog opens.
            TTip.Active = settings.ShowToolTips;
        }

        private void Form_Ok(object sender, EventArgs e)
        {
            AppSettings settings = SessionLogger.CurrentSettings;
            settings.ShowToolTips = ChkEnable.Checked;
            settings.LogEvents = ChkLogEvent.Checked;
            settings.RememberClients = ChkRememberClients.Checked;
            settings.LogMovement = ChkLogMovement.Checked;
            settings.CheckDuration = ChkCheckDuration.Checked;
        }
    }
}
