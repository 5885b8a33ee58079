using System;
using System.IO;
using Ralvelix.Connection;
using Xunit;

namespace Ralvelix.Auto.Contract.Tests
{
    public class LoggingTests
    {
        private static string ReadLog(string rootDir, string name)
        {
            string path = Path.Combine(AppContext.BaseDirectory, "logs", rootDir, name + ".log");
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        [Fact]
        public void InfoAndErrorLinesLandInTheConnectionsLogFile()
        {
            Logger log = LogFactory.GetLogger("LogJobInfo");
            log.Info("Open", "PLC1", null, 5);
            log.Error(LogFactory.NullException, "no block", null);

            string text = ReadLog("Connections", "LogJobInfo");
            Assert.Contains("INFO  [Open]\n-[PLC1]-[5]", text);
            Assert.Contains("ERROR [E00003]:Object is null.-[no block]", text);
        }
    }
}
