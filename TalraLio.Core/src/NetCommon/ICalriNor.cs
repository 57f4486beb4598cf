/*
 * Declares a logging contract: a settable level and source, an exposed TraceSource, and info,
 * warning, error and exception methods. Each of these methods is overloaded to take an optional
 * source string and event id. ForceLogInfo and ForceLogWarning take the same parameters as LogInfo
 * and LogWarning; the implementation decides how they differ.
 */
using System;
using System.Diagnostics;

namespace TalraLio.NetCommon
{
    /// <summary>
    /// Encapsulates logging of events in TalraLio.
    /// </summary>
    public interface ICalriNor
    {
        /// <summary>
        /// The Level type is nested in CalriNor.
        /// </summary>
        CalriNor.Level LogLevel { get; set; }
        string LogSource { get; set; }

        TraceSource TraceSource { get; }

        void ForceLogInfo(string message);
        void ForceLogInfo(string message, int eventId);
        void ForceLogInfo(string message, string source);
        void ForceLogWarning(string message);
        void ForceLogWarning(string message, string source);
        void LogError(string message);
        void LogError(string message, int eventId);
        void LogError(string message, string source);
        void LogError(string message, string source, int eventId);
        void LogException(Exception error);
        void LogException(Exception error, int eventId);
        void LogException(Exception error, string source);
        void LogException(Exception error, string source, int eventId);
        void LogInfo(string message, string source);
        void LogInfo(string message);
        void LogInfo(string message, int eventId);
        void LogWarning(string message);
        void LogWarning(string message, int eventId);
        void LogWarning(string message, string source);
    }
}
