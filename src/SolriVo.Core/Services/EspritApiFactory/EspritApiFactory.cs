/*
 * Holds the selected Esprit API version, which only SetApiVersion can change; until it is called,
 * ApiVersion is 0, which no named member carries.
 */
namespace SolriVo.Core.Services.EspritApiFactory
{
    public class EspritApiFactory : IEspritApiFactory
    {
        public EspritApiVersion ApiVersion { get; private set; }

        public void SetApiVersion(EspritApiVersion apiVersion)
        {
            ApiVersion = apiVersion;
        }
    }
}
