/*
 * Installs the given logger as the process-wide target of Log; a later call replaces the earlier
 * one.
 */
namespace SolriVo.Core.Services.LoggingService
{
    public class LoggingService : ILoggingService
    {
        public void SetLoggingProvider(ILogger logger)
        {
            Log.Logger = logger;
        }
    }
}
