using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using App.Configuration;
using Data;
using Localization;

namespace WinSleepMonitor
{
    /// <summary>
    /// The program's main window: the grid of all clients, the buttons that manage them, and the
    /// client views opened from the grid.
    /// </summary>
    public class MainForm : Form
    {
        private readonly Dictionary<PowerMonitor, ClientViewForm> clientViews = new Dictionary<PowerMonitor, ClientViewForm>();

        private ScheduleGrid scheduleGrid;

        private FlowLayoutPanel buttonPanel;

        private Button addButton;

        private Button removeButton;

        private CheckBox enabledCheckBox;

        private Button settingsButton;

        public MainForm()
        {
            InitializeComponent();
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            // Current is the last MainForm constructed.
            Current = this;
        }

        internal static MainForm Current { get; private set; }

        // Keep a child window that was just placed from its saved geometry on the screen.
        internal static void PositionForm(Form form)
        {
            // A minimized or maximized window is left where it is.
            if (form.WindowState != FormWindowState.Normal)
            {
                return;
            }

            Rectangle area = Screen.GetWorkingArea(form);
            // Clamps into the working area. Max is applied last, so a window larger than the area
            // is aligned to its left or top edge. With area 0 to 1920, width 400 and Left 1800, x
            // becomes 1520.
            int x = Math.Max(area.Left, Math.Min(form.Left, area.Right - form.Width));
            int y = Math.Max(area.Top, Math.Min(form.Top, area.Bottom - form.Height));
            form.Location = new Point(x, y);
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            scheduleGrid.BuildColumns();
            scheduleGrid.ReloadRows();
            scheduleGrid.ApplyColumnWidths();
            scheduleGrid.RefreshControls();
            scheduleGrid.AddItemDoubleClicked(OnItemDoubleClicked);
            // With no clients TrueForAll gives true, so the box starts checked.
            enabledCheckBox.Checked = SessionLogger.Entries.TrueForAll(m => m.IsEnabled());
            // Hooked only after the initial value is set, so loading does not call SetAllEnabled
            // and Persist.
            enabledCheckBox.CheckedChanged += OnEnabledCheckedChanged;
            SystemEvents.PowerModeChanged += OnPowerModeChanged;
            SystemEvents.SessionEnding += OnSessionEnding;
            // Client views that were open when the session last ended are reopened, as each view
            // reopens its own child windows.
            foreach (PowerMonitor monitor in SessionLogger.Entries)
            {
                monitor.Subscribe(OnMonitorEvent);
                scheduleGrid.UpdateItemStatus(monitor, monitor.LastEvent);
                if (monitor.Settings.ClientViewWindow.IsOpen)
                {
                    ShowClientView(monitor);
                }
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Set first, so status events arriving during teardown are dropped in OnMonitorEvent.
            SessionLogger.IsShuttingDown = true;
            SystemEvents.PowerModeChanged -= OnPowerModeChanged;
            SystemEvents.SessionEnding -= OnSessionEnding;
            // The open views and their windows are saved as open, so the next start brings them
            // back; closing them afterwards changes nothing on disk.
            List<ClientViewForm> views = new List<ClientViewForm>(clientViews.Values);
            views.ForEach(view => view.SetSuspended(true));
            SessionLogger.Persist();
            // Each close runs OnClientViewClosed, which removes the view from clientViews; that is
            // why the views were copied to a list first.
            views.ForEach(view => view.Close());

            foreach (PowerMonitor monitor in SessionLogger.Entries)
            {
                monitor.Unsubscribe(OnMonitorEvent);
            }

            scheduleGrid.UnsubscribeItems();
        }

        // Open the view of one client, or bring it back when it is already open.
        private void ShowClientView(PowerMonitor monitor)
        {
            ClientViewForm view;
            if (clientViews.TryGetValue(monitor, out view))
            {
                view.Show();
                // Show alone does not restore a minimized view, hence the WindowState change.
                view.WindowState = FormWindowState.Normal;
                view.Activate();
                return;
            }

            view = new ClientViewForm();
            view.BindMonitor(monitor);
            view.FormClosed += OnClientViewClosed;
            clientViews.Add(monitor, view);
            view.Show();
        }

        private void OnClientViewClosed(object sender, FormClosedEventArgs e)
        {
            ClientViewForm view = (ClientViewForm)sender;
            // Unhooked and dropped from clientViews so the closed view is not reused; the next
            // open creates a new one.
            view.FormClosed -= OnClientViewClosed;
            clientViews.Remove(view.GetMonitor());
        }

        private void OnItemDoubleClicked(object sender, ItemEventArgs e)
        {
            if (e.Item() != null)
            {
                ShowClientView(e.Item());
            }
        }

        // Status changes arrive on the monitor's polling thread.
        private void OnMonitorEvent(object sender, MonitorEventArgs e)
        {
            if (!SessionLogger.IsShuttingDown)
            {
                // Null when sender is not a PowerMonitor; HandleMonitorEvent then updates no view.
                PowerMonitor monitor = sender as PowerMonitor;
                DialogHelper.InvokeOnUiThread(this, () => HandleMonitorEvent(monitor, e));
            }
        }

        private void HandleMonitorEvent(PowerMonitor monitor, MonitorEventArgs e)
        {
            scheduleGrid.UpdateItemStatus(monitor, e);
            ClientViewForm view;
            if (monitor != null && clientViews.TryGetValue(monitor, out view))
            {
                view.UpdateFromMonitor(monitor, e);
            }
        }

        private void OnAddClick(object sender, EventArgs e)
        {
            using (AddClientDialog dialog = new AddClientDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    scheduleGrid.AddItem(dialog.Monitor, true);
                    scheduleGrid.ApplyColumnWidths();
                    dialog.Monitor.Subscribe(OnMonitorEvent);
                    scheduleGrid.UpdateItemStatus(dialog.Monitor, dialog.Monitor.LastEvent);
                    SessionLogger.Persist();
                }
            }
        }

