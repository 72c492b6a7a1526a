/*
 * Checks that starting the host on a port that is already taken is logged instead of thrown, and
 * that Stop still succeeds. A TcpListener on port 0 gets a free port from the system and keeps it
 * busy. The test installs a file logger, points the shared WCF host at that port and initializes
 * it, then looks in the log for the error message and the SocketException.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using SolriVo.Core.Services;
using SolriVo.Core.Services.LoggingService;
using SolriVo.Core.Services.WcfHostService;
using SolriVo.tstHost.Services.LoggingService.Logger;
using Xunit;

namespace SolriVo.Tests
{
    public class WcfHostServiceTests
    {
        [Fact]
        public void StartOnTakenPortLogsErrorAndStopDoesNotThrow()
        {
            var listener = new TcpListener(IPAddress.Any, 0);
            listener.Start();
            var logPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            var logger = new Logger(logPath);
            SolriVos.GetService<ILoggingService>().SetLoggingProvider(logger);
            var wcfHostService = SolriVos.GetService<IWcfHostService>();
            // Port must be set before InitializeServices, because Initialize builds the host URI
            // from it.
            wcfHostService.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            SolriVos.InitializeServices();

            wcfHostService.Start();
            wcfHostService.Stop();

            // The logger is disposed before its file is read, and the listener stays open until
            // after Start so the port is still taken during the attempt.
            logger.Dispose();
            listener.Stop();
            var log = File.ReadAllText(logPath);
            Assert.Contains($"Error All SolriVo: SolriVo service could not listen on port {wcfHostService.Port}", log);
            Assert.Contains("SocketException", log);
        }
    }
}
