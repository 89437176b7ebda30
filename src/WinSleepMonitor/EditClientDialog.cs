using System;
using System.Drawing;
using System.Windows.Forms;
using App.Configuration;
using Localization;

namespace WinSleepMonitor
{
    /// <summary>
    /// Edits one client's settings in place (friendly name, free text, idle threshold, poll
    /// interval, enabled). Monitor must be set before the dialog is shown; OK applies only values that
    /// pass AddClientDialog's checks.
    /// </summary>
    internal class EditClientDialog : Form
    {
        private readonly TextBox nameBox = new TextBox();
        private readonly TextBox freeTextBox = new TextBox();
        private readonly TextBox idleBox = new TextBox();
        private readonly TimePicker intervalPicker = new TimePicker();
        private readonly CheckBox enabledBox = new CheckBox();

        internal PowerMonitor Monitor { get; set; }

        internal EditClientDialog()
        {
            // Rows are 26 px apart; each label sits 3 px lower to line up with its editor's text.
            AddRow(StringTable.cml(), nameBox, 12);
            AddRow(StringTable.cmr(), freeTextBox, 38);
            AddRow(StringTable.cmv(), idleBox, 64);
            AddRow(StringTable.cmp(), intervalPicker, 90);
            intervalPicker.Format = DateTimePickerFormat.Time;
            intervalPicker.ShowUpDown = true;
            enabledBox.Text = StringTable.cln();
            enabledBox.Location = new Point(12, 120);
            enabledBox.AutoSize = true;
            Text = StringTable.cug();
            ClientSize = new Size(344, 153);
            Controls.Add(enabledBox);
            // OK carries no DialogResult; OkButton_Click sets it only after both checks pass, so a
            // rejected value keeps the dialog open.
            Button okButton = RenameSleepPolicyDialog.AddOkCancel(this, new Point(172, 118), DialogResult.None);
            okButton.Click += OkButton_Click;
        }

        private void AddRow(string caption, Control editor, int top)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(12, top + 3), AutoSize = true });
            // Editors span x 150 to 332, leaving the same 12 px margin as the labels in the
            // 344-wide client area.
            editor.Location = new Point(150, top);
            editor.Size = new Size(182, 20);
            Controls.Add(editor);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Monitor is read here, when the dialog is first shown; it must be set by then or this
            // throws.
            nameBox.Text = Monitor.GetDisplayName();
            freeTextBox.Text = Monitor.FreeText;
            idleBox.Text = Monitor.IdleThreshold.ToString();
            intervalPicker.SetTime(Monitor.GetInterval());
            enabledBox.Checked = Monitor.IsEnabled();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            int idle;
            // Both values are checked before anything is written, so a rejected one leaves Monitor
            // unchanged.
            if (!int.TryParse(idleBox.Text, out idle) || !PowerMonitor.IsValidIdleThreshold(idle))
            {
                DialogHelper.ShowWarning(this, StringTable.clf(), StringTable.clj());
                return;
            }
            if (!PowerMonitor.IsValidInterval(intervalPicker.GetTime()))
            {
                DialogHelper.ShowWarning(this, StringTable.clg(), StringTable.clj());
                return;
            }
            Monitor.SetName(nameBox.Text);
            Monitor.FreeText = freeTextBox.Text;
            Monitor.IdleThreshold = idle;
            Monitor.SetInterval(intervalPicker.GetTime());
            Monitor.SetEnabled(enabledBox.Checked);
            DialogResult = DialogResult.OK;
        }
    }
}
