/*
 * Passes the file name to LogWriter with the second argument fixed at 5242880.
 */
namespace SolriVo.tstHost.Services.LoggingService.InfraLogWriter
{
    public class RollingFileWriter : LogWriter
    {
        public RollingFileWriter(string fileName) : base(fileName, 5242880)
        {
        }
    }
}
