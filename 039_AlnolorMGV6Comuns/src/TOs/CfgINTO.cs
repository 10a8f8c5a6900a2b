/*
 * Holds an active flag and an optional image code; DescricaoTO returns the inherited Codigo
 * unchanged.
 */
namespace Alnolor.MGV6.Comuns.TOs
{
    public class CfgINTO : AbstractTO
    {
        public bool Ativo { get; set; }
        public int? CodigoImagem { get; set; }

        public override string DescricaoTO
        {
            get
            {
                return this.Codigo;
            }
        }
    }
}
