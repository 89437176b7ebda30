/*
 * A WinForms user control that edits one schedule entry. LoadEntry copies the entry's enabled
 * flag, start and end times, wake flag and recurrence rule into the controls. Each later user edit
 * raises a ScheduleChangedArgs notification carrying the current control values and a rule. A
 * ScheduleController, built in the constructor, drives the two checked lists, the all-items box
 * and the mode combo, and shares busyFlag with the panel. That flag is held during LoadEntry so
 * that change events fired by the loading itself are not reported as edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WinSleepMonitor;

namespace App.Configuration
{
    internal class SchedulePanel : UserControl
    {
        /// <summary>
        /// Shared with the controller. While set, OnScheduleChanged drops notifications, and the
        /// mode and list handlers skip their controller updates.
        /// </summary>
        private BusyFlag busyFlag = new BusyFlag();

        internal MonitorSession Session;
        public SchedulePanel() {
            InitializeComponent();
            // Must follow InitializeComponent, because the controller is handed the control
            // instances created there.
            scheduleController = new ScheduleController(weekDaysList, monthDaysList, allItemsCheckBox, modeComboBox, busyFlag);
            // Rule changes that start inside the controller come back through OnRuleChanged and
            // are reported like any other edit.
            scheduleController.AddRuleChanged(new EventHandler<EventArgs>(OnRuleChanged));
        }

        void OnRuleChanged(object sender, EventArgs args) {
            NotifyScheduleChanged();
        }

        /// <summary>
        /// The ShowToolTips setting is read only when this is called, so call it again after the
        /// setting changes.
        /// </summary>
        internal void ApplyActiveState() {
            toolTip.Active = SessionLogger.CurrentSettings.ShowToolTips;
        }

        private ScheduleController scheduleController;
        /// <summary>
        /// An entry without a RecurrenceRule is handled like null: the pickers are reset to
        /// MinValue, every editor is disabled and the controller is given a null rule. The busy
        /// flag wraps the whole load so that the ValueChanged and CheckedChanged events raised by
        /// these setters emit no ScheduleChanged.
        /// </summary>
        internal void LoadEntry(Data.SleepPolicySchedule entry) {
            busyFlag.SetBusy(true);
            if ((entry != null) && (entry.RecurrenceRule != null)) {
                enabledCheckBox.Enabled = true;
                enabledCheckBox.Checked = entry.IsEnabled;
                startTimePicker.Enabled = true;
                startTimePicker.SetTime(entry.StartTime);
                endTimePicker.Enabled = true;
                endTimePicker.SetTime(entry.EndTime);
                wakeAtEndCheckBox.Enabled = true;
                wakeAtEndCheckBox.Checked = entry.WakeAtEnd;
                scheduleController.LoadRule(entry.RecurrenceRule);
            }
            else {
                enabledCheckBox.Enabled = false;
                startTimePicker.SetTime(startTimePicker.MinValue);
                startTimePicker.Enabled = false;
                endTimePicker.SetTime(endTimePicker.MinValue);
                endTimePicker.Enabled = false;
                wakeAtEndCheckBox.Checked = false;
                wakeAtEndCheckBox.Enabled = false;
                scheduleController.LoadRule(null);
            }
            busyFlag.SetBusy(false);
        }

        private void OnEnabledChanged(object sender, EventArgs args) {
            NotifyScheduleChanged();
        }

        private void OnTimeChanged(object sender, EventArgs args) {
            NotifyScheduleChanged();
        }

        private void OnValueChanged(object sender, EventArgs args) {
            NotifyScheduleChanged();
        }

        /// <summary>
        /// The controller is updated from the new selection first, so the BuildRule call inside
        /// NotifyScheduleChanged already sees the new mode.
        /// </summary>
        private void OnModeSelected(object sender, EventArgs args) {
            if (!busyFlag.IsBusy()) {
                scheduleController.UpdateFromSelection();
                NotifyScheduleChanged();
            }
        }

        /// <summary>
        /// ItemCheck is raised before the list's checked state changes. The rule therefore comes
        /// from the controller handler, which receives the args holding NewValue, and goes straight
        /// to RaiseScheduleChanged instead of through NotifyScheduleChanged.
        /// </summary>
        private void OnWeekDayChecked(object sender, ItemCheckEventArgs args) {
            if (!busyFlag.IsBusy()) {
                Data.WeeklyRecurrence rule = scheduleController.HandleWeeklyCheck(sender, args);
                RaiseScheduleChanged(rule);
            }
        }

        private void OnMonthDayChecked(object sender, ItemCheckEventArgs args) {
            if (!busyFlag.IsBusy()) {
                Data.MonthlyRecurrence rule = scheduleController.HandleMonthlyCheck(sender, args);
                RaiseScheduleChanged(rule);
            }
        }

        internal TimeSpan GetStartTime() {
            return startTimePicker.GetTime();
        }

        internal TimeSpan GetEndTime() {
            return endTimePicker.GetTime();
        }

        /// <summary>
        /// Changed only through AddScheduleChanged and RemoveScheduleChanged.
        /// </summary>
        private EventHandler<ScheduleChangedArgs> scheduleChanged;
        /// <summary>
        /// Lock-free add: the handler is combined with a snapshot, and CompareExchange stores the
        /// result only if the field still equals that snapshot. Otherwise the loop retries with the
        /// value another thread stored.
        /// </summary>
        internal void AddScheduleChanged(EventHandler<ScheduleChangedArgs> handler) {
            var observed = scheduleChanged;
            EventHandler<ScheduleChangedArgs> snapshot;
            do
            {
                snapshot = observed;
                var updated = (EventHandler<ScheduleChangedArgs>)Delegate.Combine(snapshot, handler);
                observed = System.Threading.Interlocked.CompareExchange(ref scheduleChanged, updated, snapshot);
            } while (object.ReferenceEquals(observed, snapshot) == false);
        }

        /// <summary>
        /// Same retry loop as the add. Removing a handler that is not in the list leaves the list
        /// as it was.
        /// </summary>
        internal void RemoveScheduleChanged(EventHandler<ScheduleChangedArgs> handler) {
            var observed = scheduleChanged;
            EventHandler<ScheduleChangedArgs> snapshot;
            do
            {
                snapshot = observed;
                var updated = (EventHandler<ScheduleChangedArgs>)Delegate.Remove(snapshot, handler);
                observed = System.Threading.Interlocked.CompareExchange(ref scheduleChanged, updated, snapshot);
            } while (object.ReferenceEquals(observed, snapshot) == false);
        }

        /// <summary>
        /// The local copy keeps a concurrent removal that empties the field from turning it null
        /// between the null check and the call.
        /// </summary>
        private void OnScheduleChanged(ScheduleChangedArgs args) {
            if (!busyFlag.IsBusy()) {
                EventHandler<ScheduleChangedArgs> f = scheduleChanged;
                f?.Invoke(this, args);
            }
        }

        /// <summary>
        /// Start, end and both flags are read live from the controls, so every notification carries
        /// the full current state even when only the rule changed.
        /// </summary>
        private void RaiseScheduleChanged(RecurrenceRule rule) {
            OnScheduleChanged(new ScheduleChangedArgs(GetStartTime(), GetEndTime(), wakeAtEndCheckBox.Checked, rule, enabledCheckBox.Checked));
        }

        /// <summary>
        /// Used for every edit except list checks: the controller rebuilds the rule from its
        /// controls.
        /// </summary>
        private void NotifyScheduleChanged() {
            RaiseScheduleChanged(scheduleController.BuildRule());
        }

        private void OnWakeChanged(object sender, EventArgs args) {
            NotifyScheduleChanged();
        }

        /// <summary>
        /// components owns the tooltip, which was created with this.components, so disposing it
        /// releases the tooltip as well.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region designer code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Creates and places the controls and wires their change events to the handlers above.
        /// Both time pickers share OnTimeChanged.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.allItemsCheckBox = new WinSleepMonitor.AllItemsCheckBox();
            this.weekDaysList = new System.Windows.Forms.CheckedListBox();
            this.wakeAtEndCheckBox = new System.Windows.Forms.CheckBox();
            this.endLabel = new System.Windows.Forms.Label();
            this.endTimePicker = new WinSleepMonitor.TimePicker();
            this.monthDaysList = new System.Windows.Forms.CheckedListBox();
            this.modeComboBox = new System.Windows.Forms.ComboBox();
            this.startLabel = new System.Windows.Forms.Label();
            this.startTimePicker = new WinSleepMonitor.TimePicker();
            this.enabledCheckBox = new System.Windows.Forms.CheckBox();
            this.toolTip = new WinSleepMonitor.BetterToolTip(this.components);
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.allItemsCheckBox);
            this.groupBox.Controls.Add(this.weekDaysList);
            this.groupBox.Controls.Add(this.wakeAtEndCheckBox);
            this.groupBox.Controls.Add(this.endLabel);
            this.groupBox.Controls.Add(this.endTimePicker);
            this.groupBox.Controls.Add(this.monthDaysList);
            this.groupBox.Controls.Add(this.modeComboBox);
            this.groupBox.Controls.Add(this.startLabel);
            this.groupBox.Controls.Add(this.startTimePicker);
            this.groupBox.Controls.Add(this.enabledCheckBox);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(285, 206);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Display";
            // 
            // allItemsCheckBox
            // 
            this.allItemsCheckBox.AutoSize = true;
            this.allItemsCheckBox.Location = new System.Drawing.Point(21, 74);
            this.allItemsCheckBox.Name = "allItemsCheckBox";
            this.allItemsCheckBox.Size = new System.Drawing.Size(62, 17);
            this.allItemsCheckBox.TabIndex = 7;
            this.allItemsCheckBox.Text = "All";
            this.allItemsCheckBox.ThreeState = true;
            this.toolTip.SetToolTip(this.allItemsCheckBox, "Click to add/remove all events");
            this.allItemsCheckBox.UseVisualStyleBackColor = true;
            // 
            // weekDaysList
            // 
            this.weekDaysList.CheckOnClick = true;
            this.weekDaysList.FormattingEnabled = true;
            this.weekDaysList.Items.AddRange(new object[] {
            "Battery",
            "Wake events",
            "AC wired in",
            "Turned on",
            "Turned off",
            "Shut down",
            "Marked comment"});
            this.weekDaysList.Location = new System.Drawing.Point(18, 92);
            this.weekDaysList.Name = "weekDaysList";
            this.weekDaysList.Size = new System.Drawing.Size(96, 109);
            this.weekDaysList.TabIndex = 8;
            this.weekDaysList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.OnWeekDayChecked);
            // 
            // wakeAtEndCheckBox
            // 
            this.wakeAtEndCheckBox.AutoSize = true;
            this.wakeAtEndCheckBox.Location = new System.Drawing.Point(176, 48);
            this.wakeAtEndCheckBox.Name = "wakeAtEndCheckBox";
            this.wakeAtEndCheckBox.Size = new System.Drawing.Size(89, 17);
            this.wakeAtEndCheckBox.TabIndex = 6;
            this.wakeAtEndCheckBox.Text = "Past 24";
            this.toolTip.SetToolTip(this.wakeAtEndCheckBox, "Use this span of time");
            this.wakeAtEndCheckBox.UseVisualStyleBackColor = true;
            this.wakeAtEndCheckBox.CheckedChanged += new System.EventHandler(this.OnWakeChanged);
            // 
            // endLabel
            // 
            this.endLabel.AutoSize = true;
            this.endLabel.Location = new System.Drawing.Point(21, 52);
            this.endLabel.Name = "endLabel";
            this.endLabel.Size = new System.Drawing.Size(55, 13);
            this.endLabel.TabIndex = 4;
            this.endLabel.Text = "Show From";
            // 
            // endTimePicker
            // 
            this.endTimePicker.CustomFormat = "HH:mm";
            this.endTimePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.endTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endTimePicker.Location = new System.Drawing.Point(79, 48);
            this.endTimePicker.MaxValue = System.TimeSpan.Parse("23:59:59");
            this.endTimePicker.MinValue = System.TimeSpan.Parse("00:00:00");
            this.endTimePicker.Name = "endTimePicker";
            this.endTimePicker.ShowUpDown = true;
            this.endTimePicker.Size = new System.Drawing.Size(56, 20);
            this.endTimePicker.TabIndex = 5;
            this.toolTip.SetToolTip(this.endTimePicker, "Show to time");
            this.endTimePicker.Value = new System.DateTime(2023, 5, 13, 0, 0, 0, 0);
            this.endTimePicker.ValueChanged += new System.EventHandler(this.OnTimeChanged);
            // 
            // monthDaysList
            // 
            this.monthDaysList.CheckOnClick = true;
            this.monthDaysList.ColumnWidth = 40;
            this.monthDaysList.FormattingEnabled = true;
            this.monthDaysList.Items.AddRange(new object[] {
            "Sunday",
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday",
            "00:00",
            "01:00",
            "02:00",
            "03:00",
            "04:00",
            "05:00",
            "06:00",
            "07:00",
            "08:00",
            "09:00",
            "10:00",
            "11:00",
            "12:00",
            "13:00",
            "14:00",
            "15:00",
            "16:00",
            "17:00",
            "18:00",
            "19:00",
            "20:00",
            "21:00",
            "22:00",
            "23:00"});
            this.monthDaysList.Location = new System.Drawing.Point(18, 92);
            this.monthDaysList.MultiColumn = true;
            this.monthDaysList.Name = "monthDaysList";
            this.monthDaysList.Size = new System.Drawing.Size(210, 109);
            this.monthDaysList.TabIndex = 9;
            this.monthDaysList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.OnMonthDayChecked);
            // 
            // modeComboBox
            // 
            this.modeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modeComboBox.FormattingEnabled = true;
            this.modeComboBox.Items.AddRange(new object[] {
            "Both",
            "On Battery",
            "On AC Power"});
            this.modeComboBox.Location = new System.Drawing.Point(176, 20);
            this.modeComboBox.Name = "modeComboBox";
            this.modeComboBox.Size = new System.Drawing.Size(95, 21);
            this.modeComboBox.TabIndex = 3;
            this.modeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnModeSelected);
            // 
            // startLabel
            // 
            this.startLabel.AutoSize = true;
            this.startLabel.Location = new System.Drawing.Point(18, 24);
            this.startLabel.Name = "startLabel";
            this.startLabel.Size = new System.Drawing.Size(58, 13);
            this.startLabel.TabIndex = 1;
            this.startLabel.Text = "Time Range";
            // 
            // startTimePicker
            // 
            this.startTimePicker.CustomFormat = "HH:mm";
            this.startTimePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.startTimePicker.Location = new System.Drawing.Point(79, 20);
            this.startTimePicker.MaxValue = System.TimeSpan.Parse("23:59:59");
            this.startTimePicker.MinValue = System.TimeSpan.Parse("00:00:00");
            this.startTimePicker.Name = "startTimePicker";
            this.startTimePicker.ShowUpDown = true;
            this.startTimePicker.Size = new System.Drawing.Size(56, 20);
            this.startTimePicker.TabIndex = 2;
            this.toolTip.SetToolTip(this.startTimePicker, "Show from this time");
            this.startTimePicker.Value = new System.DateTime(2023, 5, 13, 0, 0, 0, 0);
            this.startTimePicker.ValueChanged += new System.EventHandler(this.OnTimeChanged);
            // 
            // enabledCheckBox
            // 
            this.enabledCheckBox.AutoSize = true;
            this.enabledCheckBox.Location = new System.Drawing.Point(178, 0);
            this.enabledCheckBox.Name = "enabledCheckBox";
            this.enabledCheckBox.Size = new System.Drawing.Size(65, 17);
            this.enabledCheckBox.TabIndex = 0;
            this.enabledCheckBox.Text = "Enabled";
            this.toolTip.SetToolTip(this.enabledCheckBox, "Enable filtering by time");
            this.enabledCheckBox.UseVisualStyleBackColor = true;
            this.enabledCheckBox.CheckedChanged += new System.EventHandler(this.OnEnabledChanged);
            // 
            // SchedulePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "SchedulePanel";
            this.Size = new System.Drawing.Size(285, 206);
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        private GroupBox groupBox;
        private CheckedListBox monthDaysList;
        private CheckedListBox weekDaysList;
        private ComboBox modeComboBox;
        private Label startLabel;
        private TimePicker startTimePicker;
        private CheckBox enabledCheckBox;
        private Label endLabel;
        private TimePicker endTimePicker;
        private CheckBox wakeAtEndCheckBox;
        private BetterToolTip toolTip;
        private AllItemsCheckBox allItemsCheckBox;

        #endregion
    }

    /// <summary>
    /// One instance is passed to every subscriber in order. Because the setters are internal, a
    /// handler that changes a value changes what later handlers see.
    /// </summary>
    internal class ScheduleChangedArgs : EventArgs
    {
        private TimeSpan startTime;
        private TimeSpan endTime;
        private bool wakeAtEnd;
        private RecurrenceRule rule;
        private bool enabled;
        /// <summary>
        /// Fields are filled through the same setters that handlers can use.
        /// </summary>
        internal ScheduleChangedArgs(TimeSpan startTime, TimeSpan endTime, bool wakeAtEnd, RecurrenceRule rule, bool enabled) {
            SetStartTime(startTime);
            SetEndTime(endTime);
            SetWakeAtEnd(wakeAtEnd);
            SetRule(rule);
            SetEnabled(enabled);
        }

        internal TimeSpan GetStartTime() {
            return startTime;
        }

        internal void SetStartTime(TimeSpan value) {
            startTime = value;
        }

        internal TimeSpan GetEndTime() {
            return endTime;
        }

        internal void SetEndTime(TimeSpan value) {
            endTime = value;
        }

        internal bool IsWakeAtEnd() {
            return wakeAtEnd;
        }

        internal void SetWakeAtEnd(bool value) {
            wakeAtEnd = value;
        }

        internal RecurrenceRule GetRule() {
            return rule;
        }

        internal void SetRule(RecurrenceRule value) {
            rule = value;
        }

        internal bool IsEnabled() {
            return enabled;
        }

        internal void SetEnabled(bool value) {
            enabled = value;
        }
    }
}
