/*
 * Header settings for printing: a print flag, two text lines and an image flag.
 */
namespace Alnolor.MGV7.Comuns.TOs
{
    public class CabecalhoImpressorTO
    {
        public bool ImprimeCabecalho { get; set; }
        public string Linha1 { get; set; }
        public string Linha2 { get; set; }
        public bool Imagem { get; set; }

    }
}
