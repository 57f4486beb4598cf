/*
 * Tests CalriNor's event-log output through IEventLogWrapper, the logging done by BHException and
 * FilteredEventLogger, and LogFileListener's size-limited trace file. RecordingEventLog stores
 * each entry as "source|type|id|message" and can be told to refuse new sources or entries. The
 * static CalriNor.LoggerInstance is swapped for a recording one and restored in finally, since
 * other code shares it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using TalraLio.Core;
using TalraLio.Core.Diagnostics;
using TalraLio.Core.Wrappers;
using TalraLio.NetCommon;
using Xunit;

namespace TalraLio.Tests.Core;

public class LoggingTests
{
    /// <summary>
    /// Only the default source exists at first, and Exists always reports false.
    /// </summary>
    private class RecordingEventLog : IEventLogWrapper
    {
        public readonly List<string> Sources = new List<string> { CalriNor.DEFAULT_SOURCE };
        public readonly List<string> Entries = new List<string>();
        public bool RefuseNewSources, RefuseEntries;

        public long MaximumKilobytes { get; set; }
        public bool Exists(string logName) => false;
        public bool SourceExists(string source) => Sources.Contains(source);
        /// <summary>
        /// The throw expression runs before Add, so a refused source or entry is never recorded and
        /// the caller sees InvalidOperationException.
        /// </summary>
        public void CreateEventSource(string source, string logName) => Sources.Add(RefuseNewSources ? throw new InvalidOperationException() : source);
        public void ModifyOverflowPolicy(OverflowAction action, int retentionDays) { }
        public void WriteEntry(string source, string message, EventLogEntryType type) => WriteEntry(source, message, type, 0);
        public void WriteEntry(string source, string message, EventLogEntryType type, int eventID) =>
            Entries.Add(RefuseEntries ? throw new InvalidOperationException() : $"{source}|{type}|{eventID}|{message}");
    }

    [Fact]
    public void CalriNorFiltersByLevelAndFallsBackToTheDefaultSource()
    {
        var log = new RecordingEventLog();
        var logger = new CalriNor(log);
        // The constructor sets the log size on the wrapper to 16384 KB.
        Assert.Equal(16384, log.MaximumKilobytes);

        // At the default level the warning is dropped and the error is kept, with its event ID of
        // 12.
        logger.LogWarning("quiet");
        logger.LogError("loud", 12);
        logger.LogLevel = CalriNor.Level.LOG_WARNINGS;
        // After the level is raised to warnings, a warning under a new source creates that source;
        // info is still filtered out.
        logger.LogWarning("heard", "New Source");
        logger.LogInfo("still quiet");
        log.RefuseNewSources = true;
        // ForceLogInfo ignores the level. Since the new source cannot be created, the entry falls
        // back to the default source.
        logger.ForceLogInfo("forced", "Refused Source");
        logger.LogException(new InvalidOperationException("boom"));

        Assert.Equal(4, log.Entries.Count);
        // Messages carry their call site; exceptions carry their own stack.
        Assert.StartsWith("TalraLio General|Error|12|loud" + Environment.NewLine + "< ", log.Entries[0]);
        Assert.StartsWith("New Source|Warning|0|heard", log.Entries[1]);
        Assert.StartsWith("TalraLio General|Information|0|forced", log.Entries[2]);
        Assert.StartsWith("TalraLio General|Error|0|System.InvalidOperationException: boom", log.Entries[3]);

        // The trace keeps a message that the event log refused.
        var trace = new StringWriter();
        // The switch is set to All so the trace source passes every message to the added listener.
        logger.TraceSource.Switch.Level = SourceLevels.All;
        logger.TraceSource.Listeners.Add(new TextWriterTraceListener(trace));
        log.RefuseEntries = true;
        logger.LogError("refused");
        Assert.Contains("refused", trace.ToString());
    }

    [Fact]
    public void BHExceptionsAndFilteredHostErrorsGoToTheLogger()
    {
        var previous = CalriNor.LoggerInstance;
        var log = new RecordingEventLog();
        CalriNor.LoggerInstance = new CalriNor(log);
        try
        {
            // Constructing a BHException logs it at once under the default source, with the given
            // event ID and an "Exception thrown :" prefix.
            Assert.Equal("Summary", new BHException("bad thing", "Summary", 77).Summary);
            Assert.StartsWith("TalraLio General|Error|77|Exception thrown :" + Environment.NewLine + "bad thing", log.Entries[0]);

            var filtered = new FilteredEventLogger();
            // host1 fails twice and then host2 once. Only the first failure per host is logged
            // until ClearErrorForHost, after which host1's "4" is logged again.
            foreach (var (host, text) in new[] { ("host1", "1"), ("host1", "2"), ("host2", "3") })
                filtered.LogErrorForHost(host, new TimeoutException(text));
            filtered.ClearErrorForHost("host1");
            filtered.LogErrorForHost("host1", new TimeoutException("4"));
            // Entry 0 is the BHException. In the rest, the text after the first colon is the
            // exception message.
            Assert.Equal(new[] { "1", "3", "4" }, log.Entries.GetRange(1, log.Entries.Count - 1).ConvertAll(e => e.Split(':')[1].Trim()));
        }
        finally
        {
            CalriNor.LoggerInstance = previous;
        }
    }

    [Fact]
    public void TraceLogIsEmptiedOnceItPassesItsSizeLimit()
    {
        var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        var logDir = Directory.CreateDirectory(Path.Combine(dir, "logs")).FullName;
        var config = Path.Combine(dir, "app.config");
        // Writes a config holding MaxLogFileSize in megabytes and the directory the listener must
        // put its file in.
        void Limit(int megabytes) => File.WriteAllText(config,
            $"<configuration><appSettings><add key='MaxLogFileSize' value='{megabytes}'/><add key='LogDirectory' value='{logDir}'/></appSettings></configuration>");
        Limit(1);
        try
        {
            var listener = new LogFileListener(Path.Combine(dir, "trace.log"), new ConfigEditor(config), new FileAccessor());
            // Only the file name of the given path is kept, and the file goes into LogDirectory.
            Assert.Equal(Path.Combine(logDir, "trace.log"), listener.LogFileName);

            long largest = 0, length = 0;
            // Each record is about 1000 characters. largest trails length by one step, so the loop
            // ends right after the file shrinks, which marks the moment it was emptied. 2000
            // records come to about 2 MB, enough to pass 1 MB.
            for (var i = 0; i < 2000 && length >= largest; i++)
            {
                listener.TraceEvent(new TraceEventCache(), "test", TraceEventType.Information, i, new string('x', 1000));
                listener.Flush();
                largest = Math.Max(largest, length);
                length = new FileInfo(listener.LogFileName).Length;
            }
            listener.Close();

            // The record that passes 1 MB is written in full; the next one starts a new file.
            Assert.InRange(largest, 1048576, 1048576 + 4000);
            Assert.InRange(length, 1, 4000);

            // A limit past 2047 MB is kept whole.
            Limit(4096);
            // 4096 × 1048576 is 4294967296 bytes, which needs a long. 2047 MB is the largest
            // whole-megabyte limit whose byte count fits in an int.
            Assert.Equal(4096L * 1048576, new LogFileListener(Path.Combine(dir, "big.log"), new ConfigEditor(config), new FileAccessor()).MaxLogFileSize);
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }
}
