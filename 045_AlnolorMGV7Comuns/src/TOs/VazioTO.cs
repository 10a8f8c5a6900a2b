/*
 * Holds only a display text given at construction and returns it as DescricaoTO; nothing else can
 * change it.
 */
namespace Alnolor.MGV7.Comuns.TOs
{
    public class VazioTO : AbstractTO
    {
        private string FDescricao = string.Empty;
        public VazioTO(string descricao)
        {
            FDescricao = descricao;
        }

        public override string DescricaoTO
        {
            get
            {
                return FDescricao;
            }
        }
    }
}
