/*
 * Implements the WCF operation by reading the shared factory from SolriVos on each call, so the
 * reply always reflects the latest SetApiVersion.
 */
using SolriVo.Core.Services.EspritApiFactory;

namespace SolriVo.Core.Services.WcfHostService
{
    public class SolriVoService : ISolriVoService
    {
        public EspritApiVersion GetApiVersion()
        {
            return SolriVos.GetService<IEspritApiFactory>().ApiVersion;
        }
    }
}
