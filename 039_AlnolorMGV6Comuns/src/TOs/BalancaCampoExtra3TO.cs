namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Entidade de campos extra de balanças
    /// </summary>
    public class BalancaCampoExtra3TO : EntidadeAssociavelTO
    {
    }
}
