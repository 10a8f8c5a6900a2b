/*
 * Describes one LED setting: three colour strings, an acao string, and integer timings and a
 * trigger count. This type does not set the units of the timings.
 */
namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoSimuladorStatusLedTO
    {
        public string corBackground { get; set; }

        public string corPrincipal { get; set; }

        public string corSecundaria { get; set; }

        public string acao { get; set; }

        public int tempoAcionamento { get; set; }

        public int tempoCorPrimaria { get; set; }

        public int tempoCorSecundaria { get; set; }

        public int numeroAcionamento { get; set; }
    }
}
