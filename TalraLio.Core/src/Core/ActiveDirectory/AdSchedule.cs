/*
 * Validated description of a recurring synchronisation: a unit of minutes, hours, days or weeks,
 * how many units apart runs are, a time of day for daily and weekly runs, and the weekdays for
 * weekly runs. The shorter constructors chain into the five-argument one with midnight, no days
 * and enabled as defaults. That constructor throws on bad combinations and normalises the rest
 * before storing them, turning a weekly schedule on all seven days into a daily one.
 */
using System;
using System.Runtime.Serialization;

namespace TalraLio.Core.ActiveDirectory
{
    [DataContract]
    public class AdSchedule
    {
        [DataMember]
        public bool Enabled { get; set; }
        [DataMember]
        public string Unit { get; set; }
        [DataMember]
        public int Frequency { get; set; }
        [DataMember]
        public TimeSpan AtTime { get; set; }
        [DataMember]
        public DaysOfWeek OnDays { get; set; }

        public AdSchedule(string unit,
                          int frequency) : this(unit, frequency, TimeSpan.Zero, DaysOfWeek.None, true) { }

        public AdSchedule(string unit,
                          int frequency,
                          TimeSpan atTime) : this(unit, frequency, atTime, DaysOfWeek.None, true) { }

        public AdSchedule(string unit,
                          int frequency,
                          TimeSpan atTime,
                          DaysOfWeek onDays) : this(unit, frequency, atTime, onDays, true) { }

        public AdSchedule(string unit,
                          int frequency,
                          TimeSpan atTime,
                          DaysOfWeek onDays,
                          bool enabled)
        {
            // OnDays stays None unless the unit is weeks; the other four are overwritten whenever
            // the constructor returns.
            OnDays = DaysOfWeek.None;
            AtTime = TimeSpan.MinValue;
            Unit = "";
            Frequency = 0;
            Enabled = false;

            // The match is exact and case-sensitive, so "Minutes" with a capital M is rejected.
            if (unit != ScheduleUnits.Minutes && unit != ScheduleUnits.Hours && unit != ScheduleUnits.Days && unit != ScheduleUnits.Weeks)
            {
                throw new ArgumentOutOfRangeException("unit", "Invalid unit was specified for schedule");
            }

            // Days and weeks need a time of day from 00:00 up to but not including 24:00; minutes
            // and hours skip this check.
            if (unit == ScheduleUnits.Days || unit == ScheduleUnits.Weeks)
            {
                // Is the "AtTime" within range?
                if (atTime < TimeSpan.Zero || atTime >= TimeSpan.FromHours(24))
                {
                    throw new ArgumentOutOfRangeException("unit", "Invalid time was specified for daily schedule");
                }
            }

            if (unit == ScheduleUnits.Weeks)
            {
                if (onDays == DaysOfWeek.None)
                {
                    throw new ArgumentException("No days of the week were specified for schedule");
                }
                else if (onDays == DaysOfWeek.All)
                {
                    // Example: weeks on DaysOfWeek.All becomes a daily schedule with OnDays None,
                    // and the frequency check below still applies to it.
                    unit = ScheduleUnits.Days;
                    onDays = DaysOfWeek.None;
                }

                if (frequency > 1)
                {
                    throw new ArgumentOutOfRangeException("frequency", "Synchronisation can occur weekly at most");
                }
                OnDays = onDays;
            }

            // Together with the weekly check this gives a frequency of at least 1 for every unit
            // and exactly 1 for weeks.
            if (frequency < 1)
            {
                throw new ArgumentOutOfRangeException("frequency", "Synchronisation must happen at least once");
            }

            Unit = unit;
            Frequency = frequency;
            // Example: 09:30:45 is stored as 09:30:00.
            AtTime = new TimeSpan(0, atTime.Hours, atTime.Minutes, 0, 0);  // Everything except Hours and Minutes is stripped out
            Enabled = enabled;
        }

        public class ScheduleUnits
        {
            public const string Minutes = "minutes";
            public const string Hours = "hours";
            public const string Days = "days";
            public const string Weeks = "weeks";
        }
    }
}
