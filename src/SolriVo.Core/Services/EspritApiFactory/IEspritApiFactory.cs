/*
 * Contract for reading and setting the selected API version; SolriVos registers one shared
 * instance of it.
 */
namespace SolriVo.Core.Services.EspritApiFactory
{
    public interface IEspritApiFactory
    {
        EspritApiVersion ApiVersion { get; }

        void SetApiVersion(EspritApiVersion apiVersion);
    }
}
