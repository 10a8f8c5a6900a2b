/*
 * Declares a subtype of EntidadeAssociavelTO that adds no members, so only its type tells it
 * apart.
 */
namespace Alnolor.MGV6.Comuns.TOs
{
    public class BalancaCampoExtra1TO : EntidadeAssociavelTO
    {
        #region construtores
        public BalancaCampoExtra1TO() { }
        #endregion
    }
}
