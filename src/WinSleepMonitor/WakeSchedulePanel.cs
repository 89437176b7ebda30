/*
 * A user control that edits one stay-awake schedule through an enabled check box, start and end
 * time pickers, a frequency combo box and week-day and month-day check lists. LoadSnapshot pushes
 * a StayAwakeSchedule into the controls while a BusyFlag is set. After that, each user edit goes
 * through ScheduleController to get a RecurrenceRule. The result is raised to subscribers as
 * ScheduleChangedArgs, built from the current control values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using App.Configuration;
using Data;
using Localization;

namespace WinSleepMonitor
{
    public class WakeSchedulePanel : UserControl
    {
        private ScheduleController scheduleController;

        /// <summary>
        /// This flag is shared with ScheduleController. While it is set, RaiseScheduleChanged drops
        /// every event, so programmatic updates are not reported as user edits.
        /// </summary>
        private BusyFlag busyFlag = new BusyFlag();

        private event EventHandler<ScheduleChangedArgs> scheduleChanged;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.CheckBox enabledCheckBox;
        private System.Windows.Forms.GroupBox scheduleGroupBox;
        private WinSleepMonitor.TimePicker startTimePicker;
        private System.Windows.Forms.CheckedListBox monthDaysListBox;
        private System.Windows.Forms.ComboBox frequencyComboBox;
        private System.Windows.Forms.CheckedListBox weekDaysListBox;
        private System.Windows.Forms.Label endTimeSuffixLabel;
        private System.Windows.Forms.Label endTimeLabel;
        private WinSleepMonitor.TimePicker endTimePicker;
        private System.Windows.Forms.Label startTimeLabel;

        private BetterToolTip toolTip;
        private AllItemsCheckBox allDaysCheckBox;

        public WakeSchedulePanel()
        {
            this.InitializeComponent();
            // The controller is built after InitializeComponent because it takes the list boxes,
            // combo box and all-days check box that InitializeComponent creates.
            this.scheduleController = new ScheduleController(this.weekDaysListBox, this.monthDaysListBox, this.allDaysCheckBox, this.frequencyComboBox, this.busyFlag);
            this.scheduleController.AddRuleChanged(new EventHandler<EventArgs>(this.OnControllerChanged));
        }

        private void OnControllerChanged(object sender, EventArgs e)
        {
            this.NotifyScheduleChanged();
        }

        internal void ApplyActiveState() => toolTip.Active = SessionLogger.CurrentSettings.ShowToolTips;
        internal void LoadSnapshot(StayAwakeSchedule schedule)
        {
            // The flag is set first so that the CheckedChanged and ValueChanged events fired by
            // the assignments below raise nothing.
            this.busyFlag.SetBusy(true);
            // If the schedule or its rule is null, the controls are disabled, the pickers reset to
            // MinValue, and the controller gets a null rule. The enabled check box keeps its
            // previous Checked value in that case.
            if (schedule != null && schedule.RecurrenceRule != null)
            {
                this.enabledCheckBox.Enabled = true;
                this.enabledCheckBox.Checked = schedule.IsEnabled;
                this.startTimePicker.Enabled = true;
                this.startTimePicker.SetTime(schedule.WakeTime);
                this.endTimePicker.Enabled = true;
                this.endTimePicker.SetTime(schedule.StayAwakeDuration);
                this.scheduleController.LoadRule(schedule.RecurrenceRule);
            }
            else
            {
                this.enabledCheckBox.Enabled = false;
                this.startTimePicker.SetTime(startTimePicker.MinValue);
                this.startTimePicker.Enabled = false;
                this.endTimePicker.SetTime(endTimePicker.MinValue);
                this.endTimePicker.Enabled = false;
                this.scheduleController.LoadRule((RecurrenceRule)null);
            }
            // The flag is cleared only after every control is filled, so later user edits are
            // reported again.
            this.busyFlag.SetBusy(false);
        }

        private void OnEnabledCheckedChanged(object sender, EventArgs e)
        {
            this.NotifyScheduleChanged();
        }

        private void OnStartTimeChanged(object sender, EventArgs e)
        {
            this.NotifyScheduleChanged();
        }

        private void OnEndTimeChanged(object sender, EventArgs e)
        {
            this.NotifyScheduleChanged();
        }

        /// <summary>
        /// Unlike the time and check-box handlers, this one checks the flag itself, so the
        /// controller does not update from the selection while LoadSnapshot runs.
        /// </summary>
        private void OnFrequencyChanged(object sender, EventArgs e)
        {
            if (!this.busyFlag.IsBusy())
            {
                this.scheduleController.UpdateFromSelection();
                this.NotifyScheduleChanged();
            }
        }

        /// <summary>
        /// ItemCheck is raised before the list changes the item's state. That is why the event
        /// args, which carry the new value, go to the controller instead of the rule being rebuilt
        /// from the list.
        /// </summary>
        private void OnWeekDayItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!this.busyFlag.IsBusy())
            {
                WeeklyRecurrence weekly = this.scheduleController.HandleWeeklyCheck(sender, e);
                this.RaiseScheduleChanged((RecurrenceRule)weekly);
            }
        }

        private void OnMonthDayItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!this.busyFlag.IsBusy())
            {
                MonthlyRecurrence monthly = this.scheduleController.HandleMonthlyCheck(sender, e);
                this.RaiseScheduleChanged((RecurrenceRule)monthly);
            }
        }

        internal TimeSpan GetStartTime() => startTimePicker.GetTime();
        internal TimeSpan GetEndTime() => endTimePicker.GetTime();

        internal void AddScheduleChangedHandler(EventHandler<ScheduleChangedArgs> handler) =>
            scheduleChanged += handler;

        internal void RemoveScheduleChangedHandler(EventHandler<ScheduleChangedArgs> handler) =>
            scheduleChanged -= handler;

        private void RaiseScheduleChanged(ScheduleChangedArgs args)
        {
            if (!this.busyFlag.IsBusy())
            {
                // Handlers receive a null sender, so they must take everything from the arguments.
                this.scheduleChanged?.Invoke(null, args);
            }
        }

        private void RaiseScheduleChanged(RecurrenceRule rule)
        {
            // Joins the given rule with the current picker times and the enabled check box state.
            this.RaiseScheduleChanged(new ScheduleChangedArgs(this.GetStartTime(), this.GetEndTime(), false, rule, this.enabledCheckBox.Checked));
        }

        private void NotifyScheduleChanged()
        {
            this.RaiseScheduleChanged(this.scheduleController.BuildRule());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls. The week-day list holds 7 items, the month-day list holds 31 in
        /// columns, and the frequency combo box holds 3. Both day lists sit at the same point (18,
        /// 92), and control names and texts come from StringTable.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.enabledCheckBox = new System.Windows.Forms.CheckBox();
            this.scheduleGroupBox = new System.Windows.Forms.GroupBox();
            this.allDaysCheckBox = new AllItemsCheckBox();
            this.weekDaysListBox = new System.Windows.Forms.CheckedListBox();
            this.endTimeSuffixLabel = new System.Windows.Forms.Label();
            this.endTimeLabel = new System.Windows.Forms.Label();
            this.endTimePicker = new WinSleepMonitor.TimePicker();
            this.startTimeLabel = new System.Windows.Forms.Label();
            this.monthDaysListBox = new System.Windows.Forms.CheckedListBox();
            this.frequencyComboBox = new System.Windows.Forms.ComboBox();
            this.startTimePicker = new WinSleepMonitor.TimePicker();
            this.toolTip = new BetterToolTip(this.components);
            this.scheduleGroupBox.SuspendLayout();
            this.SuspendLayout();
            this.enabledCheckBox.AutoSize = true;
            this.enabledCheckBox.Location = new System.Drawing.Point(168, 0);
            this.enabledCheckBox.Name = StringTable.dup();
            this.enabledCheckBox.Size = new System.Drawing.Size(65, 17);
            this.enabledCheckBox.TabIndex = 0;
            this.enabledCheckBox.Text = StringTable.cln();
            this.toolTip.SetToolTip(this.enabledCheckBox, StringTable.eah());
            this.enabledCheckBox.UseVisualStyleBackColor = true;
            this.enabledCheckBox.CheckedChanged += new System.EventHandler(this.OnEnabledCheckedChanged);
            this.scheduleGroupBox.Controls.Add(this.allDaysCheckBox);
            this.scheduleGroupBox.Controls.Add(this.weekDaysListBox);
            this.scheduleGroupBox.Controls.Add(this.endTimeSuffixLabel);
            this.scheduleGroupBox.Controls.Add(this.endTimeLabel);
            this.scheduleGroupBox.Controls.Add(this.endTimePicker);
            this.scheduleGroupBox.Controls.Add(this.startTimeLabel);
            this.scheduleGroupBox.Controls.Add(this.monthDaysListBox);
            this.scheduleGroupBox.Controls.Add(this.frequencyComboBox);
            this.scheduleGroupBox.Controls.Add(this.enabledCheckBox);
            this.scheduleGroupBox.Controls.Add(this.startTimePicker);
            this.scheduleGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scheduleGroupBox.Location = new System.Drawing.Point(0, 0);
            this.scheduleGroupBox.Name = StringTable.dsj();
            this.scheduleGroupBox.Size = new System.Drawing.Size(258, 205);
            this.scheduleGroupBox.TabIndex = 0;
            this.scheduleGroupBox.TabStop = false;
            this.scheduleGroupBox.Text = StringTable.dsk();
            this.allDaysCheckBox.AutoSize = true;
            this.allDaysCheckBox.Location = new System.Drawing.Point(21, 74);
            this.allDaysCheckBox.Name = StringTable.dsl();
            this.allDaysCheckBox.Size = new System.Drawing.Size(62, 17);
            this.allDaysCheckBox.TabIndex = 7;
            this.allDaysCheckBox.Text = StringTable.dsm();
            this.allDaysCheckBox.ThreeState = true;
            this.toolTip.SetToolTip(this.allDaysCheckBox, StringTable.dsn());
            this.allDaysCheckBox.UseVisualStyleBackColor = true;
            this.weekDaysListBox.CheckOnClick = true;
            this.weekDaysListBox.FormattingEnabled = true;
            this.weekDaysListBox.Items.AddRange(new object[] {
            StringTable.dso(),
            StringTable.dsp(),
            StringTable.dsq(),
            StringTable.dsr(),
            StringTable.dss(),
            StringTable.dst(),
            StringTable.dsu()});
            this.weekDaysListBox.Location = new System.Drawing.Point(18, 92);
            this.weekDaysListBox.Name = StringTable.dsv();
            this.weekDaysListBox.Size = new System.Drawing.Size(96, 109);
            this.weekDaysListBox.TabIndex = 8;
            this.weekDaysListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.OnWeekDayItemCheck);
            this.endTimeSuffixLabel.AutoSize = true;
            this.endTimeSuffixLabel.Location = new System.Drawing.Point(164, 52);
            this.endTimeSuffixLabel.Name = StringTable.eai();
            this.endTimeSuffixLabel.Size = new System.Drawing.Size(78, 13);
            this.endTimeSuffixLabel.TabIndex = 6;
            this.endTimeSuffixLabel.Text = StringTable.eaj();
            this.endTimeLabel.AutoSize = true;
            this.endTimeLabel.Location = new System.Drawing.Point(10, 52);
            this.endTimeLabel.Name = StringTable.cuv();
            this.endTimeLabel.Size = new System.Drawing.Size(92, 13);
            this.endTimeLabel.TabIndex = 4;
            this.endTimeLabel.Text = StringTable.eak();
            this.endTimePicker.CustomFormat = StringTable.dgb();
            this.endTimePicker.Font = new System.Drawing.Font(StringTable.cjh(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.endTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.endTimePicker.Location = new System.Drawing.Point(104, 48);
            this.endTimePicker.Name = StringTable.eal();
            this.endTimePicker.ShowUpDown = true;
            this.endTimePicker.Size = new System.Drawing.Size(55, 20);
            this.endTimePicker.TabIndex = 5;
            this.endTimePicker.Value = new DateTime(2023, 5, 6, 0, 0, 0);
            this.endTimePicker.ValueChanged += new System.EventHandler(this.OnEndTimeChanged);
            this.startTimeLabel.AutoSize = true;
            this.startTimeLabel.Location = new System.Drawing.Point(37, 24);
            this.startTimeLabel.Name = StringTable.eam();
            this.startTimeLabel.Size = new System.Drawing.Size(66, 13);
            this.startTimeLabel.TabIndex = 1;
            this.startTimeLabel.Text = StringTable.ean();
            this.monthDaysListBox.CheckOnClick = true;
            this.monthDaysListBox.ColumnWidth = 40;
            this.monthDaysListBox.FormattingEnabled = true;
            this.monthDaysListBox.Items.AddRange(new object[] {
            StringTable.dte(),
            StringTable.dtf(),
            StringTable.dtg(),
            StringTable.dth(),
            StringTable.dti(),
            StringTable.dtj(),
            StringTable.dtk(),
            StringTable.dtl(),
            StringTable.dtm(),
            StringTable.dtn(),
            StringTable.dto(),
            StringTable.dtp(),
            StringTable.dtq(),
            StringTable.dtr(),
            StringTable.dts(),
            StringTable.dtt(),
            StringTable.dtu(),
            StringTable.dtv(),
            StringTable.dtw(),
            StringTable.dtx(),
            StringTable.dty(),
            StringTable.dtz(),
            StringTable.dua(),
            StringTable.dub(),
            StringTable.duc(),
            StringTable.dud(),
            StringTable.due(),
            StringTable.duf(),
            StringTable.dug(),
            StringTable.duh(),
            StringTable.dui()});
            this.monthDaysListBox.Location = new System.Drawing.Point(18, 92);
            this.monthDaysListBox.MultiColumn = true;
            this.monthDaysListBox.Name = StringTable.duj();
            this.monthDaysListBox.Size = new System.Drawing.Size(210, 109);
            this.monthDaysListBox.TabIndex = 9;
            this.monthDaysListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.OnMonthDayItemCheck);
            this.frequencyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.frequencyComboBox.FormattingEnabled = true;
            this.frequencyComboBox.Items.AddRange(new object[] {
            StringTable.cro(),
            StringTable.crp(),
            StringTable.crq()});
            this.frequencyComboBox.Location = new System.Drawing.Point(166, 20);
            this.frequencyComboBox.Name = StringTable.duk();
            this.frequencyComboBox.Size = new System.Drawing.Size(74, 21);
            this.frequencyComboBox.TabIndex = 3;
            this.frequencyComboBox.SelectedIndexChanged += new System.EventHandler(this.OnFrequencyChanged);
            this.startTimePicker.CustomFormat = StringTable.dgb();
            this.startTimePicker.Font = new System.Drawing.Font(StringTable.cjh(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.startTimePicker.Location = new System.Drawing.Point(104, 20);
            this.startTimePicker.Name = StringTable.eao();
            this.startTimePicker.ShowUpDown = true;
            this.startTimePicker.Size = new System.Drawing.Size(55, 20);
            this.startTimePicker.TabIndex = 2;
            this.toolTip.SetToolTip(this.startTimePicker, StringTable.eap());
            this.startTimePicker.Value = new DateTime(2023, 5, 6, 0, 0, 0);
            this.startTimePicker.ValueChanged += new System.EventHandler(this.OnStartTimeChanged);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scheduleGroupBox);
            this.Name = StringTable.eaq();
            this.Size = new System.Drawing.Size(258, 205);
            this.scheduleGroupBox.ResumeLayout(false);
            this.scheduleGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
