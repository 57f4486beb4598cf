using System;
using System.Collections.Generic;
using TalraLio.Core.Properties;
namespace TalraLio.Core.ActiveDirectory
{
    public static class Scheduler
    {
        public static TimeSpan ScheduleInterval = TimeSpan.FromMinutes(5);

        public static List<DayOfWeek> GetDaysOfWeekAsDayOfWeekList(DaysOfWeek days)
        {
            List<DayOfWeek> days2 = new List<DayOfWeek>();

            // For each of the 7 bits in the integer, start from 0
            for (int i = 0; i < 7; i++)
            {
                // Bit i maps to a DaysOfWeek flag whose name must match a DayOfWeek name, or
                // Enum.Parse throws.
                int bit = (int)Math.Pow(2, i);
                
                // If the bit is switched on, convert it to a DayOfWeek and add it to the array
                if ((bit & (int)days) > 0)
                {
                    string sDayOfWeek = ((DaysOfWeek) bit).ToString();
                    DayOfWeek dayOfWeek = (DayOfWeek) Enum.Parse(typeof (DayOfWeek), sDayOfWeek);
                    days2.Add(dayOfWeek);
                }
            }

            return days2;
        }

        public static DateTime GetDateTimeOfNextSync(DateTime dateTimeLastSync, AdSchedule schedule)
        {
            DateTime dateTimeOfNextSync = DateTime.MinValue;

            // Minutes, hours and days add Frequency units; the AdSchedule constructor refuses any
            // other unit.
            if (schedule.Unit != AdSchedule.ScheduleUnits.Weeks)
            {
                TimeSpan offset = TimeSpan.Zero;
                
                switch(schedule.Unit)
                {
                    case AdSchedule.ScheduleUnits.Minutes: offset = TimeSpan.FromMinutes(schedule.Frequency);break;
                    case AdSchedule.ScheduleUnits.Hours: offset = TimeSpan.FromHours(schedule.Frequency); break;
                    case AdSchedule.ScheduleUnits.Days: offset = TimeSpan.FromDays(schedule.Frequency); break;
                }
                dateTimeOfNextSync = dateTimeLastSync.Add(offset);
            }
            else
            {
                List<DayOfWeek> days = GetDaysOfWeekAsDayOfWeekList(schedule.OnDays);
                DateTime mostRecentSync = dateTimeLastSync;
                
                // See if we want to sync today
                if (days.Contains(dateTimeLastSync.DayOfWeek))
                {
                    // See if we want to sync today later
                    if (dateTimeLastSync.TimeOfDay >= schedule.AtTime)
                    {
                        // Offset the last sync by 1 day to check future scheduled syncing
                        mostRecentSync = dateTimeLastSync.AddDays(1);
                    }
                }
                
                // See if we need to sync in future
                while(!days.Contains(mostRecentSync.DayOfWeek))
                {
                    mostRecentSync = mostRecentSync.AddDays(1);
                }

                dateTimeOfNextSync = mostRecentSync;
            }


            // Make sure we set the next sync datetime date to today (assuming we're running on a daily basis),
            // otherwise the sync that we should have done yesterday will appear to not have happened yet
            // and will be run again today.
            if (schedule.Unit == AdSchedule.ScheduleUnits.Days || schedule.Unit == AdSchedule.ScheduleUnits.Weeks)
            {
                // Example: last sync Mon 09:07 with a daily schedule at 09:00 gives Tue 09:00, not
                // Tue 09:07, so drift does not build up.
                dateTimeOfNextSync = (dateTimeOfNextSync.Date + schedule.AtTime);
            }

            return dateTimeOfNextSync;
        }

