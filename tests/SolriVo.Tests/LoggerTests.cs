/*
 * Tests the host's Logger by writing to a fresh temp file and reading it back after the logger is
 * disposed. One test checks that an error entry includes the exception and its inner exception;
 * the other checks that a message over the length limit is announced by a warning and then split
 * into pieces.
 */
using System;
using System.IO;
using System.Linq;
using SolriVo.tstHost.Services.LoggingService.Logger;
using Xunit;

namespace SolriVo.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void LogErrorWritesExceptionAndInnerException()
        {
            var log = Write(logger => logger.LogError("failed", new InvalidOperationException("outer", new ArgumentException("inner"))));

            Assert.Contains("Error All SolriVo: failed", log);
            Assert.Contains("InvalidOperationException: outer", log);
            Assert.Contains("InnerException: System.ArgumentException: inner", log);
        }

        [Fact]
        public void LongMessageIsAnnouncedAndSplit()
        {
            // 16001 characters is 16000 plus 1, so the expected output is a warning line, one line
            // with 16000 x's and one with a single x.
            var lines = Write(logger => logger.LogInfo(new string('x', 16001))).Split('\n');

            Assert.Contains("Warning Notification SolriVo: Following message exceeded the length limit (16001 -> 16000)!", lines[0]);
            Assert.EndsWith($"Informational All SolriVo: {new string('x', 16000)}", lines[1]);
            Assert.EndsWith("Informational All SolriVo: x", lines[2]);
        }

        /// <summary>
        /// A GUID file name keeps each run's log separate, and the file is read only after the
        /// using block has disposed the logger.
        /// </summary>
        private static string Write(Action<Logger> write)
        {
            var logPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            using (var logger = new Logger(logPath))
            {
                write(logger);
            }
            return File.ReadAllText(logPath);
        }
    }
}
