/*
 * Sets up the export variant of the Prix 4 Uno on BalancaPrixDMP. It matches BalancaPrix4Uno's
 * flags and firmware id and adds the H8 header. It forces Alnolor accent removal on every
 * transmission regardless of version, and gates Display Mapping on the same version threshold as
 * BalancaPrix4Uno.
 */
using Alnolor.MGV6.Comunicacao.BalancaPrix;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comunicacao.Balancas
{
    /// <summary>
    /// Balança Prix 4 Uno com protocolo 0x14
    /// </summary>
    public class BalancaPrix4UnoExportacao : BalancaPrixDMP
    {
        public BalancaPrix4UnoExportacao()
            : base()
        {
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = true;
            DadosFast.PossuiTeclado60 = false;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = false;
            DadosFast.ArquivoFirmwareBalanca = StringDecoder.GetString(-1740981748);
            DadosFast.UtilizaCabecalhoH8 = true;
            DadosFast.RecebeSobrecarga = false;
        }

        protected override void AtualizacaoInformacoesAntesTransmissao()
        {
            base.AtualizacaoInformacoesAntesTransmissao();
            // Unlike BalancaPrix4Uno there is no version check. The mode is set after the base
            // update, so it is the final value for this call.
            DadosFast.TipoRemocaoAcentuacao = TipoRemocaoAcentuacaoEnum.RemoverAcentuacaoComFuncoesAlnolor;
        }

        protected override bool VerificaSeVersaoPossuiDMP()
        {
            bool possuiDMP = false;
            if (InformacoesBalanca != null)
            {
                if (Componentes.Metodos.NullAsString(InformacoesBalanca.Versao).CompareTo(StringDecoder.GetString(-1740981270)) >= 0)
                {
                    possuiDMP = true;
                }
            }
            return possuiDMP;
        }

    }
}
