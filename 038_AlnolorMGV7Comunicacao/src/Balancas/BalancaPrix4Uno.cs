using Alnolor.Componentes;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix4Uno : BalancaPrixDMP
    {
        public BalancaPrix4Uno()
        {
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = true;
            DadosFast.PossuiTeclado60 = false;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = false;
            DadosFast.ArquivoFirmwareBalanca = "MGVPrix4Uno_1010_v1007_230705";
            DadosFast.RecebeSobrecarga = false;

            DadosFast.TrabalhaComIN_RDC_429 = true;
            DadosFast.VersaoBalancaCompativelComIN_RDC_429 = "UNO_15KG_V1.007.00";

            DadosFast.FazControleImpressaoLactoseGalactose = true;
            DadosFast.VersaoBalancaControleImpressaoLactoseGalactose = "Prix4_Uno_V1_007_00_LC";

            DadosFast.TrabalhaComFracaoMedidaCaseiraPersonalizada = true;
            DadosFast.VersaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada = "UNO_15KG_V1.006.02";
        }

        /// <summary>
        /// The base preparation runs first, so the accent mode chosen below is the last one set
        /// before data is sent.
        /// </summary>
        protected override void AtualizacaoInformacoesAntesTransmissao()
        {
            base.AtualizacaoInformacoesAntesTransmissao();

            if (Metodos.NullAsString(this.InformacoesBalanca.Versao).CompareTo("v6.0.3.1") >= 0)
            {
                this.DadosFast.TipoRemocaoAcentuacao = Alnolor.MGV7.Comuns.Enums.TipoRemocaoAcentuacaoEnum.semAcentos;
            }

        }

        protected override bool VerificaSeVersaoPossuiDMP()
        {
            // Starts false, so a null InformacoesBalanca or a version that sorts before
            // "V61_200623" ends with no DMP. For example, "V70" sorts after it because '7' follows
            // '6', which gives true.
            bool RetornoFinal = false;

            if (this.InformacoesBalanca != null)
            if (Metodos.NullAsString(this.InformacoesBalanca.Versao).CompareTo("V61_200623") >= 0)
            {
                RetornoFinal = true;
            }

        return RetornoFinal;
        }

    }
}
