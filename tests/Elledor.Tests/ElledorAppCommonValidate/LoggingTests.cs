/*
 * Checks that Logging writes through System.Diagnostics.Trace until Init is called, and to the
 * event log afterwards, with an error's token masked. The environment variable and folder set for
 * the second half are removed in finally, so no files or settings outlast the test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Elledor.App.Common.Validate;
using Xunit;

namespace Elledor.Tests.ElledorAppCommonValidate
{
    public class LoggingTests
    {
        [Fact]
        public void MessagesGoToTraceUntilInitThenToTheEventLog()
        {
            var writer = new StringWriter();
            var listener = new TextWriterTraceListener(writer);
            // The listener captures trace output before Init; removing it in finally keeps later
            // tests from writing into this writer.
            Trace.Listeners.Add(listener);
            try
            {
                Logging.LogWarning("Method1", "watch out");
                Logging.LogError("Method2", "op", "secret-token", new InvalidOperationException("boom"));
                listener.Flush();
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            string traced = writer.ToString();
            Assert.Contains("Method1 | watch out", traced);
            // The error line carries the method, the user and a hidden token, then the exception
            // message on the next line.
            Assert.Contains("Method2 | User:op  Token:(hidden)\r\nboom", traced);
            Assert.DoesNotContain("secret-token", traced);

            // Mono keeps the event log in files below this folder.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + folder);
            try
            {
                // Init takes the event source and log name that the entry below must show.
                Logging.Init("ElledorTests", "ElledorTestLog");
                Logging.LogInformation("Method3", "to the log");
                using (var log = new EventLog("ElledorTestLog"))
                {
                    // Single fails if more or fewer than one entry reached the new log.
                    EventLogEntry entry = log.Entries.Cast<EventLogEntry>().Single();
                    Assert.Equal("Method3 | to the log", entry.Message.Trim());
                    Assert.Equal("ElledorTests", entry.Source);
                    Assert.Equal(EventLogEntryType.Information, entry.EntryType);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
                Directory.Delete(folder, true);
            }
        }
    }
}
