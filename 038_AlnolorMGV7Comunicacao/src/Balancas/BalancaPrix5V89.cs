/*
 * Configures the Prix5 V89 on the header-7 base with the H8 header, tare interval, offline audit
 * and operators, and the Colombian, Uruguayan, RDC 429 and Chilean nutrition rules. It also
 * enables supplier QR requests, custom Code 128, lactose control, measure fractions and barcode
 * lot reading. Nearly every feature is tied to "V1.008.07", with Code 128 at "V1.008.06".
 */
namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix5V89 : BalancaPrixHeader7
    {
        public BalancaPrix5V89()
        {
            DadosFast.UtilizaCabecalhoH8 = true;
            DadosFast.ConverteImgConsumidorParaBmp = false;
            DadosFast.TrabalhaComIntervaloDeTara = true;
            DadosFast.TrabalhaCom250Taras = false;

            DadosFast.VersaoBalancaCompativelComtervaloDeTara = "V1.008.07";
            DadosFast.TrabalhaComAuditoriaOffLine = true;
            DadosFast.VersaoBalancaCompativelAuditoriaOffLine = "V1.008.07";
            DadosFast.TrabalhaComIN_Colombia_RES_333_2011 = true;
            DadosFast.VersaoBalancaCompativelComIN_Colombia_RES_333_2011 = "V1.008.07";
            DadosFast.TrabalhaComSolicitacaoFornecedorViaQRCode = true;
            DadosFast.VersaoBalancaCompativelComSolicitacaoFornecedorViaQRCode = "V1.008.07";
            DadosFast.TrabalhaComOperadoresOffLine = true;
            DadosFast.VersaoBalancaCompativelOperadoresOffLine = "V1.008.07";
            // Only the version for automatic network detection is given; whether detection is on
            // comes from the base constructor.
            DadosFast.VersaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico = "V1.008.07";
            DadosFast.TrabalhaComIN_RDC_429 = true;
            DadosFast.VersaoBalancaCompativelComIN_RDC_429 = "V1.008.07";
            DadosFast.TrabalhaComIN_Uruguai = true;
            DadosFast.VersaoBalancaCompativelComIN_Uruguai = "V1.008.07";
            DadosFast.TrabalhaComCod128Personalizado = true;
            DadosFast.VersaoBalancaCompativelComCod128Personalizado = "V1.008.06";
            // The scale firmware file is a Code 128 build, while the display firmware file is the
            // same one named by BalancaPrix5PlusLC and BalancaPrix5PlusV88.
            DadosFast.ArquivoFirmwareBalanca = "MGVPrix5Plus_Trend15L_Cod128_V1008_07_240627";
            DadosFast.ArquivoFirmwareDisplay = "MGVPrixWeb_8609Trend_v01018_20211201";
            DadosFast.FazControleImpressaoLactoseGalactose = true;
            DadosFast.VersaoBalancaControleImpressaoLactoseGalactose = "V1.008.07";
            DadosFast.TrabalhaComFracaoMedidaCaseiraPersonalizada = true;
            DadosFast.VersaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada = "V1.008.07";
            DadosFast.TrabalhaComInformacaoNutricionalChile = true;
            DadosFast.VersaoTrabalhaComInformacaoNutricionalChile = "V1.008.07";
            DadosFast.TrabalhaComLoteLeitorCodigoBarras = true;
        }


        /// <summary>
        /// Returns true without reading InformacoesBalanca, so every scale of this model is treated
        /// as DMP-capable.
        /// </summary>
        protected override bool VerificaSeVersaoPossuiDMP()
        {
            return true;
        }

    }
}