        public static DateTime GetDateTimeOfNextFutureSync(DateTime dateTimeLastSync, AdSchedule schedule)
        {
            DateTime dateTimeLastSyncOrNowIfLate = dateTimeLastSync;

            // MinValue means never synced, and it is returned as is.
            if (dateTimeLastSync != DateTime.MinValue)
            {
                // Get a list of overdue allocation dates
                while (dateTimeLastSyncOrNowIfLate < DateTime.Now)
                {
                    // Get the next due allocation
                    dateTimeLastSyncOrNowIfLate = GetDateTimeOfNextSync(dateTimeLastSyncOrNowIfLate, schedule);
                }
            }

            return dateTimeLastSyncOrNowIfLate;
        }


        /// <summary>
        /// Same as above but compared with UtcNow, so the input must be in UTC.
        /// </summary>
        public static DateTime GetUtcDateTimeOfNextFutureSync(DateTime dateTimeLastSync, AdSchedule schedule)
        {
            DateTime dateTimeLastSyncOrNowIfLate = dateTimeLastSync;

            if (dateTimeLastSync != DateTime.MinValue)
            {
                // Get a list of overdue allocation dates
                while (dateTimeLastSyncOrNowIfLate < DateTime.UtcNow)
                {
                    // Get the next due allocation
                    dateTimeLastSyncOrNowIfLate = GetDateTimeOfNextSync(dateTimeLastSyncOrNowIfLate, schedule);
                }
            }

            return dateTimeLastSyncOrNowIfLate;
        }

        public static string GetSynchronisationSummary(AdSchedule schedule)
        {
            string decodedFrequency = Resources.FormatPluralFrequency;
            string singularDecodedFrequency =  Resources.FormatSingularFrequency;
            string units = "";
            string summary = "-";

            if (schedule != null)
            {

                switch (schedule.Unit)
                {
                    case AdSchedule.ScheduleUnits.Minutes:
                        units = schedule.Frequency == 1 ? Resources.Minute : Resources.Minutes;    
                        break;
                    case AdSchedule.ScheduleUnits.Hours:
                        units = schedule.Frequency == 1 ? Resources.Hour : Resources.Hours;
                        break;
                    case AdSchedule.ScheduleUnits.Days:
                        units = schedule.Frequency == 1 ? Resources.Day : Resources.Days;
                        break;
                    case AdSchedule.ScheduleUnits.Weeks:
                        units = Resources.Week;
                        break;
                }

                // Example: hours with frequency 3 formats "3" and the plural unit through
                // FormatPluralFrequency.
                summary = schedule.Frequency == 1
                                    ? string.Format(singularDecodedFrequency, units)
                                    : string.Format(decodedFrequency, schedule.Frequency, units);

                if (schedule.Unit == AdSchedule.ScheduleUnits.Days || schedule.Unit == AdSchedule.ScheduleUnits.Weeks)
                {
                    string formatAtTime = Resources.FormatAtTime;
                    // The time of day is wrapped in a DateTime on day one so that format strings
                    // can use time specifiers.
                    summary += string.Format(formatAtTime, new DateTime(schedule.AtTime.Ticks));
                }

                if (schedule.Unit == AdSchedule.ScheduleUnits.Weeks)
                {
                    string formatOnDays = Resources.FormatOnDays;
                    string onDays = DaysOfWeekAsString(schedule.OnDays);
                    summary += string.Format(formatOnDays, onDays);
                }
            }
            return summary;
        }

        private static string DaysOfWeekAsString(DaysOfWeek days)
        {
            string summary = "";
            
            if(days != DaysOfWeek.None)
            {
                if (days == DaysOfWeek.Weekdays)
                {
                    summary = Resources.Weekdays;
                }
                else
                {
                    List<DayOfWeek> days2 = GetDaysOfWeekAsDayOfWeekList(days);

                    foreach (DayOfWeek day in days2)
                    {
                        summary += Resources.ResourceManager.GetString(day.ToString());
                        summary += ", ";
                    }

                    // remove trailing characters ", "
                    summary = summary.Trim(',', ' ');
                }
            }

            return summary;
        }
    }
}
