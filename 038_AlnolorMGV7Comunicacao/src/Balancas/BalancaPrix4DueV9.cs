/*
 * Extends BalancaPrix4DueV8 for the V9 model. The base constructor runs first, so these
 * assignments replace only version strings and firmware files, and every other V8 setting stays in
 * force, such as the H8 header and disabled offline audit.
 */
namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix4DueV9 : BalancaPrix4DueV8
    {
        public BalancaPrix4DueV9()
        {
            DadosFast.VersaoBalancaCompativelComtervaloDeTara = "Due_5K_10K_V1.007.01";
            DadosFast.DeteccaoDesempenhoRedeAutomatico = true;
            DadosFast.VersaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico = "Due_5K_10K_V1.007.01";
            DadosFast.ArquivoFirmwareBalanca = "MGVPrix4Due_5K_10K_V1007_03";
            DadosFast.ArquivoFirmwareDisplay = "MGVPrixWeb_8016V01014_03_210720";
            DadosFast.TrabalhaComIN_RDC_429 = true;
            DadosFast.VersaoBalancaCompativelComIN_RDC_429 = "Due_5K_10K_V1.007.01";
            DadosFast.TrabalhaComFracaoMedidaCaseiraPersonalizada = true;
            DadosFast.VersaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada = "REF_628-10MG_MK_1.007.00";


        }
        /// <summary>
        /// Same answer as the V8 parent: DMP support regardless of version.
        /// </summary>
        protected override bool VerificaSeVersaoPossuiDMP()
        {
            return true;
        }
    }
}
