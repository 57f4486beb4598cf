/*
 * Static front end over one shared TraceSource. Every tracing method and the TraceLevel property
 * check for a null source and then do nothing, so output starts only after Initialise. Error,
 * Warning, Information and Debug each log one event at a matching level. TraceActivity returns a
 * TraceTransfer scope that calls back into TraceTransfer here to move the correlation activity ID
 * forward and later back.
 */
using System;
using System.Diagnostics;

namespace TalraLio.Core.Diagnostics
{
    public static class DiagnosticsTrace
    {
        #region Properties

        public static TraceSource TraceSource { get; set; }

        public static void Initialise(string sourceName)
        {
            // Only the first call creates the source; later calls keep it, whatever name they
            // pass. The starting level passes warnings, errors and activity events such as Start,
            // Stop and Transfer, but drops Information and Debug until TraceLevel is changed.
            if (TraceSource == null)
            {
                // Create a trace source. This takes the name of the source
                // as a context-like string that is used to identify event sources
                // and trace listeners.
          
                TraceSource = new TraceSource(sourceName,SourceLevels.Warning | SourceLevels.ActivityTracing);
            }
        }
        #endregion


        #region Public Tracing Methods

        public static void Error(string message)
        {
            TraceEvent(TraceEventType.Error, message);
        }

        public static void Warning(string message)
        {
            TraceEvent(TraceEventType.Warning, message);
        }

        public static void Information(string message)
        {
            TraceEvent(TraceEventType.Information, message);
        }

        public static void Debug(string message)
        {
            TraceEvent(TraceEventType.Verbose, message);
        }

        #endregion

        #region Activity Tracing Methods

        public static TraceTransfer TraceActivity(string message)
        {
            return new TraceTransfer(message, Trace.CorrelationManager.ActivityId);
        }

        // Used by TraceActivity objects. This is for internal use only
        public static void TraceTransfer(string message, Guid activityId,
            bool startTransfer)
        {
            if (TraceSource != null)
            {
                // Starting: the transfer is logged from the old activity, then the ID is switched
                // so the Start event falls in the new one. Stopping reverses the order, so Stop is
                // logged inside the ending activity before the ID returns to the prior one.
                if(startTransfer)
                {
                    TraceSource.TraceTransfer(0, "Transferring...", activityId);
                    Trace.CorrelationManager.ActivityId = activityId;
                    TraceSource.TraceEvent(TraceEventType.Start, 0, message);
                }
                else
                {
                    TraceSource.TraceEvent(TraceEventType.Stop, 0, message);
                    TraceSource.TraceTransfer(0, "Transferring...", activityId);
                    Trace.CorrelationManager.ActivityId = activityId;
                }
            }
        }

        #endregion


        #region PrivateMethods

        private static void TraceEvent(TraceEventType eventType, string message)
        {
            if (TraceSource != null)
            {
                TraceSource.TraceEvent(eventType, 0, message);
            }
        }

        public static string TraceLevel
        {
            get
            {
                string level = "";
                if (TraceSource != null)
                {
                    level = TraceSource.Switch.Level.ToString();
                }
                return level;
            }
            set
            {
                if (TraceSource != null)
                {
                    if(TraceLevelIsValid(value))
                    {
                        TraceSource.Switch = new SourceSwitch("",value);
                    }
                }
            }
        }

        private static bool TraceLevelIsValid(string value)
        {
            bool valid = false;
            // The level string is parsed only when Level is first read, so an unknown name such as
            // "Loud" throws there and yields false, while "Verbose" or "Warning" gives true.
            SourceSwitch testSourceSwitch = new SourceSwitch("",value);
            try
            {
                SourceLevels level = testSourceSwitch.Level;
                valid = true;
            }
            catch (Exception)
            {
            }
            return valid;
        }
        #endregion
    }
}
