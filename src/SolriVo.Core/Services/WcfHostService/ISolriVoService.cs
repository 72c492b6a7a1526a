/*
 * WCF service contract with one operation that tells remote clients which Esprit API version is
 * selected.
 */
using System.ServiceModel;
using SolriVo.Core.Services.EspritApiFactory;

namespace SolriVo.Core.Services.WcfHostService
{
    [ServiceContract]
    public interface ISolriVoService
    {
        [OperationContract]
        EspritApiVersion GetApiVersion();
    }
}
