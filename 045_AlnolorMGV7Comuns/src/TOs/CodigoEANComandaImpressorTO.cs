/*
 * Barcode options for a printed order slip: a print flag, four separate type flags, the content
 * text and a numeric prefix.
 */
namespace Alnolor.MGV7.Comuns.TOs
{
    public class CodigoEANComandaImpressorTO
    {
        public bool ImprimeCodigoDeBarras { get; set; }

        public bool TipoPCTP { get; set; }

        public bool TipoPSTP { get; set; }

        public bool TipoPSP { get; set; }

        public bool TipoPCP { get; set; }

        public string Conteudo { get; set; }

        public int Prefixo { get; set; }
    }
}
