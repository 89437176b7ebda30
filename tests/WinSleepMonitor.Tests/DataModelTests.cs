/*
 * Serializes data-model objects and parses them back, comparing CollectionHelper.ComputeHash over
 * one- or two-item lists to show nothing was lost. The objects are power plans, sleep and
 * stay-awake schedules, recurrence rules, program settings and window geometry. Other facts check
 * NextTime at its boundaries, which moments fall in a sleep window, the fallback to a default
 * plan, and window placement and font scaling. Forms are created directly, with no agent or
 * harness.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App.Configuration;
using Data;
using Xunit;

namespace WinSleepMonitor.Tests
{
    public class DataModelTests
    {
        private static PowerPlan Plan(string name)
        {
            // Nonzero limits give a round trip something to lose; 20.5 comes back as ac_standby
            // and 25 minutes as unAttendedTimeOut.
            return new PowerPlan(name, PowerState.Hibernate, new BusyLimits(20.5f, 7f, 3f, new TimeSpan(0, 25, 0), new TimeSpan(0, 3, 0)));
        }

        [Fact]
        public void PowerPlansParseBackWithEqualHash()
        {
            List<PowerPlan> plans = new List<PowerPlan> { Plan("Night"), new PowerPlan("Day", PowerState.Suspend) };

            // Each plan is rebuilt from its Serialize string through the string constructor.
            List<PowerPlan> parsed = plans.ConvertAll(p => new PowerPlan(p.Serialize()));

            Assert.Equal(CollectionHelper.ComputeHash(plans), CollectionHelper.ComputeHash(parsed));
            Assert.Equal(plans[0].ScheduleId, parsed[0].ScheduleId);
            Assert.Equal("Night", parsed[0].Name());
            Assert.Equal(PowerState.Hibernate, parsed[0].PowerMode);
            Assert.Equal(20.5f, parsed[0].Limits.ac_standby);
            Assert.Equal(new TimeSpan(0, 25, 0), parsed[0].Limits.unAttendedTimeOut);
        }

        [Fact]
        public void HashChangesWhenTheOrderChanges()
        {
            List<PowerPlan> plans = new List<PowerPlan> { Plan("A"), Plan("B") };
            int before = CollectionHelper.ComputeHash(plans);

            plans.Reverse();

            // Reversing the two plans changes the hash, so the hash depends on order as well as
            // content.
            Assert.NotEqual(before, CollectionHelper.ComputeHash(plans));
        }

        [Fact]
        public void WeeklySleepScheduleOverMidnightParsesBack()
        {
            PowerPlan night = Plan("Night");
            // The parsed schedule looks its plan up by name in this list, with plans[0] as the
            // fallback; Same shows it gets the very object night.
            List<PowerPlan> plans = new List<PowerPlan> { new PowerPlan(Localization.StringTable.DefaultPowerPlanName(), PowerState.Suspend), night };
            WeeklyRecurrence rule = new WeeklyRecurrence();
            rule.AddDay(DayOfWeek.Monday);
            rule.AddDay(DayOfWeek.Friday);
            // 22:30 to 06:00 crosses midnight.
            SleepPolicySchedule schedule = new SleepPolicySchedule(new TimeSpan(22, 30, 0), new TimeSpan(6, 0, 0), night);
            schedule.IsEnabled = true;
            schedule.WakeAtEnd = true;
            schedule.RecurrenceRule = rule;

            SleepPolicySchedule parsed = new SleepPolicySchedule(schedule.Serialize(), plans, plans[0]);

            Assert.Equal(CollectionHelper.ComputeHash(new List<SleepPolicySchedule> { schedule }),
                CollectionHelper.ComputeHash(new List<SleepPolicySchedule> { parsed }));
            Assert.Same(night, parsed.SleepPolicy);
            Assert.Equal(string.Empty, parsed.MissingPolicyName());
            Assert.Equal(new List<DayOfWeek> { DayOfWeek.Monday, DayOfWeek.Friday }, ((WeeklyRecurrence)parsed.RecurrenceRule).Days);
            Assert.True(parsed.WakeAtEnd);
            Assert.Equal(new TimeSpan(22, 30, 0), parsed.StartTime);
        }

        [Fact]
        public void MonthlyStayAwakeScheduleWithTaskParsesBack()
        {
            MonthlyRecurrence rule = new MonthlyRecurrence();
            rule.AddDay(1);
            rule.AddDay(15);
            StayAwakeSchedule schedule = new StayAwakeSchedule(new TimeSpan(7, 15, 0));
            schedule.IsEnabled = true;
            schedule.RecurrenceRule = rule;
            schedule.StayAwakeDuration = new TimeSpan(1, 30, 0);
            // The extra 12345 ticks lie below one second, so exact equality after parsing shows
            // full tick precision is kept.
            schedule.LastStayAwake = new DateTime(2024, 3, 5, 6, 7, 8, DateTimeKind.Local).AddTicks(12345);
            schedule.Task.Enabled = true;
            schedule.Task.Repeat = true;
            // The semicolon, comma and equals sign check that separator characters inside values
            // survive the round trip.
            schedule.Task.Program = @"C:\tools\run;me.exe";
            schedule.Task.Arguments = "/a=b, c";

            StayAwakeSchedule parsed = new StayAwakeSchedule(schedule.Serialize());

            Assert.Equal(CollectionHelper.ComputeHash(new List<StayAwakeSchedule> { schedule }),
                CollectionHelper.ComputeHash(new List<StayAwakeSchedule> { parsed }));
            Assert.Equal(schedule.ScheduleId, parsed.ScheduleId);
            Assert.Equal(schedule.LastStayAwake, parsed.LastStayAwake);
            Assert.Equal(@"C:\tools\run;me.exe", parsed.Task.Program);
            Assert.Equal("/a=b, c", parsed.Task.Arguments);
            Assert.Equal(new List<int> { 1, 15 }, ((MonthlyRecurrence)parsed.RecurrenceRule).Days);
        }

        [Fact]
        public void ProgramSettingsAndWindowGeometrySurviveARoundTrip()
        {
            ProgramSettings settings = new ProgramSettings();
            settings.GraphDays = 7;
            settings.ShowLegend = true;
            settings.GraphSeriesVisible(new List<string> { "one", "two" });
            settings.SleepJournalWindow = new WindowGeometry(new Size(640, 480), new Point(30, 40), true);

            ProgramSettings parsed = new ProgramSettings(settings.Serialize());

            // Serializing the parsed copy gives the same text, so nothing changed in the round
            // trip.
            Assert.Equal(settings.Serialize(), parsed.Serialize());
            Assert.Equal(new List<string> { "one", "two" }, parsed.GraphSeriesVisible());
            Assert.True(parsed.SleepJournalWindow.IsOpen);
            // Only the journal window was set open; the client view window keeps its default
            // closed state.
            Assert.False(parsed.ClientViewWindow.IsOpen);
        }

        [Fact]
        public void WindowIsPlacedBackOnScreen()
        {
            using (Form form = new Form())
            {
                // (-5000, 90000) lies off any screen; Track must move the window into a working
                // area.
                new WindowGeometry(new Size(300, 200), new Point(-5000, 90000), false).Track(form);

                Rectangle area = Screen.GetWorkingArea(form.Bounds);
                Assert.True(area.Contains(form.Bounds), form.Bounds + " outside " + area);
            }
        }

        [Fact]
        public void AStoredSizeIsScaledByTheFontWhenAppliedAndStoredUnscaled()
        {
            using (Form form = new Form { AutoScaleMode = AutoScaleMode.Font })
            {
                WindowGeometry geometry = new WindowGeometry(new Size(600, 390), new Point(50, 50), true);
                SizeF font = form.CurrentAutoScaleDimensions;

                geometry.Track(form);
                // Stored sizes are scaled from a 6 by 13 font base: with a 7 by 15 font, 600
                // becomes 700 and 390 becomes 450.
                Assert.Equal(new Size((int)Math.Round(600 * font.Width / 6), (int)Math.Round(390 * font.Height / 13)), form.Size);

                // Passing true stores the current size back unscaled, so the text starts with the
                // original 600,390.
                geometry.Track(form, true);
                Assert.StartsWith("600,390,", geometry.Serialize());
            }
        }

        [Fact]
        public void ScheduleNamingAMissingPlanFallsBackToTheDefault()
        {
            PowerPlan fallback = new PowerPlan(Localization.StringTable.DefaultPowerPlanName(), PowerState.Suspend);
            SleepPolicySchedule schedule = new SleepPolicySchedule(new TimeSpan(1, 0, 0), new TimeSpan(2, 0, 0), Plan("Gone"));

            // "Gone" is not in the list, so the fallback is used and the missing name is kept.
            SleepPolicySchedule parsed = new SleepPolicySchedule(schedule.Serialize(), new List<PowerPlan> { fallback }, fallback);

            Assert.Same(fallback, parsed.SleepPolicy);
            Assert.Equal("Gone", parsed.MissingPolicyName());
        }

        [Fact]
        public void ParseRefusesAnUnknownForm()
        {
            Assert.Throws<ApplicationException>(() => RecurrenceRule.Parse("unknown"));
        }

        [Fact]
        public void NextTimeAtTheExactTimeMovesToTheNextOccurrence()
        {
            DateTime from = new DateTime(2024, 1, 10, 7, 0, 0);
            TimeSpan seven = new TimeSpan(7, 0, 0);

            // At exactly 07:00 the next time is the following day; one second earlier it is the
            // same 07:00. A weekly rule with no days returns DateTime.MaxValue.
            Assert.Equal(new DateTime(2024, 1, 11, 7, 0, 0), new DailyRecurrence().NextTime(from, seven));
            Assert.Equal(new DateTime(2024, 1, 10, 7, 0, 0), new DailyRecurrence().NextTime(from.AddSeconds(-1), seven));
            Assert.Equal(DateTime.MaxValue, new WeeklyRecurrence().NextTime(from, seven));
        }

        [Fact]
        public void SleepWindowExcludesItsBoundsAndFollowsTheStartDay()
        {
            WeeklyRecurrence mondays = new WeeklyRecurrence();
            mondays.AddDay(DayOfWeek.Monday);
            SleepPolicySchedule schedule = new SleepPolicySchedule(new TimeSpan(22, 0, 0), new TimeSpan(6, 0, 0), Plan("Night"));
            schedule.RecurrenceRule = mondays;
            schedule.IsEnabled = true;
            // 1 January 2024 was a Monday; the window runs from Monday 22:00 to Tuesday 06:00 with
            // both bounds excluded. Monday 05:00 would belong to a Sunday window, which is not
            // scheduled.
            DateTime monday = new DateTime(2024, 1, 1);

            Assert.False(schedule.IsInSleepWindow(monday.AddHours(22)));
            Assert.True(schedule.IsInSleepWindow(monday.AddHours(22).AddSeconds(1)));
            Assert.True(schedule.IsInSleepWindow(monday.AddDays(1).AddHours(5)));
            Assert.False(schedule.IsInSleepWindow(monday.AddDays(1).AddHours(6)));
            Assert.False(schedule.IsInSleepWindow(monday.AddHours(5)));

            schedule.IsEnabled = false;
            // A disabled schedule puts no moment in its window.
            Assert.False(schedule.IsInSleepWindow(monday.AddHours(23)));
        }
    }
}
