/*
 * Configures the Prix5Plus LC on the header-7 base with the H8 header, tare interval, offline
 * audit and operators, and the Colombian, Uruguayan and RDC 429 rules. It also enables supplier
 * request by QR code, custom Code 128, lactose control, measure fractions and barcode lot reading.
 * Each feature flag is paired with the scale version from which it applies, and firmware files are
 * named for the scale and its display.
 */
namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix5PlusLC : BalancaPrixHeader7
    {
        public BalancaPrix5PlusLC()
        {
            DadosFast.UtilizaCabecalhoH8 = true;
            DadosFast.ConverteImgConsumidorParaBmp = false;
            DadosFast.TrabalhaComIntervaloDeTara = true;
            DadosFast.TrabalhaCom250Taras = false;
            DadosFast.VersaoBalancaCompativelComtervaloDeTara = "Trend_15K_LOCO_V1.009.00";
            DadosFast.TrabalhaComAuditoriaOffLine = true;
            DadosFast.VersaoBalancaCompativelAuditoriaOffLine = "Trend_V1.008.00_Loco";
            DadosFast.TrabalhaComIN_Colombia_RES_333_2011 = true;
            DadosFast.VersaoBalancaCompativelComIN_Colombia_RES_333_2011 = "Trend_V1.008.00_Loco";
            DadosFast.TrabalhaComSolicitacaoFornecedorViaQRCode = true;
            DadosFast.VersaoBalancaCompativelComSolicitacaoFornecedorViaQRCode = "Trend_V1.008.02_Loco";
            DadosFast.TrabalhaComOperadoresOffLine = true;
            DadosFast.VersaoBalancaCompativelOperadoresOffLine = "Trend_V1.008.00_Loco";
            // Only the compatible version for automatic network detection is set here; the
            // DeteccaoDesempenhoRedeAutomatico flag keeps whatever value the base constructor gave
            // it.
            DadosFast.VersaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico = "Trend_V1.008.02_Loco";
            DadosFast.TrabalhaComIN_RDC_429 = true;
            DadosFast.VersaoBalancaCompativelComIN_RDC_429 = "Trend_V1.008.00_Loco";
            DadosFast.TrabalhaComIN_Uruguai = true;
            DadosFast.VersaoBalancaCompativelComIN_Uruguai = "Trend_V1.008.00_Loco";
            DadosFast.TrabalhaComCod128Personalizado = true;
            DadosFast.VersaoBalancaCompativelComCod128Personalizado = "Trend_V1.008.00_Loco";
            DadosFast.ArquivoFirmwareBalanca = "MGVPrix5Plus_Trend15L_V1008_04_220204";
            DadosFast.ArquivoFirmwareDisplay = "MGVPrixWeb_8609Trend_v01018_20211201";
            DadosFast.FazControleImpressaoLactoseGalactose = true;
            DadosFast.VersaoBalancaControleImpressaoLactoseGalactose = "Prix5_TREND_LOCO_RUSSO_V1005_01_210812";
            DadosFast.TrabalhaComFracaoMedidaCaseiraPersonalizada = true;
            DadosFast.VersaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada = "Trend_LOCO_V1.006.01";
            DadosFast.TrabalhaComLoteLeitorCodigoBarras = true;
        }

        /// <summary>
        /// Reports DMP support for every scale of this model without reading the version.
        /// </summary>
        protected override bool VerificaSeVersaoPossuiDMP()
        {
            return true;
        }

    }
}
