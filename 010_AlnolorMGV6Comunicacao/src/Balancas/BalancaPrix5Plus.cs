/*
 * Sets up the Prix 5 Plus model on BalancaPrixDMP with firmware and display updates and several
 * optional features, each paired with a minimum-version string from StringDecoder. Before each
 * transmission, InformacoesBalanca.Versao decides whether Alnolor accent removal is used. It also
 * decides whether Display Mapping is supported, in both cases by culture-sensitive string
 * comparison. Two-byte values from the scale are taken in MSB, LSB order.
 */
using System;
using System.Text;
using Alnolor.MGV6.Comunicacao.BalancaPrix;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comunicacao.Balancas
{
    /// <summary>
    /// Balança Prix 5 Plus com protocolo 0x14
    /// </summary>
    public class BalancaPrix5Plus : BalancaPrixDMP
    {

        public BalancaPrix5Plus()
            : base()
        {
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = true;
            DadosFast.PossuiTeclado60 = true;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = false;
            DadosFast.ArquivoFirmwareBalanca = StringDecoder.GetString(-1740981317);
            DadosFast.PodeAtualizarDisplay = true;
            DadosFast.ArquivoFirmwareDisplay = StringDecoder.GetString(-1740981363);
            DadosFast.RecebeSobrecarga = true;
            DadosFast.TrabalhaComIntervaloDeTara = true;
            DadosFast.VersaoBalancaCompativelComtervaloDeTara = StringDecoder.GetString(-1740981345);
            // Each Trabalha flag is paired with its own version string, and the four thresholds
            // here come from four different StringDecoder ids.
            DadosFast.TrabalhaComAuditoriaOffLine = true;
            DadosFast.VersaoBalancaCompativelAuditoriaOffLine = StringDecoder.GetString(-1740981400);
            DadosFast.TrabalhaComIN_Colombia_RES_333_2011 = true;
            DadosFast.VersaoBalancaCompativelComIN_Colombia_RES_333_2011 = StringDecoder.GetString(-1740981403);
            DadosFast.TrabalhaComOperadoresOffLine = true;
            DadosFast.VersaoBalancaCompativelOperadoresOffLine = StringDecoder.GetString(-1740981378);
        }

        protected override void AtualizacaoInformacoesAntesTransmissao()
        {
            base.AtualizacaoInformacoesAntesTransmissao();
            // Only at or after the threshold text is the mode changed; below it the previous
            // DadosFast value is kept.
            if (Componentes.Metodos.NullAsString(InformacoesBalanca.Versao).CompareTo(StringDecoder.GetString(-1740981429)) >= 0)
            {
                DadosFast.TipoRemocaoAcentuacao = TipoRemocaoAcentuacaoEnum.RemoverAcentuacaoComFuncoesAlnolor;
            }
        }

        /// <summary>
        /// Converte os valores binários no formato da Prix Plus que está como:
        /// MSB LSB
        /// </summary>
        /// <param name="valorBinario">Valor binário vindo da balança.</param>
        /// <returns>Novo array de bytes.</returns>
        protected override byte[] ObtemValorDoBinario(byte[] valorBinario)
        {
            // Keeps the first two bytes in the order received and ignores any further bytes. For
            // {0x01, 0x2C, 0xFF} it returns {0x01, 0x2C}, which read as MSB then LSB is 300. Fewer
            // than two bytes raise IndexOutOfRangeException.
            return new byte[2] { valorBinario[0], valorBinario[1] };
        }


        /// <summary>
        /// Método responsável por verificar se a versão da balança suporta o Display Mapping.
        /// </summary>
        /// <returns></returns>
        protected override bool VerificaSeVersaoPossuiDMP()
        {
            bool possuiDMP = false;
            // Without InformacoesBalanca the answer is false rather than an exception.
            if (InformacoesBalanca != null)
            {
                if (Componentes.Metodos.NullAsString(InformacoesBalanca.Versao).CompareTo(StringDecoder.GetString(-1740981436)) >= 0)
                {
                    possuiDMP = true;
                }
            }
            return possuiDMP;
        }

    }
}
