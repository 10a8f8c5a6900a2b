/*
 * Runs the fast-network protocol for a Prix scale. Table data is built into buffers in
 * DadosRedeFast and sent frame by frame, waiting for the scale's reply to each frame; the scale's
 * totals are then requested and raised as events. PreparaDadosTabela, AplicaOpcoesComunicacao and
 * PreparaTabelaPendente fill _dadosFast's byte, CRC and changed-flag lists.
 * BalancaPrix_RtornaVerificaValidadeHeaderESendFin walks those lists and hands each buffer to
 * TxBalFast, which splits it into frames, polls _retornoRedeFastTx and, on models that allow it,
 * shrinks or grows the frame size using the per-size results in _controleResendeBufferTx. For
 * reception, RespondeErrorRedeFast sends 'S','R' requests and polls _retornoRedeFastRx, which
 * TrataHandshaking's decoders set, with RetornoTmpTx carrying the sequence of the next request.
 * The public methods at the end compare the scale's version with versions held in DadosFast to
 * decide which optional features apply.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Timers;
using System.Runtime.InteropServices;
using System.Threading;
using System.Reflection;
using Alnolor.MGV7.Comunicacao.Handlers;
using Alnolor.MGV7.Comunicacao.RedeFast;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrixRedeFast : BalancaPrix
    {
        #region Variáveis

        /// <summary>
        /// Holds the buffers built for transmission and the protocol settings read throughout; each
        /// entry point below stamps it with this scale's Codigo and instance before use, and
        /// FinalizaComunicacaoBalanca sets it to null.
        /// </summary>
        private DadosRedeFast _dadosFast = new DadosRedeFast();
        // Sequence byte of the next reception request (from the scale's last reply) and index of
        // the frame being sent byte by byte; declared in no copy of the class.
        private byte RetornoTmpTx;
        private int CONTROLE_INDICE_ENVIO_BYTE_A_BYTE;
        /// <summary>
        /// Failure count per frame size, keyed by frame length in bytes. A size enters with 0 on
        /// its first success or 1 on its first failure, and each later failure adds 1; successes
        /// never lower it. TxBalFast reads it to move back up to a larger size, skipping sizes with
        /// 2 or more failures. Nothing in this class clears it, so the counts carry over from one
        /// transfer to the next.
        /// </summary>
        private Dictionary<int, int> _controleResendeBufferTx = new Dictionary<int, int>();

        /// <summary>
        /// Stamped with DateTime.Now.Ticks before each progress mark while received records are
        /// decoded.
        /// </summary>
        private long _tickHoraInicioGeracaoAcumulados;

        /// <summary>
        /// Counts frames accepted in a row. Any failed frame resets it to 0, and so does a growth
        /// check in TxBalFast once it reaches 5 with frames still pending; it is not reset between
        /// buffers.
        /// </summary>
        private int _qtdSucessoDetecYaoRede = 0;

        #endregion

        #region Eventos
        /// <summary>
        /// Each event below is raised once per decoded record, only when a handler is attached;
        /// handlers run synchronously inside the decoding methods.
        /// </summary>
        public event ItemAcumuladoBalancaHandler OnItemAcumuladoBalanca;
        public event CapturaZeroBalancaHandler OnCapturaZeroBalanca;
        public event TransacaoBalancaHandler OnTransacaoBalanca;
        public event EtiquetaBalancaHandler OnEtiquetasBalanca;
        public event SobrecargaBalancaHandler OnSobrecargaBalanca;
        #endregion

        #region Acessadores
        /// <summary>
        /// Replacing the instance takes effect on the next call, since every method reads the field
        /// afresh; the constructor's accent setting is not carried over to a new instance.
        /// </summary>
        public DadosRedeFast DadosFast
        {
            get { return _dadosFast; }
            set { _dadosFast = value; }
        }
        #endregion

        #region Construtor

        /// <summary>
        /// Sets the accent-removal mode on the new DadosRedeFast before any buffer is built from
        /// it.
        /// </summary>
        public BalancaPrixRedeFast() : base()
        {
            DadosFast.TipoRemocaoAcentuacao = TipoRemocaoAcentuacaoEnum.Acentuacao_Grafica;
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Picks the DadosRedeFast builder for one table type; OpcoesServico is forwarded only to
        /// the builders that take it. Types in the last group, and any type not listed at all,
        /// leave the buffers unchanged.
        /// </summary>
        internal override void PreparaDadosTabela(TipoDadoEnum TipoCmd, OpcoesComunicacaoEnum OpcoesServico)
        {
            // Balanca and ObjetoBalanca are set before building because the builders work on the
            // DadosRedeFast shared by the whole instance.
            _dadosFast.Balanca = Codigo;
            _dadosFast.ObjetoBalanca = this;
            switch (TipoCmd)
            {
                case TipoDadoEnum.Configuracao:
                    {
                        _dadosFast.MontaBufferConfiguracaoEtiqueta();
                        _dadosFast.PreparaInformacoesModeloTreinamento();
                        break;
                    }
                case TipoDadoEnum.Item:
                    {
                        _dadosFast.MontaBufferItens(OpcoesServico);
                        break;
                    }
                case TipoDadoEnum.Mensagem:
                    {
                        _dadosFast.MontaBufferMensagem();
                        break;
                    }
                case TipoDadoEnum.TextoGenerico:
                    {
                        _dadosFast.MontaBufferTextoGenerico();
                        break;
                    }
                case TipoDadoEnum.InformacaoExtra:
                    {
                        _dadosFast.MontaBufferInformacaoExtra(OpcoesServico);
                        break;
                    }
                case TipoDadoEnum.InformacaoNutricional:
                    {
                        _dadosFast.MontaBufferInformacaoNutricional(OpcoesServico);
                        break;
                    }
                case TipoDadoEnum.Fornecedor:
                    {
                        _dadosFast.MontaBufferFornecedor(OpcoesServico);
                        break;
                    }
                case TipoDadoEnum.Conservacao:
                    {
                        _dadosFast.MontaBufferConservacao(OpcoesServico);
                        break;
                    }
                case TipoDadoEnum.Fracionador:
                    {
                        _dadosFast.MontaBufferFracionador(OpcoesServico);
                        break;
                    }
                case TipoDadoEnum.CampoExtra1:
                    {
                        _dadosFast.MontaBufferCampoExtra1(OpcoesServico);
                        break;
                    }
                case TipoDadoEnum.CampoExtra2:
                    {
                        _dadosFast.MontaBufferCampoExtra2(OpcoesServico);
                        break;
                    }
                case TipoDadoEnum.CampoExtra3:
                    {
                        _dadosFast.MontaBufferCampoExtra3(OpcoesServico);
                        break;
                    }
                case TipoDadoEnum.CampoExtra4:
                    {
                        _dadosFast.MontaBufferCampoExtra4(OpcoesServico);
                        break;
                    }
                case TipoDadoEnum.AntesDeMidia:
                    {
                        _dadosFast.MontaBufferLimparImagem();
                        break;
                    }
                // Image tables first run the same image clear as AntesDeMidia and then build the
                // new image, so the clear always comes before the image data.
                case TipoDadoEnum.Imagem:
                    {
                        _dadosFast.MontaBufferLimparImagem();
                        _dadosFast.MontaBufferImagem();
                        break;
                    }
                case TipoDadoEnum.Som:
                    {
                        _dadosFast.MontaBufferSom(OpcoesServico);
                        break;
                    }
                case TipoDadoEnum.Tara:
                    {
                        _dadosFast.MontaBufferTaras();
                        break;
                    }
                case TipoDadoEnum.Teclado:
                    {
                        _dadosFast.MontaBufferTeclado();
                        break;
                    }
                case TipoDadoEnum.Midia:
                    {
                        _dadosFast.MontaBufferMidias(OpcoesServico);
                        break;
                    }

                // Estas operações não devem alterar o buffer de dados à transmitir, por isso ignorar... -> Rede Fast 
                case TipoDadoEnum.DIATransporte:
                case TipoDadoEnum.Logotipo:
                case TipoDadoEnum.InformacoesNutricionais:
                case TipoDadoEnum.AlergenicosNutricionais:
                case TipoDadoEnum.SpamTop:
                case TipoDadoEnum.NetworkLog:
                case TipoDadoEnum.ParametrosDMP:
                case TipoDadoEnum.Idioma:
                case TipoDadoEnum.InformacoesNutricionaisChile:
                case TipoDadoEnum.RastreabilidadeChile:
                case TipoDadoEnum.AvisosLegaisChile:
                case TipoDadoEnum.RastreabilidadeAsinNewChile:
                case TipoDadoEnum.PerfilDeImpressao:
                case TipoDadoEnum.AgrupadorDeRotulo:
                case TipoDadoEnum.MensagensChile:
                case TipoDadoEnum.Time:
                case TipoDadoEnum.MensagemCarga:
                case TipoDadoEnum.BloqueioOCR:
                case TipoDadoEnum.FirmwareBalanca:
                case TipoDadoEnum.FirmwareDisplay:
                    {

                    } break;
            }
        }

        /// <summary>
        /// Only the two firmware types do anything: the matching Atualiza flag is raised first,
        /// even if the built buffer turns out empty, and the method returns true only when the
        /// buffer has at least one entry. Every other type returns false without building.
        /// </summary>
        internal override bool PreparaTabelaPendente(TipoDadoEnum TipoCmd, OpcoesComunicacaoEnum OpcoesServico)
        {
            _dadosFast.Balanca = Codigo;
            _dadosFast.ObjetoBalanca = this;
            long tamBufferFirmware = 0;
            switch (TipoCmd)
            {
                case (TipoDadoEnum.FirmwareBalanca):
                    {
                        _dadosFast.AtualizaFirmwareBalanca = true;
                        tamBufferFirmware = _dadosFast.MontaBufferFirmwareBalanca().Count;
                    } break;
                case (TipoDadoEnum.FirmwareDisplay):
                    {
                        _dadosFast.AtualizaFirmwareDisplay = true;
                        tamBufferFirmware = _dadosFast.MontaBufferDisplayBalanca().Count;
                    } break;
            }
            return tamBufferFirmware > 0;
        }

        /// <summary>
        /// Returns false unless automatic firmware update is on and DadosFast.VersaoFirmware is
        /// set. Both versions go through FormataVersaoFirmware so they share one format; the result
        /// is true when the value built from DadosFast.VersaoFirmware ranks below the one built
        /// from InformacoesBalanca.Versao.
        /// </summary>
        protected override bool VerificaNecessidadeAtualizarFirmwareDuranteCarga()
        {
            bool result_ = false;
            if (DadosFast.ModoDeAtualizacaoAutomaticaDeFirmware == true
                && !String.IsNullOrEmpty(DadosFast.VersaoFirmware))
            {
                var versoesParaDadosDeLog = new
                {
                    codigoBalanca = Codigo.ToString(),
                    versaoNoSistema = FormatacaoVersao.FormataVersaoFirmware(InformacoesBalanca.Versao.NullAsString(), DadosFast.VersaoSoftwareFormatadaComPonto),
                    versaoNabalanca = FormatacaoVersao.FormataVersaoFirmware(DadosFast.VersaoFirmware, DadosFast.VersaoSoftwareFormatadaComPonto)
                };

                // ComparaVersoesApp gives a negative number when its first argument is the lower
                // version, so only a strictly lower version asks for an update; equal versions
                // give false.
                result_ = Metodos.ComparaVersoesApp(versoesParaDadosDeLog.versaoNabalanca,
                    versoesParaDadosDeLog.versaoNoSistema) < 0;

                // The JSON snapshot of both versions is stored whether or not an update is needed,
                // so it always describes the last check made.
                DadosFast.InformacoesParaLogModoDeAtualizacaoAutomaticaDeFirmware =
                    Newtonsoft.Json.JsonConvert.SerializeObject(versoesParaDadosDeLog);

                if (result_ == true)
                {
                    GeraDebugComunicao(String.Format(Traducao.Comunicador__AtualizaFirmware_Balanca_Cod_1, 
                        Codigo,
                        versoesParaDadosDeLog.versaoNabalanca,
                        versoesParaDadosDeLog.versaoNoSistema));
                }
            }

            return(result_);
        }

        internal override bool VerificaCondicoesEnvioPendentes(int CodigoBalanca)
        {
            // The base check runs first; every branch below then replaces its result, so the
            // return comes from VerificaEstadoDetalhadoBalanca and, when a firmware version is set
            // and not forced, from the version comparison.
            bool retorno_ = base.VerificaCondicoesEnvioPendentes(CodigoBalanca);
            if (!String.IsNullOrEmpty(_dadosFast.VersaoFirmware))
            { 
                // When an update is not forced, a scale that passes the state check still goes
                // ahead only if its firmware differs from VersaoFirmware.
                if (!_dadosFast.ForcaUpdateFirmware)
                {
                    retorno_ = VerificaEstadoDetalhadoBalanca(false, CodigoBalanca);
                    if (retorno_)
                    {
                        // Equality is a plain string comparison of the formatted scale version
                        // with VersaoFirmware. Any difference, higher or lower, marks the scale as
                        // updatable, so a scale already on that version returns false here.
                        _dadosFast.PossuiFirmwareCompativel = (FormatacaoVersao.FormataVersaoFirmware(InformacoesBalanca.Versao.NullAsString(), DadosFast.VersaoSoftwareFormatadaComPonto).CompareTo(_dadosFast.VersaoFirmware) == 0);
                        _dadosFast.PodeAtualizarFirmware = (!_dadosFast.PossuiFirmwareCompativel);
                        retorno_ = _dadosFast.PodeAtualizarFirmware;
                    }
                }
                else retorno_ = VerificaEstadoDetalhadoBalanca(false, CodigoBalanca);
            }
            else retorno_ = VerificaEstadoDetalhadoBalanca(false, CodigoBalanca);                        

            return retorno_;
        }

        /// <summary>
        /// Indica se é suportado a atualização automática do firmware no ato da carga.
        /// </summary>
        /// <param name="CodigoBalanca">Codigo da balança.</param>
        private bool VerificaFirmwareBalancaDuranteCarga(int CodigoBalanca)
        {
            // Models other than BalancaPrix5Plus fall back to the RecebeSobrecarga setting;
            // BalancaPrix5Plus and any subclass of it instead need a successful detailed state
            // check.
            bool retorno_ = DadosFast.RecebeSobrecarga;

            // determinação se balança é 5 plus.
            if (this is BalancaPrix5Plus)
            {
                retorno_ = VerificaEstadoDetalhadoBalanca(false, CodigoBalanca);
            }

            return retorno_;
        }

        /// <summary>
        /// Builds the deletion buffers for one table type in the shared DadosRedeFast; Tara and
        /// types not listed add nothing.
        /// </summary>
        internal override void AplicaOpcoesComunicacao(TipoDadoEnum TipoCmd)
        {
            _dadosFast.Balanca = Codigo;
            _dadosFast.ObjetoBalanca = this;
            switch (TipoCmd)
            {
                case TipoDadoEnum.Item:
                    {
                        _dadosFast.MontaBufferExclusaoItens();
                        break;
                    }
                case TipoDadoEnum.InformacaoExtra:
                    {
                        _dadosFast.MontaBufferExclusaoInformacaoExtra();
                        break;
                    }
                case TipoDadoEnum.InformacaoNutricional:
                    {
                        _dadosFast.MontaBufferExclusaoInformacaoNutricional();
                        break;
                    }
                case TipoDadoEnum.Fornecedor:
                    {
                        _dadosFast.MontaBufferExclusaoFornecedor();
                        break;
                    }
                case TipoDadoEnum.Conservacao:
                    {
                        _dadosFast.MontaBufferExclusaoConservacao();
                        break;
                    }
                case TipoDadoEnum.Fracionador:
                    {
                        _dadosFast.MontaBufferExclusaoFracionador();
                        break;
                    }
                case TipoDadoEnum.CampoExtra1:
                    {
                        _dadosFast.MontaBufferExclusaoCampoExtra1();
                        break;
                    }
                case TipoDadoEnum.CampoExtra2:
                    {
                        _dadosFast.MontaBufferExclusaoCampoExtra2();
                        break;
                    }
                case TipoDadoEnum.CampoExtra3:
                    {
                        _dadosFast.MontaBufferExclusaoCampoExtra3();
                        break;
                    }
                case TipoDadoEnum.CampoExtra4:
                    {
                        _dadosFast.MontaBufferExclusaoCampoExtra4();
                        break;
                    }
                case TipoDadoEnum.Midia:
                    {
                        _dadosFast.MontaBufferExclusMidia();
                        break;
                    }
                case TipoDadoEnum.Tara:
                    {
                        break;
                    }
            }
        }

        internal override void BalancaPrix_TerminaThreadDePreparacao()
        {
            _dadosFast.PreparaDadoParaTx(true);
        }

        /// <summary>
        /// Frames needed for the bytes from ofst to the end, rounded up: 2500 bytes at 1000 per
        /// frame gives 2 full frames plus 500 left over, so 3. An ofst at the end of buf gives 0,
        /// and QTD_BYTES_POR_FRAME must not be 0.
        /// </summary>
        private int GetNumeroPacotesTx(byte[] buf, int ofst)
        {
            int TxCnt = buf.Length - ofst;
            int Lmt = TxCnt / QTD_BYTES_POR_FRAME;
            if (TxCnt % QTD_BYTES_POR_FRAME != 0)
                Lmt++;
            return Lmt;
        }

        /// <summary>
        /// Sends one buffer as a run of frames, waiting for the scale's verdict on each before
        /// sending the next, and returns true only when the last frame ends in Sucesso. Percent and
        /// contBytesGlobal are advanced in place, so the caller's progress covers all buffers of
        /// the transfer.
        /// </summary>
        private bool TxBalFast(byte[] buf, ulong Crc, bool Ultimo, int CodIte, ref decimal Percent, ref decimal contBytesGlobal, bool bufAlterados, int número, int tentativas, decimal totalBytes)
        {
            bool balancaCompativelComDeteccaoAutomaticaDesempenhoRede = BalancaCompativelComDeteccaoDesempenhoAutomatico();
            try
            {
                // The first time a CodIte of 2 or more is seen, the frame size goes back to
                // QTD_BYTES_POR_FRAME_ORIGINAL, so sizes learned earlier do not carry into it;
                // _ultimaTentativaTransmissao makes this happen once per CodIte.
                if (balancaCompativelComDeteccaoAutomaticaDesempenhoRede == true && _ultimaTentativaTransmissao != CodIte && CodIte >= 2)
                {
                    _ultimaTentativaTransmissao = CodIte;
                    QTD_BYTES_POR_FRAME = QTD_BYTES_POR_FRAME_ORIGINAL;
                    if (QTD_BYTES_POR_FRAME > QTD_BYTES_POR_FRAME_ORIGINAL) QTD_BYTES_POR_FRAME = QTD_BYTES_POR_FRAME_ORIGINAL;
                    GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, String.Format("{0}ª, tentativa de TX. Resetando o tamanho do pacote de TX para '{1}', aguardando processamento da balança.", CodIte, QTD_BYTES_POR_FRAME), CategoriaLogAplicacao.Informations, "");
                }

                // Per-frame timeout in milliseconds: the changed-data timeout for partial loads,
                // otherwise the full-load timeout, doubled when ModoComunicaEOpera is set (3000
                // becomes 6000).
                int TimeoutTmp = TimeOutCargaCompleta;

                if (bufAlterados) TimeoutTmp = TimeOutCargaAlterados;

                if (ModoComunicaEOpera == true)
                    TimeoutTmp = TimeoutTmp * 2;

                // The count follows the current frame size and is recomputed below whenever the
                // size changes, so the loop bound tracks resizing.
                int NumeroPacotesTx = GetNumeroPacotesTx(buf, 0);

                // Both the loop test and the wait below read EmComunicacao as still waiting for
                // the scale, so it must be set before the first frame.
                _retornoRedeFastTx = RetornosRedeFastTX.EmComunicacao;

                int contRespondeErrorTx = 0;
                decimal Ofst = 0;
                int Indx = 0; // Indx de pacote

                while (Indx < NumeroPacotesTx
                    && _retornoRedeFastTx == RetornosRedeFastTX.EmComunicacao
                    && !ComunicacaoCancelada
                    && !InterrompeComunicacao)
                {

                    // 1-based index of the frame being sent. It is passed to the frame-level send
                    // as the frame number and compared with NumeroPacotesTx to recognise the last
                    // frame.
                    CONTROLE_INDICE_ENVIO_BYTE_A_BYTE = Indx + 1;

                    // The frame is cut from buf at Ofst and trimmed to its real length, so the
                    // last one may be shorter: 2500 bytes in 1000-byte frames leaves 500 for the
                    // third.
                    byte[] BufferComandoTmp2 = new byte[QTD_BYTES_POR_FRAME];
                    int TamBufferTmp = buf.Length - (int)Ofst;
                    if (TamBufferTmp > QTD_BYTES_POR_FRAME)
                        TamBufferTmp = QTD_BYTES_POR_FRAME;

                    GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, String.Format("Nova Tentativa TX -> Tentativa: '{0}'; ByteForFrame: '{1}'; Tx: '{2}' de '{3}'", CodIte, TamBufferTmp, CONTROLE_INDICE_ENVIO_BYTE_A_BYTE, NumeroPacotesTx), CategoriaLogAplicacao.Informations, "");

                    Buffer.BlockCopy(buf, (int)Ofst, BufferComandoTmp2, 0, TamBufferTmp);
                    Array.Resize(ref BufferComandoTmp2, TamBufferTmp);
                    // A false return from the frame-level send ends the buffer with
                    // FalhaComunicacao, with no retry at this level.
                    if (TxBalFast(BufferComandoTmp2, TamBufferTmp, CONTROLE_INDICE_ENVIO_BYTE_A_BYTE, CONTROLE_INDICE_ENVIO_BYTE_A_BYTE == NumeroPacotesTx, Crc, número, Ultimo, true))
                    {
                        // Incremented for every frame sent and reset only on success, so it counts
                        // consecutive failed sends at the current position; reaching
                        // NumeroTentativas fails the buffer.
                        contRespondeErrorTx++;

                        DateTime _TempoFinalTx;
                        long TicksLoc = DateTime.Now.Ticks;
                        TimeSpan TimeSpanLoc = new TimeSpan();
                        // This polls the scale's reply every 2 ms until _retornoRedeFastTx leaves
                        // EmComunicacao, the timeout runs out, or communication is stopped. If it
                        // is still EmComunicacao afterwards, the frame timed out.
                        do
                        {
                            // The polling keeps checking the scale's state while waiting, so a
                            // reply can move _retornoRedeFastTx on before the timeout.
                            Thread.Sleep(2);
                            MonitoraRetornoPedidoEstadoBalanca();
                            _TempoFinalTx = DateTime.Now;
                            TimeSpanLoc = new TimeSpan((_TempoFinalTx.Ticks - TicksLoc));
                        } while ((this._retornoRedeFastTx == RetornosRedeFastTX.EmComunicacao
                            && TimeSpanLoc.TotalMilliseconds < TimeoutTmp
                            && !InterrompeComunicacao));

                        if (this._retornoRedeFastTx == RetornosRedeFastTX.EmComunicacao)
                            GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, String.Format("Time OUT -> Tentativa: '{0}'; ByteForFrame: '{1}'; Tx: '{2}' de '{3}'; TimeOut: '{4}'", CodIte, TamBufferTmp, CONTROLE_INDICE_ENVIO_BYTE_A_BYTE, NumeroPacotesTx, TimeoutTmp), CategoriaLogAplicacao.Informations, "");

                        // On success the size is recorded with 0 failures if it is new, and this
                        // frame size becomes the last one known to work.
                        if (this._retornoRedeFastTx == RetornosRedeFastTX.Sucesso)
                        {
                            if (!_controleResendeBufferTx.ContainsKey(TamBufferTmp))
                            {
                                _controleResendeBufferTx.Add(TamBufferTmp, 0);
                            }

                            // Se deu certo, acumula em uma variavel
                            _qtdSucessoDetecYaoRede++;
                            _QTD_BYTES_POR_FRAME_SUCESSO = QTD_BYTES_POR_FRAME;

                            // For any frame but the last, the status goes back to EmComunicacao so
                            // the loop continues; on the last frame Sucesso stays, which ends the
                            // loop and becomes the return value.
                            if (CONTROLE_INDICE_ENVIO_BYTE_A_BYTE != NumeroPacotesTx)
                                _retornoRedeFastTx = RetornosRedeFastTX.EmComunicacao;

                            Indx++;

                            Ofst = Ofst + TamBufferTmp;
                            contBytesGlobal = contBytesGlobal + TamBufferTmp;

                            // Progress over the whole transfer: for example, 1500 of 6000 total
                            // bytes gives 25.
                            Percent = (contBytesGlobal / totalBytes) * 100;
                            contRespondeErrorTx = 0;

                            if (balancaCompativelComDeteccaoAutomaticaDesempenhoRede == true)
                            {
                                // Growth is tried after 5 successes in a row while frames remain.
                                // It takes the smallest recorded size above twice the current
                                // frame minus 1 that has fewer than 2 failures: with a 250-byte
                                // frame the bound is 499, and of {250:0, 500:1, 1000:3} it picks
                                // 500. If none qualifies, FirstOrDefault yields Key 0 and the size
                                // stays.
                                if (_qtdSucessoDetecYaoRede >= 5 && _retornoRedeFastTx == RetornosRedeFastTX.EmComunicacao)
                                {
                                    var maiorQtdBytesPorFrameSucesso = new { qtdBytesPorFrameSucesso = TamBufferTmp * 2 - 1 };

                                    _qtdSucessoDetecYaoRede = 0;
                                    // Pegar o maior ou o mais bem sucedido.
                                    var candidatoComMelhorSuccessRate = _controleResendeBufferTx
                                        .OrderBy(i => i.Key)
                                        .FirstOrDefault(i => i.Key > maiorQtdBytesPorFrameSucesso.qtdBytesPorFrameSucesso && i.Value < 2);

                                    // The new frame count is the frames already sent plus what the
                                    // rest of buf needs at the new size. Indx already equals
                                    // CONTROLE_INDICE_ENVIO_BYTE_A_BYTE here, so the next frame
                                    // starts right after the acknowledged one.
                                    if (candidatoComMelhorSuccessRate.Key > TamBufferTmp && candidatoComMelhorSuccessRate.Value < 2)
                                    {
                                        // Setar para usar o novo tamanho do novo bufferTx
                                        QTD_BYTES_POR_FRAME = candidatoComMelhorSuccessRate.Key;

                                        GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, String.Format("OK(>5) -> Ajustando a quantidade de bytes por frame. Tentativa: '{0}'; ByteForFrame: '{1}'", CodIte, QTD_BYTES_POR_FRAME), CategoriaLogAplicacao.Informations, "");

                                        // Próximo Bytes Tx
                                        NumeroPacotesTx = (CONTROLE_INDICE_ENVIO_BYTE_A_BYTE) + GetNumeroPacotesTx(buf, (int)Ofst);
                                    }
                                }
                            }

                        }
                        else
                        {
                            // Verificar se o erro foi ocasionado pelo tamanho do buffame enviado.
                            _qtdSucessoDetecYaoRede = 0;
                            // Any outcome other than Sucesso counts as a failure of this frame
                            // size: timeout, CRC error, IgnorarTimeout and others alike. The run
                            // of successes starts again from 0.
                            if (!_controleResendeBufferTx.ContainsKey(TamBufferTmp))
                            {
                                _controleResendeBufferTx.Add(TamBufferTmp, 1);
                            }
                            else
                            {
                                _controleResendeBufferTx[TamBufferTmp]++;
                            }

                            // Out of attempts: FalhaComunicacao ends the loop and the method
                            // returns false, leaving any resend of the whole buffer to the caller.
                            if (contRespondeErrorTx >= ConfiguracaoComunicacao.NumeroTentativas)
                            {
                                _retornoRedeFastTx = RetornosRedeFastTX.FalhaComunicacao;

                                GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, String.Format("FAIL -> Tentativa: '{0}'; ByteForFrame: '{1}'; Tx: '{2}' de '{3}' tentativas: '{4}'", CodIte, TamBufferTmp, CONTROLE_INDICE_ENVIO_BYTE_A_BYTE, NumeroPacotesTx, _controleResendeBufferTx[TamBufferTmp]), CategoriaLogAplicacao.Informations, "");
                            }
                            else
                            {
                                // IgnorarTimeout is only logged differently; the frame is still
                                // treated as failed and sent again.
                                if (this._retornoRedeFastTx == RetornosRedeFastTX.IgnorarTimeout)
                                    GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, String.Format("Tx com timeout esperado -> Tentativa: '{0}'; ByteForFrame: '{1}'; Tx: '{2}' de '{3}'", CodIte, TamBufferTmp, CONTROLE_INDICE_ENVIO_BYTE_A_BYTE, NumeroPacotesTx), CategoriaLogAplicacao.Informations, "");

                                // A CRC error restarts the whole buffer from its first frame. The
                                // bytes already counted for it are removed from contBytesGlobal
                                // and Percent, and Ofst goes back to 0.
                                if (this._retornoRedeFastTx == RetornosRedeFastTX.ErroCRC)
                                {
                                    GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, String.Format("Erro no envio do frame (CRC Erro). -> Tentativa: '{0}'; ByteForFrame: '{1}'; Tx: '{2}' de '{3}'", CodIte, TamBufferTmp, CONTROLE_INDICE_ENVIO_BYTE_A_BYTE, NumeroPacotesTx), CategoriaLogAplicacao.Informations, "");

                                    Indx = 0;
                                    CONTROLE_INDICE_ENVIO_BYTE_A_BYTE = 1;
                                    contBytesGlobal = contBytesGlobal - Ofst;
                                    Percent = (contBytesGlobal / totalBytes) * 100;
                                    Ofst = Ofst - Ofst;
                                }
                                else
                                {
                                    GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, String.Format("(<) Tentativas Total -> Tentativa: '{0}'; ByteForFrame: '{1}'; Tx: '{2}' de '{3}' tentativas: '{4}'", CodIte, TamBufferTmp, CONTROLE_INDICE_ENVIO_BYTE_A_BYTE, NumeroPacotesTx, _controleResendeBufferTx[TamBufferTmp]), CategoriaLogAplicacao.Informations, "");
                                }

                                // Back to EmComunicacao so the loop sends again from Ofst; Indx
                                // was not advanced, so the same frame position is tried again.
                                _retornoRedeFastTx = RetornosRedeFastTX.EmComunicacao;

                                if (balancaCompativelComDeteccaoAutomaticaDesempenhoRede == true)
                                {
                                    // With automatic sizing, each failure halves the frame. On the
                                    // last frame shorter than 600 bytes the current setting is
                                    // halved, otherwise the failed frame's own length is: a 1000
                                    // setting with a 400-byte tail gives 500, a failed 1000-byte
                                    // middle frame gives 500, and a failed 300-byte middle frame
                                    // gives 150. The result is kept at or above
                                    // QTD_BYTES_POR_FRAME_MINIMA.
                                    if (CONTROLE_INDICE_ENVIO_BYTE_A_BYTE == NumeroPacotesTx && TamBufferTmp < 600)
                                    {
                                        QTD_BYTES_POR_FRAME = QTD_BYTES_POR_FRAME / 2;
                                    }
                                    else
                                    {
                                        QTD_BYTES_POR_FRAME = TamBufferTmp / 2;
                                    }

                                    if (QTD_BYTES_POR_FRAME < QTD_BYTES_POR_FRAME_MINIMA)
                                    {
                                        QTD_BYTES_POR_FRAME = QTD_BYTES_POR_FRAME_MINIMA;
                                    }

                                    // The count becomes the frames before this one plus what the
                                    // rest of buf needs at the new size, because the failed frame
                                    // is sent again. For example, failing frame 2 of 2500 bytes at
                                    // 1000 leaves 1500 bytes, which is 3 frames at 500, giving 1 +
                                    // 3 = 4.
                                    GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, String.Format("Falha -> Ajustando a quantidade de bytes por frame. Tentativa: '{0}'; ByteForFrame: '{1}'", CodIte, QTD_BYTES_POR_FRAME), CategoriaLogAplicacao.Informations, "");

                                    // Próximo Bytes Tx
                                    NumeroPacotesTx = (CONTROLE_INDICE_ENVIO_BYTE_A_BYTE - 1) + GetNumeroPacotesTx(buf, (int)Ofst);
                                }
                            }
                        }
                    }
                    else
                    {
                        this._retornoRedeFastTx = RetornosRedeFastTX.FalhaComunicacao;
                    }
                    // Progress is reported after every frame attempt, whether or not it succeeded.
                    MarcaEstadoBalanca(CodIte, (int)Percent, EstadoBalanca);
                }
            }
            catch
            {
                // Any exception ends the buffer as FalhaComunicacao, so the method returns false.
                this._retornoRedeFastTx = RetornosRedeFastTX.FalhaComunicacao;
            }

            // A cancel or stop ends the loop while _retornoRedeFastTx is still EmComunicacao, so the method
            // returns false.
            return (_retornoRedeFastTx == RetornosRedeFastTX.Sucesso);
        }

        /// <summary>
        /// Empties the three parallel lists before a new preparation. They must stay the same
        /// length, since the send loop reads them by the same index.
        /// </summary>
        internal override void BalancaPrix_PreparaTabelasParaTransmitir()
        {
            _dadosFast.ListaBufferAlteradosToTx.Clear();
            _dadosFast.ListaBytesToTx.Clear();
            _dadosFast.ListaCrcToTx.Clear();
        }

        /// <summary>
        /// Sends every prepared buffer in order and reports the overall state. An empty set of
        /// buffers counts as success without sending anything. Each buffer gets up to
        /// NumeroTentativas calls to TxBalFast, which also retries frames itself, and the first
        /// buffer that still fails stops the rest with Erro_Recepcao.
        /// </summary>
        internal override EstadoComunicacaoBalancaEnum BalancaPrix_RtornaVerificaValidadeHeaderESendFin(int CodIte)
        {
            EstadoComunicacaoBalancaEnum Retorno = EstadoComunicacaoBalancaEnum.Erro_Recepcao;

            DateTime TempoInicial = DateTime.Now;

            bool Flag;

            try
            {
                decimal TotalBytes = 0;
                decimal Lmt = 0;
                decimal BytesTransmitidos = 0;

                // TotalBytes is the denominator that TxBalFast uses for the progress percentage
                // across all buffers.
                TotalBytes = _dadosFast.ListaBytesToTx.Sum(i => i.Length);

                if (TotalBytes != 0)
                {
                    GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, String.Format("Código de controle '{0}'; TotalByte: '{1}'", CodIte, TotalBytes), CategoriaLogAplicacao.Informations, "");

                    Retorno = EstadoComunicacaoBalancaEnum.Iniciando_Processo_Comunicacao;
                    MarcaEstadoBalanca(CodIte, (int)Lmt, EstadoBalanca);

                    for (int indexBuffer = 0;
                        indexBuffer < _dadosFast.ListaBytesToTx.Count
                        && Retorno == EstadoComunicacaoBalancaEnum.Iniciando_Processo_Comunicacao
                        && !ComunicacaoCancelada
                        && !InterrompeComunicacao;
                        indexBuffer++)
                    {
                        Flag = false;
                        // Captures the running byte total at the start of this buffer so each
                        // retry can rewind to it.
                        decimal bytesAntesDoBuffer = BytesTransmitidos;

                        for (int conTentativas = 0;
                            !Flag
                            && conTentativas < ConfiguracaoComunicacao.NumeroTentativas
                            && !ComunicacaoCancelada
                            && !InterrompeComunicacao;
                            conTentativas++)
                        {
                            // Rewound on each attempt because TxBalFast adds to it frame by frame,
                            // and a retried buffer starts again from its first frame; without this
                            // a retry would count its bytes twice.
                            BytesTransmitidos = bytesAntesDoBuffer;
                            // The three lists are read by the same index, and only the final
                            // buffer is sent with Ultimo true.
                            Flag = TxBalFast(_dadosFast.ListaBytesToTx[indexBuffer], _dadosFast.ListaCrcToTx[indexBuffer], (indexBuffer == (_dadosFast.ListaBytesToTx.Count - 1)),
                                                CodIte, ref Lmt, ref BytesTransmitidos,
                                                _dadosFast.ListaBufferAlteradosToTx[indexBuffer],
                                                indexBuffer, conTentativas, TotalBytes);
                        }

                        if (Flag == false)
                        {
                            Retorno = EstadoComunicacaoBalancaEnum.Erro_Recepcao;
                        }
                        else
                        {
                            // Only buffers the scale fully accepted add to CaracteresTransmitidos.
                            this.CaracteresTransmitidos += _dadosFast.ListaBytesToTx[indexBuffer].Length;
                        }
                    }

                    // Cancellation takes precedence over any other outcome; otherwise a loop that
                    // ended with the state still Iniciando_Processo_Comunicacao becomes
                    // Processo_Comunicacao_Ok.
                    if (ComunicacaoCancelada)
                    {
                        Retorno = EstadoComunicacaoBalancaEnum.Operacao_Cancelada;
                    }
                    else if (Retorno == EstadoComunicacaoBalancaEnum.Iniciando_Processo_Comunicacao)
                    {
                        Retorno = EstadoComunicacaoBalancaEnum.Processo_Comunicacao_Ok;
                    }
                }
                else
                {
                    Retorno = EstadoComunicacaoBalancaEnum.Processo_Comunicacao_Ok;
                }
            }
            catch (Exception ex)
            {
                Retorno = EstadoComunicacaoBalancaEnum.Erro_Recepcao;
                GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, ex, this.GetType().ToString());
            }
            finally
            {
                // The elapsed time of this call is added to TempoTranmissao, and 100% is marked
                // with the final state, whether the send succeeded, failed or threw.
                long TempoMom = TempoTranmissao;

                DateTime TempoFinal = DateTime.Now;
                TimeSpan ts = TempoFinal.Subtract(TempoInicial);
                TempoTranmissao = TempoMom + (long)ts.TotalMilliseconds;

                MarcaEstadoBalanca(CodIte, 100, Retorno);
            }
            return (Retorno);
        }

        /// <summary>
        /// Asks the scale for a reception block ('S','R'), framed as the other scale commands
        /// (EnviaComandoInicialSA): length, scale address (host first on a network), then the
        /// reception type and the sequence byte of the block wanted.
        /// </summary>
        private bool EnviaSolicitacaoRecepcao(TipoRecepcao tipo, byte sequencia)
        {
            // The fourth byte is 2 on a direct link and 3 when Transceptor is set, which is also
            // the case that adds the host address; only the first byte of each BCD address is
            // sent.
            var msg = new List<byte> { (byte)'S', (byte)'R', 0, (byte)(Transceptor == 0 ? 2 : 3) };
            if (Transceptor != 0)
                msg.Add(hostBCD[0]);
            msg.Add(balBCD[0]);
            msg.Add((byte)tipo);
            msg.Add(sequencia);
            return EnviaDados(msg.ToArray(), msg.Count);
        }

        /// <summary>
        /// Runs one request cycle for reception type Cmd. It starts at sequence '0', sends a
        /// request and polls until a decoder changes _retornoRedeFastRx, TimeOutRecepcao ms pass,
        /// or communication is interrupted. FimRx, FimRXComDados and SemTabela end the cycle with
        /// Processo_Recepcao_Ok; any other end state, including running out of attempts, gives
        /// Erro_Recepcao.
        /// </summary>
        private EstadoComunicacaoBalancaEnum RespondeErrorRedeFast(TipoRecepcao Cmd, int CodIte)
        {
            EstadoComunicacaoBalancaEnum status = EstadoComunicacaoBalancaEnum.Erro_Recepcao;
            try
            {
                // RetornoTmpTx starts at ASCII '0'. The decoders replace it with the low nibble of
                // the reply's sequence, ORed with 0x30 in most reply types, so the next request
                // names the block that reply points to.
                byte TmpSeq = (byte)'0';
                RetornoTmpTx = (byte)'0';
                int contResendeRx = 0;

                _retornoRedeFastRx = RetornosRedeFastRX.ContinuaRx;
                while ((_retornoRedeFastRx == RetornosRedeFastRX.ContinuaRx)
                       && (contResendeRx < ConfiguracaoComunicacao.NumeroTentativas)
                       && (!InterrompeComunicacao))
                {
                    // TmpSeq keeps the sequence being requested, so a timeout or checksum failure
                    // asks for the same block again.
                    TmpSeq = RetornoTmpTx;
                    if (EnviaSolicitacaoRecepcao(Cmd, RetornoTmpTx))
                    {
                        long TicksLoc;
                        DateTime _TempoFinalRx;
                        TimeSpan _tt = new TimeSpan();
                        //Espera para tratar o caso do comando ser mais lento que o processamento do envio de comando pela MGV para a balança.
                        _TempoFinalRx = DateTime.Now;
                        TicksLoc = _TempoFinalRx.Ticks;
                        do
                        {
                            //Jogando a thread para o Sistema Operacional, assim não consome recursos desnecessários
                            Thread.Sleep(2);
                            MonitoraRetornoPedidoEstadoBalanca();
                            _TempoFinalRx = DateTime.Now;
                            _tt = new TimeSpan((_TempoFinalRx.Ticks - TicksLoc));
                        } while ((this._retornoRedeFastRx == RetornosRedeFastRX.ContinuaRx
                        && _tt.TotalMilliseconds < TimeOutRecepcao
                        && !InterrompeComunicacao));
                    }

                    switch (_retornoRedeFastRx)
                    {
                        // A state still ContinuaRx after the wait, or FalhaCKS, costs one attempt
                        // and restores the saved sequence. When attempts run out the state is left
                        // as it is, which ends the loop and gives Erro_Recepcao.
                        case RetornosRedeFastRX.ContinuaRx:
                        case RetornosRedeFastRX.FalhaCKS:
                            {
                                contResendeRx++;
                                if (contResendeRx < ConfiguracaoComunicacao.NumeroTentativas)
                                {
                                    _retornoRedeFastRx = RetornosRedeFastRX.ContinuaRx;
                                    RetornoTmpTx = TmpSeq;
                                }
                            } break;
                        // SucessoIntermediario means a block was decoded and more may follow. The
                        // loop goes on with the sequence the decoder stored, and the attempt count
                        // is not reset.
                        case RetornosRedeFastRX.SucessoIntermediario: { _retornoRedeFastRx = RetornosRedeFastRX.ContinuaRx; } break;
                    }
                }

                if ((_retornoRedeFastRx == RetornosRedeFastRX.FimRx) || (_retornoRedeFastRx == RetornosRedeFastRX.FimRXComDados) || (_retornoRedeFastRx == RetornosRedeFastRX.SemTabela))
                {
                    status = EstadoComunicacaoBalancaEnum.Processo_Recepcao_Ok;
                }
                else
                {
                    status = EstadoComunicacaoBalancaEnum.Erro_Recepcao;
                }
            }
            catch (Exception ex)
            {
                GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, ex, this.GetType().ToString());
                status = EstadoComunicacaoBalancaEnum.Erro_Recepcao;
                // On an exception the scale is also marked at 100% with Erro_Recepcao, which the
                // normal error path does not do.
                MarcaEstadoBalanca(CodIte, 100, EstadoComunicacaoBalancaEnum.Erro_Recepcao);
            }
            return status;
        }

        /// <summary>
        /// Reads the accumulated items, then the general total with clearing. The second request is
        /// sent only if the first ended in Processo_Recepcao_Ok, and the result is that of the last
        /// request made.
        /// </summary>
        internal override EstadoComunicacaoBalancaEnum BalancaPrix_EnviaMsgCMOVEL(int CodIte)
        {
            EstadoComunicacaoBalancaEnum retorno_ = EstadoComunicacaoBalancaEnum.Erro_Recepcao;

            if (RespondeErrorRedeFast(TipoRecepcao.Acumulados, CodIte) == EstadoComunicacaoBalancaEnum.Processo_Recepcao_Ok)
            {
                retorno_ = RespondeErrorRedeFast(TipoRecepcao.AcumuladoGeralComLimpeza, CodIte);
            }

            return retorno_;
        }

        /// <summary>
        /// Requests ImpressoesPorHora, then TransacoesPorHora, then Sobrecargas when
        /// VerificaFirmwareBalancaDuranteCarga allows it; each step runs only after the previous
        /// one succeeded. CodigoBalanca is passed on in the CodIte position that the reception
        /// cycle uses for progress marks.
        /// </summary>
        internal override EstadoComunicacaoBalancaEnum BalancaPrix_EnviaMsgRedeRede(int CodigoBalanca)
        {
            EstadoComunicacaoBalancaEnum retorno_ = EstadoComunicacaoBalancaEnum.Erro_Recepcao;

            if (RespondeErrorRedeFast(TipoRecepcao.ImpressoesPorHora, CodigoBalanca) == EstadoComunicacaoBalancaEnum.Processo_Recepcao_Ok)
            {
                if (RespondeErrorRedeFast(TipoRecepcao.TransacoesPorHora, CodigoBalanca) == EstadoComunicacaoBalancaEnum.Processo_Recepcao_Ok)
                {
                    retorno_ = EstadoComunicacaoBalancaEnum.Processo_Recepcao_Ok;
                    // When overloads are not read, the result stays Processo_Recepcao_Ok from the
                    // two hourly reads.
                    if (VerificaFirmwareBalancaDuranteCarga(CodigoBalanca))
                    {
                        retorno_ = RespondeErrorRedeFast(TipoRecepcao.Sobrecargas, CodigoBalanca);
                    }
                }
            }

            return retorno_;
        }

        /// <summary>
        /// Sends one reply to the decoder for its type, chosen by the high nibble of TmpBuffer[2].
        /// The decoders get the bytes from index 2 on, so their structures start at that type byte,
        /// and an unknown type ends reception with FimRx. Returns false only when decoding throws,
        /// for example on a buffer shorter than 3 bytes, after logging it.
        /// </summary>
        internal override bool TrataHandshaking(byte[] TmpBuffer)
        {
            bool resposta_ = true;
            try
            {
                byte[] bytes_ = new byte[TmpBuffer.Length - 2];
                Buffer.BlockCopy(TmpBuffer, 2, bytes_, 0, bytes_.Length);

                switch ((TipoRespostaRecepcao)((TmpBuffer[2]) & (0xF0)))
                {
                    case TipoRespostaRecepcao.Recebe_Acumulados_Novo: { VerificaRetornoRedeFast(bytes_); } break;
                    case TipoRespostaRecepcao.Recebe_Acumulado_Geral_Limpa_Novo:
                    case TipoRespostaRecepcao.Recebe_Acumulado_Geral_Novo: { ReceberAcumuladoGeral(bytes_); } break;
                    case TipoRespostaRecepcao.Recebe_Transacoes_Hora_Novo: { ReceberTransacoesPorHora(bytes_); } break;
                    case TipoRespostaRecepcao.Recebe_Etiquetas_Hora_Novo:
                        {
                            ReceberEtiquetasPorHora(bytes_);
                        } break;
                    case TipoRespostaRecepcao.Recebe_Sobrecargas_Prix5_Plus:
                        {
                            ReceberSobrecargas(bytes_);
                        } break;
                    default:
                        {
                            _retornoRedeFastRx = RetornosRedeFastRX.FimRx;
                        } break;
                }
            }
            catch (Exception ex)
            {
                GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, ex, this.GetType().ToString());
                resposta_ = false;
            }
            return resposta_;
        }

        /// <summary>
        /// Decodes an accumulated-items reply. Input longer than the structure's marshalled size is
        /// cut to that size before ByteArrayToStructure, and the cut copy is also what the BCC
        /// check reads.
        /// </summary>
        private void VerificaRetornoRedeFast(byte[] valores)
        {
            EstruturasRedeFast.RespostaAcumulados estruturaRXByteMGV = new EstruturasRedeFast.RespostaAcumulados();
            if (valores.Length > Marshal.SizeOf(estruturaRXByteMGV))
            {
                Array.Resize(ref valores, Marshal.SizeOf(estruturaRXByteMGV));
            }

            Object misc = estruturaRXByteMGV;
            Metodos.ByteArrayToStructure(valores, ref misc);
            estruturaRXByteMGV = (EstruturasRedeFast.RespostaAcumulados)misc;

            // The next request's sequence is the reply's low nibble as an ASCII digit: 0x15 gives
            // 0x05 | 0x30 = 0x35, the character '5'.
            RetornoTmpTx = (byte)((estruturaRXByteMGV.Sequencia) & (byte)(0xf));
            RetornoTmpTx |= 0x30;
            switch ((char)estruturaRXByteMGV.Status)
            {
                case '0':
                    {
                        // Status '0' carries items. The BCC is checked only when
                        // ValidaBCCNaRecepcaoAcumulados is set, and a mismatch gives FalhaCKS, so
                        // the same block is requested again.
                        if (!_dadosFast.ValidaBCCNaRecepcaoAcumulados || VerificaValidadeBCC(valores, estruturaRXByteMGV.Bcc, valores.Length))
                        {
                            _retornoRedeFastRx = ReceberItensAcumulados(estruturaRXByteMGV.Itens, estruturaRXByteMGV.QuantidadeItens);
                        }
                        else
                        {
                            _retornoRedeFastRx = RetornosRedeFastRX.FalhaCKS;
                        }
                    } break;

                case '1':
                    {
                        // Status '1' (FimRx) and '3' (SemTabela) are accepted only when the Bcc
                        // field holds the same byte as Status; otherwise the result is FalhaCKS.
                        if (estruturaRXByteMGV.Bcc != estruturaRXByteMGV.Status)
                        {
                            _retornoRedeFastRx = RetornosRedeFastRX.FalhaCKS;
                        }
                        else
                        {
                            _retornoRedeFastRx = RetornosRedeFastRX.FimRx;
                        }
                    } break;

                case '3':
                    {
                        if (estruturaRXByteMGV.Bcc != estruturaRXByteMGV.Status)
                        {
                            _retornoRedeFastRx = RetornosRedeFastRX.FalhaCKS;
                        }
                        else
                        {
                            _retornoRedeFastRx = RetornosRedeFastRX.SemTabela;
                        }
                    } break;

                // Any other status ends reception as FimRx.
                default:
                    {
                        _retornoRedeFastRx = RetornosRedeFastRX.FimRx;
                    } break;
            }
        }

        /// <summary>
        /// Checks the BCC over the bytes from index 2 up to bufferLenght, after turning trailing
        /// spaces (32) into 0. Only the trailing run changes, so '12 3  ' is checked as '12 3'
        /// followed by two zero bytes. A bufferLenght below 2 throws.
        /// </summary>
        private static bool VerificaValidadeBCC(byte[] buffer, byte bcc, int bufferLenght)
        {
            byte[] bytes_ = new byte[bufferLenght - 2];
            Buffer.BlockCopy(buffer, 2, bytes_, 0, bytes_.Length);
            int PontoEspaco = bytes_.Length - 1;
            while (PontoEspaco >= 0 && bytes_[PontoEspaco] == 32)
            {
                bytes_[PontoEspaco] = 0;
                PontoEspaco--;
            }
            return FuncoesCalculo.CalculaBCC(bytes_, bytes_.Length) == bcc;
        }

        /// <summary>
        /// Raises OnItemAcumuladoBalanca for each of the first cont items and returns
        /// SucessoIntermediario so the caller asks for the next block. Any exception, including
        /// division by zero when cont is 0 or a BCD field that does not convert, is logged and
        /// returns FalhaCKS, so the block is requested again; items already raised stay raised.
        /// </summary>
        private RetornosRedeFastRX ReceberItensAcumulados(EstruturasRedeFast.ItemAcumulado[] buffer, int cont)
        {
            int index;
            ItemAcumuladoBalanca evenpa;

            RetornosRedeFastRX TmpRetorno = RetornosRedeFastRX.FalhaCKS;
            try
            {
                int acumuladosTemp = 1;
                decimal Perc = 0;
                // Each item adds 100/cont to the progress, and the value is marked before the
                // step: with 8 items it steps by 12.5, so the last item is marked at 87 after
                // truncation.
                decimal muliplicador = ((decimal)100 / (decimal)cont);

                for (index = 0; index < cont; index++)
                {

                    _tickHoraInicioGeracaoAcumulados = DateTime.Now.Ticks;

                    MarcaEstadoBalanca(acumuladosTemp, (int)Perc, EstadoComunicacaoBalancaEnum.Recebimento_Acumulado);

                    evenpa = new ItemAcumuladoBalanca();
                    evenpa.Balanca = this.Codigo;
                    evenpa.Acumulado = new AcumuladoTO();
                    evenpa.Acumulado.Item = new ItemTO();

                    // BcdToAsciiInv writes the packed digits as ASCII into the output array; the
                    // code takes 6 digits, weight and price 8, transactions 4.
                    byte[] tmpCodigoItem = new byte[6];
                    Metodos.BcdToAsciiInv(buffer[index].Codigo, buffer[index].Codigo.Length, tmpCodigoItem);
                    evenpa.Acumulado.Item.Codigo = Metodos.ConvertByteListToString(tmpCodigoItem);

                    byte[] TmpPeso = new byte[8];
                    Metodos.BcdToAsciiInv(buffer[index].Peso, buffer[index].Peso.Length, TmpPeso);
                    // Weight is scaled by DivisorPesoBalanca and price by 100, so price digits
                    // 00001250 become 12.50.
                    evenpa.Acumulado.Peso = Convert.ToDecimal(Metodos.ConvertByteListToString(TmpPeso)) / DivisorPesoBalanca;

                    byte[] TmpQtd = new byte[8];
                    Metodos.BcdToAsciiInv(buffer[index].Peso, buffer[index].Peso.Length, TmpQtd);
                    evenpa.Acumulado.Quantidade = Convert.ToInt32(Metodos.ConvertByteListToString(TmpQtd));

                    byte[] TmpPreco = new byte[8];
                    Metodos.BcdToAsciiInv(buffer[index].Preco, buffer[index].Preco.Length, TmpPreco);
                    evenpa.Acumulado.Preco = Convert.ToDecimal(Metodos.ConvertByteListToString(TmpPreco)) / (decimal)100;

                    byte[] Tmptransacoes = new byte[4];
                    Metodos.BcdToAsciiInv(buffer[index].Transacoes, buffer[index].Transacoes.Length, Tmptransacoes);
                    evenpa.Acumulado.Transacoes = Convert.ToInt32(Metodos.ConvertByteListToString(Tmptransacoes));

                    if (OnItemAcumuladoBalanca != null)
                        OnItemAcumuladoBalanca(this, evenpa);

                    Perc += muliplicador;
                }
                TmpRetorno = RetornosRedeFastRX.SucessoIntermediario;
            }
            catch (Exception ex)
            {
                GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, ex, this.GetType().ToString());
            }
            return TmpRetorno;
        }

        /// <summary>
        /// The bytes of ValorCaptura fill the start of a 4-byte zero buffer, which is read as an
        /// Int32 in the machine's byte order and divided by 1500: 3000 gives 2. SinalCaptura 'N'
        /// makes the value negative. A ValorCaptura longer than 4 bytes would make BlockCopy throw.
        /// </summary>
        private void ReceberCaptura(EstruturasRedeFast.RespostaAcumuladoGeral valores)
        {
            byte[] capturaTmp = BitConverter.GetBytes(0);
            Buffer.BlockCopy(valores.ValorCaptura, 0, capturaTmp, 0, valores.ValorCaptura.Length);
            decimal captura = (decimal)BitConverter.ToInt32(capturaTmp, 0) / 1500;
            if (valores.SinalCaptura == (int)'N')
            {
                captura = decimal.MinusOne * (captura);
            }

            if (OnCapturaZeroBalanca != null)
            {
                CapturaZeroBalanca capturaZero = new CapturaZeroBalanca();
                capturaZero.Balanca = this.Codigo;
                capturaZero.ValorCaptura = captura;
                OnCapturaZeroBalanca(this, capturaZero);
            }
        }

        /// <summary>
        /// Decodes the general-total reply. Here the sequence value itself picks the outcome: '1'
        /// and '2' give FalhaCKS, '3' reads the zero capture and ends with FimRXComDados, and
        /// anything else ends with FimRx.
        /// </summary>
        private void ReceberAcumuladoGeral(byte[] valores)
        {
            EstruturasRedeFast.RespostaAcumuladoGeral estruturaRXByteMGV = new EstruturasRedeFast.RespostaAcumuladoGeral();
            Object misc = estruturaRXByteMGV;
            Metodos.ByteArrayToStructure(valores, ref misc);
            estruturaRXByteMGV = (EstruturasRedeFast.RespostaAcumuladoGeral)misc;

            RetornoTmpTx = (byte)((estruturaRXByteMGV.Sequencia) & (byte)(0xf));
            RetornoTmpTx |= 0x30;
            switch ((char)RetornoTmpTx)
            {
                case '1':
                case '2':
                    {
                        _retornoRedeFastRx = RetornosRedeFastRX.FalhaCKS;
                    } break;
                case '3':
                    {
                        ReceberCaptura(estruturaRXByteMGV);
                        _retornoRedeFastRx = RetornosRedeFastRX.FimRXComDados;
                    } break;
                default:
                    {
                        _retornoRedeFastRx = RetornosRedeFastRX.FimRx;
                    } break;
            }
        }

        /// <summary>
        /// Builds and raises one transaction event for an hour slot; the count is the slot's two
        /// bytes read through ObtemValorDoBinario.
        /// </summary>
        private void ReceberTransacao(EstruturasRedeFast.ContadorHora transacao, DateTime data, int hora)
        {
            TransacaoBalanca bp = new TransacaoBalanca();
            bp.Balanca = this.Codigo;
            bp.Hora = hora;
            bp.Data = data;

            byte[] codTransacao = ObtemValorDoBinario(transacao.Valor);
            bp.Transacao = BitConverter.ToInt16(codTransacao, 0);

            if (OnTransacaoBalanca != null)
            {
                OnTransacaoBalanca(this, bp);
            }
        }

        /// <summary>
        /// Prepara o valor bem como corrija qualquer erro de absorção de bytes no buffer de retorno 
        /// </summary>
        /// <param name="valorBinario">valor binário original da etiqueta</param>
        protected virtual byte[] ObtemValorDoBinario(byte[] valorBinario)
        {
            // Swaps the two bytes, so BitConverter.ToInt16 on a little-endian machine reads them
            // high byte first: {0x01, 0x02} becomes {0x02, 0x01} and reads as 0x0102, or 258. Only
            // the first two bytes of the input are used, and a shorter array throws.
            byte[] valor = new byte[2] { 0x00, valorBinario[0] };

            // antigo off-set bem como garanta que o off-set esteja corrigido.
            valor[0] = valorBinario[1];

            return valor;
        }

        /// <summary>
        /// Decodes a transactions-per-hour reply; input longer than the structure is cut to its
        /// size before marshalling.
        /// </summary>
        private void ReceberTransacoesPorHora(byte[] cmd)
        {
            EstruturasRedeFast.RespostaTransacoesHora estruturaRXByteMGV = new EstruturasRedeFast.RespostaTransacoesHora();
            if (cmd.Length > Marshal.SizeOf(estruturaRXByteMGV))
            {
                Array.Resize(ref cmd, Marshal.SizeOf(estruturaRXByteMGV));
            }

            Object misc = estruturaRXByteMGV;
            Metodos.ByteArrayToStructure(cmd, ref misc);
            estruturaRXByteMGV = (EstruturasRedeFast.RespostaTransacoesHora)misc;

            RetornoTmpTx = (byte)((estruturaRXByteMGV.Sequencia) & (byte)(0xf));
            RetornoTmpTx |= 0x30;
            // The hourly data is used only when the sequence is '8' (0x38) or Indicador is 8.
            // Otherwise the state becomes ContinuaRx and no event is raised.
            if ((RetornoTmpTx == (byte)(0x38)) || (estruturaRXByteMGV.Indicador == 8))
            {
                ReceberTransacoesPorHora(estruturaRXByteMGV);
                _retornoRedeFastRx = RetornosRedeFastRX.FimRXComDados;
            }
            else
            {
                _retornoRedeFastRx = RetornosRedeFastRX.ContinuaRx;
            }
        }

        /// <summary>
        /// Raises two events per hour for hours 0 to 23: today's slot dated today and yesterday's
        /// dated one day earlier, both carrying the hour index. Progress steps by (int)(100/24) =
        /// 4, so the marks run 0, 4, … 92.
        /// </summary>
        private void ReceberTransacoesPorHora(EstruturasRedeFast.RespostaTransacoesHora noStruc)
        {
            int indx = 0;

            int acumuladosTemp = 1;
            int Percent = 0;
            decimal muliplicador = ((decimal)100 / (decimal)24);

            for (indx = 0; indx < 24; indx++)
            {
                //Auxilia no cálculo do tempo decorrido frente ao último status da balança.
                _tickHoraInicioGeracaoAcumulados = DateTime.Now.Ticks;
                // Responde para aplicação
                MarcaEstadoBalanca(acumuladosTemp, Percent, EstadoComunicacaoBalancaEnum.Recebimento_Acumulado);

                EstruturasRedeFast.ContadorHora TmpData = noStruc.Hoje[indx];
                ReceberTransacao(TmpData, DateTime.Now.Date, indx);

                TmpData = noStruc.Ontem[indx];
                ReceberTransacao(TmpData, DateTime.Now.Date.Subtract(new TimeSpan(1, 0, 0, 0)), indx);

                Percent += (int)(muliplicador);
            }
        }

        /// <summary>
        /// Sums the 24 hourly label counts of today and of yesterday and raises just two events,
        /// one per day. Each hourly value is read as a signed 16-bit number through
        /// ObtemValorDoBinario.
        /// </summary>
        private void ReceberEtiquetasPorHora(EstruturasRedeFast.RespostaEtiquetasHora noStruc)
        {
            int indx = 0;
            byte[] bufferTmp;
            long tamTotal = 0;
            long tamTotalQuatroDigitos = 0;
            int acumuladosTemp = 1;
            int Percent = 0;
            decimal muliplicador = ((decimal)100 / (decimal)24);

            for (indx = 0; indx < 24; indx++)
            {
                //Auxilia no cálculo do tempo decorrido frente ao último status da balança.
                _tickHoraInicioGeracaoAcumulados = DateTime.Now.Ticks;
                // Responde para aplicação
                MarcaEstadoBalanca(acumuladosTemp, Percent, EstadoComunicacaoBalancaEnum.Recebimento_Acumulado);

                bufferTmp = ObtemValorDoBinario(noStruc.Hoje[indx].Valor);
                tamTotal += BitConverter.ToInt16(bufferTmp, 0);

                bufferTmp = ObtemValorDoBinario(noStruc.Ontem[indx].Valor);
                tamTotalQuatroDigitos += BitConverter.ToInt16(bufferTmp, 0);

                Percent += (int)(muliplicador);
            }

            int tamTotalInt = (int)tamTotal;

            ReceberEtiquetasPorHora(tamTotalInt, DateTime.Now.Date);

            //Necessário enviar a quantidade de hoje e a quantidade de ontem - ( -1 )
            tamTotalInt = (int)tamTotalQuatroDigitos;

            // Yesterday's total is sent as a second event dated one day before today.
            ReceberEtiquetasPorHora(tamTotalInt, DateTime.Now.Date.Subtract(new TimeSpan(1, 0, 0, 0)));
        }

        private void ReceberEtiquetasPorHora(int quantidade, DateTime data)
        {
            EtiquetaBalanca me = new EtiquetaBalanca();
            me.Balanca = this.Codigo;
            me.Data = data;
            me.EtiquetasImpressas = quantidade;

            if (OnEtiquetasBalanca != null)
            {
                OnEtiquetasBalanca(this, me);
            }
        }

        /// <summary>
        /// Uses the same length cut and sequence rule as the transactions reply: data is used only
        /// for sequence '8' or Indicador 8, otherwise the state becomes ContinuaRx.
        /// </summary>
        private void ReceberEtiquetasPorHora(byte[] cmd)
        {
            EstruturasRedeFast.RespostaEtiquetasHora estruturaRXByteMGV = new EstruturasRedeFast.RespostaEtiquetasHora();
            if (cmd.Length > Marshal.SizeOf(estruturaRXByteMGV))
            {
                Array.Resize(ref cmd, Marshal.SizeOf(estruturaRXByteMGV));
            }

            Object misc = estruturaRXByteMGV;
            Metodos.ByteArrayToStructure(cmd, ref misc);
            estruturaRXByteMGV = (EstruturasRedeFast.RespostaEtiquetasHora)misc;

            RetornoTmpTx = (byte)((estruturaRXByteMGV.Sequencia) & (byte)(0xf));
            RetornoTmpTx |= 0x30;
            if ((RetornoTmpTx == (byte)(0x38)) || (estruturaRXByteMGV.Indicador == 8))
            {
                ReceberEtiquetasPorHora(estruturaRXByteMGV);
                _retornoRedeFastRx = RetornosRedeFastRX.FimRXComDados;
            }
            else
            {
                _retornoRedeFastRx = RetornosRedeFastRX.ContinuaRx;
            }
        }

        /// <summary>
        /// Turns one overload record into an event. Data is 3 BCD bytes read as YYMMDD with 2000
        /// added to the year, Hora is HHMMSS, and Valor is a 32-bit count scaled by
        /// DivisorPesoBalanca. A date whose digits do not parse skips the record silently; any
        /// later failure, such as month 13 reaching the DateTime constructor, is logged with the
        /// date text.
        /// </summary>
        private void ReceberSobrecargas(EstruturasRedeFast.RegistroSobrecarga sobrecarga)
        {
            string codTemp = string.Empty;
            try
            {
                byte[] binaryCod = new byte[6];
                Metodos.BcdToAscii(sobrecarga.Data, 3, binaryCod);
                codTemp = Metodos.ConvertByteListToString(binaryCod);

                int ano = 0;
                int mes = 0;
                int dia = 0;

                bool parsed = true;

                try
                {
                    ano = Convert.ToInt32(codTemp.Substring(0, 2)) + 2000;
                    mes = Convert.ToInt32(codTemp.Substring(2, 2));
                    dia = Convert.ToInt32(codTemp.Substring(4, 2));
                }
                catch
                {
                    parsed = false;
                }

                if (parsed)
                {
                    byte[] binaryTmp = new byte[6];

                    Metodos.BcdToAscii(sobrecarga.Hora, 3, binaryTmp);
                    string tempo = Metodos.ConvertByteListToString(binaryTmp);
                    int hora = Convert.ToInt32(tempo.Substring(0, 2));
                    int minuto = Convert.ToInt32(tempo.Substring(2, 2));
                    int segundo = Convert.ToInt32(tempo.Substring(4, 2));

                    uint valor = BitConverter.ToUInt32(sobrecarga.Valor, 0);

                    SobrecargaBalanca evento = new SobrecargaBalanca();

                    evento.Balanca = this.Codigo;
                    evento.Data = new DateTime(ano, mes, dia, hora, minuto, segundo);
                    evento.ValorSobrecarga = (decimal)valor / DivisorPesoBalanca;

                    if (this.OnSobrecargaBalanca != null)
                    {
                        this.OnSobrecargaBalanca(this, evento);
                    }
                }
            }
            catch (Exception ex)
            {
                GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, ex, this.GetType().ToString(), CategoriaLogAplicacao.Error, codTemp);
            }
        }

        /// <summary>
        /// Raises Primeiro and then Registros[0..n-1], where n is Quantidade capped at the array
        /// length; a Quantidade of 0 raises nothing, not even Primeiro.
        /// </summary>
        private void ReceberSobrecargas(EstruturasRedeFast.RespostaSobrecargas etps)
        {
            long qtdeReferencias = BitConverter.ToUInt32(etps.Quantidade, 0);
            if (qtdeReferencias > 0)
            {
                if (qtdeReferencias > etps.Registros.Length)
                {
                    qtdeReferencias = etps.Registros.Length;
                }

                int acumuladosTemp = 1;
                decimal Percent = 0;
                // The step is whole-number division before the cast: 3 records give 33, and more
                // than 100 records give 0.
                decimal muliplicador = (decimal)(100 / qtdeReferencias);
                ReceberSobrecargas(etps.Primeiro);
                for (int index = 0; index < Convert.ToInt32(qtdeReferencias); index++)
                {
                    //Auxilia no cálculo do tempo decorrido frente ao último status da balança.
                    _tickHoraInicioGeracaoAcumulados = DateTime.Now.Ticks;

                    MarcaEstadoBalanca(acumuladosTemp, (int)Percent, EstadoComunicacaoBalancaEnum.Recebimento_Acumulado);

                    ReceberSobrecargas(etps.Registros[index]);
                    Percent += muliplicador;
                }
            }
        }

        /// <summary>
        /// Read only when RecebeSobrecarga is set; otherwise the request ends at once with FimRx,
        /// which RespondeErrorRedeFast counts as success.
        /// </summary>
        private void ReceberSobrecargas(byte[] cmd)
        {
            if (_dadosFast.RecebeSobrecarga)
            {

                EstruturasRedeFast.RespostaSobrecargas estruturaRXByteMGV = new EstruturasRedeFast.RespostaSobrecargas();
                if (cmd.Length > Marshal.SizeOf(estruturaRXByteMGV))
                {
                    Array.Resize(ref cmd, Marshal.SizeOf(estruturaRXByteMGV));
                }

                Object misc = estruturaRXByteMGV;
                Metodos.ByteArrayToStructure(cmd, ref misc);
                estruturaRXByteMGV = (EstruturasRedeFast.RespostaSobrecargas)misc;

                // Unlike the other replies, the nibble is kept raw without 0x30; only 0 means
                // data, and any other value gives FalhaCKS.
                RetornoTmpTx = (byte)((estruturaRXByteMGV.Sequencia) & (byte)(0xf));

                if (RetornoTmpTx == (byte)(0x0))
                {
                    ReceberSobrecargas(estruturaRXByteMGV);
                    _retornoRedeFastRx = RetornosRedeFastRX.FimRXComDados;
                }
                else
                {
                    _retornoRedeFastRx = RetornosRedeFastRX.FalhaCKS;
                }
            }
            else
            {
                _retornoRedeFastRx = RetornosRedeFastRX.FimRx;
            }
        }

        /// <summary>
        /// Drops the prepared data. After this the compatibility checks below return false through
        /// their null tests, while the send and receive paths use _dadosFast directly, so this must
        /// follow the last transfer made on the instance.
        /// </summary>
        protected override void FinalizaComunicacaoBalanca()
        {
            if (_dadosFast != null)
            {
                _dadosFast = null;
            }
        }

        /// <summary>
        /// Verifica se a versão da balança é compatível com auditoria off-line
        /// </summary>
        public virtual bool VersaoBalancaCompativelComAuditoriaOffLine()
        {
            bool retorno_ = false;

            // True only when offline audit is enabled and the scale version ranks at or above
            // VersaoBalancaCompativelAuditoriaOffLine; a null _dadosFast or InformacoesBalanca
            // gives false.
            if ((_dadosFast != null) &&
                (InformacoesBalanca != null) &&
                (_dadosFast.TrabalhaComAuditoriaOffLine))
            {
                return (Metodos.ComparaVersoesApp(InformacoesBalanca.Versao.DBNullAsString(), _dadosFast.VersaoBalancaCompativelAuditoriaOffLine) >= 0);
            }

            return retorno_;
        }

        /// <summary>
        /// Verifica se a versão da balança é compatível com operadores/fornecedores off-line.
        /// </summary>
        public virtual bool VersaoBalancaCompativelComOperadoresOffLine()
        {
            // Same rule as the audit check, using the offline operators flag and its version
            // setting.
            bool retorno_ = false;

            // O protocolo contempla operadores e fornecedores offline
            if ((_dadosFast != null)
                && (InformacoesBalanca != null)
                && (_dadosFast.TrabalhaComOperadoresOffLine))
            {
                return (Metodos.ComparaVersoesApp(InformacoesBalanca.Versao.DBNullAsString(), _dadosFast.VersaoBalancaCompativelOperadoresOffLine) >= 0);
            }

            return retorno_;
        }

        /// <summary>
        /// Always false here, which keeps automatic frame sizing off; a model turns it on by
        /// overriding this.
        /// </summary>
        protected virtual bool VersaoBalancaCompativelComRedefinicaoPacote()
        {
            return false;
        }

        /// <summary>
        /// Automatic frame sizing in TxBalFast needs both the model's override and the
        /// DeteccaoDesempenhoRedeAutomatico setting.
        /// </summary>
        protected virtual bool BalancaCompativelComDeteccaoDesempenhoAutomatico()
        {
            return VersaoBalancaCompativelComRedefinicaoPacote() && _dadosFast.DeteccaoDesempenhoRedeAutomatico;
        }

        #region Trabalha com informação selecao fornecedor por qrcode

        /// <summary>
        /// Método retorna se a balança (InformacoesBalanca.Versao) é compativel com informação de selecao fornecedor por qrcode
        /// </summary>
        public virtual bool BalancaCompativelComSelecaoDeFornecedoresViaQrCode()
        {
            // Returns false when any precondition fails or the comparison throws. A scale with no
            // reported version is never compatible here, unlike the checks below that fall back to
            // the DMP version.
            bool result_ = false;
            try
            {
                // Verifica se o sistema trabalha, se há informação da Balança, e se a versão do protocolo 
                // permite tal procedimento.
                if ((DadosFast != null) &&
                    (InformacoesBalanca != null) &&
                    (DadosFast.TrabalhaComSolicitacaoFornecedorViaQRCode) &&
                    (!String.IsNullOrEmpty(InformacoesBalanca.Versao)))
                {
                    return (Metodos.ComparaVersoesApp(Metodos.DBNullAsString(InformacoesBalanca.Versao),
                                                        DadosFast.VersaoBalancaCompativelComSolicitacaoFornecedorViaQRCode) >= 0);
                }
            }
            catch
            {
                result_ = false;
            }
            return (result_);
        }
        #endregion  

        #region Trabalha info IN_RDC 429

        /// <summary>
        /// Verifica se a versão da balança é compatível informação nutricional para IN_RDC_429   
        /// </summary>
        public virtual bool BalancaCompativelCom_IN_RDC_429()
        {
            bool result_ = false;
            try
            {
                // Verifica se o sistema trabalha, se há informação da Balança, e se a versão do protocolo 
                // permite tal procedimento.
                if ((DadosFast != null) &&
                    (InformacoesBalanca != null) &&
                    (DadosFast.TrabalhaComIN_RDC_429))
                {
                    // The reported version is preferred; when it is empty the version from
                    // InformacoesDMP is used, and with neither the result stays false.
                    string versaoBalanca_ = InformacoesBalanca.Versao;

                    // Caso ainda não tenha pego a versão do prox301 - snapshot da impressora
                    if (string.IsNullOrEmpty(versaoBalanca_))
                    {
                        // Pegar a versão do prox 301 contida no dmp.dll
                        versaoBalanca_ = InformacoesBalanca?.InformacoesDMP?.VersaoBalanca;
                    }

                    if (!string.IsNullOrEmpty(versaoBalanca_))
                    {
                        // Both sides go through FormataVersaoFirmware with the same
                        // VersaoSoftwareFormatadaComPonto setting, so they are compared in one
                        // format.
                        string versaoTextoEmComparacao_ = FormatacaoVersao.FormataVersaoFirmware(versaoBalanca_.DBNullAsString(), DadosFast.VersaoSoftwareFormatadaComPonto);
                        string versaoTextoBalancaCompativelComIN_RDC_429_ = FormatacaoVersao.FormataVersaoFirmware(DadosFast.VersaoBalancaCompativelComIN_RDC_429.DBNullAsString(), DadosFast.VersaoSoftwareFormatadaComPonto);

                        result_ = Metodos.ComparaVersoesApp(versaoTextoEmComparacao_, versaoTextoBalancaCompativelComIN_RDC_429_) >= 0;
                    }
                }

            }
            catch
            {
                result_ = false;
            }

            return result_;
        }

        /// <summary>
        /// Verifica se a versão da balança é compatível informação nutricional para IN_Uruguai   
        /// </summary>
        public virtual bool BalancaCompativelCom_IN_Uruguai()
        {
            bool result_ = false;
            try
            {
                // Verifica se o sistema trabalha, se há informação da Balança, e se a versão do protocolo 
                // permite tal procedimento.
                if ((DadosFast != null) &&
                    (InformacoesBalanca != null) &&
                    (DadosFast.TrabalhaComIN_Uruguai) &&
                    (!String.IsNullOrEmpty(InformacoesBalanca.Versao)))
                {
                    // This compares the values as versions. For example, "10.0" comes after
                    // "9.0"; parts that are not numbers, as in "VC16.0342r09", compare as text.
                    result_ = (cloud.zalvivik.comuns.portable.Static.MetodosShared.ComparaVersoesApp(Metodos.DBNullAsString(InformacoesBalanca.Versao), DadosFast.VersaoBalancaCompativelComIN_Uruguai) >= 0);
                }
            }
            catch
            {
                result_ = false;
            }

            return result_;
        }

        /// <summary>
        /// Verifica se a balança é compatível com a informação nutricional para o Chile
        /// </summary>
        public virtual bool BalancaCompativelCom_IN_Chile()
        {
            bool result_ = false;
            try
            {
                // Verifica se o sistema trabalha, se há informação da Balança, e se a versão do protocolo 
                // permite tal procedimento.
                if ((DadosFast != null) &&
                    (InformacoesBalanca != null) &&
                    (DadosFast.TrabalhaComInformacaoNutricionalChile))
                {
                    // Same rule as BalancaCompativelCom_IN_RDC_429, using the Chile flag and
                    // version setting; the local variable names repeat the RDC 429 wording but
                    // hold the Chile values.
                    string versaoBalanca_ = InformacoesBalanca.Versao;

                    if (string.IsNullOrEmpty(versaoBalanca_))
                    {
                        versaoBalanca_ = InformacoesBalanca?.InformacoesDMP?.VersaoBalanca;
                    }

                    if (!string.IsNullOrEmpty(versaoBalanca_))
                    {
                        string versaoTextoEmComparacao_ = FormatacaoVersao.FormataVersaoFirmware(versaoBalanca_.DBNullAsString(), DadosFast.VersaoSoftwareFormatadaComPonto);
                        string versaoTextoBalancaCompativelComIN_RDC_429_ = FormatacaoVersao.FormataVersaoFirmware(DadosFast.VersaoTrabalhaComInformacaoNutricionalChile.DBNullAsString(), DadosFast.VersaoSoftwareFormatadaComPonto);

                        result_ = Metodos.ComparaVersoesApp(versaoTextoEmComparacao_, versaoTextoBalancaCompativelComIN_RDC_429_) >= 0;
                    }
                }

            }
            catch
            {
                result_ = false;
            }
            return result_;
        }
        #endregion

        #region Trabalha com Código de barras 128 personalizado

        /// <summary>Verifica se a balança envolvida é compatível com o código de barras 128 pesonalizado</summary>
        /// <returns>Retorna true caso a balança seja compatível com o código de barras 128 personalizado, caso contrário, retorna false</returns>
        public virtual bool BalancaCompativelCom_Code128Personalizado()
        {
            bool result_ = false;
            try
            {
                // Verifica se o sistema trabalha, se há informação da Balança, e se a versão do protocolo 
                // permite tal procedimento.
                if ((DadosFast != null)
                    && (InformacoesBalanca != null)
                    && (DadosFast.TrabalhaComCod128Personalizado) 
                    && (!String.IsNullOrEmpty(InformacoesBalanca.Versao)))
                {
                    // Compares the raw versions with MetodosShared.ComparaVersoesApp, without
                    // FormataVersaoFirmware and with no DMP fallback.
                    result_ = (cloud.zalvivik.comuns.portable.Static.MetodosShared.ComparaVersoesApp(Metodos.DBNullAsString(InformacoesBalanca.Versao), DadosFast.VersaoBalancaCompativelComCod128Personalizado) >= 0);
                }
            }
            catch
            {
                result_ = false;
            }

            return result_;
        }
        #endregion

        #region Controle Impressão LactoseGalactose

        public virtual bool BalancaCompativelComControleImpressaoLactoseGalactose()
        {
            bool result_ = false;
            try
            {
                if ((DadosFast != null)
                    && (InformacoesBalanca != null)
                    && (DadosFast.FazControleImpressaoLactoseGalactose))
                {
                    // Same fallback and formatting as the RDC 429 check, compared against
                    // VersaoBalancaControleImpressaoLactoseGalactose.
                    string versaoBalanca_ = InformacoesBalanca.Versao;
                    if (string.IsNullOrEmpty(versaoBalanca_))
                    {
                        versaoBalanca_ = InformacoesBalanca?.InformacoesDMP?.VersaoBalanca;
                    }

                    if (!string.IsNullOrEmpty(versaoBalanca_))
                    {
                        string versaoTextoEmComparacao_ = FormatacaoVersao.FormataVersaoFirmware(versaoBalanca_.DBNullAsString(), DadosFast.VersaoSoftwareFormatadaComPonto);
                        string versaoTextoBalancaCompativelComIN_RDC_429_ = FormatacaoVersao.FormataVersaoFirmware(DadosFast.VersaoBalancaControleImpressaoLactoseGalactose.DBNullAsString(), DadosFast.VersaoSoftwareFormatadaComPonto);

                        result_ = Metodos.ComparaVersoesApp(versaoTextoEmComparacao_, versaoTextoBalancaCompativelComIN_RDC_429_) >= 0;
                    }
                }

            }
            catch
            {
                result_ = false;
            }

            return result_;
        }
        #endregion

        #region Fração medida caseira personalizada

        public virtual bool BalancaCompativelComFracaoMedidaCaseiraPersonalizada()
        {
            bool result_ = false;
            try
            {
                if ((DadosFast != null)
                    && (InformacoesBalanca != null)
                    && (DadosFast.TrabalhaComFracaoMedidaCaseiraPersonalizada))
                {
                    // Same fallback and formatting as the RDC 429 check, compared against
                    // VersaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada.
                    string versaoBalanca_ = InformacoesBalanca.Versao;
                    if (string.IsNullOrEmpty(versaoBalanca_))
                    {
                        versaoBalanca_ = InformacoesBalanca?.InformacoesDMP?.VersaoBalanca;
                    }

                    if (!string.IsNullOrEmpty(versaoBalanca_))
                    {
                        string versaoTextoEmComparacao_ = FormatacaoVersao.FormataVersaoFirmware(versaoBalanca_.DBNullAsString(), DadosFast.VersaoSoftwareFormatadaComPonto);
                        string versaoTextoBalancaCompativelComIN_RDC_429_ = FormatacaoVersao.FormataVersaoFirmware(DadosFast.VersaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada.DBNullAsString(), DadosFast.VersaoSoftwareFormatadaComPonto);

                        result_ = Metodos.ComparaVersoesApp(versaoTextoEmComparacao_, versaoTextoBalancaCompativelComIN_RDC_429_) >= 0;
                    }
                }

            }
            catch
            {
                result_ = false;
            }

            return result_;
        }

        public virtual bool BalancaCompativelComLoteLeitorCodigoBarras()
        {
            bool result_ = false;
            try
            {
                if ((DadosFast != null)
                    && (InformacoesBalanca != null)
                    && (DadosFast.TrabalhaComLoteLeitorCodigoBarras)
                    && (!String.IsNullOrEmpty(InformacoesBalanca.Versao)))
                {
                    // No version setting limits this feature: a model that works with it takes it
                    // once its version is known.
                    result_ = DadosFast.TrabalhaComLoteLeitorCodigoBarras;
                }

            }
            catch
            {
                result_ = false;
            }

            return result_;

        }

        #endregion

        #endregion
    }
}
