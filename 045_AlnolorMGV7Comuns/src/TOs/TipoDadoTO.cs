/*
 * Pairs the inherited Codigo with a Descricao that starts empty and also serves as DescricaoTO.
 */
namespace Alnolor.MGV7.Comuns.TOs
{
    public class TipoDadoTO : AbstractTO
    {
        private string FDescricao = string.Empty;

        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        public override string DescricaoTO
        {
            get { return Descricao; }
        }
    }
}
