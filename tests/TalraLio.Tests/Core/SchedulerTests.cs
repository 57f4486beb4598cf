/*
 * Tests Scheduler's next-sync calculation, its skipping of overdue syncs and its summary text,
 * along with AdSchedule's argument checks. Every next-sync case uses a 09:00 sync time with Monday
 * and Wednesday as sync days, but in the expected values only the Days and Weeks cases depend on
 * them.
 */
using System;
using TalraLio.Core.ActiveDirectory;
using Xunit;
using Units = TalraLio.Core.ActiveDirectory.AdSchedule.ScheduleUnits;

namespace TalraLio.Tests.Core;

public class SchedulerTests
{
    private static readonly TimeSpan Nine = new TimeSpan(9, 0, 0);

    /// <summary>
    /// Minutes and Hours add the interval to the last sync, so 10:07 plus 2 hours is 12:07. Days
    /// jumps to the sync time on the next day, so 09:07 becomes 09:00 the following day. Weeks
    /// picks the next Monday or Wednesday at 09:00. 2024-01-01 is a Monday, so 08:00 that day gives
    /// 09:00 the same day, 10:00 gives Wednesday, and Wednesday 09:00 gives the following Monday.
    /// </summary>
    [Theory]
    [InlineData(Units.Minutes, 15, "2024-01-01 10:00", "2024-01-01 10:15")]
    [InlineData(Units.Hours, 2, "2024-01-01 10:07", "2024-01-01 12:07")]
    [InlineData(Units.Days, 1, "2024-01-01 09:07", "2024-01-02 09:00")]
    [InlineData(Units.Weeks, 1, "2024-01-01 10:00", "2024-01-03 09:00")]
    [InlineData(Units.Weeks, 1, "2024-01-01 08:00", "2024-01-01 09:00")]
    [InlineData(Units.Weeks, 1, "2024-01-03 09:00", "2024-01-08 09:00")]
    public void NextSyncFollowsTheSchedule(string unit, int frequency, string last, string expected)
    {
        var schedule = new AdSchedule(unit, frequency, Nine, DaysOfWeek.Monday | DaysOfWeek.Wednesday);
        Assert.Equal(DateTime.Parse(expected), Scheduler.GetDateTimeOfNextSync(DateTime.Parse(last), schedule));
    }

    [Fact]
    public void NextFutureSyncSkipsOverdueSyncs()
    {
        var schedule = new AdSchedule(Units.Minutes, 15);
        // A last sync 59.5 minutes ago on a 15-minute schedule leaves several slots missed. The
        // result is the first slot not in the past, which falls within the next 15 minutes.
        var next = Scheduler.GetDateTimeOfNextFutureSync(DateTime.Now.AddHours(-1).AddSeconds(30), schedule);
        Assert.InRange(next, DateTime.Now, DateTime.Now.AddMinutes(15));
        // DateTime.MinValue as the last sync is returned as it is, rather than being stepped
        // forward from year 1.
        Assert.Equal(DateTime.MinValue, Scheduler.GetDateTimeOfNextFutureSync(DateTime.MinValue, schedule));
    }

    [Fact]
    public void SummaryIsBuiltFromTheResources()
    {
        var atNineThirty = new TimeSpan(9, 30, 45);
        // A frequency of 1 gives the singular unit with no number.
        Assert.Equal("Every minute", Scheduler.GetSynchronisationSummary(new AdSchedule(Units.Minutes, 1)));
        Assert.Equal("Every 3 hours", Scheduler.GetSynchronisationSummary(new AdSchedule(Units.Hours, 3)));
        // Seconds in the sync time are dropped from the summary, so 09:30:45 shows as 09:30.
        Assert.Equal("Every 2 days at 09:30", Scheduler.GetSynchronisationSummary(new AdSchedule(Units.Days, 2, atNineThirty)));
        Assert.Equal("Every week at 09:30 on weekdays", Scheduler.GetSynchronisationSummary(new AdSchedule(Units.Weeks, 1, atNineThirty, DaysOfWeek.Weekdays)));
        Assert.Equal("Every week at 09:00 on Monday, Sunday", Scheduler.GetSynchronisationSummary(new AdSchedule(Units.Weeks, 1, Nine, DaysOfWeek.Monday | DaysOfWeek.Sunday)));
        // A weekly schedule that runs on every day is summarised as daily.
        Assert.Equal("Every day at 09:00", Scheduler.GetSynchronisationSummary(new AdSchedule(Units.Weeks, 1, Nine, DaysOfWeek.All)));
        // A null schedule gives "-".
        Assert.Equal("-", Scheduler.GetSynchronisationSummary(null));
    }

    [Fact]
    public void InvalidSchedulesAreRefused()
    {
        // A weekly frequency of 2 is refused.
        Assert.Throws<ArgumentOutOfRangeException>(() => new AdSchedule(Units.Weeks, 2, Nine, DaysOfWeek.Monday));
        Assert.Throws<ArgumentException>(() => new AdSchedule(Units.Weeks, 1, Nine, DaysOfWeek.None));
        // 24 hours falls outside the range of a time of day.
        Assert.Throws<ArgumentOutOfRangeException>(() => new AdSchedule(Units.Days, 1, TimeSpan.FromHours(24)));
        Assert.Throws<ArgumentOutOfRangeException>(() => new AdSchedule(Units.Minutes, 0));
        // The literal "Minutes" is refused, so a unit string must match the ScheduleUnits
        // constants exactly.
        Assert.Throws<ArgumentOutOfRangeException>(() => new AdSchedule("Minutes", 15));
    }
}
