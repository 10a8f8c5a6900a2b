/*
 * Sets up the Prix 4 Uno model on BalancaPrixDMP and adds two decisions driven by
 * InformacoesBalanca.Versao. One is the accent-removal mode chosen before transmission; the other
 * is whether Display Mapping is supported. Both compare the version as culture-sensitive text with
 * string.CompareTo against a StringDecoder threshold, not numerically.
 */
using System;
using Alnolor.MGV6.Comunicacao.BalancaPrix;
using Alnolor.MGV6.Comunicacao.Eventos.Args;
using Alnolor.MGV6.Comunicacao.Utils;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comunicacao.Balancas
{
    /// <summary>
    /// Balança Prix 4 Uno com protocolo 0x14
    /// </summary>
    public class BalancaPrix4Uno : BalancaPrixDMP
    {
        public BalancaPrix4Uno()
            : base()
        {
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = true;
            DadosFast.PossuiTeclado60 = false;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = false;
            DadosFast.ArquivoFirmwareBalanca = StringDecoder.GetString(-1740981748);
            DadosFast.RecebeSobrecarga = false;
        }

        protected override void AtualizacaoInformacoesAntesTransmissao()
        {
            base.AtualizacaoInformacoesAntesTransmissao();
            // At or after the threshold text the mode becomes RemoverAcentuacaoComFuncoesAlnolor;
            // otherwise the value already in DadosFast is kept. This runs after the base update,
            // so it is the final word for this call.
            if (Componentes.Metodos.NullAsString(InformacoesBalanca.Versao).CompareTo(StringDecoder.GetString(-1740981743)) >= 0)
            {
                DadosFast.TipoRemocaoAcentuacao = TipoRemocaoAcentuacaoEnum.RemoverAcentuacaoComFuncoesAlnolor;
            }
        }

        protected override bool VerificaSeVersaoPossuiDMP()
        {
            bool possuiDMP = false;
            // With no InformacoesBalanca the method reports no Display Mapping instead of
            // comparing.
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
