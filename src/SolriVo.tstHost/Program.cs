/*
 * Configures and runs a console host. It installs a file logger, selects the API version and port,
 * initializes the shared service registry, then runs the WCF host until Enter is pressed. The
 * provider, version and port are set before InitializeServices, and Start is called after it.
 */
using System;
using SolriVo.Core.Services;
using SolriVo.Core.Services.EspritApiFactory;
using SolriVo.Core.Services.LoggingService;
using SolriVo.Core.Services.WcfHostService;
using SolriVo.tstHost.Services.LoggingService.Logger;

namespace SolriVo.tstHost
{
    internal class Program
    {
        private static string logPath = @"C:\ProgramData\Example Instruments\Garvodor Services\SolriVo.tstHost x86 log.log";

        /// <summary>
        /// Each property looks the service up in the registry on every access rather than caching
        /// it.
        /// </summary>
        private static IWcfHostService WcfHostService => SolriVos.GetService<IWcfHostService>();

        private static IEspritApiFactory EspritApiFactory => SolriVos.GetService<IEspritApiFactory>();

        private static ILoggingService LoggingService => SolriVos.GetService<ILoggingService>();

        private static void Main(string[] args)
        {
            LoggingService.SetLoggingProvider(new Logger(logPath));
            // For current Garvodor system, please select Esprit 2.16
            EspritApiFactory.SetApiVersion(EspritApiVersion.ApiV2_16);
            WcfHostService.Port = 9101;
            SolriVos.InitializeServices();
            WcfHostService.Start();
            Log.Info("Press <Enter> to exit");
            Console.ReadLine();
            // Stop runs only after Console.ReadLine returns.
            WcfHostService.Stop();
        }
    }
}
