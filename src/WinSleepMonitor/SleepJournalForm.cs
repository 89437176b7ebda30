/*
 * Shows one monitor's session in a window: a schedule grid on top, a toolbar panel, an optional
 * read-only details pane with a splitter, and an event grid in a footer panel. Attach supplies the
 * session that Form_Load and every handler read, so it has to run before the form loads. Monitor
 * notifications are marshalled onto the UI thread and passed to the schedule grid. Busy flags
 * break the feedback loops between the date picker, the event grid's current row and the follow
 * checkbox. Closing detaches every handler that Attach and Form_Load attached.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Localization;
using App.Configuration;
using Data;

namespace WinSleepMonitor
{
	public class SleepJournalForm: Form
	{
		private MonitorSession _session;
		private ClientViewForm      _clientView;
		/// <summary>
		/// Raised only around the assignment in Form_Load, so the stored setting is not written
		/// back while it is being loaded.
		/// </summary>
		private bool                _selfChangingValueChkGrid;
		/// <summary>
		/// Set while a grid row pushes its date into the picker, so dtpDate_ValueChanged does not
		/// reselect the grid.
		/// </summary>
		private BusyFlag            _selfChangingValueDateTimePicker = new BusyFlag();
		/// <summary>
		/// Set while the picker selects a date in the grid, so grdEvents_RowEnter does not push the
		/// date back.
		/// </summary>
		private BusyFlag            _selfChangingValueGrid = new BusyFlag();
		/// <summary>
		/// Set while a sort clears chkDetails, so chkDetails_CheckedChanged does not reload and
		/// scroll.
		/// </summary>
		private BusyFlag            _selfChangingValueFollow = new BusyFlag();

		/// <summary>
		/// Both minimum heights are 500, so showing or hiding the details pane gives the same
		/// floor. FooterHeight 300 sits just above pnlFooter's 290 minimum.
		/// </summary>
		private const
		Int32   FooterHeight = 300,
						MinHeightDetails = 500,
						MinHeightNoDetails = 500;

		public SleepJournalForm()
		{
			InitializeComponent();
			Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
		}

		internal void Attach(ClientViewForm clientView, MonitorSession session)
		{
			this._clientView = clientView;
			this._session       = session;

			// Both handlers are removed in SleepJournalForm_FormClosing using new delegate
			// instances, which match because delegate equality compares target and method.
			this._session.Monitor.Subscribe(
				                    new EventHandler<MonitorEventArgs>(Monitor_StatusChanged));
			this._session.Monitor.Subscribe(
				                    new EventHandler<EventArgs>(Monitor_SettingsChanged));
		}

		void UpdateLayout(bool rebuildDockOrder)
		{
			// WinForms docks the last added control first, so adding in this order gives monthCal
			// at the very top, then panelTop, then pnlFooter at the bottom and the splitter above
			// it. PnlDetails fills whatever is left. With details off, the pane and splitter are
			// left out and the footer fills the area.
			if (rebuildDockOrder)
			{
				this.SuspendLayout();
				DialogHelper.SuspendDrawing(this);

				Controls.Clear();

				if (chkTextDetails.Checked)
				{
					PnlDetails.Controls.Clear();
					PnlDetails.Controls.Add( txtEvent );
					this.Controls.Add(PnlDetails);
					txtEvent.Dock = DockStyle.Fill;
					Controls.Add(sptDetails);
				}
				pnlFooter.Dock = chkTextDetails.Checked ? DockStyle.Bottom : DockStyle.Fill;
				Controls .Add( pnlFooter );

				this.Controls.Add( panelTop );
				this.Controls.Add( monthCal );

				DialogHelper.ResumeDrawing(this);
				this.ResumeLayout(true);
			}

			// When the details pane is present and the helper returns false, the footer drops to
			// its 290-pixel minimum.
			if (Controls.Contains(PnlDetails) && !DialogHelper.CheckResizingOverflow(this, PnlDetails))
			{
				pnlFooter.Height = pnlFooter.MinimumSize.Height;
			}
		}

		private void SetFormText()
		{
			this.Text = StringTable.AppNameFull() + this._session.Monitor.GetDisplayName();
		}

		private void RestoreWindowPlacement()
		{
			_session.GetSettings().SleepJournalWindow.Track(this);
		}

		private void RememberWindowPlacement(bool remember)
		{
			_session.GetSettings().SleepJournalWindow.Track(this, remember);
		}

		internal void SetWindowRemembering(bool remember)
		{
			RememberWindowPlacement(remember);
		}

		private void Monitor_StatusChanged(object sender, MonitorEventArgs args)
		{
			// Events can arrive on a monitor thread. They are dropped during shutdown; otherwise
			// they are queued to the UI thread, and a sender that is not a PowerMonitor reaches
			// OnRecordEvent as null.
			if (!SessionLogger.IsShuttingDown)
			{
				DialogHelper.InvokeOnUiThread(this, new Action(() => OnRecordEvent(sender as PowerMonitor, args)));
			}
		}

		private void OnRecordEvent(PowerMonitor monitor, MonitorEventArgs args)
		{
			monthCal.UpdateItemStatus(monitor, args);
		}

		private void Monitor_SettingsChanged(object sender, EventArgs args)
		{
			SetFormText();
		}

		private string MonitorName
		{
			get { return _session.Monitor.GetMonitorName(); }
		}

		internal void ShowJournal()
		{
			base.Show();
			WindowState = FormWindowState.Normal;
			this.Focus();
			this.BringToFront();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			RestoreWindowPlacement();
			MainForm.PositionForm(this);
			ProgramSettings settings = _session.GetSettings();
			// Compares today's UTC offset with the one stored for the session. A session kept at
			// +01:00 and viewed at +02:00 shows the notice with both offsets.
			TimeSpan             currentOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
			TimeSpan             originalOffset = this._session.UtcOffset;
			Boolean              offsetDiffers = (currentOffset != originalOffset);
			// Show local time notification
			txtClockChangeTimeZoneMessage.Visible = offsetDiffers;
			if (offsetDiffers)
			{
				txtClockChangeTimeZoneMessage.Text = StringTable.TZDiff() + DurationFormat.FormatTimeZoneRelativeApproximate(originalOffset) + StringTable.TZDiffOrig() + DurationFormat.FormatTimeZoneRelativeApproximate(currentOffset) + StringTable.TZDiffCurrent();
			}
			SetFormText();
			monthCal.BuildColumns();
			monthCal.AddItem(_session.Monitor, false);
			monthCal.RefreshLayout();
			monthCal.ApplyColumnWidths();
			_selfChangingValueChkGrid = true;
			this.chkGrid.Checked = settings.ShowGraphHelp;
			_selfChangingValueChkGrid = false;
			RichTextHelper.SetContent(txtEvent, StringTable.HelpDetailsSpecialEvents());
			// Assigning this fires chkTextDetails_CheckedChanged only if the stored value differs
			// from the designer's unchecked default.
			chkTextDetails.Checked = settings.ShowLegend;
			UpdatePaneTextAreaVisibility(chkTextDetails.Checked);
			this.grdEvents.SetSession(_session, this._clientView);
			// The grid handlers are attached before ResetGrid and Select, so the initial current
			// row already syncs the date picker.
			grdEvents.RowEnter += new DataGridViewCellEventHandler(grdEvents_RowEnter);
			grdEvents.Sorted += new EventHandler(grdEvents_Sorted);
			grdEvents.ResetGrid();
			grdEvents.Select();
			RefreshViews();
			UpdateLayout(true);
		}

		internal void RefreshViews()
		{
			tooltip1.Active = SessionLogger.CurrentSettings.ShowToolTips;
			monthCal.RefreshControls();
			grdEvents.ApplySettings();
		}

		private void ReloadEvents()
		{
			grdEvents.ResetGrid();
			UpdateDateRange();
		}

		internal void OnSleepStateEvent(PowerMonitor monitor, MonitorEventArgs args)
		{
			MonitorEventArgs.ChangeKind action = args.GetChangeKind();
			// Only schedule changes that are a config change, a daily-list change or a completed
			// first load move the view to the latest entry.
			if (action == MonitorEventArgs.ChangeKind.SchedulesChanged)
			{
				if ((args.IsConfigChanged() ||
					args.IsDailyListChanged() ||
					args.IsFirstLoadComplete()))
				{
					FollowLatest();
				}
			}
		}

		internal void FollowLatest()
		{
			// If already following, reload directly; otherwise checking the box runs
			// chkDetails_CheckedChanged, which reloads and scrolls.
			if (chkDetails.Checked)
			{
				ReloadEvents();
				return;
			}
			chkDetails.Checked = true;
		}

		private void UpdateDateRange()
		{
			bool isEmpty = grdEvents.RowCount == 0;
			// The picker works only while following with rows present. After a sort it stays
			// disabled until following is restored.
			chkDetails.Enabled = !isEmpty && !chkDetails.Checked;
			cmdGridSave.Enabled = chkGrid.Enabled = !isEmpty;
			grdDate.Enabled = !isEmpty && chkDetails.Checked;
			// Activities is read under the lock keyed by the monitor name. The range runs from
			// midnight of the day before the first entry to one day after the last entry's time,
			// e.g. a last entry at 08:00 gives a maximum of 08:00 the next day.
			SessionLogger.RunLocked(MonitorName, () =>
			{
				List<ActivityEntry> entries = _session.Activities;
				if (!isEmpty && grdDate.Enabled && entries.Count > 0)
				{
					DateTime first = entries[0].Time().Date;
					DateTime last = entries.Last().Time();
					grdDate.MinDate = first.AddDays(-1);
					grdDate.MaxDate = last.AddDays(1);
				}
			});
		}

		private void chkGrid_CheckedChanged(object sender, EventArgs e)
		{
			if (!_selfChangingValueChkGrid)
			{
				_session.GetSettings().ShowGraphHelp = chkGrid.Checked;
				grdEvents.Invalidate();
			}
		}

		private void cmdGridSave_Click(object sender, EventArgs e)
		{
			if (grdEvents.RowCount > 0)
			{
				saveFileDialog1.Title            = StringTable.HelpJournalSave();
				saveFileDialog1.RestoreDirectory = true;
				saveFileDialog1.FileName         = StringTable.NameJournalCsv();
				saveFileDialog1.DefaultExt       = StringTable.StrCsvExt();
				saveFileDialog1.ValidateNames    = true;
				if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
				{
					String fileName = saveFileDialog1.FileName.Trim();
					// The file is overwritten as UTF-8 with a 64 KiB buffer. A write failure is
					// shown as a warning with the exception text, and session.Finish runs after
					// success or a caught failure.
					ExportSession session = new ExportSession(this, false);
					try
					{
						using (var wr = new StreamWriter(fileName, false, Encoding.UTF8, 65536))
						{
							grdEvents.Export(wr, null);
							SessionLogger.BeepAlert();
						}
					}
					catch (Exception ex)
					{
						DialogHelper.ShowWarning(this, StringTable.IoFileSaveTo() + fileName + StringTable.IoFileSaveToSuffix() +
										  Environment.NewLine + StringTable.IoFileSaveToPrefix() + ex.Message, StringTable.CommonCaption());
					}
					GC.Collect();
					session.Finish();
				}
			}
		}

		internal void ScrollToDate(DateTime date)
		{
			grdEvents.ScrollTo(date);
		}

		private void dtpDate_ValueChanged(object sender, EventArgs e)
		{
			if (!_selfChangingValueDateTimePicker.IsBusy())
			{
				DateTime date = grdDate.Value;
				_selfChangingValueGrid.SetBusy(true);
				grdEvents.SelectDate(date);
				_selfChangingValueGrid.SetBusy(false);
			}
		}

		private void grdEvents_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (!_selfChangingValueGrid.IsBusy())
			{
				if (e.RowIndex >= 0)
				{
					DateTime rowDate = grdEvents.GetRowDate(e.RowIndex);
					// Assigning a value outside MinDate..MaxDate throws, so rows outside the
					// picker's range leave it unchanged. The header row (index -1) is also
					// skipped.
					if (rowDate <= grdDate.MaxDate &&
							rowDate >= grdDate.MinDate)
					{
						_selfChangingValueDateTimePicker.SetBusy(true);
						grdDate.Value = rowDate;
						_selfChangingValueDateTimePicker.SetBusy(false);
					}
				}
			}
		}

		private void chkDetails_CheckedChanged(object sender, EventArgs e)
		{
			if (!_selfChangingValueFollow.IsBusy())
			{
				ActivityEntry latest = grdEvents.GetLatest();
				// Nothing happens when the box is cleared or the grid has no latest entry.
				// Following reloads, scrolls to the newest entry and disables the box, so only a
				// sort can end following.
				if (chkDetails.Checked && latest != null)
				{
					ReloadEvents();
					if (latest != null)
					{
						grdEvents.ScrollTo(latest.Time());
					}
					chkDetails.Enabled = false;
				}
			}
		}

		private void grdEvents_Sorted(object sender, EventArgs e)
		{
			// A user sort ends following. The box is cleared under the busy flag so no reload
			// runs, re-enabled so the user can resume, and the date picker is turned off.
			_selfChangingValueFollow.SetBusy(true);
			chkDetails.Checked = false;
			_selfChangingValueFollow.SetBusy(false);
			chkDetails.Enabled = true;
			grdDate.Enabled = false;
		}

		private void chkTextDetails_CheckedChanged(object sender, EventArgs e)
		{
			// The choice is stored in settings before the layout is rebuilt. The current cell is
			// saved first and restored afterwards, and focus returns to the checkbox.
			_session.GetSettings().ShowLegend = chkTextDetails.Checked;
			UpdatePaneTextAreaVisibility(chkTextDetails.Checked);
			DataGridViewCell currentCell = grdEvents.CurrentCell; // re-adding the grid makes its first row current under Mono
			UpdateLayout(true);
			grdEvents.CurrentCell = currentCell;
			chkTextDetails.Focus();
			// When the pane opens, it is filled at once for the row already selected.
			if (chkTextDetails.Checked && grdEvents.CurrentRow != null)
			{
				grdEvents.ShowDetails(grdEvents.CurrentRow.Index);
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// Resizing only rechecks the footer height; the controls are not re-added.
			UpdateLayout(false);
		}

		private void UpdatePaneTextAreaVisibility(Boolean visible)
		{
			PnlDetails.Visible     = visible;
			sptDetails.Visible        = visible;
			pnlFooter.Dock      = visible ? DockStyle.Bottom : DockStyle.Fill;
			if (visible)
			{
				// Showing the pane only ever raises the minimum height and resets the footer to
				// FooterHeight. Hiding it sets the minimum unconditionally.
				if (MinimumSize.Height < MinHeightDetails)
				{
					this.MinimumSize = new Size(MinimumSize.Width, MinHeightDetails);
				}
				Panel panel = pnlFooter;
				panel.Height = FooterHeight;
			}
			else
			{
				this.MinimumSize = new Size(MinimumSize.Width, MinHeightNoDetails);
			}
			grdEvents.ResizeRows();
		}

		private void txtEvent_TextChanged(object sender, EventArgs e)
		{
			txtEvent.Invalidate();
		}

		private void SleepJournalForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// These removals mirror the subscriptions made in Form_Load and Attach, so the monitor
			// no longer calls into a closed form.
			grdEvents.RowEnter -= new DataGridViewCellEventHandler(grdEvents_RowEnter);
			grdEvents.Sorted -= new EventHandler(grdEvents_Sorted);
			SetWindowRemembering(false);
			_session.Monitor.Unsubscribe(
				new EventHandler<MonitorEventArgs>(Monitor_StatusChanged));
			_session.Monitor.Unsubscribe(
				new EventHandler<EventArgs>(Monitor_SettingsChanged));
			monthCal.UnsubscribeItems();
		}

		private void cmdMain_Click(object sender, EventArgs e)
		{
			MainForm.Current.Activate();
		}

		private void cmdClientView_Click(object sender, EventArgs e)
		{
			_clientView.Activate();
		}

		protected override void Dispose(Boolean disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Control names and texts come from StringTable. chkDetails starts checked and disabled,
		/// so the form opens in follow-latest mode.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			chkGrid = new CheckBox();
			cmdGridSave = new Button();
			saveFileDialog1 = new SaveFileDialog();
			grdDate = new DateTimePicker();
			chkDetails = new CheckBox();
			chkTextDetails = new CheckBox();
			panelTop = new Panel();
			txtClockChangeTimeZoneMessage = new TextBox();
			cmdMain = new Button();
			cmdClientView = new Button();
			sptDetails = new Splitter();
			PnlDetails = new Panel();
			txtEvent = new RichTextBox();
			pnlFooter = new Panel();
			grdEvents = new SleepJournalGridView();
			monthCal = new ScheduleGrid();
			tooltip1 = new ToolTip(components);
			panelTop.SuspendLayout();
			PnlDetails.SuspendLayout();
			pnlFooter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)grdEvents).BeginInit();
			((System.ComponentModel.ISupportInitialize)monthCal).BeginInit();
			SuspendLayout();
			//
			// chkGrid
			//
			chkGrid.AutoSize = true;
			chkGrid.Location = new Point(187, 10);
			chkGrid.Name = StringTable.keyCheckBox2();
			chkGrid.Size = new Size(61, 17);
			chkGrid.TabIndex = 2;
			chkGrid.Text = StringTable.TextChkGrid();
			tooltip1.SetToolTip(chkGrid, StringTable.HelpJournalDate());
			chkGrid.UseVisualStyleBackColor = true;
			chkGrid.CheckedChanged += new EventHandler(chkGrid_CheckedChanged);
			//
			// cmdGridSave
			//
			cmdGridSave.AutoSize = true;
			cmdGridSave.Location = new Point(250, 6);
			cmdGridSave.Name = StringTable.NameCmdGridSave();
			cmdGridSave.Size = new Size(48, 23);
			cmdGridSave.TabIndex = 3;
			cmdGridSave.Text = StringTable.HelpDetails();
			tooltip1.SetToolTip(cmdGridSave, StringTable.locateLatest());
			cmdGridSave.UseVisualStyleBackColor = true;
			cmdGridSave.Click += new EventHandler(cmdGridSave_Click);
			//
			// grdDate
			//
			grdDate.CustomFormat = StringTable.DateFormat();
			grdDate.Format = DateTimePickerFormat.Short;
			grdDate.Location = new Point(4, 8);
			grdDate.Name = StringTable.nameDtpDate();
			grdDate.Size = new Size(80, 20);
			grdDate.TabIndex = 0;
			tooltip1.SetToolTip(grdDate, StringTable.TipDtpDate());
			grdDate.ValueChanged += new EventHandler(dtpDate_ValueChanged);
			//
			// chkDetails
			//
			chkDetails.AutoSize = true;
			chkDetails.Checked = true;
			chkDetails.CheckState = CheckState.Checked;
			chkDetails.Enabled = false;
			chkDetails.Location = new Point(94, 10);
			chkDetails.Name = StringTable.NameChkDetails();
			chkDetails.Size = new Size(90, 17);
			chkDetails.TabIndex = 1;
			chkDetails.Text = StringTable.TextChkDetails();
			tooltip1.SetToolTip(chkDetails, StringTable.HelpJournalSelection());
			chkDetails.UseVisualStyleBackColor = true;
			chkDetails.CheckedChanged += new EventHandler(chkDetails_CheckedChanged);
			//
			// chkTextDetails
			//
			chkTextDetails.AutoSize = true;
			chkTextDetails.Location = new Point(304, 10);
			chkTextDetails.Name = StringTable.keyGCheck();
			chkTextDetails.Size = new Size(78, 17);
			chkTextDetails.TabIndex = 4;
			chkTextDetails.Text = StringTable.TextChkTextDetails();
			tooltip1.SetToolTip(chkTextDetails, StringTable.TipChkTextDetails());
			chkTextDetails.UseVisualStyleBackColor = true;
			chkTextDetails.CheckedChanged += new EventHandler(chkTextDetails_CheckedChanged);
			//
			// panelTop
			//
			panelTop.Controls.Add(txtClockChangeTimeZoneMessage);
			panelTop.Controls.Add(cmdMain);
			panelTop.Controls.Add(cmdClientView);
			panelTop.Controls.Add(chkDetails);
			panelTop.Controls.Add(chkTextDetails);
			panelTop.Controls.Add(chkGrid);
			panelTop.Controls.Add(cmdGridSave);
			panelTop.Controls.Add(grdDate);
			panelTop.Dock = DockStyle.Top;
			panelTop.Location = new Point(0, 43);
			panelTop.Name = StringTable.NamePanelTop();
			panelTop.Size = new Size(684, 37);
			panelTop.TabIndex = 1;
			//
			// txtClockChangeTimeZoneMessage
			//
			txtClockChangeTimeZoneMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtClockChangeTimeZoneMessage.BackColor = SystemColors.Info;
			txtClockChangeTimeZoneMessage.Font = new Font(StringTable.FontName(), 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			txtClockChangeTimeZoneMessage.Location = new Point(384, 3);
			txtClockChangeTimeZoneMessage.Multiline = true;
			txtClockChangeTimeZoneMessage.Name = StringTable.NameTxtTimeZone();
			txtClockChangeTimeZoneMessage.ReadOnly = true;
			txtClockChangeTimeZoneMessage.Size = new Size(137, 32);
			txtClockChangeTimeZoneMessage.TabIndex = 5;
			txtClockChangeTimeZoneMessage.TabStop = false;
			//
			// cmdMain
			//
			cmdMain.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmdMain.Location = new Point(624, 6);
			cmdMain.Name = StringTable.NameCmdMain();
			cmdMain.Size = new Size(52, 23);
			cmdMain.TabIndex = 7;
			cmdMain.Text = StringTable.HelpMainTrayIcon();
			tooltip1.SetToolTip(cmdMain, StringTable.HelpJournalSaveDetails());
			cmdMain.UseVisualStyleBackColor = true;
			cmdMain.Click += new EventHandler(cmdMain_Click);
			//
			// cmdClientView
			//
			cmdClientView.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmdClientView.Location = new Point(527, 6);
			cmdClientView.Name = StringTable.cmdLogs();
			cmdClientView.Size = new Size(92, 23);
			cmdClientView.TabIndex = 6;
			cmdClientView.Text = StringTable.HelpClientView();
			tooltip1.SetToolTip(cmdClientView, StringTable.HelpClientStatus());
			cmdClientView.UseVisualStyleBackColor = true;
			cmdClientView.Click += new EventHandler(cmdClientView_Click);
			//
			// sptDetails
			//
			sptDetails.Dock = DockStyle.Bottom;
			sptDetails.Location = new Point(0, 165);
			sptDetails.Name = StringTable.NameSptDetails();
			sptDetails.Size = new Size(684, 6);
			sptDetails.TabIndex = 3;
			sptDetails.TabStop = false;
			//
			// PnlDetails
			//
			PnlDetails.BorderStyle = BorderStyle.FixedSingle;
			PnlDetails.Controls.Add(txtEvent);
			PnlDetails.Dock = DockStyle.Fill;
			PnlDetails.Location = new Point(0, 80);
			PnlDetails.MinimumSize = new Size(2, 25);
			PnlDetails.Name = StringTable.NamePnlDetails();
			PnlDetails.Size = new Size(684, 85);
			PnlDetails.TabIndex = 2;
			PnlDetails.Visible = false;
			//
			// txtEvent
			//
			txtEvent.BackColor = SystemColors.Info;
			txtEvent.BorderStyle = BorderStyle.None;
			txtEvent.Dock = DockStyle.Fill;
			txtEvent.Location = new Point(0, 0);
			txtEvent.Name = StringTable.NameTxtEvent();
			txtEvent.ReadOnly = true;
			txtEvent.ShowSelectionMargin = true;
			txtEvent.Size = new Size(682, 83);
			txtEvent.TabIndex = 0;
			txtEvent.Text = StringTable.CommonCaption();
			//
			// pnlFooter
			//
			pnlFooter.Controls.Add(grdEvents);
			pnlFooter.Dock = DockStyle.Bottom;
			pnlFooter.Location = new Point(0, 171);
			pnlFooter.MinimumSize = new Size(0, 290);
			pnlFooter.Name = StringTable.NamePnlFooter();
			pnlFooter.Size = new Size(684, 290);
			pnlFooter.TabIndex = 4;
			//
			// grdEvents
			//
			grdEvents.AllowUserToAddRows = false;
			grdEvents.AllowUserToDeleteRows = false;
			grdEvents.AllowUserToResizeRows = false;
			grdEvents.BackgroundColor = SystemColors.Control;
			grdEvents.BorderStyle = BorderStyle.Fixed3D;
			grdEvents.CellBorderStyle = DataGridViewCellBorderStyle.None;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = SystemColors.Control;
			dataGridViewCellStyle1.Font = new Font(StringTable.FontName(), 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
			grdEvents.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			grdEvents.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Control;
			dataGridViewCellStyle2.Font = new Font(StringTable.FontName(), 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			grdEvents.DefaultCellStyle = dataGridViewCellStyle2;
			grdEvents.Dock = DockStyle.Fill;
			grdEvents.Location = new Point(0, 0);
			grdEvents.MultiSelect = false;
			grdEvents.Name = StringTable.NameGrdEvents();
			grdEvents.RowHeadersVisible = false;
			grdEvents.RowTemplate.Height = 20;
			grdEvents.SelectionMode = DataGridViewSelectionMode.CellSelect;
			grdEvents.Size = new Size(684, 290);
			grdEvents.StandardTab = true;
			grdEvents.TabIndex = 0;
			//
			// monthCal
			//
			monthCal.AllowUserToAddRows = false;
			monthCal.AllowUserToDeleteRows = false;
			monthCal.AllowUserToResizeRows = false;
			monthCal.BackgroundColor = SystemColors.Control;
			monthCal.BorderStyle = BorderStyle.None;
			monthCal.CellBorderStyle = DataGridViewCellBorderStyle.None;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Control;
			dataGridViewCellStyle3.Font = new Font(StringTable.FontName(), 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
			monthCal.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
			monthCal.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = SystemColors.Control;
			dataGridViewCellStyle4.Font = new Font(StringTable.FontName(), 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
			monthCal.DefaultCellStyle = dataGridViewCellStyle4;
			monthCal.Dock = DockStyle.Top;
			monthCal.Location = new Point(0, 0);
			monthCal.MultiSelect = false;
			monthCal.Name = StringTable.NameGrdMondel();
			monthCal.RowHeadersVisible = false;
			monthCal.SelectionMode = DataGridViewSelectionMode.CellSelect;
			monthCal.Size = new Size(684, 43);
			monthCal.StandardTab = true;
			monthCal.TabIndex = 0;
			//
			// SleepJournalForm
			//
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(684, 461);
			Controls.Add(PnlDetails);
			Controls.Add(sptDetails);
			Controls.Add(pnlFooter);
			Controls.Add(panelTop);
			Controls.Add(monthCal);
			MaximizeBox = false;
			MinimizeBox = false;
			MinimumSize = new Size(700, 500);
			Name = StringTable.NameForm();
			Text = StringTable.TitleForm();
			FormClosing += new FormClosingEventHandler(SleepJournalForm_FormClosing);
			Load += new EventHandler(Form_Load);
			panelTop.ResumeLayout(false);
			panelTop.PerformLayout();
			PnlDetails.ResumeLayout(false);
			pnlFooter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)grdEvents).EndInit();
			((System.ComponentModel.ISupportInitialize)monthCal).EndInit();
			ResumeLayout(false);

		}
		private System.ComponentModel.IContainer components;
		private SleepJournalGridView grdEvents;
		private CheckBox chkGrid;
		private Button cmdGridSave;
		private SaveFileDialog saveFileDialog1;
		/// <summary>
		/// Despite the prefix, this is the DateTimePicker whose Value and range track the event
		/// grid's rows.
		/// </summary>
		private DateTimePicker grdDate;
		private CheckBox chkDetails;
		private CheckBox chkTextDetails;
		private Panel panelTop;
		private Panel PnlDetails;
		private Splitter sptDetails;
		private Button cmdClientView;
		private Button cmdMain;
		private TextBox txtClockChangeTimeZoneMessage;
		private RichTextBox txtEvent;
		private ScheduleGrid monthCal;
		private Panel pnlFooter;
		private ToolTip tooltip1;

	}
}
