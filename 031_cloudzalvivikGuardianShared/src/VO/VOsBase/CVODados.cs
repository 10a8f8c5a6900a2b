/*
 * An empty base type with no members; it adds no data or behavior.
 */
namespace cloud.zalvivik.Guardian.Shared.VO.VOsBase
{
    public class CVODados
    {
    }
}
