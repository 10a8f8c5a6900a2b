using System;
using System.IO;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
    /// <summary>
    /// Base of the models that take the header 7 load (H7 items, 20000 and Flex data, operators,
    /// keyboard of 60 keys, firmware and display update). A load frame carries the frame number,
    /// the payload length and the CRC in 4 bytes each, low byte first, and the reply names the
    /// frame it answers by its 4-byte number.
    /// </summary>
    public class BalancaPrixHeader7 : BalancaPrixDMP
    {
        protected uint contadorFrames;

        public BalancaPrixHeader7()
        {
            DadosFast.PossuiH7 = true;
            DadosFast.PossuiDados20000 = true;
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = true;
            DadosFast.PossuiTeclado60 = true;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = false;
            DadosFast.PodeAtualizarDisplay = true;
            DadosFast.RecebeSobrecarga = true;
            DadosFast.TipoRemocaoAcentuacao = TipoRemocaoAcentuacaoEnum.Padrao_ASCII;

            TimeOutCargaAlterados = CONSTANTES.TIMEOUT_COMUNICACAO_ALTERADOS_Header7;
            TimeOutCargaCompleta = CONSTANTES.TIMEOUT_COMUNICACAO_Header7;
            TimeOutVerificacaoEstado = CONSTANTES.TIMEOUT_COMUNICACAO;
            TimeOutRecepcao = CONSTANTES.TIMEOUT_COMUNICACAO;

            DadosFast.TamanhoFrameTXParaMidias = 1000000;
        }

        /// <summary>
        /// A per-model text file (TamanhoPacote_ plus the model code, holding a byte count) overrides
        /// the frame size; without it the sizes stay as they are.
        /// </summary>
        public virtual void DefineTamanhoPacote(bool comunicaEOpera)
        {
            string arquivo = Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), string.Format("TamanhoPacote_{0}.txt", CodigoTipoBalanca));
            if (File.Exists(arquivo))
            {
                string texto = File.ReadAllText(arquivo).Trim();
                QTD_BYTES_POR_FRAME = Convert.ToInt32(texto);
                QTD_BYTES_POR_FRAME_ORIGINAL = Convert.ToInt32(texto);
                GeraLogComunicacao("DEFINIR TAMANHO DO PACOTE", string.Format("Valor em bytes: {0}. Balanca:{1}", texto, Codigo), CategoriaLogAplicacao.DEBUG);
            }
        }

        /// <summary>
        /// Runs after the scale state was read; models whose link speed depends on the state change
        /// the frame size here.
        /// </summary>
        protected virtual void AvaliaAlterarVelocidadeAposVerificarEstadoBalanca()
        {
        }

        /// <summary>
        /// The counters come low byte first: the first two bytes are the value.
        /// </summary>
        protected override byte[] ObtemValorDoBinario(byte[] valorBinario)
        {
            byte[] valor = new byte[2];
            valor[1] = valorBinario[1];
            valor[0] = valorBinario[0];

            return valor;
        }

        /// <summary>
        /// Reply: bytes 3 to 6 hold the frame number (low byte first) and byte 7 the result; a reply
        /// for another frame leaves the result as it was.
        /// </summary>
        protected override bool TrataRetornoRedeFast(byte[] linha)
        {
            bool resultado = true;
            try
            {
                uint frameRecebido = BitConverter.ToUInt32(new byte[] { linha[3], linha[4], linha[5], linha[6] }, 0);
                char resultadoRecebido = (char)linha[7];

                if (frameRecebido == contadorFrames)
                {
                    _retornoRedeFastTx = (RetornosRedeFastTX)((byte)resultadoRecebido);
                }
            }
            catch (Exception ex)
            {
                resultado = false;
                GeraDebugComunicao("Erro ao tratar o retorno do pacote de carga " + ex.Message);
            }

            return resultado;
        }

        /// <summary>
        /// 'S', '?', two zero bytes, the scale address (host address first with a transceptor), then
        /// frame number, payload length and CRC in 4 bytes each, low byte first, then the payload.
        /// With the automatic network detection the first frame is numbered MaxValue-1 and the last
        /// MaxValue.
        /// </summary>
        protected override bool EnviaPacoteBufferFast(byte[] buffer, int qtdBytesFrame, int frame, bool ultimoFrame, ulong crc, bool quebraPacote = false)
        {
            byte[] msg = new byte[qtdBytesFrame + 1024];
            int i = 0;

            msg[i++] = (byte)'S';
            msg[i++] = CONSTANTES.OPC_BALFAST;
            msg[i++] = 0;
            msg[i++] = 0;

            if (Transceptor == 0)
            {
                msg[i++] = balBCD[0];
            }
            else
            {
                msg[i++] = hostBCD[0];
                msg[i++] = balBCD[0];
            }

            if (VersaoBalancaDeteccaoDesempenhoRedeAutomatico())
            {
                if (ultimoFrame)
                    contadorFrames = uint.MaxValue;
                else if (frame == 1)
                    contadorFrames = uint.MaxValue - 1;
                else
                    contadorFrames = (uint)frame;
            }
            else
            {
                contadorFrames = (uint)frame;
            }

            Buffer.BlockCopy(BitConverter.GetBytes(contadorFrames), 0, msg, i, 4);
            i += 4;
            Buffer.BlockCopy(BitConverter.GetBytes(qtdBytesFrame), 0, msg, i, 4);
            i += 4;
            Buffer.BlockCopy(BitConverter.GetBytes(crc), 0, msg, i, 4);
            i += 4;

            Buffer.BlockCopy(buffer, 0, msg, i, qtdBytesFrame);
            i += qtdBytesFrame;

            return EnviaDados(msg, i, quebraPacote);
        }

        /// <summary>
        /// True when the detection is on and the scale version is at least the compatible one.
        /// </summary>
        protected virtual bool VersaoBalancaDeteccaoDesempenhoRedeAutomatico()
        {
            try
            {
                if (DadosFast == null || InformacoesBalanca == null || !DadosFast.DeteccaoDesempenhoRedeAutomatico)
                    return false;

                string versaoBalanca = Metodos.NullAsString(InformacoesBalanca.Versao);
                string versaoCompativel = Metodos.NullAsString(DadosFast.VersaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico);
                return versaoCompativel.Length > 0 && string.CompareOrdinal(versaoBalanca, versaoCompativel) >= 0;
            }
            catch
            {
                return false;
            }
        }
    }
}
