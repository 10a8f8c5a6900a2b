namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Associação de item às balanças MGV III (tbItemBalancaMGVIII); BalancaEntradaSaida separa
    /// as balanças de entrada e saída.
    /// </summary>
    public class ItemBalancaMGVIIITO : AbstractTO
    {
        public int CodigoItem { get; set; }

        public bool BalancaEntradaSaida { get; set; }

        public bool Manual { get; set; }

        public override string DescricaoTO
        {
            get { return this.Codigo; }
        }
    }
}
