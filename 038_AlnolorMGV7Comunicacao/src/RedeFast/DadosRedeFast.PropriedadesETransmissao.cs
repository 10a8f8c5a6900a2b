/*
 * Builds the transmission frames for a scale on the Fast network, and exposes the settings, events
 * and logging hooks used while doing so. Callers push payload bytes through the AdicionaDados
 * overloads, which append them to the shared _dadosTransmissao buffer until the frame has no more
 * room or 200 changed items are reached. At that point PreparaDadoParaTx wraps the buffer with
 * HeaderFast, formats it with the formatter for the scale type and queues the result.
 * ListaBytesToTx, ListaCrcToTx and ListaBufferAlteradosToTx each get one entry per queued frame,
 * so their indices line up. The flags in _controleTransmissao are read and cleared inside the
 * syncNumeroCarga lock.
 */
using System;
using PRIRALIX.MGV.Comunicacao.DesktopService;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comunicacao.Handlers;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    public partial class DadosRedeFast
    {
        #region | Propriedades |

        /// <summary>
        /// Folder for firmware files, always ending in a directory separator.
        /// </summary>
        public String PastaFirmware
        {
            get
            {
                // The default path is built lazily on each read that finds the field null or
                // empty. Setting null or an empty string therefore brings back the ProgramData
                // default on the next read.
                if (string.IsNullOrEmpty(_pastaFirmware))
                {
                    _pastaFirmware = ProgramDataHelper.GetMGV7ProgramDataPath() + Path.DirectorySeparatorChar + @"Firmware" + Path.DirectorySeparatorChar;
                }
                return _pastaFirmware;
            }

            set { _pastaFirmware = value; }
        }

        public Boolean ConverteImgMidiaItemParaBmp
        {
            get { return _converterParaBmp; }
            set { _converterParaBmp = value; }
        }

        /// <summary>
        /// Auto-property with no backing logic; until it is set it holds Size's default of 0 by 0.
        /// </summary>
        public Size    ResolucaoMaxImgMidiaItem
        {
            get;
            set;
        }
        
        public Boolean NormalizaCoordenadasXCamposEtiqueta
        {
            get { return _normaliza_xy; }
            set { _normaliza_xy = value; }
        }


        public DadosParaRedeFastTO DadosParaRedeFast
        {
            get { return _dadosParaRedeFast; }
            set { _dadosParaRedeFast = value; }
        }

        public PoliticaSegurancaTO PoliticaSeguranca
        {
            get { return _politicaSeguranca; }
            set { _politicaSeguranca = value; }
        }

        public bool ModoAuditoriaLigadoDeptPrincipal
        {
            get { return _modoAuditoriaLigadoDeptPrincipal; }
            set { _modoAuditoriaLigadoDeptPrincipal = value; }
        }

        public ConfiguracaoAplicacaoTO ConfiguracaoAplicacao
        {
            get { return _configApp; }
            set { _configApp = value; }
        }

        public String UnidadeMonetaria
        {
            get { return _unMonetaria; }
            set { _unMonetaria = value; }
        }

        public String UnidadeDeMassa
        {
            get { return _unMassa; }
            set { _unMassa = value; }
        }


        public String SequencialCode128AlphaNumeric
        {
            get { return _sequencialCode128AlphaNumeric; }
            set { _sequencialCode128AlphaNumeric = value; }
        }

        public Boolean BalancaDeveSobreescreverSequencial128AlphaNumeric
        {
            get { return _forcaAplicarSequencialZera; }
            set { _forcaAplicarSequencialZera = value; }
        }

        public List<AbstractTO> EtiquetasBalanca
        {
            get { return _etiquetasBalanca; }
            set { _etiquetasBalanca = value; }
        }

        public List<AbstractTO> OperadoresBalanca
        {
            get { return _operadoresBalanca; }
            set { _operadoresBalanca = value; }
        }

        #endregion //Propriedades públicas

        #region | Eventos Públicos |
        //eventos
        public event PedidoHandler OnPedidoConfiguracao
        {
            add
            {
                // Delegate.Combine accepts a null first argument, so the first subscriber simply
                // becomes the field's value. Remove yields null once the last handler is gone.
                _onPedidoConfiguracao = (PedidoHandler)Delegate.Combine(_onPedidoConfiguracao, value);
            }
            remove
            {
                _onPedidoConfiguracao = (PedidoHandler)Delegate.Remove(_onPedidoConfiguracao, value);

            }
        }

        public event PedidoHandler OnSolicitaModeloTreinamento
        {
            add
            {
                _onSolicitaModeloTreinamento = (PedidoHandler)Delegate.Combine(_onSolicitaModeloTreinamento, value);
            }
            remove
            {
                _onSolicitaModeloTreinamento = (PedidoHandler)Delegate.Remove(_onSolicitaModeloTreinamento, value);

            }
        }

        public event ExportaDadosHandler OnPedidoExportacao
        {
            add
            {
                _onPedidoExportacao = (ExportaDadosHandler)Delegate.Combine(_onPedidoExportacao, value);
            }
            remove
            {
                _onPedidoExportacao = (ExportaDadosHandler)Delegate.Remove(_onPedidoExportacao, value);

            }
        }

        public event ExportaDadosHandler OnPedidoExportacaoNCarga
        {
            add
            {
                _onPedidoExportacaoNCarga = (ExportaDadosHandler)Delegate.Combine(_onPedidoExportacaoNCarga, value);
            }
            remove
            {
                _onPedidoExportacaoNCarga = (ExportaDadosHandler)Delegate.Remove(_onPedidoExportacaoNCarga, value);

            }
        }

        public event EventHandler<Componentes.Eventos.EventoPadrao> onSelecionaEtiquetaParaBalancaFTP
        {
            add
            {
                _onSelecionaEtiquetaParaBalancaFTP =
                        (EventHandler<Componentes.Eventos.EventoPadrao>)Delegate.Combine(_onSelecionaEtiquetaParaBalancaFTP, value);
            }
            remove
            {
                _onSelecionaEtiquetaParaBalancaFTP =
                    (EventHandler<Componentes.Eventos.EventoPadrao>)Delegate.Remove(_onSelecionaEtiquetaParaBalancaFTP, value);
            }
        }

        #endregion //eventos públicos

        #region | Métodos Públicos |

        /// <summary>
        /// Reports a text error through OnLogComunicacao. It does nothing when no handler is
        /// subscribed.
        /// </summary>
        public void GeraLogComunicacao(String metodo, String err, String classe, CategoriaLogAplicacao categoriaLogAplicacao)
        {
            if (OnLogComunicacao != null)
            {
                LogComunicacao le = new LogComunicacao();
                le.Metodo = metodo;
                // The message is wrapped in an Exception together with Environment.StackTrace.
                // This is because a newly built exception has no stack trace of its own, and the
                // handler would otherwise not see where the log came from.
                le.Erro = new Exception(err + "\r\n" + Environment.StackTrace);
                le.Classe = classe;
                le.Categoria = categoriaLogAplicacao;
                OnLogComunicacao(this, le);
            }
        }

        /// <summary>
        /// Same as the string overload, but it passes the caught exception through unchanged.
        /// </summary>
        public void GeraLogComunicacao(String metodo, Exception err, String classe, CategoriaLogAplicacao categoriaLogAplicacao)
        {
            if (OnLogComunicacao != null)
            {
                LogComunicacao le = new LogComunicacao();
                le.Metodo = metodo;
                le.Erro = err;
                le.Classe = classe;
                le.Categoria = categoriaLogAplicacao;
                OnLogComunicacao(this, le);
            }
        }

        public void GeraDebugComunicao(string mensagem)
        {
            if (OnDebugMsg != null)
            {
                DebugMessage dm = new DebugMessage();
                dm.Mensagem = mensagem;
                // Stamped with local time at the moment of the call, not when the handler runs.
                dm.DataMensagem = DateTime.Now;
                OnDebugMsg (this, dm);
            }
        }

        /// <summary>
        /// Decides whether tamanhoDado more bytes fit in the current frame, flushing the buffer
        /// into a queued frame first when needed. The room is tam_frame minus the header size and
        /// the known-word correction. Example: with room 1000, 900 bytes buffered and tamanhoDado
        /// 200, 1100 exceeds 1000, so the buffer is flushed. The recheck then gives 200 &lt;= 1000,
        /// and true is returned.
        /// </summary>
        private Boolean AdicionaDados(int tamanhoDado,Boolean ultimoFrame,Int32 tam_frame)
        {
            Boolean add = (((_dadosTransmissao.Length + tamanhoDado) <= (tam_frame - HeaderFast.QuantidadeBytesHeader())-HeaderFast.CorrecaoBytesPalavraConhecida));

            // On the last frame the buffer is always flushed before the new data goes in, even if
            // there is room.
            if (ultimoFrame)
               add = false;

            // A flush is also forced after 200 changed items, whatever space is left.
            if (!add || _controleTransmissao.QTD_DADOS_ALTERADOS >= 200)
            {//se não tem mais espaço no Frame ou atingiu o numero maximo de mensagens -> cria um pacote
                 //cria um pacote...
                PreparaDadoParaTx(false);
                 // After the flush, the buffer is empty. The check is repeated with the same
                 // room as the first one.
                 add = ((tamanhoDado + _dadosTransmissao.Length) <= (tam_frame - HeaderFast.QuantidadeBytesHeader())-HeaderFast.CorrecaoBytesPalavraConhecida);
            }
            
            return add;
        }

        /// <summary>
        /// Appends bytesDestino only when the size check allows it. When the data cannot fit even
        /// in an empty frame, nothing is appended and false is returned.
        /// </summary>
        private Boolean AdicionaDados(byte[] bytesDestino, Boolean ultimoFrame, Int32 tam_frame)
        {
            // A frame size of zero means use TamanhoFrameTX.
            if (tam_frame == 0) 
            {
                tam_frame = this.TamanhoFrameTX;
            }
            Boolean add = false;
            if (AdicionaDados(bytesDestino.Length, ultimoFrame, tam_frame))
            {
                add = AdicionaDados(bytesDestino);
            }
            else
                add = false;

            return add;
        }

        /// <summary>
        /// Low-level append with no size check. Array.Resize copies the old buffer into a longer
        /// array, and the new bytes land after the old end.
        /// </summary>
        private Boolean AdicionaDados(byte[] dados)
        {
            Boolean ret = false;
            try
            {
                Int32 lenOriginal = _dadosTransmissao.Length;

                Array.Resize(ref _dadosTransmissao, _dadosTransmissao.Length + dados.Length);
                //copia os dados para o final do buffer de transmissão
                System.Buffer.BlockCopy(dados, 0, _dadosTransmissao, lenOriginal, dados.Length);
                ret = true;
            }
            catch (Exception ex)
            {
                // Any failure, such as a null array, is logged and reported as false, leaving the
                // buffer as it was before the call.
                GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, ex, this.GetType().ToString(), CategoriaLogAplicacao.Erro);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Turns the pending buffer into one formatted frame and appends it to the three send
        /// queues. A frame is also produced with an empty buffer when an image clear or a
        /// load-number update is pending.
        /// </summary>
        public void PreparaDadoParaTx(Boolean ultimoFrame)
        {
            try
            {
                lock (syncNumeroCarga)
                {
                    if (_dadosTransmissao.Length != 0 || _controleTransmissao.TX_LIMPAR_IMAGEM || _controleTransmissao.TX_NCARGA)
                    {
                        // The load number is written into the header only on the last frame, and
                        // only when a load-number action is pending. Clearing TX_NCARGA here keeps
                        // it from being sent twice.
                        if (EnviaNumeroCargaNoUltimoPacote)
                        {
                            if (ultimoFrame)
                            {
                                if (_controleTransmissao.TX_NCARGA)//acao de exportar
                                {
                                    this.HeaderFast.AtualizarNumeroDeCarga = true;
                                    this.HeaderFast.NCarga = _NCarga;

                                    _controleTransmissao.TX_NCARGA = false;
                                }
                            }
                        }

                        // Packet numbers start at 1 and follow the count of frames already queued.
                        HeaderFast.NumeroPacote = (UInt16)(this.ListaBytesToTx.Count+1);

                        Byte[] frameTx;
                        Int32 tamHeader = HeaderFast.QuantidadeBytesHeader();
                        frameTx = new Byte[(tamHeader + _dadosTransmissao.Length)];

                        HeaderFast.UltimoFrame = ultimoFrame;

                        //copia o Header para dentro do frame de tx

                        System.Buffer.BlockCopy(HeaderFast.BytesHeader(), 0, frameTx, 0, tamHeader);

                        //copia os dados de transmissão para dentro do frame de tx logo depois do header
                        System.Buffer.BlockCopy(this._dadosTransmissao, 0, frameTx, 
                                                tamHeader, _dadosTransmissao.Length);

                        //limpo o buffer de transmissão após enviar os dados dentro do frame TX
                        Array.Resize(ref _dadosTransmissao, 0);

                        // The output buffer is twice the raw frame size, leaving room for the
                        // formatter to expand the data. It is trimmed below to the length the
                        // formatter returns.
                        Byte[] frame1024 = new Byte[frameTx.Length*2];

                        Int32 qtdBytesFrame1024;
                        UInt64 crcToTx;

                        String strErrFormatacao;
                        // Formatter choice: H7 takes priority, then Dados20000 uses the H6
                        // formatter, and all other scales use the default formatter.
                        if (PossuiH7)
                            qtdBytesFrame1024 = FormatacaoPrixH7.FormataBuffer(Balanca, frameTx, frame1024, PadraoInformacaoNutricional, ObjetoBalanca.BalancaCompativelComControleImpressaoLactoseGalactose(), out crcToTx, out strErrFormatacao);
                        else if (PossuiDados20000)
                            qtdBytesFrame1024 = FormatacaoPrixH6.FormataBuffer(Balanca, frameTx, frame1024, out crcToTx, out strErrFormatacao);
                        else
                            qtdBytesFrame1024 = FormatacaoPrix.FormataBuffer(Balanca, frameTx, frame1024, this.PadraoInformacaoNutricional, ObjetoBalanca.BalancaCompativelComControleImpressaoLactoseGalactose(), out crcToTx, out strErrFormatacao);

                        // A formatting error is only logged. If the formatter still returned
                        // bytes, the frame is queued anyway.
                        if (!string.IsNullOrEmpty(strErrFormatacao))
                        {//loga exception caso tenha acontecido algum erro de formatacao
                            Exception ex = new Exception(strErrFormatacao);
                            GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, ex, this.GetType().ToString(), CategoriaLogAplicacao.Erro);
                        }

                        System.Array.Resize(ref frame1024, qtdBytesFrame1024);

                        // A zero-length result is dropped, but the header is reset in both
                        // branches, so the next frame starts clean.
                        if (qtdBytesFrame1024 == 0)
                        {
                            HeaderFast.InicializaHeader();
                        }
                        else
                        {
                            HeaderFast.InicializaHeader();
                            this.ListaBytesToTx.Add(frame1024);
                            this.ListaCrcToTx.Add(crcToTx);
                            // Records whether this frame carried changed items, at the same index
                            // as its bytes and CRC.
                            this.ListaBufferAlteradosToTx.Add((_controleTransmissao.QTD_DADOS_ALTERADOS != 0));
                        }

                        // These flags are reset whether or not a frame was queued.
                        _controleTransmissao.TX_LIMPAR_IMAGEM = false;
                        _controleTransmissao.QTD_DADOS_ALTERADOS = 0;
                        // When the load number is not tied to the last packet, the pending flag is
                        // consumed by the first flush.
                        if (!EnviaNumeroCargaNoUltimoPacote)
                            _controleTransmissao.TX_NCARGA = false;
                    }
                }
            }  catch (Exception ex) {
                // Exceptions are logged rather than rethrown, so a failed flush returns normally
                // to AdicionaDados.
                GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, ex, this.GetType().ToString(), CategoriaLogAplicacao.Erro);
            }
        }

        #endregion //métodos públicos
    }
}