        private void OnRemoveClick(object sender, EventArgs e)
        {
            PowerMonitor monitor = scheduleGrid.GetCurrentItem();
            if (monitor == null)
            {
                // With nothing selected there is only a warning beep.
                SessionLogger.BeepWarning();
                return;
            }

            ClientViewForm view;
            // The view is closed first; OnClientViewClosed drops it from clientViews.
            if (clientViews.TryGetValue(monitor, out view))
            {
                view.Close();
            }

            // Unsubscribed before the row goes, so later status events from this monitor no longer
            // reach the grid.
            monitor.Unsubscribe(OnMonitorEvent);
            scheduleGrid.RemoveItem(monitor);
            SessionLogger.Entries.Remove(monitor);
            // A removed client stops polling its agent.
            monitor.SetEnabled(false);
            // Saved last, after the client has left Entries, so the file no longer lists it.
            SessionLogger.Persist();
        }

        private void OnEnabledCheckedChanged(object sender, EventArgs e)
        {
            // The one box applies to every client at once.
            scheduleGrid.SetAllEnabled(enabledCheckBox.Checked);
            SessionLogger.Persist();
        }

        private void OnSettingsClick(object sender, EventArgs e)
        {
            using (SettingsDialog dialog = new SettingsDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SessionLogger.Persist();
                    scheduleGrid.RefreshControls();
                    foreach (ClientViewForm view in clientViews.Values)
                    {
                        view.RefreshAll();
                    }
                }
            }
        }

        private void OnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            // Other power modes are ignored. The views are touched only on the UI thread, hence
            // the invoke.
            if (e.Mode == PowerModes.Suspend)
            {
                DialogHelper.InvokeOnUiThread(this, () => SetViewsSuspended(true));
            }
            else if (e.Mode == PowerModes.Resume)
            {
                DialogHelper.InvokeOnUiThread(this, () => SetViewsSuspended(false));
            }
        }

        private void OnSessionEnding(object sender, SessionEndingEventArgs e)
        {
            // Treated like a suspend: the open views are saved as open and disabled.
            DialogHelper.InvokeOnUiThread(this, () => SetViewsSuspended(true));
        }

        // Going down, the open views are remembered as open and saved; coming back, they are
        // enabled again.
        private void SetViewsSuspended(bool suspended)
        {
            foreach (ClientViewForm view in clientViews.Values)
            {
                view.SetSuspended(suspended);
                view.SetAllFormsEnabled(!suspended);
            }

            // Only going down saves; resuming changes nothing on disk.
            if (suspended)
            {
                SessionLogger.Persist();
            }
        }

        private void InitializeComponent()
        {
            scheduleGrid = new ScheduleGrid();
            buttonPanel = new FlowLayoutPanel();
            addButton = new Button();
            removeButton = new Button();
            enabledCheckBox = new CheckBox();
            settingsButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(scheduleGrid)).BeginInit();
            buttonPanel.SuspendLayout();
            SuspendLayout();
            addButton.AutoSize = true;
            addButton.Text = StringTable.AddText();
            addButton.Click += OnAddClick;
            removeButton.AutoSize = true;
            removeButton.Text = StringTable.RemoveText();
            removeButton.Click += OnRemoveClick;
            enabledCheckBox.AutoSize = true;
            enabledCheckBox.Text = StringTable.EnabledCheckBoxText();
            settingsButton.AutoSize = true;
            settingsButton.Text = StringTable.coa();
            settingsButton.Click += OnSettingsClick;
            buttonPanel.AutoSize = true;
            buttonPanel.Dock = DockStyle.Top;
            buttonPanel.Controls.Add(addButton);
            buttonPanel.Controls.Add(removeButton);
            buttonPanel.Controls.Add(enabledCheckBox);
            buttonPanel.Controls.Add(settingsButton);
            scheduleGrid.AllowUserToAddRows = false;
            scheduleGrid.AllowUserToDeleteRows = false;
            scheduleGrid.AllowUserToResizeRows = false;
            scheduleGrid.MultiSelect = false;
            scheduleGrid.RowHeadersVisible = false;
            scheduleGrid.Dock = DockStyle.Fill;
            Controls.Add(scheduleGrid);
            Controls.Add(buttonPanel);
            ClientSize = new Size(800, 300);
            Text = StringTable.AppNameFull();
            FormClosing += OnFormClosing;
            Load += OnFormLoad;
            ((System.ComponentModel.ISupportInitialize)(scheduleGrid)).EndInit();
            buttonPanel.ResumeLayout(false);
            buttonPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
