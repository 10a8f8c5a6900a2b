/*
 * Holds network, device-identity and label-legend settings as one object, with no logic beyond the
 * constructor's starting values. Each target has a host and port pair alongside its own send flag.
 */
namespace Alnolor.MGV7.Comuns.TOs
{
    public class DadosParaRedeFastTO
    {
        public string IPGerWeb { get; set; }

        public int PortaGerWeb { get; set; }

        public string IpMITManager { get; set; }

        public int PortaMitManager { get; set; }

        public string ChaveCriptografia { get; set; }

        public bool EnviaDadosGerWeb { get; set; }

        public bool EnviadadosMIT { get; set; }

        public bool EnviaDadoTCPPrix5 { get; set; }
        
        public int PortaTCPPrix5 { get; set; }

        public string IdDispositivoIOT { get; set; }

        public string IdDispositivoPaiIOT { get; set; }

        public string ChaveDispositivoIOT { get; set; }

        public string NumeroSerie { get; set; }

        public string LoteFabricacao { get; set; }

        public ConfiguracaoMonitorTO ConfiguracaoMonitor { get; set; }

        public bool UtilizaLegendaPersonalisadaPesoLiquido { get; set; }

        public string TextoLegendaPersonalizadaPesoLiquido { get; set; }

        /// <summary>
        /// Every send flag starts off and every port starts at 0. IPGerWeb, IpMITManager and
        /// ChaveCriptografia start as null, while the device-identity and legend strings start
        /// empty, so callers must handle both null and empty. ConfiguracaoMonitor is not assigned
        /// and stays null.
        /// </summary>
        public DadosParaRedeFastTO()
        {
            IPGerWeb = null;
            PortaGerWeb = 0;
            IpMITManager = null;
            PortaMitManager = 0;
            ChaveCriptografia = null;
            EnviaDadosGerWeb = false;
            EnviadadosMIT = false;
            EnviaDadoTCPPrix5 = false;
            PortaTCPPrix5 = 0;
            IdDispositivoIOT = string.Empty;
            IdDispositivoPaiIOT = string.Empty;
            ChaveDispositivoIOT = string.Empty;
            NumeroSerie = string.Empty;
            LoteFabricacao = string.Empty;
            UtilizaLegendaPersonalisadaPesoLiquido = false;
            TextoLegendaPersonalizadaPesoLiquido = string.Empty;
        }
    }
}
