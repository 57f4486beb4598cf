/*
 * Checks that both rolling trace listeners roll their log over by size and keep only the
 * configured number of rolled files. RollingLogFileListener runs in a plain domain given a config
 * file, and RollingLogFileListenerWeb runs in an ASP.NET application host that reads web.config.
 * The test then compares the rolled files with the listener's index file and checks their sizes
 * against the limit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Web.Hosting;
using TalraLio.Diagnostics;
using Xunit;

namespace TalraLio.Tests.Diagnostics
{
    /// <summary>
    /// Writes about 4 MB through a listener in an AppDomain of its own, whose configuration
    /// file (or web.config) sets a 1 MB limit and keeps two rolled logs.
    /// </summary>
    public class RollLogWriter : MarshalByRefObject
    {
        public void Write(bool web, string fileName)
        {
            TraceListener listener = web ? new RollingLogFileListenerWeb(fileName) : new RollingLogFileListener(fileName);
            var line = new string('x', 1000);
            for (var i = 0; i < 4000; i++)
            {
                listener.WriteLine(line);
            }
            // Closed here so the file is released before the test inspects the directory.
            listener.Close();
        }
    }

    public class RollingLogTests
    {
        private const string Settings = "<?xml version=\"1.0\"?>\n<configuration><appSettings>" +
            "<add key=\"MaxLogFileSize\" value=\"1\"/><add key=\"NumberOfLogsToKeep\" value=\"2\"/></appSettings></configuration>";

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ListenerRollsOverAndKeepsTheConfiguredNumberOfLogs(bool web)
        {
            // A unique folder for each run, removed in the finally block.
            var dir = Path.Combine(Path.GetTempPath(), "rolllog-" + Guid.NewGuid().ToString("N"));
            var logs = Path.Combine(dir, "logs");
            Directory.CreateDirectory(logs);
            try
            {
                RollLogWriter writer;
                string logName;
                if (web)
                {
                    // An ASP.NET host domain, so WebConfigEditor reads the application's web.config.
                    var bin = Directory.CreateDirectory(Path.Combine(dir, "bin")).FullName;
                    // The host domain loads assemblies from bin, so the test, listener and
                    // ConfigEditor assemblies are copied there.
                    foreach (var type in new[] { typeof(RollLogWriter), typeof(RollingLogFileListener), typeof(TalraLio.Core.ConfigEditor) })
                    {
                        File.Copy(type.Assembly.Location, Path.Combine(bin, Path.GetFileName(type.Assembly.Location)));
                    }
                    File.WriteAllText(Path.Combine(dir, "web.config"), Settings);
                    // Creates the writer inside an application domain rooted at dir, with that
                    // folder's web.config as its configuration.
                    writer = (RollLogWriter)ApplicationHost.CreateApplicationHost(typeof(RollLogWriter), "/", dir);
                    logName = "trace.log";
                }
                else
                {
                    var config = Path.Combine(dir, "roll.config");
                    File.WriteAllText(config, Settings);
                    var domain = AppDomain.CreateDomain("roll", null, new AppDomainSetup
                    {
                        ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                        ConfigurationFile = config
                    });
                    writer = (RollLogWriter)domain.CreateInstanceAndUnwrap(typeof(RollLogWriter).Assembly.FullName, typeof(RollLogWriter).FullName);
                    // Outside the default domain the listener suffixes the file with the domain's name.
                    logName = "trace_roll.log";
                }

                // Runs in the other domain. The writer only marshals the bool and the path across.
                writer.Write(web, Path.Combine(logs, "trace.log"));

                // Rolled logs are named trace_*_*.log. They are sorted so the two lists compare in
                // order.
                var rolled = Directory.GetFiles(logs, "trace_*_*.log").OrderBy(f => f).ToArray();
                // The index file is named after the live log, for example trace_roll_LogIndex.txt
                // in the plain domain.
                var index = File.ReadAllLines(Path.Combine(logs, Path.GetFileNameWithoutExtension(logName) + "_LogIndex.txt"));
                // About 4 MB written with a 1 MB limit rolls several times, but with two to keep
                // only two rolled files remain.
                Assert.Equal(2, rolled.Length);
                // The index lists exactly the rolled files left on disk.
                Assert.Equal(rolled, index.OrderBy(f => f));
                Assert.True(File.Exists(Path.Combine(logs, logName)));
                // Each rolled file is just over 1,048,576 bytes, showing that a roll happens only
                // once the file has passed the limit, and by no more than a few lines.
                Assert.All(rolled, f => Assert.InRange(new FileInfo(f).Length, 1048577, 1100000));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
