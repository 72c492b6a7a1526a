/*
 * Static facade that forwards Info and Error to the ILogger set through LoggingService; a provider
 * must be installed first, since Logger starts null.
 */
using System;

namespace SolriVo.Core.Services.LoggingService
{
    public static class Log
    {
        internal static ILogger Logger { get; set; }

        public static void Info(string message)
        {
            Logger.LogInfo(message);
        }

        public static void Error(string message, Exception exception)
        {
            Logger.LogError(message, exception);
        }
    }
}
