/*
 * Configures BalancaPrix4UnoLight2Linhas on BalancaPrix6. It enables H8 and H7 headers,
 * PossuiDados20000, flex data, operators, 60-key keyboard, firmware and display updates and
 * overload, and fixes accent removal in the constructor rather than per transmission. It also sets
 * large transmit frames and longer load timeouts, which BalancaPrix4UnoLight1Linha inherits and
 * partly overrides.
 */
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix4UnoLight2Linhas : BalancaPrix6
    {
        public BalancaPrix4UnoLight2Linhas()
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
            DadosFast.TrabalhaCom250Taras = false;
            DadosFast.TrabalhaComIntervaloDeTara = true;
            DadosFast.VersaoBalancaCompativelComtervaloDeTara = "V1.004.00";
            DadosFast.TipoRemocaoAcentuacao = TipoRemocaoAcentuacaoEnum.semAcentos;
            // The TX frame size and both bytes-per-frame counters start equal at 24000;
            // BalancaPrix4UnoLight1Linha can later cut both counters to 1400.
            DadosFast.TamanhoFrameTX = 24000;
            DadosFast.TamanhoFrameTXParaMidias = 0;
            QTD_BYTES_POR_FRAME = 24000;
            QTD_BYTES_POR_FRAME_ORIGINAL = 24000;
            TimeOutCargaAlterados = 32000;
            TimeOutCargaCompleta = 16000;
            TimeOutVerificacaoEstado = CONSTANTES.TIMEOUT_COMUNICACAO;
            TimeOutRecepcao = CONSTANTES.TIMEOUT_COMUNICACAO;
            DadosFast.ArquivoFirmwareBalanca = "MGVPrix4UnoLight_1119_v1004_210421";
            DadosFast.TrabalhaComOperadoresOffLine = false;

            DadosFast.VersaoBalancaCompativelOperadoresOffLine = "";
        }

        protected override bool VerificaSeVersaoPossuiDMP()
        {
            return true;
        }

    }
}
