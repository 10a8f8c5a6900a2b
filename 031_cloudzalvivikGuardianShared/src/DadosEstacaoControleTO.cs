/*
 * Adds nothing to BaseTO and exists as a separate type with the same three fields.
 */
namespace cloud.zalvivik.Guardian.Shared
{
    public class DadosEstacaoControleTO : BaseTO
    {
    }
}
