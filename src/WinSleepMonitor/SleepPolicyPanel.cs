/*
 * Edits a list of power plans in a Windows Forms panel. LoadPolicies hands it the plan and
 * schedule lists and fills the name combo. Picking a name finds that plan by name and copies its
 * mode and limits into the controls, and each spinner or mode change writes straight back into the
 * selected plan object. Create, delete and rename go through MonitorSession, rebuild the combo and
 * reselect a plan. Changes are reported through PolicyChanged, which the _raiseEvents flag
 * silences while ShowPolicy fills the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Configuration;
using Data;
using Localization;

namespace WinSleepMonitor
{
    public class SleepPolicyPanel : UserControl
    {
        /// <summary>
        /// Must be set before Create is clicked, because it is the only instance used here; lookup,
        /// delete and rename go through static MonitorSession members.
        /// </summary>
        internal MonitorSession PolicyStore;
        /// <summary>
        /// Held by reference as passed to LoadPolicies, which must run before any selection or
        /// button click; the combo shows names taken from this list.
        /// </summary>
        private List<PowerPlan> sleepPolicyList;
        private List<SleepPolicySchedule> scheduleList;
        /// <summary>
        /// The plan the controls currently edit, set only when the name combo's selection maps back
        /// to a plan; each edit handler does nothing while it is null.
        /// </summary>
        private PowerPlan _selectedSP;
        /// <summary>
        /// When false, PolicyChanged is not raised, but edit handlers still write control values
        /// into the selected plan.
        /// </summary>
        private bool _raiseEvents = true;

        // EventHandler for the user control
        internal event EventHandler<PolicyChangedEventArgs> PolicyChanged;

        // Forms designer stuff
        private IContainer components;
        private GroupBox grpSleepPolicy;
        private Label lblSleepPolicy;
        private AutoResizeComboBox cbxSleepPolicy;
        private BetterNumericUpDown numACSTandard;
        private Label lblACSTandard;
        private Label lblTimeout;
        private BetterNumericUpDown numACPrompt;
        private Label lblACPrompt;
        private BetterNumericUpDown numACFast;
        private Label lblACFast;
        private BetterNumericUpDown numTimeout;
        private Label lblACPromptUnit;
        private Label lblACFastUnit;
        private Label lblACSTandardUnit;
        private Label lblTimeoutMin;
        private Label lblSystemState;
        private Label lblLimitsHeader;
        private ComboBox cbxSystemState;
        private Label lblIdleTimeoutMin;
        private BetterNumericUpDown numIdleTimeout;
        private Label lblIdleTimeout;
        private Button btnDeleteSleepPolicy;
        private Button btnRenameSleepPolicy;
        private Button btnCreateSleepPolicy;
        private ToolTip helpTip;

        public SleepPolicyPanel()
        {
            InitializeComponent();
        }

        internal void LoadPolicies(List<PowerPlan> policies, List<SleepPolicySchedule> schedules)
        {
            sleepPolicyList = policies;
            scheduleList = schedules;
            PopulateCombo();
        }

        /// <summary>
        /// Selecting the name runs the combo handler, which sets _selectedSP and fills the controls
        /// with its Loaded event silenced. The direct PopulateControls call refreshes the controls
        /// even when the name was already selected, since then no selection change fires.
        /// </summary>
        internal void ShowPolicy(PowerPlan policy)
        {
            if(null != policy)
            {
                _raiseEvents = false;  // Turn off the event handler while the spinners change
                cbxSleepPolicy.SelectedItem = policy.Name();
                PopulateControls(policy);
                _raiseEvents = true;
            }
        }

        /// <summary>
        /// Call after the global ShowToolTips setting changes; turning off the tooltip component
        /// hides every help tip on the panel at once.
        /// </summary>
        internal void UpdateToolTipState()
        {
            helpTip.Active = SessionLogger.CurrentSettings.ShowToolTips;
        }

        /// <summary>
        /// Any failure here is swallowed and leaves the remaining controls at their earlier values;
        /// a limit outside a spinner's Minimum or Maximum is shown, and written back, at that bound.
        /// </summary>
        private void PopulateControls(PowerPlan policy)
        {
            try
            {
                // Item 0 is the suspend entry and item 1 the hibernate entry, so PowerMode's
                // numeric value must follow that order; a value above 1 throws here, before any
                // spinner is set.
                cbxSystemState.SelectedIndex = (int)policy.PowerMode;
                BusyLimits limits = policy.Limits;
                numACSTandard.SetValue((decimal)limits.ac_standby);
                numACFast.SetValue((decimal)limits.ac_processor);
                numACPrompt.SetValue((decimal)limits.ac_screen);
                numTimeout.SetValue((decimal)limits.unAttendedTimeOut.TotalMinutes);
                numIdleTimeout.SetValue((decimal)limits.sessionIdleTimeOut.TotalMinutes);
            }
            catch (Exception) { }
        }

        private void PopulateCombo()
        {
            // Items are names, not plan objects, so every later lookup goes back through the list
            // by name.
            cbxSleepPolicy.Items.Clear();
            foreach(PowerPlan policy in sleepPolicyList)
            {
                cbxSleepPolicy.Items.Add(policy.Name());
            }
        }

        private void cbxSleepPolicy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any spinner ValueChanged handler that fires while PopulateControls runs writes into
            // the newly found plan and, when the user picked the name, raises Modified before
            // Loaded.
            string spmName = (cbxSleepPolicy.SelectedItem as string);
            _selectedSP = MonitorSession.FindSleepPolicy(spmName, sleepPolicyList);
            if(null != _selectedSP)
            {
                PopulateControls(_selectedSP);
                RaisePolicyChanged(_selectedSP, PolicyChangedEventArgs.PolicyChangeKind.Loaded);
            }
        }

        private void RaisePolicyChanged(PolicyChangedEventArgs e)
        {
            if(_raiseEvents)
            {
                PolicyChanged?.Invoke(this, e);
            }
        }

        private void RaisePolicyChanged(PowerPlan policy, PolicyChangedEventArgs.PolicyChangeKind kind)
        {
            RaisePolicyChanged(new PolicyChangedEventArgs(policy, kind));
        }

        private void RaiseModified()
        {
            RaisePolicyChanged(_selectedSP, PolicyChangedEventArgs.PolicyChangeKind.Modified);
        }

        private void cbxSystemState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null != _selectedSP)
            {
                // The index is cast back to PowerState using the same item order that
                // PopulateControls relies on.
                _selectedSP.PowerMode = (PowerState)cbxSystemState.SelectedIndex;
                RaiseModified();
            }
        }

        private void numACSTandard_ValueChanged(object sender, EventArgs e)
        {
            if (null != _selectedSP)
            {
                _selectedSP.Limits.ac_standby = (float)numACSTandard.Value;
                RaiseModified();
            }
        }

        private void numACFast_ValueChanged(object sender, EventArgs e)
        {
            if (null != _selectedSP)
            {
                _selectedSP.Limits.ac_processor = (float)numACFast.Value;
                RaiseModified();
            }
        }

        private void numACPrompt_ValueChanged(object sender, EventArgs e)
        {
            if (null != _selectedSP)
            {
                _selectedSP.Limits.ac_screen = (float)numACPrompt.Value;
                RaiseModified();
            }
        }

        private void numTimeout_ValueChanged(object sender, EventArgs e)
        {
            if (null != _selectedSP)
            {
                // Fractions are kept, so a loaded 90 seconds is written back unchanged.
                _selectedSP.Limits.unAttendedTimeOut = TimeSpan.FromMinutes((double)numTimeout.Value);
                RaiseModified();
            }
        }

        private void numIdleTimeout_ValueChanged(object sender, EventArgs e)
        {
            if (null != _selectedSP)
            {
                // For example, a spinner value of 30 becomes a 30-minute TimeSpan; the designer
                // range of 2 to 1440 caps the idle timeout at 24 hours.
                _selectedSP.Limits.sessionIdleTimeOut = TimeSpan.FromMinutes((double)numIdleTimeout.Value);
                RaiseModified();
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // The combo is rebuilt before ShowPolicy so the new plan's name can be among the items
            // it selects. Added is raised only after ShowPolicy turns events back on, so
            // subscribers get no Loaded for this plan.
            PowerPlan created = PolicyStore.NewSleepPolicy(sleepPolicyList);
            PopulateCombo();
            ShowPolicy(created);
            RaisePolicyChanged(created, PolicyChangedEventArgs.PolicyChangeKind.Added);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (null != _selectedSP)
            {
                // The default plan is recognized only by its localized name and cannot be deleted.
                if(_selectedSP.Name() == StringTable.DefaultPowerPlanName())
                {
                    DialogHelper.ShowWarning(this, StringTable.CannotDeleteSPM(), StringTable.WarningCaption());
                    return;
                }
                if(DialogHelper.Confirm(this, StringTable.ConfirmDelSPM() + _selectedSP.Name() + StringTable.WarningEnd()))
                {
                    // Kept aside because selecting the default plan below replaces _selectedSP
                    // before Removed is raised.
                    PowerPlan deleted = _selectedSP;
                    MonitorSession.DeleteSleepPolicy(_selectedSP, sleepPolicyList, scheduleList);
                    PopulateCombo();
                    ShowPolicy(MonitorSession.FindDefaultPolicy(sleepPolicyList));
                    RaisePolicyChanged(deleted, PolicyChangedEventArgs.PolicyChangeKind.Removed);
                }
            }
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            if (null != _selectedSP)
            {
                if (_selectedSP.Name() == StringTable.DefaultPowerPlanName())
                {
                    DialogHelper.ShowWarning(this, StringTable.CannotRenameSPM(), StringTable.WarningCaption());
                    return;
                }
                RenameSleepPolicyDialog dialog = new RenameSleepPolicyDialog();
                dialog.SetPolicyName(_selectedSP.Name());
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    PowerPlan renamed;
                    // The rebuilt combo is reselected by the plan's current name, and the change
                    // goes out as Modified.
                    if (MonitorSession.RenameSleepPolicy(_selectedSP, dialog.GetPolicyName(), sleepPolicyList))
                    {
                        renamed = _selectedSP;
                        PopulateCombo();
                        ShowPolicy(renamed);
                        RaisePolicyChanged(renamed, PolicyChangedEventArgs.PolicyChangeKind.Modified);
                    }
                    else
                    {
                        // A false result is reported as an empty-name warning when the entered
                        // name is blank or whitespace, and as a name clash otherwise.
                        string msg = string.IsNullOrWhiteSpace(dialog.GetPolicyName())? StringTable.EmptySPN() : StringTable.TargetSPM() + _selectedSP.Name() + StringTable.AlreadyExists() + dialog.GetPolicyName() + StringTable.QuoteEnd();
                        msg = msg + StringTable.UseDifferentName();
                        DialogHelper.ShowWarning(this, msg, StringTable.WarningCaption());
                    }
                }
                // Disposed whether or not the user confirmed.
                dialog.Dispose();
            }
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
        /// Builds the control tree. Each spinner's starting Value is set before its ValueChanged
        /// handler is attached, so no edit handler runs during construction. Ranges set here are a
        /// minimum of 1 for the three unit spinners, 2 to 1440 minutes for the idle timeout and a
        /// maximum of 1440 for the other timeout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.grpSleepPolicy = new GroupBox();
            this.btnDeleteSleepPolicy = new Button();
            this.btnRenameSleepPolicy = new Button();
            this.btnCreateSleepPolicy = new Button();
            this.lblSystemState = new Label();
            this.lblLimitsHeader = new Label();
            this.cbxSystemState = new ComboBox();
            this.lblIdleTimeoutMin = new Label();
            this.numIdleTimeout = new BetterNumericUpDown();
            this.lblIdleTimeout = new Label();
            this.lblACPromptUnit = new Label();
            this.lblACFastUnit = new Label();
            this.lblACSTandardUnit = new Label();
            this.lblTimeoutMin = new Label();
            this.numTimeout = new BetterNumericUpDown();
            this.lblTimeout = new Label();
            this.numACPrompt = new BetterNumericUpDown();
            this.lblACPrompt = new Label();
            this.numACFast = new BetterNumericUpDown();
            this.lblACFast = new Label();
            this.numACSTandard = new BetterNumericUpDown();
            this.lblACSTandard = new Label();
            this.cbxSleepPolicy = new AutoResizeComboBox();
            this.lblSleepPolicy = new Label();
            this.helpTip = new ToolTip(this.components);
            this.grpSleepPolicy.SuspendLayout();
            ((ISupportInitialize)(this.numIdleTimeout)).BeginInit();
            ((ISupportInitialize)(this.numTimeout)).BeginInit();
            ((ISupportInitialize)(this.numACPrompt)).BeginInit();
            ((ISupportInitialize)(this.numACFast)).BeginInit();
            ((ISupportInitialize)(this.numACSTandard)).BeginInit();
            this.SuspendLayout();
            // 
            // grpSleepPolicy
            // 
            this.grpSleepPolicy.Controls.Add(this.btnDeleteSleepPolicy);
            this.grpSleepPolicy.Controls.Add(this.btnRenameSleepPolicy);
            this.grpSleepPolicy.Controls.Add(this.btnCreateSleepPolicy);
            this.grpSleepPolicy.Controls.Add(this.lblSystemState);
            this.grpSleepPolicy.Controls.Add(this.lblLimitsHeader);
            this.grpSleepPolicy.Controls.Add(this.cbxSystemState);
            this.grpSleepPolicy.Controls.Add(this.lblIdleTimeoutMin);
            this.grpSleepPolicy.Controls.Add(this.numIdleTimeout);
            this.grpSleepPolicy.Controls.Add(this.lblIdleTimeout);
            this.grpSleepPolicy.Controls.Add(this.lblACPromptUnit);
            this.grpSleepPolicy.Controls.Add(this.lblACFastUnit);
            this.grpSleepPolicy.Controls.Add(this.lblACSTandardUnit);
            this.grpSleepPolicy.Controls.Add(this.lblTimeoutMin);
            this.grpSleepPolicy.Controls.Add(this.numTimeout);
            this.grpSleepPolicy.Controls.Add(this.lblTimeout);
            this.grpSleepPolicy.Controls.Add(this.numACPrompt);
            this.grpSleepPolicy.Controls.Add(this.lblACPrompt);
            this.grpSleepPolicy.Controls.Add(this.numACFast);
            this.grpSleepPolicy.Controls.Add(this.lblACFast);
            this.grpSleepPolicy.Controls.Add(this.numACSTandard);
            this.grpSleepPolicy.Controls.Add(this.lblACSTandard);
            this.grpSleepPolicy.Controls.Add(this.cbxSleepPolicy);
            this.grpSleepPolicy.Controls.Add(this.lblSleepPolicy);
            this.grpSleepPolicy.Dock = DockStyle.Fill;
            this.grpSleepPolicy.Location = new Point(0, 0);
            this.grpSleepPolicy.Name = StringTable.GrpSleepPolicyName();
            this.grpSleepPolicy.Size = new Size(330, 209);
            this.grpSleepPolicy.TabIndex = 0;
            this.grpSleepPolicy.TabStop = false;
            this.grpSleepPolicy.Text = StringTable.GrpSleepPolicyText();
            // 
            // btnDeleteSleepPolicy
            // 
            this.btnDeleteSleepPolicy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDeleteSleepPolicy.Location = new Point(265, 75);
            this.btnDeleteSleepPolicy.Name = StringTable.BtnDeleteSleepPolicyName();
            this.btnDeleteSleepPolicy.Size = new Size(59, 23);
            this.btnDeleteSleepPolicy.TabIndex = 21;
            this.btnDeleteSleepPolicy.Text = StringTable.DeleteText();
            this.helpTip.SetToolTip(this.btnDeleteSleepPolicy, StringTable.DeleteSleepPolicyTip());
            this.btnDeleteSleepPolicy.UseVisualStyleBackColor = true;
            this.btnDeleteSleepPolicy.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnRenameSleepPolicy
            // 
            this.btnRenameSleepPolicy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRenameSleepPolicy.Location = new Point(265, 104);
            this.btnRenameSleepPolicy.Name = StringTable.BtnRenameSleepPolicyName();
            this.btnRenameSleepPolicy.Size = new Size(59, 23);
            this.btnRenameSleepPolicy.TabIndex = 22;
            this.btnRenameSleepPolicy.Text = StringTable.RenameText();
            this.helpTip.SetToolTip(this.btnRenameSleepPolicy, StringTable.RenameSleepPolicyTip());
            this.btnRenameSleepPolicy.UseVisualStyleBackColor = true;
            this.btnRenameSleepPolicy.Click += new EventHandler(this.btnRename_Click);
            // 
            // btnCreateSleepPolicy
            // 
            this.btnCreateSleepPolicy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCreateSleepPolicy.Location = new Point(265, 46);
            this.btnCreateSleepPolicy.Name = StringTable.BtnCreateSleepPolicyName();
            this.btnCreateSleepPolicy.Size = new Size(59, 23);
            this.btnCreateSleepPolicy.TabIndex = 20;
            this.btnCreateSleepPolicy.Text = StringTable.CreateText();
            this.helpTip.SetToolTip(this.btnCreateSleepPolicy, StringTable.CreateSleepPolicyTip());
            this.btnCreateSleepPolicy.UseVisualStyleBackColor = true;
            this.btnCreateSleepPolicy.Click += new EventHandler(this.btnCreate_Click);
            // 
            // lblSystemState
            // 
            this.lblSystemState.AutoSize = true;
            this.lblSystemState.Font = new Font(StringTable.PanelFontName(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSystemState.Location = new Point(5, 182);
            this.lblSystemState.Name = StringTable.LblSystemStateName();
            this.lblSystemState.Size = new Size(41, 13);
            this.lblSystemState.TabIndex = 18;
            this.lblSystemState.Text = StringTable.LblSystemStateText();
            // 
            // lblLimitsHeader
            // 
            this.lblLimitsHeader.AutoSize = true;
            this.lblLimitsHeader.Font = new Font(StringTable.PanelFontName(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblLimitsHeader.Location = new Point(5, 53);
            this.lblLimitsHeader.Name = StringTable.LblLimitsHeaderName();
            this.lblLimitsHeader.Size = new Size(18, 13);
            this.lblLimitsHeader.TabIndex = 2;
            this.lblLimitsHeader.Text = StringTable.LblLimitsHeaderText();
            // 
            // cbxSystemState
            // 
            this.cbxSystemState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxSystemState.FormattingEnabled = true;
            this.cbxSystemState.Items.AddRange(new object[] {
            StringTable.SuspendItem(),
            StringTable.HibernateItem()});
            this.cbxSystemState.Location = new Point(51, 179);
            this.cbxSystemState.Name = StringTable.CbxSystemStateName();
            this.cbxSystemState.Size = new Size(100, 21);
            this.cbxSystemState.TabIndex = 19;
            this.cbxSystemState.SelectedIndexChanged += new EventHandler(this.cbxSystemState_SelectedIndexChanged);
            // 
            // lblIdleTimeoutMin
            // 
            this.lblIdleTimeoutMin.AutoSize = true;
            this.lblIdleTimeoutMin.Location = new Point(213, 149);
            this.lblIdleTimeoutMin.Name = StringTable.LblIdleTimeoutMinName();
            this.lblIdleTimeoutMin.Size = new Size(43, 13);
            this.lblIdleTimeoutMin.TabIndex = 17;
            this.lblIdleTimeoutMin.Text = StringTable.MinutesText();
            // 
            // numIdleTimeout
            // 
            this.numIdleTimeout.Location = new Point(161, 145);
            this.numIdleTimeout.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numIdleTimeout.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numIdleTimeout.Name = StringTable.NumIdleTimeoutName();
            this.numIdleTimeout.Size = new Size(50, 20);
            this.numIdleTimeout.TabIndex = 16;
            this.numIdleTimeout.TextAlign = HorizontalAlignment.Right;
            this.helpTip.SetToolTip(this.numIdleTimeout, StringTable.IdleTimeoutTip());
            this.numIdleTimeout.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numIdleTimeout.ValueChanged += new EventHandler(this.numIdleTimeout_ValueChanged);
            // 
            // lblIdleTimeout
            // 
            this.lblIdleTimeout.AutoSize = true;
            this.lblIdleTimeout.Location = new Point(15, 149);
            this.lblIdleTimeout.Name = StringTable.LblIdleTimeoutName();
            this.lblIdleTimeout.Size = new Size(143, 13);
            this.lblIdleTimeout.TabIndex = 15;
            this.lblIdleTimeout.Text = StringTable.LblIdleTimeoutText();
            // 
            // lblACPromptUnit
            // 
            this.lblACPromptUnit.AutoSize = true;
            this.lblACPromptUnit.Location = new Point(213, 101);
            this.lblACPromptUnit.Name = StringTable.LblACPromptUnitName();
            this.lblACPromptUnit.Size = new Size(15, 13);
            this.lblACPromptUnit.TabIndex = 11;
            this.lblACPromptUnit.Text = StringTable.UnitText();
            // 
            // lblACFastUnit
            // 
            this.lblACFastUnit.AutoSize = true;
            this.lblACFastUnit.Location = new Point(213, 77);
            this.lblACFastUnit.Name = StringTable.LblACFastUnitName();
            this.lblACFastUnit.Size = new Size(15, 13);
            this.lblACFastUnit.TabIndex = 8;
            this.lblACFastUnit.Text = StringTable.UnitText();
            // 
            // lblACSTandardUnit
            // 
            this.lblACSTandardUnit.AutoSize = true;
            this.lblACSTandardUnit.Location = new Point(213, 53);
            this.lblACSTandardUnit.Name = StringTable.LblACSTandardUnitName();
            this.lblACSTandardUnit.Size = new Size(15, 13);
            this.lblACSTandardUnit.TabIndex = 5;
            this.lblACSTandardUnit.Text = StringTable.UnitText();
            // 
            // lblTimeoutMin
            // 
            this.lblTimeoutMin.AutoSize = true;
            this.lblTimeoutMin.Location = new Point(213, 125);
            this.lblTimeoutMin.Name = StringTable.LblTimeoutMinName();
            this.lblTimeoutMin.Size = new Size(43, 13);
            this.lblTimeoutMin.TabIndex = 14;
            this.lblTimeoutMin.Text = StringTable.MinutesText();
            // 
            // numTimeout
            // 
            this.numTimeout.Location = new Point(161, 121);
            this.numTimeout.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numTimeout.Name = StringTable.NumTimeoutName();
            this.numTimeout.Size = new Size(50, 20);
            this.numTimeout.TabIndex = 13;
            this.numTimeout.TextAlign = HorizontalAlignment.Right;
            this.helpTip.SetToolTip(this.numTimeout, StringTable.TimeoutTip());
            this.numTimeout.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTimeout.ValueChanged += new EventHandler(this.numTimeout_ValueChanged);
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Location = new Point(6, 125);
            this.lblTimeout.Name = StringTable.LblTimeoutName();
            this.lblTimeout.Size = new Size(152, 13);
            this.lblTimeout.TabIndex = 12;
            this.lblTimeout.Text = StringTable.LblTimeoutText();
            // 
            // numACPrompt
            // 
            this.numACPrompt.Location = new Point(161, 97);
            this.numACPrompt.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numACPrompt.Name = StringTable.NumACPromptName();
            this.numACPrompt.Size = new Size(50, 20);
            this.numACPrompt.TabIndex = 10;
            this.numACPrompt.TextAlign = HorizontalAlignment.Right;
            this.helpTip.SetToolTip(this.numACPrompt, StringTable.ACPromptTip());
            this.numACPrompt.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numACPrompt.ValueChanged += new EventHandler(this.numACPrompt_ValueChanged);
            // 
            // lblACPrompt
            // 
            this.lblACPrompt.AutoSize = true;
            this.lblACPrompt.Location = new Point(13, 101);
            this.lblACPrompt.Name = StringTable.LblACPromptName();
            this.lblACPrompt.Size = new Size(145, 13);
            this.lblACPrompt.TabIndex = 9;
            this.lblACPrompt.Text = StringTable.LblACPromptText();
            // 
            // numACFast
            // 
            this.numACFast.Location = new Point(161, 73);
            this.numACFast.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numACFast.Name = StringTable.NumACFastName();
            this.numACFast.Size = new Size(50, 20);
            this.numACFast.TabIndex = 7;
            this.numACFast.TextAlign = HorizontalAlignment.Right;
            this.helpTip.SetToolTip(this.numACFast, StringTable.ACFastTip());
            this.numACFast.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numACFast.ValueChanged += new EventHandler(this.numACFast_ValueChanged);
            // 
            // lblACFast
            // 
            this.lblACFast.AutoSize = true;
            this.lblACFast.Location = new Point(32, 77);
            this.lblACFast.Name = StringTable.LblACFastName();
            this.lblACFast.Size = new Size(126, 13);
            this.lblACFast.TabIndex = 6;
            this.lblACFast.Text = StringTable.LblACFastText();
            // 
            // numACSTandard
            // 
            this.numACSTandard.Location = new Point(161, 49);
            this.numACSTandard.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numACSTandard.Name = StringTable.NumACSTandardName();
            this.numACSTandard.Size = new Size(50, 20);
            this.numACSTandard.TabIndex = 4;
            this.numACSTandard.TextAlign = HorizontalAlignment.Right;
            this.helpTip.SetToolTip(this.numACSTandard, StringTable.ACSTandardTip());
            this.numACSTandard.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numACSTandard.ValueChanged += new EventHandler(this.numACSTandard_ValueChanged);
            // 
            // lblACSTandard
            // 
            this.lblACSTandard.AutoSize = true;
            this.lblACSTandard.Location = new Point(52, 53);
            this.lblACSTandard.Name = StringTable.LblACSTandardName();
            this.lblACSTandard.Size = new Size(106, 13);
            this.lblACSTandard.TabIndex = 3;
            this.lblACSTandard.Text = StringTable.LblACSTandardText();
            // 
            // cbxSleepPolicy
            // 
            this.cbxSleepPolicy.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbxSleepPolicy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxSleepPolicy.FormattingEnabled = true;
            this.cbxSleepPolicy.IntegralHeight = false;
            this.cbxSleepPolicy.Location = new Point(82, 18);
            this.cbxSleepPolicy.Name = StringTable.CbxSleepPolicyName();
            this.cbxSleepPolicy.Size = new Size(242, 21);
            this.cbxSleepPolicy.TabIndex = 1;
            this.cbxSleepPolicy.SelectedIndexChanged += new EventHandler(this.cbxSleepPolicy_SelectedIndexChanged);
            // 
            // lblSleepPolicy
            // 
            this.lblSleepPolicy.AutoSize = true;
            this.lblSleepPolicy.Location = new Point(42, 21);
            this.lblSleepPolicy.Name = StringTable.LblSleepPolicyName();
            this.lblSleepPolicy.Size = new Size(38, 13);
            this.lblSleepPolicy.TabIndex = 0;
            this.lblSleepPolicy.Text = StringTable.LblSleepPolicyText();
            // 
            // helpTip
            // 
            this.helpTip.AutoPopDelay = 8000;
            this.helpTip.InitialDelay = 500;
            this.helpTip.ReshowDelay = 100;
            // 
            // SleepPolicyPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpSleepPolicy);
            this.MinimumSize = new Size(330, 209);
            this.Name = StringTable.SleepPolicyPanelName();
            this.Size = new Size(330, 209);
            this.grpSleepPolicy.ResumeLayout(false);
            this.grpSleepPolicy.PerformLayout();
            ((ISupportInitialize)(this.numIdleTimeout)).EndInit();
            ((ISupportInitialize)(this.numTimeout)).EndInit();
            ((ISupportInitialize)(this.numACPrompt)).EndInit();
            ((ISupportInitialize)(this.numACFast)).EndInit();
            ((ISupportInitialize)(this.numACSTandard)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
