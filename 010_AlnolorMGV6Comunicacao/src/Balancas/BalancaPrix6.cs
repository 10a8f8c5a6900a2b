/*
 * Configures a scale driver and builds its fast-transfer frames. The constructor fixes capability
 * flags, firmware file keys, version keys and timeouts, and the frame-size methods choose how many
 * bytes each transmitted frame carries. TxBalFast prepares the scale, sends an initial command
 * before frame 1, and then hands the data to EnviaPacoteBufferFast, which builds the header and
 * payload. The frame counter written there is kept in contadorFrames, and TrataRetornoRedeFast
 * accepts a reply status only when the reply echoes that same counter. The version methods decide
 * feature support by comparing the scale's reported version string with configured minimums.
 */
using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Timers;
using Alnolor.Componentes;
using Alnolor.Componentes.Eventos;
using Alnolor.Componentes.Logger;
using Alnolor.Componentes.StatusBalanca;
using Alnolor.MGV6.Comunicacao.Handlers;
using Alnolor.MGV6.Comunicacao.Ipd.Map;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.ArquivosBalanca;
using Alnolor.MGV6.Comuns.ClassesBalanca;
using Alnolor.MGV6.Comuns.ClassesBalanca.Midias;
using Alnolor.MGV6.Comuns.EstruturasFast;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Resources;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comunicacao.TOs;

namespace Alnolor.MGV6.Comunicacao.Balancas
{
    public class BalancaPrix6 : BalancaPrixDMP
    {
        /// <summary>
        /// Capability and compatibility values are read from the shared dictionary when the object
        /// is built, so the version checks later in this class use whatever strings those keys
        /// hold. Media frames default to 1,000,000 bytes.
        /// </summary>
        public BalancaPrix6()
        {

            DadosFast.PossuiH7 = true;
            DadosFast.PossuiDados20000 = true;
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = true;

            DadosFast.PossuiTeclado60 = true;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = false;
            DadosFast.ArquivoFirmwareBalanca = Dic.Get("arq.firmwareUpdateBalnPrixDMP");
            DadosFast.PodeAtualizarDisplay = true;
            DadosFast.ArquivoFirmwareDisplay = Dic.Get("arq.firmwareUpdateViewPrixDMP");
            DadosFast.RecebeSobrecarga = true;
            DadosFast.TipoRemocaoAcentuacao = TipoRemocaoAcentuacaoEnum.Padrao_ASCII;
            DadosFast.ConverteImgConsumidorParaBmp = true;
            DadosFast.ResolucaoMaxImgConsumidor = new Size(490, 456);
            DadosFast.TrabalhaComIntervaloDeTara = true;
            DadosFast.VersaoBalancaCompativelComtervaloDeTara = Dic.Get("vrs.versaoPadraoCompativelComIntervaloDeTaraTEXTOPrix6Fast");
            DadosFast.TrabalhaCom250Taras = true;
            DadosFast.TrabalhaComAuditoriaOffLine = true;
            DadosFast.VersaoBalancaCompativelAuditoriaOffLine = Dic.Get("balanca.vrs.versaoMinAuditoria");

            // Load timeouts use the larger constants, while state checks and reception share the
            // general communication timeout.
            TimeOutCargaAlterados = CONSTANTES.TIMEOUT_COMUNICACAO_ALTERADOS_P5_20k;
            TimeOutCargaCompleta = CONSTANTES.TIMEOUT_COMUNICACAO_P5_20k;
            TimeOutVerificacaoEstado = CONSTANTES.TIMEOUT_COMUNICACAO;
            TimeOutRecepcao = CONSTANTES.TIMEOUT_COMUNICACAO;

            DadosFast.TrabalhaComOperadoresOffLine = true;
            DadosFast.VersaoBalancaCompativelOperadoresOffLine = Dic.Get("balanca.vrs.versaoMinOperadoresOffLine");
            DadosFast.VersaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico = Dic.Get("Versao.VersoesCompativelDeteccaoDesempenho");
            DadosFast.TamanhoFrameTXParaMidias = 1000000;            
        }

