/*
 * Tells whether web content is local or a link; Local is 0 and Link is 1.
 */
using cloud.zalvivik.MGV.Shared;

namespace cloud.zalvivik.MGV.Shared.VO
{
    public enum TipoConteudoWebEnum
    {
        Local,
        Link
    }
}
