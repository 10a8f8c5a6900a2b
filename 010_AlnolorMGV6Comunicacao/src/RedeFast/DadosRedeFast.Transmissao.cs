/*
 * Collects outgoing data into a pending byte array, wraps it in a packet header and compacts it
 * with a formatter, then queues each packet together with its identifier and a changed-data flag.
 * Callers add data through TryAppendData. When the next chunk would not fit in a frame, or 200 or
 * more changes are pending, the pending bytes are first flushed as a packet by PreparaDadoParaTx.
 * The work inside PreparaDadoParaTx runs under the sincronizacao lock and shares the fields
 * bytesAuxiliaresTx, HeaderFast and controleTransmissao. Errors are reported through the log event
 * instead of being thrown, and the file also exposes pass-through properties and events.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comunicacao.Handlers;
using Alnolor.Componentes.Eventos;
using Alnolor.Componentes.Logger;

namespace Alnolor.MGV6.Comunicacao.RedeFast
{
    public partial class DadosRedeFast
    {
        /// <summary>
        /// Gera o log de comunicação
        /// </summary>
        /// <param name="metodo">Nome do método</param>
        /// <param name="err">Exceção</param>
        /// <param name="classe">Nome da classe</param>
        /// <param name="categoriaLogAplicacao">Categoria do Log</param>
        public void GeraLogComunicacao(string metodo, Exception err, string classe, CategoriaLogAplicacao categoriaLogAplicacao)
        {
            // The log entry is only built when someone has subscribed, so with no subscriber any
            // error is silently dropped.
            if (logComunicacaoHandler != null)
            {
                LogComunicacao log = new LogComunicacao();
                log.Metodo = metodo;
                log.Erro = err;
                log.Classe = classe;
                log.Categoria = categoriaLogAplicacao;

                logComunicacaoHandler(this, log);
            }
        }

        /// <summary>
        /// Works like GeraLogComunicacao, but for debug text, and stamps the message with the local
        /// time when it is created.
        /// </summary>
        public void GeraDebugComunicao(string mensagem)
        {
            if (debugHandler != null)
            {
                DebugMessage debMessage = new DebugMessage();
                debMessage.Mensagem = mensagem;
                debMessage.DataMensagem = DateTime.Now;
                debugHandler(this, debMessage);
            }
        }

        /// <summary>
        /// The room for data is the frame size minus the header bytes and the known-word
        /// correction. For example, with a 512-byte frame, a 20-byte header and a correction of 2,
        /// the room is 490 bytes. With 400 bytes already pending, 100 new bytes give 500, which
        /// does not fit, so the pending bytes are flushed and the check is repeated with 0 + 100.
        /// Marking the frame as the last one forces a flush first.
        /// </summary>
        private bool CanAppendBytes(int TamanhoDosDadosASeremTransmetidos, bool UltimoFrame, int tamanhoFrame)
        {
            bool prixFrameCabe = TamanhoDosDadosASeremTransmetidos + bytesAuxiliaresTx.Length <= tamanhoFrame - HeaderFast.QuantidadeBytesHeader() - HeaderFast.CorrecaoBytesPalavraConhecida;
            
            if (UltimoFrame)
                prixFrameCabe = false;

            if (!prixFrameCabe ||
                (controleTransmissao.QTD_DADOS_ALTERADOS >= 200))
            {
                // This flush always passes false, so a packet sent from here is never marked as
                // the last frame.
                PreparaDadoParaTx(false); // Enviar dados que já estão montados de modo que eu possa adicionar mais dados no prixFrame em seguida
                prixFrameCabe = TamanhoDosDadosASeremTransmetidos + bytesAuxiliaresTx.Length <= tamanhoFrame - HeaderFast.QuantidadeBytesHeader() - HeaderFast.CorrecaoBytesPalavraConhecida;
            }
            return prixFrameCabe;
        }

        /// <summary>
        /// A frame size of 0 means the default TamanhoFrameTX. A false result means the buffer was
        /// not added even after a flush, so the caller must handle data that is larger than a
        /// frame.
        /// </summary>
        private bool TryAppendData(byte[] buffer, bool UltimoFrame, int tamanhoFrame)
        {
            if (tamanhoFrame == 0)
                tamanhoFrame = TamanhoFrameTX;

            bool ret = false;
            if (CanAppendBytes(buffer.Length, UltimoFrame, tamanhoFrame))
                ret = AppendBuffer(buffer);
            else
                ret = false;
            return ret;
        }

        /// <summary>
        /// Adiciona os dados no buffer que sera enviado para a Miura. Caso o buffer nao tenha espaco suficiente, o processo é dividido em partes controladas pela estrutura de PRIX compactado
        /// para realizar o envio de todas as informacoes gradativamente
        /// </summary>
        /// <param name="buffer">Nome do buffer com os dados</param>
        private bool AppendBuffer(byte[] buffer)
        {
            bool ret = false;
            int tamanhoBuffer;
            try
            {
                tamanhoBuffer = bytesAuxiliaresTx.Length;
                // Grows the pending array by the size of the new buffer and copies the buffer
                // after the old end, so chunks stay in the order they were added.
                Array.Resize(ref bytesAuxiliaresTx, bytesAuxiliaresTx.Length + buffer.Length);
                Buffer.BlockCopy(buffer, 0, bytesAuxiliaresTx, tamanhoBuffer, buffer.Length);
                ret = true;
            }
            catch (Exception e)
            {
                GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, e, this.GetType().ToString(), CategoriaLogAplicacao.CategoriaLogCriticalError);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Turns the pending bytes into one queued packet. It also runs with nothing pending when a
        /// clear-image or load-number request is set, so those requests can still go out.
        /// </summary>
        public void PreparaDadoParaTx(bool ultimoFrame)
        {
            try
            {
                lock (sincronizacao)
                {
                    byte[] arquivoCompactado;
                    int index;
                    byte[] teste;
                    int tamanho;
                    if (bytesAuxiliaresTx.Length > 0 || controleTransmissao.TX_LIMPAR_IMAGEM || controleTransmissao.TX_NCARGA)
                    {
                        string strMSG;

                        if (EnviaNumeroCargaNoUltimoPacote)
                        {
                            // When EnviaNumeroCargaNoUltimoPacote is set, the load number is put
                            // in the header only on the last frame. The flag is cleared here so
                            // the number is sent only once.
                            if (ultimoFrame && controleTransmissao.TX_NCARGA) // Precisa enviar o numero da carga
                            {
                                HeaderFast.AtualizarNumeroDeCarga = true; // Sinaliza que deve ser enviado o numero da carga que está contido na propriedade "NCarga"
                                HeaderFast.NCarga = loadNumber;
                                controleTransmissao.TX_NCARGA = false;
                            }
                        }
                        

                        // Packet numbers start at 1 and follow the queue size, so with 3 packets
                        // already queued the next one is number 4.
                        HeaderFast.NumeroPacote = (ushort)(ListaBytesToTx.Count + 1);
                        int tamanhoHeader = HeaderFast.QuantidadeBytesHeader();
                        arquivoCompactado = new byte[tamanhoHeader + bytesAuxiliaresTx.Length];

                        // This must be set before BytesHeader is serialized, so that the copied
                        // header carries the last-frame marker.
                        HeaderFast.UltimoFrame = ultimoFrame;
                        Buffer.BlockCopy(HeaderFast.BytesHeader(), 0, arquivoCompactado, 0, tamanhoHeader);

                        Buffer.BlockCopy(bytesAuxiliaresTx, 0, arquivoCompactado, tamanhoHeader, bytesAuxiliaresTx.Length);
                        // The pending bytes are cleared as soon as they are copied, so later
                        // appends start a new packet.
                        Array.Resize(ref bytesAuxiliaresTx, 0);

                        // The formatter may write more bytes than it reads, so the output gets
                        // twice the input size. The Array.Resize below cuts it down to the bytes actually
                        // written.
                        teste = new byte[arquivoCompactado.Length * 2];
                        index = 0;
                        #region "Compacta o PRIX"
                        ulong yIdent;
                        // H7 takes priority over Dados20000, and the plain formatter is used when
                        // neither is set. Every formatter returns the number of bytes it wrote,
                        // plus an identifier and an error text.
                        if (PossuiH7)
                        {
                            index = FormatacaoPrixH7.FormataBuffer(Balanca, arquivoCompactado, teste, out yIdent, out strMSG);
                        }
                        else if (PossuiDados20000)
                        {
                            index = FormatacaoPrixH6.FormataBuffer(Balanca, arquivoCompactado, teste, out yIdent, out strMSG);
                        }
                        else
                        {
                            index = FormatacaoPrix.FormataBuffer(Balanca, arquivoCompactado, teste, out yIdent, out strMSG);
                        }

                        // A formatter message is only logged. The packet is still queued whenever
                        // the formatter wrote any bytes.
                        if (!string.IsNullOrEmpty(strMSG))
                        {
                            Exception e = new Exception(strMSG);
                            GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, e, this.GetType().ToString(), CategoriaLogAplicacao.CategoriaLogCriticalError);
                        }
                        #endregion

                        // Trims the doubled output buffer down to the number of bytes written.
                        Array.Resize(ref teste, index);

                        // Marcacao para nao existir envio de frame sem dados ($prixAceitacao) quando na montagem do frame eh feito envio parcial antes do ultimo frame.
                        if (index == 0)
                        {
                            HeaderFast.InicializaHeader();
                        }
                        else
                        {
                            HeaderFast.InicializaHeader();
                            // The three lists grow together, so the same index refers to the same
                            // packet, its identifier and whether any changed data was counted for
                            // it.
                            ListaBytesToTx.Add(teste);
                            ListaCrcToTx.Add(yIdent);
                            ListaBufferAlteradosToTx.Add(controleTransmissao.QTD_DADOS_ALTERADOS != 0);
                        }

                        // The request flags and the change counter are reset even when no packet
                        // was queued.
                        controleTransmissao.TX_LIMPAR_IMAGEM = false;
                        controleTransmissao.QTD_DADOS_ALTERADOS = 0;

                        // In this mode the load-number request is cleared on every pass, whether
                        // or not it was the last frame.
                        if (!EnviaNumeroCargaNoUltimoPacote)
                        {
                            controleTransmissao.TX_NCARGA = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including one from a formatter, is logged as critical and
                // swallowed. The caller gets no sign that the packet was not queued.
                GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, e, this.GetType().ToString(), CategoriaLogAplicacao.CategoriaLogCriticalError);
            }
        }

        /// <summary>
        /// Like the properties below it, this only reads and writes its backing field, with no
        /// checks or copying.
        /// </summary>
        public DadosParaRedeFastTO DadosParaRedeFast
        {
            get { return dadosEnvioRedeFast; }
            set { dadosEnvioRedeFast = value; }
        }

        public PoliticaSegurancaTO PoliticaSeguranca
        {
            get { return politicaSegurancaAtual; }
            set { politicaSegurancaAtual = value; }
        }

        public bool ModoAuditoriaLigadoDeptPrincipal
        {
            get { return auditModeEnabled; }
            set { auditModeEnabled = value; }
        }

        public ConfiguracaoAplicacaoTO ConfiguracaoAplicacao
        {
            get { return applicationConfig; }
            set { applicationConfig = value; }
        }

        public string UnidadeMonetaria
        {
            get { return monetaryUnit; }
            set
            {
                monetaryUnit = value;
            }
        }

        public string UnidadeDeMassa
        {
            get { return massUnit; }
            set
            {
                massUnit = value;
            }
        }

        public List<AbstractTO> EtiquetasBalanca
        {
            get { return labelList; }
            set { labelList = value; }
        }

        public List<AbstractTO> OperadoresBalanca
        {
            get { return listaTos2; }
            set { listaTos2 = value; }
        }

        /// <summary>
        /// Like the events below it, this adds or removes handlers on a private delegate field,
        /// which is invoked outside this file.
        /// </summary>
        public event PedidoHandler OnPedidoConfiguracao
        {
            add { configRequest += value; }
            remove { configRequest -= value; }
        }

        public event ExportaDadosHandler OnPedidoExportacao
        {
            add { exportHandler += value; }
            remove { exportHandler -= value; }
        }

        public event ExportaDadosHandler OnPedidoExportacaoNCarga
        {
            add { exportHandler2 += value; }
            remove { exportHandler2 -= value; }
        }

        public event EventHandler<EventoPadrao> onSelecionaEtiquetaParaBalancaFTP
        {
            add { eventoPadraoHandler += value; }
            remove { eventoPadraoHandler -= value; }
        }
    }
}
