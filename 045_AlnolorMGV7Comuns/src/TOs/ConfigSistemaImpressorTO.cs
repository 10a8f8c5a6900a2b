/*
 * Mass and currency unit labels for printing, held as text.
 */
namespace Alnolor.MGV7.Comuns.TOs
{
    public class ConfigSistemaImpressorTO
    {
        public string UnidMassa { get; set; }

        public string UnidMonetaria { get; set; }
    }
}
