namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Estrutura que representa a Informação Extra da Balança index
    /// </summary>
    public class BalancaInfoExtraTO : EntidadeAssociavelTO
    {
        /// <summary>
        /// Adds nothing to EntidadeAssociavelTO.
        /// </summary>
        public BalancaInfoExtraTO()
        {

        }
    }
}
