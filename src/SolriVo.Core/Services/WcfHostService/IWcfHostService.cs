/*
 * Contract for the service host's listening port and for starting and stopping it.
 */
namespace SolriVo.Core.Services.WcfHostService
{
    public interface IWcfHostService
    {
        int Port { get; set; }

        void Start();

        void Stop();
    }
}
