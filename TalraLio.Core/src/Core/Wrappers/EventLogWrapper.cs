/*
 * Writes Windows event log entries and manages event sources through the static EventLog API. The
 * size limit and overflow policy act on the log named by CalriNor.EVENT_LOG_NAME, and every such
 * access builds a new EventLog instance through TalraLioLog, so nothing is cached between calls.
 */
using System.Diagnostics;
using TalraLio.NetCommon;

namespace TalraLio.Core.Wrappers
{
    /// <summary>
    /// Writes to the Windows event log; the log settings apply to the TalraLio log.
    /// </summary>
    public class EventLogWrapper : IEventLogWrapper
    {
        public long MaximumKilobytes
        {
            get { return TalraLioLog().MaximumKilobytes; }
            set { TalraLioLog().MaximumKilobytes = value; }
        }

        public bool Exists(string logName)
        {
            return EventLog.Exists(logName);
        }

        public bool SourceExists(string source)
        {
            return EventLog.SourceExists(source);
        }

        public void CreateEventSource(string source, string logName)
        {
            EventLog.CreateEventSource(source, logName);
        }

        /// <summary>
        /// retentionDays is passed through unchanged; EventLog uses it only together with
        /// OverflowAction.OverwriteOlder.
        /// </summary>
        public void ModifyOverflowPolicy(OverflowAction action, int retentionDays)
        {
            TalraLioLog().ModifyOverflowPolicy(action, retentionDays);
        }

        public void WriteEntry(string source, string message, EventLogEntryType type)
        {
            EventLog.WriteEntry(source, message, type);
        }

        public void WriteEntry(string source, string message, EventLogEntryType type, int eventID)
        {
            EventLog.WriteEntry(source, message, type, eventID);
        }

        private static EventLog TalraLioLog()
        {
            return new EventLog(CalriNor.EVENT_LOG_NAME);
        }
    }
}
