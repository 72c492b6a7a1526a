/*
 * Adapts the core ILogger interface to a rolling file writer. Each log call first echoes a
 * prefixed line to the console, then writes the entry with originator SolriVo and Category.All.
 * Error entries also carry the exception text and its chain of inner exceptions, which
 * FormatMessage builds.
 */
using System;

namespace SolriVo.tstHost.Services.LoggingService.Logger
{
    using InfraLogWriter;

    public class Logger : Core.Services.LoggingService.ILogger, IDisposable
    {
        #region Constructor and fields

        private RollingFileWriter RollingFileWriter;

        public Logger(string logPath)
        {
            RollingFileWriter = new RollingFileWriter(logPath);
        }

        #endregion

        #region Public methods

        public void Dispose()
        {
            RollingFileWriter?.Dispose();
        }

        public string GetLoggerLocation()
        {
            return RollingFileWriter.FileName;
        }

        public void LogError(string message, Exception exception = null)
        {
            Console.WriteLine($"[SolriVo] Error: {message}");
            RollingFileWriter.Write(FormatMessage(message, exception), "SolriVo", Severity.Error, Category.All);
        }

        public void LogInfo(string message)
        {
            Console.WriteLine($"[SolriVo] Info: {message}");
            RollingFileWriter.Write(message, "SolriVo", Severity.Informational, Category.All);
        }

        public void LogWarning(string message, Exception exception = null)
        {
            Console.WriteLine($"[SolriVo] Warning: {message}");
            RollingFileWriter.Write(message, "SolriVo", Severity.Warning, Category.All);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// With a null exception, the result is the message followed by a colon, two line breaks
        /// and a space. Otherwise one InnerException section is appended for each nesting level, so
        /// an exception with two nested inner exceptions gains two sections.
        /// </summary>
        private string FormatMessage(string message, Exception exception)
        {
            var formattedMessage = $"{message}: {Environment.NewLine}{Environment.NewLine} {exception}";
            while (exception?.InnerException != null)
            {
                formattedMessage += $"{Environment.NewLine}{Environment.NewLine}InnerException: {exception.InnerException}";
                exception = exception.InnerException;
            }
            return formattedMessage;
        }

        #endregion
    }
}
