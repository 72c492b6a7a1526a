/*
 * Runs the built host executable under mono, with an empty temp folder as its working directory,
 * as an end-to-end test. It reads standard output until the host prints its Enter prompt, then
 * calls GetApiVersion over basic HTTP on port 9101 and expects ApiV2_16. An empty line on standard
 * input must make the host exit with code 0 within 30 seconds, after which the single .log file in
 * the folder must record the listening port and the prompt.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using SolriVo.Core.Services.EspritApiFactory;
using SolriVo.Core.Services.WcfHostService;
using Xunit;

namespace SolriVo.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void HostServesSelectedApiVersionUntilEnter()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SolriVo.tstHost.exe");
            var startInfo = new ProcessStartInfo("mono", $"\"{exe}\"")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(startInfo))
            {
                string line;
                // ReadLine returns null at the end of the stream, so the loop also ends if the
                // host exits without prompting, and the NotNull assertion then fails instead of
                // the test hanging.
                do
                {
                    line = process.StandardOutput.ReadLine();
                }
                while (line != null && line != "[SolriVo] Info: Press <Enter> to exit");
                Assert.NotNull(line);

                var channel = new ChannelFactory<ISolriVoService>(new BasicHttpBinding(), "http://localhost:9101/SolriVo").CreateChannel();
                Assert.Equal(EspritApiVersion.ApiV2_16, channel.GetApiVersion());

                process.StandardInput.WriteLine();
                Assert.True(process.WaitForExit(30000));
                Assert.Equal(0, process.ExitCode);
            }
            // Single throws unless exactly one .log file exists, so the host must write its log
            // into its working directory.
            var log = File.ReadAllText(Directory.GetFiles(folder, "*.log").Single());
            Assert.Contains("SolriVo service listens on port 9101", log);
            Assert.Contains("Press <Enter> to exit", log);
        }
    }
}
