/*
 * Configures the Prix 4 Due model on top of BalancaPrixDMP. The constructor overwrites the
 * DadosFast capability flags left by the base constructor. Before each transmission,
 * DadosFast.TipoRemocaoAcentuacao switches to RemoverAcentuacaoComFuncoesAlnolor when
 * InformacoesBalanca.Versao is high enough.
 */
using System;
using Alnolor.MGV6.Comunicacao.BalancaPrix;
using Alnolor.MGV6.Comunicacao.Eventos.Args;
using Alnolor.MGV6.Comunicacao.Utils;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comunicacao.Balancas
{
    /// <summary>
    /// Balança Prix 4 Due com protocolo 0x14
    /// </summary>
    public class BalancaPrix4Due : BalancaPrixDMP
    {
        public BalancaPrix4Due()
            : base()
        {
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = true;
            DadosFast.PossuiTeclado60 = true;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = false;
            DadosFast.ArquivoFirmwareBalanca = StringDecoder.GetString(-1740981624);
            DadosFast.TrabalhaComIntervaloDeTara = true;
            DadosFast.VersaoBalancaCompativelComtervaloDeTara = StringDecoder.GetString(-1740981603);
            DadosFast.RecebeSobrecarga = false;
        }

        protected override void AtualizacaoInformacoesAntesTransmissao()
        {
            // The base update runs first, so the choice below is the last write to the
            // accent-removal mode in this call.
            base.AtualizacaoInformacoesAntesTransmissao();
            // The version is compared as culture-sensitive text with string.CompareTo against a
            // StringDecoder value, not numerically. At or after that text the mode is switched;
            // below it the previous value is left untouched.
            if (Componentes.Metodos.NullAsString(InformacoesBalanca.Versao).CompareTo(StringDecoder.GetString(-1740981610)) >= 0)
            {
                DadosFast.TipoRemocaoAcentuacao = TipoRemocaoAcentuacaoEnum.RemoverAcentuacaoComFuncoesAlnolor;
            }
        }
    }
}
