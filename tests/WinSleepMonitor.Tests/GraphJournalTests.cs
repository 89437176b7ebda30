/*
 * Drives the client view's power graph and its sleep journal through their own controls, reached
 * by reflection from the harness's view. Tests tick boxes or set spinners and pickers, then check
 * Graph's range and policy lists, the Chart's series, legends and chart area, and the journal's
 * grid and panes. Modal windows opened by a click, such as the custom-policies dialog and the
 * save-file dialog, are answered by a 50 ms timer. The timer polls Application.OpenForms, stops
 * itself once it has found its window, fills it and presses AcceptButton, which lets the blocked
 * click return. The journal is opened with sleepJournalButton and found as the only open
 * SleepJournalForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using App.Configuration;
using Localization;
using Xunit;

namespace WinSleepMonitor.Tests
{
    /// <summary>
    /// The client view's power graph and the sleep journal used as a user would, each through the
    /// boxes and windows the program joins them with.
    /// </summary>
    public class GraphJournalTests : WindowHarness
    {
        /// <summary>
        /// Read again by reflection on every use, so each access sees the control the view holds
        /// right now.
        /// </summary>
        private TimeSeriesGraphControl Graph
        {
            get { return Field<TimeSeriesGraphControl>(view, "graphControl"); }
        }

        private Chart Chart
        {
            get { return Field<Chart>(Graph, "Chart"); }
        }

        private T GraphControl<T>(string name)
        {
            return Field<T>(Graph, name);
        }

        private Series PowerStates
        {
            // FindByName gives null when the series is not on the chart, so a null PowerStates
            // means the power-state series is hidden. The name is the localized StringTable text.
            get { return Chart.Series.FindByName(StringTable.PowerState()); }
        }

        private SleepJournalForm OpenJournal()
        {
            Field<Button>(view, "sleepJournalButton").PerformClick();
            // Single throws when no journal is open or more than one is, which keeps a journal
            // left open by another step from being picked up.
            return Application.OpenForms.OfType<SleepJournalForm>().Single();
        }

        private static void Invoke(object target, string method, params object[] args)
        {
            // Runs a non-public handler such as OnDoubleClick or OnCellDoubleClick directly,
            // without real mouse input.
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        [Fact]
        public void TheDaysBoxSetsHowManyDaysUpToTodayTheGraphShows()
        {
            NumericUpDown days = GraphControl<NumericUpDown>("UpDownDaysBack");
            // Mono draws a right-aligned spinner's number outside its box.
            Assert.Equal(HorizontalAlignment.Left, days.TextAlign);
            // With last date D and two days, the range is D-1 to D. The X axis runs from D-2 to
            // D+1, one day wider than the range on each side.
            days.Value = 2;

            // "Today" is the session's last date, not the machine clock.
            DateTime today = Session.GetLastDate().Date;
            Assert.Equal(today.AddDays(-1), Graph.RangeStart);
            Assert.Equal(today, Graph.RangeEnd);
            Assert.Equal(today.AddDays(-2).ToOADate(), Chart.ChartAreas[0].AxisX.Minimum);
            Assert.Equal(today.AddDays(1).ToOADate(), Chart.ChartAreas[0].AxisX.Maximum);
        }

        [Fact]
        public void WithoutTodayThePickedStartDateDrivesTheRangeAndTodayBringsItBack()
        {
            CheckBox today = GraphControl<CheckBox>("checkBoxUseOnToday");
            DateTimePicker start = GraphControl<DateTimePicker>("dateTimePickerRangeStart");
            DateTime lastDay = Session.GetLastDate().Date;

            today.Checked = false;
            Assert.True(start.Enabled);
            // With today unticked, the picked start fixes RangeStart and RangeEnd is start + Days
            // - 1. Here that is lastDay-1 + Days-1 = lastDay + Days - 2, and the ControlLight
            // background marks this mode.
            start.Value = lastDay.AddDays(-1);
            Assert.Equal(lastDay.AddDays(-1), Graph.RangeStart);
            Assert.Equal(lastDay.AddDays(Graph.Days - 2), Graph.RangeEnd);
            Assert.Equal(SystemColors.ControlLight, Chart.ChartAreas[0].BackColor);

            // Ticking today disables the picker and anchors the end at lastDay, so the start moves
            // back to lastDay + 1 - Days.
            today.Checked = true;
            Assert.False(start.Enabled);
            Assert.Equal(lastDay, Graph.RangeEnd);
            Assert.Equal(lastDay.AddDays(1 - Graph.Days), Graph.RangeStart);
        }

        [Fact]
        public void ZoomModeFreezesTheGraphAndLocksTheRangeUntilLeft()
        {
            CheckBox zoom = GraphControl<CheckBox>("zoomCheckBox");
            CheckBox today = GraphControl<CheckBox>("checkBoxUseOnToday");
            ChartArea area = Chart.ChartAreas[0];
            // The bar count is taken before zoom, so the assertion after SleepAndWake shows no bar
            // was added while zoomed.
            int bars = PowerStates.Points.Count;

            // Entering zoom unticks today, disables all three range inputs, makes both axes
            // zoomable with X selection, and turns the area Khaki.
            zoom.Checked = true;
            Assert.False(today.Checked);
            Assert.False(today.Enabled || GraphControl<NumericUpDown>("UpDownDaysBack").Enabled || GraphControl<DateTimePicker>("dateTimePickerRangeStart").Enabled);
            Assert.True(area.AxisX.ScaleView.Zoomable && area.CursorX.IsUserSelectionEnabled && area.AxisY.ScaleView.Zoomable);
            Assert.Equal(Color.Khaki, area.BackColor);
            SleepAndWake();
            Assert.Equal(bars, PowerStates.Points.Count);

            zoom.Checked = false;
            Assert.True(today.Checked && today.Enabled);
            Assert.False(Chart.ChartAreas[0].AxisX.ScaleView.Zoomable);
            // Leaving zoom redraws the graph: three bars, including the sleep and wake made while
            // it was frozen.
            Assert.Equal(3, PowerStates.Points.Count);
        }

        [Fact]
        public void TheLegendBoxRemovesAndRestoresTheLegend()
        {
            CheckBox legend = GraphControl<CheckBox>("showLegendCheckBox");
            CheckBox defaults = GraphControl<CheckBox>("defaultsCheckBox");
            // In this test the defaults box is enabled only while the view differs from the
            // default. Hiding the legend enables and unticks it, and showing the legend ticks and
            // disables it again.
            Assert.True(legend.Checked && defaults.Checked);

            legend.Checked = false;
            Assert.Empty(Chart.Legends);
            Assert.True(defaults.Enabled && !defaults.Checked);

            legend.Checked = true;
            Assert.Single(Chart.Legends);
            Assert.NotEmpty(Chart.Legends[0].CustomItems);
            Assert.True(defaults.Checked && !defaults.Enabled);
        }

        [Fact]
        public void ThePowerStateAndStayAwakeBoxesShowAndHideTheirSeries()
        {
            // The stay-awake series needs a recorded stay-awake policy, so the test pauses first
            // and pumps until Session.Usage holds one.
            AnswerYes(() => Field<Button>(view, "pauseButton").PerformClick());
            PumpUntil(() => Session.Usage.StayAwakePolicies.Any());
            CheckBox stayAwake = GraphControl<CheckBox>("stayAwakeCheckBox");
            CheckBox powerState = GraphControl<CheckBox>("powerStateCheckBox");
            Assert.Null(Chart.Series.FindByName(StringTable.SeriesStayAwakePolicy()));

            stayAwake.Checked = true;
            powerState.Checked = false;

            // The test waits because the stay-awake points need not be there straight after the
            // box is ticked.
            PumpUntil(() => Chart.Series.FindByName(StringTable.SeriesStayAwakePolicy()).Points.Count > 0);
            Assert.Null(PowerStates);
            Assert.NotEmpty(Chart.Series.FindByName(StringTable.SeriesStayAwakePolicyProgram()).Points);
            Assert.Contains(StringTable.SeriesStayAwakePolicy(), Graph.ShownPolicies);
            Assert.DoesNotContain(StringTable.PowerState(), Graph.ShownPolicies);
        }

        [Fact]
        public void TheDefaultsBoxShowsTheDefaultSeriesAgain()
        {
            CheckBox defaults = GraphControl<CheckBox>("defaultsCheckBox");
            GraphControl<CheckBox>("stayAwakeCheckBox").Checked = true;
            GraphControl<CheckBox>("powerStateCheckBox").Checked = false;
            GraphControl<CheckBox>("showLegendCheckBox").Checked = false;
            Assert.True(defaults.Enabled && !defaults.Checked);

            defaults.Checked = true;

            // ShownPolicies is compared without order, but the chart's series must be exactly the
            // power states first and then the program policy.
            Assert.Equal(new[] { StringTable.PowerState(), StringTable.SeriesStayAwakePolicyProgram() }.OrderBy(k => k), Graph.ShownPolicies.OrderBy(k => k));
            Assert.Equal(new[] { StringTable.PowerState(), StringTable.SeriesStayAwakePolicyProgram() }, Chart.Series.Select(s => s.Name));
            Assert.Single(Chart.Legends);
            Assert.True(GraphControl<CheckBox>("powerStateCheckBox").Checked && !GraphControl<CheckBox>("stayAwakeCheckBox").Checked);
            Assert.False(defaults.Enabled);
        }

        [Fact]
        public void APolicyUntickedInThePoliciesDialogLeavesTheGraphAndItsList()
        {
            // The query must get a reply; its text is passed to the agent as it stands.
            const string policy = "Backup";
            // A named policy starts on the client, as a user makes it happen at the agent stand-in.
            Assert.NotNull(monitor.Query("Policy N 60 " + policy));
            // The test waits until the policy's first span has started before the session's last
            // date, so the series has points to draw.
            PumpUntil(() => Session.PolicySpans.ContainsKey(policy) && Session.GetLastDate() > Session.PolicySpans[policy].First().Start);
            // GraphSettings and RefreshPolicyChecks put the new policy into policiesCheckedListBox
            // and make the manage button visible, as asserted next.
            Graph.GraphSettings = true;
            Graph.RefreshPolicyChecks();
            CheckedListBox list = GraphControl<CheckedListBox>("policiesCheckedListBox");
            Button manage = GraphControl<Button>("addPoliciesButton");
            Assert.True(manage.Visible);
            // Ticking the policy adds a series whose name is GraphSeriesKeySuffix followed by the
            // policy name.
            list.SetItemChecked(list.Items.IndexOf(policy), true);
            Assert.NotEmpty(Chart.Series.FindByName(StringTable.GraphSeriesKeySuffix() + policy).Points);

            bool wasTicked = false;
            // The timer records whether the dialog showed the policy ticked, unticks it and
            // accepts. Stopping first makes sure the dialog is answered only once, and
            // manage.PerformClick blocks until it closes.
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                answer.Tick += (s, e) =>
                {
                    ManageCustomPoliciesDialog dialog = Application.OpenForms.OfType<ManageCustomPoliciesDialog>().SingleOrDefault();
                    if (dialog != null && dialog.Visible)
                    {
                        answer.Stop();
                        CheckedListBox policies = Field<CheckedListBox>(dialog, "policyList");
                        wasTicked = policies.GetItemChecked(policies.Items.IndexOf(policy));
                        policies.SetItemChecked(policies.Items.IndexOf(policy), false);
                        ((Button)dialog.AcceptButton).PerformClick();
                    }
                };
                answer.Start();
                manage.PerformClick();
            }

            // Unticking in the dialog must move the key from ShownPolicies to HiddenPolicies, drop
            // its series and remove the name from the graph's own list.
            Assert.True(wasTicked);
            Assert.Contains(StringTable.GraphSeriesKeySuffix() + policy, Graph.HiddenPolicies);
            Assert.DoesNotContain(StringTable.GraphSeriesKeySuffix() + policy, Graph.ShownPolicies);
            Assert.Null(Chart.Series.FindByName(StringTable.GraphSeriesKeySuffix() + policy));
            Assert.DoesNotContain(policy, list.Items.Cast<string>());
        }

        [Fact]
        public void ADoubleClickOnABarOpensTheJournalAtTheBarsStart()
        {
            SleepAndWake();
            PumpUntil(() => PowerStates.Points.Count == 3);
            DataPoint last = PowerStates.Points[2];
            Chart.HitTest(0, 0);
            RectangleF plot = Field<RectangleF>(Chart, "plot");
            ChartArea area = Chart.ChartAreas[0];
            // Where the stand-in draws the bar: its time across, its day upwards.
            int x = (int)Math.Round(plot.Left + (last.YValues[0] - area.AxisY.Minimum) / (area.AxisY.Maximum - area.AxisY.Minimum) * plot.Width);
            int y = (int)Math.Round(plot.Bottom - (last.XValue - area.AxisX.Minimum) / (area.AxisX.Maximum - area.AxisX.Minimum) * plot.Height);
            // As an example, a bar whose time lies halfway between the Y-axis bounds lands at
            // plot.Left + plot.Width / 2. The hit test there must return power-state point 2.
            HitTestResult hit = Chart.HitTest(x, y);
            Assert.Same(PowerStates, hit.Series);
            Assert.Equal(2, hit.PointIndex);

            // EventArgs.Empty carries no position, so the cursor is moved onto the bar before the
            // handler runs.
            System.Windows.Forms.Cursor.Position = Chart.PointToScreen(new Point(x, y));
            Invoke(Chart, "OnDoubleClick", EventArgs.Empty);

            SleepJournalForm journal = Application.OpenForms.OfType<SleepJournalForm>().Single();
            SleepJournalGridView grid = Field<SleepJournalGridView>(journal, "grdEvents");
            // The journal must open with the double-clicked bar's row current, and that row's date
            // must be the time of activity 2.
            Assert.Equal(2, grid.CurrentRow.Index);
            Assert.Equal(Session.Activities[2].Time(), grid.GetRowDate(grid.CurrentRow.Index));
        }

        [Fact]
        public void TheJournalsDatePickerAndItsRowsFollowEachOther()
        {
            SleepAndWake();
            SleepJournalForm journal = OpenJournal();
            SleepJournalGridView grid = Field<SleepJournalGridView>(journal, "grdEvents");
            DateTimePicker date = Field<DateTimePicker>(journal, "grdDate");

            // Moving the current row sets the date picker to that row's time, and setting the
            // picker to a day selects that day's first row.
            grid.CurrentCell = grid.Rows[2].Cells[0];
            Assert.Equal(Session.Activities[2].Time(), date.Value);

            date.Value = Session.Activities[0].Time().Date;
            Assert.Equal(0, grid.CurrentRow.Index);
        }

        [Fact]
        public void TheDetailsBoxShowsThePaneWithTheCurrentRowsText()
        {
            SleepAndWake();
            SleepJournalForm journal = OpenJournal();
            SleepJournalGridView grid = Field<SleepJournalGridView>(journal, "grdEvents");
            CheckBox details = Field<CheckBox>(journal, "chkTextDetails");
            Panel pane = Field<Panel>(journal, "PnlDetails");
            RichTextBox text = Field<RichTextBox>(journal, "txtEvent");
            Assert.False(details.Checked);
            // The details pane is added to and removed from journal.Controls, not just hidden, so
            // membership is what the test checks.
            Assert.DoesNotContain(pane, journal.Controls.Cast<Control>());
            grid.CurrentCell = grid.Rows[1].Cells[0];

            details.Checked = true;
            Assert.Equal(1, grid.CurrentRow.Index);
            Assert.Contains(pane, journal.Controls.Cast<Control>());
            Assert.Equal(Session.Activities[1].Text, text.Text.Trim());
            Assert.True(monitor.Settings.ShowLegend);

            details.Checked = false;
            Assert.DoesNotContain(pane, journal.Controls.Cast<Control>());
            // Once the pane is gone, the footer fills the space.
            Assert.Equal(DockStyle.Fill, Field<Panel>(journal, "pnlFooter").Dock);
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            // Lists every nested control, depth first, each parent before its children. The save
            // test uses it to find the name box inside the file dialog.
            return control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }

        [Fact]
        public void TheSaveButtonWritesTheRowsInTheGridsOrderToTheFileNamedInItsDialog()
        {
            SleepAndWake();
            SleepJournalForm journal = OpenJournal();
            SleepJournalGridView grid = Field<SleepJournalGridView>(journal, "grdEvents");
            // Sorting the first column descending means the file must list the activities in
            // reverse order.
            grid.Sort(grid.Columns[0], ListSortDirection.Descending);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");

            // The file dialog is answered as a user would: a path typed as the name, then Save.
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                answer.Tick += (s, e) =>
                {
                    // The timer keeps ticking until a visible modal form holds a ComboBox showing
                    // the default file name, NameJournalCsv.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                    ComboBox name = dialog == null ? null : Descendants(dialog).OfType<ComboBox>().FirstOrDefault(c => c.Text == StringTable.NameJournalCsv());
                    if (name != null)
                    {
                        answer.Stop();
                        name.Text = file;
                        ((Button)dialog.AcceptButton).PerformClick();
                    }
                };
                answer.Start();
                Field<Button>(journal, "cmdGridSave").PerformClick();
            }

            // After saving, the journal must be enabled again and show the default cursor.
            Assert.Same(Cursors.Default, journal.Cursor);
            Assert.True(journal.Enabled);
            // The first comma field of each line must be an activity time in the invariant "s"
            // pattern, for example 2000-01-02T03:04:05. One line per activity with no header, read
            // as UTF-8.
            Assert.Equal(Session.Activities.AsEnumerable().Reverse().Select(a => a.Time().ToString("s", CultureInfo.InvariantCulture)),
                File.ReadAllLines(file, Encoding.UTF8).Select(l => l.Split(',')[0]));
            File.Delete(file);
        }

        [Fact]
        public void ADoubleClickOnAJournalRowMakesItsSleepBlinkInTheGraph()
        {
            SleepAndWake();
            PumpUntil(() => PowerStates.Points.Count == 3);
            SleepJournalForm journal = OpenJournal();
            SleepJournalGridView grid = Field<SleepJournalGridView>(journal, "grdEvents");

            // Double-clicks cell (0, 1), the second row of the journal.
            Invoke(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 1));

            PumpUntil(() => Chart.Annotations.Count > 0);
            // Only bar 1 turns yellow while the annotation is shown, and the last wait checks that
            // the highlight and annotation both go away.
            Assert.Equal(new[] { 1 }, Enumerable.Range(0, 3).Where(i => PowerStates.Points[i].Color == Color.Yellow));
            PumpUntil(() => Chart.Annotations.Count == 0 && PowerStates.Points[1].Color != Color.Yellow);
        }

        [Fact]
        public void AJournalRowLeavesZoomModeWhenThePowerStatesAreHidden()
        {
            SleepJournalForm journal = OpenJournal();
            SleepJournalGridView grid = Field<SleepJournalGridView>(journal, "grdEvents");
            CheckBox zoom = GraphControl<CheckBox>("zoomCheckBox");
            // Power states are hidden and zoom is on, so the row double-click must leave zoom and
            // restore today without showing the power-state series again.
            GraphControl<CheckBox>("powerStateCheckBox").Checked = false;
            zoom.Checked = true;

            Invoke(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0));

            Assert.False(zoom.Checked);
            Assert.True(GraphControl<CheckBox>("checkBoxUseOnToday").Checked);
            Assert.Null(PowerStates);
        }
    }
}
