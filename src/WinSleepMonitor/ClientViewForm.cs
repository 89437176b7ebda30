/*
 * Shows the power state of one monitored machine and lets the user send it sleep, hibernate,
 * pause, resume and sound commands, each gated by CanModifySettings and, except Reset, by a
 * confirmation prompt. BindMonitor must run before the form loads, because nearly every method
 * reads the session it creates. OnFormLoad reads the session data, fills the status, graph and
 * schedule grid, subscribes to the monitor and reopens child windows whose saved settings say they
 * were open. Monitor events are wrapped in a StateDispatcher and run through
 * DialogHelper.InvokeOnUiThread, while UpdateFromMonitor refreshes the whole view on schedule
 * changes and forwards the event to any open child form. Each child form field is null while that
 * form is closed, and closing this form closes the children, unsubscribes and stores window
 * placement.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App.Configuration;
using Data;
using Localization;

namespace WinSleepMonitor
{
    public class ClientViewForm : Form
    {
        // PRIVATE ATTRIBUTES
        private MonitorSession session;

        /// <summary>
        /// Null while the sleep schedules window is closed; OnSleepSchedulesFormClosing resets it
        /// so the next show builds a new form.
        /// </summary>
        private SleepSchedulesForm sleepSchedulesForm;

        private WakeSchedulesForm wakeSchedulesForm;

        private SleepJournalForm sleepJournalForm;

        /// <summary>
        /// Starts at MinValue so the first ClearStaleActivity call always treats the activity text
        /// as stale and rebuilds it from the last command time.
        /// </summary>
        private DateTime lastActivityTime = DateTime.MinValue;

        /// <summary>
        /// Stays false until the end of OnFormLoad, so selection changes made during loading do not
        /// trigger ApplyPause.
        /// </summary>
        private bool isLoaded;

        private System.ComponentModel.IContainer components;

        private TimeSeriesGraphControl graphControl;

        private ScheduleGrid scheduleGrid;

        private Panel statusPanel;

        private Button wakeSchedulesButton;

        private Button sleepSchedulesButton;

        private Button sleepJournalButton;

        private Button mainWindowButton;

        private Panel infoPanel;

        private Label connectedSinceLabel;

        private Label connectedSinceCaptionLabel;

        private Label lastReportCaptionLabel;

        private Label lastReportLabel;

        private Label lastWakeCaptionLabel;

        private Label lastSleepCaptionLabel;

        private Label lastSleepLabel;

        private Label lastWakeLabel;

        private Button diagnosticsButton;

        private TextBox timeZoneWarningTextBox;

        private Label clientInfoLabel;

        private Label clientInfoCaptionLabel;

        private Button resetButton;

        private Button sleepButton;

        private Button hibernateButton;

        private Label pauseForLabel;

        private ComboBox pauseDurationComboBox;

        private Button resumeButton;

        private Button pauseButton;

        private Button playSoundButton;

        private StableLabel messageLabel;

        private Label systemInfoCaptionLabel;

        private ToolTip toolTip;

        private SystemInfoGridView systemInfoGrid;

        private Label pauseRemainingLabel;

        private Label activityLabel;

        private Button editSettingsButton;

        // PUBLIC CONSTRUCTORS
        public ClientViewForm()
        {
            InitializeComponent();
            // The window takes the icon associated with the running executable, so it matches the
            // application's own icon.
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
        }

        // NON-PUBLIC INSTANCE METHODS

        // Return the monitored system.
        internal PowerMonitor GetMonitor()
        {
            return session.Monitor;
        }

        // Return friendly name of client.
        private String GetClientName()
        {
            return session.Monitor.GetDisplayName();
        }

        // Return text shown when no time is known.
        private static String GetPlaceholderText()
        {
            return StringTable.csu();
        }

        // Set configuration.
        internal void BindMonitor(PowerMonitor monitor)
        {
            // A new session replaces any earlier one, but child forms already attached keep the
            // session they were given.
            session = new MonitorSession(monitor);
        }

        // Handle change to configuration.
        private void OnSettingsChanged(Object sender, EventArgs e)
        {
            RefreshTitle();
        }

        // Update text.
        internal void RefreshTitle()
        {
            this.Text = StringTable.cst() + GetClientName();
        }

        // Handle change to state.
        internal void OnMonitorEvent(Object sender, MonitorEventArgs e)
        {
            // The dispatcher captures sender and arguments so the event can be handed to
            // DialogHelper.InvokeOnUiThread as a parameterless Action.
            StateDispatcher dispatcher = new StateDispatcher();
            dispatcher.owner = this;
            dispatcher.sender = sender;
            dispatcher.eventArgs = e;
            // When shutdown is under way the event is dropped without being marshalled, so no UI
            // work is queued on a closing form.
            if (!SessionLogger.IsShuttingDown)
                DialogHelper.InvokeOnUiThread(this, dispatcher.InvokeMonitorEvent);
        }

        // Handle change to state.
        private void HandleMonitorEvent(PowerMonitor monitor, MonitorEventArgs e)
        {
            // A monitor event clears a stale activity message before the schedule grid row is
            // updated for this monitor.
            ClearStaleActivity();
            scheduleGrid.UpdateItemStatus(monitor, e);
        }

        // Handle change to state.
        internal void UpdateFromMonitor(PowerMonitor monitor, MonitorEventArgs e)
        {
            // Only SchedulesChanged events refresh this view; every other kind of change is
            // ignored here.
            if (e.GetChangeKind() == MonitorEventArgs.ChangeKind.SchedulesChanged)
            {
                RefreshTitle();
                // session.ReadAll is called again only for these three flags; the other refreshes below
                // happen for every SchedulesChanged event.
                if (e.IsConfigChanged() || e.IsDailyListChanged() || e.IsFirstLoadComplete())
                {
                    session.ReadAll();
                }

                ClearStaleActivity();
                UpdateStatus();
                graphControl.RefreshView();
                // Each open child form gets the same event through its own handler, and a null
                // field means that window is closed and is skipped.
                if (sleepJournalForm != null)
                {
                    sleepJournalForm.OnSleepStateEvent(monitor, e);
                }

                if (sleepSchedulesForm != null)
                {
                    sleepSchedulesForm.HandleRemoteResponse(monitor, e);
                }

                if (wakeSchedulesForm != null)
                {
                    wakeSchedulesForm.ProcessServiceResponse(monitor, e);
                }
            }
        }

        // Update last sleep and wake times.
        private void UpdateSleepWakeTimes()
        {
            // Both tooltips default to the placeholder text and change only when the wake time is
            // later than the sleep time.
            String sleepTip = GetPlaceholderText();
            String wakeTip = GetPlaceholderText();
            DateTime lastSleep = session.LastSleep;
            DateTime lastWake = session.LastWake;
            // Times are shown only when the last wake follows the last sleep. For example, a sleep
            // at 22:00 and a wake at 06:30 the next day fills both labels, while a sleep later
            // than the last wake clears both.
            if (lastWake > lastSleep)
            {
                String wakeText = TextFormatter.FormatDateTime(lastWake);
                wakeTip = TextFormatter.IsSet(lastWake) ? StringTable.csv() + TextFormatter.FormatFullDateTime(lastWake) + StringTable.chi() : string.Empty;
                // Text is assigned only when it differs, so an unchanged time causes no Text
                // change on the label.
                if (lastWakeLabel.Text != wakeText)
                {
                    lastWakeLabel.Text = wakeText;
                }

                String sleepText = TextFormatter.FormatDateTime(lastSleep);
                sleepTip = TextFormatter.IsSet(lastSleep) ? StringTable.csw() + TextFormatter.FormatFullDateTime(lastSleep) + StringTable.chi() : string.Empty;
                if (lastSleepLabel.Text != sleepText)
                {
                    lastSleepLabel.Text = sleepText;
                }
            }
            else
            {
                // Both labels are cleared together, and only when at least one still has text.
                if (!string.IsNullOrEmpty(lastWakeLabel.Text + lastSleepLabel.Text))
                {
                    lastWakeLabel.Text = lastSleepLabel.Text = string.Empty;
                }
            }

            TooltipHelper.SetToolTip(toolTip, lastSleepLabel, sleepTip);
            TooltipHelper.SetToolTip(toolTip, lastWakeLabel, wakeTip);
        }

        // Update status information.
        private void UpdateStatus()
        {
            // Called before any session property below is read.
            session.ApplyStatus();
            clientInfoLabel.Text = session.AgentVersion;
            DateTime connectedSince = session.ConnectedSince;
            connectedSinceLabel.Text = TextFormatter.FormatDateTime(connectedSince);
            // The connected-since tooltip is empty when no time is set, while the last-report
            // tooltip below falls back to its own text instead.
            TooltipHelper.SetToolTip(toolTip, connectedSinceLabel, TextFormatter.IsSet(connectedSince) ? StringTable.csx() + TextFormatter.FormatFullDateTime(connectedSince) + StringTable.chi() : string.Empty);
            DateTime lastReport = session.LastReport;
            lastReportLabel.Text = TextFormatter.FormatDateTime(lastReport);
            TooltipHelper.SetToolTip(toolTip, lastReportLabel, TextFormatter.IsSet(lastReport) ? StringTable.csz() + TextFormatter.FormatFullDateTime(lastReport) + StringTable.chi() : StringTable.csy());
            UpdateSleepWakeTimes();
            // The local UTC offset is compared with the client's. For example, local UTC+1 against
            // a client at UTC-5 shows the warning with both offsets, and equal offsets hide it.
            TimeSpan localOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
            TimeSpan clientOffset = session.UtcOffset;
            Boolean offsetsDiffer = localOffset != clientOffset;
            timeZoneWarningTextBox.Visible = offsetsDiffer;
            if (offsetsDiffer)
            {
                timeZoneWarningTextBox.Text = StringTable.cta() + DurationFormat.FormatTimeZoneRelativeApproximate(clientOffset) + Environment.NewLine + StringTable.ctb() + DurationFormat.FormatTimeZoneRelativeApproximate(localOffset) + StringTable.chi() + Environment.NewLine + StringTable.ctc();
            }

            messageLabel.Text = string.Empty;
            String messageTip = string.Empty;
            String message = session.AgentMessage;
            // A null, empty or whitespace-only agent message leaves the label and its tooltip
            // empty.
            if (!string.IsNullOrWhiteSpace(message))
            {
                messageLabel.Text = StringTable.ctd() + message;
                messageTip = StringTable.cte() + message + StringTable.ctf();
            }

            TooltipHelper.SetToolTip(toolTip, messageLabel, messageTip);
            systemInfoGrid.SetComputerInfo(session.ComputerInfo);
            systemInfoGrid.SetAgentInfo(session.AgentInfo);
            // The current local time goes through session.ToSessionTime before it is compared with
            // the pause start and end.
            DateTime clientNow = session.ToSessionTime(DateTime.Now);
            // Both pause times must be set, and a 10-second margin applies at each end. For
            // example, with a pause from 10:00 to 11:00, a time of 09:59:55 or 11:00:05 still
            // counts as paused.
            Boolean isPaused = (session.PauseStart != DateTime.MinValue) && (session.PauseEnd != DateTime.MinValue) && (session.PauseStart.AddSeconds(-10) < clientNow) && (session.PauseEnd.AddSeconds(10) > clientNow);
            SetPausedState(isPaused);
            UpdatePauseRemaining();
        }

        // Handle "Show Sleep Schedules" action.
        private void OnShowSleepSchedulesClick(Object sender, EventArgs e)
        {
            ShowSleepSchedules();
        }

        // Show sleep schedules form.
        internal void ShowSleepSchedules()
        {
            if (sleepSchedulesForm == null)
            {
                // The form is created hidden, hooked for closing and attached to the session
                // before it is shown.
                sleepSchedulesForm = new SleepSchedulesForm() { Visible = false };
                sleepSchedulesForm.FormClosing += OnSleepSchedulesFormClosing;
                sleepSchedulesForm.Attach(this, session);
                sleepSchedulesForm.Show();
                PowerMonitor monitor = session.Monitor;
                // The monitor's last event is forwarded right away, so the new window shows the
                // current state without waiting for the next event.
                sleepSchedulesForm.ForwardRemoteChange(monitor, monitor.LastEvent);
            }
            else
            {
                // An existing window is reused, so at most one sleep schedules form exists at a
                // time.
                sleepSchedulesForm.ShowAndActivate();
            }
        }

        // Handle form closing.
        private void OnSleepSchedulesFormClosing(Object sender, FormClosingEventArgs e)
        {
            if (sleepSchedulesForm != null)
            {
                // Unhooking the handler and nulling the field lets the next ShowSleepSchedules
                // create a fresh form.
                sleepSchedulesForm.FormClosing -= OnSleepSchedulesFormClosing;
                sleepSchedulesForm = null;
            }
        }

        // Handle "Show Wake Schedules" action.
        private void OnShowWakeSchedulesClick(Object sender, EventArgs e)
        {
            ShowWakeSchedules();
        }

        // Show wake schedules form.
        internal void ShowWakeSchedules()
        {
            if (wakeSchedulesForm == null)
            {
                wakeSchedulesForm = new WakeSchedulesForm() { Visible = false };
                wakeSchedulesForm.FormClosing += OnWakeSchedulesFormClosing;
                wakeSchedulesForm.BindSession(this, session);
                wakeSchedulesForm.Show();
                PowerMonitor monitor = session.Monitor;
                // As with sleep schedules, the new form receives the monitor's last event at once.
                wakeSchedulesForm.HandleServiceEvent(monitor, monitor.LastEvent);
            }
            else
            {
                wakeSchedulesForm.Reveal();
            }
        }

        // Handle form closing.
        private void OnWakeSchedulesFormClosing(Object sender, FormClosingEventArgs e)
        {
            if (wakeSchedulesForm != null)
            {
                wakeSchedulesForm.FormClosing -= OnWakeSchedulesFormClosing;
                wakeSchedulesForm = null;
            }
        }

        // Handle "Show Sleep Journal" action.
        private void OnShowSleepJournalClick(Object sender, EventArgs e)
        {
            ShowSleepJournal();
        }

        // Show sleep journal form.
        internal void ShowSleepJournal()
        {
            if (sleepJournalForm == null)
            {
                sleepJournalForm = new SleepJournalForm();
                sleepJournalForm.FormClosing += OnSleepJournalFormClosing;
                sleepJournalForm.Attach(this, session);
                sleepJournalForm.Show();
            }
            else
            {
                sleepJournalForm.ShowJournal();
            }
        }

        // Show sleep journal form.
        internal void ShowJournalAt(DateTime date)
        {
            ShowSleepJournal();
            // ShowSleepJournal sets sleepJournalForm before showing it, so the field is not null
            // here.
            sleepJournalForm.ScrollToDate(date);
        }

        // Show time series graph specified time.
        internal void ShowGraphRange(DateTime from, DateTime to)
        {
            // This window is brought to the front before the graph highlights the requested range.
            Activate();
            graphControl.HighlightRange(from, to);
        }

        // Handle form closing.
        private void OnSleepJournalFormClosing(Object sender, FormClosingEventArgs e)
        {
            if (sleepJournalForm != null)
            {
                sleepJournalForm.FormClosing -= OnSleepJournalFormClosing;
                sleepJournalForm = null;
            }
        }

        // Respond if the system appears to be starting or stopping.
        internal void SetAllFormsEnabled(Boolean enabled)
        {
            // The enabled state goes to this form and to each child form that is currently open.
            FormEnabler.SetEnabled(this, enabled);
            if (sleepJournalForm != null)
            {
                FormEnabler.SetEnabled(sleepJournalForm, enabled);
            }

            if (sleepSchedulesForm != null)
            {
                FormEnabler.SetEnabled(sleepSchedulesForm, enabled);
            }

            if (wakeSchedulesForm != null)
            {
                FormEnabler.SetEnabled(wakeSchedulesForm, enabled);
            }
        }

        // Handle form closing.
        private void OnFormClosing(Object sender, FormClosingEventArgs e)
        {
            graphControl.ClearHighlight();
            // Closing each child raises its FormClosing, whose handler nulls the field, so
            // SetSuspended below skips children whose close was not cancelled.
            sleepJournalForm?.Close();
            sleepSchedulesForm?.Close();
            wakeSchedulesForm?.Close();
            // These delegates are built from the same methods on this instance as in OnFormLoad,
            // and delegates with the same target and method compare equal.
            session.Monitor.Unsubscribe(new EventHandler<MonitorEventArgs>(OnMonitorEvent));
            session.Monitor.Unsubscribe(new EventHandler<EventArgs>(OnSettingsChanged));
            scheduleGrid.UnsubscribeItems();
            // Window placement and graph settings are stored with false as the open flag.
            SetSuspended(false);
        }

        // Respond to system going to sleep or waking up.
        internal void SetSuspended(Boolean open)
        {
            // The open flag goes to this window's placement and to each open child form's own
            // store method.
            StoreWindowPlacement(open);
            graphControl.SaveSettings();
            sleepJournalForm?.SetWindowRemembering(open);
            sleepSchedulesForm?.StoreWindowPlacement(open);
            wakeSchedulesForm?.StoreWindowPlacement(open);
        }

        // Apply saved window placement.
        private void RestoreWindowPlacement()
        {
            session.GetSettings().ClientViewWindow.Track(this);
        }

        // Store window placement.
        private void StoreWindowPlacement(Boolean open)
        {
            session.GetSettings().ClientViewWindow.Track(this, open);
        }

        // Handle "Show Main Window" action.
        private void OnShowMainWindowClick(Object sender, EventArgs e)
        {
            MainForm.Current.Activate();
        }

        // Handle form loading.
        private void OnFormLoad(Object sender, EventArgs e)
        {
            // Session data is read before any control that displays it is filled.
            session.ReadAll();
            systemInfoGrid.SetupColumns();
            ProgramSettings settings = session.GetSettings();
            graphControl.OwnerView = this;
            // The busy flag brackets SetData and RebuildChart, and the view is refreshed once
            // after the flag is cleared.
            graphControl.RefreshGuard.SetBusy(true);
            graphControl.SetData(session);
            graphControl.RebuildChart();
            graphControl.RefreshGuard.SetBusy(false);
            graphControl.RefreshView();
            graphControl.RefreshPolicyChecks();
            UpdateStatus();
            ShowActivity(string.Empty);
            // Subscriptions are made only after the initial status is drawn, and OnFormClosing
            // removes the same two handlers.
            session.Monitor.Subscribe(new EventHandler<MonitorEventArgs>(OnMonitorEvent));
            session.Monitor.Subscribe(new EventHandler<EventArgs>(OnSettingsChanged));
            scheduleGrid.BuildColumns();
            scheduleGrid.AddItem(session.Monitor, false);
            // The grid row is filled from the monitor's last event, so it shows current status
            // before any new event arrives.
            scheduleGrid.UpdateItemStatus(session.Monitor, session.Monitor.LastEvent);
            scheduleGrid.RefreshLayout();
            scheduleGrid.ApplyColumnWidths();
            RefreshTitle();
            // The diagnostics button appears only when debug logging is enabled.
            diagnosticsButton.Visible = SessionLogger.IsDebugEnabled();
            // Setting the index fires OnPauseDurationChanged, which does nothing here because
            // isLoaded is still false.
            pauseDurationComboBox.SelectedIndex = 0;
            // Child windows reopen when their saved settings report IsOpen, and each one is fed
            // the current state by its Show method.
            if (settings.SleepJournalWindow.IsOpen)
            {
                ShowSleepJournal();
            }

            if (settings.SleepSchedulesWindow.IsOpen)
            {
                ShowSleepSchedules();
            }

            if (settings.WakeSchedulesWindow.IsOpen)
            {
                ShowWakeSchedules();
            }

            RestoreWindowPlacement();
            RefreshAll();
            MainForm.PositionForm(this);
            // From here on, a change to the pause duration applies a pause at once.
            isLoaded = true;
        }

        // Do common post-constructor post-initialization repairs.
        internal void RefreshAll()
        {
            // The tooltip component is switched on or off from the current ShowToolTips setting,
            // and then each control and open child form refreshes itself.
            toolTip.Active = SessionLogger.CurrentSettings.ShowToolTips;
            scheduleGrid.RefreshControls();
            graphControl.UpdateTooltipState();
            sleepJournalForm?.RefreshViews();
            sleepSchedulesForm?.RefreshAll();
            wakeSchedulesForm?.RefreshFromSession();
        }

        // Handle diagnostics action.
        private void OnDiagnosticsClick(Object sender, EventArgs e)
        {
            try
            {
                // Any exception from starting the process is caught and ignored, so a failed
                // launch leaves the form unchanged.
                System.Diagnostics.Process.Start(StringTable.coc(), StringTable.cod() + session.Monitor.GetHost() + StringTable.coe());
            }
            catch (Exception)
            {
            }
        }

        // Handle "Reset" action.
        private void OnResetClick(Object sender, EventArgs e)
        {
            session.Reset(true);
        }

        // Handle "Pause Schedules" action.
        private void OnPauseClick(Object sender, EventArgs e)
        {
            ApplyPause();
        }

        // Response to change to pause schedule.
        private void ApplyPause()
        {
            // Stays zero if the selected text matches none of the entries below, and a zero
            // duration is still sent once confirmed.
            TimeSpan duration = default(TimeSpan);
            // The combo box holds exactly the seven strings compared below, in the same order as
            // they are added in InitializeComponent.
            String selected = pauseDurationComboBox.SelectedItem.ToString();
            if (selected == StringTable.ctg())
            {
                duration = new TimeSpan(0, 10, 0);
            }
            else if (selected == StringTable.cth())
            {
                duration = new TimeSpan(0, 30, 0);
            }
            else if (selected == StringTable.cti())
            {
                duration = new TimeSpan(1, 0, 0);
            }
            else if (selected == StringTable.ctj())
            {
                duration = new TimeSpan(2, 0, 0);
            }
            else if (selected == StringTable.ctk())
            {
                duration = new TimeSpan(4, 0, 0);
            }
            else if (selected == StringTable.ctl())
            {
                duration = new TimeSpan(8, 0, 0);
            }
            else if (selected == StringTable.ctm())
            {
                // The longest choice stops one second short of a full day.
                duration = new TimeSpan(23, 59, 59);
            }

            // The license check runs first, so a disabled monitor shows a warning and never asks
            // for confirmation.
            if (CanModifySettings() && DialogHelper.Confirm(this, StringTable.ctn() + GetClientName() + StringTable.cto()))
            {
                session.Monitor.PauseSchedules(duration);
                // The paused look is shown at once, and the next UpdateStatus recomputes it from
                // the session's pause times.
                SetPausedState(true);
                ShowActivity(StringTable.ctp());
            }
        }

        // Handle "Resume Schedules" event.
        private void OnResumeClick(Object sender, EventArgs e)
        {
            if (CanModifySettings() && DialogHelper.Confirm(this, StringTable.ctq() + GetClientName() + StringTable.cto()))
            {
                session.Monitor.SendPowerCommand(MonitorCommand.ResumeSchedules);
                // Both the pause button and the resume highlight are reset at once, before the
                // monitor reports back.
                SetPausedState(false);
                ShowActivity(StringTable.ctr());
            }
        }

        // Allow user to modify (license-restricted) settings.
        private Boolean CanModifySettings()
        {
            // The result of IsEnabled decides the answer, and a false result also shows a warning.
            Boolean allowed = session.Monitor.IsEnabled();
            if (!allowed)
            {
                DialogHelper.ShowWarning(this, StringTable.cts(), StringTable.cbh());
            }

            return allowed;
        }

        // Change pause state.
        private void SetPausedState(Boolean paused)
        {
            pauseRemainingLabel.Visible = paused;
            // While paused, the resume button is highlighted and the pause button takes the paused
            // colour, and both return to normal when not paused.
            RichTextHelper.Highlight(resumeButton, paused, AppSettings.PausedColor);
            pauseButton.BackColor = paused ? AppSettings.PausedColor : SystemColors.Control;
        }

        // Display elapsed pause info.
        private void UpdatePauseRemaining()
        {
            DateTime clientNow = session.ToSessionTime(DateTime.Now);
            if (TextFormatter.IsSet(session.PauseEnd))
            {
                // The remaining time is the pause end minus the session-adjusted now. For example,
                // an end of 14:00 at 13:15 gives 45 minutes, and after the end the difference is
                // negative.
                TimeSpan remaining = session.PauseEnd.Subtract(clientNow);
                pauseRemainingLabel.Text = StringTable.ctt() + DurationFormat.FormatDuration(remaining);
            }
            else
            {
                pauseRemainingLabel.Text = string.Empty;
            }
        }

        // Handle "Sleep" selection.
        private void OnSleepClick(Object sender, EventArgs e)
        {
            if (CanModifySettings() && DialogHelper.Confirm(this, StringTable.ctu() + GetClientName() + StringTable.cto()))
            {
                session.Monitor.SendPowerCommand(MonitorCommand.Sleep);
                ShowActivity(StringTable.ctv());
            }
        }

        // Handle "Hibernate" selection.
        private void OnHibernateClick(Object sender, EventArgs e)
        {
            if (CanModifySettings() && DialogHelper.Confirm(this, StringTable.ctw() + GetClientName() + StringTable.cto()))
            {
                session.Monitor.SendPowerCommand(MonitorCommand.Hibernate);
                ShowActivity(StringTable.ctx());
            }
        }

        // Handle "Play Sound" selection.
        private void OnPlaySoundClick(Object sender, EventArgs e)
        {
            if (CanModifySettings())
            {
                PowerMonitor monitor = session.Monitor;
                // The license check comes before confirmation; a false result from PlaySound shows an
                // error instead of the activity message.
                if (DialogHelper.Confirm(this, StringTable.cty() + GetClientName() + StringTable.cto()))
                {
                    if (!monitor.PlaySound())
                    {
                        DialogHelper.ShowWarning(this, StringTable.ctz(), StringTable.cbh());
                    }
                    else
                    {
                        ShowActivity(StringTable.cua());
                    }
                }
            }
        }

        // Display activity.
        private void ShowActivity(String message)
        {
            String text = string.Empty;
            if (!string.IsNullOrEmpty(message))
            {
                // A non-empty message records the time it was shown, which ClearStaleActivity
                // later compares against.
                lastActivityTime = DateTime.Now;
                text = message + StringTable.cub() + Environment.NewLine + StringTable.cuc() + TextFormatter.FormatDateTime(DateTime.Now) + StringTable.chi();
                activityLabel.Visible = true;
            }
            else
            {
                // With no message, the label falls back to the monitor's last command time, or
                // hides if none is set.
                DateTime lastCommand = session.Monitor.GetLastCommandTime();
                if (TextFormatter.IsSet(lastCommand))
                {
                    text = StringTable.cud() + Environment.NewLine + StringTable.cuc() + TextFormatter.FormatDateTime(lastCommand) + StringTable.chi();
                    activityLabel.Visible = true;
                }
                else
                {
                    activityLabel.Visible = false;
                }
            }

            activityLabel.Text = text;
        }

        // Clear activity.
        private void ClearStaleActivity()
        {
            // A message older than one minute is replaced. For example, one shown at 12:00:00
            // survives an event at 12:00:30 but is replaced by an event at 12:01:05.
            if (lastActivityTime < DateTime.Now.AddMinutes(-1))
            {
                ShowActivity(string.Empty);
            }
        }

        // Handle "Apply Selected Pause Schedule" event.
        private void OnPauseDurationChanged(Object sender, EventArgs e)
        {
            // Changing the duration after load starts a pause immediately, with the usual license
            // check and confirmation.
            if (isLoaded)
            {
                ApplyPause();
            }
        }

        // Handle "Edit Settings" event.
        private void OnEditSettingsClick(Object sender, EventArgs e)
        {
            // The grid row is refreshed and settings are persisted only when the dialog returns
            // OK.
            EditClientDialog dialog = new EditClientDialog() { Monitor = GetMonitor() };
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                scheduleGrid.RefreshItem(GetMonitor());
                SessionLogger.Persist();
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // whichever button ended it.
            dialog.Dispose();
        }

        protected override void Dispose(Boolean disposing)
        {
            // The components container holds the tooltip, so disposing it also releases the
            // tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control and wires its event handlers. The form adds its docked
        /// children in the order graph, status panel, info panel, schedule grid. WinForms docks
        /// from the last-added control back to the first, so the grid takes the top 43 pixels, the
        /// info panel the bottom, the status panel the strip under the grid, and the graph fills
        /// the rest. The Load and FormClosing handlers are hooked here, so OnFormLoad runs only
        /// after this layout exists.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle infoHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle infoCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle scheduleHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle scheduleCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            statusPanel = new System.Windows.Forms.Panel();
            editSettingsButton = new System.Windows.Forms.Button();
            activityLabel = new System.Windows.Forms.Label();
            pauseRemainingLabel = new System.Windows.Forms.Label();
            systemInfoCaptionLabel = new System.Windows.Forms.Label();
            playSoundButton = new System.Windows.Forms.Button();
            sleepButton = new System.Windows.Forms.Button();
            hibernateButton = new System.Windows.Forms.Button();
            pauseForLabel = new System.Windows.Forms.Label();
            pauseDurationComboBox = new System.Windows.Forms.ComboBox();
            resumeButton = new System.Windows.Forms.Button();
            pauseButton = new System.Windows.Forms.Button();
            resetButton = new System.Windows.Forms.Button();
            clientInfoLabel = new System.Windows.Forms.Label();
            clientInfoCaptionLabel = new System.Windows.Forms.Label();
            diagnosticsButton = new System.Windows.Forms.Button();
            mainWindowButton = new System.Windows.Forms.Button();
            sleepJournalButton = new System.Windows.Forms.Button();
            wakeSchedulesButton = new System.Windows.Forms.Button();
            sleepSchedulesButton = new System.Windows.Forms.Button();
            infoPanel = new System.Windows.Forms.Panel();
            timeZoneWarningTextBox = new System.Windows.Forms.TextBox();
            connectedSinceLabel = new System.Windows.Forms.Label();
            connectedSinceCaptionLabel = new System.Windows.Forms.Label();
            lastReportCaptionLabel = new System.Windows.Forms.Label();
            lastReportLabel = new System.Windows.Forms.Label();
            lastWakeCaptionLabel = new System.Windows.Forms.Label();
            lastSleepCaptionLabel = new System.Windows.Forms.Label();
            lastSleepLabel = new System.Windows.Forms.Label();
            lastWakeLabel = new System.Windows.Forms.Label();
            toolTip = new System.Windows.Forms.ToolTip(components);
            graphControl = new TimeSeriesGraphControl();
            systemInfoGrid = new SystemInfoGridView();
            messageLabel = new StableLabel();
            scheduleGrid = new ScheduleGrid();
            statusPanel.SuspendLayout();
            infoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(systemInfoGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scheduleGrid)).BeginInit();
            this.SuspendLayout();
            statusPanel.Controls.Add(editSettingsButton);
            statusPanel.Controls.Add(activityLabel);
            statusPanel.Controls.Add(pauseRemainingLabel);
            statusPanel.Controls.Add(systemInfoGrid);
            statusPanel.Controls.Add(messageLabel);
            statusPanel.Controls.Add(systemInfoCaptionLabel);
            statusPanel.Controls.Add(playSoundButton);
            statusPanel.Controls.Add(sleepButton);
            statusPanel.Controls.Add(hibernateButton);
            statusPanel.Controls.Add(pauseForLabel);
            statusPanel.Controls.Add(pauseDurationComboBox);
            statusPanel.Controls.Add(resumeButton);
            statusPanel.Controls.Add(pauseButton);
            statusPanel.Controls.Add(resetButton);
            statusPanel.Controls.Add(clientInfoLabel);
            statusPanel.Controls.Add(clientInfoCaptionLabel);
            statusPanel.Controls.Add(diagnosticsButton);
            statusPanel.Controls.Add(mainWindowButton);
            statusPanel.Controls.Add(sleepJournalButton);
            statusPanel.Controls.Add(wakeSchedulesButton);
            statusPanel.Controls.Add(sleepSchedulesButton);
            statusPanel.Dock = System.Windows.Forms.DockStyle.Top;
            statusPanel.Location = new System.Drawing.Point(0, 43);
            statusPanel.Name = StringTable.cue();
            statusPanel.Size = new System.Drawing.Size(714, 160);
            statusPanel.TabIndex = 1;
            editSettingsButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            editSettingsButton.Location = new System.Drawing.Point(505, 94);
            editSettingsButton.Name = StringTable.cuf();
            editSettingsButton.Size = new System.Drawing.Size(97, 23);
            editSettingsButton.TabIndex = 18;
            editSettingsButton.Text = StringTable.cug();
            toolTip.SetToolTip(editSettingsButton, StringTable.cuh());
            editSettingsButton.UseVisualStyleBackColor = true;
            editSettingsButton.Click += OnEditSettingsClick;
            activityLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            activityLabel.BackColor = System.Drawing.SystemColors.Info;
            activityLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            activityLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            activityLabel.Location = new System.Drawing.Point(505, 124);
            activityLabel.Margin = new System.Windows.Forms.Padding(3);
            activityLabel.Name = StringTable.cui();
            activityLabel.Size = new System.Drawing.Size(201, 30);
            activityLabel.TabIndex = 20;
            activityLabel.Text = StringTable.cuj();
            activityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            pauseRemainingLabel.Location = new System.Drawing.Point(258, 124);
            pauseRemainingLabel.Name = StringTable.cuk();
            pauseRemainingLabel.Size = new System.Drawing.Size(122, 13);
            pauseRemainingLabel.TabIndex = 7;
            pauseRemainingLabel.Text = StringTable.cul();
            pauseRemainingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            toolTip.SetToolTip(pauseRemainingLabel, StringTable.cum());
            pauseRemainingLabel.Visible = false;
            systemInfoCaptionLabel.AutoSize = true;
            systemInfoCaptionLabel.Location = new System.Drawing.Point(6, 7);
            systemInfoCaptionLabel.Name = StringTable.cun();
            systemInfoCaptionLabel.Size = new System.Drawing.Size(96, 13);
            systemInfoCaptionLabel.TabIndex = 0;
            systemInfoCaptionLabel.Text = StringTable.cuo();
            playSoundButton.BackColor = System.Drawing.Color.LimeGreen;
            playSoundButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            playSoundButton.Location = new System.Drawing.Point(392, 91);
            playSoundButton.Name = StringTable.cup();
            playSoundButton.Size = new System.Drawing.Size(99, 29);
            playSoundButton.TabIndex = 10;
            playSoundButton.Text = StringTable.cua();
            toolTip.SetToolTip(playSoundButton, StringTable.cuq());
            playSoundButton.UseVisualStyleBackColor = false;
            playSoundButton.Click += OnPlaySoundClick;
            sleepButton.BackColor = System.Drawing.Color.BurlyWood;
            sleepButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            sleepButton.Location = new System.Drawing.Point(392, 25);
            sleepButton.Name = StringTable.cur();
            sleepButton.Size = new System.Drawing.Size(99, 29);
            sleepButton.TabIndex = 8;
            sleepButton.Text = StringTable.ctv();
            toolTip.SetToolTip(sleepButton, StringTable.cus());
            sleepButton.UseVisualStyleBackColor = false;
            sleepButton.Click += OnSleepClick;
            hibernateButton.BackColor = System.Drawing.Color.Coral;
            hibernateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            hibernateButton.Location = new System.Drawing.Point(392, 58);
            hibernateButton.Name = StringTable.cut();
            hibernateButton.Size = new System.Drawing.Size(99, 29);
            hibernateButton.TabIndex = 9;
            hibernateButton.Text = StringTable.ctx();
            toolTip.SetToolTip(hibernateButton, StringTable.cuu());
            hibernateButton.UseVisualStyleBackColor = false;
            hibernateButton.Click += OnHibernateClick;
            pauseForLabel.AutoSize = true;
            pauseForLabel.Location = new System.Drawing.Point(288, 66);
            pauseForLabel.Name = StringTable.cuv();
            pauseForLabel.Size = new System.Drawing.Size(19, 13);
            pauseForLabel.TabIndex = 4;
            pauseForLabel.Text = StringTable.cuw();
            pauseDurationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            pauseDurationComboBox.FormattingEnabled = true;
            pauseDurationComboBox.Items.AddRange(new object[] { StringTable.ctg(), StringTable.cth(), StringTable.cti(), StringTable.ctj(), StringTable.ctk(), StringTable.ctl(), StringTable.ctm() });
            pauseDurationComboBox.Location = new System.Drawing.Point(312, 62);
            pauseDurationComboBox.Name = StringTable.cux();
            pauseDurationComboBox.Size = new System.Drawing.Size(68, 21);
            pauseDurationComboBox.TabIndex = 5;
            toolTip.SetToolTip(pauseDurationComboBox, StringTable.cuy());
            pauseDurationComboBox.SelectedIndexChanged += OnPauseDurationChanged;
            resumeButton.BackColor = System.Drawing.SystemColors.Control;
            resumeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resumeButton.Location = new System.Drawing.Point(261, 91);
            resumeButton.Name = StringTable.cuz();
            resumeButton.Size = new System.Drawing.Size(119, 29);
            resumeButton.TabIndex = 6;
            resumeButton.Text = StringTable.ctr();
            toolTip.SetToolTip(resumeButton, StringTable.cva());
            resumeButton.UseVisualStyleBackColor = false;
            resumeButton.Click += OnResumeClick;
            pauseButton.BackColor = System.Drawing.SystemColors.Control;
            pauseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            pauseButton.Location = new System.Drawing.Point(261, 25);
            pauseButton.Name = StringTable.cvb();
            pauseButton.Size = new System.Drawing.Size(119, 29);
            pauseButton.TabIndex = 3;
            pauseButton.Text = StringTable.cvc();
            toolTip.SetToolTip(pauseButton, StringTable.cvd());
            pauseButton.UseVisualStyleBackColor = false;
            pauseButton.Click += OnPauseClick;
            resetButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            resetButton.Location = new System.Drawing.Point(504, 28);
            resetButton.Name = StringTable.cve();
            resetButton.Size = new System.Drawing.Size(98, 23);
            resetButton.TabIndex = 14;
            resetButton.Text = StringTable.cvf();
            toolTip.SetToolTip(resetButton, StringTable.cvg());
            resetButton.UseVisualStyleBackColor = true;
            resetButton.Click += OnResetClick;
            clientInfoLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            clientInfoLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            clientInfoLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            clientInfoLabel.Location = new System.Drawing.Point(635, 3);
            clientInfoLabel.Name = StringTable.cvh();
            clientInfoLabel.Size = new System.Drawing.Size(63, 20);
            clientInfoLabel.TabIndex = 13;
            clientInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            clientInfoCaptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            clientInfoCaptionLabel.AutoSize = true;
            clientInfoCaptionLabel.Location = new System.Drawing.Point(511, 7);
            clientInfoCaptionLabel.Name = StringTable.cvi();
            clientInfoCaptionLabel.Size = new System.Drawing.Size(122, 13);
            clientInfoCaptionLabel.TabIndex = 12;
            clientInfoCaptionLabel.Text = StringTable.cvj();
            diagnosticsButton.BackColor = System.Drawing.SystemColors.Window;
            diagnosticsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            diagnosticsButton.Location = new System.Drawing.Point(392, 128);
            diagnosticsButton.Name = StringTable.cvk();
            diagnosticsButton.Size = new System.Drawing.Size(98, 23);
            diagnosticsButton.TabIndex = 11;
            diagnosticsButton.Text = StringTable.cvl();
            toolTip.SetToolTip(diagnosticsButton, StringTable.cvm());
            diagnosticsButton.UseVisualStyleBackColor = false;
            diagnosticsButton.Click += OnDiagnosticsClick;
            mainWindowButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            mainWindowButton.Location = new System.Drawing.Point(609, 28);
            mainWindowButton.Name = StringTable.cos();
            mainWindowButton.Size = new System.Drawing.Size(98, 23);
            mainWindowButton.TabIndex = 15;
            mainWindowButton.Text = StringTable.cot();
            toolTip.SetToolTip(mainWindowButton, StringTable.cvn());
            mainWindowButton.UseVisualStyleBackColor = true;
            mainWindowButton.Click += OnShowMainWindowClick;
            sleepJournalButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            sleepJournalButton.Location = new System.Drawing.Point(609, 94);
            sleepJournalButton.Name = StringTable.cvo();
            sleepJournalButton.Size = new System.Drawing.Size(97, 23);
            sleepJournalButton.TabIndex = 19;
            sleepJournalButton.Text = StringTable.cvp();
            toolTip.SetToolTip(sleepJournalButton, StringTable.cvq());
            sleepJournalButton.UseVisualStyleBackColor = true;
            sleepJournalButton.Click += OnShowSleepJournalClick;
            wakeSchedulesButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            wakeSchedulesButton.Location = new System.Drawing.Point(609, 61);
            wakeSchedulesButton.Name = StringTable.cvr();
            wakeSchedulesButton.Size = new System.Drawing.Size(98, 23);
            wakeSchedulesButton.TabIndex = 17;
            wakeSchedulesButton.Text = StringTable.cvs();
            toolTip.SetToolTip(wakeSchedulesButton, StringTable.cvt());
            wakeSchedulesButton.UseVisualStyleBackColor = true;
            wakeSchedulesButton.Click += OnShowWakeSchedulesClick;
            sleepSchedulesButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            sleepSchedulesButton.Location = new System.Drawing.Point(504, 61);
            sleepSchedulesButton.Name = StringTable.cvu();
            sleepSchedulesButton.Size = new System.Drawing.Size(98, 23);
            sleepSchedulesButton.TabIndex = 16;
            sleepSchedulesButton.Text = StringTable.cvv();
            toolTip.SetToolTip(sleepSchedulesButton, StringTable.cvw());
            sleepSchedulesButton.UseVisualStyleBackColor = true;
            sleepSchedulesButton.Click += OnShowSleepSchedulesClick;
            infoPanel.Controls.Add(timeZoneWarningTextBox);
            infoPanel.Controls.Add(connectedSinceLabel);
            infoPanel.Controls.Add(connectedSinceCaptionLabel);
            infoPanel.Controls.Add(lastReportCaptionLabel);
            infoPanel.Controls.Add(lastReportLabel);
            infoPanel.Controls.Add(lastWakeCaptionLabel);
            infoPanel.Controls.Add(lastSleepCaptionLabel);
            infoPanel.Controls.Add(lastSleepLabel);
            infoPanel.Controls.Add(lastWakeLabel);
            infoPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            infoPanel.Location = new System.Drawing.Point(0, 639);
            infoPanel.Name = StringTable.cvx();
            infoPanel.Size = new System.Drawing.Size(714, 57);
            infoPanel.TabIndex = 3;
            timeZoneWarningTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            timeZoneWarningTextBox.BackColor = System.Drawing.SystemColors.Info;
            timeZoneWarningTextBox.Font = new System.Drawing.Font(StringTable.cjh(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            timeZoneWarningTextBox.Location = new System.Drawing.Point(494, 5);
            timeZoneWarningTextBox.Multiline = true;
            timeZoneWarningTextBox.Name = StringTable.cvy();
            timeZoneWarningTextBox.ReadOnly = true;
            timeZoneWarningTextBox.Size = new System.Drawing.Size(213, 47);
            timeZoneWarningTextBox.TabIndex = 8;
            timeZoneWarningTextBox.TabStop = false;
            timeZoneWarningTextBox.Text = StringTable.cvz();
            connectedSinceLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            connectedSinceLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            connectedSinceLabel.Location = new System.Drawing.Point(107, 6);
            connectedSinceLabel.Name = StringTable.cwa();
            connectedSinceLabel.Size = new System.Drawing.Size(117, 20);
            connectedSinceLabel.TabIndex = 1;
            connectedSinceLabel.Text = StringTable.cwb();
            connectedSinceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            toolTip.SetToolTip(connectedSinceLabel, StringTable.cqw());
            connectedSinceCaptionLabel.AutoSize = true;
            connectedSinceCaptionLabel.Location = new System.Drawing.Point(10, 10);
            connectedSinceCaptionLabel.Name = StringTable.cwc();
            connectedSinceCaptionLabel.Size = new System.Drawing.Size(91, 13);
            connectedSinceCaptionLabel.TabIndex = 0;
            connectedSinceCaptionLabel.Text = StringTable.cwd();
            toolTip.SetToolTip(connectedSinceCaptionLabel, StringTable.cwe());
            lastReportCaptionLabel.AutoSize = true;
            lastReportCaptionLabel.Location = new System.Drawing.Point(18, 36);
            lastReportCaptionLabel.Name = StringTable.cwf();
            lastReportCaptionLabel.Size = new System.Drawing.Size(83, 13);
            lastReportCaptionLabel.TabIndex = 4;
            lastReportCaptionLabel.Text = StringTable.cwg();
            toolTip.SetToolTip(lastReportCaptionLabel, StringTable.cwh());
            lastReportLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            lastReportLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lastReportLabel.Location = new System.Drawing.Point(107, 32);
            lastReportLabel.Name = StringTable.cwi();
            lastReportLabel.Size = new System.Drawing.Size(117, 20);
            lastReportLabel.TabIndex = 5;
            lastReportLabel.Text = StringTable.cwb();
            lastReportLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lastWakeCaptionLabel.AutoSize = true;
            lastWakeCaptionLabel.Location = new System.Drawing.Point(262, 36);
            lastWakeCaptionLabel.Name = StringTable.cwj();
            lastWakeCaptionLabel.Size = new System.Drawing.Size(89, 13);
            lastWakeCaptionLabel.TabIndex = 6;
            lastWakeCaptionLabel.Text = StringTable.cwk();
            toolTip.SetToolTip(lastWakeCaptionLabel, StringTable.cwl());
            lastSleepCaptionLabel.AutoSize = true;
            lastSleepCaptionLabel.Location = new System.Drawing.Point(259, 10);
            lastSleepCaptionLabel.Name = StringTable.cwm();
            lastSleepCaptionLabel.Size = new System.Drawing.Size(95, 13);
            lastSleepCaptionLabel.TabIndex = 2;
            lastSleepCaptionLabel.Text = StringTable.cwn();
            toolTip.SetToolTip(lastSleepCaptionLabel, StringTable.cwo());
            lastSleepLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            lastSleepLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lastSleepLabel.Location = new System.Drawing.Point(357, 6);
            lastSleepLabel.Name = StringTable.cwp();
            lastSleepLabel.Size = new System.Drawing.Size(117, 20);
            lastSleepLabel.TabIndex = 3;
            lastSleepLabel.Text = StringTable.cwb();
            lastSleepLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lastWakeLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            lastWakeLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lastWakeLabel.Location = new System.Drawing.Point(357, 32);
            lastWakeLabel.Name = StringTable.cwq();
            lastWakeLabel.Size = new System.Drawing.Size(117, 20);
            lastWakeLabel.TabIndex = 7;
            lastWakeLabel.Text = StringTable.cwb();
            lastWakeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            toolTip.AutoPopDelay = 8000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 100;
            graphControl.Days = 5;
            graphControl.Dock = System.Windows.Forms.DockStyle.Fill;
            graphControl.GraphSettings = false;
            graphControl.Location = new System.Drawing.Point(0, 203);
            graphControl.MinimumSize = new System.Drawing.Size(350, 350);
            graphControl.Name = StringTable.cwr();
            graphControl.Size = new System.Drawing.Size(714, 436);
            graphControl.TabIndex = 2;
            systemInfoGrid.AllowUserToAddRows = false;
            systemInfoGrid.AllowUserToDeleteRows = false;
            systemInfoGrid.AllowUserToResizeRows = false;
            systemInfoGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            systemInfoGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            systemInfoGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            infoHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            infoHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            infoHeaderStyle.Font = new System.Drawing.Font(StringTable.cjh(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            infoHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            infoHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            infoHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            infoHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            systemInfoGrid.ColumnHeadersDefaultCellStyle = infoHeaderStyle;
            systemInfoGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            infoCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            infoCellStyle.BackColor = System.Drawing.SystemColors.Control;
            infoCellStyle.Font = new System.Drawing.Font(StringTable.cjh(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            infoCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            infoCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            infoCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            infoCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            systemInfoGrid.DefaultCellStyle = infoCellStyle;
            systemInfoGrid.Location = new System.Drawing.Point(6, 25);
            systemInfoGrid.MultiSelect = false;
            systemInfoGrid.Name = StringTable.cws();
            systemInfoGrid.RowHeadersVisible = false;
            systemInfoGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.ControlDark;
            systemInfoGrid.RowTemplate.Height = 20;
            systemInfoGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            systemInfoGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            systemInfoGrid.Size = new System.Drawing.Size(241, 132);
            systemInfoGrid.StandardTab = true;
            systemInfoGrid.TabIndex = 2;
            systemInfoGrid.TabStop = false;
            messageLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            messageLabel.Location = new System.Drawing.Point(108, 5);
            messageLabel.Name = StringTable.cwt();
            messageLabel.Size = new System.Drawing.Size(380, 16);
            messageLabel.TabIndex = 1;
            messageLabel.Text = StringTable.cwu();
            messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            scheduleGrid.AllowUserToAddRows = false;
            scheduleGrid.AllowUserToDeleteRows = false;
            scheduleGrid.AllowUserToResizeRows = false;
            scheduleGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            scheduleGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            scheduleGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            scheduleHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            scheduleHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            scheduleHeaderStyle.Font = new System.Drawing.Font(StringTable.cjh(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            scheduleHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            scheduleHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            scheduleHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            scheduleHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            scheduleGrid.ColumnHeadersDefaultCellStyle = scheduleHeaderStyle;
            scheduleGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            scheduleCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            scheduleCellStyle.BackColor = System.Drawing.SystemColors.Control;
            scheduleCellStyle.Font = new System.Drawing.Font(StringTable.cjh(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            scheduleCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            scheduleCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            scheduleCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            scheduleCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            scheduleGrid.DefaultCellStyle = scheduleCellStyle;
            scheduleGrid.Dock = System.Windows.Forms.DockStyle.Top;
            scheduleGrid.Location = new System.Drawing.Point(0, 0);
            scheduleGrid.MultiSelect = false;
            scheduleGrid.Name = StringTable.cwv();
            scheduleGrid.RowHeadersVisible = false;
            scheduleGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            scheduleGrid.Size = new System.Drawing.Size(714, 43);
            scheduleGrid.StandardTab = true;
            scheduleGrid.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 696);
            this.Controls.Add(graphControl);
            this.Controls.Add(statusPanel);
            this.Controls.Add(infoPanel);
            this.Controls.Add(scheduleGrid);
            MaximizeBox = false;
            MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(730, 650);
            this.Name = StringTable.cww();
            this.Text = StringTable.cww();
            FormClosing += OnFormClosing;
            Load += OnFormLoad;
            statusPanel.ResumeLayout(false);
            statusPanel.PerformLayout();
            infoPanel.ResumeLayout(false);
            infoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(systemInfoGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scheduleGrid)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Carries one monitor event from OnMonitorEvent to the UI-thread call made through
        /// DialogHelper.InvokeOnUiThread.
        /// </summary>
        private sealed class StateDispatcher
        {
            public ClientViewForm owner;

            public Object sender;

            public MonitorEventArgs eventArgs;

            public StateDispatcher()
            {
            }

            internal void InvokeMonitorEvent()
            {
                // The as cast passes null to HandleMonitorEvent when the sender is not a
                // PowerMonitor.
                owner.HandleMonitorEvent(sender as PowerMonitor, eventArgs);
            }
        }
    }
}
