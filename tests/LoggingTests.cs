/*
 * Writes through LogFactory loggers and reads back the files they produce under logs, then a root
 * folder, then the logger name with .log, next to the test binaries. Each test deletes its file
 * first, so only the lines that test writes are searched.
 */
using System;
using System.IO;
using Ralvelix.Connection;
using Xunit;

namespace Ralvelix.Auto.Contract.Tests
{
    public class LoggingTests
    {
        private static string LogPath(string rootDir, string name)
        {
            return Path.Combine(AppContext.BaseDirectory, "logs", rootDir, name + ".log");
        }

        private static void DeleteLog(string rootDir, string name)
        {
            if (File.Exists(LogPath(rootDir, name)))
                File.Delete(LogPath(rootDir, name));
        }

        private static string ReadLog(string rootDir, string name)
        {
            string path = LogPath(rootDir, name);
            // The file is opened with FileShare.ReadWrite because the logger's appender may still
            // hold it open for writing.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        [Fact]
        public void InfoAndErrorLinesLandInTheConnectionsLogFile()
        {
            DeleteLog("Connections", "LogJobInfo");
            Logger log = LogFactory.GetLogger("LogJobInfo");
            log.Info("Open", "PLC1", null, 5);
            log.Error(LogFactory.NullException, "no block", null);

            string text = ReadLog("Connections", "LogJobInfo");
            // Info writes the first argument in brackets on its own line, then each remaining
            // argument as -[value] with the null one left out, so Open, PLC1, null, 5 gives [Open]
            // and then -[PLC1]-[5].
            Assert.Contains("INFO  [Open]\n-[PLC1]-[5]", text);
            // Passing LogFactory.NullException writes its code and text ahead of the message.
            Assert.Contains("ERROR [E00003]:Object is null.-[no block]", text);
        }

        [Fact]
        public void DebugStaysOutOfTheInfoLogAndExceptionLinesLandUnderTheGivenRoot()
        {
            DeleteLog("Equipment", "LogJobDebug");
            // The two-argument GetLogger places the file under the Equipment root instead of
            // Connections.
            Logger log = LogFactory.GetLogger("Equipment", "LogJobDebug");
            log.Debug("Scan", "B1");
            log.Error("Send", new InvalidOperationException("link broken"), "S1F1");
            // The name is known to log4net now, but not cached under it alone.
            Assert.NotNull(LogFactory.GetLogger("LogJobDebug"));

            string text = ReadLog("Equipment", "LogJobDebug");
            // The Debug line must not reach this file.
            Assert.DoesNotContain("[Scan]", text);
            Assert.Contains("ERROR [Send]\n-[S1F1]", text);
            // The exception's type and message are written to the file along with the error line.
            Assert.Contains("System.InvalidOperationException: link broken", text);
        }
    }
}
