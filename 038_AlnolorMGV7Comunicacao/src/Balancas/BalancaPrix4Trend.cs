/*
 * Configures the Prix4Trend on the header-7 base with the H8 header, normalised X coordinates for
 * label fields, tare interval, RDC 429, lactose and measure-fraction features, each paired with
 * the scale version that supports it. BMP conversion, 250 tares and offline operators are off.
 */
namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix4Trend : BalancaPrixHeader7
    {
        public BalancaPrix4Trend()
        {
            DadosFast.UtilizaCabecalhoH8 = true;
            DadosFast.NormalizaCoordenadasXCamposEtiqueta = true;
            DadosFast.ConverteImgConsumidorParaBmp = false;
            DadosFast.TrabalhaCom250Taras = false;
            DadosFast.TrabalhaComIntervaloDeTara = true;
            DadosFast.VersaoBalancaCompativelComtervaloDeTara = "TREND_15K_CABIDE_V1.007.02";
            DadosFast.ArquivoFirmwareBalanca = "MGVPrix4_Trend_15L_CABIDE_V1007_02_210806";
            DadosFast.TrabalhaComOperadoresOffLine = false;

            DadosFast.VersaoBalancaCompativelOperadoresOffLine = "";


            DadosFast.TrabalhaComIN_RDC_429 = true;
            DadosFast.VersaoBalancaCompativelComIN_RDC_429 = "TREND_15K_CABIDE_V1.007.02";
            DadosFast.FazControleImpressaoLactoseGalactose = true;
            DadosFast.VersaoBalancaControleImpressaoLactoseGalactose = "Prix4_Trend_6850PE36360_LC_V1_007_02";

            DadosFast.TrabalhaComFracaoMedidaCaseiraPersonalizada = true;
            DadosFast.VersaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada = "TREND_15K_CABIDE_V1.006.02";

        }

        /// <summary>
        /// Reports DMP support for every Prix4Trend without comparing the reported version, unlike
        /// BalancaPrix4Uno.
        /// </summary>
        protected override bool VerificaSeVersaoPossuiDMP()
        {
            return true;
        }

    }
}
