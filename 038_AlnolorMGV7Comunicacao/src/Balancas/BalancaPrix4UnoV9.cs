/*
 * Configures the V9 Prix4Uno on the header-7 base with the H8 header, tare interval, RDC 429,
 * lactose, measure fractions and automatic network detection, each with its minimum scale version.
 * It reports DMP support unconditionally, and after a scale state check it caps the frame size for
 * one Wi-Fi/web module version. BalancaPrix4UnoV9Exportacao reuses all of it.
 */
namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix4UnoV9 : BalancaPrixHeader7
    {
        public BalancaPrix4UnoV9()
        {
            DadosFast.UtilizaCabecalhoH8 = true;
            DadosFast.ConverteImgConsumidorParaBmp = false;
            DadosFast.TrabalhaCom250Taras = false;
            DadosFast.TrabalhaComIntervaloDeTara = true;
            DadosFast.VersaoBalancaCompativelComtervaloDeTara = "Due_5K_10K_V1.007.01";
            DadosFast.ArquivoFirmwareBalanca = "MGVPrix4_Uno15KG_BZ-628-50_MK_V1007_01_210609";
            DadosFast.TrabalhaComOperadoresOffLine = false;
            DadosFast.VersaoBalancaCompativelOperadoresOffLine = "";

            DadosFast.TrabalhaComIN_RDC_429 = true;
            DadosFast.VersaoBalancaCompativelComIN_RDC_429 = "UNO_15KG_V1.007.00";

            DadosFast.FazControleImpressaoLactoseGalactose = true;
            DadosFast.VersaoBalancaControleImpressaoLactoseGalactose = "Prix4_Uno_V1_007_00_LC";

            DadosFast.TrabalhaComFracaoMedidaCaseiraPersonalizada = true;
            DadosFast.VersaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada = "UNO_15KG_V1.006.02";

            DadosFast.DeteccaoDesempenhoRedeAutomatico = true;
            DadosFast.VersaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico = "BZ-628-50_MK_1.005.00";
        }

        protected override bool VerificaSeVersaoPossuiDMP()
        {
            return true;
        }

        /// <summary>
        /// Runs after the scale state is read. When ConteudoDMP is true and VersaoWifiWeb starts
        /// with "V1.004.00", frames larger than 1400 bytes are cut to 1400, in both the current and
        /// the original counter.
        /// </summary>
        protected override void AvaliaAlterarVelocidadeAposVerificarEstadoBalanca()
        {
            if (this.InformacoesBalanca?.ConteudoDMP ?? false)
            {
                // An empty or null VersaoWifiWeb ends the check here, so StartsWith is never
                // called on null.
                if (string.IsNullOrEmpty(this.InformacoesBalanca.InformacoesDMP.VersaoWifiWeb))
                {
                    return;
                }
                if (this.InformacoesBalanca.InformacoesDMP.VersaoWifiWeb.StartsWith("V1.004.00"))
                {                    
                    if (this.QTD_BYTES_POR_FRAME > 1400)
                    {
                        this.QTD_BYTES_POR_FRAME = 1400;
                        this.QTD_BYTES_POR_FRAME_ORIGINAL = 1400;
                    }
                }

            }
        }
    }
}
