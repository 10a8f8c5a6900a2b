/*
 * Links an integer item code to an integer price table code with a promotional flag. The
 * expression-bodied properties only read and write their fields, so a new instance holds 0, 0 and
 * false.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class TabelaAssociadaMITTO : AbstractTO
    {
        private int CodigoItem_F;
        private int CodigoTabelaPreco_F;
        private bool ItemPromocional_F;

        public TabelaAssociadaMITTO()
            : base()
        {
        }

        public int CodigoItem { get => this.CodigoItem_F; set => this.CodigoItem_F = value; }

        public int CodigoTabelaPreco { get => this.CodigoTabelaPreco_F; set => this.CodigoTabelaPreco_F = value; }

        public bool ItemPromocional { get => this.ItemPromocional_F; set => this.ItemPromocional_F = value; }
    }
}
