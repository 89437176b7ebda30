/*
 * A WinForms user control that shows and edits the task held by one StayAwakeSchedule entry.
 * LoadEntry copies the task's fields into the controls, and the two checkbox handlers write user
 * toggles straight back into that same task object and raise Changed. A BusyFlag keeps the copy-in
 * from being mistaken for user edits. Loading null clears and disables every input. The program
 * and arguments boxes are read-only, so only the enabled and repeat flags change here.
 */
using App.Configuration;
using Data;
using Localization;

namespace WinSleepMonitor
{
    using App.Configuration;
    using Data;
    using Localization;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TaskPanel : UserControl
    {
        internal MonitorSession Session;
        private StayAwakeSchedule entry;
        private ScheduleTask task;
        private IContainer components;
        private GroupBox taskGroupBox;
        private CheckBox enabledCheckBox;
        private TextBox argumentsTextBox;
        private Label argumentsLabel;
        private TextBox programTextBox;
        private Label programLabel;
        private Label nextRunLabel;
        private Label nextRunValueLabel;
        private CheckBox repeatCheckBox;
        private Button resetButton;
        private ToolTip toolTip;
        /// <summary>
        /// Set only while LoadEntry fills the controls, so the CheckedChanged handlers can tell
        /// code-driven changes from user clicks.
        /// </summary>
        private BusyFlag busy = new BusyFlag();

        public TaskPanel()
        {
            this.InitializeComponent();
        }

        internal void LoadEntry(StayAwakeSchedule schedule)
        {
            this.entry = schedule;
            if (schedule != null)
            {
                this.task = schedule.Task;
                // Setting Checked below raises CheckedChanged; without the flag each load would
                // write the same values back and fire Changed.
                this.busy.SetBusy(true);
                this.SetInputsEnabled(true);
                this.enabledCheckBox.Checked = this.task.Enabled;
                this.programTextBox.Text = this.task.Program;
                this.argumentsTextBox.Text = this.task.Arguments;
                this.repeatCheckBox.Checked = this.task.Repeat;
                this.RefreshTime();
                this.busy.SetBusy(false);
            }
            else
            {
                this.task = null;
                this.enabledCheckBox.Checked = false;
                this.programTextBox.Text = string.Empty;
                this.argumentsTextBox.Text = string.Empty;
                this.repeatCheckBox.Checked = false;
                this.nextRunValueLabel.Text = string.Empty;
                // With task null the handlers also ignore the Checked resets above, so no Changed
                // event fires.
                this.SetInputsEnabled(false);
            }
        }

        internal void RefreshActive()
        {
            this.toolTip.Active = SessionLogger.CurrentSettings.ShowToolTips;
        }

        private void SetInputsEnabled(bool enabled)
        {
            this.enabledCheckBox.Enabled = enabled;
            this.programTextBox.Enabled = enabled;
            this.argumentsTextBox.Enabled = enabled;
            this.repeatCheckBox.Enabled = enabled;
            this.resetButton.Enabled = enabled;
        }

        /// <summary>
        /// Valid only while a task is loaded; Session is passed in on every refresh.
        /// </summary>
        internal void RefreshTime()
        {
            this.nextRunValueLabel.Text = this.task.GetNextRunText(this.Session);
        }

        internal event EventHandler<EventArgs> Changed;

        private void OnChanged()
        {
            if (this.Changed != null)
            {
                // Listeners always receive a null sender.
                this.Changed(null, new EventArgs());
            }
        }

        private void enabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.busy.IsBusy() && this.task != null)
            {
                this.task.Enabled = this.enabledCheckBox.Checked;
                this.OnChanged();
            }
        }

        private void repeatCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.busy.IsBusy() && this.task != null)
            {
                this.task.Repeat = this.repeatCheckBox.Checked;
                this.OnChanged();
            }
        }

        private void resetButton_Click(object sender, EventArgs e)
        {
            if ((this.entry != null) && DialogHelper.Confirm(this, StringTable.ResetTaskQuestion()))
            {
                // The entry gets a fresh default task, and the reload shows its values. The
                // handlers stay silent during the reload, so Changed is raised once here.
                this.entry.Task = this.task = new ScheduleTask();
                this.LoadEntry(this.entry);
                this.OnChanged();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Programmatic layout. SetInputsEnabled later overrides the disabled state set here for
        /// the text boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.taskGroupBox = new GroupBox();
            this.resetButton = new Button();
            this.repeatCheckBox = new CheckBox();
            this.nextRunLabel = new Label();
            this.nextRunValueLabel = new Label();
            this.argumentsTextBox = new TextBox();
            this.argumentsLabel = new Label();
            this.programTextBox = new TextBox();
            this.programLabel = new Label();
            this.enabledCheckBox = new CheckBox();
            this.toolTip = new ToolTip(this.components);
            this.taskGroupBox.SuspendLayout();
            base.SuspendLayout();
            this.taskGroupBox.Controls.Add(this.resetButton);
            this.taskGroupBox.Controls.Add(this.repeatCheckBox);
            this.taskGroupBox.Controls.Add(this.nextRunLabel);
            this.taskGroupBox.Controls.Add(this.nextRunValueLabel);
            this.taskGroupBox.Controls.Add(this.argumentsTextBox);
            this.taskGroupBox.Controls.Add(this.argumentsLabel);
            this.taskGroupBox.Controls.Add(this.programTextBox);
            this.taskGroupBox.Controls.Add(this.programLabel);
            this.taskGroupBox.Controls.Add(this.enabledCheckBox);
            this.taskGroupBox.Dock = DockStyle.Fill;
            this.taskGroupBox.Location = new Point(0, 0);
            this.taskGroupBox.Name = StringTable.TaskGroupBoxName();
            this.taskGroupBox.Size = new Size(0x145, 190);
            this.taskGroupBox.TabIndex = 0;
            this.taskGroupBox.TabStop = false;
            this.taskGroupBox.Text = StringTable.TaskGroupBoxText();
            this.resetButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.resetButton.Location = new Point(0xe4, 0x9f);
            this.resetButton.Name = StringTable.ResetButtonName();
            this.resetButton.Size = new Size(0x53, 0x17);
            this.resetButton.TabIndex = 8;
            this.resetButton.Text = StringTable.ResetButtonText();
            this.toolTip.SetToolTip(this.resetButton, StringTable.ResetButtonToolTip());
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new EventHandler(this.resetButton_Click);
            this.repeatCheckBox.AutoSize = true;
            this.repeatCheckBox.Location = new Point(20, 0x72);
            this.repeatCheckBox.Name = StringTable.RepeatCheckBoxName();
            this.repeatCheckBox.Size = new Size(0x61, 0x11);
            this.repeatCheckBox.TabIndex = 5;
            this.repeatCheckBox.Text = StringTable.RepeatCheckBoxText();
            this.toolTip.SetToolTip(this.repeatCheckBox, StringTable.RepeatCheckBoxToolTip());
            this.repeatCheckBox.UseVisualStyleBackColor = true;
            this.repeatCheckBox.CheckedChanged += new EventHandler(this.repeatCheckBox_CheckedChanged);
            this.nextRunLabel.AutoSize = true;
            this.nextRunLabel.Location = new Point(0x11, 0x8e);
            this.nextRunLabel.Name = StringTable.NextRunLabelName();
            this.nextRunLabel.Size = new Size(79, 13);
            this.nextRunLabel.TabIndex = 6;
            this.nextRunLabel.Text = StringTable.NextRunLabelText();
            this.nextRunValueLabel.BackColor = SystemColors.ControlLightLight;
            this.nextRunValueLabel.BorderStyle = BorderStyle.FixedSingle;
            this.nextRunValueLabel.Location = new Point(20, 0x9f);
            this.nextRunValueLabel.Name = StringTable.NextRunValueLabelName();
            this.nextRunValueLabel.Size = new Size(0x7a, 0x17);
            this.nextRunValueLabel.TabIndex = 7;
            this.nextRunValueLabel.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.nextRunValueLabel, StringTable.NextRunValueLabelToolTip());
            this.argumentsTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.argumentsTextBox.Enabled = false;
            this.argumentsTextBox.Location = new Point(20, 0x53);
            this.argumentsTextBox.Name = StringTable.ArgumentsTextBoxName();
            this.argumentsTextBox.ReadOnly = true;
            this.argumentsTextBox.Size = new Size(0x120, 20);
            this.argumentsTextBox.TabIndex = 4;
            this.toolTip.SetToolTip(this.argumentsTextBox, StringTable.ArgumentsTextBoxToolTip());
            this.argumentsLabel.AutoSize = true;
            this.argumentsLabel.Location = new Point(0x11, 0x46);
            this.argumentsLabel.Name = StringTable.ArgumentsLabelName();
            this.argumentsLabel.Size = new Size(102, 13);
            this.argumentsLabel.TabIndex = 3;
            this.argumentsLabel.Text = StringTable.ArgumentsLabelText();
            this.programTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.programTextBox.Enabled = false;
            this.programTextBox.Location = new Point(20, 0x2b);
            this.programTextBox.Name = StringTable.ProgramTextBoxName();
            this.programTextBox.ReadOnly = true;
            this.programTextBox.Size = new Size(0x120, 20);
            this.programTextBox.TabIndex = 2;
            this.toolTip.SetToolTip(this.programTextBox, StringTable.ProgramTextBoxToolTip());
            this.programLabel.AutoSize = true;
            this.programLabel.Location = new Point(0x11, 0x1a);
            this.programLabel.Name = StringTable.ProgramLabelName();
            this.programLabel.Size = new Size(153, 13);
            this.programLabel.TabIndex = 1;
            this.programLabel.Text = StringTable.ProgramLabelText();
            this.enabledCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.enabledCheckBox.AutoSize = true;
            this.enabledCheckBox.Location = new Point(246, -1);
            this.enabledCheckBox.Name = StringTable.EnabledCheckBoxName();
            this.enabledCheckBox.Size = new Size(65, 0x11);
            this.enabledCheckBox.TabIndex = 0;
            this.enabledCheckBox.Text = StringTable.EnabledCheckBoxText();
            this.toolTip.SetToolTip(this.enabledCheckBox, StringTable.EnabledCheckBoxToolTip());
            this.enabledCheckBox.UseVisualStyleBackColor = true;
            this.enabledCheckBox.CheckedChanged += new EventHandler(this.enabledCheckBox_CheckedChanged);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.taskGroupBox);
            base.MinimumSize = new Size(300, 190);
            base.Name = StringTable.TaskPanelName();
            base.Size = new Size(0x145, 190);
            this.taskGroupBox.ResumeLayout(false);
            this.taskGroupBox.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
