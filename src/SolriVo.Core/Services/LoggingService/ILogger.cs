/*
 * Contract for a logging provider: info, warning and error entries, where warnings and errors may
 * carry an exception, plus the provider's location.
 */
using System;

namespace SolriVo.Core.Services.LoggingService
{
    public interface ILogger
    {
        string GetLoggerLocation();

        void LogError(string message, Exception exception = null);

        void LogInfo(string message);

        void LogWarning(string message, Exception exception = null);
    }
}
