using System.Diagnostics;

namespace TalraLio.Core.Wrappers
{
    /// <summary>
    /// Wraps System.Diagnostics.EventLog operations so event logging can be substituted in tests.
    /// </summary>
    public interface IEventLogWrapper
    {

        #region Properties

        /// <summary>
        /// Gets or sets the maximum size of the event log in kilobytes.
        /// </summary>
        /// <value>The size of the maximum event log size in bytes.</value>
        long MaximumKilobytes { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Determines if an event log exists.
        /// </summary>
        /// <param name="logName">Name to search for</param>
        /// <returns>true if the eventlog exists otherwise false.</returns>
        bool Exists(string logName);

        /// <summary>
        /// Determines whether the event source is registered on the local computer.
        /// </summary>
        /// <param name="source">Event source name to search for.</param>
        /// <returns>true if source is registered otherwise false.</returns>
        bool SourceExists(string source);

        /// <summary>
        /// Registers an event source to an event log
        /// </summary>
        /// <param name="source">Source name to register</param>
        /// <param name="logName">Log to register as</param>
        void CreateEventSource(string source, string logName);

        /// <summary>
        /// Instructs the Event Log service to discard events based on the specified duration when the log file reaches its maximum size.
        /// </summary>
        /// <param name="action">The action to take when the maximum log size has been reached.</param>
        /// <param name="retentionDays">The number of days log entries will be retained when <paramref name="action"/> is <see cref="OverflowAction.OverwriteOlder"/>.</param>
        void ModifyOverflowPolicy(OverflowAction action, int retentionDays);

        /// <summary>
        /// Writes an entry in the specified event log, using the specified source, event entry type, and text.
        /// </summary>
        /// <param name="source">The source name of the event.</param>
        /// <param name="message">The message to write to the event log.</param>
        /// <param name="type">An EventLogEntryType value indicating the event type.</param>
        void WriteEntry(string source, string message, EventLogEntryType type);

        /// <summary>
        /// Writes an entry in the specified event log, using the specified source, event entry type, event identifier, and text.
        /// </summary>
        /// <param name="source">The source name of the event.</param>
        /// <param name="message">The message to write to the event log.</param>
        /// <param name="type">An EventLogEntryType value indicating the event type.</param>
        /// <param name="eventID">The application-specific identifier for the event.</param>
        void WriteEntry(string source, string message, EventLogEntryType type, int eventID);

        #endregion Methods
    }
}
