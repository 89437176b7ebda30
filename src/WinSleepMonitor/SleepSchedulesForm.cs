/*
 * Edits the sleep schedules and power plans of one monitored session. The edits are made on
 * working copies rebuilt from the session's serialized data, and those copies are compared with
 * the session's own lists by hash to decide whether anything is unsent. Attach stores the session,
 * subscribes to monitor changes and fills the copies. Load then wires the grid, the schedule panel
 * and the policy panel so that each edit writes into the current copy and recomputes the status.
 * Sending serializes both lists and starts a ten-second timer that polls for updates up to six
 * times. HandleRemoteResponse, and the timer's last tick, reload the copies from the session and
 * settle the status bar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using System.Drawing;

using App.Configuration;
using Data;
using Localization;


namespace WinSleepMonitor
{
    /// <summary>
    /// Attach must run before the form loads, because the Load handler and most handlers
    /// dereference mySession without a null check.
    /// </summary>
    public class SleepSchedulesForm : Form
    {
        //================================================================================================================================================
        // Constants
        //================================================================================================================================================
        private const int DefaultSleepPolicyPanelHeight = 300;
        /// <summary>
        /// Minimum form height without the detailed view. NewHeight adds 20 pixels for when the
        /// plain-text panel and splitter are shown.
        /// </summary>
        private const int OriginalHeight = 475;
        private const int NewHeight = OriginalHeight + 20;
        /// <summary>
        /// Number of timer ticks to wait after a send. With the timer's 10000 ms interval this
        /// gives at most about 60 seconds before the edits are rolled back.
        /// </summary>
        private const int DefaultRemoteApplyAttempt = 6;

        //================================================================================================================================================
        // Variables
        //================================================================================================================================================
        private ClientViewForm                                myClientViewForm;
        private MonitorSession                                mySession;
        /// <summary>
        /// Working copies are rebuilt from the session's serialized plans and schedules, so edits
        /// here are separate objects until they are sent.
        /// </summary>
        private List<PowerPlan>                               myPowerPlans                  = new List<PowerPlan>();
        private List<SleepPolicySchedule>                     mySchedules                   = new List<SleepPolicySchedule>();
        /// <summary>
        /// Raised only while MoveSchedule refreshes the grid, so that the selection-changed handler
        /// does not reload the panels mid-move.
        /// </summary>
        private BusyFlag                                      myBusyFlag                    = new BusyFlag();
        /// <summary>
        /// Counts down once per timer tick. It is reset to DefaultRemoteApplyAttempt only when a
        /// send starts the timer while it is stopped.
        /// </summary>
        private int                                           myRemoteApplyRemainingAttempts = DefaultRemoteApplyAttempt;
        //================================================================================================================================================
        private System.ComponentModel.IContainer components ;
        // form controls
        //================================================================================================================================================
        private Panel         editControlsPanel;
        private Label         sleepScheduleSelectionLabel; 
        private SleepPolicyPanel  sleepPolicyPanel;
        private SchedulePanel sleepScheduleSelector;
        private CheckBox      detailedViewCheckBox;

        /// <summary>
        /// topPanel, bottomPanel and the splitter are re-added to the form in a fixed order by
        /// UpdateLayout, which controls how they dock.
        /// </summary>
        private Panel         topPanel;
        private Panel         bottomPanel;
        private Splitter      sleepPolicyPanelSplitter;

        private Button        closeButton;
        private Button        clientViewButton;
        private Button        moveDownButton;

        private Button        newButton;
        private Button        moveUpButton;
        private Button        duplicateButton;
        private RemoteEditStatusBar remoteEditStatusBar;
        private Button        applyButton;
        /// <summary>
        /// Owned by components, so it is disposed with the form. Its Tick drives the post-send
        /// polling.
        /// </summary>
        private Timer         remoteApplyTimer;
        /// <summary>
        /// Shows the monitor as a single row added in Load. Its status is refreshed through
        /// ForwardRemoteChange.
        /// </summary>
        private ScheduleGrid  scheduleGrid;
        private Panel         plainTextSleepPolicyPanel;
        private RichTextBox   plainTextSleepPolicyTextBox;
        private SleepSchedulesGridView sleepSchedulesGridView;
        private ToolTip       panelToolTip;

        //================================================================================================================================================
        public SleepSchedulesForm()
        {           
            this.InitializeComponent();
            // Uses the icon associated with the running executable as the window icon.
            this.Icon = Icon.ExtractAssociatedIcon( Application.ExecutablePath);
        }
        //================================================================================================================================================
        internal void Attach( ClientViewForm clientViewForm, MonitorSession session)
        {

            this.myClientViewForm = clientViewForm ;

            this.mySession = session ;
            // Removed again in FormClosing. The handler marshals to the UI thread before it
            // touches any control.
            this.mySession.Monitor.Subscribe(this.Monitor_MonitorChanged);
            
            // Fills the working copies here, before Load, because Load passes them to the policy
            // panel and the grid.
            this.UpdateConfigurationFromSource();

        }   
        //================================================================================================================================================
        private void UpdateLayout( bool rebuildDockOrder)
        {
            // Without rebuildDockOrder, only the overflow check below runs; OnSizeChanged uses
            // that path on every resize.
            if (rebuildDockOrder)
            {
                // Layout and drawing stay suspended while every child is removed and re-added, and
                // they are resumed together at the end.
                this.SuspendLayout();                
                DialogHelper.SuspendDrawing( this);
                
                // All children are removed and then re-added in dock order. When the detailed view
                // is off, the text panel and splitter are not re-added, so they are absent from
                // Controls, which the check below relies on.
                Controls.Clear();
                
                if (this.detailedViewCheckBox.Checked)
                {
                    // The text box is re-parented into its panel each time before the panel is
                    // added back.
                    this.plainTextSleepPolicyPanel.Controls.Clear() ;
                    this.plainTextSleepPolicyPanel.Controls.Add(this.plainTextSleepPolicyTextBox);

                    this.Controls.Add( this.plainTextSleepPolicyPanel);
                    this.plainTextSleepPolicyTextBox.Dock = DockStyle.Fill ;
                    this.Controls.Add( this.sleepPolicyPanelSplitter);
                }

                // In detailed view the bottom panel keeps a fixed height at the bottom and the
                // text panel fills the rest. Otherwise the bottom panel fills all remaining space.
                this.bottomPanel.Dock    = this.detailedViewCheckBox.Checked ? DockStyle.Bottom : DockStyle.Fill ;
                this.Controls.Add(this.bottomPanel);
                
                // WinForms docks the last-added control first. The grid therefore takes the top
                // edge, then the status bar the bottom, then topPanel and bottomPanel, and finally
                // the splitter and the text panel take what is left.
                this.Controls.Add( this.topPanel) ;
                this.Controls.Add( this.remoteEditStatusBar);                
                this.Controls.Add( this.scheduleGrid);                

                DialogHelper.ResumeDrawing( this);
                this.ResumeLayout( true);
            }

            // On every resize, including the one with rebuildDockOrder false, the bottom panel
            // shrinks to its minimum height when the text panel no longer fits.
            if (this.Controls.Contains(this.plainTextSleepPolicyPanel) && !DialogHelper.CheckResizingOverflow( this, plainTextSleepPolicyPanel))
            {
                this.bottomPanel.Height = this.bottomPanel.MinimumSize.Height ;
            }            
        }
        //================================================================================================================================================
        private void RestoreWindowPlacement()
        {
            // The same settings entry serves both restoring placement here and storing it in
            // StoreWindowPlacement.
            this.mySession.GetSettings().SleepSchedulesWindow.Track(this);
        }
        //================================================================================================================================================
        internal void StoreWindowPlacement( bool open)
        {
            this.mySession.GetSettings().SleepSchedulesWindow.Track( this, open);
        }
        //================================================================================================================================================
        private void SleepSchedulesForm_Load( object sender, EventArgs e)
        {
            this.RestoreWindowPlacement();
            
            // Runs after the stored placement is applied, so the form ends up where PositionForm
            // puts it.
            MainForm.PositionForm(this);

            this.UpdateTitle();

            // Columns are built before the monitor row is added. Layout and column widths are
            // applied only once the row exists.
            this.scheduleGrid.BuildColumns();

            this.scheduleGrid.AddItem(
                this.mySession.Monitor,
                false);

            this.scheduleGrid.RefreshLayout();
            this.scheduleGrid.ApplyColumnWidths();

            RichTextHelper.SetContent(
                this.plainTextSleepPolicyTextBox,
                StringTable.SleepScheduleXmlSample());

            // The detailed view starts from the saved ShowSleepSchedulesHelp setting. Changing the
            // checkbox later writes that setting back.
            this.detailedViewCheckBox.Checked = mySession.GetSettings().ShowSleepSchedulesHelp ;
            this.ApplyDetailedView( this.detailedViewCheckBox.Checked);

            //================================================================================================================================================

            this.sleepPolicyPanel.PolicyStore = this.sleepScheduleSelector.Session = this.mySession;

            this.sleepPolicyPanel.LoadPolicies(this.myPowerPlans, this.mySchedules);
            // The handler writes into whichever schedule the grid has selected and ignores events
            // when there is none.
            this.sleepPolicyPanel.PolicyChanged += this.SleepPolicyPanel_PolicyChanged;

            //================================================================================================================================================

            this.sleepSchedulesGridView.Initialize( this.mySession);
            // Both grid events are unsubscribed in FormClosing. The selection handler is gated by
            // myBusyFlag, but the modified handler is not.
            this.sleepSchedulesGridView.SelectedSleepScheduleChangedEvent += SleepSchedulesGridView_SelectedSleepScheduleChangedEvent;
            this.sleepSchedulesGridView.SleepScheduleModifiedEvent += SleepSchedulesGridView_SleepScheduleModifiedEvent;

            this.sleepSchedulesGridView.Populate(
                this.mySchedules,
                true);

            // FormClosing removes a newly built delegate with the same target and method.
            // Delegates with matching target and method compare equal.
            this.sleepScheduleSelector.AddScheduleChanged(new EventHandler<ScheduleChangedArgs>(this.SchedulePanel_ScheduleChanged));

            
            // The status bar's accept action sends the working copies and its reject action
            // discards them. The separate apply button instead requests an update from the
            // session.
            this.remoteEditStatusBar.AcceptButtonClickEvent += SendButtonClick ;
            this.remoteEditStatusBar.RejectButtonClickEvent += RejectButtonClick ;

            // Keeps room above the splitter for topPanel plus the text panel's minimum height;
            // with the design sizes that is 35 + 25 = 60 pixels. The bottom panel cannot be
            // dragged below its 290-pixel minimum.
            sleepPolicyPanelSplitter.MinExtra = topPanel.Height + plainTextSleepPolicyPanel.MinimumSize.Height;
            sleepPolicyPanelSplitter.MinSize = bottomPanel.MinimumSize.Height;

            this.detailedViewCheckBox.Checked = this.mySession.GetSettings().ShowSleepSchedulesHelp;
            this.ApplyDetailedView( this.detailedViewCheckBox.Checked);

            // Pushes the tooltip setting and the current state into every child control before the
            // dock order is rebuilt.
            this.RefreshAll();

            this.UpdateLayout( true);

            this.sleepSchedulesGridView.Select();
        }
        //================================================================================================================================================
        internal void RefreshAll()
        {
            // Re-reads the global tooltip setting on each call rather than caching it.
            this.panelToolTip.Active = SessionLogger.CurrentSettings.ShowToolTips ;

            this.scheduleGrid.RefreshControls();
            this.sleepSchedulesGridView.UpdateDetails();
            this.sleepScheduleSelector.ApplyActiveState();
            this.sleepPolicyPanel.UpdateToolTipState();
        }
        //================================================================================================================================================
        internal void UpdateTitle()
        {
            this.Text = StringTable.SleepSchedulesTitlePrefix() + this.mySession.Monitor.GetDisplayName();
        }
        //================================================================================================================================================
        private void SleepSchedulesForm_FormClosing( object sender, FormClosingEventArgs e)
        {
            // Every subscription made in Attach and Load is undone here, so none of those sources
            // keep calling this form after it closes.
            this.mySession.Monitor.Unsubscribe(this.Monitor_MonitorChanged);
            this.sleepSchedulesGridView.SelectedSleepScheduleChangedEvent -= SleepSchedulesGridView_SelectedSleepScheduleChangedEvent;
            this.sleepSchedulesGridView.SleepScheduleModifiedEvent -= SleepSchedulesGridView_SleepScheduleModifiedEvent;

            this.sleepScheduleSelector.RemoveScheduleChanged(new EventHandler<ScheduleChangedArgs>(this.SchedulePanel_ScheduleChanged));

            this.sleepPolicyPanel.PolicyChanged -= SleepPolicyPanel_PolicyChanged ;

            this.scheduleGrid.UnsubscribeItems();

            // Passing false records the window as closed along with its placement.
            this.StoreWindowPlacement(false);
        }      
        //================================================================================================================================================
        private void UpdateConfigurationFromSource()
        {
            this.myPowerPlans.Clear();

            // Stays null when no plan's name equals the default plan name. If several plans match,
            // the last one wins. Either way the value is passed to every schedule copy.
            PowerPlan defaultPowerPlan = null;

            foreach (PowerPlan sourcePowerPlan in this.mySession.PowerPlans)
            {
                // Each plan is rebuilt from its serialized form, so the copy is a new object
                // rather than the session's.
                PowerPlan powerPlan = new PowerPlan(sourcePowerPlan.Serialize());

                if (powerPlan.Name() == StringTable.DefaultPowerPlanName())
                {
                    defaultPowerPlan = powerPlan;
                }

                this.myPowerPlans.Add(powerPlan);
            }

            // Schedules are rebuilt only after the plan list is complete, because each schedule
            // constructor receives the new myPowerPlans and the chosen default.
            this.mySchedules.Clear();

            foreach (SleepPolicySchedule sourceSchedule in this.mySession.Schedules)
            {
                this.mySchedules.Add(new SleepPolicySchedule(sourceSchedule.Serialize(), this.myPowerPlans, defaultPowerPlan));
            }
        }
        //================================================================================================================================================
        private bool CheckIfSleepSchedulesHaveChanged()
        {
            // Change detection rests entirely on these collection hashes. If an edit is reverted
            // by hand and the hashes match again, the status returns to None.
            bool powerPlansHaveChanged = CollectionHelper.ComputeHash<PowerPlan>(this.myPowerPlans) != CollectionHelper.ComputeHash<PowerPlan>(this.mySession.PowerPlans);
            bool schedulesHaveChanged = CollectionHelper.ComputeHash<SleepPolicySchedule>(this.mySchedules) != CollectionHelper.ComputeHash<SleepPolicySchedule>(this.mySession.Schedules);

            // The non-short-circuit | is used, so both comparisons are always evaluated.
            return powerPlansHaveChanged | schedulesHaveChanged;
        }
        //================================================================================================================================================
        private void SleepSchedulesGridView_SleepScheduleModifiedEvent( object sender, GridSelectionArgs e)
        {
            // Unlike the selection handler, this one runs even while myBusyFlag is set, and it
            // refreshes the status before reloading the selector.
            this.UpdateModificationState();
            this.sleepScheduleSelector.LoadEntry(e.GetSchedule());
        }
        //================================================================================================================================================
        private void SleepSchedulesGridView_SelectedSleepScheduleChangedEvent( object sender, GridSelectionArgs e)
        {
            // Skipped during MoveSchedule's refresh, so moving a row does not reload the selector
            // or the policy panel.
            if (!this.myBusyFlag.IsBusy())
            {
                this.sleepScheduleSelector.LoadEntry(e.GetSchedule());
                // With no row selected, the policy panel shows the default policy found in the
                // working plans.
                this.sleepPolicyPanel.ShowPolicy(e.GetSchedule() != null ? e.GetSchedule().SleepPolicy : MonitorSession.FindDefaultPolicy(this.myPowerPlans));
            }
        }
        //================================================================================================================================================
        private void SleepPolicyPanel_PolicyChanged( object sender, PolicyChangedEventArgs e)
        {
            // Without a current schedule the event is ignored and the status is not recomputed.
            SleepPolicySchedule currentSchedule = this.sleepSchedulesGridView.CurrentSleepSchedule;

            if (currentSchedule != null)
            {
                // Removed swaps in the default policy, while Modified and Loaded take the
                // event's policy. Any other kind leaves the policy as it was but still refreshes
                // the row and the status.
                if (e.GetChangeKind() == PolicyChangedEventArgs.PolicyChangeKind.Removed)
                {
                    currentSchedule.SleepPolicy = MonitorSession.FindDefaultPolicy(this.myPowerPlans);
                }
                else if (e.GetChangeKind() == PolicyChangedEventArgs.PolicyChangeKind.Modified || e.GetChangeKind() == PolicyChangedEventArgs.PolicyChangeKind.Loaded)
                {
                    currentSchedule.SleepPolicy = e.GetPolicy();
                }

                this.sleepSchedulesGridView.RefreshPolicy(currentSchedule.SleepPolicy);
                this.UpdateModificationState();
            }
        }
        //================================================================================================================================================
        private void SchedulePanel_ScheduleChanged( object sender, ScheduleChangedArgs e)
        {
            // All five timing fields are copied from the event together. Nothing changes when no
            // schedule is selected.
            SleepPolicySchedule currentSchedule = this.sleepSchedulesGridView.CurrentSleepSchedule;

            if (currentSchedule != null)
            {
                currentSchedule.IsEnabled      = e.IsEnabled();
                currentSchedule.RecurrenceRule = e.GetRule();
                currentSchedule.StartTime      = e.GetStartTime();
                currentSchedule.EndTime        = e.GetEndTime();
                currentSchedule.WakeAtEnd      = e.IsWakeAtEnd();

                this.sleepSchedulesGridView.RefreshCurrentRow();
                this.UpdateModificationState();
            }
        }
        //================================================================================================================================================
        private void UpdateModificationState()
        {
            // Overwrites any previous state. For example, if the user edits after a send, the
            // state goes from Sent to Unsent, and the next timer tick stops polling because the
            // state is no longer Sent.
            this.remoteEditStatusBar.ModificationState = this.CheckIfSleepSchedulesHaveChanged() ? ModificationState.Unsent : ModificationState.None;
        }
        //================================================================================================================================================
        private void Monitor_MonitorChanged( object sender, MonitorEventArgs e)
        {
            // Events arriving during shutdown are dropped. Otherwise the work is marshalled to the
            // UI thread before it touches the grid.
            if (!SessionLogger.IsShuttingDown)
            {
                DialogHelper.InvokeOnUiThread( this, () => this.ForwardRemoteChange( sender as PowerMonitor, e));
            }
        }
        //================================================================================================================================================
        internal void ForwardRemoteChange( PowerMonitor sender, MonitorEventArgs e)
        {
            // Only the status row of the monitor grid is updated; the working copies are left
            // unchanged.
            this.scheduleGrid.UpdateItemStatus( sender, e);
        }
        //================================================================================================================================================
        internal void HandleRemoteResponse( PowerMonitor sender, MonitorEventArgs e)
        {
            // Only schedule changes are handled here; any other change kind leaves the form as it
            // is.
            if (e.GetChangeKind() == MonitorEventArgs.ChangeKind.SchedulesChanged)
            {
                if (e.OperationContinues())
                {
                    // Guid.Empty stands for "no selection" and is passed on unchanged when no row
                    // is selected.
                    Guid selectedScheduleId = Guid.Empty ;

                    SleepPolicySchedule currentSleepSchedule = this.sleepSchedulesGridView.CurrentSleepSchedule ;

                    if (currentSleepSchedule != null)
                    {
                        selectedScheduleId = currentSleepSchedule.ScheduleId ;
                    }

                    // Computed before the reload, so it compares the local copies with the
                    // session's current data. For example, if a sent copy matches what the session
                    // now holds, the hashes are equal and Sent becomes Accepted.
                    bool schedulesHaveChangedBeforeReloadingSleepPolicy = this.CheckIfSleepSchedulesHaveChanged();

                    this.UpdateConfigurationFromSource();

                    ModificationState modificationState = this.remoteEditStatusBar.ModificationState ;

                         // Unsent edits are overwritten by the reload, so they become Discarded. A
                         // Sent state becomes Rejected or Accepted using the comparison above, and
                         // any other state becomes None.
                         if (modificationState == ModificationState.Unsent   ) this.remoteEditStatusBar.ModificationState = ModificationState.Discarded;
                    else if (modificationState == ModificationState.Sent     ) this.remoteEditStatusBar.ModificationState = schedulesHaveChangedBeforeReloadingSleepPolicy ? ModificationState.Rejected : ModificationState.Accepted;
                    else                                                       this.remoteEditStatusBar.ModificationState = ModificationState.None;
                    
                    // The policy panel and the grid are reloaded from the fresh copies, and the
                    // earlier selection is then restored by id.
                    this.sleepPolicyPanel.LoadPolicies(this.myPowerPlans, this.mySchedules);

                    this.scheduleGrid.Select();

                    this.sleepSchedulesGridView.Populate(
                        this.mySchedules, 
                        true) ;

                    this.sleepSchedulesGridView.SelectByScheduleId( selectedScheduleId);
                    return ;
                }

                // Reached when the operation does not continue. A Rejected state first rolls back
                // the local edits, and UndoChanges sets the state to None.
                ModificationState currentModificationState = this.remoteEditStatusBar.ModificationState ;

                if (currentModificationState == ModificationState.Rejected)
                {
                    UndoChanges();
                }

                // Clears the grid selection by passing null.
                this.sleepSchedulesGridView.SelectBySchedule( null);

                // The final states are reset to None here, while Unsent and Sent are kept.
                if (currentModificationState == ModificationState.Accepted || 
                    currentModificationState == ModificationState.Rejected || 
                    currentModificationState == ModificationState.Discarded)
                {
                    this.remoteEditStatusBar.ModificationState = ModificationState.None ;
                }
            }
        }
        //================================================================================================================================================
        internal void ShowAndActivate()
        {
            this.Show();
            // Restores a minimized window before focusing it and bringing it to the front.
            this.WindowState = FormWindowState.Normal;
            this.Focus();
            this.BringToFront();            
        }
        //================================================================================================================================================
        // Events

        //================================================================================================================================================
        protected override void OnSizeChanged( EventArgs e)
        {
            base.OnSizeChanged( e);

            // Passes false, so each resize only checks the text panel's overflow and does not
            // rebuild the dock order.
            this.UpdateLayout(false);
        }
        //================================================================================================================================================
        private void DetailedViewCheckBox_CheckedChanged( object sender, EventArgs e)
        {
            // Saves the choice to the settings first, so it is reused the next time the form
            // loads.
            this.mySession.GetSettings().ShowSleepSchedulesHelp = this.detailedViewCheckBox.Checked;
            this.ApplyDetailedView( this.detailedViewCheckBox.Checked);

            this.UpdateLayout( true);

            // The rebuild removes and re-adds topPanel, which holds the checkbox, so focus is put
            // back on the checkbox.
            this.detailedViewCheckBox.Focus();
        }
        //================================================================================================================================================
        private void ApplyDetailedView( bool detailedView)
        {
            this.plainTextSleepPolicyPanel.Visible = detailedView;
            this.sleepPolicyPanelSplitter.Visible = detailedView;

            this.bottomPanel.Dock = detailedView ? DockStyle.Bottom : DockStyle.Fill;

            // Worked through with the design minimum of 500: detailed view keeps 500 because it is
            // not below 495, whereas turning it off sets the minimum to 475.
            if (detailedView)
            {
                if (this.MinimumSize.Height<NewHeight)
                {
                    this.MinimumSize = new Size( this.MinimumSize.Width, NewHeight);                    
                }

                // Each switch into detailed view resets the bottom panel to 300 pixels, discarding
                // any splitter position.
                this.bottomPanel.Height = DefaultSleepPolicyPanelHeight;
                return;
            }

            this.MinimumSize = new Size( this.MinimumSize.Width, OriginalHeight);                                
        }
        //================================================================================================================================================
        private void PlainTextSleepPolicyPanel_Resize( object sender, EventArgs e)
        {
            // Forces the read-only text box to repaint after its panel changes size.
            this.plainTextSleepPolicyTextBox.Invalidate();
        }
        //================================================================================================================================================
        private void CloseButton_Click( object sender, EventArgs e)
        {
            // The main form is activated before this one closes.
            MainForm.Current.Activate();
            this.Close();
        }
        //================================================================================================================================================
        private void ClientViewButton_Click( object sender, EventArgs e)
        {
            this.myClientViewForm.Activate();
        }
        //================================================================================================================================================
        private void UndoChanges()
        {
            // The selection is captured by id before the reload, because the reload replaces every
            // schedule object.
            SleepPolicySchedule sleepSchedule = this.sleepSchedulesGridView.CurrentSleepSchedule;
            Guid currentSleepScheduleGuid = (sleepSchedule == null) ? Guid.Empty : sleepSchedule.ScheduleId;

            // Throws away all local edits by rebuilding both lists from the session. The status is
            // then reset to None.
            UpdateConfigurationFromSource();

            this.remoteEditStatusBar.ModificationState = ModificationState.None;

            this.sleepPolicyPanel.LoadPolicies(this.myPowerPlans, this.mySchedules);

            this.sleepSchedulesGridView.Populate(this.mySchedules, true);

            this.sleepSchedulesGridView.SelectByScheduleId(currentSleepScheduleGuid);
        }
        //================================================================================================================================================
        private void PrepareAndSendSleepSchedules()
        {
            // The session's schedule stamp is sent along with the serialized data.
            DateTime lastUpdate = this.mySession.SleepSchedulesStamp;

            List<string> serializedSchedules = new List<string>();

            // Schedules and plans are serialized in their list order, so the order set by the move
            // buttons is what gets sent.
            foreach (SleepPolicySchedule schedule in this.mySchedules)
            {
                serializedSchedules.Add(schedule.Serialize());
            }

            List<string> serializedPowerPlans = new List<string>();

            foreach (PowerPlan powerPlan in this.myPowerPlans)
            {
                serializedPowerPlans.Add(powerPlan.Serialize());
            }

            // On success the state becomes Sent and polling starts. On failure the state becomes
            // Rejected at once and no polling starts.
            if (this.mySession.Monitor.SendSleepSchedules(lastUpdate, serializedSchedules, serializedPowerPlans))
            {
                this.remoteEditStatusBar.ModificationState = ModificationState.Sent;

                // If the timer is already running, the countdown is not reset. For example, a
                // second send after two ticks leaves only 4 attempts.
                if (!this.remoteApplyTimer.Enabled)
                {
                    this.myRemoteApplyRemainingAttempts = DefaultRemoteApplyAttempt;
                    this.remoteApplyTimer.Start();
                }
            }
            else
            {
                this.remoteEditStatusBar.ModificationState = ModificationState.Rejected;
            }
        }
        //================================================================================================================================================
        private void AddSchedule(object sender, EventArgs e)
        {
            // The new schedule is added to the working list, the grid is repopulated, and the new
            // row is selected.
            SleepPolicySchedule newSchedule = MonitorSession.AddSleepSchedule(this.mySchedules, this.myPowerPlans);

            this.sleepSchedulesGridView.Populate(this.mySchedules, false);
            this.sleepSchedulesGridView.SelectSchedule(newSchedule);

            this.UpdateModificationState();
        }
        //================================================================================================================================================
        private void DuplicateSchedule(object sender, EventArgs e)
        {
            SleepPolicySchedule currentSchedule = this.sleepSchedulesGridView.CurrentSleepSchedule;

            if (currentSchedule != null)
            {
                // With fewer than two schedules, an information message is shown and nothing is
                // duplicated.
                if (this.mySchedules.Count<2)
                {
                    DialogHelper.ShowInformation(this, StringTable.SleepScheduleAddFirstInformation(), StringTable.InformationCaption() );
                    return ;
                }

                // The duplicate is made only after the user confirms. The grid is then repopulated
                // and the status recomputed.
                if (DialogHelper.Confirm(this, StringTable.SleepScheduleDuplicateQuestion()))
                {
                    MonitorSession.DuplicateItem<SleepPolicySchedule>( currentSchedule, this.mySchedules);
                    this.sleepSchedulesGridView.Populate(this.mySchedules, true);                                            
                    this.UpdateModificationState();
                }
            }
        }
        //================================================================================================================================================
        private void MoveScheduleUp(object sender, EventArgs e)
        {
            this.MoveSchedule(true);
        }
        //================================================================================================================================================
        private void MoveScheduleDown(object sender, EventArgs e)
        {
            this.MoveSchedule(false);
        }
        //================================================================================================================================================
        private void MoveSchedule(bool moveUp)
        {
            bool anyMove = false;

            SleepPolicySchedule currentSchedule = this.sleepSchedulesGridView.CurrentSleepSchedule;

            // MoveItem reorders mySchedules itself. The grid is refreshed only when it reports a
            // move.
            if ((currentSchedule != null) && MonitorSession.MoveItem<SleepPolicySchedule>(currentSchedule, this.mySchedules, moveUp))
            {
                // The busy flag stays set only around RefreshView, so selection events raised by
                // that refresh do not reload the panels.
                this.myBusyFlag.SetBusy(true);
                this.sleepSchedulesGridView.RefreshView(moveUp);
                this.myBusyFlag.SetBusy(false);

                this.UpdateModificationState();
 
                anyMove = true;
            }

            // A warning beep is sounded when no schedule is selected or MoveItem reports no move.
            if (!anyMove)
            {
                SessionLogger.BeepWarning();
            }
        }
        //================================================================================================================================================
        private void RejectButtonClick( object sender, EventArgs e)
        {
            this.UndoChanges() ;
        }
        //================================================================================================================================================
        private void SendButtonClick( object sender, EventArgs e)
        {
            this.PrepareAndSendSleepSchedules();
        }
        //================================================================================================================================================
        private void AcceptButtonClick( object sender, EventArgs e)
        {            
            // Requests an update with true, whereas the polling timer passes false.
            this.mySession.RequestUpdate( true);            
        }
        //================================================================================================================================================
        void RemoteApplyTimer_Tick(object sender, EventArgs e)
        {
            // An update is requested on every tick, including the last one.
            this.mySession.RequestUpdate( false) ;

            int remainingAttempts = --this.myRemoteApplyRemainingAttempts;

            // Polling stops when the countdown runs out or the state leaves Sent. Trace: a send
            // sets 6, ticks at 10 to 60 seconds leave 5 down to 0, and the sixth tick stops the
            // timer.
            if (remainingAttempts <= 0 || this.remoteEditStatusBar.ModificationState != ModificationState.Sent)
            {
                this.remoteApplyTimer.Stop();
            }

            // Only an exhausted countdown rolls back, and it does so even if the state has just
            // left Sent. A tick that stops polling early because the state changed does not roll
            // back.
            if (this.myRemoteApplyRemainingAttempts <= 0)
            {
                this.UndoChanges();
            }
        }
        //================================================================================================================================================
        protected override void Dispose( bool disposing)
        {
            // Disposing components also disposes the timer and the tooltip, since both were
            // created with it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            
            base.Dispose( disposing);
        }

        /// <summary>
        /// Designer-style setup. Names and texts come from StringTable, the form's minimum size
        /// starts at 664 by 500, and the final Controls.Add order matches the order UpdateLayout
        /// uses in detailed view.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.sleepScheduleSelectionLabel = new System.Windows.Forms.Label();
            this.editControlsPanel = new System.Windows.Forms.Panel();
            this.sleepPolicyPanel = new WinSleepMonitor.SleepPolicyPanel();
            this.sleepScheduleSelector = new App.Configuration.SchedulePanel();
            this.detailedViewCheckBox = new System.Windows.Forms.CheckBox();
            this.topPanel = new System.Windows.Forms.Panel();
            this.applyButton = new System.Windows.Forms.Button();
            this.moveDownButton = new System.Windows.Forms.Button();
            this.newButton = new System.Windows.Forms.Button();
            this.moveUpButton = new System.Windows.Forms.Button();
            this.duplicateButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.clientViewButton = new System.Windows.Forms.Button();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.sleepSchedulesGridView = new WinSleepMonitor.SleepSchedulesGridView();
            this.sleepPolicyPanelSplitter = new System.Windows.Forms.Splitter();
            this.remoteApplyTimer = new System.Windows.Forms.Timer(this.components);
            this.plainTextSleepPolicyPanel = new System.Windows.Forms.Panel();
            this.plainTextSleepPolicyTextBox = new System.Windows.Forms.RichTextBox();
            this.remoteEditStatusBar = new WinSleepMonitor.RemoteEditStatusBar();
            this.scheduleGrid = new Data.ScheduleGrid();
            this.panelToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.editControlsPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sleepSchedulesGridView)).BeginInit();
            this.plainTextSleepPolicyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // sleepScheduleSelectionLabel
            // 
            this.sleepScheduleSelectionLabel.AutoSize = true;
            this.sleepScheduleSelectionLabel.Location = new System.Drawing.Point(5, 11);
            this.sleepScheduleSelectionLabel.Name = StringTable.SleepScheduleSelectionLabelName();
            this.sleepScheduleSelectionLabel.Size = new System.Drawing.Size(90, 13);
            this.sleepScheduleSelectionLabel.TabIndex = 0;
            this.sleepScheduleSelectionLabel.Text = StringTable.SleepScheduleSelectionLabelText();
            // 
            // editControlsPanel
            // 
            this.editControlsPanel.Controls.Add(this.sleepPolicyPanel);
            this.editControlsPanel.Controls.Add(this.sleepScheduleSelector);
            this.editControlsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editControlsPanel.Location = new System.Drawing.Point(0, 85);
            this.editControlsPanel.MinimumSize = new System.Drawing.Size(620, 180);
            this.editControlsPanel.Name = StringTable.EditControlsPanelName();
            this.editControlsPanel.Size = new System.Drawing.Size(648, 217);
            this.editControlsPanel.TabIndex = 1;
            // 
            // sleepPolicyPanel
            // 
            this.sleepPolicyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)); 
            this.sleepPolicyPanel.Location = new System.Drawing.Point(306, 5);
            this.sleepPolicyPanel.MinimumSize = new System.Drawing.Size(330, 209);
            this.sleepPolicyPanel.Name = StringTable.SleepPolicyPanelName();
            this.sleepPolicyPanel.Size = new System.Drawing.Size(336, 209);
            this.sleepPolicyPanel.TabIndex = 1;
            // 
            // sleepScheduleSelector
            // 
            this.sleepScheduleSelector.Location = new System.Drawing.Point(6, 5);
            this.sleepScheduleSelector.Name = StringTable.SleepScheduleSelectorName();
            this.sleepScheduleSelector.Size = new System.Drawing.Size(294, 207);
            this.sleepScheduleSelector.TabIndex = 0;
            // 
            // detailedViewCheckBox
            // 
            this.detailedViewCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.detailedViewCheckBox.AutoSize = true;
            this.detailedViewCheckBox.Location = new System.Drawing.Point(419, 10);
            this.detailedViewCheckBox.Name = StringTable.DetailedViewCheckBoxName();
            this.detailedViewCheckBox.Size = new System.Drawing.Size(78, 17);
            this.detailedViewCheckBox.TabIndex = 6;
            this.detailedViewCheckBox.Text = StringTable.DetailedViewCheckBoxText() ;     
            this.panelToolTip.SetToolTip(this.detailedViewCheckBox, StringTable.DetailedViewToolTip());   
            this.detailedViewCheckBox.UseVisualStyleBackColor = true;
            this.detailedViewCheckBox.CheckedChanged += new System.EventHandler(this.DetailedViewCheckBox_CheckedChanged);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.applyButton);
            this.topPanel.Controls.Add(this.moveDownButton);
            this.topPanel.Controls.Add(this.newButton);
            this.topPanel.Controls.Add(this.moveUpButton);
            this.topPanel.Controls.Add(this.duplicateButton);
            this.topPanel.Controls.Add(this.closeButton);
            this.topPanel.Controls.Add(this.clientViewButton);
            this.topPanel.Controls.Add(this.detailedViewCheckBox);
            this.topPanel.Controls.Add(this.sleepScheduleSelectionLabel);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 43);
            this.topPanel.Name = StringTable.TopPanelName();
            this.topPanel.Size = new System.Drawing.Size(648, 35);
            this.topPanel.TabIndex = 1;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(341, 6);
            this.applyButton.Name = StringTable.ApplyButtonName();
            this.applyButton.Size = new System.Drawing.Size(57, 23);
            this.applyButton.TabIndex = 5;
            this.applyButton.Text = StringTable.ApplyButtonText() ;
            this.panelToolTip.SetToolTip(this.applyButton, StringTable.ApplyButtonToolTip());
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.AcceptButtonClick);
            // 
            // moveDownButton
            // 
            this.moveDownButton.Location = new System.Drawing.Point(263, 6);
            this.moveDownButton.Name = StringTable.MoveDownButtonName();
            this.moveDownButton.Size = new System.Drawing.Size(73, 23);
            this.moveDownButton.TabIndex = 4;
            this.moveDownButton.Text = StringTable.MoveDownButtonText() ;
            this.panelToolTip.SetToolTip(this.moveDownButton, StringTable.MoveDownToolTip());
            this.moveDownButton.UseVisualStyleBackColor = true;
            this.moveDownButton.Click += new System.EventHandler(this.MoveScheduleDown);
            // 
            // newButton
            // 
            this.newButton.Location = new System.Drawing.Point(100, 6);
            this.newButton.Name = StringTable.NewButtonName();
            this.newButton.Size = new System.Drawing.Size(34, 23);
            this.newButton.TabIndex = 1;
            this.newButton.Text = StringTable.NewButtonText() ;
            this.panelToolTip.SetToolTip(this.newButton, StringTable.NewToolTip());
            this.newButton.UseVisualStyleBackColor = true;
            this.newButton.Click += new System.EventHandler(this.AddSchedule);
            // 
            // moveUpButton
            // 
            this.moveUpButton.Location = new System.Drawing.Point(199, 6);
            this.moveUpButton.Name = StringTable.MoveUpButtonName();
            this.moveUpButton.Size = new System.Drawing.Size(59, 23);
            this.moveUpButton.TabIndex = 3;
            this.moveUpButton.Text = StringTable.MoveUpButtonText();
            this.panelToolTip.SetToolTip(this.moveUpButton, StringTable.MoveUpToolTip());
            this.moveUpButton.UseVisualStyleBackColor = true;
            this.moveUpButton.Click += new System.EventHandler(this.MoveScheduleUp);
            // 
            // duplicateButton
            // 
            this.duplicateButton.Location = new System.Drawing.Point(139, 6);
            this.duplicateButton.Name = StringTable.DuplicateButtonName();
            this.duplicateButton.Size = new System.Drawing.Size(55, 23);
            this.duplicateButton.TabIndex = 2;
            this.duplicateButton.Text = StringTable.DuplicateButtonText() ;
            this.panelToolTip.SetToolTip(this.duplicateButton, StringTable.DuplicateToolTip());
            this.duplicateButton.UseVisualStyleBackColor = true;
            this.duplicateButton.Click += new System.EventHandler(this.DuplicateSchedule);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(591, 6);
            this.closeButton.Name = StringTable.CloseButtonName();
            this.closeButton.Size = new System.Drawing.Size(52, 23);
            this.closeButton.TabIndex = 8;
            this.closeButton.Text = StringTable.CloseButtonText() ;
            this.panelToolTip.SetToolTip(this.closeButton, StringTable.CloseToolTip());
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // clientViewButton
            // 
            this.clientViewButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clientViewButton.Location = new System.Drawing.Point(499, 6);
            this.clientViewButton.Name = StringTable.ViewButtonName();
            this.clientViewButton.Size = new System.Drawing.Size(88, 23);
            this.clientViewButton.TabIndex = 7;
            this.clientViewButton.Text = StringTable.ViewButtonText() ;
            this.panelToolTip.SetToolTip(this.clientViewButton, StringTable.ViewToolTip());
            this.clientViewButton.UseVisualStyleBackColor = true;
            this.clientViewButton.Click += new System.EventHandler(this.ClientViewButton_Click);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add( this.sleepSchedulesGridView);
            this.bottomPanel.Controls.Add(this.editControlsPanel);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 133);
            this.bottomPanel.MinimumSize = new System.Drawing.Size(0, 290);
            this.bottomPanel.Name = StringTable.BottomPanelName();
            this.bottomPanel.Size = new System.Drawing.Size(648, 302);
            this.bottomPanel.TabIndex = 3;
            // 
            // sleepSchedulesGridView
            // 
            this.sleepSchedulesGridView.AllowUserToAddRows = false;
            this.sleepSchedulesGridView.AllowUserToDeleteRows = false;
            this.sleepSchedulesGridView.AllowUserToResizeRows = false;
            this.sleepSchedulesGridView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.sleepSchedulesGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.sleepSchedulesGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sleepSchedulesGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font(StringTable.GridFontName(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.sleepSchedulesGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.sleepSchedulesGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font(StringTable.GridFontName(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.sleepSchedulesGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.sleepSchedulesGridView.Location = new System.Drawing.Point(4, 0);
            this.sleepSchedulesGridView.MultiSelect = false;
            this.sleepSchedulesGridView.Name = StringTable.SleepSchedulesGridViewName();
            this.sleepSchedulesGridView.RowHeadersVisible = false;
            this.sleepSchedulesGridView.RowTemplate.Height = 20;
            this.sleepSchedulesGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.sleepSchedulesGridView.Size = new System.Drawing.Size(640, 84);
            this.sleepSchedulesGridView.StandardTab = true;
            this.sleepSchedulesGridView.TabIndex = 0;
            // 
            // sleepPolicyPanelSplitter
            // 
            this.sleepPolicyPanelSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sleepPolicyPanelSplitter.Location = new System.Drawing.Point(0, 127);
            this.sleepPolicyPanelSplitter.MinExtra = 100;
            this.sleepPolicyPanelSplitter.MinSize = 100;
            this.sleepPolicyPanelSplitter.Name = StringTable.SplitterName();
            this.sleepPolicyPanelSplitter.Size = new System.Drawing.Size(648, 6);
            this.sleepPolicyPanelSplitter.TabIndex = 3;
            this.sleepPolicyPanelSplitter.TabStop = false;
            // 
            // remoteApplyTimer
            // 
            this.remoteApplyTimer.Interval = 10000;
            this.remoteApplyTimer.Tick += new System.EventHandler(this.RemoteApplyTimer_Tick);
            // 
            // plainTextSleepPolicyPanel
            // 
            this.plainTextSleepPolicyPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plainTextSleepPolicyPanel.Controls.Add( this.plainTextSleepPolicyTextBox);
            this.plainTextSleepPolicyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plainTextSleepPolicyPanel.Location = new System.Drawing.Point(0, 78);
            this.plainTextSleepPolicyPanel.MinimumSize = new System.Drawing.Size(2, 25);
            this.plainTextSleepPolicyPanel.Name = StringTable.PlainTextPanelName();
            this.plainTextSleepPolicyPanel.Size = new System.Drawing.Size(648, 49);
            this.plainTextSleepPolicyPanel.TabIndex = 2;
            this.plainTextSleepPolicyPanel.Visible = false;
            this.plainTextSleepPolicyPanel.Resize += new System.EventHandler(this.PlainTextSleepPolicyPanel_Resize);
            // 
            // plainTextSleepPolicyTextBox
            // 
            this.plainTextSleepPolicyTextBox.BackColor = System.Drawing.SystemColors.Info;
            this.plainTextSleepPolicyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.plainTextSleepPolicyTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plainTextSleepPolicyTextBox.Location = new System.Drawing.Point(0, 0);
            this.plainTextSleepPolicyTextBox.Name = StringTable.PlainTextBoxName();
            this.plainTextSleepPolicyTextBox.ReadOnly = true;
            this.plainTextSleepPolicyTextBox.ShowSelectionMargin = true;
            this.plainTextSleepPolicyTextBox.Size = new System.Drawing.Size(646, 47);
            this.plainTextSleepPolicyTextBox.TabIndex = 0;
            this.plainTextSleepPolicyTextBox.Text = StringTable.InformationCaption() ;
            // 
            // remoteEditStatusBar
            // 
            this.remoteEditStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.remoteEditStatusBar.Location = new System.Drawing.Point(0, 435);
            this.remoteEditStatusBar.ModificationState = ModificationState.None;
            this.remoteEditStatusBar.Name = StringTable.RemoteEditStatusBarName();
            this.remoteEditStatusBar.Size = new System.Drawing.Size(648, 26);
            this.remoteEditStatusBar.TabIndex = 4;
            this.remoteEditStatusBar.TabStop = false;
            // 
            // scheduleGrid
            // 
            this.scheduleGrid.AllowUserToAddRows = false;
            this.scheduleGrid.AllowUserToDeleteRows = false;
            this.scheduleGrid.AllowUserToResizeRows = false;
            this.scheduleGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.scheduleGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.scheduleGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(StringTable.GridFontName(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.scheduleGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.scheduleGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font(StringTable.GridFontName(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.scheduleGrid.DefaultCellStyle = dataGridViewCellStyle4;
            this.scheduleGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.scheduleGrid.Location = new System.Drawing.Point(0, 0);
            this.scheduleGrid.MultiSelect = false;
            this.scheduleGrid.Name = StringTable.ScheduleSummaryGridName();
            this.scheduleGrid.RowHeadersVisible = false;
            this.scheduleGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.scheduleGrid.Size = new System.Drawing.Size(648, 43);
            this.scheduleGrid.StandardTab = true;
            this.scheduleGrid.TabIndex = 0;
            // 
            // SleepSchedulesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(648, 461);
            this.Controls.Add(this.plainTextSleepPolicyPanel);
            this.Controls.Add(this.sleepPolicyPanelSplitter);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.remoteEditStatusBar);
            this.Controls.Add(this.scheduleGrid);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(664, 500);
            this.Name = StringTable.SleepSchedulesFormName();
            this.Text = StringTable.SleepSchedulesFormText() ;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SleepSchedulesForm_FormClosing);
            this.Load += new System.EventHandler(this.SleepSchedulesForm_Load);
            this.editControlsPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sleepSchedulesGridView)).EndInit();
            this.plainTextSleepPolicyPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scheduleGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
