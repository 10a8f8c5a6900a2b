/*
 * Configures the Prix5Plus V88 on the header-7 base with the H8 header, tare interval, offline
 * audit and operators, Colombian and RDC 429 rules and supplier request by QR code. Most features
 * are tied to version "V1.008.00", and the scale and display firmware files are named.
 */
namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix5PlusV88 : BalancaPrixHeader7
    {
        public BalancaPrix5PlusV88()
        {
            DadosFast.UtilizaCabecalhoH8 = true;
            DadosFast.TrabalhaComIntervaloDeTara = true;
            DadosFast.TrabalhaCom250Taras = false;
            DadosFast.VersaoBalancaCompativelComtervaloDeTara = "V1.008.00";
            DadosFast.TrabalhaComAuditoriaOffLine = true;
            DadosFast.VersaoBalancaCompativelAuditoriaOffLine = "V1.008.00";
            DadosFast.TrabalhaComIN_Colombia_RES_333_2011 = true;
            DadosFast.VersaoBalancaCompativelComIN_Colombia_RES_333_2011 = "V1.008.00";
            DadosFast.TrabalhaComOperadoresOffLine = true;
            DadosFast.VersaoBalancaCompativelOperadoresOffLine = "V1.008.00";
            // Sets only the version for automatic network detection; the flag itself is left as
            // the base constructor set it.
            DadosFast.VersaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico = "V1.008.00";
            DadosFast.TrabalhaComIN_RDC_429 = true;
            DadosFast.VersaoBalancaCompativelComIN_RDC_429 = "V1.008.3";
            DadosFast.TrabalhaComSolicitacaoFornecedorViaQRCode = true;
            DadosFast.VersaoBalancaCompativelComSolicitacaoFornecedorViaQRCode = "V1.008.03";
            DadosFast.ArquivoFirmwareBalanca = "MGVPrix5Plus_Trend15L_V1008_04_220204";
            DadosFast.ArquivoFirmwareDisplay = "MGVPrixWeb_8609Trend_v01018_20211201";

        }

        /// <summary>
        /// DMP support is reported without any version check.
        /// </summary>
        protected override bool VerificaSeVersaoPossuiDMP()
        {
            return true;
        }

    }
}
