/*
 * Hosts SolriVoService over basic HTTP at localhost on the configured port. Initialize builds the
 * host from Port as it is at that moment, so Port must be set before it, and Start and Stop need
 * Initialize to have run first. A failure to open is logged rather than thrown.
 */
using System;
using System.ServiceModel;
using SolriVo.Core.Services.LoggingService;

namespace SolriVo.Core.Services.WcfHostService
{
    public class WcfHostService : IWcfHostService
    {
        #region Constructor and fields

        private ServiceHost Host;

        public int Port { get; set; }

        #endregion

        #region Public methods

        public void Initialize()
        {
            // Given a type, ServiceHost creates the SolriVoService instances itself; the empty
            // relative address puts the endpoint at the base address.
            Host = new ServiceHost(typeof(SolriVoService), new Uri($"http://localhost:{Port}/SolriVo"));
            Host.AddServiceEndpoint(typeof(ISolriVoService), new BasicHttpBinding(), string.Empty);
        }

        public void Start()
        {
            try
            {
                Host.Open();
                Log.Info($"SolriVo service listens on port {Port}");
            }
            catch (Exception exception)
            {
                // Aborting leaves the host closed instead of faulted, so a later Stop can call
                // Close without throwing, as WcfHostServiceTests checks.
                Host.Abort();
                Log.Error($"SolriVo service could not listen on port {Port}", exception);
            }
        }

        public void Stop()
        {
            Host.Close();
        }

        #endregion
    }
}
