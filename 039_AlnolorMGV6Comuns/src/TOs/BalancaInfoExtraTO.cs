/*
 * Declares no members of its own; all state and behavior come from EntidadeAssociavelTO.
 */
namespace Alnolor.MGV6.Comuns.TOs
{
    public class BalancaInfoExtraTO : EntidadeAssociavelTO
    {
       
    }
}
