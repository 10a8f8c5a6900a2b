/*
 * Configures the two-line Prix 4 Uno Light as a BalancaPrix6 variant with the H8 header,
 * 20000-record data, display update, 24000-byte frames and the P5 20k timeouts, and always reports
 * Display Mapping. BalancaPrix4UnoLight1Linha derives from it, so every value here is also that
 * model's default unless it overwrites it.
 */
using Alnolor.MGV6.Comunicacao.BalancaPrix;
using Alnolor.MGV6.Comunicacao.Utils;
using Alnolor.MGV6.Comuns.DadosIntegracao;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comunicacao.Balancas
{
    public class BalancaPrix4UnoLight2Linhas : BalancaPrix6
    {
        public BalancaPrix4UnoLight2Linhas()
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
            // Overload reception is on here; the one-line subclass turns it off again.
            DadosFast.RecebeSobrecarga = true;
            DadosFast.ConverteImgConsumidorParaBmp = false;
            DadosFast.TrabalhaCom250Taras = false;
            DadosFast.TrabalhaComIntervaloDeTara = true;
            DadosFast.VersaoBalancaCompativelComtervaloDeTara = StringDecoder.GetString(-1740981287);
            DadosFast.TipoRemocaoAcentuacao = TipoRemocaoAcentuacaoEnum.RemoverAcentuacaoComFuncoesAlnolor;
            DadosFast.TamanhoFrameTX = 24000;
            DadosFast.TamanhoFrameTXParaMidias = 0;
            // Both frame counters stay at 24000 to match DadosFast.TamanhoFrameTX.
            QTD_BYTES_POR_FRAME = 24000;
            QTD_BYTES_POR_FRAME_ORIGINAL = 24000;
            TimeOutCargaAlterados = CONSTANTES.TIMEOUT_COMUNICACAO_ALTERADOS_P5_20k;
            TimeOutCargaCompleta = CONSTANTES.TIMEOUT_COMUNICACAO_P5_20k;
            TimeOutVerificacaoEstado = CONSTANTES.TIMEOUT_COMUNICACAO;
            TimeOutRecepcao = CONSTANTES.TIMEOUT_COMUNICACAO;
            DadosFast.ArquivoFirmwareBalanca = StringDecoder.GetString(-1740981294);
            DadosFast.TrabalhaComOperadoresOffLine = false;
            // Offline operators are off, so the matching version threshold is cleared as well.
            DadosFast.VersaoBalancaCompativelOperadoresOffLine = "";
        }

        /// <summary>
        /// Ignores InformacoesBalanca, so the answer is true with or without version data.
        /// </summary>
        protected override bool VerificaSeVersaoPossuiDMP()
        {
            //Prix4Uno Light sempre irá possuir Display Mapping
            return true;
        }

    }
}
