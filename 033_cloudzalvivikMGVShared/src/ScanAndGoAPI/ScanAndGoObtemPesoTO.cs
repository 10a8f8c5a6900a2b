/*
 * Describes one weight reading: Loja, Assinatura, a stability flag, a float Peso, the Dia and Hora
 * strings, and two tolerances.
 */
using cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoObtemPesoTO
    {
        /// <summary>
        /// Defaults to -1 rather than 0, so an object whose Loja was never assigned differs from
        /// one whose Loja was set to 0.
        /// </summary>
        public int Loja { get; set; } = -1;

        public int Assinatura { get; set; }

        public bool PesoEstavel { get; set; }

        public float Peso { get; set; }

        public string Dia { get; set; }

        public string Hora { get; set; }

        /// <summary>
        /// Defaults to 0.1, and ToleranciaSegundo defaults to 1. This type does not fix their
        /// units.
        /// </summary>
        public double ToleranciaPeso { get; set; } = 0.1;

        public int ToleranciaSegundo { get; set; } = 1;

    }
}
