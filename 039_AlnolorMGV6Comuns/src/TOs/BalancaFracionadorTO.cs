/*
 * Declares a subtype of EntidadeAssociavelTO that adds no members, so only its type tells it
 * apart.
 */
namespace Alnolor.MGV6.Comuns.TOs
{
    public class BalancaFracionadorTO : EntidadeAssociavelTO
    {
        #region construtores
        public BalancaFracionadorTO() { }
        #endregion
    }
}
