/*
 * Configures the export Prix4Uno on BalancaPrixDMP with the same firmware file as BalancaPrix4Uno
 * plus the H8 header. It strips accents before every transmission whatever the version, and
 * reports DMP support only from version "V61_200623" on.
 */
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix4UnoExportacao : BalancaPrixDMP
    {
        public BalancaPrix4UnoExportacao()
        {
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = true;
            DadosFast.PossuiTeclado60 = false;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = false;
            DadosFast.ArquivoFirmwareBalanca = "MGVPrix4Uno_1010_v1007_230705";
            DadosFast.UtilizaCabecalhoH8 = true;
            DadosFast.RecebeSobrecarga = false;
        }

        protected override void AtualizacaoInformacoesAntesTransmissao()
        {
            base.AtualizacaoInformacoesAntesTransmissao();
            // Unlike BalancaPrix4Uno there is no version test: accents are removed every time,
            // after the base preparation.
            this.DadosFast.TipoRemocaoAcentuacao = Alnolor.MGV7.Comuns.Enums.TipoRemocaoAcentuacaoEnum.semAcentos;
        }

        protected override bool VerificaSeVersaoPossuiDMP()
        {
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
