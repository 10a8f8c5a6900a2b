/*
 * Describes the Prix4Due V8 model as a BalancaPrix6 variant. The constructor replaces the base
 * defaults with this model's header, data, firmware, display, frame-size and timeout settings, and
 * Display Mapping is reported for every version. Nothing is decided at run time, so every
 * difference from BalancaPrix6 comes from these fields.
 */
using Alnolor.MGV6.Comunicacao.BalancaPrix;
using Alnolor.MGV6.Comunicacao.DadosProdutos;
using Alnolor.MGV6.Comunicacao.Eventos.Args;
using Alnolor.MGV6.Comuns.DadosIntegracao;
using Alnolor.MGV6.Comuns.Enums;


namespace Alnolor.MGV6.Comunicacao.Balancas
{
    /// <summary>
    /// Prix4Due V8
    /// </summary>
    public class BalancaPrix4DueV8 : BalancaPrix6
    {
        public BalancaPrix4DueV8()
            : base()
        {
            // Every assignment runs after base(), so each one overrides the BalancaPrix6 default;
            // fields not listed keep the base value.
            DadosFast.UtilizaCabecalhoH8 = true;
            DadosFast.PossuiH7 = true;
            DadosFast.PossuiDados20000 = true;
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = true;
            DadosFast.PossuiTeclado60 = true;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = false;
            DadosFast.PodeAtualizarDisplay = true;
            DadosFast.RecebeSobrecarga = false;
            DadosFast.ConverteImgConsumidorParaBmp = false;
            DadosFast.TrabalhaComIntervaloDeTara = true;
            DadosFast.TrabalhaCom250Taras = false;
            // The same StringDecoder id is used below as the threshold for automatic
            // network-performance detection, so both features unlock at one scale version.
            DadosFast.VersaoBalancaCompativelComtervaloDeTara = StringDecoder.GetString(-1740981661);
            DadosFast.TrabalhaComAuditoriaOffLine = false;
            DadosFast.TrabalhaComIN_Colombia_RES_333_2011 = false;
            DadosFast.TrabalhaComOperadoresOffLine = false;
            DadosFast.DeteccaoDesempenhoRedeAutomatico = true;
            DadosFast.VersaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico = StringDecoder.GetString(-1740981661);
            DadosFast.TipoRemocaoAcentuacao = TipoRemocaoAcentuacaoEnum.RemoverAcentuacaoComFuncoesAlnolor;
            // TamanhoFrameTX, QTD_BYTES_POR_FRAME and QTD_BYTES_POR_FRAME_ORIGINAL are all set to
            // 24000 so they agree; changing only one leaves them inconsistent.
            DadosFast.TamanhoFrameTX = 24000;
            DadosFast.TamanhoFrameTXParaMidias = 0;
            QTD_BYTES_POR_FRAME = 24000;
            QTD_BYTES_POR_FRAME_ORIGINAL = 24000;
            TimeOutCargaAlterados = CONSTANTES.TIMEOUT_COMUNICACAO_ALTERADOS_P5_20k;
            TimeOutCargaCompleta = CONSTANTES.TIMEOUT_COMUNICACAO_P5_20k;
            TimeOutVerificacaoEstado = CONSTANTES.TIMEOUT_COMUNICACAO;
            TimeOutRecepcao = CONSTANTES.TIMEOUT_COMUNICACAO;
            DadosFast.ArquivoFirmwareBalanca = StringDecoder.GetString(-1740981636);
            DadosFast.ArquivoFirmwareDisplay = StringDecoder.GetString(-1740981693);
        }

        /// <summary>
        /// Does not consult InformacoesBalanca, so the answer is true even when no version
        /// information is available.
        /// </summary>
        protected override bool VerificaSeVersaoPossuiDMP()
        {
            //Prix4Due V8 sempre irá possuir Display Mapping
            return true;
        }

    }
}
