/*
 * Contract for installing a logging provider; LoggingService does this by setting the static
 * Log.Logger.
 */
namespace SolriVo.Core.Services.LoggingService
{
    public interface ILoggingService
    {
        void SetLoggingProvider(ILogger logger);
    }
}
