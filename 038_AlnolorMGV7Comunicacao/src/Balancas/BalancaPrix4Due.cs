/*
 * Configures a Prix4Due scale on BalancaPrixDMP. The constructor switches on feature flags and
 * names the firmware file and the minimum scale version string for each optional feature. A
 * pre-transmission hook turns on accent removal when the connected scale reports a version that is
 * recent enough.
 */
using Alnolor.Componentes;


namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix4Due : BalancaPrixDMP
    {
        public BalancaPrix4Due()
        {
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = true;
            DadosFast.PossuiTeclado60 = true;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = false;
            DadosFast.ArquivoFirmwareBalanca = "MGVPrix4Due_v71_270521";
            DadosFast.TrabalhaComIntervaloDeTara = true;
            DadosFast.VersaoBalancaCompativelComtervaloDeTara = "v7.0.7.0";
            DadosFast.RecebeSobrecarga = false;
            DadosFast.TrabalhaComIN_RDC_429 = true;
            DadosFast.VersaoBalancaCompativelComIN_RDC_429 = "IN 429";
            DadosFast.FazControleImpressaoLactoseGalactose = true;
            DadosFast.VersaoBalancaControleImpressaoLactoseGalactose = "v7.0.9.0";
            DadosFast.TrabalhaComFracaoMedidaCaseiraPersonalizada = true;
            DadosFast.VersaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada = "v7.0.9.0";
        }


        /// <summary>
        /// The base preparation runs first, so the accent mode chosen here is the one in effect
        /// when data is sent.
        /// </summary>
        protected override void AtualizacaoInformacoesAntesTransmissao()
        {
            base.AtualizacaoInformacoesAntesTransmissao();

            if (Metodos.NullAsString(this.InformacoesBalanca.Versao).CompareTo("v6.0.3.1") >= 0)
            {
                this.DadosFast.TipoRemocaoAcentuacao = Alnolor.MGV7.Comuns.Enums.TipoRemocaoAcentuacaoEnum.semAcentos;
            }

        }

    }
}
