/*
 * Configuration entry with an active flag and an optional image code; its description is Codigo.
 */
namespace Alnolor.MGV7.Comuns.TOs
{
    public class CfgINTO : AbstractTO
    {
        public bool Ativo { get; set; }

        public int? CodigoImagem { get; set; }

        public override string DescricaoTO
        {
            get
            {
                return Codigo;
            }
        }
    }
}
