/*
 * Empty base type that data payloads derive from.
 */
namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS.VOsBase
{
    public class CVODados
    {
        public CVODados() { }
    }
}
