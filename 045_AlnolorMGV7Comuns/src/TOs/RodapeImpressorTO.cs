/*
 * Holds printer footer settings: a print flag, two text lines and an image flag.
 */
namespace Alnolor.MGV7.Comuns.TOs
{
    public class RodapeImpressorTO
    {
        public bool ImprimeRodape { get; set; }
        public string Linha1 { get; set; }
        public string Linha2 { get; set; }
        public bool Imagem { get; set; }
    }
}