        /// <summary>
        /// Chooses 24,000-byte frames when comunicaEOpera is true and 1,000,000-byte frames
        /// otherwise. The working size, the original size and DadosFast.TamanhoFrameTX are set
        /// together so they stay consistent.
        /// </summary>
        public void ConfiguraPacoteParaPrix6(bool comunicaEOpera)
        {
            if (comunicaEOpera)
            {
                QTD_BYTES_POR_FRAME = 24000;
                QTD_BYTES_POR_FRAME_ORIGINAL = 24000;
                DadosFast.TamanhoFrameTX = 24000;
            }
            else
            {
                QTD_BYTES_POR_FRAME = 1000000;
                QTD_BYTES_POR_FRAME_ORIGINAL = 1000000;
                DadosFast.TamanhoFrameTX = 1000000;
            }
        }

        /// <summary>
        /// Lets a text file in the common data area override the frame size. Without the file
        /// nothing changes and the previous sizes stay in effect.
        /// </summary>
        public virtual void DefineTamanhoPacote(bool comunicaEOpera)
        {
            string txt;
            var file = "TamanhoPacote_{0}.txt".T(CodigoTipoBalanca);
            var filePath = Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), file);
            var temArquivo = File.Exists(filePath);

            if (temArquivo)
            {
                txt = File.ReadAllText(filePath).Trim();
                // The trimmed text must be a whole number. Anything else makes Convert.ToInt32
                // throw, and this method does not catch it.
                QTD_BYTES_POR_FRAME = Convert.ToInt32(txt);
                QTD_BYTES_POR_FRAME_ORIGINAL = Convert.ToInt32(txt);
                GeraLogComunicacao("DEFINIR TAMANHO DO PACOTE", "Valor em bytes: {0}. Balanca:{1}".T(txt, Codigo), CategoriaLogAplicacao.DEBUG);
            }
        }

        /// <summary>
        /// Returns a new two-byte array holding the first two input bytes in the same order. An
        /// input shorter than two bytes throws IndexOutOfRangeException.
        /// </summary>
        protected override byte[] ObtemValorDoBinario(byte[] valorBinario)
        {
            byte[] valor = new byte[2];
            valor[1] = valorBinario[1];
            valor[0] = valorBinario[0];

            return valor;
        }

        /// <summary>
        /// Returns false when PreparaBalanca fails, when the initial command before frame 1 fails,
        /// when the packet send fails, or when any step throws, in which case the exception message
        /// goes to the debug log.
        /// </summary>
        protected override bool TxBalFast(byte[] buffer, int qtdBytes, int frame, bool ultimoFrame, UInt64 crc, int indicePacote, bool ultimoPacote, bool quebraPacote = false)
        {
            bool resultado = false;
            try
            {
                GeraDebugComunicao(Dic.Get("gvt.geraDbgTxFast"));

                bool preparaBalanca = PreparaBalanca();

                if (preparaBalanca)
                {
                    resultado = true;

                    // Only the first frame is preceded by EnviaComandoInicialSA; later frames go
                    // straight to EnviaPacoteBufferFast.
                    if (frame == 1)
                    {
                        resultado = EnviaComandoInicialSA();
                    }

                    if (resultado)
                    {
                        resultado = EnviaPacoteBufferFast(buffer, qtdBytes, frame, ultimoFrame, crc, quebraPacote);
                    }
                }
            }
            catch (Exception ex)
            {
                resultado = false;
                GeraDebugComunicao(Dic.Get("gvt.errTxFast") + ex.Message);
            }

            return resultado;
        }

        /// <summary>
        /// Returns true whenever the reply could be read, even if it belongs to another frame. Only
        /// an exception, such as a reply shorter than eight bytes, gives false.
        /// </summary>
        protected override bool TrataRetornoRedeFast(byte[] linha)
        {
            bool resultado = true;
            try
            {                
                // Estrutura do pacote recebido
                byte[] dataBuffer = new byte[4];
                dataBuffer[0] = linha[3];
                dataBuffer[1] = linha[4];
                dataBuffer[2] = linha[5];
                dataBuffer[3] = linha[6];

                // Bytes 3 to 6 hold the echoed frame counter, read in machine byte order like the
                // counter written by EnviaPacoteBufferFast.
                UInt32 frameRecebido = BitConverter.ToUInt32(dataBuffer, 0);
                char resultadoRecebido = (char)linha[7];
                // A reply for a different frame is ignored and leaves retornoRedeFastTx at its
                // previous value.
                bool pacoteValido = frameRecebido == contadorFrames;

                if (pacoteValido)
                {
                    retornoRedeFastTx = (RetornosRedeFastTX)((byte)resultadoRecebido);
                }
            }
            catch (Exception ex)
            {
                resultado = false;
                GeraDebugComunicao(Dic.Get("gvt.errTreatRetFast") + ex.Message);
            }

            return resultado;
        }

        /// <summary>
        /// Builds one frame in this order: a four-byte start, one address byte (or host plus scale
        /// bytes when a transceiver is used), then four bytes each of frame counter, payload length
        /// and the low half of the CRC, then the payload. With no transceiver, 24,000 payload bytes
        /// give 17 + 24,000 = 24,017 bytes sent.
        /// </summary>
        protected override bool EnviaPacoteBufferFast(byte[] buffer, int qtdBytesFrame, int frame, bool ultimoFrame, UInt64 crc, bool quebraPacote = false)
        {
            // The extra 1024 bytes leave room for the header. Only the first indice bytes are
            // sent.
            byte[] txBuf = new byte[qtdBytesFrame + 1024];
            int indice = 0;
            int cabecalho = 0;

            txBuf[indice++] = (byte)'S';  // Inicio WDG
            txBuf[indice++] = (byte)'?';
            txBuf[indice++] = (byte)0;    // Codigo 
            txBuf[indice++] = (byte)0;

            if (Transceptor == 0)
            {
                GeraDebugComunicao(Dic.Get("gvt.geraDbgEnviarSocket1"));
                txBuf[indice++] = balBCD[0];
            }
            else
            {
                GeraDebugComunicao(Dic.Get("gvt.geraDbgEnviarSocket3"));
                txBuf[indice++] = hostBCD[0];
                txBuf[indice++] = balBCD[0];
                cabecalho = 1;
            }

            // With automatic performance detection, the counter marks the frame's position. The
            // last frame is UInt32.MaxValue, a first frame that is not last is UInt32.MaxValue -
            // 1, and middle frames keep their number. Because the last-frame test comes first, a
            // single-frame transfer uses UInt32.MaxValue.
            if (VersaoBalancaDeteccaoDesempenhoRedeAutomatico())
            {
                if (ultimoFrame)
                {
                    contadorFrames = UInt32.MaxValue;
                }
                else if (frame == 1)
                {
                    contadorFrames = UInt32.MaxValue - 1;
                }
                else
                {
                    contadorFrames = (UInt32)frame;
                }
            }
            else
            {
                contadorFrames = (UInt32)frame;
            }

            // contadorFrames is kept in the field so TrataRetornoRedeFast can match the reply.
            // BitConverter follows machine byte order, which puts the least significant byte first
            // on little-endian hosts.
            byte[] aux = BitConverter.GetBytes(contadorFrames);
            txBuf[indice++] = aux[0];
            cabecalho++;

            txBuf[indice++] = aux[1];
            cabecalho++;

            txBuf[indice++] = aux[2];
            cabecalho++;

            txBuf[indice++] = aux[3];
            cabecalho++;

            aux = BitConverter.GetBytes(qtdBytesFrame);
            txBuf[indice++] = aux[0];
            cabecalho++;

            txBuf[indice++] = aux[1];
            cabecalho++;

            txBuf[indice++] = aux[2];
            cabecalho++;

            txBuf[indice++] = aux[3];
            cabecalho++;
            
            // The CRC is a 64-bit value, but only its four lowest bytes go into the header.
            aux = BitConverter.GetBytes(crc);
            txBuf[indice++] = aux[0];  //LSB
            cabecalho++;

            txBuf[indice++] = aux[1];
            cabecalho++;

            txBuf[indice++] = aux[2];
            cabecalho++;

            txBuf[indice++] = aux[3];
            cabecalho++;
            
            Buffer.BlockCopy(buffer, 0, txBuf, indice, qtdBytesFrame);
            cabecalho += qtdBytesFrame;
            indice += qtdBytesFrame;

            bool resultado = EnviaDados(txBuf, indice, quebraPacote);

            return resultado;
        }

        /// <summary>
        /// True only when DadosFast and InformacoesBalanca exist, automatic detection is enabled,
        /// and the reported version is not empty and sorts at or above the compatible version. Any
        /// exception, such as a missing configured string, yields false.
        /// </summary>
        protected override bool VersaoBalancaDeteccaoDesempenhoRedeAutomatico()
        {
            bool result = false;

            try
            {
                bool dadosFastOk = (DadosFast != null && InformacoesBalanca != null && DadosFast.DeteccaoDesempenhoRedeAutomatico);
                if(dadosFastOk)
                {
                    bool versaoOk = !String.IsNullOrEmpty(InformacoesBalanca.Versao);
                    if(versaoOk)
                    {
                        string versaoBalanca = InformacoesBalanca.Versao;
                        // The configured value may hold two minimums separated by '|'. When the
                        // scale version has a digit as its third character and a second entry
                        // exists, the second entry is used; otherwise the first is. For instance,
                        // a version whose third character is '7' is compared with the second
                        // entry, and one whose third character is a letter is compared with the
                        // first.
                        var arrayCompativeis = DadosFast.VersaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico.Split('|');
                        var versaoCompativel = arrayCompativeis[0];
                        if(versaoBalanca.Length >= 3 && arrayCompativeis.Length >= 2)
                        {
                            if(versaoBalanca[2] >= '0' & versaoBalanca[2] <= '9')
                            {
                                versaoCompativel = arrayCompativeis[1];
                            }
                        }

                        // String.CompareTo orders text character by character, not by numeric
                        // value, so the outcome depends on the versions sharing the same layout
                        // and width.
                        result = (versaoBalanca.NullAsString().CompareTo(versaoCompativel) >= 0);
                    }
                }
            }
            catch
            {
                result = false;
            }

            return result;
        }
        
        /// <summary>
        /// True when the reported version sorts at or above the minimum DMP version from the
        /// dictionary. False when no state has been received.
        /// </summary>
        protected override bool VerificaSeVersaoPossuiDMP()
        {
            bool retorno = false;
            if (this.InformacoesBalanca != null && this.InformacoesBalanca.Versao.NullAsString().CompareTo(Dic.Get("vrs.versaoMinimaComSuporteDadosDMP")) >= 0)
            {
                retorno = true;
            }
            return retorno;
        }

        /// <summary>
        /// Uses the same two-entry minimum selection as the detection check, but is gated by
        /// TrabalhaComAuditoriaOffLine instead of the detection flag. Any exception yields false.
        /// </summary>
        public override bool VersaoBalancaCompativelComAuditoriaOffLine()
        {
            bool result = false;

            try
            {
                bool dadosFastOk = (DadosFast != null && InformacoesBalanca != null);
                if (dadosFastOk)
                {
                    if (DadosFast.TrabalhaComAuditoriaOffLine)
                    {
                        bool versaoOk = !String.IsNullOrEmpty(InformacoesBalanca.Versao);
                        if (versaoOk)
                        {
                            string versaoBalanca = InformacoesBalanca.Versao;
                            var arrayCompativeis = DadosFast.VersaoBalancaCompativelAuditoriaOffLine.Split('|');
                            var versaoCompativel = arrayCompativeis[0];
                            if (versaoBalanca.Length >= 3 && arrayCompativeis.Length >= 2)
                            {
                                if (versaoBalanca[2] >= '0' & versaoBalanca[2] <= '9')
                                {
                                    versaoCompativel = arrayCompativeis[1];
                                }
                            }

                            result = (versaoBalanca.NullAsString().CompareTo(versaoCompativel) >= 0);
                        }
                    }
                }
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Applies the same rule to offline operators. A subclass that clears
        /// TrabalhaComOperadoresOffLine makes this return false without reading the version.
        /// </summary>
        public override bool VersaoBalancaCompativelComOperadoresOffLine()
        {
            bool result = false;

            try
            {
                bool dadosFastOk = (DadosFast != null && InformacoesBalanca != null);
                if (dadosFastOk)
                {
                    if (DadosFast.TrabalhaComOperadoresOffLine)
                    {
                        bool versaoOk = !String.IsNullOrEmpty(InformacoesBalanca.Versao);
                        if (versaoOk)
                        {
                            string versaoBalanca = InformacoesBalanca.Versao;
                            var arrayCompativeis = DadosFast.VersaoBalancaCompativelOperadoresOffLine.Split('|');
                            var versaoCompativel = arrayCompativeis[0];
                            if (versaoBalanca.Length >= 3 && arrayCompativeis.Length >= 2)
                            {
                                if (versaoBalanca[2] >= '0' && versaoBalanca[2] <= '9')
                                {
                                    versaoCompativel = arrayCompativeis[1];
                                }
                            }

                            result = (versaoBalanca.NullAsString().CompareTo(versaoCompativel) >= 0);
                        }
                    }
                }
            }
            catch
            {
                result = false;
            }

            return result;
        }
    }
}
