using TalraLio.Core.Wrappers;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace TalraLio.NetCommon
{
    public class CalriNor: ICalriNor
    {
        /// <summary>
        /// Levels increase in detail; a message is written when LogLevel is at least its level.
        /// </summary>
        public enum Level
        {
            /// <summary>
            /// Log Errors
            /// </summary>
            LOG_ERRORS = 1,

            /// <summary>
            /// Log Warnings
            /// </summary>
            LOG_WARNINGS = 2,

            /// <summary>
            /// Log Informational
            /// </summary>
            LOG_INFO = 3
        }

        private static ICalriNor _instance;

        public const string DEFAULT_SOURCE = "TalraLio General";
        public const string EVENT_LOG_NAME = "TalraLio";

        private readonly IEventLogWrapper _eventLogWrapper;
        private string _sourceName;

        public static ICalriNor LoggerInstance
        {
            // Created lazily on first use and not locked, so two threads at start-up may each
            // build an instance. The setter lets tests inject a different logger.
            get { return _instance ?? (_instance = new CalriNor()); }
            set { _instance = value; }
        }

        public TraceSource TraceSource { get; private set; }
        public Level LogLevel { get; set; }

        public string LogSource
        {
            get { return _sourceName; }
            set 
            { 
                _sourceName = value;
                // Each change of source replaces TraceSource, so keep a reference to the old one
                // only if you mean to.
                TraceSource = new System.Diagnostics.TraceSource(_sourceName);
            }
        }

        public CalriNor() : this(new EventLogWrapper())
        {
        }

        public CalriNor(IEventLogWrapper eventLogWrapper)
        {
            _eventLogWrapper = eventLogWrapper;
            // Setting LogSource before the try block means TraceSource is never null, even when
            // event log set-up fails.
            LogSource = DEFAULT_SOURCE;
            LogLevel = Level.LOG_ERRORS;            

            try
            {
                if (!_eventLogWrapper.Exists(EVENT_LOG_NAME))
                {
                    _eventLogWrapper.CreateEventSource(LogSource, EVENT_LOG_NAME);
                }

                #region Configure log
                // Overwrites the oldest entries once full, so the log never blocks writes.
                _eventLogWrapper.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 0); // Overwrite after 0 days.
                _eventLogWrapper.MaximumKilobytes = 16384; // lets default to 16MB
                #endregion
            }
            catch
            {
                // There is no point in getting any information on this error because no error logging is possible
            }
        }

        public void LogError(string message)
        {
            LogError(message, LogSource);
        }

        public void LogError(string message, int eventId)
        {
            LogError(message, LogSource, eventId);
        }

        public void LogError(string message, string source)
        {
            // An event id of 0 means none was given.
            LogError(message, source, 0);
        }

        public void LogError(string message, string source, int eventId)
        {
            if (LogLevel >= Level.LOG_ERRORS)
            {
                LogMessage(message, source, EventLogEntryType.Error, true, eventId);
            }
        }

        public void LogException(Exception error)
        {
            LogException(error, LogSource);
        }

        public void LogException(Exception error, int eventId)
        {
            LogException(error, LogSource, eventId);
        }

        public void LogException(Exception error, string source)
        {
            if (LogLevel >= Level.LOG_ERRORS)
            {
                // The exception text already holds its stack trace, so no call-site line is added.
                LogMessage(error.ToString(), source, EventLogEntryType.Error, false);
            }
        }

        public void LogException(Exception error, string source, int eventId)
        {
            if (LogLevel >= Level.LOG_ERRORS)
            {
                LogMessage(error.ToString(), source, EventLogEntryType.Error, false, eventId);
            }
        }

        public void LogWarning(string message)
        {
            LogWarning(message, LogSource);
        }

        public void LogWarning(string message, int eventId)
        {
            LogWarning(message, LogSource, eventId);
        }

        public void LogWarning(string message, string source)
        {
            LogWarning(message, source, 0);
        }

        public void LogWarning(string message, string source, int eventId)
        {
            if (LogLevel >= Level.LOG_WARNINGS)
            {
                LogMessage(message, source, EventLogEntryType.Warning, true, eventId);
            }
        }

        public void LogInfo(string message, int eventId)
        {
            LogInfo(message, LogSource, eventId);
        }

        public void LogInfo(string message)
        {
            LogInfo(message, LogSource, 0);
        }

        public void LogInfo(string message, string source)
        {
            LogInfo(message, source, 0);
        }

        public void LogInfo(string message, string source, int eventId)
        {
            if (LogLevel >= Level.LOG_INFO)
            {
                LogMessage(message, source, EventLogEntryType.Information, true, eventId);
            }
        }

        public void ForceLogInfo(string message)
        {
            ForceLogInfo(message, LogSource, 0);
        }

        public void ForceLogInfo(string message, int eventId)
        {
            ForceLogInfo(message, LogSource, eventId);
        }

        public void ForceLogInfo(string message, string source)
        {
            ForceLogInfo(message, source, 0);
        }

        public void ForceLogInfo(string message, string source, int eventId)
        {
            // Skips the LogLevel check, so it always writes.
            LogMessage(message, source, EventLogEntryType.Information, true, eventId);
        }

        public void ForceLogWarning(string message)
        {
            ForceLogWarning(message, LogSource);
        }

        public void ForceLogWarning(string message, string source)
        {
            LogMessage(message, source, EventLogEntryType.Warning, true);
        }

        private void LogMessage(string message, string source, EventLogEntryType type, bool includeCallStack)
        {
            LogMessage(message, source, type, includeCallStack, 0);
        }

        private void LogMessage(string message, string source, EventLogEntryType type, bool includeCallStack, int eventID)
        {
            try
            {
                //Check whether the source exists, if it doesn't log it to the TalraLio General source in the TalraLio log.
                try
                {
                    // Creating a source needs administrator rights; if that fails the entry goes
                    // under the default source.
                    if (!_eventLogWrapper.SourceExists(source))
                    {
                        _eventLogWrapper.CreateEventSource(source, EVENT_LOG_NAME);
                    }
                }
                catch
                {
                    source = DEFAULT_SOURCE; // Log will default to this if the source is invalid.
                }

                try
                {
                    if (includeCallStack)
                    {
                        StringBuilder message2 = new StringBuilder();
                        // Appends the call site so each entry shows which caller logged it.
                        message2.AppendFormat("{0}{1}{2}", message, Environment.NewLine, GetFileAndLine());

                        _eventLogWrapper.WriteEntry(source, message2.ToString(), type, eventID);
                    }
                    else
                    {
                        _eventLogWrapper.WriteEntry(source, message, type, eventID);
                    }
                }
                finally
                {
                    // Trace gets the bare message without the call site, whether or not the event
                    // log write succeeded.
                    TraceMessage(message, type);
                }
            }
            catch
            {
                // There is no point in getting any information on this error because no error logging is possible
            }
        }

        /// <summary>
        /// Passes messages to the Trace Listener.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="type"></param>
        private void TraceMessage(string message, EventLogEntryType type)
        {
            TraceSource.TraceEvent(MapEventLogTypeToTraceType(type), 0, message);
        }

        /// <summary>
        /// Maps an event log entry type to a trace event type.
        /// </summary>
        /// <param name="type">Event log entry type</param>
        /// <returns>Trace event type.</returns>
        private TraceEventType MapEventLogTypeToTraceType(EventLogEntryType type)
        {
            // Information and any other entry type fall through to Information.
            TraceEventType retVal = TraceEventType.Information;

            switch (type)
            {
                case EventLogEntryType.Error:
                    retVal = TraceEventType.Error;
                    break;
                case EventLogEntryType.Warning:
                    retVal = TraceEventType.Warning;
                    break;
                default: 
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// This function gets stack segment representing the place where the Message/Exception event occured.
        /// </summary>
        /// <returns>Returns the formatted stack trace segment.</returns>
        private string GetFileAndLine()
        {
            bool debugInfoAvail = false;

            // Frame 1 is only used to see whether file names are available; if one is, file and
            // line are read for later frames too.
            StackFrame sf = new StackFrame(1, true);

            #region Is debug symbols available
            // First see if we have debug info available.
            try
            {
                if (sf.GetFileName() != null)
                {
                    debugInfoAvail = true;
                }
            }
            catch
            { 
            }

            #endregion

            // Walks frames 2 to 7 and returns the first caller that is not a logging method; past
            // frame 7 it gives "< Unknown >".
            int i = 2; // skip the frame that called this function.

            try
            {
                while (i < 8)
                {
                    sf = new StackFrame(i, true);
                    string methodName = sf.GetMethod().Name;

                    if (debugInfoAvail)
                    {
                        // We know debug info is available, try and get file/line number.
                        try
                        {
                            // ToLower on a null file name throws; the catch below then falls back
                            // to method names only.
                            string file = sf.GetFileName().ToLower();

                            if (file != null)
                            {
                                string fileName = Path.GetFileName(file);

                                if (!String.IsNullOrEmpty(fileName))
                                {
                                    // check this is not a function that we are ignoring.
                                    if ((string.Compare(fileName, "EventLogger.cs", true) != 0) &&
                                        (string.Compare(fileName, "Exception.cs", true) != 0) &&
                                        (!IsLoggingMethod(methodName)))
                                    {
                                        int lineNo = sf.GetFileLineNumber();

                                        return ("< " + fileName + ", " + lineNo.ToString() + ", " + methodName + " >");
                                    }
                                }
                            }
                            else
                            {
                                debugInfoAvail = false;
                            }
                        }
                        catch
                        {
                            debugInfoAvail = false;
                        }
                    }

                    // No debug info available try to get the method name only.
                    if (!debugInfoAvail)
                    {
                        if (!IsLoggingMethod(methodName))
                        {
                            return ("< " + methodName + " >");
                        }
                    }

                    // Up the stack frame.
                    i++;
                }
            }
            catch
            {
            }

            return "< Unknown >";
        }

        /// <summary>
        /// True for any name starting with a logging prefix or a constructor, so those frames are
        /// skipped; a null name counts as logging.
        /// </summary>
        public bool IsLoggingMethod(string methodName)
        {
            //Allow log.X methods
            if ((methodName != null) &&
                    !methodName.StartsWith("Log") &&
                    !methodName.StartsWith("Info") &&
                    !methodName.StartsWith("Warning") &&
                    !methodName.StartsWith("Error") &&
                    !methodName.StartsWith("ForceLog") &&
                    !methodName.StartsWith("LogError") &&
                    !methodName.StartsWith("LogWarning") &&
                    !methodName.StartsWith("LogInfo") &&
                    (string.Compare(methodName, ".ctor", true) != 0))
                return false;

            return true;
        }

        #region Static methods
        /// <summary>
        /// Gets and sets log output level.
        /// </summary>
        public static Level OutputLevel
        {
            get { return LoggerInstance.LogLevel; }
            set { LoggerInstance.LogLevel = value; }
        }

        /// <summary>
        /// Get and set the log source.
        /// </summary>
        public static string DefaultSource
        {
            get { return LoggerInstance.LogSource; }
            set { LoggerInstance.LogSource = value; }
        }

        /// <summary>
        /// Used to access tracing functionality.
        /// </summary>
        public static TraceSource DefaultTrace
        {
            get { return LoggerInstance.TraceSource; }
        }

        public static void Security(string message)
        {
            // Security events use event id 500, the same code BHSecurityException passes.
            LoggerInstance.LogError(message, EventIDs.Security.General);
        }

        public static void Error(string message)
        {
            LoggerInstance.LogError(message);
        }

        public static void Error(string message, int eventId)
        {
            LoggerInstance.LogError(message, eventId);
        }

        public static void Error(string message, string source)
        {
            LoggerInstance.LogError(message, source);
        }

        public static void Error(string message, string source, int eventId)
        {
            LoggerInstance.LogError(message, source, eventId);
        }

        public static void Warning(string message)
        {
            LoggerInstance.LogWarning(message);
        }

        public static void Warning(string message, int eventId)
        {
            LoggerInstance.LogWarning(message, eventId);
        }

        public static void Warning(string message, string source)
        {
            LoggerInstance.LogWarning(message, source);
        }

        public static void Info(string message)
        {
            LoggerInstance.LogInfo(message);
        }

        public static void Info(string message, int eventId)
        {
            LoggerInstance.LogInfo(message, eventId);
        }

        public static void Info(string message, string source)
        {
            LoggerInstance.LogInfo(message, source);
        }

        /// <summary>
        /// Forces a message to be logged to the Event Log as a warning level event.
        /// 
        /// Warning:
        /// Use with caution as it overrides any settings that have been made 
        /// with regard to the log level. It should be used in exception 
        /// cases only, such as when you cannot rely on the value of the 
        /// LogLevel and need to force an output to make a problem evident.
        /// </summary>
        /// <param name="message"></param>
        public static void ForceWarning(string message)
        {
            LoggerInstance.ForceLogWarning(message);
        }

        /// <summary>
        /// Forces a message to be logged to the Event Log as a warning level event.
        /// 
        /// Warning:
        /// Use with caution as it overrides any settings that have been made 
        /// with regard to the log level. It should be used in exception 
        /// cases only, such as when you cannot rely on the value of the 
        /// LogLevel and need to force an output to make a problem evident.
        /// </summary>
        /// <param name="message"></param>
        public static void ForceWarning(string message, string source)
        {
            LoggerInstance.ForceLogWarning(message, source);
        }

        /// <summary>
        /// Forces a message to be logged to the Event Log as an information level event.
        /// 
        /// Warning:
        /// Use with caution as it overrides any settings that have been made 
        /// with regard to the log level. It should be used in exception 
        /// cases only, such as when you cannot rely on the value of the 
        /// LogLevel and need to force an output to make a problem evident.
        /// </summary>
        /// <param name="message"></param>
        public static void ForceInfo(string message)
        {
            LoggerInstance.ForceLogInfo(message);
        }

        /// <summary>
        /// Forces a message to be logged to the Event Log as an information level event.
        /// 
        /// Warning:
        /// Use with caution as it overrides any settings that have been made 
        /// with regard to the log level. It should be used in exception 
        /// cases only, such as when you cannot rely on the value of the 
        /// LogLevel and need to force an output to make a problem evident.
        /// </summary>
        /// <param name="message"></param>
        public static void ForceInfo(string message, string source)
        {
            LoggerInstance.ForceLogInfo(message, source);
        }

        /// <summary>
        /// Forces a message to be logged to the Event Log as an information level event.
        /// 
        /// Warning:
        /// Use with caution as it overrides any settings that have been made 
        /// with regard to the log level. It should be used in exception 
        /// cases only, such as when you cannot rely on the value of the 
        /// LogLevel and need to force an output to make a problem evident.
        /// </summary>
        /// <param name="message"></param>
        public static void ForceInfo(string message, int eventId)
        {
            LoggerInstance.ForceLogInfo(message, eventId);
        }

        /// <summary>
        /// Logs an exception as error level.
        /// </summary>
        /// <param name="e"></param>
        public static void Exception(Exception e)
        {
            LoggerInstance.LogException(e);
        }

        public static void Exception(Exception e, int eventId)
        {
            LoggerInstance.LogException(e, eventId);
        }

        public static void Exception(Exception e, string source)
        {
            LoggerInstance.LogException(e, source);
        }

        public static void Exception(Exception e, string source, int eventId)
        {
            LoggerInstance.LogException(e, source, eventId);
        }
        #endregion
    }
}
