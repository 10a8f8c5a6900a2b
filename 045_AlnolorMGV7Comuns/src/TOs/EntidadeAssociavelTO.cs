using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Associação de uma balança a um registro (tara, fornecedor, mídia...): base dos
    /// Balanca*TO; Manual indica associação feita à mão.
    /// </summary>
    public class EntidadeAssociavelTO : AbstractTO
    {
        public int CodBalanca { get; set; }

        public int CodEntidade { get; set; }

        public bool Manual { get; set; }

        public EstadoBalancaEnum Estado { get; set; }

        public override string DescricaoTO
        {
            get { return this.Codigo; }
        }
    }
}
