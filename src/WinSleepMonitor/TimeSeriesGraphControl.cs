/*
 * Draws one monitored session as daily range bars, with the date on the X axis and the time of day
 * on the Y axis, and lets the user pick which power-state and stay-awake policy series appear.
 * SetData stores the session and the default range, then loads the saved graph settings;
 * RefreshView fills the chart under a lock named after the monitor. It goes through
 * SynchronizeChartDataAsync, which recomputes the date range, rebuilds the series and splits every
 * span into one bar per day. The checkboxes in the settings panel add or remove series keys in
 * ShownPolicies and redraw. BusyFlag guards keep state written by code from being handled as user
 * input. HighlightRange blinks matching sleep bars on a timer until StopAnimationIfNeeded restores
 * their colours.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Localization;
using App.Configuration;
using Data;

namespace WinSleepMonitor
{
	public class TimeSeriesGraphControl : UserControl
	{
		/// <summary>
		/// Used by the chart double-click handler to open the journal at the start time of the
		/// clicked power-state bar.
		/// </summary>
		internal ClientViewForm OwnerView;

		/// <summary>
		/// Default background of the chart area, read after every rebuild and restored by
		/// SetGraphZoomModeAppearance while the "today" checkbox is checked.
		/// </summary>
		Color originalChartColor;
		/// <summary>
		/// Set by SetData; almost every method reads it, so SetData must run before any refresh,
		/// rebuild or settings call.
		/// </summary>
		MonitorSession machine;
		/// <summary>
		/// First and last day of the shown range, both inclusive; RangeStart and RangeEnd return
		/// only their date parts.
		/// </summary>
		DateTime firstDate;
		DateTime lastDate;
		/// <summary>
		/// Non-null only while a blink animation runs; RefreshView then stops the animation instead
		/// of reloading the chart.
		/// </summary>
		BlinkState tickingPoints;

		private IContainer components;
		private Chart Chart;
		private DateTimePicker dateTimePickerRangeStart;
		private CheckBox zoomCheckBox;
		private Label labelRangeStart;
		private Label labelDaysBack;
		private BetterNumericUpDown UpDownDaysBack;
		private CheckBox checkBoxUseOnToday;
		private Timer blinkTimer;
		private Panel rangePanel;
		private Panel chartPanel;
		private Splitter splitInside;
		private Panel settingsPanelContainer;
		private CheckBox showHideSettingsCheckBox;
		private CheckBox showLegendCheckBox;
		private CheckBox defaultsCheckBox;
		private CheckBox powerStateCheckBox;
		private CheckBox combinedCheckBox;
		private CheckBox globalPolicyCheckBox;
		private CheckBox stayAwakeCheckBox;
		private Label checkedListBoxLabel;
		private CheckedListBox policiesCheckedListBox;
		private Button addPoliciesButton;
		private Label zoomWarningLabel;
		private Label utcOffsetLabel;
		private Label utcOffsetTimeZoneText;
		private ToolTip graphToolTip;

		/// <summary>
		/// Cap passed to TextTruncation.Truncate for the tooltip text of each data point.
		/// </summary>
		const int maxToolTipLength = 500;

		//
		// Constructor.
		//
		//

		public TimeSeriesGraphControl()
		{
			// Only builds the controls; the chart stays empty until SetData and a refresh supply a
			// session.
			InitializeComponent();
		}

        //
        // Minor utility functions.
        //
        //

        /// <summary>
        /// Marks which bar types have points in the chart.
        /// </summary>
        bool[] originalFlags = new bool[8];

        /// <summary>
        /// Holds the "today" checkbox state from the moment zooming was switched on, so SetZoomMode
        /// can restore it when zooming is switched off.
        /// </summary>
        bool originalUsingExplicitEnd = true;

        /// <summary>
        /// While busy, RefreshView returns at once; it is internal so callers can hold off redraws
        /// during batch changes.
        /// </summary>
        internal BusyFlag RefreshGuard = new BusyFlag();
        /// <summary>
        /// Set while the chart fill writes the range-start picker, so OnRangeStartChanged ignores
        /// the ValueChanged event that write raises.
        /// </summary>
        BusyFlag dateSyncGuard = new BusyFlag();
        bool showLegend = true;
        /// <summary>
        /// Set while code writes checkbox states, so the CheckedChanged handlers skip those writes
        /// and do not redraw or change the series lists.
        /// </summary>
        BusyFlag checkBoxGuard = new BusyFlag();
        /// <summary>
        /// Set while OnPolicyItemCheck applies a check state itself, so the nested ItemCheck event
        /// that this raises is ignored.
        /// </summary>
        BusyFlag itemCheckGuard = new BusyFlag();

        /// <summary>
        /// Generates a policy-containing series key for the given device name.
        /// </summary>
        string GetDeviceSeriesKey(string deviceName)
        {
            // The string from GraphSeriesKeySuffix is placed in front of the device name. All
            // series names and entries in ShownPolicies and HiddenPolicies go through here, so
            // they match each other.
            return StringTable.GraphSeriesKeySuffix() + deviceName;
        }

        /// <summary>
        /// Updates the visibility of tooltips in the chart depending on the application preferences.
        /// </summary>
        internal void UpdateTooltipState()
        {
            // The same setting also decides the axis, legend and point tooltips, which are only
            // built during a fill, so a redraw is needed.
            graphToolTip.Active = SessionLogger.CurrentSettings.ShowToolTips;
            RefreshView();
        }

        /// <summary>
        /// ShownPolicies holds the series keys that are drawn; HiddenPolicies holds keys excluded
        /// from the policy list. Both are replaced wholesale from the session settings.
        /// </summary>
        internal List<string> ShownPolicies = new List<string>();
        internal List<string> HiddenPolicies = new List<string>();
        /// <summary>
        /// Only edits ShownPolicies, adding a key at most once and removing it when present;
        /// HiddenPolicies is never touched here.
        /// </summary>
        void SetSeriesVisibility(string seriesKey, bool visible)
        {
            if (visible)
            {
                if (!ShownPolicies.Contains(seriesKey)) ShownPolicies.Add(seriesKey);
            }
            else
            {
                if (ShownPolicies.Contains(seriesKey)) ShownPolicies.Remove(seriesKey);
            }
        }

        /// <summary>
        /// Switches every named policy key from PolicySpans plus the stay-awake series on or off
        /// together. The power-state and program series keep their state.
        /// </summary>
        internal void SetAllPoliciesShown(bool visible)
        {
            foreach (string device in machine.PolicySpans.Keys)
            {
                if (!MonitorSession.IsDeviceOrPowerRequest(device))
                {
                    string seriesKey = GetDeviceSeriesKey(device);
                    SetSeriesVisibility(seriesKey, visible);
                }
            }
            SetSeriesVisibility(StringTable.SeriesStayAwakePolicy(), visible);
        }

        /// <summary>
        /// The power-state, program, stay-awake and global-policy keys depend only on
        /// ShownPolicies. Any other key must also be absent from HiddenPolicies: a named key in
        /// both lists gives false.
        /// </summary>
        bool IsDeviceVisible(string seriesKey)
        {
            if ((seriesKey == StringTable.PowerState()) ||
                (seriesKey == StringTable.SeriesStayAwakePolicyProgram()) ||
                (seriesKey == StringTable.SeriesStayAwakePolicy()) ||
                (seriesKey == GetDeviceSeriesKey(StringTable.GlobalPolicyName())) ||
                !HiddenPolicies.Contains(seriesKey)) return ShownPolicies.Contains(seriesKey);
            else return false;
        }

        /// <summary>
        /// Example: at 14:30 session time on day D, the range becomes D-4 at midnight through D
        /// 14:30. The session is assigned first because FetchMachineSettings may raise control
        /// events that read it.
        /// </summary>
        internal void SetData(MonitorSession machine)
        {
            this.machine = machine;
            // Default range start is 4 days ago beginning of day, default end is now.
            firstDate = LocalTime.AddDays(-4).Date;
            lastDate = LocalTime;

            FetchMachineSettings();
        }

        internal void ClearHighlight()
        {
            // Restores any blinking points to their original colour and removes the arrow
            // annotations.
            StopAnimationIfNeeded();
        }

        void FetchMachineSettings()
        {
            ProgramSettings settings = machine.GetSettings();
            {
                // Writing the up-down value raises OnDaysChanged when the value changes, which
                // recomputes the range and redraws using the session stored just before.
                Days = settings.GraphDays;
                ShownPolicies = settings.GraphSeriesVisible();
                HiddenPolicies = settings.GraphSeriesExcluded();
                showLegend = settings.ColorfulSleepJournal;
                // Writing this checkbox raises OnGraphSettingsChanged when the value changes,
                // which shows or hides the settings panel.
                GraphSettings = settings.ShowWakeSchedulesHelp;
            }

        }

        /// <summary>
        /// Populates the chart series collection according to current settings.
        /// </summary>
        internal void RebuildChart()
        {
            //
            // Create the chart area, which sets up the axes.
            //
            foreach (ChartArea area in Chart.ChartAreas)
            {
                // A fresh chart area on every rebuild drops the previous scale view, cursors and
                // zoom along with the old area.
                area.Dispose();
            }
            Chart.ChartAreas.Clear();
            Chart.ChartAreas.Add(new ChartArea());
            // Captured from the new area so the zoom-mode colouring can return to the untinted
            // background.
            originalChartColor = Chart.ChartAreas[0].BackColor;

            // Runs before any series is added, so AddSeries can attach to the legend this creates.
            ResetLegend();

            //
            // Add the series that the settings and the data call for.
            //
            Chart.Series.Clear();
            // Must come after the new area is added; InitializeAxes does nothing when there is no
            // chart area.
            InitializeAxes();
            if (IsDeviceVisible(StringTable.PowerState()))
            {
                AddSeries(StringTable.PowerState());
            }


            //
            // Fill the controls.
            //

            foreach (string deviceName in machine.PolicySpans.Keys)
            {
                // Device and power-request keys get no series of their own; they appear only
                // through the combined and stay-awake usage series.
                if (!MonitorSession.IsDeviceOrPowerRequest(deviceName))
                {
                    
                    string seriesKey = GetDeviceSeriesKey(deviceName);

                    if (IsDeviceVisible(seriesKey))
                    {
                        AddSeries(GetDeviceSeriesKey(deviceName));
                    }
                }
            }

            if (IsDeviceVisible(StringTable.SeriesStayAwakePolicyProgram()))
            {
                AddSeries(StringTable.SeriesStayAwakePolicyProgram());
            }

            if (IsDeviceVisible(StringTable.SeriesStayAwakePolicy()))
            {
                AddSeries(StringTable.SeriesStayAwakePolicy());
            }

            // Applies the width-dependent plot margins to the freshly created area.
            AdjustPlotArea();
        }

        /// <summary>
        /// Mirrors FetchMachineSettings field by field, copying the current lists and flags into
        /// the settings object the session returns.
        /// </summary>
        internal void SaveSettings()
        {
            ProgramSettings graphSettings = machine.GetSettings();

            graphSettings.GraphDays = Days;
            graphSettings.GraphSeriesVisible(ShownPolicies);
            graphSettings.GraphSeriesExcluded(HiddenPolicies);

            graphSettings.ColorfulSleepJournal = showLegend;
            graphSettings.ShowWakeSchedulesHelp = GraphSettings;
        }

        void ResetLegend()
        {
            // Cleared on every rebuild; when showLegend is false no legend exists, so
            // SetLegendEntry adds nothing.
            Chart.Legends.Clear();
            if (showLegend)
            {
                // The legend name matches the one AddSeries assigns to each series.
                Chart.Legends.Add(new Legend { Name = StringTable.LegendName(), BackColor = Color.Transparent, Docking = Docking.Top });
            }
        }

        /// <summary>
        /// Return a nicely formatted chart and axis area.
        /// </summary>
        internal void InitializeAxes()
        {
            // Returns early when no chart area exists.
            if (Chart.ChartAreas.Count == 0) return;

            DateTime firstHour = this.firstDate.Date;
            DateTime lastHour = this.lastDate.Date;

            ChartArea area = Chart.ChartAreas[0];
            Axis xAxis = area.AxisX;
            // The X axis gets one day of padding on each side. Example: for the range D-4 to D,
            // the axis runs from D-5 to D+1, and bars sit at midnight of each day.
            xAxis.Maximum = lastHour.Date.AddDays(1).ToOADate();
            xAxis.Minimum = firstHour.Date.AddDays(-1).ToOADate();
            // seconds range
            Axis yAxis = area.AxisY;
            // The Y axis covers exactly the 24 hours of the first day, because ToTimeOnFirstDate
            // moves every bar's times onto that date.
            yAxis.Minimum = firstHour.Date.ToOADate();
            yAxis.Maximum = firstHour.Date.AddDays(1).ToOADate();

            area.AxisX.IsLabelAutoFit = false;

            // When tooltips are turned off, both axis tooltips are set to the empty string.
            bool showingTimeStampsInsteadOfDates = SessionLogger.CurrentSettings.ShowToolTips;

            // time values deserve tooltip explaining the time zone convention in the graph
            area.AxisY.LabelStyle.Format = StringTable.GraphTimeFormat();
            area.AxisY.ToolTip = showingTimeStampsInsteadOfDates ? StringTable.GraphTimeToolTip() : string.Empty;
            area.AxisX.LabelStyle.Format = StringTable.GraphDateFormat();
            area.AxisX.ToolTip = showingTimeStampsInsteadOfDates ? StringTable.GraphDateToolTip() : string.Empty;
            // Hides the labels at the padded ends of the X axis, so only the days inside the range
            // carry a label.
            area.AxisX.LabelStyle.IsEndLabelVisible = false;

            // Days on x axis
            area.AxisX.IntervalType = DateTimeIntervalType.Days;
            area.AxisX.IntervalOffsetType = DateTimeIntervalType.Days;
            area.AxisX.IntervalAutoMode = IntervalAutoMode.FixedCount;

            // Hours on y axis
            area.AxisY.IntervalType = DateTimeIntervalType.Hours;

            // The grid, tick marks and labels all repeat every single day, so each bar column gets
            // its own date label.
            area.AxisX.MajorGrid.Interval = 1;
            area.AxisX.MajorGrid.IntervalOffsetType = DateTimeIntervalType.Days;
            area.AxisX.MajorGrid.IntervalType = DateTimeIntervalType.Days;

            area.AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Days;
            area.AxisX.MajorTickMark.Interval = 1;
            area.AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Days;
            area.AxisX.LabelStyle.IntervalOffsetType = DateTimeIntervalType.Days;
            area.AxisX.LabelStyle.Interval = 1;
            area.AxisX.LabelStyle.Angle = 0;

            // Setting the minimum and maximum auto-fit sizes equal pins the Y label font to the X
            // label font size.
            area.AxisY.LabelAutoFitMinFontSize = area.AxisY.LabelAutoFitMaxFontSize = (int)(area.AxisX.LabelStyle.Font.Size);

            area.AxisX.MajorGrid.LineColor = Color.LightGray;
            area.AxisY.MajorGrid.LineColor = Color.LightGray;
        }

        /// <summary>
        /// Indexed by (int)BarType: eight colours for the eight values from Awake to
        /// StayAwakeProgram.
        /// </summary>
        private Color[] graphColorsForType = { Color.DarkGreen, Color.Red, Color.Tan, Color.Gray, Color.CornflowerBlue, Color.BlueViolet, Color.Lime, Color.LightPink };

        /// <summary>
        /// MinBarType and Awake share the value 0; MaxBarType is 8, the length of originalFlags and
        /// of the colour table.
        /// </summary>
        public enum BarType { MinBarType, Awake = MinBarType, Hibernating, Sleeping, Unknown, SinglePolicy, ManyPolicies, StayAwake, StayAwakeProgram, MaxBarType };

        public enum SeriesType { PowerState, PolicyEnabled };

        /// <summary>
        /// Adds the custom legend items in BarType order. Each item is added only for a bar type
        /// that the latest fill actually drew.
        /// </summary>
        void AssertDataPointsContainLegendColors()
        {
            SetLegendEntry(BarType.MinBarType, StringTable.LegendAwakeFormat(), StringTable.LegendAwakeTooltip());
            SetLegendEntry(BarType.Hibernating, StringTable.LegendHibernatingFormat(), StringTable.LegendHibernatingTooltip());
            SetLegendEntry(BarType.Sleeping, StringTable.LegendSleepingFormat(), StringTable.LegendSleepingTooltip());
            SetLegendEntry(BarType.Unknown, StringTable.LegendUnknownFormat(), StringTable.LegendUnknownTooltip());
            SetLegendEntry(BarType.SinglePolicy, StringTable.LegendSinglePolicyFormat(), StringTable.LegendSinglePolicyTooltip());
            SetLegendEntry(BarType.ManyPolicies, StringTable.LegendManyPoliciesFormat(), StringTable.LegendManyPoliciesTooltip());
            SetLegendEntry(BarType.StayAwake, StringTable.LegendStayAwakeFormat(), StringTable.LegendStayAwakeTooltip());
            SetLegendEntry(BarType.StayAwakeProgram, StringTable.LegendStayAwakeProgramFormat(), StringTable.LegendStayAwakeProgramTooltip());
        }

        void SetLegendEntry(BarType type, string format, string tooltip)
        {
            // The flag is set when a bar of this type is added and cleared at the start of every
            // fill.
            if (originalFlags[(int)type])
            {
                if (Chart.Legends != null && Chart.Legends.Count > 0)
                {
                    // Custom items are used because every series is hidden from the legend and
                    // bars are coloured per point, so the legend is keyed by colour.
                    LegendItemsCollection legendCollection = Chart.Legends[0].CustomItems;
                    int index = legendCollection.Add(graphColorsForType[(int)type], format);
                    legendCollection[index].BackGradientStyle = GradientStyle.HorizontalCenter;
                    if (SessionLogger.CurrentSettings.ShowToolTips)
                        legendCollection[index].ToolTip = tooltip;
                }
            }
        }

        /// <summary>
        /// Hibernating, Suspended and Awake map to their own bar types; every other state maps to
        /// Unknown.
        /// </summary>
        static BarType GetBarType(MachinePowerState state)
        {
            switch (state)
            {
                case MachinePowerState.Hibernating:
                    return BarType.Hibernating;
                case MachinePowerState.Suspended:
                    return BarType.Sleeping;
                case MachinePowerState.Awake:
                    return BarType.MinBarType;
                default:
                    return BarType.Unknown;
            }
        }

        Series AddSeries(string seriesKey)
        {
            // The series name is the key, and the bar-creation code later finds the series by that
            // name.
            Series series = Chart.Series.Add(seriesKey);
            // Hidden so that only the colour-keyed custom items appear in the legend.
            series.IsVisibleInLegend = false;
            
            if (showLegend) series.Legend = StringTable.LegendName();
            series.ChartType = SeriesChartType.RangeBar;
            series.YValuesPerPoint = 2;  // must match number of Y values in updating call
            // Applies the point-width custom property when the series is created; AdjustPlotArea
            // reapplies it on resize.
            ScalePxToSeries(series);
            series.XValueType = ChartValueType.DateTime;
            series.YValueType = ChartValueType.DateTime;
            series.Points.Clear();

            
            return series;
        }

        // For clipped display, etc.
        DateTime ToTimeOnFirstDate(TimeSpan np)
        {
            // Keeps hours, minutes and seconds on the range's first date and drops the day count
            // and fractions. Example: 1.07:15:30.5 becomes RangeStart at 07:15:30.
            return new DateTime(RangeStart.Year,
                                RangeStart.Month,
                                RangeStart.Day,
                                np.Hours,
                                np.Minutes,
                                np.Seconds);
        }

        /// <summary>
        /// Adds one bar only when the series exists, the date lies within RangeStart to RangeEnd
        /// inclusive, and start is strictly before end, so zero-length spans are skipped.
        /// </summary>
        void CreateTimeScheduleChartEntryIfValid(string seriesName, BarType barType, string policyName, DateTime date, TimeSpan start, TimeSpan end)
        {
            Series chartSeries = Chart.Series.FindByName(seriesName);
            if (chartSeries != null && date >= RangeStart && date <= RangeEnd && start < end)
            {
                // Records that this bar type appeared, so the legend gets an entry for it.
                originalFlags[(int)barType] = true;
                DataPointCollection points = chartSeries.Points;
                // The X value is the day at midnight; the two Y values are the start and end times
                // moved onto the first day.
                int dataPointIndex = points.AddXY(date.Date, ToTimeOnFirstDate(start), ToTimeOnFirstDate(end));
                DataPoint point = points[dataPointIndex];
                point.Color = graphColorsForType[(int)barType];
                point.BorderColor = Color.Black;
                point.BackGradientStyle = GradientStyle.HorizontalCenter;

                // The tooltip names the policy and gives start and end in short time format; it is
                // empty when tooltips are off.
                string showingToolTipsInsteadOfDates = SessionLogger.CurrentSettings.ShowToolTips ?
                    String.Format(StringTable.ToolTipStateSpanFormat(), policyName, ToTimeOnFirstDate(start).ToString(StringTable.ShortTimeFormat()), ToTimeOnFirstDate(end).ToString(StringTable.ShortTimeFormat())) :
                    string.Empty;
              
                point.ToolTip = TextTruncation.Truncate(showingToolTipsInsteadOfDates, maxToolTipLength);
                // Keeps the real day and time offsets, because the Y values have lost their date;
                // double-click and highlighting read them back.
                point.Tag = new PointTag(barType, date, start, end);
            }
        }

        /// <summary>
        /// Splits one span into per-day bars. Example: D 22:00 to D+2 06:00 becomes D
        /// 22:00–23:59:59, D+1 00:00–23:59:59 and D+2 00:00–06:00. A span ending exactly at
        /// midnight produces a zero-length last bar, which is then skipped.
        /// </summary>
        void CreateTimeScheduleChartSeriesAndEntries(string seriesName, BarType barType, string eventType, DateTime start, DateTime end)
        {
            // The value is 00:00:00, the start of a day.
            TimeSpan oneBeforeMidnight = new TimeSpan(0, 0, 0);
            // 23:59:59 rather than 24 hours, because ToTimeOnFirstDate keeps only the Hours
            // component and 24 hours would wrap to 0.
            TimeSpan almostMidnight = new TimeSpan(23, 59, 59);

            // The difference in whole calendar days; zero means start and end fall on the same
            // day.
            TimeSpan span = end.Date - start.Date;

            if (span.TotalDays == 0) // Same day
            {
                CreateTimeScheduleChartEntryIfValid(seriesName, barType, eventType, start.Date, start.TimeOfDay, end.TimeOfDay);
            }
            else // Some number of days between.
            {
                CreateTimeScheduleChartEntryIfValid(seriesName, barType, eventType, start.Date, start.TimeOfDay, almostMidnight);
                // Draws the full days strictly between the first and last day; for a two-day
                // difference this is one day.
                for (int interveningDay = 1; interveningDay < span.TotalDays; interveningDay++)
                {
                    CreateTimeScheduleChartEntryIfValid(
                        seriesName,
                        barType,
                        eventType,
                        start.Date.AddDays(interveningDay),
                        oneBeforeMidnight,
                        almostMidnight);
                }
                CreateTimeScheduleChartEntryIfValid(seriesName, barType, eventType, end.Date, oneBeforeMidnight, end.TimeOfDay);
            }
        }

        void ScalePxToSeries(Series series)
        {
            // The width name and value come from StringTable and are set as a custom property on
            // the series.
            series.SetCustomProperty(StringTable.PointWidthProperty(), StringTable.PointWidthValue());
        }

        /// <summary>
        /// Updates Grid when user clicks the checkbox.
        /// </summary>
        void OnZoomChanged(object sender, EventArgs e)
        {
            // Switches the chart's cursor and zoom interaction to match the checkbox, then hides
            // the zoom warning.
            bool useExplicitRange = zoomCheckBox.Checked;
            SetZoomMode(useExplicitRange);
            SetAdditionalInfoLabelToWarningVisibility(false);
        }

        private void SetZoomMode(bool zoomable)
        {
            TimeSeriesGraphControl graph = this;
            if (zoomable)
            {
                // Unchecking "today" here raises OnUseTodayChanged, but its redraw returns early
                // because the zoom checkbox is already checked.
                originalUsingExplicitEnd = checkBoxUseOnToday.Checked;
                checkBoxUseOnToday.Checked = false; // interferes with zooming
            }
            else
            {
                checkBoxUseOnToday.Checked = originalUsingExplicitEnd; // restore previous setting
            }

            // While zooming, the day count and "today" controls are disabled. The start picker is
            // enabled only when neither zooming nor "today" is on.
            graph.UpDownDaysBack.Enabled = graph.checkBoxUseOnToday.Enabled = !zoomable;
            graph.dateTimePickerRangeStart.Enabled = !zoomable && !graph.checkBoxUseOnToday.Checked;
            graph.SetDataBetweenZoomAllowance(zoomable);
        }

        void SetDataBetweenZoomAllowance(bool enable)
        {
            // Works on chart area 0, so a rebuild must have created one first.
            ChartArea area = Chart.ChartAreas[0];

            area.CursorX.IsUserEnabled = enable;
            area.CursorX.IsUserSelectionEnabled = enable;
            // An interval of 0 lets the cursor and selection land on any position instead of
            // snapping to a grid.
            area.CursorX.Interval = 0;

            area.AxisX.ScaleView.Zoomable = enable;
            area.AxisX.ScrollBar.IsPositionedInside = true;
            area.AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.ResetZoom;
            area.AxisX.ScaleView.SmallScrollMinSize = 0;

            area.CursorY.IsUserEnabled = enable;
            area.CursorY.IsUserSelectionEnabled = enable;
            area.CursorY.Interval = 0;

            area.AxisY.ScaleView.Zoomable = enable;
            area.AxisY.ScrollBar.IsPositionedInside = true;
            area.AxisY.ScrollBar.ButtonStyle = ScrollBarButtonStyles.ResetZoom;
            area.AxisY.ScaleView.SmallScrollMinSize = 0;

            // Leaving zoom clears both cursors with NaN and redraws; the rebuild creates a new
            // area, which resets the zoomed view.
            if (!enable)
            {
                area.CursorX.SetCursorPosition(double.NaN);
                area.CursorY.SetCursorPosition(double.NaN);
                RefreshView();
            }
            else
            {
                // Entering zoom only tints the background; the data stays as it is, because
                // RefreshView returns early while zooming.
                SetGraphZoomModeAppearance();
            }
        }

        internal DateTime RangeStart
        {
            get { return firstDate.Date; }
        }

        internal DateTime RangeEnd
        {
            get { return lastDate.Date; }
        }

        /// <summary>
        /// A day-level check: the entry counts when its date lies between RangeStart and RangeEnd,
        /// both ends included.
        /// </summary>
        bool IsInRange(TimedEntry entry)
        {
            if (entry.Time().Date >= RangeStart)
            {
                return entry.Time().Date <= RangeEnd;
            }
            return false;
        }

        /// <summary>
        /// The span counts when any of its days overlaps the range. Example: a span from D-6 to D-3
        /// overlaps the range D-4 to D.
        /// </summary>
        bool IsInRange(PolicySpan span)
        {
            return span.End.Date >= RangeStart && span.Start.Date <= RangeEnd;
        }

        void UpdateDatePickerLimits()
        {
            // Runs under the lock keyed by ChartDataLockName, the same key RefreshView uses for
            // the chart fill.
            SessionLogger.RunLocked(ChartDataLockName, new Action(ApplyDatePickerLimits));
        }

        /// <summary>
        /// Refreshes the time zone display and repopulates the chart for the current range.
        /// </summary>
        internal void RefreshView()
        {
            // Skipped entirely while RefreshGuard is busy.
            if (RefreshGuard.IsBusy()) return;

            TimeSpan utcOffsetNow = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
            TimeSpan dataUtcOffset = machine.UtcOffset;
            // The offset label appears only when the local UTC offset differs from the session's.
            // It then shows the current time in session time.
            bool showTimeZoneInformation = utcOffsetNow != dataUtcOffset;
            utcOffsetLabel.Visible = utcOffsetTimeZoneText.Visible = showTimeZoneInformation;
            if (showTimeZoneInformation)
            {
                utcOffsetTimeZoneText.Text = TextFormatter.FormatTimeOfDay(machine.ToSessionTime(DateTime.Now));
            }

            // While a blink runs, this call only stops it and restores colours; the chart data is
            // not reloaded.
            if (tickingPoints != null)
            {
                StopAnimationIfNeeded();
            }
            else
            {
                // Zoom mode keeps the current series so the zoomed view is not thrown away by a
                // rebuild.
                if (zoomCheckBox.Checked) return;

                SessionLogger.RunLocked(ChartDataLockName, new Action(SynchronizeChartDataAsync));
                // Must follow the fill, because it reads the bar-type flags that the fill sets.
                AssertDataPointsContainLegendColors();
                SetGraphZoomModeAppearance();
                Refresh();
            }
        }

        /// <summary>
        /// Precedence is program policy, then power request, then more than one shown named policy,
        /// else single. Example: two shown named policies give ManyPolicies, but if either is a
        /// program policy the result is StayAwakeProgram.
        /// </summary>
        BarType GetBarTypeForUsage(PolicyUsage entry)
        {
            bool hasAppOverrides = entry.Policies.Find(p => PolicyKeys.IsProgramPolicy(p)) != null;
            bool hasSystemOverrides = entry.Policies.Find(p => MonitorSession.IsPowerRequest(p)) != null;
            // Counts only policies that pass IsShownPolicy, so hidden or device entries do not
            // make a bar count as ManyPolicies.
            int appCount = entry.Policies.FindAll(IsShownPolicy).Count;

            BarType policyType;
            if (hasAppOverrides)
                policyType = BarType.StayAwakeProgram;
            else if (hasSystemOverrides)
                policyType = BarType.StayAwake;
            else if (appCount > 1)
                policyType = BarType.ManyPolicies;
            else
                policyType = BarType.SinglePolicy;

            return policyType;
        }

        /// <summary>
        /// Builds the bar tooltip from three groups joined by a break: shown named processes, the
        /// stay-awake notice when a power request is present, then device names. Hidden named
        /// policies are left out, so the result can be empty, and callers then draw nothing.
        /// </summary>
        string GetDeviceStayAwakePolicyNameMembershipForEvent(PolicyUsage entry)
        {
            List<string> namedProcesses = new List<string>();
            List<string> devices = new List<string>();
            bool hasOverrideForGlobalTimeout = false;

            foreach (string policy in entry.Policies)
            {
                // Power requests are tested first, so they never reach the device list even though
                // the device test also matches them.
                if (MonitorSession.IsPowerRequest(policy))
                    hasOverrideForGlobalTimeout = true;
                else if (MonitorSession.IsDeviceOrPowerRequest(policy))
                    devices.Add(PolicyKeys.GetDisplayName(policy));
                else if (!HiddenPolicies.Contains(GetDeviceSeriesKey(policy)))
                    namedProcesses.Add(policy);
            }

            string msg = string.Empty;
            if (namedProcesses.Count > 0)
            {
                msg = ((namedProcesses.Count > 1 ? StringTable.MessagePluralProcesses() : StringTable.MessageSingleProcess()) + StringTable.Colon());
                int nameIndex = 0;
                foreach (string name in namedProcesses)
                {
                    // A separator goes before every name after the first. Example: p1, p2 becomes
                    // the prefix, colon, "p1", separator, "p2".
                    if (++nameIndex > 1)
                    {
                        msg += StringTable.ListSeparator();
                    }
                    msg += name;
                }
            }
            if (hasOverrideForGlobalTimeout)
            {
                if (!string.IsNullOrEmpty(msg))
                {
                    msg += StringTable.MessagePrefixBreak();
                }
                msg += StringTable.MessageWindowsCanStayAwake();
            }
            if (devices.Count > 0)
            {
                if (!string.IsNullOrEmpty(msg))
                {
                    msg += StringTable.MessagePrefixBreak();
                }
                msg += ((devices.Count > 1 ? StringTable.DevicePlural() : StringTable.DeviceSingular()) + StringTable.EnabledPolicies());

                int nameIndex = 0;
                foreach (string deviceName in devices)
                {
                    if (++nameIndex > 1)
                    {
                        msg += StringTable.ListSeparator();
                    }
                    msg += deviceName;
                }
            }
            return msg;
        }

        void SetGraphZoomModeAppearance()
        {
            ChartArea area = Chart.ChartAreas[0];
            // The original colour is used when "today" is checked, khaki while zooming, and
            // ControlLight otherwise. Turning zoom on unchecks "today", so khaki shows during
            // zoom.
            area.BackColor = (checkBoxUseOnToday.Checked) ? originalChartColor : zoomCheckBox.Checked ? Color.Khaki : SystemColors.ControlLight;
        }

        private void OnRangeStartChanged(object sender, EventArgs e)
        {
            // Skips picker changes made by the chart fill; a user change recomputes the range,
            // redraws and refreshes the policy list for the new dates.
            if (!dateSyncGuard.IsBusy())
            {
                SynchronizeModelDataToUIControls();
                RefreshView();
                RefreshPolicyChecks();
            }
        }

        private void OnDaysChanged(object sender, EventArgs e)
        {
            // Picker limits are set first, because the minimum start date depends on the day
            // count; then the range and the chart follow.
            UpdateDatePickerLimits();
            SynchronizeModelDataToUIControls();
            RefreshView();
        }

        public int Days
        {
            get
            {
                // The up-down is limited to 1 through 10 in InitializeComponent, so the cast stays
                // small.
                return (int)UpDownDaysBack.Value;
            }
            set
            {
                UpDownDaysBack.Value = value;
            }
        }

        /// <summary>
        /// Recomputes firstDate and lastDate from the controls. Example with Days 5: with "today"
        /// on and data ending on day D, the range is D-4 to D; with it off and the picker on P, the
        /// range is P to P+4.
        /// </summary>
        void SynchronizeModelDataToUIControls()
        {
            int days = (int)UpDownDaysBack.Value - 1; // current date included in dataset.
            if (checkBoxUseOnToday.Checked)
            {
                lastDate = machine.GetLastDate().Date;
                firstDate = lastDate.AddDays(-(days));

                // When the computed start is beyond the picker's MaxDate, the range is moved back
                // so it ends on MaxDate instead.
                if (firstDate > (dateTimePickerRangeStart.MaxDate))
                {
                    lastDate = dateTimePickerRangeStart.MaxDate;
                    firstDate = lastDate.AddDays(-(days));
                }
                // This write raises ValueChanged; inside the chart fill dateSyncGuard makes
                // OnRangeStartChanged ignore it.
                dateTimePickerRangeStart.Value = firstDate;
            }
            else
            {
                firstDate = dateTimePickerRangeStart.Value.Date;
                lastDate = firstDate.AddDays(days);
            }
        }

        private void OnDaysKeyDown(object sender, KeyEventArgs e)
        {

            // Return or Space applies the value at once, and SuppressKeyPress keeps the key from
            // reaching the control.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space)
            {
                e.SuppressKeyPress = true;
                OnDaysChanged(sender, e);
            }
        }

        private void OnUseTodayChanged(object sender, EventArgs e)
        {
            SynchronizeModelDataToUIControls();
            bool useOnToday = checkBoxUseOnToday.Checked;
            if (useOnToday)
            {
                // Unchecking zoom runs OnZoomChanged, which leaves zoom mode and resets the
                // cursors.
                zoomCheckBox.Checked = false;
            }
            // The start picker is editable only when the range is not tied to the latest data.
            dateTimePickerRangeStart.Enabled = !useOnToday;

            RefreshView();
        }

        private void ChartIsResized(object sender, EventArgs e)
        {
            AdjustPlotArea();
        }

        /// <summary>
        /// Adjust some settings so that the graph remains readable
        /// when the control size changes.
        /// </summary>
        void AdjustPlotArea()
        {
            // Chooses margins from the chart width against its minimum width (426 px from
            // InitializeComponent). Below 852 px the left margin is 5% and the width 94%; below
            // 1278 px they are 3.5% and 96%; otherwise 2% and 99%. The height is always 93% from
            // the top.
            if (Chart.ChartAreas.Count > 0)
            {
                ChartArea area = Chart.ChartAreas[0];
                int currentWidth = Chart.Width;
                int minimumWidthForWidestSeries = Chart.MinimumSize.Width;
                if (currentWidth < 2 * minimumWidthForWidestSeries)
                {
                    area.InnerPlotPosition = new ElementPosition(5.0F, 0.0F, 100 - 6, 49 + 44);
                }
                else if (currentWidth < 3 * minimumWidthForWidestSeries)
                {
                    area.InnerPlotPosition = new ElementPosition(3.5F, 0.0F, 100 - 4, 49 + 44);
                }
                else
                {
                    area.InnerPlotPosition = new ElementPosition(2.0F, 0.0F, 100 - 1, 49 + 44);
                }
            }

            // Reapplies the point width to every series that is still visible.
            foreach (Series series in Chart.Series)
            {
                if (IsDeviceVisible(series.Name))
                {
                    ScalePxToSeries(series);
                }
            }
        }

        private void OnChartDoubleClick(object sender, EventArgs e)
        {
            // The screen cursor position is converted to chart coordinates for the hit test.
            Point clientCursorPosition = System.Windows.Forms.Cursor.Position;
            Point chartCoordinates = Chart.PointToClient(clientCursorPosition);

            HitTestResult result = Chart.HitTest(chartCoordinates.X, chartCoordinates.Y);

            // Only power-state bars open the journal, and only when the hit point index lies
            // within the series' points.
            if (result != null && result.Series != null && result.Series.Name == StringTable.PowerState() && result.Series.Points != null)
            {
                if(result.PointIndex >=0 && result.PointIndex < result.Series.Points.Count)
                {
                    PointTag entry = result.Series.Points[result.PointIndex].Tag as PointTag;
                    if (entry != null)
                    {
                        // The day plus the start offset gives the real start time of the bar.
                        OwnerView.ShowJournalAt(entry.Start.Add(entry.From));
                    }
                }
            }

            // remove the little hash crosshair control (in addition to acting like a double click)
            ChartArea area = Chart.ChartAreas[0];
            // The cursors are cleared with NaN and the chart redrawn.
            area.CursorX.SetCursorPosition(double.NaN);
            area.CursorY.SetCursorPosition(double.NaN);
            RefreshView();
        }

        /// <summary>
        /// Attached to each bar: Start is the bar's day at midnight, From and To are the
        /// time-of-day offsets, and Kind is the colour type.
        /// </summary>
        private class PointTag
        {
            internal BarType Kind;
            internal DateTime Start;
            internal TimeSpan From;
            internal TimeSpan To;
            internal PointTag(BarType policyType, DateTime day, TimeSpan start, TimeSpan end)
            {
                this.Kind = policyType;
                this.Start = day;
                this.From = start;
                this.To = end;
            }
        }

        /// <summary>
        /// Six ticks of alternating colour at the 300 ms timer interval; the tick after the count
        /// reaches zero ends the animation.
        /// </summary>
        private class BlinkState
        {
            internal int BlinkCount = 6;
            internal List<DataPoint> Points = new List<DataPoint>();
            internal Color OriginalColor = Color.Black;
        }

        /// <summary>
        /// Leaves zoom, moves the range when needed, then blinks the sleeping, hibernating and
        /// unknown power-state bars that lie fully inside the given window.
        /// </summary>
        internal void HighlightRange(DateTime excludeDateFrom, DateTime excludeDateTo)
        {
            // What if they had an older chart and started this process?
            if(zoomCheckBox.Checked)
            {
                zoomCheckBox.Checked = false;
            }

            RefreshView();

            // The range is moved when the start date is outside it, or when the end date is
            // outside while the whole span fits within Days. Math.Max(1 - Days, 0) is 0 for any
            // Days of 1 or more, so the new range starts on the start date.
            if (!(firstDate <= excludeDateFrom.Date && excludeDateFrom.Date <= lastDate &&
                (firstDate <= excludeDateTo.Date && excludeDateTo.Date <= lastDate ||
                (excludeDateTo.Date - excludeDateFrom.Date).TotalDays + 1 > Days)))
            {
                // Both writes raise their change handlers, which recompute the range and redraw
                // before the search below.
                checkBoxUseOnToday.Checked = false;
                dateTimePickerRangeStart.Value = excludeDateFrom.Date.AddDays(
                    Math.Max(1 - Days, 0));
            }

            // A 30-second margin on each side so bars cut at whole seconds still count as inside
            // the window.
            DateTime fromDate = excludeDateFrom.AddSeconds(-30);
            DateTime toDate = excludeDateTo.AddSeconds(30);
            List<DataPoint> updatedPoints = new List<DataPoint>();
            // Returns when the power-state series is not shown, because there is nothing to
            // highlight.
            if (Chart.Series.FindByName(StringTable.PowerState()) == null) return;
            foreach (DataPoint point in Chart.Series[StringTable.PowerState()].Points)
            {
                PointTag entry = point.Tag as PointTag;
                if (entry.Kind == BarType.Hibernating || entry.Kind == BarType.Sleeping || entry.Kind == BarType.Unknown)
                {
                    DateTime entryStartDate = entry.Start.Add(entry.From);
                    DateTime entryEndDate = entry.Start.Add(entry.To);
                    if (fromDate <= entryStartDate && entryEndDate <= toDate)
                    {
                        updatedPoints.Add(point);
                    }
                    else if (entryStartDate > toDate)
                    {
                        // Stops at the first bar that starts after the window. Bars are added in
                        // the order of machine.Activities and each span's days in rising order.
                        break;
                    }
                }
            }
            if (updatedPoints.Count > 0)
            {
                StartTickingPoints(updatedPoints);
            }
        }

        void StartTickingPoints(List<DataPoint> points)
        {
            tickingPoints = new BlinkState();
            tickingPoints.Points = points;
            // Only the first point's colour is saved, and that colour is restored to every point
            // in the list.
            tickingPoints.OriginalColor = points[0].Color;

            blinkTimer.Enabled = true;
            blinkTimer.Start();
        }

        void StopAnimationIfNeeded()
        {
            // Restores colours if an animation ran, then always stops the timer, drops the state
            // and repaints at once through Invalidate and Update.
            if (tickingPoints != null)
            {
                if (tickingPoints.Points != null)
                {
                    foreach (DataPoint point in tickingPoints.Points)
                    {
                        point.Color = tickingPoints.OriginalColor;
                    }
                }
            }
            blinkTimer.Stop();
            tickingPoints = null;
            Chart.Annotations.Clear();
            Chart.Invalidate();
            Chart.Update();
        }

        /// <summary>
        /// Even counts (6, 4, 2) turn the points yellow and add arrow annotations; odd counts (5,
        /// 3, 1) restore the colour and clear the arrows. The next tick after that stops the
        /// animation.
        /// </summary>
        private void OnBlinkTimerTick(object sender, EventArgs e)
        {
            if (tickingPoints == null) return;

            if (tickingPoints.BlinkCount > 0)
            {
                for (int pointIndex = 0; pointIndex < tickingPoints.Points.Count; pointIndex++)
                {
                    DataPoint point = tickingPoints.Points[pointIndex];
                    if (tickingPoints.BlinkCount % 2 == 0 )
                    {
                        ArrowAnnotation item = new ArrowAnnotation();
                        // The timestamp and point index give each arrow a distinct name within a
                        // tick.
                        item.Name = StringTable.AnnotationNamePrefix() + LocalTime.ToFileTimeUtc() + StringTable.AnnotationNameIndex() + pointIndex;
                        item.Height = 4.0;
                        item.Width = 4.0;
                        item.AnchorDataPoint = point;
                        Chart.Annotations.Add(item);
                    }
                    point.Color = tickingPoints.BlinkCount % 2 == 0 ? Color.Yellow : tickingPoints.OriginalColor;
                }
                if (tickingPoints.BlinkCount % 2 != 0)
                {
                    Chart.Annotations.Clear();
                }
                Chart.Invalidate();
                Chart.Update();

                tickingPoints.BlinkCount--;
                
            }
            else
            {
                StopAnimationIfNeeded();
            }
        }

        /// <summary>
        /// Backed directly by the show/hide checkbox; setting it raises the handler that toggles
        /// the panel.
        /// </summary>
        public bool GraphSettings
        {
            get { return showHideSettingsCheckBox.Checked; }
            set { showHideSettingsCheckBox.Checked = value; }
        }

        private void OnGraphSettingsChanged(object sender, EventArgs e)
        {
            ChangeSettingsMode();
        }

        void ChangeSettingsMode()
        {
            // The splitter and panel are shown or hidden together, so the chart fills the space
            // when both are hidden.
            settingsPanelContainer.Visible = splitInside.Visible = GraphSettings;
        }

        private void OnShowLegendChanged(object sender, EventArgs e)
        {
            if (!checkBoxGuard.IsBusy())
            {
                // The redraw rebuilds the legend through ResetLegend, then the defaults checkbox
                // is re-evaluated.
                showLegend = showLegendCheckBox.Checked;
                RefreshView();
                UpdateAllSeriesOptionState();
            }
        }

        /// <summary>
        /// Copies the model into the checkboxes while checkBoxGuard is busy, so their handlers
        /// neither redraw nor change the lists. The guard is released before the defaults state is
        /// recomputed.
        /// </summary>
        internal void RefreshPolicyChecks()
        {
            ChangeSettingsMode();

            checkBoxGuard.SetBusy(true);
            showLegendCheckBox.Checked = showLegend;
            powerStateCheckBox.Checked = ShownPolicies.Contains(StringTable.PowerState());
            combinedCheckBox.Checked = ShownPolicies.Contains(StringTable.SeriesStayAwakePolicyProgram());
            stayAwakeCheckBox.Checked = ShownPolicies.Contains(StringTable.SeriesStayAwakePolicy());
            globalPolicyCheckBox.Checked = ShownPolicies.Contains(GetDeviceSeriesKey(StringTable.GlobalPolicyName()));

            PopulateDevicesCollection();
            checkBoxGuard.SetBusy(false);
            UpdateAddPolicyControlsState();
            UpdateAllSeriesOptionState();
        }

        /// <summary>
        /// Rebuilds the list with the named, non-global, non-hidden policies that are active in the
        /// range. Each item is checked from IsDeviceVisible, and the selection is restored by
        /// position when it is still within the list.
        /// </summary>
        void PopulateDevicesCollection()
        {

            CheckedListBox checkedListBox = policiesCheckedListBox;
            ListBoxBatch.Begin(checkedListBox);
            int selectedIndex = checkedListBox.SelectedIndex;

            checkedListBox.Items.Clear();
            foreach (string device in machine.PolicySpans.Keys)
            {
                if (!MonitorSession.IsDeviceOrPowerRequest(device) && device != StringTable.GlobalPolicyName() && !HiddenPolicies.Contains(GetDeviceSeriesKey(device)))
                {
                    // The end is one day past lastDate, so activity on the last shown day counts.
                    if (machine.IsDeviceVisibleInRange(device, firstDate, lastDate.AddDays(1)))
                    {
                        string seriesKey = GetDeviceSeriesKey(device);
                        checkedListBox.Items.Add(device, IsDeviceVisible(seriesKey));
                    }
                }
            }

            if (selectedIndex >= 0 && checkedListBox.Items.Count > selectedIndex)
            {
                checkedListBox.SelectedIndex = selectedIndex;
            }
            // The list and its label are hidden when no policy qualifies.
            checkedListBox.Visible = checkedListBoxLabel.Visible = checkedListBox.Items.Count > 0;
            ListBoxBatch.End(checkedListBox);
        }

        void UpdateAddPolicyControlsState()
        {

            // The button appears when any named non-global policy exists, whatever the range or
            // the hidden list.
            bool showAllOption = false;
            foreach (string deviceName in machine.PolicySpans.Keys)
            {
                if (!MonitorSession.IsDeviceOrPowerRequest(deviceName) && deviceName != StringTable.GlobalPolicyName())
                {
                    showAllOption = true;
                    break;
                }
            }
            addPoliciesButton.Visible = showAllOption;
        }

        //
        // Run when the defaults checkbox is checked.
        //
        void ResetPoliciesToDefaults(object sender, EventArgs e)
        {
            // Acts only on checking; unchecking does nothing, and the box is disabled while the
            // state already matches the defaults.
            if (!checkBoxGuard.IsBusy() && defaultsCheckBox.Checked)
            {
                checkBoxGuard.SetBusy(true);

                showLegend = true;
                // Default series: every named policy and stay-awake off, power state and program
                // series on.
                SetAllPoliciesShown(false);
                SetSeriesVisibility(StringTable.PowerState(), true);
                SetSeriesVisibility(StringTable.SeriesStayAwakePolicyProgram(), true);
                // Redraws before the checkbox writes below; because checkBoxGuard is busy, those
                // writes do not trigger further redraws.
                RefreshView();

                showLegendCheckBox.Checked = true;
                powerStateCheckBox.Checked = true;
                combinedCheckBox.Checked = true;
                stayAwakeCheckBox.Checked = false;
                globalPolicyCheckBox.Checked = false;

                // The checked indices are copied first, because unchecking items changes
                // CheckedIndices during the loop.
                foreach (int index in new System.Collections.ArrayList(policiesCheckedListBox.CheckedIndices)) // remove any checks
                    policiesCheckedListBox.SetItemChecked(index, false);

                globalPolicyCheckBox.Checked = false;
                checkBoxGuard.SetBusy(false);
                // The defaults checkbox ends up checked and disabled, since the controls now match
                // the default state.
                UpdateAllSeriesOptionState();
                SetAdditionalInfoLabelToWarningVisibility(true);
            }
        }

        /// <summary>
        /// The warning is shown only while zooming, since RefreshView skips redraws then and
        /// changes stay unseen until zoom is off. Passing false always hides it.
        /// </summary>
        void SetAdditionalInfoLabelToWarningVisibility(bool showWarning)
        {
            if (showWarning && zoomCheckBox.Checked)
            {
                zoomWarningLabel.Visible = true;
            }
            else if (!showWarning)
            {
                zoomWarningLabel.Visible = false;
            }
        }

        /// <summary>
        /// Updates Grid when user clicks the checkbox.
        /// </summary>
        void OnPowerStateChanged(object sender, EventArgs e)
        {
            if (!checkBoxGuard.IsBusy())
            {
                // The same pattern as the other series checkboxes: update the key, redraw,
                // re-evaluate the defaults box and possibly show the zoom warning.
                SetSeriesVisibility(StringTable.PowerState(), powerStateCheckBox.Checked);
                RefreshView();
                UpdateAllSeriesOptionState();
                SetAdditionalInfoLabelToWarningVisibility(true);
            }
        }

        /// <summary>
        /// Updates Grid when user clicks the checkbox.
        /// </summary>
        void OnCombinedChanged(object sender, EventArgs e)
        {
            if (!checkBoxGuard.IsBusy())
            {
                bool useGeneralEvents = combinedCheckBox.Checked;
                SetSeriesVisibility(StringTable.SeriesStayAwakePolicyProgram(), useGeneralEvents);
                RefreshView();
                UpdateAllSeriesOptionState();
                SetAdditionalInfoLabelToWarningVisibility(true);
            }
        }

        void OnGlobalPolicyChanged(object sender, EventArgs e)
        {

            if (!checkBoxGuard.IsBusy())
            {
                SetSeriesVisibility(GetDeviceSeriesKey(StringTable.GlobalPolicyName()), globalPolicyCheckBox.Checked);
                RefreshView();
                UpdateAllSeriesOptionState();
                SetAdditionalInfoLabelToWarningVisibility(true);
            }
        }

        /// <summary>
        /// Updates Grid when user clicks the checkbox.
        /// </summary>
        void OnStayAwakeChanged(object sender, EventArgs e)
        {
            if (!checkBoxGuard.IsBusy())
            {
                bool showSystemPolicies = stayAwakeCheckBox.Checked;
                SetSeriesVisibility(StringTable.SeriesStayAwakePolicy(), showSystemPolicies);
                RefreshView();
                UpdateAllSeriesOptionState();
                SetAdditionalInfoLabelToWarningVisibility(true);
            }
        }

        void OnPolicyItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the list changes, so the new state comes from e.NewValue.
            if (!itemCheckGuard.IsBusy() && !checkBoxGuard.IsBusy() && e.Index >= 0)
            {
                CheckedListBox list = policiesCheckedListBox;
                string policyName = list.Items[e.Index] as string;

                SetSeriesVisibility(GetDeviceSeriesKey(policyName), e.NewValue == CheckState.Checked);
                RefreshView();

                itemCheckGuard.SetBusy(true);
                // Applies the new state now, so CheckedItems already reflects it when
                // UpdateAllSeriesOptionState counts checked items.
                list.SetItemCheckState(e.Index, e.NewValue);
                itemCheckGuard.SetBusy(false);
                UpdateAllSeriesOptionState();
                SetAdditionalInfoLabelToWarningVisibility(true);
            }

        }

        void UpdateAllSeriesOptionState()
        {
            // The defaults box is checked and disabled exactly when the controls match the default
            // state; the guard keeps ResetPoliciesToDefaults from running on this write.
            bool showAllState = IsSpecialCaseDefaultState();
            defaultsCheckBox.Enabled = !showAllState;
            checkBoxGuard.SetBusy(true);
            defaultsCheckBox.Checked = showAllState;
            checkBoxGuard.SetBusy(false);
        }

        bool IsSpecialCaseDefaultState()
        {
            // Reads the controls rather than the lists, so callers must update the checkboxes
            // before calling.
            return showLegendCheckBox.Checked &&
                   powerStateCheckBox.Checked &&
                   combinedCheckBox.Checked &&
                   !stayAwakeCheckBox.Checked &&
                   !globalPolicyCheckBox.Checked &&
                   policiesCheckedListBox.CheckedItems.Count == 0;
        }

        void OnAddPoliciesClick(object sender, EventArgs e)
        {
            // Writes the current lists into settings so the dialog starts from them; on OK the
            // lists are reloaded from settings and the view refreshed.
            machine.GetSettings().GraphSeriesExcluded(HiddenPolicies);
            machine.GetSettings().GraphSeriesVisible(ShownPolicies);

            ManageCustomPoliciesDialog dialog = new ManageCustomPoliciesDialog();
            dialog.Session = machine;
            
            if(dialog.ShowDialog() == DialogResult.OK)
            { 
                HiddenPolicies = machine.GetSettings().GraphSeriesExcluded();
                ShownPolicies = machine.GetSettings().GraphSeriesVisible();

                RefreshView();
                RefreshPolicyChecks();
                SetAdditionalInfoLabelToWarningVisibility(true);
            }
            // The dialog is disposed whether it was accepted or cancelled.
            dialog.Dispose();
        }

        private DateTime LocalTime
        {
            // The current time converted to the session's time zone.
            get { return machine.ToSessionTime(DateTime.Now); }
        }

        string ChartDataLockName
        {
            // The monitor's name is the key for the chart lock.
            get { return machine.Monitor.GetMonitorName(); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires the controls. Defaults: the start picker is disabled, "today" is
        /// checked, the day count is 5 within 1 to 10, and the blink timer interval is 300 ms. The
        /// splitter and settings panel start hidden, and the chart minimum width of 426 px drives
        /// AdjustPlotArea.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            Chart = new Chart();
            dateTimePickerRangeStart = new DateTimePicker();
            zoomCheckBox = new CheckBox();
            labelRangeStart = new Label();
            labelDaysBack = new Label();
            UpDownDaysBack = new BetterNumericUpDown();
            checkBoxUseOnToday = new CheckBox();
            blinkTimer = new Timer(components);
            rangePanel = new Panel();
            utcOffsetLabel = new Label();
            utcOffsetTimeZoneText = new Label();
            showHideSettingsCheckBox = new CheckBox();
            chartPanel = new Panel();
            splitInside = new Splitter();
            settingsPanelContainer = new Panel();
            zoomWarningLabel = new Label();
            addPoliciesButton = new Button();
            checkedListBoxLabel = new Label();
            policiesCheckedListBox = new CheckedListBox();
            globalPolicyCheckBox = new CheckBox();
            stayAwakeCheckBox = new CheckBox();
            combinedCheckBox = new CheckBox();
            powerStateCheckBox = new CheckBox();
            defaultsCheckBox = new CheckBox();
            showLegendCheckBox = new CheckBox();
            graphToolTip = new ToolTip(components);
            ((ISupportInitialize)Chart).BeginInit();
            ((ISupportInitialize)UpDownDaysBack).BeginInit();
            rangePanel.SuspendLayout();
            chartPanel.SuspendLayout();
            settingsPanelContainer.SuspendLayout();
            SuspendLayout();
            //
            // Chart
            //
            Chart.BackColor = SystemColors.Control;
            Chart.BorderlineColor = SystemColors.WindowFrame;
            Chart.BorderSkin.BackColor = SystemColors.Control;
            Chart.BorderSkin.PageColor = SystemColors.Control;
            Chart.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            Chart.Dock = DockStyle.Fill;
            Chart.Location = new Point(0, 0);
            Chart.MinimumSize = new Size(426, 0);
            Chart.Name = StringTable.ChartControlName();
            Chart.Size = new Size(541, 348);
            Chart.TabIndex = 0;
            Chart.TabStop = false;
            Chart.Text = StringTable.ChartControlName();
            Chart.SizeChanged += new EventHandler(ChartIsResized);
            Chart.DoubleClick += new EventHandler(OnChartDoubleClick);
            //
            // dateTimePickerRangeStart
            //
            dateTimePickerRangeStart.CustomFormat = StringTable.DatePickerFormat();
            dateTimePickerRangeStart.Enabled = false;
            dateTimePickerRangeStart.Format = DateTimePickerFormat.Short;
            dateTimePickerRangeStart.Location = new Point(41, 7);
            dateTimePickerRangeStart.Name = StringTable.RangeStartPickerName();
            dateTimePickerRangeStart.Size = new Size(80, 20);
            dateTimePickerRangeStart.TabIndex = 1;
            graphToolTip.SetToolTip(dateTimePickerRangeStart, StringTable.RangeStartPickerToolTip());
            dateTimePickerRangeStart.ValueChanged += new EventHandler(OnRangeStartChanged);
            //
            // zoomCheckBox
            //
            zoomCheckBox.AutoSize = true;
            zoomCheckBox.Location = new Point(263, 10);
            zoomCheckBox.Name = StringTable.ZoomCheckBoxName();
            zoomCheckBox.Size = new Size(53, 17);
            zoomCheckBox.TabIndex = 5;
            zoomCheckBox.Text = StringTable.ZoomCheckBoxText();
            graphToolTip.SetToolTip(zoomCheckBox, StringTable.ZoomCheckBoxToolTip());
            zoomCheckBox.UseVisualStyleBackColor = true;
            zoomCheckBox.CheckedChanged += new EventHandler(OnZoomChanged);
            //
            // labelRangeStart
            //
            labelRangeStart.AutoSize = true;
            labelRangeStart.Location = new Point(6, 11);
            labelRangeStart.Name = StringTable.StartLabelName();
            labelRangeStart.Size = new Size(32, 13);
            labelRangeStart.TabIndex = 0;
            labelRangeStart.Text = StringTable.StartLabelText();
            //
            // labelDaysBack
            //
            labelDaysBack.AutoSize = true;
            labelDaysBack.Location = new Point(171, 11);
            labelDaysBack.Name = StringTable.DaysLabelName();
            labelDaysBack.Size = new Size(44, 13);
            labelDaysBack.TabIndex = 3;
            labelDaysBack.Text = StringTable.DaysLabelText();
            //
            // UpDownDaysBack
            //
            UpDownDaysBack.Location = new Point(215, 7);
            UpDownDaysBack.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            UpDownDaysBack.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            UpDownDaysBack.Name = StringTable.DaysUpDownName();
            UpDownDaysBack.ReadOnly = true;
            UpDownDaysBack.Size = new Size(40, 20);
            UpDownDaysBack.TabIndex = 4;
            UpDownDaysBack.TextAlign = HorizontalAlignment.Right;
            graphToolTip.SetToolTip(UpDownDaysBack, StringTable.DaysUpDownToolTip());
            UpDownDaysBack.Value = new decimal(new int[] { 5, 0, 0, 0 });
            UpDownDaysBack.ValueChanged += new EventHandler(OnDaysChanged);
            UpDownDaysBack.KeyDown += new KeyEventHandler(OnDaysKeyDown);
            //
            // checkBoxUseOnToday
            //
            checkBoxUseOnToday.AutoSize = true;
            checkBoxUseOnToday.Checked = true;
            checkBoxUseOnToday.CheckState = CheckState.Checked;
            checkBoxUseOnToday.Location = new Point(127, 10);
            checkBoxUseOnToday.Name = StringTable.TodayCheckBoxName();
            checkBoxUseOnToday.Size = new Size(46, 17);
            checkBoxUseOnToday.TabIndex = 2;
            checkBoxUseOnToday.Text = StringTable.TodayCheckBoxText();
            graphToolTip.SetToolTip(checkBoxUseOnToday, StringTable.TodayCheckBoxToolTip());
            checkBoxUseOnToday.UseVisualStyleBackColor = true;
            checkBoxUseOnToday.CheckedChanged += new EventHandler(OnUseTodayChanged);
            //
            // blinkTimer
            //
            blinkTimer.Interval = 300;
            blinkTimer.Tick += new EventHandler(OnBlinkTimerTick);
            //
            // rangePanel
            //
            rangePanel.Controls.Add(utcOffsetLabel);
            rangePanel.Controls.Add(utcOffsetTimeZoneText);
            rangePanel.Controls.Add(showHideSettingsCheckBox);
            rangePanel.Controls.Add(dateTimePickerRangeStart);
            rangePanel.Controls.Add(zoomCheckBox);
            rangePanel.Controls.Add(labelRangeStart);
            rangePanel.Controls.Add(labelDaysBack);
            rangePanel.Controls.Add(checkBoxUseOnToday);
            rangePanel.Controls.Add(UpDownDaysBack);
            rangePanel.Dock = DockStyle.Top;
            rangePanel.Location = new Point(0, 0);
            rangePanel.Name = StringTable.TopPanelName();
            rangePanel.Size = new Size(710, 34);
            rangePanel.TabIndex = 0;
            //
            // utcOffsetLabel
            //
            utcOffsetLabel.AutoSize = true;
            utcOffsetLabel.Location = new Point(322, 11);
            utcOffsetLabel.Name = StringTable.UtcOffsetLabelName();
            utcOffsetLabel.Size = new Size(86, 13);
            utcOffsetLabel.TabIndex = 6;
            utcOffsetLabel.Text = StringTable.UtcOffsetLabelText();
            //
            // utcOffsetTimeZoneText
            //
            utcOffsetTimeZoneText.BackColor = SystemColors.Info;
            utcOffsetTimeZoneText.BorderStyle = BorderStyle.FixedSingle;
            utcOffsetTimeZoneText.Location = new Point(408, 7);
            utcOffsetTimeZoneText.Name = StringTable.UtcOffsetTextName();
            utcOffsetTimeZoneText.Size = new Size(121, 20);
            utcOffsetTimeZoneText.TabIndex = 7;
            utcOffsetTimeZoneText.TextAlign = ContentAlignment.MiddleRight;
            graphToolTip.SetToolTip(utcOffsetTimeZoneText, StringTable.UtcOffsetTextToolTip());
            //
            // showHideSettingsCheckBox
            //
            showHideSettingsCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            showHideSettingsCheckBox.AutoSize = true;
            showHideSettingsCheckBox.Location = new Point(555, 10);
            showHideSettingsCheckBox.Name = StringTable.SettingsCheckBoxName();
            showHideSettingsCheckBox.Size = new Size(126, 17);
            showHideSettingsCheckBox.TabIndex = 8;
            showHideSettingsCheckBox.Text = StringTable.SettingsCheckBoxText();
            graphToolTip.SetToolTip(showHideSettingsCheckBox, StringTable.SettingsCheckBoxToolTip());
            showHideSettingsCheckBox.UseVisualStyleBackColor = true;
            showHideSettingsCheckBox.CheckedChanged += new EventHandler(OnGraphSettingsChanged);
            //
            // chartPanel
            //
            chartPanel.Controls.Add(Chart);
            chartPanel.Controls.Add(splitInside);
            chartPanel.Controls.Add(settingsPanelContainer);
            chartPanel.Dock = DockStyle.Fill;
            chartPanel.Location = new Point(0, 34);
            chartPanel.Name = StringTable.ChartPanelName();
            chartPanel.Size = new Size(710, 348);
            chartPanel.TabIndex = 1;
            //
            // splitInside
            //
            splitInside.Dock = DockStyle.Right;
            splitInside.Location = new Point(541, 0);
            splitInside.MinExtra = 500;
            splitInside.MinSize = 160;
            splitInside.Name = StringTable.SplitterName();
            splitInside.Size = new Size(6, 348);
            splitInside.TabIndex = 1;
            splitInside.TabStop = false;
            splitInside.Visible = false;
            //
            // settingsPanelContainer
            //
            settingsPanelContainer.Controls.Add(zoomWarningLabel);
            settingsPanelContainer.Controls.Add(addPoliciesButton);
            settingsPanelContainer.Controls.Add(checkedListBoxLabel);
            settingsPanelContainer.Controls.Add(policiesCheckedListBox);
            settingsPanelContainer.Controls.Add(globalPolicyCheckBox);
            settingsPanelContainer.Controls.Add(stayAwakeCheckBox);
            settingsPanelContainer.Controls.Add(combinedCheckBox);
            settingsPanelContainer.Controls.Add(powerStateCheckBox);
            settingsPanelContainer.Controls.Add(defaultsCheckBox);
            settingsPanelContainer.Controls.Add(showLegendCheckBox);
            settingsPanelContainer.Dock = DockStyle.Right;
            settingsPanelContainer.Location = new Point(547, 0);
            settingsPanelContainer.MinimumSize = new Size(163, 300);
            settingsPanelContainer.Name = StringTable.SettingsPanelName();
            settingsPanelContainer.Size = new Size(163, 348);
            settingsPanelContainer.TabIndex = 2;
            settingsPanelContainer.Visible = false;
            //
            // zoomWarningLabel
            //
            zoomWarningLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            zoomWarningLabel.BackColor = SystemColors.Info;
            zoomWarningLabel.BorderStyle = BorderStyle.FixedSingle;
            zoomWarningLabel.Location = new Point(8, 281);
            zoomWarningLabel.Name = StringTable.WarningLabelName();
            zoomWarningLabel.Size = new Size(147, 34);
            zoomWarningLabel.TabIndex = 8;
            zoomWarningLabel.Text = StringTable.WarningLabelText();
            zoomWarningLabel.TextAlign = ContentAlignment.MiddleCenter;
            zoomWarningLabel.Visible = false;
            //
            // addPoliciesButton
            //
            addPoliciesButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            addPoliciesButton.Location = new Point(49, 322);
            addPoliciesButton.Name = StringTable.AddPoliciesButtonName();
            addPoliciesButton.Size = new Size(106, 23);
            addPoliciesButton.TabIndex = 9;
            addPoliciesButton.Text = StringTable.AddPoliciesButtonText();
            graphToolTip.SetToolTip(addPoliciesButton, StringTable.AddPoliciesButtonToolTip());
            addPoliciesButton.UseVisualStyleBackColor = true;
            addPoliciesButton.Click += new EventHandler(OnAddPoliciesClick);
            //
            // checkedListBoxLabel
            //
            checkedListBoxLabel.AutoSize = true;
            checkedListBoxLabel.Location = new Point(5, 130);
            checkedListBoxLabel.Name = StringTable.PolicyListLabelName();
            checkedListBoxLabel.Size = new Size(95, 13);
            checkedListBoxLabel.TabIndex = 6;
            checkedListBoxLabel.Text = StringTable.PolicyListLabelText();
            //
            // policiesCheckedListBox
            //
            policiesCheckedListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            policiesCheckedListBox.CheckOnClick = true;
            policiesCheckedListBox.FormattingEnabled = true;
            policiesCheckedListBox.Location = new Point(8, 145);
            policiesCheckedListBox.Name = StringTable.PolicyListName();
            policiesCheckedListBox.Size = new Size(147, 124);
            policiesCheckedListBox.Sorted = true;
            policiesCheckedListBox.TabIndex = 7;
            graphToolTip.SetToolTip(policiesCheckedListBox, StringTable.PolicyListToolTip());
            policiesCheckedListBox.ItemCheck += new ItemCheckEventHandler(OnPolicyItemCheck);
            //
            // globalPolicyCheckBox
            //
            globalPolicyCheckBox.AutoSize = true;
            globalPolicyCheckBox.Location = new Point(21, 107);
            globalPolicyCheckBox.Name = StringTable.GlobalPolicyCheckBoxName();
            globalPolicyCheckBox.Size = new Size(136, 17);
            globalPolicyCheckBox.TabIndex = 5;
            globalPolicyCheckBox.Text = StringTable.GlobalPolicyCheckBoxText();
            graphToolTip.SetToolTip(globalPolicyCheckBox, StringTable.GlobalPolicyCheckBoxToolTip());
            globalPolicyCheckBox.UseVisualStyleBackColor = true;
            globalPolicyCheckBox.CheckedChanged += new EventHandler(OnGlobalPolicyChanged);
            //
            // stayAwakeCheckBox
            //
            stayAwakeCheckBox.AutoSize = true;
            stayAwakeCheckBox.Location = new Point(21, 87);
            stayAwakeCheckBox.Name = StringTable.StayAwakeCheckBoxName();
            stayAwakeCheckBox.Size = new Size(101, 17);
            stayAwakeCheckBox.TabIndex = 4;
            stayAwakeCheckBox.Text = StringTable.StayAwakeCheckBoxText();
            graphToolTip.SetToolTip(stayAwakeCheckBox, StringTable.StayAwakeCheckBoxToolTip());
            stayAwakeCheckBox.UseVisualStyleBackColor = true;
            stayAwakeCheckBox.CheckedChanged += new EventHandler(OnStayAwakeChanged);
            //
            // combinedCheckBox
            //
            combinedCheckBox.AutoSize = true;
            combinedCheckBox.Location = new Point(21, 67);
            combinedCheckBox.Name = StringTable.CombinedCheckBoxName();
            combinedCheckBox.Size = new Size(129, 17);
            combinedCheckBox.TabIndex = 3;
            combinedCheckBox.Text = StringTable.CombinedCheckBoxText();
            graphToolTip.SetToolTip(combinedCheckBox, StringTable.CombinedCheckBoxToolTip());
            combinedCheckBox.UseVisualStyleBackColor = true;
            combinedCheckBox.CheckedChanged += new EventHandler(OnCombinedChanged);
            //
            // powerStateCheckBox
            //
            powerStateCheckBox.AutoSize = true;
            powerStateCheckBox.Location = new Point(21, 47);
            powerStateCheckBox.Name = StringTable.PowerStateCheckBoxName();
            powerStateCheckBox.Size = new Size(100, 17);
            powerStateCheckBox.TabIndex = 2;
            powerStateCheckBox.Text = StringTable.PowerStateCheckBoxText();
            graphToolTip.SetToolTip(powerStateCheckBox, StringTable.PowerStateCheckBoxToolTip());
            powerStateCheckBox.UseVisualStyleBackColor = true;
            powerStateCheckBox.CheckedChanged += new EventHandler(OnPowerStateChanged);
            //
            // defaultsCheckBox
            //
            defaultsCheckBox.AutoSize = true;
            defaultsCheckBox.Location = new Point(8, 7);
            defaultsCheckBox.Name = StringTable.DefaultsCheckBoxName();
            defaultsCheckBox.Size = new Size(138, 17);
            defaultsCheckBox.TabIndex = 0;
            defaultsCheckBox.Text = StringTable.DefaultsCheckBoxText();
            graphToolTip.SetToolTip(defaultsCheckBox, StringTable.DefaultsCheckBoxToolTip());
            defaultsCheckBox.UseVisualStyleBackColor = true;
            defaultsCheckBox.CheckedChanged += new EventHandler(ResetPoliciesToDefaults);
            //
            // showLegendCheckBox
            //
            showLegendCheckBox.AutoSize = true;
            showLegendCheckBox.Location = new Point(21, 27);
            showLegendCheckBox.Name = StringTable.LegendCheckBoxName();
            showLegendCheckBox.Size = new Size(90, 17);
            showLegendCheckBox.TabIndex = 1;
            showLegendCheckBox.Text = StringTable.LegendCheckBoxText();
            graphToolTip.SetToolTip(showLegendCheckBox, StringTable.LegendCheckBoxToolTip());
            showLegendCheckBox.UseVisualStyleBackColor = true;
            showLegendCheckBox.CheckedChanged += new EventHandler(OnShowLegendChanged);
            //
            // graphToolTip
            //
            graphToolTip.AutoPopDelay = 8000;
            graphToolTip.InitialDelay = 500;
            graphToolTip.ReshowDelay = 100;
            //
            // TimeSeriesGraphControl
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(chartPanel);
            Controls.Add(rangePanel);
            MinimumSize = new Size(710, 382);
            Name = StringTable.ControlName();
            Size = new Size(710, 382);
            ((ISupportInitialize)Chart).EndInit();
            ((ISupportInitialize)UpDownDaysBack).EndInit();
            rangePanel.ResumeLayout(false);
            rangePanel.PerformLayout();
            chartPanel.ResumeLayout(false);
            settingsPanelContainer.ResumeLayout(false);
            settingsPanelContainer.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// The start picker's minimum is the first activity's date minus Days - 1, and its maximum
        /// is the last data time. Example: first activity on day A with Days 5 gives minimum A-4.
        /// With no activities the limits stay as they are.
        /// </summary>
        void ApplyDatePickerLimits()
        {
            if (machine.Activities.Count > 0)
            {
                int days = (int)UpDownDaysBack.Value - 1;
                DateTime minDate = machine.Activities[0].Time().Date.AddDays(-days);
                DateTime maxDate = machine.GetLastDate();
                dateTimePickerRangeStart.MinDate = minDate;
                dateTimePickerRangeStart.MaxDate = maxDate;
            }
        }

        /// <summary>
        /// Recomputes the range, rebuilds the series, and then fills four groups: power state,
        /// combined usage, per-policy spans and stay-awake usage. Each group is filled only when
        /// its series is visible.
        /// </summary>
        void SynchronizeChartDataAsync()
        {
            UpdateDatePickerLimits();
            // The guard covers the picker write inside SynchronizeModelDataToUIControls.
            dateSyncGuard.SetBusy(true);
            SynchronizeModelDataToUIControls();
            dateSyncGuard.SetBusy(false);

            // Ends at 23:59:59 of the last day, clamped to the last data time. Example: for last
            // day D with data up to D 14:30, the end is D 14:30.
            DateTime endTime = lastDate.Date.AddDays(1).AddSeconds(-1);
            DateTime lastDataTime = machine.GetLastDate();
            if (endTime > lastDataTime)
            {
                endTime = lastDataTime;
            }

            // Cleared so the legend lists only the bar types drawn by this fill.
            for (int flagIndex = 0; flagIndex < originalFlags.Length; flagIndex++)
            {
                originalFlags[flagIndex] = false;
            }

            RebuildChart();

            if (IsDeviceVisible(StringTable.PowerState()))
            {
                // Each activity starts a new state. The span since the previous activity is drawn
                // in the previous state's type when the current entry's date is in range. A span
                // starting before the range is still drawn, but its out-of-range days are dropped
                // by the per-day date check.
                DateTime stateStart = firstDate;
                BarType stateType = BarType.MinBarType;
                for (int index = 0; index < machine.Activities.Count; index++)
                {
                    ActivityEntry entry = machine.Activities[index];
                    // Entries after the end time are not counted, so the last state before endTime
                    // stays open.
                    if (entry.Time() <= endTime)
                    {
                        if (IsInRange(entry))
                        {
                            if (index > 0)
                            {
                                CreateTimeScheduleChartSeriesAndEntries(StringTable.PowerState(), stateType, StringTable.PowerStatePrefix() + stateType.ToString(), stateStart, entry.Time());
                            }
                        }
                        stateStart = entry.Time();
                        stateType = GetBarType(entry.GetPowerState());
                    }
                }
                // The state still open is drawn up to endTime, provided the first activity comes
                // before the day after the range.
                if (machine.Activities.Count > 0)
                {
                    if (machine.Activities[0].Time() < RangeEnd.AddDays(1))
                    {
                        CreateTimeScheduleChartSeriesAndEntries(StringTable.PowerState(), stateType, StringTable.PowerStatePrefix() + stateType.ToString(), stateStart, endTime);
                    }
                }
            }

            if (IsDeviceVisible(StringTable.SeriesStayAwakePolicyProgram()))
            {
                foreach (PolicyUsage usage in machine.Usage.CombinedPolicies)
                {
                    // Usages starting at or after endTime are skipped; the rest are clipped to
                    // endTime, and those with an empty message are not drawn.
                    if (usage.Start < endTime)
                    {
                        string message = GetDeviceStayAwakePolicyNameMembershipForEvent(usage);
                        if (!string.IsNullOrEmpty(message))
                        {
                            CreateTimeScheduleChartSeriesAndEntries(StringTable.SeriesStayAwakePolicyProgram(), GetBarTypeForUsage(usage), message, usage.Start, usage.End < endTime ? usage.End : endTime);
                        }
                    }
                }
            }

            // Every named policy span is drawn in the single-policy colour on its own series,
            // clipped to endTime like the usage bars.
            foreach (string device in machine.PolicySpans.Keys)
            {
                if (!MonitorSession.IsDeviceOrPowerRequest(device))
                {
                    string seriesKey = GetDeviceSeriesKey(device);
                    if (IsDeviceVisible(seriesKey))
                    {
                        foreach (PolicySpan span in machine.PolicySpans[device])
                        {
                            if (span.Start < endTime && IsInRange(span))
                            {
                                CreateTimeScheduleChartSeriesAndEntries(seriesKey, BarType.SinglePolicy, StringTable.PolicyPrefix() + device, span.Start, span.End < endTime ? span.End : endTime);
                            }
                        }
                    }
                }
            }

            if (IsDeviceVisible(StringTable.SeriesStayAwakePolicy()))
            {
                foreach (PolicyUsage usage in machine.Usage.StayAwakePolicies)
                {
                    if (usage.Start < endTime && IsInRange((PolicySpan)usage))
                    {
                        string message = GetDeviceStayAwakePolicyNameMembershipForEvent(usage);
                        if (!string.IsNullOrEmpty(message))
                        {
                            CreateTimeScheduleChartSeriesAndEntries(StringTable.SeriesStayAwakePolicy(), GetBarTypeForUsage(usage), message, usage.Start, usage.End < endTime ? usage.End : endTime);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True for a policy that is neither a device nor a power request and whose series key is
        /// not hidden.
        /// </summary>
        bool IsShownPolicy(string policy)
        {
            return !MonitorSession.IsDeviceOrPowerRequest(policy) && !HiddenPolicies.Contains(GetDeviceSeriesKey(policy));
        }
    }
}
