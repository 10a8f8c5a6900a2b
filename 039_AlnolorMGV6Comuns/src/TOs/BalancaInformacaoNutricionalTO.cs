/*
 * Declares a subtype of EntidadeAssociavelTO that adds no members, so only its type tells it
 * apart.
 */
namespace Alnolor.MGV6.Comuns.TOs
{
    public class BalancaInformacaoNutricionalTO : EntidadeAssociavelTO
    {
        #region construtores
        public BalancaInformacaoNutricionalTO() { }
        #endregion
    }
}
