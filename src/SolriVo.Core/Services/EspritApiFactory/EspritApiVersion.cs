/*
 * The only member, ApiV2_16, has the value 216, so a default of 0 names no version.
 */
namespace SolriVo.Core.Services.EspritApiFactory
{
    public enum EspritApiVersion
    {
        ApiV2_16 = 216
    }
}
