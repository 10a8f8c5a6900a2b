/*
 * Describes the V8 Prix4Due on the header-7 base. It turns on the H8 header, tare interval,
 * automatic network performance detection, RDC 429, lactose and measure-fraction features, and
 * turns off overload, BMP image conversion, 250 tares and offline audit and operators. Each
 * optional feature is paired with the scale firmware version from which it applies.
 */
namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix4DueV8 : BalancaPrixHeader7
    {
        public BalancaPrix4DueV8()
        {
            DadosFast.UtilizaCabecalhoH8 = true;
            DadosFast.RecebeSobrecarga = false;
            DadosFast.ConverteImgConsumidorParaBmp = false;
            DadosFast.TrabalhaComIntervaloDeTara = true;
            DadosFast.TrabalhaCom250Taras = false;
            DadosFast.VersaoBalancaCompativelComtervaloDeTara = "BZ_628-50MG_MK_1.006.03";
            DadosFast.TrabalhaComAuditoriaOffLine = false;
            DadosFast.TrabalhaComIN_Colombia_RES_333_2011 = false;
            DadosFast.TrabalhaComOperadoresOffLine = false;
            DadosFast.DeteccaoDesempenhoRedeAutomatico = true;
            DadosFast.VersaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico = "BZ_628-50MG_MK_1.006.03";
            DadosFast.ArquivoFirmwareBalanca = "MGVPrix4Due_628_50_MK_v1006_03_201124";
            DadosFast.ArquivoFirmwareDisplay = "MGVPrixWeb_8016MK_v0105_03";
            DadosFast.TrabalhaComIN_RDC_429 = true;
            DadosFast.VersaoBalancaCompativelComIN_RDC_429 = "BZ_628-50MG_MK_1.006.03";
            DadosFast.FazControleImpressaoLactoseGalactose = true;
            DadosFast.VersaoBalancaControleImpressaoLactoseGalactose = "BZ_628-50MG_MK_1.006.03";
            DadosFast.TrabalhaComFracaoMedidaCaseiraPersonalizada = true;
            DadosFast.VersaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada = "BZ_628-50_MK_1.004.03";
        }

        /// <summary>
        /// Returns true without reading InformacoesBalanca, so every connected scale of this model
        /// is treated as DMP-capable; BalancaPrix4DueV9 inherits from this class.
        /// </summary>
        protected override bool VerificaSeVersaoPossuiDMP()
        {
            return true;
        }

    }
}
