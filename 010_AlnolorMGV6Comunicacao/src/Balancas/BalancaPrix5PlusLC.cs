/*
 * Configures the Prix 5 Plus LC as a BalancaPrix6 variant entirely in its constructor. It sets the
 * H8 header, 20000-record data, firmware and display updates, offline features with their version
 * thresholds, 24000-byte frames and the P5 20k timeouts. Display Mapping is reported for every
 * version. Its firmware and display file ids are the same as BalancaPrix5PlusV88's.
 */
using Alnolor.MGV6.Comunicacao.BalancaPrix;
using Alnolor.MGV6.Comunicacao.Utils;
using Alnolor.MGV6.Comuns.DadosIntegracao;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comunicacao.Balancas
{
    /// <summary>
    /// Balança Prix 5 Plus LC com protocolo 0x14
    /// </summary>
    public class BalancaPrix5PlusLC : BalancaPrix6
    {
        public BalancaPrix5PlusLC()
            : base()
        {
            DadosFast.UtilizaCabecalhoH8 = true;
            DadosFast.PossuiH7 = true;
            DadosFast.PossuiDados20000 = true;
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = true;
            DadosFast.PossuiTeclado60 = true;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = false;
            DadosFast.PodeAtualizarDisplay = true;
            DadosFast.RecebeSobrecarga = true;
            DadosFast.ConverteImgConsumidorParaBmp = false;
            DadosFast.TrabalhaComIntervaloDeTara = true;
            DadosFast.TrabalhaCom250Taras = false;
            // Tara interval and network-performance detection use their own thresholds, while
            // auditing, the Colombian resolution and offline operators share one StringDecoder
            // value.
            DadosFast.VersaoBalancaCompativelComtervaloDeTara = StringDecoder.GetString(-1740981423);
            DadosFast.TrabalhaComAuditoriaOffLine = true;
            DadosFast.VersaoBalancaCompativelAuditoriaOffLine = StringDecoder.GetString(-1740981462);
            DadosFast.TrabalhaComIN_Colombia_RES_333_2011 = true;
            DadosFast.VersaoBalancaCompativelComIN_Colombia_RES_333_2011 = StringDecoder.GetString(-1740981462);
            DadosFast.TrabalhaComOperadoresOffLine = true;
            DadosFast.VersaoBalancaCompativelOperadoresOffLine = StringDecoder.GetString(-1740981462);
            // Only the version threshold is set here; the DeteccaoDesempenhoRedeAutomatico flag
            // itself keeps whatever BalancaPrix6 gave it.
            DadosFast.VersaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico = StringDecoder.GetString(-1740981465);
            DadosFast.TipoRemocaoAcentuacao = TipoRemocaoAcentuacaoEnum.RemoverAcentuacaoComFuncoesAlnolor;
            DadosFast.TamanhoFrameTX = 24000;
            DadosFast.TamanhoFrameTXParaMidias = 0;
            // Kept equal to TamanhoFrameTX so the byte counters and DadosFast agree on 24000.
            QTD_BYTES_POR_FRAME = 24000;
            QTD_BYTES_POR_FRAME_ORIGINAL = 24000;
            TimeOutCargaAlterados = CONSTANTES.TIMEOUT_COMUNICACAO_ALTERADOS_P5_20k;
            TimeOutCargaCompleta = CONSTANTES.TIMEOUT_COMUNICACAO_P5_20k;
            TimeOutVerificacaoEstado = CONSTANTES.TIMEOUT_COMUNICACAO;
            TimeOutRecepcao = CONSTANTES.TIMEOUT_COMUNICACAO;
            DadosFast.ArquivoFirmwareBalanca = StringDecoder.GetString(-1740981456);
            DadosFast.ArquivoFirmwareDisplay = StringDecoder.GetString(-1740981502);
        }

        /// <summary>
        /// Does not read InformacoesBalanca, so it answers true even when that is null.
        /// </summary>
        protected override bool VerificaSeVersaoPossuiDMP()
        {
            //Prix 5 Plus LC sempre irá possuir Display Mapping
            return true;
        }
    }
}
